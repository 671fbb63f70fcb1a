/*
 * Plain WPF user control; the constructor only loads its declared XAML content.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureRulesView : UserControl
    {
        public MeasureRulesView()
        {
            InitializeComponent();
        }
    }
}
