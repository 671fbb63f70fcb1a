/*
 * Converts a text size typed in one unit into the other two, for comparing Excel font points with
 * Revit text sizes. Three flags pick the input unit: points, millimetres or inches. They are
 * checked in that order, and the first that is true wins. The command parses Input, converts
 * through FontSizeConvertor and formats inches with TextSizeUtils. It swaps LabelMM and LabelInch
 * so the two output fields describe whichever units they show. Validation runs when the binding
 * asks for the "Input" error; it stores any parse message and refreshes the command's enabled
 * state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Ac.Mui;
using ObveVex.ElementExtentions;
using static ObveVex.Revit.ExcelReader.Servises.ExcelSizeConverter;
using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter
{
    public class SizeConverterModel : ViewModelBaseWithUIValidation, IDataErrorInfo
    {

        public DocumentContainer DocH { get; set; }

        /// <summary>
        /// A null container is rejected at once. Initialize must create ConvertCommand before any
        /// validation, because CollectErrors calls ConvertCommand.OnCanExecuteChanged.
        /// </summary>
        public SizeConverterModel(DocumentContainer docH)
        {
            if (docH == null)
                throw new NullReferenceException();

            DocH = docH;
            Initialize();
        }

        #region Params

        /// <summary>
        /// Points is the default mode. The three flags are independent booleans, so the precedence
        /// order in ExecuteConvertCommand and CollectErrors decides when more than one is true.
        /// </summary>
        private bool _fromPointsInMs = true;

        public bool FromPointsInMs
        {
            get => _fromPointsInMs;
            set => SetProperty(ref _fromPointsInMs, value, nameof(FromPointsInMs));
        }
        private bool _fromMMinRevit;

        public bool FromMMinRevit
        {
            get => _fromMMinRevit;
            set => SetProperty(ref _fromMMinRevit, value, nameof(FromMMinRevit));
        }
        private bool _fromInchesInRevit;

        public bool FromInchesInRevit
        {
            get => _fromInchesInRevit;
            set => SetProperty(ref _fromInchesInRevit, value, nameof(FromInchesInRevit));
        }

        private string _input = "";

        public string Input
        {
            get => _input;
            set => SetProperty(ref _input, value, nameof(Input));
        }

        private string _outputMM = "";

        public string OutputMM
        {
            get => _outputMM;
            set => SetProperty(ref _outputMM, value, nameof(OutputMM));
        }
        private string _outputInch = "";

        public string OutputInch
        {
            get => _outputInch;
            set => SetProperty(ref _outputInch, value, nameof(OutputInch));
        }

        private string _labelMM = Localization.GetString("label_mmInRevit");

        public string LabelMM
        {
            get => _labelMM;
            set => SetProperty(ref _labelMM, value, nameof(LabelMM));
        }
        private string _labelInch = Localization.GetString("label_InInRevit");

        public string LabelInch
        {
            get => _labelInch;
            set => SetProperty(ref _labelInch, value, nameof(LabelInch));
        }

        private string _conversionResult = "";

        public string ConversionResult
        {
            get => _conversionResult;
            set => SetProperty(ref _conversionResult, value, nameof(ConversionResult));
        }

        #endregion

        #region ConvertCommand

        public RelayCommand ConvertCommand { get; private set; }

        private void Initialize()
        {
            ConvertCommand = new RelayCommand(ExecuteConvertCommand, CanExecuteConvertCommand);
        }

        /// <summary>
        /// Enabled only while no validation error is stored.
        /// </summary>
        private bool CanExecuteConvertCommand(object obj)
        {
            return !_uiErrors.Any();
        }

        /// <summary>
        /// The info message is cleared on every run. Blank input converts nothing and leaves the
        /// earlier outputs in place.
        /// </summary>
        private void ExecuteConvertCommand(object obj)
        {
            ConversionResult = "";
            if (!string.IsNullOrWhiteSpace(_input))
            {
                if (_fromPointsInMs)
                {
                    ConvertFromPointsInMS();
                }
                else if (_fromMMinRevit)
                {
                    ConvertFromMM();
                }
                else if (_fromInchesInRevit)
                {
                    ConvertFromInch();
                }
            }
        }

        private void ConvertFromPointsInMS()
        {
            LabelMM = Localization.GetString("label_mmInRevit");
            LabelInch = Localization.GetString("label_InInRevit");

            # region Parse

            var pt = 0d;
            // The parse message is ignored here; the command is disabled while Input has an error,
            // so pt holds a parsed value.
            CheckInputPoints(_input, ref pt);

            #endregion

            // Millimetres are shown rounded to one decimal, while the inch text is built from the
            // unrounded value.
            var mm = FontSizeConvertor.PointsToMM(pt);
            var inchesString = TextSizeUtils.MakeSizeImperial(mm);

            OutputMM = string.Format(Localization.GetString("stringMM"), Math.Round(mm, 1));
            OutputInch = string.Format(Localization.GetString("stringInches"), inchesString);
        }

        /// <summary>
        /// In this mode OutputMM shows points and OutputInch shows inches, as the swapped labels
        /// say.
        /// </summary>
        private void ConvertFromMM()
        {
            LabelMM = Localization.GetString("label_PtInExcel");
            LabelInch = Localization.GetString("label_InInRevit");
            # region Parse

            var mm = 0d;
            CheckInputMM(_input, ref mm);

            #endregion

            // The entered millimetres go to points and back. When the round trip differs from the
            // input by exact double comparison, ConversionResult reports the millimetre value that
            // was actually obtained. The inch output uses that round-tripped value too.
            var pt = FontSizeConvertor.MMToPoints(mm);
            var mmFromInch = FontSizeConvertor.PointsToMM(pt);

            if (mmFromInch != mm)
            {
                ConversionResult = string.Format(Localization.GetString("labelInfoConverterMM"), mmFromInch);
            }

            var inchesString = TextSizeUtils.MakeSizeImperial(mmFromInch);
            OutputMM = string.Format(Localization.GetString("stringPt"), Math.Round(pt, 1));
            OutputInch = string.Format(Localization.GetString("stringInches"), inchesString);
        }

        /// <summary>
        /// In this mode OutputMM shows points and OutputInch shows unrounded millimetres.
        /// </summary>
        private void ConvertFromInch()
        {
            LabelMM = Localization.GetString("label_PtInExcel");
            LabelInch = Localization.GetString("label_mmInRevit");

            # region Parse

            var inch = 0d;
            CheckInputInches(_input, ref inch);

            #endregion

            var pt = FontSizeConvertor.InchToPoints(inch);

            var mm = FontSizeConvertor.PointsToMM(pt);
            // The point value, converted back to inches at 25.4 mm per inch, is compared with the
            // input at three decimals. For example, 0.125 in gives 3.175 mm and 3.175 / 25.4 =
            // 0.125, so no message appears. A mismatch reports the size that will actually result.
            if (Math.Round(mm / 25.4, 3) != Math.Round(inch, 3))
            {
                ConversionResult = string.Format(Localization.GetString("labelInfoConverterInches"), TextSizeUtils.MakeSizeImperial(mm));
            }

            OutputMM = string.Format(Localization.GetString("stringPt"), Math.Round(pt, 1));
            OutputInch = string.Format(Localization.GetString("stringMM"), mm);

        }

        #endregion

        #region Errors
        /// <summary>
        /// Clears the Input error, re-parses it with the checker for the active mode, and stores a
        /// non-empty message. Blank input is never an error.
        /// </summary>
        private void CollectErrors()
        {
            RemoveUIValidationError("Input");

            var error = "";

            if (!string.IsNullOrWhiteSpace(_input))
            {
                if (_fromPointsInMs)
                {
                    #region FromPoints
                    # region Parse
                    var pt = 0d;

                    error = CheckInputPoints(_input, ref pt);

                    #endregion
                    #endregion

                }
                else if (_fromMMinRevit)
                {
                    var mm = 0d;
                    error = CheckInputMM(_input, ref mm);
                }
                else if (_fromInchesInRevit)
                {

                    var inch = 0d;
                    error = CheckInputInches(_input, ref inch);

                }
            }

            if (!String.IsNullOrWhiteSpace(error))
            {
                AddUIValidationError("Input", error);
            }

            // Lets bound buttons re-query CanExecuteConvertCommand now that the error set has
            // changed.
            ConvertCommand.OnCanExecuteChanged();

        }

        /// <summary>
        /// Returns an empty string on success and the localized message otherwise; pt is 0 after a
        /// failure. It accepts a plain number, parsed with the current culture, or a number
        /// followed by "pt": "10pt" gives 10. A last attempt also drops the character just before
        /// "pt". Input must be non-null.
        /// </summary>
        public string CheckInputPoints(string input, ref double pt)
        {
            var error = Localization.GetString("messageConverterError");
            pt = 0;

            if (Double.TryParse(input, out pt))
            {
                error = "";
            }
            else if (input.EndsWith("pt"))
            {
                if (Double.TryParse(input.Substring(0, input.Length - 2), out pt))
                {
                    error = "";
                }
                else if (input.Length > 2 && Double.TryParse(input.Substring(0, input.Length - 3), out pt))
                {
                    error = "";
                }
            }

            return error;
        }
        public string CheckInputMM(string input, ref double mm)
        {
            var error = Localization.GetString("messageConverterErrorMM");
            mm = 0;

            if (Double.TryParse(input, out mm))
            {
                error = "";
            }
            else if (input.EndsWith("mm") || input.EndsWith("MM"))
            {
                // For "mm" or "MM" the two suffix letters are cut before parsing; other
                // capitalisations such as "Mm" fall through to the error.
                if (Double.TryParse(input.Substring(0, input.Length - 2), out mm))
                {
                    error = "";
                }
                else if (input.Length > 2 && Double.TryParse(input.Substring(0, input.Length - 3), out mm))
                {
                    error = "";
                }
            }

            return error;
        }
        /// <summary>
        /// Accepts a fraction, a plain number or a number ending in the inch mark. For example, 3/8
        /// followed by the inch mark drops the mark and splits on the slash, giving 3 / 8 = 0.375.
        /// A mixed form such as "1 1/2" fails, because "1 1" does not parse. Input must be
        /// non-null.
        /// </summary>
        public string CheckInputInches(string input, ref double inch)
        {
            var error = Localization.GetString("messageConverterErrorInches");

            inch = 0;
            if (input.Contains("/"))
            {
                if (input.EndsWith("\""))
                {
                    var raw = input.Substring(0, input.Length - 1).Split('/');

                    double a, b;
                    // A zero denominator is an input error, as double division would give
                    // infinity or NaN.
                    if (Double.TryParse(raw[0], out a) && Double.TryParse(raw[1], out b) && b != 0)
                    {
                        inch = a / b;
                        error = "";
                    }
                }
                else
                {
                    // Fraction without the inch mark. Only the first two pieces of the split are
                    // read.
                    var raw = input.Split('/');

                    double a, b;
                    if (Double.TryParse(raw[0], out a) && Double.TryParse(raw[1], out b) && b != 0)
                    {
                        inch = a / b;
                        error = "";
                    }
                }
            }
            else if (Double.TryParse(input, out inch))
            {
                error = "";
            }
            else if (input.EndsWith("\""))
            {
                if (Double.TryParse(input.Substring(0, input.Length - 1), out inch))
                {
                    error = "";
                }
                else if (input.Length > 1 && Double.TryParse(input.Substring(0, input.Length - 2), out inch))
                {
                    error = "";
                }
            }

            return error;
        }

        /// <summary>
        /// There is no object-level error; only Input is validated.
        /// </summary>
        public string Error => string.Empty;

        /// <summary>
        /// Only a lookup for "Input" re-runs validation; any other column just returns its stored
        /// message or an empty string.
        /// </summary>
        public new string this[string columnName]
        {
            get
            {
                if (columnName == "Input")
                {
                    CollectErrors();
                }

                return !_uiErrors.ContainsKey(columnName) ? string.Empty : _uiErrors[columnName];
            }
        }
        #endregion

    }
}
