using Zalvotia.Ics.Hydrology.Clients.Dtos;
using Zalvotia.Ics.Hydrology.EntityFrameworkCore;

namespace Zalvotia.Ics.Hydrology.Clients;

public class HydrologyClientAppService(HydrologyDbContext dbContext)
    : HydrologyCrudAppService<HydrologyClient, HydrologyClientDto, CreateUpdateHydrologyClientDto>(dbContext, "Name"),
        IHydrologyClientAppService;
