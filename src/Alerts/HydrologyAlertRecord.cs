using Zalvotia.Ics.Hydrology.Clients;

namespace Zalvotia.Ics.Hydrology.Alerts;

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
