/*
 * Computes the per-step geometry of one stair course `c` and stores it as step records in `erg`.
 * It reads defaults and course settings from `obj`, and reads outlines, incision vertices and walk
 * lines from `erg`. `cpl_stair_calc_s1` supplies the step count and heights, and
 * `cpl_stair_calc_course_incision` supplies the fillet counts. The walk line is split by
 * `g_vl_divide1` into parts. `m_start` receives each part's boundary points, and `m_mid` receives
 * the matching points toward the reference outline. For segment types "P4" and "P2", distortion
 * index ranges are written back under `C/c/DISTORT`. A final loop pairs consecutive boundaries
 * from both maps and passes each pair to `cpl_stair_calc_step_data`, writing the results under
 * `STEP`.
 */
namespace SolriNia.Dialoge {
using System;

using System.Windows.Forms;
using System.Security;
using Microsoft.Win32;

using DalreLor;
using SolriNia.Basics;


public partial class StairDlg : CplForm {


public static bool cpl_stair_calc_course_evolute(
    DalreLor.DtaFilePointer obj,
    ref DalreLor.DataItem erg, int c) {

    // Without both data items there is nothing to read from or write to, so the calculation stops
    // before touching either one.
    if(obj == null || erg == null) {
        return false;
    }

    // eps starts at 1e-5 before `cfgGet` gets its chance to replace it. It is the tolerance for
    // every `bulg` check and coordinate comparison below.
    double eps = 1e-5;
    DalreLor.Main.cfgGet("_RNDL", ref eps);


    // The segment type chosen here selects the "P4" or "P2" branch. For any other type, `m_start`
    // stays empty, so the final loop writes no steps.
    string s_type = cpl_stair_segment_ctype(obj, c);
    
    double du_min = 0.0;
    double du_max = 0.0;
    double ds_min = 0.0;
    double ds_max = 0.0;
    double dd_stairwell = 0.0;
    double du = 0.0;
    bool ds_over_interv = false;
    double ds_thick = 0.0;

    string ss = "";
    string sn = "";
    // A step counts as "A" only when the lookup succeeds and returns exactly "A". A missing key
    // leaves both flags false. These course-level flags control riser handling and the starting
    // height in the step loop.
    bool is_a_start = (obj.lobjGet(new object[] { "C", c, "START", "STEP" }, ref ss) && ss == "A");
    bool is_a_end = (obj.lobjGet(new object[] { "C", c, "END", "STEP" }, ref sn) && sn == "A");

    obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MIN" }, ref du_min);
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MAX" }, ref du_max);
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MIN" }, ref ds_min);
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MAX" }, ref ds_max);
    obj.lobjGet(new string[] { "DEFAULT", "DISTORT", "STAIRWELL" }, ref dd_stairwell);
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "U" }, ref du);
    
