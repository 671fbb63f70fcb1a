/*
 * Provides a WPF user control; its constructor simply loads the paired XAML markup.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.SmartTags.Views
{
    public partial class Leader : UserControl
    {
        public Leader()
        {
            InitializeComponent();
        }
    }
}
