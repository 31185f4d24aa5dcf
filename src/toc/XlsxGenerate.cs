/*
 * Writes the bookmark list into a new Excel workbook through Office automation and saves it to the
 * target path: one row per bookmark, the title in the first column and the page number in the
 * second. The workbook is saved and closed, and Excel is quit, before the path is returned.
 */
using System.Collections.Generic;

using Microsoft.Office.Interop.Excel;

namespace orange.toc;

class XlsxGenerate : ITocGenerate
{
    public string Generate(string targetFilePath, List<BookmarkItem> bookmarkItems)
    {
        //声明Application对象，操作excel程序
        Microsoft.Office.Interop.Excel._Application excelApp = new Microsoft.Office.Interop.Excel.Application();

        // A workbook from the default template starts with one worksheet, which takes the rows.
        Workbook _workbook = excelApp.Workbooks.Add(System.Type.Missing);
        Worksheet _worksheet = (Worksheet)_workbook.Worksheets[1];
        var row = 1;
        foreach (BookmarkItem bookmarkItem in bookmarkItems)
        {
            _worksheet.Cells[row, 1] = bookmarkItem.title;
            _worksheet.Cells[row, 2] = bookmarkItem.page;
            row++;
        }

        _workbook.SaveAs(targetFilePath);

        // Closing the workbook and quitting end the Excel process started above.
        _workbook.Close();
        excelApp.Quit();
        return targetFilePath;
    }
}
