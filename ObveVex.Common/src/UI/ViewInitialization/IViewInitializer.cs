using System.Windows;

namespace ObveVex.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window before its view model is set (help, saved settings and the like).
    /// </summary>
    public interface IViewInitializer
    {
        /// <summary>Prepares the window.</summary>
        void InitializeView(Window window);
    }
}
