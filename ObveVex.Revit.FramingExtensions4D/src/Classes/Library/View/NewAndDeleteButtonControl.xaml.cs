/*
 * Code-behind for a WPF user control; its constructor only builds the visual tree declared in
 * XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
