/*
 * Returns the document's line styles as Elements sorted by name, or null when GetLineStyles
 * returns null. ExcelReaderLineStyleProvider searches this list for exact name matches.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Providers.LineStyles
{
    public class LineStylesProvider : IProvider<List<Element>>
    {
        private DocumentContainer _docH;

        public LineStylesProvider(DocumentContainer docH)
        {
            this._docH = docH;
        }

        public List<Element> Provide()
        {
            List<GraphicsStyle> lineStyles = _docH.Doc.GetLineStyles();
            if (lineStyles == null)
            {
                return null;
            }

            // Sorting by name only orders the list; lookups elsewhere still match names exactly.
            IOrderedEnumerable<Element> source = lineStyles.Cast<Element>().OrderBy((Element x) => x.Name);
            return source.ToList();
        }
    }
}
