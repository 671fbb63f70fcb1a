using System.Globalization;
using System.IO;

namespace ObveVex.Utilities.FileUtils
{
    /// <summary>File information as text.</summary>
    public static class FileInfoUtils
    {
        /// <summary>The local last write time in the format (its separators kept as written).</summary>
        public static string GetFileLastWriteTime(string path, string format)
        {
            return new FileInfo(path).LastWriteTime.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
