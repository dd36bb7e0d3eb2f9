/*
 * Reshapes the lower ends of mullions stored in a front's result data when a sill is present, and
 * provides a helper that offsets the sides of an outline according to its edge types.
 * cpl_front_mullion_sill_korr reads settings from obj and uses the field records, together with
 * the list from cpl_front_cell_sill_not, to pick which mullion indices are affected. It then
 * rewrites the AXIS, AXIS0 and VLL entries of each chosen mullion in erg. apply_offset does not
 * depend on it: it decides which of its five distances goes on each edge from the vertex count and
 * the Main.gVxOktant codes of the edges.
 */
using System;
using System.Collections;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Verlängern sich Pfosten auf die Brüstung und steht die Pfosten-Riegel-Konstruktion auf der Brüstung, so
        /// wird die Brüstung berücksichtigt.
        /// Ist die Brüstung als Stock ausgeführt, so wird die Höhe der Teilung (Spalt) berücksichtigt.
        /// </summary>
        ///<param name="obj">enthält Bestimmungsdaten, kann null sein</param>
        ///<param name="erg">Ergebnisdaten der Pfosten, kann null sein</param>
        public static void cpl_front_mullion_sill_korr(DtaFilePointer obj, ref DataItem erg)
        {
            //Lokale Variable
            bool isNbr;
            // Stays 0.0 unless INSET is present. Past the check below it can be non-zero only for
            // the STORE style, so for other styles it adds nothing to the top of the extension.
            double gap;
            string style;
            ArrayList itemIdx;
            int maxIdx;
            DataKey key;
            DataItem mull;

            // Both inputs are optional; if either is missing, nothing is changed.
            if (obj == null || erg == null) { return; }
            isNbr = false;
            obj.lobjGet(new object[] { "TRANSOM", "SILL", "NBR" }, ref isNbr);
            // Without a sill (NBR false or absent), erg is left untouched.
            if (!isNbr) { return; }
            //Spaltwert der Style, dann kann Spalt ignoriert werden
            style = "";
            obj.lobjGet(new object[] { "TRANSOM", "SILL", "STYLE" }, ref style);
            var isStore = style == "STORE";
            //Spaltwert der Riegelteilung
            gap = 0.0;
            obj.lobjGet(new object[] { "TRANSOM", "SILL", "INSET" }, ref gap);
            // Continues only for the STORE style (with any inset) or when the inset is zero; a
            // non-STORE sill with an inset leaves the mullions as they are.
            if (!isStore && gap != 0) { return; }
            //Alle Index, die bei der Brüstung wegfallen
            itemIdx = cpl_front_cell_sill_not(obj); //ArrayList der Riegelfelder, die wegfallen
            // An empty list means no field loses its sill part, so no mullion needs extending.
            if (itemIdx.Count == 0) { return; }
            // maxIdx becomes the largest integer key under MULLION in erg, or stays 0 when there
            // is none; non-integer keys are ignored. It caps the right-hand mullion index computed
            // below.
            maxIdx = 0;
            key = new DataKey();
            key.set("MULLION");
            mull = erg.get(key);
            object[] keys = new object[] { };
            if (mull != null)
            {
                if (mull.isDir()) mull.getKeyList(ref keys);
            }
            foreach (Object item in keys)
            {
                if (item.GetType() == typeof(int) && maxIdx < (int)item)
                {
                    maxIdx = (int)item;
                }
            }
            //Alle Pfosten abklappern
            {
                // imullIdx and imullInset are parallel lists: entry k of imullInset is the
                // IS_EXTEND_FULL flag for mullion imullIdx[k].
                ArrayList imullIdx;//Pfostenuntereinheiten, die verlängert werden
                ArrayList imullInset;
                DataItem field;
                int fIdx;
                key.set("FIELD");
                field = obj.get(key);
                object[] fieldKeys = new object[] { };
                if (field != null)
                {
                    if (field.isDir()) field.getKeyList(ref fieldKeys);
                }
                imullIdx = new ArrayList();
                imullInset = new ArrayList();
                // Walks every integer-keyed field record in obj; within each, only sub-record 0 is
                // inspected, and sub-records flagged IS_SILL are skipped.
                for (int i = 0; i < fieldKeys.Length; i++)
                {
                    if (fieldKeys[i].GetType() == typeof(int))
                    {
                        fIdx = (int)fieldKeys[i];
                        key.set(fIdx);
                        DataItem fld;
                        fld = field.get(key);
                        if (fld != null)
                        {
                            if (fld.isDir())
                            {
                                object[] fld_keys = new object[] { };
                                fld.getKeyList(ref fld_keys);
                                for (int j = 0; j < fld_keys.Length; j++)
                                {
                                    if (fld_keys[j].GetType() == typeof(int))
                                    {
                                        int mullIdx;
                                        mullIdx = (int)fld_keys[j];
                                        if (mullIdx == 0)
                                        {
                                            DataItem m;
                                            key.set(mullIdx);
                                            m = fld.get(key);
                                            if (m != null)
                                            {
                                                if (m.isDir())
                                                {
                                                    bool is_sill = false;
                                                    m.get("IS_SILL", ref is_sill);
                                                    if (!is_sill)
                                                    {
                                                        int vf, hf, hf2;
                                                        bool isEx, isExFull;
                                                        vf = 0;// vf ... vertikaler Ausmitte-Faktor
                                                        m.get("VER", ref vf);
                                                        hf = 0;//hf ... horizontaler Ausmitte-Faktor
                                                        m.get("HOR", ref hf);
                                                        // hf2 is the mullion HOR steps to the right of field
                                                        // fIdx, clipped to maxIdx; e.g. fIdx 2, HOR 1,
                                                        // maxIdx 4 gives 3, while fIdx 4, HOR 1 also gives
                                                        // 4.
                                                        hf2 = Math.Min(fIdx + hf, maxIdx);
                                                        isEx = false;
                                                        isExFull = false;
                                                        m.get("IS_EXTEND", ref isEx);
                                                        if (isEx)
                                                        {
                                                            // IS_EXTEND_FULL is only read when IS_EXTEND is set,
                                                            // so without IS_EXTEND the flag stays false.
                                                            m.get("IS_EXTEND_FULL", ref isExFull);
                                                        }
                                                        // The left mullion fIdx is taken when it is the
                                                        // first one or when itemIdx holds fIdx - 1; e.g.
                                                        // with itemIdx {1}, field 2 adds mullion 2.
                                                        if (fIdx == 0 || itemIdx.Contains(fIdx - 1))
                                                        {
                                                            // A mullion reached from two fields is stored once
                                                            // and keeps the flag of the first field that added
                                                            // it.
                                                            if (!imullIdx.Contains(fIdx))
                                                            {
                                                                imullIdx.Add(fIdx);
                                                                imullInset.Add(isExFull);
                                                            }
                                                        }
                                                        // The right mullion hf2 is taken when it is the last
                                                        // one (hf2 equals maxIdx) or when itemIdx holds hf2.
                                                        if (hf2 == maxIdx || itemIdx.Contains(hf2))
                                                        {
                                                            if (!imullIdx.Contains(hf2))
                                                            {
                                                                imullIdx.Add(hf2);
                                                                imullInset.Add(isExFull);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // No qualifying mullion, so erg stays unchanged.
                if (imullIdx.Count == 0) { return; }
                //Stockwerke unten, abhängig von der Brüstung nach oben verlängern
                VertexArray vl_frame = new VertexArray();
                // The first vertex of the frame's VL contour is the bottom line the mullion axes
                // are cut against. Its original end heights are saved so they can be put back for
                // each mullion.
                erg.get(new object[] { "FRAME", "VL" }, ref vl_frame);
                Vertex vf_frame = vl_frame.getVertex(0);
                double frame_y1 = vf_frame.p1.y, frame_y2 = vf_frame.p2.y;
                //Stockwerkshöhe unten ermitteln sowie ggf. Brüstung abhängige Werte
                {
                    double sill_width=0.0;

                    // A first DIFFER entry under TRANSOM takes precedence over the general sill
                    // width.
                    key.set(new object[] { "TRANSOM", "DIFFER", 0 });
                    if (obj.get(key) != null)
                    {
                        obj.lobjGet(new object[] { "TRANSOM", "DIFFER", 0, "WIDTH" }, ref sill_width);
                    }
                    else
                    {
                        obj.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref sill_width);
                    }
                    //Pfosten abklappern
                    ArrayList imullIdxOrg = new ArrayList(imullIdx);
                    // imullIdxOrg keeps the insertion order from before sorting, because
                    // imullInset is aligned to that order and is looked up through IndexOf below.
                    imullIdx.Sort();

                    //Benötigte Records anlegen und einlesen

                    foreach (int _idx in imullIdx)
                    {
                        VertexArray vl_mull_axis_border = new VertexArray();
                        Vertex v_mull_axis = new Vertex();
                        Vertex2Array vl_mull_border = new Vertex2Array();
                        double mull_width = 0.0;

                        erg.get(new object[] { "MULLION", _idx, "AXIS" }, ref vl_mull_axis_border);
                        erg.get(new object[] { "MULLION", _idx, "AXIS0" }, ref v_mull_axis);
                        erg.get(new object[] { "MULLION", _idx, "VLL" }, ref vl_mull_border);
                        erg.get(new object[] { "MULLION", _idx, "WIDTH" }, ref mull_width);

                        // Boolean für aktuellen Pfosten holen, ob er unten verkürzt ist
                        var is_extend = (bool)imullInset[imullIdxOrg.IndexOf(_idx)];

                        // is_extend carries the IS_EXTEND_FULL flag collected above, not IS_EXTEND
                        // alone.
                        if (is_extend)
                        {
                            double mull_extend_deduction_sill=0.0;

                            obj.lobjGet(new object[] { "GAP", "SILL" }, ref mull_extend_deduction_sill);
                            // The bottom edge is set to the horizontal line y = GAP/SILL. For a
                            // mullion without the flag the original bottom edge is restored.
                            vf_frame.p1.y = vf_frame.p2.y = mull_extend_deduction_sill;
                        }
                        else
                        {
                            // Restoring is needed inside the loop because vf_frame may still hold
                            // the height set for an earlier, fully extended mullion.
                            vf_frame.p1.y = frame_y1;
                            vf_frame.p2.y = frame_y2;
                        }
                        //unten muss derselbe Vertex sein, wie vf_frame
                        Point3d p_base = new Point3d();

                        // The new lower end is the intersection of the bottom line with the
                        // mullion axis that intNear picks, using the axis start as reference
                        // point; if there is no hit, the axis keeps its own start point.
                        if (!(vf_frame.intNear(v_mull_axis, v_mull_axis.p1, ref p_base)))
                        {
                            p_base = v_mull_axis.p1;
                        }
                        // The first vertex of AXIS and the single vertex AXIS0 get the same start
                        // point, so both records describe the same lower end.
                        var v1 = vl_mull_axis_border.getVertex(0);
                        v1.setStartPoint(p_base, false);
                        vl_mull_axis_border.setVertexAt(0,v1);
                        v_mull_axis.setStartPoint(p_base, false);
                        Point3d p_top = new Point3d(p_base); //oben mit Mittelpunkt des Pfostens
                        // The extension reaches sill_width + gap above the base; e.g. base y 0,
                        // sill width 60 and gap 0 give a top at y 60.
                        p_top.y += sill_width + gap;
                        if (is_extend)
                        {
                            var is_sill_extend=false;
                            // Only fully extended mullions with a receptor sill also add
                            // DEDUCTION; with the example above and a deduction of 15, the top
                            // ends at y 75.
                            obj.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref is_sill_extend);//ist Brüstung vorhanden
                            if (is_sill_extend)
                            {
                                var deduction=0.0;
                                //Der Pfosten soll bis zum unteren Ende des Blockrahmens reichen.
                                obj.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref deduction);
                                p_top.y += deduction;
                            }
                        }
                        Vertex vl = new Vertex(p_base, p_top);
                        // The base-to-top segment is thickened to the mullion width, and its first
                        // contour is the area the existing outlines are merged with.
                        VertexArray vl1 = Main.gVlThick(new VertexArray(vl), mull_width).getVertexArray(0);

                        //vl1 der verlängerte Pfosten, SW-Box-Werte von vll (vl_mull_border) werden hier geprüft und verlängert
                        for (int i = 0; i < vl_mull_border.len(); i++)//SW-Box bzw. Pfosten
                        {
                            // Only border contours that really intersect the extension are merged;
                            // any others stay as they were.
                            VertexArray vl0 = vl_mull_border.getVertexArray(i);

                            //Schnitt prüfen
                            if (vl1.intersectWith(vl0, VertexIntFlag.isTYPE_REAL).len() > 0)
                            {
                                VertexArray vl3 = new VertexArray();
                                Vertex3Array vl3_ergs = new Vertex3Array();

                                // On a successful union, the first contour of the result replaces
                                // the border contour at index i.
                                if (Main.gRegionUnion(new Vertex2Array(vl1), new Vertex2Array(vl0), ref vl3_ergs))
                                {
                                    vl3 = vl3_ergs.getVertex2Array(0).getVertexArray(0);
                                }
                                vl_mull_border.setVertexArrayAt(i, vl3);
                            }
                        }
                        // All three records are written back under the same mullion index, so erg
                        // holds the lengthened outline and axis.
                        erg.set(new object[] { "MULLION", _idx, "VLL" }, vl_mull_border);
                        erg.set(new object[] { "MULLION", _idx, "AXIS" }, vl_mull_axis_border);  // Pfosten-Achsenbegrenzung neu in erg wegspeichern
                        erg.set(new object[] { "MULLION", _idx, "AXIS0" }, v_mull_axis); // Pfosten-Achse neu in erg wegspeichern
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new VertexArray from vl0 and offsets its edges. For each edge it picks bot,
        /// right, top, left or head from the vertex count and the Main.gVxOktant codes of the
        /// edges. The arguments passed to offset follow the edge order; shapes that are not
        /// recognised come back without an offset.
        /// </summary>
        public static VertexArray apply_offset(
            VertexArray vl0,
            double bot,
            double right,
            double top,
            double left,
            double head)
        {
            VertexArray vl = new VertexArray(vl0);
            Vertex v0;
            int len;
            len = vl.len();
            switch (len)
            {
                case 4:
                    v0 = vl.getVertex(2);
                    // In a four-edge outline the third edge gets head instead of top when its code
                    // is not 4 or when it is an arc (bulge not 0).
                    if (Main.gVxOktant(v0) != 4
                        || v0.bulg != 0)//Faktor 1 und Bogen nicht 0
                    {
                        vl.offset(bot, right, head, left);
                    }
                    else
                    {
                        vl.offset(bot, right, top, left);
                    }
                    break;
                case 2:
                    // Two edges: the first gets bot, the second head.
                    vl.offset(bot, head);
                    break;
                case 3:
                    // Three edges: a second edge with code 2 is treated as the right side, so head
                    // goes on the third edge; otherwise the second edge takes head and the third
                    // takes left.
                    if (Main.gVxOktant(vl.getVertex(1)) == 2)
                    {
                        vl.offset(bot, right, head);
                    }
                    else
                    {
                        vl.offset(bot, head, left);
                    }
                    break;
                case 5:
                    int[] okt = new int[len];
                    for (int i = 0; i < len; i++)
                    {
                        okt[i] = Main.gVxOktant(vl.getVertex(i));
                    }
                    // Five edges are handled only when the codes start 0, 2 and end 6. Head lands
                    // on the third edge for middle codes 3, 4 and on the fourth edge for 4, 5; any
                    // other pattern gets no offset.
                    if (okt[0] == 0 && okt[1] == 2 && okt[4] == 6)
                    {
                        if (okt[2] == 3 && okt[3] == 4)
                        {
                            vl.offset(bot, right, head, top, left);
                        }
                        else if (okt[2] == 4 && okt[3] == 5)
                        {
                            vl.offset(bot, right, top, head, left);
                        }
                    }
                    break;
                case 6:
                    okt = new int[len];
                    for (int i = 0; i < len; i++)
                    {
                        okt[i] = Main.gVxOktant(vl.getVertex(i));
                    }
                    // Six edges are handled only for the exact code run 0, 2, 3, 4, 5, 6, where
                    // both edges beside the top edge get head.
                    if (okt[0] == 0 && okt[1] == 2 && okt[2] == 3 && okt[3] == 4 && okt[4] == 5 && okt[5] == 6)
                    {
                        vl.offset(bot, right, head, top, head, left);
                        return vl;
                    }
                    break;
            }
            // Vertex counts of 0, 1 or 7 and more, and unmatched five- or six-edge patterns,
            // return vl without any offset.
            return vl;//Standard
        }
    }
}
