/*
 * WPF user control with no logic of its own; its content is defined in paired XAML markup.
 */
using System.Windows.Controls;

namespace ObveVex.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// ListViewItemSelectionView
    /// </summary>
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView()
        {
            // Builds the XAML-defined content; without this call the control stays empty.
            InitializeComponent();
        }
    }
}
