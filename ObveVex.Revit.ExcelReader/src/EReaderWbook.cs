using System.Collections.Generic;
using System.Linq;
using ObveVex.Revit.ExcelReader.Style.XmlAccess;
using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A workbook, over EPPlus's ExcelWorkbook.
    /// </summary>
    public class EReaderWbook
    {
        private readonly ExcelWorkbook _workbook;

        internal EReaderWbook(ExcelWorkbook workbook)
        {
            _workbook = workbook;
        }

        /// <summary>
        /// The workbook's style tables.
        /// </summary>
        public EReaderStyles Styles => new EReaderStyles(_workbook.Styles);
    }

    /// <summary>
    /// A workbook's style tables, over EPPlus's ExcelStyles.
    /// </summary>
    public class EReaderStyles
    {
        private readonly ExcelStyles _styles;

        internal EReaderStyles(ExcelStyles styles)
        {
            _styles = styles;
        }

        /// <summary>
        /// The fonts of the workbook's font table, in order.
        /// </summary>
        public List<EReaderFontXml> Fonts => _styles.Fonts.Select(x => new EReaderFontXml(x)).ToList();
    }
}
