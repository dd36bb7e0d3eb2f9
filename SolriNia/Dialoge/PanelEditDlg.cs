/*
 * Panel edit dialog logic: control events are turned into string keys and dispatched to action
 * handlers, and defaults0 refills every control from the edited panel object and the
 * "*PANEL_EDIT*" config tree. action0 reads the shared config (MODE, IS_GLPK, HTXT), acts on its
 * key by writing config values, redrawing via image(), or closing with a code in m_ret. defaults0
 * sets m_defaults0_is_running while it works, and action0 returns at once while that flag is set.
 * Both open a data pointer on the panel chosen by editObj and close it before returning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;


namespace SolriNia.Dialoge

{
    using static DalreLor.Main;
    using static DalreLor.DtaType;
    using static DalreLor.DtaFilePointer;

    public partial class PanelEditDlg : CplForm
    {
        /// <summary>
        /// Each handler passes a fixed key to extend_action; the Validating handlers forward only
        /// when the text box reports Modified, so leaving an unchanged box triggers nothing.
        /// </summary>
        private void edge_edit_btn_Click(object sender, EventArgs e) { extend_action("edge_edit"); }
        private void edge_ang_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) extend_action("edge_ang"); }
        private void is_chamfer1_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_chamfer1"); }
        private void is_chamfer2_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_chamfer2"); }
        private void chamfer_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) extend_action("chamfer"); }
        private void is_coat_w_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_coat_w"); }
        private void coat_w_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("coat_w"); }
        private void coat_w_edit_btn_Click(object sender, EventArgs e) { extend_action("coat_w_edit"); }
        private void is_coat_r_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_coat_r"); }
        private void coat_r_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("coat_r"); }
        private void coat_r_edit_btn_Click(object sender, EventArgs e) { extend_action("coat_r_edit"); }
        private void is_fill_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_fill"); }
        private void fill_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("fill"); }
        private void fill_edit_btn_Click(object sender, EventArgs e) { extend_action("fill_edit"); }
        private void is_ins_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_ins"); }
        private void insulation_btn_Click(object sender, EventArgs e) { extend_action("insulation"); }
        private void is_seal_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_seal"); }
        private void seal_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("seal"); }
        private void seal_edit_btn_Click(object sender, EventArgs e) { extend_action("seal_edit"); }
        private void is_resin_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_resin"); }
        private void resin_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("resin"); }
        private void resin_edit_btn_Click(object sender, EventArgs e) { extend_action("resin_edit"); }
        private void is_easy_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_easy"); }
        private void easy_side_chk_CheckedChanged(object sender, EventArgs e) { extend_action("easy_side"); }
        private void easy_obj_btn_Click(object sender, EventArgs e) { extend_action("easy_obj"); }
        /// <summary>
        /// These handlers forward fixed keys to admin_action; label_tb forwards on every
        /// validation, with no Modified check.
        /// </summary>
        private void restore_btn_Click(object sender, EventArgs e) { admin_action("restore"); }
        private void save_btn_Click(object sender, EventArgs e) { admin_action("save"); }
        private void object_btn_Click(object sender, EventArgs e) { admin_action("object"); }
        private void reset_btn_Click(object sender, EventArgs e) { admin_action("reset"); }
        private void country_cb_SelectedIndexChanged(object sender, EventArgs e) { admin_action("country"); }
        private void label_edit_btn_Click(object sender, EventArgs e) { admin_action("label_edit"); }
        private void label_tb_Validating(object sender, CancelEventArgs e) { admin_action("label"); }
        private void btn_order_Click(object sender, EventArgs e) { admin_action("order"); }
        private void txtgen_btn_Click(object sender, EventArgs e) { admin_action("txtgen"); }

        /// <summary>
        /// Dispatches one UI key: tab and cross-section keys always apply, and parameter keys apply
        /// only when IS_GLPK is set in config.
        /// </summary>
        private void action0(string key)
        {
            // defaults0 sets this flag while it refills controls, so any action0 call made during
            // that refill does nothing.
            if (m_defaults0_is_running) return;

            // dfp stays a fresh, unopened pointer when editObj finds no PANEL object; it is closed
            // at the end either way.
            Ename en = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            if (editObj(ref en, "PANEL"))
                dfp = open(D_SOLID, kReadWrite, en, null);

            // mode is read before any key runs, so tab_change, which rewrites MODE, does not
            // update this local copy.
            string mode = "";
            cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
            bool is_glpk = false;
            cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            // htxt_init holds the text height as stored before this call, and both the is_txt
            // branch and the htxt branch start from it.
            double htxt_init = 0;
            cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, ref htxt_init);

            if (key == "tab_change")
            {
                // MODE is written before defaults0 and the tab's own defaults run, so anything
                // reading MODE during them sees the newly selected tab.
                if (TabCtrl.SelectedTab == tab_part) { cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "PART"); defaults0(); part_defaults(true); }
                else if (TabCtrl.SelectedTab == tab_extend) { cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "EXTEND"); defaults0(); extend_defaults(); }
                else if (TabCtrl.SelectedTab == tab_admin) { cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "ADMIN"); defaults0(); admin_defaults(); }

                // zoomExtents runs after the defaults calls, so the image is fitted to the content
                // they produced.
                img_dp.zoomExtents();
            }
            else if (key == "cs_ins") { m_ret = 7; Close(); }
            else if (key == "cs_prop") { PanelCsPropDlg.ath_panel_cs_prop(); defaults0(); }

            // Without IS_GLPK, every key below is ignored and only the pointer close runs.
            if (is_glpk)
            {
                if (key == "cns_l")
                {
                    // The CNS letter is stored first; in PART mode part_defaults(true) rebuilds
                    // from it, in other modes only the image is redrawn.
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "L");
                    if (mode == "PART") part_defaults(true);
                    else image();
                }

                else if (key == "cns_v")
                {
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "V");
                    if (mode == "PART") part_defaults(true);
                    else image();
                }

                else if (key == "cns_r")
                {
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "R");
                    if (mode == "PART") part_defaults(true);
                    else image();
                }

                else if (key == "l_get") { m_ret = 11; Close(); }
                else if (key == "e_get") { m_ret = 12; Close(); }
                else if (key == "v_get") { m_ret = 13; Close(); }

                else if (key == "l")
                {
                    // L starts as the stored value, so it is what remains if getVal leaves it
                    // unchanged. Example: stored 1200, user types 1250, so L becomes 1250, is
                    // written back to the box and config, and image() redraws; retyping 1200
                    // stores it but skips the redraw.
                    double dL = 0;
                    cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "L" }, ref dL);
                    double L = dL;
                    l_tb.getVal(ref L);
                    l_tb.setVal(L);
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "L" }, L);
                    if (L != dL) image();
                }

                else if (key == "e")
                {
                    double dE = 0;
                    cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "E" }, ref dE);
                    double E = dE;
                    e_tb.getVal(ref E);
                    e_tb.setVal(E);
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "E" }, E);
                    if (E != dE) image();
                }

                else if (key == "v")
                {
                    double dV = 0;
                    cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "V" }, ref dV);
                    double V = dV;
                    v_tb.getVal(ref V);
                    v_tb.setVal(V);
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "V" }, V);
                    if (V != dV) image();
                }

                else if (key == "mirror")
                {
                    // Checked stores 1 and unchecked stores null, while IS_TXT below stores 0 or
                    // 1; defaults0 reads both back as bool.
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "MIRROR" }, mirror_chk.Checked ? (object)1 : null);
                    // The text defaults are refreshed with the new mirror state before the image
                    // is redrawn.
                    ath_panel_edit_defaults_txt(mirror_chk.Checked);
                    image();
                }

                else if (key == "expl")
                {
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "EXPL" }, expl_chk.Checked ? (object)1 : null);
                }

                else if (key == "is_txt")
                {
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "IS_TXT" }, is_txt_chk.Checked ? 1 : 0);
                    if (is_txt_chk.Checked)
                    {
                        htxt_tb.Enabled = true;
                        // The reset button is enabled only when the stored height differs from
                        // dim_htxt(); e.g. stored 3.5 against a dim_htxt() of 2.5 enables it.
                        htxt_reset_btn.Enabled = (htxt_init == dim_htxt() ? false : true);
                    }

                    else
                    {
                        htxt_tb.Enabled = htxt_reset_btn.Enabled = false;
                    }
                }

                else if (key == "htxt")
                {
                    // The box value is normalized by setVal, then stored, and the reset button
                    // tracks whether it now differs from dim_htxt().
                    double htxt = htxt_init;
                    htxt_tb.getVal(ref htxt);
                    htxt_tb.setVal(htxt);
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, htxt);
                    htxt_reset_btn.Enabled = (htxt == dim_htxt() ? false : true);
                }

                else if (key == "htxt_reset")
                {
                    // Reset writes dim_htxt() to both the box and config, so the button is
                    // disabled because the two now match.
                    double dim_htxt_L = dim_htxt();
                    htxt_tb.setVal(dim_htxt_L);
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, dim_htxt_L);
                    htxt_reset_btn.Enabled = false;
                }

                else if (key == "is_dim")
                {
                    cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "DIM" }, is_dim_chk.Checked ? (object)1 : null);
                }

                else if (key == "dim_mode")
                {
                    // PANEL_CS_DIM is backed up before the modal dialog; when the dialog returns
                    // m_ret 0, the backup is written back so its edits are undone.
                    DataItem bk_dt = cfgGet("PANEL_CS_DIM");
                    PanelCsDimDlg dlg = new PanelCsDimDlg();
                    dlg.ShowDialog();
                    if (dlg.m_ret == 0) cfgSet("PANEL_CS_DIM", bk_dt);
                }

            }

            DtaFilePointer.close(ref dfp);

            return;

        }

        /// <summary>
        /// Refills enablement, visibility and values of all controls from the edited panel and
        /// config, then redraws.
        /// </summary>
        private void defaults0()
        {
            // While set, action0 returns at once, so control changes made here do not write values
            // back.
            m_defaults0_is_running = true;

            Ename en = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            if (editObj(ref en, "PANEL"))
                dfp = open(D_SOLID, kReadWrite, en, null);

            string mode = "";
            cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
            bool is_glpk = false;
            cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            // The list stays empty when dfp is null, and an empty "SN" listing counts the same as
            // having no panel object.
            object[] id_val_list = new object[] { };
            if (dfp != null) dfp.dir("SN", ref id_val_list);

            if (id_val_list.Length > 0)
            {
                // With entries present, the header label is built from the panel and saving is
                // enabled; otherwise the label is cleared and saving disabled.
                obj_label.Text = objLabelHeader(panelGen(en));
                athFavoritCtrl1.SaveBtn.Enabled = true;
            }

            else
            {
                athFavoritCtrl1.SaveBtn.Enabled = false;
                obj_label.Text = "";
            }

            // Inserting a cross section also requires this not to be a sub-dialog.
            cs_ins_btn.Enabled = (id_val_list.Length > 0 && !isSubDlg());
            cs_prop_btn.Enabled = (id_val_list.Length > 0);

            // The tab at index 1 is usable only when the panel has entries.
            TabCtrl.TabPages[1].Enabled = (id_val_list.Length > 0);

            Control[] set_ctrl_list = new Control[]
            {
            gb2, cns_l_radio, cns_v_radio, cns_r_radio,
            gb3, l_get_btn, e_get_btn, v_get_btn, l_tb, e_tb, v_tb, mirror_chk, expl_chk, cs_prop_btn,
            gb4, is_txt_chk, htxt_lbl, htxt_tb, htxt_reset_btn, is_dim_chk, dim_mode_btn
            };

            // The IS_GLPK controls and the cross-section insert button are shown as alternatives:
            // one set visible, the other hidden.
            if (is_glpk)
            {
                foreach (Control c in set_ctrl_list) c.Visible = true;
                cs_ins_btn.Visible = false;
            }

            else
            {
                foreach (Control c in set_ctrl_list) c.Visible = false;
                cs_ins_btn.Visible = true;
                // With the IS_GLPK controls hidden, the insert button is placed at a fixed
                // position.
                cs_ins_btn.Location = new System.Drawing.Point(303, 548);
            }


            // IS_GLPK with a panel present enables editing and loads every parameter from config;
            // IS_GLPK without one disables and blanks the controls.
            if (is_glpk && id_val_list.Length > 0)
            {
                btn_OK.Enabled = true;

                foreach (Control c in new Control[] {
                        cns_v_radio, cns_l_radio, cns_r_radio, mirror_chk, expl_chk, e_tb, l_tb, v_tb, 
                        is_txt_chk, is_dim_chk, l_get_btn, v_get_btn, e_get_btn, dim_mode_btn, athFavoritCtrl1.SaveBtn
                    }
                ) c.Enabled = true;


                string cns = "";
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, ref cns);
                bool mirror = false;
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "MIRROR" }, ref mirror);
                bool expl = false;
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "EXPL" }, ref expl);
                bool is_txt = false;
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "IS_TXT" }, ref is_txt);
                bool is_dim = false;
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "DIM" }, ref is_dim);

                double L = 0, E = 0, V = 0;
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "L" }, ref L);
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "E" }, ref E);
                cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "V" }, ref V);
                double htxt = 0;
                // When cfgGet returns false, the height falls back to dim_htxt().
                if (!cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, ref htxt)) htxt = dim_htxt();

                // All radios are cleared first, so an empty or unknown CNS value leaves none
                // checked.
                cns_v_radio.Checked = cns_r_radio.Checked = cns_l_radio.Checked = false;
                if (cns == "V") cns_v_radio.Checked = true;
                else if (cns == "R") cns_r_radio.Checked = true;
                else if (cns == "L") cns_l_radio.Checked = true;

                e_tb.setVal(E);
                l_tb.setVal(L);
                v_tb.setVal(V);
                mirror_chk.Checked = mirror;
                expl_chk.Checked = expl;
                is_txt_chk.Checked = is_txt;
                htxt_tb.setVal(htxt);
                // The height box and reset button depend on is_txt here instead of being in the
                // enable list above; reset also needs the height to differ from dim_htxt().
                htxt_tb.Enabled = is_txt;
                htxt_reset_btn.Enabled = (is_txt ? (htxt == dim_htxt() ? false : true) : false);
                is_dim_chk.Checked = is_dim;

                ath_panel_edit_defaults_txt(mirror);
            }

            else if (is_glpk)
            {
                // With no panel, OK is disabled and every parameter control is disabled and
                // blanked.
                btn_OK.Enabled = false;

                foreach (Control c in new Control[] {
                        cns_v_radio, cns_l_radio, cns_r_radio, mirror_chk, expl_chk, e_tb, l_tb, v_tb, is_txt_chk, htxt_tb, htxt_reset_btn, is_dim_chk,
                        l_get_btn, v_get_btn, e_get_btn, dim_mode_btn, athFavoritCtrl1.SaveBtn
                    }
                ) c.Enabled = false;

                foreach (Control c in new Control[] { e_tb, l_tb, v_tb, htxt_tb }) c.Text = "";

                foreach (CheckBox c in new CheckBox[] { mirror_chk, expl_chk, is_txt_chk, is_dim_chk }) c.Checked = false;
            }

            // This runs after the enabling above, so in a sub-dialog the get buttons stay disabled
            // whatever else applies.
            if (is_glpk && isSubDlg())
                l_get_btn.Enabled = e_get_btn.Enabled = v_get_btn.Enabled = false;

            // The pointer is closed before image() runs.
            DtaFilePointer.close(ref dfp);

            image();

            // The flag is cleared only after image(), so calls made during the redraw are still
            // suppressed.
            m_defaults0_is_running = false;

            return;

        }
    }
}
