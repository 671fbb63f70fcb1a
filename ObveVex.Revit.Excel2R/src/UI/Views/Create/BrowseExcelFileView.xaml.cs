/*
 * Code-behind for a user control whose layout and bindings all come from its XAML; the class only
 * loads that markup.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für BrowseExcelFileView.xaml
    /// </summary>
    public partial class BrowseExcelFileView : UserControl
    {
        public BrowseExcelFileView()
        {
            InitializeComponent();
        }

    }
}
