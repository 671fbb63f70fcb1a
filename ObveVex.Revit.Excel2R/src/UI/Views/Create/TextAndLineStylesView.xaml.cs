/*
 * Code-behind for a user control built wholly in XAML; the class only loads that markup.
 */
using System.Windows.Controls;


namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für TextAndLineStylesView.xaml
    /// </summary>
    public partial class TextAndLineStylesView : UserControl
    {
        public TextAndLineStylesView()
        {
            InitializeComponent();
        }
    }
}
