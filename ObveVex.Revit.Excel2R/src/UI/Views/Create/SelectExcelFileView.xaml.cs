/*
 * Code-behind for a user control defined in XAML; its constructor only loads the markup.
 */
using System.Windows.Controls;


namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für SelectExcelFileView.xaml
    /// </summary>
    public partial class SelectExcelFileView : UserControl
    {
        public SelectExcelFileView()
        {
            InitializeComponent();               
        }

    }
}
