/*
 * Holds two lists of mapping rows, one for line styles and one for fonts, for a screen that closes
 * with a yes or no answer. The constructor stores the document container and services, builds the
 * three commands, then sets both lists through their properties. Draw and Back just close the view
 * with a result. The size-converter command opens a modal window on the same document.
 */
namespace ObveVex.Revit.Excel2R.UI.ViewModel.StylesMapping
{
    #region _using_
    using ObveVex.CommonControls.UI.DialogService;
    using ObveVex.ElementExtentions;
    using ObveVex.Revit.Excel2R.Commands;
    using ObveVex.Revit.Excel2R.Models;
    using ObveVex.Revit.Excel2R.Providers.Conversions;
    using ObveVex.Revit.Excel2R.Providers.Fonts;
    using ObveVex.Revit.Excel2R.Providers.LineStyles;
    using ObveVex.Revit.Excel2R.Providers.StylesMapping;
    using ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter;
    using ObveVex.Revit.Excel2R.UI.Views.SizeConverter;
    using ObveVex.Utilities;
    using ObveVex.Wpf.Extensions.Base;
    using Autodesk.Revit.DB;
    using Prism.Events;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows;
    #endregion 

    /// <summary>
    /// Screen for mapping Excel line styles and fonts to project styles before a table is drawn;
    /// true means draw and false means go back.
    /// </summary>
    public class FontsAndLinesMappingViewModel : ViewModelBaseWithUIValidation
    {
        #region fields
        private IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;
        private List<MappingViewModel<E2RLineStyle>> _mappingLines;
        private List<MappingViewModel<E2RFont>> _mappingFonts;
        #endregion
        #region properties
        /// <summary>
        /// Public and settable. The size converter is built anew on each run from the value read
        /// here, so replacing DocH changes which document the next converter uses.
        /// </summary>
        public DocumentContainer DocH { get; set; }
        public RelayCommandWithRS DrawTableCommand { get; private set; }
        public RelayCommandWithRS BackCommand { get; private set; }
        public RelayCommandWithRS SizeConverterCommand { get; private set; }
        /// <summary>
        /// SetProperty raises a change only when the whole list is replaced. A List does not report
        /// items added or removed, so editing it in place leaves bindings unaware.
        /// </summary>
        public List<MappingViewModel<E2RLineStyle>> MappingLines
        {
            get { return _mappingLines; }
            set
            {
                SetProperty(ref _mappingLines, value);
            }
        }
        public List<MappingViewModel<E2RFont>> MappingFonts
        {
            get { return _mappingFonts; }
            set
            {
                SetProperty(ref _mappingFonts, value);
            }
        }
        #endregion
        #region constructor
        /// <summary>
        /// The lists are stored as passed. Nothing copies them or checks them for null or
        /// emptiness, so a null list reaches the bound view as null.
        /// </summary>
        public FontsAndLinesMappingViewModel(DocumentContainer docH, IEventAggregator eventAggregator, IMessageDialogService messageDialogService, List<MappingViewModel<E2RLineStyle>> mappingLines, List<MappingViewModel<E2RFont>> mappingFonts)
        {
            DocH = docH;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;
            Initialize();
            // The command setup does not read the mapping lists, so they can be assigned after it.
            MappingLines = mappingLines;
            MappingFonts = mappingFonts;
        }
        #endregion
        #region methods

        /// <summary>
        /// Commands are assigned without change notification, so they must exist before the view
        /// binds. Calling this again would swap the command objects without telling the view.
        /// </summary>
        public void Initialize()
        {
            InitializeCommands();
        }

        public override void ViewLoaded()
        {

            SubscribeEvents();
        }


        private void SubscribeEvents()
        {

        }

        private void InitializeCommands()
        {
            DrawTableCommand = new RelayCommandWithRS(ExecuteDrawTableCommand, CanExecuteDrawTableCommand);
            BackCommand = new RelayCommandWithRS(ExecuteBackCommandCommand, CanExecuteBackCommandCommand);
            // Unlike the other two commands, this one is given no can-execute check.
            SizeConverterCommand = new RelayCommandWithRS((obj) => ExecuteSizeConverterCommand(obj));
        }

        /// <summary>
        /// Always true, so drawing is allowed even when both mapping lists are empty or rows have
        /// no target.
        /// </summary>
        private bool CanExecuteDrawTableCommand(object obj)
        {
            return true;
        }

        /// <summary>
        /// Closing performs no check of the rows. Whatever MappedToItem each row holds at this
        /// moment is left for whoever reads the lists.
        /// </summary>
        private void ExecuteDrawTableCommand(object obj)
        {
            CloseView(true);
        }

        private bool CanExecuteBackCommandCommand(object obj)
        {
            return true;
        }

        private void ExecuteBackCommandCommand(object obj)
        {
            CloseView(false);
        }

        private void ExecuteSizeConverterCommand(object obj)
        {
            // Opened modally and centred, working on the same document as the mapping screen.
            var sizeConverter = new SizeConverterMainView(new SizeConverterMainViewModel(new SizeConverterModel(DocH)))
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            // The help command is attached before ShowDialog, because ShowDialog blocks until the
            // converter window closes.
            Common.UI.WindowHelpCommand.SetWindowHelpCommand(sizeConverter, CommandEHelp.GetHelpURL());
            // The dialog result is discarded, so closing the converter either way returns to the
            // mapping screen unchanged.
            sizeConverter.ShowDialog();
        }
        #endregion
    }
    /// <summary>
    /// One mapping row: a source item, the item it maps to, and the choices offered for that
    /// mapping.
    /// </summary>
    public class MappingViewModel<T> : BindableBase
    {
        /// <summary>
        /// T is the same for the source, the target and the choices, so a row maps a line style
        /// only to a line style and a font only to a font.
        /// </summary>
        private T _sourceItem;
        public T SourceItem
        {
            get { return _sourceItem; }
            set
            {
                SetProperty(ref _sourceItem, value);
            }
        }
        private T _mappedToItem;
        public T MappedToItem
        {
            get { return _mappedToItem; }
            set
            {
                SetProperty(ref _mappedToItem, value);
            }
        }

        private List<T> _availableItems;

        public List<T> AvailableItems
        {
            get { return _availableItems; }
            set
            {
                SetProperty(ref _availableItems, value);
            }
        }

        /// <summary>
        /// No check ties mappedToItem to availableItems. A target that is not among the choices, or
        /// is null, is stored as given.
        /// </summary>
        public MappingViewModel(List<T> availableItems, T sourceItem, T mappedToItem)
        {
            AvailableItems = availableItems;
            SourceItem = sourceItem;
            MappedToItem = mappedToItem;
        }


    }
}
