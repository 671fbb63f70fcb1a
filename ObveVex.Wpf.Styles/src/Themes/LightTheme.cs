namespace ObveVex.Wpf.Styles
{
    /// <summary>The light theme's resources.</summary>
    public class LightTheme : IThemeResources
    {
    }
}
