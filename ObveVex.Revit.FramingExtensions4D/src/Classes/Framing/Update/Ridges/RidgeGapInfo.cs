/*
 * Holds a ridge, the profile segments to its left and right, a ridge beam count and a ridge block.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges {

  public class RidgeGapInfo {

    public Ridge Ridge;
    public ProfileSegment SegmentOnLeft;
    public ProfileSegment SegmentOnRight;
    public int CountOfRidgeBeams;
    public RidgeBlock RidgeBlock;

  }
}
