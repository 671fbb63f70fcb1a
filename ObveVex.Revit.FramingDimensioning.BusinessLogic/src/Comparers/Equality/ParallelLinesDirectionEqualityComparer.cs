/*
 * Compares Revit lines only by their Direction vectors, passing both equality and hashing to a
 * vector comparer, so lines at different positions can still match.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace ObveVex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
    {
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        #region Constructors

        public ParallelLinesDirectionEqualityComparer()
        {
            Initialize();
        }

        #endregion

        /// <summary>
        /// The constructor calls this; calling it again replaces the vector comparer.
        /// </summary>
        public void Initialize()
        {
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        #region Implementation of IEqualityComparer<in Line>

        /// <summary>
        /// Both lines must be non-null, because Direction is read from each.
        /// </summary>
        public bool Equals(Line line1, Line line2)
        {
            return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
        }

        /// <summary>
        /// Hashes the same Direction that Equals compares, so hashing agrees with equality.
        /// </summary>
        public int GetHashCode(Line line)
        {
            return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
        }

        #endregion
    }
}
