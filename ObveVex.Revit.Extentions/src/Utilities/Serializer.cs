using System.IO;
using System.Xml.Serialization;

namespace ObveVex.Revit.Extentions.Utilities
{
    /// <summary>XML (XmlSerializer) writing.</summary>
    public static class Serializer
    {
        /// <summary>The object as XML text.</summary>
        public static string SerializeXml(object value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
