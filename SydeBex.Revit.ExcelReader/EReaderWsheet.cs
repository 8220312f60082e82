namespace SydeBex.Revit.ExcelReader
{
	/// <summary>
	/// One worksheet of the Excel workbook being read; it shows as its name.
	/// </summary>
	public class EReaderWsheet
	{
		public string Name { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
