/*
 * Lets hash-based collections of Revit lines match lines by AreLinesEqual, hashing each line from
 * the string forms of its two endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SydeBex.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return x.AreLinesEqual(y);
        }
        public int GetHashCode(Line obj)
        {
            try
            {
                // Combined without order, so lines equal under AreLinesEqual but reversed hash alike.
                return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode() ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
            }
            catch { }

            // Fallback when reading or formatting an endpoint throws.
            return obj.GetHashCode();
        }
    }
}
