/*
 * Backs a confirmation dialog that lists view names and offers OK and Close. The update screen
 * shows it before deleting or updating views and goes ahead only when ShowDialog returns true. OK
 * passes true to CloseView and Close passes false.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel
{
    #region _using_
    using ObveVex.Wpf.Extensions.Base;
    using System.Collections.Generic;
    #endregion 
    public class SelectedViewsUpdateViewModel : ViewModelBase
    {
        #region fields
        private List<string> _views;
        #endregion

        #region properties
        public List<string> Views
        {
            get { return _views; }
            set
            {
                SetProperty(ref _views, value);
            }
        }

        public RelayCommandWithRS OkCommand { get; private set; }

        public RelayCommandWithRS CloseCommand { get; private set; }
        #endregion
        #region constructor
        public SelectedViewsUpdateViewModel(List<string> viewsNames)
        {
            // Commands and the Close handler are set up before Views is assigned. Initialize is
            // public, so calling it again replaces both commands and attaches a second Close
            // handler.
            Initialize();

            Views = viewsNames;
        }
        #endregion
        #region methods
        public void Initialize()
        {
            InitializeCommands();
            InitializeHandlers();
        }

        public void InitializeHandlers()
        {
            // Clears the backing field directly, so the Views setter and its SetProperty call are
            // bypassed.
            Close += (f) => { _views = null; };
        }

        private void InitializeCommands()
        {
            OkCommand = new RelayCommandWithRS(ExecuteOkCommand);
            CloseCommand = new RelayCommandWithRS(ExecuteCloseCommand);
        }

        private void ExecuteOkCommand(object obj)
        {
            CloseView(true);
        }

        private void ExecuteCloseCommand(object obj)
        {
            CloseView(false);
        }
        #endregion
    }
}
