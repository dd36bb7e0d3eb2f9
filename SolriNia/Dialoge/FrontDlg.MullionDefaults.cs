/*
 * Loads the mullion settings of the front object being edited into the dialog's mullion controls.
 * It reads the front data file and the "*FRONT*" configuration to settle the mullion type and the
 * selected mullion indices, and checks whether any axis, distance or glazing distance is locked.
 * It then sets the two SSG check boxes from the glazing type and the SSG entries. The normalized
 * type and selection are written back to the configuration before the type combo box, distance
 * defaults and dimension text boxes are filled. The data file is closed at the end, and
 * m_defaults_is_running is true for the whole run.
 */
using System;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg
    {

        private void ath_front_mullion_defaults()
        {
            // The flag is cleared only in the final step after the file is closed, so an exception
            // on the way leaves it set.
            m_defaults_is_running = true;
            //
            object[] args;
            Ename front_eref = new Ename();
            DtaFilePointer front_dfp = new DtaFilePointer();
            // The front object chosen through editObj is opened read-write; if that call fails,
            // front_dfp stays the default-constructed pointer.
            if (DalreLor.Main.editObj(ref front_eref, "FRONT"))
            {
                front_dfp = DtaFilePointer.open(DtaType.kFrontwinType, DtaFilePointer.kReadWrite, front_eref, null);
            }
            //
            string mode = "";
            front_dfp.lobjGet("CONS", ref mode);
            bool equal_flag = false;
            args = new object[] { "MULLION", "EQUAL" };
            int equal_int = 0;
            // Equal spacing counts as on only when the stored value is exactly 1; a missing key or
            // any other number leaves it off.
            if (front_dfp.lobjGet(args, ref equal_int) && (equal_int == 1))
            {
                equal_flag = true;
            }
            //
            // Get mullion types from datafile
            //
            DataItem mullion_types_item = null;
            mullion_types_item = cpl_front_mullion_types(front_dfp);
            //
            // Get mullion type from configuration
            //
            args = new object[] { "*FRONT*", "MULLION", "TYPE" };
            string mullion_type = "";
            DalreLor.Main.cfgGet(args, ref mullion_type);
            object[] mullion_types = new object[] { };
            if (mullion_types_item != null)
            {
                mullion_types_item.getKeyList(ref mullion_types);
            }
            // A configured type that is not a key of the data file's type list is replaced by the
            // first key, e.g. config "B" with keys {"A","C"} gives "A". An empty list keeps the
            // configured value unchanged.
            if ((mullion_types.Length > 0) && (Array.IndexOf(mullion_types, mullion_type) == -1))
            {
                mullion_type = mullion_types[0].ToString();
            }
            //
            // Update mullion type from datafile
            //
            DataItem mullion_item = new DataItem();
            DataKey mullion_key = new DalreLor.DataKey();
            mullion_key.set("MULLION", "INT", "DIST");
            if (front_dfp != null)
            {
                front_dfp.get(mullion_key);
            }
            //
            // Retrieve selected mullions
            //
            int[] selected_mullions = new int[] { };
            args = new object[] { "*FRONT*", "MULLION", "ACT" };
            double[] selected_couplings = new double[] { };
            if (DalreLor.Main.cfgGet(args, ref selected_couplings))
            {
                for (int i = 0; i < selected_couplings.Length; i++)
                {
                    // The configuration stores the selection as doubles, so each value is turned
                    // into an int index with Convert.ToInt32, which rounds to the nearest integer.
                    selected_mullions = CplArray.Append(selected_mullions, Convert.ToInt32(selected_couplings[i]));
                }
            }
            //
            // Update if nothing was loaded
            //
            if (selected_mullions.Length == 0)
            {
                // With no stored selection, mullion 0 is taken as selected, so
                // selected_mullions[0] below always exists.
                selected_mullions = new int[] { 0 };
            }
            //
            // Is mullion selection relative to gap
            //
            string mullion_rel = "";
            args = new object[] { "*FRONT*", "MULLION", "REL" };
            DalreLor.Main.cfgGet(args, ref mullion_rel);
            //
            // Check for locked axis
            //
            int[] mullion_axis_locked = new int[] { };
            mullion_axis_locked = cpl_front_axis_locked(front_dfp, "MULLION");
            //
            // Check for locked distances
            //
            int[] mullion_dist_locked = new int[] { };
            mullion_dist_locked = cpl_front_dist_locked(front_dfp, "MULLION");
            //
            // Check for locked distances to glazing
            //
            int[] mullion_dlo_locked = new int[] { };
            mullion_dlo_locked = cpl_front_dlo_locked(front_dfp, "MULLION");
            //
            // Check for locked
            //
            bool mullion_locked = false;
            // Any single locked axis, distance or glazing distance counts as locked, which later
            // disables the width box and the equal check box.
            if ((mullion_axis_locked.Length > 0) ||
                (mullion_dist_locked.Length > 0) ||
                (mullion_dlo_locked.Length > 0))
            {
                mullion_locked = true;
            }
            //

            string glazing_type = "";
            front_dfp.lobjGet(new object[] { "GLAZING", "TYPE" }, ref glazing_type);
            // Cover glazing turns off both SSG options regardless of the stored SSG entries.
            if (glazing_type == "COVER")
            {
                chk_is_ssg1.Enabled = false;
                chk_is_ssg1.Checked = false;
                chk_is_ssg3.Enabled = false;
                chk_is_ssg3.Checked = false;
            }
            else
            {
                chk_is_ssg1.Enabled = true;
                // The first SSG box is checked when the chosen type has no SSG entry at all.
                chk_is_ssg1.Checked = (front_dfp.get(new DataKey("MULLION", mullion_type, "SSG")) == null);
                if (selected_mullions.Length == 0)
                {
                    selected_mullions = new int[] { 0 };
                }
                int selected_mullion = selected_mullions[0];
                //
                int max_new_mullions = 0;
                front_dfp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref max_new_mullions);
                // NBR is taken as the count of inner mullions, so adding one gives the index of
                // the last position. With NBR = 3, index 0 and 4 read the OUT entry and 1 to 3
                // read the INT entry.
                max_new_mullions++;
                bool check_differ = false;
                bool ssg_flag = true;
                if (equal_flag)
                {
                    ssg_flag = true;
                    // A missing SSG entry for the matching group makes the code look at the
                    // selected mullion's own DIFFER data instead.
                    if (!front_dfp.lobjGet(new object[] { "MULLION", "OUT", "SSG" }, ref ssg_flag)) check_differ = true;
                }
                else if (selected_mullion == 0 ||
                    selected_mullion == max_new_mullions)
                {
                    ssg_flag = true;
                    if (!front_dfp.lobjGet(new object[] { "MULLION", "OUT", "SSG" }, ref ssg_flag)) check_differ = true;
                }
                else
                {
                    ssg_flag = true;
                    if (!front_dfp.lobjGet(new object[] { "MULLION", "INT", "SSG" }, ref ssg_flag)) check_differ = true;
                }
                if (check_differ)
                {
                    mullion_item = null;
                    mullion_key = new DalreLor.DataKey();
                    // The DIFFER key is built from the first selected mullion index only.
                    mullion_key.set("MULLION", "DIFFER", selected_mullion);
                    if (front_dfp != null)
                    {
                        mullion_item = front_dfp.get(mullion_key);
                    }
                    // The second SSG box can be used only when the selected mullion has its own
                    // DIFFER data.
                    chk_is_ssg3.Enabled = ((mullion_item != null));
                    ssg_flag = true;
                    args = new object[] { "MULLION", "DIFFER", selected_mullion, "SSG" };
                    // It is checked when the DIFFER entry has no SSG value, as lobjGet then
                    // returns false.
                    chk_is_ssg3.Checked = !front_dfp.lobjGet(args, ref ssg_flag);
                }
                else
                {
                    chk_is_ssg3.Enabled = false;
                    chk_is_ssg3.Checked = false;
                }
            }
            //
            // Update default mullion values
            //
            args = new object[] { "*FRONT*", "MULLION", "TYPE" };
            // Writing back the fallback type and the default selection keeps the configuration
            // consistent with what the dialog shows.
            DalreLor.Main.cfgSet(args, mullion_type);
            //
            // Register selected mullions
            //
            args = new object[] { "*FRONT*", "MULLION", "ACT" };
            DalreLor.Main.cfgSet(args, selected_mullions);
            //
            //  Is reveal equal
            //
            this.chk_mullion_equal.Checked = (equal_flag);
            // The equal check box stays editable while equal spacing is on, even when something is
            // locked, so it can still be turned off.
            this.chk_mullion_equal.Enabled = (((equal_flag) || (!mullion_locked)));
            //
            // Update data to form
            //
            int type_pos = -1;
            cb_mullion_type.Items.Clear();
            mullion_types = new object[] { };
            if (mullion_types_item != null)
            {
                mullion_types_item.getKeyList(ref mullion_types);
            }
            for (int i = 0; i < mullion_types.Length; i++)
            {
                // Only string keys are listed. The key is the type id used for matching, and the
                // displayed text is the value stored under that key.
                if (mullion_types[i].GetType() == typeof(string))
                {
                    string temp_name = "";
                    mullion_types_item.get(mullion_types[i], ref temp_name);
                    cb_mullion_type.Items.Insert(i, temp_name);
                    if (mullion_type == mullion_types[i].ToString())
                    {
                        type_pos = i;
                    }
                }
            }
            //
            // Set selected index for mullion
            //
            if (type_pos != -1)
            {
                // The index is only set when the type was found, so the previous selection is not
                // reset to -1. The distance defaults are loaded right after this step.
                this.cb_mullion_type.SelectedIndex = type_pos;
            }
            //
            ath_front_mullion_dist_defaults();
            //
            // Update width
            //
            double mullion_width = 0;
            args = new object[] { "MULLION", mullion_type, "WIDTH" };
            // Each dimension box is updated only when the type has that value, so a missing value
            // leaves the box's previous contents.
            if (front_dfp.lobjGet(args, ref mullion_width))
            {
                this.tb_mullion_width.setVal(mullion_width);
            }
            // Only the width box is disabled by a lock; depth, gap and stock stay editable.
            this.tb_mullion_width.Enabled = ((!mullion_locked));
            //
            // Update depth
            //
            double mullion_depth = 0;
            args = new object[] { "MULLION", mullion_type, "DEPTH" };
            if (front_dfp.lobjGet(args, ref mullion_depth))
            {
                this.tb_mullion_depth.setVal(mullion_depth);
            }
            //
            // Update gap
            //
            double mullion_gap = 0;

            args = new object[] { "MULLION", mullion_type, "GAP" };
            if (front_dfp.lobjGet(args, ref mullion_gap))
            {
                this.tb_mullion_gap.setVal(mullion_gap);
            }
            //
            // Update stock
            //
            double mullion_stock = 0;
            args = new object[] { "MULLION", mullion_type, "STOCK" };
            if (front_dfp.lobjGet(args, ref mullion_stock))
            {
                this.tb_mullion_stock.setVal(mullion_stock);
            }
            //
            // Close data file
            //
            DtaFilePointer.close(ref front_dfp);
            //
            m_defaults_is_running = false;
            //
            return;
        }
    }
}
