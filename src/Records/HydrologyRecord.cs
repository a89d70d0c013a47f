using Zalvotia.Ics.Hydrology.Clients;

namespace Zalvotia.Ics.Hydrology.Records;

public class HydrologyRecord
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public HydrologyClient Client { get; set; }
    public string DeviceNo { get; set; }
    public DateTime RecordTime { get; set; }
    public double WaterDistance { get; set; }
    public double Temperature { get; set; }
}
