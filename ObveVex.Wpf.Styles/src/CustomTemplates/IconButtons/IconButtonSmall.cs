using System.Windows.Controls;

namespace ObveVex.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>A small square button that shows an icon as its content, for use beside a field.</summary>
    public class IconButtonSmall : Button
    {
        /// <summary>Creates the button at small icon size.</summary>
        public IconButtonSmall()
        {
            Width = 18;
            Height = 18;
        }
    }
}
