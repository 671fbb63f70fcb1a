/*
 * Supplies a WPF user control; construction just instantiates the elements declared in XAML.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.SmartTags.Views
{
    public partial class PreferredPosition : UserControl
    {
        public PreferredPosition()
        {
            InitializeComponent();
        }
    }
}
