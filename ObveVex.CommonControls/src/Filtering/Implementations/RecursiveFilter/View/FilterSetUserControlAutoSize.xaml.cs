using System.Windows.Controls;

namespace ObveVex.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlAutoSize.xaml
    /// </summary>
    public partial class FilterSetUserControlAutoSize : UserControl
    {
        public FilterSetUserControlAutoSize()
        {
            // InitializeComponent must run before the XAML content exists on this control.
            InitializeComponent();
        }
    }
}
