/*
 * Groups one inserted Revit detail with its host, the host record it offers to other details, and
 * the configuration group it was inserted through, and finds the rule that placed it.
 * GetDetailRuleInHost matches by rule instance GUID when detail info is present, otherwise asks
 * the group by the element's UniqueId.
 */
using System;

namespace ObveVex.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public class InsertedDetailAndHost
    {
        public Autodesk.Revit.DB.Element Detail;
        public IEInfo DetailInfo;
        public SmartDetailHost DetailHostInfo;
        public SmartDetailHost DetailAsHostForOtherDetailsInfo;
        public InsertedSmartDetailsByConfig DetailsInsertionGroupInHost;

        public InsertedDetailAndHost(IEInfo detailInfo, SmartDetailHost hostInfoInfo, InsertedSmartDetailsByConfig detailsInsertionGroupInHost, Autodesk.Revit.DB.Element detail, SmartDetailHost detailAsHostForOtherDetailsInfo)
        {
            this.DetailInfo = detailInfo;
            this.DetailHostInfo = hostInfoInfo;
            this.DetailsInsertionGroupInHost = detailsInsertionGroupInHost;
            this.Detail = detail;
            this.DetailAsHostForOtherDetailsInfo = detailAsHostForOtherDetailsInfo;
        }

        public InsertedRulesList GetDetailRuleInHost()
        {
            InsertedRulesList res = null;
            // Any exception is swallowed and null is returned, so callers must treat null as "rule
            // not found".
            try
            {
                if (DetailInfo != null)
                {
                    // The null-conditional on the group makes the result null when no group is
                    // set.
                    res = DetailsInsertionGroupInHost?.InsertedElementsToHost
                        .Find(x => x.RuleInsatnceGUID == DetailInfo.RuleInsatnceGUID);
                }
                else if (Detail.IsValidObject)
                {
                    res = DetailsInsertionGroupInHost?.GetRuleByInsertedDetail(Detail?.UniqueId);
                }
            }
            catch (Exception ex)
            {

            }
            return res;
        }
    }
}
