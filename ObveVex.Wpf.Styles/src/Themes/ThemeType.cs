namespace ObveVex.Wpf.Styles
{
    /// <summary>The kinds of theme a window can use.</summary>
    public enum ThemeType
    {
        /// <summary>Light background.</summary>
        Light,

        /// <summary>Dark background.</summary>
        Dark
    }
}
