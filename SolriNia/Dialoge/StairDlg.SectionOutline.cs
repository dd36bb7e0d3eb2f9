/*
 * Builds the side-view outline of one stair section, either a flight or a landing, and returns it
 * as a DataItem keyed STEPS, the beam, DEPART, ARRIVE, TRAV and PLATFORM. For a flight it reads
 * step and beam settings from the DEFAULT branch or from section C[c], lets the neighbouring
 * sections c-1 and c+1 override the floor and wall connections, and draws the steps with
 * cpl_stair_calc_steps. It then fits the beam between the join profiles from StairStyleEditDlg.
 * For a landing it reuses the outline of the adjacent flights, shifted or mirrored about the
 * landing's middle. The geometry helpers on Main and StairStyleEditDlg are called in a fixed
 * order, because the join calculations take no arguments of their own.
 */
using System;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge;

public partial class StairDlg : CplForm
{
    /// <summary>
    /// Berechnet die Geometrie eines Treppenlaufs bzw. eines Podests und liefert sie als Datenstruktur.
    /// </summary>
    /// <param name="obj">Objekt (Zweig)</param>
    /// <param name="c">Laufvariable</param>
    /// <returns>Ergebnis des Methodenaufrufs (Datenstruktur)</returns>
    /// <list type="bullet">
    /// <item><c>STEPS</c> - Stufen</item>
    /// <item><c>BEAM</c> bzw. Name der Wange - Träger</item>
    /// <item><c>DEPART</c> - Antritt</item>
    /// <item><c>ARRIVE</c> - Austritt</item>
    /// <item><c>TRAV</c> - Anschlüsse</item>
    /// <item><c>PLATFORM</c> - Podest</item>
    /// </list>
    public static DataItem cpl_stair_cs_vll(DtaFilePointer obj, int? c)
    {
        // A missing branch yields an empty DataItem with none of the result keys, so callers must
        // cope with absent entries.
        if (obj == null) return new DataItem();
        // An index with no C[c] entry falls back to the DEFAULT settings, as if no section had
        // been given.
        if (c is not null && obj.get(new object[] { "C", c }) is null) c = null;
        // _TYPE is read only when c is set, so the PLATFORM branch below is reached only with a
        // valid section index.
        string _TYPE = "FLIGHT";
        // A stored TYPE other than "PLATFORM" is reset to "FLIGHT", so only these two branches can
        // run.
        if (c is not null && obj.get(new object[] { "C", c, "TYPE" }, ref _TYPE) && _TYPE != "PLATFORM") _TYPE = "FLIGHT";
        DataItem BEAM = new DataItem();
        DataItem DEPART = new DataItem();
        DataItem ARRIVE = new DataItem();
        // BEAMS collects the separate girder outlines and is used only for a GIRDER flight. BEAM
        // holds named outlines for the other mounts and for landings.
        Vertex2Array BEAMS = new Vertex2Array();
        Vertex2Array STEPS = new Vertex2Array();
        Vertex2Array TRAV = new Vertex2Array();
        Vertex2Array PLATFORM = new Vertex2Array();
        // MOUNT selects the beam construction (STRING, LADDER or GIRDER) and also becomes the
        // result key for BEAM unless it is GIRDER.
        string MOUNT = "";
        if (_TYPE == "FLIGHT")
        {
            double A = 0.0;
            double A_THICK = 0.0;
            double A_FIX = 0.0;
            double U = 0.0;
            double S_THICK = 0.0;
            bool S_INTER = false;
            bool IS_A_FIX = false;
            // The step dimensions are always taken from the DEFAULT branch, even when a section
            // index is given. Only S, LAST_STEP, START, END, beam offsets and MOUNT come from the
            // section.
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref A);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_THICK" }, ref A_THICK);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_FIX" }, ref A_FIX);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "U" }, ref U);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_THICK" }, ref S_THICK);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref S_INTER);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "IS_A_FIX" }, ref IS_A_FIX);
            double FLOOR = 0.0;
            string FLOOR_CONS = "";
            obj.lobjGet(new string[] { "DEFAULT", "FLOOR", "CONS" }, ref FLOOR_CONS);
            obj.lobjGet(new string[] { "DEFAULT", "FLOOR", "FLOOR" }, ref FLOOR);
            double WALL_THICK = 0.0;
            double WALL = 0.0;
            string WALL_CONS = "";
            obj.lobjGet(new string[] { "DEFAULT", "PLATFORM", "THICK" }, ref WALL_THICK);
            obj.lobjGet(new string[] { "DEFAULT", "PLATFORM", "CONS" }, ref WALL_CONS);
            obj.lobjGet(new string[] { "DEFAULT", "PLATFORM", "WALL" }, ref WALL);
            double S = 0.0;
            double BOT = 0.0;
            double HEIGHT = 0.0;
            double G_HEIGHT = 0.0;
            double G_TOP = 0.0;
            double BOX_WIDTH = 0.0;
            string LEAD = "";
            bool IN_STEP_LAST = false;
            bool IN_S_EQUAL_A = false;
            bool OUT_S_EQUAL_A = false;
            // The defaults nest step values under STEP, while a section stores them flat, and
            // START/STEP is swapped against STEP/START. This is why each PARM.get below picks its
            // path by c.
            DataItem PARM = obj.get((c is null) ? new object[] { "DEFAULT" } : new object[] { "C", c });
            if (PARM != null && PARM.isDir())
            {
                PARM.get((c is null) ? new string[] { "STEP", "S" } : new string[] { "S" }, ref S);
                PARM.get((c is null) ? new string[] { "STEP", "LAST_STEP" } : new string[] { "LAST_STEP" }, ref IN_STEP_LAST);
                PARM.get(new string[] { "BEAM", "GIRDER", "BOT" }, ref BOT);
                PARM.get(new string[] { "BEAM", "GIRDER", "HEIGHT" }, ref HEIGHT);
                obj.lobjGet(new string[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref LEAD);
                PARM.get(new string[] { "BEAM", "STRING", "BOT" }, ref G_HEIGHT);
                PARM.get(new string[] { "BEAM", "STRING", "TOP" }, ref G_TOP);
                obj.lobjGet(new string[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref BOX_WIDTH);
                string IN_START = "";
                string IN_END = "";
                // IN_S_EQUAL_A and OUT_S_EQUAL_A are true only when the key exists and equals "A".
                // A missing key leaves both false.
                IN_S_EQUAL_A = PARM.get((c is null) ? new string[] { "STEP", "START" } : new string[] { "START", "STEP" }, ref IN_START) && IN_START == "A";
                OUT_S_EQUAL_A = PARM.get((c is null) ? new string[] { "STEP", "END" } : new string[] { "END", "STEP" }, ref IN_END) && IN_END == "A";
                PARM.get(new string[] { "BEAM", "MOUNT" }, ref MOUNT);
            }
            if (c is not null)
            {
                // The previous section decides the floor connection, and the next section decides
                // the wall thickness and wall connection. These override the DEFAULT values read
                // above.
                if (obj.get(new object[] { "C", c - 1 }) != null) obj.lobjGet(new object[] { "C", c - 1, "CONS" }, ref FLOOR_CONS);
                if (obj.get(new object[] { "C", c + 1 }) != null)
                {
                    obj.lobjGet(new object[] { "C", c + 1, "THICK" }, ref WALL_THICK);
                    obj.lobjGet(new object[] { "C", c + 1, "CONS" }, ref WALL_CONS);
                }
            }
            // Example: with a start of "A", a FLOOR connection, FLOOR = 0.02 and A_THICK = 0.04,
            // the condition 0.02 < 0.04 makes IS_BOOST true.
            bool IS_BOOST = IN_S_EQUAL_A && FLOOR_CONS == "FLOOR" && (FLOOR < A_THICK);
            // The overhang term is A_FIX - A with a fixed A, else U. Example: WALL 0.05, U 0.03,
            // S_THICK 0.04 gives 0.02 < 0.04, so IS_LAST_BOOST is true when the end is not "A".
            bool IS_LAST_BOOST = !OUT_S_EQUAL_A && WALL_CONS == "WALL" && (WALL - (IS_A_FIX ? A_FIX - A : U) < S_THICK);
            // The returned point D4 is used only to shift the DEPART landing outline. The 5
            // matches the five-step loop in the girder branch and N - 1 below.
            Point3d D4 = cpl_stair_calc_steps(ref STEPS, obj.get(new string[] { "DEFAULT", "STEP" }), FLOOR_CONS, WALL_THICK, WALL_CONS, S, IN_S_EQUAL_A, OUT_S_EQUAL_A, 5, IS_BOOST, IS_LAST_BOOST);
            // With c null, c + 1 and c - 1 are null as nullable ints, so the landing helpers
            // receive no neighbour index.
            PLATFORM.append(StairStyleEditDlg.cpl_stair_landing_cs_vll(obj, c + 1, "DEPART").move(D4.asVector()));
            PLATFORM.append(StairStyleEditDlg.cpl_stair_landing_cs_vll(obj, c - 1, "ARRIVE"));
            // D is the angle from the origin to (A, S). It serves as the flight direction for
            // every Main.polar offset and parallel line below.
            double D = Main.angle(Point3d.kOrigin, new Point3d(A, S));
            int N = 6;
            // NA counts treads: 5, plus one for each end that starts or ends with "A". With both
            // set, NA is 7.
            int NA = N - 1 + (IN_S_EQUAL_A ? 1 : 0) + (OUT_S_EQUAL_A ? 1 : 0);
            // D7 moves geometry from the flight foot to its head. Example: A 0.25, S 0.18, NA 6,
            // no fixed A gives (1.5, 1.08). With a fixed A and an "A" end, A_FIX - A is added to
            // x.
            Vector3d D7 = new Vector3d((NA * A) + ((IS_A_FIX && OUT_S_EQUAL_A != false) ? A_FIX - A : 0.0), N * S);
            // cpl_stair_calc_beam_join takes no arguments, so each init call for DEPART or ARRIVE
            // must come directly before its join call. Reordering them would pair a join with the
            // wrong side.
            cpl_stair_style_edit_init(obj, c, "DEPART");
            DataItem DEPART2 = StairStyleEditDlg.cpl_stair_calc_beam_join();
            cpl_stair_style_edit_init(obj, c, "ARRIVE");
            DataItem ARRIVE2 = StairStyleEditDlg.cpl_stair_calc_beam_join();
            // If either join result is null, no beam, DEPART or ARRIVE outline is built, and only
            // steps and platform are returned.
            if (DEPART2 != null && ARRIVE2 != null)
            {
                VertexArray VA = new VertexArray();
                VertexArray VA2 = new VertexArray();
                // The join profiles are drawn at the local origin. VA stays at the flight foot,
                // while VA2 is moved by D7 to the flight head.
                DEPART2.get(new string[] { "FLIGHT", MOUNT }, ref VA);
                ARRIVE2.get(new string[] { "FLIGHT", MOUNT }, ref VA2);
                VA2.move(D7);
                VertexArray VA3 = new VertexArray();
                // VA3 is reused for all four reads. Only the arrival pieces are shifted by D7.
                if (DEPART2.get(new string[] { "LANDING", "TOP" }, ref VA3)) DEPART.set("TOP", VA3);
                if (DEPART2.get(new string[] { "LANDING", "BOT" }, ref VA3)) DEPART.set("BOT", VA3);
                if (ARRIVE2.get(new string[] { "LANDING", "TOP" }, ref VA3)) ARRIVE.set("TOP", VA3.move(D7));
                if (ARRIVE2.get(new string[] { "LANDING", "BOT" }, ref VA3)) ARRIVE.set("BOT", VA3.move(D7));
                // P is the lower reference point at depth -A_THICK. S_THICK is added unless
                // IS_A_FIX and S_INTER both hold. Example: A 0.25, U 0.03, S_THICK 0.04, no fixed
                // A gives x 0.32 with a start of "A", else 0.07.
                Point3d P = IN_S_EQUAL_A ? new Point3d((IS_A_FIX ? A_FIX : A + U) + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), -A_THICK) : new Point3d((IS_A_FIX ? A_FIX - A : U) + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), -A_THICK);
                // P2 is the first nosing point, at height S and shifted by one tread A when the
                // flight starts with "A".
                Point3d P2 = new Point3d(IN_S_EQUAL_A ? A : 0.0, S);
                if (MOUNT == "STRING")
                {
                    BEAM.set("DEPART", VA);
                    BEAM.set("ARRIVE", VA2);
                    double BEAM_HEIGHT = 0.0;
                    bool IS_BOT = false;
                    obj.lobjGet(new string[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, ref BEAM_HEIGHT);
                    obj.lobjGet(new string[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, ref IS_BOT);
                    // The upper stringer edge runs along D, offset by G_TOP on the D + 90° side of
                    // P2. The lower edge is offset on the D - 90° side, from P by G_HEIGHT when
                    // IS_BOT is set, else from P2 by BEAM_HEIGHT.
                    Point3d P3 = Main.polar(P2, D + (Math.PI / 2.0), G_TOP);
                    Point3d P4 = Main.polar(IS_BOT ? P : P2, D - (Math.PI / 2.0), IS_BOT ? G_HEIGHT : BEAM_HEIGHT);
                    Point3d P5 = new Point3d();
                    Point3d P6 = new Point3d();
                    // Each edge line, built as two points one unit apart along D, is cut against
                    // segment 0 of the depart and arrive join profiles. The results become the TOP
                    // line from P5 to P6.
                    Main.inters(P3, Main.polar(P3, D, 1.0), VA.getVertex(0).p1, VA.getVertex(0).p2, false, ref P5);
                    Main.inters(P3, Main.polar(P3, D, 1.0), VA2.getVertex(0).p1, VA2.getVertex(0).p2, false, ref P6);
                    BEAM.set("TOP", new VertexArray(new Vertex(P5, P6)));
                    Point3d P7 = new Point3d();
                    Point3d P8 = new Point3d();
                    // The bottom edge is cut against the profile segments at index -1 instead of
                    // 0, giving the BOT line from P7 to P8.
                    Main.inters(P4, Main.polar(P4, D, 1.0), VA.getVertex(-1).p1, VA.getVertex(-1).p2, false, ref P7);
                    Main.inters(P4, Main.polar(P4, D, 1.0), VA2.getVertex(-1).p1, VA2.getVertex(-1).p2, false, ref P8);
                    BEAM.set("BOT", new VertexArray(new Vertex(P7, P8)));
                }
                else if (MOUNT == "LADDER")
                {
                    BEAM.set("DEPART", VA);
                    BEAM.set("ARRIVE", VA2);
                    double OFF = 0.0;
                    // The ladder offset comes from the section when c is set, otherwise from the
                    // defaults.
                    obj.lobjGet((c is null || _TYPE == "PLATFORM") ? new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" } : new object[] { "C", c, "BEAM", "LADDER", "OFF" }, ref OFF);
                    // The ladder axis is the midpoint of P and P2, moved by OFF across the slope.
                    // Its two edges lie half of BOX_WIDTH either side of it.
                    Point3d P9 = new Vertex(P, P2).mid();
                    P9 = Main.polar(P9, D + (Math.PI / 2.0), OFF);
                    Point3d P10 = Main.polar(P9, D + (Math.PI / 2.0), 0.5 * BOX_WIDTH);
                    Point3d P11 = Main.polar(P9, D + (Math.PI / 2.0), -0.5 * BOX_WIDTH);
                    Point3d P12 = new Point3d();
                    Point3d P13 = new Point3d();
                    // Both ladder edges are trimmed against the join profiles the same way as the
                    // stringer: the upper edge against segment 0 and the lower edge against
                    // segment -1.
                    Main.inters(P10, Main.polar(P10, D, 1.0), VA.getVertex(0).p1, VA.getVertex(0).p2, false, ref P12);
                    Main.inters(P10, Main.polar(P10, D, 1.0), VA2.getVertex(0).p1, VA2.getVertex(0).p2, false, ref P13);
                    BEAM.set("TOP", new VertexArray(new Vertex(P12, P13)));
                    Point3d P14 = new Point3d();
                    Point3d P15 = new Point3d();
                    Main.inters(P11, Main.polar(P11, D, 1.0), VA.getVertex(-1).p1, VA.getVertex(-1).p2, false, ref P14);
                    Main.inters(P11, Main.polar(P11, D, 1.0), VA2.getVertex(-1).p1, VA2.getVertex(-1).p2, false, ref P15);
                    BEAM.set("BOT", new VertexArray(new Vertex(P14, P15)));
                }
                else if (MOUNT == "GIRDER")
                {
                    // OVER is the horizontal overhang at the flight foot: A_FIX - A with a fixed
                    // A, else U.
                    double OVER = IS_A_FIX ? A_FIX - A : U;
                    Point3d P16 = null;
                    Point3d P17 = null;
                    Point3d P18 = null;
                    Point3d P19 = null;
                    // PLIST traces the upper stepped girder edge. PLIST2 traces the lower stepped
                    // edge, HEIGHT below and HEIGHT further along.
                    Point3dArray PLIST = new Point3dArray();
                    Point3dArray PLIST2 = new Point3dArray();
                    // A start of "A" begins both edges at x 0 with a first tread run. Otherwise
                    // both begin at the overhang point P16.
                    if (IN_S_EQUAL_A)
                    {
                        P16 = new Point3d(0.0, -A_THICK);
                        P17 = P16.move(new Vector3d((IS_A_FIX ? A_FIX : A + U) + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), 0.0));
                        P18 = P16.move(new Vector3d(0.0, -HEIGHT));
                        P19 = P18.move(new Vector3d(((IS_A_FIX ? A_FIX : A + U) + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK)) + HEIGHT, 0.0));
                        PLIST.append(P17);
                        PLIST2.append(P18);
                    }
                    else
                    {
                        P16 = new Point3d(OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), -A_THICK);
                        P19 = P16.move(new Vector3d(HEIGHT, -HEIGHT));
                    }
                    // P16 is inserted at index 0 so that it precedes P17 in the start-with-"A"
                    // case.
                    PLIST.insertAt(0, P16);
                    PLIST2.append(P19);
                    Vector3d DX = new Vector3d(A, 0.0);
                    Vector3d DY = new Vector3d(0.0, S);
                    // Each pass adds a riser (up S) then a tread (along A) to both edges. Example:
                    // from (0.07, -0.04) with A 0.25 and S 0.18, the pass adds (0.07, 0.14) and
                    // (0.32, 0.14).
                    for (int i = 0; i < 5; i++)
                    {
                        P16 = PLIST.getPt(-1).move(DY);
                        P17 = P16.move(DX);
                        P18 = PLIST2.getPt(-1).move(DY);
                        P19 = P18.move(DX);
                        PLIST.append(P16);
                        PLIST.append(P17);
                        PLIST2.append(P18);
                        PLIST2.append(P19);
                    }
                    // An "A" end adds a final riser and a tread that stops at x = NA·A. Otherwise
                    // both edges rise vertically to the flight height N·S.
                    if (OUT_S_EQUAL_A)
                    {
                        P16 = PLIST.getPt(-1).move(DY);
                        P17 = new Point3d(NA * A, P16.y);
                        P18 = PLIST2.getPt(-1).move(DY);
                        P19 = new Point3d(NA * A, P18.y);
                        PLIST.append(P16);
                        PLIST.append(P17);
                        PLIST2.append(P18);
                        PLIST2.append(P19);
                    }
                    else
                    {
                        P16 = new Point3d(PLIST.getPt(-1).x, N * S);
                        P19 = new Point3d(PLIST2.getPt(-1).x, N * S);
                        PLIST.append(P16);
                        PLIST2.append(P19);
                    }
                    if (LEAD == "STEP")
                    {
                        // With LEAD "STEP", FLOOR and WALL are re-read through get_val from the
                        // girder's own DEPART/ARRIVE parameters, and the thresholds grow by the
                        // girder HEIGHT.
                        FLOOR = StairStyleEditDlg.get_val(obj.get(new string[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }), obj.get(new string[] { "DEFAULT", "FLOOR" }), "FLOOR");
                        WALL = StairStyleEditDlg.get_val(obj.get(new string[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }), obj.get(new string[] { "DEFAULT", "PLATFORM" }), "WALL");
                        bool IS_BOOST2 = IN_S_EQUAL_A && FLOOR_CONS == "FLOOR" && (FLOOR < (A_THICK + HEIGHT));
                        bool IS_LAST_BOOST2 = !OUT_S_EQUAL_A && WALL_CONS == "WALL" && (WALL - (IS_A_FIX ? A_FIX - A : U) < (S_THICK + HEIGHT));
                        // At a low floor, the first point of each edge is dropped, and the new
                        // first point is lowered to the start height of the first step outline.
                        if (IS_BOOST2)
                        {
                            PLIST.removeAt(0);
                            PLIST2.removeAt(0);
                            PLIST.setPtAt(0, new Point3d(PLIST.getPt(0).x, STEPS.getVertexArray(0).getVertex(0).p1.y));
                            PLIST2.setPtAt(0, new Point3d(PLIST2.getPt(0).x, STEPS.getVertexArray(0).getVertex(0).p1.y));
                        }
                        // At a short wall, the last point is dropped, and the new last point is
                        // moved to the end x of the last step outline.
                        if (IS_LAST_BOOST2)
                        {
                            PLIST.setLogicalLength(PLIST.len() - 1);
                            PLIST2.setLogicalLength(PLIST2.len() - 1);
                            PLIST.setPtAt(-1, new Point3d(STEPS.getVertexArray(-1).getVertex(0).p2.x, PLIST.getPt(-1).y));
                            PLIST2.setPtAt(-1, new Point3d(STEPS.getVertexArray(-1).getVertex(0).p2.x, PLIST2.getPt(-1).y));
                        }
                    }
                    VertexArray VA4 = new VertexArray();
                    VertexArray VA5 = new VertexArray();
                    VA4.fromPoints(PLIST);
                    VA5.fromPoints(PLIST2);
                    // VA7 is the straight line along the step nosings from P16 with slope S/A. VA6
                    // is the same line offset by BOT on the lower side. Both are trimmed to x 0
                    // and to x = NA·A + OVER (+ S_THICK).
                    P16 = new Point3d(OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK) + (IN_S_EQUAL_A ? A : 0.0), -A_THICK);
                    P17 = P16.move(new Vector3d(A, S));
                    Point3d P20 = Main.polar(P16, D - (Math.PI / 2.0), BOT);
                    Point3d P21 = Main.polar(P17, D - (Math.PI / 2.0), BOT);
                    Point3d P22 = new Point3d();
                    Point3d P23 = new Point3d();
                    Main.inters(P20, P21, Point3d.kOrigin, Vector3d.kYAxis.asPoint(), false, ref P22);
                    Main.inters(P20, P21, new Point3d(NA * A + OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), 0.0), new Point3d(NA * A + OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), 0.0).move(Vector3d.kYAxis), false, ref P23);
                    VertexArray VA6 = new VertexArray(new Vertex(P22, P23));
                    Main.inters(P16, P17, Point3d.kOrigin, Vector3d.kYAxis.asPoint(), false, ref P22);
                    Main.inters(P16, P17, new Point3d(NA * A + OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), 0.0), new Point3d(NA * A + OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), 0.0).move(Vector3d.kYAxis), false, ref P23);
                    VertexArray VA7 = new VertexArray(new Vertex(P22, P23));
                    VertexArray VA8 = new VertexArray();
                    // The depart join profile closes the girder at the foot. P24 joins it to the
                    // lower edge (stepped for LEAD "STEP", straight otherwise), and P25 joins it
                    // to the upper edge. gVxIntNear is given the origin as its reference point.
                    if (DEPART2.get(new string[] { "FLIGHT", "GIRDER" }, ref VA8))
                    {
                        Point3d P24 = new Point3d();
                        Point3d P25 = new Point3d();
                        if (LEAD == "STEP")
                        {
                            P24 = Main.gVxIntNear(VA5.getVertex(0), VA8.getVertex(-1), Point3d.kOrigin);
                            VA5.setStartPoint(P24);
                        }
                        else
                        {
                            P24 = Main.gVxIntNear(VA6.getVertex(0), VA8.getVertex(-1), Point3d.kOrigin);
                            VA6.setStartPoint(P24);
                        }
                        if (LEAD == "TRAV")
                        {
                            P25 = Main.gVxIntNear(VA7.getVertex(0), VA8.getVertex(0), Point3d.kOrigin);
                            VA7.setStartPoint(P25);
                        }
                        else
                        {
                            if (LEAD == "LIN" && IN_S_EQUAL_A && FLOOR_CONS == "FLOOR")
                            {
                                // With LEAD "LIN" on a floor start of "A", the first segment of
                                // the stepped upper edge is removed before the join, so the join
                                // meets the next segment.
                                VA4.remove(0);
                            }
                            P25 = Main.gVxIntNear(VA4.getVertex(0), VA8.getVertex(0), Point3d.kOrigin);
                            VA4.setStartPoint(P25);
                        }
                        // The join profile is trimmed to run from the upper join point to the
                        // lower one and is stored as its own girder outline.
                        VA8.setStartPoint(P25);
                        VA8.setEndPoint(P24);
                        BEAMS.append(VA8);
                    }
                    if (ARRIVE2.get(new string[] { "FLIGHT", "GIRDER" }, ref VA8))
                    {
                        Point3d P26 = new Point3d();
                        Point3d P27 = new Point3d();
                        // VA8 now holds the arrival profile and is moved by D7 to the flight head
                        // before the ends are joined, like VA2 above.
                        VA8.move(D7);
                        if (LEAD == "STEP")
                        {
                            P26 = Main.gVxIntNear(VA5.getVertex(-1), VA8.getVertex(-1), Point3d.kOrigin);
                            VA5.setEndPoint(P26);
                        }
                        else
                        {
                            P26 = Main.gVxIntNear(VA6.getVertex(-1), VA8.getVertex(-1), Point3d.kOrigin);
                            VA6.setEndPoint(P26);
                        }
                        if (LEAD == "TRAV")
                        {
                            P27 = Main.gVxIntNear(VA7.getVertex(-1), VA8.getVertex(0), Point3d.kOrigin);
                            VA7.setEndPoint(P27);
                        }
                        else
                        {
                            if (!OUT_S_EQUAL_A && LEAD == "LIN" && WALL_CONS == "WALL")
                            {
                                // For LEAD "LIN" ending at a wall, the last upper edge point is
                                // first set to the x of the arrival profile's first vertex,
                                // keeping its height.
                                VA4.setEndPoint(new Point3d(VA8.getVertex(0).p1.x, VA4.getVertex(-1).p1.y));
                            }
                            P27 = Main.gVxIntNear(VA4.getVertex(-1), VA8.getVertex(0), Point3d.kOrigin);
                            VA4.setEndPoint(P27);
                        }
                        VA8.setStartPoint(P27);
                        VA8.setEndPoint(P26);
                        BEAMS.append(VA8);
                    }
                    // Each TRAV piece is a closed triangle: a nosing point, the point one tread
                    // and riser further on, and the point straight above the first. There is one
                    // piece per tread, plus one more at a LANDING wall without an "A" end.
                    if (LEAD == "TRAV")
                    {
                        P16 = new Point3d(OVER + ((IS_A_FIX && S_INTER != false) ? 0.0 : S_THICK), -A_THICK - (IN_S_EQUAL_A ? S : 0.0));
                        for (int i4 = 0; i4 < NA + ((WALL_CONS == "LANDING" && !OUT_S_EQUAL_A) ? 1 : 0); i4++)
                        {
                            P17 = P16.move(new Vector3d(A, S));
                            P18 = P16.move(DY);
                            // The first triangle of a start with "A" is clipped to x 0. It is left
                            // out entirely when the flight stands on a FLOOR.
                            if (i4 == 0 && IN_S_EQUAL_A)
                            {
                                P18 = new Point3d(0.0, P17.y);
                                Main.inters(Point3d.kOrigin, Vector3d.kYAxis.asPoint(), P16, P17, false, ref P16);
                            }
                            VertexArray VA10 = new VertexArray(new Vertex(P16, P17));
                            VA10.append(P18);
                            VA10.append(P16);
                            if (i4 != 0 || !IN_S_EQUAL_A || FLOOR_CONS != "FLOOR") TRAV.append(VA10);
                            P16 = new Point3d(P17);
                        }
                        // At a PLATFORM wall, a last triangle closes the gap up to the end of the
                        // first segment of the trimmed nosing line VA7.
                        if (WALL_CONS == "PLATFORM" && !OUT_S_EQUAL_A)
                        {
                            P17 = new Point3d(VA7.getVertex(0).p2);
                            P18 = new Point3d(P16.x, P17.y);
                            VertexArray VA11 = new VertexArray(new Vertex(P16, P17));
                            VA11.append(P18);
                            VA11.append(P16);
                            TRAV.append(VA11);
                        }
                    }
                    // The upper edge and lower edge stored depend on LEAD: stepped and straight
                    // for LIN, both stepped for STEP, and both straight for TRAV. Any other LEAD
                    // adds only the join outlines.
                    if (LEAD == "LIN")
                    {
                        BEAMS.append(VA4);
                        BEAMS.append(VA6);
                    }
                    else if (LEAD == "STEP")
                    {
                        BEAMS.append(VA4);
                        BEAMS.append(VA5);
                    }
                    else if (LEAD == "TRAV")
                    {
                        BEAMS.append(VA7);
                        BEAMS.append(VA6);
                    }
                }
            }
        }
        else if (_TYPE == "PLATFORM")
        {
            double A = 0.0;
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref A);
            // A landing reuses the previous flight's ARRIVE side. Its steps and platform form the
            // left half of the landing outline.
            cpl_stair_style_edit_init(obj, c - 1, "ARRIVE");
            DataItem DEFAULT = StairStyleEditDlg.cpl_stair_style_cs_vll();
            Vertex2Array PARM = new Vertex2Array();
            if (DEFAULT.get("STEPS", ref PARM)) STEPS.append(PARM);
            if (DEFAULT.get("PLATFORM", ref PARM)) PLATFORM.append(PARM);
            // Each assignment sets MOUNT to the key being tried, so MOUNT ends as the first of
            // STRING, LADDER, GIRDER that exists, or GIRDER if none does.
            DEPART = DEFAULT.get(MOUNT = "STRING");
            if (DEPART == null)
            {
                DEPART = DEFAULT.get(MOUNT = "LADDER");
                if (DEPART == null) DEPART = DEFAULT.get(MOUNT = "GIRDER");
            }
            DataItem DEFAULT2 = DEFAULT.get("LANDING");
            // The previous flight's LANDING outlines become the landing beam, with TOP and BOT
            // trimmed or extended below.
            if (DEFAULT2 != null && DEFAULT2.isDir()) BEAM = new DataItem(DEFAULT2);
            // D4 is the landing length of five treads, and D is its midpoint. Example: A 0.25
            // gives D4 at x 1.25 and D at x 0.625.
            Point3d D4 = new Point3d(5.0 * A, 0.0);
            Point3d D = new Point3d(2.5 * A, 0.0);
            PARM = new Vertex2Array();
            if (DEFAULT.get("PLATFORM", ref PARM))
            {
                for (int i = 0; i < PARM.len(); i++)
                {
                    // Each platform outline is mirrored with angle π/2 about D and added alongside
                    // the original, so PLATFORM holds both halves.
                    PLATFORM.append(PARM.getVertexArray(i).mirror(Math.PI / 2.0, D));
                }
            }
            // When a next section exists, its DEPART side supplies steps shifted by D4 and the
            // ARRIVE outline. MOUNT is then taken from that next flight.
            if (obj.get(new object[] { "C", c + 1 }) != null)
            {
                cpl_stair_style_edit_init(obj, c + 1, "DEPART");
                DEFAULT = StairStyleEditDlg.cpl_stair_style_cs_vll();
                PARM = new Vertex2Array();
                if (DEFAULT.get("STEPS", ref PARM)) STEPS.append(PARM.move(D4.asVector()));
                ARRIVE = DEFAULT.get(MOUNT = "STRING");
                if (ARRIVE == null)
                {
                    ARRIVE = DEFAULT.get(MOUNT = "LADDER");
                    if (ARRIVE == null) ARRIVE = DEFAULT.get(MOUNT = "GIRDER");
                }
                string FLOOR_CONS = "";
                // Only a section whose DEPART connection is LANDING joins the beam ends to the
                // next flight's landing outline, at the first points shifted by D4.
                if (obj.lobjGet(new object[] { "C", c, "DEPART", "CONS" }, ref FLOOR_CONS) && FLOOR_CONS == "LANDING")
                {
                    Point3d P = null;
                    Point3d P2 = null;
                    VertexArray VA4 = new VertexArray();
                    if (DEFAULT.get(new string[] { "LANDING", "TOP" }, ref VA4)) P = VA4.getVertex(0).p1;
                    if (DEFAULT.get(new string[] { "LANDING", "BOT" }, ref VA4)) P2 = VA4.getVertex(0).p1;
                    if (P != null && P2 != null)
                    {
                        P = P.move(D4.asVector());
                        P2 = P2.move(D4.asVector());
                        if (BEAM.get("TOP", ref VA4)) BEAM.set("TOP", VA4.setEndPoint(P));
                        if (BEAM.get("BOT", ref VA4)) BEAM.set("BOT", VA4.setEndPoint(P2));
                        // The ARRIVE segment closes the beam between the new top and bottom ends.
                        BEAM.set("ARRIVE", new VertexArray(new Vertex(P, P2)));
                    }
                }
            }
            else
            {
                Point3d P = null;
                Point3d P2 = null;
                VertexArray VA6 = new VertexArray();
                if (DEFAULT.get(new string[] { "LANDING", "TOP" }, ref VA6))
                {
                    // Without a next flight, top and bottom are cut at the vertical line x = 5·A,
                    // using their segments at index -1. The closing ARRIVE segment is set only if
                    // both cuts produced a point.
                    Main.inters(D4, D4.move(Vector3d.kYAxis), VA6.getVertex(-1).p1, VA6.getVertex(-1).p2, false, ref P2);
                    VertexArray VA7 = new VertexArray(VA6);
                    VA7.setEndPoint(P2);
                    BEAM.set("TOP", VA7);
                }
                if (DEFAULT.get(new string[] { "LANDING", "BOT" }, ref VA6))
                {
                    Main.inters(D4, D4.move(Vector3d.kYAxis), VA6.getVertex(-1).p1, VA6.getVertex(-1).p2, false, ref P);
                    VertexArray VA7 = new VertexArray(VA6);
                    VA7.setEndPoint(P);
                    BEAM.set("BOT", VA7);
                }
                if (P2 != null && P != null)
                {
                    VertexArray v = new VertexArray(new Vertex(P2, P));
                    BEAM.set("ARRIVE", v);
                }
            }
        }
        DataItem dataItem3 = new DataItem();
        dataItem3.set("STEPS", STEPS);
        // A girder flight returns its list of separate outlines under BEAM. A girder landing
        // returns the BEAM item, and other mounts use the MOUNT name as the key.
        if (MOUNT == "GIRDER" && _TYPE == "FLIGHT") dataItem3.set("BEAM", BEAMS);
        else if (MOUNT == "GIRDER") dataItem3.set("BEAM", BEAM);
        else dataItem3.set(MOUNT, BEAM);
        dataItem3.set("DEPART", DEPART);
        dataItem3.set("ARRIVE", ARRIVE);
        dataItem3.set("TRAV", TRAV);
        dataItem3.set("PLATFORM", PLATFORM);
        return dataItem3;
    }
}
