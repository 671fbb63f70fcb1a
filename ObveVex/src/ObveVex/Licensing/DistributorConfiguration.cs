/*
 * Describes, for XmlSerializer, a configuration document holding one appSettings element whose add
 * children each carry key and value attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObveVex.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }

    public class AppSettings
    {
        /// <summary>
        /// XmlElement on the list maps repeated add children directly under appSettings, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }

    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
