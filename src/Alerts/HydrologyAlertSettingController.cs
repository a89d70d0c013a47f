/*
 * Publishes create, read, update, delete and list endpoints for alert settings under the
 * alert-setting route. The controller keeps no state beyond the injected
 * IHydrologyAlertSettingAppService and forwards every action to the matching method on it.
 * Validation, mapping and storage are therefore not handled here.
 */
using Zalvotia.Ics.Hydrology;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.Hydrology.Alerts.Dtos;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;

namespace Zalvotia.Ics.Hydrology.Alerts;

[RemoteService(true, Name = "HydrologyHydrologyAlertSetting")]
[Route("/api/ics/hydrology/alerts/alert-setting")]

public class HydrologyAlertSettingController :  HydrologyController, IHydrologyAlertSettingAppService
{
    private readonly IHydrologyAlertSettingAppService _service;

    public HydrologyAlertSettingController(IHydrologyAlertSettingAppService service)
    {
        _service = service;
    }
        /// <summary>
        /// In ASP.NET Core route precedence, the literal list segment outranks the {id} template,
        /// so GET list reaches this action rather than GetAsync.
        /// </summary>
        [HttpGet]
[Route("list")]
public virtual Task<List<HydrologyAlertSettingDto>> GetAllListAsync()
{
    return _service.GetAllListAsync();
}

[HttpPost]
[Route("")]
public virtual Task<HydrologyAlertSettingDto> CreateAsync(CreateUpdateHydrologyAlertSettingDto input)
{
    return _service.CreateAsync(input);
}

[HttpPut]
[Route("{id}")]
public virtual Task<HydrologyAlertSettingDto> UpdateAsync(Guid id, CreateUpdateHydrologyAlertSettingDto input)
{
    return _service.UpdateAsync(id, input);
}

[HttpDelete]
[Route("{id}")]
public virtual Task DeleteAsync(Guid id)
{
    return _service.DeleteAsync(id);
}

[HttpGet]
[Route("{id}")]
public virtual Task<HydrologyAlertSettingDto> GetAsync(Guid id)
{
    return _service.GetAsync(id);
}

/// <summary>
/// The empty route makes the paged list the plain GET on the base path. Paging and sorting values
/// come from the PagedAndSortedResultRequestDto.
/// </summary>
[HttpGet]
[Route("")]
public virtual Task<PagedResultDto<HydrologyAlertSettingDto>> GetListAsync(PagedAndSortedResultRequestDto input)
{
    return _service.GetListAsync(input);
} 
}
