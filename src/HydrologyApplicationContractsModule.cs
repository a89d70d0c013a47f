/*
 * Registers HydrologyResource with ABP localization while services are configured, making it
 * usable as a localization resource.
 */
using Zalvotia.Ics.Hydrology.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Hydrology;

public class HydrologyApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<HydrologyResource>());
    }
}
