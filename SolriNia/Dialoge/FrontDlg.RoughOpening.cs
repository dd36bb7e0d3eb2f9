/*
 * Fills the front dialog's controls from stored data and applies edits to the rough opening.
 * ath_front_main_defaults0 sets the build caption, the gap, splice and receptor check states, and
 * the initially shown popup. ath_front_main_rough_defaults fills the width, height, left, right,
 * ortho and arch inputs and redraws the preview. ath_front_main_rough_action handles each control
 * key: it checks a new value with cpl_front_chk_input, writes it to the FRONT object, reruns the
 * dependent mullion and transom recalculations, then calls both refresh methods. The two refresh
 * methods set m_defaults_is_running while they run, and the action handler returns at once while
 * that flag is set.
 */
using DalreLor;
using System;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Dialoge;
using SolriNia.Controls;


namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        /// <summary>
        /// Reads the FRONT object and configuration to set the header controls. It never writes
        /// data. The flag stays set from the start to the end of the method, so any
        /// ath_front_main_rough_action call made while the controls change is ignored. It is also
        /// called after edits, because an edit can change which check boxes apply.
        /// </summary>
        void ath_front_main_defaults0()
        {
            // Cleared again just before the return below. A path that left the method early would
            // leave the action handler blocked.
            m_defaults_is_running = true;

            object[] oa;

            // BUILD TEXT
            Ename tmp_build_Ename1 = new Ename();
            DtaFilePointer mtp_build_fp = new DtaFilePointer();
            // Builds the caption only when the configuration names a build entry. The caption is
            // cleared first, so a missing entry leaves it blank and hides panel1 below.
            bool okb = Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref tmp_build_Ename1);
            build_txt.Text = "";
            if (okb)
            {
                DtaFilePointer f_ssn = DtaFilePointer.open(DtaType.SSN, DtaFilePointer.kReadWrite, tmp_build_Ename1);

                DataItem edit1 = f_ssn.get();
                // The caption is assembled only if objBuildGen reports success for the loaded
                // item.
                if (Main.objBuildGen(ref edit1))
                {
                    int build_nbr = 0;
                    // Each field that reads successfully adds its text plus a trailing space. A
                    // field that fails to read adds nothing, so missing parts drop out without
                    // leaving double spaces.
                    string build_txt_1 = edit1.get("NBR", ref build_nbr) ? build_nbr.ToString() + " " : "";
                    string build_txt_2 = "";
                    bool okx = edit1.get("CPOS", ref build_txt_2);
                    build_txt_2 = okx ? build_txt_2 + " " : "";
                    string build_txt_3 = "";
                    build_txt_3 = edit1.get("CCOM", ref build_txt_3) ? build_txt_3 + " " : "";
                    string build_txt_4 = "";
                    build_txt_4 = edit1.get("COFFER", ref build_txt_4) ? build_txt_4 + " " : "";
                    string build_txt_5 = "";
                    build_txt_5 = edit1.get("CPART", ref build_txt_5) ? build_txt_5 + " " : "";
                    // The caption needs CPOS. Example: NBR 3, CPOS "A" and CCOM "B" give "3 x A B
                    // ". If CPOS fails to read, the caption stays empty even when the other fields
                    // were read.
                    if (okx)
                    {
                        build_txt.Text = build_txt_1 + "x " + build_txt_2 + build_txt_3 + build_txt_4 + build_txt_5;
                    }
                }
                // The SSN pointer is opened and closed inside this block, so it is released before
                // the FRONT object is opened below.
                DtaFilePointer.close(ref f_ssn);
            }
            // The trim means a caption made only of spaces still hides the panel.
            panel1.Visible = build_txt.Text.Trim().Length > 0;

            // ROUGH OPENING
            Ename tmp_gap_e = new Ename();
            DtaFilePointer tmp_gap_fp = new DtaFilePointer();
            // If editObj fails, the pointer keeps the value it was constructed with and all the
            // reads below use it unchanged.
            if (Main.editObj(ref tmp_gap_e, "FRONT"))
            {
                tmp_gap_fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, tmp_gap_e);
            }
            // Zero is the starting value if HEAD is absent, so a missing HEAD does not report a
            // rough gap below.
            double dis_height = 0.0;
            oa = new object[] { "GAP", "HEAD" };
            tmp_gap_fp.lobjGet(oa, ref dis_height);
            double dis_sill = 0.0;
            oa = new object[] { "GAP", "SILL" };
            tmp_gap_fp.lobjGet(oa, ref dis_sill);
            double dis_left = 0.0;
            oa = new object[] { "GAP", "LEFT" };
            tmp_gap_fp.lobjGet(oa, ref dis_left);
            double dis_right = 0.0;
            oa = new object[] { "GAP", "RIGHT" };
            tmp_gap_fp.lobjGet(oa, ref dis_right);

            // ROUGH OPENING GAP
            bool is_rough_gap = false;
            // Any non-zero gap side is enough. For example, HEAD 0, SILL 0, LEFT 5 and RIGHT 0
            // mark the opening as gapped.
            if (dis_height != 0 || dis_sill != 0 || dis_left != 0 || dis_right != 0)
            {
                is_rough_gap = true;
            }

            // ROUGH SPLICE
            DataKey rough_key_2 = new DataKey();
            rough_key_2.set(new Object[] { "ROUGH", "SPLICE" });
            object[] rough_objary_2 = Main.lobjDir(tmp_gap_fp, rough_key_2);
            // A splice exists when the ROUGH SPLICE directory lookup returns at least one entry. A
            // null result counts as none.
            bool is_splice_rough = (rough_objary_2 != null) && (0 < rough_objary_2.Length) ? true : false;

            // TRANSOM SNAP
            int[] axis_list_1 = new int[0];
            axis_list_1 = cpl_front_axis_locked(tmp_gap_fp, "TRANSOM");
            int[] dist_list_1 = new int[0];
            dist_list_1 = cpl_front_dist_locked(tmp_gap_fp, "TRANSOM");
            int[] dlo_list_1 = new int[0];
            dlo_list_1 = cpl_front_dlo_locked(tmp_gap_fp, "TRANSOM");
            // A transom counts as snapped when any of the axis, distance or dlo lock lists is
            // non-empty. The mullion test below works the same way.
            bool is_transom_snap = (axis_list_1.Length > 0) || (dist_list_1.Length > 0) || (dlo_list_1.Length > 0) ? true : false;

            // MULLION SNAP
            int[] axis_list_2 = new int[0];
            axis_list_2 = cpl_front_axis_locked(tmp_gap_fp, "MULLION");
            int[] dist_list_2 = new int[0];
            dist_list_2 = cpl_front_dist_locked(tmp_gap_fp, "MULLION");
            int[] dlo_list_2 = new int[0];
            dlo_list_2 = cpl_front_dlo_locked(tmp_gap_fp, "MULLION");
            bool is_mullion_snap = (axis_list_2.Length > 0) || (dist_list_2.Length > 0) || (dlo_list_2.Length > 0) ? true : false;





            int head_nbr = 0;
            oa = new object[] { "RECEPTOR", "HEAD", "NBR" };
            tmp_gap_fp.lobjGet(oa, ref head_nbr);
            int sill_nbr = 0;
            oa = new object[] { "RECEPTOR", "SILL", "NBR" };
            tmp_gap_fp.lobjGet(oa, ref sill_nbr);
            int left_nbr = 0;
            oa = new object[] { "RECEPTOR", "LEFT", "NBR" };
            tmp_gap_fp.lobjGet(oa, ref left_nbr);
            int right_nbr = 0;
            oa = new object[] { "RECEPTOR", "RIGHT", "NBR" };
            tmp_gap_fp.lobjGet(oa, ref right_nbr);

            // RECEPTOR
            bool is_rough_receptor = false;
            // Receptor counts of 0, 0, 1 and 0 add up to 1, which is above zero, so the receptor
            // box is checked. All counts at zero leave it unchecked.
            if (0 < head_nbr + sill_nbr + left_nbr + right_nbr)
            {
                is_rough_receptor = true;
            }


            // ROUGH OPENING GAP
            athModalPopup_Check1.InternalCheckBox.Checked = is_rough_gap;
            // While a transom or mullion is snapped, the gap check box still shows its stored
            // state, but it cannot be changed here.
            if (is_transom_snap || is_mullion_snap)
            {
                athModalPopup_Check1.InternalCheckBox.Enabled = false;
            }
            else
            {
                athModalPopup_Check1.InternalCheckBox.Enabled = true;
            }

            // ROUGH OPENING SPLICE
            athModalPopup_Check2.InternalCheckBox.Checked = is_splice_rough;

            // ROUGH OPENING RECEPTOR
            athModalPopup_Check8.InternalCheckBox.Checked = is_rough_receptor;


            string tmp_default = "";
            Main.cfgGet(new object[] { "*FRONT*", "MAIN_MODE" }, ref tmp_default);
            // The configured MAIN_MODE chooses which popup opens first. An empty or unknown mode
            // closes all popups.
            switch (tmp_default)
            {
                case "ROUGH":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup2);
                    break;
                case "DIV":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup1);
                    break;
                case "GAP":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1);
                    break;
                case "RECEPTOR":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check8);
                    break;
                case "SPLICE":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2);
                    break;
                default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }

            // Closes the FRONT pointer after every read and after the preview-independent control
            // updates.
            DtaFilePointer.close(ref tmp_gap_fp);
            m_defaults_is_running = false;
            return;
        }

        // ROUGH ACTION
        void ath_front_main_rough_action(string key)
        {
            // RUNNING
            if (m_defaults_is_running)
            {
                return;
            }

            object[] oa;

            // GAP
            Ename tmp_gap_e = new Ename();
            DtaFilePointer tmp_gap_fp = new DtaFilePointer();
            if (Main.editObj(ref tmp_gap_e, "FRONT"))
            {
                tmp_gap_fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, tmp_gap_e);
            }

            // Double.MaxValue is the starting value for HEIGHT, WIDTH, ARCH and the sides. For
            // ARCH, a value still at MaxValue later marks the field as not stored.
            double tmp_height = double.MaxValue;
            oa = new object[] { "ROUGH", "HEIGHT" };
            tmp_gap_fp.lobjGet(oa, ref tmp_height);

            double tmp_width = double.MaxValue;
            oa = new object[] { "ROUGH", "WIDTH" };
            tmp_gap_fp.lobjGet(oa, ref tmp_width);

            double tmp_left = double.MaxValue;
            oa = new object[] { "ROUGH", "LEFT" };
            // A missing LEFT is treated as the full height, and a larger value is clamped to the
            // height. Example: height 2000 with no LEFT gives left 2000, which the code reads as
            // "no left side set". RIGHT below follows the same rule.
            if (!tmp_gap_fp.lobjGet(oa, ref tmp_left))
            {
                tmp_left = tmp_height;
            }
            if (tmp_left > tmp_height)
            {
                tmp_left = tmp_height;
            }

            double tmp_right = double.MaxValue;
            oa = new object[] { "ROUGH", "RIGHT" };
            if (!tmp_gap_fp.lobjGet(oa, ref tmp_right))
            {
                tmp_right = tmp_height;
            }
            if (tmp_right > tmp_height)
            {
                tmp_right = tmp_height;
            }

            double tmp_arch = double.MaxValue;
            oa = new object[] { "ROUGH", "ARCH" };
            tmp_gap_fp.lobjGet(oa, ref tmp_arch);

            bool is_ortho = false;
            int tmp_ortho = 0;
            oa = new object[] { "ROUGH", "ORTHO" };
            // Ortho counts only when ORTHO is stored and equals 1. Any other stored value counts
            // as off.
            if (tmp_gap_fp.lobjGet(oa, ref tmp_ortho) && (tmp_ortho == 1))
            {
                is_ortho = true;
            }

            
            // LEFT OR RIGHT
            bool is_ln_rt = false;
            bool is_lf_only = false;
            bool is_rt_only = false;
            // Exactly one side below the height makes is_ln_rt true. Example: height 2000, left
            // 2000 and right 1500 set is_rt_only. When both sides are 2000, or both are below the
            // height, neither flag is set.
            if (tmp_left == tmp_height && tmp_right != tmp_height)
            {
                is_rt_only = true;
            }
            if (tmp_right == tmp_height && tmp_left != tmp_height)
            {
                is_lf_only = true;
            }
            if (is_lf_only || is_rt_only)
            {
                is_ln_rt = true;
            }

            // OPENING EQUAL
            bool is_left_right_equal = false;
            // This also holds when neither side is stored, because both then equal the height.
            // Unlike the refresh method, this test does not include the single-side case.
            if (tmp_right == tmp_left)
            {
                is_left_right_equal = true;
            }

            // POPUP
            if (key == "width_pick")
            {
                // The pick keys do no picking in this method. Each one sets its own m_ret code
                // (101, 102, 107, 108 or 109) and closes the dialog.
                m_ret = 101;
                this.Close();
            }
            else if (key == "rough_width")
            {
                double val_width = tmp_width;
                // The read starts from the stored width. The 4th and 5th ref arguments of
                // cpl_front_chk_input carry the transom and mullion lock flags, as the left and
                // right branches show. For width, only the transom flag is kept.
                tb_rough_width.getVal(ref val_width);

                oa = new object[] { "ROUGH", "WIDTH" };
                bool is_transom_lock = false;
                bool okb = false;
                bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_width, ref is_transom_lock, ref okb);
                // A rejected value is replaced by the stored width, and the box is rewritten so it
                // shows the value still in force.
                if (!is_continue1)
                {
                    val_width = tmp_width;
                }

                tb_rough_width.setVal(val_width);
                // Nothing is stored or recalculated unless the width actually changed. Mullions
                // are always respaced using their stored internal count, and transoms only when
                // they are locked.
                if (val_width != tmp_width)
                {
                    tmp_gap_fp.lobjSet(oa, val_width);
                    // UPDATE MULLION 
                    int int_nbr = 0;
                    oa = new object[] { "MULLION", "INT", "NBR" };
                    tmp_gap_fp.lobjGet(oa, ref int_nbr);
                    cpl_front_recalc_mullion(tmp_gap_fp, int_nbr);

                    // UPDATE TRANSOM IF LOCKED
                    if (is_transom_lock)
                    {
                        cpl_front_recalc_transom(tmp_gap_fp);
                    }

                    // REFRESH
                    ath_front_main_rough_defaults();
                    displayImage1.zoomExtents();
                }
            }
            else if (key == "heigth_pick")
            {
                m_ret = 102;
                this.Close();
            }
            else if (key == "rough_height")
            {
                double val_height = tmp_height;
                tb_rough_height.getVal(ref val_height);
                oa = new object[] { "ROUGH", "HEIGHT" };
                bool is_mullion_lock = false;
                bool okb = false;
                // This mirrors the width branch with the roles swapped. Transoms are respaced
                // using their internal count, and mullions only if locked. The 4th ref argument
                // (okb) is not used afterwards.
                bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_height, ref okb, ref is_mullion_lock);
                if (!is_continue1)
                {
                    val_height = tmp_height;
                }

                tb_rough_height.setVal(val_height);
                if (val_height != tmp_height)
                {
                    tmp_gap_fp.lobjSet(oa, val_height);
                    // UPDATE TRANSOM 
                    int int_nbr = 0;
                    oa = new object[] { "TRANSOM", "INT", "NBR" };
                    tmp_gap_fp.lobjGet(oa, ref int_nbr);
                    cpl_front_recalc_transom(tmp_gap_fp, int_nbr);

                    // UPDATE MULLION IF LOCKED
                    if (is_mullion_lock)
                    {
                        cpl_front_recalc_mullion(tmp_gap_fp);
                    }

                    // REFRESH
                    ath_front_main_rough_defaults();
                    displayImage1.zoomExtents();
                }
            }
            else if (key == "is_left")
            {
                // Checking the box only seeds the textbox with the height and enables it. Nothing
                // is stored until rough_left runs.
                if (chk_is_left.Checked)
                {
                    tb_rough_left.setVal(tmp_height);
                    tb_rough_left.Enabled = true;
                    btn_left_pick.Enabled = true;
                    tb_rough_left.Focus();
                }
                else
                {
                    oa = new object[] { "ROUGH", "LEFT" };
                    // The key-only lobjSet removes LEFT, so it reads back as the full height. Both
                    // refreshes follow because the arch and ortho options depend on the sides.
                    tmp_gap_fp.lobjSet(oa);
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "left_pick")
            {
                m_ret = 107;
                this.Close();
            }
            else if (key == "rough_left")
            {
                double val_left = tmp_left;
                tb_rough_left.getVal(ref val_left);
                // The value is clamped to the height before validation. Example: height 2000 and
                // input 2500 give 2000, which the refresh then shows as "left not set".
                if (val_left > tmp_height)
                {
                    val_left = tmp_height;
                }
                oa = new object[] { "ROUGH", "LEFT" };
                bool is_transom_lock = false;
                bool is_mullion_lock = false;
                // Both lock flags matter here, because changing a side can move locked transoms
                // and mullions. The right-side branch below is the same apart from the key.
                bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_left, ref is_transom_lock, ref is_mullion_lock);
                if (!is_continue1)
                {
                    val_left = tmp_left;
                }

                tb_rough_left.setVal(val_left);
                if (val_left != tmp_left)
                {
                    tmp_gap_fp.lobjSet(oa, val_left);

                    // UPDATE TRANSOM IF LOCKED
                    if (is_transom_lock)
                    {
                        cpl_front_recalc_transom(tmp_gap_fp);
                    }
                    // UPDATE MULLION IF LOCKED
                    if (is_mullion_lock)
                    {
                        cpl_front_recalc_mullion(tmp_gap_fp);
                    }

                    // REFRESH
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "is_right")
            {
                if (chk_is_right.Checked)
                {
                    // As with is_left, checking only seeds the box with the height. Unchecking
                    // removes RIGHT.
                    tb_rough_right.setVal(tmp_height);
                    tb_rough_right.Enabled = true;
                    btn_right_pick.Enabled = true;
                    tb_rough_right.Focus();
                }
                else
                {
                    oa = new object[] { "ROUGH", "RIGHT" };
                    tmp_gap_fp.lobjSet(oa);
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "right_pick")
            {
                m_ret = 108;
                this.Close();
            }
            else if (key == "rough_right")
            {
                double val_right = tmp_right;
                tb_rough_right.getVal(ref val_right);
                if (val_right > tmp_height)
                {
                    val_right = tmp_height;
                }

                oa = new object[] { "ROUGH", "RIGHT" };
                bool is_transom_lock = false;
                bool is_mullion_lock = false;
                bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_right, ref is_transom_lock, ref is_mullion_lock);
                if (!is_continue1)
                {
                    val_right = tmp_right;
                }

                tb_rough_right.setVal(val_right);
                if (val_right != tmp_right)
                {
                    tmp_gap_fp.lobjSet(oa, val_right);
                    // UPDATE TRANSOM IF LOCKED
                    if (is_transom_lock)
                    {
                        cpl_front_recalc_transom(tmp_gap_fp);
                    }
                    // UPDATE MULLION IF LOCKED
                    if (is_mullion_lock)
                    {
                        cpl_front_recalc_mullion(tmp_gap_fp);
                    }
                    // REFRESH
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "is_ortho")
            {
                if (chk_is_ortho.Checked)
                {
                    oa = new object[] { "ROUGH", "ORTHO" };
                    bool is_transom_lock = false;
                    bool is_mullion_lock = false;
                    // Ortho is validated as the value 1 before it is stored. If it is rejected,
                    // the box is simply unchecked and the data stays unchanged.
                    bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, 1, ref is_transom_lock, ref is_mullion_lock);
                    if (!is_continue1)
                    {
                        chk_is_ortho.Checked = false;
                    }
                    else
                    {
                        tmp_gap_fp.lobjSet(oa, 1);
                        // ARCH is cleared when ortho is turned on. The refresh then shows the arch
                        // that cpl_front_calc_arch computes instead of a stored one.
                        oa = new object[] { "ROUGH", "ARCH" };
                        tmp_gap_fp.lobjSet(oa);
                        // UPDATE TRANSOM IF LOCKED
                        if (is_transom_lock)
                        {
                            cpl_front_recalc_transom(tmp_gap_fp);
                        }
                        // UPDATE MULLION IF LOCKED
                        if (is_mullion_lock)
                        {
                            cpl_front_recalc_mullion(tmp_gap_fp);
                        }
                        ath_front_main_defaults0();
                        ath_front_main_rough_defaults();
                    }
                }
                else
                {
                    oa = new object[] { "ROUGH", "ORTHO" };
                    // Turning ortho off removes both ORTHO and ARCH.
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "ARCH" };
                    tmp_gap_fp.lobjSet(oa);
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "is_arch")
            {
                // Checking the box only seeds the arch textbox. With ortho or a single side, the
                // seed is the computed arch; with equal sides it is 0. ARCH itself is written only
                // when rough_arch runs.
                if (chk_is_arch.Checked)
                {
                    if (is_ortho)
                    {
                        double val_arch = cpl_front_calc_arch(tmp_gap_fp, true);
                        tb_rough_arch.setVal(val_arch);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        // Modified is set so the seeded value counts as an edit even though the
                        // user has not typed anything.
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                    else if (is_ln_rt)
                    {
                        double val_arch = cpl_front_calc_arch(tmp_gap_fp, true);
                        tb_rough_arch.setVal(val_arch);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                    else if (is_left_right_equal)
                    {
                        tb_rough_arch.setVal(0.0);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                }
                else if (is_ln_rt)
                {
                    // Unchecking with a single side switches the opening to ortho. ROUGH is saved
                    // first so it can be put back whole if cpl_front_chk_input rejects the change.
                    // ARCH is removed before validation, so the check sees the opening without it.
                    DataItem tmp_ext_obj = tmp_gap_fp.get(new DataKey("ROUGH"));
                    oa = new object[] { "ROUGH", "ARCH" };
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "ORTHO" };
                    bool is_transom_lock = false;
                    bool is_mullion_lock = false;
                    bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, 1, ref is_transom_lock, ref is_mullion_lock);
                    if (!is_continue1)
                    {
                        tmp_gap_fp.set(new DataKey("ROUGH"), tmp_ext_obj);
                    }
                    else
                    {
                        tmp_gap_fp.lobjSet(oa, 1);
                        if (is_mullion_lock)
                        {
                            cpl_front_recalc_mullion(tmp_gap_fp);
                        }
                        if (is_transom_lock)
                        {
                            cpl_front_recalc_transom(tmp_gap_fp);
                        }
                    }

                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
                else if (is_left_right_equal)
                {
                    // Unchecking with equal sides removes ORTHO, ARCH, LEFT and RIGHT, which
                    // leaves a plain rectangle at full height.
                    oa = new object[] { "ROUGH", "ORTHO" };
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "ARCH" };
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "LEFT" };
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "RIGHT" };
                    tmp_gap_fp.lobjSet(oa);
                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
            }
            else if (key == "arch_pick")
            {
                m_ret = 109;
                this.Close();
            }
            else if (key == "rough_arch")
            {
                // With no stored ARCH, a default is derived. A single side uses the computed arch;
                // otherwise the default is height minus left. Example: 2000 - 1600 gives 400.
                if (tmp_arch == double.MaxValue)
                {
                    if (is_ln_rt)
                    {
                        tmp_arch = cpl_front_calc_arch(tmp_gap_fp, true);
                    }
                    else
                    {
                        tmp_arch = tmp_height - tmp_left;
                    }
                }
                // The upper limit depends on the shape. A single side uses the computed arch.
                // Equal sides use half the width, capped at the height: width 1200 and height 2000
                // give 600, while width 5000 gives 2500, capped to 2000. When neither case
                // applies, the limit stays 0, any input is clamped to 0, and neither branch below
                // stores it.
                double tmp_limit = 0.0;
                if (is_ln_rt)
                {
                    tmp_limit = cpl_front_calc_arch(tmp_gap_fp, true);
                }
                else if (is_left_right_equal)
                {
                    tmp_limit = 0.5 * tmp_width;
                    if (tmp_limit > tmp_height)
                    {
                        tmp_limit = tmp_height;
                    }
                }
                double val_arch = tmp_arch;
                tb_rough_arch.getVal(ref val_arch);
                if (val_arch > tmp_limit)
                {
                    val_arch = tmp_limit;
                }

                tb_rough_arch.setVal(val_arch);

                // PROCESS
                DataItem tmp_ext_obj = tmp_gap_fp.get(new DataKey("ROUGH"));

                if (is_ln_rt)
                {
                    double tmp_tmp_arch = double.MaxValue;
                    oa = new object[] { "ROUGH", "ARCH" };
                    tmp_gap_fp.lobjGet(oa, ref tmp_tmp_arch);
                    // A single side stores the arch directly and drops ORTHO, because a typed arch
                    // replaces the computed one.
                    if (val_arch != tmp_tmp_arch)
                    {
                        tmp_gap_fp.lobjSet(oa, val_arch);
                    }
                    oa = new object[] { "ROUGH", "ORTHO" };
                    tmp_gap_fp.lobjSet(oa);
                    oa = new object[] { "ROUGH", "ARCH" };
                    bool is_transom_lock = false;
                    bool is_mullion_lock = false;
                    bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_arch, ref is_transom_lock, ref is_mullion_lock);
                    if (!is_continue1)
                    {
                        tmp_gap_fp.set(new DataKey("ROUGH"), tmp_ext_obj);
                    }
                    else
                    {
                        if (is_mullion_lock)
                        {
                            cpl_front_recalc_mullion(tmp_gap_fp);
                        }
                        if (is_transom_lock)
                        {
                            cpl_front_recalc_transom(tmp_gap_fp);
                        }
                    }

                    ath_front_main_defaults0();
                    ath_front_main_rough_defaults();
                }
                else if (is_left_right_equal)
                {
                    // For equal sides the arch is not stored; it is expressed through the sides.
                    // Example: height 2000 and arch 400 set LEFT and RIGHT to 1600. An arch of 0
                    // writes null to both, so they read back as the height and the top is flat.
                    if (val_arch != (tmp_height - tmp_left))
                    {
                        oa = new object[] { "ROUGH", "LEFT" };
                        tmp_gap_fp.lobjSet(oa, val_arch == 0.0 ? null : (object)(tmp_height - val_arch));
                        oa = new object[] { "ROUGH", "RIGHT" };
                        tmp_gap_fp.lobjSet(oa, val_arch == 0.0 ? null : (object)(tmp_height - val_arch));
                        oa = new object[] { "ROUGH", "ARCH" };
                        bool is_transom_lock = false;
                        bool is_mullion_lock = false;
                        // The check runs on the ARCH key after the sides have been changed, and a
                        // rejection restores the whole snapshot. Nothing is refreshed when the
                        // arch equals the current height minus left.
                        bool is_continue1 = cpl_front_chk_input(tmp_gap_fp, oa, val_arch, ref is_transom_lock, ref is_mullion_lock);
                        if (!is_continue1)
                        {
                            tmp_gap_fp.set(new DataKey("ROUGH"), tmp_ext_obj);
                        }
                        else
                        {
                            if (is_mullion_lock)
                            {
                                cpl_front_recalc_mullion(tmp_gap_fp);
                            }
                            if (is_transom_lock)
                            {
                                cpl_front_recalc_transom(tmp_gap_fp);
                            }
                        }
                        // REFRESH
                        ath_front_main_defaults0();
                        ath_front_main_rough_defaults();
                    }

                }
            }

            // Closes the FRONT pointer on every path, including the pick keys that have already
            // called Close on the form.
            DtaFilePointer.close(ref tmp_gap_fp);
            return;
        }

        // ROUGH UPDATE DEFAULT
        void ath_front_main_rough_defaults()
        {
            object[] oa;
            m_defaults_is_running = true;
            // GAP
            Ename tmp_gap_e = new Ename();
            DtaFilePointer tmp_gap_fp = new DtaFilePointer();
            if (Main.editObj(ref tmp_gap_e, "FRONT"))
            {
                tmp_gap_fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, tmp_gap_e);
            }
            // Missing values fall back exactly as in ath_front_main_rough_action. A missing side
            // is treated as the height, and a side above the height is clamped to it, so both
            // methods agree on the shape.
            double tmp_height = double.MaxValue;
            oa = new object[] { "ROUGH", "HEIGHT" };
            tmp_gap_fp.lobjGet(oa, ref tmp_height);
            double tmp_width = double.MaxValue;
            oa = new object[] { "ROUGH", "WIDTH" };
            tmp_gap_fp.lobjGet(oa, ref tmp_width);
            double tmp_left = double.MaxValue;
            oa = new object[] { "ROUGH", "LEFT" };
            if (!tmp_gap_fp.lobjGet(oa, ref tmp_left))
            {
                tmp_left = tmp_height;
            }
            if (tmp_left > tmp_height)
            {
                tmp_left = tmp_height;
            }
            double tmp_right = double.MaxValue;
            oa = new object[] { "ROUGH", "RIGHT" };
            if (!tmp_gap_fp.lobjGet(oa, ref tmp_right))
            {
                tmp_right = tmp_height;
            }
            if (tmp_right > tmp_height)
            {
                tmp_right = tmp_height;
            }
            bool is_ortho = false;
            int tmp_ortho = 0;
            oa = new object[] { "ROUGH", "ORTHO" };
            if (tmp_gap_fp.lobjGet(oa, ref tmp_ortho) && (tmp_ortho == 1))
            {
                is_ortho = true;
            }
            double tmp_arch = double.MaxValue;
            oa = new object[] { "ROUGH", "ARCH" };
            tmp_gap_fp.lobjGet(oa, ref tmp_arch);



            bool is_ln_rt = false;
            bool is_lf_only = false;
            bool is_rt_only = false;
            if (tmp_left == tmp_height && tmp_right != tmp_height)
            {
                is_rt_only = true;
            }
            if (tmp_right == tmp_height && tmp_left != tmp_height)
            {
                is_lf_only = true;
            }
            if (is_lf_only || is_rt_only)
            {
                is_ln_rt = true;
            }

            // OPENING EQ
            bool is_left_right_equal = false;
            // Unlike in the action handler, a single side also counts here. The arch controls are
            // therefore enabled for both equal sides and one-sided openings.
            if (tmp_left == tmp_right || is_ln_rt)
            {
                is_left_right_equal = true;
            }

            // TRANSOM SNAP
            int[] axis_list_1 = new int[0];
            axis_list_1 = cpl_front_axis_locked(tmp_gap_fp, "TRANSOM");
            int[] dist_list_1 = new int[0];
            dist_list_1 = cpl_front_dist_locked(tmp_gap_fp, "TRANSOM");
            int[] dlo_list_1 = new int[0];
            dlo_list_1 = cpl_front_dlo_locked(tmp_gap_fp, "TRANSOM");
            bool is_transom_snap = (axis_list_1.Length > 0) || (dist_list_1.Length > 0) || (dlo_list_1.Length > 0) ? true : false;

            // MULLION SNAP
            int[] axis_list_2 = new int[0];
            axis_list_2 = cpl_front_axis_locked(tmp_gap_fp, "MULLION");
            int[] dist_list_2 = new int[0];
            dist_list_2 = cpl_front_dist_locked(tmp_gap_fp, "MULLION");
            int[] dlo_list_2 = new int[0];
            dlo_list_2 = cpl_front_dlo_locked(tmp_gap_fp, "MULLION");
            bool is_mullion_snap = (axis_list_2.Length > 0) || (dist_list_2.Length > 0) || (dlo_list_2.Length > 0) ? true : false;

            // OPENING WIDTH
            tb_rough_width.setVal(tmp_width);

            // A snapped mullion locks the width and shows pb3. A snapped transom does the same for
            // the height and pb4.
            tb_rough_width.Enabled = is_mullion_snap ? false : true;
            btn_width_pick.Enabled = tb_rough_width.Enabled;
            pb3.Visible = is_mullion_snap ? true : false;

            // OPENING HEIGHT
            tb_rough_height.setVal(tmp_height);
            tb_rough_height.Enabled = is_transom_snap ? false : true;
            btn_height_pick.Enabled = tb_rough_height.Enabled;
            pb4.Visible = is_transom_snap ? true : false;

            // OPENING LEFT
            if (tmp_left == tmp_height)
            {
                chk_is_left.Checked = false;
                tb_rough_left.Text = "";
                tb_rough_left.Enabled = false;
                btn_left_pick.Enabled = false;
            }
            else
            {
                chk_is_left.Checked = true;
                tb_rough_left.setVal(tmp_left);
                tb_rough_left.Enabled = true;
                btn_left_pick.Enabled = true;
            }

            // OPENING RIGHT
            if (tmp_right == tmp_height)
            {
                chk_is_right.Checked = false;
                tb_rough_right.Text = "";
                tb_rough_right.Enabled = false;
                btn_right_pick.Enabled = false;
            }
            else
            {
                chk_is_right.Checked = true;
                tb_rough_right.setVal(tmp_right);
                tb_rough_right.Enabled = true;
                btn_right_pick.Enabled = true;
            }


            // IS ORTHO
            if (is_ln_rt)
            {
                chk_is_ortho.Checked = is_ortho;
                chk_is_ortho.Enabled = true;
            }
            else
            {
                chk_is_ortho.Checked = false;
                chk_is_ortho.Enabled = false;
            }

            // IS ARCH
            if (!is_left_right_equal)
            {
                chk_is_arch.Checked = false;
                chk_is_arch.Enabled = false;
                tb_rough_arch.Text = "";
                tb_rough_arch.Enabled = false;
                btn_arch_pick.Enabled = false;
            }
            else
            {
                // CALC ARCH
                if (tmp_left == tmp_right)
                {
                    tmp_arch = tmp_height - tmp_left;
                }
                else if (tmp_arch == double.MaxValue)
                {
                    if (is_ln_rt && is_ortho)
                    {
                        tmp_arch = cpl_front_calc_arch(tmp_gap_fp, true);
                    }
                    else
                    {
                        tmp_arch = 0.0;
                    }
                }
                // ASSIGN
                if (tmp_arch == 0.0)
                {
                    chk_is_arch.Checked = false;
                    chk_is_arch.Enabled = true;
                    tb_rough_arch.Text = "";
                    tb_rough_arch.Enabled = false;
                    btn_arch_pick.Enabled = false;
                }
                else if (is_ortho)
                {
                    chk_is_arch.Checked = false;
                    chk_is_arch.Enabled = true;
                    tb_rough_arch.setVal(tmp_arch);
                    tb_rough_arch.Enabled = false;
                    btn_arch_pick.Enabled = false;
                }
                else
                {
                    chk_is_arch.Checked = true;
                    chk_is_arch.Enabled = true;
                    tb_rough_arch.setVal(tmp_arch);
                    tb_rough_arch.Enabled = true;
                    btn_arch_pick.Enabled = true;
                }
            }

            // The preview is drawn from the FRONT object and the *FRONT* configuration before the
            // pointer is closed and the running flag is cleared.
            cpl_dcl_image_front1(tmp_gap_fp, Main.cfgGet("*FRONT*"));
            DtaFilePointer.close(ref tmp_gap_fp);
            m_defaults_is_running = false;
            return;
        }
    }
}
