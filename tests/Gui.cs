using System.Reflection;

// The tests drive forms on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace orange.tests;

static class Gui
{
    public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>Handles the form events until done gives true, for 20 seconds at most unless told.</summary>
    public static bool PumpUntil(Func<bool> done, int seconds = 20)
    {
        var deadline = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < deadline)
        {
            Application.DoEvents();
        }
        return done();
    }

    /// <summary>A folder of its own holding the test PDF under each of the given names.</summary>
    public static string[] CopyPdf(params string[] names)
    {
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        return names.Select(name =>
        {
            var path = Path.Combine(folder, name + ".pdf");
            File.Copy(Path.Combine(Repo, "tests/data/bookmarks.pdf"), path);
            return path;
        }).ToArray();
    }
}

/// <summary>Closes each message box shortly after it opens and keeps its text.</summary>
sealed class MessageBoxes : IDisposable
{
    public readonly List<string> Texts = [];
    private readonly System.Windows.Forms.Timer timer = new() { Interval = 200 };

    public MessageBoxes()
    {
        timer.Tick += (sender, e) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
            {
                Texts.Add(Gui.Field<string>(box, "msgbox_text"));
                box.Close();
            }
        };
        timer.Start();
    }

    public void Dispose() => timer.Dispose();
}
