/*
 * Lets Revit lines serve as keys in hashed collections, delegating equality to LineUtils and
 * hashing the text of both end points.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CybeVel.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }
        public int GetHashCode(Line obj)
        {
            try
            {
                return ($"{CurveUtils.GetEndPoint(obj, 0)}{CurveUtils.GetEndPoint(obj, 1)}").GetHashCode();
            }
            catch
            {}
            // Reached only when reading an end point throws, so the line's own hash is used
            // instead.
            return obj.GetHashCode();
        }
    }
}
