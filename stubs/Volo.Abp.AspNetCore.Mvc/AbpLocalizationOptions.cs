// Stand-in for ABP's AbpLocalizationOptions (not served): resources and their base types.
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public void Add<T>() => this[typeof(T)] = [];

    public LocalizationResource Get<T>() => this[typeof(T)];
}

public class LocalizationResource : List<Type>
{
    public void AddBaseTypes(params Type[] types) => AddRange(types);
}
