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
        /// The family name to give the text type.
        /// </summary>
        public string ActualName => FontName;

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
        /// What sets the text's size: name, size and style flags, such as "Arial 10 Bold".
        /// </summary>
        public string FontId
        {
            get
            {
                var id = $"{FontName} {FontSize.ToString(CultureInfo.InvariantCulture)}";
                if (Bold) id += " " + ExcekReaderConstants.Fstyle_Bold;
                if (Italic) id += " " + ExcekReaderConstants.Fstyle_Italic;
                if (Underline) id += " " + ExcekReaderConstants.Fstyle_Underline;
                return id;
            }
        }

        /// <summary>
        /// The whole look, id and colour, such as "Arial 10 Bold FF000000".
        /// </summary>
        public string FontCaption => $"{FontId} {ForeColor}";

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
    }
}
