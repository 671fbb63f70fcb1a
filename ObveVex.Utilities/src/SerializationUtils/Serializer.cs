using System;
using System.IO;
using System.Xml.Serialization;

namespace ObveVex.Utilities.SerializationUtils
{
    /// <summary>XML (XmlSerializer) reading.</summary>
    public static class Serializer
    {
        /// <summary>
        /// Reads an object of the type from XML text (isXmlText) or from the XML file at the path.
        /// </summary>
        public static object DeserializeXml(string xmlOrPath, Type type, bool isXmlText)
        {
            using (var reader = isXmlText ? (TextReader)new StringReader(xmlOrPath) : new StreamReader(xmlOrPath))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
