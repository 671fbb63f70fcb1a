using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.BimCore.Services.ElementProviders
{
    /// <summary>
    /// Makes a new drafting view of the document's first drafting view type; null when it has none.
    /// </summary>
    public class NewDraftingViewProvider : IValueProvider<Document, View>
    {
        /// <inheritdoc />
        public View Provide(Document item)
        {
            var type = new FilteredElementCollector(item).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
                .FirstOrDefault(t => t.ViewFamily == ViewFamily.Drafting);
            return type == null ? null : ViewDrafting.Create(item, type.Id);
        }
    }
}
