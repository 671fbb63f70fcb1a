/*
 * Finds which compound-structure layer of a framing host's parent host a part belongs to, by
 * binding every parent layer to that one part and taking the first layer with a bound part. The
 * one-argument overload uses the host's direct frame host.
 */
using ObveVex.CompoundStructureExtensions.Classes;
using ObveVex.CompoundStructureExtensions.Utilities;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Host
{
    public static class FramingPartUtils
    {
        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost)
        {
            return GetPartLayer(frameHost, frameHost.DirectFrameHost);
        }

        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost, Part part)
        {
            try
            {
                // Layers are bound in the order given by Fv.BottomToTop.
                var matches = HostObjectProfileUtilities.BindLayersWithParts(HostObjectProfileUtilities.GetAllLayers(frameHost.ParentHost), new List<Part>() { part }, frameHost.Fv.BottomToTop);

                if (matches != null && matches.Any())
                {
                    return matches.Find(x => x.Item2.Any()).Item1;
                }
            }
            catch
            {
            }
            // Any exception, a null result or an empty result all return null.
            return null;
        }
    }
}
