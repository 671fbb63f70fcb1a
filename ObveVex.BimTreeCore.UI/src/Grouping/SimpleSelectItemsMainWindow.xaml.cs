/*
 * Code-behind for a window whose view model must be a ViewModelBase assigned to DataContext from
 * outside. The view model is told once when the window first loads and can veto closing. CloseView
 * sets the dialog result, detaches itself from the view model's Close event and closes the window.
 */
using System.Windows;
using System.ComponentModel;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Preload;

namespace ObveVex.BimTreeCore.UI.Grouping
{
    /// <summary>
    /// A more lighweight version of the select items window
    /// </summary>
    public partial class SimpleSelectItemsMainWindow : Window
    {
        #region Constructors

        /// <inheritdoc />
		public SimpleSelectItemsMainWindow()
        {
	        Preloader.Load();
            Closing += ViewClosing;
            Loaded += MainView_Loaded;

            InitializeComponent();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)DataContext).ViewLoaded();

            // Detaching here means ViewLoaded runs only once, even if Loaded fires again.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBase)DataContext;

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
