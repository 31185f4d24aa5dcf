/*
 * Stand-in for Microsoft Word's automation interface (Microsoft.Office.Interop.Word; Word is a host
 * program and its interop package is not served here), with only the members that DocxGenerate
 * calls. A document is a list of paragraphs: as in Word, a paragraph's Range.Text ends with its
 * paragraph mark "\r", and text set on it is split at "\r" into paragraphs. The selection always
 * spans the whole story of the last document added. SaveAs2 writes a real .docx through
 * DocumentFormat.OpenXml, with the page margins and the tab stops of the paragraph format.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word;

public enum WdHorizontalLineAlignment { wdHorizontalLineAlignLeft }

public enum WdTabLeader { wdTabLeaderSpaces, wdTabLeaderDots }

public class _Application
{
    internal _Document activeDocument;

    public Documents Documents => new(this);

    public Selection Selection => new(activeDocument);

    public float CentimetersToPoints(float centimeters) => centimeters * 72 / 2.54f;

    public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) => activeDocument = null;
}

public class Application : _Application;

public class Documents(_Application application)
{
    public _Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible) =>
        application.activeDocument = new _Document();
}

public class _Document
{
    // A new document holds one empty paragraph.
    internal readonly List<string> paragraphs = [""];
    internal readonly ParagraphFormat format = new();

    public PageSetup PageSetup { get; } = new();

    public Paragraphs Paragraphs => new(this);

    public void SaveAs2(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
        ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts,
        ref object saveNativePictureFormat, ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding,
        ref object insertLineBreaks, ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks,
        ref object compatibilityMode)
    {
        static W.Text Text(string text) => new(text) { Space = SpaceProcessingModeValues.Preserve };
        var tabs = format.TabStops.stops.Select(stop => new W.TabStop
        {
            Val = W.TabStopValues.Left,
            Leader = stop.leader == WdTabLeader.wdTabLeaderDots ? W.TabStopLeaderCharValues.Dot : W.TabStopLeaderCharValues.None,
            Position = (int)(stop.position * 20),
        }).ToList();
        var body = new W.Body(paragraphs.Select(paragraph => new W.Paragraph(
            new W.ParagraphProperties(tabs.Count == 0 ? null : new W.Tabs(tabs.Select(tab => tab.CloneNode(true)))),
            new W.Run(paragraph.Split('\t').SelectMany((part, i) => i == 0 ? [Text(part)] : new OpenXmlElement[] { new W.TabChar(), Text(part) })))));
        body.Append(new W.SectionProperties(new W.PageMargin
        {
            Top = (int)(PageSetup.TopMargin * 20),
            Bottom = (int)(PageSetup.BottomMargin * 20),
            Left = (uint)(PageSetup.LeftMargin * 20),
            Right = (uint)(PageSetup.RightMargin * 20),
        }));
        using var package = WordprocessingDocument.Create((string)fileName, WordprocessingDocumentType.Document);
        package.AddMainDocumentPart().Document = new W.Document(body);
    }

    public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
    {
    }
}

public class PageSetup
{
    public float TopMargin { get; set; }
    public float BottomMargin { get; set; }
    public float LeftMargin { get; set; }
    public float RightMargin { get; set; }
}

public class Paragraphs(_Document document)
{
    public Paragraph Last => new(document, document.paragraphs.Count - 1);
}

public class Paragraph(_Document document, int index)
{
    public Range Range => new(document, index);
}

public class Range(_Document document, int index)
{
    public string Text
    {
        get => document.paragraphs[index] + "\r";
        set
        {
            document.paragraphs.RemoveAt(index);
            document.paragraphs.InsertRange(index, value.Split('\r'));
        }
    }
}

public class Selection(_Document document)
{
    public ParagraphFormat ParagraphFormat => document.format;

    public void WholeStory()
    {
    }
}

public class ParagraphFormat
{
    public float SpaceBeforeAuto { get; set; }
    public float SpaceAfterAuto { get; set; }
    public float LeftIndent { get; set; }
    public float FirstLineIndent { get; set; }
    public float CharacterUnitFirstLineIndent { get; set; }
    public float WordWrap { get; set; }
    public TabStops TabStops { get; } = new();
}

public class TabStops
{
    internal readonly List<(float position, WdTabLeader leader)> stops = [];

    public void ClearAll() => stops.Clear();

    public void Add(float position, WdHorizontalLineAlignment alignment, WdTabLeader leader) => stops.Add((position, leader));
}
