using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// A field for a whole number; the preloader creates one so this assembly is loaded early.
    /// </summary>
    public class IntegerUpDown : TextBox
    {
    }
}
