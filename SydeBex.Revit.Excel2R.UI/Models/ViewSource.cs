namespace SydeBex.Revit.Excel2R.Models
{
    /// <summary>
    /// Where the imported table goes. The values start at 1, so an unset source is none of them.
    /// </summary>
    public enum ViewSource
    {
        NewDrafting = 1,
        ExistingDrafting,
        ExistingLegend
    }
}
