using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SEngine
{
    /// <summary>
    /// Opens store pages and web pages in the system browser. Store addresses are registered by
    /// the game in StoreAddresses; a link with no address is logged and nothing opens.
    /// </summary>
    public static class AppStoreLinker
    {
        public static Dictionary<ExternalLinks, string> StoreAddresses = new Dictionary<ExternalLinks, string>();

        /// <summary>
        /// LogMissing false keeps a link without an address silent.
        /// </summary>
        public static void OpenAppStore(ExternalLinks link, bool LogMissing = true)
        {
            string address;
            if (link != ExternalLinks.None && StoreAddresses.TryGetValue(link, out address))
            {
                LaunchBrowser(address);
            }
            else if (LogMissing)
            {
                Logger.Log("AppStoreLinker", "No store address for " + link);
            }
        }
        /// <summary>
        /// Blank addresses are ignored; a failure to start the browser is logged, not thrown.
        /// </summary>
        public static void LaunchBrowser(string URL)
        {
            if (string.IsNullOrWhiteSpace(URL))
            {
                return;
            }
            try
            {
                Process.Start(new ProcessStartInfo(URL.Trim()) { UseShellExecute = true });
            }
            catch (Exception e)
            {
                Logger.Log("AppStoreLinker", e.Message);
            }
        }
    }
}
