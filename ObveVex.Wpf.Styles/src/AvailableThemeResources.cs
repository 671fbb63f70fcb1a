/*
 * Holds one shared common theme and a lookup of light and dark theme resources, keyed by theme
 * type.
 */
using System.Collections.Generic;

namespace ObveVex.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();

            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark , new DarkTheme ());

        }

        public IThemeResources CommonResources { get; set; }

        /// <summary>
        /// This initializer runs before the constructor body, so the constructor's Add calls find a
        /// dictionary.
        /// </summary>
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();
    }
}
