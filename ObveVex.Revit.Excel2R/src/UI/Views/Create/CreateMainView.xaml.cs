/*
 * Hosts the Excel-to-Revit view model in a window and ties the window's life cycle to it. The
 * constructor hands the view model this window, makes it the DataContext and subscribes to its
 * Close event before the markup loads. Loaded tells the view model once that the view is up. A
 * user close asks the view model first, while the view model's Close event sets the dialog result
 * and shuts the window.
 */
using ObveVex.Revit.Excel2R.UI.ViewModel;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using ObveVex.Wpf.Extensions.Base;
using System.ComponentModel;
using System.Windows;
using ObveVex.Wpf.Preload;


namespace ObveVex.Revit.Excel2R.UI.Views.Create
{
    /// <summary>
    /// Interaktionslogik für CreateMainView.xaml
    /// </summary>
    public partial class CreateMainView : Window
    {
        public CreateMainView(Excel2RevitViewModel viewModel)
        {

            // Runs before InitializeComponent, so its work is finished before the XAML is parsed.
            Preloader.Load();

            viewModel.ParentUIControl = this;
            DataContext = viewModel;

            // Handlers are attached before InitializeComponent, so they are in place before any
            // markup code runs.
            this.Closing += ViewClosing;
            this.Loaded += OptionsMainView_Loaded;
            viewModel.Close += CloseView;
            InitializeComponent();

        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            Excel2RevitViewModel viewModel = (Excel2RevitViewModel)DataContext;
            viewModel.ViewLoaded();
            // Detaches itself so ViewLoaded runs only for the first Loaded event, even if the
            // window is loaded again.
            this.Loaded -= OptionsMainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBaseWithUIValidation viewModel = (ViewModelBaseWithUIValidation)this.DataContext;
            // A false answer from the view model cancels the close and keeps the window open.
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Unsubscribing first means a Close event raised by the view model from here on no
            // longer reaches this window's CloseView while the window is already closing.
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            // Passes b back as the ShowDialog result. The Close call below raises Closing again,
            // so ViewClosing can still cancel it.
            this.DialogResult = b;
            ((Excel2RevitViewModel)this.DataContext).Close -= CloseView;
            Close();
        }

    }
}
