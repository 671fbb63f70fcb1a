namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    using Autodesk.Revit.DB;
    using DataClasses;
    using Joins.CustomFramingJoins.ViewModel;
    using Mark;

    /// <summary>
    /// Pomocna klasa zawierajaca ksztaltowniki (belki/study), KTORE MOGA BYC TNIETE (lista elementów do podziału)
    /// </summary>
    public class ElementToSplitInfo : LineBeamAndSegmentUID
    {
        /// <summary>
        /// Omitted arguments leave the stud type INVALID and no joint item; the gap is stored
        /// unchecked, so zero or negative values pass through.
        /// </summary>
        public ElementToSplitInfo(Line segmentLine, string segmentUid, FamilyInstance segmentBeam, double gap, StudType typeOStud = StudType.INVALID, ItemInJoinVm item = null) 
            : base(segmentLine, segmentUid, segmentBeam, typeOStud)
        {
            // Null when no joint editing item represents this member.
            CustomItemRepresentingBeam = item;
            Gap = gap;
        }

        /// <summary>Element custom framing reprezentujący ten slup / belke</summary>
        public ItemInJoinVm CustomItemRepresentingBeam { get; set; }

        /// <summary>Szczelina miedzy segmentami</summary>
        public double Gap { get; set; }
    }
}
