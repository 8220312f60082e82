namespace SydeBex.UtilitiesLimited
{
    using System.IO;

    /// <summary>
    /// The input output utilities.
    /// </summary>
    public static class InputOutputUtilities
    {
        #region Methods

        /// <summary>
        /// The directory exists.
        /// </summary>
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// The create directory. Missing parent folders are created too.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Deletes the file if it is there. A failure to delete is swallowed, as the callers
        /// expect.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
