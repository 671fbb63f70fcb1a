/*
 * WPF user control whose only code is the constructor that loads its XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleDetailsView : UserControl
    {
        public MeasureRuleDetailsView()
        {
            InitializeComponent();
        }
    }
}
