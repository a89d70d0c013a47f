/*
 * Serves clients through the generic CRUD base, paging them by Name unless the request gives a
 * sorting.
 */
using Zalvotia.Ics.Hydrology.Clients.Dtos;

namespace Zalvotia.Ics.Hydrology.Clients;

public class HydrologyClientAppService(HydrologyDbContext dbContext)
    : HydrologyCrudAppService<HydrologyClient, HydrologyClientDto, CreateUpdateHydrologyClientDto>(dbContext, "Name"),
        IHydrologyClientAppService;
