/*
 * Produces a table-of-contents file from a PDF's bookmarks. BaseToc parses the outline into title
 * and page pairs and derives the output path; then a writer chosen by format saves the pairs, and
 * the saved path is returned.
 */
using orange.toc;

namespace orange
{
    class Toc
    {
        public static string Generate(string srcFile, TocFormat tocFormat)
        {
            var baseToc = new BaseToc();
            baseToc.ParseToc(srcFile);
            var targetFilePath = BaseToc.GetTargetFilePath(srcFile, tocFormat);
            ITocGenerate tocGenerate;
            switch (tocFormat)
            {
                case TocFormat.Docx: tocGenerate = new DocxGenerate(); break;
                case TocFormat.Xlsx: tocGenerate = new XlsxGenerate(); break;
                case TocFormat.Txt: tocGenerate = new TxtGenerate(); break;
                // Any unrecognised format falls back to plain text.
                default: tocGenerate = new TxtGenerate(); break;
            }
            return tocGenerate.Generate(targetFilePath, baseToc.BookmarkItems);
        }
    }
}
