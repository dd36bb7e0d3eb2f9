/*
 * Caches IFC Cartesian points per coordinate so a repeated coordinate reuses one model entity, and
 * builds kind/text label pairs for an item from its type's export settings. The point cache is a
 * static list shared by all calls. Lookups ignore the document argument, so ResetTempDictionaries
 * is what keeps one model's points apart from another's.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

using BRAVATEC;
using DalreLor;
using Xbim.DOM;
using Xbim.Ifc.GeometryResource;

namespace NetBase.Ifc
{
    public class IfcTools
    {
        /// <summary>
        /// Lookups scan this list in order and match keys with Pt3d's == operator.
        /// </summary>
        static List<KeyValuePair<Pt3d, IfcCartesianPoint>> _ptsCartesinaPointsDictionary = new List<KeyValuePair<Pt3d, IfcCartesianPoint>>();


        internal static Xbim.Ifc.GeometryResource.IfcCartesianPoint GetCartesianPoint(Xbim.DOM.XbimDocument document, DalreLor.Point3d cplPt)
        {
            return GetCartesianPoint(document, cplPt.x, cplPt.y, cplPt.z);
        }

        internal static Xbim.Ifc.GeometryResource.IfcCartesianPoint GetCartesianPoint(Xbim.DOM.XbimDocument document, double x, double y, double z)
        {
            Pt3d pt3d = new Pt3d(x, y, z);

            Xbim.Ifc.GeometryResource.IfcCartesianPoint ifcPt = null;

            // The first request for a coordinate creates the entity and records it; later requests
            // return that same entity.
            if (!_ptsCartesinaPointsDictionary.Exists(p => p.Key == pt3d))
            {
                ifcPt =      document.Model.New<Xbim.Ifc.GeometryResource.IfcCartesianPoint>(pt =>
                {
                    pt.X = x;
                    pt.Y = y;
                    pt.Z = z;
                });

                _ptsCartesinaPointsDictionary.Add(new KeyValuePair<Pt3d, IfcCartesianPoint>(pt3d, ifcPt));
            }
            else
            {
                ifcPt = _ptsCartesinaPointsDictionary.Find(p => p.Key == pt3d).Value;
            }

            return ifcPt;
        }

        internal static void ResetTempDictionaries()
        {
            if(_ptsCartesinaPointsDictionary!=null)
            _ptsCartesinaPointsDictionary.Clear();
        }

        /// <summary>
        /// Returns one {kind, text} pair per produced text, or an empty array when neither the type
        /// nor its fallback has an export configuration.
        /// </summary>
        public static string[][] labelTab(DalreLor.DataItem gen, bool isLabel) {
            string[][] res = new string[0][];

            string typ = "";
            gen.get("TYPE", ref typ);

            // get label format
            DataItem textType = DalreLor.Main.cfgGet("*IFC_EXPORT*", "TYPE", typ, "GEN");
            if (textType == null) {
                // These types fall back to the BAR configuration.
                if (typ == "BLECH" || typ == "KLOTZ" || typ == "DICHT" || typ == "DM" || typ == "HLBZ" || typ == "DIN"
                                || typ == "FOLIE" || typ == "REGION" || typ == "SILIKON") {
                    typ = "BAR";
                    textType = DalreLor.Main.cfgGet("*IFC_EXPORT*", "TYPE", typ, "GEN");
                    if (textType == null) {
                        return res;
                    }
                } else {
                    return res;
                }
            }

            // get information how the texts shall be organized and built for type type
            int templGN = 0;
            textType.get("TXTGEN", ref templGN);
            int[] order = new int[0];
            textType.get("TXTSEQU", ref order);

            // Loop probe
            foreach (int txtbit in order) {
                // A bit is used only if all its bits are set in templGN; with templGN 5, bit 4
                // passes (4 & 5 = 4) and bit 2 is skipped (2 & 5 = 0).
                if (txtbit == (txtbit & templGN)) {
                    // This writes TXTGEN on the caller's item, which keeps the last bit used.
                    gen.set("TXTGEN", txtbit);
                    string[] tx = new string[0];
                    if (DalreLor.Main.objTxtGen(ref tx, gen)) {
                        tx = DalreLor.Main.ldrTxtNrm(tx);
                    }
                    // Only the first text line is used, and empty texts add no pair.
                    string txt = tx.Length!=0 ? tx[0] : "";
                    string kind = DalreLor.Main.objTxtbitStr((DalreLor.TxtBit)txtbit, typ, "-1");
                    if (txt != "") {
                        res = CplArray.Append<string>(res, new string[] { kind, txt });
                    }
                }
            }
            return res;
        }

   

   
    }
}
