/*
 * Holds theme resources as one shared common set plus a set per theme type, filled with light and
 * dark entries at construction.
 */
using System.Collections.Generic;


namespace GarroRio.Wpf.Styles {
    internal class AvailableThemeResources {

        public IThemeResources CommonResources { get; set; }
        /// <summary>
        /// Initialized inline so the dictionary exists before the constructor body adds its
        /// entries.
        /// </summary>
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        public AvailableThemeResources() {
            CommonResources = new CommonTheme();
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());

        }

    }
}
