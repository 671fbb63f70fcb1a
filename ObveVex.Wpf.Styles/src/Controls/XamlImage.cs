using System.Windows.Controls;

namespace ObveVex.Wpf.Styles.Controls
{
    /// <summary>
    /// An icon drawn in XAML: its template (an icon resource such as Icon_ArrowsLeft) is the picture.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
