using Autodesk.Revit.DB;
using SydeBex.Revit.Excel2R.Persistance;

namespace SydeBex.Revit.Excel2R.Models
{
    /// <summary>
    /// A view that can receive a table, with the import settings saved for it.
    /// </summary>
    public class ViewAndSettings
    {
        public View V { get; set; }

        public SettingsData Settings { get; set; }
    }
}
