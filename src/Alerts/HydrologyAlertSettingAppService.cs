/*
 * Serves alert settings through the generic CRUD base, whose paged list sorts by ClientId when no
 * sorting is given.
 */
using Zalvotia.Ics.Hydrology.Alerts.Dtos;

namespace Zalvotia.Ics.Hydrology.Alerts;

public class HydrologyAlertSettingAppService(HydrologyDbContext dbContext)
    : HydrologyCrudAppService<HydrologyAlertSetting, HydrologyAlertSettingDto, CreateUpdateHydrologyAlertSettingDto>(
        dbContext, "ClientId"), IHydrologyAlertSettingAppService;
