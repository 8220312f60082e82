namespace SydeBex.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// The kind of a machining instruction. No value is named anywhere in the project.
    /// </summary>
    public enum CncCommand
    {
    }
}
