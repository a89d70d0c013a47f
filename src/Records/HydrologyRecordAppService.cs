/*
 * Reads readings through one filtered projection. Query maps records to DTOs with ClientName and
 * applies the optional client and RecordTime bounds. Every method orders, pages or narrows that
 * query, and nothing here writes.
 */
using Zalvotia.Ics.Hydrology.Records.Dtos;

namespace Zalvotia.Ics.Hydrology.Records;

public class HydrologyRecordAppService(HydrologyDbContext dbContext) : HydrologyAppService, IHydrologyRecordAppService
{
    public Task<List<HydrologyRecordDto>> GetReportListAsync(HydrologyRecordRequestDto input) =>
        Query(input).OrderBy(x => x.RecordTime).ToListAsync();

    /// <summary>
    /// A second ProjectToType over the DTO query keeps only RecordTime and WaterDistance.
    /// </summary>
    public Task<List<HydrologyWaterReportDto>> GetDataReportListAsync(HydrologyRecordRequestDto input) =>
        Query(input).OrderBy(x => x.RecordTime).ProjectToType<HydrologyWaterReportDto>().ToListAsync();

    public Task<List<HydrologyRecordDto>> GetAllListAsync() => Query(new()).ToListAsync();

    public Task<HydrologyRecordDto> GetAsync(Guid id) => Query(new()).FirstOrDefaultAsync(x => x.Id == id);

    public Task<PagedResultDto<HydrologyRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input) =>
        GetPagedListAsync(Query(input.Adapt<HydrologyRecordRequestDto>()), input, "RecordTime desc");

    /// <summary>
    /// Bounds are inclusive; EndTime 2026-12-02 means that day's midnight, so readings later on
    /// 2026-12-02 are left out.
    /// </summary>
    private IQueryable<HydrologyRecordDto> Query(HydrologyRecordRequestDto input) =>
        dbContext.Records.ProjectToType<HydrologyRecordDto>()
            .WhereIf(input.ClientId.HasValue, x => x.ClientId == input.ClientId)
            .WhereIf(input.BeginTime.HasValue, x => x.RecordTime >= input.BeginTime)
            .WhereIf(input.EndTime.HasValue, x => x.RecordTime <= input.EndTime);
}
