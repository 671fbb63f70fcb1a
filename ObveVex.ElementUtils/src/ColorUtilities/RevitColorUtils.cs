using System.Globalization;
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils.ColorUtilities
{
    /// <summary>
    /// Revit colours from colour texts.
    /// </summary>
    public static class RevitColorUtils
    {
        /// <summary>
        /// The colour of a hex text, "RRGGBB" or "AARRGGBB" (alpha ignored), with or without "#"; null when
        /// the text is no such colour.
        /// </summary>
        public static Color GenerateRevitColor(this string hex)
        {
            var text = hex?.Trim().TrimStart('#');
            if (text == null || (text.Length != 6 && text.Length != 8)
                || !int.TryParse(text.Substring(text.Length - 6), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb))
            {
                return null;
            }

            return new Color((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }
    }
}
