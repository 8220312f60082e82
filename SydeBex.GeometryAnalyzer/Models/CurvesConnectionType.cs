/*
 * Defines three curve connection kinds; None is the default zero value.
 */
namespace SydeBex.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None,
        AreEqual,
        Common
    }
}
