using System;
using System.IO;
using System.Linq;
using Ac.Products;

namespace ObveVex.Utilities.AppDomainUtils
{
    /// <summary>
    /// Settings of the running add-in (language, work folder, help address, component), kept in the
    /// AppDomain's data so that every library of the maker in that AppDomain reads the same.
    /// </summary>
    public static class ConfigAppDomain
    {
        private const string Prefix = "ObveVex.ConfigAppDomain.";
        private static readonly string[] _woodFramingCltOrSmartDocumentation = { "WoodFraming", "CLT", "SmartDocumentation" };

        /// <summary>The language set by InitAppDomain, else the default.</summary>
        public static string GetDesiredLanguage(string defaultLanguage)
        {
            var language = Get("Language");
            return string.IsNullOrEmpty(language) ? defaultLanguage : language;
        }

        /// <summary>
        /// Sets the language, the help address and the work folder
        /// (application data/product/sub-product), which it makes; GetWorkFolder tells where it is.
        /// </summary>
        public static void InitAppDomain(string language, string product, string subProduct, string helpAddress)
        {
            var workFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), product, subProduct);
            Set("Language", language);
            Set("HelpAddress", helpAddress);
            Set("WorkFolder", workFolder);
            try
            {
                Directory.CreateDirectory(workFolder);
            }
            catch (IOException)
            {
                // The missing folder is reported by GlobalErrorHandler.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>As the four-argument form, and sets the display name of the component.</summary>
        public static void InitAppDomain(string language, string product, string subProduct, string helpAddress, string componentDisplayName)
        {
            InitAppDomain(language, product, subProduct, helpAddress);
            Set("ComponentDisplayName", componentDisplayName);
        }

        /// <summary>Sets the (definition) name of the component that runs.</summary>
        public static void SetComponentName(string componentName)
        {
            Set("ComponentName", componentName);
        }

        /// <summary>
        /// The help address set by InitAppDomain when the component is the one that runs
        /// (SetComponentName), else null.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            var name = Get("ComponentName");
            return name != null && name == component.Definition.Name ? Get("HelpAddress") : null;
        }

        /// <summary>Whether the running component belongs to Wood Framing, CLT or Smart Documentation.</summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            var name = Get("ComponentName") ?? "";
            return _woodFramingCltOrSmartDocumentation.Any(n => name.StartsWith(n, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The display name set by InitAppDomain, else the component name, else empty.</summary>
        public static string GetComponentDisplayName()
        {
            return Get("ComponentDisplayName") ?? Get("ComponentName") ?? "";
        }

        /// <summary>The work folder set by InitAppDomain, or null before it.</summary>
        public static string GetWorkFolder()
        {
            return Get("WorkFolder");
        }

        private static string Get(string key)
        {
            return AppDomain.CurrentDomain.GetData(Prefix + key) as string;
        }

        private static void Set(string key, string value)
        {
            AppDomain.CurrentDomain.SetData(Prefix + key, value);
        }
    }
}
