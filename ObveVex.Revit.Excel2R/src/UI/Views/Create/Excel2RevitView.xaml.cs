/*
 * Code-behind for a user control defined entirely in XAML; the class adds nothing beyond loading
 * its markup.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für Excel2RevitView.xaml
    /// </summary>
    public partial class Excel2RevitView : UserControl
    {
        public Excel2RevitView()
        {
            InitializeComponent();
        }
    }
}
