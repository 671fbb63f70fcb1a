using OfficeOpenXml.Style;

namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// The style of a cell, row or column, over EPPlus's ExcelStyle.
    /// </summary>
    public class EReaderStyle
    {
        private readonly ExcelStyle _style;

        internal EReaderStyle(ExcelStyle style)
        {
            _style = style;
        }

        /// <summary>
        /// The font.
        /// </summary>
        public EReaderFont Font => new EReaderFont(_style.Font);

        /// <summary>
        /// The number format.
        /// </summary>
        public EReaderNumberFormat Numberformat => new EReaderNumberFormat(_style.Numberformat);

        /// <summary>
        /// Text rotation in degrees (0-180), 255 for text stacked vertically.
        /// </summary>
        public int TextRotation => _style.TextRotation;

        /// <summary>
        /// True when the text wraps within the cell.
        /// </summary>
        public bool WrapText => _style.WrapText;

        /// <summary>
        /// Indent level; one level is three spaces wide.
        /// </summary>
        public int Indent => _style.Indent;

        /// <summary>
        /// Horizontal text alignment.
        /// </summary>
        public ExcelHorizontalAlignment HorizontalAlignment => (ExcelHorizontalAlignment)(int)_style.HorizontalAlignment;

        /// <summary>
        /// Vertical text alignment.
        /// </summary>
        public ExcelVerticalAlignment VerticalAlignment => (ExcelVerticalAlignment)(int)_style.VerticalAlignment;
    }

    /// <summary>
    /// A font of a style, over EPPlus's ExcelFont.
    /// </summary>
    public class EReaderFont
    {
        private readonly ExcelFont _font;

        internal EReaderFont(ExcelFont font)
        {
            _font = font;
        }

        /// <summary>
        /// The font's family name.
        /// </summary>
        public string Name => _font.Name;

        /// <summary>
        /// Size in points.
        /// </summary>
        public float Size => _font.Size;

        /// <summary>
        /// True for bold.
        /// </summary>
        public bool Bold => _font.Bold;

        /// <summary>
        /// True for italic.
        /// </summary>
        public bool Italic => _font.Italic;

        /// <summary>
        /// True for underlined.
        /// </summary>
        public bool UnderLine => _font.UnderLine;

        /// <summary>
        /// The font colour.
        /// </summary>
        public EReaderColor Color => new EReaderColor(_font.Color.Rgb);
    }

    /// <summary>
    /// A colour as read from the file.
    /// </summary>
    public class EReaderColor
    {
        internal EReaderColor(string rgb)
        {
            Rgb = rgb;
        }

        /// <summary>
        /// The colour as eight hex digits ARGB ("FF000000"); empty when the file gives none.
        /// </summary>
        public string Rgb { get; }
    }

    /// <summary>
    /// A number format, over EPPlus's ExcelNumberFormat.
    /// </summary>
    public class EReaderNumberFormat
    {
        private readonly ExcelNumberFormat _format;

        internal EReaderNumberFormat(ExcelNumberFormat format)
        {
            _format = format;
        }

        /// <summary>
        /// The format code, such as "General" or "0.00".
        /// </summary>
        public string Format => _format.Format;
    }
}
