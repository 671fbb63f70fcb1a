using System.Windows.Controls;

namespace ObveVex.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControlFixedSize.xaml
    /// </summary>
    public partial class FilterSetUserControlFixedSize : UserControl
    {
        public FilterSetUserControlFixedSize()
        {
            // InitializeComponent must run before the XAML content exists on this control.
            InitializeComponent();
        }
    }
}
