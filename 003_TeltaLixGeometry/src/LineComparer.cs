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
            try
            {
                // The hash follows the order of end points 0 and 1 and their text form, so lines
                // counted as equal must give the same text here.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // Used when reading an end point throws; falls back to the line object's own hash
            // code.
            return obj.GetHashCode();
        }
        #endregion
    }
}
