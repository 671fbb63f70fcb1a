/*
 * Turns each filled cell of an analysed sheet into a Revit filled region, reporting progress for
 * every cell. A cell is drawn when it has a fill colour and is either unmerged or the top-left of
 * its merge. Its colour string is converted to a Revit colour, a region type is looked up for that
 * colour, and the cell's fill outline becomes one closed curve loop. The regions are created
 * directly in the document and also collected in the returned list.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils.ColorUtilities;
using ObveVex.Geometry;
using ObveVex.Revit.Excel2R.Providers.FillRegions;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using System;
using System.Collections.Generic;
using System.Linq;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.FillRegionsBuilder
{
    public class FillRegionsProvider : IValueProvider<TableDrawSettings, List<Element>>
    {
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtConverter;
        private IValueProvider<double, double> _heightConverter;
        private IValueProvider<Color, FilledRegionType> _fillRegionTypeProvider;

        public FillRegionsProvider(DocumentContainer docH, IValueProvider<double, double> lenghtConverter, IValueProvider<double, double> heightConverter)
        {
            _docH = docH;
            _lenghtConverter = lenghtConverter;
            _heightConverter = heightConverter;
            // The region type provider is built here from the same document rather than injected.
            _fillRegionTypeProvider = new FillRegionTypeProvider(_docH);
        }

        /// <summary>
        /// Returns null if the user cancels; an exception goes to the caller. Either way the regions
        /// made before that point stay in the document. The progress status and comment are cleared
        /// on every path but the cancel.
        /// </summary>
        public List<Element> Provide(TableDrawSettings tableDrawSettings)
        {
            try
            {
                var sheetInfo = tableDrawSettings.SheetInfo;
                var styleMapping = tableDrawSettings.StylesMapping;
                var activeView = tableDrawSettings.V.V;
                List<Element> fillRegions = new List<Element>();
                // The total assumes every row has as many cells as the first row. An empty Data
                // makes ElementAt(0) throw, and the catch passes that on.
                int allCellsCount = sheetInfo.Data.Count() * sheetInfo.Data.ElementAt(0).Cells.Count();
                // Every cell advances the counter once, whether or not it is filled.
                ProgressUtilities.InitCounter(allCellsCount, false);
                int currentCellNumber = 1;
                foreach (ERow row in sheetInfo.Data)
                {
                    foreach (ECell cell in row.Cells)
                    {
                        ProgressUtilities.SetComment($"{Ac.Mui.Localization.GetString("messageDrawingFillRegions")}, " +
                                                    $"{currentCellNumber}/{allCellsCount}", false);
                        ProgressUtilities.IncrementProgressCounter(false);
                        currentCellNumber++;

                        // Checked once per cell, before anything is drawn for it.
                        if (ProgressUtilities.WasTerminatedByUser()) return null;
                        if (cell.Cell.HasFillColor())
                        {
                            // Cells covered by a merge are skipped, so a merged block gets at most
                            // one region, from its top-left cell.
                            if (!cell.Cell.Merge || cell.Cell.IsFirstInMergeRange())
                            {
                                // FillRegion can still be null here if a caller assigned null to
                                // it.
                                if (cell.FillRegion != null)
                                {
                                    var fillColor = cell.FillRegion.Color.GenerateRevitColor();
                                    // A colour that cannot be converted, or one with no region
                                    // type, skips the cell without drawing anything.
                                    if (fillColor == null) continue;

                                    var filRegionType = _fillRegionTypeProvider.Provide(fillColor);
                                    if (filRegionType == null) continue;

                                    // AllLines yields the edges left, top, right, bottom, each
                                    // starting where the previous one ended. CurveLoop.Append
                                    // needs this to build one closed loop; a gap between edges
                                    // makes Append throw.
                                    List<CurveLoop> loopList = new List<CurveLoop>();
                                    CurveLoop loop = new CurveLoop();
                                    foreach (var fillRegionLine in cell.FillRegion.AllLines)
                                    {
                                        loop.Append(LineUtils.NewLineBound(fillRegionLine.SP, fillRegionLine.EP));
                                    }
                                    loopList.Add(loop);

                                    // Creating the region changes the document, so it needs an
                                    // open Revit transaction; the list only collects the created
                                    // elements.
                                    var fillRegion = FilledRegion.Create(_docH.Doc, filRegionType.Id, activeView.Id, loopList);
                                    fillRegions.Add(fillRegion);
                                }
                            }
                        }
                    }
                }
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("", false);
                return fillRegions;
            }
            catch
            {
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("", false);
                throw;
            }
        }

    }
}
