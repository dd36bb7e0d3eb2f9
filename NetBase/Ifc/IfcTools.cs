/*
 * Helpers that build IFC entities with the Xbim toolkit from the program's own geometry, colour
 * and data objects. Cartesian points are pooled in a static cache so that equal coordinates share
 * one IfcCartesianPoint, and ResetTempDictionaries empties that pool. Colour conversion maps a
 * palette index to a triple of RGB ratios. labelTab turns an object's configured text bits into
 * name/value rows for export.
 */
using System.Drawing;
using System.Collections.Generic;
using DalreLor;
using Xbim.DOM;
using Xbim.Ifc;
using Xbim.Ifc.GeometryResource;
using Xbim.Ifc.MeasureResource;
using Xbim.Ifc.PresentationResource;
using Xbim.XbimExtensions;

namespace NetBase.Ifc
{
    public class IfcTools
    {

        /// <summary>
        /// Static pool pairing coordinates with points already created. A lookup is a linear scan
        /// that compares keys with Pt3d's == operator. The pool is not tied to a document, so
        /// ResetTempDictionaries must run before work starts on another model; otherwise points
        /// belonging to the earlier model are handed out.
        /// </summary>
        static List<KeyValuePair<Pt3d, IfcCartesianPoint>> _ptsCartesinaPointsDictionary = new List<KeyValuePair<Pt3d, IfcCartesianPoint>>();
        internal static IfcCartesianPoint GetCartesianPoint(XbimDocument document, Point3d cplPt)
        {
            return GetCartesianPoint(document, cplPt.x, cplPt.y, cplPt.z);
        }
        internal static IfcCartesianPoint GetCartesianPoint(XbimDocument document, double x, double y, double z)
        {

            IfcCartesianPoint retCartesianPoint;
            {
                Pt3d pt3d = new Pt3d(x, y, z);
                retCartesianPoint = null;
                // Only the first request for a coordinate creates an entity in document.Model;
                // later requests get that same entity back.
                if (!_ptsCartesinaPointsDictionary.Exists(p => p.Key == pt3d))
                {
                    retCartesianPoint = document.Model.New<IfcCartesianPoint>(pt =>
                    {
                        pt.X = x;
                        pt.Y = y;
                        pt.Z = z;
                    });
                    _ptsCartesinaPointsDictionary.Add(new KeyValuePair<Pt3d, IfcCartesianPoint>(pt3d, retCartesianPoint));
                }
                else
                {
                    retCartesianPoint = _ptsCartesinaPointsDictionary.Find(p => p.Key == pt3d).Value;
                }
            }
            return retCartesianPoint;
        }
        internal static void ResetTempDictionaries()
        {
            if (_ptsCartesinaPointsDictionary != null)
            {
                _ptsCartesinaPointsDictionary.Clear();
            }
        }

        internal static bool ToIfcColor(int colorIndex, ref IfcColourRgb ifcColor)
        {
            // A null target is left untouched and reports false, so the caller must supply the
            // IfcColourRgb to fill.
            if (ifcColor == null) return false;

            // The colour index goes through DalreLor.Color to an RGB value, and each 0–255 channel
            // is divided by 255 to give IFC's 0–1 ratio: 255 becomes 1.0 and 128 about 0.502.
            DalreLor.Color color = new DalreLor.Color();
            color.setColorIndex(colorIndex);

            System.Drawing.Color cCol = color.asColor();
            ifcColor.Red = (IfcNormalisedRatioMeasure)(double)(cCol.R / 255f);
            ifcColor.Green = (IfcNormalisedRatioMeasure)(double)(cCol.G / 255f);
            ifcColor.Blue = (IfcNormalisedRatioMeasure)(double)(cCol.B / 255f);
            return false;
        }

        internal static bool ToIfcColor(DalreLor.Color color, ref IfcColourRgb ifcColor)
        {
            return ToIfcColor(color.colorIndex(), ref ifcColor);
        }

        public static string[][] labelTab(DataItem gen, bool isLabel = true)
        {
            string[][] tab = new string[0][];
            string typ = "";
            gen.get("TYPE", ref typ);

            DataItem pcfg = Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE", typ, "GEN" });
            if (pcfg == null)
            {
                if (typ == "BLECH" || typ == "KLOTZ" || typ == "DICHT" || typ == "DM" ||
                    typ == "HLBZ" || typ == "DIN" || typ == "FOLIE" || typ == "REGION" || typ == "SILIKON")
                {
                    // typ itself is replaced, so the labels built below are named with BAR as
                    // their type.
                    typ = "BAR";
                    pcfg = Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE", typ, "GEN" });
                    if (pcfg == null)
                    {
                        return tab;
                    }
                }
                else
                {
                    return tab;
                }
            }

            // TXTGEN is a bit mask of the enabled texts, and TXTSEQU gives the order in which to
            // emit them.
            int genTyp = 0;
            pcfg.get("TXTGEN", ref genTyp);

            int[] txtBits = new int[0];
            pcfg.get("TXTSEQU", ref txtBits);

            foreach (int bit in txtBits)
            {
                // A bit passes when all of its bits are set in the mask: with mask 5 and sequence
                // {1,2,4}, 1 and 4 pass and 2 is skipped. A 0 in the sequence always passes.
                if (bit == (bit & genTyp))
                {
                    // This writes into the caller's DataItem, so after the loop gen holds the last
                    // matching bit.
                    gen.set("TXTGEN", bit);
                    string[] txt = new string[0];
                    if (Main.objTxtGen(ref txt, gen))
                    {
                        // Normalising runs only when text generation succeeded, and only the first
                        // line of the text is kept.
                        txt = Main.ldrTxtNrm(txt);
                    }
                    string val = txt.Length > 0 ? txt[0] : "";
                    string name = Main.objTxtbitStr((TxtBit)bit, typ, "-1");
                    // Empty texts add no row; each row added is {label name, text}.
                    if (val != "")
                    {
                        tab = CplArray.Append(tab, new string[] { name, val });
                    }
                }
            }

            return tab;
        }




    }
}
