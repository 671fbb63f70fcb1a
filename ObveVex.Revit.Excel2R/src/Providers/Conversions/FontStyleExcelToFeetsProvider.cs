/*
 * Turns an Excel font style into Revit text sizing: a text size in feet, the height of one text
 * line and a top padding. The size is first lowered by the height difference WPF measures between
 * the font and Arial. A temporary text note type and note are then created inside a
 * sub-transaction that is always rolled back, and the note's bounding box gives the line height.
 * Results are cached by FontId. If anything throws, a plain computed size without line height or
 * padding is returned instead.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;

using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Servises;
using ObveVex.ElementUtils;
using System.Windows.Media;
using System.Globalization;
using System.Windows;

namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    public class FontStyleExcelToFeetsProvider : IValueProvider<FontStyleExcel, E2RFontRevitSizeInfo>
    {
        private DocumentContainer _docH;
        /// <summary>
        /// This is a linear list searched by FontId. Entries are only ever added, so the first
        /// result for an id holds for the life of this provider.
        /// </summary>
        private List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>> _sizeCache = new List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>>();
        private IValueProvider<Document, Autodesk.Revit.DB.View> _newDraftingViewProvider;
        private IValueProvider<E2RFont, TextNoteType> _newTextNoteTypeProvider;

        public FontStyleExcelToFeetsProvider(DocumentContainer docH, IValueProvider<Document, Autodesk.Revit.DB.View> newDraftingViewProvider,
            IValueProvider<E2RFont, TextNoteType> newTextNoteTypeProvider)
        {
            _docH = docH;
            _newDraftingViewProvider = newDraftingViewProvider;
            _newTextNoteTypeProvider = newTextNoteTypeProvider;
        }
        public E2RFontRevitSizeInfo Provide(FontStyleExcel item)
        {
            try
            {
                // The cache matches on FontId alone, so two styles with the same id but different
                // sizes share whichever was measured first.
                var fromCache = _sizeCache.Find(x => x.Item1.FontId == item.FontId);
                if (fromCache != null)
                {
                    return fromCache.Item2;
                }
                var size = CalculateSizeInRegardOfArialFont(item);
                _sizeCache.Add(Tuple.Create(item, size));
                return size;
            }
            catch { }

            // This is reached only when measuring throws. The trailing × 25.4 / 304.8 equals
            // dividing by 12. OneLineH and TopPadding keep their defaults, and nothing is cached,
            // so the next call for this id tries the measurement again.
            return new E2RFontRevitSizeInfo() { RevitSize = (item.FontSize * 0.75 / ExcelSizeConverter.CoefficientsConstants.koefDPI) * 25.4 / 304.8 };
        }


        private E2RFontRevitSizeInfo CalculateSizeInRegardOfArialFont(FontStyleExcel item)
        {
            // The difference is never negative (it is 0 on failure), so this step can only lower
            // the size, never raise it.
            var indent = CalculateDifferenceInHeightByArial(item);
            double fontSize = ((item.FontSize - indent) * 0.75 / ExcelSizeConverter.CoefficientsConstants.koefDPI) * 25.4 / 304.8;

            // The sub-transaction lets the temporary view, type and note be discarded afterwards.
            // Starting it needs a transaction already open on the document.
            using (var tr = new SubTransaction(_docH.Doc))
            {
                tr.Start();

                try
                {
                    var view = _newDraftingViewProvider.Provide(_docH.Doc);
                    // A dash-free GUID names the type, so NewTextNoteTypeProvider finds no type
                    // with that name and must duplicate one carrying this size.
                    var type = _newTextNoteTypeProvider.Provide(new E2RFont { ExcelFontStyle = item, GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo { RevitSize = fontSize } });
                    var options = new TextNoteOptions() { HorizontalAlignment = HorizontalTextAlignment.Left, TypeId = type.Id };

                    var textNote = TextNote.Create(_docH.Doc, view.Id, new XYZ(0, 0.5, 0), "Wqw", options);
                    // Regeneration comes before reading the bounding box so that the box reflects
                    // the newly created note.
                    _docH.RegenerateDocument();
                    BoundingBoxXYZ bb = textNote.get_BoundingBox(view);

                    // Only the vertical span counts, because the second point shares Min.X. The
                    // value LeaderOffsetSheet2x returns for the type is then subtracted.
                    double textLineHeight = bb.Min.DistanceTo(new XYZ(bb.Min.X, bb.Max.Y, 0)) - type.LeaderOffsetSheet2x(); //минус отступ для lineMetric
                    // Half of the line height left above the glyph size. For example, a line of
                    // 0.01 and a size of 0.006 give 0.005 − 0.003 = 0.002 feet.
                    double textTopPadding = textLineHeight / 2 - fontSize / 2;
                    return new E2RFontRevitSizeInfo() { OneLineH = textLineHeight, RevitSize = fontSize, TopPadding = textTopPadding };
                }
                finally
                {
                    // This runs after the return value is computed and also on exceptions, so
                    // nothing created here stays in the document.
                    tr.RollBack();
                }

            }
        }

        private double CalculateDifferenceInHeightByArial(FontStyleExcel font)
        {
            try
            {
                // Both measurements use the same letter, culture and size, so only the typeface
                // differs. Any exception yields 0, leaving the size uncorrected.
                FormattedText arialLine = new FormattedText("A", CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface("Arial"), font.FontSizeFloat, Brushes.Black);
                FormattedText line = new FormattedText("A", CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface(font.FontName), font.FontSizeFloat, Brushes.Black);
                if (line.Height > arialLine.Height)
                {
                    return line.Height - arialLine.Height;
                }

                return arialLine.Height - line.Height;
            }
            catch { }

            return 0;
        }

        private FontStyleExcel FormArialFontStyleExcel()
        {
            return new FontStyleExcel("Arial", 10, 10, false, false, false, "000000");
        }
    }
}
