/*
 * Creates one Revit TextNote per non-empty cell of a parsed Excel sheet and places it so that its
 * position and alignment follow the cell's horizontal and vertical alignment, indent, wrap and
 * rotated-text settings. Provide works in three passes. The first pass creates the notes, sets a
 * width on wrapped ones, and queues wrapped and vertical notes for later. The second pass
 * regenerates the document, measures each wrapped note's bounding box to count its lines, and
 * moves it. The third pass regenerates again and repositions rotated notes through the
 * RecalcualteFor* methods. Progress text is reported throughout, and the user can cancel during
 * the first pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using ObveVex.Geometry;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Servises;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Utilities;
using Autodesk.Revit.DB;
using Ac.Mui;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class ExcelTextNotesWithWidthProvider : IValueProvider<TableDrawSettings, List<Element>>
    {
        #region Поля

        /// <summary>
        /// Supplies the Revit document that receives the notes, and the RegenerateDocument call
        /// that both correction passes need before they read geometry back.
        /// </summary>
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtConverter;
        private IValueProvider<double, double> _heightConverter;
        /// <summary>
        /// Returns a padding length for a font style. It is used as the horizontal inset from cell
        /// edges, as the amount taken off wrapped widths, and, scaled by 0.75, as the vertical
        /// inset of rotated text.
        /// </summary>
        private IValueProvider<FontStyleExcel , double> _fontPaddingProvider;
        private IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string> _textCorectionProvider;
        public XYZ _leftDir = new XYZ(1, 0, 0);
        /// <summary>
        /// Points toward negative Y, so adding a positive multiple of it moves a point down the
        /// cell. RecalcualteForTop uses it for Left and General text.
        /// </summary>
        public XYZ _topDir = new XYZ(0, -1, 0);

        #endregion

        /// <summary>
        /// Stores the given dependencies as they are, with no checks. Only the document container
        /// and the font padding provider are read by the methods below.
        /// </summary>
        public ExcelTextNotesWithWidthProvider(
            DocumentContainer docH, 
            IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string> textCorectionProvider,
            IValueProvider<double, double> lenghtConverter,
            IValueProvider<double, double> heightConverter,
            IValueProvider<FontStyleExcel, double> fontPaddingProvider)
        {
            _docH = docH;
            _textCorectionProvider = textCorectionProvider;
            _lenghtConverter = lenghtConverter;
            _heightConverter = heightConverter;
            _fontPaddingProvider = fontPaddingProvider;
        }

        /// <summary>
        /// Returns the created notes. It returns null if the user cancels during the first pass,
        /// and the notes created before the cancel are not included. The cancel check comes after
        /// the skip tests, so a cancel is only noticed on a cell that would produce a note.
        /// </summary>
        public List<Element> Provide(TableDrawSettings tableDrawSettings)
        {
            try
            {
                var sheetInfo = tableDrawSettings.SheetInfo;
                var stylesMapping = tableDrawSettings.StylesMapping;
                var V = tableDrawSettings.V.V;

                var createdElements = new List<Element>();

                // The total assumes every row has as many cells as the first row. An empty Data
                // collection makes ElementAt(0) throw, and the outer catch passes that on.
                int allCount = sheetInfo.Data.Count() * sheetInfo.Data.ElementAt(0).Cells.Count();
                ProgressUtilities.InitCounter(allCount);

                // Starts at 1 so the first progress message reads 1/N. Skipped cells still advance
                // the counter, so the count reaches allCount.
                int counter = 1;
                

                // Holds the cell, its note and its font size info for the second pass, which needs
                // all three to count lines and recompute the anchor.
                var wrapTextElements = new List<Tuple<ECell, TextNote, E2RFontRevitSizeInfo>>();
                // Collects rotated notes for the last pass. Non-wrapped ones are added in the
                // first pass and wrapped ones in the second, after their line count is known, so
                // each vertical note is queued once.
                var verticalTextElements = new List<Tuple<ECell, TextNote, E2RFontRevitSizeInfo>>();

                foreach (var eRow in sheetInfo.Data)
                {
                    foreach (var eCell in eRow.Cells)
                    {
                        ProgressUtilities.SetComment($"{Localization.GetString("messageDrawingTextNotes")}, {counter}/{allCount}");
                        ProgressUtilities.IncrementProgressCounter();
                        counter++;

                        // Whitespace-only cells still count toward progress but produce no note.
                        if (string.IsNullOrWhiteSpace(eCell.Cell.Text))
                        {
                            continue;
                        }

                        // A merged range is drawn once, from its first cell; the other cells of
                        // the range are skipped.
                        if (eCell.Cell.Merge
                            && !eCell.Cell.IsFirstInMergeRange())
                        {
                            continue;
                        }

                        if (ProgressUtilities.WasTerminatedByUser())
                        {
                            return null;
                        }

                        // Matches the cell's font to a mapping by FontCaption, and List.Find keeps
                        // the first match. If there is no mapping or the mapping has no
                        // FontElement, the cell gets no note and no error is raised.
                        var fontMapping = stylesMapping.FontsMapping.Find(x => x.Item1.FontCaption == eCell.Cell.FontStyle().FontCaption);
                        if (fontMapping?.Item2.FontElement == null)
                        {
                            continue;
                        }

                        var textNoteType = fontMapping.Item2.FontElement;
                        // This first anchor uses whatever TextLinesCount the cell already holds.
                        // Wrapped notes are re-anchored in the second pass once their real line
                        // count is measured.
                        var lp = CalculateLp(eCell, fontMapping.Item2.RevitSizeInfo);

                        var textNOteOptions = CalculateTextNoteOptions(eCell, textNoteType);
                        var textNote = TextNote.Create(_docH.Doc, V.Id, lp, eCell.Text, textNOteOptions);

                        // A wrapped note is limited to the cell size minus padding. For example, a
                        // horizontal cell 0.1 ft wide with a padding of 0.005 (doubled) gets a
                        // width of 0.09 ft, and the text then wraps inside it.
                        if (eCell.Cell.Wrap())
                        {
                            // Rotated text runs along the cell's height, so the height bounds the
                            // width. CalculatePadding also leaves this padding single.
                            if (eCell.Cell.IsVerticalText())
                            {
                                textNote.Width = eCell.EntireCellHeightIfFt - CalculatePadding(eCell, fontMapping.Item2.RevitSizeInfo);
                            }
                            else
                            {
                                textNote.Width = eCell.EntireCellWidthInFt - CalculatePadding(eCell, fontMapping.Item2.RevitSizeInfo);
                            }

                            wrapTextElements.Add(Tuple.Create(eCell, textNote, fontMapping.Item2.RevitSizeInfo));
                        }

                        // Wrapped vertical notes are left out here because the second pass queues
                        // them after their line count is fixed.
                        if (eCell.Cell.IsVerticalText() && !eCell.Cell.Wrap())
                        {
                            verticalTextElements.Add(Tuple.Create(eCell, textNote, fontMapping.Item2.RevitSizeInfo));
                        }

                        createdElements.Add(textNote);
                    }
                }


                #region Исправление параметров TextNote для слов с переносом(wrap)

                // Runs only when at least one wrapped note exists. Regeneration comes first so
                // that the bounding boxes reflect the widths just set.
                if (!CollectionUtils.IsNullOrEmptyIList(wrapTextElements))
                {
                    ProgressUtilities.ProgressMargue();
                    ProgressUtilities.SetComment(Localization.GetString("messageRegeneratingDocument"));
                    _docH.RegenerateDocument();

                    int allCountCorect = wrapTextElements.Count;
                    int counterCorect = 1;
                    ProgressUtilities.InitCounter(allCountCorect);

                    foreach (var wrapTextElement in wrapTextElements)
                    {
                        ProgressUtilities.SetComment($"{Localization.GetString("messageCorrectingTextPositions")}, {counterCorect}/{allCountCorect}");
                        ProgressUtilities.IncrementProgressCounter();
                        counterCorect++;

                        var boundingBox = wrapTextElement.Item2.GetBoundingBox(V);
                        // Measures the text block across the lines: the Y extent for horizontal
                        // text, and the X extent for rotated text (see the next branch).
                        double textBlockHeight = boundingBox.Min.DistanceTo(new XYZ(boundingBox.Min.X, boundingBox.Max.Y, 0));

                        if (wrapTextElement.Item1.Cell.IsVerticalText())
                        {
                            textBlockHeight = boundingBox.Min.DistanceTo(new XYZ(boundingBox.Max.X, boundingBox.Min.Y, 0));
                        }

                        // Removes twice the type's leader offset, read through
                        // LeaderOffsetSheet2x, so that only the line stack is divided into lines.
                        textBlockHeight -= wrapTextElement.Item2.TextNoteType.LeaderOffsetSheet2x();

                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even neighbour. For example, 0.031 / 0.01 = 3.1 gives 3 lines, which
                        // CalculateLp and the vertical recalculation then use.
                        wrapTextElement.Item1.TextLinesCount = Convert.ToInt32(textBlockHeight / wrapTextElement.Item3.OneLineH);
                        var lPNew = CalculateLp(wrapTextElement.Item1, wrapTextElement.Item3);

                        // Moves the note to the anchor recomputed with the measured line count, so
                        // that centred and bottom text is offset by its real height.
                        wrapTextElement.Item2.Coord = lPNew;

                        if (wrapTextElement.Item1.Cell.IsVerticalText())
                        {
                            verticalTextElements.Add(Tuple.Create(wrapTextElement.Item1, wrapTextElement.Item2, wrapTextElement.Item3));
                        }
                    }
                }

                #endregion


                #region Исправление положения Текста для вертикальных

                // Regenerates again because the second pass changed coordinates, and the vertical
                // recalculation reads the current Coord and Width of each note.
                if (!CollectionUtils.IsNullOrEmptyIList(verticalTextElements))
                {
                    ProgressUtilities.ProgressMargue();
                    ProgressUtilities.SetComment(Localization.GetString("messageRegeneratingDocument"));
                    _docH.RegenerateDocument();

                    int allCountVertical = verticalTextElements.Count;
                    int counterVetical = 1;
                    ProgressUtilities.InitCounter(allCountVertical);

                    foreach (var verticalTextElement in verticalTextElements)
                    {
                        ProgressUtilities.SetComment($"{Localization.GetString("messageCorrectingVerticalTestPosition")}, {counterVetical}/{allCountVertical}");
                        ProgressUtilities.IncrementProgressCounter();
                        counterVetical++;

                        // Each queued note is moved to the position that its cell's vertical and
                        // horizontal alignment call for.
                        CorrectVerticalTextPossition(verticalTextElement.Item1, verticalTextElement.Item2, verticalTextElement.Item3);
                    }
                }

                #endregion

                // Clears the progress texts so that no stale message remains after a successful
                // run.
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("");

                return createdElements;
            }
            catch
            {
                // The caller reports the error; the notes made so far stay for its transaction.
                ProgressUtilities.SetStatus("");
                ProgressUtilities.SetComment("");
                throw;
            }
        }

        /// <summary>
        /// Every alignment branch gives the same result: the font padding, doubled for horizontal
        /// text to cover both sides and left single for rotated text. For example, a padding of
        /// 0.005 gives 0.01 horizontally and 0.005 vertically.
        /// </summary>
        private double CalculatePadding(ECell eCell, E2RFontRevitSizeInfo revitSizeInfo)
        {
            double padding = 0;

            switch (eCell.Cell.HAllign())
            {
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:
                    padding = _fontPaddingProvider.Provide(eCell.Cell.FontStyle());

                    if (!eCell.Cell.IsVerticalText())
                    {
                        padding *= 2;
                    }
                    break;

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                    padding = _fontPaddingProvider.Provide(eCell.Cell.FontStyle());

                    if (!eCell.Cell.IsVerticalText())
                    {
                        padding *= 2;
                    }
                    break;

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                default:
                    padding = _fontPaddingProvider.Provide(eCell.Cell.FontStyle());

                    if (!eCell.Cell.IsVerticalText())
                    {
                        padding *= 2;
                    }

                    break;
            }

            return padding;
        }

        /// <summary>
        /// Builds the insertion point from eCell.LTP, with Y falling toward the bottom of the cell.
        /// X follows the horizontal alignment and Y follows the vertical alignment, measured
        /// against the cell size and the text block height, which is OneLineH times TextLinesCount.
        /// </summary>
        private XYZ CalculateLp(ECell eCell, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            var lpX = eCell.LTP.X;
            var lpY = eCell.LTP.Y;
            // A negative indent is treated as zero, so an indent never moves the text outward.
            var indent = eCell.Cell.Style.Indent < 0 ? 0 : eCell.Cell.Style.Indent;

            switch (eCell.Cell.HAllign())
            {
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:
                    lpX += eCell.EntireCellWidthInFt / 2;
                    break;

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:
                    if (!eCell.Cell.IsVerticalText())
                    {
                        // Right is anchored at the right edge, less padding and indent.
                        lpX += eCell.EntireCellWidthInFt - _fontPaddingProvider.Provide(eCell.Cell.FontStyle()) - ExcelSizeConverter.CoefficientsConstants.indent * indent;
                    }
                    else
                    {
                        // Rotated Right text is anchored at the bare right edge. RecalcualteFor*
                        // later sets its X from the line stack thickness.
                        lpX += eCell.EntireCellWidthInFt;
                    }
                    break;

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                default:
                    // Rotated Left and General text keeps LTP.X unchanged here. Only horizontal
                    // text gets the indent and the padding.
                    if (!eCell.Cell.IsVerticalText())
                    {
                        lpX += ExcelSizeConverter.CoefficientsConstants.indent * indent + _fontPaddingProvider.Provide(eCell.Cell.FontStyle());
                    }
                    break;
            }

            // Negative so that adding it moves Y down from the top edge.
            var lpHeight = eCell.EntireCellHeightIfFt * -1;

            switch (eCell.Cell.VAllign())
            {
                case ExcelVerticalAlignment.ExcelVerticalAlignmentGeneral:
                case ExcelVerticalAlignment.ExcelVerticalAlignmentCenter:
                case ExcelVerticalAlignment.ExcelVerticalAlignmentJustify:
                    // Goes to mid-height, then lifts by half of the text block. For example, LTP.Y
                    // 10, height 0.3, OneLineH 0.05 and 2 lines give 10 - 0.15 + 0.05 = 9.9.
                    lpY += lpHeight / 2;
                    lpY += revitFontSizeInfo.OneLineH * eCell.TextLinesCount/2;
                    break;
                case ExcelVerticalAlignment.ExcelVerticalAlignmentBottom:
                    // Goes to the bottom edge, then lifts by the whole text block. With the same
                    // numbers this gives 10 - 0.3 + 0.1 = 9.8.
                    lpY += lpHeight;
                    lpY += revitFontSizeInfo.OneLineH*eCell.TextLinesCount;
                    break;
                // Top leaves the point at the top of the cell.
                case ExcelVerticalAlignment.ExcelVerticalAlignmentTop:
                    // There is no default branch, so any vertical alignment not listed also leaves
                    // Y at the top.
                    break;
            }

            return new XYZ(lpX, lpY, 0);
        }

        /// <summary>
        /// Sets the note type and horizontal alignment. Rotated cells are turned by π/2 (a quarter
        /// turn) and kept readable.
        /// </summary>
        private TextNoteOptions CalculateTextNoteOptions(ECell eCell, TextNoteType textNoteType)
        {
            var textNOteOptions = new TextNoteOptions(textNoteType.Id)
            {
                HorizontalAlignment = CalculateHorizontalAligment(eCell)
            };
            
            if (eCell.Cell.IsVerticalText())
            {
                textNOteOptions.Rotation = (Math.PI / 2);
                textNOteOptions.KeepRotatedTextReadable = true;
            }

            return textNOteOptions;
        }

        /// <summary>
        /// Picks the note's own horizontal alignment. For rotated wrapped text it is taken from
        /// eCell.VAllign, and otherwise from the cell's horizontal alignment.
        /// </summary>
        private HorizontalTextAlignment CalculateHorizontalAligment(ECell eCell)
        {
            HorizontalTextAlignment horizontalTextAlignment = HorizontalTextAlignment.Left;

            //Если вертикальный текст и Wrap, то учитываем что разворачивается на 90 градусов
            if (eCell.Cell.IsVerticalText() && eCell.Cell.Wrap())
            {
                // Centred vertical alignments map to Center, Bottom maps to Left, and Top or any
                // other value maps to Right.
                switch (eCell.VAllign)
                {
                    case ExcelVerticalAlignment.ExcelVerticalAlignmentGeneral:
                    case ExcelVerticalAlignment.ExcelVerticalAlignmentCenter:
                    case ExcelVerticalAlignment.ExcelVerticalAlignmentJustify:
                        horizontalTextAlignment = HorizontalTextAlignment.Center;
                        break;

                    case ExcelVerticalAlignment.ExcelVerticalAlignmentBottom:
                        horizontalTextAlignment = HorizontalTextAlignment.Left;
                        break;

                    case ExcelVerticalAlignment.ExcelVerticalAlignmentTop:
                    default:
                        horizontalTextAlignment = HorizontalTextAlignment.Right;
                        break;
                }
            }
            else
            {
                //Иначе стандартное поведение
                switch (eCell.Cell.HAllign())
                {
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:
                        horizontalTextAlignment = HorizontalTextAlignment.Center;
                        break;

                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:
                        horizontalTextAlignment = HorizontalTextAlignment.Right;
                        break;

                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                    case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                    default:
                        horizontalTextAlignment = HorizontalTextAlignment.Left;
                        break;
                }
            }

            return horizontalTextAlignment;
        }
        
        /// <summary>
        /// Called only from the third pass, after regeneration, so the Coord and Width it reads are
        /// current. Every branch returns a point, so the note is always moved.
        /// </summary>
        private void CorrectVerticalTextPossition(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            //На сколько надо будет переместить TextNote
            XYZ lpNew = null;

            switch (c.VAllign)
            {
                case ExcelVerticalAlignment.ExcelVerticalAlignmentGeneral:
                case ExcelVerticalAlignment.ExcelVerticalAlignmentCenter:
                case ExcelVerticalAlignment.ExcelVerticalAlignmentJustify:
                    lpNew = RecalcualteForCenter(c, textNote, revitFontSizeInfo);
                    break;

                case ExcelVerticalAlignment.ExcelVerticalAlignmentBottom:
                    lpNew = RecalcualteForBottom(c, textNote, revitFontSizeInfo);
                    break;

                // Top and any unknown value get top placement.
                case ExcelVerticalAlignment.ExcelVerticalAlignmentTop:
                default:
                    lpNew = RecalcualteForTop(c, textNote, revitFontSizeInfo);
                    break;
            }

            if (lpNew != null)
            {
                textNote.Coord = lpNew;
            }
        }

        /// <summary>
        /// Places rotated text at the top of its cell. addHeightDueToLetters, three quarters of the
        /// font padding, keeps the text below the top edge. For example, a padding of 0.004 gives
        /// 0.003.
        /// </summary>
        private XYZ RecalcualteForTop(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lp = textNote.Coord;

            var lpNewY = 0.0;

            var addHeightDueToLetters = _fontPaddingProvider.Provide(c.Cell.FontStyle()) * 0.75;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:

                    // Centres the stack of rotated lines across the cell width. For example, a
                    // width of 0.2, OneLineH of 0.04 and 2 lines give LTP.X + 0.1 - 0.04 = LTP.X +
                    // 0.06.
                    var lpNewX = c.LTP.X + c.EntireCellWidthInFt / 2 - revitFontSizeInfo.OneLineH * c.TextLinesCount / 2;

                    if (c.Cell.Wrap())
                    {
                        // The wrapped note was already anchored in the second pass, so it moves
                        // down only by the inset.
                        lpNewY = lp.Y - addHeightDueToLetters;
                    }
                    else
                    {
                        // A non-wrapped note is lowered by half its Width as well as by the inset.
                        lpNewY = lp.Y - textNote.Width / 2 - addHeightDueToLetters;
                    }

                    return new XYZ(lpNewX, lpNewY, 0);

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:
                    // Right keeps the stack flush against the right cell edge, shifted left by its
                    // full thickness.
                    var l_lpNewX = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;
                    // Y is taken from the cell top (LTP.Y) rather than from the note's current
                    // position.
                    lpNewY = c.LTP.Y - addHeightDueToLetters;

                    return new XYZ(l_lpNewX, lpNewY, 0);

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                default:
                    // X stays at the current Coord. Moving along _topDir lowers the note by the
                    // inset, and for non-wrapped text also by its Width; for example, a Width of
                    // 0.5 and an inset of 0.003 give a drop of 0.503.
                    if (c.Cell.Wrap())
                    {
                        return lp + _topDir * addHeightDueToLetters;
                    }

                    return lp + _topDir * (textNote.Width + addHeightDueToLetters);
            }
        }

        /// <summary>
        /// Places rotated text at mid-height of its cell. Unlike Top and Bottom, it applies no font
        /// inset.
        /// </summary>
        private XYZ RecalcualteForCenter(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lp = textNote.Coord;
            var lpNewY = 0.0;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:

                    // Uses the same line stack centring across the width as the Top case.
                    var lpNewX = c.LTP.X + c.EntireCellWidthInFt / 2 - (revitFontSizeInfo.OneLineH * c.TextLinesCount) / 2;
                    lpNewY = c.LTP.Y - c.EntireCellHeightIfFt / 2;

                    return new XYZ(lpNewX, lpNewY, 0);

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:

                    // The line stack sits against the right edge, as in the Top case. Non-wrapped
                    // text is then raised by half its Width from mid-height.
                    var l_lpNewX = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;

                    if (c.Cell.Wrap())
                    {
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt / 2;
                    }
                    else
                    {
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt / 2 + textNote.Width / 2;
                    }

                    return new XYZ(l_lpNewX, lpNewY, 0);

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                default:

                    // Left and General text keep the X of the current Coord. Only Y is reset to
                    // mid-height.
                    if (c.Cell.Wrap())
                    {
                        return new XYZ(lp.X, c.LTP.Y - c.EntireCellHeightIfFt / 2, 0);
                    }
                    else
                    {
                        // Here the half width is subtracted, the opposite sign of the Right branch,
                        // because these alignments anchor the note at its other end.
                        return new XYZ(lp.X, c.LTP.Y - c.EntireCellHeightIfFt / 2 - textNote.Width / 2, 0);
                    }
            }            
        }

        /// <summary>
        /// Places rotated text at the bottom of its cell. Every branch starts from LTP.Y minus the
        /// cell height plus the inset. For example, LTP.Y 10, height 0.3 and an inset of 0.003 give
        /// 9.703.
        /// </summary>
        private XYZ RecalcualteForBottom(ECell c, TextNote textNote, E2RFontRevitSizeInfo revitFontSizeInfo)
        {
            XYZ lp = textNote.Coord;
            var lpNewY = 0.0;

            var addHeightDueToLetters =  _fontPaddingProvider.Provide(c.Cell.FontStyle()) * 0.75;

            switch (c.HAllign)
            {
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentFill:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenterContinuous:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentJustify:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentDistributed:                    
                    // Centres the line stack across the width. Non-wrapped text is also lifted by
                    // half its Width.
                    var lpNewX = c.LTP.X + c.EntireCellWidthInFt / 2 - revitFontSizeInfo.OneLineH * c.TextLinesCount / 2;

                    if (c.Cell.Wrap())
                    {
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt + addHeightDueToLetters;
                    }
                    else
                    {
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt + textNote.Width / 2 + addHeightDueToLetters;
                    }

                    return new XYZ(lpNewX, lpNewY, 0);                    

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentRight:
                    // The right-edge X is computed as in the other Right branches.
                    var l_lpNewX = c.LTP.X + c.EntireCellWidthInFt - revitFontSizeInfo.OneLineH * c.TextLinesCount;
                    if (c.Cell.Wrap())
                    {
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt + addHeightDueToLetters;
                    }
                    else
                    {
                        // Non-wrapped Right text is lifted by its whole width so that its far end
                        // stays above the bottom edge.
                        lpNewY = c.LTP.Y - c.EntireCellHeightIfFt + textNote.Width + addHeightDueToLetters;
                    }

                    return new XYZ(l_lpNewX, lpNewY, 0);

                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentGeneral:
                case ExcelHorizontalAlignment.ExcelHorizontalAlignmentLeft:
                default:
                    // Left, General and unknown alignments ignore wrap and Width here. They keep
                    // the X of the current Coord and sit just above the bottom edge.
                    var l_lpNewY = c.LTP.Y - c.EntireCellHeightIfFt + addHeightDueToLetters;
                    return new XYZ(lp.X, l_lpNewY, 0);
            }
        }
    }
}
