/*
 * Contract for the writers that save a bookmark list to a target file.
 */
using System.Collections.Generic;

namespace orange.toc;

interface ITocGenerate
{
    string Generate(string targetFilePath, List<BookmarkItem> bookmarkItems);
}
