/*
 * Writes the bookmark list into a new Word document through Office automation and saves it to the
 * target path. Word is started and a blank document is filled with a heading and one
 * title-tab-page line per bookmark. The whole text is then reformatted with a dotted tab stop so
 * the page numbers line up. The document is saved and closed, and Word is quit, before the path is
 * returned.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;

namespace orange.toc;

class DocxGenerate : ITocGenerate
{
    public string Generate(string targetFilePath, List<BookmarkItem> bookmarkItems)
    {
        //声明Application对象，操作word程序
        Microsoft.Office.Interop.Word._Application wordApp = new Microsoft.Office.Interop.Word.Application();
        //声明Documents对象, 操作文档
        Microsoft.Office.Interop.Word.Documents _wordDocs = wordApp.Documents;

        //声明一个word文档
        Microsoft.Office.Interop.Word._Document _wordDoc;
        object _missing = System.Type.Missing;
        object _DocType = System.Type.Missing;
        object _NewTemplate = System.Type.Missing;
        object _Visible = System.Type.Missing;

        // Every optional argument is Missing, so the new document uses the default template.
        _wordDoc = _wordDocs.Add(ref _missing, ref _NewTemplate, ref _DocType, ref _Visible);
        //设置word页面边距
        _wordDoc.PageSetup.TopMargin = wordApp.CentimetersToPoints(3.7f);
        _wordDoc.PageSetup.BottomMargin = wordApp.CentimetersToPoints(3.5f);
        _wordDoc.PageSetup.LeftMargin = wordApp.CentimetersToPoints(2.8f);
        _wordDoc.PageSetup.RightMargin = wordApp.CentimetersToPoints(2.6f);

        //最初始文档是空白的,只有一个换行符，所以要定位到最后一个段落中写入文字
        _wordDoc.Paragraphs.Last.Range.Text = "目  录";
        foreach (BookmarkItem bookmarkItem in bookmarkItems)
        {
            // Each entry is the title, a tab, then the page number; the dotted tab stop added
            // below fills the gap at that tab.
            _wordDoc.Paragraphs.Last.Range.Text += bookmarkItem.title + "\t" + bookmarkItem.page;
        }
        Selection selection = wordApp.Selection;
        // Selects the entire document so the paragraph formatting that follows applies to every
        // line, the heading included.
        selection.WholeStory();
        selection.ParagraphFormat.SpaceBeforeAuto = 0;
        selection.ParagraphFormat.SpaceAfterAuto = 0;
        selection.ParagraphFormat.LeftIndent = 0;
        selection.ParagraphFormat.FirstLineIndent = 0;
        selection.ParagraphFormat.CharacterUnitFirstLineIndent = 0;
        selection.ParagraphFormat.WordWrap = 0;
        selection.ParagraphFormat.FirstLineIndent = 0f;
        selection.ParagraphFormat.TabStops.ClearAll();
        // A single tab stop at 14.6 cm with a dot leader draws the dotted line between each title
        // and its page number.
        selection.ParagraphFormat.TabStops.Add(
            wordApp.CentimetersToPoints(14.6f),
            WdHorizontalLineAlignment.wdHorizontalLineAlignLeft,
            WdTabLeader.wdTabLeaderDots);

        object saveSrc = targetFilePath;
        object missingArg = System.Type.Missing;
        _wordDoc.SaveAs2(ref saveSrc, ref missingArg, ref missingArg, ref missingArg, ref missingArg,
            ref missingArg, ref missingArg, ref missingArg, ref missingArg, ref missingArg, ref missingArg,
            ref missingArg, ref missingArg, ref missingArg, ref missingArg, ref missingArg, ref missingArg);

        // Closing the document and quitting end the Word process started above; without them it
        // would keep running in the background.
        _wordDoc.Close(ref missingArg, ref missingArg, ref missingArg);

        wordApp.Quit(ref missingArg, ref missingArg, ref missingArg);
        return targetFilePath;
    }
}
