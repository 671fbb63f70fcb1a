using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Localized texts. Each assembly ships its texts as embedded resources whose name ends with
    /// "Strings.resources"; a lookup searches the resources of the assembly that asks.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> _managers =
            new ConcurrentDictionary<Assembly, ResourceManager[]>();

        private static CultureInfo _culture;

        /// <summary>
        /// Two-letter name of the language used for lookups. Setting it also sets the UI culture of
        /// the current thread; Utils.Culture.ResetCurrentCultureToOriginal clears it.
        /// </summary>
        public static string Language
        {
            get => (_culture ?? Thread.CurrentThread.CurrentUICulture).TwoLetterISOLanguageName;
            set
            {
                Utils.Culture.CaptureOriginal();
                _culture = CultureInfo.GetCultureInfo(value);
                Thread.CurrentThread.CurrentUICulture = _culture;
            }
        }

        /// <summary>Text of the key from the calling assembly's resources, or the key when missing.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return GetString(Assembly.GetCallingAssembly(), key, key);
        }

        /// <summary>Text of the key from the calling assembly's resources, or the default when missing.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), key, defaultValue);
        }

        /// <summary>Text of the key from the given assembly's resources, or the default when missing.</summary>
        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            if (assembly == null || string.IsNullOrEmpty(key))
            {
                return defaultValue;
            }

            var culture = _culture ?? Thread.CurrentThread.CurrentUICulture;
            foreach (var manager in _managers.GetOrAdd(assembly, CreateManagers))
            {
                var text = manager.GetString(key, culture);
                if (text != null)
                {
                    return text;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Sets the text of the container and of every control in it from the form's resources,
        /// using each control's Name as key; controls without a text for their name keep theirs.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var assembly = (container.FindForm() ?? container).GetType().Assembly;
            SetControlsText(assembly, container);
        }

        private static void SetControlsText(Assembly assembly, Control control)
        {
            control.Text = GetString(assembly, control.Name, control.Text);
            foreach (Control child in control.Controls)
            {
                SetControlsText(assembly, child);
            }
        }

        internal static void ClearLanguage()
        {
            _culture = null;
        }

        private static ResourceManager[] CreateManagers(Assembly assembly)
        {
            const string suffix = ".resources";
            return assembly.GetManifestResourceNames()
                .Where(n => n.EndsWith("Strings" + suffix))
                .Select(n => new ResourceManager(n.Substring(0, n.Length - suffix.Length), assembly))
                .ToArray();
        }
    }
}
