/*
 * Describes the Elevation item type, whose project data is found through its parent node. Setting
 * Parent reruns Update. After the base update, UpdateFrom looks up the project record keyed by
 * BUILD and the parent's Id to take PosNumber and Count from it. It then rebuilds _Entities from
 * the BIM entries whose own BUILD value equals that same Id. LogiElem reuses all of this with
 * solidBinding fixed to true.
 */
using DalreLor;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolriNia.Models.AthProject
{
    /// <summary>
    /// Fassadenelement
    /// </summary>
    public class Elevation : Item
    {
        /// <summary>
        /// Bits 0x0001, 0x0002 and 0x0010 carry no property, and bit 0x0100 is System here.
        /// </summary>
        private enum PropType
        {
            _NotUsed1 = 0x0001,
            _NotUsed2 = 0x0002,
            Breite = 0x0004,
            Hoehe = 0x0008,
            _NotUsed16 = 0x0010,
            Position = 0x0020,
            Auftrag = 0x0040,
            Hersteller = 0x0080,
            System = 0x0100,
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
            _NotUsed4194304 = 0x00400000,
            Gruppe = 0x00800000,
            _NotUsed16777216 = 0x01000000,
            Zusatztext3 = 0x02000000,
            Zusatztext4 = 0x04000000,
            Zusatztext5 = 0x08000000,
            Zusatztext6 = 0x10000000
        }
        static private readonly int[] _TypePropBits = { (int)PropType.Breite,
                                                        (int)PropType.Hoehe,
                                                        (int)PropType.Hersteller,
                                                        (int)PropType.System,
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
        static private readonly int[] _LabelBitsDefault = { (int)PropType.Position,
                                                            (int)PropType.Anzahl,
                                                            (int)PropType.Bezeichnung,
                                                            (int)PropType.Breite,
                                                            (int)PropType.Hoehe
        };
        static private readonly int[] _LabelBitsShort = { (int)PropType.Bezeichnung,
                                                          (int)PropType.Breite,
                                                          (int)PropType.Hoehe
        };
        /// <summary>
        /// One-part key read from each BIM record to learn which parent Id that record belongs to.
        /// </summary>
        static private readonly DataKey _KeyBIM = new DataKey("BIM");
        static private readonly DataKey _KeyBUILD = new DataKey("BUILD");
        /// <summary>
        /// Prefix of the two-part key BUILD/parent Id, used in UpdateFrom to find the parent's
        /// record inside the project data.
        /// </summary>
        static private readonly string _StringBUILD = "BUILD";

        public Elevation(Ename build, bool solidBinding)
          : base(build, solidBinding)
        { }

        /// <summary>
        /// Fixed at false for Elevation and LogiElem alike.
        /// </summary>
        public override bool IsIdUnique
        {
            get { return false; }
        }

        /// <summary>
        /// Parent must be a ATH_2018_BIM_MODEL --> set clean item list and first update from own attributes, then from source
        /// </summary>
        public override Node Parent
        {
            //required to update element when changing parent
            get { return (base.Parent); }
            // base.Parent is assigned first, so Update and anything it reads from Parent already
            // see the new parent.
            set
            {
                base.Parent = value;
                Update(false);
            }
        }

        /// <summary>
        /// initialisiert die Positionsnummer und Bauvorhaben
        /// </summary>
        /// <param name="xrOrig">xrecord aus NeuerAuftrag/Projekt</param>
        private void ReadBimPositions(DataItem xrOrig)
        {
            // Without project data or a parent nothing can be matched, so Clear is called and the
            // entity list is not rebuilt.
            if ((xrOrig == null) || (Parent == null))
            {
                Clear();
                return;
            }
            // Sampled before the list is rebuilt, so the notification below fires only when
            // HasAttachment differs afterwards.
            bool hadAttach = HasAttachment;
            // The list is rebuilt from scratch. If the BIM key is missing or holds an empty array,
            // it stays empty.
            _Entities.Clear();
            Ename[] bims = new Ename[] { };
            if (xrOrig.get(_KeyBIM, ref bims) && (bims.Length > 0))
            {
                foreach (var item in bims) //suche alle aus Projekt die auf die gleichen
                {
                    DtaFilePointer fp = DtaFilePointer.open(DtaType.BIM_, DtaFilePointer.kRead, item);
                    Ename test = new Ename();
                    // The return value of get is not checked; a BIM record without a usable BUILD
                    // value is dropped by the isNullOrEmpty test below.
                    fp.get(_KeyBUILD, ref test);
                    DtaFilePointer.close(ref fp);
                    // Only BIM entries whose BUILD value equals the current parent's Id are kept.
                    // object.Equals returns false when Parent.Id is null and test is not.
                    if (!Ename.isNullOrEmpty(test) && (object.Equals(Parent.Id, test)))
                    {
                        _Entities.Add(item);
                    }
                }
            }
            if (HasAttachment != hadAttach)
            {
                NotifyPropertyChanged(NameOfHasAttachment);
            }
        }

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
            // A failed base update stops here and leaves PosNumber, Count and _Entities as they
            // were.
            if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
                return (false);
            // Daten aus Projekt
            if ((xrOrig != null) && (Parent != null) && (Parent.Id != null))
            {
                //Projektdaten des BIM_MODELL Parent
                DataKey BIM_MODELL_KEY = new DataKey(_StringBUILD, Parent.Id);
                //BIM_MODELL Daten
                DataItem bim_modell = xrOrig.get(BIM_MODELL_KEY);
                // Without a record for this parent, position, count and entity list are left
                // untouched, and ReadBimPositions is not reached.
                if (bim_modell != null)
                {
                    {
                        // The inner blocks let each read use its own d of a different type.
                        // PosNumber changes only when the key is present.
                        string d = "";
                        if (bim_modell.get(_KeyCPOS, ref d))
                            PosNumber = d;
                    }
                    {
                        int d = -1;
                        // Count changes only when the key is present. A stored negative value is
                        // cast in an unchecked context, so -1 would become 4294967295.
                        if (bim_modell.get(_KeyNBR, ref d))
                            Count = (uint)d;
                    }
                    ReadBimPositions(xrOrig);
                }
            }
            return (true);
        }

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

    /// <summary>
    /// LogiElem
    /// </summary>
    public class LogiElem : Elevation
    {
        /// <summary>
        /// Passes true for solidBinding; all other behaviour comes from Elevation.
        /// </summary>
        public LogiElem(DalreLor.Ename build)
        : base(build, true)
        { }
    }
}
