using Prism.Events;
using SydeBex.Revit.Excel2R.Persistance;

namespace SydeBex.Revit.Excel2R.UI.Events
{
    /// <summary>
    /// Published with the settings of the view now chosen, or null when none is.
    /// </summary>
    public class SettingsChangedEvent : PubSubEvent<SettingsData>
    {
    }
}
