/*
 * Stored shapes: clients with a device number, alert thresholds tied to a client, timed water
 * distance and temperature readings, and alerts that hold their own thresholds, peak distance and
 * level, and close state. EF Core fills each Guid Id when an entity is added with it unset.
 */
namespace Zalvotia.Ics.Hydrology.EntityFrameworkCore;

public class HydrologyClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
}

/// <summary>
/// No Client navigation is declared, so EF Core creates no foreign key for ClientId here, unlike
/// the two record types.
/// </summary>
public class HydrologyAlertSetting
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public double WaterDistanceAlert1 { get; set; }
    public double WaterDistanceAlert2 { get; set; }
    public double WaterDistanceAlert3 { get; set; }
}

public class HydrologyRecord
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    /// <summary>
    /// Together with ClientId this forms a required foreign key by EF convention; projections read
    /// Client.Name into the DTO's ClientName.
    /// </summary>
    public HydrologyClient Client { get; set; }
    public string DeviceNo { get; set; }
    public DateTime RecordTime { get; set; }
    public double WaterDistance { get; set; }
    public double Temperature { get; set; }
}

public class HydrologyAlertRecord
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public HydrologyClient Client { get; set; }
    public DateTime BeginTime { get; set; }
    public DateTime EndTime { get; set; }
    public double MaxWaterDistance { get; set; }
    public int MaxWaterDistanceLevel { get; set; }
    public double WaterDistanceAlert1 { get; set; }
    public double WaterDistanceAlert2 { get; set; }
    public double WaterDistanceAlert3 { get; set; }
    public bool IsClosed { get; set; }
    public string CloserName { get; set; }
    public DateTime? CloseTime { get; set; }
    public string CloseContent { get; set; }
}
