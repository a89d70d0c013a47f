/*
 * Generic maintenance for one entity type: Mapster maps DTOs to entities, writes save through the
 * shared context and map the entity back, and list reads project inside the query. Paged lists
 * default to the sorting the subclass names.
 */
namespace Zalvotia.Ics.Hydrology;

public abstract class HydrologyCrudAppService<TEntity, TEntityDto, TCreateUpdateDto>(HydrologyDbContext dbContext,
    string defaultSorting) : HydrologyAppService, IHydrologyCrudAppService<TEntityDto, TCreateUpdateDto>
    where TEntity : class
{
    /// <summary>
    /// Adapt leaves Id unset, so EF Core assigns a new Guid when the entity is added.
    /// </summary>
    public Task<TEntityDto> CreateAsync(TCreateUpdateDto input) => SaveAsync(dbContext.Add(input.Adapt<TEntity>()).Entity);

    /// <summary>
    /// The input is copied onto the tracked entity, so every DTO property overwrites; a threshold
    /// left out of the JSON is written as 0.
    /// </summary>
    public async Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateDto input) =>
        await SaveAsync(input.Adapt(await dbContext.FindAsync<TEntity>(id)));

    public async Task DeleteAsync(Guid id)
    {
        dbContext.Remove(await dbContext.FindAsync<TEntity>(id));
        await dbContext.SaveChangesAsync();
    }

    public async Task<TEntityDto> GetAsync(Guid id) => (await dbContext.FindAsync<TEntity>(id)).Adapt<TEntityDto>();

    public Task<List<TEntityDto>> GetAllListAsync() => dbContext.Set<TEntity>().ProjectToType<TEntityDto>().ToListAsync();

    public Task<PagedResultDto<TEntityDto>> GetListAsync(PagedAndSortedResultRequestDto input) =>
        GetPagedListAsync(dbContext.Set<TEntity>().ProjectToType<TEntityDto>(), input, defaultSorting);

    private async Task<TEntityDto> SaveAsync(TEntity entity)
    {
        await dbContext.SaveChangesAsync();
        return entity.Adapt<TEntityDto>();
    }
}
