using SydeBex.Revit.WPFStyles.Base;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.SizeConverter
{
    /// <summary>
    /// View model of the size converter window.
    /// </summary>
    public class SizeConverterMainViewModel : ViewModelBaseWithUIValidation
    {
    }
}
