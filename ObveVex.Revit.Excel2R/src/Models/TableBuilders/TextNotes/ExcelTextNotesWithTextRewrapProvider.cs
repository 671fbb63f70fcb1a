/*
 * Draws the text of a parsed Excel sheet into a Revit view as TextNotes, one note per non-blank
 * cell that is not a continuation of a merged range. Provide walks every row and cell and finds
 * the Revit note type by font caption. It rewrites the text through the correction provider, then
 * builds an anchor point and note options from the cell's alignment and creates the note. Notes
 * whose cell text is vertical are created rotated and kept aside. After a document regeneration a
 * second pass moves each of them, using its Width, to the spot its alignment calls for.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.Extentions.Utilities;

using ObveVex.Revit.ExcelReader.Servises;

using ObveVex.ElementExtentions;

using Ac.Mui;
using ObveVex.Utilities;

using ObveVex.Common.ValueProviders.Interfaces;


namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class ExcelTextNotesWithTextRewrapProvider :
     ObveVex.Common.ValueProviders.Interfaces.IValueProvider<TableDrawSettings, List<Element>>
    {
     
        /// <summary>
        /// Supplies the Revit document that notes are created in, and the regeneration that the
        /// vertical-text pass needs.
        /// </summary>
        DocumentContainer _docH;

        IValueProvider<double, double> _lenghtConverter;
        IValueProvider<double, double> _heightConverter;
        /// <summary>
        /// Gives the padding, in the same feet units as the cell geometry, between a cell edge and
        /// left- or right-aligned horizontal text.
        /// </summary>
        IValueProvider<FontStyleExcel, double> _fontPaddingProvider;
        /// <summary>
        /// Takes a cell together with the size info of its mapped font and returns the text
        /// actually written into the note.
        /// </summary>
        IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string> _textCorectionProvider;


        public XYZ _leftDir = new XYZ(1, 0, 0);
        /// <summary>
        /// Points down the sheet: rows run toward negative Y, so moving a note "down" means adding
        /// a multiple of this vector.
        /// </summary>
        public XYZ _topDir = new XYZ(0, -1, 0);


        public ExcelTextNotesWithTextRewrapProvider(
            DocumentContainer docH,
            IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string> textCorectionProvider,
            IValueProvider<double, double> lenghtConverter,
            IValueProvider<double, double> heightConverter,
            IValueProvider<FontStyleExcel, double> fontPaddingProvider)
        {
            _docH= docH;
            _textCorectionProvider= textCorectionProvider;
            _lenghtConverter= lenghtConverter;
            _heightConverter= heightConverter;
            _fontPaddingProvider = fontPaddingProvider;
        }

        /// <summary>
        /// Returns every created note, or null if the user stops the progress dialog. Notes already
        /// created are not removed in that case. Any exception is rethrown after the progress text
        /// is cleared.
        /// </summary>
        public List<Element> Provide(TableDrawSettings tableDrawSettings)
        {
            try
            {
                ESheetInfo sheetInfo = tableDrawSettings.SheetInfo;
                StylesMappingInfo mapper = tableDrawSettings.StylesMapping;
                View revitView = tableDrawSettings.V.V;

                List<Element> elements = new();

                // Total ticks are rows times the cell count of the first row, so this assumes
                // every row has the same number of cells. An empty Data throws here, and the
                // catch passes that on.
                int totalProgressBarValue = sheetInfo.Data.Count() * sheetInfo.Data.ElementAt(0).Cells.Count();
                ProgressUtilities.InitCounter(totalProgressBarValue, false);
                int currentProgressValue = 1;


                List<Tuple<ECell, TextNote, E2RFontRevitSizeInfo>> verticalTextNotes = new();


                foreach (ERow rowSheetInfo in sheetInfo.Data)
                {
                    foreach (ECell cell in rowSheetInfo.Cells)
                    {
                        ProgressUtilities.SetComment($"{Localization.GetString("messageDrawingTextNotes")}, {currentProgressValue}/{totalProgressBarValue}", false);
                        ProgressUtilities.IncrementProgressCounter(false);
                        currentProgressValue++;

                        // Blank or whitespace-only cells produce no note, but they were already
                        // counted in the progress ticks above.
                        if (!string.IsNullOrWhiteSpace(cell.Cell.Text))
                        {
                            // Only the first cell of a merged range is drawn, so a merged block
                            // yields a single note instead of one per covered cell.
                            if (!cell.Cell.Merge || cell.Cell.IsFirstInMergeRange())
                            {
                                // The cancel check runs only for cells that would create a note.
                                // After a cancel, the notes already made are left in the document
                                // and the list is dropped.
                                if (ProgressUtilities.WasTerminatedByUser())
                                    return null;

                                // Find returns null when no mapping has this caption; the
                                // null-conditional check below then skips the cell, just as it
                                // skips a mapping with no note type.
                                Tuple<FontStyleExcel, E2RFont> e2RStyle = mapper.FontsMapping.
                                    Find(x => x.Item1.FontCaption == cell.Cell.FontStyle().FontCaption);

                                //skipping cells with empty fonts
                                if (e2RStyle?.Item2.FontElement == null)
                                {
                                    continue;
                                }

                                string correctText = _textCorectionProvider.Provide(
                                    Tuple.Create(cell, e2RStyle.Item2.RevitSizeInfo));


                                TextNoteType textNoteType = e2RStyle.Item2.FontElement;
                                // The anchor comes from the unrotated layout; vertical notes are
                                // moved again in the second pass.
                                XYZ lc = CalculateLp(cell, e2RStyle.Item2.RevitSizeInfo);
                                TextNoteOptions opts = CalculateTextNoteOptions(cell, textNoteType);
                                TextNote textNote = TextNote.Create(_docH.Doc, revitView.Id, lc, correctText, opts);

                                // Vertical notes are remembered with their cell and size info,
                                // because the second pass needs the cell geometry and line height
                                // again.
                                if (cell.Cell.IsVerticalText())
                                    verticalTextNotes.Add(Tuple.Create(cell, textNote, e2RStyle.Item2.RevitSizeInfo));

                                elements.Add(textNote);
                            }
                        }
                    }
                }


                // The regeneration and the second pass only happen when at least one vertical note
                // exists.
                if (!CollectionUtils.IsNullOrEmptyIList(verticalTextNotes))
                {
                    ProgressUtilities.ProgressMargue();
                    ProgressUtilities.SetComment($"{Localization.GetString("messageRegeneratingDocument")}", false);
                    // The regeneration comes before the loop because the repositioning below reads
                    // textNote.Width of the freshly created notes.
                    _docH.RegenerateDocument();

                    int totalProgressBarValue1 = verticalTextNotes.Count();
                    int currentProgressValue1 = 1;
                    // The counter is re-initialised so the progress bar restarts at zero for the
                    // correction pass.
                    ProgressUtilities.InitCounter(totalProgressBarValue1, false);

                    foreach (Tuple<ECell, TextNote, E2RFontRevitSizeInfo> tuple in verticalTextNotes)
                    {
                        ProgressUtilities.SetComment($"{Localization.GetString("messageCorrectingVerticalTestPosition")}, {currentProgressValue1}/{totalProgressBarValue1}", false);
                        ProgressUtilities.IncrementProgressCounter(false);
                        currentProgressValue1++;
                        CorrectVerticalTextPossition(tuple.Item1, tuple.Item2, tuple.Item3);
                    }
                }

                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("", false);
                return elements;
            }
            catch
            {
                // The caller reports the error; the notes made so far stay for its transaction.
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("", false);
                throw;
            }
        }


        /// <summary>
        /// Y decreases going down the sheet, so heights are subtracted from the top-left point LTP.
        /// Example: LTP (10, 5), cell 2 wide and 1 high, centred both ways, OneLineH 0.1, 3 lines:
        /// x = 10 + 1 = 11 and y = 5 - 0.5 + 0.15 = 4.65. The anchor sits half the text block above
        /// the cell's middle.
        /// </summary>
        private XYZ CalculateLp(ECell eCell, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            double x = eCell.LTP.X;
            double y = eCell.LTP.Y;

            // A negative indent level is treated as zero, so it can never push the text outside
            // the cell edge.
            int indent = eCell.Cell.Style.Indent < 0 ? 0 : eCell.Cell.Style.Indent;

            switch (eCell.Cell.HAllign())
            {
                case ExcelHorizontalAlignment.CenterContinuous:
                case ExcelHorizontalAlignment.Center:
                case ExcelHorizontalAlignment.Fill:
                case ExcelHorizontalAlignment.Distributed:
                case ExcelHorizontalAlignment.Justify:

                    x += eCell.EntireCellWidthInFt / 2;
                    break;


                case ExcelHorizontalAlignment.Right:
                    // Right-aligned horizontal text sits inside the right edge by the font padding
                    // and the indent. Vertical text gets only the bare right edge, since the
                    // second pass sets its position.
                    if (!eCell.Cell.IsVerticalText())
                        x += eCell.EntireCellWidthInFt
                            - _fontPaddingProvider.Provide(eCell.Cell.FontStyle())
                            - ExcelSizeConverter.CoefficientsConstants.indent * indent;
                    else
                        x += eCell.EntireCellWidthInFt;
                    break;

                default:
                case ExcelHorizontalAlignment.General:
                case ExcelHorizontalAlignment.Left:
                    // Left or General alignment on vertical text leaves x at the cell's left edge;
                    // padding and indent only apply to horizontal text.
                    if (!eCell.Cell.IsVerticalText())
                        x += ExcelSizeConverter.CoefficientsConstants.indent * indent
                        + _fontPaddingProvider.Provide(eCell.Cell.FontStyle());
                    break;
            }


            // The height is negated once, so the cases below can add it to move down the sheet.
            double entireCellHeightIfFt = eCell.EntireCellHeightIfFt * -1;

            switch (eCell.Cell.VAllign())
            {
                case ExcelVerticalAlignment.Center:
                case ExcelVerticalAlignment.Distributed:
                case ExcelVerticalAlignment.Justify:
                    y += entireCellHeightIfFt / 2;
                    y += revitFontSizeInfo.OneLineH * eCell.TextLinesCount / 2;
                    break;

                case ExcelVerticalAlignment.Bottom:
                    y += entireCellHeightIfFt;
                    // Bottom alignment moves to the bottom edge and then back up by the full text
                    // block height. Example: top 5, height 1, 3 lines of 0.1 gives y = 5 - 1 + 0.3
                    // = 4.3.
                    y += revitFontSizeInfo.OneLineH * eCell.TextLinesCount;
                    break;

                default:
                case ExcelVerticalAlignment.Top:
                    break;
            }

            return new XYZ(x, y, 0);
        }

        /// <summary>
        ///  Create and fill TextNoteOptions
        /// </summary>
        private TextNoteOptions CalculateTextNoteOptions(ECell eCell, TextNoteType textNoteType)
        {
            TextNoteOptions opt = new(textNoteType.Id)
            {
                HorizontalAlignment = CalculateHorizontalAligment(eCell)
            };

            if (eCell.Cell.IsVerticalText())
            {
                // A quarter turn (π/2 radians) makes the note read upward. Its lines then stack
                // along X, and its Width runs along Y.
                opt.Rotation = Math.PI / 2;
                opt.KeepRotatedTextReadable = true;
            }

            return opt;
        }

        /// <summary>
        /// Uses the same alignment groups as CalculateLp, so the note's own text alignment matches
        /// the point it was anchored to.
        /// </summary>
        private HorizontalTextAlignment CalculateHorizontalAligment(ECell eCell)
        {
            switch (eCell.Cell.HAllign())
            {
                case ExcelHorizontalAlignment.CenterContinuous:
                case ExcelHorizontalAlignment.Center:
                case ExcelHorizontalAlignment.Fill:
                case ExcelHorizontalAlignment.Distributed:
                case ExcelHorizontalAlignment.Justify:
                    return HorizontalTextAlignment.Center;

                case ExcelHorizontalAlignment.Right:
                    return HorizontalTextAlignment.Right;

                default:
                case ExcelHorizontalAlignment.General:
                case ExcelHorizontalAlignment.Left:
                    return HorizontalTextAlignment.Left;
            }
        }

        /// <summary>
        /// Chooses the recalculation by the cell's vertical alignment. The result replaces the
        /// note's coordinate, which moves the already created note.
        /// </summary>
        private void CorrectVerticalTextPossition(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ newlp = null;

            switch (c.VAllign)
            {
                case ExcelVerticalAlignment.Center:
                case ExcelVerticalAlignment.Distributed:
                case ExcelVerticalAlignment.Justify:
                    newlp = RecalcualteForCenter(c, textNote, revitFontSizeInfo);
                    break;

                case ExcelVerticalAlignment.Bottom:
                    newlp = RecalcualteForBottom(c, textNote, revitFontSizeInfo);
                    break;

                default:
                case ExcelVerticalAlignment.Top:
                    newlp = RecalcualteForTop(c, textNote, revitFontSizeInfo);
                    break;
            }

            if (newlp != null)
                textNote.Coord = newlp;
        }

        /// <summary>
        /// For centred text, x is the cell middle minus half the stacked lines. Example: LTP.X 10,
        /// width 2, OneLineH 0.1, 3 lines gives 11 - 0.15 = 10.85. The y keeps the current anchor
        /// and moves down by half the note's Width.
        /// </summary>
        private XYZ RecalcualteForTop(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lc = textNote.Coord;
            double x;
            double y = 0;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.CenterContinuous:
                case ExcelHorizontalAlignment.Center:
                case ExcelHorizontalAlignment.Fill:
                case ExcelHorizontalAlignment.Distributed:
                case ExcelHorizontalAlignment.Justify:
                    x = c.LTP.X + c.EntireCellWidthInFt / 2 - revitFontSizeInfo.OneLineH * c.TextLinesCount / 2;
                    y = lc.Y - (textNote.Width / 2);
                    return new XYZ(x, y, 0);

                case ExcelHorizontalAlignment.Right:
                    x = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;
                    y = c.LTP.Y;
                    return new XYZ(x, y, 0);

                default:
                case ExcelHorizontalAlignment.General:
                case ExcelHorizontalAlignment.Left:
                    // Left or General: moves the note straight down by its Width, the length of
                    // the rotated text along Y.
                    return lc + _topDir * textNote.Width;
            }
        }

        /// <summary>
        /// Centres the rotated text on the cell's middle row at c.LTP.Y - height/2. For Right
        /// alignment, y is half the Width above that middle. For Left alignment, y is half the
        /// Width below it, and the original x is kept.
        /// </summary>
        private XYZ RecalcualteForCenter(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lc = textNote.Coord;
            double x;
            double y;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.CenterContinuous:
                case ExcelHorizontalAlignment.Center:
                case ExcelHorizontalAlignment.Fill:
                case ExcelHorizontalAlignment.Distributed:
                case ExcelHorizontalAlignment.Justify:
                    x = c.LTP.X + c.EntireCellWidthInFt / 2 - revitFontSizeInfo.OneLineH * c.TextLinesCount / 2;
                    y = c.LTP.Y - c.EntireCellHeightIfFt / 2;
                    return new XYZ(x, y, 0);

                case ExcelHorizontalAlignment.Right:
                    x = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;
                    y = (c.LTP.Y - c.EntireCellHeightIfFt / 2) + textNote.Width / 2;
                    return new XYZ(x, y, 0);

                default:
                case ExcelHorizontalAlignment.General:
                case ExcelHorizontalAlignment.Left:
                    return new XYZ(lc.X, c.LTP.Y - c.EntireCellHeightIfFt / 2 - textNote.Width / 2, 0);
            }
        }

        /// <summary>
        /// The Y values start from the cell's bottom edge at c.LTP.Y - height. Centred text then
        /// adds half the Width and Right adds the whole Width. Left keeps the original x and uses
        /// the bottom edge itself.
        /// </summary>
        private XYZ RecalcualteForBottom(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lc = textNote.Coord;
            double x;
            double y;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.CenterContinuous:
                case ExcelHorizontalAlignment.Center:
                case ExcelHorizontalAlignment.Fill:
                case ExcelHorizontalAlignment.Distributed:
                case ExcelHorizontalAlignment.Justify:
                    x = c.LTP.X + c.EntireCellWidthInFt / 2 - revitFontSizeInfo.OneLineH * c.TextLinesCount / 2;
                    y = c.LTP.Y - c.EntireCellHeightIfFt + textNote.Width / 2;
                    return new XYZ(x, y, 0);

                case ExcelHorizontalAlignment.Right:
                    x = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;
                    y = c.LTP.Y - c.EntireCellHeightIfFt + textNote.Width;
                    return new XYZ(x, y, 0);

                default:
                case ExcelHorizontalAlignment.General:
                case ExcelHorizontalAlignment.Left:
                    return new XYZ(lc.X, c.LTP.Y - c.EntireCellHeightIfFt, 0);
            }
        }
    }
}
