/*
 * Describes the ESheet item type by supplying fixed property flag sets and a preview to the base
 * Item class. Its label sets carry four dimension bits: Laenge, Breite, Hoehe and Dicke. Both the
 * full and the short label include all four, and the full one adds Position and Anzahl.
 */
using System.Collections.Generic;
using System.Drawing;
using DalreLor;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Edelstahl Blechzuschnitt
    /// </summary>
    public class ESheet : Item
    {
        /// <summary>
        /// Bit 0x0001 carries no property here, and Bezeichnung sits at 0x8000 as in Bar. Dicke
        /// moves to 0x0080 because 0x0010 holds Hoehe.
        /// </summary>
        private enum PropType
        {
            _NotUsed1 = 0x0001,
            Material = 0x0002,
            Breite = 0x0004,
            Laenge = 0x0008,
            Hoehe = 0x0010,
            Position = 0x0020,
            Auftrag = 0x0040,
            Dicke = 0x0080,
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
        /// Besides the dimension bits, this lists Hersteller and Beschichtung. Position, Anzahl and
        /// Auftrag are not in this set.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Material,
                                                        (int)PropType.Breite,
                                                        (int)PropType.Laenge,
                                                        (int)PropType.Hoehe,
                                                        (int)PropType.Dicke,
                                                        (int)PropType.Hersteller,
                                                        (int)PropType.Masseinheit,
                                                        (int)PropType.Flaeche,
                                                        (int)PropType.Oberflaeche,
                                                        (int)PropType.Beschichtung,
                                                        (int)PropType.Praefix,
                                                        (int)PropType.Suffix,
                                                        (int)PropType.Zusatztext3,
                                                        (int)PropType.Zusatztext4,
                                                        (int)PropType.Zusatztext5,
                                                        (int)PropType.Zusatztext6
        };
        /// <summary>
        /// Seven bits: the short set below plus Position and Anzahl.
        /// </summary>
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Laenge,
                                                            (int)PropType.Breite,
                                                            (int)PropType.Hoehe,
                                                            (int)PropType.Dicke
        };
        /// <summary>
        /// Five bits that keep all four dimension bits, so a short label still shows the sheet's
        /// size values.
        /// </summary>
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung,
                                                          (int)PropType.Laenge,
                                                          (int)PropType.Breite,
                                                          (int)PropType.Hoehe,
                                                          (int)PropType.Dicke
        };

        public ESheet(Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        /// <summary>
        /// This override and the two below return the same static array for every instance.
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
