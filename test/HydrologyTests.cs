using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Hydrology.Clients.Dtos;
using Zalvotia.Ics.Hydrology.EntityFrameworkCore;

public class HydrologyTests : IDisposable
{
    private readonly string _database = Path.GetTempFileName();
    private readonly WebApplicationFactory<Program> _factory;
    private readonly HttpClient _client;

    public HydrologyTests()
    {
        _factory = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + _database));
        _client = _factory.CreateClient(new() { BaseAddress = new("http://localhost/api/ics/hydrology/") });
    }

    public void Dispose()
    {
        _factory.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_database);
    }

    private void Seed(params object[] entities)
    {
        using var scope = _factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<HydrologyDbContext>();
        db.AddRange(entities);
        db.SaveChanges();
    }

    private static async Task<T> Read<T>(Task<HttpResponseMessage> response) =>
        await (await response).Content.ReadFromJsonAsync<T>();

    [Fact]
    public async Task Manages_clients()
    {
        var a = await Read<HydrologyClientDto>(_client.PostAsJsonAsync("clients/client", new { name = "A", deviceNo = "D1" }));
        await _client.PostAsJsonAsync("clients/client", new { name = "B", deviceNo = "D2" });
        await _client.PutAsJsonAsync($"clients/client/{a.Id}", new { name = "C", deviceNo = "D3" });
        Assert.Equal("D3", (await _client.GetFromJsonAsync<HydrologyClientDto>($"clients/client/{a.Id}")).DeviceNo);
        var page = await _client.GetFromJsonAsync<PagedResultDto<HydrologyClientDto>>("clients/client?Sorting=Name desc&MaxResultCount=1");
        Assert.Equal((2, "C"), (page.TotalCount, page.Items.Single().Name));
        await _client.DeleteAsync($"clients/client/{a.Id}");
        Assert.Equal("B", (await _client.GetFromJsonAsync<List<HydrologyClientDto>>("clients/client/list")).Single().Name);
        var empty = await _client.PostAsJsonAsync("clients/client", new { name = "", deviceNo = "D4" });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
    }
}
