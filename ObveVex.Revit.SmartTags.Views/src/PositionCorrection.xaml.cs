/*
 * Backs a WPF user control whose content and bindings come entirely from its XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.SmartTags.Views
{
    public partial class PositionCorrection : UserControl
    {
        public PositionCorrection()
        {
            InitializeComponent();
        }
    }
}
