using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.TableBuilders;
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
    /// The create window's view model as CommandExcel2R builds it and its Loaded event joins it, on
    /// one document, without the window: open a file, choose the targets and styles, then Draw runs
    /// the window's draw step for the ticked sheets inside one transaction (Mono can't compile the
    /// draw command itself, which also builds the WPF result dialogs).
    /// </summary>
    public class TableJob
    {
        public TableJob(Document document)
        {
            DocH = new DocumentContainer(new UIApplication(document), false, true);
            Window = new Excel2RevitViewModel(DocH);
            Window.ViewLoaded();
            Window.FillColorImportModel.ImportCellFillColors = true;
        }

        public DocumentContainer DocH { get; }

        public Excel2RevitViewModel Window { get; }

        public SheetsToDrawViewModel SheetsModel => Window.ViewSelectionModel;

        public TextAndLineStylesViewModel StylesModel => Window.TextAndLineStylesModel;

        public bool ImportCellFillColors
        {
            get => Window.FillColorImportModel.ImportCellFillColors;
            set => Window.FillColorImportModel.ImportCellFillColors = value;
        }

        /// <summary>Reads the file and offers its sheets, as choosing it in the window does.</summary>
        public List<ESheetInfoVm> Open(string filePath)
        {
            var sheets = new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector()).Provide(filePath);
            Field<IEventAggregator>("_eventAggregator").GetEvent<ExcelFileSelected<List<EReaderWsheet>>>().Publish(sheets);
            return SheetsModel.Sheets.ToList();
        }

        /// <summary>Styles, target view and table of each ticked sheet in one transaction; the views drawn.</summary>
        public List<ViewAndSettings> Draw()
        {
            var selected = SheetsModel.Sheets.Where(s => s.IsSelected).ToList();
            var tableBuilder = Field<ITableBuilder>("_tableBuilder");
            DocH.StartTransaction("Excel2R");
            var styles = StylesModel.Provide(new StylesMappingCalculationInfo { SheetInfos = selected.Select(x => x.SheetInfo).ToList() });
            var views = new List<ViewAndSettings>();
            foreach (var sheet in selected)
            {
                var v = sheet.Provide();
                if (tableBuilder.Provide(new TableDrawSettings { V = v, SheetInfo = sheet.SheetInfo, StylesMapping = styles, FillRegions = ImportCellFillColors }))
                {
                    views.Add(v);
                }
            }

            ObveVex.Revit.Extentions.Utilities.ProgressUtilities.Hide();
            DocH.CommitTransaction();
            return views;
        }

        private T Field<T>(string name)
        {
            return (T)typeof(Excel2RevitViewModel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
        }
    }
}
