/*
 * Alert settings use the shared CRUD contract with no extra members.
 */
using Zalvotia.Ics.Hydrology.Alerts.Dtos;

namespace Zalvotia.Ics.Hydrology.Alerts;

public interface IHydrologyAlertSettingAppService
    : IHydrologyCrudAppService<HydrologyAlertSettingDto, CreateUpdateHydrologyAlertSettingDto>;
