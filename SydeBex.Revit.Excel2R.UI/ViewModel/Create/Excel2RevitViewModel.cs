using SydeBex.Revit.WPFStyles.Base;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.Create
{
    /// <summary>
    /// View model of the create window.
    /// </summary>
    public class Excel2RevitViewModel : ViewModelBaseWithUIValidation
    {
    }
}
