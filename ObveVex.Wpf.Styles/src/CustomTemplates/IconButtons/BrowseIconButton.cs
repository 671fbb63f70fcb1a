using System.Windows.Controls;

namespace ObveVex.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>The button beside a path field that opens a file browser; it shows an ellipsis.</summary>
    public class BrowseIconButton : Button
    {
        /// <summary>Creates the button with its ellipsis.</summary>
        public BrowseIconButton()
        {
            Content = "...";
            MinWidth = 24;
        }
    }
}
