/*
 * Draws a preview image of a facade into the given Gdx canvas. It first recalculates the front
 * object, then reads the computed geometry from the *FRONT_CALC* configuration entry and emits it
 * section by section: rough opening, receptors, transoms, head, sill, mullions, section nodes,
 * field markers, join or splice markers, and finally the field elements. The parm directory sets
 * the mode and the active items, and these decide the colour value each part is drawn with.
 * Settings stored in obj choose the layers, the line types and which kinds of geometry appear. A
 * single DataKey is reset before every lookup and shared by all sections, and m_elemValid records
 * whether a highlighted field element produced any display list.
 */
using System;
using SolriNia.Basics;
using DalreLor;


namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {

        /// <summary>Fassadenbild</summary>
        /// <param name="obj">DT container</param>
        /// <param name="parm">Modus</param>
        /// <param name="infill_gen">Fuellungselement</param>
        public static void cpl_dcl_image_front(Gdx gdx, DtaFilePointer obj, DataItem parm, DataItem infill_gen)
        {	int				b = 0;
            int				c = 0;
            // Without a front object nothing is drawn at all, not even the origin point emitted at
            // the very end.
            if (obj == null)
                return;

            // The recalculation runs before the *FRONT_CALC* lookup, so the lookup sees whatever
            // this call leaves in the configuration. If the entry is missing or is not a
            // directory, the method returns without drawing.
            cpl_front_calc(obj);

            DataItem		front = Main.cfgGet("*FRONT_CALC*");
            if (front == null || !front.isDir()) return;

            // b and c become the internal mullion and transom counts plus one, and a missing count
            // leaves 0, which becomes 1. The head counts as selected when the TRANSOM ACT list
            // holds c, and the sill when it holds 0, while an intermediate transom with integer
            // key cs is tested as cs + 1. For example, TRANSOM INT NBR 2 gives c = 3, and transom
            // keys 0 and 1 are tested as 1 and 2.
            obj.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref b);
            b++;
            obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" },ref c);
            c++;

            string			 mode = "";
            string			 field_class = "";
            int				 act_field = 0;

            // These lists stay empty when parm is absent. During drawing, a bar whose number is in
            // an ACT list gets COLOR_HL, and failing that, a number in the AREA list gets
            // COLOR_REF.
            int[]			 act_mullion = new int[] { };
            int[]			 act_transom = new int[] { };
            int[]			 area_mullion = new int[] { };
            int[]			 area_transom = new int[] { };
            bool			 inside   = false;
            bool			 r_inside = false;
            bool			 outside  = false;
            bool			 r_outside = false;
            if (parm != null && parm.isDir())
            {	parm.get("MODE", ref mode);
                parm.get("FIELD_CLASS", ref field_class);
                parm.get("ACT_FIELD", ref act_field);
                parm.get(new object[] { "MULLION", "ACT" }, ref act_mullion);
                parm.get(new object[] { "MULLION", "AREA" }, ref area_mullion);
                parm.get(new object[] { "TRANSOM", "ACT" }, ref act_transom);
                parm.get(new object[] { "TRANSOM", "AREA" }, ref area_transom);
                // The head and sill flags are set only in TRANSOM mode. inside and outside test
                // the head number c, and r_inside and r_outside test the sill number 0. They later
                // choose colour value 1, 2 or 0 for those bars, with the ACT match taking
                // precedence.
                if (mode == "TRANSOM")
                {	if (CplArray.Contains(act_transom, c)) inside   = true;
                    if (CplArray.Contains(area_transom, c)) outside = true;
                    if (CplArray.Contains(act_transom, 0)) r_inside   = true;
                    if (CplArray.Contains(area_transom, 0)) r_outside = true;
                }
            }
            string			 layer_con = "";
            string			 layer_cen = "";
            string			 layer_hid = "";

            string			 layer_rough = "";
            string			 layer_panel = "";
            string			 layer_symbol = "0";

            // Missing or empty layer settings fall back as follows: contour, rough and panel go to
            // layer "0", while centre and hidden lines take the SYSTEM material layer. The symbol
            // layer keeps its "0" default only when the setting is absent; an existing value is
            // used as read, even if empty.
            if (!obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_CON" }, ref layer_con) || layer_con.Length == 0) layer_con = "0";
            if (!obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_CEN" }, ref layer_cen) || layer_cen.Length == 0) Main.matLayer("SYSTEM", "PART_CEN", ref layer_cen);
            if (!obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_HID" }, ref layer_hid) || layer_hid.Length == 0) Main.matLayer("SYSTEM", "PART_HID", ref layer_hid);
            if (!obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_ROUGH" }, ref layer_rough) || layer_rough.Length == 0) layer_rough = "0";
            if (!obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_PANEL" }, ref layer_panel) || layer_panel.Length == 0) layer_panel = "0";
            obj.lobjGet(new object[] { "SETTING", "LAYER", "PART_SYMBOL" }, ref layer_symbol);

            Color	 con_color = new Color();
            Color	 cen_color = new Color();
            Color	 hid_color = new Color();
            Color	 rgh_color = new Color();
            Color	 pan_color = new Color();
            // Each colour is taken from its layer, so the drawn colour follows the layer chosen
            // above, including the fallbacks.
            Main.layerColor(ref con_color, layer_con);
            Main.layerColor(ref cen_color, layer_cen);
            Main.layerColor(ref hid_color, layer_hid);
            Main.layerColor(ref rgh_color, layer_rough);
            Main.layerColor(ref pan_color, layer_panel);

            Color	 symbol_color = new Color();
            symbol_color.setColorIndex(7);

            double[] con_type = null;
            double[] cen_type = null;
            double[] hid_type = null;
            double[] rgh_type = null;
            double[] pan_type = null;
            LayerMgr	 lm = new LayerMgr();
            LayerProp	 lp = new LayerProp();

            string[]	  layer_name = new string[] { };
            LayerProp[]  layer_props = null;
            // Collects the names of all existing layers so that each drawing layer below can be
            // matched by position to its LayerProp. The name list and layer_props share indices
            // because names are appended in the same order.
            if (Main.layerGet(ref layer_props))
                for (int i = 0; i < layer_props.Length; i++)
                    layer_name = CplArray.Append(layer_name, layer_props[i].name());

            string[]	  names = new string[] { layer_con, layer_cen, layer_hid, layer_rough, layer_panel };
            // The loop index ties each name to its line-type slot: 0 contour, 1 centre, 2 hidden,
            // 3 rough, 4 panel, in the same order as the names array. Reordering the array without
            // changing the branches would give lines the wrong pattern. A layer missing from the
            // list has its properties fetched through the LayerMgr.
            for (int idx = 0; idx < names.Length; idx++)
            {	if (CplArray.Contains(layer_name, names[idx]))
                    lp = layer_props[CplArray.IndexOf(layer_name, names[idx])];
                else
                    lm.physLayerPropGet(names[idx], ref lp);

                if (idx == 0)
                    Main.lineTypeGet(lp.lineType(), ref con_type);
                else if (idx == 1)
                    Main.lineTypeGet(lp.lineType(), ref cen_type);
                else if (idx == 2)
                    Main.lineTypeGet(lp.lineType(), ref hid_type);
                else if (idx == 3)
                    Main.lineTypeGet(lp.lineType(), ref rgh_type);
                else if (idx == 4)
                    Main.lineTypeGet(lp.lineType(), ref pan_type);
            }


            // unit starts at 1 and is converted in place from the drawing unit to metres. On
            // success, that factor scales LTSCALE; otherwise LTSCALE is used exactly as read. The
            // result is passed with every line-type drawing call below.
            double	 ltscale = (double)Main.acadGetVar("LTSCALE");
            double	 unit;
            unit = 1;
            if (Main.acad_unit_cv(ref unit, Main.acadUnitGet(), lUnit.UNIT_METER))
                ltscale *= unit;

            bool		is_hide = false;
            bool		is_ldr  = false;
            bool		make_nr = false;
            bool		make_ns = false;
            bool		is_panel = false;
            bool		is_ped = false;
            bool		is_pan = false;
            int			ix = 1;
            // Each drawing switch uses the same pattern: it is off only when the setting exists
            // and equals 0. A missing setting, or any other value, turns it on, so an absent AXIS
            // entry still draws axes. ix is reused, but the short-circuit means its stale value is
            // never tested after a failed read.
            is_pan = !(obj.lobjGet(new object[] { "SETTING", "DRAW", "AXIS" }, ref ix) && ix == 0);
            bool		is_profile = !(obj.lobjGet(new object[] { "SETTING", "DRAW", "PROFIL" }, ref ix) && ix == 0);
            if (is_profile)
                is_hide = !(obj.lobjGet(new object[] { "SETTING", "DRAW", "HIDE" }, ref ix) && ix == 0);
            obj.lobjGet(new object[] { "SETTING", "LDR", "IS_LDR" }, ref is_ldr);
            obj.lobjGet(new object[] { "SETTING", "LDR", "SPLICE", "MAKE" }, ref make_ns);
            obj.lobjGet(new object[] { "SETTING", "LDR", "SECT", "MAKE" }, ref make_nr);
            // PANEL and INFILL modes always count as panel mode. Otherwise the LDR PANEL MAKE
            // switch is read only when IS_LDR is set, with the same missing-means-on rule.
            if (mode == "PANEL" || mode == "INFILL")
                is_panel = true;
            else if (is_ldr) is_panel = !(obj.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "MAKE" }, ref ix) && ix == 0);

            // ROUGH uses the missing-means-on rule, whereas PANEL is read as a boolean and stays
            // false when absent.
            bool		is_rgh = !(obj.lobjGet(new object[] { "SETTING", "DRAW", "ROUGH" }, ref ix) && ix == 0);
            obj.lobjGet(new object[] { "SETTING", "DRAW", "PANEL" }, ref is_ped);

            bool		is_nodes = false;
            string		attach = "";
            bool		show_attach = false;
            string		attach_type = "";
            string		layout_node = "";
            string		main_mode = "";
            if (parm != null && parm.isDir())
            {	parm.get("NODES", ref is_nodes);
                // A non-empty ATTACH key forces profile drawing, because the attach highlighting
                // below works on profile outlines. is_hide is not recomputed, so if PROFIL was 0,
                // hidden lines stay off even though profiles now appear.
                show_attach = parm.get("ATTACH", ref attach) && attach.Length > 0;
                if (show_attach)
                    is_profile = true;
                parm.get("ATTACH_TYPE", ref attach_type);
                parm.get("BAR_TYPE", ref layout_node);
                parm.get("MAIN_MODE", ref main_mode);
            }

            int[]	  panel_hor_mullion = new int[] { };
            int[]	  panel_ver_transom = new int[] { };
            string[]  panel_refs = new string[] { };
            // The panel index lists are filled only in PANEL or INFILL mode. Each string is
            // converted to a number and cast to int, so "2.7" becomes 2. When PAN_HOR or PAN_VER
            // is missing, the list stays empty and no field matches it later.
            if (parm != null && parm.isDir())
                if (mode == "PANEL" || mode == "INFILL")
                {
                    string[]	  lst_hor = new string[] { };
                    string[]	  lst_ver = new string[] { };
                    if (parm.get("PAN_HOR", ref lst_hor))
                    {	panel_hor_mullion = new int[lst_hor.Length];
                        for (int j = 0; j < lst_hor.Length; j++)
                            panel_hor_mullion[j] = (int)Main.cplAtoF(lst_hor[j]);
                    }
                    if (parm.get("PAN_VER", ref lst_ver))
                    {	panel_ver_transom = new int[lst_ver.Length];
                        for (int j = 0; j < lst_ver.Length; j++)
                            panel_ver_transom[j] = (int)Main.cplAtoF(lst_ver[j]);
                    }
                    parm.get("PANEL_REFS", ref panel_refs);
                }

            string		glazing_type = "";
            obj.lobjGet(new object[] { "GLAZING", "TYPE" }, ref glazing_type);
            // For SSG glazing, the plain VLL outlines of a bar are drawn only as a fallback, when
            // neither visible nor hidden lines were found for it.
            bool		is_ssg = glazing_type == "SSG";

            // These flags for COLOR_REF are reused for splice markers, node axes, panel points and
            // non-matching join points.
            uint		cyan_flag = GdxBasics.flag_make(Gdx.color.COLOR_REF);


            DataKey	 key = new DataKey();
            DataItem locked;
            if (parm != null && parm.isDir())
            {
                // Koordinatensystem
                key.set("LOCKED");
                locked = parm.get(key);
                if (locked != null && locked.isDir())
                {	Point3dArray  sys = new Point3dArray();
                    if (locked.get("AXIS", ref sys) && sys.len() > 0)
                    {	double		size = cpl_front_lock_size(obj);
                        Matrix3d	mtx = new Matrix3d();
                        DataItem	opts = new DataItem();
                        opts.set("CMODE", 1);
                        for (int j = 0; j < sys.len(); j++)
                        {	mtx.setToSRM(new Point3d(size, size, size), 0, sys.getPt(j).asVector());
                            opts.set("MTX", mtx);
                            cpl_gdx_image_lock(gdx, opts);
                        }
                    }
                    VertexArray	locked_field = new VertexArray();
                    if (locked.get("FIELD", ref locked_field) && locked_field.len() > 0)
                    {	uint		locked_flags = GdxBasics.flag_make(Gdx.color.COLOR_HL);
                        for (int j = 0; j < locked_field.len(); j++)
                            gdx.imageVl(null, locked_flags, new VertexArray(locked_field.getVertex(j)), null);
                    }
                }
            }

            VertexArray  grd_outer = new VertexArray();
            if (front.get(new object[] { "ROUGH", "VL" }, ref grd_outer) && grd_outer.len() > 0)
            {
                // The rough outline is always drawn when present. Only its colour value changes: 0
                // when ROUGH is on, 5 when it is switched off.
                gdx.imageVl(null, GdxBasics.flag_make((Gdx.color)(is_rgh ? 0 : 5)), grd_outer, rgh_color, null, rgh_type, ltscale);

            }

            string		 receptor = "";
            if (parm != null && parm.isDir())
                parm.get("RECEPTOR", ref receptor);
            // Receptors are looked up under fixed side keys. A side without a directory entry is
            // skipped.
            foreach (string r in new string[] { "LEFT", "RIGHT", "HEAD", "SILL" })
            {	key.set(new object[] { "RECEPTOR", r });
                DataItem	recept = front.get(key);
                if (recept != null && recept.isDir())
                {	int		hot = 0;
                    // A receptor is highlighted only in MAIN mode with MAIN_MODE RECEPTOR and a
                    // RECEPTOR parameter naming this side. Otherwise hot stays 0.
                    if (mode == "MAIN" && main_mode == "RECEPTOR" && ((string)r) == receptor) hot = 1;
                    Gdx.color color = (Gdx.color)hot;
                    uint		flags = GdxBasics.flag_make(color);


                    Vertex2Array vl_inner = new Vertex2Array();
                    Vertex		vx_border = new Vertex();

                    bool vll_result = recept.get("VLL", ref vl_inner);
                    // The single border vertex is a fallback for a highlighted receptor that has
                    // no VLL outlines. A non-highlighted receptor without VLL draws nothing here.
                    if (color == Gdx.color.COLOR_HL && !vll_result && recept.get("VX", ref vx_border))
                        gdx.imageVl(null, flags, new VertexArray(vx_border), con_color, null, con_type, ltscale);

                    // Profile mode draws hidden lines first, then the VLL outlines with the
                    // contour style. Otherwise only the axis appears, with the centre-line style.
                    if (is_profile)
                    {	Vertex2Array	hid = new Vertex2Array();
                        if (recept.get("HIDDEN", ref hid))
                            for (int j = 0; j < hid.len(); j++)
                                gdx.imageVl(null, flags, hid.getVertexArray(j), hid_color, null, hid_type, ltscale);
                        for (int j = 0; j < vl_inner.len(); j++)
                            gdx.imageVl(null, flags, vl_inner.getVertexArray(j), con_color, null, con_type, ltscale);
                    }
                    else
                    {	VertexArray	vl_axis = new VertexArray();
                        if (recept.get("AXIS", ref vl_axis) && vl_axis.len() > 0)
                            gdx.imageVl(null, flags, vl_axis, cen_color, null, cen_type, ltscale);
                    }
                }
            }

            // Riegel
            key.set("TRANSOM");
            // The TRANSOM entry is read as a two-level tree of row keys and bar keys. Each key
            // list is taken before the loop, so resetting the shared key for inner lookups does
            // not disturb the iteration. A missing entry leaves the list empty.
            DataItem	 mullion = front.get(key);
            object[]	 mullions = new object[] { };
            if (mullion != null && mullion.isDir()) mullion.getKeyList(ref mullions);
            foreach (object r in mullions)
            {	key.set(r);
                DataItem	mullion_r = mullion.get(key);
                object[]	mullion_cs = new object[] { };
                if (mullion_r != null && mullion_r.isDir()) mullion_r.getKeyList(ref mullion_cs);
                foreach (object cs in mullion_cs)
                {	key.set(cs);
                    DataItem	mullion_cs_item = mullion_r.get(key);
                    if (mullion_cs_item != null && mullion_cs_item.isDir())
                    {	int				is_mullion = 0;
                        // A missing IS_TRANSOM flag counts as a transom. Only an explicit 0 skips
                        // the bar.
                        if (!mullion_cs_item.get("IS_TRANSOM", ref is_mullion) || is_mullion != 0)
                        {	key.set("ERROR");
                            bool			is_error = mullion_cs_item.get(key) != null;

                            // The colour priority is: an ERROR child gives COLOR_REF; then, in
                            // TRANSOM mode for integer keys, cs + 1 in ACT gives COLOR_HL, or else
                            // cs + 1 in AREA gives COLOR_REF; otherwise COLOR_PARM. For example,
                            // key 1 with ACT = [2] is highlighted. The else at the AREA test
                            // belongs to the ACT test.
                            Gdx.color flags_c = Gdx.color.COLOR_PARM;
                            if (is_error) flags_c = Gdx.color.COLOR_REF;
                            else if (mode == "TRANSOM" && cs.GetType() == typeof(int))
                                if (CplArray.Contains(act_transom, (int)cs + 1)) flags_c = Gdx.color.COLOR_HL;
                                else if (CplArray.Contains(area_transom, (int)cs + 1)) flags_c = Gdx.color.COLOR_REF;
                            uint	 flags = GdxBasics.flag_make(flags_c);
                            // Axes use the centre-line colour and type but keep the selection
                            // flags, so a selected bar also shows its axis highlighted.
                            if (is_pan)
                            {	VertexArray	vl = new VertexArray();
                                if (mullion_cs_item.get("AXIS", ref vl) && vl.len() > 0)
                                    gdx.imageVl(null, flags, vl, cen_color, null, cen_type, ltscale);
                            }
                            if (is_profile)
                            {	Vertex2Array	vl_inner = new Vertex2Array();
                                if (mullion_cs_item.get("VLL", ref vl_inner) && vl_inner.len() > 0)
                                {	bool		use_ldr = false;
                                    // A bar takes attach highlighting only when it has a child
                                    // named by ATTACH, in TRANSOM mode. Such a bar is drawn as
                                    // filled regions instead of lines.
                                    if (show_attach && mode == "TRANSOM")
                                    {	key.set(attach);
                                        if (mullion_cs_item.get(key) != null)
                                            use_ldr = true;
                                    }
                                    if (use_ldr)
                                    {	Gdx.color attach_flag;
                                        // ATTACH_TYPE INT selects colour value 1, and any other
                                        // type gives 2.
                                        attach_flag = (Gdx.color)(attach_type == "INT" ? 1 : 2);
                                        uint	local_flags = GdxBasics.flag_make(1u, attach_flag);
                                        for (int j = 0; j < vl_inner.len(); j++)
                                            gdx.imageReg(null, local_flags, new Vertex2Array(vl_inner.getVertexArray(j)), null, null, con_type, ltscale);
                                    }
                                    else
                                    {	VertexArray	vl = new VertexArray();
                                        VertexArray	hid = new VertexArray();
                                        // Hidden lines are drawn with zero flags, so they never
                                        // carry selection colour. hid stays empty when is_hide is
                                        // off, which matters for the SSG fallback below.
                                        if (is_hide && mullion_cs_item.get("HID", ref hid) && hid.len() > 0)
                                            gdx.imageVl(null, 0u, hid, hid_color, null, hid_type, ltscale);
                                        if (mullion_cs_item.get("VIS", ref vl) && vl.len() > 0)
                                            gdx.imageVl(null, flags, vl, con_color, null, con_type, ltscale);
                                        // For non-SSG glazing, the VLL outlines are always added.
                                        // For SSG, they are added only when both VIS and HID gave
                                        // nothing. For example, an SSG bar with only VLL data
                                        // still shows its outline.
                                        if (!is_ssg || (vl.len() == 0 && hid.len() == 0))
                                            for (int j = 0; j < vl_inner.len(); j++)
                                                gdx.imageVl(null, flags, vl_inner.getVertexArray(j), con_color, null, con_type, ltscale);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Kopfsturz
            key.set("HEAD");
            DataItem transom_head = front.get(key);
            object[] transom_head_lst = new object[] { };
            if (transom_head != null && transom_head.isDir())
                transom_head.getKeyList(ref transom_head_lst);
            foreach (object cs in transom_head_lst)
            {	key.set(cs);
                DataItem mullion_cs_item = transom_head.get(key);
                if (mullion_cs_item != null && mullion_cs_item.isDir())
                {	int    is_mullion = 0;
                    if (!mullion_cs_item.get("IS_TRANSOM", ref is_mullion) || is_mullion != 0)
                    {	uint	flags = GdxBasics.flag_make((Gdx.color)(inside ? 1 : outside ? 2 : 0));
                        if (is_pan)
                        {	VertexArray	vl = new VertexArray();
                            if (mullion_cs_item.get("AXIS", ref vl) && vl.len() > 0)
                                gdx.imageVl(null, flags, vl, cen_color, null, cen_type, ltscale);
                        }
                        if (is_profile)
                        {	Vertex2Array	vl_inner = new Vertex2Array();
                            if (mullion_cs_item.get("VLL", ref vl_inner) && vl_inner.len() > 0)
                            {	bool		 use_ldr = false;

                                if (show_attach && mode == "TRANSOM")
                                {	key.set(attach);
                                    if (mullion_cs_item.get(key) != null)
                                        use_ldr = true;
                                }
                                if (use_ldr)
                                {	Gdx.color attach_flag;
                                    // For the head, the attach region gets value 1 only when
                                    // ATTACH_TYPE is HEAD.
                                    attach_flag = (Gdx.color)(attach_type == "HEAD" ? 1 : 2);
                                    uint		local_flags = GdxBasics.flag_make(1u, attach_flag);
                                    for (int j = 0; j < vl_inner.len(); j++)
                                        gdx.imageReg(null, local_flags, new Vertex2Array(vl_inner.getVertexArray(j)), null, null, con_type, ltscale);
                                }
                                else
                                {	VertexArray		vl = new VertexArray();
                                    VertexArray		hid = new VertexArray();
                                    if (is_hide && mullion_cs_item.get("HID", ref hid) && hid.len() > 0)
                                        gdx.imageVl(null, 0u, hid, hid_color, null, hid_type, ltscale);
                                    if (mullion_cs_item.get("VIS", ref vl) && vl.len() > 0)
                                        gdx.imageVl(null, flags, vl, con_color, null, con_type, ltscale);
                                    if (!is_ssg || (vl.len() == 0 && hid.len() == 0))
                                        for (int j = 0; j < vl_inner.len(); j++)
                                            gdx.imageVl(null, flags, vl_inner.getVertexArray(j), con_color, null, con_type, ltscale);
                                }
                            }
                        }
                    }
                }
            }
            // Fensterbank
            key.set("SILL");
            DataItem transom_sill = front.get(key);
            object[] transom_sill_lst = new object[] { };
            if (transom_sill != null && transom_sill.isDir())
                transom_sill.getKeyList(ref transom_sill_lst);
            foreach (object cs in transom_sill_lst)
            {	key.set(cs);
                DataItem mullion_cs_item = transom_sill.get(key);
                if (mullion_cs_item != null && mullion_cs_item.isDir())
                {	int	is_mullion = 0;
                    if (!mullion_cs_item.get("IS_TRANSOM", ref is_mullion) || is_mullion != 0)
                    {	uint	flags = GdxBasics.flag_make((Gdx.color)(r_inside ? 1 : r_outside ? 2 : 0));
                        if (is_pan)
                        {	VertexArray	vl = new VertexArray();
                            if (mullion_cs_item.get("AXIS", ref vl) && vl.len() > 0)
                                gdx.imageVl(null, flags, vl, cen_color, null, cen_type, ltscale);
                        }
                        if (is_profile)
                        {	Vertex2Array	vl_inner = new Vertex2Array();
                            // Unlike the transom and head branches, a present but empty VLL still
                            // enters here. The HID and VIS lines of the sill are therefore drawn
                            // even without VLL outlines.
                            if (mullion_cs_item.get("VLL", ref vl_inner))
                            {	bool	use_ldr = false;
                                if (show_attach && mode == "TRANSOM")
                                {	key.set(attach);
                                    if (mullion_cs_item.get(key) != null)
                                        use_ldr = true;
                                }
                                if (use_ldr)
                                {	Gdx.color attach_flag;
                                    // For the sill, the attach region gets value 1 only when
                                    // ATTACH_TYPE is SILL.
                                    attach_flag = (Gdx.color)(attach_type == "SILL" ? 1 : 2);
                                    uint		local_flags = GdxBasics.flag_make(1u, attach_flag);
                                    for (int j = 0; j < vl_inner.len(); j++)
                                        gdx.imageReg(null, local_flags, new Vertex2Array(vl_inner.getVertexArray(j)), null, null, con_type, ltscale);
                                }
                                else
                                {	VertexArray		vl = new VertexArray();
                                    VertexArray		hid = new VertexArray();
                                    if (is_hide && mullion_cs_item.get("HID", ref hid) && hid.len() > 0)
                                        gdx.imageVl(null, 0u, hid, hid_color, null, hid_type, ltscale);

                                    if (mullion_cs_item.get("VIS", ref vl) && vl.len() > 0)
                                        gdx.imageVl(null, flags, vl, con_color, null, con_type, ltscale);
                                    if (!is_ssg || (vl.len() == 0 && hid.len() == 0))
                                        for (int j = 0; j < vl_inner.len(); j++)
                                            gdx.imageVl(null, flags, vl_inner.getVertexArray(j), con_color, null, con_type, ltscale);
                                }
                            }
                        }
                    }
                }
            }

            // Pfosten
            key.set("MULLION");
            DataItem	 mullion_item = front.get(key);
            object[]	 mull = new object[] { };
            // mull and mullion_item are reused by the JOIN "I" branch below. mull stays empty
            // whenever mullion_item is missing, which keeps that branch from dereferencing it.
            if (mullion_item != null && mullion_item.isDir()) mullion_item.getKeyList(ref mull);
            for (int idx = 0; idx < mull.Length; idx++)
            {	object		r = mull[idx];
                key.set(r);
                DataItem	mullion_item_r = mullion_item.get(key);
                if (mullion_item_r != null && mullion_item_r.isDir())
                {	Gdx.color flags_c = Gdx.color.COLOR_PARM;
                    // Mullions are matched against their key r directly, unlike transoms, which
                    // use cs + 1. Non-integer keys are never highlighted.
                    if (mode == "MULLION" && r.GetType() == typeof(int))
                        if (CplArray.Contains(act_mullion, (int)r)) flags_c = Gdx.color.COLOR_HL;
                        else if (CplArray.Contains(area_mullion, (int)r)) flags_c = Gdx.color.COLOR_REF;

                    uint	flags = GdxBasics.flag_make(flags_c);
                    // The mullion at list position 0 and the one at position b count as outer. For
                    // example, MULLION INT NBR 3 gives b = 4, so positions 0 and 4 are outer and 1
                    // to 3 are inner.
                    bool	left_right = (idx == 0 || idx == b);
                    // && binds before ||: an outer mullion attaches for ATTACH_TYPE OUT, and an
                    // inner one for INT. This choice picks attach colour value 1, else 2.
                    bool	is_attach = left_right && attach_type == "OUT" || !left_right && attach_type == "INT";
                    if (is_pan)
                    {	VertexArray	vl = new VertexArray();
                        if (mullion_item_r.get("AXIS", ref vl) && vl.len() > 0)
                            gdx.imageVl(null, flags, vl, cen_color, null, cen_type, ltscale);
                    }
                    if (is_profile)
                    {	Vertex2Array	vl_inner = new Vertex2Array();
                        if (mullion_item_r.get("VLL", ref vl_inner) && vl_inner.len() > 0)
                        {	bool		use_ldr = false;
                            if (show_attach && mode == "MULLION")
                            {	key.set(attach);
                                if (mullion_item_r.get(key) != null)
                                    use_ldr = true;
                            }
                            if (use_ldr)
                            {	Gdx.color attach_flag;
                                attach_flag = (Gdx.color)(is_attach ? 1 : 2);
                                uint		local_flags = GdxBasics.flag_make(1u, attach_flag);
                                for (int j = 0; j < vl_inner.len(); j++)
                                    gdx.imageReg(null, local_flags, new Vertex2Array(vl_inner.getVertexArray(j)), null, null, con_type, ltscale);
                            }
                            else
                            {	VertexArray	vl = new VertexArray();
                                VertexArray	 hid = new VertexArray();
                                if (is_hide && mullion_item_r.get("HID", ref hid) && hid.len() > 0)
                                    gdx.imageVl(null, 0u, hid, hid_color, null, hid_type, ltscale);

                                if (mullion_item_r.get("VIS", ref vl) && vl.len() > 0)
                                    gdx.imageVl(null, flags, vl, con_color, null, con_type, ltscale);
                                if (!is_ssg || (vl.len() == 0 && hid.len() == 0))
                                    for (int j = 0; j < vl_inner.len(); j++)
                                        gdx.imageVl(null, flags, vl_inner.getVertexArray(j), con_color, null, con_type, ltscale);

                            }
                        }
                    }
                    // Splice points are drawn only when both the LDR switch and SPLICE MAKE are
                    // set.
                    if (is_ldr)
                    {	if (make_ns)
                        {	Point3dArray vl_points = new Point3dArray();
                            if (mullion_item_r.get("SPLICE", ref vl_points) && vl_points.len() > 0)
                            {	for (int j = 0; j < vl_points.len(); j++)
                                    gdx.imagePt(null, cyan_flag, vl_points.getPt(j), null, null, -10d, 34);
                            }
                        }
                    }
                }
            }

            // Nodes
            if (is_profile)
            {	foreach (string item in new string[] { "SECT_HOR", "SECT_VERT" })
                {	key.set(item);
                    DataItem	nod = front.get(key);
                    if (nod != null && nod.isDir())
                    {	Vertex node = new Vertex();
                        if (is_ldr && make_nr && nod.get("AXIS", ref node))
                            gdx.imageVl(null, cyan_flag, new VertexArray(node), null);
                        add_geos_of_subdir("MULLION", nod, true, gdx, con_color, con_type, cen_color, cen_type, ltscale, is_pan);
                        add_geos_of_subdir("TRANSOM", nod, false, gdx, con_color, con_type, cen_color, cen_type, ltscale, is_pan);
                        add_geos_of_subdir("SILL", nod, false, gdx, con_color, con_type, cen_color, cen_type, ltscale, is_pan);
                        add_geos_of_subdir("HEAD", nod, false, gdx, con_color, con_type, cen_color, cen_type, ltscale, is_pan);
                        add_geos_of_subdir("RECEPTOR", nod, false, gdx, con_color, con_type, cen_color, cen_type, ltscale, is_pan);
                    }
                }
            }

            // Koordinaten der Elemente
            key.set("FIELD");
            DataItem	 fields = front.get(key);

            {
                bool		 field_from_infill = false;
                string		 field_from_infill_name = "";
                const int	 null_item = -1;

                // if setting of mode is infill, then get the reference to the field
                // variables
                int			 field_class_m = null_item;
                int			 field_class_k = null_item;

                // In INFILL mode, the active field's LEFT and SILL positions locate the reference
                // cell. If act_field is not in the field list, both stay -1, and the reference
                // infill lookups then use those -1 indices.
                if (mode == "INFILL")
                {	DataItem	 flds = cpl_front_field_lst(obj, "FIELD");
                    object[]	 flds_list = new object[] { };
                    if (flds != null && flds.isDir())
                        flds.getKeyList(ref flds_list);
                    if (flds_list.Length > 0 && CplArray.Contains(flds_list, (object)act_field))
                    {	flds.get(new object[] { act_field, "LEFT" }, ref field_class_m);
                        flds.get(new object[] { act_field, "SILL" }, ref field_class_k);
                    }
                    field_from_infill = obj.get(new object[] { "FIELD", field_class_m, field_class_k, "INFILL" }) != null;
                    obj.get(new object[] { "FIELD", field_class_m, field_class_k, "INFILL", "NAME" }, ref field_from_infill_name);
                }

                if (fields != null && fields.isDir())
                {	object[]	 indexes = new object[] { };
                    fields.getKeyList(ref indexes);
                    foreach (object r in indexes)
                    {	key.set(r);
                        DataItem	 fields_r = fields.get(key);
                        if (fields_r != null && fields_r.isDir() && r.GetType() == typeof(int))
                        {	object[]	 minor_lst = new object[] { };
                            fields_r.getKeyList(ref minor_lst);

                            foreach (object minor in minor_lst)
                            {	key.set(minor);
                                DataItem	 field_item = fields_r.get(key);
                                if (field_item != null && field_item.isDir() && minor.GetType() == typeof(int))
                                {	Gdx.color		 flags_col;
                                    if (mode == "INFILL")
                                    {	bool			 is_field = true;
                                        bool			 is_infill = false;
                                        // A cell with an infill is marked only when the reference
                                        // cell has an infill and both NAME values are equal. A
                                        // cell with a frame is marked only when it is the
                                        // reference cell itself. A cell with neither stops
                                        // counting as a field.
                                        if (obj.get(new object[] { "FIELD", r, minor, "INFILL" }) != null)
                                        {	string		 name = "";
                                            if (field_from_infill)
                                            {	if (obj.get(new object[] { "FIELD", r, minor, "INFILL", "NAME" }, ref name) && field_from_infill_name == name)
                                                    is_infill = true;
                                            }
                                        }
                                        else
                                        {	if (obj.get(new object[] { "FIELD", r, minor, "FRAME" }) != null)
                                            {	if (((int)r) == field_class_m && ((int)minor) == field_class_k)
                                                    is_infill = true;
                                            }
                                            else
                                                is_field = false;
                                        }

                                        // This test matches cells whose row is listed in PAN_HOR
                                        // and whose column is listed in PAN_VER. Both lists come
                                        // from parm in INFILL mode.
                                        bool is_mullion = CplArray.Contains(panel_hor_mullion, (int)r) && CplArray.Contains(panel_ver_transom, (int)minor);
                                        if (is_field || is_mullion)
                                        {	Point3d p = new Point3d();
                                            if (field_item.get("PX", ref p))
                                            {	flags_col = (Gdx.color)(is_infill || is_mullion && !is_field ? 2 : 5);
                                                gdx.imagePt(null, GdxBasics.flag_make(flags_col), p, null, null, -20d, 2);
                                            }
                                        }
                                    }
                                    else if (mode != "PANEL")
                                    {	if (is_panel)
                                        {	Point3d p_sp = new Point3d();
                                            if (field_item.get("PX", ref p_sp))
                                                gdx.imagePt(null, cyan_flag, p_sp, null, null, -20d, 33);
                                        }
                                        if (is_ped)
                                        {	VertexArray vl = new VertexArray();
                                            if (field_item.get("PANEL", ref vl))
                                                gdx.imageVl(null, 0u, vl, pan_color, null, pan_type, ltscale);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            if (mode == "JOIN")
            {	string adjustment = "";
                Ename adj1 = new Ename();
                Ename adj2 = new Ename();
                if (parm != null && parm.isDir())
                {	parm.get(new object[] { "JOIN", "TYPE" }, ref adjustment);
                    parm.get(new object[] { "JOIN", "ADJ" }, ref adj1);
                    parm.get(new object[] { "JOIN", "CONT" }, ref adj2);
                }
                // NODES is walked four directory levels deep, and each level skips non-directory
                // children. At the bottom, both the LEFT and RIGHT sides are checked for a
                // position.
                if (adjustment == "T")
                {	key.set("NODES");
                    DataItem	sp = front.get(key);
                    object[]	sp_no = new object[] { };
                    if (sp != null && sp.isDir())
                        sp.getKeyList(ref sp_no);
                    for (int j = 0; j < sp_no.Length; j++)
                    {	key.set(sp_no[j]);
                        DataItem	sp_item = sp.get(key);
                        if (sp_item != null && sp_item.isDir())
                        {	object[]	sp_c = new object[] { };
                            sp_item.getKeyList(ref sp_c);
                            for (int k = 0; k < sp_c.Length; k++)
                            {	key.set(sp_c[k]);
                                DataItem	sp_ic = sp_item.get(key);
                                if (sp_ic != null && sp_ic.isDir())
                                {	object[]	sp_s = new object[] { };
                                    sp_ic.getKeyList(ref sp_s);
                                    for (int l = 0; l < sp_s.Length; l++)
                                    {	key.set(sp_s[l]);
                                        DataItem	sp_icx = sp_ic.get(key);
                                        if (sp_icx != null && sp_icx.isDir())
                                        {	object[]	sp_t = new object[] { };
                                            sp_icx.getKeyList(ref sp_t);
                                            for (int n = 0; n < sp_t.Length; n++)
                                            {	key.set(sp_t[n]);
                                                DataItem	sp_icy = sp_icx.get(key);
                                                if (sp_icy != null && sp_icy.isDir())
                                                {	foreach (string side in new string[] { "LEFT", "RIGHT" })
                                                    {	key.set(side);
                                                        DataItem	sp_icxn = sp_icy.get(key);
                                                        if (sp_icxn != null && sp_icxn.isDir())
                                                        {	Point3d	pn = new Point3d();
                                                            if (sp_icxn.get("PX", ref pn))
                                                            {	Ename sa1 = new Ename();
                                                                Ename sa2 = new Ename();
                                                                sp_icxn.get(new object[] { layout_node, "ADJ" }, ref sa1);
                                                                // The ADJ read is not checked, so a missing ADJ
                                                                // leaves an empty Ename that must still equal JOIN
                                                                // ADJ. CONT must be present under the BAR_TYPE key,
                                                                // and both must match for highlighting.
                                                                bool	tf = sp_icxn.get(new object[] { layout_node, "CONT" }, ref sa2) && sa1 == adj1 && sa2 == adj2;
                                                                if (tf)
                                                                    gdx.imagePt(null, GdxBasics.flag_make(Gdx.color.COLOR_HL), pn, null, null, -11d, 98);
                                                                else
                                                                    gdx.imagePt(null, cyan_flag, pn, null, null, 0d, 34);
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
                else if (adjustment == "I")
                {	for (int j = 0; j < mull.Length; j++)
                    {	key.set(mull[j]);
                        DataItem	pkt_r = mullion_item.get(key);
                        if (pkt_r != null && pkt_r.isDir())
                        {	Ename	adj = new Ename();
                            pkt_r.get(new object[] { "BAR", "OBJ" }, ref adj);
                            bool	to = adj == adj2;
                            Point3dArray sps = new Point3dArray();
                            pkt_r.get("SPLICE", ref sps);
                            for (int k = 0; k < sps.len(); k++)
                            {	if (to)
                                    gdx.imagePt(null, GdxBasics.flag_make(Gdx.color.COLOR_HL), sps.getPt(k), null, null, -11d, 98);
                                else
                                    gdx.imagePt(null, cyan_flag, sps.getPt(k), null, null, 0d, 34);
                            }
                        }
                    }
                }
            }
            else if (mode == "MAIN" && main_mode == "SPLICE")
                foreach (string item in new string[] { "HOR", "HEAD", "SILL" })
                {	key.set(new object[] { "ROUGH", "SPLICE", item });
                    DataItem	sp_hor = front.get(key);
                    if (sp_hor != null && sp_hor.isDir())
                    {	bool	 aktiv = false;
                        double	 val_in = 0;
                        if (parm != null && parm.isDir())
                            aktiv = parm.get(new object[] { "SPLICE", item }, ref val_in);
                        object[]	 sp1_no = new object[] { };
                        sp_hor.getKeyList(ref sp1_no);
                        for (int j = 0; j < sp1_no.Length; j++)
                        {	key.set(sp1_no[j]);
                            DataItem	 sp1_item = sp_hor.get(key);
                            if (sp1_item != null && sp1_item.isDir())
                            {	Vertex	 vx = new Vertex();
                                if (sp1_item.get("VX", ref vx))
                                {	double	 val = 0;
                                    if (sp1_item.get(item == "HOR" ? "HEIGHT" : "X", ref val))
                                    {	Gdx.color	 centerClr = (Gdx.color)(aktiv && val == val_in ? 1 : 2);
                                        gdx.imageVl(null, GdxBasics.flag_make(centerClr), new VertexArray(vx), null);
                                    }
                                }
                            }
                        }
                    }
                }


            // The flag is reset for every image. Only a highlighted field whose element yields an
            // empty display list sets it back to false.
            m_elemValid = true;
            foreach (string item in new string[] { "FIELD", "KNEWALL", "HEADWALL" })
            {	DataItem fd = cpl_front_field_lst(obj, item);
                if (fd != null && fd.isDir())
                {	int		hor_m_count = 0;
                    // The internal transom count is re-read for each list, because the HEADWALL
                    // range is anchored at the top.
                    obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref hor_m_count);
                    object[]	 fds = new object[] { };
                    fd.getKeyList(ref fds);
                    foreach (object r in fds)
                    {	DataItem hor = fd.get(r);
                        if (hor.isDir() && r.GetType() == typeof(int))
                        {	int		hor_width = 0, ver_width = 0, left_pos = 0, right_pos = 0;
                            hor.get("HOR", ref hor_width);
                            hor.get("VER", ref ver_width);
                            hor.get("LEFT", ref left_pos);
                            // HEADWALL cells end at the top row. With TRANSOM INT NBR 3 and VER 2,
                            // right_pos is 3 - 1 = 2, covering rows 2 and 3. With VER 5, the
                            // result -1 is clamped to 0. Other lists read their start row from
                            // SILL.
                            if (item == "HEADWALL")
                                right_pos = System.Math.Max(hor_m_count - (ver_width - 1), 0);
                            else
                                hor.get("SILL", ref right_pos);

                            // Each entry covers a block of cells. For example, LEFT 1, HOR 2, SILL
                            // 0, VER 1 gives cells (1,0) and (2,0). Cells without a DLO outline in
                            // the computed front are skipped.
                            for (int i = left_pos; i < left_pos + hor_width; i++)
                                for (int j = right_pos; j < right_pos + ver_width; j++)
                                {	VertexArray vl = new VertexArray();
                                    if (front.get(new object[] { "FIELD", i, j, "DLO" }, ref vl) && vl.len() > 0)
                                    {	bool		 clr = mode == "FIELD" && item == field_class && ((int)r) == act_field || mode == "PANEL" && CplArray.Contains(panel_refs, i + " " + j);
                                        Gdx.color	 centerClr = (Gdx.color)(clr ? 1 : 5);

                                        DataItem front_elem = null;
                                        // A framed cell's element comes either from an external
                                        // block named by FRAME NAME or from the FRAME subtree
                                        // stored in obj.
                                        if (obj.get(new object[] { "FIELD", i, j, "FRAME" }) != null)
                                        {	DataItem text = obj.get(new object[] { "FIELD", i, j, "FRAME", "NAME" });
                                            if (text != null && Main.ateRefSearch(ref text, "ELEM"))
                                            {
                                                // The opened pointer is disposed in the finally
                                                // block, even if reading GEN fails. Only the items
                                                // taken from it before disposal are used afterwards.
                                                DtaFilePointer	 blk_pointer = DtaFilePointer.lobjOpen(text);
                                                try
                                                {
                                                    if (blk_pointer != null)
                                                    {	front_elem = blk_pointer.get("GEN");
                                                        if (front_elem != null)
                                                        {	front_elem.set("FIELD", blk_pointer.get("FIELD"));
                                                            front_elem.set("TREE", blk_pointer.get("TREE"));
                                                            front_elem.set("PROFILE", blk_pointer.get("PROFILE"));
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    if (blk_pointer != null)
                                                        ((IDisposable)blk_pointer).Dispose();
                                                }
                                            }
                                            else
                                            {	DtaFilePointer	 elem_pointer = obj;
                                                front_elem = elem_pointer.get(new object[] { "FIELD", i, j, "FRAME" });
                                            }
                                        }
                                        else if (obj.get(new object[] { "FIELD", i, j, "INFILL" }) != null)
                                        {	DataItem	 ident = front;
                                            ident.get(new object[] { "FIELD", i, j, "PANEL" }, ref vl);
                                            // Without an infill generator, a default is built
                                            // under a cleared *ELEM* configuration, and the old
                                            // configuration is restored afterwards. The order
                                            // matters: restoring before the build would let the
                                            // current element settings leak in. Because the
                                            // parameter is reassigned, the built generator is
                                            // reused for later cells in this call only.
                                            if (infill_gen == null)
                                            {	DataItem	old_elem = Main.cfgGet("*ELEM*");
                                                Main.cfgSet("*ELEM*", null);
                                                Main.elemInit();
                                                ElemDlg.cpl_elem_field_set(new string[] { "0" }, new string[] { "IS_FRAME" }, 0);
                                                infill_gen = ElemDlg.cpl_elem_init_field(new string[] { "0", "0" }, "FV", "", "");
                                                Main.cfgSet("*ELEM*", old_elem);
                                            }
                                            // Every infill cell gets its own item wrapping the
                                            // generator, plus the symbol layer read from the
                                            // settings.
                                            front_elem = new DataItem(infill_gen);
                                            front_elem.set("PART_SYMBOL", layer_symbol);
                                        }
                                        if (front_elem != null && front_elem.isDir())
                                        {	string front_semantic = "";
                                            front_elem.get("TYPE", ref front_semantic);
                                            // Only items whose TYPE is ELEM are rendered as
                                            // elements. Any other type falls back to a filled
                                            // region of the cell outline.
                                            if (front_semantic == "ELEM")
                                            {	front_elem.set("VL", vl);
                                                DataItem elem_options = new DataItem();
                                                // The colour mode is forced only for highlighted
                                                // cells and in INFILL mode. Other elements keep the
                                                // colours of their own display list.
                                                if (clr || mode == "INFILL")
                                                    elem_options.set("CMODE", centerClr);

                                                GdxInterface gdx_elem = Main.gdx_image_obj(front_elem, elem_options);
                                                if (gdx_elem.getDisplayList().Count > 0)
                                                {	bool is_symbol = true;
                                                    // SYMBOL defaults to true when missing. When it is
                                                    // set to false, element graphics are kept for framed
                                                    // cells but dropped for infill cells.
                                                    obj.get(new object[] { "SETTING", "DRAW", "SYMBOL" }, ref is_symbol);
                                                    if (obj.get(new object[] { "FIELD", i, j, "INFILL" }) == null || is_symbol)
                                                        gdx.AddDisplayList(gdx_elem);
                                                }
                                                else
                                                {	if (clr) m_elemValid = false;
                                                    gdx.imageReg(null, GdxBasics.flag_make(1u, centerClr), new Vertex2Array(vl), null);
                                                }
                                            }
                                            else
                                                gdx.imageReg(null, GdxBasics.flag_make(1u, centerClr), new Vertex2Array(vl), null);
                                        }
                                        else
                                            gdx.imageReg(null, GdxBasics.flag_make(1u, centerClr), new Vertex2Array(vl), null);
                                    }
                                }
                        }
                    }
                }
            }
            // The origin point in COLOR_BASE is emitted last, after every earlier section,
            // whenever the front data was present.
            gdx.imagePt(null, GdxBasics.flag_make(Gdx.color.COLOR_BASE), Point3d.kOrigin, null);
        }
    }
}
