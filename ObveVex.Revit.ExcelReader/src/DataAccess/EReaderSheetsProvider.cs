using System.Collections.Generic;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.Revit.ExcelReader.DataAccess
{
    /// <summary>
    /// The worksheets of a workbook file.
    /// </summary>
    public class EReaderSheetsProvider : IValueProvider<string, List<EReaderWsheet>>
    {
        private readonly IValueProvider<string, EReaderPack> _packReader;
        private readonly IValueProvider<EReaderPack, List<EReaderWsheet>> _sheetsCollector;

        /// <summary>
        /// Reads files with the reader and takes their sheets with the collector.
        /// </summary>
        public EReaderSheetsProvider(IValueProvider<string, EReaderPack> packReader, IValueProvider<EReaderPack, List<EReaderWsheet>> sheetsCollector)
        {
            _packReader = packReader;
            _sheetsCollector = sheetsCollector;
        }

        /// <summary>
        /// The worksheets of the file at the path.
        /// </summary>
        public List<EReaderWsheet> Provide(string filePath)
        {
            return _sheetsCollector.Provide(_packReader.Provide(filePath));
        }
    }
}
