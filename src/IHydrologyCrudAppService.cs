/*
 * Shared contract for entity maintenance: list all, page, get, create, update and delete by Guid
 * id, with separate read and write DTO types.
 */
namespace Zalvotia.Ics.Hydrology;

public interface IHydrologyCrudAppService<TEntityDto, TCreateUpdateDto> : IApplicationService
{
    Task<List<TEntityDto>> GetAllListAsync();
    Task<TEntityDto> CreateAsync(TCreateUpdateDto input);
    Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateDto input);
    Task DeleteAsync(Guid id);
    Task<TEntityDto> GetAsync(Guid id);
    Task<PagedResultDto<TEntityDto>> GetListAsync(PagedAndSortedResultRequestDto input);
}
