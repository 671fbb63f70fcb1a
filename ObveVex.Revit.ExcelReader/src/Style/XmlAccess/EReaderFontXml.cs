using OfficeOpenXml.Style.XmlAccess;

namespace ObveVex.Revit.ExcelReader.Style.XmlAccess
{
    /// <summary>
    /// An entry of the workbook's font table, over EPPlus's ExcelFontXml.
    /// </summary>
    public class EReaderFontXml
    {
        private readonly ExcelFontXml _font;

        internal EReaderFontXml(ExcelFontXml font)
        {
            _font = font;
        }

        /// <summary>
        /// The theme font scheme ("minor", "major"), empty for a plain font.
        /// </summary>
        public string Scheme => _font.Scheme;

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
}
