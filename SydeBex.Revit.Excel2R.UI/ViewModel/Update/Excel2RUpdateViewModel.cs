using SydeBex.Revit.WPFStyles.Base;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.Update
{
    /// <summary>
    /// View model of the update window.
    /// </summary>
    public class Excel2RUpdateViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// Whether the window changed the Revit model; the window returns it as its result.
        /// </summary>
        public bool AnyChangeToRevit { get; set; }
    }
}
