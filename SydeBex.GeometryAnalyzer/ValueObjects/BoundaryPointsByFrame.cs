namespace SydeBex.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// The corner points of an element's bounding frame.
    /// </summary>
    public class BoundaryPointsByFrame
    {
    }
}
