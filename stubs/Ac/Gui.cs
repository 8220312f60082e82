// Stand-in for the maker's shared libraries (Ac.*), which cannot be had: the progress bar window
// and the link launcher of the host's user interface.
using System.Diagnostics;

namespace Ac.ProgressBar
{
    public static class Progress
    {
        /// <summary>
        /// There is no progress window here, so there is no cancel button to hide.
        /// </summary>
        public static void HideCancelButton()
        {
        }
    }
}

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            Process.Start(url);
        }
    }
}
