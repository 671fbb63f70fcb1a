/*
 * Chooses between the do-nothing setter and a StandartLeftRightSetter built from the bottom,
 * slope-rotation and bottom-to-top direction arguments.
 */
using Autodesk.Revit.DB;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LeftRightSetterFactory
    {
        public static ILeftRightSetter Create(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection, bool miter, bool isertRidges, bool applyMitterOffToWallToolMitterTopBottomPlates)
        {
            // The empty setter is returned only when isertRidges is false and either miter is true
            // or applyMitterOffToWallToolMitterTopBottomPlates is false; e.g. false, false, true
            // gives the standard setter.
            if (!isertRidges && (miter || !applyMitterOffToWallToolMitterTopBottomPlates))
            {
                return new EmptyLeftRightSetter();
            }

            return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
        }
    }
}
