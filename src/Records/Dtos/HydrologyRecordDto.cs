/*
 * Shapes for readings: the full DTO adds ClientName from the linked client, the request holds
 * optional filters where null skips a condition, and HydrologyWaterReportDto keeps only time and
 * distance.
 */
namespace Zalvotia.Ics.Hydrology.Records.Dtos;

public class HydrologyRecordDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public string ClientName { get; set; }
    public string DeviceNo { get; set; }
    public DateTime RecordTime { get; set; }
    public double WaterDistance { get; set; }
    public double Temperature { get; set; }
}

public class HydrologyRecordRequestDto
{
    public Guid? ClientId { get; set; }
    public DateTime? BeginTime { get; set; }
    public DateTime? EndTime { get; set; }
}

public class HydrologyWaterReportDto
{
    public DateTime RecordTime { get; set; }
    public double WaterDistance { get; set; }
}
