using System.Windows.Controls;

namespace ObveVex.CommonControls.LoadFamilies
{
    public partial class MultiSelectItemsWithButtonControl : UserControl
    {
        public MultiSelectItemsWithButtonControl()
        {
            // InitializeComponent must run first; dgPersonalLibrary stays null until it loads the
            // XAML.
            InitializeComponent();
        }
    }
}
