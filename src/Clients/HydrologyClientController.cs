/*
 * Maps client create, read, update, delete and list calls onto IHydrologyClientAppService. Each
 * action returns the service's task directly and adds no logic of its own. The route base is the
 * clients/client path, and the remote service name is HydrologyHydrologyClient.
 */
using Zalvotia.Ics.Hydrology;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.Hydrology.Clients.Dtos;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;

namespace Zalvotia.Ics.Hydrology.Clients;

[RemoteService(true, Name = "HydrologyHydrologyClient")]
[Route("/api/ics/hydrology/clients/client")]

public class HydrologyClientController :  HydrologyController, IHydrologyClientAppService
{
    private readonly IHydrologyClientAppService _service;

    public HydrologyClientController(IHydrologyClientAppService service)
    {
        _service = service;
    }
        [HttpGet]
[Route("list")]
public virtual Task<List<HydrologyClientDto>> GetAllListAsync()
{
    return _service.GetAllListAsync();
}

[HttpPost]
[Route("")]
public virtual Task<HydrologyClientDto> CreateAsync(CreateUpdateHydrologyClientDto input)
{
    return _service.CreateAsync(input);
}

/// <summary>
/// PUT and DELETE share the {id} template with GetAsync, so the HTTP verb alone picks the action.
/// </summary>
[HttpPut]
[Route("{id}")]
public virtual Task<HydrologyClientDto> UpdateAsync(Guid id, CreateUpdateHydrologyClientDto input)
{
    return _service.UpdateAsync(id, input);
}

/// <summary>
/// Returns a bare Task, so a successful delete sends back no result value.
/// </summary>
[HttpDelete]
[Route("{id}")]
public virtual Task DeleteAsync(Guid id)
{
    return _service.DeleteAsync(id);
}

[HttpGet]
[Route("{id}")]
public virtual Task<HydrologyClientDto> GetAsync(Guid id)
{
    return _service.GetAsync(id);
}

[HttpGet]
[Route("")]
public virtual Task<PagedResultDto<HydrologyClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
{
    return _service.GetListAsync(input);
} 
}
