/*
 * Drives the screen that lists Excel-built table views (drafting views and legends) and lets the
 * user select, delete or rebuild them. The constructor wires one TableUpdater from converters,
 * text and style providers, an Excel sheet reader and view cleanup. ViewLoaded then loads the
 * rows, and each row shares this view model's event aggregator, so a selection change in any row
 * recomputes AllSelected and re-evaluates all three commands. Delete and update both confirm first
 * and skip the active view when removing. On any success they commit, reopen the transaction,
 * report and reload the list.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel.Update
{
    #region _using_
    using ObveVex.BimCore.Services.ElementProviders;
    using ObveVex.CollectionExtensions;
    using ObveVex.CommonControls.UI.DialogService;
    using ObveVex.ElementExtentions;
    using ObveVex.ElementUtils;
    using ObveVex.Revit.Excel2R.Models;
    using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
    using ObveVex.Revit.Excel2R.Models.TableBuilders;
    using ObveVex.Revit.Excel2R.Models.TableBuilders.FillRegionsBuilder;
    using ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder;
    using ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes;
    using ObveVex.Revit.Excel2R.Models.TableUpdaters;
    using ObveVex.Revit.Excel2R.Providers.Conversions;
    using ObveVex.Revit.Excel2R.Providers.Fonts;
    using ObveVex.Revit.Excel2R.Providers.LineStyles;
    using ObveVex.Revit.Excel2R.Providers.StylesMapping;
    using ObveVex.Revit.Excel2R.Providers.Views;
    using ObveVex.Revit.Excel2R.UI.Events;
    using ObveVex.Revit.Excel2R.UI.Views;
    using ObveVex.Revit.ExcelReader.DataAccess;
    using ObveVex.Revit.ExcelReader.DataAccess.Readers;
    using ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders;
    using ObveVex.Revit.Extentions.Utilities;
    using ObveVex.Wpf.Extensions.Base;
    using Autodesk.Revit.DB;
    using Prism.Events;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using ObveVex.Revit.Excel2R.Commands;
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Utilities;
    using AppDomainUtils = ObveVex.Utilities.AppDomainUtils;
    #endregion 
    public class Excel2RUpdateViewModel : ViewModelBaseWithUIValidation
    {
        #region fields
        /// <summary>
        /// Belongs to this instance only and is handed to every row in
        /// CollectAvailableViewsWithSettings. It carries ViewForUpdateSelectionChanged from the
        /// rows back to ViewSelectionChanged.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private ITableUpdater _tableUpdater;
        /// <summary>
        /// Created in ViewLoaded, not in the constructor, so AvailableViews stays null until the
        /// view loads. The null-conditional checks below cover that window.
        /// </summary>
        private IProvider<List<ViewAndSettingsViewModel>> _availableViewsProvider;
        private bool _allSelected = false;
        private ObservableCollection<ViewAndSettingsViewModel> _availableViews;
        #endregion
        #region properties
        public DocumentContainer DocH { get; set; }
        public string SelectAllButtonText
        {
            get
            {
                return Ac.Mui.Localization.GetString("buttonSelectAll_Select", "Select All");
            }
        }
        public string DeselectAllButtonText
        {
            get
            {
                return Ac.Mui.Localization.GetString("buttonSelectAll_Deselect", "Deselect All");
            }
        }
        public bool AllSelected
        {
            get { return _allSelected; }
            set
            {
                SetProperty(ref _allSelected, value);
            }
        }
        /// <summary>
        /// Uses a count of 0 while AvailableViews is null, and formats the number into the template
        /// string as its first argument.
        /// </summary>
        public string ExistingTablesCount
        {
            get
            {
                var count = AvailableViews?.Count ?? 0;
                return string.Format(Ac.Mui.Localization.GetString("labelInfoExistingTableCount"), count.ToString());
            }
        }
        #region AvailableViews 
        public ObservableCollection<ViewAndSettingsViewModel> AvailableViews
        {
            get => _availableViews;
            set
            {
                SetProperty(ref _availableViews, value);
                // ExistingTablesCount is computed from AvailableViews and has no setter, so its
                // change must be raised here whenever the collection is replaced.
                OnPropertyChanged(nameof(ExistingTablesCount));
            }
        }
        #endregion
        #region commands
        public RelayCommand SelectAllCommand { get; private set; }
        public RelayCommand DeleteViewsCommand { get; private set; }
        public RelayCommand UpdateViewsCommand { get; private set; }
        #endregion
        
        /// <summary>
        /// Set to true once any delete or update in this screen succeeds, and never reset here.
        /// </summary>
        public bool AnyChangeToRevit { get; set; } = false;
        #endregion
        #region constructor
        public Excel2RUpdateViewModel(DocumentContainer docH)
        {
            DocH = docH;
            // A fresh aggregator for each view model, so rows belonging to another instance cannot
            // trigger this instance's selection handler.
            this._eventAggregator = new EventAggregator();
            
            // The converters and the side-padding provider are single instances shared by the
            // lines, fill-region, text-note and cell-size providers below.
            var lengthConverter = new LenghtToRevitConverter();
            var heightConverter = new HeightToRevitConverter();
            var sidePaddingInFtProvider = new FontSidePaddingInFtProvider();
            var tableBuilder = new TableBuilder(DocH, true,
                                                new LinesProvider(DocH, lengthConverter, heightConverter),
                                                new FillRegionsProvider(DocH, lengthConverter, heightConverter),
                                                new ExcelTextNotesWithWidthProvider(DocH,
                                                                                    new TextCorrectionProvider(DocH, new LenghtForTextMeasurementConverter(), new HeightForTextMeasurementConverter()),
                                                                                    lengthConverter, heightConverter, sidePaddingInFtProvider));
            var sheetInfoProvider = new SheetInfoProvider(new SheetRowsInfoProvider(DocH, lengthConverter, heightConverter,
                                                                            new CellWidthInFtProvider(DocH, lengthConverter, sidePaddingInFtProvider), new CellHeightInFtProvider(DocH, heightConverter),
                                                                            sidePaddingInFtProvider));
            var newDraftingViewProvider = new NewDraftingViewProvider();
            var lineStylesProvider = new LineStylesProvider(DocH);
            var projectTextNoteProvider = new ProjectTextNoteTypesProvider(DocH);
            var newNoteProvider = new NewTextNoteTypeProvider(DocH, projectTextNoteProvider);
            var fontStyleProvider = new FontStyleExcelToFeetsProvider(DocH, newDraftingViewProvider, newNoteProvider);
            var infoProvider = new StylesMapInfoProviderForUpdate(DocH,
            new ExcelSheetLineStylesInfoProvider(DocH),
            projectTextNoteProvider,
            lineStylesProvider,
            new ExcelReaderLineStyleProvider(DocH, lineStylesProvider),
            new ExcelFontStylesToE2RFontsProvider(DocH, fontStyleProvider, new E2RFontNameProvider(DocH, fontStyleProvider)),
            new TextNoteTypeRevitSizeInfoProvider(DocH, newDraftingViewProvider),
            newNoteProvider
            );
            var eReaderSheetProvider = new EReaderSheetProvider(new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector()));
            // The updater bundles the sheet reader, row measurements, style mapping, view cleanup
            // and table builder. ExecuteUpdateViewsCommand calls only its Provide method.
            _tableUpdater = new TableUpdater(docH, eReaderSheetProvider, sheetInfoProvider, infoProvider, new ViewCleanupProvider(DocH), tableBuilder);
            InitializeCommands();
            SubscribeEvents();
            // Any property change re-queries CanExecute on all three commands. Replacing
            // AvailableViews or changing AllSelected is what enables or disables them.
            this.PropertyChanged += (s, e) =>
            {
                SelectAllCommand.OnCanExecuteChanged();
                DeleteViewsCommand.OnCanExecuteChanged();
                UpdateViewsCommand.OnCanExecuteChanged();
            };
        }
        
        #endregion
        #region methods
        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<ViewForUpdateSelectionChanged>().Subscribe(ViewSelectionChanged);
        }
        private void InitializeCommands()
        {
            SelectAllCommand = new RelayCommand(ExecuteSelectAllCommand, CanExecuteSelectAllCommand);
            DeleteViewsCommand = new RelayCommand(ExecuteDeleteViewsCommand, CanExecuteDeleteViewsCommand);
            UpdateViewsCommand = new RelayCommand(ExecuteUpdateViewsCommand, CanExecuteUpdateViewsCommand);
        }

        public override void ViewLoaded()
        {
            // Both drafting views and legends feed the list.
            _availableViewsProvider = new ViewAndSettingsViewModelsProvider(DocH, 
                new DraftingViewsProviderProviderFactory().Construct(), 
                new LegendsViewsProviderProviderFactory().Construct());
            CollectAvailableViewsWithSettings();
        }

        private void CollectAvailableViewsWithSettings()
        {
            // The collection is replaced rather than cleared, so the change goes through the
            // setter, which also refreshes ExistingTablesCount.
            AvailableViews = new ObservableCollection<ViewAndSettingsViewModel>(_availableViewsProvider.Provide());
            // The aggregator is attached only after the rows are built, so any Selected values
            // assigned while building publish nothing.
            AvailableViews?.ForEachExt(x => x.EventAggregator = _eventAggregator);
        }

        #region selectAll command
        private bool CanExecuteSelectAllCommand(object obj)
        {
            // A null or empty list gives false, because a null Count compared with 0 is false.
            return AvailableViews?.Count > 0;
        }

        private void ExecuteSelectAllCommand(object obj)
        {
            // Works as a toggle on AllSelected. Each Selected assignment publishes through the
            // aggregator, so ViewSelectionChanged runs once per row and AllSelected ends in the
            // final state. For example, with three rows and one selected, all three become true
            // and the third publish sets AllSelected to true.
            if (AllSelected)
            {
                AvailableViews.ForEachExt(x => x.Selected = false);
            }
            else
            {
                AvailableViews.ForEachExt(x => x.Selected = true);
            }
        }
        #endregion
        #region delete views
        private bool CanExecuteDeleteViewsCommand(object obj)
        {
            // Comparing with true turns a null list into false.
            return AvailableViews?.Any(x => x.Selected) == true;
        }

        private void ExecuteDeleteViewsCommand(object obj)
        {
            // The snapshot is taken once, and the same rows feed both the confirmation dialog and
            // the deletion loop.
            var tablesToDelete = AvailableViews.Where(x => x.Selected).ToList();
            var confirmView = new SelectedViewsUpdateView(new SelectedViewsUpdateViewModel(tablesToDelete.Select(x =>  x.ViewAndSettings.Name).ToList()));
            confirmView.labelNote.Content = Ac.Mui.Localization.GetString("labelFollowingViewsWillBeDeleted");
            confirmView.labelYesNoQuestion.Content = Ac.Mui.Localization.GetString("labelQuestionAreYouSureYouWantToDelete");
            // Nothing is deleted unless the dialog returns true. A null result counts as no.
            if (confirmView.ShowDialog() == true)
            {
                // Collects only the views actually removed, and decides whether anything is
                // committed.
                List<ViewAndSettingsViewModel> updateredViews = new List<ViewAndSettingsViewModel>();
                foreach (var viewWithSettings in tablesToDelete)
                {
                    //if view is active, we wont delete it
                    if(viewWithSettings.ViewAndSettings.Name != DocH.Doc.ActiveView.GetViewName())
                    {
                        // The view's group is removed before the view element itself.
                        ViewCleanupProvider.DeleteViewGroupIfAny(viewWithSettings.ViewAndSettings);
                        DocH.Doc.DeleteElement(viewWithSettings.ViewAndSettings.V);
                        updateredViews.Add(viewWithSettings);
                    }
                    else
                    {
                        // A skipped view gets a message but stays out of updateredViews. If every
                        // selected view was skipped, nothing is committed and the list is left as
                        // it is.
                        MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageViewCantBeDeleted"), viewWithSettings.ViewAndSettings.Name), CurrentComponent.Component.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                } 
                if (updateredViews.Any())
                {
                    // Commits the work done so far and opens a new transaction under the same
                    // command name. A transaction must therefore be open when the command runs,
                    // and one stays open for later actions in this screen.
                    AnyChangeToRevit = true;
                    DocH.RegenerateDocument();
                    DocH.CommitTransaction(false, false);
                    DocH.StartTransaction(Ac.Mui.Localization.GetString("commandExcel2RevitUpdate"));
                    // The result dialog lists Settings.ViewName, while the confirmation dialog
                    // listed ViewAndSettings.Name.
                    var updatedView = new ViewsUpdatedView(new ViewsUpdatedViewModel(updateredViews.Select(x => x.ViewAndSettings.Settings.ViewName).ToList()));
                    updatedView.labelPerformedAction.Content = Ac.Mui.Localization.GetString("labelFollowingSuccessfullyDeleted");
                    updatedView.ShowDialog();
                    // The list is dropped and rebuilt from the document so the rows match the
                    // document after the delete. AllSelected is cleared by hand because rebuilt
                    // rows do not publish when they are created.
                    AvailableViews = null;
                    AllSelected = false;
                    CollectAvailableViewsWithSettings();
                }
            }
        }
        #endregion
        #region update views
        private bool CanExecuteUpdateViewsCommand(object obj)
        {
            return AvailableViews?.Any(x => x.Selected) == true;
        }

        private void ExecuteUpdateViewsCommand(object obj)
        {
            // Same snapshot and confirmation flow as delete, with update wording.
            var tablesToUpdate = AvailableViews.Where(x => x.Selected).ToList();
            var confirmView = new SelectedViewsUpdateView(new SelectedViewsUpdateViewModel(tablesToUpdate.Select(x => x.ViewAndSettings.Name).ToList()));
            confirmView.labelNote.Content = Ac.Mui.Localization.GetString("labelFollowingViewsWillBeUpdated");
            confirmView.labelYesNoQuestion.Content = Ac.Mui.Localization.GetString("labelQuestionAreYouSureYouWantToUpdate");
            if (confirmView.ShowDialog() == true)
            {
                List<ViewAndSettingsViewModel> updateredViews = new List<ViewAndSettingsViewModel>();
                // The progress window is shown before the loop and hidden after it, including
                // after a user stop.
                ProgressUtilities.ShowProgress(AppDomainUtils.ConfigAppDomain.GetComponentDisplayName(), true, true);
                var i = 1;
                var progressTotal = tablesToUpdate.Count;
                foreach (var viewWithSettings in tablesToUpdate)
                {
                    // The status shows the view name and a 1-based position. The third of five
                    // views shows ", 3/5" after its name, because i is incremented only after the
                    // status is set.
                    ProgressUtilities.SetStatus($"{string.Format(Ac.Mui.Localization.GetString("messageProgress_Comment_UpdatingView"), viewWithSettings.ViewAndSettings.Name)}, {i}/{progressTotal}");
                    i += 1;
                    // A table whose source file is missing cannot be rebuilt, so it is removed
                    // together with its group, unless its view is the active one, as on delete.
                    // Every other state goes to the updater, and only a true result counts as
                    // updated.
                    switch (viewWithSettings.ViewState)
                    {
                        case ViewState.FileNotFound:
                            //delete it
                            if (viewWithSettings.ViewAndSettings.Name != DocH.Doc.ActiveView.GetViewName())
                            {
                                ViewCleanupProvider.DeleteViewGroupIfAny(viewWithSettings.ViewAndSettings);
                                DocH.Doc.DeleteElement(viewWithSettings.ViewAndSettings.V);
                                updateredViews.Add(viewWithSettings);
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageViewCantBeDeleted"), viewWithSettings.ViewAndSettings.Name), CurrentComponent.Component.DisplayName, MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            break;
                        case ViewState.Ok:
                        case ViewState.FileModified:
                        default:
                            // Provide reports whether the table was rebuilt. A false result leaves
                            // the view out of the committed list and skips the regeneration.
                            if (_tableUpdater.Provide(viewWithSettings.ViewAndSettings))
                            {
                                updateredViews.Add(viewWithSettings);
                                DocH.RegenerateDocument();
                            }
                            break;
                    }
                    
                    // A stop is checked after each view, so the current view finishes first, and
                    // the views already done are still committed below.
                    if (ProgressUtilities.WasTerminatedByUser())
                    {
                        break;
                    }
                }
                ProgressUtilities.Hide();
                // Same commit, new transaction, report and reload as after a delete. Here the list
                // holds deleted and rebuilt views together.
                if (updateredViews.Any())
                {
                    AnyChangeToRevit = true;
                    DocH.RegenerateDocument();
                    DocH.CommitTransaction(false, false);
                    DocH.StartTransaction(Ac.Mui.Localization.GetString("commandExcel2RevitUpdate"));
                    var updatedView = new ViewsUpdatedView(new ViewsUpdatedViewModel(updateredViews.Select(x => x.ViewAndSettings.Settings.ViewName).ToList()));
                    updatedView.labelPerformedAction.Content = Ac.Mui.Localization.GetString("labelFollowingSuccessfullyUpdated");
                    updatedView.ShowDialog();
                    AvailableViews = null;
                    AllSelected = false;
                    CollectAvailableViewsWithSettings();
                }
            }
            

        }
        #endregion
        /// <summary>
        /// Runs on every ViewForUpdateSelectionChanged published by a row, and All over the current
        /// rows decides AllSelected. The explicit OnPropertyChanged ensures a PropertyChanged
        /// event, which the constructor's handler turns into CanExecute re-evaluation, so Delete
        /// and Update become available as soon as one row is checked.
        /// </summary>
        private void ViewSelectionChanged()
        {
            AllSelected = AvailableViews.All(x => x.Selected);
            OnPropertyChanged(nameof(AllSelected));
        }
        #endregion
    }
}
