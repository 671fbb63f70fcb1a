using System.Collections.Generic;
using System.Linq;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders
{
    /// <summary>
    /// Collects the worksheets of a read workbook, in workbook order.
    /// </summary>
    public class EReaderPackSheetsCollector : IValueProvider<EReaderPack, List<EReaderWsheet>>
    {
        /// <summary>
        /// The workbook's worksheets.
        /// </summary>
        public List<EReaderWsheet> Provide(EReaderPack pack)
        {
            return pack.Package.Workbook.Worksheets.Select(x => new EReaderWsheet(x, pack.FilePath)).ToList();
        }
    }
}
