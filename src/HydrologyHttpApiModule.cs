/*
 * Registers the HTTP API layer as an ABP module that is set up after the application contracts
 * module and the ASP.NET Core MVC module it depends on.
 */
using Localization.Resources.AbpUi;
using Zalvotia.Ics.Hydrology.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Hydrology;

[DependsOn(
    typeof(HydrologyApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class HydrologyHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Adding this assembly as an MVC application part lets the controllers defined in it be
        // discovered. The IfNotExists form avoids adding the same part twice.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(HydrologyHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Making AbpUiResource a base type lets lookups through HydrologyResource fall back to the
        // shared UI texts.
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<HydrologyResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
