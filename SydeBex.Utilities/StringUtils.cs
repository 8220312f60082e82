namespace SydeBex.Utilities
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The string utils.
    /// </summary>
    public static class StringUtils
    {
        #region Methods

        /// <summary>
        /// Replaces the characters a file name may not hold with an underscore. The backslash is
        /// kept, so a name may carry subfolders.
        /// </summary>
        /// <param name="name">The file name.</param>
        /// <returns>The cleaned file name.</returns>
        public static string PrepareFileName(string name)
        {
            return Regex.Replace(name, "[<>:\"|?*]", "_");
        }

        /// <summary>
        /// The name itself when it is not taken, else the name followed by the first free number:
        /// "name 1", "name 2", ...
        /// </summary>
        /// <param name="name">The wanted name.</param>
        /// <param name="taken">The names already in use.</param>
        /// <returns>A name that is not in taken.</returns>
        public static string GetNameWithNumber(this string name, List<string> taken)
        {
            string candidate = name;
            for (int i = 1; taken.Contains(candidate); i++)
            {
                candidate = name + " " + i;
            }

            return candidate;
        }

        #endregion
    }
}
