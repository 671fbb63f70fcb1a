/*
 * Returns the font families that System.Drawing reports as installed, as a new list; the Revit
 * document argument is ignored.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class AvailableFontFamiliesProvider : IValueProvider<Document, List<FontFamily>>
    {
        public List<FontFamily> Provide(Document item)
        {
            return FontFamily.Families.ToList();
        }
    }
}
