/*
 * Code-behind for a user control built entirely in XAML; the constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;



namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für FillCollorImportView.xaml
    /// </summary>
    public partial class FillCollorImportView : UserControl
    {
        public FillCollorImportView()
        {
            InitializeComponent();
        }
    }
}
