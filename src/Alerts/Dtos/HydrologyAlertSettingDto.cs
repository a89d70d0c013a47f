/*
 * Read and write shapes for a client's three water distance thresholds, served by the generic CRUD
 * service.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Hydrology.Alerts.Dtos;

public class HydrologyAlertSettingDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public double WaterDistanceAlert1 { get; set; }
    public double WaterDistanceAlert2 { get; set; }
    public double WaterDistanceAlert3 { get; set; }
}

public class CreateUpdateHydrologyAlertSettingDto
{
    /// <summary>
    /// Nullable so that a body without clientId fails validation with 400; a non-nullable Guid
    /// would always count as present.
    /// </summary>
    [Required]
    public Guid? ClientId { get; set; }
    public double WaterDistanceAlert1 { get; set; }
    public double WaterDistanceAlert2 { get; set; }
    public double WaterDistanceAlert3 { get; set; }
}
