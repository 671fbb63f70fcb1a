using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace ObveVex.Wpf.Styles.Controls
{
    /// <summary>
    /// Extension methods of windows.
    /// </summary>
    public static class WindowExtensions
    {
        private const int GwlStyle = -16;
        private const int WsMaximizeBox = 0x10000;
        private const int WsMinimizeBox = 0x20000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        /// <summary>
        /// Takes the minimize and maximize buttons off the window's title bar; call it once the
        /// window has its handle (OnSourceInitialized).
        /// </summary>
        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            var hwnd = new WindowInteropHelper(window).Handle;
            var style = GetWindowLong(hwnd, GwlStyle);
            SetWindowLong(hwnd, GwlStyle, style & ~WsMaximizeBox & ~WsMinimizeBox);
        }
    }
}
