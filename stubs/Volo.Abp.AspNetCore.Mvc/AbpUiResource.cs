// Stand-in for ABP's AbpUiResource (not served): no texts of its own.
namespace Localization.Resources.AbpUi;

public class AbpUiResource;
