/*
 * Builds a descriptive text type name from an Excel font style. The injected size converter
 * supplies the Revit text size, and the document's display unit system decides how that size is
 * written: in millimetres, or as an imperial string with the original point size beside it. The
 * font name and any bold, italic and underline markers follow. A color name is appended last, when
 * the style carries a foreground color that converts to a Revit color.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class E2RFontNameProvider : IValueProvider<ExcelReader.Models.FontStyleExcel, string>
    {
        /// <summary>
        /// Only the document's DisplayUnitSystem is read, to choose between metric and imperial
        /// formatting.
        /// </summary>
        private DocumentContainer _docH;

        private IValueProvider<ExcelReader.Models.FontStyleExcel, Models.E2RFontRevitSizeInfo> _fontSizeConverter;
        private IValueProvider<Autodesk.Revit.DB.Color, string> _colorNameProvider;

        public E2RFontNameProvider(DocumentContainer docH, IValueProvider<ExcelReader.Models.FontStyleExcel, Models.E2RFontRevitSizeInfo> fontSizeConverter)
        {
            this._docH = docH;
            this._fontSizeConverter = fontSizeConverter;
            this._colorNameProvider = new Excel2R.Providers.ColorNameProvider.RevitColorNameProvider();
        }

        public string Provide(ExcelReader.Models.FontStyleExcel excelFontStyle)
        {

            // The Excel point size is kept because only the imperial name shows it, in
            // parentheses.
            double oldFontSize = excelFontStyle.FontSize;

            double revitSize = this._fontSizeConverter.Provide(excelFontStyle).RevitSize;

            string E2RName = string.Empty;

            string otherName = excelFontStyle.ActualName;
            // Each enabled flag adds a leading space plus its constant, so this suffix is either
            // empty or starts with a space.
            string fontstyleAsString = string.Empty;
            if (excelFontStyle.Bold)
            {
                fontstyleAsString += $" {ExcekReaderConstants.Fstyle_Bold}";
            }

            if (excelFontStyle.Italic)
            {
                fontstyleAsString += $" {ExcekReaderConstants.Fstyle_Italic}";
            }

            if (excelFontStyle.Underline)
            {
                fontstyleAsString = fontstyleAsString + " " + ExcekReaderConstants.Fstyle_Underline;
            }




            if (_docH.Doc.DisplayUnitSystem == DisplayUnit.METRIC)
            {
                var formatOptionsInMms = new FormatOptions(UnitTypeId.Millimeters);

                // An accuracy of 0.1 rounds the millimetre text to one decimal place.
                formatOptionsInMms.Accuracy = 1.0 / 10;

                string textSizeMetric = Revit.UnitUtilities.MyUnit.ConvertLengthFromApiToVisibleStringValue(revitSize, _docH.Doc, new Units(UnitSystem.Metric), false, formatOptionsInMms, -1);

                E2RName = $"{"E2R"} {textSizeMetric}mm {otherName}{fontstyleAsString}";
            }
            else
            {
                // Revit stores lengths internally in feet, so multiplying by 304.8 gives
                // millimetres; a size of 0.01 ft becomes 3.048 mm before the imperial formatting.
                var textSizeImper = ExcelReader.Servises.ExcelSizeConverter.TextSizeUtils.MakeSizeImperial(revitSize * 304.8);
                // The result has the form "E2R <imperial size> (10pt) <font name> <styles>", with
                // the point size taken from the Excel style.
                E2RName = $"{"E2R"} {textSizeImper} ({oldFontSize.ToString()}pt) {otherName} {fontstyleAsString}";
            }

            // An empty ForeColor skips the color suffix, and so does a color string that
            // GenerateRevitColor cannot turn into a color.
            if (excelFontStyle.ForeColor != "")
            {
                var foreColor = ElementUtils.ColorUtilities.RevitColorUtils.GenerateRevitColor(excelFontStyle.ForeColor);
                if (foreColor != null)
                {
                    var colorName = this._colorNameProvider.Provide(foreColor);
                    E2RName = $"{E2RName} {colorName}";
                }

            }


            return E2RName;
        }
    }
}
