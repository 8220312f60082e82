/*
 * Passes a space and group ID straight to RvtGroup.GetGroupElementsVG, giving a grouping manager
 * for virtual grids.
 */
using SydeBex.Revit.Extentions.InsertElements.Grouping;
using SydeBex.Revit.Extentions.InsertElements.VirtualGrid.Grouping;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace SydeBex.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        /// <summary>
        /// Adds no checks or filtering, so the returned list and the handling of null or unmatched
        /// IDs come entirely from RvtGroup.
        /// </summary>
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
