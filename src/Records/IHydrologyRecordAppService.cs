/*
 * Read-only contract for readings: two filtered report lists, a full list, a lookup by id and a
 * filtered page.
 */
using Zalvotia.Ics.Hydrology.Records.Dtos;

namespace Zalvotia.Ics.Hydrology.Records;

public interface IHydrologyRecordAppService : IApplicationService
{
    Task<List<HydrologyRecordDto>> GetReportListAsync(HydrologyRecordRequestDto input);
    Task<List<HydrologyWaterReportDto>> GetDataReportListAsync(HydrologyRecordRequestDto input);
    Task<List<HydrologyRecordDto>> GetAllListAsync();
    Task<HydrologyRecordDto> GetAsync(Guid id);
    Task<PagedResultDto<HydrologyRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input);
}
