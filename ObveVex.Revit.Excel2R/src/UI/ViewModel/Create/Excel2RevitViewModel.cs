/*
 * Runs the Excel-to-Revit import window. When the view loads, it builds four child view models for
 * file selection, sheet selection, text and line styles, and fill colours, and connects them with
 * one event aggregator it creates itself. Both of its commands run the same draw. That draw opens
 * a transaction and has the styles model create or map styles for the selected sheets. Then, for
 * each sheet, it gets a target view and passes it to a table builder made of line, filled-region
 * and text-note providers. The results appear in a confirmation or report dialog, and only an OK
 * there commits the transaction and its group and opens the drawn views; otherwise both are rolled
 * back.
 */
using Ac.Mui;
using ObveVex.CommonControls.UI.DialogService;
using ObveVex.CommonControls.UI.ReportViews;
using ObveVex.Common.Events;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.DataAccess.Readers;
using ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Models.TableBuilders;
using ObveVex.Revit.Excel2R.Models.TableBuilders.FillRegionsBuilder;
using ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder;
using ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using ObveVex.Revit.Excel2R.Providers.Fonts;
using ObveVex.Revit.Excel2R.Providers.LineStyles;
using ObveVex.Revit.Excel2R.Providers.Views;
using ObveVex.Revit.Excel2R.UI;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Revit.Excel2R.UI.Views;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ObveVex.Utilities;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using ObveVex.Wpf.Extensions.Base;
using Prism.Events;
using Window = System.Windows.Window;
using Localization = Ac.Mui.Localization;
using AppDomainUtils = ObveVex.Utilities.AppDomainUtils;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    public class Excel2RevitViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// Created in InitializeModel rather than injected, and passed to every child model so they
        /// share one event channel with this view model; it stays null until ViewLoaded runs.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;
        /// <summary>
        /// Built once per load and reused for every selected sheet.
        /// </summary>
        private ITableBuilder _tableBuilder;

        public DocumentContainer DocH { get; set; }

        private SelectExcelFileViewModel _fileSelectionModel;
        public SelectExcelFileViewModel FileSelectionModel
        {
            get => _fileSelectionModel;
            set => SetProperty(ref _fileSelectionModel, value);
        }

        private SheetsToDrawViewModel _viewSelectionModel;
        public SheetsToDrawViewModel ViewSelectionModel
        {
            get => _viewSelectionModel;
            set => SetProperty(ref _viewSelectionModel, value);
        }

        private TextAndLineStylesViewModel _textAndLineStylesModel;
        public TextAndLineStylesViewModel TextAndLineStylesModel
        {
            get => _textAndLineStylesModel;
            set => SetProperty(ref _textAndLineStylesModel, value);
        }

        private FillColorImportViewModel _fillColorImportModel;
        public FillColorImportViewModel FillColorImportModel
        {
            get => _fillColorImportModel;
            set => SetProperty(ref _fillColorImportModel, value);
        }

        /// <summary>
        /// Set only by ExcelFileWasOpened, from the boolean ExcelFileSelected event.
        /// </summary>
        private bool _excelFileValid;
        public bool ExcelFileValid
        {
            get => _excelFileValid;
            set => SetProperty(ref _excelFileValid, value);
        }

        public RelayCommand DrawTableCommand { get; private set; }
        public RelayCommand MapStylesBeforeDrawCommand { get; private set; }

        /// <summary>
        /// Only the commands are created here. The child models and the aggregator are built in
        /// ViewLoaded, so the can-execute checks have to cope with a null ViewSelectionModel until
        /// then.
        /// </summary>
        public Excel2RevitViewModel(DocumentContainer docH)
        {
            DocH = docH;
            Initialize();
        }

        public void Initialize()
        {
            InitializeCommands();
        }

        public override void ViewLoaded()
        {
            // InitializeModel must run first, because SubscribeEvents uses the aggregator it
            // creates and would throw on a null field otherwise.
            InitializeModel();

            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<ExcelFileSelected<bool>>().Subscribe(ExcelFileWasOpened);
            _eventAggregator.GetEvent<AddViewModelErrorEvent>().Subscribe(AddUIValidationError);
            _eventAggregator.GetEvent<RemoveViewModelErrorEvent>().Subscribe(RemoveUIValidationError);
        }

        private void ExcelFileWasOpened(bool anyValidSheet)
        {
            ExcelFileValid = anyValidSheet;
        }

        private void InitializeModel()
        {
            _eventAggregator = new EventAggregator();
            _messageDialogService = new MessageDialogService();

            var lengthToRevitConverter = new LenghtToRevitConverter();
            var heightToRevitConverter = new HeightToRevitConverter();
            var fontSidePaddingInFtProvider = new FontSidePaddingInFtProvider();

            // The same length and height converters and font padding provider are shared by all
            // three drawing providers here and by the sheet-info providers below.
            _tableBuilder = new TableBuilder(DocH,
                false,
                new LinesProvider(DocH, lengthToRevitConverter, heightToRevitConverter),
                new FillRegionsProvider(DocH, lengthToRevitConverter, heightToRevitConverter),
                new ExcelTextNotesWithWidthProvider(DocH, new TextCorrectionProvider(DocH,
                    new LenghtForTextMeasurementConverter(), new HeightForTextMeasurementConverter()),
                    lengthToRevitConverter, heightToRevitConverter, fontSidePaddingInFtProvider)
                );

            FileSelectionModel = new SelectExcelFileViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService, 
                new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector()));
            

            var sheetInfoProvider = new SheetInfoProvider(
                new SheetRowsInfoProvider(DocH,
                    lengthToRevitConverter,
                    heightToRevitConverter, 
                    new CellWidthInFtProvider(DocH, lengthToRevitConverter, fontSidePaddingInFtProvider),
                    new CellHeightInFtProvider(DocH, heightToRevitConverter),
                    fontSidePaddingInFtProvider));

            // This one NewDraftingViewProvider instance is shared by the sheet selection model,
            // the font style provider and the text-note size provider.
            var elementProvider = new NewDraftingViewProvider();

            ViewSelectionModel = new SheetsToDrawViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService,
                sheetInfoProvider, //sheetInfo provider
                new ElementsProviderOfType(typeof(ViewDrafting)),
                new AllDraftingViewsProviderProviderFactory().Construct(),
                new LegendsViewsProviderProviderFactory().Construct(),
                elementProvider,
                new ViewCleanupProvider(DocH));

            var linestylesProvider = new LineStylesProvider(DocH);

            var projectTextNoteTypesProvider = new ProjectTextNoteTypesProvider(DocH);
            var newTextNoteTypeProvider = new NewTextNoteTypeProvider(DocH, projectTextNoteTypesProvider);

            var fontStyleExcelToFeetsProvider = new FontStyleExcelToFeetsProvider(DocH, elementProvider, newTextNoteTypeProvider);

            TextAndLineStylesModel = new TextAndLineStylesViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService,
                new AvailableFontFamiliesProvider(),
                new ExcelSheetLineStylesInfoProvider(DocH), // line styles provider
                projectTextNoteTypesProvider, // Revit fonts provider
                new TextNoteTypeRevitSizeInfoProvider(DocH, elementProvider), // Revit fonts sizes provider
 
                linestylesProvider,
 
                new ExcelReaderLineStyleProvider(DocH, linestylesProvider),
                new ExcelFontStylesToE2RFontsProvider(DocH,
                    fontStyleExcelToFeetsProvider,
                    new E2RFontNameProvider(DocH, fontStyleExcelToFeetsProvider)),
                 newTextNoteTypeProvider);

            FillColorImportModel = new FillColorImportViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService);

            // Any property change on these two models makes both commands re-evaluate CanExecute,
            // so the buttons follow the sheet selection.
            ViewSelectionModel.PropertyChanged += (s, e) =>
            {
                DrawTableCommand.OnCanExecuteChanged();
                MapStylesBeforeDrawCommand.OnCanExecuteChanged();
            };

            TextAndLineStylesModel.PropertyChanged += (s, e) =>
            {
                DrawTableCommand.OnCanExecuteChanged();
                MapStylesBeforeDrawCommand.OnCanExecuteChanged();
            };
        }

        private void InitializeCommands()
        {
            DrawTableCommand = new RelayCommand(ExecuteDrawTableCommand, CanExecuteDrawTableCommand);
            MapStylesBeforeDrawCommand = new RelayCommand(ExecuteMapStylesBeforeDrawCommandCommand, 
                CanExecuteMapStylesBeforeDrawCommandCommand);
        }

        #region Draw Table

        private bool CanExecuteDrawTableCommand(object obj)
        {
            // False while any UI validation error is recorded or no sheet is selected; a null
            // model or null Sheets list also gives false through the ?? fallback.
            return !_uiErrors.Any() &&
                   (_viewSelectionModel?.Sheets?.Any(x => x.IsSelected) ?? false);
        }

        private void ExecuteDrawTableCommand(object obj)
        {
            InvokeTableDraw();
        }

        #endregion Draw Table

        #region Map Styles

        private bool CanExecuteMapStylesBeforeDrawCommandCommand(object obj)
        {
            return !_uiErrors.Any() &&
                   (_viewSelectionModel?.Sheets?.Any(x=>x.IsSelected) ?? false);
        }

        /// <summary>
        /// Same availability rule and same action as the draw command: both end in InvokeTableDraw.
        /// </summary>
        private void ExecuteMapStylesBeforeDrawCommandCommand(object obj)
        {
            InvokeTableDraw();
        }

        #endregion Map Styles

        //WF and CLT cannot be changed on idling even if they are smart
        private bool ViewHasToBeChangedOnIdling()
        {
            return AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation();
        }

        private void InvokeTableDraw()
        {
            // A snapshot of the selected sheets taken once, so the loop and the final counts work
            // on a fixed list.
            var selSheets = ViewSelectionModel.Sheets.ToList().FindAll(x => x.IsSelected);

            // Returns before any transaction is started, so there is nothing to roll back and the
            // window stays open.
            if (selSheets.IsNullOrEmptyIList()) return;

            // Started before the style mapping because the mapping may create styles in the
            // document. Every path after this ends in a commit or rollback of this transaction.
            DocH.StartTransaction(Localization.GetString("commandExcel2Revit"));

            //Creates missing styles based on excel
            var style = TextAndLineStylesModel.Provide(
                new StylesMappingCalculationInfo() {SheetInfos = selSheets.Select(x => x.SheetInfo).ToList()});

            // Back in the mapping window: the transaction just started is rolled back and the view
            // stays open.
            if (style == null)
            {
                DocH.CommitTransaction(rollback: true);
                return;
            }

            // Each entry holds the localized result message, the source sheet and the drawn view
            // with its settings. Item1 feeds the single-view dialog, and Item3 supplies view names
            // and the views to open.
            var totalCreatedViews = new List<(string, ESheetInfoVm, ViewAndSettings)>();
            var reportItems = new List<SimpleReportItemViewModel>();

            // updatedViews counts sheets that the builder reports as drawn;
            // updatedViewsWithWarnings counts null views and exceptions.
            int updatedViews = 0;
            int updatedViewsWithWarnings = 0;

            var cancelled = false;
            foreach (var sheet in selSheets)
            {
                // Checked before each sheet, so a cancel between sheets rolls back everything
                // drawn so far and ends the loop.
                if (ProgressUtilities.WasTerminatedByUser())
                {
                    DocH.CommitTransaction(rollback:true);
                    cancelled = true;
                    break;
                }

                try
                {
                    //After the text style and line styles are created, sheets are updated one by one
                    var v = sheet.Provide();

                    // No view could be provided, so the sheet is reported and skipped without
                    // calling the builder.
                    if (v == null)
                    {
                        updatedViewsWithWarnings++;
                        reportItems.Add(new SimpleReportItemViewModel(Localization.GetString("labelUnexpectedError"),
                            sheet.SheetInfo.Sheet.Name,
                            Localization.GetString("messageViewCouldNotBeCreated")));
                        continue;
                    }

                    // Fill regions are drawn only when the fill-colour option is on; every sheet
                    // uses the same style mapping.
                    var tableDrawSettings = new TableDrawSettings()
                    {
                        V = v, //View
                        SheetInfo = sheet.SheetInfo,
                        StylesMapping = style,
                        FillRegions = FillColorImportModel.ImportCellFillColors
                    };

                    var success = _tableBuilder.Provide(tableDrawSettings);

                    // A false result adds neither a count nor a report item, so such a sheet
                    // appears only in the failed total of the report.
                    if (success)
                    {
                        // Only these three sources add an entry, each with its own message for a
                        // created drafting view, an updated drafting view or a legend.
                        switch (sheet.RevitViewSource)
                        {
                            case ViewSource.NewDrafting:
                                totalCreatedViews.Add((
                                    string.Format(Localization.GetString("messageViewCreated"), v.Name), sheet, v));
                                break;
                            case ViewSource.ExistingDrafting:
                                totalCreatedViews.Add((string.Format(
                                    Localization.GetString("messageViewUpdated"), v.Name), sheet, v));
                                break;
                            case ViewSource.ExistingLegend:
                                totalCreatedViews.Add((string.Format(
                                    Localization.GetString("messageLegendCreated"), v.Name), sheet, v));
                                break;
                        }

                        updatedViews += 1;
                    }

                    // Checked again after drawing, so a cancel made during a long draw takes
                    // effect before the next sheet starts.
                    if (ProgressUtilities.WasTerminatedByUser())
                    {
                        DocH.CommitTransaction(rollback: true);
                        cancelled = true;
                        break;
                    }
                }
                catch (Exception e)
                {
                    // An exception ends only this sheet; the loop continues with the remaining
                    // ones.
                    reportItems.Add(new SimpleReportItemViewModel(Localization.GetString("labelUnexpectedError"),
                        sheet.SheetInfo.Sheet.Name,
                        e.Message));

                    updatedViewsWithWarnings += 1;
                }
            }

            ProgressUtilities.Hide();

            var commitTransaction = false;

            // This branch is taken only when every selected sheet was drawn. For example, 3 of 3
            // drawn opens the list dialog and 1 of 1 opens the OK/Cancel message, while 2 of 3
            // goes to the report instead.
            if (updatedViews == selSheets.Count)
            {
                if (updatedViews == 1)
                {
                    // OK is the default answer; any other answer leaves commitTransaction false.
                    commitTransaction = _messageDialogService.ShowOkCancelDialog(
                        AppDomainUtils.ConfigAppDomain.GetComponentDisplayName(),
                        totalCreatedViews[0].Item1,
                        MessageDialogResult.Ok) == MessageDialogResult.Ok;
                }
                else
                {
                    var bViewResult = new ViewsUpdatedView(new ViewsUpdatedViewModel(totalCreatedViews.Select(x => x.Item3.Name).ToList()))
                    {
                        labelPerformedAction = { Content = Localization.GetString("labelFollowingSuccessfullyCreated") }
                    }.ShowDialog();

                    // Only its OK button commits; closing the dialog otherwise rolls back.
                    commitTransaction = bViewResult == true;
                }
            }
            else
            {
                var sheetWarningsReportView = new ProcessedElementsWithWarningsReportView()
                {
                    Title = AppDomainUtils.ConfigAppDomain.GetComponentDisplayName(),
                };

                //append views
                totalCreatedViews.ForEach(x =>
                {
                    // Successes are added after the failures collected in the loop, under their
                    // own caption.
                    reportItems.Add(new SimpleReportItemViewModel(
                        Localization.GetString("globalCaptionSuccessfullyCreatedTables", "Successfully Created Tables"),
                        x.Item3.Name, x.Item1));
                });

                // Totals for the report. With 5 selected and 3 drawn it shows 5, 3 and 2, and the
                // 2 covers null views, exceptions, false builder results and sheets not reached
                // after a cancel.
                var reportVm = new ProcessedElementsWithWarningsReportViewModel(
                    Localization.GetString("globalCaptionExcelDataImportReport", "Excel Data Import Report"),
                    null,
                    null,
                    null,
                    selSheets.Count,
                    updatedViews,
                    selSheets.Count - updatedViews,
                    "",
                    reportItems);

                sheetWarningsReportView.DataContext = reportVm;

                // As above, only OK commits.
                commitTransaction = sheetWarningsReportView.ShowDialog() == true;
            }

            // A cancel has rolled the drawing back already: nothing is committed and no view is
            // opened.
            commitTransaction = commitTransaction && !cancelled;

            //perform the acions
            if (commitTransaction)
            {
                // The transaction and the surrounding group are closed in the same direction, here
                // both committed.
                DocH.CommitTransaction();
                DocH.CommitTransactionGroup();

                //Open all created views one by one
                foreach (var pair in totalCreatedViews)
                {
                    // A view change is requested for each drawn view, in the order the views were
                    // drawn.
                    DocH.ActiveUiDocument.RequestViewChange(pair.Item3.V);
                }
            }
            else
            {
                // Both are rolled back; after a cancel the transaction was already rolled back
                // inside the loop.
                DocH.CommitTransaction(rollback:true);
                DocH.CommitTransactionGroup(rollback: true);
            }

            // Every path that reaches this line closes the window with the commit result; the two
            // early returns above leave it open.
            CloseView(commitTransaction);
        }

        public void AddUIValidationError(ViewModelError error)
        {
            // A null error, or one with a blank path or message, is ignored, so only complete
            // errors reach the base error list.
            if (!string.IsNullOrWhiteSpace(error?.PropertyPath) && !string.IsNullOrWhiteSpace(error?.ErrorContent))
            {
                AddUIValidationError(error.PropertyPath, error.ErrorContent);
            }
        }

        public void RemoveUIValidationError(ViewModelError error)
        {
            // Removal needs only the property path; a null error or blank path is ignored.
            if (!string.IsNullOrWhiteSpace(error?.PropertyPath))
            {
                RemoveUIValidationError(error.PropertyPath);
            }
        }
    }
}
