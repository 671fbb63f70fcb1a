using System.Globalization;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.UI.ViewModel.SizeConverter;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    public class SizeConverterTests
    {
        /// <summary>
        /// Points in Excel give millimetres and inches in Revit; millimetres or inches give the
        /// points and the other unit, with a note when Revit can't keep the typed size.
        /// </summary>
        [Theory]
        [InlineData(0, "96", "25.4 mm", "1\"", "")]
        [InlineData(0, "96pt", "25.4 mm", "1\"", "")]
        [InlineData(1, "25.4mm", "96 pt", "1\"", "")]
        [InlineData(1, "3", "11.5 pt", "31/256\"", "Revit rounds this size to 3.04270833333333 mm.")]
        [InlineData(2, "1/8\"", "12 pt", "3.175 mm", "")]
        [InlineData(2, "0.1", "9.5 pt", "2.51354166666667 mm", "Revit rounds this size to 25/256\".")]
        public void ConvertsFromTheChosenUnit(int from, string input, string first, string second, string note)
        {
            var model = NewModel(from, input);
            InvariantCulture(() =>
            {
                Assert.Equal("", model["Input"]);
                model.ConvertCommand.Execute(null);
            });

            Assert.Equal(first, model.OutputMM);
            Assert.Equal(second, model.OutputInch);
            Assert.Equal(note, model.ConversionResult);
        }

        /// <summary>
        /// Text that is no size in the chosen unit shows that unit's error and stops the conversion
        /// until the input is valid again.
        /// </summary>
        [Theory]
        [InlineData(0, "12 mm", "messageConverterError")]
        [InlineData(1, "12 pt", "messageConverterErrorMM")]
        [InlineData(2, "a/8", "messageConverterErrorInches")]
        public void BadInputBlocksTheConversion(int from, string input, string errorKey)
        {
            var model = NewModel(from, input);
            InvariantCulture(() =>
            {
                Assert.Equal(CreateWindow.Text(errorKey), model["Input"]);
                Assert.False(model.ConvertCommand.CanExecute(null));

                model.Input = "12";
                Assert.Equal("", model["Input"]);
            });

            Assert.True(model.ConvertCommand.CanExecute(null));
        }

        private static SizeConverterModel NewModel(int from, string input)
        {
            return new SizeConverterModel(new DocumentContainer(new UIApplication(new Document()), false, true))
            {
                FromPointsInMs = from == 0,
                FromMMinRevit = from == 1,
                FromInchesInRevit = from == 2,
                Input = input
            };
        }

        private static void InvariantCulture(System.Action action)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
