namespace ObveVex.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless help window; the preloader creates one so this assembly is loaded
    /// early.
    /// </summary>
    public class HelpItem
    {
    }
}
