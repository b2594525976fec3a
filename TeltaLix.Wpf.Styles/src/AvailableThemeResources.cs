using System.Collections.Generic;
using System.Linq;

namespace TeltaLix.Wpf.Styles
{
    /// <summary>
    /// Contains all the application Theme resources, and allows to change or get values from the available Themes.
    /// </summary>
    internal class AvailableThemeResources
    {
        /// <summary>
        /// The resources shared by all the available Themes.
        /// </summary>
        public IThemeResources CommonResources { get; set; }

        /// <summary>
        /// A Dictionary containing all the available Themes supported by the application.
        /// </summary>
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

        /// <summary>
        /// Creates a new AvailableThemeResources.
        /// </summary>
        public AvailableThemeResources()
        {
            // Common resources are set before any theme entry, so a lookup that falls back to the
            // shared set never finds it null.
            CommonResources = new CommonTheme();

            // Dictionary.Add throws on a duplicate key, so each ThemeType may be registered only
            // once here.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
