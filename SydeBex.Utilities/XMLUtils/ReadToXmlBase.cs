namespace SydeBex.Utilities.XMLUtils
{
    /// <summary>
    /// The validation result.
    /// </summary>
    public enum ValidationResult
    {
        #region Constants

        /// <summary>
        /// The success.
        /// </summary>
        Success,

        /// <summary>
        /// The failed.
        /// </summary>
        Failed
        #endregion
    }

    /// <summary>
    /// The read result.
    /// </summary>
    public enum ReadResult
    {
        #region Constants

        /// <summary>
        /// The success.
        /// </summary>
        Success,

        /// <summary>
        /// The failed.
        /// </summary>
        Failed
        #endregion
    }
}
