using System;
using System.IO;

namespace ObveVex.Utilities
{
    /// <summary>File helpers.</summary>
    public static class InputOutputUtilities
    {
        /// <summary>Whether a file exists at the path (false for no path).</summary>
        public static bool FileExists(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        /// <summary>Local time the file was last written.</summary>
        public static DateTime GetLastWriteTime(this string path)
        {
            return File.GetLastWriteTime(path);
        }
    }
}
