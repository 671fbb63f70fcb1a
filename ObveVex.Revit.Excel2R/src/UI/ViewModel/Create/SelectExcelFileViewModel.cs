/*
 * Lets the user pick an Excel workbook and announce its worksheets. The command shows a file
 * dialog, stores the chosen path and asks the injected provider for the worksheet list. It then
 * publishes that list as an ExcelFileSelected event on the aggregator supplied by the owning view
 * model. A cancelled dialog or a blank file name changes nothing.
 */
using System.Collections.Generic;
using System.Reflection;
using ObveVex.CommonControls.UI.DialogService;
using System.Windows.Forms;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader;
using ObveVex.Wpf.Extensions.Base;
using Prism.Events;
using Autodesk.Revit.UI;
using ObveVex.Utilities;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Revit.Excel2R.UI.Events;
using Window = System.Windows.Window;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    public class SelectExcelFileViewModel : ViewModelBase
    {
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;
        /// <summary>
        /// Turns a file path into the list of worksheets read from that file; the main view model
        /// supplies one backed by an Excel reader and a sheet collector.
        /// </summary>
        private IValueProvider<string, List<EReaderWsheet>> _excelFileSheetsProvider;

        public DocumentContainer DocH { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, and changes only after a successful pick.
        /// </summary>
        private string _filePath = string.Empty;
        public string FilePath
        {
            get => _filePath;
            set => SetProperty(ref _filePath, value);
        }

        public RelayCommandWithRS SelectExcelFileCommand { get; private set; }

        public SelectExcelFileViewModel(
            DocumentContainer docH,
            IEventAggregator eventAggregator,
            IMessageDialogService messageDialogService,
            IValueProvider<string, List<EReaderWsheet>> excelFileSheetsProvider)
        {
            DocH = docH;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;
            _excelFileSheetsProvider = excelFileSheetsProvider;
            Initialize();
        }

        public void Initialize()
        {
            InitializeCommands();
        }

        private void InitializeCommands()
        {
            SelectExcelFileCommand = new RelayCommandWithRS(ExecuteSelectExcelFileCommand);
        }

        private void ExecuteSelectExcelFileCommand(object obj)
        {
            var openFileDialog = new OpenFileDialog();
            // The first filter entry combines xlsx, xls and xlsm files; each later entry narrows
            // the list to one format.
            openFileDialog.Filter = "All Excel files (*.xlsx, *.xls, *.xlsm)|*.xlsx; *.xls; *.xlsm|Excel files (*.xlsx)|*.xlsx|Excel 98-2003 files (*.xls)|*.xls|Excel Macro-Enabled Workbook (*.xlsm)|*.xlsm";
            var dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK && !string.IsNullOrWhiteSpace(openFileDialog.FileName))
            {
                FilePath = openFileDialog.FileName;
                // FilePath is set before reading, so the chosen path is shown even if reading
                // fails. The returned list is published unchanged.
                var sheets = _excelFileSheetsProvider.Provide(FilePath);
                //Send out excel data
                _eventAggregator.GetEvent<ExcelFileSelected<List<EReaderWsheet>>>().Publish(sheets);
            }
        }
    }

}
