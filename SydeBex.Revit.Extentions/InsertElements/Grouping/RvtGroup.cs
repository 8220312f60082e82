using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace SydeBex.Revit.Extentions.InsertElements.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that stand in that space and whose
        /// GroupID text parameter equals groupID; empty when there are none.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document)
                .OfClass(typeof(FamilyInstance))
                .ToElements()
                .Cast<FamilyInstance>()
                .Where(fi => fi.Space != null && fi.Space.Id.Equals(space.Id)
                    && fi.LookupParameter("GroupID")?.AsString() == groupID)
                .ToList();
        }
    }
}
