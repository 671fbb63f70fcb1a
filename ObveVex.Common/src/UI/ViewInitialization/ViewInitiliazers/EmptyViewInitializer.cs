using System.Windows;

namespace ObveVex.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// The initializer of windows that need no preparing: it leaves the window as it is.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        /// <summary>Does nothing.</summary>
        public void InitializeView(Window window)
        {
        }
    }
}
