/*
 * Describes the Drill item type by supplying fixed property flag sets and a preview to the base
 * Item class. Its bit layout departs from the other item types. Position and Auftrag sit at
 * 0x00080000 and 0x00100000 instead of 0x0020 and 0x0040, and those low slots hold Senkung
 * properties here. Both label sets carry Nennmass, Breite and Tiefe.
 */
using System.Collections.Generic;
using System.Drawing;
using DalreLor;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Bohrung bzw Senkung
    /// </summary>
    public class Drill : Item
    {
        /// <summary>
        /// Breite is 0x0008 and Tiefe 0x0010 here, the slots that Laenge and Dicke occupy in Bar.
        /// The Senkung members fill 0x0020 through 0x0100, 0x8000 and 0x00200000.
        /// </summary>
        private enum PropType
        {
            Bezeichnung = 0x0001,
            _NotUsed2 = 0x0002,
            Nennmass = 0x0004,
            Breite = 0x0008,
            Tiefe = 0x0010,
            SenkungDurchmesser = 0x0020,
            SenkungWinkel = 0x0040,
            SenkungNorm = 0x0080,
            SenkungBezeichnung = 0x0100,
            Masseinheit = 0x0200,
            Praefix = 0x0400,
            Suffix = 0x0800,
            einzeilig = 0x1000,
            Artikel = 0x2000,
            Anzahl = 0x4000,
            SenkungArtikel = 0x8000,
            zweisprachig = 0x00010000,
            Teilauftrag = 0x00020000,
            Angebot = 0x00040000,
            Position = 0x00080000,
            Auftrag = 0x00100000,
            SenkungTiefe = 0x00200000,
            _NotUsed4194304 = 0x00400000,
            Gruppe = 0x00800000,
            _NotUsed16777216 = 0x01000000,
            Zusatztext3 = 0x02000000,
            Zusatztext4 = 0x04000000,
            Zusatztext5 = 0x08000000,
            Zusatztext6 = 0x10000000
        }
        /// <summary>
        /// All six Senkung bits belong to the type set, together with Nennmass, Breite and Tiefe.
        /// Position and Anzahl do not.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Nennmass,
                                                        (int)PropType.Masseinheit,
                                                        (int)PropType.Breite,
                                                        (int)PropType.Tiefe,
                                                        (int)PropType.SenkungDurchmesser,
                                                        (int)PropType.SenkungWinkel,
                                                        (int)PropType.SenkungNorm,
                                                        (int)PropType.SenkungBezeichnung,
                                                        (int)PropType.SenkungArtikel,
                                                        (int)PropType.SenkungTiefe,
                                                        (int)PropType.Praefix,
                                                        (int)PropType.Suffix,
                                                        (int)PropType.Zusatztext3,
                                                        (int)PropType.Zusatztext4,
                                                        (int)PropType.Zusatztext5,
                                                        (int)PropType.Zusatztext6
        };
        /// <summary>
        /// Position here resolves to 0x00080000, not 0x0020, because this class's enum moves it.
        /// </summary>
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Nennmass,
                                                            (int)PropType.Breite,
                                                            (int)PropType.Tiefe
        };
        /// <summary>
        /// This is the default set minus Position and Anzahl, so the short label still carries all
        /// three dimension bits.
        /// </summary>
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung,
                                                          (int)PropType.Nennmass,
                                                          (int)PropType.Breite,
                                                          (int)PropType.Tiefe
         };

        public Drill(Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        /// <summary>
        /// Returns the shared static array; the label set does not depend on the drill's values.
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
