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
    /// "Strings.resources"; a lookup searches the resources of the assembly that asks. The
    /// resources are read straight from the assembly (not through ResourceManager, which reads
    /// every assembly attribute and so fails on ones whose assemblies can't load, as WPF's under Mono).
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceSet[]> _resourceSets =
            new ConcurrentDictionary<Assembly, ResourceSet[]>();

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

            foreach (var resourceSet in _resourceSets.GetOrAdd(assembly, CreateResourceSets))
            {
                var text = resourceSet.GetString(key);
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

        private static ResourceSet[] CreateResourceSets(Assembly assembly)
        {
            return assembly.GetManifestResourceNames()
                .Where(n => n.EndsWith("Strings.resources"))
                .Select(n => new ResourceSet(assembly.GetManifestResourceStream(n)))
                .ToArray();
        }
    }
}
