using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Hydrology;

public abstract class HydrologyAppService : ApplicationService
{
    protected static async Task<PagedResultDto<T>> GetPagedListAsync<T>(IQueryable<T> query,
        PagedAndSortedResultRequestDto input, string defaultSorting)
    {
        var totalCount = await query.CountAsync();
        var items = await query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? defaultSorting : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
        return new PagedResultDto<T>(totalCount, items);
    }
}
