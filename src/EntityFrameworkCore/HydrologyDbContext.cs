/*
 * EF Core context exposing the four tables; records and alert records reference their client
 * through ClientId plus the Client navigation.
 */
namespace Zalvotia.Ics.Hydrology.EntityFrameworkCore;

public class HydrologyDbContext(DbContextOptions<HydrologyDbContext> options) : DbContext(options)
{
    public DbSet<HydrologyClient> Clients { get; set; }
    public DbSet<HydrologyAlertSetting> AlertSettings { get; set; }
    public DbSet<HydrologyRecord> Records { get; set; }
    public DbSet<HydrologyAlertRecord> AlertRecords { get; set; }
}
