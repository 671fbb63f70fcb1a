/*
 * Removes what an Excel import placed on a view, returning true when the pass finished without an
 * exception and false when any step threw. Provide first deletes the recorded table elements by
 * owner view. Only when there are none, or that call returns false, does it delete a same-named
 * group, or failing that the view's curves, text notes and filled regions, and then any group type
 * named like the view. DeleteViewGroupIfAny works from the view's own document rather than from
 * the container.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementUtils;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Utilities;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Providers.Views
{
    public class ViewCleanupProvider : IValueProvider<ViewAndSettings, bool>
    {
        private ElementExtentions.DocumentContainer _docH;

        public ViewCleanupProvider(ElementExtentions.DocumentContainer docH)
        {
            _docH = docH;
        }

        public bool Provide(ViewAndSettings viewAndSettings)
        {
            // Udpater cleanup
            try
            {
                bool tryToDeleteTableWithCleanupTable = false;

                if (!CollectionUtils.IsNullOrEmptyIList(viewAndSettings.Settings?.ViewTableElements))
                {
                    // The result of this call decides the rest: a true result skips every step
                    // below, so groups, loose components and group types are left as they are.
                    tryToDeleteTableWithCleanupTable = ElementUtils.StorageClasses.ElementIdAndGuid.DeleteElementsByOwnerView(_docH.Doc, viewAndSettings.V.Id, viewAndSettings.Settings?.ViewTableElements);
                }

                if (CollectionUtils.IsNullOrEmptyIList(viewAndSettings.Settings?.ViewTableElements) ||
                    !tryToDeleteTableWithCleanupTable)
                {
                    // no need to execute table cleanup cuz we won't be able to delete it anyway. Just clean view components and delete view group.

                    // Delete possible group with the same name as view
                    if (!ViewCleanupProvider.DeleteViewGroupIfAny(viewAndSettings))
                    {
                        // only in case there's no group, delete remaining view components

                        var cleanupsSet = new ElementSet();

                        // 3. Lines
                        var lines = CollectorUtils.GetElements<CurveElement>(_docH.Doc, viewAndSettings.V.Id);
                        if (!CollectionUtils.IsNullOrEmptyIList(lines))
                        {
                            foreach (var l in lines)
                            {
                                if (l != null)
                                {
                                    cleanupsSet.Insert(l);
                                }
                            }
                        }
                        // 4. Notes
                        var notes = CollectorUtils.GetElements<TextNote>(_docH.Doc, viewAndSettings.V.Id);
                        if (!CollectionUtils.IsNullOrEmptyIList(notes))
                        {
                            foreach (var tn in notes)
                            {
                                if (tn != null)
                                {
                                    cleanupsSet.Insert(tn);
                                }
                            }
                        }

                      
                        // Filled-region collection has its own empty catch. If it fails, the lines
                        // and notes already gathered are still deleted below, instead of the outer
                        // catch returning false.
                        try
                        {
                            var filledRegions = CollectorUtils.GetElements<FilledRegion>(_docH.Doc, viewAndSettings.V.Id);
                            if (!CollectionUtils.IsNullOrEmptyIList(filledRegions))
                            {
                                foreach (var fr in filledRegions)
                                {
                                    if (fr != null)
                                    {
                                        cleanupsSet.Insert(fr);
                                    }
                                }
                            }
                        }
                        catch  { }
                        

                        // All collected curves, notes and filled regions are removed by this
                        // single delete call on the shared ElementSet.
                        DocumentUtils.DeleteElement(_docH.Doc, cleanupsSet);
                    }

                    // In case when the view was deleted, we have to delete group element too
                    var groupTypes = CollectorUtils.GetElementTypesOfClass(_docH.Doc, typeof(GroupType));
                    // Group types are matched against the view's name, and every match is deleted,
                    // whether or not a group instance was found above.
                    if (!CollectionUtils.IsNullOrEmptyIList(groupTypes))
                    {
                        foreach (var gt in groupTypes)
                        {
                            if (gt != null && gt.Name == viewAndSettings.Name)
                            {
                                DocumentUtils.DeleteElement(_docH.Doc, gt);
                            }
                        }
                    }
                }

                // Reaching here only means no step threw. A view with no table elements, no group
                // and no components still returns true.
                return true;
            }
            catch { }

            return false;
        }


        /// <summary>
        /// Deletes each group owned by the view whose name equals the view's name, and reports
        /// whether at least one was deleted. Provide uses a false result to decide that loose
        /// components must be removed instead.
        /// </summary>
        public static bool DeleteViewGroupIfAny(ViewAndSettings viewAndSettings)
        {
            var deleted = false;

            var viewGroup = CollectorUtils.GetElements<Group>(viewAndSettings.V.Document, viewAndSettings.V.Id);
            if (!CollectionUtils.IsNullOrEmptyIList(viewGroup))
            {
                foreach (var g in viewGroup)
                {
                    if (g.Name == viewAndSettings.Name)
                    {
                        deleted = true;
                        DocumentUtils.DeleteElement(viewAndSettings.V.Document, g);
                    }
                }
            }

            return deleted;
        }
    }
}
