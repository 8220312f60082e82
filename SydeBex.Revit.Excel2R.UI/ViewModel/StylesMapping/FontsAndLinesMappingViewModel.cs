using SydeBex.Revit.WPFStyles.Base;

namespace SydeBex.Revit.Excel2R.UI.ViewModel.StylesMapping
{
    /// <summary>
    /// View model of the fonts and lines mapping window.
    /// </summary>
    public class FontsAndLinesMappingViewModel : ViewModelBaseWithUIValidation
    {
    }
}
