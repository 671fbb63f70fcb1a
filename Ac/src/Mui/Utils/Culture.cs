using System.Globalization;
using System.Threading;

namespace Ac.Mui.Utils
{
    /// <summary>The cultures the thread had before Localization.Language first changed them.</summary>
    public static class Culture
    {
        private static CultureInfo _originalCulture;
        private static CultureInfo _originalUICulture;

        /// <summary>
        /// Gives the current thread back its original cultures and clears the language set through
        /// Localization.Language, so lookups follow the original UI culture again.
        /// </summary>
        public static void ResetCurrentCultureToOriginal()
        {
            CaptureOriginal();
            Thread.CurrentThread.CurrentCulture = _originalCulture;
            Thread.CurrentThread.CurrentUICulture = _originalUICulture;
            Localization.ClearLanguage();
        }

        /// <summary>Remembers the thread's cultures the first time it is called.</summary>
        internal static void CaptureOriginal()
        {
            if (_originalCulture == null)
            {
                _originalCulture = Thread.CurrentThread.CurrentCulture;
                _originalUICulture = Thread.CurrentThread.CurrentUICulture;
            }
        }
    }
}
