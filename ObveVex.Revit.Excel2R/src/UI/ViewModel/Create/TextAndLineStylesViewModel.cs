/*
 * Backs a WPF page that sets how Excel sheet fonts and border styles become Revit text note types
 * and line styles, and builds that mapping on request. At construction it loads the document's
 * fonts and subscribes to settings changes, which set the font source and the chosen font. Provide
 * gathers the distinct sheet line styles and fonts and matches them by name to existing Revit
 * elements. Depending on the font source, it then maps them directly or opens a mapping dialog.
 * Any chosen target that still lacks a Revit element is created through the injected providers
 * before the result is returned.
 */
using ObveVex.CommonControls.UI.DialogService;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Persistance;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter;
using ObveVex.Revit.Excel2R.UI.ViewModel.StylesMapping;
using ObveVex.Revit.Excel2R.UI.Views.SizeConverter;
using ObveVex.Revit.Excel2R.UI.Views.StylesMapping;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Style;
using Autodesk.Revit.DB;
using Ac.Mui;
using PrismEvent = Prism.Events;
using ObveVex.Wpf.Extensions.Base;
using ObveVex.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using ObveVex.Common.ValueProviders.Interfaces;
using DrawingIO = System.Drawing;
using ObveVex.Common.UI;
using PrismEvt = Prism.Events;
using ObveVex.Common.Events;
using ObveVex.Revit.Excel2R.UI.ValidationRules;
using Localization = Ac.Mui.Localization;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.Create
{
    /// <summary>
    /// Serves both as bindable page state, with IDataErrorInfo validation of the font choice, and
    /// as the provider that turns sheet style data into a StylesMappingInfo.
    /// </summary>
    public class TextAndLineStylesViewModel : ViewModelBaseWithUIValidation, IDataErrorInfo, IValueProvider<StylesMappingCalculationInfo, StylesMappingInfo>
    {
        /// <summary>
        /// Collaborators set only by the constructor, and each provider fetches or converts one
        /// kind of style data.
        /// </summary>
        private PrismEvent.IEventAggregator _eventAggregator;
        private IMessageDialogService _messageDialogService;
        private IValueProvider<Document, List<DrawingIO.FontFamily>> _fontsProvider;
        private IValueProvider<List<ExcelBorderStyle>, List<E2RLineStyle>> _excelReaderKnownLineStylesProvider;
        private IProvider<List<TextNoteType>> _textNoteTypesProvider;
        private IValueProvider<TextNoteType, E2RFontRevitSizeInfo> _textNoteSizeInfoProvider;
        private IProvider<List<Element>> _revitLinesStylesProvider;
        private IValueProvider<E2RLineStyle, Element> _lineStyleElementProvider;
        private IValueProvider<E2RFont, TextNoteType> _newTextNoteTypeProvider;
        private IValueProvider<List<FontStyleExcel>, List<E2RFont>> _excelFontStylesToE2RFontsProvider;

        private DrawingIO.FontFamily _selectedFont;

        private List<DrawingIO.FontFamily> _availableFonts;

        /// <summary>
        /// Picks the branch taken in Provide. Mapping opens the dialog, Revit forces the selected
        /// font onto every sheet font, and Excel or any other value keeps the sheet fonts.
        /// </summary>
        private FontSource _tableFontSource;
        public DocumentContainer DocH { get; set; }

        public DrawingIO.FontFamily SelectedFont
        {
            get => _selectedFont;
            set
            {
                SetProperty(ref _selectedFont, value, nameof(SelectedFont));
            }
        }

        public List<DrawingIO.FontFamily> AvailableFonts
        {
            get => _availableFonts;
            set
            {
                SetProperty(ref _availableFonts, value, nameof(AvailableFonts));
            }
        }

        public FontSource TableFontSource
        {
            get => _tableFontSource;
            set
            {
                SetProperty(ref _tableFontSource, value, nameof(TableFontSource));
                // An empty property name tells WPF bindings that every property changed, so the
                // SelectedFont error is queried again when the source switches to or from Revit.
                OnPropertyChanged("");
            }
        }


        public RelayCommandWithRS SizeConverterCommand { get; private set; }



        /// <summary>
        /// Object-level errors are not used, and per-property errors come from the indexer.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        public string this[string columnName]
        {
            get
            {
                // Errors are recomputed on every binding query, so the message follows the current
                // TableFontSource and SelectedFont rather than a cached state.
                CollectErrors(columnName);

                if (!_uiErrors.ContainsKey(columnName))
                    return string.Empty;

                return _uiErrors[columnName];
            }

        }

        public TextAndLineStylesViewModel(
            DocumentContainer docH,
            PrismEvent.IEventAggregator eventAggregator,
            IMessageDialogService messageDialogService,
            IValueProvider<Document, List<DrawingIO.FontFamily>> fontsProvider,
            IValueProvider<List<ExcelBorderStyle>, List<E2RLineStyle>> excelReaderKnownLineStylesProvider,
            IProvider<List<TextNoteType>> textNoteTypesProvider,
            IValueProvider<TextNoteType, E2RFontRevitSizeInfo> textNoteSizeInfoProvider,
            IProvider<List<Element>> revitLinesStylesProvider,
            IValueProvider<E2RLineStyle, Element> lineStyleElementProvider,
            IValueProvider<List<FontStyleExcel>, List<E2RFont>> excelFontStylesToE2RFontsProvider,
            IValueProvider<E2RFont, TextNoteType> newTextNoteTypeProvider)
        {
            DocH = docH;
            _eventAggregator = eventAggregator;
            _messageDialogService = messageDialogService;
            _fontsProvider = fontsProvider;
            _excelReaderKnownLineStylesProvider = excelReaderKnownLineStylesProvider;
            _textNoteTypesProvider = textNoteTypesProvider;
            _textNoteSizeInfoProvider = textNoteSizeInfoProvider;
            _revitLinesStylesProvider = revitLinesStylesProvider;
            _lineStyleElementProvider = lineStyleElementProvider;

            _excelFontStylesToE2RFontsProvider = excelFontStylesToE2RFontsProvider;
            _newTextNoteTypeProvider = newTextNoteTypeProvider;

            // Runs after every field is assigned, because loading fonts reads DocH.Doc.
            Initialize();
        }
        public void Initialize()
        {
            // Fonts load before the settings subscription, so ApplySettings can look up a saved
            // font by name.
            InitializeData();

            InitializeCommands();
            SubscribeEvents();
        }

        void InitializeData()
        {
            AvailableFonts = _fontsProvider.Provide(DocH.Doc);
        }
        private void InitializeCommands()
        {
            SizeConverterCommand = new RelayCommandWithRS(ExecuteSizeConverterCommand);
        }
        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<SettingsChangedEvent>().Subscribe(ApplySettings);
        }
        /// <summary>
        /// A null settings object is ignored. The saved font name matters only when the source is
        /// Revit, and a blank name leaves the current choice unchanged.
        /// </summary>
        void ApplySettings(SettingsData settings)
        {
            if (settings != null)
            {
                TableFontSource = settings.TableFontSource;
                if (TableFontSource == FontSource.Revit)
                {
                    if (!string.IsNullOrWhiteSpace(settings.SelectedFont))
                    {
                        // SingleOrDefault expects at most one font with the saved name. When none
                        // matches, the first available font is used, and an empty list gives null.
                        SelectedFont = AvailableFonts.SingleOrDefault(x => x.Name == settings.SelectedFont) ?? AvailableFonts.FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the size converter as a modal dialog over the same document, and nothing is read
        /// back from it.
        /// </summary>
        void ExecuteSizeConverterCommand(object obj)
        {
            SizeConverterModel sizeConverterModel = new SizeConverterModel(DocH);

            SizeConverterMainViewModel sizeConverterViewModel = new SizeConverterMainViewModel(sizeConverterModel);

            SizeConverterMainView dialog = new SizeConverterMainView(sizeConverterViewModel)
            {
                // Set the window appearance here.
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            dialog.ShowDialog();
        }

        #region UIValidation
        /// <summary>
        /// Only SelectedFont is validated. Its old error is cleared first, then added again when
        /// the source is Revit and no font is chosen, while any other property name leaves the
        /// errors untouched.
        /// </summary>
        private void CollectErrors(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SelectedFont):
                    RemoveUIValidationError(nameof(SelectedFont));
                    if (TableFontSource == FontSource.Revit)
                    {
                        if (SelectedFont == null)
                        {
                            AddUIValidationError(nameof(SelectedFont), Localization.GetString("messageSelectFont"));
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Each change is also published on the aggregator so other views can track this page's
        /// errors, and HasErrors is recomputed from the stored count afterward.
        /// </summary>
        public override void AddUIValidationError(string propertyPath, string errorContent)
        {
            UiErrors[propertyPath] = errorContent;
            _eventAggregator?.GetEvent<AddViewModelErrorEvent>()?.Publish(new ViewModelError(propertyPath, errorContent));
            HasErrors = _uiErrors?.Count > 0;
        }

        /// <summary>
        /// The removal is published even when no error was stored for the path.
        /// </summary>
        public override void RemoveUIValidationError(string propertyPath)
        {
            if (UiErrors.ContainsKey(propertyPath))
                UiErrors.Remove(propertyPath);
            _eventAggregator?.GetEvent<RemoveViewModelErrorEvent>()?.Publish(new ViewModelError(propertyPath));
            HasErrors = _uiErrors?.Count > 0;
        }
        #endregion

        /// <summary>
        /// Returns null when the input or its sheet infos are null, or when the mapping dialog is
        /// cancelled.
        /// </summary>
        public StylesMappingInfo Provide(StylesMappingCalculationInfo mappingInfo)
        {
            if(mappingInfo?.SheetInfos != null)
            {
                // Distinct drops repeats across sheets by the item types' own equality.
                var excelLines = mappingInfo.SheetInfos.SelectMany(x => x.LineStyles).Distinct().ToList();
                var excelFonts = mappingInfo.SheetInfos.SelectMany(x => x.SheetFonts).Distinct().ToList();

                var e2rLineStyles = _excelReaderKnownLineStylesProvider.Provide(excelLines);

                var revitLineStyles = _revitLinesStylesProvider.Provide();
                // Existing elements must be attached before the removal below, which drops those
                // same elements by name. Afterward revitLineStyles holds only unmatched styles, so
                // the dialog does not offer a matched style twice.
                MapE2RLineStylesToElements(e2rLineStyles, revitLineStyles);
                revitLineStyles.RemoveAll(x => e2rLineStyles.Any(l => x.Name == l.E2RName));

                // Every Revit text note type, wrapped with its size info, is used both to match
                // sheet fonts by name and as a dialog choice.
                var revitFonts = CollectTextNoteTypesAsE2RFonts();

                StylesMappingInfo stylesMapping = null;
                switch (_tableFontSource)
                {
                    case FontSource.Mapping:
                        stylesMapping = InvokeMapping(e2rLineStyles, revitLineStyles, excelFonts, revitFonts);
                        break;
                    case FontSource.Revit:
                        // Each sheet font is given the selected font's name as AssignedName, and
                        // then the same direct mapping as the Excel case runs.
                        var fontsToUse = excelFonts.Select(x => x).ToList();
                        fontsToUse.ForEach(f => f.AssignedName = _selectedFont.Name);
                        stylesMapping = MapAsInExcel(fontsToUse, revitFonts, e2rLineStyles);
                        break;
                    case FontSource.Excel:
                    default:
                        stylesMapping = MapAsInExcel(excelFonts, revitFonts, e2rLineStyles);
                        break;

                }
                // The result records the font source and selected font that produced it.
                if(stylesMapping != null)
                {
                    stylesMapping.TableFontSource = TableFontSource;
                    stylesMapping.SelectedFont = _selectedFont;
                }

                return stylesMapping;
            }
            return null;
        }

        /// <summary>
        /// Maps every sheet font and line style to itself with no user input. Sheet fonts are
        /// converted and matched to existing text note types by generated name, and any still
        /// unmatched get a new type from the provider.
        /// </summary>
        StylesMappingInfo MapAsInExcel(List<FontStyleExcel> fontsFromSheet, List<E2RFont> revitFonts, List<E2RLineStyle> e2rLineStyles)
        {
            StylesMappingInfo result = new StylesMappingInfo();
            var e2rFontsFromSheet = _excelFontStylesToE2RFontsProvider.Provide(fontsFromSheet);

            MapExcelFontsWithRevitFonts(e2rFontsFromSheet, revitFonts);

            foreach (var font in e2rFontsFromSheet)
            {
                if (font.FontElement == null)
                {
                    font.FontElement = _newTextNoteTypeProvider.Provide(font);
                    // The new element's Id is copied so that FontElement and FontElementId stay in
                    // step.
                    font.FontElementId = font.FontElement.Id;
                }
               result.FontsMapping.Add(Tuple.Create(font.ExcelFontStyle, font));
            }

            // A null or empty style list leaves LinesMapping empty. Styles matched in Provide keep
            // their element, and the others get one from the line style provider.
            if (!CollectionUtils.IsNullOrEmptyIList(e2rLineStyles))
            {
                foreach (var lineType in e2rLineStyles)
                {
                    if (lineType.StyleElement == null)
                    {
                        lineType.StyleElement = _lineStyleElementProvider.Provide(lineType);
                        lineType.StyleElementId = lineType.StyleElement.Id;
                    }
                    result.LinesMapping.Add(Tuple.Create(lineType.LineType, lineType));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds choice lists for lines and fonts and shows them in a modal window. On OK each
        /// chosen target is paired with its sheet source, and on cancel null is returned.
        /// </summary>
        StylesMappingInfo InvokeMapping(List<E2RLineStyle> e2rLineStyles, List<Element> revitLineStyles, List<FontStyleExcel> sheetFonts, List<E2RFont> revitFonts)
        {
            var linesMap = CreateLinesMap(e2rLineStyles, revitLineStyles);

            var e2rFontsFromSheet = _excelFontStylesToE2RFontsProvider.Provide(sheetFonts);

            MapExcelFontsWithRevitFonts(e2rFontsFromSheet, revitFonts);

            // Revit types already matched to a sheet font by name are removed, so they appear only
            // as that sheet font's own entry and not again as a separate choice.
            revitFonts.RemoveAll(x => e2rFontsFromSheet.Any(f => f.GeneratedName == x.NameInRevit));

            var fontsMap = CreateFontsMap(e2rFontsFromSheet, revitFonts);


            FontsAndLinesMappingViewModel viewModel = new FontsAndLinesMappingViewModel(
                DocH,
                _eventAggregator,
                _messageDialogService,
                linesMap,
                fontsMap);

            FontsAndLinesMappingView window = new FontsAndLinesMappingView(viewModel);
            // Attaches the help command to the window before it opens.
            WindowHelpCommand.SetWindowHelpCommand(window, CommandEHelp.GetHelpURL());

            if (window.ShowDialog() == true)
            {
                StylesMappingInfo stylesMapping = new StylesMappingInfo();
                // Only the chosen targets are checked. A Revit choice already carries its element,
                // while a sheet item left as its own target may need a new one.
                foreach (var lineType in viewModel.MappingLines)
                {
                    if (lineType.MappedToItem.StyleElement == null)
                    {
                        lineType.MappedToItem.StyleElement = _lineStyleElementProvider.Provide(lineType.MappedToItem);
                        lineType.MappedToItem.StyleElementId = lineType.MappedToItem.StyleElement.Id;
                    }
                    stylesMapping.LinesMapping.Add(Tuple.Create(lineType.SourceItem.LineType, lineType.MappedToItem));
                }

                foreach (var font in viewModel.MappingFonts)
                {
                    if (font.MappedToItem.FontElement == null)
                    {
                        font.MappedToItem.FontElement = _newTextNoteTypeProvider.Provide(font.MappedToItem);
                        font.MappedToItem.FontElementId = font.MappedToItem.FontElement.Id;
                    }
                    stylesMapping.FontsMapping.Add(Tuple.Create(font.SourceItem.ExcelFontStyle, font.MappedToItem));
                }
                return stylesMapping;
            }

            return null;
        }

        /// <summary>
        /// For each sheet font, the choices are the font itself first, then the Revit fonts whose
        /// size passes DoubleUtilities.IsLessOrEqual against it and whose name differs from its
        /// generated name. For example, a sheet font of size 3 is offered Revit fonts of sizes 2
        /// and 3 but not 3.5.
        /// </summary>
        private List<MappingViewModel<E2RFont>> CreateFontsMap(List<E2RFont> e2rFontsFromSheet, List<E2RFont> revitFonts)
        {
            var fontsMap = new List<MappingViewModel<E2RFont>>();
            foreach (var font in e2rFontsFromSheet)
            {
                var sortedFonts = new List<E2RFont> { font };
                sortedFonts.AddRange(revitFonts.FindAll(x => DoubleUtilities.IsLessOrEqual(x.RevitSizeInfo.RevitSize, font.RevitSizeInfo.RevitSize) && x.NameInRevit != font.GeneratedName));

                // The sheet font is first in the list, so Find returns it and each row starts
                // mapped to that font.
                var fontMappingVM = new MappingViewModel<E2RFont>(sortedFonts, font, sortedFonts.Find(x => x.GeneratedName == font.GeneratedName));
                fontsMap.Add(fontMappingVM);
            }

            return fontsMap;
        }

        /// <summary>
        /// Wraps each Revit text note type as an E2RFont that holds its element, Id and size info,
        /// and a null or empty provider result gives an empty list.
        /// </summary>
        List<E2RFont> CollectTextNoteTypesAsE2RFonts()
        {
            var revitFonts = new List<E2RFont>();
            
            var textNoteTypesAsE2RFONT = _textNoteTypesProvider.Provide();
            if (!CollectionUtils.IsNullOrEmptyIList(textNoteTypesAsE2RFONT))
            {
                foreach (var textNote in textNoteTypesAsE2RFONT)
                {
                    E2RFont e2RFont = new E2RFont
                    {
                        RevitSizeInfo =  _textNoteSizeInfoProvider.Provide(textNote),
                        FontElement = textNote,
                        FontElementId = textNote.Id
                    };
                    revitFonts.Add(e2RFont);
                }
            }
            return revitFonts;
        }

        /// <summary>
        /// Matches by exact equality of the Revit name and the sheet font's generated name, and
        /// with duplicate Revit names the first one found wins. Unmatched fonts keep whatever
        /// element they had, and a null Revit list matches nothing.
        /// </summary>
        private void MapExcelFontsWithRevitFonts(List<E2RFont> e2rFontsFromSheet, List<E2RFont> revitFonts)
        {
            foreach (var font in e2rFontsFromSheet)
            {
                var fontInRevit = revitFonts?.Find(x => x.NameInRevit == font.GeneratedName);
                if (fontInRevit != null)
                {
                    font.FontElement = fontInRevit.FontElement;
                    font.FontElementId = fontInRevit.FontElementId;
                }
            }
        }

        private List<MappingViewModel<E2RLineStyle>> CreateLinesMap(List<E2RLineStyle> e2rLineStyles, List<Element> revitLineStyles)
        {
            var linesMap = new List<MappingViewModel<E2RLineStyle>>();

            // Converted once and shared by every row, so all rows hold the same Revit E2RLineStyle
            // objects.
            var revitTransLateLines = ConvertRevitLinesToE2RLineStyles(revitLineStyles);
            foreach (var e2rLine in e2rLineStyles)
            {
                // Each sheet style gets its own list: itself first, then the Revit styles. With
                // styles A and B and Revit styles R, A's choices are A,R and B's are B,R.
                var choices = new List<E2RLineStyle> { e2rLine };
                choices.AddRange(revitTransLateLines);

                // The sheet style is first in the choices, so Find returns it even when a Revit
                // style has the same name, and each row starts mapped to itself.
                var mappingVM = new MappingViewModel<E2RLineStyle>(choices, e2rLine, choices.Find(x => x.IntenalName == e2rLine.IntenalName));
                linesMap.Add(mappingVM);
            }

            return linesMap;
        }

        /// <summary>
        /// Wraps each Revit line style element as an already resolved E2RLineStyle, using the
        /// element name for both names.
        /// </summary>
        List<E2RLineStyle> ConvertRevitLinesToE2RLineStyles(List<Element> revitLineStyles)
        {
            var res = new List<E2RLineStyle>();

            foreach (var style in revitLineStyles)
            {
                res.Add(new E2RLineStyle
                {
                    E2RName = style.Name,
                    IntenalName = style.Name,
                    StyleElementId = style.Id,
                    StyleElement = style
                });
            }
            return res;
        }

        /// <summary>
        /// Matches by exact element name, and on duplicates the first element found is used. Styles
        /// with no match, or a null element list, keep their current element.
        /// </summary>
        private void MapE2RLineStylesToElements(List<E2RLineStyle> e2rLineStyles, List<Element> lineStyles)
        {
            foreach (var style in e2rLineStyles)
            {
                var elem = lineStyles?.Find(x => x.Name == style.E2RName);
                if (elem != null)
                {
                    style.StyleElementId = elem.Id;
                    style.StyleElement = elem;
                }
            }
        }
    }
}
