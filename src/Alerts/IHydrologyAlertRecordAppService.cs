/*
 * Contract for reading alert records and closing or reopening one; it has no create or delete, and
 * filtered reads take HydrologyAlertRecordRequestDto or the paged request.
 */
using Zalvotia.Ics.Hydrology.Alerts.Dtos;

namespace Zalvotia.Ics.Hydrology.Alerts;

public interface IHydrologyAlertRecordAppService : IApplicationService
{
    Task<HydrologyAlertRecordDto> UpdateCloseAsync(Guid id, bool isClosed, string closeContent);
    Task<List<HydrologyAlertRecordDto>> GetAllListAsync();
    Task<List<HydrologyAlertRecordDto>> GetReportListAsync(HydrologyAlertRecordRequestDto input);
    Task<HydrologyAlertRecordDto> GetAsync(Guid id);
    Task<PagedResultDto<HydrologyAlertRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input);
}
