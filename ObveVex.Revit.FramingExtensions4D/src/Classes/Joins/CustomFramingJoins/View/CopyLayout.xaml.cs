/*
 * Dialog window where the user picks a layout from a list box; the close handler stores the chosen
 * entry in SelectedLayout and reports a true dialog result.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using System.Windows;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View
{
    public partial class CopyLayout : Window
    {
        public CopyLayout()
        {
            InitializeComponent();
        }

        public CustomConnectionBaseBase SelectedLayout { get; private set; }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            var selected = ConfigurationsListBox.SelectedItem;
            // With no selection or a different item type, SelectedLayout keeps its prior value
            // (null on a fresh window), yet DialogResult still becomes true, so callers should
            // null-check.
            if (selected is CustomConnectionBaseBase layout)
            {
                SelectedLayout = layout;
            }
            DialogResult = true;
            Close();
        }
    }
}
