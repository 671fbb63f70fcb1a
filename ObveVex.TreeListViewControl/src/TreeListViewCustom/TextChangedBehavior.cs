namespace ObveVex.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// The tree list view's text-change behavior; the preloader creates one so this assembly is
    /// loaded early.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
