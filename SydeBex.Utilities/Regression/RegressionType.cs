namespace SydeBex.Utilities.Regression
{
    /// <summary>
    /// The regression type.
    /// </summary>
    public enum RegressionType
    {
        #region Constants

        /// <summary>
        /// The linear.
        /// </summary>
        Linear,

        /// <summary>
        /// The logarithmic.
        /// </summary>
        Logarithmic,

        /// <summary>
        /// The power.
        /// </summary>
        Power
        #endregion
    }
}
