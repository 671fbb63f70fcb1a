/*
 * Wraps the size-converter view model in a window and links the two life cycles. The window sets
 * the view model as its DataContext, hooks Loaded, Closing and the view model's Close event, then
 * loads its markup. Loaded reports to the view model once. A user close is first checked with the
 * view model's CanClose, and the view model's Close event sets the dialog result before closing.
 */
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter;
using System.ComponentModel;
using System.Windows;
using ObveVex.Wpf.Preload;

namespace ObveVex.Revit.Excel2R.UI.Views.SizeConverter
{
    /// <summary>
    /// Interaktionslogik für SizeConverterMainView.xaml
    /// </summary>
    public partial class SizeConverterMainView : Window
    {
        public SizeConverterMainView(SizeConverterMainViewModel viewModel)
        {
            // Called before the markup is loaded, so whatever it prepares exists before
            // InitializeComponent parses the XAML.
            Preloader.Load();

            DataContext = viewModel;
            this.Closing += ViewClosing;
            this.Loaded += OptionsMainView_Loaded;
            viewModel.Close += CloseView;
            InitializeComponent();

        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            SizeConverterMainViewModel viewModel = (SizeConverterMainViewModel)DataContext;
            viewModel.ViewLoaded();
            // Removing the handler limits ViewLoaded to the first Loaded event.
            this.Loaded -= OptionsMainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBaseWithUIValidation viewModel = (ViewModelBaseWithUIValidation)this.DataContext;
            // The close goes ahead only if the view model agrees. Otherwise it is cancelled.
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Detaching here keeps a Close event raised by the view model after this point from
            // calling back into a window that is already closing.
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            // The value becomes the ShowDialog result. The Close call that follows raises Closing,
            // so the CanClose check still applies.
            this.DialogResult = b;
            ((SizeConverterMainViewModel)this.DataContext).Close -= CloseView;
            Close();
        }
    }
}
