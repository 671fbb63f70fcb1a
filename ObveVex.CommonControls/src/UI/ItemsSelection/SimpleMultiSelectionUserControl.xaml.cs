/*
 * WPF user control code-behind whose constructor builds the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace ObveVex.CommonControls.UI.ItemsSelection
{
    public partial class SimpleMultiSelectionUserControl : UserControl
    {
        public SimpleMultiSelectionUserControl()
        {
            InitializeComponent();
        }
    }
}
