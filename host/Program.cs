/*
 * Configures SQLite storage and the ABP modules, initializes them, creates the schema, then maps
 * controllers and serves requests.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Hydrology;
using Zalvotia.Ics.Hydrology.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<HydrologyDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
var abpApp = await builder.Services.AddApplicationAsync<HydrologyHttpApiModule>();
var app = builder.Build();
app.UseRequestLocalization("en", "zh-Hans");
await abpApp.InitializeAsync(app.Services);
// EnsureCreated builds the tables only when the database has none; it never alters an existing
// schema.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<HydrologyDbContext>().Database.EnsureCreated();
app.MapControllers();
app.Run();
