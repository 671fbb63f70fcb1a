/*
 * Holds the fill-colour import option for the import window. The flag is updated whenever a
 * SettingsChangedEvent arrives on the shared aggregator, and the main view model reads it for each
 * sheet to decide whether filled regions are drawn.
 */
using ObveVex.CommonControls.UI.DialogService;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Persistance;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Wpf.Extensions.Base;
using Prism.Events;
using Autodesk.Revit.DB;
using System;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    public class FillColorImportViewModel : ViewModelBase
    {
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;

        public DocumentContainer DocH { get; set; }

        /// <summary>
        /// False until a settings event sets it.
        /// </summary>
        private bool _importCellFillColors;
        public bool ImportCellFillColors
        {
            get => _importCellFillColors;
            set => SetProperty(ref _importCellFillColors, value);
        }

        public FillColorImportViewModel(DocumentContainer docH, 
            IEventAggregator eventAggregator, 
            IMessageDialogService messageDialogService)
        {
            DocH = docH;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;
            Initialize();
        }

        public void Initialize()
        {
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(ApplySettings);
        }

        /// <summary>
        /// A null settings object leaves the current flag unchanged.
        /// </summary>
        private void ApplySettings(SettingsData settings)
        {
            if (settings != null)
            {
                ImportCellFillColors = settings.ImportCellFillColoursFromExcel;
            }
        }
    }
}
