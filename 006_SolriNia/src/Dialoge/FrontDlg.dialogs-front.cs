using System;
using System.Drawing;
using DalreLor;

namespace SolriNia.Dialoge
{
    // FrontDlg: the list helpers and the transom union its pieces call and no piece holds
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        // cells (left, sill) of the class "cls" (FIELD, HEADWALL, KNEWALL) of the front "obj"
        public static int[][] cpl_front_elem_lst(DtaFilePointer obj, string cls)
        {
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
            int[][] res = new int[0][];
            foreach (int[] f in cpl_front_elem_lst(obj, "FIELD"))
            {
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
            return names.Length > 0 ? names[0] : "";
        }

        // true while a field without infill and frame is left to take the current one's
        public static bool cpl_front_updateable_fields(DtaFilePointer obj)
        {
            int[][] all = cpl_front_elem_lst(obj, "FIELD");
            all = CplArray.SetDiff<int>(all, cpl_front_infill_frame_lst(obj, "INFILL"));
            all = CplArray.SetDiff<int>(all, cpl_front_infill_frame_lst(obj, "FRAME"));
            return all.Length > 0;
        }

        // a field spanning "HOR" > 1 columns joins the transoms below and above it across its columns
        public static void cpl_front_calc_union(DtaFilePointer obj, ref DataItem erg)
        {
            int tran_nbr = 0;
            obj.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tran_nbr);
            foreach (int[] f in cpl_front_elem_lst(obj, "FIELD"))
            {
                int hor = 1, ver = 1;
                obj.lobjGet(new object[] { "FIELD", f[0], f[1], "HOR" }, ref hor);
                obj.lobjGet(new object[] { "FIELD", f[0], f[1], "VER" }, ref ver);
                if (hor < 2)
                {
                    continue;
                }
                cpl_front_calc_transom_union(ref erg, f[1] == 0 ? "SILL" : "TRANSOM", f[1], f[0], hor);
                cpl_front_calc_transom_union(ref erg, f[1] + ver > tran_nbr ? "HEAD" : "TRANSOM", f[1] + ver, f[0], hor);
            }
        }

        // the image scaled to the width "width" (null while the images are not shipped)
        private static Bitmap ResizeMe(Image img, double width)
        {
            if (img == null)
            {
                return null;
            }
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
    // pages that the event handlers call and no piece holds (plain form: the value of the control
    // is stored under the front's key, then the page is refilled)
    public partial class FrontDlg
    {
        private DtaFilePointer front_open()
        {
            Ename ent = new Ename();
            return Main.editObj(ref ent, "FRONT") ? DtaFilePointer.open(DtaType.ATH_FRONT, DtaFilePointer.kReadWrite, ent, null) : new DtaFilePointer();
        }

        // a mode button sets its mode, a second press clears it
        private static void front_mode_toggle(string bar, string mode)
        {
            string old = "";
            Main.cfgGet(new object[] { "*FRONT*", bar, "MODE" }, ref old);
            Main.cfgSet(new object[] { "*FRONT*", bar, "MODE" }, old != mode ? mode : null);
        }

        private static void front_val_set(DtaFilePointer fp, object[] key, SolriNia.Controls.cplTextBox tb)
        {
            double d = 0;
            if (tb.getVal(ref d))
            {
                fp.lobjSet(key, d);
            }
        }

        private void ath_front_mullion_action(string key)
        {
            if (m_defaults_is_running || m_dist_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            string cons = "";
            Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref cons);
            int[] act = new int[] { 0 };
            Main.cfgGet(new object[] { "*FRONT*", "MULLION", "ACT" }, ref act);
            int nbr = act.Length > 0 ? act[0] : 0;
            if (key == "mullion_prop" || key == "mullion_axis" || key == "mullion_dlo" || key == "mullion_dist")
            {
                front_mode_toggle("MULLION", key.Substring(8).ToUpper());
                ath_front_defaults0();
            }
            else if (key == "mullion_type")
            {
                object[] keys = new object[0];
                DataItem typs = cpl_front_mullion_types(fp);
                if (typs != null)
                    typs.getKeyList(ref keys);
                if (cb_mullion_type.SelectedIndex >= 0 && cb_mullion_type.SelectedIndex < keys.Length)
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, keys[cb_mullion_type.SelectedIndex]);
            }
            else if (key == "mullion_equal")
                fp.lobjSet(new object[] { "MULLION", "EQUAL" }, chk_mullion_equal.Checked ? 1 : 0);
            else if (key == "mullion_width")
                front_val_set(fp, new object[] { "MULLION", cons, "WIDTH" }, tb_mullion_width);
            else if (key == "mullion_depth")
                front_val_set(fp, new object[] { "MULLION", cons, "DEPTH" }, tb_mullion_depth);
            else if (key == "mullion_gap")
                front_val_set(fp, new object[] { "MULLION", cons, "GAP" }, tb_mullion_gap);
            else if (key == "mullion_stock")
                front_val_set(fp, new object[] { "MULLION", cons, "STOCK" }, tb_mullion_stock);
            else if (key == "is_ssg")
                fp.lobjSet(new object[] { "MULLION", cons, "SSG" }, chk_is_ssg1.Checked ? null : (object)0);
            else if (key == "is_differ")
                fp.lobjSet(new object[] { "MULLION", "DIFFER", nbr }, chk_is_differ.Checked ? (object)fp.get(new object[] { "MULLION", cons }) ?? new DataItem() : null);
            else if (key == "width")
                front_val_set(fp, new object[] { "MULLION", "DIFFER", nbr, "WIDTH" }, tb_width4);
            else if (key == "depth")
                front_val_set(fp, new object[] { "MULLION", "DIFFER", nbr, "DEPTH" }, tb_depth4);
            else if (key == "gap")
                front_val_set(fp, new object[] { "MULLION", "DIFFER", nbr, "GAP" }, tb_gap4);
            else if (key == "stock")
                front_val_set(fp, new object[] { "MULLION", "DIFFER", nbr, "STOCK" }, tb_stock4);
            else if (key == "is_ssg2")
                fp.lobjSet(new object[] { "MULLION", "DIFFER", nbr, "SSG" }, chk_is_ssg3.Checked ? null : (object)0);
            else if (key == "unlock_all")
                fp.lobjSet(new object[] { "MULLION", "LOCK" }, null);
            ath_front_mullion_defaults();
            DtaFilePointer.close(ref fp);
        }

        private void ath_front_field_action(string key)
        {
            if (m_defaults_is_running)
                return;
            if (key == "field_mode")
                Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "FIELD");
            else if (key == "is_field")
                Main.cfgSet(new object[] { "*FRONT*", "IS_FIELD" }, chk_is_field.Checked ? 1 : 0);
            else if (key == "hor_field" || key == "ver_field")
            {
                int n = 1;
                if ((key == "hor_field" ? tb_hor_field : tb_ver_field).getVal(ref n))
                    Main.cfgSet(new object[] { "*FRONT*", key == "hor_field" ? "HOR_FIELD" : "VER_FIELD" }, n);
            }
            ath_front_field_defaults();
        }

