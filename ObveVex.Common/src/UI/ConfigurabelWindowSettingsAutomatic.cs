using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace ObveVex.Common.UI
{
    /// <summary>
    /// Keeps a window's size and position between sessions in an XML file in the user's
    /// application data folder.
    /// </summary>
    public static class ConfigurabelWindowSettingsAutomatic
    {
        /// <summary>
        /// Restores the saved size and/or position now, and saves them when the window closes.
        /// </summary>
        public static void BindWindowSettingsToFile(Window window, string fileName, bool bindSize, bool bindPosition)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObveVex", fileName);
            Restore(window, path, bindSize, bindPosition);
            window.Closing += (sender, e) => Save(window, path);
        }

        private static void Restore(Window window, string path, bool bindSize, bool bindPosition)
        {
            XElement settings;
            try
            {
                settings = File.Exists(path) ? XElement.Load(path) : null;
            }
            catch (Exception)
            {
                // An unreadable file is treated as absent; it is rewritten on close.
                settings = null;
            }

            if (settings == null)
            {
                return;
            }

            if (bindSize)
            {
                window.SizeToContent = SizeToContent.Manual;
                window.Width = Read(settings, "Width", window.Width);
                window.Height = Read(settings, "Height", window.Height);
            }

            if (bindPosition)
            {
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = Read(settings, "Left", window.Left);
                window.Top = Read(settings, "Top", window.Top);
            }
        }

        private static void Save(Window window, string path)
        {
            // A maximized or minimized window keeps its normal bounds in RestoreBounds.
            var bounds = window.WindowState == WindowState.Normal
                ? new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight)
                : window.RestoreBounds;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XElement("WindowSettings",
                    new XAttribute("Left", bounds.Left.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Top", bounds.Top.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Width", bounds.Width.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Height", bounds.Height.ToString(CultureInfo.InvariantCulture)))
                    .Save(path);
            }
            catch (Exception)
            {
                // Failing to save the settings must not stop the window from closing.
            }
        }

        private static double Read(XElement settings, string name, double fallback)
        {
            return double.TryParse((string)settings.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? value
                : fallback;
        }
    }
}
