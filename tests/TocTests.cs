/*
 * Checks the table-of-contents panel for each output format, and the target name for an unknown
 * format. Each written file is read back as tab-joined lines.
 */
using DocumentFormat.OpenXml.Packaging;
using orange.toc;

namespace orange.tests;

public class TocTests
{
    // tests/data/bookmarks.pdf: 第一章 on page 1 with the child 1.1 on page 2, then 第二章, whose
    // destination is the name ch2, on page 3.
    private static readonly string[] Lines = ["第一章\t1", "1.1\t2", "第二章\t3"];

    [Theory]
    [InlineData(0, ".docx")]
    [InlineData(1, ".xlsx")]
    [InlineData(2, ".txt")]
    public void StartWritesTheBookmarksInOutlineOrder(int formatIndex, string extension)
    {
        var pdf = Gui.CopyPdf("汇编")[0];
        var config = new TocConfig();
        // Combo indexes 0, 1 and 2 pick .docx, .xlsx and .txt, as the inline data pairs them.
        Gui.Field<ComboBox>(config, "comboBox1").SelectedIndex = formatIndex;
        config.fileList = [pdf];

        var written = config.Start();

        // The output sits beside the PDF and is named 目录_ plus the PDF name plus the format's
        // extension: 汇编.pdf with .xlsx gives 目录_汇编.xlsx.
        Assert.Equal(Path.Combine(Path.GetDirectoryName(pdf), "目录_汇编" + extension), written);
        // Only the Word output starts with a heading paragraph before the bookmark lines.
        Assert.Equal(extension == ".docx" ? ["目  录", .. Lines] : Lines, ReadLines(written));
    }

    [Fact]
    public void AnUnknownFormatIsNamedAsDocx()
    {
        // Value 9 matches no TocFormat member, yet the target is still named as a .docx beside the
        // source.
        Assert.Equal(Path.Combine("docs", "目录_report.docx"), BaseToc.GetTargetFilePath(Path.Combine("docs", "report.pdf"), (TocFormat)9));
    }

    private static string[] ReadLines(string path)
    {
        switch (Path.GetExtension(path))
        {
            case ".docx":
                using (var document = WordprocessingDocument.Open(path, false))
                {
                    // Each paragraph becomes its text, with each tab element turned back into a
                    // tab character.
                    return document.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>()
                        .Select(paragraph => string.Concat(paragraph.Descendants().Select(element =>
                            element is DocumentFormat.OpenXml.Wordprocessing.TabChar ? "\t" : (element as DocumentFormat.OpenXml.Wordprocessing.Text)?.Text)))
                        .ToArray();
                }
            case ".xlsx":
                using (var workbook = SpreadsheetDocument.Open(path, false))
                {
                    // Each row joins its cell texts with tabs, so the title and page columns
                    // compare like the other formats.
                    return workbook.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>()
                        .Select(row => string.Join("\t", row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(cell => cell.InnerText)))
                        .ToArray();
                }
            default:
                // Plain text is compared line by line as written.
                return File.ReadAllLines(path);
        }
    }
}
