using System.Windows.Controls;

namespace ObveVex.CommonControls.LoadFamilies
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsControlListView.xaml
    /// </summary>
    public partial class MultiSelectItemsControlListView : UserControl
    {
        public MultiSelectItemsControlListView()
        {
            // InitializeComponent must run first; lvProvidedLibraries stays null until it loads
            // the XAML.
            InitializeComponent();
        }
    }
}
