/*
 * Represents one table view in the update list. It wraps a ViewAndSettings with its ViewState and
 * a selection flag, and derives display text for the view type, the source file path and the
 * dates. Whenever Selected is assigned, the row publishes ViewForUpdateSelectionChanged on the
 * aggregator given to it, and the owning update screen uses that to recompute AllSelected.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel.Update
{
    #region _using_
    using ObveVex.Revit.Excel2R.Models;
    using ObveVex.Revit.Excel2R.Providers.Views;
    using ObveVex.Revit.Excel2R.UI.Events;
    using ObveVex.Utilities;
    using ObveVex.Utilities.FileUtils;
    using ObveVex.Wpf.Extensions.Base;
    using Autodesk.Revit.DB;
    using Prism.Events;
    using System;
    #endregion 
    public class ViewAndSettingsViewModel: BindableBase
    {
        #region fields
        private IEventAggregator _eventAggregator;
        private bool _selected;
        private ViewState _viewState;
        private ViewAndSettings _viewAndSettings;
        #endregion
        #region properties
        public IEventAggregator EventAggregator
        {
            get => _eventAggregator;
            set
            {
                // Plain assignment with no change notification. While the aggregator is null,
                // Selected changes publish nothing.
                _eventAggregator = value;
            }
        }
        public bool Selected
        {
            get { return _selected; }
            set
            {
                SetProperty(ref _selected, value);
                // Publishes on every assignment, even when the value stays the same.
                _eventAggregator?.GetEvent<ViewForUpdateSelectionChanged>()?.Publish();
            }
        }
        public ViewState ViewState
        {
            get { return _viewState; }
            set
            {
                SetProperty(ref _viewState, value);
            }
        }
        public ViewAndSettings ViewAndSettings
        {
            get { return _viewAndSettings; }
            set
            {
                SetProperty(ref _viewAndSettings, value);
            }
        }
        public string ViewTypeName
        {
            get
            {
                // Reads ViewAndSettings.V, so ViewAndSettings must be set before any of the
                // derived getters is read. Legend maps to "Legend", and every other view type, not
                // only drafting views, is shown as "Drafting".
                switch (ViewAndSettings.V.ViewType)
                {
                    case ViewType.Legend:
                        return "Legend";
                    case ViewType.DraftingView:
                    default:
                        return "Drafting";
                }
            }
        }

        public Uri SourceUrl
        {
            get
            {
                // The settings' Excel path becomes a file: URI. The Uri constructor throws
                // UriFormatException on a string it cannot parse.
                return new Uri($"file:{_viewAndSettings.Settings.ExcelFileName}");
            }
        }
        public string DateModified 
        {
            get
            {
                // The file system is checked on every read, so the column shows the file's current
                // state rather than a stored one.
                if(InputOutputUtilities.FileExists(_viewAndSettings.Settings.ExcelFileName))
                {
                    return FileInfoUtils.GetFileLastWriteTime(_viewAndSettings.Settings.ExcelFileName, "yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    return Ac.Mui.Localization.GetString("columnInfo_FileMissing");
                }

            }
        }
        public string DateInserted
        {
            get
            {
                // In .NET custom formats, '/' and ':' are replaced by the current culture's date
                // and time separators.
                return _viewAndSettings.Settings.DateInserted.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }
        #endregion
        #region constructor
        public ViewAndSettingsViewModel()
        {
            
        }
        #endregion
        #region methods
        #endregion
    }
}
