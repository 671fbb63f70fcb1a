/*
 * Finds which profile segment a given point connects to on one side of a wall frame, either the
 * top or the bottom. The helper holds a left and a right segment group with the frame's
 * bottom-to-top direction. Every lookup hands these, with the current lengthening distance and
 * Transform, to WallFramingManager.FindJoinsToProfile. The static factories build a top or bottom
 * helper straight from a TotalFrame.
 */
#region Namespaces
using Autodesk.Revit.DB;
using ObveVex.GlobalConstants.Framing.FrameAndCope.Segments;
using ObveVex.Revit.Extentions;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Plate.Segments;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using ObveVex.Revit.FramingExtensions4D.Classes.ZReference;
using ObveVex.Revit.SortAndCope;
#endregion

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Studs.Calculator {
    public class ConnectsToProfileHelper<T> where T : ProfileSegment {

        private readonly LeftProfileSegmentGroup<T> _left;
        private readonly RightProfileSegmentGroup<T> _right;
        /// <summary>
        /// The constructor does not set this field, so it stays null until a caller assigns it, and
        /// each lookup passes it on as it stands.
        /// </summary>
        public OffsetTransform Transform;
        private readonly XYZ _bottomToTop;
        private double _lengthenDist;

        public ConnectsToProfileHelper(LeftProfileSegmentGroup<T> left, RightProfileSegmentGroup<T> right, XYZ bottomToTop, double lengthenDist = 0) {
            _left = left;
            _right = right;
            _bottomToTop = bottomToTop;
            SetTolerance(lengthenDist);
        }

        /// <summary>
        /// Replaces the lengthening distance used by all later lookups; the constructor also stores
        /// its argument through this method.
        /// </summary>
        public void SetTolerance(double tolerance) {
            _lengthenDist = tolerance;
        }

        public string GetConnectedSegmentUid(XYZ point) {
            return GetConnectedSegmentUid(point, out var _);
        }
            
        /// <summary>
        /// The null-conditional makes the result null when no segment is found, while
        /// intersectionPoint is whatever the lookup returned.
        /// </summary>
        public string GetConnectedSegmentUid(XYZ point, out XYZ intersectionPoint) {
            return GetConnectedSegment(point, out intersectionPoint)?.UID;
        }

        public T GetConnectedSegment(XYZ point, out XYZ intersectionPoint) {
            return WallFramingManager.FindJoinsToProfile<T>(point, _left, _right, _bottomToTop, out intersectionPoint,
                _lengthenDist, Transform);
        }

        public static ConnectsToProfileHelper<TopProfileSegment> GetTopFromFrame(TotalFrame frame,
            double lengthenDist = 0) {
            return new ConnectsToProfileHelper<TopProfileSegment>(
                frame.TopLeftProfileSegmentGroup, 
                frame.TopRightProfileSegmentGroup,
                frame.CommonWallFrameInfo.FrameV.BottomToTop, lengthenDist);
        }

        /// <summary>
        /// Both factories pass the same BottomToTop vector and differ only in which pair of groups
        /// they take.
        /// </summary>
        public static ConnectsToProfileHelper<BottomProfileSegment> GetBottomFromFrame(TotalFrame frame,
            double lengthenDist = 0) {
            return new ConnectsToProfileHelper<BottomProfileSegment>(
                frame.BottomLeftProfileSegmentGroup, 
                frame.BottomRightProfileSegmentGroup,
                frame.CommonWallFrameInfo.FrameV.BottomToTop, lengthenDist);
        }
    }
}
