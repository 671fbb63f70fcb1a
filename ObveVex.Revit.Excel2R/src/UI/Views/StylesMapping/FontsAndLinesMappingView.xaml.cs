/*
 * Shows a mapping view model in a WPF window and links the two both ways: the view model can end
 * the dialog through its Close event, and a user-initiated close first asks the view model whether
 * closing is allowed.
 */
using System.ComponentModel;
using System.Windows;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Preload;
using ObveVex.Revit.Excel2R.UI.ViewModel.StylesMapping;

namespace ObveVex.Revit.Excel2R.UI.Views.StylesMapping
{
    public partial class FontsAndLinesMappingView : Window
    {
        public FontsAndLinesMappingView(FontsAndLinesMappingViewModel viewModel)
        {
            Preloader.Load();
            viewModel.ParentUIControl = this;
            DataContext = viewModel;
            Closing += ViewClosing;
            Loaded += MainView_Loaded;
            viewModel.Close += CloseView;
            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((FontsAndLinesMappingViewModel)DataContext).ViewLoaded();
            // Unsubscribes so ViewLoaded runs only on the first Loaded event.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBaseWithUIValidation)DataContext;
            if (!vm.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Detached first, so that a Close event raised during closing does not call back into
            // CloseView.
            vm.Close -= CloseView;
            vm.CloseView(true);
        }

        void CloseView(bool b)
        {
            // Set before Close so that ShowDialog returns this value.
            DialogResult = b;
            ((FontsAndLinesMappingViewModel)DataContext).Close -= CloseView;
            Close();
        }
    }
}
