using System;
using System.Collections.Generic;
using System.Linq;
using DalreLor;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API of the grid dialogs (GridDlgNew, GridDlg): the grid (raster) of panels
    //
    // A grid's data (entry GRID of the object EDIT_OBJ\GRID): the area X x Y from the origin,
    // less the edge distance OFFSET on each side, is laid with panels DX x DY. The raster starts
    // at MOVX/MOVY, is turned by W (radians), and each row j is shifted by j * DISPLACE along the
    // raster. A panel wholly inside the area is a full panel, one partly inside a cut panel
    // (its part inside the area).
    //
    public partial class Main
    {
        //===========================================================================
        // gridCalc
        //
        // panels of grid "dta": { area of the full panels, area of the cut panels } in drawing
        // units squared; each panel's area goes into the configuration under *GRID_CALC* FULL /
        // CUT, key "column,row" (the dialogs count these keys)
        public static double[] gridCalc(DtaFilePointer dta)
        {
            double x = 0, y = 0, dx = 0, dy = 0, offset = 0, w = 0, displace = 0, movx = 0, movy = 0;
            if (dta != null)
            {
                dta.get(new object[] { "GRID", "X" }, ref x);
                dta.get(new object[] { "GRID", "Y" }, ref y);
                dta.get(new object[] { "GRID", "DX" }, ref dx);
                dta.get(new object[] { "GRID", "DY" }, ref dy);
                dta.get(new object[] { "GRID", "OFFSET" }, ref offset);
                dta.get(new object[] { "GRID", "W" }, ref w);
                dta.get(new object[] { "GRID", "DISPLACE" }, ref displace);
                dta.get(new object[] { "GRID", "MOVX" }, ref movx);
                dta.get(new object[] { "GRID", "MOVY" }, ref movy);
            }

            DataItem full = new DataItem();
            DataItem cut = new DataItem();
            double[] res = new double[] { 0, 0 };

            // Flaeche innerhalb des Randabstands
            double x0 = offset, y0 = offset, x1 = x - offset, y1 = y - offset;
            if (dx > 0 && dy > 0 && x1 > x0 && y1 > y0)
            {
                double c = Math.Cos(w), s = Math.Sin(w);
                // Ecken der Flaeche im Rasterkoordinatensystem (u laengs, v quer)
                double[] us = new double[4], vs = new double[4];
                double[,] corners = { { x0, y0 }, { x1, y0 }, { x1, y1 }, { x0, y1 } };
                for (int k = 0; k < 4; k++)
                {
                    double px = corners[k, 0] - movx, py = corners[k, 1] - movy;
                    us[k] = px * c + py * s;
                    vs[k] = -px * s + py * c;
                }
                int j0 = (int)Math.Floor(vs.Min() / dy), j1 = (int)Math.Ceiling(vs.Max() / dy);
                double cell = dx * dy;
                for (int j = j0; j < j1; j++)
                {
                    double shift = j * displace;
                    int i0 = (int)Math.Floor((us.Min() - shift) / dx), i1 = (int)Math.Ceiling((us.Max() - shift) / dx);
                    for (int i = i0; i < i1; i++)
                    {
                        List<double[]> poly = new List<double[]>();
                        foreach (double[] uv in new double[][] { new double[] { i * dx, j * dy }, new double[] { (i + 1) * dx, j * dy }, new double[] { (i + 1) * dx, (j + 1) * dy }, new double[] { i * dx, (j + 1) * dy } })
                        {
                            double u = uv[0] + shift;
                            poly.Add(new double[] { movx + u * c - uv[1] * s, movy + u * s + uv[1] * c });
                        }
                        double a = polyArea(clipRect(poly, x0, y0, x1, y1));
                        string key = i + "," + j;
                        if (a >= cell * (1 - 1e-9))
                        {
                            full.set(key, cell);
                            res[0] += cell;
                        }
                        else if (a > cell * 1e-9)
                        {
                            cut.set(key, a);
                            res[1] += a;
                        }
                    }
                }
            }

            DataItem calc = new DataItem();
            calc.set("FULL", full);
            calc.set("CUT", cut);
            cfgSet("*GRID_CALC*", calc);
            return res;
        }

        // polygon "poly" cut to the rectangle x0..x1, y0..y1 (Sutherland-Hodgman, edge by edge)
        private static List<double[]> clipRect(List<double[]> poly, double x0, double y0, double x1, double y1)
        {
            for (int edge = 0; edge < 4 && poly.Count > 0; edge++)
            {
                int axis = edge % 2;
                double lim = edge == 0 ? x0 : edge == 1 ? y0 : edge == 2 ? x1 : y1;
                bool lower = edge < 2;
                List<double[]> res = new List<double[]>();
                for (int k = 0; k < poly.Count; k++)
                {
                    double[] p = poly[k], q = poly[(k + 1) % poly.Count];
                    bool pin = lower ? p[axis] >= lim : p[axis] <= lim;
                    bool qin = lower ? q[axis] >= lim : q[axis] <= lim;
                    if (pin)
                        res.Add(p);
                    if (pin != qin)
                    {
                        double t = (lim - p[axis]) / (q[axis] - p[axis]);
                        res.Add(new double[] { p[0] + t * (q[0] - p[0]), p[1] + t * (q[1] - p[1]) });
                    }
                }
                poly = res;
            }
            return poly;
        }

        private static double polyArea(List<double[]> poly)
        {
            double a = 0;
            for (int k = 0; k < poly.Count; k++)
            {
                double[] p = poly[k], q = poly[(k + 1) % poly.Count];
                a += p[0] * q[1] - q[0] * p[1];
            }
            return Math.Abs(a) / 2;
        }

        //===========================================================================
        // gridPanelGen
        //
        // panels of the edited grid (EDIT_OBJ\GRID) laid anew, after its panel, thickness or
        // texts changed (*GRID_CALC*)
        public static void gridPanelGen()
        {
            Ename mdl = new Ename();
            if (!editObj(ref mdl, "GRID"))
                return;
            DtaFilePointer dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kRead, mdl);
            gridCalc(dta);
            DtaFilePointer.close(ref dta);
        }

        //===========================================================================
        // gridPanel0
        //
        // the first plate object of the drawing (dictionary GRID_PANEL), false when there is none
        public static bool gridPanel0(ref Ename panel)
        {
            Dictionary<string, Ename> panels = CplNative.DictList("GRID_PANEL", null);
            if (panels.Count == 0)
                return false;
            panel = panels[panels.Keys.OrderBy(k => k, StringComparer.OrdinalIgnoreCase).First()];
            return true;
        }

        //===========================================================================
        // gridRstGen / gridPlateGen / gridOutlGen
        //
        // generic data with the text settings (TXTGEN, PREFIX, ...) of the edited grid's raster
        // (top entry ""), its plates (GRID) and its outline (OUTL): the dialogs store the texts
        // back under these entries
        public static DataItem gridRstGen()
        {
            return gridGen("");
        }

        public static DataItem gridPlateGen()
        {
            return gridGen("GRID");
        }

        public static DataItem gridOutlGen()
        {
            return gridGen("OUTL");
        }

        private static DataItem gridGen(string entry)
        {
            Ename mdl = new Ename();
            DataItem gen = null;
            if (editObj(ref mdl, "GRID"))
            {
                DtaFilePointer dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kRead, mdl);
                gen = dta == null ? null : dta.get(entry);
                DtaFilePointer.close(ref dta);
            }
            return gen ?? new DataItem();
        }

        //===========================================================================
        // gdx_image_grid
        //
        // preview image of grid "dta"; the engine's renderer is not rebuilt, the stand-in hands
        // back an empty display list (as gdx_image_obj)
        public static GdxInterface gdx_image_grid(DtaFilePointer dta, DtaFilePointer parm)
        {
            return new GdxInterface();
        }

        //===========================================================================
        // objPresetSync
        //
        // the object property presets "props" (*ATH_OBJ_PROP*) of the type of object data "obj"
        // (section *TYPE*) take the object's values of the keys they hold; stored back into the
        // configuration
        public static void objPresetSync(DataItem obj, DataItem props)
        {
            string type = "";
            if (obj == null || props == null || !obj.get("TYPE", ref type))
                return;
            string sect = "*" + type + "*";
            object[] keys = new object[] { };
            DataItem preset = props.get(sect);
            if (preset == null || !preset.getKeyList(ref keys))
                return;
            foreach (object key in keys)
            {
                DataItem val = obj.get(key);
                if (val != null)
                    props.set(new object[] { sect, key }, val);
            }
            cfgSet("*ATH_OBJ_PROP*", props);
        }

        //===========================================================================
        // tableUpdate
        //
        // redraws the list "tablet" after its settings were written; the stand-in host draws
        // nothing, so only the list's existence is told
        public static bool tableUpdate(Ename tablet)
        {
            if (Ename.isNullOrEmpty(tablet))
                return false;
            DtaFilePointer fp = DtaFilePointer.open(DtaType.TABLET, DtaFilePointer.kRead, tablet);
            bool res = fp != null;
            DtaFilePointer.close(ref fp);
            return res;
        }
    }
}
