using System;

namespace ObveVex.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models behind windows: the window listens to Close and calls ViewLoaded.
    /// </summary>
    public abstract class ViewModelBase : BindableBase
    {
        /// <summary>Raised by CloseView with the dialog result the window should close with.</summary>
        public event Action<bool> Close;

        /// <summary>Gets or sets the window or control that shows this view model.</summary>
        public object ParentUIControl { get; set; }

        /// <summary>Called by the window once it has loaded.</summary>
        public virtual void ViewLoaded()
        {
        }

        /// <summary>Tells whether the window may close now.</summary>
        public virtual bool CanClose(object parameter = null)
        {
            return true;
        }

        /// <summary>Asks the window to close with the given result.</summary>
        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
