/*
 * Code-behind whose constructor just builds the control from its XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
