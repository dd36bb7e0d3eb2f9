/*
 * Subdivision of a project with the same child layout as project itself, but only name and
 * description attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.AthERPData
{
    public class projectpart
    {
        /// <summary>
        /// The self-reference allows parts within parts to any depth; each level can also carry
        /// groups, axes and the same nine item kinds as group.
        /// </summary>
        [XmlElement("projectpart")]
        public List<projectpart> projectparts { get; set; }
        [XmlElement("group")]
        public List<group> groups { get; set; }
        [XmlElement("axis")]
        public List<axis> axes { get; set; }
        [XmlElement("panel", typeof(panel)), XmlElement("item", typeof(item)),
        XmlElement("sheet", typeof(sheet)), XmlElement("assembly", typeof(assembly)),
        XmlElement("fsheet", typeof(fsheet)), XmlElement("machining", typeof(machining)),
        XmlElement("piece", typeof(piece)), XmlElement("profile", typeof(profile)),
        XmlElement("pipe", typeof(pipe))]
        public List<ItemBase> Items { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string description { get; set; }
    }
}
