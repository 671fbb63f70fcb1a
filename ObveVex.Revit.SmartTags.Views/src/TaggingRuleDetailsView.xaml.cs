/*
 * Hosts a WPF user control; the constructor loads the XAML tree with no extra logic.
 */
using System.Windows.Controls;

namespace ObveVex.Revit.SmartTags.Views
{
    public partial class TaggingRuleDetailsView : UserControl
    {
        public TaggingRuleDetailsView()
        {
            InitializeComponent();
        }
    }
}
