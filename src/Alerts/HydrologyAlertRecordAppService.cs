/*
 * Reads alert records and opens or closes them. Query projects alerts to DTOs, with ClientName
 * taken from the linked client, and applies the optional filters; every read builds on it.
 * UpdateCloseAsync saves the tracked entity, then reads it back through that projection so the
 * reply includes ClientName.
 */
using Zalvotia.Ics.Hydrology.Alerts.Dtos;

namespace Zalvotia.Ics.Hydrology.Alerts;

public class HydrologyAlertRecordAppService(HydrologyDbContext dbContext)
    : HydrologyAppService, IHydrologyAlertRecordAppService
{
    public async Task<HydrologyAlertRecordDto> UpdateCloseAsync(Guid id, bool isClosed, string closeContent)
    {
        var record = await dbContext.AlertRecords.FindAsync(id);
        record.IsClosed = isClosed;
        record.CloseContent = closeContent;
        // Closing stamps the local time; reopening clears it.
        record.CloseTime = isClosed ? DateTime.Now : null;
        await dbContext.SaveChangesAsync();
        return await GetAsync(id);
    }

    public Task<List<HydrologyAlertRecordDto>> GetAllListAsync() => Query(new()).ToListAsync();

    public Task<List<HydrologyAlertRecordDto>> GetReportListAsync(HydrologyAlertRecordRequestDto input) =>
        Query(input).OrderBy(x => x.BeginTime).ToListAsync();

    public Task<HydrologyAlertRecordDto> GetAsync(Guid id) => Query(new()).FirstOrDefaultAsync(x => x.Id == id);

    /// <summary>
    /// Without a Sorting value, the newest alerts come first.
    /// </summary>
    public Task<PagedResultDto<HydrologyAlertRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input) =>
        GetPagedListAsync(Query(input.Adapt<HydrologyAlertRecordRequestDto>()), input, "BeginTime desc");

    /// <summary>
    /// Both bounds test BeginTime inclusively: EndTime 2026-12-02 keeps an alert begun at 03:00 on
    /// 2026-12-01 but drops one begun on 2026-12-03.
    /// </summary>
    private IQueryable<HydrologyAlertRecordDto> Query(HydrologyAlertRecordRequestDto input) =>
        dbContext.AlertRecords.ProjectToType<HydrologyAlertRecordDto>()
            .WhereIf(input.ClientId.HasValue, x => x.ClientId == input.ClientId)
            .WhereIf(input.BeginTime.HasValue, x => x.BeginTime >= input.BeginTime)
            .WhereIf(input.EndTime.HasValue, x => x.BeginTime <= input.EndTime);
}
