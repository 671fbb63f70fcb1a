/*
 * Redraws an Excel table already placed in a view, using the file and sheet names saved in that
 * view's settings. It rereads the sheet, extracts its info, recomputes the style mappings for an
 * update, clears the view's old table and hands everything to the table builder. Each step runs
 * only if the previous one produced a result. The progress comment is updated before each stage.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Models.TableBuilders;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.TableUpdaters
{
    public class TableUpdater : ITableUpdater
    {
        private DocumentContainer _docH;
        private IValueProvider<FileAndSheetName, EReaderWsheet> _sheetProvider;
        private IValueProvider<EReaderWsheet, ESheetInfo> _sheetInfoProvider;
        private IValueProvider<StylesMappingCalculationInfo, StylesMappingInfo> _stylesMapInfoProviderForUpdate;
        private IValueProvider<ViewAndSettings, bool> _viewCleanupProvider;
        private ITableBuilder _tableBuilder;

        public TableUpdater(DocumentContainer docH,
                            IValueProvider<FileAndSheetName, EReaderWsheet> sheetProvider,
                            IValueProvider<EReaderWsheet, ESheetInfo> sheetInfoProvider,
                            IValueProvider<StylesMappingCalculationInfo, StylesMappingInfo> stylesMapInfoProviderForUpdate,
                            IValueProvider<ViewAndSettings, bool> viewCleanupProvider,
                            ITableBuilder tableBuilder)
        {
            _docH = docH;
            _sheetProvider = sheetProvider;
            _sheetInfoProvider = sheetInfoProvider;
            _stylesMapInfoProviderForUpdate = stylesMapInfoProviderForUpdate;
            _viewCleanupProvider = viewCleanupProvider;
            _tableBuilder = tableBuilder;
        }

        /// <summary>
        /// Returns the builder's result. It returns false when any step yields null, when cleanup
        /// reports false, or when anything throws; exceptions are swallowed, so the caller sees
        /// only false.
        /// </summary>
        public bool Provide(ViewAndSettings item)
        {
            try
            {
                // Opens progress only if it is not already shown, so the builder will then reuse
                // this window without setting its own status.
                if (!ProgressUtilities.IsShown())
                {
                    ProgressUtilities.ShowProgress(ConfigAppDomain.GetComponentDisplayName(), true, true);
                }

                ProgressUtilities.SetComment(Ac.Mui.Localization.GetString("messageAlteringExcelFile"), false);
                // The path and sheet come from the settings saved on the view, not from a new user
                // choice.
                var sheet = _sheetProvider.Provide(new FileAndSheetName()
                {
                    FilePath = item.Settings.ExcelFileName,
                    SheetName = item.Settings.ExcelSheet
                });
                if (sheet != null)
                {
                    ProgressUtilities.SetComment(Ac.Mui.Localization.GetString("messageExtractingSheetInformation"), false);
                    var sheetInfo = _sheetInfoProvider.Provide(sheet);
                    if (sheetInfo != null)
                    {
                        ProgressUtilities.SetComment(Ac.Mui.Localization.GetString("messagePreparingSheetStyles"), false);
                        // The mapping step gets a one-sheet list together with the view, so the
                        // view's saved settings are available to it.
                        var stylesMapping = _stylesMapInfoProviderForUpdate.Provide(new StylesMappingCalculationInfo() { SheetInfos = new List<ESheetInfo> { sheetInfo }, V = item });
                        if (stylesMapping != null)
                        {
                            // The old table is cleared only after the sheet and the mappings are
                            // ready, so a failed read leaves the existing table in place.
                            if (_viewCleanupProvider.Provide(item))
                            {
                                // Fill regions follow the saved setting rather than a fresh
                                // choice.
                                TableDrawSettings dws = new TableDrawSettings() { V = item, SheetInfo = sheetInfo, StylesMapping = stylesMapping, FillRegions = item.Settings.ImportCellFillColoursFromExcel };
                                return _tableBuilder.Provide(dws);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
