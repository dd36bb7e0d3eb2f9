/*
 * Builds 2D display content for a Gdx image. It packs a color mode into display flags, derives
 * view directions and view or fit-to-window matrices, and turns bulged vertex lists and hatch
 * patterns into plain line segments. It also draws shell, wall, panel-outline and
 * panel-orientation previews. Hatching runs cpl_gdx_pattern_test first, which loads or defaults
 * the pattern lines and rejects spacings too fine for the matrix; cpl_gdx_image_reg_hatch2 then
 * lays out parallel lines and clips each one through cpl_gdx_pattern_break_pts. The image methods
 * read parameters from DtaFilePointer directories or configuration entries and call the Gdx image
 * methods with flags built as in flag_make. The wrapper overloads copy a filled display list into
 * a GdxInterface and return null when nothing was drawn.
 */
#region Using directives

using System;
using System.Collections.Generic;

using DalreLor;

#endregion

namespace SolriNia
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works on its arguments, configuration
    /// reads and the objects it is handed.
    /// </summary>
    public class GdxBasics
    {
        /// <summary>
        /// Shifts the color mode into bits 8 to 11 (3840 is 0xF00) and leaves every other bit zero.
        /// A mode of 3 gives 768, and any mode bits above the low four are dropped by the mask.
        /// </summary>
        public static uint flag_make(Gdx.color cmode)
        {
            return (uint)((int)cmode << 8 & 3840);
        }

        /// <summary>
        /// Keeps the low eight bits of flag, clears bits above them and puts the color mode into
        /// bits 8 to 11. Flag 0x1FF with mode 2 gives 0xFF | 0x200 = 0x2FF.
        /// </summary>
        public static uint flag_make(uint flag, Gdx.color cmode)
        {
            return (flag & 255) | ((uint)((int)cmode << 8 & 3840));
        }

        /// <summary>
        /// Inverse of flag_make: bits 8 to 11 are read back as the color mode, so
        /// color_index(flag_make(m)) returns m for modes 0 to 15. A null flag yields COLOR_PARM
        /// instead of mode 0.
        /// </summary>
        public static Gdx.color color_index(uint? flag)
        {
            if (!flag.HasValue)
            {
                return Gdx.color.COLOR_PARM;
            }
            return (Gdx.color)(int)((flag.Value & 3840) >> 8);
        }

        /// <summary>
        /// Returns view direction.
        /// </summary>
        /// <param name="view">W-West, S-South, O-East, N-North, U-Up, SW, SO, NO, NW</param>
        /// <returns>View direction.</returns>
        public static Vector3d cpl_gdx_view_vdir_get(string view)
        {
            // +Z is the result for every code not matched below, including null and lower-case
            // spellings, because the comparisons are exact and case-sensitive.
            Vector3d v = new Vector3d(0.0, 0.0, 1.0);
            // The four diagonal codes all carry a +1 Z component and are not normalized (length is
            // the square root of 3). SO/SE and NO/NE are accepted as synonym pairs, as are O and E
            // further down.
            if (view == "SW")
            {
                v.set(-1.0, -1.0, 1.0);
            }
            else if (view == "SO" ||
                     view == "SE")
            {
                v.set(1.0, -1.0, 1.0);
            }
            else if (view == "NO" ||
                     view == "NE")
            {
                v.set(1.0, 1.0, 1.0);
            }
            else if (view == "NW")
            {
                v.set(-1.0, 1.0, 1.0);
            }
            else if (view == "N")
            {
                v = Vector3d.kYAxis;
            }
            else if (view == "S")
            {
                v = new Vector3d(0.0, -1.0, 0.0);
            }
            else if (view == "O" ||
                     view == "E")
            {
                v = Vector3d.kXAxis;
            }
            else if (view == "W")
            {
                v = new Vector3d(-1.0, 0.0, 0.0);
            }
            else if (view == "U")
            {
                // U is the only code that points along -Z, the opposite of the default.
                v = new Vector3d(0.0, 0.0, -1.0);
            }
            return v;
        }

        /// <summary>
        /// Returns view matrix for user defined view direction.
        /// </summary>
        /// <param name="vdir">View direction.</param>
        /// <returns>View matrix.</returns>
        public static Matrix3d cpl_g_mtx_view_dir(string vdir)
        {
            // Uses the world origin as the view center.
            return cpl_g_mtx_view_dir(vdir, Point3d.kOrigin);
        }

        public static Matrix3d cpl_g_mtx_view_dir(string vdir, Point3d vctr)
        {
            // Resolves the string code to a vector and passes it to Main.gMtxView with true as the
            // third argument; cpl_g_mtx_view_get is not involved on this path.
            return Main.gMtxView(cpl_gdx_view_vdir_get(vdir), vctr, true);
        }

        /// <summary>
        /// Returns view matrix for user defined view direction and view center.
        /// </summary>
        /// <param name="vdir">View direction.</param>
        /// <param name="vctr">View center.</param>
        /// <param name="wcs">true, if view direction and view center are defined in wcs.</param>
        /// <returns>View matrix.</returns>
        public static Matrix3d cpl_g_mtx_view_get(Vector3d vdir, Point3d vctr, bool wcs)
        {
            Vector3d x, y, z;
            Matrix3d transmat = new Matrix3d();
            Matrix3d mtx = new Matrix3d();
            Matrix3d icsmat = new Matrix3d();
            Point3d vc = new Point3d();
            // The current UCS matrix and view center are fetched on every call, although only the
            // wcs == false branch below uses them.
            AppPtr.ucsMtx(ref icsmat);
            Vector3d ics_z = icsmat.axis(Main.Z);
            AppPtr.viewCtr(ref vc);
            // When wcs is false the passed vdir and vctr are ignored. The direction becomes the
            // UCS Z axis and the center the current view center, both transformed by the UCS
            // matrix.
            if (!wcs)
            {
                vdir = ics_z;
                vdir.transformBy(icsmat);
                vctr = vc;
                vctr.transformBy(icsmat);
            }
            z = vdir.normal();
            // If z lies within 0.01 per component of +Z or -Z, it is nearly parallel to the world
            // Z axis used below, and combining the two would give a degenerate axis. A fixed axis
            // is taken instead: +X for +Z and -X for -Z.
            if (Math.Abs(0.0 - z.x) <= 0.01 &&
                Math.Abs(0.0 - z.y) <= 0.01 &&
                Math.Abs(1.0 - z.z) <= 0.01)
            {
                y = Vector3d.kXAxis;
            }
            else if (Math.Abs(0.0 - z.x) <= 0.01 &&
                     Math.Abs(0.0 - z.y) <= 0.01 &&
                     Math.Abs(-1.0 - z.z) <= 0.01)
            {
                y = new Vector3d(-1.0, 0.0, 0.0);
            }
            else
            {
                // For all other directions y comes from the world Z axis combined with z,
                // normalized, and x from z combined with y.
                y = Vector3d.kZAxis.multiply(z).normal();
            }
            x = z.multiply(y).normal();
            // The axes are passed in the order y, x, z, so y becomes the X axis and x the Y axis
            // of the system placed at vctr.
            transmat.setCoordSystem(vctr, y, x, z);
            // Inverting maps world points into that view system, with vctr going to the origin.
            mtx = transmat.inverse();
            return mtx;
        }

        /// <summary>
        /// Returns transform matrix with current drawing height width.
        /// </summary>
        /// <param name="pMin">Minimal Point of vector list.</param>
        /// <param name="pMax">Maximum Point of vector list.</param>
        /// <returns>Transform matrix.</returns>
        public static Matrix3d getViewMtx(Point3d pMin, Point3d pMax, int height, int width)
        {
            // Uses a 5 percent margin around the extents.
            return getViewMtx(pMin, pMax, height, width, 0.05);
        }

        public static Matrix3d getViewMtx(Point3d pMin, Point3d pMax, int height, int width, double oversize)
        {
            // Only zero sizes fall back to 320 by 240; other values, including negative ones, are
            // used as given.
            if (height == 0)
            {
                height = 240;
            }
            if (width == 0)
            {
                width = 320;
            }
            // The margin is oversize times the larger of the X and Y extents and is added on every
            // side. Extents 0..100 by 0..50 with 0.05 give size 5, so the box becomes -5..105 by
            // -5..55, that is 110 by 60.
            double size = oversize * Math.Max(pMax.x - pMin.x, pMax.y - pMin.y);
            pMax = pMax.move(new Vector3d(size, size, size));
            pMin = pMin.move(new Vector3d(-size, -size, -size));
            double dxidy = pMax.x - pMin.x;
            double dyidx = pMax.y - pMin.y;
            // A flat padded box, for example from a single point where size is zero, returns
            // identity so that the divisions below never see zero.
            if (dxidy == 0.0 || dyidx == 0.0)
            {
                return Matrix3d.kIdentity;
            }
            // Set coord system to match the aspect ratio of world extents
            double factor = 1.0;
            // When the box is relatively taller than the window, height sets the scale and pMin.x
            // moves left by half the spare width to center the content horizontally; otherwise
            // width sets the scale and the content is centered vertically. For a 110 by 60 box
            // into 320 by 240, 1.83 is not below 1.33, so factor = 320/110 ≈ 2.909, visible height
            // is 240/2.909 = 82.5, and pMin.y drops by (82.5 - 60)/2 = 11.25.
            if (dxidy / dyidx < (double)width / (double)height)
            {
                factor = height / dyidx;
                pMin.x -= ((width / factor) - dxidy) * 0.5;
            }
            else
            {
                factor = width / dxidy;
                pMin.y -= ((height / factor) - dyidx) * 0.5;
            }
            // Translate Origin to minimum point of world extents
            Matrix3d trlt_mtx = new Matrix3d();
            // The product returned at the end applies this translation first, then the uniform
            // scaling, then the flip.
            trlt_mtx.setToTranslation(pMin.asVector().scale(-1.0));
            Matrix3d scal_mtx = new Matrix3d();
            scal_mtx.setToScaling(factor);

            // Flip y axis
            Matrix3d flip_mtx = new Matrix3d();
            // Maps a point (x, y) to (x, height - y), so Y grows downward from the top edge of a
            // window of the given height.
            flip_mtx.setCoordSystem(new Point3d(0.0, height), Vector3d.kXAxis, new Vector3d(0.0, -1.0), Vector3d.kZAxis);
            return flip_mtx.multiply(scal_mtx.multiply(trlt_mtx));
        }

        /// <summary>
        /// Transforms vertex list to view coordinate system.
        /// </summary>
        /// <param name="vl">Vertex list.</param>
        /// <param name="vdir">View direction.</param>
        /// <param name="vctr">View center.</param>
        /// <param name="wcs">true, if view direction and view center are defined in wcs.</param>
        /// <returns>Transformed vertex list.</returns>
        public static VertexArray cpl_g_vl_mtx_view(VertexArray vl, Vector3d vdir, Point3d vctr, bool wcs)
        {
            // Transforms the copy from getTransformedCopy and then flattens that copy with
            // Main.g2d before returning it.
            VertexArray vl0 = vl.getTransformedCopy(cpl_g_mtx_view_get(vdir, vctr, wcs));
            Main.g2d(ref vl0);
            return vl0;
        }

        /// <summary>
        /// Fills lines by image for user defined pattern.
        /// </summary>
        /// <param name="reg0">Vertex2 array outline.</param>
        /// <param name="prop">Hatch properties.</param>
        /// <param name="patLines">Pattern list or null for hatch names.</param>
        /// <returns>Vertex array.</returns>
        /// <remarks>patLines
        /// Angle
        /// X_Base
        /// Y_Base
        /// shift along line
        /// shift perpendicular to line
        /// HL0,HL1,...,HLn for n+1 lines (from base point)
        /// For negative value for HLi value is as gap and abs(line length) from HL(i-1)[or base pt]
        /// For zero value the current linetype and the current layer setting are used.
        /// For HL(i-1) only 0 value is passed, the last value is repeated.</remarks>
        public static VertexArray cpl_gdx_image_reg_hatch2(Vertex2Array reg0, HatchPropGdx prop, List<double[]> patLines)
        {
            // Without pattern lines nothing is produced; cpl_gdx_pattern_test can supply them for
            // user and named patterns.
            if (patLines == null)
            {
                return null;
            }
            VertexArray vla = new VertexArray();
            // For the user pattern with cross set, the method calls itself once with the angle
            // turned by 90 degrees and cross cleared, so recursion stops after one level. Its
            // lines become the start of vla, and the main pass below appends to them.
            if (prop.pattern == "_USER" ||
                prop.pattern == "_U")
            {
                if (prop.cross)
                {
                    vla = cpl_gdx_image_reg_hatch2(reg0, new HatchPropGdx(prop.pattern, Main.gAng(prop.angle + Math.PI / 2.0), prop.scale, false), patLines);
                }
            }
            // Works on a flattened copy of the region whose loop orientation has been set by
            // Main.gVllOrientSet. Only the first loop, aclosed, is used for the extents of each
            // pattern line.
            Vertex2Array reg = new Vertex2Array(reg0);
            Main.g2d(ref reg);
            Main.gVllOrientSet(ref reg);
            VertexArray aclosed = reg.getVertexArray(0);
            // Length used for zero dash entries, computed once per call and only when needed. It
            // starts at 0.2 and is replaced by the converted value when Main.acad_unit_cv reports
            // success.
            double? lamda = null;
            // Create all hatch lines
            for (int i = 0; i < patLines.Count; i++)
            {
                // Entry 0 is the line angle, converted by Main.gRad. Entries 1 and 2 are the base
                // point, 3 and 4 the step between neighbouring lines, and 5 onward the dash
                // pattern.
                double ang_base = Main.gRad(patLines[i][0]);
                // Transformation matrix to create hatch lines with current line type as it is
                Matrix3d m = new Matrix3d();
                // Rotating by -ang_base turns the pattern line direction onto X, so each hatch
                // line is built horizontally and turned back with ang_base once it has been
                // clipped.
                m.setToRotation(-ang_base);
                // Minimal and maximal extents of boundary in current line type direction
                Vertex2Array reg_cur = reg.getTransformedCopy(m);
                // Line Type
                double[] dLtype = new double[patLines[i].Length - 5];
                double lentot = 0.0;
                for (int j = 0; j < patLines[i].Length - 5; j++)
                {
                    double val = patLines[i][j + 5];
                    if (val != 0.0)
                    {  // As defined
                        // Nonzero entries are scaled, and lentot sums their absolute values into
                        // the length of one dash cycle. Entries [0.5, -0.25] at scale 2 give [1,
                        // -0.5] and lentot 1.5.
                        dLtype[j] = val * prop.scale;
                        lentot += Math.Abs(dLtype[j]);
                    }
                    else
                    {  // Scaled with standard gap
                       // Create step line
                        if (lamda == null)
                        {
                            lamda = 0.2;
                            double gap;
                            gap = lamda.Value;
                            if (Main.acad_unit_cv(ref gap, lUnit.cplApp))
                            {
                                lamda = gap;
                            }
                        }
                        // A zero entry is drawn with length lamda but adds 1.0 to lentot, so the
                        // cycle length matches the drawn length only when lamda is 1.
                        dLtype[j] = lamda.Value;
                        lentot += 1.0;
                    }
                }
                bool is_line = dLtype.Length > 1;
                // incr is the scaled step from one hatch line to the next, with x along the line
                // and y across it; missing entries count as zero.
                Vector3d incr = new Vector3d(patLines[i].Length > 3 ? patLines[i][3] * prop.scale : 0.0, patLines[i].Length > 4 ? patLines[i][4] * prop.scale : 0.0);
                Vertex hl_min = null;
                int emax = 0, emin = 0;
                // Pt with pattern base spec., crossing via unit vector
                Point3d pt0 = new Point3d(patLines[i][1] * prop.scale, patLines[i][2] * prop.scale);
                Point3d pt = pt0.getTransformedCopy(m);
                m = null;
                // Reference segment from the rotated base point, 100 units along X; the
                // projections below measure distances relative to the line through it.
                Vertex vhl0 = new Vertex(pt, new Point3d(pt.x + 100.0, pt.y));
                // Ang pattern fill direction
                double ang_pat = prop.angle + ang_base;
                // Transformation matrix to create hatch lines with current line type as it is
                Matrix3d mphl = new Matrix3d();
                mphl.setToRotation(ang_pat);
                // Minimal and maximal extents of boundary in current line type direction
                Point3d clptmin = new Point3d();
                Point3d clptmax = new Point3d();
                // Extents of the outline in a frame rotated by ang_pat: the outline is turned back
                // by the inverse matrix, boxed, and the two box corners are turned forward again.
                aclosed.getTransformedCopy(mphl.inverse()).extents(ref clptmin, ref clptmax);
                clptmin.transformBy(mphl);
                clptmax.transformBy(mphl);
                Vertex vhl0t = new Vertex(vhl0).transformBy(mphl);
                // The distances from the box corners to the reference line give how far the
                // outline reaches on each side of it.
                Point3d pt0min = vhl0t.lotp(clptmin);
                double pt0mindist = pt0min.distanceTo(clptmin);
                Point3d pt0max = vhl0t.lotp(clptmax);
                double pt0maxdist = pt0max.distanceTo(clptmax);
                // Dividing each reach by the line spacing gives how many lines fit on that side,
                // with emin negative and emax positive; the sign of incr.y decides which reach
                // belongs to which side. Reach 10 and 25 with spacing 2 and positive incr.y give
                // emin -5 and emax 12.
                double ycur = 1.0 / Math.Abs(incr.y);
                if (incr.y < 0.0)
                {
                    emin = -(int)(pt0maxdist * ycur);
                    emax = (int)(pt0mindist * ycur);
                }
                else
                {
                    emin = -(int)(pt0mindist * ycur);
                    emax = (int)(pt0maxdist * ycur);
                }
                // First hatch line: min
                Matrix3d mphl1 = new Matrix3d();
                mphl1.setToRotation(ang_pat - Math.PI / 2.0);
                Point3d clptmin1 = new Point3d();
                Point3d clptmax1 = new Point3d();
                aclosed.getTransformedCopy(mphl1.inverse()).extents(ref clptmin1, ref clptmax1);
                clptmin1.transformBy(mphl1);
                clptmax1.transformBy(mphl1);
                Vertex v1 = new Vertex(vhl0).move(new Vector3d(incr).scale(emin));
                v1.rotate(ang_pat);
                Point3d v01 = v1.lotp(clptmin1);
                double v1mindist = v01.distanceTo(v1.p1);
                // Main.angle from the foot point to the line start is compared with the pattern
                // angle. A difference over 1 radian marks the foot as lying on the other side, and
                // the distance is negated; the test for the far end is reversed.
                if (Math.Abs(Main.angle(v01, v1.p1) - ang_pat) > 1.0)
                {
                    v1mindist = -v1mindist;
                }
                Point3d v02 = v1.lotp(clptmax1);
                double v1maxdist = v02.distanceTo(v1.p1);
                if (Math.Abs(Main.angle(v02, v1.p1) - ang_pat) < 1.0)
                {
                    v1maxdist = -v1maxdist;
                }

                // Last hatch line: max
                Matrix3d mphl2 = new Matrix3d();
                mphl2.setToRotation(ang_pat - Math.PI / 2.0);
                Point3d clptmin2 = new Point3d();
                Point3d clptmax2 = new Point3d();
                aclosed.getTransformedCopy(mphl2.inverse()).extents(ref clptmin2, ref clptmax2);
                clptmin2.transformBy(mphl2);
                clptmax2.transformBy(mphl2);
                Vertex v2 = new Vertex(vhl0).move(new Vector3d(incr).scale(emax));
                v2.rotate(ang_pat);
                Point3d v21 = v2.lotp(clptmin2);
                double v2mindist = v21.distanceTo(v2.p1);
                if (Math.Abs(Main.angle(v21, v2.p1) - ang_pat) > 1.0)
                {
                    v2mindist = -v2mindist;
                }
                Point3d v22 = v2.lotp(clptmax2);
                double v2maxdist = v22.distanceTo(v2.p1);
                if (Math.Abs(Main.angle(v22, v2.p1) - ang_pat) < 1.0)
                {
                    v2maxdist = -v2maxdist;
                }
                // Taking the larger reach of the first and last lines gives one length that serves
                // every hatch line.
                double mindist = Math.Max(v1mindist, v2mindist);
                double maxdist = Math.Max(v1maxdist, v2maxdist);
                // Base hatch line HL0
                if (is_line)
                {
                    // For dashed lines both ends are rounded up to whole dash cycles beyond the
                    // reach, so every line keeps the same dash phase. With mindist 7.2 and lentot
                    // 1.5, floor(4.8) + 1 = 5 cycles, so the line starts 7.5 units left of pt.
                    double factor = 1.0 / lentot;
                    int xmin = (int)Math.Floor(mindist * factor) + 1;
                    int xmax = (int)Math.Floor(maxdist * factor) + 1;
                    hl_min = new Vertex(new Point3d(pt.x - (xmin * lentot), pt.y), new Point3d(pt.x + (xmax * lentot), pt.y));
                }
                else
                {
                    // Continuous lines get one extra unit at each end instead.
                    hl_min = new Vertex(new Point3d(pt.x - (mindist + 1.0), pt.y), new Point3d(pt.x + (maxdist + 1.0), pt.y));
                }
                VertexArray vl_pos = null;
                if (is_line)
                {
                    // Calculate break points 
                    Vertex2Array vllpos0 = Main.gVlMeasure(new VertexArray(hl_min), 1.0, dLtype);
                    vl_pos = vllpos0.getVertexArray(0);
                    for (int j = 1; j < vllpos0.len(); j++)
                    {
                        vl_pos.append(vllpos0.getVertexArray(j));
                    }
                }
                // Draws one line for each step e from emin to emax inclusive. Each line is the
                // base line shifted by e times incr and rotated by the hatch angle.
                for (int e = emin; e <= emax; e++)
                {
                    VertexArray vlpos = new VertexArray(hl_min);
                    // Incremental pos. on x-y-axis
                    vlpos.move(new Vector3d(incr).scale(e));
                    // Rotate hatch with entire outline
                    vlpos.rotate(prop.angle);
                    // Create pattern lines (in closed)
                    VertexArray alorg = new VertexArray();
                    // Test for intersections
                    Point3dArray aptin = cpl_gdx_pattern_break_pts(reg_cur, vlpos);
                    if (aptin == null ||
                        aptin.len() == 0)
                    {
                        continue;
                    }
                    // Line type
                    if (!is_line)
                    {   // Continuous
                        // Crossing points come sorted along the line, and each consecutive pair
                        // bounds one inside span.
                        for (int j = 0; j < aptin.len(); j += 2)
                        {
                            alorg.append(new Vertex(aptin.getPt(j), aptin.getPt(j + 1)));
                        }
                    }
                    else
                    {   // Break created from line type
                        // The dashes get the same shift and rotation as vlpos, so dashes and spans
                        // lie on the same line.
                        VertexArray vl_posrot = new VertexArray(vl_pos);
                        vl_posrot.move(new Vector3d(incr).scale(e));
                        vl_posrot.rotate(prop.angle);
                        // Check if intersection points are part of pattern lines
                        Point3d ptbase = vlpos.getVertex(0).p1;
                        // Carried from one span to the next, so dashes already passed are not
                        // scanned again.
                        int index_vllpos = 0;
                        for (int j = 0; j < aptin.len(); j += 2)
                        {
                            Vertex vjreg = new Vertex(aptin.getPt(j), aptin.getPt(j + 1));
                            double dp1 = ptbase.distanceTo(vjreg.p1);
                            double dp2 = ptbase.distanceTo(vjreg.p2);
                            // Stays true until a dash has been taken for the current span; the
                            // cases below use it to tell whether the span start is still
                            // unclaimed.
                            bool bp = true;
                            for (int k = index_vllpos; k < vl_posrot.len(); k++)
                            {
                                Vertex vkpos = vl_posrot.getVertex(k);
                                double dv2 = ptbase.distanceTo(vkpos.p2);
                                // The dash ends before the span starts, so it is passed over.
                                if (bp && dv2 < dp1)
                                {
                                    continue;
                                }
                                double dv1 = ptbase.distanceTo(vkpos.p1);
                                // The dash starts after the span ends. No later dash can meet this
                                // span, so the next span resumes at this dash.
                                if (dp2 < dv1)
                                {
                                    index_vllpos = k; // No outline pt in k+1 possible 
                                    break;
                                }
                                // The dash lies wholly inside the span and is kept unchanged.
                                if (dp1 <= dv1 &&
                                    dv2 <= dp2)
                                {  // Whole line
                                    alorg.append(vkpos);
                                    bp = false;
                                    continue;
                                }
                                // The dash covers the whole span, so the span itself is kept.
                                if (bp &&
                                    dv1 < dp1 &&
                                    dp2 < dv2)
                                {  // Next aptin pt no outline pt to check for possible
                                    alorg.append(vjreg);
                                    index_vllpos = k; // No outline pt in k+1 possible 
                                    break;
                                }
                                // The dash overlaps the span start, so the piece from the span
                                // start to the dash end is kept.
                                if (bp &&
                                    dv1 < dp1 && dp1 < dv2)
                                {  // Only pt2
                                    alorg.append(new Vertex(vjreg.p1, vkpos.p2));
                                    bp = false;
                                    continue;
                                }
                                // The dash overlaps the span end, so the piece from the dash start
                                // to the span end is kept; the scan for the next span resumes at
                                // this dash.
                                if (dv1 < dp2 &&
                                    dp2 < dv2)
                                {  // Only pt1
                                    alorg.append(new Vertex(vkpos.p1, vjreg.p2));
                                    index_vllpos = k;  // No outline pt in k+1 possible 
                                    break;
                                }
                            } // for k
                        } // for j
                    }
                    if (alorg.len() > 0)
                    {
                        // Turns the pieces back by ang_base, undoing the -ang_base rotation
                        // applied to the region before clipping.
                        alorg.rotate(ang_base);
                        vla.append(alorg);
                    }
                } // for e
            } // for i all pattern lines
            return vla;
        }

        public static bool cpl_gdx_image_vl_measure(ref VertexArray vl, double[] ltype)
        {
            // Mode 1 is the default: dashes are placed by length, independently of the list
            // direction.
            return cpl_gdx_image_vl_measure(ref vl, ltype, 1);
        }

        public static bool cpl_gdx_image_vl_measure(ref VertexArray vl, double[] ltype, int mode)
        {
            // An empty pattern returns false and leaves vl unchanged; in every other case vl is
            // rebuilt and true is returned.
            if (ltype.Length == 0)
            {
                return false;
            }
            if (mode == 1)
            {  // With Length reference (start-end and line segmentation independent from vertex list direction)
               // Negative values for gaps and positive for lines
               // First must be a line 
                for (int i = 0; i < ltype.Length - 1; i++)
                {
                    // Mode 1 rotates the pattern until a dash longer than 0.21 is followed by a
                    // gap. It then halves the first entry and appends the other half at the end,
                    // so each measured piece begins and ends with half a dash. For [2, -1, 2, -6]
                    // the first test already matches, giving [1, -1, 2, -6, 1].
                    if (!(ltype[i] > 0.21 &&
                          ltype[i + 1] < 0.0))
                    {   // Shift
                        Main.lstRot(ref ltype, 1);
                    }
                    else
                    {   // Split first line in two halves, as for dash-dot line 2:1:2:6
                        ltype[0] *= 0.5;
                        ltype = CplArray.Append(ltype, ltype[0]);
                        break;
                    }
                }
            }
            double lentot = 0.0;
            double? lamda = null;
            // As in the hatch code, zero entries are overwritten with the lazily computed lamda
            // but count 1.0 toward lentot.
            for (int i = 0; i < ltype.Length; i++)
            {
                if (ltype[i] == 0.0)
                {
                    if (lamda == null)
                    {
                        lamda = 0.2;
                        double d0;
                        d0 = lamda.Value;
                        if (Main.acad_unit_cv(ref d0, lUnit.cplApp))
                        {
                            lamda = d0;
                        }
                    }
                    ltype[i] = lamda.Value;
                    lentot += 1.0;
                }
                else
                {
                    lentot += Math.Abs(ltype[i]);
                }
            }
            // The input is split into separate lists and then emptied; the measured pieces are
            // appended back into vl, so the result replaces the input.
            Vertex2Array vl2 = Main.gVlToVll(vl);
            vl.setLogicalLength(0);
            for (int i0 = 0; i0 < vl2.len(); i0++)
            {
                VertexArray vl1 = vl2.getVertexArray(i0);
                if (mode == 0)
                {  // Old with VX reference (start-end and line segmentation dependent from vertex list direction)
                    // Mode 0 measures each whole list at once, so the dash phase depends on where
                    // the list starts.
                    Main.g2d(ref vl1);
                    Vertex2Array vlm0 = Main.gVlMeasure(vl1, 1.0, ltype);
                    for (int i = 0; i < vlm0.len(); i++)
                    {
                        vl.append(vlm0.getVertexArray(i));
                    }
                }
                else
                {   // With Length reference (start-end and line segmentation independent from vertex list direction)
                    // Counts the gap entries that receive the leftover length below.
                    int lengaps = 0;
                    for (int i = 0; i < ltype.Length; i++)
                    {
                        if (ltype[i] < 0.0)
                        {
                            lengaps++;
                        }
                    }
                    for (int i = 0; i < vl1.len(); i++)
                    {
                        Vertex v1 = vl1.getVertex(i);
                        double[] ltypenew = new double[ltype.Length];
                        ltype.CopyTo(ltypenew, 0);
                        // Each vertex is measured on its own. A vertex no longer than one cycle is
                        // kept whole; otherwise the leftover after whole cycles is spread over all
                        // gaps so the pattern ends at the vertex end. Length 10, lentot 3 and two
                        // gaps give con 3, x 1 and qv 1/6, so each gap grows by 1/6 in magnitude.
                        if (lentot > 0.0)
                        {
                            double len = v1.bulgLen();
                            if (len - lentot <= 0.0)
                            {
                                vl.append(v1);
                                continue;
                            }
                            int con = (int)(len / lentot);
                            double x = len - (lentot * con);
                            double qv = Math.Abs(x / (con * lengaps));
                            for (int k = 0; k < ltypenew.Length; k++)
                            {
                                if (ltypenew[k] < 0.0)
                                {
                                    ltypenew[k] -= qv;
                                }
                            }
                        }
                        // Z of both ends is set to zero before measuring.
                        v1.p1.z = v1.p2.z = 0.0;
                        VertexArray vl1new = new VertexArray(v1);
                        if (v1.bulg != 0.0)
                        {
                            // Bulged vertices are exploded into straight pieces with split
                            // tolerance 0.1 before measuring.
                            vl1new = Main.gVlExpl(vl1new, Main.gVxSplitDif(v1, 0.1));
                        }
                        Vertex2Array vlm1 = Main.gVlMeasure(vl1new, 1.0, ltypenew);
                        int j;
                        for (j = 0; j < vlm1.len(); j++)
                        {
                            vl.append(vlm1.getVertexArray(j));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Splits all vertices of given vertex list with bulg != 0.0 into polylines vertices.
        /// </summary>
        /// <param name="vl">Vertex list.</param>
        /// <returns>Bulg vertices splited?</returns>
        public static bool cpl_gdx_image_vl_split(ref VertexArray vl)
        {
            // Any bulged vertex?
            bool bsplit = false;
            // Only a scan for any bulge; when none is found, vl stays the same object and false is
            // returned.
            for (int i = 0; i < vl.len(); i++)
            {
                if (vl.getVertex(i).bulg != 0.0)
                {
                    bsplit = true;
                    break;
                }
            }
            if (bsplit)
            {
                // Matrix from vertex list plane to world
                Matrix3d atmpn = new Matrix3d();
                // Bulges are defined in the plane of the list. Each bulged vertex is moved into
                // that plane, exploded into straight pieces and moved back to world; arcs shorter
                // than 4 use tolerance 0.01 and others 0.05.
                atmpn.setToPlaneToWorld(vl.normal());
                Matrix3d atmpn1 = atmpn.inverse();
                VertexArray vlnew = new VertexArray();
                for (int i = 0; i < vl.len(); i++)
                {
                    Vertex v = vl.getVertex(i);
                    if (v.bulg == 0.0)
                    {
                        vlnew.append(v);
                        continue;
                    }
                    v.transformBy(atmpn1);
                    vlnew.append(Main.gVlExpl(new VertexArray(v), Main.gVxSplitDif(v, v.bulgLen() < 4.0 ? 0.01 : 0.05)).transformBy(atmpn));
                }
                // The list is replaced only when at least one bulge was found.
                vl = vlnew;
            }
            return bsplit;
        }

        /// <summary>
        /// Splits all vertices of given vertex list with bulg != 0.0 into polylines vertices.
        /// </summary>
        /// <param name="reg">Region vertex list.</param>
        /// <returns>Bulg vertices splited?</returns>
        public static bool cpl_gdx_image_reg_split(ref Vertex2Array reg)
        {
            // Any bulged vertex?
            bool bsplit = false;
            // The break leaves only the inner loop, so scanning continues over later loops, but
            // the result is the same.
            for (int i = 0; i < reg.len(); i++)
            {
                VertexArray vl = reg.getVertexArray(i);
                for (int j = 0; j < vl.len(); j++)
                {
                    if (vl.getVertex(j).bulg != 0.0)
                    {
                        bsplit = true;
                        break;
                    }
                }
            }
            if (bsplit)
            {
                Matrix3d atmpn = new Matrix3d();
                Matrix3d atmpn1 = null;
                for (int i = 0; i < reg.len(); i++)
                {
                    VertexArray vlnew = new VertexArray();
                    VertexArray vl = reg.getVertexArray(i);
                    // Matrix from vertex list plane to world
                    atmpn.setToPlaneToWorld(vl.normal());
                    atmpn1 = atmpn.inverse();
                    for (int j = 0; j < vl.len(); j++)
                    {
                        Vertex v = vl.getVertex(j);
                        if (v.bulg == 0.0)
                        {
                            vlnew.append(v);
                            continue;
                        }
                        v.transformBy(atmpn1);
                        vlnew.append(Main.gVlExpl(new VertexArray(v), Main.gVxSplitDif(v, v.bulgLen() < 4.0 ? 0.01 : 0.05)).transformBy(atmpn));
                    }
                    // Polylines flat for region construction
                    reg.setVertexArrayAt(i, vlnew);
                }
            }
            return bsplit;
        }

        /// <summary>
        /// Tests if pattern is defined in user pattern list or as part of acad.pat.
        /// </summary>
        /// <param name="prop">Hatch properties.</param>
        /// <param name="mtx">Matrix.</param>
        /// <param name="patLines">Pattern line list.</param>
        /// <returns>False, if a pattern line spacing is too small for the given matrix, else true.</returns>
        public static bool cpl_gdx_pattern_test(HatchPropGdx prop, Matrix3d mtx, ref List<double[]> patLines)
        {
            // A null list is filled here. User patterns get one line at angle 0 through the origin
            // with step (0, 1) and no dashes; other names are looked up with AppPtr.patternGet.
            if (patLines == null)
            {
                if (prop.pattern == "_USER" ||
                    prop.pattern == "_U")
                {
                    patLines = new List<double[]>();
                    patLines.Add(new double[] { 0.0, 0.0, 0.0, 0.0, 1.0 });
                }
                else
                {
                    AppPtr.patternGet(prop.pattern, ref patLines);
                    if (patLines == null)
                    {  // closed, sparse or not defined
                        // A name that gives no pattern lines returns true with patLines still
                        // null, and cpl_gdx_image_reg_hatch2 then returns null for it.
                        return true;
                    }
                }
            }
            // Calculation of break point is not always possible for line type lengthes less than x
            double x = new Vector3d(1.0, 0.0).transformBy(mtx).abs();
            // x is the length of a unit X vector under mtx, and lmin = 2.3 / (x * scale) is the
            // smallest accepted step in pattern units. Matrix length 2 and hatch scale 0.5 give
            // lmin 2.3, so a step of 1.0 fails.
            double lmin = 2.3 / (x * prop.scale);
            for (int i = 0; i < patLines.Count; i++)
            {
                // Zero steps are not tested. A pattern is rejected only when a nonzero entry 3 or
                // 4 is below lmin in magnitude.
                if (patLines[i].Length > 3 &&
                    patLines[i][3] != 0.0 &&
                    Math.Abs(patLines[i][3]) < lmin)
                {
                    return false;
                }
                if (patLines[i].Length > 4 &&
                    patLines[i][4] != 0.0 &&
                    Math.Abs(patLines[i][4]) < lmin)
                {
                    return false;
                }
            }
            return true;
        }

        public static Point3dArray cpl_gdx_pattern_break_pts(Vertex2Array reg, VertexArray vl)
        {
            VertexIntFlag intFlags = VertexIntFlag.kOnBothOperands | VertexIntFlag.kAtMost2Int;
            // Loop 0 is taken as the outline; fewer than two crossings with it means the line
            // cannot enter the region, and null is returned.
            VertexArray vla = reg.getVertexArray(0);
            Point3dArray apt = vl.intersectWith(vla, intFlags);
            if (apt.len() < 2)
            {
                return null;
            }
            Point3dArray arglp0 = vla.pts();
            Vertex vf = vl.getVertex(0);
            // tan_f is the line direction at its start and tan_f1 the reverse direction. Both are
            // compared with edge directions at outline vertices.
            double tan_f = vf.wTan(vf.p1);
            double tan_f1 = Main.gAng(tan_f + Math.PI);
            Vector3d v0 = vf.p2.subtract(vf.p1);
            // Crossings are sorted along the line direction v0, so they are handled from the line
            // start onward.
            apt.sort(v0);
            Point3dArray aptrem = new Point3dArray();
            int argpindex = -1;
            double? tremove = null;  // Two points with identical tangents
            bool? bat = null;        // Point belongs to closed
            // Angle tolerance, in radians, for treating two directions as equal.
            double ct = 0.001;
            for (int i = 0; i < apt.len(); i++)
            {
                Point3d pti = apt.getPt(i);
                if (aptrem.indexOf(pti) >= 0)
                {
                    continue;   // already tested
                }
                // A crossing at an outline vertex may only touch a corner. The directions of the
                // two edges meeting there decide whether it is a true crossing.
                if ((argpindex = arglp0.indexOf(pti)) != -1)
                {
                    Vertex vj = vla.getVertex(argpindex);
                    Vertex vk = vla.getVertex(argpindex - 1);  // Last vertex of index -1 if index=0
                    double tan_j = vj.wTan(vj.p1);
                    double tan_k = Main.gAng(vk.wTan(vk.p2) + Math.PI);
                    double delt = Math.Abs(tan_j - tan_k);
                    // tan_j points along the next edge and tan_k back along the previous edge,
                    // both away from the vertex. When they nearly coincide the outline doubles
                    // back there, and the point is dropped.
                    if (delt < ct)
                    {
                        continue;
                    }
                    // This vertex ends a stretch of outline running along the line. The edge
                    // direction saved at the stretch's other end replaces the collinear one, so
                    // both ends are judged as a single corner.
                    if (tremove != null)
                    {
                        if (Math.Abs(tan_f - tan_j) < ct || Math.Abs(tan_f1 - tan_j) < ct)
                        {
                            tan_j = tremove.Value;
                        }
                        else
                        {
                            tan_k = tremove.Value;
                        }
                        tremove = null;
                    }
                    else
                    {
                        // One edge here runs along the line, so the other edge's direction is
                        // saved for the stretch's far end.
                        if (Math.Abs(tan_f - tan_j) < ct || Math.Abs(tan_f1 - tan_j) < ct)
                        {
                            tremove = tan_k;
                        }
                        else if (Math.Abs(tan_f - tan_k) < ct || Math.Abs(tan_f1 - tan_k) < ct)
                        {
                            tremove = tan_j;
                        }
                        if (tremove != null)
                        {
                            // bat records whether an odd number of points was kept before this
                            // stretch. At an odd count this point is not kept, at an even count it
                            // is kept, and the count parity also decides the test at the far end.
                            bat = (aptrem.len() % 2 != 0);
                            if (bat.Value)
                            {
                                continue;  // Previous pt added due to remove
                            }
                            aptrem.append(pti);
                            continue;
                        }
                        bat = null;
                    }
                    // char_line is true when exactly one of the two line directions lies between
                    // the two edge directions, so the line passes from one side of the corner to
                    // the other.
                    bool char_line = (Math.Min(tan_j, tan_k) <= tan_f && tan_f <= Math.Max(tan_j, tan_k) && !((Math.Min(tan_j, tan_k) <= tan_f1) && (tan_f1 <= Math.Max(tan_j, tan_k)))) ||
                                     ((Math.Min(tan_j, tan_k) <= tan_f1) && (tan_f1 <= Math.Max(tan_j, tan_k)) && !((Math.Min(tan_j, tan_k) <= tan_f) && (tan_f <= Math.Max(tan_j, tan_k))));
                    // Without a pending stretch a vertex point is kept only for a crossing. After
                    // a stretch the expected outcome follows bat: a crossing is dropped when bat
                    // is true and kept when it is false.
                    if (bat == null && !char_line ||
                        bat != null && bat.Value == true && char_line == false ||
                        bat != null && bat.Value == false && char_line != false)
                    {      // Vertex edge neither not char nor char line
                        continue;  // Skip edge
                    }
                }
                aptrem.append(pti);
            }
            // Inner loops are handled in the same way, continuing the point list and tremove state
            // from the outline, but with the bat tests reversed in both places.
            for (int i = 1; i < reg.len(); i++)
            {  // Inner loops must not intersect outline - special case only center line corner for pattern
                VertexArray vla1 = reg.getVertexArray(i);
                apt = vl.intersectWith(vla1, intFlags);
                if (apt.len() < 2)
                {
                    continue;
                }
                apt.sort(v0);
                arglp0 = vla1.pts();
                for (int j = 0; j < apt.len(); j++)
                {
                    Point3d pti = apt.getPt(j);
                    if (aptrem.indexOf(pti) >= 0)
                    {
                        continue;   // already tested
                    }
                    if ((argpindex = arglp0.indexOf(pti)) != -1)
                    {
                        Vertex vj = vla1.getVertex(argpindex);
                        Vertex vk = vla1.getVertex(argpindex - 1);  // Last vertex of index -1 if index=0
                        double tan_j = vj.wTan(vj.p1);
                        double tan_k = Main.gAng(vk.wTan(vk.p2) + Math.PI);
                        double delt = Math.Abs(tan_j - tan_k);
                        if (delt < ct)
                        {
                            continue;
                        }
                        if (tremove != null)
                        {
                            if (Math.Abs(tan_f - tan_j) < ct || Math.Abs(tan_f1 - tan_j) < ct)
                            {
                                tan_j = tremove.Value;
                            }
                            else
                            {
                                tan_k = tremove.Value;
                            }
                            tremove = null;
                        }
                        else
                        {
                            if (Math.Abs(tan_f - tan_j) < ct || Math.Abs(tan_f1 - tan_j) < ct)
                            {
                                tremove = tan_k;
                            }
                            else if (Math.Abs(tan_f - tan_k) < ct || Math.Abs(tan_f1 - tan_k) < ct)
                            {
                                tremove = tan_j;
                            }
                            if (tremove != null)
                            {
                                bat = (aptrem.len() % 2 != 0);
                                if (!bat.Value)
                                {
                                    continue;  // Previous pt added due to remove
                                }
                                aptrem.append(pti);
                                continue;
                            }
                            bat = null;
                        }
                        bool char_line = (Math.Min(tan_j, tan_k) <= tan_f && tan_f <= Math.Max(tan_j, tan_k) && !((Math.Min(tan_j, tan_k) <= tan_f1) && (tan_f1 <= Math.Max(tan_j, tan_k)))) ||
                                         ((Math.Min(tan_j, tan_k) <= tan_f1) && (tan_f1 <= Math.Max(tan_j, tan_k)) && !((Math.Min(tan_j, tan_k) <= tan_f) && (tan_f <= Math.Max(tan_j, tan_k))));
                        if (bat == null && !char_line ||
                            bat != null && bat.Value == false && char_line == false ||
                            bat != null && bat.Value == true && char_line != false)
                        {      // Vertex edge neither not char nor char line
                            continue;  // Skip edge
                        }
                    }
                    aptrem.append(pti);
                }
            }
            // An odd number of kept points cannot be paired into spans, so null tells the caller
            // to skip this line.
            if (aptrem.len() % 2 != 0)
            {
                return null;
            }
            // Sorting again merges the hole crossings into order along the line, so each
            // consecutive pair bounds an inside span.
            aptrem.sort(v0);
            return aptrem;
        }

        /// <summary>
        /// Tests if given point is inside region (including boundary).
        /// </summary>
        /// <param name="reg">Region vertex list</param>
        /// <param name="pt">Point</param>
        /// <returns>True/False</returns>
        public static bool cpl_gdx_pattern_reg_pt_inside(Vertex2Array reg, Point3d pt)
        {
            // A point counts as inside when it is inside loop 0 and inside none of the later
            // loops.
            bool bin = true;
            if (Main.gVlPtInside(reg.getVertexArray(0), pt))
            {
                for (int i = 1; i < reg.len(); i++)
                {
                    if (Main.gVlPtInside(reg.getVertexArray(i), pt))
                    {
                        bin = false;
                        break;
                    }
                }
            }
            else
            {
                bin = false;
            }
            return bin;
        }

        /// <summary>
        /// Fills boundary completely, pattern filling and pass them.
        /// </summary>
        /// <param name="reg">Boundary vertex list</param>
        /// <returns>Vertex array</returns>
        public static Vertex2Array cpl_gdx_image_reg_fill(Vertex2Array reg)
        {
            Point3d pmin = new Point3d();
            Point3d pmax = new Point3d();
            reg.getVertexArray(0).extents(ref pmin, ref pmax);
            // Flattening happens only when the outline's extents leave z = 0.
            if (pmin.z != 0.0 || pmax.z != 0.0)
            {  // Test first for performance
                Main.g2d(ref reg);
            }
            Vertex2Array regi = new Vertex2Array();
            VertexArray vl = new VertexArray();
            // Scans horizontal lines at each whole Y, from pmin.y truncated toward zero up to
            // below pmax.y truncated, each spanning the full X extent. Each line is punched
            // through the region and appended, so the result has one entry per scan line.
            for (int i = (int)pmin.y; i < (int)pmax.y; i++)
            {
                // The same list is reused for every row, with its first vertex overwritten.
                vl.setVertexAt(0, new Vertex(new Point3d(pmin.x, i), new Point3d(pmax.x, i)));
                regi.append(Main.gVlPunchReg(vl, reg, true));
            }
            return regi;
        }

        /// <summary>Body/shell in file (GDX)
        /// Shell object=body are described by a 
        /// contour (z=0) raised vertical to all contour 
        /// vertex (bottom) and a plane (cover) parallel 
        /// to the contour plane.
        /// LOBJ: translated polylines - points are written in ws
        /// PARM: parameters are read and written if needed in wcs
        /// (e.g. for adding new parameters PARM is written 
        /// once in wcs).</summary>
        /// <param name="pGdx">Gdx data base</param>
        /// <param name="pLobjFp">LOBJ</param>
        /// <param name="pParmFp">PARM</param>
        public static void cpl_gdx_image_shell(Gdx pGdx, DtaFilePointer pLobjFp, DtaFilePointer pParmFp)
        {
            int[] app1 = null;
            int coord = 0;
            int cmode = 0;
            bool bClearParmFp = false;
            int app0;
            // Without a parameter directory a temporary one is opened for Main.shellVll and closed
            // after it. STACK, COORD and CMODE then keep their defaults of null, 0 and 0.
            if (pParmFp == null)
            {  // Temporary parameter directory
                pParmFp = DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kReadWrite);
                bClearParmFp = true;
            }
            else
            {  // Stack and index for draw layer
                app0 = 0;
                // STACK may hold a single int or an int array; both forms end up in app1.
                if (pParmFp.get("STACK", ref app0))
                {
                    app1 = new int[] { app0 };
                }
                else
                {
                    pParmFp.get("STACK", ref app1);
                }
                pParmFp.get("COORD", ref coord);  // Coord mode (0: wcs, 1: ws)
                pParmFp.get("CMODE", ref cmode);  // Color mode 
            }
            string type = "";
            string pcolor = "";
            string player = "";
            Color cc0 = new Color();
            Color cf0 = new Color();
            double[] ltype = null;
            double? dscale = null;
            HatchPropGdx hatch = null;
            pLobjFp.get(new object[]{ "GEN", "DRAW" }, ref type);
            pLobjFp.get(new object[]{ "GEN", "PART_CON" }, ref player);
            pLobjFp.get(new object[]{ "GEN", "PART_FILL" }, ref pcolor);
            // Color for outlines
            Main.layerColor(ref cc0, player);
            // Line type for outlines
            LayerProp prp0 = new LayerProp();
            // The outline line type is loaded only when the layer has properties. dscale is set
            // only when DEFUNIT is present and converts to a factor other than 1.
            if (Main.layerPropGet(player, ref prp0))
            {
                if (Main.lineTypeGet(prp0.lineType(), ref ltype))
                {
                    app0 = 0;
                    // Read before pParmFp is closed; a temporary directory is closed only after
                    // Main.shellVll has used it.
                    if (pParmFp.get("DEFUNIT", ref app0))
                    {     // Default drawing unit
                        lUnit defunit = (lUnit)app0;   // enum convert
                        double fac0 = 1.0;
                        if (Main.acad_unit_cv(ref fac0, defunit))
                        {  // Factor convert from unit to Meter
                            if (fac0 != 1.0)
                            {
                                dscale = fac0;
                            }
                        }
                    }
                }
            }
            // Only type H reads the fill color and the hatch name, scale and angle for the cover.
            if (type == "H")
            {  // Hatch params for cover
                Main.layerColor(ref cf0, pcolor);
                hatch = new HatchPropGdx();
                pLobjFp.get(new object[]{ "GEN", "HPNAME" }, ref hatch.pattern);
                pLobjFp.get(new object[]{ "GEN", "HPSCALE" }, ref hatch.scale);
                pLobjFp.get(new object[]{ "GEN", "HPANG" }, ref hatch.angle);
            }
            // Main.shellVll returns a directory with VLL for the outlines and, for hatched shells,
            // HATCH; this method closes it at the end.
            DtaFilePointer fpo = Main.shellVll(pLobjFp, pParmFp);
            if (bClearParmFp)
            {
                DtaFilePointer.close(ref pParmFp);
            }
            // A nonzero COORD draws the base marker first.
            if (coord != 0)
            {  // World coordinate system - new origin
                uint flag = (uint)Grx.displayFlags.kBase;
                pGdx.imagePt(app1, flag, (Point3d)null, (Color)null);
            }
            Vertex2Array vll = new Vertex2Array();
            if (fpo.get("VLL", ref vll))
            {
                // Puts the color mode into bits 8 to 11, as flag_make does, and draws every
                // outline with the layer color, line type and scale.
                uint flag = (uint)(cmode << 8 & 3840);  // Color mode or direct color in LOBJ
                for (int i = 0; i < vll.len(); i++)
                {
                    pGdx.imageVl(app1, flag, vll.getVertexArray(i), cc0, (Matrix3d)null, ltype, dscale);
                }
            }
            VertexArray vloutl = new VertexArray();
            if (type == "H" && fpo.get("HATCH", ref vloutl))
            {
                // The cover is drawn as a region with the close test flag, the fill color and the
                // hatch read above.
                uint flag = (uint)((cmode << 8 & 3840) | (uint)Grx.regionFlags.kCloseTest); // Color mode or direct color in LOBJ
                pGdx.imageReg(app1, flag, new Vertex2Array(vloutl), new Color(), (Matrix3d)null, (double[])null, 1.0, 0u, cf0, hatch);
            }
            DtaFilePointer.close(ref fpo);
        }

        /// <summary>Wall in file (GDX)
        /// Walls are arrangements of 2dim outlines with 
        /// height and width achieved by translation and 
        /// angular difference between adjacent outlines.
        /// For the description of LOBJ objects please see 
        /// the shell image.
        /// </summary>
        /// <param name="pGdx">Gdx data base</param>
        /// <param name="pLobjFp">LOBJ: translated polylines - points are written in ws</param>
        /// <param name="pParmFp">PARM: parameters are read and written if needed in wcs (e.g. for adding new parameters PARM is written once in wcs).</param>
        public static void cpl_gdx_image_wall(Gdx pGdx, DtaFilePointer pLobjFp, DtaFilePointer pParmFp)
        {
            int cmode = 0;
            // int.MaxValue marks COORD as not given, whereas the shell uses 0 for that.
            int coord = int.MaxValue;
            int act_sn = 0;
            int act = 0;
            DataKey dk = new DataKey();
            Matrix3d mtx = new Matrix3d();
            // Temporary directory passed to Main.wallCalc; it is closed at the end of this method.
            DtaFilePointer parmfpif = DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kRead);
            int[] stack = null;

            // PARM definition complete with defaults (removes test for NULL)
            object[] aobj = new object[]{};
            // Any of these keys missing from the parameters is copied from the LOBJ entry under
            // the empty-string section, so later reads find a value.
            string[] parmkeys = new string[] { "LEN","LEFT","RIGHT","IS_THICK","L_THICK","L_LEN","R_THICK","R_LEN","VL","ORIENT","JOIN","IS_SYMBOL" };
            for (int i = 0; i < parmkeys.Length; i++)
            {
                dk.set(parmkeys[i]);
                if (pParmFp.get(dk) == null)
                {
                    DataKey dkk = new DataKey();
                    aobj = new object[] { "", parmkeys[i] }; 
                    dkk.set(aobj);
                    pParmFp.set(dk, pLobjFp.get(dkk));
                }
            }
            // Parameters for parent wall creation via callback
            string[] parentwallcrtcbkeys = new string[] { "VL", "LEN", "IS_SYMBOL", "IS_THICK" };
            // Only this subset is copied into the directory passed to Main.wallCalc.
            for (int i = 0; i < parentwallcrtcbkeys.Length; i++)
            {
                dk.set(parentwallcrtcbkeys[i]);
                parmfpif.set(dk, pParmFp.get(dk));
            }
            if (pParmFp != null)
            {
                dk.set("MTX");
                // A missing MTX leaves mtx null for the final base marker.
                if (!pParmFp.get(dk, ref mtx))
                {
                    mtx = null;
                }
                dk.set("CMODE");
                pParmFp.get(dk, ref cmode);
                dk.set("ACT");
                pParmFp.get(dk, ref act);
                dk.set("COORD");
                pParmFp.get(dk, ref coord);
                dk.set("STACK");
                int app0 = 0;
                if (pParmFp.get(dk, ref app0))
                {
                    stack = new int[] { app0 };    // Stack and index for draw layer
                }
                else
                {
                    pParmFp.get(dk, ref stack);    // Stack and index for draw component layer
                }
            }
            DataItem lalo0 = Main.wallCalc(pLobjFp, parmfpif);
            aobj = new object[] { };                // Body/local level items
            dk.set("SN");
            // Body numbers are the keys of the SN directory in the Main.wallCalc result; without
            // it no body is drawn.
            if (lalo0 != null && lalo0.get(dk) != null && lalo0.get(dk).isDir())
            {
                lalo0.get(dk).getKeyList(ref aobj);
            }
            for (int i = 0; i < aobj.Length; i++)
            {
                int in_sn = 0;
                // Only integer keys are treated as bodies.
                if (aobj[i].GetType() == typeof(int))
                {  // Test for integer
                    in_sn = (int)aobj[i];
                    dk.set(new object[] { "SN", in_sn, "GEN" });
                    DataItem dlbody = lalo0.get(dk);
                    if (dlbody == null)
                    {
                        dlbody = new DataItem();
                    }
                    dk.set(new object[] { "SN", in_sn, "BT" });
                    lalo0.get(dk, ref act_sn);
                    string osbtype = "";
                    dk.set("TYPE");
                    dlbody.get(dk, ref osbtype);
                    // The body whose BT value equals ACT gets color mode 1 and all others 0,
                    // replacing any CMODE read from the parameters.
                    cmode = act == act_sn ? 1 : 0;
                    VertexArray outlg = new VertexArray();
                    dlbody.get("VL", ref outlg);
                    if (osbtype == "SHELL")
                    {
                        // The body goes under GEN in one temporary directory and the draw settings
                        // into another, so cpl_gdx_image_shell reads them as LOBJ and PARM. No
                        // COORD is set there, so the shell draws no base marker of its own.
                        DtaFilePointer lf0 = DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kRead);
                        DtaFilePointer lf1 = DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kRead);
                        dk.set("GEN");
                        lf0.set(dk, dlbody);
                        dk.set("CMODE");
                        lf1.set(dk, cmode);
                        dk.set("STACK");
                        lf1.set(dk, stack);
                        lUnit defunit = lUnit.cplNone;
                        // The drawing unit from the wall's INSUNIT is passed on as DEFUNIT, which
                        // controls the line-type scale inside the shell.
                        if (pLobjFp.get(new object[]{ "", "INSUNIT" }, ref defunit))
                        {   // Default drawing unit
                            dk.set("DEFUNIT");
                            lf1.set(dk, (int)defunit);  // convert enum to int
                        }
                        cpl_gdx_image_shell(pGdx, lf0, lf1);   // Shell object/body
                        DtaFilePointer.close(ref lf0);
                        DtaFilePointer.close(ref lf1);
                    }
                    else if (osbtype == "DM" ||
                             osbtype == "BLECH" ||
                             osbtype == "FOLIE")
                    {
                        // DM, BLECH and FOLIE bodies are built by Main.gdx_image_obj and added
                        // directly to the display list; other types are not drawn.
                        DataItem lf0 = new DataItem();
                        dk.set("CMODE");
                        lf0.set(dk, cmode);
                        dk.set("STACK");
                        lf0.set(dk, stack);
                        pGdx.AddDisplayList(Main.gdx_image_obj(dlbody, lf0));
                    }
                }
            }
            // The base marker is drawn once after all bodies, with mtx, which may be null.
            if (coord != int.MaxValue)
            {  // World coordinate system - new origin
                uint flag = (uint)Grx.displayFlags.kBase;
                pGdx.imagePt(stack, flag, (Point3d)null, (Color)null, mtx);
            }
            DtaFilePointer.close(ref parmfpif);
        }

        /// <summary>
        /// Refreshes image of wall edit preview.
        /// </summary>
        /// <param name="pGdx">Gdx image</param>
        /// <param name="pLobjFp">Wall definition</param>
        public static bool cpl_wall_edit_image(Gdx pGdx, DtaFilePointer pLobjFp)
        {
            if (pGdx == null)
            {
                return false;
            }
            // Temporary parameter directory for cpl_gdx_image_wall; it is closed before returning.
            DtaFilePointer clf0osb = DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kRead);
            object[] kadosb = new object[] { };
            DataKey dk = new DataKey();
            VertexArray vlo = new VertexArray();
            int actsn = 0;
            string type = "";
            string ctype = "";
            bool bact = false;
            object[] o;
            dk.set("SN");
            if (pLobjFp.get(dk) != null && pLobjFp.get(dk).isDir())
            {
                pLobjFp.get(dk).getKeyList(ref kadosb);
            }
            // bact starts true only when the configuration holds a BT value.
            o = new object[] { "*WALL_EDIT*", "BT" };
            dk.set(o);
            bact = Main.cfgGet(dk, ref actsn);
            o = new object[] { actsn };
            // A configured body number that is not among the wall's SN keys is replaced by the
            // first key, and drawing is forced; with no keys nothing changes.
            if (System.Array.IndexOf(kadosb, o[0]) == -1 &&
                kadosb.Length > 0)
            {  // Last actsn element not defined 
                bact = true;
                actsn = (int)kadosb[0];
            }
            o = new object[] { "*WALL_EDIT*", "MODE" };
            dk.set(o);
            Main.cfgGet(dk, ref type);
            o = new object[] { "*WALL_EDIT*", "VL" };
            dk.set(o);
            Main.cfgGet(dk, ref vlo);
            o = new object[] { "CORNER", "MODE" };
            dk.set(o);
            pLobjFp.get(dk, ref ctype);
            if (vlo.len() > 0)
            {
                clf0osb.set("VL", vlo);
            }
            // Every branch sets COORD to 1. SHELL, and CORNER when the corner type is SHELL, also
            // pass the active body number as ACT.
            if (type == "SHELL")
            {
                dk.set("ACT");
                clf0osb.set(dk, actsn);
                dk.set("COORD");
                clf0osb.set(dk, 1);  // World coordinate system - new origin
            }
            else if (type == "CORNER" &&
                     ctype == "SHELL")
            {  // Highlight corner 
                dk.set("ACT");
                clf0osb.set(dk, actsn);
                dk.set("COORD");
                clf0osb.set(dk, 1);  // World coordinate system - new origin
            }
            else
            {  // BRANCH
                dk.set("COORD");
                clf0osb.set(dk, 1);  // World coordinate system - new origin
            }
            // The wall is drawn only when bact is set, and the return value tells the caller
            // whether drawing happened.
            if (bact)
            {
                cpl_gdx_image_wall(pGdx, pLobjFp, clf0osb);
            }
            DtaFilePointer.close(ref clf0osb);
            return bact;
        }

        /// <summary>
        /// Refreshes image of panel edit panel outline.
        /// </summary>
        /// <param name="pGdx">Gdx image</param>
        public static void cpl_dcl_image_panel_outl(Gdx pGdx)
        {
            Main.cfgGet("*PANEL_EDIT*");
            VertexArray vlpanel = new VertexArray();
            // Nothing is drawn without a panel outline in the configuration.
            if (!Main.cfgGet(new string[] { "*PANEL_EDIT*", "VL" }, ref vlpanel))
            {
                return;
            }
            Matrix3d mtx0 = new Matrix3d();
            // The stored matrix is applied in reverse to the outline.
            if (Main.cfgGet(new string[] { "*PANEL_EDIT*", "MTX" }, ref mtx0))
            {
                vlpanel.transformBy(mtx0.inverse());
            }
            int actvx = 0;
            Main.cfgGet(new string[] { "*PANEL_EDIT*", "ACT_VX" }, ref actvx);
            // The active vertex index is clamped into range; 7 with five vertices becomes 4.
            if (actvx < 0)
            {
                actvx = 0;
            }
            else if (actvx >= vlpanel.len())
            {
                actvx = vlpanel.len() - 1;
            }

            double? fac = null;
            // Make dict
            CplMap<object, List<double>> smapx = new CplMap<object, List<double>>();
            // Each LIM_SN group has a DX and an SN directory of entries with their own DX. smapx
            // collects, per SN key, the sums of group DX and entry DX, so group 0.5 with entry 0.2
            // adds 0.7.
            DataItem li0 = Main.cfgGet(new string[] { "*PANEL_EDIT*", "LIM_SN" });
            object[] li = new object[] { };
            if (li0 != null)
            {
                li0.getKeyList(ref li);
            }
            for (int j = 0; j < li.Length; j++)
            {
                double s = 0.0;
                li0.get(new object[] { li[j], "DX" }, ref s);
                object[] sn = new object[] { };
                DataItem sn0 = li0.get(new object[] { li[j], "SN" });
                if (sn0 != null)
                {
                    sn0.sort();
                    sn0.getKeyList(ref sn);
                }
                for (int i = 0; i < sn.Length; i++)
                {
                    double s0 = 0.0;
                    sn0.get(new object[] { sn[i], "DX" }, ref s0);
                    double s1 = s + s0;
                    if (fac != null)
                    {
                        s1 *= fac.Value;
                    }
                    if (smapx.ContainsKey(sn[i]))
                    {
                        smapx[sn[i]].Add(s1);
                    }
                    else
                    {
                        smapx[sn[i]] = new List<double>();
                        smapx[sn[i]].Add(s1);
                    }
                }
            }
            // Make outline drawing
            for (int i = 0; i < smapx.Count; i++)
            {
                // Each map entry gives one copy of the outline offset by its list of values, drawn
                // in COLOR_REF.
                VertexArray vlnew = new VertexArray(vlpanel);
                vlnew.offset(smapx[i].ToArray());
                pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_REF), vlnew);
            }
            // Correct outline drawing
            pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_AXIS), vlpanel);
            // Actual scale vertex
            pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_HL), new VertexArray(vlpanel.getVertex(actvx)));
            // The active vertex is marked at its midpoint in addition to being drawn in COLOR_HL.
            pGdx.imagePt(null, flag_make(0, Gdx.color.COLOR_HL), vlpanel.getVertex(actvx).mid(), (Color)null, (Matrix3d)null, -10.0, 3);
            Point3d min0 = null;
            Point3d max0 = null;
            // The image extents and the outline are stored under PANEL_OUTL for later reads from
            // the configuration.
            pGdx.extmaxGet(ref min0, ref max0);
            Point3dArray aptm = new Point3dArray();
            aptm.append(min0);
            aptm.append(max0);
            Main.cfgSet(new string[] { "*PANEL_OUTL*", "EXT" }, aptm);
            Main.cfgSet(new string[] { "*PANEL_OUTL*", "VL" }, vlpanel);
        }

        public static GdxInterface cpl_dcl_image_panel_outl()
        {
            // Returns null when the panel drew nothing.
            GdxInterface ph = null;
            Gdx pGdx = new Gdx();
            cpl_dcl_image_panel_outl(pGdx);
            if (pGdx.lenGet() > 0)
            {
                ph = new GdxInterface();
                ph.setDisplayList(pGdx.getDisplayList());
            }
            return ph;
        }

        /// <summary>
        /// Refreshes image of panel orientation preview.
        /// </summary>
        /// <param name="pGdx">Gdx image</param>
        /// <returns>Reverse value for panel width calculation</returns>
        public static double ath_st3d_panel_orient(Gdx pGdx)
        {
            // HVC defaults to -Z, and the mere presence of REVERT flips it.
            Vector3d vpan = new Vector3d(0.0, 0.0, -1.0);
            Main.cfgGet(new string[] { "*PANEL_EDIT*", "HVC" }, ref vpan);
            if (Main.cfgGet(new string[] { "*PANEL_EDIT*", "REVERT" }) != null)
            {
                vpan.scale(-1.0);
            }
            VertexArray vlp = Main.gOutline(22, new double[] { -1.0 });
            VertexArray arrow = Main.gOutline(19, new double[] { 2.0, 1.0 });
            arrow.rotate(Math.PI * 1.5);
            arrow.move(new Vector3d(1.2, 1.0));
            Vertex @base = null;
            Vertex neg = null;
            // For a direction with an XY part, neg is a half-unit stroke along its plan angle and
            // base a two-unit stroke across it; a purely vertical direction draws neither.
            if (vpan.x != 0.0 || vpan.y != 0.0)
            {   // xy axis
                double dgr_pos = Main.angle(Point3d.kOrigin, new Point3d(vpan.x, vpan.y));
                neg = new Vertex(Point3d.kOrigin, Main.polar(dgr_pos, 0.5).asPoint());
                @base = new Vertex(Main.polar(dgr_pos + Math.PI / 2.0, 1.0).asPoint(), Main.polar(dgr_pos - Math.PI / 2.0, 1.0).asPoint());
            }
            // Elevation angle: Main.angle from the origin to the point made of the horizontal
            // length and z.
            double dgr_neg = Main.angle(Point3d.kOrigin, new Point3d(Point3d.kOrigin.distanceTo(new Point3d(vpan.x, vpan.y)), vpan.z));
            Vertex pos = new Vertex(Point3d.kOrigin, Main.polar(dgr_neg, 0.5).asPoint());
            if (dgr_neg > Math.PI)
            {
                dgr_neg -= Math.PI;
            }
            // Side vertices positions - second value positive or negative
            double dgr_side = dgr_neg + (dgr_neg < 0.0 ? 0.5 : -0.5) * Math.PI;
            // Side vertices directions - second value positive or negative
            Vertex pos_side = new Vertex(Point3d.kOrigin, Main.polar(dgr_side, 1.0).asPoint());
            // The side stroke is shifted 1.2 along X, and pos is moved to that stroke's midpoint.
            pos_side.move(new Vector3d(1.2, 0.0));
            pos.move(pos_side.mid().asVector());
            Color c0 = new Color();
            c0.setOleColor(0xFF);

            // View graphics
            pGdx.imageVl(null, 0, vlp, c0);
            pGdx.imageVl(null, 0, arrow, c0);
            if (@base != null)
            {
                pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_AUX), new VertexArray(@base));
            }
            if (neg != null)
            {
                pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_BASE), new VertexArray(neg));
            }
            pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_AUX), new VertexArray(pos_side));
            pGdx.imageVl(null, flag_make(0, Gdx.color.COLOR_BASE), new VertexArray(pos));
            // Return value
            return Main.gDeg(Math.Abs(dgr_side));
        }

        public static GdxInterface ath_st3d_panel_orient(ref double w)
        {
            // Returns null when nothing was drawn; w receives the orientation value in either
            // case.
            GdxInterface ph = null;
            Gdx pGdx = new Gdx();
            w = ath_st3d_panel_orient(pGdx);
            if (pGdx.lenGet() > 0)
            {
                ph = new GdxInterface();
                ph.setDisplayList(pGdx.getDisplayList());
            }
            return ph;
        }

        /// <summary>
        /// Topic:    2d drawings.
        /// Requires: New GDX features.
        /// </summary>
        /// <param name="pGdx">Gdx Image</param>
        /// <param name="clr_con0">contour color</param>
        /// <param name="clr_fill0">fill color</param>
        /// <param name="lt_con0">contour linetype</param>
        /// <param name="hatch0">hatch properties</param>
        public static void gdx_test(Gdx pGdx, Color clr_con0, Color clr_fill0, double[] lt_con0, HatchPropGdx hatch0)
        {
            if (pGdx == null)
            {
                return;
            }
            // Both switches are fixed true, so both parts always run once pGdx is not null.
            bool bbas = true;      // Base test
            bool blin = true;      // Text alignment test
            uint flag = (uint)Grx.displayFlags.kBase;
            if (bbas)
            {   // base cross
                pGdx.imagePt(null, flag, (Point3d)null, (Color)null);
            }
            // A default Color is used for the points when no contour color is given.
            Color amc = clr_con0 != null ? clr_con0 : new Color();   // Main color for lines 
            Matrix3d mtx = new Matrix3d();
            // Text alignments
            if (blin)
            {
                DataItem ta = new DataItem();
                // Three stations at x 20 and y 0, 10 and 20 each draw a point and the same text
                // three ways. The three are a string with an alignment code, a DataItem with the
                // code and height 2, and a DataItem with a numeric alignment pair and height 3.
                mtx.setToTranslation(new Vector3d(20.0, 0.0));
                // Base support
                pGdx.imagePt(null, 0, Point3d.kOrigin, amc, mtx);
                // flag_make(1, ...) sets the low bits to 1 together with the color mode.
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_BASE), "BLg", clr_con0, mtx, "BL");
                ta.set("TEXT", "BLg");
                ta.set("ALIGN", "BL");
                ta.set("HEIGHT", 2);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_AUX), ta, clr_con0, mtx);
                ta.set("ALIGN", new int[] { 0, 0 });
                ta.set("HEIGHT", 3);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_HL), ta, clr_con0, mtx);
                // mid support
                mtx.setToTranslation(new Vector3d(20.0, 10.0));
                pGdx.imagePt(null, 0, Point3d.kOrigin, amc, mtx);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_BASE), "CCg", clr_con0, mtx, "CC");
                ta.set("TEXT", "CCg");
                ta.set("ALIGN", "CC");
                ta.set("HEIGHT", 2);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_AUX), ta, clr_con0, mtx);
                ta.set("ALIGN", new int[] { 1, 2 });
                ta.set("HEIGHT", 3);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_HL), ta, clr_con0, mtx);
                // Top support
                mtx.setToTranslation(new Vector3d(20.0, 20.0));
                pGdx.imagePt(null, 0, Point3d.kOrigin, amc, mtx);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_BASE), "TRg", clr_con0, mtx, "TR");
                ta.set("TEXT", "TRg");
                ta.set("ALIGN", "TR");
                ta.set("HEIGHT", 2);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_AUX), ta, clr_con0, mtx); 
                ta.set("ALIGN", new int[] { 2, 3 });
                ta.set("HEIGHT", 3);
                pGdx.imageTxt(null, flag_make(1, Gdx.color.COLOR_HL), ta, clr_con0, mtx); 
            }
        }

        public static GdxInterface gdx_test_interface()
        {
            // Runs the test drawing with no colors, line type or hatch, and returns null when
            // nothing was drawn.
            GdxInterface ph = null;
            Gdx pGdx = new Gdx();
            gdx_test(pGdx, null, null, null, null);
            if (pGdx.lenGet() > 0)
            {
                ph = new GdxInterface();
                ph.setDisplayList(pGdx.getDisplayList());
            }
            return ph;
        }
    }
}
