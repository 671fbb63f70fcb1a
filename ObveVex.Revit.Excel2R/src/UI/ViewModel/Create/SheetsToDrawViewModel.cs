/*
 * Turns the worksheets of an opened Excel file into a list of per-sheet view models and keeps a
 * select-all flag in step with each sheet's selection. On construction it asks the injected
 * providers once for the document's drafting views and for its drafting and legend views with
 * settings, and from these it decides which view sources a sheet may offer. It then listens for
 * the file-selected and sheet-selected events. When a file arrives, it clears the list, publishes
 * false, reads each sheet through the sheet info provider and publishes whether any sheet loaded.
 * Validation errors go into the base class's error dictionary and are mirrored as add and remove
 * events on the aggregator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ObveVex.Common.Events;
using ObveVex.CommonControls.UI.DialogService;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Wpf.Extensions.ObservableCollections;
using Ac.Mui;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Revit.Excel2R.Models;
using Autodesk.Revit.DB;
using Prism.Events;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    public class SheetsToDrawViewModel : ViewModelBaseWithUIValidation, IDataErrorInfo
    {
        #region Variables

        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;

        private string _messageEnterName = Localization.GetString("messageEnterDraftingName");
        private IValueProvider<EReaderWsheet, ESheetInfo> _sheetInfoProvider;

        private bool _onlySheet;
        private bool _allSelected;
        ESheetInfoVm _dummyESheetInfoVm = new ESheetInfoVm();

        private ObservableCollectionWithItemChangeEvent<ESheetInfoVm> _sheets;
        private IValueProvider<Document, List<Element>> _allDraftingViewsProvider;
        private IValueProvider<Document, List<ViewAndSettings>> _draftingViewsProvider;
        private IValueProvider<Document, List<ViewAndSettings>> _legendsViewsProvider;
        private IValueProvider<ViewAndSettings, bool> _viewCleanupProvider;

        /// <summary>
        /// A new drafting view is always offered; Initialize appends the existing drafting and
        /// existing legend sources only when the document has views of those kinds.
        /// </summary>
        private List<ViewSource> _tableAvailableViewSources = new List<ViewSource> { ViewSource.NewDrafting };

        List<string> _allDraftingViewsNames;
        List<Element> _allDraftingViews;
        List<ViewAndSettings> _draftingViewsWithSettings;
        List<ViewAndSettings> _legendViewsWithSettings;
        #endregion

        #region Properties

        public DocumentContainer DocH { get; set; }

        public string MessageEnterName
        {
            get
            { return _messageEnterName; }
            set
            {
                SetProperty(ref _messageEnterName, value);
            }
        }

        public bool OnlyOneSheet
        {
            get
            {
                return _onlySheet;
            }
            set
            {
                SetProperty(ref _onlySheet, value);
            }
        }

        public bool AllSelected
        {
            get
            {
                return _allSelected;
            }
            set
            {
                // Each sheet's IsSelected is written in turn, and the change is raised even when
                // the value is unchanged. With Sheets null, only the flag changes.
                _allSelected = value;
                if (_sheets != null)
                {
                    foreach (var sheet in Sheets)
                    {
                        sheet.IsSelected = value;
                    }
                }
                OnPropertyChanged(nameof(AllSelected));
            }
        }

        public ObservableCollectionWithItemChangeEvent<ESheetInfoVm> Sheets
        {
            get => _sheets;
            set
            {
                // Only the newly assigned collection gets the item handler attached. Assigning
                // null clears the list and attaches nothing.
                SetProperty(ref _sheets, value);
                if (_sheets != null)
                {
                    _sheets.ItemPropertyChanged += Sheets_ItemPropertyChanged;
                }
            }
        }


        void Sheets_ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A property change on any single sheet is re-raised as a change of the whole Sheets
            // property, so bindings over the collection re-evaluate.
            OnPropertyChanged(nameof(Sheets));
        }



        public IValueProvider<Document, View> NewDraftingViewProvider { get; private set; }
        #endregion

        #region Constructor
        public SheetsToDrawViewModel(
            DocumentContainer docH,
            IEventAggregator eventAggregator,
            IMessageDialogService messageDialogService,
            IValueProvider<EReaderWsheet, ESheetInfo> sheetInfoProvider,
            IValueProvider<Document, List<Element>> allDraftingViewsProvider,
            IValueProvider<Document, List<ViewAndSettings>> draftingViewsProvider,
            IValueProvider<Document, List<ViewAndSettings>> legendsViewsProvider,
            IValueProvider<Document, View> newDraftingViewProvider,
            IValueProvider<ViewAndSettings, bool> viewCleanupProvider)
        {
            DocH = docH;
            _sheetInfoProvider = sheetInfoProvider;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;
            NewDraftingViewProvider = newDraftingViewProvider;
            _allDraftingViewsProvider = allDraftingViewsProvider;
            _draftingViewsProvider = draftingViewsProvider;
            _legendsViewsProvider = legendsViewsProvider;
            _viewCleanupProvider = viewCleanupProvider;


            Initialize();
        }

        public void Initialize()
        {
            _allDraftingViews = _allDraftingViewsProvider.Provide(DocH.Doc);
            // If the provider returns null, the names list becomes empty rather than null, so each
            // sheet still receives a usable list.
            _allDraftingViewsNames = _allDraftingViews?.Select(x => x.Name).ToList() ?? new List<string>();
            _draftingViewsWithSettings = _draftingViewsProvider.Provide(DocH.Doc);
            _legendViewsWithSettings = _legendsViewsProvider.Provide(DocH.Doc);
            if (!_draftingViewsWithSettings.IsNullOrEmptyIList())
            {
                _tableAvailableViewSources.Add(ViewSource.ExistingDrafting);
            }
            if (!_legendViewsWithSettings.IsNullOrEmptyIList())
            {
                _tableAvailableViewSources.Add(ViewSource.ExistingLegend);
            }
            SubscribeEvents();


        }
        #endregion

        #region Events
        private void SubscribeEvents()
        {
            // This subscription has no null check, so a null aggregator throws here, while the
            // next one is skipped.
            _eventAggregator
                .GetEvent<ExcelFileSelected<List<EReaderWsheet>>>()
                .Subscribe(ExcelFileOpened);
            _eventAggregator?
                .GetEvent<ExcelSheetSelected<bool>>()
                .Subscribe(ExcelSheetIsSelectedChanged);

        }

        private void ExcelSheetIsSelectedChanged(bool value)
        {
            // The field is written instead of the AllSelected property, because the setter would
            // push false to every sheet. Example: all three sheets are selected and one is
            // cleared, so only the flag drops and the other two stay selected.
            if (_allSelected && !value)
            {
                _allSelected = false;
                OnPropertyChanged(nameof(AllSelected));
            }
            else if (!_allSelected)
            {
                // With Sheets null the check counts as true. Example: two of three sheets are
                // selected and the third is then selected, so All is true and the flag is set.
                if (Sheets?.All(x => x.IsSelected) ?? true)
                {
                    _allSelected = true;
                    OnPropertyChanged(nameof(AllSelected));
                }
            }
        }

        /// <summary>
        /// Any exception inside is caught and shown in a dialog rather than left to escape the
        /// event handler.
        /// </summary>
        private async void ExcelFileOpened(List<EReaderWsheet> excelSheets)
        {
            try
            {
                // State is reset before loading, and false is published, so listeners treat the
                // file as not loaded until its sheets have been read.
                OnlyOneSheet = true;
                Sheets = null;
                AllSelected = false;
                _eventAggregator
                .GetEvent<ExcelFileSelected<bool>>()
                .Publish(false);
                if (!excelSheets.IsNullOrEmptyIList())
                {
                    Sheets = await CollectSheetInfo(excelSheets);
                    // Zero or one loaded sheet sets the flag; two or more clear it.
                    OnlyOneSheet = (Sheets?.Count ?? 0) <= 1;
                    _eventAggregator
                    .GetEvent<ExcelFileSelected<bool>>()
                    .Publish(!Sheets.IsNullOrEmptyIList());
                }
            }
            catch (Exception e)
            {
                _messageDialogService.ShowOkDialog(ConfigAppDomain.GetComponentDisplayName(), e.Message);
            }
        }

        /// <summary>
        /// Worksheets are read one after another in their given order, so the list keeps the
        /// workbook order minus any sheets that failed.
        /// </summary>
        private async Task<ObservableCollectionWithItemChangeEvent<ESheetInfoVm>> CollectSheetInfo(List<EReaderWsheet> excelSheets)
        {
            var sheetsInfos = new List<ESheetInfoVm>();

            foreach (var excelSheet in excelSheets)
            {
                try
                {
                    // A null result or an error means the worksheet could not be read. The user
                    // gets one dialog for each such sheet, and that sheet is left out of the list.
                    var sheetInfo = _sheetInfoProvider.Provide(excelSheet);
                    if (sheetInfo != null)
                    {
                        // Each sheet gets its own copies of the source and view lists, so changing
                        // one sheet's lists leaves the others and these fields untouched, although
                        // the view objects inside are shared. Null lists stay null. Every sheet
                        // receives the same sheetsInfos list, which keeps growing as later sheets
                        // are added.
                        sheetsInfos.Add(new ESheetInfoVm(_eventAggregator, sheetsInfos, DocH, NewDraftingViewProvider, _viewCleanupProvider, sheetInfo, _tableAvailableViewSources.Select(x => x).ToList(), _allDraftingViewsNames?.Select(x => x).ToList(), _allDraftingViews?.Select(x => x).ToList(), _draftingViewsWithSettings?.Select(x => x).ToList(), _legendViewsWithSettings?.Select(x => x).ToList()));
                    }
                    else
                    {
                        _messageDialogService.ShowOkDialog(ConfigAppDomain.GetComponentDisplayName(), Localization.GetString("messageCouldNotParseExcelSheet")); 
                    }
                }
                catch (Exception)
                {
                    _messageDialogService.ShowOkDialog(ConfigAppDomain.GetComponentDisplayName(), Localization.GetString("messageCouldNotParseExcelSheet"));
                }
            }

            // If every sheet fails, an empty collection is returned rather than null.
            return new ObservableCollectionWithItemChangeEvent<ESheetInfoVm>(sheetsInfos);
        }
        #endregion

        #region Validation
        void CollectErrors(string propertyName)
        {
        }

        public string Error => string.Empty;

        public string this[string columnName]
        {
            get
            {
                // The stored error for the column is returned, or an empty string when that column
                // has none.
                CollectErrors(columnName);
                return _uiErrors.ContainsKey(columnName) ?
    _uiErrors[columnName] : string.Empty;
            }
        }

        public override void AddUIValidationError(string propertyPath, string errorContent)
        {
            // A second error for the same path replaces the first, but an add event is published
            // each time.
            UiErrors[propertyPath] = errorContent;
            _eventAggregator
    ?.GetEvent<AddViewModelErrorEvent>()
    ?.Publish(new ViewModelError(propertyPath, errorContent));
            // HasErrors is true while the dictionary holds at least one entry.
            HasErrors = _uiErrors?.Count > 0;
        }

        public override void RemoveUIValidationError(string propertyPath)
        {
            if (UiErrors.ContainsKey(propertyPath))
                UiErrors.Remove(propertyPath);

            // The remove event is published even when no error was stored for the path.
            _eventAggregator
    ?.GetEvent<RemoveViewModelErrorEvent>()
    ?.Publish(new ViewModelError(propertyPath));
            HasErrors = _uiErrors?.Count > 0;
        }

        #endregion
    }
}
