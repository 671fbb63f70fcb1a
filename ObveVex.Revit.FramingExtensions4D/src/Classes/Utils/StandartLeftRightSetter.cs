/*
 * Sets join flags on adjacent profile segments by testing one segment's real pitch with
 * MitterByParameters.IsAngle90, using the stored bottom, slope-rotation and direction settings.
 * Each call sets one flag on the other segment to true and clears none.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Utils
{
    public class StandartLeftRightSetter : ILeftRightSetter
    {
        private readonly bool _bottom;
        private readonly bool _rotateBySlope;
        private readonly XYZ _bottomToTopDirection;
        /// <summary>
        /// Fixed to true and never reassigned, so the checks in both methods always pass.
        /// </summary>
        private readonly bool setLeftRightInPerpendicularJoins = true;


        public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection)
        {
            _bottom = bottom;
            _rotateBySlope = rotateBySlope;
            _bottomToTopDirection = bottomToTopDirection;
        }

        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {
            // присваиваем признаки только при порпендикулярности
            if (setLeftRightInPerpendicularJoins)
            {
                // A 90-degree pitch on current marks next's end as left; any other pitch marks
                // next as starting a T-connection.
                if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
                {
                    next.IsEndLeft = true;
                }
                else
                {
                    next.IsTConnectionStart = true;
                }
            }
        }

        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {
            // присваиваем признаки только при порпендикулярности
            if (setLeftRightInPerpendicularJoins)
            {
                // The test is inverted here: a pitch on next that is not 90 degrees marks
                // current's end as right, while a 90-degree pitch marks current as ending a
                // T-connection.
                if (!MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
                {
                    current.IsEndRight = true;
                }
                else
                {
                    current.IsTConnectionEnd = true;
                }
            }
        }
    }
}
