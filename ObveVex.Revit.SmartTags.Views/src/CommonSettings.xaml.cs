/*
 * Defines a WPF user control whose constructor only builds its XAML-declared layout.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.SmartTags.Views
{
    public partial class CommonSettings : UserControl
    {
        public CommonSettings()
        {
            InitializeComponent();
        }
    }
}
