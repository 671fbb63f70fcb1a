using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Ac.Mui;
using Ac.Products;

namespace ObveVex.Revit.Extentions.AppVerCheckUtils
{
    /// <summary>
    /// Asks the update feed whether a newer build of a component exists. The feed's address is
    /// the package parameter UpdateFeedUrl (a URL, a file path, or a path relative to the add-in's
    /// folder); the feed is XML: &lt;Updates&gt;&lt;App Id="component id" Name="short name"
    /// Version="major.minor.build" Url="download page"/&gt;...&lt;/Updates&gt;.
    /// </summary>
    public static class VersionCheck
    {
        private const int TimeoutMilliseconds = 5000;

        /// <summary>
        /// True, with the feed's download page in updateUrl, when the feed's entry for the component
        /// (by id, or by short name) names a newer version than major.minor.build; false when it
        /// does not, or there is no feed, or it cannot be read.
        /// </summary>
        public static bool IsUpdateRequiredForCurrentBuild(string appShortName, ref string updateUrl, string panelId, int minor, int major, int build)
        {
            try
            {
                var feedAddress = Package.Load()?.Parameters.GetValue("UpdateFeedUrl");
                if (string.IsNullOrWhiteSpace(feedAddress))
                {
                    return false;
                }

                var folder = Path.GetDirectoryName(typeof(VersionCheck).Assembly.Location);
                var entry = XDocument.Parse(Read(new Uri(new Uri(folder + Path.DirectorySeparatorChar), feedAddress)))
                    .Root.Elements("App")
                    .FirstOrDefault(e => string.Equals((string)e.Attribute("Id"), panelId, StringComparison.OrdinalIgnoreCase)
                        || (!string.IsNullOrEmpty(appShortName) && (string)e.Attribute("Name") == appShortName));
                if (entry == null || Version.Parse((string)entry.Attribute("Version")) <= new Version(major, minor, build))
                {
                    return false;
                }

                updateUrl = (string)entry.Attribute("Url");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The label of the update command: naming the package when it holds several components.</summary>
        public static string GetUpdateFunctionName(int componentsCount, string displayName)
        {
            return componentsCount > 1
                ? string.Format(Localization.GetString("updateFunctionNamePackage"), displayName)
                : Localization.GetString("updateFunctionName");
        }

        private static string Read(Uri address)
        {
            var request = WebRequest.Create(address);
            request.Timeout = TimeoutMilliseconds;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
