/*
 * Code-behind for a WPF window whose layout and behavior are defined entirely in its XAML markup.
 */
using System.Windows;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            InitializeComponent();
        }
    }
}
