using System.Globalization;

namespace ObveVex.Revit.ExcelReader.Models
{
    /// <summary>
    /// A font as a sheet uses it. Two fonts are equal when their captions are.
    /// </summary>
    public class FontStyleExcel
    {
        /// <summary>
        /// Makes a font from its name, size in points (as double and float), style flags and ARGB
        /// colour.
        /// </summary>
        public FontStyleExcel(string fontName, double fontSize, float fontSizeFloat, bool bold, bool italic, bool underline, string foreColor)
        {
            FontName = fontName;
            FontSize = fontSize;
            FontSizeFloat = fontSizeFloat;
            Bold = bold;
            Italic = italic;
            Underline = underline;
            ForeColor = foreColor;
        }

        /// <summary>
        /// The font's family name.
        /// </summary>
        public string FontName { get; }

        /// <summary>
        /// A family name that replaces the sheet's one in the drawing; null keeps the sheet's.
        /// </summary>
        public string AssignedName { get; set; }

        /// <summary>
        /// The family name the drawing uses: the assigned one, else the sheet's.
        /// </summary>
        public string ActualName => string.IsNullOrEmpty(AssignedName) ? FontName : AssignedName;

        /// <summary>
        /// Size in points.
        /// </summary>
        public double FontSize { get; }

        /// <summary>
        /// Size in points, as float.
        /// </summary>
        public float FontSizeFloat { get; }

        /// <summary>
        /// True for bold.
        /// </summary>
        public bool Bold { get; }

        /// <summary>
        /// True for italic.
        /// </summary>
        public bool Italic { get; }

        /// <summary>
        /// True for underlined.
        /// </summary>
        public bool Underline { get; }

        /// <summary>
        /// The colour as ARGB hex digits.
        /// </summary>
        public string ForeColor { get; }

        /// <summary>
        /// What sets the drawn text's size: the family used, size and style flags, such as
        /// "Arial 10 Bold".
        /// </summary>
        public string FontId => Describe(ActualName);

        /// <summary>
        /// The look in the sheet: family, size, style flags and colour, such as
        /// "Arial 10 Bold FF000000".
        /// </summary>
        public string FontCaption => $"{Describe(FontName)} {ForeColor}";

        /// <summary>
        /// Equal when the captions are.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is FontStyleExcel other && other.FontCaption == FontCaption;
        }

        /// <summary>
        /// Hash of the caption.
        /// </summary>
        public override int GetHashCode()
        {
            return FontCaption.GetHashCode();
        }

        private string Describe(string name)
        {
            var text = $"{name} {FontSize.ToString(CultureInfo.InvariantCulture)}";
            if (Bold) text += " " + ExcekReaderConstants.Fstyle_Bold;
            if (Italic) text += " " + ExcekReaderConstants.Fstyle_Italic;
            if (Underline) text += " " + ExcekReaderConstants.Fstyle_Underline;
            return text;
        }
    }
}
