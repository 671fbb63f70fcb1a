/*
 * Code-behind for a user control in which a radio-button check or a change of the control's
 * enabled state makes the view-name text box push its value through its binding again. That
 * re-runs the binding's validation.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für SelectRevitView.xaml
    /// </summary>
    public partial class SelectRevitView : UserControl
    {
        public SelectRevitView()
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
            // UpdateSource writes the current text into the bound property and runs the binding's
            // validation. The null-conditionals make this do nothing if the text box or its Text
            // binding is not there yet.
            textBoxViewName?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }
    }
}
