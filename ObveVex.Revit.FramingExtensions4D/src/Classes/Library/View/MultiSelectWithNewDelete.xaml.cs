/*
 * Code-behind for a WPF user control whose content and behavior come wholly from its XAML markup.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
