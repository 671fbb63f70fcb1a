/*
 * Code-behind for a window whose DataContext must be a ViewModelBase assigned from outside before
 * the window loads or closes. On first load the view model's ViewLoaded runs, and on closing the
 * view model can block the close through CanClose.
 */
using System.Windows;
using System.ComponentModel;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Preload;

namespace ObveVex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for SelectParametersMainView.xaml
    /// </summary>
    public partial class SelectParametersMainView : Window
    {
        #region Constructors

        /// <inheritdoc />
        public SelectParametersMainView()
        {
	        Preloader.Load();

            Closing += ViewClosing;
            Loaded += MainView_Loaded;

            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)DataContext).ViewLoaded();

            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBase)DataContext;

            // Setting Cancel keeps the window open, so a false CanClose stops every close attempt,
            // including the one CloseView makes by calling Close.
            if (!viewModel.CanClose())
            {
                e.Cancel = true;
                return;
            }

            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        public void CloseView(bool b)
        {
            DialogResult = b;
            ((ViewModelBase)DataContext).Close -= CloseView;
            Close();
        }

        #endregion
    }
}
