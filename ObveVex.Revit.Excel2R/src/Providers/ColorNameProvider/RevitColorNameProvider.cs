/*
 * Names a Revit color by its channels, for example red 255, green 128 and blue 0 give "RGB
 * 255-128-0".
 */
namespace ObveVex.Revit.Excel2R.Providers.ColorNameProvider
{
    using ObveVex.Common.ValueProviders.Interfaces;

    public class RevitColorNameProvider : IValueProvider<Autodesk.Revit.DB.Color, string>
    {
        public string Provide(Autodesk.Revit.DB.Color color)
        {
            return "RGB " + color.Red.ToString() + "-" + color.Green.ToString() + "-" + color.Blue.ToString();
        }
    }
}
