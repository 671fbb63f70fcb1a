using System.Windows;
using System.Windows.Input;
using ObveVex.Utilities.WebUtils;

namespace ObveVex.Common.UI
{
    /// <summary>
    /// Joins a window's Help command (F1, or a control bound to ApplicationCommands.Help) to a help page.
    /// </summary>
    public static class WindowHelpCommand
    {
        /// <summary>Opens the URL in the browser when Help is invoked in the window.</summary>
        public static void SetWindowHelpCommand(Window window, string url)
        {
            window.CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (sender, e) => HttpLinkLauncher.OpenLink(url)));
        }
    }
}
