/*
 * Paged request plus optional client and time filters, copied by name into each service's filter
 * DTO.
 */
namespace Zalvotia.Ics.Hydrology;

public class HydrologyRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? ClientId { get; set; }
    public DateTime? BeginTime { get; set; }
    public DateTime? EndTime { get; set; }
}
