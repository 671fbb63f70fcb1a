using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A rectangular address, over EPPlus's ExcelAddressBase.
    /// </summary>
    public class EReaderAddress
    {
        private readonly ExcelAddressBase _address;

        internal EReaderAddress(ExcelAddressBase address)
        {
            _address = address;
        }

        /// <summary>
        /// The top left cell.
        /// </summary>
        public EReaderCellAddress Start => new EReaderCellAddress(_address.Start);

        /// <summary>
        /// The bottom right cell.
        /// </summary>
        public EReaderCellAddress End => new EReaderCellAddress(_address.End);
    }

    /// <summary>
    /// One cell's position, over EPPlus's ExcelCellAddress.
    /// </summary>
    public class EReaderCellAddress
    {
        private readonly ExcelCellAddress _address;

        internal EReaderCellAddress(ExcelCellAddress address)
        {
            _address = address;
        }

        /// <summary>
        /// 1-based row number.
        /// </summary>
        public int Row => _address.Row;

        /// <summary>
        /// 1-based column number.
        /// </summary>
        public int Column => _address.Column;
    }
}
