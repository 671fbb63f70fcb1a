using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.CommonControls.UI.DialogService;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Models.TableBuilders;
using ObveVex.Revit.Excel2R.Models.TableBuilders.FillRegionsBuilder;
using ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder;
using ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using ObveVex.Revit.Excel2R.Providers.Fonts;
using ObveVex.Revit.Excel2R.Providers.LineStyles;
using ObveVex.Revit.Excel2R.Providers.Views;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.DataAccess.Readers;
using ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders;
using Prism.Events;

namespace ObveVex.Tests.Engine
{
    /// <summary>
    /// The create window's models joined as Excel2RevitViewModel joins them, on one document, without the
    /// window: open a file, choose the targets and styles, then Draw runs the window's draw step for the
    /// selected sheets inside one transaction.
    /// </summary>
    public class TableJob
    {
        private readonly IEventAggregator _eventAggregator = new EventAggregator();
        private readonly IMessageDialogService _messageDialogService = new MessageDialogService();

        public TableJob(Document document)
        {
            DocH = new DocumentContainer(new UIApplication(document), false, true);
            var lengthToRevitConverter = new LenghtToRevitConverter();
            var heightToRevitConverter = new HeightToRevitConverter();
            var fontSidePaddingInFtProvider = new FontSidePaddingInFtProvider();
            TableBuilder = new TableBuilder(DocH,
                false,
                new LinesProvider(DocH, lengthToRevitConverter, heightToRevitConverter),
                new FillRegionsProvider(DocH, lengthToRevitConverter, heightToRevitConverter),
                new ExcelTextNotesWithWidthProvider(DocH, new TextCorrectionProvider(DocH,
                    new LenghtForTextMeasurementConverter(), new HeightForTextMeasurementConverter()),
                    lengthToRevitConverter, heightToRevitConverter, fontSidePaddingInFtProvider));

            var sheetInfoProvider = new SheetInfoProvider(
                new SheetRowsInfoProvider(DocH,
                    lengthToRevitConverter,
                    heightToRevitConverter,
                    new CellWidthInFtProvider(DocH, lengthToRevitConverter, fontSidePaddingInFtProvider),
                    new CellHeightInFtProvider(DocH, heightToRevitConverter),
                    fontSidePaddingInFtProvider));
            var elementProvider = new NewDraftingViewProvider();
            SheetsModel = new SheetsToDrawViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService,
                sheetInfoProvider,
                new ElementsProviderOfType(typeof(ViewDrafting)),
                new AllDraftingViewsProviderProviderFactory().Construct(),
                new LegendsViewsProviderProviderFactory().Construct(),
                elementProvider,
                new ViewCleanupProvider(DocH));

            var linestylesProvider = new LineStylesProvider(DocH);
            var projectTextNoteTypesProvider = new ProjectTextNoteTypesProvider(DocH);
            var newTextNoteTypeProvider = new NewTextNoteTypeProvider(DocH, projectTextNoteTypesProvider);
            var fontStyleExcelToFeetsProvider = new FontStyleExcelToFeetsProvider(DocH, elementProvider, newTextNoteTypeProvider);
            StylesModel = new TextAndLineStylesViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService,
                new AvailableFontFamiliesProvider(),
                new ExcelSheetLineStylesInfoProvider(DocH),
                projectTextNoteTypesProvider,
                new TextNoteTypeRevitSizeInfoProvider(DocH, elementProvider),
                linestylesProvider,
                new ExcelReaderLineStyleProvider(DocH, linestylesProvider),
                new ExcelFontStylesToE2RFontsProvider(DocH,
                    fontStyleExcelToFeetsProvider,
                    new E2RFontNameProvider(DocH, fontStyleExcelToFeetsProvider)),
                newTextNoteTypeProvider);
        }

        public DocumentContainer DocH { get; }

        public ITableBuilder TableBuilder { get; }

        public SheetsToDrawViewModel SheetsModel { get; }

        public TextAndLineStylesViewModel StylesModel { get; }

        public bool ImportCellFillColors { get; set; } = true;

        /// <summary>The styles mapping of the last Draw.</summary>
        public StylesMappingInfo Styles { get; private set; }

        /// <summary>Reads the file and offers its sheets, as choosing it in the window does.</summary>
        public List<ESheetInfoVm> Open(string filePath)
        {
            var sheets = new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector()).Provide(filePath);
            _eventAggregator.GetEvent<ExcelFileSelected<List<EReaderWsheet>>>().Publish(sheets);
            return SheetsModel.Sheets.ToList();
        }

        /// <summary>Styles, target view and table of each selected sheet in one transaction; the views drawn.</summary>
        public List<ViewAndSettings> Draw()
        {
            var selected = SheetsModel.Sheets.Where(s => s.IsSelected).ToList();
            DocH.StartTransaction("Excel2R");
            Styles = StylesModel.Provide(new StylesMappingCalculationInfo { SheetInfos = selected.Select(x => x.SheetInfo).ToList() });
            var views = new List<ViewAndSettings>();
            foreach (var sheet in selected)
            {
                var v = sheet.Provide();
                if (TableBuilder.Provide(new TableDrawSettings { V = v, SheetInfo = sheet.SheetInfo, StylesMapping = Styles, FillRegions = ImportCellFillColors }))
                {
                    views.Add(v);
                }
            }

            ObveVex.Revit.Extentions.Utilities.ProgressUtilities.Hide();
            DocH.CommitTransaction();
            return views;
        }
    }
}
