/*
 * Converts an Excel font style to a Revit text size in feet and corrects it by measuring text
 * notes. Provide caches results by FontId. On a cache miss it computes a base size from the point
 * size. Then, inside a sub-transaction, it places a sample note in an Arial 10 reference type and
 * another in the requested font, both at the base size. It rescales the size by the ratio of their
 * heights, then measures a third note to get the line height and top padding. The sub-transaction
 * is rolled back, and any exception yields only the uncorrected base size.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using Autodesk.Revit.DB;
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.Excel2R.Models;
    using ObveVex.Revit.ExcelReader.Models;
    using ObveVex.Revit.ExcelReader.Servises;
    using ObveVex.ElementExtentions;
    using System;
    using System.Collections.Generic;
    using ObveVex.Geometry;

    public class FontStyleExcelToFeetsProviderv1 : IValueProvider<FontStyleExcel, E2RFontRevitSizeInfo>
    {
        DocumentContainer _docH;
        IValueProvider<Autodesk.Revit.DB.Document, Autodesk.Revit.DB.View> _newDraftingViewProvider;
        IValueProvider<E2RFont, TextNoteType> _newTextNoteTypeProvider;

        /// <summary>
        /// Holds only successful measurements, searched linearly by FontId. Entries are never
        /// removed.
        /// </summary>
        List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>> _sizeCache = new List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>>();

        public FontStyleExcelToFeetsProviderv1(DocumentContainer docH, IValueProvider<Autodesk.Revit.DB.Document, Autodesk.Revit.DB.View> newDraftingViewProvider, IValueProvider<E2RFont, TextNoteType> newTextNoteTypeProvider)
        {
            _docH = docH;
            _newDraftingViewProvider = newDraftingViewProvider;
            _newTextNoteTypeProvider = newTextNoteTypeProvider;
        }

        public E2RFontRevitSizeInfo Provide(FontStyleExcel item)
        {
            try
            {
                // Matches on FontId alone, so any later style with the same id gets the first
                // stored result.
                var checked_E2RFontRevitSizeInfo = _sizeCache.Find(x => x.Item1.FontId == item.FontId);
                if (checked_E2RFontRevitSizeInfo != null)
                    return checked_E2RFontRevitSizeInfo.Item2;

                E2RFontRevitSizeInfo x = CalculateSizeInRegardOfArialFont(item);

                _sizeCache.Add(Tuple.Create(item, x));

                return x;
            }
            catch
            {
            }

            // Fallback when measuring throws: the base size is the point size times 0.75, divided
            // by koefDPI, then converted from inches to millimetres (×25.4) and to feet (/304.8).
            // It is not cached, so the next call tries measuring again.
            return new E2RFontRevitSizeInfo() { RevitSize = item.FontSize * 0.75 / ExcelSizeConverter.CoefficientsConstants.koefDPI * 25.4 / 304.8 };
        }

        private E2RFontRevitSizeInfo CalculateSizeInRegardOfArialFont(FontStyleExcel item)
        {
            double sizeEXcel = item.FontSize * 0.75 / ExcelSizeConverter.CoefficientsConstants.koefDPI * 25.4 / 304.8;

            // SubTransaction needs a transaction already open on the document. Everything created
            // below is undone by the RollBack in finally.
            using (SubTransaction st = new SubTransaction(_docH.Doc))
            {
                st.Start();

                try
                {
                    View draftingView = _newDraftingViewProvider.Provide(_docH.Doc);

                    // Both types get the same base size and fresh 32-character names (a GUID with
                    // its hyphens removed). Any height difference between them therefore comes
                    // only from the font.
                    Autodesk.Revit.DB.TextNoteType tn1 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = FormArialFontStyleExcel(), GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });
                    Autodesk.Revit.DB.TextNoteType tn2 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = item, GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });

                    TextNoteOptions options1 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn1.Id
                    };

                    // Both sample notes use the same text "Wqw" and are placed at different Y
                    // positions (0 and 0.5).
                    TextNote note1 = TextNote.Create(_docH.Doc, draftingView.Id, XYZ.Zero, "Wqw", options1);

                    TextNoteOptions options2 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn2.Id
                    };

                    TextNote note2 = TextNote.Create(_docH.Doc, draftingView.Id, new XYZ(0, 0.5, 0), "Wqw", options2);

                    // Regenerates after creating the notes and before their bounding boxes are
                    // read.
                    _docH.RegenerateDocument();

                    DrawUtils.DrawLocPointAndBoundig(draftingView, note1);
                    DrawUtils.DrawLocPointAndBoundig(draftingView, note2);

                    //-----------------------------------------------------------
                    // решаем, какой размер дать шрифту, повторив замер высоты шрифта
                    //-----------------------------------------------------------

                    BoundingBoxXYZ b1 = note1.get_BoundingBox(draftingView);
                    // The height is the distance from the box minimum to the point straight above
                    // it at Max.Y, with Z set to 0.
                    double checkedActualHeight = b1.Min.DistanceTo(new XYZ(b1.Min.X, b1.Max.Y, 0));

                    BoundingBoxXYZ b2 = note2.get_BoundingBox(draftingView);
                    double actualHeight = b2.Min.DistanceTo(new XYZ(b2.Min.X, b2.Max.Y, 0));

                    // Divides by how much taller the requested font renders than Arial. For
                    // example, a ratio of 1.2 turns a size of 0.012 into 0.01.
                    sizeEXcel /= (actualHeight / checkedActualHeight);

                    // A new type at the corrected size, used for the third note whose measured
                    // height becomes OneLineH.
                    tn2 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = item, GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });

                    options2 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn2.Id
                    };

                    TextNote note3 = TextNote.Create(_docH.Doc, draftingView.Id, new XYZ(0, 1, 0), "Wqw", options2);

                    _docH.RegenerateDocument();
                    DrawUtils.DrawLocPointAndBoundig(draftingView, note3);

                    BoundingBoxXYZ b3 = note3.get_BoundingBox(draftingView);
                    double actualHeight2 = b3.Min.DistanceTo(new XYZ(b3.Min.X, b3.Max.Y, 0));

                    // Half of the extra height above the text size. For example, a height of 0.02
                    // and a size of 0.01 give a padding of 0.005.
                    double topPadding = actualHeight2 / 2 - sizeEXcel / 2;

                    return new E2RFontRevitSizeInfo() { OneLineH = actualHeight2, RevitSize = sizeEXcel, TopPadding = topPadding };
                }
                finally
                {
                    // Runs on both success and exception, so no view, type or note created here
                    // stays in the document. The returned values are plain doubles and survive the
                    // rollback.
                    st.RollBack();
                }
            }
        }


        private FontStyleExcel FormArialFontStyleExcel()
        {
            // The reference style that every font is compared with: Arial, size 10, colour
            // "000000".
            return new FontStyleExcel("Arial", 10, 10, false, false, false, "000000");
        }
    }
}
