using System.Globalization;

namespace ObveVex.Utilities
{
    /// <summary>Regional settings of the user.</summary>
    public static class RegionUtils
    {
        /// <summary>
        /// Two-letter language of the current (regional) culture, for Localization.Language;
        /// "en" when the culture is the invariant one.
        /// </summary>
        public static string GetCurrentCultureInfoTwoLettersForLanguageSet()
        {
            var culture = CultureInfo.CurrentCulture;
            return culture.Equals(CultureInfo.InvariantCulture) ? "en" : culture.TwoLetterISOLanguageName;
        }
    }
}
