namespace Zalvotia.Ics.Hydrology.Clients;

public class HydrologyClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
}
