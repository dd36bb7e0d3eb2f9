using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: point helpers, layers of materials, keys and dates
    //
    public partial class Main
    {
        //===========================================================================
        // points
        //
        public static Point3d gMidp3d(Point3d p1, Point3d p2)
        {
            return new Point3d((p1.x + p2.x) / 2.0, (p1.y + p2.y) / 2.0, (p1.z + p2.z) / 2.0);
        }

        // point of "pl" next to "p" (null for an empty array)
        public static Point3d gNearP1(Point3d p, Point3dArray pl)
        {
            Point3d best = null;
            for (int i = 0; i < pl.len(); i++)
            {
                if (best == null || pl.getPt(i).distanceTo(p) < best.distanceTo(p))
                {
                    best = pl.getPt(i);
                }
            }
            return best;
        }

        // distance of p1 and p2 measured in direction "w"
        public static double gPDistW(Point3d p1, Point3d p2, double w)
        {
            return Math.Abs((p2.x - p1.x) * Math.Cos(w) + (p2.y - p1.y) * Math.Sin(w));
        }

        // bulge of the arc from p1 through p2 to p3
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gArc3pBulg(Point3d p1, Point3d p2, Point3d p3, ref double bulg)
        {
            // the arc's included angle is twice the supplement of the angle at p2; positive
            // (counter-clockwise) when p2 lies right of the chord p1-p3
            double side = (p3.x - p1.x) * (p2.y - p1.y) - (p3.y - p1.y) * (p2.x - p1.x);
            double l1 = p1.distanceTo(p2), l3 = p3.distanceTo(p2);
            if (Math.Abs(side) < 1e-12 || l1 == 0.0 || l3 == 0.0)
            {
                return false;
            }
            double atP2 = Math.Acos(Math.Max(-1.0, Math.Min(1.0, ((p1.x - p2.x) * (p3.x - p2.x) + (p1.y - p2.y) * (p3.y - p2.y)) / (l1 * l3))));
            bulg = Math.Tan((Math.PI - atP2) / 2.0) * (side < 0.0 ? 1.0 : -1.0);
            return true;
        }

        // drops z of every vertex
        public static void g2d(ref VertexArray vl)
        {
            VertexArray res = new VertexArray();
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                res.append(new Vertex(new Point3d(vx.p1.x, vx.p1.y), new Point3d(vx.p2.x, vx.p2.y), vx.bulg));
            }
            vl = res;
        }

        public static void g2d(ref Vertex2Array vll)
        {
            Vertex2Array res = new Vertex2Array();
            for (int i = 0; i < vll.len(); i++)
            {
                VertexArray vl = vll.getVertexArray(i);
                g2d(ref vl);
                res.append(vl);
            }
            vll = res;
        }

        //===========================================================================
        // layers of materials (configuration *LAYER* <group> <key>)
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool matLayer(String group, String key, ref String layer)
        {
            return cfgGet(new object[] { "*LAYER*", group, key }, ref layer);
        }

        // creates layer "layer" in the drawing (colour *LAYER* COLOR layer, else 7)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool matLayerMake(String layer)
        {
            if (String.IsNullOrEmpty(layer))
            {
                return false;
            }
            int aci = 7;
            cfgGet(new object[] { "*LAYER*", "COLOR", layer }, ref aci);
            CplNative.LayerMake(layer, (short)aci);
            return true;
        }

        // the layers of the drawing
        public static String[] matLayerAll()
        {
            return CplNative.Layers();
        }

        // layer of leaders / dimensions (configuration *LDR* / *DIM* LAYER, annotative: LAYER_ANNO)
        public static String ldrLayer([MarshalAs(UnmanagedType.U1)] bool make, [MarshalAs(UnmanagedType.U1)] bool anno)
        {
            return annoLayer("*LDR*", make, anno);
        }

        public static String dimLayer([MarshalAs(UnmanagedType.U1)] bool make, [MarshalAs(UnmanagedType.U1)] bool anno)
        {
            return annoLayer("*DIM*", make, anno);
        }

        private static String annoLayer(String section, bool make, bool anno)
        {
            String layer = "0";
            cfgGet(new object[] { section, anno ? "LAYER_ANNO" : "LAYER" }, ref layer);
            if (make)
            {
                matLayerMake(layer);
            }
            return layer;
        }

        // properties of layer "layer"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool layerPropGet(String layer, ref LayerProp prop)
        {
            short aci = CplNative.LayerColor(layer);
            if (aci < 0)
            {
                return false;
            }
            prop = new LayerProp();
            unsafe
            {
                CplNative.LayerPropRec r = CplNative.Get<CplNative.LayerPropRec>(prop.m_pLprop);
                r.name = layer;
                r.color.aci = aci;
            }
            return true;
        }

        //===========================================================================
        // keys, bits, dates
        //
        // key string of a grid distance and back
        public static String strGdKey(double d)
        {
            return d.ToString("0.###", CultureInfo.InvariantCulture);
        }

        public static double strKeyGd(String key)
        {
            return cplAtoF(key);
        }

        // bitwise and of two bit masks given as hex strings ("F", "08"); "" when no bit is common
        public static String dXlogand(String a, String b)
        {
            return hexMask(num(a) & num(b));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strDate(ref String res, DateTime d)
        {
            res = d.ToString("d", CultureInfo.CurrentCulture);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strTime(ref String res, DateTime d)
        {
            res = d.ToString("t", CultureInfo.CurrentCulture);
            return true;
        }

        // stores designation "text" of label "label" for "country" in the catalogue; without a
        // label the text becomes the new label (handed back), as the label boxes of the dialogs
        // (CplLabelTextBox.Validate) store what is typed into an object without one
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool bezSet(ref String label, String text, String country)
        {
            if (String.IsNullOrEmpty(label))
            {
                if (String.IsNullOrEmpty(text))
                {
                    return false;
                }
                label = text;
            }
            CplNative.MsgSet(label, country, text);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool bezSet(ref String label, String text)
        {
            return bezSet(ref label, text, null);
        }

        // label of an object's generic data (its LABEL, else its type designation)
        public static String objLabel(DataItem gen, String lang)
        {
            String label = lobjLabel(gen, lang);
            return label.Length > 0 ? label : objLabelHeader(gen);
        }

        public static String objLabel(DataItem gen)
        {
            return objLabel(gen, null);
        }

        // object type (entry TYPE of the object data) of "e"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objectType(Ename e, ref String type)
        {
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            bool res = ptr != null && ptr.get("TYPE", ref type);
            DtaFilePointer.close(ref ptr);
            return res;
        }

        // deletes object "e" of the drawing: its object data goes
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool entDel(Ename e)
        {
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kWrite);
            bool res = ptr != null && ptr.set(null, null);
            DtaFilePointer.close(ref ptr);
            return res;
        }
    }
}
