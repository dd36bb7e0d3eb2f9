/*
 * Defines the XML shape of a piece list for XmlSerializer: a PROJECTS root holds PROJECT elements,
 * and each project may nest PROJECTPART sub projects. Projects and groups both carry GROUP, PIECE,
 * PLATE and PROFILE children. Element supplies the label attribute, Node the four child lists, and
 * Item the attributes shared by pieces, plates and profiles. Every value except the two unit enums
 * is kept as a string, so numbers are written and read exactly as text. XmlSerializer calls the
 * constructors, so their empty lists, amount "1" and unit piece stand whenever the input lacks
 * them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SolriNia.ERP.Implementations.ERPlusData
{
    public class PROJECTS
    {
        [XmlAttribute]
        public string version { get; set; }
        [XmlAttribute]
        public string created { get; set; }

        [XmlElement("PROJECT")]
        public List<Project> Items { get; set; }

        public PROJECTS()
        {
            Items = new List<Project>();
        }
    }

    public abstract class Element
    {
        [XmlAttribute]
        public string label { get; set; }

        protected Element() { }
    }

    public abstract class Node : Element
    {
        /// <summary>
        /// Lists start empty rather than null, so callers can add children directly and an empty
        /// list writes no elements.
        /// </summary>
        public Node()
        {
            Pieces = new List<Piece>();
            Plates = new List<Plate>();
            Profiles = new List<Profile>();
            Groups = new List<Group>();
        }

        [XmlElement("GROUP")]
        public List<Group> Groups { get; set; }
        [XmlElement("PIECE")]
        public List<Piece> Pieces { get; set; }
        [XmlElement("PLATE")]
        public List<Plate> Plates { get; set; }
        [XmlElement("PROFILE")]
        public List<Profile> Profiles { get; set; }
    }

    public abstract class Item : Element
    {
        [XmlAttribute]
        public string item { get; set; }
        [XmlAttribute]
        public string position { get; set; }
        [XmlAttribute]
        public string material { get; set; }
        [XmlAttribute]
        public string weight { get; set; }
        [XmlAttribute]
        public string drawing { get; set; }
        [XmlAttribute]
        public string amount { get; set; }

        protected Item() { }
    }

    /// <summary>
    /// Sub projects reuse the Project type, so PROJECTPART elements nest to any depth and carry the
    /// same children as a project.
    /// </summary>
    public class Project : Node
    {
        [XmlElement("PROJECTPART")]
        public List<Project> SubProjects { get; set; }

        public Project()
        {
            SubProjects = new List<Project>();
        }
    }

    /// <summary>
    /// Group derives from Node, not Item, so it declares its own amount and unit attributes.
    /// </summary>
    public class Group : Node
    {
        public Group()
        {
            amount = "1";
            unit = "piece";
        }

        [XmlAttribute]
        public string amount { get; set; }
        [XmlAttribute]
        public string unit { get; set; }
    }

    public class Piece : Item
    {
        public Piece()
        {
            amount = "1";
            // Piece holds unit as the PIECEUnit enum, whereas plates and profiles hold unit as a
            // free string.
            unit = PIECEUnit.piece;

            Machinings = new List<Machining>();
        }

        [XmlElement("MACHINING")]
        public List<Machining> Machinings { get; set; }

        [XmlAttribute]
        public string color { get; set; }
        [XmlAttribute]
        public PIECEUnit unit { get; set; }
    }

    public class Machining
    {
        public Machining()
        {
            amount = "1";
            unit = Machining.MACHININGUnit.piece;
        }

        [XmlAttribute]
        public string type { get; set; }
        /// <summary>
        /// Machining is not an Element, so it declares label itself.
        /// </summary>
        [XmlAttribute]
        public string label { get; set; }
        /// <summary>
        /// DefaultValue makes XmlSerializer omit amount when it is "1" and unit when it is piece.
        /// The item and group classes have no DefaultValue, so they always write their defaults.
        /// </summary>
        [XmlAttribute][System.ComponentModel.DefaultValue("1")]
        public string amount { get; set; }
        [XmlAttribute][System.ComponentModel.DefaultValue(MACHININGUnit.piece)]
        public MACHININGUnit unit { get; set; }

        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public enum MACHININGUnit
        {
            piece,
            meter,
            degree,
        }
    }

    public class Plate : Item
    {
        public Plate()
        {
            amount = "1";
            unit = "piece";

            Machinings = new List<Machining>();
        }

        [XmlElement("MACHINING")]
        public List<Machining> Machinings { get; set; }

        [XmlAttribute]
        public string width { get; set; }
        [XmlAttribute]
        public string height { get; set; }
        [XmlAttribute]
        public string depth { get; set; }
        [XmlAttribute]
        public string color { get; set; }
        [XmlAttribute]
        public string area { get; set; }
        [XmlAttribute]
        public string unit { get; set; }
    }

    public class Profile : Item
    {
        public Profile()
        {
            amount = "1";
            unit = "piece";

            Machinings = new List<Machining>();
        }

        [XmlElement("MACHINING")]
        public List<Machining> Machinings { get; set; }

        [XmlAttribute]
        public string length { get; set; }
        [XmlAttribute]
        public string innercolor { get; set; }
        [XmlAttribute]
        public string outercolor { get; set; }
        [XmlAttribute]
        public string unit { get; set; }
    }

}
