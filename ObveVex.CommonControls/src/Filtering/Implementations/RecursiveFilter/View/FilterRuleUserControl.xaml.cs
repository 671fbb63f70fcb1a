using System.Windows.Controls;

namespace ObveVex.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    /// <summary>
    /// Interaction logic for FilterRuleUserControl.xaml
    /// </summary>
    public partial class FilterRuleUserControl : UserControl
    {
        public FilterRuleUserControl()
        {
            // InitializeComponent must run first; cbSearchBy, cbFilterCriterias and tbSearch stay
            // null until then.
            InitializeComponent();
        }
    }
}
