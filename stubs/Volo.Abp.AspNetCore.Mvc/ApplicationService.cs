// Stand-in for ABP's application services (not served); Volo.Abp.Core's conventions register them.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Application.Services;

public interface IApplicationService : IRemoteService;

public abstract class ApplicationService : IApplicationService, ITransientDependency;
