/*
 * Stand-in for iText's iText.Kernel.Pdf (not served by the registry here), with only the members
 * that BaseToc calls. It hands on to PdfPig, which reads the outline and resolves each entry's page,
 * named destinations included. A page is represented by its 1-based number.
 */
using UglyToad.PdfPig.Outline;

namespace iText.Kernel.Pdf;

public class PdfReader(string filename)
{
    internal string Filename { get; } = filename;
}

public class PdfObject;

public class PdfDictionary(int pageNumber) : PdfObject
{
    internal int PageNumber { get; } = pageNumber;
}

public class PdfPage(int number)
{
    internal int Number { get; } = number;
}

public class PdfName
{
    public static readonly PdfName Dests = new();
}

/// <summary>PdfPig resolves named destinations while it reads the outline, so the tree holds nothing.</summary>
public class PdfNameTree;

public class PdfCatalog
{
    public PdfNameTree GetNameTree(PdfName treeType) => new();
}

public class PdfDestination(int pageNumber)
{
    public PdfObject GetDestinationPage(PdfNameTree names) => new PdfDictionary(pageNumber);
}

public class PdfOutline(BookmarkNode node, IEnumerable<BookmarkNode> children)
{
    /// <summary>Null for the outline root and for entries that do not point to a page.</summary>
    public PdfDestination GetDestination() =>
        node is DocumentBookmarkNode documentNode ? new PdfDestination(documentNode.PageNumber) : null;

    public string GetTitle() => node?.Title;

    public IList<PdfOutline> GetAllChildren() => children.Select(child => new PdfOutline(child, child.Children)).ToList();
}

public class PdfDocument(PdfReader reader)
{
    private readonly UglyToad.PdfPig.PdfDocument document = UglyToad.PdfPig.PdfDocument.Open(reader.Filename);

    public PdfOutline GetOutlines(bool updateOutlines) =>
        new(null, document.TryGetBookmarks(out var bookmarks) ? bookmarks.Roots : []);

    public PdfCatalog GetCatalog() => new();

    public PdfPage GetPage(PdfDictionary pageDictionary) => new(pageDictionary.PageNumber);

    public int GetPageNumber(PdfPage page) => page.Number;

    public void Close() => document.Dispose();
}
