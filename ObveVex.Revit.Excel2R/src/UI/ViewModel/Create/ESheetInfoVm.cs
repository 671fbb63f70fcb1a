/*
 * A view model for one Excel sheet that lets the user pick where its table goes in Revit: a new
 * drafting view, an existing drafting view or an existing legend. The view models built for one
 * import share a list (_parentList), and validating any one of them re-checks the whole list. It
 * clears and re-adds errors on every member and raises property changes so each binding refreshes.
 * ProceedErrorCollection keeps those refreshes from starting another pass. Provide is called
 * later, against the Revit document, to get the view to fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ac.Mui;
using ObveVex.CollectionExtensions;
using ObveVex.Common.Events;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Revit.ExcelReader;
using ObveVex.Utilities;
using ObveVex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;
using Prism.Events;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    public class ESheetInfoVm : ViewModelBaseWithUIValidation, IDataErrorInfo
    {
        #region Params
        public string GUID
        {
            get => _guid;
            set => _guid = value;
        }
        /// <summary>
        /// Each instance gets a fresh GUID string when it is created; the public setter can replace
        /// it.
        /// </summary>
        private string _guid = Guid.NewGuid().ToString();
        public IEventAggregator EventAggregator
        {
            get => _eventAggregator;
            set => _eventAggregator = value;
        }
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// The view models validated together. CollectErrors compares this instance with every
        /// entry here, and a null or empty list skips validation entirely.
        /// </summary>
        private List<ESheetInfoVm> _parentList;
        public DocumentContainer DocH { get; set; }
        public IValueProvider<Document, View> NewDraftingViewProvider { get; private set; }
        private IValueProvider<ViewAndSettings, bool> _viewCleanupProvider;

        /// <summary>
        /// Gate for the indexer. While it is false, reading an error does not start CollectErrors.
        /// The code lowers it around each OnPropertyChanged it raises, so a binding that re-reads
        /// the error during that call cannot start a nested validation pass.
        /// </summary>
        public bool ProceedErrorCollection { get; set; } = true;
        public bool IsSelected
        {
            get => _isSelected;

            set
            {
                SetProperty(ref _isSelected, value, nameof(IsSelected));
                // The event is published on every set, even when SetProperty finds the value
                // unchanged.
                _eventAggregator?.GetEvent<ExcelSheetSelected<bool>>().Publish(value);
            }

        }

        private bool _isSelected;
        public ESheetInfo SheetInfo
        {
            get => _sheetInfo;
            set => _sheetInfo = value;
        }
        private ESheetInfo _sheetInfo;
        public ViewSource RevitViewSource
        {
            get => _revitViewSource;
            set => SetProperty(ref _revitViewSource, value, nameof(RevitViewSource));
        }
        private ViewSource _revitViewSource;
        public List<ViewSource> TableAvailableViewSources
        {
            get => _tableAvailableViewSources;
            set => SetProperty(ref _tableAvailableViewSources, value, nameof(TableAvailableViewSources));
        }
        /// <summary>
        /// Holds only NewDrafting by default; the full constructor replaces it with the caller's
        /// list.
        /// </summary>
        private List<ViewSource> _tableAvailableViewSources = new List<ViewSource>
            { ViewSource.NewDrafting };
        public string MessageEnterName
        {
            get => _messageEnterName;
            set => SetProperty(ref _messageEnterName, value, nameof(MessageEnterName));
        }

        private string _messageEnterName = Localization.GetString("messageEnterDraftingName");
        public string DraftingViewName
        {
            get => _draftingViewName;
            set => SetProperty(ref _draftingViewName, value, nameof(DraftingViewName));
        }
        private string _draftingViewName;
        /// <summary>
        /// Names of the drafting views already in the project. They are used to make the default
        /// name unique and to flag names that clash with an existing view.
        /// </summary>
        private List<string> _allDraftingViewsNames;

        public List<Element> AllDraftingViews
        {
            get => _allDraftingViews;
            set => SetProperty(ref _allDraftingViews, value, nameof(AllDraftingViews));
        }
        private List<Element> _allDraftingViews;

        public ViewAndSettings SelectedDraftingView
        {
            get => _selectedDraftingView;
            set => SetProperty(ref _selectedDraftingView, value, nameof(SelectedDraftingView));
        }
        private ViewAndSettings _selectedDraftingView;
        public List<ViewAndSettings> DraftingViewsWithSettings
        {
            get => _draftingViewsWithSettings;
            set => SetProperty(ref _draftingViewsWithSettings, value, nameof(DraftingViewsWithSettings));
        }
        private List<ViewAndSettings> _draftingViewsWithSettings;

        public ViewAndSettings SelectedLegendView
        {
            get => _selectedLegendView;
            set => SetProperty(ref _selectedLegendView, value, nameof(SelectedLegendView));
        }
        private ViewAndSettings _selectedLegendView;
        public List<ViewAndSettings> LegendViewsWithSettings
        {
            get => _legendViewsWithSettings;
            set => SetProperty(ref _legendViewsWithSettings, value, nameof(LegendViewsWithSettings));
        }
        private List<ViewAndSettings> _legendViewsWithSettings;
        #endregion
        /// <summary>
        /// Parameterless constructor for Dummy
        /// </summary>
        public ESheetInfoVm()
        {
        }

        /// <summary>
        /// Each selection starts at the first entry of its list; a null drafting or legend list
        /// leaves that selection null. tableAvailableViewSources and sheetInfo are dereferenced
        /// without null checks, so both must be non-null. An empty source list leaves
        /// RevitViewSource at the enum's default value.
        /// </summary>
        public ESheetInfoVm(IEventAggregator eventAggregator, List<ESheetInfoVm> parentList, DocumentContainer docH, IValueProvider<Document, View> newDraftingViewProvider, IValueProvider<ViewAndSettings, bool> viewCleanupProvider, ESheetInfo sheetInfo, List<ViewSource> tableAvailableViewSources, List<string> allDraftingViewsNames, List<Element> allDraftingViews, List<ViewAndSettings> draftingViewsWithSettings, List<ViewAndSettings> legendViewsWithSettings)
        {
            _eventAggregator = eventAggregator;
            _parentList = parentList;
            DocH = docH;
            NewDraftingViewProvider = newDraftingViewProvider;

            _viewCleanupProvider = viewCleanupProvider;

            _sheetInfo = sheetInfo;
            _allDraftingViewsNames = allDraftingViewsNames;
            AllDraftingViews = allDraftingViews;

            DraftingViewsWithSettings = draftingViewsWithSettings;
            SelectedDraftingView = DraftingViewsWithSettings?.FirstOrDefault();

            LegendViewsWithSettings = legendViewsWithSettings;
            SelectedLegendView = LegendViewsWithSettings?.FirstOrDefault();

            #region Table Sources
            TableAvailableViewSources = tableAvailableViewSources;
            RevitViewSource = TableAvailableViewSources.FirstOrDefault();

            #endregion
            SetNewDraftingViewName(sheetInfo.Sheet);
        }

        private void SetNewDraftingViewName(EReaderWsheet sheet)
        {
            // A null sheet gives an empty name, which CollectErrors later reports as missing.
            // Otherwise the sheet's text plus " (Excel)" is passed to
            // StringUtils.GetNameWithNumber along with the existing names.
            DraftingViewName = sheet == null ? "" : StringUtils.GetNameWithNumber(sheet + " (Excel)",
                _allDraftingViewsNames);
        }

        /// <summary>
        /// Returns the view to fill, according to RevitViewSource. NewDrafting creates a view
        /// through NewDraftingViewProvider and gives it DraftingViewName. The two existing sources
        /// run the cleanup provider on the selected view, reset its scale and return it. Renaming
        /// and setting the scale change the Revit document, so this must run while that document
        /// can be modified.
        /// </summary>
        public ViewAndSettings Provide()
        {
            switch (_revitViewSource)
            {
                case ViewSource.NewDrafting:
                    {
                        var drafting = NewDraftingViewProvider.Provide(DocH.Doc);
                        drafting.SetViewName(_draftingViewName);

                        // Don't know why it doesn't rename on Drafting View Creation
                        drafting.Name = _draftingViewName;

                        // Only V is set; every other member of the returned ViewAndSettings keeps
                        // its default.
                        return new ViewAndSettings
                        {
                            V = drafting,
                        };
                    }
                case ViewSource.ExistingDrafting:
                    {
                        // The cleanup provider's bool result is ignored, and the selected view
                        // must be non-null here.
                        _viewCleanupProvider.Provide(_selectedDraftingView);

                        // The scale is reset to 1 whatever the view had before.
                        _selectedDraftingView.V.Scale = 1;

                        return _selectedDraftingView;
                    }
                case ViewSource.ExistingLegend:
                    {
                        _viewCleanupProvider.Provide(_selectedLegendView);

                        _selectedLegendView.V.Scale = 1;

                        return _selectedLegendView;
                    }

            }

            // Reached only when RevitViewSource is none of the three handled values.
            return null;
        }

        #region Errors

        /// <summary>
        /// Rebuilds the DraftingViewName, SelectedDraftingView and SelectedLegendView errors for
        /// every member of the shared list, not just this one; propertyName does not affect what is
        /// checked. Any exception ends the pass quietly and keeps whatever errors were added before
        /// it.
        /// </summary>
        private void CollectErrors(string propertyName)
        {
            try
            {
                if (_parentList?.Count > 0)
                {
                    # region Clear Existing Errors In Parent Windows
                    // Old errors are removed from every sibling first, so the result reflects only
                    // the current choices. The property-change calls let bound controls drop their
                    // error display.
                    foreach (var createViewVm in _parentList)
                    {
                        createViewVm.ProceedErrorCollection = false;
                        createViewVm.RemoveUIValidationError("DraftingViewName");
                        createViewVm.RemoveUIValidationError("SelectedDraftingView");
                        createViewVm.RemoveUIValidationError("SelectedLegendView");

                        createViewVm.OnPropertyChanged("DraftingViewName");
                        createViewVm.OnPropertyChanged("SelectedDraftingView");
                        createViewVm.OnPropertyChanged("SelectedLegendView");
                        createViewVm.ProceedErrorCollection = true;
                    }
                    #endregion

                    // Only view models with the same target source are compared, so a new drafting
                    // name never conflicts with a chosen legend.
                    var groupedByViewSource = _parentList.GroupBy(x => x.RevitViewSource);
                    foreach (var g in groupedByViewSource)
                    {
                        switch (g.Key)
                        {
                            case ViewSource.NewDrafting:
                                {
                                    # region Drafting Names
                                    // Names are compared exactly. For example, two new-drafting
                                    // entries both named "Sheet1 (Excel)" each get the unique-name
                                    // error.
                                    var grouped = g.GroupBy(x => x.DraftingViewName);
                                    var findErrorsSameName = false;
                                    foreach (var group in grouped)
                                    {
                                        if (group.Count() > 1)
                                        {
                                            foreach (var duplicate in group)
                                            {
                                                findErrorsSameName = true;
                                                duplicate.AddUIValidationError("DraftingViewName", Localization.GetString("messagePleaseEnterUniqueName", "Please enter unique name"));
                                                duplicate.ProceedErrorCollection = false;
                                                duplicate.OnPropertyChanged("DraftingViewName");
                                                duplicate.ProceedErrorCollection = true;
                                            }
                                        }
                                    }
                                    var findErrorsSameName2 = false;
                                    // The check against existing project views runs only when no
                                    // name is repeated inside the list.
                                    if (!findErrorsSameName)
                                    {
                                        var names = _allDraftingViewsNames;
                                        // Checking for duplicated views names in project
                                        foreach (var duplicate in g.FindAllExt(x => names.Any(existing => x.DraftingViewName == existing)))
                                        {
                                            findErrorsSameName2 = true;
                                            duplicate.AddUIValidationError("DraftingViewName", Localization.GetString("messageExistingDraftingViewAlreadyHasSameName", "Existing Drafting View already has same name"));
                                            duplicate.ProceedErrorCollection = false;
                                            duplicate.OnPropertyChanged("DraftingViewName");
                                            duplicate.ProceedErrorCollection = true;
                                        }
                                    }

                                    // The empty-name check runs whenever no clash with an existing
                                    // view was found, including after a duplicate error. Two blank
                                    // names therefore first get the unique-name error, which is
                                    // then overwritten by the enter-name message, because
                                    // AddUIValidationError replaces the stored text.
                                    if (!findErrorsSameName2)
                                    {
                                        foreach (var viewModel in g)
                                        {
                                            if (string.IsNullOrWhiteSpace(viewModel.DraftingViewName))
                                            {
                                                viewModel.AddUIValidationError("DraftingViewName", Localization.GetString("messageEnterDraftingName"));
                                                viewModel.ProceedErrorCollection = false;
                                                viewModel.OnPropertyChanged("DraftingViewName");
                                                viewModel.ProceedErrorCollection = true;
                                            }
                                        }
                                    }
                                    # endregion
                                }
                                break;
                            case ViewSource.ExistingDrafting:
                                {
                                    // Two entries pointing at the same existing view, identified
                                    // by its UniqueId, are both flagged. A null
                                    // SelectedDraftingView throws here, which the outer catch
                                    // swallows, ending the pass.
                                    var grouped = g.GroupBy(x => x.SelectedDraftingView.V.UniqueId);
                                    foreach (var group in grouped)
                                    {
                                        if (group.Count() > 1)
                                        {
                                            foreach (var duplicate in group)
                                            {
                                                duplicate.AddUIValidationError("SelectedDraftingView", Localization.GetString("messagePleaseSelectOtherDraftingView", "Please select other Drafting View"));
                                                duplicate.ProceedErrorCollection = false;
                                                duplicate.OnPropertyChanged("SelectedDraftingView");
                                                duplicate.ProceedErrorCollection = true;
                                            }
                                        }
                                    }
                                }

                                break;
                            case ViewSource.ExistingLegend:
                                {
                                    // Same rule as for drafting views, applied to legend choices;
                                    // a null SelectedLegendView likewise ends the pass through the
                                    // catch.
                                    var grouped = g.GroupBy(x => x.SelectedLegendView.V.UniqueId);
                                    foreach (var group in grouped)
                                    {
                                        if (group.Count() > 1)
                                        {
                                            foreach (var duplicate in group)
                                            {
                                                duplicate.AddUIValidationError("SelectedLegendView", Localization.GetString("messagePleaseSelectOtherLegendView", "Please select other Legend View"));
                                                duplicate.ProceedErrorCollection = false;
                                                duplicate.OnPropertyChanged("SelectedLegendView");
                                                duplicate.ProceedErrorCollection = true;
                                            }
                                        }
                                    }
                                }
                                break;
                        }


                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Stores or replaces the message for the property, announces it through
        /// AddViewModelErrorEvent when an aggregator is set, and recomputes HasErrors from the
        /// remaining count.
        /// </summary>
        public override void AddUIValidationError(string propertyPath, string errorContent)
        {
            UiErrors[propertyPath] = errorContent;
            _eventAggregator?.GetEvent<AddViewModelErrorEvent>()?.Publish(new ViewModelError(propertyPath, errorContent));
            HasErrors = _uiErrors?.Count > 0;
        }
        public override void RemoveUIValidationError(string propertyPath)
        {
            if (UiErrors.ContainsKey(propertyPath))
            {
                UiErrors.Remove(propertyPath);
            }
            // The remove event is published even when no error was stored for that property.
            _eventAggregator?.GetEvent<RemoveViewModelErrorEvent>()?.Publish(new ViewModelError(propertyPath));

            HasErrors = _uiErrors?.Count > 0;

        }
        /// <summary>
        /// There is no object-level error; all messages are per property.
        /// </summary>
        public string Error => string.Empty;

        /// <summary>
        /// Hides the base indexer. Each lookup runs a validation pass over the whole shared list
        /// unless one is already in progress, then returns the stored message or an empty string.
        /// </summary>
        public new string this[string columnName]
        {
            get
            {
                if (ProceedErrorCollection)
                {
                    ProceedErrorCollection = false;
                    CollectErrors(columnName);
                    ProceedErrorCollection = true;
                }
                return !_uiErrors.ContainsKey(columnName) ? string.Empty : _uiErrors[columnName];
            }
        }
        #endregion
    }
}
