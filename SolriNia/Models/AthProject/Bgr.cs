/*
 * Describes the Bgr item type by supplying fixed property flag sets and a preview, and it also
 * extends the base UpdateFrom. After the base update has filled _Entities, each listed entity's
 * genealogy record is opened for reading. Any child Enames stored there under the BGR/PARTS key
 * are appended to _Entities, so the item also refers to the entries one level below its direct
 * ones.
 */
using DalreLor;
using System.Collections.Generic;
using System.Drawing;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Baugruppe
    /// </summary>
    public class Bgr : Item
    {
        /// <summary>
        /// Several bits are named _NotUsed and no array in this class refers to them. Unlike Bar,
        /// Bezeichnung sits at 0x0001 here.
        /// </summary>
        private enum PropType
        {
            Bezeichnung = 0x0001,
            Material = 0x0002,
            _NotUsed4 = 0x0004,
            _NotUsed8 = 0x0008,
            _NotUsed16 = 0x0010,
            Position = 0x0020,
            Auftrag = 0x0040,
            _NotUsed128 = 0x0080,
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
        /// Besides the naming and extra-text bits, this includes Material, Variante, Masseinheit,
        /// Flaeche, Oberflaeche and Beschichtung. Position and Anzahl appear only in the label set.
        /// </summary>
        static private readonly int[] _TypePropBits = { (int)PropType.Bezeichnung,
                                                        (int)PropType.Material,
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
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung
        };
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung };

        public Bgr(Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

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
        /// Two-part key under which a genealogy record lists the child Enames of an entry.
        /// </summary>
        static private readonly DataKey _KeyBGRPARTS = new DataKey("BGR", "PARTS");

        /// <summary>
        /// liest Daten aus Projekt für dieses Element aus und aktualisiert sich entsprechend
        /// </summary>
        /// <param name="xrOrig">Projektdaten xrecord</param>
        /// <param name="genOrig">Projektdaten genealogy</param>
        /// <param name="xrRef">Datenvorlage xrecord</param>
        /// <param name="genRef">Datenvorlage genealogy</param>
        /// <returns></returns>
        public override bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
        {
            // If the base update fails, the entity list is not extended and false is passed on.
            if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
                return (false);
            // A copy is iterated because the loop adds to _Entities, and enumerating the live List
            // while adding to it throws InvalidOperationException. The copy also limits the
            // expansion to one level: children added here are not searched again in this call.
            List<Ename> entsToCheck = new List<Ename>(_Entities);
            //alle Subelemente der Bauruppe checken, ob darunter drunter weitere Enames sind, (z.B. Schraube bei Profil mit Schraube), und ggf inaufnehmen
            foreach (Ename item in entsToCheck)
            { // item ist eine Verlinkung auf eine aktuelle solide mit diesem Material
              //prüfen, ob der existiert und besorge ich dann auch die Kinder dazu   (beim ersten mal habe ich nix drunter
              DtaFilePointer keyEFP = DtaFilePointer.open(DtaType.GENEALOGY_, DtaFilePointer.kRead, item);
              // Starts as an empty array, so childs is valid even when get finds nothing.
              Ename[] childs = new Ename[] { };
              if (keyEFP.get(_KeyBGRPARTS, ref childs))
              {
                  foreach (Ename item2 in childs)
                  {
                      // Nothing checks for entries already present, so an Ename listed under two
                      // parents, or already in the list, is added again.
                      _Entities.Add(item2);
                  }
              }// wenn keine Kinder gefunden werden, muss man nichts tun
              // Each pointer is closed before the next entity's pointer is opened.
              DtaFilePointer.close(ref keyEFP);
            }
            return (true);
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
