/*
 * Abstracts the lookup of a space's family instances by group ID, with the same signature as
 * RvtGroup.GetGroupElementsVG.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace SydeBex.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public interface IGroupingManager
    {
        List<FamilyInstance> GetGroupElementsVG(Space space, string groupID);
    }
}
