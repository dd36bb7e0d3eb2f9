/*
 * Declares the standard bar item types. NormBar is an abstract step between Linear and DinBar that
 * adds only a constructor. DinBar therefore inherits Linear's Length and Area, its genealogy read
 * of both, and its Validate rule that a Length of 0 or less makes the item invalid. DinBar picks
 * its full label bits from IsValid at call time, while DinPiece derives straight from Item and
 * returns fixed sets. Both enums use the same bit layout.
 */
namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Baukasten-StabStahl
    /// </summary>
    public abstract class NormBar : Linear
    {
        /// <summary>
        /// Only forwards both arguments to Linear.
        /// </summary>
        public NormBar(DalreLor.Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }
    }

    /// <summary>
    /// DIN-StabStahl
    /// </summary>
    public class DinBar : NormBar
    {
        /// <summary>
        /// Identical bit layout to DinPiece's enum. Breite is 0x0010 here, and 0x8000 carries no
        /// property.
        /// </summary>
        private enum PropType
        {
            Bezeichnung = 0x0001,
            Material = 0x0002,
            Nennmass = 0x0004,
            Laenge = 0x0008,
            Breite = 0x0010,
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
            _NotUsed32768 = 0x8000,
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
        /// Laenge and Flaeche are absent here, unlike DinPiece, whose type set lists both.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Material,
                                                        (int)PropType.Nennmass,
                                                        (int)PropType.Breite,
                                                        (int)PropType.Norm,
                                                        (int)PropType.Variante,
                                                        (int)PropType.Masseinheit,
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
        /// Used while the item is valid; it differs from the invalid set only by Laenge.
        /// </summary>
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Laenge,
                                                            (int)PropType.Nennmass
        };
        /// <summary>
        /// Lacks Laenge, so an item whose length is missing or not positive gets no length bit in
        /// its label.
        /// </summary>
        static private readonly int[] _LabelBitsInvalid = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Nennmass
        };
        /// <summary>
        /// The short label carries no Laenge, whether or not the item is valid.
        /// </summary>
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung,
                                                          (int)PropType.Nennmass
        };

        /// <summary>
        /// Runs through NormBar into Linear, where Length and Area both start at -1.0.
        /// </summary>
        public DinBar(DalreLor.Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        protected override int[] GetLabelBits()
        {
            // IsValid is read as last set by Validate. Linear.Validate sets it to false when
            // Length is 0 or less, which holds from construction (_Length starts at -1.0) until a
            // positive length is set. Example: with Length 1500 and the base checks passing, the
            // default set with Laenge is returned. With Length -1.0, the result is Position,
            // Anzahl, Bezeichnung, Nennmass.
            if (IsValid)
                return (_LabelBitsDefault);
            return (_LabelBitsInvalid);
        }

        protected override System.Collections.Generic.IList<int> GetLabelBitsShort()
        {
            return (_LabelBitsShort);
        }

        protected override System.Collections.Generic.IList<int> GetTypePropBits()
        {
            return (_TypePropBits);
        }

        /// <summary>
        /// Returns whatever GdxPreviewImage.GeneratePreview produces for this item and the given
        /// options.
        /// </summary>
        public override System.Drawing.Bitmap GetPreview(PreviewOptions options)
        {
            return (GdxPreviewImage.GeneratePreview(this, options));
        }
    }

    /// <summary>
    /// DIN-Zuschnitt
    /// </summary>
    public class DinPiece : Item
    {
        /// <summary>
        /// Same values as DinBar's enum, declared again because each enum is private to its class.
        /// </summary>
        private enum PropType
        {
            Bezeichnung = 0x0001,
            Material = 0x0002,
            Nennmass = 0x0004,
            Laenge = 0x0008,
            Breite = 0x0010,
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
            _NotUsed32768 = 0x8000,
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
        /// Unlike DinBar, this set includes Laenge and Flaeche.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Material,
                                                        (int)PropType.Nennmass,
                                                        (int)PropType.Laenge,
                                                        (int)PropType.Breite,
                                                        (int)PropType.Norm,
                                                        (int)PropType.Variante,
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
        /// Norm and Laenge are always in this label, because DinPiece has no validity switch.
        /// </summary>
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Norm,
                                                            (int)PropType.Laenge,
                                                            (int)PropType.Nennmass
        };
        /// <summary>
        /// The default set minus Position and Anzahl.
        /// </summary>
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung,
                                                          (int)PropType.Norm,
                                                          (int)PropType.Laenge,
                                                          (int)PropType.Nennmass
        };

        /// <summary>
        /// DinPiece is not a Linear, so it has neither Linear's Length property nor its length
        /// check.
        /// </summary>
        public DinPiece(DalreLor.Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        protected override int[] GetLabelBits()
        {
            return (_LabelBitsDefault);
        }

        protected override System.Collections.Generic.IList<int> GetLabelBitsShort()
        {
            return (_LabelBitsShort);
        }

        protected override System.Collections.Generic.IList<int> GetTypePropBits()
        {
            return (_TypePropBits);
        }

        /// <summary>
        /// Returns whatever GdxPreviewImage.GeneratePreview produces for this item and the given
        /// options.
        /// </summary>
        public override System.Drawing.Bitmap GetPreview(PreviewOptions options)
        {
            return (GdxPreviewImage.GeneratePreview(this, options));
        }
    }
}
