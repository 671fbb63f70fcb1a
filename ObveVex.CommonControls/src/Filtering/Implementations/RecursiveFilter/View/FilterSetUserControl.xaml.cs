using System.Windows.Controls;

namespace ObveVex.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterSetUserControl.xaml
    /// </summary>
    public partial class FilterSetUserControl : UserControl
    {
        public FilterSetUserControl()
        {
            // InitializeComponent must run before the XAML content exists on this control.
            InitializeComponent();
        }
    }
}
