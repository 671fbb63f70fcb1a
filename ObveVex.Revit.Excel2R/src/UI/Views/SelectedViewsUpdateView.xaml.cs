/*
 * Code-behind for a dialog bound to a SelectedViewsUpdateViewModel. The view model closes the
 * window by raising its Close event with the dialog result.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel;
using ObveVex.Wpf.Preload;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.Excel2R.UI.Views
{
    /// <summary>
    /// Interaction logic for SelectedViewsUpdateView.xaml
    /// </summary>
    public partial class SelectedViewsUpdateView : Window
    {
        // Логика построения диалогового окна на дернове класса SelectedViewsUpdateView
        public SelectedViewsUpdateView(SelectedViewsUpdateViewModel viewModel)
        {
            Preloader.Load();

            InitializeComponent();

            this.DataContext = viewModel; 

            Loaded += new RoutedEventHandler(SelectedViewsUpdateView_Loaded);
            viewModel.Close += new System.Action<bool>(this.CloseView);
        }

        private void SelectedViewsUpdateView_Loaded(object sender, RoutedEventArgs e)
        {
            // The width is reset to 300 each time Loaded fires.
            this.Width = 300;
        }

        new private void CloseView(bool b)
        {
            // Both handlers are detached before closing, so the view model no longer calls back
            // into this window.
            DialogResult = b;
            (DataContext as SelectedViewsUpdateViewModel).Close -= CloseView;
            Loaded -= SelectedViewsUpdateView_Loaded;
            this.Close();
        }
    }
}
