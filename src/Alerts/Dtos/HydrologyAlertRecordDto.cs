/*
 * Carries alert records out of the record service and optional filters into it; the record DTO
 * mirrors HydrologyAlertRecord, with ClientName filled from the linked client's Name when Mapster
 * projects it.
 */
namespace Zalvotia.Ics.Hydrology.Alerts.Dtos;

public class HydrologyAlertRecordDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public string ClientName { get; set; }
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

/// <summary>
/// A null field drops its filter; BeginTime and EndTime both bound when an alert began, not when it
/// ended.
/// </summary>
public class HydrologyAlertRecordRequestDto
{
    public Guid? ClientId { get; set; }
    public DateTime? BeginTime { get; set; }
    public DateTime? EndTime { get; set; }
}
