/*
 * Backs a result dialog listing the names of views that were deleted or updated. The update screen
 * fills it with each view's settings name and ignores the dialog result. Its single OK command
 * closes the view and passes true to CloseView.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel
{
    #region _using_
    using ObveVex.Wpf.Extensions.Base;
    using System.Collections.Generic;
    #endregion 
    public class ViewsUpdatedViewModel : ViewModelBase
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
        #endregion
        #region constructor
        public ViewsUpdatedViewModel(List<string> viewsNames)
        {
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
            // Clears the backing field directly, bypassing the Views setter. Initialize is public,
            // so a second call adds another such handler and replaces OkCommand.
            Close += (f) => { _views = null; };
        }

        private void InitializeCommands()
        {
            OkCommand = new RelayCommandWithRS(ExecuteOkCommand);
        }

        private void ExecuteOkCommand(object obj)
        {
            CloseView(true);
        }

        #endregion
    }
}
