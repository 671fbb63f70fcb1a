/*
 * Binds a host element, which may come from a linked model, to its persisted host info and the
 * active project document. Persist writes HostInfo onto the host and Refresh replaces it with what
 * is stored there.
 */
using ObveVex.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public class SmartDetailHost
    {
        public ElementOrLinkedElement Host;
        public IHInfo HostInfo;
        public Document CurrentProjectDocument;

        public SmartDetailHost(ElementOrLinkedElement host, IHInfo hostInfo, Document currentProjectDocument)
        {
            CurrentProjectDocument = currentProjectDocument;
            this.Host = host;
            this.HostInfo = hostInfo;
        }


        public bool IsHostInfoIdEqualToHostElementId()
        {
           // Also returns true when both sides resolve to null, for example when HostInfo and Host
           // are both unset.
           return HostInfo?.HostInfo.UId == Host?.Instance?.UniqueId;
        }


        public void Persist() => HostInfo?.PersistOn(Host);

        public void Refresh() => HostInfo = IHInfo.GetPersisted(Host);
    }
}