    // `S_INTER` decides whether the step thickness is added to `U` when the step offset is built.
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref ds_over_interv);  
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_THICK" }, ref ds_thick); 

    // Example: with `U` = 0.03 and `S_THICK` = 0.04, the offset is 0.03 when `S_INTER` is false
    // and 0.07 when it is true. The result is stored as `OFFSET` for every step.
    double my_u_step = (!ds_over_interv) ? du :  du + ds_thick;


    // The course entry must exist and be a directory, because `HEIGHT`, `DISTORT` and the
    // `START`/`END` keys are read from it.
    DataItem lpobj = obj.@get(new object[] { "C", c });
    if(lpobj == null || !lpobj.isDir()) {
        return false;
    }
    
    double height = 0.0;
    lpobj.@get("HEIGHT", ref height);

    double dx_distort = 0.0;
    // A course-level `DISTORT/RADIAL` value takes precedence over the default. Whichever value
    // wins is written back to the course in every branch below.
    if(!lpobj.@get(new string[] { "DISTORT", "RADIAL" }, ref dx_distort)) {
        obj.lobjGet(new string[] { "DEFAULT", "DISTORT", "RADIAL" }, ref dx_distort);
    }

    bool is_seg_start_a = false;
    bool is_seg_end_a = false;
    string s_seg_start_a = "";
    string s_seg_end_a = "";
    // These flags are read from the course item and go into `cpl_stair_calc_s1`. The similar
    // `is_a_start`/`is_a_end` flags go into the step data.
    is_seg_start_a = (lpobj.@get(new string[] { "START", "STEP" }, ref s_seg_start_a) && s_seg_start_a == "A");
    is_seg_end_a = (lpobj.@get(new string[] { "END", "STEP" }, ref s_seg_end_a) && s_seg_end_a == "A");


    DalreLor.VertexArray m_left_o = new DalreLor.VertexArray();
    DalreLor.VertexArray m_right_o = new DalreLor.VertexArray();

    DalreLor.Vertex m_ris_left_o = new DalreLor.Vertex();
    DalreLor.Vertex m_ris_right_o = new DalreLor.Vertex();

    erg.@get(new string[] { "LEFT", "VL" }, ref m_left_o);
    erg.@get(new string[] { "RIGHT", "VL" }, ref m_right_o);

    // A missing incision vertex is marked as null. Every later branch tests for null to decide
    // whether the incision point or a projected point anchors the first or last step.
    if(!erg.@get(new string[] { "INCISION", "START", "VX" }, ref m_ris_left_o)) {
        m_ris_left_o = null;
    }
    if(!erg.@get(new string[] { "INCISION", "END", "VX" }, ref m_ris_right_o)) {
        m_ris_right_o=null;
    }

    DalreLor.VertexArray m_walk_l_o = new DalreLor.VertexArray();
    DalreLor.VertexArray m_walk_r_o = new DalreLor.VertexArray();
    
    erg.@get("WALK0", ref m_walk_l_o);
    DalreLor.Vertex2Array m_walk2_o = new DalreLor.Vertex2Array();
    // Only the first vertex array of `WALK` is used. When `WALK` is empty, `m_walk_r_o` stays an
    // empty array.
    if(erg.@get("WALK", ref m_walk2_o) && m_walk2_o.len() > 0) {
        m_walk_r_o = m_walk2_o.getVertexArray(0);
    }

    string s_sr = "";
    object[] sr = new object[]{};
    // The course's segment keys are sorted, and the `SIDE` of the first one decides the
    // orientation. With "R", `m_intx` is built from the left outline and `m_ref` from the right
    // one. Any other value, including none, swaps them.
    if(obj.dir(new object[] { "C", c, "SEGM" }, ref sr) && sr.Length > 0) {
        Array.Sort(sr);
        obj.@get(new object[] { "C", c, "SEGM", sr[0], "SIDE" }, ref s_sr);
    }
    DalreLor.VertexArray m_intx = new DalreLor.VertexArray((s_sr == "R") ? m_left_o: m_right_o);
    DalreLor.VertexArray m_ref  = new DalreLor.VertexArray((s_sr == "R") ? m_right_o: m_left_o);

    // The proportion result supplies `N`, `A`, `NA` and `S`. `NA` (`n_act`) is the number of
    // walk-line parts and steps. `S` (`q_act`) is the height added per step. `A` (`q_max`) goes to
    // the incision calculation and to each step.
    DalreLor.DataItem erg_prop = cpl_stair_calc_s1(
        c, height, m_walk_r_o, ds_max, ds_min,
        du_max, du_min, is_seg_start_a, is_seg_end_a
    );
    
    int n_max = 0;
    int n_act = 0;
    double q_max = 0.0;
    double q_act = 0.0;

    erg_prop.@get("N", ref n_max);
    erg_prop.@get("A", ref q_max);
    erg_prop.@get("NA", ref n_act);
    erg_prop.@get("S", ref q_act);

    // The proportion result is kept in `erg` under `PROP` next to the step data that derives from
    // it.
    erg.@set("PROP", erg_prop);
    
    // These settings are shared by every step passed to `cpl_stair_calc_step_data`. The loop at
    // the end adds the per-step points to the same item.
    DataItem step_calc_tmpobj = new DataItem();
    step_calc_tmpobj.@set("LEFT", m_left_o);
    step_calc_tmpobj.@set("RIGHT", m_right_o);
    step_calc_tmpobj.@set("S_THICK", ds_thick);
    step_calc_tmpobj.@set("U", du);
    step_calc_tmpobj.@set("OFFSET", my_u_step);
    step_calc_tmpobj.@set("IS_A_START", is_a_start);
    step_calc_tmpobj.@set("IS_A_END", is_a_end);

    // `lp_walk` holds the walk line split into `n_act` parts. Part `i` is the walk section of step
    // `i`, and the index searches below locate marker points by part.
    DalreLor.Vertex2Array lp_walk = cpl.g_vl_divide1(m_walk_r_o, n_act);
    
    int n_fillet1 = 0;
    int n_fillet2 = 0; 
    bool bg = false;
    bool ly = false;
    double qu_fillet1 = 0;
    double qu_fillet2 = 0;

    // Fills the fillet counts, spacings and side flags (`bg`, `ly`) that the loops after the
    // branches use to overwrite the first and last `m_mid` entries.
    cpl_stair_calc_course_incision(
        obj, m_walk_r_o, m_ris_left_o, m_ris_right_o,
        q_max, ref n_fillet1, ref n_fillet2, ref bg, ref ly, ref qu_fillet1, ref qu_fillet2
    );
    // Both maps are keyed by step boundary index, from 0 to `lp_walk.len()`. Boundary `i` and `i +
    // 1` enclose step `i`.
    CplMap<int,Point3d> m_start = new CplMap<int,Point3d>();
    CplMap<int,Point3d> m_mid = new CplMap<int,Point3d>();
    if(s_type == "P4") {
        // Clears the 2P4 switches that the "P2" branch may have stored for this course.
        obj.@set(new object[] { "C", c, "DISTORT", "2P4_ENABLE" }, (object)null);
        obj.@set(new object[] { "C", c, "DISTORT", "IS_2P4" }, (object)null);

        double du_beam2 = 0.0;
        double du_beam1 = 0.0;
        obj.lobjGet(new object[] { "C", c, "SEGM", 0, "WIDTH" }, ref du_beam1);
        obj.lobjGet(new object[] { "C", c, "SEGM", 1, "WIDTH" }, ref du_beam2);
        // The smaller of the two segment widths is used, but a zero second width is ignored.
        // Example: widths 0.3 and 0.25 give 0.25, and 0.3 and 0 give 0.3.
        if(du_beam1 > du_beam2 && du_beam2 != 0) {
            du_beam1 = du_beam2;
        }


        // Distance from the first point of `WALK0` to its `lotp` point on the first reference
        // vertex. It is added to `dd_stairwell` to size the marker offsets below.
        double dd_seg_start = m_walk_l_o.getVertex(0).p1.distanceTo(m_ref.getVertex(0).lotp(m_walk_l_o.getVertex(0).p1));

        DalreLor.VertexArray o_aux_mtx = DalreLor.Main.gVlFillet(m_ref, dd_stairwell);

        // Index 0 is taken only when the fillet result does not have 3 vertices and its first
        // vertex has a `bulg` of at least eps. Otherwise index 1 is taken.
        DalreLor.Vertex vx_aux = o_aux_mtx.getVertex(
            (o_aux_mtx.len() != 3 && !(Math.Abs(o_aux_mtx.getVertex(0).bulg) < eps)) ? 0 : 1
        );
        DalreLor.Point3d p1_trans = vx_aux.center();
        // A segment runs from the chosen vertex's center, at the angle toward its `mid()`, for
        // length `dd_stairwell + 2 * dd_seg_start`. The first point where it crosses the walk line
        // is the marker for `k_o2_nrm`.
        DalreLor.Point3d p2_trans = DalreLor.Main.polar(p1_trans, DalreLor.Main.angle(p1_trans, vx_aux.mid()), dd_stairwell + dd_seg_start + dd_seg_start);
        DalreLor.Point3d p1_isect = m_walk_r_o.intersectWith(new DalreLor.VertexArray(new DalreLor.Vertex(p1_trans, p2_trans)), DalreLor.VertexIntFlag.VX_I_SEG0)
            .getPt(0);

        int? k_o1_min = null;
        int? k_o2_min = null;
        int? k_o2_max = null;
        int? k_o1_nrm = null;
        int? k_o2_nrm = null;
        // The next four points are search markers. Two lie `2 * du_beam1` beyond the intersections
        // of `WALK0` with the ends of `m_intx`. The other two lie `dd_seg_start + dd_stairwell`
        // from the end of the first `WALK0` vertex.
        DalreLor.Point3d p_pos_01  = DalreLor.Main.gVxIntNear(m_walk_l_o.getVertex(0), m_intx.getVertex(-1),
            m_walk_l_o.getVertex(0).p2);
        DalreLor.Point3d p_dst_01  = DalreLor.Main.polar(p_pos_01, m_walk_l_o.getVertex(0).wTan(m_walk_l_o.getVertex(0).p2),
            -2 * du_beam1);
        DalreLor.Point3d p_pos_02  = DalreLor.Main.gVxIntNear(m_walk_l_o.getVertex(-1), m_intx.getVertex(0),
            m_walk_l_o.getVertex(0).p2);
        DalreLor.Point3d p_dst_02  = DalreLor.Main.polar(p_pos_02, m_walk_l_o.getVertex(-1).wTan(m_walk_l_o.getVertex(-1).p1),
            2 * du_beam1);
         DalreLor.Point3d p_dst_lp1  = DalreLor.Main.polar(m_walk_l_o.getVertex(0).p2, m_walk_l_o.getVertex(0).wTan(m_walk_l_o.getVertex(0).mid()),
             -(dd_seg_start + dd_stairwell));
         DalreLor.Point3d p_dst_lp2  = DalreLor.Main.polar(m_walk_l_o.getVertex(0).p2, m_walk_l_o.getVertex(-1).wTan(m_walk_l_o.getVertex(-1).mid()),
             dd_seg_start + dd_stairwell);

         // For each marker, the last part that contains it wins, because later matches overwrite
         // earlier ones. The loop also records each part's start as `m_start[i]`.
         for(int i = 0; i < lp_walk.len(); i++) {
             DalreLor.VertexArray lp_v = lp_walk.getVertexArray(i);
             if(lp_v.isPoint(p_dst_01)) {
                 k_o1_min = i;
             }
             if(lp_v.isPoint(p_dst_02)) {
                 k_o2_max = i;
             }
             if(lp_v.isPoint(p1_isect)) {
                 k_o2_nrm = i;
             }
             if(lp_v.isPoint(p_dst_lp1)) {
                 k_o1_nrm = i;
             }
             if(lp_v.isPoint(p_dst_lp2)) {
                 k_o2_min = i;
             }
             m_start[i] = lp_v.getVertex(0).p1;
         } 
         // Adds the end of the last part, so `m_start` holds `lp_walk.len() + 1` boundaries.
         m_start[lp_walk.len()] = lp_walk.getVertexArray(-1).getVertex(-1).p2;

         // An incision forces the range to reach the first or last step, overriding the search
         // results. Missing results then fall back to the full range `0..n_act-1`. Missing normal
         // bounds fall back to the minimum or maximum.
         if(m_ris_left_o != null) {
             k_o1_min = 0;
         }
         if(m_ris_right_o != null) {
             k_o2_max = n_act - 1;
         }
         if(!k_o2_max.HasValue) {
             k_o2_max = n_act - 1;
         }
         if(!k_o1_min.HasValue) {
             k_o1_min = 0;
         }
         if(!k_o1_nrm.HasValue) {
             k_o1_nrm = k_o1_min;
         }
         if(!k_o2_min.HasValue) {
             k_o2_min = k_o2_max;
         }

         int k_o1 = 0;
         int k_o2 = 0;

         // A stored index is kept only inside its allowed range. The start must lie in
         // `0..k_o1_nrm`, and the end in `k_o2_min..n_act-1`. Otherwise, and when nothing is
         // stored, the default found above is used. Example: stored start 7 with `k_o1_nrm` = 5
         // falls back to `k_o1_min`.
         if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, ref k_o1)) {
             k_o1 = k_o1_min.Value;
         } else {
             if (!(0 <= k_o1 && k_o1 <= k_o1_nrm)) {
                 k_o1 = k_o1_min.Value;
             }
         }
         if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, ref k_o2)) {
             k_o2 = k_o2_max.Value;
         } else {
             if (!(k_o2_min <= k_o2 && k_o2 <= n_act - 1)) {
                 k_o2 = k_o2_max.Value;
             }
         }

         // Stores the chosen indices with their bounds and defaults for this course. `IDX/1` is
         // cleared because "P4" uses only one range.
         obj.@set(new object[] { "C", c, "DISTORT", "RADIAL" }, dx_distort);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1 }, (object)null);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, k_o1);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MAX" }, k_o1_nrm);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "NRM" }, k_o1_min);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MIN" }, 0);

         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, k_o2);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MIN" }, k_o2_min);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "NRM" }, k_o2_max);
         obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MAX" }, n_act);

         // Both reference vertices are offset by `dx_distort`, with the sign set by `SIDE`. Their
         // near intersection becomes the shared middle point of boundaries `k_o2_nrm` and
         // `k_o2_nrm + 1`.
         DalreLor.Vertex v1_mt1_seg0 = m_ref.getVertex(0).offset(s_sr == "R" ? dx_distort : -dx_distort);
         DalreLor.Vertex v2_mt1_seg0 = m_ref.getVertex(1).offset(s_sr == "R" ? dx_distort : -dx_distort);
         DalreLor.Point3d p_cut_seg0 = DalreLor.Main.gVxIntNear(v1_mt1_seg0, v2_mt1_seg0, v1_mt1_seg0.mid());

         m_mid[k_o2_nrm.Value] = p_cut_seg0;
         m_mid[k_o2_nrm.Value + 1] = new DalreLor.Point3d(p_cut_seg0);

         // The line at the start of part `k_o1` and the line at the end of part `k_o2` are each
         // drawn toward the reference side. At boundary 0 or `n_act`, the incision point is used
         // when it exists. Their intersection `t1` is the middle point of both outer boundaries of
         // the range.
         DalreLor.Point3d p_pos_lp1_seg0 = lp_walk.getVertexArray(k_o1).getVertex(0).p1;
         DalreLor.Point3d vx_delta_os_1_seg0 = (m_ris_left_o != null && k_o1 == 0)
             ? m_ris_left_o.p2 : m_ref.getVertex(0).lotp(p_pos_lp1_seg0);
         DalreLor.Point3d p_pos_lp2_seg0 = lp_walk.getVertexArray(k_o2).getVertex(-1).p2;
         DalreLor.Point3d vx_delta_os_2_seg0 = (m_ris_right_o != null && k_o2 == n_act - 1) 
             ? m_ris_right_o.p2 : m_ref.getVertex(-1).lotp(p_pos_lp2_seg0);
         DalreLor.Point3d t1_seg0 = new DalreLor.Point3d();

         DalreLor.Main.inters(p_pos_lp1_seg0, vx_delta_os_1_seg0, p_pos_lp2_seg0, vx_delta_os_2_seg0, false, ref t1_seg0);
         m_mid[k_o1] = t1_seg0;
         m_mid[k_o2 + 1] = new DalreLor.Point3d(t1_seg0);

         DalreLor.Point3d sup_1_seg0 = new DalreLor.Point3d();
         DalreLor.Point3d sup_2_seg0 = new DalreLor.Point3d();
         // Intersections of the line through `t1` with the two cut boundaries give the spacing and
         // direction. The loop repeats that spacing and direction from the second point, filling
         // `m_mid` downward from `k_o2_nrm - 1` to `k_o1 + 1`.
         DalreLor.Main.inters(p_pos_lp1_seg0, t1_seg0, m_start[k_o2_nrm.Value + 1],
         m_mid[k_o2_nrm.Value + 1], false, ref sup_1_seg0);
         DalreLor.Main.inters(p_pos_lp1_seg0, t1_seg0, m_start[k_o2_nrm.Value],
         m_mid[k_o2_nrm.Value], false, ref sup_2_seg0);

         double up_u1_seg0 = sup_1_seg0.distanceTo(sup_2_seg0);
         DalreLor.Point3d p_pos1_seg0 = new DalreLor.Point3d(sup_2_seg0);
         double u_alpha_1_seg0 = DalreLor.Main.angle(sup_1_seg0, sup_2_seg0);

         // Example: with `k_o1` = 2 and `k_o2_nrm` = 6, boundaries 5, 4 and 3 are filled. Boundary
         // 2 already holds `t1`.
         for(int i = k_o2_nrm.Value - 1; i > k_o1; i--) {
             m_mid[i] = p_pos1_seg0 = DalreLor.Main.polar(p_pos1_seg0, u_alpha_1_seg0, up_u1_seg0);
         }

         DalreLor.Point3d inf_1_seg0 = new DalreLor.Point3d();
         DalreLor.Point3d inf_2_seg0 = new DalreLor.Point3d();
         // The same construction on the end side fills boundaries `k_o2_nrm + 2` through `k_o2`.
         // For example, with `k_o2_nrm` = 6 and `k_o2` = 10, it fills 8, 9 and 10, and 11 holds
         // `t1`.
         DalreLor.Main.inters(p_pos_lp2_seg0, t1_seg0, m_start[k_o2_nrm.Value],
         m_mid[k_o2_nrm.Value], false, ref inf_1_seg0);
         DalreLor.Main.inters(p_pos_lp2_seg0, t1_seg0, m_start[k_o2_nrm.Value + 1],
         m_mid[k_o2_nrm.Value + 1], false, ref inf_2_seg0);

         double lo_u2_seg0 = inf_1_seg0.distanceTo(inf_2_seg0);
         DalreLor.Point3d p_pos2_seg0 = new DalreLor.Point3d(inf_2_seg0);
         u_alpha_1_seg0 = DalreLor.Main.angle(inf_1_seg0, inf_2_seg0);

         for(int i = k_o2_nrm.Value + 2; i < k_o2 + 1; i++) {
             m_mid[i] = p_pos2_seg0 = DalreLor.Main.polar(p_pos2_seg0, u_alpha_1_seg0, lo_u2_seg0);
         }

         // Boundaries outside the distorted range take the `lotp` point of their `m_start` on the
         // first or last reference vertex.
         for(int i = 0; i < k_o1; i++) {
             m_mid[i] = m_ref.getVertex(0).lotp(m_start[i]);
         }
         for(int i = k_o2 + 2; i <= n_act; i++) {
             m_mid[i] = m_ref.getVertex(-1).lotp(m_start[i]);
         }
    } else if (s_type == "P2") {
        double du_beam1 = 0.0;
        double du_beam2 = 0.0;
        obj.lobjGet(new object[] { "C", c, "SEGM", 0, "WIDTH" }, ref du_beam1);
        obj.lobjGet(new object[] { "C", c, "SEGM", 1, "WIDTH" }, ref du_beam2);
        // For "P2", the smallest nonzero width among three segments is used, and a zero later
        // width never replaces the current value.
        if(du_beam1 > du_beam2 && du_beam2 != 0) {
            du_beam1 = du_beam2;
        }
         obj.lobjGet(new object[] { "C", c, "SEGM", 2, "WIDTH" }, ref du_beam2);
         if(du_beam1 > du_beam2 && du_beam2 != 0) {
             du_beam1 = du_beam2;
         }

         bool is_2p4 = false;
         DalreLor.Point3d vx_fix1 = new DalreLor.Point3d();
         DalreLor.Point3d vx_fix2 = new DalreLor.Point3d();

         m_walk_l_o.getVertex(1).intNear(m_intx.getVertex(0), m_walk_l_o.getVertex(1).p1, ref vx_fix1);
         m_walk_l_o.getVertex(1).intNear(m_intx.getVertex(2), m_walk_l_o.getVertex(1).p2, ref vx_fix2);

         // The 2P4 option is offered only when the two intersection points on the second `WALK0`
         // vertex are more than three beam widths apart. Example: `du_beam1` = 0.25 needs a
         // distance above 0.75. Only then is the stored `IS_2P4` choice read.
         bool switch_2p4 = (vx_fix1.distanceTo(vx_fix2) > 3*du_beam1);
         if(switch_2p4) {
             obj.lobjGet(new object[] { "C", c, "DISTORT", "IS_2P4" }, ref is_2p4);
         }

         // Each flag is stored as true or removed. A disabled switch therefore also clears a
         // previously stored `IS_2P4`.
         obj.@set(new object[] { "C", c, "DISTORT", "2P4_ENABLE" }, switch_2p4 ? (object)true : null);
         obj.@set(new object[] { "C", c, "DISTORT", "IS_2P4" }, is_2p4 ? (object)true : null);

         DalreLor.VertexArray lp_fillet_2p4 = DalreLor.Main.gVlFillet(m_ref, dd_stairwell).norm();

         if(is_2p4)
         {
             // The part containing the midpoint of the second `WALK0` vertex anchors the middle
             // range between the two corners. The same loop fills `m_start`.
             int k_2p4_nrm = 0;
             DalreLor.Point3d p_pst_ori = m_walk_l_o.getVertex(1).mid();
             for(int i = 0; i < lp_walk.len(); i++) {
                 DalreLor.VertexArray lp_v = lp_walk.getVertexArray(i);
                 if(lp_v.isPoint(p_pst_ori)) {
                     k_2p4_nrm = i;
                 }
                 m_start[i] = lp_v.getVertex(0).p1;
             } 
             m_start[lp_walk.len()] = lp_walk.getVertexArray(-1).getVertex(-1).p2;

             int n_range_min = 0;
             int n_range_max = 0;

             DalreLor.Point3d vx_trans_1 = lp_walk.getVertexArray(k_2p4_nrm).getVertex(0).p1;
             DalreLor.Point3d vx_trans_2 = lp_walk.getVertexArray(k_2p4_nrm).getVertex(-1).p2;
             // The middle range covers one boundary when the midpoint coincides with the part's
             // start within eps, or when the part has no length. Otherwise it covers two. Example:
             // a midpoint inside part 7 gives 7..8, and one at its start gives 7..7.
             n_range_min = n_range_max = k_2p4_nrm;
             if(!(Math.Abs(p_pst_ori.x - vx_trans_1.x) < eps) ||
                !(Math.Abs(p_pst_ori.y - vx_trans_1.y) < eps) ||
                 !(Math.Abs(p_pst_ori.z - vx_trans_1.z) < eps)) {
                 if(!(Math.Abs(vx_trans_2.x - vx_trans_1.x) < eps) ||
                    !(Math.Abs(vx_trans_2.y - vx_trans_1.y) < eps) ||
                     !(Math.Abs(vx_trans_2.z - vx_trans_1.z) < eps)) {
                     n_range_max = n_range_min + 1;
                 }
             }
             // Middle-range boundaries are placed on the second reference vertex through `lotp`.
             m_mid[n_range_min] = m_ref.getVertex(1).lotp(m_start[n_range_min]);
             m_mid[n_range_max] = m_ref.getVertex(1).lotp(m_start[n_range_max]);

             DalreLor.Point3d sup_start_1 = new DalreLor.Point3d();
             DalreLor.Point3d sup_start_2 = new DalreLor.Point3d();
             // Markers `p1_isect` and `p0_isect` lie `2 * du_beam1` on either side of the first
             // corner. `p2_isect` and `p3_isect` do the same at the second corner. The fillet
             // points mark the allowed limits of the ranges.
             m_walk_l_o.getVertex(0).intNear(m_intx.getVertex(1), m_walk_l_o.getVertex(0).p2, ref sup_start_1);
             DalreLor.Point3d p1_isect = DalreLor.Main.polar(sup_start_1, m_walk_l_o.getVertex(0).wTan(m_walk_l_o.getVertex(0).p2), -2*du_beam1);
             m_walk_l_o.getVertex(1).intNear(m_intx.getVertex(0), m_walk_l_o.getVertex(1).p1, ref sup_start_2);
             DalreLor.Point3d p0_isect = DalreLor.Main.polar(sup_start_2, m_walk_l_o.getVertex(1).wTan(m_walk_l_o.getVertex(1).p1), 2*du_beam1);

             // Which fillet vertex is used depends on whether the first vertex of the normalized
             // fillet is straight (`bulg` below eps).
             DalreLor.Point3d p_fillet1_1 = (Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps)
             ? m_walk_l_o.getVertex(0).lotp(lp_fillet_2p4.getVertex(0).p2)
             : m_walk_l_o.getVertex(0).p1;
             DalreLor.Point3d p_fillet1_2 =  m_walk_l_o.getVertex(1).lotp(
                 lp_fillet_2p4.getVertex(
                     (Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps) ? 1 : 0 
                 ).p2);
             DalreLor.Point3d p_fillet1_vx = lp_fillet_2p4.getVertex((Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps) ? 1 : 0).center();
             DalreLor.Point3d p_fillet1_nrm = m_walk_r_o.intersectWith(
                 new DalreLor.VertexArray(new DalreLor.Vertex(
                     p_fillet1_vx, m_walk_l_o.getVertex(0).p2)
                 ), DalreLor.VertexIntFlag.VX_I_SEG0).getPt(0);
                 
             m_walk_l_o.getVertex(1).intNear(m_intx.getVertex(2), m_walk_l_o.getVertex(1).p2, ref sup_start_1);
             DalreLor.Point3d p2_isect = DalreLor.Main.polar(sup_start_1, m_walk_l_o.getVertex(1).wTan(m_walk_l_o.getVertex(1).p2), -2*du_beam1);
             m_walk_l_o.getVertex(2).intNear(m_intx.getVertex(1), m_walk_l_o.getVertex(2).p1, ref sup_start_2);
             DalreLor.Point3d p3_isect = DalreLor.Main.polar(sup_start_2, m_walk_l_o.getVertex(2).wTan(m_walk_l_o.getVertex(1).p1), 2*du_beam1);

             DalreLor.Point3d p_fillet2_1 = m_walk_l_o.getVertex(1).lotp(
                 lp_fillet_2p4.getVertex((Math.Abs(lp_fillet_2p4.getVertex(-1).bulg) < eps) ? lp_fillet_2p4.len()-2 : -1).p1);
             DalreLor.Point3d p_fillet2_2 = m_walk_l_o.getVertex(2).lotp(
                 (Math.Abs(lp_fillet_2p4.getVertex(-1).bulg) < eps)
                    ? lp_fillet_2p4.getVertex(-1).p1 
                    : lp_fillet_2p4.getVertex(-1).p2);
             p_fillet1_vx = lp_fillet_2p4.getVertex((Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps) ? lp_fillet_2p4.len()-2 : -1).center();
             DalreLor.Point3d p2_fillet_nrm = m_walk_r_o.intersectWith(
                 new DalreLor.VertexArray(new DalreLor.Vertex(
                     p_fillet1_vx, m_walk_l_o.getVertex(1).p2)
                 ), DalreLor.VertexIntFlag.VX_I_SEG0).getPt(0);
             int? idx_1_seg = null;
             int? idx_2_seg = null;
             int? idx_1_fillet = null;
             int? idx_2_fillet = null;
             int? idx_1_p2_isect = null;
             int? idx_2_p2_isect = null;
             int? idx_1_p3_isect = null;
             int? idx_2_p3_isect = null;

             int? idx_1_sub = null;
             int? idx_2_sub = null;
             // As before, the last part containing each marker wins. A marker that no part
             // contains leaves its index null.
             for(int i = 0; i < lp_walk.len(); i++) {
                 DalreLor.VertexArray lp_v = lp_walk.getVertexArray(i);
                 if(lp_v.isPoint( p1_isect)) {
                     idx_1_seg = i;
                 }
                 if(lp_v.isPoint(p2_isect)) {
                     idx_1_p2_isect = i;
                 }
                 if(lp_v.isPoint(p0_isect)) {
                     idx_1_fillet = i;
                 }
                 if(lp_v.isPoint(p3_isect)) {
                     idx_1_p3_isect = i;
                 }
                 if(lp_v.isPoint(p_fillet1_1)) {
                     idx_2_fillet = i;
                 }
                 if(lp_v.isPoint(p_fillet2_1)) {
                     idx_2_p2_isect = i;
                 }
                 if(lp_v.isPoint(p_fillet1_2)) {
                     idx_2_seg = i;
                 }
                 if(lp_v.isPoint(p_fillet2_2)) {
                     idx_2_p3_isect = i;
                 }
                 if(lp_v.isPoint(p_fillet1_nrm)) {
                     idx_1_sub = i;
                 }
                 if(lp_v.isPoint(p2_fillet_nrm)) {
                     idx_2_sub = i;
                 }
             } 

              // The first range starts by default at `idx_1_seg` or 0, and its end is capped one
              // below the middle range. Example: with `n_range_min` = 7, a found index of 9
              // becomes 6.
              int k_o1_min = 0;
              if(!idx_1_seg.HasValue) {
                  idx_1_seg = 0;
              }
              if(!idx_1_fillet.HasValue || idx_1_fillet.Value > n_range_min - 1) {
                  idx_1_fillet = n_range_min - 1;
              }

               // `k_o2_nrm` is the index of the last part. An incision pins the outer end of its
               // range to the first or last part.
               int k_o2_nrm = n_act - 1;
               if(m_ris_left_o != null) {
                  idx_1_seg = 0;
               }
               if(m_ris_right_o != null) {
                  idx_1_p3_isect = k_o2_nrm;
               }

               int k_o1_1 = 0;
               int k_o1_2 = 0;

               // Stored indices are checked against their ranges. Comparisons with a null bound
               // are false in C#, so any missing limit makes the stored value fall back to the
               // default.
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, ref k_o1_1)) {
                   k_o1_1 = idx_1_seg.Value;
               } else {
                   if( !(k_o1_min <= k_o1_1 && k_o1_1 <= idx_2_fillet)) {
                       k_o1_1 = idx_1_seg.Value;
                   }
               }
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, ref k_o1_2)) {
                   k_o1_2 = idx_1_fillet.Value;
               } else {
                   if(!(idx_2_seg <= k_o1_2 && 
                        k_o1_2 <= n_range_min)) {
                       k_o1_2 = idx_1_fillet.Value;
                   }
               }
               if(!idx_1_p2_isect.HasValue || idx_1_seg.Value < n_range_max) {
                   idx_1_p2_isect = n_range_max;
               }
               if(!idx_1_p3_isect.HasValue) {
                    idx_1_p3_isect = k_o2_nrm;
               }

               int k_o2_1 = 0;
               int k_o2_2 = 0;
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 1, "START", "SET" }, ref k_o2_1)) {
                   k_o2_1 = idx_1_p2_isect.Value;
               } else {
                    if(!(n_range_max <= k_o2_1 && 
                       k_o2_1 <= idx_2_p2_isect)) {
                        k_o2_1 = idx_1_p2_isect.Value;
                    }
               }
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 1, "END", "SET" }, ref k_o2_2)) {
                   k_o2_2 = idx_1_p3_isect.Value;
               } else {
                    if(!(idx_2_p3_isect <= k_o2_2 && 
                       k_o2_2 <= k_o2_nrm)) {
                       k_o2_2 = idx_1_p3_isect.Value;
                    }
               }

               // Both ranges are stored with the chosen value, the accepted `MIN`/`MAX` bounds and
               // the `NRM` default, so later runs can validate stored choices.
               obj.@set(new object[] { "C", c, "DISTORT", "RADIAL" }, dx_distort);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, k_o1_1);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MIN" }, k_o1_min);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MAX" }, idx_2_fillet);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "NRM" }, idx_1_seg);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, k_o1_2);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MIN" }, idx_2_seg);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MAX" }, n_range_min);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "NRM" }, idx_1_fillet);

               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "START", "SET" }, k_o2_1);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "START", "MIN" }, n_range_max);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "START", "MAX" }, idx_2_p2_isect);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "START", "NRM" }, idx_1_p2_isect);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "END", "SET" }, k_o2_2);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "END", "MIN" }, idx_2_p3_isect);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "END", "MAX" }, k_o2_nrm);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1, "END", "NRM" }, idx_1_p3_isect);

               // The first corner's offset reference lines meet at the point shared by boundaries
               // `idx_1_sub` and `idx_1_sub + 1`.
               DalreLor.Vertex v1_corr_1 = m_ref.getVertex(0).offset(s_sr == "R" ? dx_distort : -dx_distort);
               DalreLor.Vertex v2_corr_2 = m_ref.getVertex(1).offset(s_sr == "R" ? dx_distort : -dx_distort);
               DalreLor.Point3d p_isect_1_distort = DalreLor.Main.gVxIntNear(v1_corr_1, v2_corr_2, v1_corr_1.mid());
               m_mid[idx_1_sub.Value] = p_isect_1_distort;
               m_mid[idx_1_sub.Value + 1] = new DalreLor.Point3d(p_isect_1_distort);

               // The line at the range start, which uses the incision point when `k_o1_1` is 0,
               // and the line at the range end, projected on reference vertex 1, intersect at
               // `pt_m_1`. That point serves both outer boundaries.
               DalreLor.Point3d ps_pos_l_1 = lp_walk.getVertexArray(k_o1_1).getVertex(0).p1;
               DalreLor.Point3d ps_pos_l_2 = (m_ris_left_o != null && k_o1_1 == 0)
                ? m_ris_left_o.p2 : m_ref.getVertex(0).lotp(ps_pos_l_1);
               DalreLor.Point3d ps_pos_r_1 = lp_walk.getVertexArray(k_o1_2).getVertex(-1).p2;
               DalreLor.Point3d ps_pos_r_2 = m_ref.getVertex(1).lotp(ps_pos_r_1); 
               DalreLor.Point3d pt_m_1 = new DalreLor.Point3d();
               DalreLor.Main.inters(ps_pos_l_1, ps_pos_l_2, ps_pos_r_1, ps_pos_r_2, false, ref pt_m_1);
               m_mid[k_o1_1] =  pt_m_1;
               m_mid[k_o1_2 + 1] = new DalreLor.Point3d(pt_m_1);

               DalreLor.Point3d ps_sup_1 = new DalreLor.Point3d();
               DalreLor.Point3d ps_sup_2 = new DalreLor.Point3d();
               // The spacing between the two corner boundaries, measured along the start line, is
               // repeated downward to `k_o1_1 + 1`. Measured along the end line, it is repeated
               // upward through `k_o1_2`.
               DalreLor.Main.inters(ps_pos_l_1, ps_pos_l_2, m_start[idx_1_sub.Value + 1], m_mid[idx_1_sub.Value + 1], false,
                ref ps_sup_1);
               DalreLor.Main.inters(ps_pos_l_1, ps_pos_l_2, m_start[idx_1_sub.Value], m_mid[idx_1_sub.Value], false,
                ref ps_sup_2);

               double u1_1 = ps_sup_1.distanceTo(ps_sup_2);
               DalreLor.Point3d p_pos_1 = new DalreLor.Point3d(ps_sup_2);
               double u_alpha_1= DalreLor.Main.angle(ps_sup_1, ps_sup_2);
               for(int i = idx_1_sub.Value - 1; i > k_o1_1; i--) {
                   m_mid[i] = p_pos_1 = DalreLor.Main.polar(p_pos_1, u_alpha_1, u1_1);
               }

               DalreLor.Point3d ps_inf_1 = new DalreLor.Point3d();
               DalreLor.Point3d ps_inf_2 = new DalreLor.Point3d();
               DalreLor.Main.inters(ps_pos_r_1, ps_pos_r_2, m_start[idx_1_sub.Value], m_mid[idx_1_sub.Value], false, ref ps_inf_1);
               DalreLor.Main.inters(ps_pos_r_1, ps_pos_r_2, m_start[idx_1_sub.Value + 1], m_mid[idx_1_sub.Value + 1], 
                false, ref ps_inf_2);
               double u2_1 =  ps_inf_1.distanceTo(ps_inf_2);
               DalreLor.Point3d p_pos_2 = new DalreLor.Point3d(ps_inf_2);
               u_alpha_1 = DalreLor.Main.angle(ps_inf_1, ps_inf_2);
               for(int i = idx_1_sub.Value + 2; i <= k_o1_2; i++) {
                   m_mid[i] = p_pos_2 = DalreLor.Main.polar(p_pos_2, u_alpha_1, u2_1);
               }

               // Boundaries of the first corner that lie outside the chosen range are projected
               // onto reference vertex 0 before it and vertex 1 after it.
               for(int i = k_o1_min; i < k_o1_1; i++) {
                   m_mid[i] = m_ref.getVertex(0).lotp(m_start[i]);
               }
               for(int i = k_o1_2 + 2; i <= n_range_min; i++) {
                   m_mid[i] = m_ref.getVertex(1).lotp(m_start[i]);
               }
             
               // The second corner repeats the same construction between reference vertices 1 and
               // 2 using `IDX/1`. At the last part, the end incision point is used when one
               // exists.
               DalreLor.Vertex v1_delta_corr_2 = m_ref.getVertex(1).offset(s_sr == "R" ? dx_distort : -dx_distort);
               DalreLor.Vertex v2_delta_corr_2 = m_ref.getVertex(2).offset(s_sr == "R" ? dx_distort : -dx_distort);
               DalreLor.Point3d p_isect_corr_2 = DalreLor.Main.gVxIntNear(v1_delta_corr_2, v2_delta_corr_2, v1_delta_corr_2.mid());
             
               m_mid[idx_2_sub.Value] = p_isect_corr_2;
               m_mid[idx_2_sub.Value + 1] = new DalreLor.Point3d(p_isect_corr_2);
             
               DalreLor.Point3d psup_pos_l_1 = lp_walk.getVertexArray(k_o2_1).getVertex(0).p1;
               DalreLor.Point3d psup_pos_l_2 = m_ref.getVertex(1).lotp(psup_pos_l_1);
               DalreLor.Point3d psup_pos_r_1 = lp_walk.getVertexArray(k_o2_2).getVertex(-1).p2;
               DalreLor.Point3d psup_pos_r_2 = (m_ris_right_o != null && k_o2_2 == k_o2_nrm)
                 ? m_ris_right_o.p2
                 : m_ref.getVertex(2).lotp(psup_pos_r_1);
             
               DalreLor.Point3d pt_m_2 = new DalreLor.Point3d();
               DalreLor.Main.inters(psup_pos_l_1, psup_pos_l_2, psup_pos_r_1, psup_pos_r_2, false, ref pt_m_2);
               m_mid[k_o2_1] = pt_m_2;
               m_mid[k_o2_2 + 1] = new DalreLor.Point3d(pt_m_2);
             
               DalreLor.Point3d psup_sup_1 = new DalreLor.Point3d();
               DalreLor.Point3d psup_sup_2 = new DalreLor.Point3d();
               DalreLor.Main.inters(psup_pos_l_1, psup_pos_l_2, m_start[idx_2_sub.Value + 1], m_mid[idx_2_sub.Value + 1], 
                false, ref psup_sup_1);
               DalreLor.Main.inters(psup_pos_l_1, psup_pos_l_2, m_start[idx_2_sub.Value], m_mid[idx_2_sub.Value], 
                false, ref psup_sup_2);
             
               double u1_2 = psup_sup_1.distanceTo(psup_sup_2);
               DalreLor.Point3d ppos_1 = new DalreLor.Point3d(psup_sup_2);
               u_alpha_1= DalreLor.Main.angle(psup_sup_1, psup_sup_2);
               for(int i = idx_2_sub.Value - 1; i > k_o2_1; i--) {
                   m_mid[i] = ppos_1 = DalreLor.Main.polar(ppos_1, u_alpha_1, u1_2);
               }
             
               DalreLor.Point3d ps_infe_1 = new DalreLor.Point3d();
               DalreLor.Point3d ps_infe_2 = new DalreLor.Point3d();
               DalreLor.Main.inters(psup_pos_r_1, psup_pos_r_2, m_start[idx_2_sub.Value],
               m_mid[idx_2_sub.Value], false, ref ps_infe_1);
               DalreLor.Main.inters(psup_pos_r_1, psup_pos_r_2, m_start[idx_2_sub.Value + 1],
               m_mid[idx_2_sub.Value + 1], false, ref ps_infe_2);
             
               double u2_2 =  ps_infe_1.distanceTo(ps_infe_2);
               DalreLor.Point3d p_post_2 = new DalreLor.Point3d(ps_infe_2);
               u_alpha_1 = DalreLor.Main.angle(ps_infe_1, ps_infe_2);
               for(int i = idx_2_sub.Value + 2; i <= k_o2_2; i++) {
                   m_mid[i] = p_post_2 = DalreLor.Main.polar(p_post_2, u_alpha_1, u2_2);
               }
             
               // Remaining boundaries of the second corner are projected onto vertex 1 before the
               // range and vertex 2 up to `k_o2_nrm + 1` after it.
               for(int i = n_range_max; i < k_o2_1; i++) {
                   m_mid[i] = m_ref.getVertex(1).lotp(m_start[i]);
               }
               for(int i = k_o2_2 + 2; i <= k_o2_nrm + 1; i++) {
                   m_mid[i] = m_ref.getVertex(2).lotp(m_start[i]);
               }
         } else {
               int? idx_1_end = null;
               int? idx_1_p2_isect = null;
               int? idx_2_start = null;
               int? idx_1_p3_isect = null;
               int? idx_1_start = null;
              
               // Without 2P4, there is a single range around the middle vertex, marked `2 *
               // du_beam1` outside the two cuts of the second `m_intx` vertex.
               DalreLor.Point3d p_cut_1 = DalreLor.Main.gVxIntNear(m_walk_l_o.getVertex(0), m_intx.getVertex(1), m_walk_l_o.getVertex(0).p2);
               DalreLor.Point3d p1_isect = DalreLor.Main.polar(p_cut_1, m_walk_l_o.getVertex(0).wTan(m_walk_l_o.getVertex(0).p2), -2*du_beam1);
               DalreLor.Point3d p_cut_2 = DalreLor.Main.gVxIntNear(m_walk_l_o.getVertex(2), m_intx.getVertex(1), m_walk_l_o.getVertex(2).p1);
               DalreLor.Point3d p3_isect = DalreLor.Main.polar(p_cut_2, m_walk_l_o.getVertex(2).wTan(m_walk_l_o.getVertex(2).p1), 2*du_beam1);

               // The fillet limit points depend on whether the first fillet vertex is straight. If
               // it is not, the ends of `WALK0` are used.
               DalreLor.Point3d p_fillet1 = (Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps)
                ? m_walk_l_o.getVertex(0).lotp(lp_fillet_2p4.getVertex(0).p2)
                : m_walk_l_o.getVertex(0).p1;
               DalreLor.Point3d p_fillet2 = (Math.Abs(lp_fillet_2p4.getVertex(0).bulg) < eps)
                ? m_walk_l_o.getVertex(2).lotp(lp_fillet_2p4.getVertex(-1).p1)
                : m_walk_l_o.getVertex(-1).p2;

               DalreLor.Point3d p_orientation = m_walk_l_o.getVertex(1).mid();
               
               for(int i = 0; i < lp_walk.len(); i++) {
                   DalreLor.VertexArray lp_v = lp_walk.getVertexArray(i);
                   if(lp_v.isPoint(p1_isect)) {
                     idx_1_end = i;
                   }
                   if(lp_v.isPoint(p3_isect)) {
                       idx_2_start = i;
                   }
                   if(lp_v.isPoint(p_fillet1)) {
                       idx_1_p2_isect = i;  
                   }
                   if(lp_v.isPoint(p_fillet2)) {
                       idx_1_p3_isect = i;
                   }
                   if(lp_v.isPoint(p_orientation)) {
                       idx_1_start = i;
                   }
                   m_start[i] = lp_v.getVertex(0).p1;
               }
               
               m_start[lp_walk.len()] = lp_walk.getVertexArray(-1).getVertex(-1).p2;

               // An incision forces the range to the first or last part, and missing markers fall
               // back to 0 and `n_act - 1`.
               if(m_ris_left_o != null) {
                   idx_1_end = 0;
               }
               if(m_ris_right_o != null) {
                   idx_2_start = n_act - 1;
               }

               if(!idx_1_end.HasValue) {
                   idx_1_end = 0;
               }
               if(!idx_2_start.HasValue) {
                   idx_2_start = n_act - 1;
               }

               int k_o1 = 0;
               int k_o2 = 0;

               // Stored indices are accepted only within `0..idx_1_p2_isect` and
               // `idx_1_p3_isect..n_act-1`. Null limits reject every stored value.
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, ref k_o1)) {
                   k_o1 = idx_1_end.Value;
               } else {
                   if(!(0 <= k_o1 && k_o1 <= idx_1_p2_isect)) {
                       k_o1 = idx_1_end.Value;
                   }
               }
               if(!obj.lobjGet(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, ref k_o2)) {
                   k_o2 = idx_2_start.Value;
               } else {
                   if(!(idx_1_p3_isect <= k_o2 && 
                       k_o2 <= n_act - 1)) {
                       k_o2 = idx_2_start.Value;
                   }
               }

               // The single range is stored under `IDX/0`, and `IDX/1` is cleared.
               obj.@set(new object[] { "C", c, "DISTORT", "RADIAL" }, dx_distort);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 1 }, (object)null);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "SET" }, k_o1);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MAX" }, idx_1_p2_isect);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "NRM" }, idx_1_end);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "START", "MIN" }, 0);

               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "SET" }, k_o2);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MIN" }, idx_1_p3_isect);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "NRM" }, idx_2_start);
               obj.@set(new object[] { "C", c, "DISTORT", "IDX", 0, "END", "MAX" }, n_act - 1);

               // The anchor point starts at the midpoint of the middle `WALK0` vertex and is
               // placed at the angle toward its `lotp` point. Its length is the start distance
               // `tmp_dst` plus `dx_distort`. It is shared by boundaries `idx_1_start` and
               // `idx_1_start + 1`.
               double tmp_dst = m_walk_l_o.getVertex(0).p1.distanceTo(m_ref.getVertex(0).lotp(m_walk_l_o.getVertex(0).p1));
               DalreLor.Point3d u_dst_1 = m_walk_l_o.getVertex(1).mid();
               DalreLor.Point3d u_dst_2 = m_ref.getVertex(1).lotp(u_dst_1);
               DalreLor.Point3d p_cut_orientation = DalreLor.Main.polar(u_dst_1, DalreLor.Main.angle(u_dst_1, u_dst_2), tmp_dst + dx_distort);
             
               m_mid[idx_1_start.Value] = p_cut_orientation;
               m_mid[idx_1_start.Value + 1] = new DalreLor.Point3d(p_cut_orientation);
             
               DalreLor.Point3d tmp_pos_start = lp_walk.getVertexArray(k_o1).getVertex(0).p1;
             
               // The start line is intersected with the anchor line to give the middle point of
               // boundary `k_o1`. The spacing at the anchor, measured on that line, is repeated
               // downward to `k_o1 + 1`.
               DalreLor.Point3d tmp_dellta_endp_1 = (m_ris_left_o != null && k_o1 == 0)
                 ? m_ris_left_o.p2 : m_ref.getVertex(0).lotp(tmp_pos_start);
             
               DalreLor.Main.inters(u_dst_1, u_dst_2, tmp_pos_start, tmp_dellta_endp_1, false, ref tmp_dellta_endp_1);
             
               m_mid[k_o1] = tmp_dellta_endp_1;
               DalreLor.Point3d s_pos_start_end = new DalreLor.Point3d();
               DalreLor.Point3d s_pos_mark_end = new DalreLor.Point3d();
               DalreLor.Main.inters(tmp_pos_start, tmp_dellta_endp_1, m_start[idx_1_start.Value + 1], m_mid[idx_1_start.Value + 1], false, 
                ref s_pos_start_end);
               DalreLor.Main.inters(tmp_pos_start, tmp_dellta_endp_1, m_start[idx_1_start.Value], m_mid[idx_1_start.Value], false, 
                ref s_pos_mark_end);
               double u1_1 = s_pos_start_end.distanceTo(s_pos_mark_end);
               DalreLor.Point3d p_pos = new DalreLor.Point3d(s_pos_mark_end);
               double u_alpha = DalreLor.Main.angle(s_pos_start_end, s_pos_mark_end);
               for(int i = idx_1_start.Value - 1; i > k_o1; i--) {
                   m_mid[i] = p_pos = DalreLor.Main.polar(p_pos, u_alpha, u1_1);
               }
 
               DalreLor.Point3d tmp_pos_end = lp_walk.getVertexArray(k_o2).getVertex(-1).p2;
             
               // The end side mirrors this. Boundary `k_o2 + 1` comes from the end line, and the
               // chain fills `idx_1_start + 2` through `k_o2`.
               DalreLor.Point3d tmp_dllta_end_2 = (m_ris_right_o != null && k_o2 == n_act - 1)
                 ? m_ris_right_o.p2 : m_ref.getVertex(-1).lotp(tmp_pos_end);
             
               DalreLor.Main.inters(u_dst_1, u_dst_2, tmp_pos_end, tmp_dllta_end_2, 
                false, ref tmp_dllta_end_2);
 
               m_mid[k_o2 + 1] = tmp_dllta_end_2;
               DalreLor.Point3d s_pos_start1 = new DalreLor.Point3d();
               DalreLor.Point3d s_pos_mark1 = new DalreLor.Point3d();
             
               DalreLor.Main.inters(tmp_pos_end, tmp_dllta_end_2, m_start[idx_1_start.Value], m_mid[idx_1_start.Value], false, ref s_pos_start1);
               DalreLor.Main.inters(tmp_pos_end, tmp_dllta_end_2, m_start[idx_1_start.Value + 1], m_mid[idx_1_start.Value + 1], false, ref s_pos_mark1);
             
               double u2_1 =  s_pos_start1.distanceTo(s_pos_mark1);
               DalreLor.Point3d p_pos_2 = new DalreLor.Point3d(s_pos_mark1);
               u_alpha = DalreLor.Main.angle(s_pos_start1, s_pos_mark1);
             
               for(int i = idx_1_start.Value + 2; i <= k_o2; i++) {
                   m_mid[i] = p_pos_2 = DalreLor.Main.polar(p_pos_2, u_alpha, u2_1);
               }
             
               // Boundaries outside the range are projected onto the first or last reference
               // vertex.
               for(int i = 0; i < k_o1; i++) {
                   m_mid[i] = m_ref.getVertex(0).lotp(m_start[i]);
               }
               for(int i = k_o2 + 2; i <= n_act; i++) {
                   m_mid[i] = m_ref.getVertex(-1).lotp(m_start[i]);
               }
         } 
    }

    // Runs after the branches, so the fillet points replace whatever the branches put in the first
    // `n_fillet1` entries. Example: `qu_fillet1` = 0.2 and `n_fillet1` = 3 place distances 0, 0.2
    // and 0.4 on the outline chosen by `bg`. A failed lookup uses the outline's end.
    for(int i = 0; i < n_fillet1; i++) {
        DalreLor.Point3d temp = new DalreLor.Point3d();
        if((bg ? m_left_o: m_right_o).pointAtDist(ref temp, i * qu_fillet1)) {
            m_mid[i] = temp;
        } else {
            m_mid[i] = (bg ? m_left_o : m_right_o).getVertex(-1).p2;
        }
    }
    // The end side walks the reversed outline chosen by `ly`, filling `n_act`, `n_act - 1` and
    // onward. A failed lookup falls back to the first vertex's start, which is the end of the
    // reversed outline.
    for(int i = 0; i < n_fillet2; i++) {
        DalreLor.Point3d temp = new DalreLor.Point3d();
        if((ly ? m_left_o : m_right_o).reverse().pointAtDist(ref temp,
            i * qu_fillet2)) {
            m_mid[n_act - i] = temp;
        } else {
            m_mid[n_act - i] = (ly ? m_left_o : m_right_o).getVertex(0).p1;
        }
    }

    // `IS_RISER_END` is reset to true here. It is switched off only at the last step when the
    // course ends with "A".
    step_calc_tmpobj.@set("A", q_max);
    step_calc_tmpobj.@set("IS_RISER_END", true);

    // Example: with `q_act` = 0.18 and no "A" start, steps 1, 2 and 3 get heights 0.18, 0.36 and
    // 0.54. With an "A" start, they get 0, 0.18 and 0.36.
    double height_course = (is_a_start) ? 0 : q_act;
    DataItem tmpstep = null;

    // Each pass sends one pair of consecutive boundaries, with both the walk-line and middle
    // points, to `cpl_stair_calc_step_data`. Step `i` is stored as `STEP/i+1`.
    for(int i = 0; i < m_start.Count-1; i++)
    {
        step_calc_tmpobj.@set("PX1", m_start[i]);
        step_calc_tmpobj.@set("PX2", m_start[i+1]);

        step_calc_tmpobj.@set("MP1", m_mid[i]);
        step_calc_tmpobj.@set("MP2", m_mid[i+1]);

        if(i == n_act - 1) {
            if(is_a_end) {
                step_calc_tmpobj.@set("IS_RISER_END", false);
            }   
        }
        // Without an "A" start, an extra riser-only step 0 at height 0 is built from a new
        // `DataItem` made from the shared settings. The flag is set on that new item.
        if(i == 0 && !is_a_start) {
            DalreLor.DataItem tmpobj = new DalreLor.DataItem(step_calc_tmpobj);
            tmpobj.@set("IS_RISER_START_ONLY", true);
            if((tmpstep = cpl_stair_calc_step_data(tmpobj)) != null) {
                erg.@set(new object[] { "STEP", 0 }, tmpstep);
                erg.@set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
            }
        }
        // `tmpstep` is reassigned here, so the distortion check below always refers to the step
        // just computed. A null result writes nothing.
        if((tmpstep = cpl_stair_calc_step_data(step_calc_tmpobj)) != null) {
            erg.@set(new object[] { "STEP", i + 1 }, tmpstep);
            erg.@set(new object[] { "STEP", i + 1, "HEIGHT" }, height_course);
        }
        double u_delta_calc = 0.0;
        // A step is marked as distorted when its data contains `A1`, or, if `A1` is absent, `A2`.
        if(tmpstep != null && (tmpstep.@get("A1", ref u_delta_calc) 
        || tmpstep.@get("A2", ref u_delta_calc))) {
            erg.@set(new object[] { "STEP", i + 1, "IS_DISTORT" }, true);
        }
        height_course += q_act;
    }
    return false;

}

}

}
