namespace SydeBex.GeometryAnalyzer.Models
{
    /// <summary>
    /// What a cut parser is told about the cut to find.
    /// </summary>
    public class CutInfo
    {
    }
}
