/*
 * Base class sharing the paging helper.
 */
using System.Linq.Dynamic.Core;

namespace Zalvotia.Ics.Hydrology;

public abstract class HydrologyAppService : ApplicationService
{
    /// <summary>
    /// Counts the filtered rows before paging, so TotalCount ignores the page, then orders by
    /// Sorting (Dynamic LINQ text such as "Name desc"), or by the default when it is blank.
    /// </summary>
    protected static async Task<PagedResultDto<T>> GetPagedListAsync<T>(IQueryable<T> query,
        PagedAndSortedResultRequestDto input, string defaultSorting) => new(await query.CountAsync(),
        await query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? defaultSorting : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount).ToListAsync());
}
