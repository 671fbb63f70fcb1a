/*
 * Code-behind for a window built around a BimRepresenterModel. The constructor sets the model as
 * DataContext and routes its Close event to CloseView, so the model can close the window with a
 * chosen dialog result. The model is told once when the window loads, and closing is cancelled
 * while the model's CanClose returns false.
 */
using System.Windows;
using System.ComponentModel;
using ObveVex.BimTreeCore.Models;
using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.BimTreeCore.UI.Model
{
    /// <summary>
    /// Interaction logic for BimRepresenterMainView.xaml
    /// </summary>
    public partial class BimRepresenterMainView
    {
        #region Constructor

        /// <inheritdoc />
        public BimRepresenterMainView(BimRepresenterModel bimModel)
        {
            DataContext = bimModel;

            Closing += ViewClosing;
            Loaded += MainView_Loaded;

            bimModel.Close += CloseView;
            InitializeComponent();
        }

        #endregion

        #region Events

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((BimRepresenterModel)DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // The cast assumes BimRepresenterModel derives from ViewModelBaseWithUIValidation; any
            // other DataContext throws here.
            var viewModel = (ViewModelBaseWithUIValidation)DataContext;

            if (!viewModel.CanClose())
            {
                e.Cancel = true;
                return;
            }

            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool b)
        {
            DialogResult = b;
            ((BimRepresenterModel)DataContext).Close -= CloseView;
            Close();
        }
        
        #endregion
    }
}
