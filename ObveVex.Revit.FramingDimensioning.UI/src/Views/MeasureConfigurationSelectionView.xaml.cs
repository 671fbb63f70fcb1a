/*
 * WPF user control whose constructor only loads the content declared in its paired XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureConfigurationSelectionView : UserControl
    {
        public MeasureConfigurationSelectionView()
        {
            InitializeComponent();
        }
    }
}
