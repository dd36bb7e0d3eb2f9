/*
 * Describes the Block item type by supplying fixed property flag sets and a preview to the base
 * Item class. Unlike the other item types in these files, its constructor takes no solidBinding
 * argument and always passes true to the base.
 */
using DalreLor;
using System.Collections.Generic;
using System.Drawing;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Block
    /// </summary>
    public class Block : Item
    {
        /// <summary>
        /// Bit 0x8000 is Kurz here, while in Bar and ESheet it is Bezeichnung. Bit 0x00400000
        /// carries no property, so this type has no Beschichtung bit.
        /// </summary>
        private enum PropType
        {
            Bezeichnung = 0x0001,
            Material = 0x0002,
            Nennmass = 0x0004,
            Laenge = 0x0008,
            Dicke = 0x0010,
            Position = 0x0020,
            Auftrag = 0x0040,
            Norm = 0x0080,
            Variante = 0x0100,
            Masseinheit = 0x0200,
            Praefix = 0x0400,
            Suffix = 0x0800,
            einzeilig = 0x1000,
            Artikel = 0x2000,
            Anzahl = 0x4000,
            Kurz = 0x8000,
            zweisprachig = 0x00010000,
            Teilauftrag = 0x00020000,
            Angebot = 0x00040000,
            Gewicht = 0x00080000,
            Flaeche = 0x00100000,
            Oberflaeche = 0x00200000,
            _NotUsed4194304 = 0x00400000,
            Gruppe = 0x00800000,
            _NotUsed16777216 = 0x01000000,
            Zusatztext3 = 0x02000000,
            Zusatztext4 = 0x04000000,
            Zusatztext5 = 0x08000000,
            Zusatztext6 = 0x10000000
        }
        /// <summary>
        /// The type set covers the dimension bits Nennmass, Laenge and Dicke together with Kurz,
        /// Norm and Variante. Position, Anzahl and Auftrag are not in it.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Kurz,
                                                        (int)PropType.Material,
                                                        (int)PropType.Nennmass,
                                                        (int)PropType.Laenge,
                                                        (int)PropType.Dicke,
                                                        (int)PropType.Norm,
                                                        (int)PropType.Variante,
                                                        (int)PropType.Masseinheit,
                                                        (int)PropType.Flaeche,
                                                        (int)PropType.Oberflaeche,
                                                        (int)PropType.Praefix,
                                                        (int)PropType.Suffix,
                                                        (int)PropType.Zusatztext3,
                                                        (int)PropType.Zusatztext4,
                                                        (int)PropType.Zusatztext5,
                                                        (int)PropType.Zusatztext6
        };
        /// <summary>
        /// The short set below is this set without Position and Anzahl, so neither label carries a
        /// dimension.
        /// </summary>
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung
        };
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung };

        /// <summary>
        /// solidBinding is fixed to true, so every Block reaches the base constructor the same way
        /// regardless of the caller.
        /// </summary>
        public Block(Ename build)
          : base(build, true)
        { }

        /// <summary>
        /// Returns the shared static array directly; the choice does not depend on the item's
        /// values, unlike DinBar.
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
