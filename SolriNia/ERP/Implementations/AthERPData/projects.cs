/*
 * Root of the export document.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.AthERPData
{
    /// <summary>
    /// Without a name, XmlRoot takes the class name, so the root element must be projects.
    /// </summary>
    [XmlRoot]
    public class projects
    {
        [XmlElement("project")]
        public List<project> project { get; set; }
        [XmlAttribute]
            public string created { get; set; }
            [XmlAttribute]
            public string createdby { get; set; }
            [XmlAttribute]
                public string version { get; set; }
    }
}
