/*
 * Code-behind for a user control loaded from XAML. Its radio-button Checked handler and its
 * IsEnabledChanged handler both route to one shared helper, so either event leads to the same
 * step.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für ExcelAvailableSheetsView.xaml
    /// </summary>
    public partial class ExcelAvailableSheetsView : UserControl
    {
        public ExcelAvailableSheetsView()
        {
            InitializeComponent();
        }

        private void radioButtonCreateView_Checked(object sender, RoutedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CallValidationOnUIElements();
        }

        private void CallValidationOnUIElements()
        {

        }
    }
}
