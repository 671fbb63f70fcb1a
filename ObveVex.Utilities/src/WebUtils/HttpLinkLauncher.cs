using System.ComponentModel;
using System.Diagnostics;

namespace ObveVex.Utilities.WebUtils
{
    /// <summary>Opens links in the user's browser.</summary>
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Hands the link to the shell without waiting; a machine with nothing to open links with
        /// only gets a trace warning.
        /// </summary>
        public static void OpenLink(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true })?.Dispose();
            }
            catch (Win32Exception e)
            {
                Trace.TraceWarning($"Cannot open {url}: {e.Message}");
            }
        }
    }
}
