/*
 * Measures size info for an existing text note type. A sample note of that type is placed in a new
 * drafting view inside a rolled-back sub-transaction, and the line height and top padding come
 * from its bounding box. The size is read from TEXT_SIZE, with no Arial correction. Results are
 * cached by the type's UniqueId, and any failure returns null without caching.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;

using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementUtils;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class TextNoteTypeRevitSizeInfoProvider : IValueProvider<TextNoteType, E2RFontRevitSizeInfo>
    {
        private DocumentContainer _docH;
        /// <summary>
        /// Entries are only ever added, so a later change to a type's size is not seen once that
        /// type has been measured.
        /// </summary>
        private List<Tuple<string, E2RFontRevitSizeInfo>> _sizeCache = new List<Tuple<string, E2RFontRevitSizeInfo>>();
        private IValueProvider<Document, View> _newDraftingViewProvider;

        public TextNoteTypeRevitSizeInfoProvider(DocumentContainer docH, IValueProvider<Document, View> newDraftingViewProvider)
        {
            _docH = docH;
            _newDraftingViewProvider = newDraftingViewProvider;
        }
        public E2RFontRevitSizeInfo Provide(TextNoteType item)
        {
            try
            {
                var fromCache = _sizeCache.Find(x => x.Item1 == item.UniqueId);
                if (fromCache != null)
                {
                    return fromCache.Item2;
                }
                var size = CalculateSizeInRegardOfArialFont(item);
                _sizeCache.Add(Tuple.Create(item.UniqueId, size));
                return size;
            }
            catch { }
            // Callers must handle null here, because there is no computed fallback size.
            return null;
        }

        private E2RFontRevitSizeInfo CalculateSizeInRegardOfArialFont(TextNoteType item)
        {

            // Starting the sub-transaction needs a transaction already open on the document.
            using (var tr = new SubTransaction(_docH.Doc))
            {
                tr.Start();

                try
                {
                    double fontSize = item.GetParameterValueAsDoubleNotNullable(BuiltInParameter.TEXT_SIZE);
                    var view = _newDraftingViewProvider.Provide(_docH.Doc);
                    var options = new TextNoteOptions() { HorizontalAlignment = HorizontalTextAlignment.Left, TypeId = item.Id };

                    var textNote = TextNote.Create(_docH.Doc, view.Id, new XYZ(0, 0.5, 0), "Wqw", options);
                    _docH.RegenerateDocument();
                    BoundingBoxXYZ bb = textNote.get_BoundingBox(view);

                    // Only the vertical span counts, and the type's LeaderOffsetSheet2x value is
                    // subtracted.
                    double textLineHeight = bb.Min.DistanceTo(new XYZ(bb.Min.X, bb.Max.Y, 0)) - item.LeaderOffsetSheet2x() ; //минус отступ для lineMetric
                    // For example, a line height of 0.012 and a size of 0.008 feet give 0.006 −
                    // 0.004 = 0.002.
                    double textTopPadding = textLineHeight / 2 - fontSize / 2;
                    return new E2RFontRevitSizeInfo() { OneLineH = textLineHeight, RevitSize = fontSize, TopPadding = textTopPadding };
                }
                finally
                {
                    // The rollback runs after the result is built and also on exceptions, so the
                    // view and note never remain in the document.
                    tr.RollBack();
                }
            }
        }
    }
}
