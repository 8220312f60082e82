namespace SydeBex.Revit.Excel2R.Persistance
{
    /// <summary>
    /// The import settings saved for a view.
    /// </summary>
    public class SettingsData
    {
        public bool ImportCellFillColoursFromExcel { get; set; }
    }
}
