namespace ObveVex.Wpf.Styles
{
    /// <summary>
    /// Created by the preloader only to load this assembly before the first window needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
