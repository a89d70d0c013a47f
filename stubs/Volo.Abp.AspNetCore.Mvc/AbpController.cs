// Stand-in for ABP's AbpController (not served): L reads LocalizationResource, then its base types.
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpController : Controller
{
    private AbpStringLocalizer _localizer;

    protected Type LocalizationResource { get; set; }

    /// <summary>
    /// ABP's L is an IStringLocalizer; this stub's type offers only the name indexer.
    /// </summary>
    protected AbpStringLocalizer L => _localizer ??= new(HttpContext.RequestServices
        .GetRequiredService<IOptions<AbpLocalizationOptions>>().Value.Resources[LocalizationResource]
        .Prepend(LocalizationResource)
        .Select(HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create).ToArray());
}

public class AbpStringLocalizer(IStringLocalizer[] localizers)
{
    public LocalizedString this[string name] =>
        localizers.Select(l => l[name]).FirstOrDefault(s => !s.ResourceNotFound) ?? localizers[0][name];
}
