/*
 * Maps each Excel font style, in input order, to an E2RFont that pairs the style with a Revit size
 * info and a generated name, both obtained from the injected providers. Any caching or document
 * work happens inside those providers.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.ExcelReader.Models;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class ExcelFontStylesToE2RFontsProvider : IValueProvider<List<FontStyleExcel>, List<E2RFont>>
    {
        private DocumentContainer _docH;
        private IValueProvider<FontStyleExcel, E2RFontRevitSizeInfo> _fontSizeConverter;
        private IValueProvider<FontStyleExcel, string> _e2rFontNameProvider;

        public ExcelFontStylesToE2RFontsProvider(DocumentContainer docH, IValueProvider<FontStyleExcel, E2RFontRevitSizeInfo> fontSizeConverter, IValueProvider<FontStyleExcel, string> e2rFontNameProvider)
        {
            _docH = docH;
            _fontSizeConverter = fontSizeConverter;
            _e2rFontNameProvider = e2rFontNameProvider;
        }
        public List<E2RFont> Provide(List<FontStyleExcel> excelFontStyles)
        {
            var fonts = new List<E2RFont>();

            foreach (var font in excelFontStyles)
            {
                // The initializer runs the size converter before the name provider for each style.
                // An exception from either ends the loop, and no partial list is returned. An
                // empty input gives an empty list.
                fonts.Add(new E2RFont() { ExcelFontStyle = font, RevitSizeInfo = _fontSizeConverter.Provide(font), GeneratedName = _e2rFontNameProvider.Provide(font) });
            }

            return fonts;
        }
    }
}
