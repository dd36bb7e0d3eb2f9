/*
 * Groups the front dimension types that are switched on into numbered dimension line levels for
 * each side, then drops the RO level on a side when it would repeat the level below it. The
 * grouping reads the SETTING/DIM flags from the same DtaFilePointer. The drop test compares the
 * cpl_front_calc_outl edges with the edges that cpl_front_calc_frame gets by offsetting them by
 * gap plus receptor deduction.
 */
using System;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        public static DataItem cpl_front_dim_sort(DtaFilePointer obj)
        {
            DataItem item = new DataItem();
            // Maps each dimension type to its level; types given the same number share one line
            // level.
            CplMap<string, int> levelmap = new CplMap<string, int>();
            int level = 0;
            obj.lobjGet(new object[] { "SETTING", "DIM", "DLO", "LEVEL" }, ref level);
            // With LEVEL 1, DLO gets its own level 1 above WIDTH and every later type moves up by
            // one; otherwise WIDTH and DLO share level 0.
            if (level == 1)
            {
                levelmap.Add("WIDTH", 0);
                levelmap.Add("DLO", 1);
                levelmap.Add("AXIS", 2);
                levelmap.Add("AXRO", 2);
                levelmap.Add("FRAME", 3);
                levelmap.Add("RO", 4);
            }
            else
            {
                levelmap.Add("WIDTH", 0);
                levelmap.Add("DLO", 0);
                levelmap.Add("AXIS", 1);
                levelmap.Add("AXRO", 1);
                levelmap.Add("FRAME", 2);
                levelmap.Add("RO", 3);
            }
            // Each type is inserted at index 0 of its level list, so later types in this order
            // come first: with shared level 0, WIDTH then DLO gives ["DLO","WIDTH"].
            foreach (string dim in new string[] { "AXIS","WIDTH" ,"DLO","RO","FRAME","AXRO" } )
            {
                bool make = false;
                obj.lobjGet(new object[] { "SETTING", "DIM", dim, "MAKE" }, ref make);
                if (make)
                {
                    // Levels for a side are stored under the key pair side, level in item.
                    int levn = levelmap[dim];
                    foreach (string side in new string[] { "RIGHT", "LEFT", "TOP", "BOT" })
                    {
                        bool make1 = false;
                        obj.lobjGet(new object[] {"SETTING",  "DIM", dim, "SIDE", side }, ref make1);
                        if (make1)
                        {
                            string[] list = new string[] { };
                            item.get(new object[] { side, levn }, ref list);
                            list = CplArray.InsertAt<string>(list,0,dim);
                            item.set(new object[] { side, levn }, list);
                        }
                    }
                }
            }
            object[] keys = new object[] { };
            item.getKeyList(ref keys);
            // With no side selected, the outline and frame calculations are skipped.
            if (keys.Length == 0)
            {
                return item;
            }
            VertexArray frame = FrontDlg.cpl_front_calc_outl(obj, false);
            VertexArray outl = FrontDlg.cpl_front_calc_frame(obj, frame);
            foreach (var key in keys)
            {
                DataItem item1 = item.get(key);
                // Sorting puts the levels of a side in order before the FRAME and RO levels are checked.
                item1.sort();
                // The RO check runs only on sides that carry both a FRAME level and an RO level.
                if (item1.get(levelmap["FRAME"]) != null && item1.get(levelmap["RO"]) != null)
                {
                    // This side order matches the order of the values passed to offset in
                    // cpl_front_calc_frame, so the index picks the vertex for the same side in
                    // both arrays.
                    int index = CplArray.IndexOf<string>(new string[] { "BOT", "RIGHT", "TOP", "LEFT" }, (string)key);
                    Vertex ver1 = frame.getVertex(index);
                    Vertex ver2 = outl.getVertex(index);
                    // When the edge from cpl_front_calc_outl and the edge after the gap and
                    // receptor offset match exactly (both points and bulge), the RO dimension line
                    // level would repeat the level below it, so it is dropped.
                    if (ver2.p1.x == ver1.p1.x && ver2.p1.y == ver1.p1.y && ver2.p1.z == ver1.p1.z && ver2.p2.x == ver1.p2.x && ver2.p2.y == ver1.p2.y && ver2.p2.z == ver1.p2.z && ver2.bulg == ver1.bulg)
                    {
                        item1.set(levelmap["RO"], null);
                    }
                }
                // The sorted and possibly trimmed levels are written back under the side key.
                item.set(key, item1);
            }
            return item;
        }
        /// <summary>
        /// Returns a VertexArray made from outl with each side moved by minus its gap plus its
        /// receptor deduction.
        /// </summary>
        public static VertexArray cpl_front_calc_frame(DtaFilePointer obj, VertexArray outl)
        {
            if (obj == null)
            {
                // A null object gives an empty array instead of reading values.
                return new VertexArray();
            }
            double gap_top = 0;
            double gap_bot = 0;
            double gap_left = 0;
            double gap_right = 0;
            obj.lobjGet(new object[] { "GAP", "HEAD" }, ref gap_top);
            obj.lobjGet(new object[] { "GAP", "SILL"}, ref gap_bot);
            obj.lobjGet(new object[] { "GAP", "LEFT" }, ref gap_left);
            obj.lobjGet(new object[] { "GAP", "RIGHT"}, ref gap_right);
            bool recv_top = false;
            bool recv_bot = false;
            bool recv_left = false;
            bool recv_right = false;
            double recv_top_val = 0;
            double recv_bot_val = 0;
            double recv_left_val = 0;
            double recv_right_val = 0;
            obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "NBR" }, ref recv_top);
            obj.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref recv_bot);
            obj.lobjGet(new object[] { "RECEPTOR", "LEFT", "NBR" }, ref recv_left);
            obj.lobjGet(new object[] { "RECEPTOR", "RIGHT", "NBR" }, ref recv_right);
            // A side's DEDUCTION is read only when its NBR flag is set, so sides without a
            // receptor keep a deduction of 0.
            if (recv_top)
            {
                obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, ref recv_top_val);
            }
            if (recv_bot)
            {
                obj.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref recv_bot_val);
            }
            if (recv_left)
            {
                obj.lobjGet(new object[] { "RECEPTOR", "LEFT", "DEDUCTION" }, ref recv_left_val);
            }
            if (recv_right)
            {
                obj.lobjGet(new object[] { "RECEPTOR", "RIGHT", "DEDUCTION" }, ref recv_right_val);
            }
            VertexArray frame = new VertexArray(outl);
            // Values go in the order bottom, right, top, left: a SILL gap of 5 with a deduction of
            // 10 gives -15 for the bottom.
            frame.offset(new double[] { -(gap_bot + recv_bot_val), -(gap_right + recv_right_val), -(gap_top + recv_top_val), -(gap_left + recv_left_val) });
            return frame;
        }
    }
}
