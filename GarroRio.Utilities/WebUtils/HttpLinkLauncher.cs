using System.Diagnostics;

namespace GarroRio.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the address in the default browser; a blank address does nothing.
        /// </summary>
        public static void OpenLink(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
