/*
 * Supplies the text note types of the container's current document by calling
 * TextNoteUtils.CollectAllFonts on every Provide. It keeps nothing itself between calls.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementUtils;
using ObveVex.ElementExtentions;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class ProjectTextNoteTypesProvider : IProvider<List<TextNoteType>>
    {
        private DocumentContainer _docH;

        public ProjectTextNoteTypesProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public List<TextNoteType> Provide()
        {
            return TextNoteUtils.CollectAllFonts(_docH.Doc);
        }
    }
}
