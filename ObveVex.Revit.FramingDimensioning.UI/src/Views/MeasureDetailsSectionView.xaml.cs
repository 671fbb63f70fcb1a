/*
 * WPF user control with no logic of its own beyond loading its XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
