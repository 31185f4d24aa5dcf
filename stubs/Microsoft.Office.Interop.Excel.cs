/*
 * Stand-in for Microsoft Excel's automation interface (Microsoft.Office.Interop.Excel; Excel is a
 * host program and its interop package is not served here), with only the members that
 * XlsxGenerate calls. A new workbook has one worksheet whose cells keep the values set on them;
 * SaveAs writes a real .xlsx through DocumentFormat.OpenXml, each value as an inline string.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel;

public class _Application
{
    public Workbooks Workbooks { get; } = new();

    public void Quit()
    {
    }
}

public class Application : _Application;

public class Workbooks
{
    public Workbook Add(object template) => new();
}

public class Workbook
{
    public Sheets Worksheets { get; } = new();

    public void SaveAs(object filename)
    {
        using var package = SpreadsheetDocument.Create((string)filename, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
        var workbookPart = package.AddWorkbookPart();
        workbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook(new DocumentFormat.OpenXml.Spreadsheet.Sheets());
        foreach (var worksheet in Worksheets.items)
        {
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(new SheetData(
                worksheet.Cells.cells.GroupBy(cell => cell.Key.row).Select(row => new Row(row.Select(cell => new Cell
                {
                    CellReference = ColumnName(cell.Key.column) + row.Key,
                    DataType = CellValues.InlineString,
                    InlineString = new InlineString(new Text(cell.Value.ToString())),
                })) { RowIndex = (uint)row.Key })));
            var sheetNumber = (uint)workbookPart.Workbook.Sheets.ChildElements.Count + 1;
            workbookPart.Workbook.Sheets.Append(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetNumber, Name = "Sheet" + sheetNumber });
        }
    }

    private static string ColumnName(int column) => column == 0 ? "" : ColumnName((column - 1) / 26) + (char)('A' + (column - 1) % 26);

    public void Close()
    {
    }
}

public class Sheets
{
    internal readonly List<Worksheet> items = [new()];

    public object this[object index] => items[(int)index - 1];
}

public class Worksheet
{
    public Range Cells { get; } = new();
}

public class Range
{
    internal readonly SortedDictionary<(int row, int column), object> cells = new();

    public object this[object row, object column]
    {
        set => cells[((int)row, (int)column)] = value;
    }
}
