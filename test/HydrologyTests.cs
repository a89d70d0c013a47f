/*
 * Integration tests that run the host against a temporary SQLite file, call the hydrology
 * endpoints over HTTP, seed rows directly through HydrologyDbContext and parse exported workbooks.
 * xUnit creates a fresh instance per test, so each test gets its own database file.
 */
using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Hydrology.Alerts.Dtos;
using Zalvotia.Ics.Hydrology.Clients.Dtos;
using Zalvotia.Ics.Hydrology.EntityFrameworkCore;
using Zalvotia.Ics.Hydrology.Records.Dtos;

public class HydrologyTests : IDisposable
{
    private static readonly Guid A = Guid.NewGuid(), B = Guid.NewGuid();
    private static readonly DateTime Day = new(2026, 12, 1);
    /// <summary>
    /// An empty file from GetTempFileName opens as an empty SQLite database, so EnsureCreated
    /// builds the tables.
    /// </summary>
    private readonly string _database = Path.GetTempFileName();
    private readonly WebApplicationFactory<Program> _factory;
    private readonly HttpClient _client;

    public HydrologyTests()
    {
        _factory = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + _database));
        // With the trailing slash, relative paths like "clients/client" resolve under the API
        // prefix; paths starting with "/" resolve from the host root.
        _client = _factory.CreateClient(new() { BaseAddress = new("http://localhost/api/ics/hydrology/") });
    }

    public void Dispose()
    {
        _factory.Dispose();
        // Pooled connections keep the file open, which can block the delete.
        SqliteConnection.ClearAllPools();
        File.Delete(_database);
    }

    /// <summary>
    /// Adds clients A and B and four rows: A at hours 3, 1 and 48, B at hour 2, so the time order
    /// is A1, B2, A3, A48, the last on 2026-12-03.
    /// </summary>
    private void Seed(Func<Guid, int, object> create)
    {
        using var scope = _factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<HydrologyDbContext>();
        db.AddRange(new HydrologyClient { Id = A, Name = "A" }, new HydrologyClient { Id = B, Name = "B" },
            create(A, 3), create(A, 1), create(B, 2), create(A, 48));
        db.SaveChanges();
    }

    /// <summary>
    /// Fractions like 0.375 and 0.25 are exact in binary, so JSON values compare exactly.
    /// </summary>
    private static HydrologyRecord Record(Guid clientId, int hour) => new()
        { ClientId = clientId, DeviceNo = "D", RecordTime = Day.AddHours(hour), WaterDistance = hour + 0.375, Temperature = 0.25 };

    /// <summary>
    /// Only the hour-1 alert is closed, yet every alert has CloseTime and CloseContent, so the
    /// blanks expected for the open export row cannot come from empty fields.
    /// </summary>
    private static HydrologyAlertRecord Alert(Guid clientId, int hour) => new()
    {
        ClientId = clientId, BeginTime = Day.AddHours(hour), EndTime = Day.AddHours(hour).AddSeconds(90),
        IsClosed = hour == 1, CloseTime = Day, CloseContent = "ok"
    };

    private async Task<IEnumerable<string>> ExportAsync(string url)
    {
        var sheet = new XSSFWorkbook(await _client.GetStreamAsync("/ics/hydrology/records/export/" + url)).GetSheetAt(0);
        // Reads rows 2 through LastRowNum (for example, rows 2 and 3 when LastRowNum is 3) and
        // marks numeric cells with "#" so numbers and text differ.
        return Enumerable.Range(2, sheet.LastRowNum - 1)
            .Select(i => string.Join("|", sheet.GetRow(i).Cells.Select(c => (c.CellType == CellType.Numeric ? "#" : "") + c)));
    }

    /// <summary>
    /// GetFromJsonAsync throws on a non-success status; Read parses any body.
    /// </summary>
    private Task<T> Get<T>(string url) => _client.GetFromJsonAsync<T>(url);

    private static async Task<T> Read<T>(Task<HttpResponseMessage> response) =>
        await (await response).Content.ReadFromJsonAsync<T>();

    [Fact]
    public async Task Manages_clients()
    {
        var a = await Read<HydrologyClientDto>(_client.PostAsJsonAsync("clients/client", new { name = "A", deviceNo = "D1" }));
        await _client.PostAsJsonAsync("clients/client", new { name = "B", deviceNo = "D2" });
        await _client.PutAsJsonAsync($"clients/client/{a.Id}", new { name = "C", deviceNo = "D3" });
        Assert.Equal("D3", (await Get<HydrologyClientDto>($"clients/client/{a.Id}")).DeviceNo);
        // The names are now C and B; sorted descending, one per page, the page holds C while
        // TotalCount still counts both.
        var page = await Get<PagedResultDto<HydrologyClientDto>>("clients/client?Sorting=Name desc&MaxResultCount=1");
        Assert.Equal((2, "C"), (page.TotalCount, page.Items.Single().Name));
        await _client.DeleteAsync($"clients/client/{a.Id}");
        Assert.Equal("B", (await Get<List<HydrologyClientDto>>("clients/client/list")).Single().Name);
        Assert.Equal(HttpStatusCode.BadRequest, (await _client.PostAsJsonAsync("clients/client", new { name = "" })).StatusCode);
    }

    [Fact]
    public async Task Manages_alert_settings()
    {
        var setting = await Read<HydrologyAlertSettingDto>(_client.PostAsJsonAsync("alerts/alert-setting", new { clientId = A }));
        // Only waterDistanceAlert3 is sent, so the other thresholds are written as 0.
        await _client.PutAsJsonAsync($"alerts/alert-setting/{setting.Id}", new { clientId = A, waterDistanceAlert3 = 2 });
        Assert.Equal(2, (await Get<List<HydrologyAlertSettingDto>>("alerts/alert-setting/list")).Single().WaterDistanceAlert3);
        Assert.Equal(HttpStatusCode.BadRequest, (await _client.PostAsJsonAsync("alerts/alert-setting", new { })).StatusCode);
    }

    [Fact]
    public async Task Reads_records()
    {
        Seed(Record);
        // Client A through midnight on 2026-12-02 drops hour 48, leaving hours 1 and 3.
        var filter = $"?ClientId={A}&BeginTime=2026-12-01&EndTime=2026-12-02";
        var report = await Get<List<HydrologyRecordDto>>("records/record/report-list" + filter);
        Assert.Equal(["A 1", "A 3"], report.Select(r => $"{r.ClientName} {r.RecordTime.Hour}"));
        var data = await Get<List<HydrologyWaterReportDto>>("records/record/data-report-list" + filter);
        Assert.Equal([1.375, 3.375], data.Select(r => r.WaterDistance));
        // Unfiltered, newest first: hours 48, 3, 2, 1; skipping one and taking two gives 3 and 2,
        // with TotalCount 4, and Items[1] belongs to B.
        var page = await Get<PagedResultDto<HydrologyRecordDto>>("records/record?SkipCount=1&MaxResultCount=2");
        Assert.Equal([4, 3, 2], page.Items.Select(r => r.RecordTime.Hour).Prepend((int)page.TotalCount));
        Assert.Equal("B", (await Get<HydrologyRecordDto>($"records/record/{page.Items[1].Id}")).ClientName);
    }

    [Fact]
    public async Task Reads_and_closes_alert_records()
    {
        Seed(Alert);
        var report = await Get<List<HydrologyAlertRecordDto>>($"alerts/alert-record/report-list?ClientId={A}&EndTime=2026-12-02");
        Assert.Equal(["A 1", "A 3"], report.Select(r => $"{r.ClientName} {r.BeginTime.Hour}"));
        // Client A alone, newest first: the first of three is the hour-48 alert, two days after
        // Day.
        var page = await Get<PagedResultDto<HydrologyAlertRecordDto>>($"alerts/alert-record?ClientId={A}&MaxResultCount=1");
        Assert.Equal((3, Day.AddDays(2)), (page.TotalCount, page.Items[0].BeginTime));
        var close = $"alerts/alert-record/{page.Items[0].Id}/close?isClosed=";
        var closed = await Read<HydrologyAlertRecordDto>(_client.PutAsync(close + "true&closeContent=checked", null));
        Assert.True(closed.IsClosed && closed.CloseContent == "checked" && closed.CloseTime != null);
        Assert.Null((await Read<HydrologyAlertRecordDto>(_client.PutAsync(close + "false", null))).CloseTime);
    }

    [Fact]
    public async Task Exports_records()
    {
        Seed(Record);
        Assert.Equal(["2026-12-01 01:00:00|D|A|#1.4|#0.2", "2026-12-01 03:00:00|D|A|#3.4|#0.2"],
            await ExportAsync($"record-excel?ClientId={A}&EndTime=2026-12-02"));
    }

    [Fact]
    public async Task Exports_alert_records()
    {
        Seed(Alert);
        // culture=zh-Hans picks that culture from the query string, so the status column is
        // expected in Chinese.
        var rows = await ExportAsync($"alert-record-excel?ClientId={A}&EndTime=2026-12-02&culture=zh-Hans");
        Assert.Equal(["2026-12-01 01:00:00|#1.5||A|#0|#0|#0|#0|#0|已关闭|2026-12-01|ok",
            "2026-12-01 03:00:00|#1.5||A|#0|#0|#0|#0|#0|未关闭||"], rows);
    }
}
