using Autodesk.Revit.DB;

namespace SydeBex.Geometry
{
    public static class CurveUtils
    {
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }

        /// <summary>
        /// True when both lines have the same end points, in the same or in the reversed order.
        /// </summary>
        public static bool AreLinesEqual(this Line line, Line other)
        {
            XYZ start = GetEndPoint(line, 0);
            XYZ end = GetEndPoint(line, 1);
            XYZ otherStart = GetEndPoint(other, 0);
            XYZ otherEnd = GetEndPoint(other, 1);

            return (start.IsAlmostEqualTo(otherStart) && end.IsAlmostEqualTo(otherEnd))
                || (start.IsAlmostEqualTo(otherEnd) && end.IsAlmostEqualTo(otherStart));
        }
    }
}
