using System;

namespace ObveVex.Wpf.Preload
{
    /// <summary>
    /// Marks an assembly whose windows call Preloader.Load before their XAML is loaded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class PreloadAttribute : Attribute
    {
    }
}
