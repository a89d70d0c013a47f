// Stand-in for the maker's Excel tool (not served): fills an .xlsx template with NPOI.
using NPOI.XSSF.UserModel;

namespace Zalvotia.Abp.ExcelTool.Exports;

public static class ExcelHelper
{
    public static Task<byte[]> GetExportDataAsync(string templatePath, int sheetIndex, int startRow, int rowCount,
        int startCol, int colCount, Func<int, int, object> getValue)
    {
        using var template = File.OpenRead(templatePath.Replace('\\', Path.DirectorySeparatorChar));
        var workbook = new XSSFWorkbook(template);
        var sheet = workbook.GetSheetAt(sheetIndex);
        for (var i = 0; i < rowCount; i++)
        {
            var row = sheet.GetRow(startRow + i) ?? sheet.CreateRow(startRow + i);
            for (var j = 0; j < colCount; j++)
            {
                var value = getValue(i, j);
                if (value is double or int)
                    row.CreateCell(startCol + j).SetCellValue(Convert.ToDouble(value));
                else if (value != null)
                    row.CreateCell(startCol + j).SetCellValue(value.ToString());
            }
        }
        using var output = new MemoryStream();
        workbook.Write(output);
        return Task.FromResult(output.ToArray());
    }
}
