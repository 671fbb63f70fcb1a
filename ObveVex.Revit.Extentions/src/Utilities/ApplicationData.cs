using System;
using System.IO;
using System.Xml.Serialization;
using ObveVex.Utilities.AppDomainUtils;

namespace ObveVex.Revit.Extentions.Utilities
{
    /// <summary>XML files of the add-in in its work folder (ConfigAppDomain.InitAppDomain sets it).</summary>
    public static class ApplicationData
    {
        /// <summary>The object read from the file, or null when the file does not exist.</summary>
        public static object DeserializeXml(Type type, string fileName)
        {
            var path = GetPath(fileName);
            return File.Exists(path)
                ? global::ObveVex.Utilities.SerializationUtils.Serializer.DeserializeXml(path, type, false)
                : null;
        }

        /// <summary>Writes the object to the file, making the work folder if needed.</summary>
        public static void SerializeXml(object value, string fileName)
        {
            var path = GetPath(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
        }

        private static string GetPath(string fileName)
        {
            var folder = ConfigAppDomain.GetWorkFolder()
                ?? throw new InvalidOperationException("The work folder is not set (ConfigAppDomain.InitAppDomain).");
            return Path.Combine(folder, fileName);
        }
    }
}
