/*
 * Exposes hydrology records over HTTP for reading only, forwarding each action to
 * IHydrologyRecordAppService with its argument unchanged. Besides single, full-list and paged
 * reads, it offers two filtered report queries. Both take HydrologyRecordRequestDto; one returns
 * records and the other returns HydrologyWaterReportDto rows.
 */
using Zalvotia.Ics.Hydrology;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.Hydrology.Records.Dtos;
using Volo.Abp.AspNetCore.Mvc.Validation;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;

namespace Zalvotia.Ics.Hydrology.Records;

[RemoteService(true, Name = "HydrologyHydrologyRecord")]
[Route("/api/ics/hydrology/records/record")]

public class HydrologyRecordController :  HydrologyController, IHydrologyRecordAppService
{
    private readonly IHydrologyRecordAppService _service;

    public HydrologyRecordController(IHydrologyRecordAppService service)
    {
        _service = service;
    }
        [HttpGet]
[Route("report-list")]
public virtual Task<List<HydrologyRecordDto>> GetReportListAsync(HydrologyRecordRequestDto input)
{
    return _service.GetReportListAsync(input);
}

/// <summary>
/// Uses the same request DTO as report-list; only the service method called and the result type
/// differ.
/// </summary>
[HttpGet]
[Route("data-report-list")]
public virtual Task<List<HydrologyWaterReportDto>> GetDataReportListAsync(HydrologyRecordRequestDto input)
{
    return _service.GetDataReportListAsync(input);
}

[HttpGet]
[Route("list")]
public virtual Task<List<HydrologyRecordDto>> GetAllListAsync()
{
    return _service.GetAllListAsync();
}

[HttpGet]
[Route("{id}")]
public virtual Task<HydrologyRecordDto> GetAsync(Guid id)
{
    return _service.GetAsync(id);
}

/// <summary>
/// Paged reads take HydrologyRecordPagedAndSortedResultRequestDto, the same input type the
/// alert-record controller uses for its paged list.
/// </summary>
[HttpGet]
[Route("")]
public virtual Task<PagedResultDto<HydrologyRecordDto>> GetListAsync(HydrologyRecordPagedAndSortedResultRequestDto input)
{
    return _service.GetListAsync(input);
} 
}
