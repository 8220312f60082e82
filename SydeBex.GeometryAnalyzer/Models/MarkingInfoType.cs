/*
 * Defines two marking kinds; Beam is the default zero value.
 */
namespace SydeBex.GeometryAnalyzer.Models
{
    public enum MarkingInfoType
    {
        Beam,
        Dummy
    }
}
