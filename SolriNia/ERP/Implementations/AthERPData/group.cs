/*
 * Recursive grouping node: a group holds subgroups, axes and a single Items list in which each
 * element name picks one of nine ItemBase subclasses.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.AthERPData
{
    public class group
    {
        [XmlElement("group")]
        public List<group> groups { get; set; }
        [XmlElement("axis")]
        public List<axis> axes { get; set; }
        /// <summary>
        /// Document order among item kinds is kept here. An ItemBase of a type not listed, or the
        /// base itself, cannot be serialized.
        /// </summary>
        [XmlElement("panel", typeof(panel)), XmlElement("piece", typeof(piece)),
        XmlElement("profile", typeof(profile)), XmlElement("assembly", typeof(assembly)),
        XmlElement("fsheet", typeof(fsheet)), XmlElement("item", typeof(item)),
        XmlElement("machining", typeof(machining)), XmlElement("sheet", typeof(sheet)),
        XmlElement("pipe", typeof(pipe))]
        public List<ItemBase> Items { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string description { get; set; }
        [XmlAttribute]
        public string item { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
    }
}
