/*
 * Code-behind for a window bound to a ViewsUpdatedViewModel, which closes it by raising Close with
 * the dialog result.
 */
using ObveVex.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;


namespace ObveVex.Revit.Excel2R.UI.Views
{
    /// <summary>
    /// Логика построения диалогового окна на дернове класса ViewsUpdatedView
    /// </summary>
    public partial class ViewsUpdatedView : Window
    {
        /// <summary>
        /// Конструктор представления без использования MVVM
        /// </summary>
        public ViewsUpdatedView(ViewModel.ViewsUpdatedViewModel viewModel)
        {

            Preloader.Load();

            InitializeComponent();

            this.DataContext = viewModel;

            Loaded += ViewsUpdatedView_Loaded;
            viewModel.Close += new System.Action<bool>(this.CloseView);
        }

        private void ViewsUpdatedView_Loaded(object sender, RoutedEventArgs e)
        {
            // The width is reset to 300 each time Loaded fires.
            this.Width = 300;
        }

        new private void CloseView(bool b)
        {
            // Detaching the handler stops the view model from calling back into this window after
            // it closes.
            DialogResult = b;
            (DataContext as ViewModel.ViewsUpdatedViewModel).Close -= CloseView;
            this.Close();
        }
    }
}
