/*
 * Builds downloadable Excel reports from hydrology records and alert records. Each action fetches
 * the report list that the matching service returns for the given filter and opens an .xlsx
 * template under the application base directory. ExcelHelper then fills cells by calling back with
 * a row index into that list and a column index. The callback maps each handled column index to
 * one formatted field and returns null for any other column. The resulting bytes are returned as a
 * file named with a fixed prefix plus the current local timestamp.
 */
using System;
using Zalvotia.Ics.Hydrology.Alerts;
using Zalvotia.Ics.Hydrology.Alerts.Dtos;
using Zalvotia.Ics.Hydrology.Records.Dtos;
using Zalvotia.Abp.ExcelTool.Exports;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;

namespace Zalvotia.Ics.Hydrology.Records;
   
[RemoteService(true)]
[Route("ics/hydrology/records/export")]
public class ExportExcelController : HydrologyController
{
    private readonly IHydrologyRecordAppService _recordAppService;
    private readonly IHydrologyAlertRecordAppService _alertRecordAppService;

    public ExportExcelController(IHydrologyRecordAppService recordAppService, IHydrologyAlertRecordAppService alertRecordAppService)
    {
        _recordAppService = recordAppService;
        _alertRecordAppService = alertRecordAppService;
    }

    [HttpGet]
    [Route("record-excel")]
    public async Task<IActionResult> GetRecordExcelAsync(HydrologyRecordRequestDto input)
    {
        var list = await _recordAppService.GetReportListAsync(input);
        // The template path is appended to AppDomain.CurrentDomain.BaseDirectory, so the xlsx file
        // must be deployed alongside the application.
        string templatePath = "\\Hydrology\\Records\\Record.xlsx";
        var fileContent = await ExcelHelper.GetExportDataAsync(AppDomain.CurrentDomain.BaseDirectory + templatePath, 0, 2, list.Count, 0, 10, (iRow, iCol) =>
        {
            // iRow indexes list directly, so the helper must only call back with rows below
            // list.Count, which is passed to it alongside the callback.
            var item = list[iRow];
            switch (iCol)
            {
                case 0:
                    return item.RecordTime.ToString("yyyy-MM-dd HH:mm:ss");
                case 1:
                    return item.DeviceNo;
                case 2:
                    return item.ClientName;
                case 3:
                    // Rounds to one decimal: Convert.ToInt32 rounds to the nearest int, half to
                    // even, e.g. 12.36 becomes 124 then 12.4, and 12.35 gives 12.4.
                    return Convert.ToInt32(item.WaterDistance * 10) / 10.0;
                case 4:
                    return Convert.ToInt32(item.Temperature * 10) / 10.0;
            }
            return null;
        });
        // The yyyyMMddHHmmss suffix gives each download a distinct name, unless two are made
        // within the same second.
        return File(fileContent, "application/vnd.ms-excel", "扬尘监控记录" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
    }

    [HttpGet]
    [Route("alert-record-excel")]
    public async Task<IActionResult> GetAlertRecordExcelAsync(HydrologyAlertRecordRequestDto input)
    {
        var list = await _alertRecordAppService.GetReportListAsync(input);
        string templatePath = "\\Hydrology\\Records\\AlertRecord.xlsx";
        var fileContent = await ExcelHelper.GetExportDataAsync(AppDomain.CurrentDomain.BaseDirectory + templatePath, 0, 2, list.Count, 0, 13, (iRow, iCol) =>
        {
            var item = list[iRow];
            switch (iCol)
            {
                case 0:
                    return item.BeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                case 1:
                    // Alert duration in minutes, rounded to one decimal. For example, a 10:00:00
                    // begin and a 10:02:30 end give 2.5 minutes, which becomes 25 and then 2.5.
                    return Convert.ToInt32((item.EndTime - item.BeginTime).TotalMinutes * 10) / 10.0;
                case 2:
                    // This column is always written as an empty string.
                    return "";
                case 3:
                    return item.ClientName;
                case 4:
                    return Convert.ToInt32(item.MaxWaterDistance * 10) / 10.0;
                case 5:
                    return item.MaxWaterDistanceLevel;
                case 6:
                    return item.WaterDistanceAlert1;
                case 7:
                    return item.WaterDistanceAlert2;
                case 8:
                    return item.WaterDistanceAlert3;
                case 9:
                    // The closed state is written as localized text from the HydrologyResource set
                    // in HydrologyController, using the key IsClosed_1 or IsClosed_0.
                    return item.IsClosed ? L["IsClosed_1"] : L["IsClosed_0"];
                case 10:
                    return item.CloserName;
                case 11:
                    // The close date and close content are filled only for closed records; open
                    // records get empty strings in both columns.
                    return item.IsClosed ? Convert.ToDateTime(item.CloseTime).ToString("yyyy-MM-dd") : "";
                case 12:
                    return item.IsClosed ? item.CloseContent : "";
            }
            return null;
        });
        return File(fileContent, "application/vnd.ms-excel", "水文气象站监测记录" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
    }
    
    
}
