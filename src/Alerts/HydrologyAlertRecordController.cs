/*
 * Exposes the alert-record application service over HTTP. Each action carries only its verb and
 * route, hands its arguments unchanged to the injected IHydrologyAlertRecordAppService, and
 * returns that task as is. Records can be read one at a time, as a full list, as a filtered report
 * list or paged, and closed through a PUT. No create or delete action appears here.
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

[RemoteService(true, Name = "HydrologyHydrologyAlertRecord")]
[Route("/api/ics/hydrology/alerts/alert-record")]

public class HydrologyAlertRecordController :  HydrologyController, IHydrologyAlertRecordAppService
{
    private readonly IHydrologyAlertRecordAppService _service;

    public HydrologyAlertRecordController(IHydrologyAlertRecordAppService service)
    {
        _service = service;
    }
        /// <summary>
        /// Only the id comes from the route. isClosed and closeContent are passed through as given,
        /// and no check on them is made in this controller.
        /// </summary>
        [HttpPut]
[Route("{id}/close")]
public virtual Task<HydrologyAlertRecordDto> UpdateCloseAsync(Guid id, bool isClosed, string closeContent)
{
    return _service.UpdateCloseAsync(id, isClosed, closeContent);
}

[HttpGet]
[Route("list")]
public virtual Task<List<HydrologyAlertRecordDto>> GetAllListAsync()
{
    return _service.GetAllListAsync();
}

[HttpGet]
[Route("report-list")]
public virtual Task<List<HydrologyAlertRecordDto>> GetReportListAsync(HydrologyAlertRecordRequestDto input)
{
    return _service.GetReportListAsync(input);
}

[HttpGet]
[Route("{id}")]
public virtual Task<HydrologyAlertRecordDto> GetAsync(Guid id)
{
    return _service.GetAsync(id);
}

[HttpGet]
[Route("")]
public virtual Task<PagedResultDto<HydrologyAlertRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input)
{
    return _service.GetListAsync(input);
} 
}
