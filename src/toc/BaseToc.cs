/*
 * Reads a PDF's bookmark outline into a flat list of title and page-number pairs, and names the
 * output file, which sits next to the source PDF.
 */
using iText.Kernel.Pdf;
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.IO;

namespace orange.toc;

class BaseToc
{
    private List<BookmarkItem> bookmarkItems;
    internal List<BookmarkItem> BookmarkItems { get => bookmarkItems; set => bookmarkItems = value; }

    public void ParseToc(string srcFile)
    {
        // Cleared on every parse, so one instance can be reused for each file.
        bookmarkItems = [];
        var pdfDoc = new PdfDocument(new PdfReader(srcFile));
        try
        {
            var outlines = pdfDoc.GetOutlines(false);
            // Named destinations are needed to resolve bookmarks that point to a name rather than
            // directly to a page.
            var names = pdfDoc.GetCatalog().GetNameTree(PdfName.Dests);
            GetBookmark(outlines, names, pdfDoc);
        }
        finally
        {
            pdfDoc.Close();
        }
    }

    /// <summary>
    /// 获取目录树
    /// </summary>
    /// <param name="outline">根目录</param>
    /// <param name="names">借口类传进去</param>
    /// <param name="pdfDoc">pdf文档</param>
    private void GetBookmark(PdfOutline outline, PdfNameTree names, PdfDocument pdfDoc)
    {
        // Depth-first walk that adds a bookmark before its children, so the list keeps outline
        // order. The root and entries without a destination are not added, but their children are
        // still visited.
        if (outline.GetDestination() != null)
        {
            BookmarkItem bookmarkItem;
            bookmarkItem.title = outline.GetTitle();
            var page = outline.GetDestination().GetDestinationPage(names);
            // Turns the destination's page object into its 1-based page number, stored as text.
            bookmarkItem.page = pdfDoc.GetPageNumber(pdfDoc.GetPage((PdfDictionary)page)).ToString();
            bookmarkItems.Add(bookmarkItem);
        }
        foreach (PdfOutline iOutline in outline.GetAllChildren())
        {
            GetBookmark(iOutline, names, pdfDoc);
        }
    }

    public static string GetTargetFilePath(string srcFile, TocFormat tocFormat)
    {
        var extFileName = tocFormat switch
        {
            TocFormat.Docx => ".docx",
            TocFormat.Xlsx => ".xlsx",
            TocFormat.Txt => ".txt",
            _ => ".docx"
        };
        var folder = Path.GetDirectoryName(srcFile);
        var filenamewithoutExt = Path.GetFileNameWithoutExtension(srcFile);
        // For example, C:\docs\report.pdf with Xlsx gives C:\docs\目录_report.xlsx.
        return Path.Combine(folder, "目录_" + filenamewithoutExt + extFileName);
    }
}
