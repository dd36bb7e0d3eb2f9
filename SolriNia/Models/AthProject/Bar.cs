/*
 * Describes the Bar item type to the base Item class by handing it three fixed sets of property
 * flag values and a preview image. The private PropType enum gives each property its own single
 * bit. The static arrays pick which of those bits the base receives through the three Get…Bits
 * overrides, and every instance shares the same arrays. GetPreview passes the item itself to
 * GdxPreviewImage.
 */
using DalreLor;
using System.Collections.Generic;
using System.Drawing;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// StabStahl bzw Rohr
    /// </summary>
    public class Bar : Item
    {
        /// <summary>
        /// Each member is a distinct power of two, so values can be combined in one int without
        /// overlap. The bit assignment is private to this class and differs between item types: bit
        /// 0x0001 is Name here but Bezeichnung in Bgr.
        /// </summary>
        private enum PropType
        {
            Name = 0x0001,
            Material = 0x0002,
            Breite = 0x0004,
            Laenge = 0x0008,
            Dicke = 0x0010,
            Position = 0x0020,
            Auftrag = 0x0040,
            Flaechenwinkel = 0x0080,
            Hersteller = 0x0100,
            Masseinheit = 0x0200,
            Praefix = 0x0400,
            Suffix = 0x0800,
            einzeilig = 0x1000,
            Artikel = 0x2000,
            Anzahl = 0x4000,
            Bezeichnung = 0x8000,
            zweisprachig = 0x00010000,
            Teilauftrag = 0x00020000,
            Angebot = 0x00040000,
            Gewicht = 0x00080000,
            Flaeche = 0x00100000,
            Oberflaeche = 0x00200000,
            Beschichtung = 0x00400000,
            Gruppe = 0x00800000,
            _NotUsed16777216 = 0x01000000,
            Zusatztext3 = 0x02000000,
            Zusatztext4 = 0x04000000,
            Zusatztext5 = 0x08000000,
            Zusatztext6 = 0x10000000
        }
        /// <summary>
        /// Both Name (0x0001) and Bezeichnung (0x8000) are listed. Position and Anzahl are left out
        /// here but appear in the label set below.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Name,
                                                        (int)PropType.Bezeichnung,
                                                        (int)PropType.Praefix,
                                                        (int)PropType.Suffix,
                                                        (int)PropType.Zusatztext3,
                                                        (int)PropType.Zusatztext4,
                                                        (int)PropType.Zusatztext5,
                                                        (int)PropType.Zusatztext6
        };
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung
        };
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung };

        public Bar(Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        /// <summary>
        /// The static array itself is returned, not a copy, so all Bar instances hand out the same
        /// array.
        /// </summary>
        protected override int[] GetLabelBits()
        {
            return (_LabelBitsDefault);
        }

        protected override IList<int> GetLabelBitsShort()
        {
            return (_LabelBitsShort);
        }

        protected override IList<int> GetTypePropBits()
        {
            return (_TypePropBits);
        }

        /// <summary>
        /// Returns whatever GdxPreviewImage.GeneratePreview produces for this item and the given
        /// options.
        /// </summary>
        public override Bitmap GetPreview(PreviewOptions options)
        {
            return (GdxPreviewImage.GeneratePreview(this, options));
        }
    }
}
