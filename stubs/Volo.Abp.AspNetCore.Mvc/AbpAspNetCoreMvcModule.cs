// Stand-in for ABP's AbpAspNetCoreMvcModule (not served): MVC, localization, validation, and JSON bodies for non-GET actions.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options =>
        {
            // This stub adds only the validation filter; ABP's module also adds others, such as
            // its exception filter, which turns thrown exceptions into error responses.
            options.Filters.Add<AbpValidationActionFilter>();
            options.Conventions.Add(new AbpBodyBindingConvention());
        }));
        context.Services.AddLocalization();
    }

    private class AbpBodyBindingConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            if (action.Attributes.OfType<HttpGetAttribute>().Any()) return;
            foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && p.ParameterType != typeof(string)))
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
    {
        if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
            builder.AddApplicationPart(assembly);
    }
}
