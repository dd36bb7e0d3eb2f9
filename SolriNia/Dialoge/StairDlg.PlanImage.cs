/*
 * Shows a stair's data in this dialog and draws it. Two methods fill the segment and landing grids
 * from the course entries under "C"; another copies beam settings from one course to courses
 * linked to it by landings. ath_stair_image reads the "*STAIR*" config and its MODE, opens the
 * stair being edited read-only, picks an active course, and hands off to a plan, cross-section or
 * step drawing. cpl_dcl_image_stair draws either a projection of the stair solid or a plan built
 * from the "*STAIR_CALC*" results, coloured by display flags and by the active course.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
public partial class StairDlg : CplForm
{
/// <summary>
/// Designer dispose pattern: designer components are released only on a managed dispose, then the
/// base form runs its own cleanup.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing && (components != null)) {
        components.Dispose();
    }
    base.Dispose(disposing);
}

/// <summary>
/// Fills the segment grid for course c. Rows are rewritten in place by 0-based index, then trimmed,
/// so the grid is reused from one course to the next.
/// </summary>
private void ath_stair_segm_txt_lst(DalreLor.DtaFilePointer obj, int c)
{
    if (obj == null) {
        return;
    }
    // Segment keys are sorted so that row 1 is the lowest key. Array.Sort on object[] needs keys
    // of one comparable type.
    object[] idxse = new object[0];
    if (obj != null) {
        obj.dir(new object[] { "C", c, "SEGM" }, ref idxse);
        if (idxse.Length > 0) {
            Array.Sort(idxse);
        }
    }
    string typ = "";
    obj.lobjGet(new object[] { "C", c, "TYPE" }, ref typ);
    int lno = 1;

    // A COURSE gets one row per segment, holding number, width, height at the measured edge, edge
    // label and turn side.
    if (typ == "COURSE") {
        foreach (object i in idxse)
        {
            // The first segment has no turn before it, so its side column is left blank.
            bool f = i == idxse[0];
            double wth = 0;
            obj.lobjGet(new object[] { "C", c, "SEGM", i, "WIDTH" }, ref wth);
            double dep = 0;
            obj.lobjGet(new object[] { "C", c, "SEGM", i, "DIR" }, ref dep);
            string sid = "";
            obj.lobjGet(new object[] { "C", c, "SEGM", i, "SIDE" }, ref sid);
            string edg = "";
            // LEN/SIDE names the edge that was measured, and its value is then used as the key for
            // the height under LEN.
            obj.lobjGet(new object[] { "C", c, "SEGM", i, "LEN", "SIDE" }, ref edg);
            double hgt = 0;
            obj.lobjGet(new object[] { "C", c, "SEGM", i, "LEN", edg }, ref hgt);
            // Edge "I" and side "R" choose one message each, and any other value falls to the
            // other message.
            string sti = ("I" == edg) ? Main.msgGet("ATH_CS_STAIR_050", "I") : Main.msgGet("ATH_CS_STAIR_051", "A");
            string sop = ("R" == sid) ? Main.msgGet("ATH_CS_STAIR_053", "R") : Main.msgGet("ATH_CS_STAIR_052", "L");
            object[] val = { lno, wth, hgt, sti, f ? "" : sop };
            segm_lst_dgv.UpdateLine(lno - 1, val);
            lno++;
        }
        // Rows from this index on are dropped. Example: the last course had 5 segments and this
        // one has 3, so rows 0..2 are rewritten and rows 3 and 4 are removed.
        segm_lst_dgv.RemoveLinesFrom(idxse.Length);
    }
    else if (typ == "SPIRAL") {
        double wth = 0;
        obj.lobjGet(new object[] { "C", c, "SEGM", idxse[0], "WIDTH" }, ref wth);
        double arc = 0;
        obj.lobjGet(new object[] { "C", c, "RC" }, ref arc);
        object[] val = { lno, wth, arc, null, null };
        segm_lst_dgv.UpdateLine(lno - 1, val);
        lno++;
        segm_lst_dgv.RemoveLinesFrom(1);
    }
    else if (typ == "SPINDLE") {
        double rad = 0;
        obj.lobjGet(new object[] { "C", c, "SPINDLE", "RADIUS" }, ref rad);
        double arc = 0;
        obj.lobjGet(new object[] { "C", c, "SPINDLE", "STEP" }, ref arc);
        object[] val = { lno, rad, arc, null, null };
        segm_lst_dgv.UpdateLine(lno - 1, val);
        lno++;
        segm_lst_dgv.RemoveLinesFrom(1);
    }
}

/// <summary>
/// Fills one of three landing grids for course c. The grid is chosen by course type, and the row at
/// m_curRow stays selected.
/// </summary>
private void ath_stair_landing_txt_lst(DalreLor.DtaFilePointer obj, int c)
{
    if (obj == null) {
        return;
    }
    object[] idxla = new object[0];
    if (obj != null) {
        obj.dir(new object[] { "C", c, "LANDING" }, ref idxla);
        if (idxla.Length > 0) {
            Array.Sort(idxla);
        }
    }
    string typ = "";
    obj.lobjGet(new object[] { "C", c, "TYPE" }, ref typ);
    int lno = 1;
    // A type other than the three known ones keeps this fresh, unshown grid, so none of the
    // dialog's grids change.
    CplDataGridView dgv = new CplDataGridView();
    if (typ == "COURSE") {
        dgv = landing_lst_dgv;
    }
    else if (typ == "SPINDLE") {
        dgv = landing_lst2_dgv;
    }
    else if (typ == "SPIRAL") {
        dgv = landing_lst3_dgv;
    }

    // Course landings show width, depth and height per sorted landing key. The SIDE value is read
    // but not shown.
    if ("COURSE" == typ) {
        foreach (object i in idxla)
        {
            double dep = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "DEPTH" }, ref dep);
            double wth = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "WIDTH" }, ref wth);
            string sid = "";
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "SIDE" }, ref sid);
            double hgt = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "HEIGHT" }, ref hgt);
            object[] val = { lno, wth, dep, hgt };
            dgv.UpdateLine(lno - 1, val);
            lno++;
        }
        dgv.RemoveLinesFrom(idxla.Length);
    }
    else if ("SPIRAL" == typ) {
        foreach (object i in idxla)
        {
            double ang = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "ANGLE" }, ref ang);
            double drc = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "DIR" }, ref drc);
            double hgt = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "HEIGHT" }, ref hgt);
            object[] val = { lno, ang, drc, hgt };
            dgv.UpdateLine(lno - 1, val);
            lno++;
        }
        dgv.RemoveLinesFrom(idxla.Length);
    }
    else if ("SPINDLE" == typ) {
        foreach (object i in idxla)
        {
            double ang = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "ANGLE" }, ref ang);
            double drc = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "DIR" }, ref drc);
            double hgt = 0;
            obj.lobjGet(new object[] { "C", c, "LANDING", i, "HEIGHT" }, ref hgt);
            object[] val = { lno, ang, drc, hgt };
            dgv.UpdateLine(lno - 1, val);
            lno++;
        }
        dgv.RemoveLinesFrom(idxla.Length);
    }

    // The selection is restored only when m_curRow still points at an existing row. Example: with
    // m_curRow = 2 and two landings, nothing is selected.
    if (idxla.Length > m_curRow) {
        dgv.Rows[m_curRow].Selected = true;
    }
    // Headers are hidden when the course has no landings, so an empty grid shows no column titles.
    dgv.ColumnHeadersVisible = (idxla.Length > 0) ? true : false;
}

/// <summary>
/// Copies beam settings from course c to the courses chained to it by landings, first backward,
/// then forward. Every copied value comes from course c, not from the last neighbour reached.
/// </summary>
private void ath_stair_course_update(DalreLor.DtaFilePointer obj, int c)
{
    if (obj == null) {
        return;
    }
    // Sub-keys below BEAM that are copied. Other beam entries of the target courses are kept.
    ArrayList lx = new ArrayList();
    lx.Add(new object[] { "MOUNT" });
    lx.Add(new object[] { "SIDE" });
    lx.Add(new object[] { "STRING", "WIDTH" });
    lx.Add(new object[] { "STRING", "DIST" });
    lx.Add(new object[] { "STRING", "HEIGHT" });
    lx.Add(new object[] { "STRING", "IS_BOT" });

    int i = c;
    string typ = "";
    // Walks backward while C(i-1) exists and arrives at a "LANDING". The walk stops if CONS cannot
    // be read. Example: c = 5 copies to C4 and C3, then checks C2 with i = 3.
    while ((obj.@get(new object[] { "C", i - 1 }) != null) && (obj.lobjGet(new object[] { "C", i - 1, "ARRIVE", "CONS" }, ref typ) && (typ == "LANDING")))
    {
        // A target with no BEAM entry first gets a whole copy of DEFAULT/BEAM, so the sub-keys set
        // below have a parent to go into.
        if (obj.@get(new object[] { "C", i - 1, "BEAM" }) == null) {
            obj.set(new object[] { "C", i - 1, "BEAM" }, obj.@get(new object[] { "DEFAULT", "BEAM" }));
        }
        if (obj.@get(new object[] { "C", i - 2 }) != null) {
            if (obj.@get(new object[] { "C", i - 2, "BEAM" }) == null) {
                obj.set(new object[] { "C", i - 2, "BEAM" }, obj.@get(new object[] { "DEFAULT", "BEAM" }));
            }
        }
        foreach (object[] p in lx)
        {
            DataItem d = obj.@get(CplArray.Append(new object[] { "C", c, "BEAM" }, p));
            obj.set(CplArray.Append(new object[] { "C", i - 1, "BEAM" }, p), d);
            if (obj.@get(new object[] { "C", i - 2 }) != null) {
                obj.set(CplArray.Append(new object[] { "C", i - 2, "BEAM" }, p), d);
            }
        }
        // Steps by two because each hop covers the entry at i-1 and the course at i-2 behind it.
        i -= 2;
    }

    i = c;
    // Mirror of the backward walk, using DEPART/CONS and the entries at i+1 and i+2.
    while ((obj.@get(new object[] { "C", i + 1 }) != null) && (obj.lobjGet(new object[] { "C", i + 1, "DEPART", "CONS" }, ref typ) && (typ == "LANDING")))
    {
        if (obj.@get(new object[] { "C", i + 1, "BEAM" }) == null) {
            obj.set(new object[] { "C", i + 1, "BEAM" }, obj.@get(new object[] { "DEFAULT", "BEAM" }));
        }
        if (obj.@get(new object[] { "C", i + 2 }) != null) {
            if (obj.@get(new object[] { "C", i + 2, "BEAM" }) == null) {
                obj.set(new object[] { "C", i + 2, "BEAM" }, obj.@get(new object[] { "DEFAULT", "BEAM" }));
            }
        }
        foreach (object[] p in lx)
        {
            DataItem d = obj.@get(CplArray.Append(new object[] { "C", c, "BEAM" }, p));
            obj.set(CplArray.Append(new object[] { "C", i + 1, "BEAM" }, p), d);
            if (obj.@get(new object[] { "C", i + 2 }) != null) {
                obj.set(CplArray.Append(new object[] { "C", i + 2, "BEAM" }, p), d);
            }
        }
        i += 2;
    }
}

/// <summary>
/// Redraws the dialog preview: clears its display list, draws the current stair, and zooms to fit
/// the result.
/// </summary>
public void ath_stair_image()
{
    img_dp.gdx().clear();
    ath_stair_image(img_dp.gdx());
    img_dp.zoomExtents();
}

/// <summary>
/// Does nothing unless the config has a MODE and a stair entity can be chosen for edit and opened.
/// </summary>
public static void ath_stair_image(Gdx gdx)
{
    DataItem cfg = Main.cfgGet("*STAIR*");
    if (cfg == null || !cfg.isDir()) {
        return;
    }
    string mode = "";
    if (!cfg.@get("MODE", ref mode)) {
        return;
    }

    Ename eid = new Ename();
    if (!Main.editObj(ref eid, "STAIR")) {
        return;
    }
    DtaFilePointer obj = DtaFilePointer.open(DtaType.STAIR, DtaFilePointer.kRead, eid);
    if (obj == null) {
        return;
    }

    // The active course is the config's ACT if that key still exists, otherwise the lowest sorted
    // key. Keys must be boxed ints for the cast. With no courses, act stays null.
    if ((mode == "COURSE") || (mode == "PLATFORM")) {
        int? act = null;
        object[] c = new object[0];
        obj.dir("C", ref c);
        if (c.Length > 0) {
            if (!cfg.@get("ACT", ref act) || !CplArray.Contains(c, act)) {
                Array.Sort(c);
                act = (int)c[0];
            }
        }
        // The resolved ACT is written back into the config itself, so later reads of the config
        // see the chosen course.
        cfg.@set("ACT", act);
        cpl_dcl_image_stair(gdx, obj, cfg);
    }
    else if (mode == "PRESET") {
        string pres = "";
        string mode2 = "";
        string vw2 = "CS";
        cfg.@get("PRESET_MODE", ref pres);
        obj.@get(new string[] { "DEFAULT", "BEAM", "MOUNT" }, ref mode2);
        cfg.@get("CS_VIEW", ref vw2);
        DataItem parm = new DataItem();
        // Any preset outside these six forces mount "N" and view "CS", whatever was read above.
        if (!((pres == "COURSE") || (pres == "STEP") || (pres == "STRING") || (pres == "GIRDER") || (pres == "LADDER") || (pres == "RAIL"))) {
            mode2 = "N";
            vw2 = "CS";
        }
        parm.@set("MODE", mode2);
        parm.@set("VIEW", vw2);
        if (pres == "RAIL") {
            parm.@set("RAIL", 1);
        }
        cpl_dcl_image_stair_cs(gdx, obj, parm);
    }
    else if ((mode == "BEAM") || (mode == "RAILING")) {
        int? act = null;
        object[] c = new object[0];
        obj.dir("C", ref c);
        if (c.Length > 0) {
            if (!cfg.@get("ACT", ref act) || !CplArray.Contains(c, act)) {
                Array.Sort(c);
                act = (int)c[0];
            }
        }
        string mode2 = "";
        string vw2 = "CS";
        obj.@get((mode == "BEAM") ? new object[] { "C", act, "BEAM", "MOUNT" } : new object[] { "DEFAULT", "BEAM", "MOUNT" }, ref mode2);
        cfg.@get("CS_VIEW", ref vw2);
        DataItem parm = new DataItem();
        parm.@set("MODE", (vw2 == "0") ? mode : mode2);
        parm.@set("VIEW", vw2);
        parm.@set("ACT", act);
        if (vw2 == "0") {
            cpl_dcl_image_stair(gdx, obj, parm);
        }
        else {
            parm.@set("RAIL", 1);
            cpl_dcl_image_stair_cs(gdx, obj, parm);
        }
    }
    else if ((mode == "DISTORT") || (mode == "STEP")) {
        string vw2 = "CS";
        cfg.@get("CS_VIEW", ref vw2);
        DataItem parm = new DataItem();
        // Only STEP with the "CS" view gets the step drawing. All other views fall back to the
        // plan.
        if ((mode == "STEP") && (vw2 == "CS")) {
            int? act = null;
            object[] c = new object[0];
            obj.dir("C", ref c);
            if (c.Length > 0) {
                if (!cfg.@get("ACT", ref act) || !CplArray.Contains(c, act)) {
                    Array.Sort(c);
                    act = (int)c[0];
                }
            }
            parm.@set("ACT", act);
            cpl_dcl_image_stair_step(gdx, obj, parm);
        }
        else {
            // This sets VIEW in the config item itself, so "0" stays there after this call.
            cfg.@set("VIEW", "0");
            cpl_dcl_image_stair(gdx, obj, cfg);
        }
    }
    else if (mode == "OUTPUT") {
        int? act = null;
        object[] c = new object[0];
        obj.dir("C", ref c);
        if (c.Length > 0) {
            if (!cfg.@get("ACT", ref act) || !CplArray.Contains(c, act)) {
                Array.Sort(c);
                act = (int)c[0];
            }
        }
        cfg.@set("ACT", act);
        cpl_dcl_image_stair(gdx, obj, cfg);
    }
    else if (mode == "ADMIN") {
        string vw2 = "0";
        cfg.@get("VIEW", ref vw2);
        DataItem parm = new DataItem();
        parm.@set("MODE", "COURSE");
        parm.@set("VIEW", vw2);
        cpl_dcl_image_stair(gdx, obj, parm);
    }
}

/// <summary>
/// Draws the current stair into a fresh display list and wraps it. Returns null when nothing was
/// drawn, for example when the guards in ath_stair_image return early.
/// </summary>
public static GdxInterface ath_stair_image_interface()
{
    GdxInterface inf = null;
    Gdx gdx = new Gdx();
    ath_stair_image(gdx);
    if (gdx.lenGet() > 0) {
        inf = new GdxInterface();
        inf.setDisplayList(gdx.getDisplayList());
    }
    return inf;
}

/// <summary>
/// Same clear, draw and zoom sequence as ath_stair_image(), but with a caller-supplied stair and
/// parameters.
/// </summary>
public void cpl_dcl_image_stair(DtaFilePointer obj, DataItem parm)
{
    img_dp.gdx().clear();
    cpl_dcl_image_stair(img_dp.gdx(), obj, parm);
    img_dp.zoomExtents();
}

/// <summary>
/// Any VIEW other than "0", including a missing VIEW, projects the stair solid. "0" draws the plan
/// from the calculated geometry in "*STAIR_CALC*".
/// </summary>
public static void cpl_dcl_image_stair(Gdx gdx, DtaFilePointer obj, DataItem parm)
{
    if ((gdx == null) || (obj == null) || (parm == null) || !parm.isDir()) {
        return;
    }

    string vw = "";
    parm.@get("VIEW", ref vw);
    DataItem calc = Main.cfgGet("*STAIR_CALC*");
    if (vw != "0") {
        Vertex2ArrayEx vx = new Vertex2ArrayEx();
        Solid jpu = new Solid();
        cpl_stair_slx(ref jpu, obj, calc);
        calc = null;
        // The view matrix is inverted before it is used for the projection. Each projected
        // polyline is then drawn in the axis colour, and the drawing stops quietly if the
        // projection fails.
        Matrix3d mtx = GdxBasics.cpl_g_mtx_view_dir(vw);
        mtx.invert();
        Vertex2ArrayEx bv = new Vertex2ArrayEx();
        if (!jpu.project(mtx, false, ref vx, ref bv)) {
            return;
        }
        uint flg = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
        for (int i = 0; i < vx.len(); i++)
        {
            gdx.imageVl(null, flg, vx.getVertexArrayEx(i).getVl());
        }
    }
    else {
        int? act = null;
        int? segm = null;
        string mode = "";
        string mode2 = "";
        string mode3 = "";
        string mode4 = "";
        parm.@get("ACT", ref act);
        parm.@get("SEGM", ref segm);
        parm.@get("MODE", ref mode);
        parm.@get("COURSE_MODE", ref mode2);
        parm.@get("OUTPUT_MODE", ref mode3);
        parm.@get("COURSE_POPUP", ref mode4);
        int i = 1;
        // Course display is on unless OUTPUT/DISPLAY/COURSE is present and 0. Beam and railing
        // flags follow the same rule, so missing entries mean "show".
        bool c = (!obj.lobjGet(new string[] { "OUTPUT", "DISPLAY", "COURSE" }, ref i) || (i != 0)) ? true : false;
        bool b = ((obj.lobjGet(new string[] { "OUTPUT", "DISPLAY", "BEAM" }, ref i)) && (i == 0)) ? false : true;
        bool r = ((obj.lobjGet(new string[] { "OUTPUT", "DISPLAY", "RAIL" }, ref i)) && (i == 0)) ? false : true;
        VertexArray ay = null;
        VertexArray ap = null;
        // Arrow and end-point shapes are built once, only when walk lines will be drawn, and are
        // then placed per course.
        if (c) {
            ay = cpl_stair_course_arrow(obj);
            ap = cpl_stair_course_point(obj);
        }

        VertexArray vl = new VertexArray();
        Vertex2Array vl2 = new Vertex2Array();
        // Colour roles: flg1 highlights walk lines and the active course, flg2 draws axes and
        // outlines, flg3 draws risers, flg4 draws auxiliary step lines.
        uint flg1 = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
        uint flg2 = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
        uint flg3 = GdxBasics.flag_make(0, Gdx.color.COLOR_BASE);
        uint flg4 = GdxBasics.flag_make(0, Gdx.color.COLOR_AUX);
        object[] idx = new object[0];
        obj.dir("C", ref idx);
        // Courses are visited in stored key order. Each course's geometry comes from calc/C/key
        // and is moved into place by that entry's MTX.
        for (int i2 = 0; i2 < idx.Length; i2++)
        {
            DataItem c2 = calc.@get(new object[] { "C", idx[i2] });
            if ((c2 != null) && c2.isDir()) {
                Matrix3d mtx = new Matrix3d();
                c2.@get("MTX", ref mtx);
                if (c2.@get("OUTL", ref vl)) {
                    gdx.imageVl(null, flg2, vl.transformBy(mtx));
                }
                if (c2.@get(new string[] { "LEFT", "VL0" }, ref vl)) {
                    gdx.imageVl(null, flg2, vl.transformBy(mtx));
                }
                if (c2.@get(new string[] { "RIGHT", "VL0" }, ref vl)) {
                    gdx.imageVl(null, flg2, vl.transformBy(mtx));
                }
                if (b) {
                    if (c2.@get(new string[] { "LEFT", "VL_STRING" }, ref vl)) {
                        gdx.imageVl(null, flg2, vl.transformBy(mtx));
                    }
                    if (c2.@get(new string[] { "RIGHT", "VL_STRING" }, ref vl)) {
                        gdx.imageVl(null, flg2, vl.transformBy(mtx));
                    }
                }
                // Step keys stay empty when there is no STEP directory. The DISTORT loop further
                // down relies on this, so it never indexes a missing sv.
                object[] ik = new object[0];
                DataItem sv = c2.@get("STEP");
                if ((sv != null) && sv.isDir()) {
                    sv.getKeyList(ref ik);
                }
                for (int i3 = 0; i3 < ik.Length; i3++)
                {
                    DataItem iv = sv.@get(ik[i3]);
                    if ((iv != null) && iv.isDir()) {
                        if (iv.@get("INVIS", ref vl)) {
                            gdx.imageVl(null, flg4, vl.transformBy(mtx));
                        }
                        if (iv.@get("VL", ref vl)) {
                            gdx.imageVl(null, flg4, vl.transformBy(mtx));
                        }
                        if (iv.@get("RISER", ref vl)) {
                            gdx.imageVl(null, flg3, vl.transformBy(mtx));
                        }
                        if (iv.@get("VIS", ref vl)) {
                            gdx.imageVl(null, flg2, vl.transformBy(mtx));
                        }
                    }
                }
                if (c) {
                    // Each walk polyline gets a highlighted line, an arrow from
                    // cpl_stair_arrow_mtx, and the point shape at the walk's first vertex. END/MTX
                    // gives the orientation, with its translation replaced by that vertex.
                    if (c2.@get("WALK", ref vl2)) {
                        for (int i4 = 0; i4 < vl2.len(); i4++)
                        {
                            VertexArray vl3 = vl2.getVertexArray(i4).transformBy(mtx);
                            gdx.imageVl(null, flg1, vl3);
                            Matrix3d kj = cpl_stair_arrow_mtx(vl3);
                            gdx.imageReg(null, flg1 | 1u, new Vertex2Array(ay).transformBy(kj));
                            Matrix3d tm = new Matrix3d();
                            c2.@get(new string[] { "END", "MTX" }, ref tm);
                            tm.setTranslation(vl3.getVertex(0).p1.asVector());
                            gdx.imageReg(null, flg1 | 1u, new Vertex2Array(ap).transformBy(tm));
                        }
                    }
                    else {
                        // Without walk lines, the point shape goes at END/POINT. That point is
                        // moved by the course matrix before it becomes the translation.
                        Point3d p1 = new Point3d();
                        if (c2.@get(new string[] { "END", "POINT" }, ref p1)) {
                            Matrix3d tm = new Matrix3d();
                            c2.@get(new string[] { "END", "MTX" }, ref tm);
                            tm.setTranslation(p1.transformBy(mtx).asVector());
                            gdx.imageReg(null, flg1 | 1u, new Vertex2Array(ap).transformBy(tm));
                        }
                    }
                }
                // Highlighting applies only to an int course key equal to ACT, so with a null ACT
                // nothing is highlighted.
                if (act.HasValue && (idx[i2].GetType() == typeof(int)) && ((int)idx[i2] == act.Value)) {
                    if (mode == "COURSE") {
                        if (mode2 == "PLATFORM") {
                            if (c2.@get("OUTL", ref vl)) {
                                gdx.imageVl(null, flg1, vl.transformBy(mtx));
                            }
                        }
                        else if ((mode2 == "COURSE") && segm.HasValue && (mode4 == "SEGM")) {
                            if (c2.@get(new object[] { "SEGM", segm.Value, "LOCAL", "OUTL" }, ref vl)) {
                                gdx.imageVl(null, flg1, vl.transformBy(mtx));
                            }
                        }
                        else if ((mode2 == "COURSE") || (mode2 == "SPIRAL") || (mode2 == "SPINDLE")) {
                            DataItem niu = c2.@get("SEGM");
                            if (niu != null && niu.isDir()) {
                                object[] segmax = new object[0];
                                niu.getKeyList(ref segmax);
                                foreach (object t in segmax)
                                {
                                    if (niu.@get(new object[] { t, "LOCAL", "OUTL" }, ref vl)) {
                                        gdx.imageVl(null, flg1, vl.transformBy(mtx));
                                    }
                                }
                            }
                        }
                    }
                    else if ((mode == "STEP") || (mode == "DISTORT") || ((mode == "OUTPUT") && ((mode3 == "STEPDIA") || (mode3 == "BEAMS")))) {
                        DataItem p = c2.@get("SEGM");
                        if (p != null && p.isDir()) {
                            object[] segmax = new object[0];
                            p.getKeyList(ref segmax);
                            foreach (object t in segmax)
                            {
                                if (p.@get(new object[] { t, "LOCAL", "OUTL" }, ref vl)) {
                                    gdx.imageVl(null, flg1, vl.transformBy(mtx));
                                }
                            }
                        }
                        if (c2.@get("OUTL", ref vl)) {
                            gdx.imageVl(null, flg1, vl.transformBy(mtx));
                        }
                        // Steps marked IS_DISTORT get their VL filled as a region in the auxiliary
                        // colour, on top of the outlines.
                        if (mode == "DISTORT") {
                            bool bu = false;
                            for (int i5 = 0; i5 < ik.Length; i5++)
                            {
                                if (sv.@get(new object[] { ik[i5], "IS_DISTORT" }, ref bu)) {
                                    if (bu) {
                                        if (sv.@get(new object[] { ik[i5], "VL" }, ref vl)) {
                                            gdx.imageReg(null, flg4 | 1u, new Vertex2Array(vl.transformBy(mtx)));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if ((mode == "BEAM") || (mode == "RAILING")) {
                        string mnt = "";
                        // Platform-type courses show their outline. All other types show their
                        // segment outlines.
                        if (obj.lobjGet(new object[] { "C", idx[i2], "TYPE" }, ref mnt) && (mnt == "PLATFORM")) {
                            if (c2.@get("OUTL", ref vl)) {
                                gdx.imageVl(null, flg1, vl.transformBy(mtx));
                            }
                        }
                        else {
                            DataItem niu = c2.@get("SEGM");
                            if (niu != null && niu.isDir()) {
                                object[] segmax = new object[0];
                                niu.getKeyList(ref segmax);
                                foreach (object t in segmax)
                                {
                                    if (niu.@get(new object[] { t, "LOCAL", "OUTL" }, ref vl)) {
                                        gdx.imageVl(null, flg1, vl.transformBy(mtx));
                                    }
                                }
                            }
                        }
                    }
                }
                // For each railing side, the axis polylines are drawn highlighted with the extra
                // od values, and the VLL polylines in the auxiliary colour.
                if (r && (c2.@get("RAILING") != null)) {
                    double[] od = { 10, -4 };
                    string[] hs = { "LEFT", "RIGHT" };
                    foreach (string s in hs)
                    {
                        if (c2.@get(new string[] { "RAILING", s, "AXIS" }, ref vl2)) {
                            vl2.transformBy(mtx);
                            for (int i4 = 0; i4 < vl2.len(); i4++)
                            {
                                gdx.imageVl(null, flg1, vl2.getVertexArray(i4), null, null, od);
                            }
                        }
                        if (c2.@get(new string[] { "RAILING", s, "VLL" }, ref vl2)) {
                            vl2.transformBy(mtx);
                            for (int i4 = 0; i4 < vl2.len(); i4++)
                            {
                                gdx.imageVl(null, flg4, vl2.getVertexArray(i4));
                            }
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// Like ath_stair_image_interface, but for a given stair and parameters. Returns null for an empty
/// drawing.
/// </summary>
public static GdxInterface cpl_dcl_image_stair_interface(DtaFilePointer obj, DataItem parm)
{
    GdxInterface inf = null;
    Gdx gdx = new Gdx();
    cpl_dcl_image_stair(gdx, obj, parm);
    if (gdx.lenGet() > 0) {
        inf = new GdxInterface();
        inf.setDisplayList(gdx.getDisplayList());
    }
    return inf;
}

/// <summary>
/// Builds a closed triangle scaled by DEFAULT/STEP/A, with its tip at the origin. Example: A = 280
/// gives base corners (-140,-70) and (140,-70). If A is missing, s = 0 and the triangle collapses
/// to a point.
/// </summary>
public static VertexArray cpl_stair_course_arrow(DtaFilePointer obj)
{
    if (obj == null) {
        return null;
    }
    double s = 0;
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref s);
    VertexArray va = new VertexArray(new Vertex(Point3d.kOrigin, new Point3d(-.5 * s, -.25 * s)));
    va.append(new Point3d(.5 * s, -.25 * s));
    va.append(Point3d.kOrigin);
    return va;
}

/// <summary>
/// The outline size is 0.15 × DEFAULT/STEP/A and is passed negated. Example: A = 280 passes -42.
/// </summary>
public static VertexArray cpl_stair_course_point(DtaFilePointer obj)
{
    if (obj == null) {
        return null;
    }
    double s = 0;
    obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref s);
    double dd = .15 * s;
    return Main.gOutline(22, new double[] { -dd });
}

/// <summary>
/// The null cast picks the two-argument overload, which is called with no extra matrix.
/// </summary>
public static Matrix3d cpl_stair_arrow_mtx(VertexArray way)
{
    return cpl_stair_arrow_mtx(way, (Matrix3d)null);
}

}

}
