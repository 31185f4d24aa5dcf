/*
 * Writes each bookmark as one tab-separated title and page line to a text file, replacing any
 * existing file, and returns the file's path.
 */
using orange.toc;
using System.Collections.Generic;
using System.IO;

namespace orange.toc
{
    class TxtGenerate : ITocGenerate
    {
        public string Generate(string targetFilePath, List<BookmarkItem> bookmarkItems)
        {
            var fs = new FileStream(targetFilePath, FileMode.Create);
            var sw = new StreamWriter(fs);
            foreach (var item in bookmarkItems)
            {
                sw.WriteLine(item.title + "\t" + item.page);
            }
            sw.Flush();
            sw.Close();
            fs.Close();
            return targetFilePath;
        }
    }
}
