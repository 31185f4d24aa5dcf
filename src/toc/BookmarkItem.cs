namespace orange.toc;

/// <summary>
/// One bookmark of the outline: its title and its 1-based page number as text.
/// </summary>
struct BookmarkItem
{
    public string title;
    public string page;
}
