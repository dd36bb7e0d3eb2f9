/*
 * Fills the transom part of the front dialog with defaults read from the FRONT model object and
 * the *FRONT* configuration entries. The method opens a read-write model pointer and picks a
 * transom type and the active levels, then writes both back to the configuration. From the same
 * pointer it sets the SSG checkboxes, the equal-transom checkbox, the type drop-down and the
 * width, depth, gap and stock boxes. m_defaults_is_running stays true for the whole run, including
 * the nested distance-defaults call, and is cleared only after the pointer is closed.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        // ================================================================
        // Transoms
        // ================================================================
        // ----------------------------------------------------------------
        // Initialize defaults for transoms
        // ----------------------------------------------------------------
        // Items:
        //  *FRONT*"]["TRANSOM"]["TYPE" - name of transom set to use
        // ----------------------------------------------------------------
        private void ath_front_transom_defaults()
        {
            // Raised first and lowered only on the last line, so it covers every control change
            // made below, including those made by the nested distance-defaults call.
            m_defaults_is_running = true;

            object[] ikey;

            Ename e = new Ename();
            DtaFilePointer cid = new DtaFilePointer();

            // When editObj returns false, cid keeps the unopened pointer created above rather than
            // null, so the later lobjGet and get calls still have an object to run on.
            if (Main.editObj(ref e, "FRONT"))
                cid = DtaFilePointer.open(DtaType.model, DtaFilePointer.kReadWrite,
                    e, null);

            string construction = "";
            cid.lobjGet("CONS", ref construction);

            ikey = new object[] { "TRANSOM", "EQUAL" };
            int equal_transoms = 0;
            var is_equal = false;
            // Equal spacing counts only when the EQUAL entry can be read and holds exactly 1; a
            // missing entry or any other number leaves is_equal false.
            if (cid.lobjGet(ikey, ref equal_transoms) && equal_transoms == 1)
            {
                is_equal = true;
            }

            // ---- get "TRANSOM" types

            DataItem ilist = null;
            // The key list of this item supplies the allowed type names, and its values supply the
            // drop-down texts.
            ilist = cpl_front_transom_types(cid);

            string transom_type = "";                        // default TYPE
            ikey = new object[] { "*FRONT*", "TRANSOM", "TYPE" };
            Main.cfgGet(ikey, ref transom_type);

            object[] types = { };
            if (ilist != null)
                ilist.getKeyList(ref types);
            // A configured type that is not among the available keys falls back to the first key,
            // e.g. configured "B" with keys {"A","C"} gives "A"; with no keys at all the
            // configured name is kept unchanged.
            if ((types.Length > 0) && (Array.IndexOf(types, transom_type) == -1))
                transom_type = types[0].ToString();

            // ---- get transom DISTances

            DataItem idst = new DataItem();
            DataKey k = new DataKey();

            k.set(new object[] { "TRANSOM", "INT", "DIST" });
            if (!(cid == null))
                cid.get(k);

            // ---- get transom ANGLES

            DataItem iang;
            k = new DataKey();
            k.set(new object[] { "TRANSOM", "INT", "ANGLE" });

            iang = new DataItem();
            if (!(cid == null))
                cid.get(k);

            // ---- get active transoms array

            int[] act_arr = { };
            ikey = new object[] { "*FRONT*", "TRANSOM", "ACT" };

            double[] asa_arr = { };

            // The configuration holds the active levels as doubles, so each one is converted to an
            // int, e.g. {0.0, 2.0} becomes {0, 2}.
            if (Main.cfgGet(ikey, ref asa_arr))
                for (var ii = 0; ii < asa_arr.Length; ii++)
                    act_arr = CplArray.Append<int>(act_arr, Convert.ToInt32(asa_arr[ii]));

            // With nothing configured, level 0 (the sill-most level) becomes the only active
            // level.
            if ((act_arr.Length == 0))
                act_arr = new int[] { 0 };

            // ---- get the glazing mode

            string mode = "";
            ikey = new object[] { "*FRONT*", "TRANSOM", "MODE" };
            Main.cfgGet(ikey, ref mode);

            // ---- find locked transoms
            // ---- Ignore DLO, since transom is completely locked already

            int[] axis_locked = { };
            axis_locked = cpl_front_axis_locked(cid, "TRANSOM");
            int[] dist_locked = { };
            dist_locked = cpl_front_dist_locked(cid, "TRANSOM");
            int[] dlo_locked = { };
            dlo_locked = cpl_front_dlo_locked(cid, "TRANSOM");
            var is_locked = false;
            // A single entry in any of the axis, distance or DLO lock lists marks the whole
            // transom set as locked.
            if ((axis_locked.Length > 0) || (dist_locked.Length > 0) || (dlo_locked.Length > 0))
                is_locked = true;

            // ---- Store selected TYPE

            ikey = new object[] { "*FRONT*", "TRANSOM", "TYPE" };
            // The possibly corrected type and the active levels are written back so the
            // configuration matches what the dialog shows.
            Main.cfgSet(ikey, transom_type);

            // ---- And the active levels

            ikey = new object[] { "*FRONT*", "TRANSOM", "ACT" };
            Main.cfgSet(ikey, act_arr);

            // ------------------------------------------
            // Cover
            // ------------------------------------------
            string glass_type = "";
            cid.lobjGet(new object[] { "GLAZING", "TYPE" }, ref glass_type);
            // Cover glazing turns both SSG checkboxes off and disables them; every other glazing
            // type takes the SSG branch below.
            if (glass_type == "COVER")
            {
                chk_is_ssg2.Enabled = false;              // Disable SSG checkbox
                chk_is_ssg2.Checked = false;

                chk_is_ssg4.Enabled = false;              // Disable SSG checkbox
                chk_is_ssg4.Checked = false;
            }
            // ------------------------------------------
            // SSG Glazing
            // ------------------------------------------
            else
            {
                chk_is_ssg2.Enabled = true;
                // Checked when the selected type has no SSG entry, that is when get returns null.
                chk_is_ssg2.Checked = cid.get(new DataKey(new object[] { "TRANSOM", transom_type, "SSG" })) == null;

                // ---- default to all levels

                if ((act_arr.Length == 0))
                    act_arr = new int[1];

                // ---- transom level

                var jj = act_arr[0];

                // ---- start of Different levels
                var nn = 0;
                // nn is the number of intermediate transoms plus one, e.g. NBR = 2 gives nn = 3;
                // level 0 is then the sill, level 3 the head, and levels 1 and 2 are intermediate.
                cid.lobjGet(new object[] {"TRANSOM", "INT", "NBR"}, ref nn);
                nn++;

                // ---- keypath

                var found_ssg = false;
                var is_ssg = true;

                // Equal transoms always use the HEAD entry; otherwise the first active level picks
                // SILL, HEAD or INT. In every branch found_ssg becomes true only when that entry
                // cannot be read.
                if (is_equal)
                {
                    is_ssg = true;
                    if (!cid.lobjGet(new object[] { "TRANSOM", "HEAD", "SSG" }, ref is_ssg))
                        found_ssg = true;
                }
                // ---- Level is SillMost, check sill for ssg
                else if (jj == 0)
                {
                    // is_ssg is reset before each read so that a failed lobjGet leaves a known
                    // value.
                    is_ssg = true;
                    if (!cid.lobjGet(new object[] { "TRANSOM", "SILL", "SSG" }, ref is_ssg))
                        found_ssg = true;
                }
                // ---- Level is HeadMost, check head for ssg
                else if (jj == nn)
                {
                    // Matches only when the first active level equals NBR + 1.
                    is_ssg = true;
                    if (!cid.lobjGet(new object[] { "TRANSOM", "HEAD", "SSG" }, ref is_ssg))
                        found_ssg = true;
                }
                // ---- Level is Intermediate, check INT for ssg
                else
                {
                    is_ssg = true;
                    // Any level strictly between 0 and nn lands here.
                    if (!cid.lobjGet(new object[] { "TRANSOM", "INT", "SSG" }, ref is_ssg))
                        found_ssg = true;
                }
                // ---- SSG defaults
                if (found_ssg)
                {
                    DataItem idk = null;

                    k = new DataKey();
                    // Looks up the per-level DIFFER item for the first active level, e.g.
                    // {"TRANSOM","DIFFER",2} for level 2.
                    k.set(new object[] { "TRANSOM", "DIFFER", jj });

                    if (!(cid == null))
                        idk = cid.get(k);

                    // The level SSG checkbox can be changed only when a DIFFER item exists for
                    // that level.
                    chk_is_ssg4.Enabled = idk != null;

                    is_ssg = true;

                    // ---- LOBJECT WITH PASS BY REF USED HERE!
                    ikey = new object[] { "TRANSOM", "DIFFER", jj, "SSG" };
                    // Checked when the level's DIFFER SSG value cannot be read; a value that is
                    // present leaves it unchecked, whatever is_ssg reads.
                    chk_is_ssg4.Checked = !cid.lobjGet(ikey, ref is_ssg);
                }
                // ---- No SSG defaults
                else
                {
                    chk_is_ssg4.Enabled = false;        // Disable SSG checkbox
                    chk_is_ssg4.Checked = false;
                }
            }

            // ------------------------------------------
            // DIALOG VALUE ASSIGNMENT (KO)
            // ------------------------------------------
            // ---- Equal transom, no lock or nonLocked transom

            chk_transom_equal.Checked = is_equal;
            // The equal checkbox stays usable when transoms are equal, even if some are locked; it
            // is disabled only when they are unequal and at least one lock exists.
            chk_transom_equal.Enabled = is_equal | !is_locked;

            // ---- get all the options and add to drop down

            var ityp_i = -1;

            // The list is rebuilt from the key list again; only string keys get an entry, and the
            // position of the matching type becomes the selection.
            cb_transom_type.Items.Clear();
            types = new object[] { };
            if (ilist != null)
                ilist.getKeyList(ref types);

            for (var ii = 0; ii < types.Length; ii++)
            {
                if (!(types[ii].GetType() != typeof(string)))
                {
                    var opt_line = "";
                    ilist.get(types[ii], ref opt_line);
                    cb_transom_type.Items.Insert(ii, opt_line);
                    // ityp_i stays -1 when no key matches, and the current selection is then left
                    // unchanged.
                    if (transom_type == types[ii].ToString())
                        ityp_i = ii;
                }
            }

            // ---- select the current type

            if (ityp_i != -1)
                cb_transom_type.SelectedIndex = ityp_i;

            // ---- get values

            double val = 0;
            ikey = new object[] { "TRANSOM", transom_type, "WIDTH" };
            // Each box is set only when its entry can be read, so a missing entry leaves the box's
            // previous value in place.
            if (cid.lobjGet(ikey, ref val))
                tb_transom_width.setVal(val);

            // ---- Disable transom width for locked transoms
            tb_transom_width.Enabled = is_locked ? false : true;

            // val is reset so that a failed read cannot carry over the previous field's value.
            val = 0;
            ikey = new object[] { "TRANSOM", transom_type, "DEPTH" };
            if (cid.lobjGet(ikey, ref val))
                tb_transom_depth.setVal(val);

            val = 0;
            ikey = new object[] { "TRANSOM", transom_type, "GAP" };
            if (cid.lobjGet(ikey, ref val))
                tb_transom_gap.setVal(val);

            val = 0;
            ikey = new object[] { "TRANSOM", transom_type, "STOCK" };
            if (cid.lobjGet(ikey, ref val))
                tb_transom_stock.setVal(val);

            // Runs while the pointer is still open and the running flag is still set.
            ath_front_transom_dist_defaults();

            // Closed only after every read from cid above and the distance defaults.
            DtaFilePointer.close(ref cid);

            // Cleared last, after the pointer is closed.
            m_defaults_is_running = false;
        }
    }
}
