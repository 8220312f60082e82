/*
 * Extension method that renames a Revit view by setting its Name property.
 */
using Autodesk.Revit.DB;

namespace SydeBex.ElementExtentions
{
    public static class ViewExtentions
    {
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }
    }
}
