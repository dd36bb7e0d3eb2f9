/*
 * Checks and harmonizes frame settings kept in a DtaFilePointer's keyed data tree for the front
 * dialog. cpl_front_chk_tangent tests the outline corners for tangent joins, shrinking the outline
 * by gaps and receptor deductions as it goes. For the head and each tangent side it makes gaps,
 * receptors and outer bar dimensions uniform, snapshots each touched section into the ref
 * parameters and raises recalculation flags. cpl_front_chk_rec and cpl_front_chk_receptor validate
 * receptor values; the latter can move a deduction change into an unlocked interior distance.
 * cpl_front_chk_bar writes a bar value on trial, validates it and restores the previous data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        #region Methods

        /// <summary>
        /// Returns false when obj is null, or when the caller is editing TRANSOM/HEAD/INSET while
        /// that inset has to be forced to zero; otherwise returns true after the data is
        /// harmonized. Before the first write into a section, the orig_* parameters receive that
        /// section's subtree if they are still null, so the caller can restore it. The needs_recalc
        /// flags are only ever set to true here, never cleared. outl is offset in place, and
        /// key/val describe the edit in progress.
        /// </summary>
        private static bool cpl_front_chk_tangent(
DtaFilePointer obj, object[] key, object val, VertexArray outl, ref DataItem orig_gap, ref DataItem orig_rec,
ref DataItem orig_tran, ref DataItem orig_mull, ref bool needs_recalc_tran, ref bool needs_recalc_mull)
        {
            if (obj == null)
            {
                return false;
            }
            // Reused for every snapshot lookup; each set() replaces its path, so it must be set
            // right before each obj.get.
            DataKey key3 = new DataKey();

            // Tangency is first tested on the outline as passed in. The corner joined by vertices
            // 2 and 3 adds the LEFT side, and the corner joined by 1 and 2 adds the RIGHT side.
            bool istangt = DalreLor.Main.gVxIsTang(outl.getVertex(2), outl.getVertex(3), outl.getVertex(2).p2);
            bool istangl = DalreLor.Main.gVxIsTang(outl.getVertex(1), outl.getVertex(2), outl.getVertex(1).p2);
            bool flag = false;
            // flag stays false if GAP/EQUAL is missing, so a missing entry is handled like unequal
            // gaps.
            obj.lobjGet(new object[] { "GAP", "EQUAL" }, ref flag); //is gap equal?
            if (!flag) //GAP not equal
            {
                if (istangt || istangl)
                {
                    // HEAD is always harmonized; sides join only for tangent corners, e.g. only
                    // istangl true gives {HEAD, RIGHT}.
                    string[] all_gap = new string[1] { "HEAD" };
                    if (istangt)
                    {
                        all_gap = CplArray.Append<string>(all_gap, "LEFT");
                    }
                    if (istangl)
                    {
                        all_gap = CplArray.Append<string>(all_gap, "RIGHT");
                    }
                    string set_gap = "";
                    // When the edit targets one of these gaps, that side is the source and is
                    // removed from the list so it is not overwritten. val must then be a boxed
                    // double, or the cast below throws.
                    if (key.Length > 1 && key[0].ToString() == "GAP" && CplArray.Contains<string>(all_gap, key[1].ToString()))
                    {
                        set_gap = key[1].ToString();
                        all_gap = CplArray.Remove<string>(all_gap, set_gap);
                    }
                    double maxgap = 0;
                    if (set_gap.Length > 0)
                    {
                        maxgap = (double)val;
                    }
                    else
                    {
                        // Otherwise the largest stored gap wins. maxgap starts at 0, so negative
                        // gaps never win; e.g. HEAD 5 and LEFT 8 give 8, and HEAD is rewritten to
                        // 8.
                        foreach (string id_1 in all_gap)
                        {
                            double gap = 0.0;
                            if (obj.lobjGet(new object[] { "GAP", id_1 }, ref gap) && gap > maxgap)
                            {
                                maxgap = gap;
                            }
                        }
                    }
                    foreach (string id_1 in all_gap)
                    {
                        double alt_gap = 0;
                        // A side with a missing or differing gap is overwritten. A HEAD change
                        // flags the transom for recalculation, and a side change flags the
                        // mullion.
                        if (!(obj.lobjGet(new object[] { "GAP", id_1 }, ref alt_gap) && alt_gap == maxgap))
                        {
                            if (id_1 == "HEAD")
                            {
                                needs_recalc_tran = true;
                            }
                            else
                            {
                                needs_recalc_mull = true;
                            }
                            // Snapshot the GAP section only once, before the first write, so
                            // orig_gap keeps the pre-edit state.
                            if (orig_gap == null)
                            {
                                key3.set("GAP");
                                orig_gap = obj.get(key3);
                            }
                            obj.lobjSet(new object[] { "GAP", id_1 }, maxgap);
                        }
                    }
                }
            }
            if (!flag)
            {
                // Each side's gap is read from GAP/<side>; one whose read fails keeps 0.0 and does
                // not offset the outline.
                double all_y = 0.0;
                double allLroff = 0.0;
                double allRroff = 0.0;
                double all_x = 0.0;
                obj.lobjGet(new object[] { "GAP", "HEAD" }, ref all_y);
                if (flag)
                {
                    allRroff = (allLroff = (all_x = (all_y = all_y)));
                }
                else
                {
                    obj.lobjGet(new object[] { "GAP", "SILL" }, ref allLroff);
                    obj.lobjGet(new object[] { "GAP", "LEFT" }, ref all_x);
                    obj.lobjGet(new object[] { "GAP", "RIGHT" }, ref allRroff);
                }
                // The offset entries run in the order sill, right, head, left, each negated.
                double[] ps_offset = new double[4];
                ps_offset[0] = (0.0 - allLroff);
                ps_offset[1] = (0.0 - allRroff);
                ps_offset[2] = (0.0 - all_y);
                ps_offset[3] = (0.0 - all_x);
                double[] offset = ps_offset;
                outl.offset(offset, true);
                // OR keeps any tangency found earlier, and a corner that becomes tangent after the
                // offset also counts.
                istangt = (istangt | DalreLor.Main.gVxIsTang(outl.getVertex(2), outl.getVertex(3), outl.getVertex(2).p2));
                istangl = (istangl | DalreLor.Main.gVxIsTang(outl.getVertex(1), outl.getVertex(2), outl.getVertex(1).p2));
            }
            if (istangt || istangl)
            {
                // Same source-and-copy scheme as for gaps, now for RECEPTOR entries.
                string[] all_rec = new string[1] { "HEAD" };
                if (istangt)
                {
                    all_rec = CplArray.Append(all_rec, "LEFT");
                }
                if (istangl)
                {
                    all_rec = CplArray.Append(all_rec, "RIGHT");
                }
                string set_rec = "";
                if (key.Length > 1 && key[0].ToString() == "RECEPTOR" && CplArray.Contains(all_rec, key[1].ToString()))
                {
                    set_rec = (string)key[1].ToString();
                    all_rec = CplArray.Remove(all_rec, set_rec);
                }
                bool all_nbr = true;
                // For an edit of RECEPTOR/<side>/NBR the new val decides, and it must be a boxed
                // int; 1 means on.
                if (set_rec.Length > 0 && key[2].ToString() == "NBR")
                {
                    all_nbr = (int)val == 1;
                }
                else
                {
                    // Otherwise receptors count as on unless some listed side has NBR stored as
                    // false; missing entries do not turn them off.
                    foreach (string id_1 in all_rec)
                    {
                        bool nbr = true;
                        if (obj.lobjGet(new object[] { "RECEPTOR", id_1, "NBR" }, ref nbr) && !nbr)
                        {
                            all_nbr = false;
                            break;
                        }
                    }
                }
                foreach (string id_1 in all_rec)
                {
                    bool nbruniform = true;
                    // A side whose NBR is missing or differs gets the common value, with the same
                    // flag and snapshot handling as the gaps.
                    if (!(obj.lobjGet(new object[] { "RECEPTOR", id_1, "NBR" }, ref nbruniform) && nbruniform == all_nbr))
                    {
                        if (id_1 == "HEAD")
                        {
                            needs_recalc_tran = true;
                        }
                        else
                        {
                            needs_recalc_mull = true;
                        }
                        if (orig_rec == null)
                        {
                            key3.set("RECEPTOR");
                            orig_rec = obj.get(key3);
                        }
                        obj.lobjSet(new object[] { "RECEPTOR", id_1, "NBR" }, all_nbr);
                    }
                }
                // Dimensions are copied only when receptors are on. nobulk starts as the listed
                // sides, which already exclude an edited side.
                if (all_nbr)
                {
                    string[] nobulk = new string[all_rec.Length];
                    all_rec.CopyTo(nobulk, 0);
                    string bulk = "";
                    if (set_rec.Length > 0)
                    {
                        bulk = set_rec;
                    }
                    else
                    {
                        // Without an edited side, the side with the largest DEDUCTION is the
                        // source. Starting at -1 lets a zero deduction qualify, and ties keep the
                        // earlier side in HEAD, LEFT, RIGHT order.
                        double maxded = -1.0;
                        foreach (string id_1 in all_rec)
                        {
                            double ded = 0.0;
                            if (obj.lobjGet(new object[] { "RECEPTOR", id_1, "DEDUCTION" }, ref ded) && ded > maxded)
                            {
                                maxded = ded;
                                bulk = id_1;
                            }
                        }
                        nobulk = CplArray.Remove(all_rec, bulk);
                    }
                    // Each of the four dimensions is copied from the source to every other side
                    // whose value is missing or differs.
                    foreach (string id_1 in new string[4] { "WIDTH", "DEDUCTION", "DEPTH", "OVER" })
                    {
                        double all = 0.0;
                        // The return value is ignored, so a missing source value copies as 0.0.
                        obj.lobjGet(new object[] { "RECEPTOR", bulk, id_1 }, ref all);
                        foreach (string id_2 in nobulk)
                        {
                            double alt = 0.0;
                            if (!(obj.lobjGet(new object[] { "RECEPTOR", id_2, id_1 }, ref alt) && alt == all))
                            {
                                if (id_2 == "HEAD")
                                {
                                    needs_recalc_tran = true;
                                }
                                else
                                {
                                    needs_recalc_mull = true;
                                }
                                if (orig_rec == null)
                                {
                                    key3.set("RECEPTOR");
                                    orig_rec = obj.get(key3);
                                }
                                obj.lobjSet(new object[] { "RECEPTOR", id_2, id_1 }, all);
                            }
                        }
                    }
                }
            }
            // flag is reused here: the outer bar section runs only when TRANSOM/HEAD/NBR is true.
            flag = false;
            obj.lobjGet(new object[] { "TRANSOM", "HEAD", "NBR" }, ref flag);
            if (flag)
            {
                bool head = false;
                bool sill = false;
                bool left = false;
                bool right = false;
                double dedt = 0.0;
                double dedb = 0.0;
                double dedl = 0.0;
                double dedr = 0.0;
                obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "NBR" }, ref head);
                obj.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref sill);
                obj.lobjGet(new object[] { "RECEPTOR", "LEFT", "NBR" }, ref left);
                obj.lobjGet(new object[] { "RECEPTOR", "RIGHT", "NBR" }, ref right);
                obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, ref dedt);
                obj.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref dedb);
                obj.lobjGet(new object[] { "RECEPTOR", "LEFT", "DEDUCTION" }, ref dedl);
                obj.lobjGet(new object[] { "RECEPTOR", "RIGHT", "DEDUCTION" }, ref dedr);
                // The outline shrinks by each receptor's deduction only where that receptor is on,
                // using the same sill, right, head, left order as the gap offset.
                double[] ps_offset = new double[4];
                ps_offset[0] = -(sill ? dedb : 0.0);
                ps_offset[1] = -(right ? dedr : 0.0);
                ps_offset[2] = -(head ? dedt : 0.0);
                ps_offset[3] = -(left ? dedl : 0.0);
                double[] offset = ps_offset;
                outl.offset(offset, true);
                istangt = (istangt | DalreLor.Main.gVxIsTang(outl.getVertex(2), outl.getVertex(3), outl.getVertex(2).p2));
                istangl = (istangl | DalreLor.Main.gVxIsTang(outl.getVertex(1), outl.getVertex(2), outl.getVertex(1).p2));
                // For the head and tangent sides, the outer bars (head transom, left and right
                // mullions) are brought to common dimensions.
                if (istangt || istangl)
                {
                    string[] all_tran = new string[1] { "HEAD" };
                    if (istangt)
                    {
                        all_tran = CplArray.Append(all_tran, "LEFT");
                    }
                    if (istangl)
                    {
                        all_tran = CplArray.Append(all_tran, "RIGHT");
                    }
                    double all_inset = 0.0;
                    obj.lobjGet(new object[] { "TRANSOM", "HEAD", "INSET" }, ref all_inset);
                    // A nonzero head inset is reset to 0, but an edit of that very inset is
                    // refused with false before anything is written here.
                    if (all_inset != 0.0)
                    {
                        if (key.Length == 3
                            && key[0].ToString() == "TRANSOM"
                            && key[1].ToString() == "HEAD" && key[2].ToString() == "INSET")
                        {
                            return false;
                        }
                        key3.set("TRANSOM");
                        // Unlike the other snapshots, orig_tran is taken here without the null
                        // check.
                        orig_tran = obj.get(key3);
                        obj.lobjSet(new object[] { "TRANSOM", "HEAD", "INSET" }, 0.0);
                    }
                    // The DIFFER entry at index interior count + 1 is treated as the head transom,
                    // and for mullions index 0 is left and nmull_all is right. E.g.
                    // TRANSOM/INT/NBR 2 gives ntrans_all 3, so TRANSOM/DIFFER/3 is the head
                    // override.
                    int ntrans_all = 0;
                    int nmull_all = 0;
                    obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref ntrans_all);
                    ntrans_all++;
                    obj.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref nmull_all);
                    nmull_all++;
                    string bulk = "";
                    bool all_x = false;
                    bool all_y = false;
                    obj.lobjGet(new object[] { "TRANSOM", "EQUAL" }, ref all_x);
                    obj.lobjGet(new object[] { "MULLION", "EQUAL" }, ref all_y);
                    // Works out which outer bar the edit targets, so that bar becomes the source.
                    // key[2] must be a boxed int for the DIFFER branches.
                    if (key.Length > 2)
                    {
                        if (key[0].ToString() == "TRANSOM")
                        {
                            if (key[1].ToString() == "HEAD")
                            {
                                bulk = "HEAD";
                            }
                            else if (key[1].ToString() == "DIFFER")
                            {
                                if ((int)key[2] == ntrans_all)
                                {
                                    bulk = "HEAD";
                                }
                            }
                            else if (all_x)
                            {
                                bulk = "HEAD";
                            }
                        }
                        else if (key[0].ToString() == "MULLION")
                        {
                            if (key[1].ToString() == "OUT")
                            {
                                bulk = "BOTH";
                            }
                            else if (key[1].ToString() == "DIFFER")
                            {
                                if ((int)key[2] == 0)
                                {
                                    bulk = "LEFT";
                                }
                                else if ((int)key[2] == nmull_all)
                                {
                                    bulk = "RIGHT";
                                }
                            }
                            else if (all_y)
                            {
                                bulk = "BOTH";
                            }
                        }
                    }
                    // BOTH means both side mullions; the left one stands in as the source.
                    if (bulk == "BOTH")
                    {
                        bulk = "LEFT";
                    }
                    // Widths are read from a DIFFER override when one exists, else from
                    // TRANSOM/HEAD or MULLION/OUT. A side not in the set keeps width 0.
                    double bulk_head = 0.0;
                    double bulk_left = 0.0;
                    double bulk_right = 0.0;
                    bool has_t_head = false;
                    bool has_m_left = false;
                    bool has_m_right = false;
                    key3.set(new object[3] { "TRANSOM", "DIFFER", ntrans_all });
                    has_t_head = obj.get(key3) != null;
                    if (has_t_head)
                    {
                        obj.lobjGet(new object[4] { "TRANSOM", "DIFFER", ntrans_all, "WIDTH" }, ref bulk_head);
                    }
                    else
                    {
                        obj.lobjGet(new object[3] { "TRANSOM", "HEAD", "WIDTH" }, ref bulk_head);
                    }
                    key3.set(new object[3] { "MULLION", "DIFFER", 0 });
                    has_m_left = obj.get(key3) != null;
                    if (CplArray.Contains(all_tran, "LEFT"))
                    {
                        if (has_m_left)
                        {
                            obj.lobjGet(new object[4] { "MULLION", "DIFFER", 0, "WIDTH" }, ref bulk_left);
                        }
                        else
                        {
                            obj.lobjGet(new object[3] { "MULLION", "OUT", "WIDTH" }, ref bulk_left);
                        }
                    }
                    key3.set(new object[3] { "MULLION", "DIFFER", nmull_all });
                    has_m_right = obj.get(key3) != null;
                    if (CplArray.Contains(all_tran, "RIGHT"))
                    {
                        if (has_m_right)
                        {
                            obj.lobjGet(new object[4] { "MULLION", "DIFFER", nmull_all, "WIDTH" }, ref bulk_right);
                        }
                        else
                        {
                            obj.lobjGet(new object[3] { "MULLION", "OUT", "WIDTH" }, ref bulk_right);
                        }
                    }
                    // An edited bar in the set is the source; otherwise the widest bar is, with
                    // ties going to HEAD, then LEFT. E.g. head 60, left 80, right 80 selects LEFT.
                    string set_bulk = "";
                    if (bulk.Length > 0 && CplArray.Contains(all_tran, bulk))
                    {
                        set_bulk = bulk;
                    }
                    else if (bulk_head >= bulk_left && bulk_head >= bulk_right)
                    {
                        set_bulk = "HEAD";
                    }
                    else if (bulk_left >= bulk_right)
                    {
                        set_bulk = "LEFT";
                    }
                    else
                    {
                        set_bulk = "RIGHT";
                    }
                    all_tran = CplArray.Remove(all_tran, set_bulk);
                    // Source path: a DIFFER entry if that bar has one, else the shared
                    // TRANSOM/HEAD or MULLION/OUT entry.
                    object[] bulk_key = new object[0];
                    if (set_bulk == "HEAD")
                    {
                        if (has_t_head)
                        {
                            bulk_key = new object[3] { "TRANSOM", "DIFFER", ntrans_all };
                        }
                        else
                        {
                            bulk_key = new object[2] { "TRANSOM", "HEAD" };
                        }
                    }
                    else if (set_bulk == "LEFT" && has_m_left != false || set_bulk == "RIGHT" && has_m_right != false)
                    {
                        bulk_key = new object[3] { "MULLION", "DIFFER", ((set_bulk == "LEFT") ? 0 : nmull_all) };
                    }
                    else
                    {
                        bulk_key = new object[2] { "MULLION", "OUT" };
                    }
                    foreach (string id_1 in all_tran)
                    {
                        // Each remaining bar's path is resolved the same way as the source's.
                        object[] key2 = new object[0];
                        if (id_1 == "HEAD")
                        {
                            if (has_t_head)
                            {
                                key2 = new object[3] { "TRANSOM", "DIFFER", ntrans_all };
                            }
                            else
                            {
                                key2 = new object[2] { "TRANSOM", "HEAD" };
                            }
                        }
                        else if (id_1 == "LEFT" && has_m_left != false || id_1 == "RIGHT" && has_m_right != false)
                        {
                            key2 = new object[3] { "MULLION", "DIFFER", ((id_1 == "LEFT") ? 0 : nmull_all) };
                        }
                        else
                        {
                            key2 = new object[2] { "MULLION", "OUT" };
                        }
                        bool gapwidth = false;
                        string[] ps_report = new string[3] { "WIDTH", "DEPTH", "GAP" };
                        // A bar needs syncing if any of WIDTH, DEPTH or GAP is missing or differs
                        // from the source.
                        foreach (string id_2 in ps_report)
                        {
                            double all_1 = 0.0;
                            obj.lobjGet(CplArray.Append<object>(bulk_key, id_2), ref all_1);
                            double alt = 0.0;
                            if (!(obj.lobjGet(CplArray.Append<object>(key2, id_2), ref alt) && alt == all_1))
                            {
                                gapwidth = true;
                                break;
                            }
                        }
                        if (gapwidth)
                        {
                            // Snapshot the TRANSOM or MULLION section before its first change.
                            if (id_1 == "HEAD")
                            {
                                if (orig_tran == null)
                                {
                                    key3.set("TRANSOM");
                                    orig_tran = obj.get(key3);
                                }
                            }
                            else if (orig_mull == null)
                            {
                                key3.set("MULLION");
                                orig_mull = obj.get(key3);
                            }
                            // With TRANSOM/EQUAL set and no head override, a DIFFER entry for the
                            // head is created from TRANSOM/HEAD values, so the writes below go to
                            // that entry.
                            if (id_1 == "HEAD" && !has_t_head && all_x != false)
                            {
                                has_t_head = true;
                                key2 = new object[3] { "TRANSOM", "DIFFER", ntrans_all };
                                string[] ps_copy = new string[4] { "WIDTH", "DEPTH", "GAP", "STOCK" };
                                foreach (string id_3 in ps_copy)
                                {
                                    double copy_val = 0.0;
                                    if (obj.lobjGet(new object[3] { "TRANSOM", "HEAD", id_3 }, ref copy_val))
                                    {
                                        obj.lobjSet(CplArray.Append<object>(key2, id_3), copy_val);
                                    }
                                }
                            }
                            else if ((id_1 == "LEFT" && !has_m_left) || (id_1 == "RIGHT" && !has_m_right))
                            {
                                // A side without its own entry gets one only when MULLION/EQUAL is
                                // set or it is the only bar left. Otherwise key2 stays MULLION/OUT
                                // and the shared outer mullion is written.
                                if (all_y || all_tran.Length == 1)
                                {
                                    if (id_1 == "LEFT")
                                    {
                                        has_m_left = true;
                                    }
                                    else
                                    {
                                        has_m_right = true;
                                    }
                                    key2 = new object[3] { "MULLION", "DIFFER", ((id_1 == "LEFT") ? 0 : nmull_all) };
                                    string[] ps_copy = new string[4] { "WIDTH", "DEPTH", "GAP", "STOCK" };
                                    foreach (string id_2 in ps_copy)
                                    {
                                        double val2 = 0.0;
                                        if (obj.lobjGet(new object[3] { "MULLION", "OUT", id_2 }, ref val2))
                                        {
                                            obj.lobjSet(CplArray.Append<object>(key2, id_2), val2);
                                        }
                                    }
                                }
                            }
                            // Copies the source values; only a WIDTH change raises a recalculation
                            // flag, DEPTH and GAP changes do not.
                            ps_report = new string[3] { "WIDTH", "DEPTH", "GAP" };
                            foreach (string id_3 in ps_report)
                            {
                                double all_2 = 0.0;
                                obj.lobjGet(CplArray.Append<object>(bulk_key, id_3), ref all_2);
                                double alt_2 = 0.0;
                                if (!(obj.lobjGet(CplArray.Append<object>(key2, id_3), ref alt_2) && alt_2 == all_2))
                                {
                                    if (id_3 == "WIDTH")
                                    {
                                        if (id_1 == "HEAD")
                                        {
                                            needs_recalc_tran = true;
                                        }
                                        else
                                        {
                                            needs_recalc_mull = true;
                                        }
                                    }
                                    obj.lobjSet(CplArray.Append<object>(key2, id_3), all_2);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Both comparisons are strict, so equal values fail: width 10 with deduction 10 shows the
        /// error message and returns false.
        /// </summary>
        public static bool cpl_front_chk_rec(double width, double deduction, double depth, double over)
        {
            bool ret = (width > deduction && depth > over);
            if (!ret)
            {
                MessageBox.Show(DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig"), DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }

        /// <summary>
        /// rec_vals maps a side to its new deduction. Each change against the current one must fit
        /// into an unlocked interior field of the matching bar. With only_chk false, the first
        /// fitting field's INT/DIST is reduced by the change. E.g. current 5, new 8 gives agap 3,
        /// and that field shrinks by 3.
        /// </summary>
        public static bool cpl_front_chk_receptor(DtaFilePointer obj, CplMap<string, double> rec_vals, bool only_chk)
        {
            bool ret = true;
            for (int i = 0; i < rec_vals.Count; i++)
            {
                double agap = 0;
                bool nbr = false;
                // Current deduction counts as 0 when NBR is missing or false.
                if (obj.lobjGet(new string[] { "RECEPTOR", rec_vals.Keys[i], "NBR" }, ref nbr))
                {
                    if (nbr)
                    {
                        obj.lobjGet(new string[] { "RECEPTOR", rec_vals.Keys[i], "DEDUCTION" }, ref agap);
                    }
                }
                agap = rec_vals.Values[i] - agap;
                if (agap != 0)
                {
                    // With only_chk, a smaller deduction (negative agap) needs no check.
                    if (agap >= 0 || !only_chk)
                    {
                        // HEAD and SILL belong to transoms, LEFT and RIGHT to mullions. HEAD and
                        // RIGHT search fields from the last index downward, the others from 0
                        // upward.
                        string sbjct = (rec_vals.Keys[i] == "HEAD" || rec_vals.Keys[i] == "SILL") ? "TRANSOM" : "MULLION";
                        bool ver = (sbjct == "TRANSOM" && rec_vals.Keys[i] == "HEAD")
                            || (sbjct == "MULLION" && rec_vals.Keys[i] == "RIGHT");
                        int last = 0;
                        obj.lobjGet(new string[] { sbjct, "INT", "NBR" }, ref last);
                        int[] lockdist = new int[0];
                        int[] lockdlo = new int[0];
                        obj.lobjGet(new string[] { sbjct, "LOCK", "DIST" }, ref lockdist);
                        obj.lobjGet(new string[] { sbjct, "LOCK", "DLO" }, ref lockdlo);
                        int mFromInt = 0;
                        // Without lock axes the upward scan covers 0..last and the downward scan
                        // stops at 0. With lock axes {4,2}, sorted to {2,4}, HEAD/RIGHT scan last
                        // down to 4 and SILL/LEFT scan 0..1.
                        int first = last + 1;
                        int[] lockaxis = new int[0];
                        if (obj.lobjGet(new string[] { sbjct, "LOCK", "AXIS" }, ref lockaxis) && lockaxis.Length > 0)
                        {
                            Array.Sort<int>(lockaxis);
                            mFromInt = lockaxis[lockaxis.Length - 1];
                            first = lockaxis[0];
                        }
                        double[] recsize = new double[0];
                        double roundingtol = 0;
                        double ddl = 0;
                        // Of the values filled here, only roundingtol is used below.
                        cpl_front_get_width(obj, sbjct, ref recsize, ref roundingtol, ref ddl);
                        bool exceeds = false;
                        // mode supplies each field's DLO size by index.
                        DataItem mode = cpl_front_dist_to_mode(obj, sbjct, "DLO");
                        for (int z = (ver ? last : 0); ver ? z >= mFromInt : z < first; z = ver ? z - 1 : z + 1)
                        {
                            // Fields locked by distance or by DLO are skipped.
                            if (Array.IndexOf<int>(lockdist, z) == -1 && Array.IndexOf<int>(lockdlo, z) == -1)
                            {
                                double size = 0;
                                mode.get(z, ref size);
                                // A field fits when its size minus agap is not below roundingtol.
                                // Only the first fitting field is used, and the scan stops there.
                                if (!(size - agap < roundingtol))
                                {
                                    if (!only_chk)
                                    {
                                        double width = 0;
                                        if (obj.get(new object[] { sbjct, "INT", "DIST", z }, ref width))
                                        {
                                            obj.set(new object[] { sbjct, "INT", "DIST", z }, width - agap);
                                        }
                                    }
                                    exceeds = true;
                                    break;
                                }
                            }
                        }
                        // If no field fits, the whole check fails and the remaining sides are not
                        // examined. Distances already reduced for earlier sides stay changed.
                        if (!exceeds)
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }
            // The message appears only in check mode; with only_chk false, failure returns false
            // silently.
            if (only_chk && !ret)
            {
                MessageBox.Show(DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig"), DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }
        /// <summary>
        /// Writes val on trial, validates with cpl_front_chk_bar_sub, then restores the saved
        /// subtree, so obj ends unchanged even on success. A failed write returns false before
        /// validation.
        /// </summary>
        public static bool cpl_front_chk_bar(DtaFilePointer obj, object[] key, object val)
        {
            if (obj == null)
            {
                return false;
            }
            DataKey key2 = new DataKey();
            key2.set(key);
            DataItem back = obj.get(key2);
            bool head_bar = false;
            // For a 3-part MULLION or TRANSOM WIDTH/GAP key with EQUAL set, the whole bar section
            // is saved and val goes to that field of every bar type.
            if (key.Length == 3)
            {
                if ((key[0].ToString() == "MULLION" || key[0].ToString() == "TRANSOM")
                    && (key[2].ToString() == "WIDTH" || key[2].ToString() == "GAP")
                    && obj.lobjGet(new object[] { key[0].ToString(), "EQUAL" }, ref head_bar) && head_bar)
                {
                    key2.set(new object[] { key[0].ToString() });
                    back = obj.get(key2);
                    object[] array_key = new object[0];
                    DataItem types = (key[0].ToString() == "MULLION") ? cpl_front_mullion_types(obj) : cpl_front_transom_types(obj);
                    types.getKeyList(ref array_key);
                    object[] array_key2 = array_key;
                    foreach (object id_1 in array_key2)
                    {
                        obj.lobjSet(new object[3] { key[0].ToString(), id_1, key[2].ToString() }, val);
                    }
                }
                else if (!obj.lobjSet(key, val))
                {
                    return false;
                }
            }
            else if (!obj.lobjSet(key, val))
            {
                return false;
            }
            bool ret = cpl_front_chk_bar_sub(obj, key);
            // Restores the saved subtree whether or not the check passed, so applying the value is
            // left to the caller.
            obj.set(key2, back);
            if (!ret)
            {
                MessageBox.Show(DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig"), DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }

        #endregion
    }
}
