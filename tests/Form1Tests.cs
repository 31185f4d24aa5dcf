/*
 * Drives the main window. Starting with an empty list shows the prompt. Starting again after
 * adding two copies of the sample PDF writes a table of contents for each copy.
 */
namespace orange.tests;

public class Form1Tests
{
    [Fact]
    public void StartWritesATableOfContentsForEachChosenPdf()
    {
        var pdfs = Gui.CopyPdf("甲", "乙");
        var folder = Path.GetDirectoryName(pdfs[0]);
        using var form = new Form1();
        form.Show();
        using var boxes = new MessageBoxes();
        var start = Gui.Field<Button>(form, "button2");

        start.PerformClick();
        Gui.Field<ListBox>(form, "listBox1").Items.AddRange(pdfs);
        start.PerformClick();

        // Only the last path written is shown, so the first copy's file is checked on disk.
        Assert.Equal(["请先添加PDF文件", Path.Combine(folder, "目录_乙.docx")], boxes.Texts);
        Assert.True(File.Exists(Path.Combine(folder, "目录_甲.docx")));
    }
}
