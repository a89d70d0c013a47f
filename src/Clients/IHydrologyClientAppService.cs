/*
 * Clients use the shared CRUD contract without extra members.
 */
using Zalvotia.Ics.Hydrology.Clients.Dtos;

namespace Zalvotia.Ics.Hydrology.Clients;

public interface IHydrologyClientAppService
    : IHydrologyCrudAppService<HydrologyClientDto, CreateUpdateHydrologyClientDto>;
