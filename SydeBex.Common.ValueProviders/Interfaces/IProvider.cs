namespace SydeBex.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Provides a value that needs no input.
    /// </summary>
    public interface IProvider<T>
    {
        T Provide();
    }
}
