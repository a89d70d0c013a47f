using Zalvotia.Ics.Hydrology.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Hydrology;

/* Inherit your controllers from this class.
 */
public abstract class HydrologyController : AbpController
{
    protected HydrologyController()
    {
        // Controllers inheriting this resolve L[...] against the hydrology resource, so exported
        // labels come from its entries.
        LocalizationResource = typeof(HydrologyResource);
    }
}
