/*
 * Memoizes the base finder's two searches for intersecting elements. The first call to each search
 * runs the base query, turns its result into a list and stores it. Later calls return that stored
 * list. The two caches are filled independently, and neither is ever reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

using ObveVex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;

using ObveVex.Revit.InsertExtensions.Model.Base;
using ObveVex.Revit.InsertExtensions.Searching.ElementSearchers;

namespace ObveVex.Revit.InsertExtensions.Model
{
    public class CachedIntersectionFinder : IntersectionsFinder
    {
        #region Declarations

        private List<Tuple<Element, Transform, Line, XYZ, Line>> _cachedAroundElements;

        private List<Tuple<Element, Transform>> _cachedAroundElementsLight;

        #endregion

        public CachedIntersectionFinder(ElementHost elementHost, SDRule rule,
            IElementSearcher elementSearcher) : base(elementHost, rule, elementSearcher)
        {
        }

        protected override IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine,
            List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            // Only the first call's line, planes and directions reach the base search. Any later
            // arguments are ignored and the first result is returned.
            if (_cachedAroundElements == null)
                _cachedAroundElements =
                    base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();

            return _cachedAroundElements;
        }

        protected override IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
        {
            // ToList runs the base query once, so later callers don't enumerate it again. An empty
            // list is cached too, because only null starts a new search.
            if (_cachedAroundElementsLight == null)
                _cachedAroundElementsLight = base.GetIntersectingElementsLight().ToList();

            return _cachedAroundElementsLight;
        }
    }
}
