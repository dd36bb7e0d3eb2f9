/*
 * Helpers and page handlers of the front dialog. The static helpers read the front through a
 * DtaFilePointer as nested keys (class, left column, sill row) and derive cell lists, infill names
 * and transom unions from them. A page action opens the edited front with front_open and stores
 * the value of the control named by key, mostly only after cpl_front_chk_input accepts it. It then
 * closes the pointer and calls the page's defaults method to refill the controls from the front
 * and the *FRONT* settings. The defaults methods raise m_defaults_is_running while they set
 * controls, and the actions return at once while it is set, so refilling never feeds back into
 * storing. Picks and the insert request set m_ret and close the dialog for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    // FrontDlg: the list helpers and the transom union that its other pieces call
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        // cells (left, sill) of the class "cls" (FIELD, HEADWALL, KNEWALL) of the front "obj"
        public static int[][] cpl_front_elem_lst(DtaFilePointer obj, string cls)
        {
            // Gives one pair per sill row. For FIELD holding left 0 with sills 0 and 2 and left 1
            // with sill 0, the result is [0,0], [0,2], [1,0], in the order lobjDir lists the keys.
            // A null front or a class without entries gives an empty array.
            int[][] res = new int[0][];
            object[] lefts = obj != null ? Main.lobjDir(obj, new DataKey(cls)) : null;
            foreach (object left in lefts ?? new object[0])
            {
                foreach (object sill in Main.lobjDir(obj, new DataKey(cls, left)) ?? new object[0])
                {
                    res = CplArray.Append(res, new int[] { Convert.ToInt32(left), Convert.ToInt32(sill) });
                }
            }
            return res;
        }

        // the fields holding an entry "what" (INFILL or FRAME)
        public static int[][] cpl_front_infill_frame_lst(DtaFilePointer obj, string what)
        {
            // Only cells under FIELD are examined, since infill and frame live there for every
            // class.
            int[][] res = new int[0][];
            foreach (int[] f in cpl_front_elem_lst(obj, "FIELD"))
            {
                // Only whether get finds something under what matters, not what the entry holds.
                if (obj.get(new object[] { "FIELD", f[0], f[1], what }) != null)
                {
                    res = CplArray.Append(res, f);
                }
            }
            return res;
        }

        // the infill names of the fields "fields", each once
        public static string[] cpl_front_infill_txt_lst(DtaFilePointer obj, int[][] fields)
        {
            // Names keep the order of their first appearance. A field whose infill has no NAME or
            // an empty one is skipped, and a null field list gives an empty result.
            string[] res = new string[0];
            foreach (int[] f in fields ?? new int[0][])
            {
                string name = "";
                if (obj.lobjGet(new object[] { "FIELD", f[0], f[1], "INFILL", "NAME" }, ref name) && name.Length > 0 && !CplArray.Contains(res, name))
                {
                    res = CplArray.Append(res, name);
                }
            }
            return res;
        }

        public static string cpl_front_first_infill_txt(DtaFilePointer obj, int[][] fields)
        {
            string[] names = cpl_front_infill_txt_lst(obj, fields);
            // Returns "" when none of the fields has a named infill.
            return names.Length > 0 ? names[0] : "";
        }

        // true while a field without infill and frame is left to take the current one's
        public static bool cpl_front_updateable_fields(DtaFilePointer obj)
        {
            int[][] all = cpl_front_elem_lst(obj, "FIELD");
            // Example: with fields [0,0], [1,0] and [2,0], where [0,0] has infill and [1,0] has a
            // frame, only [2,0] remains and the result is true.
            all = CplArray.SetDiff<int>(all, cpl_front_infill_frame_lst(obj, "INFILL"));
            all = CplArray.SetDiff<int>(all, cpl_front_infill_frame_lst(obj, "FRAME"));
            return all.Length > 0;
        }

        // a field over several columns with a continuous transom (IS_TRANSOM_CONT) joins the transoms
        // below and above it across its columns
        public static void cpl_front_calc_union(DtaFilePointer obj, ref DataItem erg)
        {
            int tran_nbr = 0;
            // TRANSOM INT NBR is the number of inner transoms, so the rows run from 0 to tran_nbr.
            obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tran_nbr);
            foreach (int[] f in cpl_front_elem_lst(obj, "FIELD"))
            {
                int hor = 1, ver = 1, cont = 0;
                obj.lobjGet(new object[] { "FIELD", f[0], f[1], "HOR" }, ref hor);
                obj.lobjGet(new object[] { "FIELD", f[0], f[1], "VER" }, ref ver);
                obj.lobjGet(new object[] { "FIELD", f[0], f[1], "IS_TRANSOM_CONT" }, ref cont);
                // A field spanning a single column, or one without IS_TRANSOM_CONT, joins nothing.
                if (hor < 2 || cont == 0)
                {
                    continue;
                }
                // The bar below the field has the field's sill as its index and is the SILL for
                // row 0. The bar above has index sill + VER and is the HEAD once that passes
                // tran_nbr. With tran_nbr 2, a field at sill 1 with VER 2 joins TRANSOM 1 below it
                // and, since 3 > 2, the HEAD above it.
                cpl_front_calc_transom_union(ref erg, f[1] == 0 ? "SILL" : "TRANSOM", f[1], f[0], hor);
                cpl_front_calc_transom_union(ref erg, f[1] + ver > tran_nbr ? "HEAD" : "TRANSOM", f[1] + ver, f[0], hor);
            }
        }

        // the image scaled to the width "width"
        private static Bitmap ResizeMe(Image img, double width)
        {
            // The height keeps the aspect ratio and is truncated. Width 100 on a 200 x 150 image
            // gives 100 x 75.
            Bitmap res = new Bitmap((int)width, (int)(width * img.Height / img.Width));
            using (Graphics gr = Graphics.FromImage(res))
            {
                gr.DrawImage(img, new Rectangle(0, 0, res.Width, res.Height));
            }
            return res;
        }
    }
}

namespace SolriNia.Dialoge
{
    // FrontDlg: the actions and refreshes of the mullion, field, gap, division, leader and admin
    // pages that the event handlers call (plain form: the value of the control is stored under
    // the front's key, then the page is refilled)
    public partial class FrontDlg
    {
        private DtaFilePointer front_open()
        {
            Ename ent = new Ename();
            // editObj fills ent with the front being edited. When it fails, a new DtaFilePointer
            // opened on no entity is returned, and callers use and close it just as they would an
            // opened one.
            return Main.editObj(ref ent, "FRONT") ? DtaFilePointer.open(DtaType.ATH_FRONT, DtaFilePointer.kReadWrite, ent, null) : new DtaFilePointer();
        }

        // a mode button sets its mode, a second press clears it
        private static void front_mode_toggle(string bar, string mode)
        {
            string old = "";
            Main.cfgGet(new object[] { "*FRONT*", bar, "MODE" }, ref old);
            // With MODE "AXIS", pressing AXIS again stores null, while pressing DLO stores "DLO".
            Main.cfgSet(new object[] { "*FRONT*", bar, "MODE" }, old != mode ? mode : null);
        }

        private static void front_val_set(DtaFilePointer fp, object[] key, SolriNia.Controls.cplTextBox tb)
        {
            double d = 0;
            // A value that getVal does not deliver leaves the key as it was.
            if (tb.getVal(ref d))
            {
                fp.lobjSet(key, d);
            }
        }

        // the bar list branches of a bar page, alike for mullions and transoms (the helpers take the
        // bar kind): remove/add an axis with its dependent tables, a distance edited in a list, equal
        // distances, unlocking; false for a key of no list
        private bool front_bar_list_action(DtaFilePointer fp, string typ, string mode, string key, int act, CplDataGridView lst)
        {
            DataItem differ, field, headwall, knewall;
            if (key == "axis_rem" || key.StartsWith("axis_add_"))
            {
                bool rem = key == "axis_rem";
                // A refused new axis stores nothing but still returns true, so the key counts as
                // handled.
                if (!rem && !cpl_front_chk_axis(fp, typ, act))
                    return true;
                // The four dependent tables are computed from the front before the axis itself is
                // removed or added.
                differ = rem ? cpl_front_axis_rem_differ(fp, typ, act, 1) : cpl_front_axis_add_differ(fp, typ, act, 1);
                field = rem ? cpl_front_axis_rem_field(fp, typ, act, 1) : cpl_front_axis_add_field(fp, typ, act, 1);
                headwall = rem ? cpl_front_axis_rem_headwall(fp, typ, act, 1) : cpl_front_axis_add_headwall(fp, typ, act, 1);
                knewall = rem ? cpl_front_axis_rem_knewall(fp, typ, act, 1) : cpl_front_axis_add_knewall(fp, typ, act, 1);
                if (rem)
                    cpl_front_axis_rem(fp, typ, act);
                else
                    cpl_front_axis_add(fp, typ, mode, act);
                // They are written after the axis change, so these tables take the place of
                // whatever the front holds under those keys at that point.
                fp.set(new DataKey(typ, "DIFFER"), differ);
                fp.set(new DataKey("FIELD"), field);
                fp.set(new DataKey("HEADWALL"), headwall);
                fp.set(new DataKey("KNEWALL"), knewall);
            }
            else if (key == "dist_dist" || key == "dist_dlo" || key == "dist_axis")
            {
                DataItem posn = cpl_front_dist_to_mode(fp, typ, mode);
                // old stays double.MaxValue when the mode has no distance list, so any entered
                // value counts as a change.
                double old = double.MaxValue, val;
                if (posn != null)
                    posn.get(act, ref old);
                int row = lst.CurrentCellAddress.Y, col = lst.CurrentCellAddress.X;
                val = old;
                // val starts as old, so a cell that getVal cannot read keeps the old distance.
                lst.getVal(row, col, ref val);
                if (!cpl_front_chk_dist(fp, typ, mode, act, old, val))
                {
                    // A refused distance is written back into the cell, so the grid shows the
                    // stored value again.
                    val = old;
                    lst.setVal(row, col, val);
                }
                // Only an actual change goes further. In AXIS mode, cpl_front_DistDlo_chg makes
                // the change and a false result brings up the warning. Other modes go through
                // cpl_front_axis_chg.
                if (val != old && mode == "AXIS" && !cpl_front_DistDlo_chg(fp, typ, act, old, val))
                    MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (val != old && mode != "AXIS")
                    cpl_front_axis_chg(fp, typ, mode, act, old, val);
            }
            else if (key.StartsWith("equal_all_"))
                cpl_front_axis_equal(fp, typ, mode, act);
            else if (key == "unlock_all")
                fp.lobjSet(new object[] { typ, "LOCK", mode }, null);
            else
                return false;
            return true;
        }

        // the lock of bar "act" in the list of the mode: set from the context menu, else toggled
        private static void front_bar_lock(DtaFilePointer fp, string typ, string mode, int act, bool? set)
        {
            int[] locked = new int[0];
            fp.lobjGet(new object[] { typ, "LOCK", mode }, ref locked);
            // A value from the context menu forces the state, and null toggles it. With locked
            // {1,3}, toggling bar 3 gives {1} and toggling bar 2 gives {1,2,3}.
            bool on = set ?? Array.IndexOf(locked, act) == -1;
            // Removing before appending keeps each bar only once, and sorting keeps the list
            // ascending.
            locked = CplArray.Remove<int>(locked, act);
            if (on)
                locked = CplArray.Append(locked, act);
            Array.Sort(locked);
            fp.lobjSet(new object[] { typ, "LOCK", mode }, locked);
        }

        private void ath_front_mullion_action(string key)
        {
            // This also returns while the distance page alone is being refilled.
            if (m_defaults_is_running || m_dist_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            string cons = "", mode = "";
            Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref cons);
            Main.cfgGet(new object[] { "*FRONT*", "MULLION", "MODE" }, ref mode);
            double[] acts = new double[0];
            Main.cfgGet(new object[] { "*FRONT*", "MULLION", "ACT" }, ref acts);
            // ACT is read as a list, and its first entry is the active bar. It is 0 when the list
            // is empty.
            int act = acts.Length > 0 ? Convert.ToInt32(acts[0]) : 0;
            int equal = 0;
            fp.lobjGet(new object[] { "MULLION", "EQUAL" }, ref equal);
            object[] types = new object[0];
            // The key order of the mullion types is also the item order of cb_mullion_type, which
            // the type branch relies on.
            DataItem typs = cpl_front_mullion_types(fp);
            if (typs != null)
                typs.getKeyList(ref types);
            // Picks the grid of the current mode. AXIS, or no mode at all, uses the axis grid.
            CplDataGridView lst = mode == "DIST" ? dgv_dist_lst_dist : mode == "DLO" ? dgv_dist_lst_dlo : dgv_dist_lst_axis;
            // dist_only stays true only for keys that touch nothing but the distances. Those keys
            // refresh just the distance page, while all the others refresh the whole mullion page.
            bool dist_only = true;
            if (key == "mullion_prop" || key == "mullion_axis" || key == "mullion_dlo" || key == "mullion_dist")
            {
                // Substring(8) drops "mullion_", so "mullion_dlo" toggles MODE "DLO", after which
                // every page is refilled.
                front_mode_toggle("MULLION", key.Substring(8).ToUpper());
                ath_front_defaults0();
                dist_only = false;
            }
            else if (key == "mullion_type")
            {
                // An index outside the type list, such as -1 when nothing is selected, stores
                // nothing.
                if (cb_mullion_type.SelectedIndex >= 0 && cb_mullion_type.SelectedIndex < types.Length)
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, types[cb_mullion_type.SelectedIndex]);
                dist_only = false;
            }
            else if (key == "mullion_equal")
            {
                // stored first, since the check looks at the front as it would be; refused, it goes back
                object[] path = { "MULLION", "EQUAL" };
                fp.lobjSet(path, chk_mullion_equal.Checked ? 1 : 0);
                // If the check refuses equal types, EQUAL goes back to 0.
                if (chk_mullion_equal.Checked && !cpl_front_chk_input(fp, path, 1))
                    fp.lobjSet(path, 0);
                dist_only = false;
            }
            else if (key.StartsWith("mullion_") && key != "mullion_equal")
            {
                // a size of the type (the check hands it to all types while they are kept equal);
                // a refused value is not stored
                string size = key.Substring(8).ToUpper();
                // "mullion_depth" becomes "DEPTH". Any size other than WIDTH, DEPTH or GAP falls
                // to the stock box.
                SolriNia.Controls.cplTextBox tb = size == "WIDTH" ? tb_mullion_width : size == "DEPTH" ? tb_mullion_depth : size == "GAP" ? tb_mullion_gap : tb_mullion_stock;
                double val = 0;
                if (tb.getVal(ref val) && cpl_front_chk_input(fp, new object[] { "MULLION", cons, size }, val))
                    fp.lobjSet(new object[] { "MULLION", cons, size }, val);
                dist_only = false;
            }
            else if (key == "is_ssg")
            {
                // With EQUAL 1, SSG is set on every mullion type, otherwise only on the current
                // type cons. Checked removes the SSG key, unchecked stores 0.
                foreach (object typ in equal == 1 ? types : new object[] { cons })
                    fp.lobjSet(new object[] { "MULLION", typ, "SSG" }, chk_is_ssg1.Checked ? null : (object)0);
                dist_only = false;
            }
            else if (key == "is_differ")
            {
                // the bar's own sizes start as those of its group (outer bars: OUT, the others: INT)
                int nbr = 0;
                fp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref nbr);
                // With NBR 3 inner bars, the bars run from 0 to 4, and bars 0 and 4 take the OUT
                // sizes.
                string of = act == 0 || act == nbr + 1 ? "OUT" : "INT";
                // Unchecking removes the bar's own sizes. Checking stores its group's entry, or an
                // empty DataItem when the group has none.
                fp.lobjSet(new object[] { "MULLION", "DIFFER", act }, chk_is_differ.Checked ? (object)fp.get(new object[] { "MULLION", of }) ?? new DataItem() : null);
            }
            else if (key == "width" || key == "depth" || key == "gap" || key == "stock")
            {
                SolriNia.Controls.cplTextBox tb = key == "width" ? tb_width4 : key == "depth" ? tb_depth4 : key == "gap" ? tb_gap4 : tb_stock4;
                object[] path = { "MULLION", "DIFFER", act, key.ToUpper() };
                double val = 0;
                // The bar's own sizes pass the same check as the type sizes, and a refused value
                // is not stored.
                if (tb.getVal(ref val) && cpl_front_chk_input(fp, path, val))
                    fp.lobjSet(path, val);
            }
            else if (key == "is_ssg2")
                fp.lobjSet(new object[] { "MULLION", "DIFFER", act, "SSG" }, chk_is_ssg3.Checked ? null : (object)0);
            else if (key == "is_lock")
            {
                ToolStripMenuItem menu = mode == "DIST" ? context_dist_is_lock : mode == "DLO" ? context_dlo_is_lock : context_axis_is_lock;
                // Without a mode, the AXIS lock list is used. From the context menu, the menu
                // item's Checked state is applied, while other triggers toggle the lock.
                front_bar_lock(fp, "MULLION", mode == "" ? "AXIS" : mode, act, m_trigger == "CONTEXT_MENU" ? menu.Checked : (bool?)null);
            }
            else if (key.StartsWith("dist_pick_"))
            {
                // the caller picks the position in the drawing
                m_ret = 306;
                Close();
            }
            else if (key == "img")
            {
                // a click in the preview selects the bar under it
                Point3d pt = displayImage1.GetPoint(clickedPoint);
                // In AXIS mode the click is matched against the front's axes, in the other modes
                // against the columns of the calculated front in *FRONT_CALC*. -1 means no hit and
                // keeps the selection.
                int hit = mode == "AXIS" ? cpl_front_img_get_axis(fp, "MULLION", pt) : cpl_front_img_get_column(Main.cfgGet("*FRONT_CALC*"), pt);
                if (hit != -1)
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "ACT" }, new int[] { hit });
            }
            else if (!key.StartsWith("dist_lst_"))
                front_bar_list_action(fp, "MULLION", mode, key, act, lst);
            if (dist_only)
                ath_front_mullion_dist_defaults();
            else
                ath_front_mullion_defaults();
            DtaFilePointer.close(ref fp);
        }

        // the field page: the class shown (FIELD, KNEWALL, HEADWALL) and its active cell (*FRONT*
        // FIELD_CLASS / ACT_FIELD, as ath_front_field_defaults reads them), the cell's span and flags
        // under <class> <left> <sill>, its infill or frame under FIELD <left> <sill>
        private void ath_front_field_action(string key)
        {
            if (m_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            string mode = "";
            Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref mode);
            int field_act = 0, left = 0, sill = 0;
            Main.cfgGet(new object[] { "*FRONT*", "ACT_FIELD" }, ref field_act);
            // field_act indexes the list cpl_front_field_lst gives for the current class. is_act
            // holds only when that entry has both LEFT and SILL, and every branch that edits a
            // cell needs it.
            DataItem act = cpl_front_field_lst(fp, mode).get(field_act);
            bool is_act = act != null && act.get("LEFT", ref left) && act.get("SILL", ref sill);
            // cell addresses the class's own data. fld addresses the FIELD entry at the same left
            // and sill, where infill and frame are kept.
            object[] cell = { mode, left, sill };
            object[] fld = { "FIELD", left, sill };
            if (key.EndsWith("_mode"))
            {
                string cls = key.Substring(0, key.Length - 5).ToUpper();
                // "knewall_mode" shows the KNEWALL class, and the same key again clears
                // FIELD_CLASS. The active cell is reset in both cases, since its index belongs to
                // the previous class list.
                Main.cfgSet(new object[] { "*FRONT*", "FIELD_CLASS" }, mode != cls ? cls : null);
                Main.cfgSet(new object[] { "*FRONT*", "ACT_FIELD" }, null);
            }
            else if (key == "is_field" || key == "is_knewall" || key == "is_headwall")
            {
                // off takes every cell of the class away; on starts it with the first cell
                string cls = key.Substring(3).ToUpper();
                CplModalPopup_Check popup = cls == "FIELD" ? athModalPopup_Check5 : cls == "KNEWALL" ? athModalPopup_Check7 : athModalPopup_Check6;
                // Unchecked removes the class entirely. Checked with no cells creates cell 0,0
                // spanning one column and one row, and checked with existing cells changes
                // nothing.
                if (!popup.InternalCheckBox.Checked)
                    fp.lobjSet(new object[] { cls }, null);
                else if (cpl_front_elem_lst(fp, cls).Length == 0)
                {
                    fp.lobjSet(new object[] { cls, 0, 0, "HOR" }, 1);
                    fp.lobjSet(new object[] { cls, 0, 0, "VER" }, 1);
                }
            }
            else if (is_act && (key.StartsWith("hor_") || key.StartsWith("ver_")))
            {
                string cls = key.Substring(4);
                SolriNia.Controls.cplTextBox tb = key.StartsWith("hor_")
                    ? (cls == "field" ? tb_hor_field : cls == "knewall" ? tb_hor_knewall : tb_hor_headwall)
                    : (cls == "field" ? tb_ver_field : cls == "knewall" ? tb_ver_knewall : tb_ver_headwall);
                int n = 1;
                // "hor_knewall" selects tb_hor_knewall and a path such as KNEWALL 1 0 HOR.
                object[] path = CplArray.Append(cell, (object)(key.StartsWith("hor_") ? "HOR" : "VER"));
                // Spans below 1, and spans the check refuses, are not stored.
                if (tb.getVal(ref n) && n > 0 && cpl_front_chk_input(fp, path, n))
                    fp.lobjSet(path, n);
            }
            else if (is_act && (key == "is_head" || key == "is_sill" || key == "is_extend" || key == "is_extend_full"))
            {
                CheckBox chk = key == "is_head" ? chk_is_head : key == "is_sill" ? chk_is_sill : key == "is_extend" ? chk_is_extend : chk_is_extend_full;
                // The flag is stored as a bool under the upper-cased key, for example
                // IS_EXTEND_FULL.
                fp.lobjSet(CplArray.Append(cell, (object)key.ToUpper()), chk.Checked);
                // an extended field has no sill of its own
                if (key == "is_extend" && chk.Checked)
                    fp.lobjSet(CplArray.Append(cell, (object)"IS_SILL"), false);
            }
            else if (is_act && key == "is_transom_cont")
                fp.lobjSet(CplArray.Append(cell, (object)"IS_TRANSOM_CONT"), chk_is_transom_cont.Checked ? 1 : 0);
            else if (is_act && key == "rem")
            {
                // Removes the whole cell of the current class and clears the active cell with it.
                fp.lobjSet(cell, null);
                Main.cfgSet(new object[] { "*FRONT*", "ACT_FIELD" }, null);
            }
            else if (is_act && (key == "is_infill" || key == "is_frame"))
            {
                // infill and frame exclude each other
                string what = key == "is_infill" ? "INFILL" : "FRAME";
                bool on = (key == "is_infill" ? chk_is_infill : chk_is_frame).Checked;
                // Checked stores an empty entry and unchecked removes it. Turning one of them on
                // removes the other, while turning one off leaves the other alone.
                fp.lobjSet(CplArray.Append(fld, (object)what), on ? new DataItem() : null);
                if (on)
                    fp.lobjSet(CplArray.Append(fld, (object)(what == "INFILL" ? "FRAME" : "INFILL")), null);
            }
            else if (is_act && key == "infill_txt" && cb_infill_txt.Text.Length > 0)
                fp.lobjSet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, cb_infill_txt.Text);
            else if (key == "multiple")
            {
                // the infill dialog gives the active cell's infill or frame to the cells chosen there
                DtaFilePointer.close(ref fp);
                // The pointer is closed while the modal infill dialog runs and reopened
                // afterwards, so the handler's closing step has an open pointer again.
                new FrontInfillDlg().ShowDialog(this);
                fp = front_open();
            }
            else if (is_act && key == "rem_group")
            {
                // the infill taken from all fields of its name
                string name = "";
                // Every field whose infill name equals the active cell's name loses its infill,
                // the active cell included.
                fp.lobjGet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, ref name);
                foreach (int[] f in cpl_front_infill_frame_lst(fp, "INFILL"))
                {
                    string other = "";
                    fp.lobjGet(new object[] { "FIELD", f[0], f[1], "INFILL", "NAME" }, ref other);
                    if (other == name)
                        fp.lobjSet(new object[] { "FIELD", f[0], f[1], "INFILL" }, null);
                }
            }
            else if (key == "img")
            {
                // a click in the preview makes the cell under it the active one
                DataItem calc = Main.cfgGet("*FRONT_CALC*");
                Point3d pt = displayImage1.GetPoint(clickedPoint);
                // A cell covers columns LEFT to LEFT + HOR - 1 and rows SILL to SILL + VER - 1, so
                // LEFT 1 with HOR 2 takes clicks in columns 1 and 2.
                int col = cpl_front_img_get_column(calc, pt), row = cpl_front_img_get_row(calc, pt);
                DataItem lst = cpl_front_field_lst(fp, mode);
                object[] keys = new object[0];
                lst.getKeyList(ref keys);
                foreach (object k in keys)
                {
                    int l = 0, s0 = 0, h = 1, v = 1;
                    DataItem c = lst.get(k);
                    c.get("LEFT", ref l); c.get("SILL", ref s0); c.get("HOR", ref h); c.get("VER", ref v);
                    // The loop does not stop at a hit, so when several cells contain the point,
                    // the last one in key order becomes active. Without a hit the active cell
                    // stays.
                    if (col >= l && col < l + h && row >= s0 && row < s0 + v)
                        Main.cfgSet(new object[] { "*FRONT*", "ACT_FIELD" }, k);
                }
            }
            DtaFilePointer.close(ref fp);
            // The field page is refilled only after the pointer is closed.
            ath_front_field_defaults();
        }

        // the gap page: equal gaps (the head gap then stands for all four) or one per side; a pick
        // closes the dialog for the caller to measure the gap in the drawing (103 .. 106, between the
        // rough page's width/height picks 101, 102 and its side picks 107 ..)
        private void ath_front_main_gap_action(string key)
        {
            if (m_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            string[] sides = { "head", "sill", "left", "right" };
            if (key == "gap_equal")
            {
                object[] path = { "GAP", "EQUAL" };
                // The equal flag is stored only if the check accepts it.
                if (cpl_front_chk_input(fp, path, chk_gap_equal.Checked ? 1 : 0))
                    fp.lobjSet(path, chk_gap_equal.Checked ? 1 : 0);
            }
            else if (key.EndsWith("_pick"))
            {
                // "left_pick" is index 2 and so gives m_ret 105, while head, sill and right give
                // 103, 104 and 106. The pointer is closed and the dialog shut without a refresh.
                m_ret = 103 + Array.IndexOf(sides, key.Substring(0, key.Length - 5));
                DtaFilePointer.close(ref fp);
                Close();
                return;
            }
            else if (key.StartsWith("gap_"))
            {
                // "gap_sill" stores under GAP SILL with tb_gap_sill.
                string side = key.Substring(4);
                SolriNia.Controls.cplTextBox tb = side == "head" ? tb_gap_head : side == "sill" ? tb_gap_sill : side == "left" ? tb_gap_left : tb_gap_right;
                object[] path = { "GAP", side.ToUpper() };
                double d = 0;
                if (tb.getVal(ref d) && cpl_front_chk_input(fp, path, d))
                    fp.lobjSet(path, d);
            }
            DtaFilePointer.close(ref fp);
            ath_front_main_gap_defaults();
        }

        private void ath_front_main_gap_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            int equal = 0;
            fp.lobjGet(new object[] { "GAP", "EQUAL" }, ref equal);
            chk_gap_equal.Checked = equal == 1;
            double head = 0;
            fp.lobjGet(new object[] { "GAP", "HEAD" }, ref head);
            foreach (string side in new string[] { "HEAD", "SILL", "LEFT", "RIGHT" })
            {
                double d = head;
                // With EQUAL 1, all four boxes show the HEAD value and only the head box stays
                // enabled. Otherwise each side shows its own gap.
                if (equal != 1)
                    fp.lobjGet(new object[] { "GAP", side }, ref d);
                SolriNia.Controls.cplTextBox tb = side == "HEAD" ? tb_gap_head : side == "SILL" ? tb_gap_sill : side == "LEFT" ? tb_gap_left : tb_gap_right;
                tb.setVal(d);
                tb.Enabled = side == "HEAD" || equal != 1;
            }
            // The preview is redrawn from the front and the *FRONT* settings.
            cpl_dcl_image_front1(fp, Main.cfgGet("*FRONT*"));
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        // the division page: bar counts, head and sill bars, their style, inset and mitres
        private void ath_front_main_div_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            int mul = 0, tra = 0;
            fp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mul);
            fp.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tra);
            // The boxes show field counts, one more than the inner bars, so 3 inner mullions show
            // as 4.
            tb_hor_nbr.setVal(mul + 1);
            tb_ver_nbr.setVal(tra + 1);
            foreach (string end in new string[] { "HEAD", "SILL" })
            {
                int nbr = 0, left = 0, right = 0;
                string style = "";
                double inset = 0;
                // A head or sill bar counts as present only when its NBR is found and equals 1.
                bool is_bar = fp.lobjGet(new object[] { "TRANSOM", end, "NBR" }, ref nbr) && nbr == 1;
                fp.lobjGet(new object[] { "TRANSOM", end, "STYLE" }, ref style);
                fp.lobjGet(new object[] { "TRANSOM", end, "INSET" }, ref inset);
                fp.lobjGet(new object[] { "TRANSOM", end, "MITRE", "LEFT" }, ref left);
                fp.lobjGet(new object[] { "TRANSOM", end, "MITRE", "RIGHT" }, ref right);
                bool head = end == "HEAD";
                (head ? chk_head_transom : chk_sill_transom).Checked = is_bar;
                CheckBox cont = head ? chk_head_continuous : chk_sill_continuous;
                // Style STORE means continuous. The continuous box is enabled only when there is a
                // bar, and the inset box is disabled without a bar or when the bar is continuous.
                cont.Checked = style == "STORE";
                cont.Enabled = is_bar;
                SolriNia.Controls.cplTextBox tb = head ? tb_head_inset : tb_sill_inset;
                tb.setVal(inset);
                tb.Enabled = is_bar && style != "STORE";
                (head ? chk_head_mitre_left : chk_sill_mitre_left).Checked = left == 1;
                (head ? chk_head_mitre_right : chk_sill_mitre_right).Checked = right == 1;
            }
            cpl_dcl_image_front1(fp, Main.cfgGet("*FRONT*"));
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        // the leader page: panel tag, its range, panel and splice leaders (SETTING LDR, as
        // ath_front_setting_ldr_action stores them)
        private void ath_front_setting_ldr_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            string tag = "", range = "";
            int panel = 0, splice = 0;
            fp.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "TAG" }, ref tag);
            fp.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "RANGE" }, ref range);
            fp.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "MAKE" }, ref panel);
            fp.lobjGet(new object[] { "SETTING", "LDR", "SPLICE", "MAKE" }, ref splice);
            tb_tag.Text = tag;
            // Any range other than ELEV, including none, selects the infill option.
            radio_infill.Checked = range != "ELEV";
            radio_elev.Checked = range == "ELEV";
            chk_ldr_panel.Checked = panel == 1;
            chk_ldr_splice.Checked = splice == 1;
            // The edit buttons are enabled only while their leader is made.
            btn_ldr_panel_edit.Enabled = panel == 1;
            btn_ldr_splice_edit.Enabled = splice == 1;
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        private static string front_country()
        {
            string country = "";
            Main.cfgGet(new object[] { "*FRONT*", "COUNTRY" }, ref country);
            // An empty front setting falls back to the global _COUNTRY value.
            if (country == "")
                Main.cfgGet("_COUNTRY", ref country);
            return country;
        }

        // the admin page: library, presets, designation, order and texts of the front
        private void ath_front_admin_action(string key)
        {
            if (m_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            string country = front_country(), label = "";
            fp.lobjGet(new object[] { "", "LABEL" }, ref label);
            // The page is refilled from the restored data only when ObjRestore returns 1.
            if (key == "restore" && LspDlg.ObjRestore("FRONT", 1, Handle.ToInt64()) == 1)
                ath_front_defaults0();
            else if (key == "save")
                LspDlg.ObjSave("FRONT", Handle.ToInt64());
            else if (key == "object")
            {
                // The caller sees RETURN_START_INSERT and goes on to insert the front.
                m_ret = (int)returnFlag.RETURN_START_INSERT;
                Close();
            }
            else if (key == "preset")
                Ath.ObjPresetSave("FRONT", Main.cfgGet("*FRONT*"));
            else if (key == "preset_rem" && Ath.ObjPresetRem("FRONT") == 1)
                MessageBox.Show(Main.objTypeLabel("FRONT"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (key == "reset")
            {
                // Drops every *FRONT* setting, then refills all pages.
                Main.cfgSet("*FRONT*", null);
                ath_front_defaults0();
            }
            else if (key == "country")
                Main.cfgSet(new object[] { "*FRONT*", "COUNTRY" }, cb_country.getCountryCode(cb_country.SelectedIndex));
            else if (key == "label")
            {
                // Validate may change the label for the country before it is stored. GEN LABEL is
                // removed when the label is empty, while the "" LABEL keeps the empty string.
                tb_label.Validate(ref label, country);
                fp.lobjSet(new object[] { "", "LABEL" }, label);
                fp.lobjSet(new object[] { "GEN", "LABEL" }, label != "" ? label : null);
            }
            else if (key == "label_edit")
            {
                string val = btn_label_edit.Clicked(label, country);
                // An empty result from the label editor changes nothing.
                if (val.Length > 0)
                {
                    fp.lobjSet(new object[] { "", "LABEL" }, val);
                    fp.lobjSet(new object[] { "GEN", "LABEL" }, val);
                }
            }
            else if (key == "order")
            {
                string order = Ath.objOrderMenu(fp.get("GEN"));
                fp.lobjSet(new object[] { "GEN", "ORDER" }, order);
                // The order chosen from the GEN data is stored both in GEN and under the empty
                // key.
                fp.lobjSet(new object[] { "", "ORDER" }, order);
            }
            else if (key == "txtgen")
            {
                DtaFilePointer gen = fp.lobjGet("GEN", true);
                if (gen != null)
                    txtgen_btn.openDlg("FRONT", gen);
            }
            DtaFilePointer.close(ref fp);
            ath_front_admin_defaults();
        }

        private void ath_front_admin_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            string country = front_country(), label = "";
            fp.lobjGet(new object[] { "", "LABEL" }, ref label);
            cb_country.selectCountry(country);
            // The label is shown through bezGet for the country instead of as it is stored.
            tb_label.Text = Main.bezGet(label, country);
            lbl_obj_label.Text = Main.objLabelHeader(fp.get(""));
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }
    }
}
