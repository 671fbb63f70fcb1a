using System.Windows.Controls;

namespace ObveVex.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>A square button that shows an icon as its content.</summary>
    public class IconButton : Button
    {
        /// <summary>Creates the button at icon size.</summary>
        public IconButton()
        {
            Width = 24;
            Height = 24;
        }
    }
}
