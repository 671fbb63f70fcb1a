/*
 * Finds or creates the Revit line style for an E2RLineStyle. It first searches the injected line
 * style list for an exact E2RName match. If there is none, it adds a subcategory of Lines in a
 * sub-transaction, sets it to black, gives it the style's projection weight and applies the first
 * resolvable pattern from RevitPatterns. It then regenerates the document and searches the list
 * again. Any exception along the way yields null.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Providers.LineStyles
{
    public class ExcelReaderLineStyleProvider : IValueProvider<E2RLineStyle, Element>
    {
        private DocumentContainer _docH;
        private IProvider<List<Element>> _revitLinesStylesProvider;

        public ExcelReaderLineStyleProvider(DocumentContainer docH, IProvider<List<Element>> revitLinesStylesProvider)
        {
            this._docH = docH;
            this._revitLinesStylesProvider = revitLinesStylesProvider;
        }

        public Element Provide(E2RLineStyle item)
        {
            try
            {
                List<Element> list = _revitLinesStylesProvider.Provide();
                // A null or empty list, or no exact name match, leads on to creating the style.
                if (!CollectionUtils.IsNullOrEmptyIList(list) && list.Any((Element x) => x.Name == item.E2RName))
                {
                    return list.Find((Element x) => x.Name == item.E2RName);
                }
                Category category = _docH.Doc.Settings.Categories[BuiltInCategory.OST_Lines];
                // A SubTransaction can only start inside an already open Transaction, so the
                // caller must have one running on this document.
                using (SubTransaction subTransaction = new SubTransaction(_docH.Doc))
                {
                    subTransaction.Start();
                    Category category2 = _docH.Doc.Settings.Categories.NewSubcategory(category, item.E2RName);
                    category2.LineColor = new Color(0, 0, 0);
                    category2.SetLineWeight(item.Weight, GraphicsStyleType.Projection);
                    LinePatternElement linePatternElement = null;
                    // Candidate patterns are tried in their listed order and the first name found
                    // wins. Lookup exceptions are swallowed, so a failing name just moves on to
                    // the next. If none resolve, the style keeps its default pattern.
                    foreach (string revitPattern in item.RevitPatterns)
                    {
                        try
                        {
                            linePatternElement = LinePatternElement.GetLinePatternElementByName(_docH.Doc, revitPattern);
                            if (linePatternElement != null)
                            {
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (linePatternElement != null)
                    {
                        category2.SetLinePatternId(linePatternElement.Id, GraphicsStyleType.Projection);
                    }

                    subTransaction.Commit();
                    // Regeneration comes before the second query so that the new subcategory's
                    // graphics style can appear in the provider's list.
                    _docH.RegenerateDocument();
                }

                // The list is fetched again because the earlier copy predates the new style; Find
                // returns null if the name still has no match.
                list = _revitLinesStylesProvider.Provide();
                if (!CollectionUtils.IsNullOrEmptyIList(list))
                {
                    return list.Find((Element x) => x.Name == item.E2RName);
                }
            }
            catch
            {
            }

            return null;
        }
    }
}
