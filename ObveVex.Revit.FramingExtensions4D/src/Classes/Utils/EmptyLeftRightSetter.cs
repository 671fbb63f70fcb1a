/*
 * Implements ILeftRightSetter with methods that do nothing, so callers can run the same join steps
 * while leaving both segments' flags untouched.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Utils
{
    public class EmptyLeftRightSetter : ILeftRightSetter
    {
        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {
            
        }

        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {
            
        }
    }
}
