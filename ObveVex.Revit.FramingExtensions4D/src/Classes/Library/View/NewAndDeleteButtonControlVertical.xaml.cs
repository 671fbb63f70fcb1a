/*
 * Code-behind for a WPF user control with no logic of its own; the constructor only loads the
 * elements declared in XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
