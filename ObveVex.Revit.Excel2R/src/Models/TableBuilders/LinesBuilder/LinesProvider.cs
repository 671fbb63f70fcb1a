/*
 * Converts the border lines of an analyzed sheet into Revit detail curves drawn in one view.
 * Provide gets a LinesCollection from SheetLinesExtractor, builds a bound line for each border,
 * and groups the lines by border style, dropping any line equal to one already in its group. It
 * then creates a detail curve for each kept line and applies the mapped line style. A progress
 * counter is advanced for each border and checked for user cancellation. The progress text is
 * cleared on a normal return and on an exception.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using ObveVex.Geometry;
using ObveVex.Geometry.Extensions;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using Ac.Mui;


using ObveVex.Revit.ExcelReader.Style;

using ObveVex.Revit.Extentions.Utilities;

using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder
{
    public class LinesProvider : IValueProvider<TableDrawSettings, List<Element>>
    {
        /// <summary>
        /// Supplies the active document in which the detail curves are created.
        /// </summary>
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtConverter;
        private IValueProvider<double, double> _heightConverter;
        /// <summary>
        /// Built in the constructor rather than injected; it turns the sheet info into the
        /// collection of border lines with their styles.
        /// </summary>
        private IValueProvider<ESheetInfo, LinesCollection> _sheetLinesExtractor;

        public LinesProvider(DocumentContainer docH,
            IValueProvider<double, double> lenghtConverter,
            IValueProvider<double, double> heightConverter)
        {
            _docH = docH;
            _lenghtConverter = lenghtConverter;
            _heightConverter = heightConverter;
            _sheetLinesExtractor = new SheetLinesExtractor();
        }

        /// <summary>
        /// Returns null when no lines are extracted or on user cancellation; an exception goes to
        /// the caller.
        /// </summary>
        public List<Element> Provide(TableDrawSettings tableDrawSettings)
        {
            try
            {
                var sInfo = tableDrawSettings.SheetInfo;
                // When the extractor yields null, execution skips to the end of the method, which
                // clears the progress text and returns null.
                var linesCol = _sheetLinesExtractor.Provide(sInfo);
                if (linesCol != null)
                {
                        var styles = tableDrawSettings.StylesMapping;
                        var view = tableDrawSettings.V.V;

                        List<Element> vs = new List<Element>();

                        var result = new Dictionary<ExcelBorderStyle, List<Curve>>();
                        // The total is counted before the loop so the progress message can show
                        // "j/total" and the counter can be sized to one step per border.
                        var totalCount = linesCol.AllLines.Count();
                        ProgressUtilities.InitCounter(totalCount, false);

                        var j = 1;
                        foreach (var bLine in linesCol.AllLines)
                        {
                            ProgressUtilities.SetComment($"{Localization.GetString("messageDrawingBorders")}, {j}/{totalCount}", false);
                            ProgressUtilities.IncrementProgressCounter(false);
                            j++;
                            // The check comes after the increment, so a cancellation stops the
                            // loop before the current border is drawn.
                            if (ProgressUtilities.WasTerminatedByUser()) return null;
                            // draw line
                            Line line = LineUtils.NewLineBound(bLine.SP, bLine.EP);
                            // A border whose line could not be built is skipped, and its style
                            // gets no group entry.
                            if (line != null)
                            {
                                // Each style gets its own list, so duplicates are only looked for
                                // among lines of the same style.
                                if (!result.ContainsKey(bLine.Style))
                                {
                                    result.Add(bLine.Style, new List<Curve>());
                                }
                                // !!! only add lines that are not the duplicates

                                // this is the fastest way of searching for curves that overlap other curves
                                if (!result[bLine.Style].Any(l => l.AreEqualInAnyDirection(line)))
                                result[bLine.Style].Add(line);
                            }
                        }

                        foreach (var pair in result)
                        {
                            // Takes the first mapping whose key equals this style. It is null when
                            // the settings, the mapping or its style element is missing, and the
                            // curves of this group then keep the default line style.
                            var styleElement = styles?.LinesMapping?.FirstOrDefault(x => x.Item1 == pair.Key)?.Item2?.StyleElement;
                            foreach (var v in pair.Value)
                            {
                                if (ProgressUtilities.WasTerminatedByUser()) return null;
                                // Document.Create can only add elements inside an open
                                // transaction, so the caller must have one started.
                                var detailCurve = _docH.ActiveUiDocument.Document.Create.NewDetailCurve(view, v);
                                if (styleElement != null)
                                {
                                    detailCurve.LineStyle = styleElement;
                                }
                                vs.Add(detailCurve);
                            }
                        }
                        
                        ProgressUtilities.SetStatus("");
                        ProgressUtilities.SetComment("", false);
                        return vs;
                    }
            }

            catch 
            {
                // The caller reports the error; the curves made so far stay for its transaction.
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("", false);
                throw;
            }
            // Reached only when no line collection was extracted.
            ProgressUtilities.SetStatus("");
            ProgressUtilities.SetComment("", false);
            return null;

        }

        /// <summary>
        /// Groups curves by the infinite line of the first curve in each group: a curve joins the
        /// first group whose unbound key curve holds both of its end points. For example,
        /// (0,0)-(1,0) and (2,0)-(3,0) fall into one group, while (0,1)-(1,1) starts a new one.
        /// </summary>
        private List<List<Curve>> GroupCurvesByDir(List<Curve> value)
        {
            List<Tuple<Curve, List<Curve>>> lines = new List<Tuple<Curve, List<Curve>>>();
            foreach (var c in value)
            {
                var p = lines.FirstOrDefault(x => CurveUtils.ArePointsOnCurve(x.Item1, CurveUtils.GetEndPoints(c)));
                if (p != null)
                {
                    p.Item2.Add(c);
                    continue;
                }
                // The key is a clone made unbound, so the input curve keeps its bounds and stays
                // in the group list.
                var newCurve = c.Clone();
                newCurve.MakeUnbound();
                lines.Add(Tuple.Create(newCurve, new List<Curve>() { c }));
            }

            return lines.Select(x => x.Item2).ToList();
        }
    }
}
