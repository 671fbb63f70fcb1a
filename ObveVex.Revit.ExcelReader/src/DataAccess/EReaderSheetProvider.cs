using System.Collections.Generic;
using System.Linq;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.Revit.ExcelReader.DataAccess
{
    /// <summary>
    /// One worksheet of a workbook file, by its name.
    /// </summary>
    public class EReaderSheetProvider : IValueProvider<FileAndSheetName, EReaderWsheet>
    {
        private readonly IValueProvider<string, List<EReaderWsheet>> _sheetsProvider;

        /// <summary>
        /// Takes the file's sheets from the given provider.
        /// </summary>
        public EReaderSheetProvider(IValueProvider<string, List<EReaderWsheet>> sheetsProvider)
        {
            _sheetsProvider = sheetsProvider;
        }

        /// <summary>
        /// The sheet of that name in the file, null when the file has none.
        /// </summary>
        public EReaderWsheet Provide(FileAndSheetName item)
        {
            return _sheetsProvider.Provide(item.FilePath).FirstOrDefault(x => x.Name == item.SheetName);
        }
    }
}
