/*
 * XmlSerializer mappings for a nested project export, in which axes, bars, profiles, panels and
 * assemblies hold pieces and machinings. Element names come from the XmlElement attributes, so
 * class names matter only through those mappings. Attributes are kept as raw strings, which leaves
 * any numeric parsing to the code that reads them; the one typed value is item.subtype. List
 * properties marked XmlElement read repeated children written directly under the parent, with no
 * wrapper element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.AthERPData
{
    /// <summary>
    /// Holds axis attributes and the bars, pieces and machinings nested under it. Each attribute
    /// takes the name of its property, since XmlAttribute is given no name.
    /// </summary>
    public class axis
    {
        [XmlElement("bar")]
        public List<bar> bars { get; set; }
        [XmlElement("piece")]
        public List<piece> pieces { get; set; }
        [XmlElement("machining")]
        public List<machining> machinings { get; set; }
        [XmlAttribute]
        public string x0 { get; set; }
        [XmlAttribute]
        public string y0 { get; set; }
        [XmlAttribute]
        public string z0 { get; set; }
        [XmlAttribute]
        public string x1 { get; set; }
        [XmlAttribute]
        public string y1 { get; set; }
        [XmlAttribute]
        public string z1 { get; set; }
        [XmlAttribute]
        public string bulge { get; set; }
        [XmlAttribute]
        public string twist { get; set; }
        [XmlAttribute]
        public string ovx { get; set; }
        [XmlAttribute]
        public string ovy { get; set; }
        [XmlAttribute]
            public string ovz { get; set; }
    }
    /// <summary>
    /// Attributes common to every item class; they are read and written on the same element as the
    /// derived class's own attributes. The group, project and projectpart Items lists are typed as
    /// this base.
    /// </summary>
    public class ItemBase
    {
        [XmlAttribute]
        public string position { get; set; }
        [XmlAttribute]
        public string item { get; set; }
        [XmlAttribute]
        public string label { get; set; }
        [XmlAttribute]
        public string description { get; set; }
    }

    /// <summary>
    /// A bar can hold pieces, machinings and profiles, and profiles can hold pieces and machinings
    /// again, so parts appear at several depths of the tree.
    /// </summary>
    public class bar : ItemBase
    {
        [XmlElement("piece")]
        public List<piece> pieces { get; set; }
        [XmlElement("machining")]
        public List<machining> machinings { get; set; }
        [XmlElement("profile")]
        public List<profile> profiles { get; set; }
        [XmlAttribute]
            public string name { get; set; }
    }
    /// <summary>
    /// Leaf element: it has no child collections, only attributes.
    /// </summary>
    public class piece : ItemBase
        {
        [XmlAttribute]
        public string type { get; set; }
        [XmlAttribute]
        public string standard { get; set; }
        [XmlAttribute]
        public string nd { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string angle { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string from { get; set; }
        [XmlAttribute]
        public string id { get; set; }
        [XmlAttribute]
            public string weight { get; set; }
    }
    /// <summary>
    /// In these mappings a pipe appears only in the Items lists of group, project and projectpart,
    /// never inside an axis, bar or assembly.
    /// </summary>
    public class pipe : ItemBase
        {
        [XmlAttribute]
        public string nd { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string cutlength { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string weight { get; set; }
        [XmlAttribute]
        public string manufacturer { get; set; }
        [XmlAttribute]
        public string series { get; set; }
    }
    /// <summary>
    /// Machining is listed under axis, bar, profile, fsheet, panel, layer and assembly, and in the
    /// group, project and projectpart Items lists; it has no children of its own.
    /// </summary>
    public class machining : ItemBase
        {
        [XmlAttribute]
        public string type { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string from { get; set; }
        [XmlAttribute]
        public string id { get; set; }
        [XmlAttribute]
            public string depth { get; set; }
    }
    /// <summary>
    /// The richest container: cuts, sheets, items, pieces, machinings and surfaces each bind to
    /// their own list, so the relative order of children of different kinds is not kept.
    /// </summary>
    public class profile : ItemBase
        {
        [XmlElement("cut")]
        public List<cut> cuts { get; set; }
        [XmlElement("sheet")]
        public List<sheet> sheets { get; set; }
        [XmlElement("item")]
        public List<item> items { get; set; }
        [XmlElement("piece")]
        public List<piece> pieces { get; set; }
        [XmlElement("machining")]
        public List<machining> machinings { get; set; }
        [XmlElement("surface")]
        public List<surface> surfaces { get; set; }
        [XmlAttribute]
        public string id { get; set; }
        [XmlAttribute]
        public string supplier { get; set; }
        [XmlAttribute]
        public string system { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the property name, so the XML attribute is
        /// named class.
        /// </summary>
        [XmlAttribute]
            public string @class { get; set; }
    }
    /// <summary>
    /// Not derived from ItemBase, so it carries no item, label or description; it appears only
    /// under profile.
    /// </summary>
    public class cut
        {
        [XmlAttribute]
        public string position { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string left1angle { get; set; }
        [XmlAttribute]
        public string left2angle { get; set; }
        [XmlAttribute]
        public string right1angle { get; set; }
        [XmlAttribute]
        public string right2angle { get; set; }
        [XmlAttribute]
            public string weight { get; set; }
    }
    /// <summary>
    /// Plain attribute holder, reached only through profile.surfaces.
    /// </summary>
    public class surface
        {
        [XmlAttribute]
        public string type { get; set; }
        [XmlAttribute]
        public string info { get; set; }
        [XmlAttribute]
            public string color { get; set; }
    }
    /// <summary>
    /// Unlike the other classes, it binds machinings to an array. XmlSerializer fills arrays and
    /// lists alike, but code adding entries must build a new array.
    /// </summary>
    public class fsheet : ItemBase
    {
        [XmlElement("machining")]
        public machining[] machinings { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
            public string weight { get; set; }
    }
    public class item : ItemBase
        {
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string weight { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        /// <summary>
        /// The one non-string attribute: its text must be one of the values ItemSubType defines for
        /// XML, or deserialization throws.
        /// </summary>
        [XmlAttribute]
        public ItemSubType subtype { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
            public string material { get; set; }
    }
    /// <summary>
    /// Panels nest layers, and each layer has its own machinings, so a panel's machinings sit in
    /// two places: directly on the panel and on its layers.
    /// </summary>
    public class panel : ItemBase
        {
        [XmlElement("machining")]
        public List<machining> machinings { get; set; }
        [XmlElement("piece")]
        public List<piece> pieces { get; set; }
        [XmlElement("layer")]
        public List<layer> layers { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
        public string border { get; set; }
        [XmlAttribute]
        public string model { get; set; }
        [XmlAttribute]
        public string modeldescr { get; set; }
        [XmlAttribute]
        public string modelrot { get; set; }
        [XmlAttribute]
        public string step { get; set; }
        [XmlAttribute]
            public string weight { get; set; }
    }
    /// <summary>
    /// Not derived from ItemBase, so position and label are declared here again; it appears only
    /// under panel.
    /// </summary>
    public class layer
        {
        [XmlElement("machining")]
        public List<machining> machinings { get; set; }
        [XmlAttribute]
        public string position { get; set; }
        [XmlAttribute]
        public string id { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
        public string border { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string label { get; set; }
        [XmlAttribute]
        public string model { get; set; }
        [XmlAttribute]
        public string modeldescr { get; set; }
        [XmlAttribute]
            public string modelrot { get; set; }
    }
    /// <summary>
    /// Close to fsheet, but it has x, y and z attributes, no height and no child machinings.
    /// </summary>
    public class sheet : ItemBase
    {
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string nbr { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string thick { get; set; }
        [XmlAttribute]
        public string x { get; set; }
        [XmlAttribute]
        public string y { get; set; }
        [XmlAttribute]
        public string z { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
            public string weight { get; set; }
    }
    public class assembly : ItemBase
        {
        [XmlAttribute]
        public string name { get; set; }
        /// <summary>
        /// One list for mixed children: the element name chooses the type, and document order
        /// across kinds is kept. Adding an object of any other type makes serialization fail.
        /// </summary>
        [XmlElement("sheet", typeof(sheet)), XmlElement("piece", typeof(piece)),
        XmlElement("panel", typeof(panel)), XmlElement("profile", typeof(profile)),
        XmlElement("machining", typeof(machining))]
        public List<Object> Items { get; set; }
        [XmlAttribute]
        public string weight { get; set; }
        [XmlAttribute]
            public string nbr { get; set; }
    }
}