        private void ath_front_main_gap_action(string key)
        {
            if (m_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            if (key == "gap_equal")
                fp.lobjSet(new object[] { "GAP", "EQUAL" }, chk_gap_equal.Checked ? 1 : 0);
            else if (key.StartsWith("gap_"))
            {
                string side = key.Substring(4);
                SolriNia.Controls.cplTextBox tb = side == "head" ? tb_gap_head : side == "sill" ? tb_gap_sill : side == "left" ? tb_gap_left : tb_gap_right;
                front_val_set(fp, new object[] { "GAP", side.ToUpper() }, tb);
            }
            ath_front_main_gap_defaults();
            DtaFilePointer.close(ref fp);
        }

        private void ath_front_main_gap_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            int equal = 0;
            fp.lobjGet(new object[] { "GAP", "EQUAL" }, ref equal);
            chk_gap_equal.Checked = equal == 1;
            foreach (string side in new string[] { "HEAD", "SILL", "LEFT", "RIGHT" })
            {
                double d = 0;
                fp.lobjGet(new object[] { "GAP", side }, ref d);
                (side == "HEAD" ? tb_gap_head : side == "SILL" ? tb_gap_sill : side == "LEFT" ? tb_gap_left : tb_gap_right).setVal(d);
            }
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        // the division page: bar counts, head and sill insets
        private void ath_front_main_div_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            int mul = 0, tra = 0;
            double head = 0, sill = 0;
            fp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mul);
            fp.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tra);
            fp.lobjGet(new object[] { "TRANSOM", "HEAD", "INSET" }, ref head);
            fp.lobjGet(new object[] { "TRANSOM", "SILL", "INSET" }, ref sill);
            tb_hor_nbr.setVal(mul + 1);
            tb_ver_nbr.setVal(tra + 1);
            tb_head_inset.setVal(head);
            tb_sill_inset.setVal(sill);
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        // the leader page: panel tag and label switches
        private void ath_front_setting_ldr_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            string tag = "";
            int panel = 0, splice = 0;
            fp.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "TAG" }, ref tag);
            fp.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "IS" }, ref panel);
            fp.lobjGet(new object[] { "SETTING", "LDR", "SPLICE", "IS" }, ref splice);
            tb_tag.Text = tag;
            chk_ldr_panel.Checked = panel == 1;
            chk_ldr_splice.Checked = splice == 1;
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }

        private void ath_front_admin_action(string key)
        {
            if (m_defaults_is_running)
                return;
            DtaFilePointer fp = front_open();
            if (key == "label")
                fp.lobjSet(new object[] { "", "LABEL" }, tb_label.Text);
            else if (key == "reset")
                Main.cfgSet("*FRONT*", null);
            ath_front_admin_defaults();
            DtaFilePointer.close(ref fp);
        }

        private void ath_front_admin_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer fp = front_open();
            string label = "";
            fp.lobjGet(new object[] { "", "LABEL" }, ref label);
            tb_label.Text = label;
            DtaFilePointer.close(ref fp);
            m_defaults_is_running = false;
        }
    }
}
