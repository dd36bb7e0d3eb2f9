/*
 * One project in the export: project parts, groups, axes and loose items, plus creation attributes
 * kept as text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.AthERPData
{
    public class project
    {
        /// <summary>
        /// Projectparts nest recursively, so items can sit at any depth under a project, inside
        /// groups or directly in Items. Code collecting all items has to walk every one of these
        /// paths.
        /// </summary>
        [XmlElement("projectpart")]
        public List<projectpart> projectparts { get; set; }
        [XmlElement("group")]
        public List<group> groups { get; set; }
        [XmlElement("axis")]
        public List<axis> axes { get; set; }
        [XmlElement("pipe", typeof(pipe)), XmlElement("machining", typeof(machining)),
        XmlElement("panel", typeof(panel)), XmlElement("piece", typeof(piece)),
        XmlElement("profile", typeof(profile)), XmlElement("assembly", typeof(assembly)),
        XmlElement("sheet", typeof(sheet)), XmlElement("fsheet", typeof(fsheet)),
        XmlElement("item", typeof(item))]
        public List<ItemBase> Items { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string description { get; set; }
        [XmlAttribute]
        public string created { get; set; }
        [XmlAttribute]
        public string createdby { get; set; }
    }
}
