/*
 * Client read and write shapes; the write shape requires non-empty Name and DeviceNo, so a blank
 * or missing value fails validation with 400.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Hydrology.Clients.Dtos;

public class HydrologyClientDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string DeviceNo { get; set; }
}

public class CreateUpdateHydrologyClientDto
{
    [Required]
    public string Name { get; set; }
    [Required]
    public string DeviceNo { get; set; }
}
