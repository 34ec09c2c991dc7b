/*
 * Maps the XML with the current and minimum version names, which the tests write as text such as
 * "Version 2.0.0".
 */
using System.Xml.Serialization;

namespace ValdeRel
{
    [XmlRoot("synorioprinter")]
    public class Synorioprinter
    {
        [XmlElement("version_name")]
        public string Version_name { get; set; }

        [XmlElement("min_version_name")]
        public string Min_version_name { get; set; }
    }
}
