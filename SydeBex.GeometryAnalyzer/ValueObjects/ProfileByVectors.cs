namespace SydeBex.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// A profile contour given by its vectors.
    /// </summary>
    public class ProfileByVectors
    {
    }
}
