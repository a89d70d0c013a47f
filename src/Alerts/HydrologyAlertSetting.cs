namespace Zalvotia.Ics.Hydrology.Alerts;

public class HydrologyAlertSetting
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public double WaterDistanceAlert1 { get; set; }
    public double WaterDistanceAlert2 { get; set; }
    public double WaterDistanceAlert3 { get; set; }
}
