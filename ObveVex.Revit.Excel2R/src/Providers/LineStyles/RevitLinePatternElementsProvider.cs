/*
 * Returns the document's line pattern elements as a list. It returns null both when the extension
 * yields null and when it throws, because the exception is swallowed.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Providers.LineStyles
{
    public class RevitLinePatternElementsProvider : IProvider<IEnumerable<LinePatternElement>>
    {
        private DocumentContainer _docH;

        public RevitLinePatternElementsProvider(DocumentContainer docH)
        {
            this._docH = docH;
        }

        public IEnumerable<LinePatternElement> Provide()
        {
            try
            {
                // ToList forces enumeration inside the try, so failures during a lazy enumeration
                // are caught too.
                return _docH.Doc.GetLinePatternElements()?.ToList();
            }
            catch
            {
            }
            return null;
        }
    }
}
