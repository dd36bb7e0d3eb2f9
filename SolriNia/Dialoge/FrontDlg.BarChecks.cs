/*
 * Checks proposed edits to a grid of mullion and transom bars, and draws the front image and a
 * lock symbol. The chk methods read bar widths, gaps and clear distances from obj through lobjGet,
 * cpl_front_dist_to_mode and cpl_front_get_width. Most of them answer whether a proposed value
 * keeps the affected openings at least one frame gap wide. The checks that show an error box on
 * rejection use Main.msgGet, while the _sub forms show nothing. cpl_front_chk_width writes trial
 * values into obj and sets the item read beforehand back before it returns.
 * cpl_front_chk_bar_redundant walks cells through cpl_front_cell_base and hands each affected bar
 * to front_chk_bar_redundant.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Checks a bar width and gap pair chosen by key. key[0] is MULLION or TRANSOM, and key[1]
        /// picks the source: DIFFER with an index in key[2] for one bar, key[1]'s own section for a
        /// three-element key, or the INT section for EQUAL. The width must exceed the gap. When the
        /// width is at most twice the gap, the key kind decides the result. For example, width 50
        /// with gap 20 passes outright, while width 30 with gap 20 reaches the second test.
        /// </summary>
        public static bool cpl_front_chk_bar_sub(DtaFilePointer obj, object[] key)
        {
            // A missing object, a one-element key or a first element other than MULLION or TRANSOM
            // is rejected before any lookup.
            if (obj == null || key.Length <= 1 || (key[0].ToString() != "MULLION" && key[0].ToString() != "TRANSOM"))
                return false;
            string type = key[0].ToString();
            double frame_width = 0, frame_gap = 0;
            // Branch order matters. A four-element DIFFER key reads per-bar values, and any other
            // three-element key, a three-element DIFFER key included, reads key[1]'s section. A
            // key matching no branch leaves both values at 0 and fails the next test.
            if (key[1].ToString() == "DIFFER" && key.Length == 4)
            {
                obj.lobjGet(new object[] { type, "DIFFER", key[2], "WIDTH" }, ref frame_width);
                obj.lobjGet(new object[] { type, "DIFFER", key[2], "GAP" }, ref frame_gap);
            }
            else if (key.Length == 3)
            {
                obj.lobjGet(new object[] { type, key[1], "WIDTH" }, ref frame_width);
                obj.lobjGet(new object[] { type, key[1], "GAP" }, ref frame_gap);
            }
            else if (key[1].ToString() == "EQUAL")
            {
                obj.lobjGet(new object[] { type, "INT", "WIDTH" }, ref frame_width);
                obj.lobjGet(new object[] { type, "INT", "GAP" }, ref frame_gap);
            }
            // The width must be strictly greater than the gap, so 20 and 20 fail.
            if (frame_width <= frame_gap)
                return false;
            if (frame_width <= 2 * frame_gap)
            {
                if (key[1].ToString() == "DIFFER")
                {
                    // key[2] is cast to int below, so any other boxed type is rejected first.
                    if (key[2].GetType() != typeof(int))
                        return false;
                    int frame_nbr = 0;
                    obj.lobjGet(new object[] { type, "INT", "NBR" }, ref frame_nbr);
                    // Indices from 1 to NBR are rejected. With NBR 3, indices 1, 2 and 3 fail,
                    // while 0 or 4 still pass.
                    if ((int)key[2] > 0 && (int)key[2] < frame_nbr + 1)
                        return false;
                }
                else
                {
                    bool frame_equal = false;
                    obj.lobjGet(new object[] { type, "EQUAL" }, ref frame_equal);
                    // Shared values (EQUAL flag set) or INT section values in this narrow range
                    // are rejected.
                    if (frame_equal || key[1].ToString() == "INT")
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the silent cpl_front_chk_dist_sub and adds an error message box on rejection; the
        /// caller gets the same bool either way.
        /// </summary>
        public static bool cpl_front_chk_dist(DtaFilePointer obj, string type,
                                 string mode, int act, double old, double val)
        {
            bool res = cpl_front_chk_dist_sub(obj, type, mode, act, old, val);
            if (!res)
                MessageBox.Show(Main.msgGet("ATH_OBJ026", "Eintragung ungültig"),
                                      Main.MsgBoxTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            return res;
        }
        /// <summary>
        /// Tests whether changing the distance of axis act from old to val leaves the neighbouring
        /// openings at least the frame gap wide. dim holds the current clear distances in the key
        /// order of the DLO view. diff = val - old is the amount taken from or given to a
        /// neighbour.
        /// </summary>
        public static bool cpl_front_chk_dist_sub(DtaFilePointer obj, string type,
                                     string mode, int act, double old, double val)
        {
            // An unchanged value needs no check, so the wrapper never shows its error box for it.
            if (old == val)
                return true;
            DataItem dist = cpl_front_dist_to_mode(obj, type, "DLO");
            object[] key = new object[] { };
            dist.getKeyList(ref key);
            double[] dim = new double[key.Length];
            for (int i = 0; i < key.Length; i++)
                dist.get(key[i], ref dim[i]);
            double[] width = new double[] { };
            double frame_gap = 0, frame_height = 0;
            // Without bar widths the check cannot go on and fails.
            if (!cpl_front_get_width(obj, type, ref width, ref frame_gap, ref frame_height))
                return false;
            double diff = val - old;
            if (mode == "DLO" || mode == "DIST")
            {
                // DIST values run centre to centre, so half of each adjacent bar width is
                // subtracted to get the clear width. For example, val 200 with widths 50 and 60
                // gives 145. width needs an entry at act + 1, hence the length test. diff was
                // taken from the raw values before this conversion.
                if (mode == "DIST")
                {
                    if (width.Length <= act + 1)
                        return false;
                    val -= 0.5 * width[act];
                    val -= 0.5 * width[act + 1];
                }
                // The edited opening itself must stay at least one gap wide.
                if (val < frame_gap)
                    return false;
                DataItem axis = cpl_front_axis_modifiable(obj, type, act);
                int[] prev_array = new int[] { }, next_array = new int[] { };
                int? prev = null, next = null;
                // Sorting picks the largest PREV index and the smallest NEXT index as the nearest
                // neighbours.
                if (axis.get("PREV", ref prev_array) && prev_array.Length > 0)
                {
                    Array.Sort(prev_array);
                    prev = prev_array[prev_array.Length - 1];
                }
                if (axis.get("NEXT", ref next_array) && next_array.Length > 0)
                {
                    Array.Sort(next_array);
                    next = next_array[0];
                }
                // With neighbours on both sides, the change is split evenly: diff 10 takes 5 from
                // each, so a neighbour of 30 with gap 20 keeps 25. A single neighbour absorbs all
                // of diff, and 30 - 10 = 20 still passes because only values below the gap fail.
                // No neighbour at all rejects the edit.
                if (prev != null && next != null)
                {
                    if (dim[(int)prev] - 0.5 * diff < frame_gap)
                        return false;
                    if (dim[(int)next] - 0.5 * diff < frame_gap)
                        return false;
                }
                else if (prev != null)
                {
                    if (dim[(int)prev] - diff < frame_gap)
                        return false;
                }
                else if (next != null)
                {
                    if (dim[(int)next] - diff < frame_gap)
                        return false;
                }
                else
                    return false;
            }
            else
            {
                // In the other modes, the change is absorbed by the nearest axis that is locked
                // neither as a distance nor as a DLO.
                int[] dist_locked = cpl_front_dist_locked(obj, type);
                int[] dlo_locked = cpl_front_dlo_locked(obj, type);
                if (val < old)
                {
                    //find free axis to the left
                    int left = act - 1;
                    // A smaller value takes diff, which is negative here, from the nearest free
                    // opening below act. For example, act 2 with index 1 locked skips to 0, and
                    // dim 100 with diff -30 leaves 70. Running below index 0 rejects the edit.
                    while (CplArray.Contains(dist_locked, left) || CplArray.Contains(dlo_locked, left))
                        left--;
                    if (left < 0)
                        return false;
                    if (dim[left] + diff < frame_gap)
                        return false;
                }
                else
                {
                    //find free axis to the right
                    int right = act;
                    // A larger value takes diff from the nearest free opening at or above act.
                    // Running past the last opening rejects the edit.
                    while (CplArray.Contains(dist_locked, right) || CplArray.Contains(dlo_locked, right))
                        right++;
                    if (right >= dim.Length)
                        return false;
                    if (dim[right] - diff < frame_gap)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts any width that does not grow, since a narrower bar cannot shrink an opening. A
        /// growing width is written to obj, the axes are adjusted by cpl_front_axis_width, and
        /// every opening is checked. The item read under type beforehand is then set back under
        /// that key.
        /// </summary>
        public static bool cpl_front_chk_width(DtaFilePointer obj, string type, int act,
                                  double old, double val)
        {
            if (old >= val)
                return true;
            if (obj == null)
                return false;

            DataKey key = new DataKey(); key.set(type);
            DataItem form_state = obj.get(key);

            obj.lobjSet(new object[] { type, "DIFFER", act, "WIDTH" }, val);
            cpl_front_axis_width(obj, type, act, old, val);

            bool res = cpl_front_chk_width_sub(obj, type);

            // Setting the item back comes before the message box, so the box appears only after
            // the trial values have been replaced.
            obj.set(key, form_state);

            if (!res)
                MessageBox.Show(Main.msgGet("ATH_OBJ026", "Eintragung ungültig"),
                                      Main.MsgBoxTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            return res;
        }
        /// <summary>
        /// Checks that every clear DLO distance is at least the frame gap. An empty list passes,
        /// and a failed width lookup fails.
        /// </summary>
        public static bool cpl_front_chk_width_sub(DtaFilePointer obj, string type)
        {
            double[] width = new double[] { };
            double gap = 0, height = 0;
            if (!cpl_front_get_width(obj, type, ref width, ref gap, ref height))
                return false;
            DataItem dist = cpl_front_dist_to_mode(obj, type, "DLO");
            object[] key = new object[] { };
            dist.getKeyList(ref key);
            double[] dim = new double[key.Length];
            for (int i = 0; i < key.Length; i++)
                dist.get(key[i], ref dim[i]);
            for (int i = 0; i < dim.Length; i++)
                if (dim[i] < gap)
                    return false;

            return true;
        }
        /// <summary>
        /// Checks that the DLO distance at axis act can hold an intermediate bar with a gap on each
        /// side, so val must be at least 2 * gap + INT width. For example, gap 20 with INT width 60
        /// needs 100. A missing distance fails without a message.
        /// </summary>
        public static bool cpl_front_chk_axis(DtaFilePointer obj, string type, int act)
        {
            bool res = true;

            if (obj == null)
                return false;

            double val = 0;

            DataItem dim_lia = cpl_front_dist_to_mode(obj, type, "DLO");
            if (!dim_lia.get(act, ref val))
                return false;

            double[] width = new double[] { };
            double gap = 0, height = 0;
            // The return value is ignored, so after a failed lookup gap stays 0 and only the INT
            // width limits val.
            cpl_front_get_width(obj, type, ref width, ref gap, ref height);

            double width_int = 0;
            obj.lobjGet(new object[] { type, "INT", "WIDTH" }, ref width_int);

            if (val < 2 * gap + width_int)
                res = false;

            if (!res)
                MessageBox.Show(Main.msgGet("ATH_OBJ026", "Eintragung ungültig"),
                                      Main.MsgBoxTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            return res;
        }
        /// <summary>
        /// Checks a FIELD, HEADWALL or KNEWALL cell at (x, y), either in place (no new values),
        /// moved (x_new and y_new) or resized (hor_new and ver_new). Each bar the cell would span
        /// goes to front_chk_bar_redundant with the cell's own rows or columns excluded. The first
        /// false answer makes the result false. Any other mix of new values falls through to true.
        /// </summary>
        public static bool cpl_front_chk_bar_redundant(DtaFilePointer obj, string elem_type, int x, int y,
                        int? x_new, int? y_new, int? hor_new, int? ver_new)
        {
            if (obj == null)
                return false;
            if (!CplArray.Contains(new string[] { "FIELD", "HEADWALL", "KNEWALL" }, elem_type))
                return false;
            int nbr_transom = 1, nbr_mullion = 1;
            obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref nbr_transom);
            obj.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref nbr_mullion);

            if (x_new == null && y_new == null && hor_new == null && ver_new == null)
            {
                // A FIELD in place is accepted; only walls go on to check bars against their
                // neighbours.
                if (elem_type == "FIELD")
                    return true;
                ArrayList ins = new ArrayList();
                ins.Add(y);
                // left = x + 1 and right = x form an empty range until a neighbour widens it. A
                // one-row wall on the left adds mullion x, and one on the right adds mullion x +
                // 1.
                int left = x + 1, right = x;
                if (elem_type != "FIELD")
                {
                    if (x > 0)
                    {
                        int[] coord = cpl_front_cell_base(obj, elem_type, x - 1, y);
                        if (coord.Length == 2)
                        {
                            int test = 1;
                            if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && test == 1)
                                left--; //if vertically connected and single element
                        }
                    }
                    if (x < nbr_mullion)
                    {
                        int[] coord = cpl_front_cell_base(obj, elem_type, x + 1, y);
                        if (coord.Length == 2)
                        {
                            int test = 1;
                            if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && test == 1)
                                right++; //if vertically connected and single element
                        }
                    }
                }
                for (int i = left; i <= right; i++)
                    if (!front_chk_bar_redundant(obj, "MULLION", i, ins))
                        return false;
            }
            else
            {
                // A move or resize needs an existing cell at (x, y).
                if (obj.get(new DataKey(new object[] { elem_type, x, y })) == null)
                    return false;
                int hor = 1, ver = 1;
                obj.lobjGet(new object[] { elem_type, x, y, "HOR" }, ref hor);
                obj.lobjGet(new object[] { elem_type, x, y, "VER" }, ref ver);

                // When bottom or top is set, old interior bars are checked again instead of
                // skipped.
                bool bottom = (y + hor - 1 > nbr_transom);
                bool top = (x + ver - 1 > nbr_mullion);
                // A headwall's row follows from its height: nbr_transom 3 with ver 2 gives y = 2,
                // clamped at 0. A requested y_new is replaced by this row.
                if (elem_type == "HEADWALL")
                {
                    y = Math.Max(nbr_transom - ((ver_new != null ? (int)ver_new: ver) - 1), 0);
                    if (y_new != null)
                        y_new = y;
                }

                if (x_new != null && y_new != null)
                {
                    // A one-by-one field spans no bars, so moving it is accepted.
                    if (hor == 1 && ver == 1 && elem_type == "FIELD")
                        return true;
                    if (hor > 1 || elem_type != "FIELD")
                    {
                        // Mullions inside the cell can only change with a new column or when
                        // bottom is set. The candidates are x_new + 1 to x_new + hor - 1, checked
                        // with the cell's new rows excluded.
                        if ((int)x_new != x || bottom)
                        {
                            ArrayList ins_left = new ArrayList();
                            for (int i = (int)y_new; i < (int)y_new + ver; i++)
                                ins_left.Add(i);
                            int left = (int)x_new + 1, right = (int)x_new + hor - 1;
                            ArrayList skip = new ArrayList();
                            // Mullions that were already interior before the move are skipped
                            // unless bottom is set.
                            if (!bottom)
                            {
                                for (int i = x + 1; i < x + hor; i++)
                                    skip.Add(i);
                            }
                            if (elem_type != "FIELD")
                            {
                                if ((int)x_new > 0)
                                {
                                    int[] coord = cpl_front_cell_base(obj, elem_type, (int)x_new - 1, (int)y_new);
                                    if (coord.Length == 2)
                                    {
                                        // A neighbour only counts when it is not the moved cell
                                        // itself; for headwalls the row is compared in mirrored
                                        // form, nbr_transom - y.
                                        if (coord[0] != x || coord[1] != (elem_type == "HEADWALL" ? nbr_transom - y : y))
                                        {
                                            int test = 1;
                                            if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && ver == test)
                                                left--; //if vertically connected and same heigth
                                        }
                                    }
                                }
                                if ((int)x_new + hor - 1 < nbr_mullion)
                                {
                                    int[] coord = cpl_front_cell_base(obj, elem_type, (int)x_new + hor, (int)y_new);
                                    if (coord.Length == 2)
                                    {
                                        if (coord[0] != x || coord[1] != (elem_type == "HEADWALL" ? nbr_transom - y : y))
                                        {
                                            int test = 1;
                                            if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && ver == test)
                                                right++; //if vertically connected and same heigth
                                        }
                                    }
                                }
                            }
                            for (int i = left; i <= right; i++)
                                if (!skip.Contains(i) && !front_chk_bar_redundant(obj, "MULLION", i, ins_left))
                                    return false;
                        }
                    }
                    // A tall cell puts transoms y_new + 1 to y_new + ver - 1 inside it after a row
                    // change or when top is set. Its new columns are excluded, and the old
                    // interior rows are skipped unless top is set.
                    if (ver > 1 && ((int)y_new != y || top))
                    {
                        ArrayList ins_bottom = new ArrayList();
                        for (int i = (int)x_new; i < (int)x_new + hor; i++)
                            ins_bottom.Add(i);
                        ArrayList skip = new ArrayList();
                        if (!top)
                        {
                            for (int i = y + 1; i < y + ver; i++)
                                skip.Add(i);
                        }
                        for (int i = (int)y_new + 1; i < (int)y_new + ver; i++)
                            if (!skip.Contains(i) && !front_chk_bar_redundant(obj, "TRANSOM", i, ins_bottom))
                                return false;
                    }
                }
                else if (hor_new != null && ver_new != null)
                {
                    // A resize that grows in neither direction cannot cover new bars.
                    if ((int)hor_new <= hor && (int)ver_new <= ver)
                        return true;
                    // The whole new span is checked. Mullions x + 1 to x + hor_new - 1 are checked
                    // against rows y to y + ver_new - 1, and transoms y + 1 to y + ver_new - 1
                    // against columns x to x + hor_new - 1. For example, x 1 with hor_new 3 checks
                    // mullions 2 and 3.
                    ArrayList left_ins = new ArrayList();
                    for (int i = y; i < y + (int)ver_new; i++)
                        left_ins.Add(i);
                    int left = x + 1, right = x + (int)hor_new - 1;

                    // Walls also take in the bordering mullion when the neighbouring wall has the
                    // new height.
                    if (elem_type != "FIELD")
                    {
                        if (x > 0)
                        {
                            int[] coord = cpl_front_cell_base(obj, elem_type, x - 1, y);
                            if (coord.Length == 2)
                            {
                                int test = 1;
                                if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && (int)ver_new == test)
                                    left--; //if vertically connected and same heigth
                            }
                        }
                        if (x + (int)hor_new - 1 < nbr_mullion)
                        {
                            int[] coord = cpl_front_cell_base(obj, elem_type, x + (int)hor_new, y);
                            if (coord.Length == 2)
                            {
                                int test = 1;
                                if (obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref test) && (int)ver_new == test)
                                    right++; //if vertically connected and same heigth
                            }
                        }
                    }

                    for (int i = left; i <= right; i++)
                        if (!front_chk_bar_redundant(obj, "MULLION", i, left_ins))
                            return false;

                    ArrayList ins_bottom = new ArrayList();
                    for (int i = x; i < x + (int)hor_new; i++)
                        ins_bottom.Add(i);

                    for (int i = y + 1; i < y + (int)ver_new; i++)
                        if (!front_chk_bar_redundant(obj, "TRANSOM", i, ins_bottom))
                            return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Walks the cross rows (for a mullion) or columns (for a transom) not listed in plus. At
        /// each position it finds the cell covering index act - 1 and returns true as soon as one
        /// ends at this bar or none is found. It returns false only when every such position is
        /// spanned across the bar.
        /// </summary>
        public static bool front_chk_bar_redundant(DtaFilePointer obj, string type, int act, ArrayList plus)
        {
            if (obj == null ||
                (type != "MULLION" && type != "TRANSOM"))
                return false;

            bool mullion = (type == "MULLION");
            int nbr = 0, cross_nbr = 0;
            obj.lobjGet(new object[] { type, "INT", "NBR" }, ref nbr);
            obj.lobjGet(new object[] { (mullion? "TRANSOM" : "MULLION"), "INT", "NBR" }, ref cross_nbr);
            // Index 0 and indices beyond NBR report true without any scan.
            if (act <= 0 || act > nbr)
                return true;
            for (int i = 0; i <= cross_nbr; i++)
            {
                if (!plus.Contains(i))
                {
                    int iteration_1 = mullion ? act - 1 : i;
                    int iteration_2 = mullion ? i : act - 1;
                    string elem_type = "";
                    // The cell types are tried in this order, and elem_type keeps the one that
                    // matched for the lookups below.
                    int[] coord = cpl_front_cell_base(obj, elem_type = "FIELD", iteration_1, iteration_2);
                    if (coord.Length != 2)
                        coord = cpl_front_cell_base(obj, elem_type = "KNEWALL", iteration_1, iteration_2);
                    if (coord.Length != 2)
                        coord = cpl_front_cell_base(obj, elem_type = "HEADWALL", iteration_1, iteration_2);
                    // A position with no cell reports true.
                    if (coord.Length != 2)
                        return true;
                    // For transoms, a cell one row tall ends at this bar, as does a non-headwall
                    // cell whose base row plus VER is at most act.
                    int right_test = 1;
                    obj.lobjGet(new object[] { elem_type, coord[0], coord[1], (mullion ? "HOR" : "VER") }, ref right_test);
                    if (mullion)
                    {
                        if (right_test == 1 && elem_type == "FIELD")
                            return true;
                        // A mullion cell ends here when its base column plus HOR is at most act;
                        // base 0 with HOR 2 ends at bar 2. A field then reports true. A wall
                        // reports true only if the next wall has a different VER or there is none,
                        // since equal heights mean it continues across the bar.
                        if (coord[0] + right_test <= act)
                        {
                            if (elem_type == "FIELD")
                                return true;
                            // Headwall rows are mirrored against the transom count before the
                            // neighbour lookup.
                            int[] coord_next = cpl_front_cell_base(obj, elem_type, coord[0] + right_test, (elem_type == "HEADWALL") ? cross_nbr - coord[1] - 1 : coord[1]);
                            if (coord_next.Length == 2)
                            {
                                int ver_1 = 1, ver_2 = 1;
                                obj.lobjGet(new object[] { elem_type, coord[0], coord[1], "VER" }, ref ver_1);
                                obj.lobjGet(new object[] { elem_type, coord_next[0], coord_next[1], "VER" }, ref ver_2);
                                if (ver_1 != ver_2)
                                    return true;
                            }
                            else
                                return true;
                        }
                    }
                    else if (right_test == 1)
                        return true;
                    else if (elem_type != "HEADWALL" && coord[1] + right_test <= act)
                        return true;

                    // A cell spanning several positions is passed in one step; VER 3 at row i
                    // moves the loop on to i + 3.
                    int down_test = 1;
                    obj.lobjGet(new object[] { elem_type, coord[0], coord[1], (mullion ? "VER" : "HOR") }, ref down_test);
                    if (down_test > 1)
                        i += down_test - 1;
                }
            }
            // Every position outside plus is spanned across the bar.
            return false;
        }
        /// <summary>
        /// Redraws displayImage1: it clears earlier geometry, draws the front with m_infill_gen and
        /// the optional parm, then calls Invalidate to request a repaint. A null obj leaves the
        /// image unchanged.
        /// </summary>
        public void cpl_dcl_image_front1(DtaFilePointer obj, DataItem parm = null)
        {
            if (obj == null)
                return;

            displayImage1.gdx().clear();

            cpl_dcl_image_front(displayImage1.gdx(), obj, parm, m_infill_gen);

            displayImage1.Invalidate();
        }
        /// <summary>
        /// Draws a lock symbol as an outline and a cylinder as a region. Both use colour mode
        /// CMODE, placement matrix MTX from parm and the same default colour. A null parm draws
        /// nothing.
        /// </summary>
        public static void cpl_gdx_image_lock(Gdx gdx, DataItem parm)
        {
            if (parm == null)
                return;

            VertexArray olock = Main.gOutline((int)MetaOutlineType.LOCK_1,
                                              new Vector3d(-0.5, 0), new double[] { 1, 0.6, 0.1 });
            VertexArray cyl = Main.gOutline((int)MetaOutlineType.BAR_MULLION_CYL,
                                            new Vector3d(-0.5, 0), new double[] { 1, 0.6 });
            Matrix3d mtx_srm = new Matrix3d();
            mtx_srm.setToSRM(new Point3d(1, -1, 1));
            // Only the cylinder is transformed by the matrix built from (1, -1, 1); the lock
            // outline is not.
            cyl.transformBy(mtx_srm);

            int cmode = 0;
            Matrix3d mtx = new Matrix3d();
            parm.get("CMODE", ref cmode);
            parm.get("MTX", ref mtx);
            uint flag = GdxBasics.flag_make((Gdx.color)cmode);
            DalreLor.Color V = new DalreLor.Color();
            gdx.imageVl(null, flag, olock, V, mtx);
            // The cylinder region adds the SELECT flag to the colour flags, which the lock outline
            // does not.
            gdx.imageReg(null, (uint)Gdx.flag.SELECT | flag, new Vertex2Array(cyl), V, mtx);
        }
    }
}
