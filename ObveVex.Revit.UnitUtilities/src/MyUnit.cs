using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.UnitUtilities
{
    /// <summary>
    /// Revit lengths as the user sees them.
    /// </summary>
    public static class MyUnit
    {
        /// <summary>
        /// A length in Revit's internal unit (feet) in the unit and accuracy of the format options,
        /// e.g. 0.0082 ft with millimetres at 0.1 gives "2.5" ("2.5 mm" with the symbol). A
        /// negative digits count takes the decimals from the accuracy.
        /// </summary>
        public static string ConvertLengthFromApiToVisibleStringValue(double value, Document doc, Units units, bool withUnitSymbol, FormatOptions formatOptions, int digits)
        {
            double converted = UnitUtils.ConvertFromInternalUnits(value, formatOptions.GetUnitTypeId());
            double rounded = Math.Round(converted / formatOptions.Accuracy) * formatOptions.Accuracy;
            int decimals = digits >= 0 ? digits : Math.Max(0, (int)Math.Ceiling(-Math.Log10(formatOptions.Accuracy) - 1e-9));
            string text = rounded.ToString("F" + decimals, CultureInfo.InvariantCulture);
            return withUnitSymbol ? $"{text} mm" : text;
        }
    }
}
