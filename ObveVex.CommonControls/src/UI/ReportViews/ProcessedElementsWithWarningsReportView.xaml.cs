using System.Windows;
using Localization = Ac.Mui.Localization;

namespace ObveVex.CommonControls.UI.ReportViews
{
    /// <summary>
    /// Shows a ProcessedElementsWithWarningsReportViewModel set as DataContext; OK closes it with true.
    /// </summary>
    public partial class ProcessedElementsWithWarningsReportView : Window
    {
        /// <summary>Creates the window.</summary>
        public ProcessedElementsWithWarningsReportView()
        {
            InitializeComponent();
            buttonOk.Content = Localization.GetString("buttonOk");
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
