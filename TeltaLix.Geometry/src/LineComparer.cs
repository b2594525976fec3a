using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace TeltaLix.Geometry
{
    /// <summary>
    /// Represents a comparer for two lines.
    /// Эквиваленты, если совпадают все с точностью до порядка у.
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        #region IEqualityComparer
        /// <inheritdoc cref="IEqualityComparer{T}.Equals(T?,T?)"/>
        /// <remarks>
        /// Линии эквивалентны, если совпадают все с точностью до порядка у.
        /// </remarks>
        public bool Equals(Line x, Line y)
        {
            return x.AreLinesEqual(y);
        }

        public int GetHashCode(Line obj)
        {
            // Lines counted as equal may hold their end points in either order and differ within
            // tolerance, so no hash of the end points agrees for all of them. Every line shares
            // one hash, and Equals decides.
            return 0;
        }
        #endregion
    }
}
