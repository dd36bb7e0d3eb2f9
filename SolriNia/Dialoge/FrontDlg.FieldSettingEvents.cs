/*
 * Routes the front dialog's control events to a few dispatcher methods. Each handler passes a
 * fixed key string naming the changed setting to one of them: transom, field, setting with its
 * calc, draw, dim and ldr variants, or admin. Text boxes forward only when their Modified flag is
 * set, so tabbing through an unchanged box sends nothing. Switching tabs writes the tab's name to
 * the *FRONT* MODE config, reloads the label and that section's defaults, and reopens whichever
 * popup the stored sub-mode names. ath_front_main_action0 toggles *FRONT* MAIN_MODE between a
 * section name and null, and clears the matching data on the FRONT object when the gap, receptor
 * or splice box is turned off. Methods that use the FRONT object open it only when editObj finds
 * it and close the pointer before returning.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Controls;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg: CplForm
    {
        //
        // ROUGH - START
        //

        #region ROUGH - VARIABLES

        #endregion

        #region ROUGH - EVENTS

        #endregion


        //
        // ROUGH - END
        //

        //
        // DIV - START
        //

        #region DIV - VARIABLES

        #endregion

        #region DIV - EVENTS

        #endregion


        //
        // DIV - END
        //

        //
        // TRANSOM - START
        //

        #region TRANSOM - VARIABLES

        #endregion

        #region TRANSOM - EVENTS

        private void context_dlo2_dist_pick_Click(object sender, EventArgs e)
        {
            // The dlo2 context menu items send dlo-suffixed keys, while the matching dist2 items
            // further down send dist-suffixed keys to the same transom dispatcher. The dispatcher
            // therefore learns from the key alone which grid's menu was used, since the sender is
            // not passed on.
            ath_front_transom_action((string)"dist_pick_dlo");
        }

        private void context_dlo2_axis_add_Click(object sender, EventArgs e)
        {
            ath_front_transom_action((string)"axis_add_dlo");
        }

        private void context_dlo2_equal_all_Click(object sender, EventArgs e)
        {
            ath_front_transom_action((string)"equal_all_dlo");
        }

        private void context_dlo2_unlock_all_Click(object sender, EventArgs e)
        {
            // Both context menus send the same unlock_all key, so this action is the same
            // whichever grid's menu it came from.
            ath_front_transom_action((string)"unlock_all");
        }

        private void athModalPopup10_InternalButton_Click(object sender, EventArgs e)
        {
            // The popup's internal button sends transom_dist. This is a separate key from
            // dist_dist, which the grid sends after a cell edit.
            ath_front_transom_action((string)"transom_dist");
        }

        #endregion


        //
        // TRANSOM - END
        //

        //
        // MAIN - START
        //

        #region MAIN - VARIABLES

        #endregion

        #region MAIN - EVENTS

        private void dgv_dist_lst_dist2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // IMPORTANT
            if (m_dist_defaults_is_running)
            {
                // While m_dist_defaults_is_running is set, entering a row neither overwrites the
                // stored TRANSOM ACT index nor runs the list action.
                return;
            }

            // The sender is cast directly, so this handler must only be attached to a
            // CplDataGridView; any other sender throws InvalidCastException.
            CplDataGridView dgv = (CplDataGridView)sender;

            // The stored index counts back from the grid's last row. With 5 rows, entering row 0
            // stores 4 and entering row 4 stores 0, so the config index runs opposite to the
            // displayed order.
            int row = dgv.RowCount - 1 - e.RowIndex;
            // The index is written as a one-element int array under *FRONT* TRANSOM ACT before the
            // action runs, so the action already sees the newly entered row.
            DalreLor.Main.cfgSet(new object[] { "*FRONT*", "TRANSOM", "ACT" },
                new int[] { row });

            // Called directly (event RowEnter fires very early)
            m_dist_lst_is_running = true;
            // m_dist_lst_is_running is true only for the length of this call. Code reached from
            // the action can read it to tell that the call came from a row change.
            ath_front_transom_action((string)"dist_lst_dist");
            m_dist_lst_is_running = false;
        }

        private void dgv_dist_lst_dist2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished cell edit sends dist_dist, whichever column was edited; neither the row
            // nor the column is passed on.
            ath_front_transom_action((string)"dist_dist");
        }

        private void dgv_dist_lst_dist2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The column is taken from the grid's current cell, not from the event arguments.
            int column = dgv_dist_lst_dist2.CurrentCellAddress.X;
            // Only a double click in column index 2 toggles the lock; double clicks in other
            // columns do nothing.
            if (column == 2)
            {
                // m_trigger is set before the shared is_lock action runs, so the action can tell a
                // double click from the context menu entry, which sets CONTEXT_MENU.
                m_trigger = "DBL_CLICK";
                ath_front_transom_action((string)"is_lock");
            }
        }

        private void context_dist2_is_lock_Click(object sender, EventArgs e)
        {
            m_trigger = "CONTEXT_MENU";
            ath_front_transom_action((string)"is_lock");
        }

        private void context_dist2_dist_pick_Click(object sender, EventArgs e)
        {
            // The dist2 menu items mirror the dlo2 items above, each with a dist suffix in place
            // of dlo.
            ath_front_transom_action((string)"dist_pick_dist");
        }

        private void context_dist2_axis_add_Click(object sender, EventArgs e)
        {
            ath_front_transom_action((string)"axis_add_dist");
        }

        private void context_dist2_equal_all_Click(object sender, EventArgs e)
        {
            ath_front_transom_action((string)"equal_all_dist");
        }

        private void context_dist2_unlock_all_Click(object sender, EventArgs e)
        {
            ath_front_transom_action((string)"unlock_all");
        }

        #endregion


        //
        // MAIN - END
        //

        //
        // FIELD - START
        //

        #region FIELD - VARIABLES

        #endregion

        #region FIELD - EVENTS

        private void athModalPopup_Check5_InternalButton_Click(object sender, EventArgs e)
        {
            // The field popup's button sends field_mode and its check box sends is_field. The
            // knewall and headwall popups below follow the same pattern with their own keys, all
            // going to ath_front_field_action.
            ath_front_field_action((string)"field_mode");
        }

        private void athModalPopup_Check5_InternalCheckBox_Clicked(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_field");
        }

        private void tb_hor_field_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Modified is checked so that leaving the box without typing sends nothing. Every
            // cplTextBox Validating handler in this file uses the same guard.
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"hor_field");
            }
        }

        private void tb_ver_field_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"ver_field");
            }
        }

        private void chk_is_head_CheckedChanged(object sender, EventArgs e)
        {
            // Each field check box sends its own key on every CheckedChanged. WinForms raises that
            // event for changes made from code as well as for clicks.
            ath_front_field_action((string)"is_head");
        }

        private void chk_is_sill_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_sill");
        }

        private void chk_is_extend_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_extend");
        }

        private void chk_is_extend_full_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_extend_full");
        }

        private void chk_is_transom_cont_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_transom_cont");
        }

        private void chk_is_infill_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_infill");
        }

        private void cb_infill_txt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new list selection sends infill_txt at once.
            ath_front_field_action((string)"infill_txt");
        }

        private void cb_infill_txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving the combo box sends infill_txt again through Validating, which also covers
            // text typed without picking an item. There is no Modified guard here, so the key is
            // sent on every exit, and a selection followed by leaving the box sends it twice.
            ath_front_field_action((string)"infill_txt");
        }

        private void cb_infill_txt_KeyUp(object sender, KeyEventArgs e)
        {
            // Return is consumed and replaced by a Tab, which moves focus to the next control.
            // That focus change raises Validating, so pressing Return commits typed infill text
            // the same way leaving the box does.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                SendKeys.Send("\t");
            }
        }

        private void chk_is_frame_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_frame");
        }

        private void btn_frame_edit_Click(object sender, EventArgs e)
        {
            // frame_edit, multiple, rem and rem_group are plain button actions on the field
            // dispatcher and carry no other data.
            ath_front_field_action((string)"frame_edit");
        }

        private void btn_multiple_Click(object sender, EventArgs e)
        {
            ath_front_field_action((string)"multiple");
        }

        private void btn_rem_field_Click(object sender, EventArgs e)
        {
            // The field, knewall and headwall remove buttons all send the plain rem key. The key
            // alone does not say which section's button was pressed.
            ath_front_field_action((string)"rem");
        }

        private void btn_rem_group_Click(object sender, EventArgs e)
        {
            ath_front_field_action((string)"rem_group");
        }

        #endregion


        //
        // FIELD - END
        //

        //
        // KNEWALL - START
        //

        #region KNEWALL - VARIABLES

        #endregion

        #region KNEWALL - EVENTS

        private void athModalPopup_Check7_InternalButton_Click(object sender, EventArgs e)
        {
            // The knewall popup uses the field dispatcher as well, with knewall-suffixed keys for
            // its mode button, check box and size boxes.
            ath_front_field_action((string)"knewall_mode");
        }

        private void athModalPopup_Check7_InternalCheckBox_Clicked(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_knewall");
        }

        private void tb_hor_knewall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"hor_knewall");
            }
        }

        private void tb_ver_knewall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"ver_knewall");
            }
        }

        private void btn_rem_knewall_Click(object sender, EventArgs e)
        {
            ath_front_field_action((string)"rem");
        }

        #endregion


        //
        // KNEWALL - END
        //

        //
        // HEADWALL - START
        //

        #region HEADWALL - VARIABLES

        #endregion

        #region HEADWALL - EVENTS

        private void athModalPopup_Check6_InternalButton_Click(object sender, EventArgs e)
        {
            // The headwall popup uses the same field dispatcher with headwall-suffixed keys, laid
            // out exactly like the knewall handlers above.
            ath_front_field_action((string)"headwall_mode");
        }

        private void athModalPopup_Check6_InternalCheckBox_Clicked(object sender, EventArgs e)
        {
            ath_front_field_action((string)"is_headwall");
        }

        private void tb_hor_headwall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"hor_headwall");
            }
        }

        private void tb_ver_headwall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_field_action((string)"ver_headwall");
            }
        }

        private void btn_rem_headwall_Click(object sender, EventArgs e)
        {
            ath_front_field_action((string)"rem");
        }

        #endregion


        //
        // HEADWALL - END
        //

        //
        // SETTING - START
        //

        #region SETTING - VARIABLES

        #endregion

        #region SETTING - EVENTS

        private void tb_dx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                // The tb_dx box is reported under the clamp key, and only when its text was
                // edited.
                ath_front_setting_action0((string)"clamp");
            }
        }

        private void tb_cover_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_action0((string)"cover");
            }
        }

        /// <summary>
        /// The structural-glazing check box sends is_ssglazing on every change, including changes
        /// made from code.
        /// </summary>
        private void chk_is_ssglazing_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_action0((string)"is_ssglazing");
        }

        /// <summary>
        /// The settings popup buttons send calc, draw, dim and ldr to ath_front_setting_action0. In
        /// upper case, these are the SETTING_MODE values that TabCtrl_SelectedIndexChanged uses to
        /// reopen a popup.
        /// </summary>
        private void athModalPopup6_InternalButton_Click(object sender, EventArgs e)
        {
            ath_front_setting_action0((string)"calc");
        }

        private void athModalPopup3_InternalButton_Click(object sender, EventArgs e)
        {
            ath_front_setting_action0((string)"draw");
        }

        private void athModalPopup_Check4_InternalButton_Click(object sender, EventArgs e)
        {
            ath_front_setting_action0((string)"dim");
        }

        private void athModalPopup_Check3_InternalButton_Click(object sender, EventArgs e)
        {
            ath_front_setting_action0((string)"ldr");
        }

        #endregion


        //
        // SETTING - END
        //

        //
        // CALC - START
        //

        #region CALC - VARIABLES

        #endregion

        #region CALC - EVENTS

        private void radio_is_mullion_dlo_Click(object sender, EventArgs e)
        {
            // Radio buttons send their key on Click, not CheckedChanged. Clicking the button that
            // is already selected therefore sends its key again.
            ath_front_setting_calc_action((string)"is_mullion_dlo");
        }

        private void radio_is_mullion_dist_Click(object sender, EventArgs e)
        {
            ath_front_setting_calc_action((string)"is_mullion_dist");
        }

        private void radio_is_transom_dlo_Click(object sender, EventArgs e)
        {
            ath_front_setting_calc_action((string)"is_transom_dlo");
        }

        private void radio_is_transom_dist_Click(object sender, EventArgs e)
        {
            ath_front_setting_calc_action((string)"is_transom_dist");
        }

        #endregion


        //
        // CALC - END
        //

        //
        // DRAW - START
        //

        #region DRAW - VARIABLES

        #endregion

        #region DRAW - EVENTS

        private void chk_is_axis_CheckedChanged(object sender, EventArgs e)
        {
            // The draw check boxes go to ath_front_setting_draw_action. Its is_field key follows a
            // different path from the field popup's is_field, which goes to
            // ath_front_field_action.
            ath_front_setting_draw_action((string)"is_axis");
        }

        private void chk_is_profil_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"is_profil");
        }

        private void chk_is_field_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"is_field");
        }

        private void chk_is_symbol_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"is_symbol");
        }

        private void chk_is_rough_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"is_rough");
        }

        private void chk_is_profil_hide_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"is_profil_hide");
        }

        private void btn_layer_Click(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"layer");
        }

        private void gb_transom_type2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The transom and mullion type lists, equal boxes and splice boxes each have their own
            // key, so the two member kinds are set independently.
            ath_front_setting_draw_action((string)"transom_type");
        }

        private void chk_transom_equal2_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"transom_equal");
        }

        private void tb_transom_splice2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                // The splice text boxes follow the Modified guard, so unchanged splice values are
                // not resent when focus leaves them.
                ath_front_setting_draw_action((string)"transom_splice");
            }
        }

        private void cb_mullion_type2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"mullion_type");
        }

        private void chk_mullion_equal2_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_draw_action((string)"mullion_equal");
        }

        private void tb_mullion_splice2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_draw_action((string)"mullion_splice");
            }
        }

        #endregion


        //
        // DRAW - END
        //

        //
        // DIM - START
        //

        #region DIM - VARIABLES

        #endregion

        #region DIM - EVENTS

        private void athModalPopup_Check4_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The dim popup's own check box goes to ath_front_setting_action0 as is_dim, not to
            // the dim dispatcher. The detail controls below all go to
            // ath_front_setting_dim_action.
            ath_front_setting_action0((string)"is_dim");
        }

        private void chk_dim_axis_CheckedChanged(object sender, EventArgs e)
        {
            // Each dimension kind (axis, width, dlo, ro, frame, axro) has four controls with their
            // own keys: an on/off check box, an is_style check box, a style list and a suffix text
            // box.
            ath_front_setting_dim_action((string)"dim_axis");
        }

        private void chk_is_style_axis_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_axis");
        }

        private void cb_style_axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_axis");
        }

        private void chk_dim_width_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"dim_width");
        }

        private void chk_is_style_width_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_width");
        }

        private void cb_style_width_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_width");
        }

        private void chk_dim_dlo_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"dim_dlo");
        }

        private void chk_is_style_dlo_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_dlo");
        }

        private void cb_style_dlo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_dlo");
        }

        private void tb_suff_axis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_axis");
            }
        }

        private void tb_suff_width_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_width");
            }
        }

        private void tb_suff_dlo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_dlo");
            }
        }

        private void chk_dim_ro_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"dim_ro");
        }

        private void chk_is_style_ro_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_ro");
        }

        private void cb_style_ro_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_ro");
        }

        private void tb_suff_ro_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_ro");
            }
        }

        private void chk_dim_frame_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"dim_frame");
        }

        private void chk_is_style_frame_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_frame");
        }

        private void cb_style_frame_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_frame");
        }

        private void tb_suff_frame_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_frame");
            }
        }

        private void chk_dim_axro_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"dim_axro");
        }

        private void chk_is_style_axro_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"is_style_axro");
        }

        private void cb_style_axro_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_front_setting_dim_action((string)"style_axro");
        }

        private void tb_suff_axro_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_dim_action((string)"suff_axro");
            }
        }

        private void btn_dim_prop_Click(object sender, EventArgs e)
        {
            // The properties button sends dim_prop and carries no other data.
            ath_front_setting_dim_action((string)"dim_prop");
        }

        #endregion


        //
        // DIM - END
        //
        //
        // LDR - START
        //

        #region LDR - VARIABLES

        #endregion

        #region LDR - EVENTS

        private void athModalPopup_Check3_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // As with is_dim, the ldr popup's check box goes to ath_front_setting_action0, while
            // its detail controls use ath_front_setting_ldr_action.
            ath_front_setting_action0((string)"is_ldr");
        }

        private void tb_tag_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_front_setting_ldr_action((string)"tag");
            }
        }

        private void radio_infill_Click(object sender, EventArgs e)
        {
            // infill and elev are radio buttons sent on Click, so reselecting the current one
            // sends its key again.
            ath_front_setting_ldr_action((string)"infill");
        }

        private void radio_elev_Click(object sender, EventArgs e)
        {
            ath_front_setting_ldr_action((string)"elev");
        }

        private void chk_ldr_panel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel and splice check boxes send their keys, and each has an edit button below
            // with its own _edit key.
            ath_front_setting_ldr_action((string)"ldr_panel");
        }

        private void chk_ldr_splice_CheckedChanged(object sender, EventArgs e)
        {
            ath_front_setting_ldr_action((string)"ldr_splice");
        }

        private void btn_ldr_panel_edit_Click(object sender, EventArgs e)
        {
            ath_front_setting_ldr_action((string)"ldr_panel_edit");
        }

        private void btn_ldr_splice_edit_Click(object sender, EventArgs e)
        {
            ath_front_setting_ldr_action((string)"ldr_splice_edit");
        }

        #endregion


        //
        // LDR - END
        //

        //
        // ADMIN - START
        //

        #region ADMIN - VARIABLES

        #endregion

        #region ADMIN - EVENTS

        private void btn_restore_Click(object sender, EventArgs e)
        {
            // Each admin button sends one key to ath_front_admin_action.
            ath_front_admin_action((string)"restore");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"save");
        }

        private void btn_object_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"object");
        }

        private void btn_preset_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"preset");
        }

        private void btn_preset_rem_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"preset_rem");
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"reset");
        }

        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // country is sent on every selection change of the list, including changes made from
            // code.
            ath_front_admin_action((string)"country");
        }

        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"label_edit");
        }

        private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                // The label key is sent only when the label box was edited, like the other text
                // boxes.
                ath_front_admin_action((string)"label");
            }
        }

        private void orderBtn_Click(object sender, EventArgs e)
        {
            // order and txtgen are the last admin keys and go to the same dispatcher as the
            // buttons above.
            ath_front_admin_action((string)"order");
        }

        private void txtgen_btn_Click(object sender, EventArgs e)
        {
            ath_front_admin_action((string)"txtgen");
        }

        #endregion


        //
        // ADMIN - END
        //

        //
        // UI_BASE - START
        //

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enames
            DalreLor.Ename ent = new DalreLor.Ename();
            // The FRONT object is opened read-write only when editObj finds it. Otherwise dtafp
            // keeps its default value, is still passed to the image call below, and is still
            // closed at the end.
            DalreLor.DtaFilePointer dtafp = new DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ent, "FRONT"))
            {
                dtafp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.DXF_OBJECT, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            // Configs
            string main_mode = "";
            // MAIN_MODE is read before MODE is overwritten and before any defaults run, so the
            // main branch uses the value as it stood when the tab changed.
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "MAIN_MODE" }, ref main_mode);

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);

            // TabPage ProProperty
            m_lastSel = TabCtrl.SelectedIndex;

            // Main
            if (TabCtrl.SelectedTab == this.tab_main)
            {
                // Each tab branch writes its own name to *FRONT* MODE first. It then reloads the
                // object label through ath_front_defaults0, then the section's own defaults, in
                // that order.
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "MAIN");

                ath_front_defaults0();
                ath_front_main_defaults0();

                // An empty MAIN_MODE means no popup is to be opened, so the preview is redrawn
                // from the object and the whole *FRONT* config instead. A value outside the five
                // listed opens no popup and leaves the image untouched.
                if (main_mode == "")
                {
                    cpl_dcl_image_front1(dtafp, DalreLor.Main.cfgGet("*FRONT*"));
                }
                else if (main_mode == "ROUGH")
                {
                    ath_front_main_rough_defaults();
                    // Each known sub-mode loads its panel's defaults before expanding its popup,
                    // so the popup opens with current values.
                    athModalPopup2.Expand();
                }
                else if (main_mode == "DIV")
                {
                    ath_front_main_div_defaults();
                    athModalPopup1.Expand();
                }
                else if (main_mode == "GAP")
                {
                    ath_front_main_gap_defaults();
                    athModalPopup_Check1.Expand();
                }
                else if (main_mode == "RECEPTOR")
                {
                    ath_front_main_receptor_defaults();
                    athModalPopup_Check8.Expand();
                }
                else if (main_mode == "SPLICE")
                {
                    ath_front_main_splice_defaults();
                    athModalPopup_Check2.Expand();
                }

                // Every tab branch ends with zoomExtents on displayImage1, after the image or
                // popup has been set up.
                displayImage1.zoomExtents();
            }

            // Mullion
            else if (TabCtrl.SelectedTab == this.tab_mullion)
            {
                // The mullion, transom and admin tabs have no stored sub-mode; they only set MODE,
                // reload defaults and zoom.
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "MULLION");

                ath_front_defaults0();
                ath_front_mullion_defaults();

                displayImage1.zoomExtents();
            }

            // Transom
            else if (TabCtrl.SelectedTab == this.tab_transom)
            {
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "TRANSOM");

                ath_front_defaults0();
                ath_front_transom_defaults();

                displayImage1.zoomExtents();
            }

            // Field
            else if (TabCtrl.SelectedTab == this.tab_field)
            {
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "FIELD");

                ath_front_defaults0();
                ath_front_field_defaults();

                string field_mode = "";
                // The field tab reads its sub-mode from FIELD_CLASS. FIELD, KNEWALL and HEADWALL
                // each reload the field defaults and expand their own popup, while an empty value
                // redraws the preview.
                DalreLor.Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_mode);

                if (field_mode == "")
                {
                    cpl_dcl_image_front1(dtafp, DalreLor.Main.cfgGet("*FRONT*"));
                }
                else if (field_mode == "FIELD")
                {
                    ath_front_field_defaults();
                    athModalPopup_Check5.Expand();
                }
                else if (field_mode == "KNEWALL")
                {
                    ath_front_field_defaults();
                    athModalPopup_Check7.Expand();
                }
                else if (field_mode == "HEADWALL")
                {
                    ath_front_field_defaults();
                    athModalPopup_Check6.Expand();
                }
                displayImage1.zoomExtents();
            }

            // Settings
            else if (TabCtrl.SelectedTab == this.tab_setting)
            {
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "SETTING");

                ath_front_defaults0();
                ath_front_setting_defaults0();

                string setting_mode = "";
                // The settings tab reads SETTING_MODE. CALC, DRAW, DIM and LDR each choose their
                // own defaults method and popup, and an empty value redraws the preview.
                DalreLor.Main.cfgGet(new object[] { "*FRONT*", "SETTING_MODE" }, ref setting_mode);

                if (setting_mode == "")
                {
                    cpl_dcl_image_front1(dtafp, DalreLor.Main.cfgGet("*FRONT*"));
                }
                else if (setting_mode == "CALC")
                {
                    ath_front_setting_calc_defaults();
                    athModalPopup6.Expand();
                }
                else if (setting_mode == "DRAW")
                {
                    ath_front_setting_draw_defaults();
                    athModalPopup3.Expand();
                }
                else if (setting_mode == "DIM")
                {
                    ath_front_setting_dim_defaults();
                    athModalPopup_Check4.Expand();
                }
                else if (setting_mode == "LDR")
                {
                    ath_front_setting_ldr_defaults();
                    athModalPopup_Check3.Expand();
                }
                displayImage1.zoomExtents();
            }

            // Administration
            else if (TabCtrl.SelectedTab == this.tab_admin)
            {
                DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "ADMIN");

                ath_front_defaults0();
                ath_front_admin_defaults();

                displayImage1.zoomExtents();
            }

            // close runs after whichever branch ran, or none, and takes dtafp by ref.
            DalreLor.DtaFilePointer.close(ref dtafp);
        }

        /// <summary>
        /// Reloads only the object label from the FRONT object. The work is bracketed by
        /// m_defaults_is_running, so ath_front_main_action0 returns at once if it is reached while
        /// the label is being set.
        /// </summary>
        private void ath_front_defaults0()
        {
            m_defaults_is_running = true;
            DalreLor.Ename ent = new DalreLor.Ename();
            DalreLor.DtaFilePointer dtafp = new DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ent, "FRONT"))
            {
                dtafp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.DXF_OBJECT, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            // objLabelHeader builds the label text from the record returned by dtafp.get. The
            // pointer is closed right after, since nothing else here reads it.
            lbl_obj_label.Text = DalreLor.Main.objLabelHeader(dtafp.get(""));
            DalreLor.DtaFilePointer.close(ref dtafp);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Handles the main section's keys. rough, div, gap, receptor and splice toggle MAIN_MODE.
        /// is_gap, is_receptor and is_splice bring the popup check box and the object data into
        /// line. Any other key opens and closes the object and does nothing else.
        /// </summary>
        private void ath_front_main_action0(string key)
        {
            // IMPORTANT
            if (m_defaults_is_running)
            {
                // The guard returns before the object is opened, so there is no pointer to close
                // on this path.
                return;
            }

            // Enames
            DalreLor.Ename ent = new DalreLor.Ename();
            DalreLor.DtaFilePointer dtafp = new DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ent, "FRONT"))
            {
                dtafp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.DXF_OBJECT, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            // Configs
            string main_mode = "";
            // MAIN_MODE is read once, and every branch below compares against this copy.
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "MAIN_MODE" }, ref main_mode);

            // ROUGH
            if (key == "rough")
            {
                // A MAIN_MODE that differs from ROUGH, or is empty, becomes ROUGH, while ROUGH
                // becomes null. For example, DIV followed by rough gives ROUGH, and rough again
                // clears it. Only one main section mode is stored at a time.
                if (main_mode != "ROUGH")
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "ROUGH");
                }
                else
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                }

                // After a mode change, the label, the main defaults and then the section's
                // defaults are reloaded in that order; each branch below repeats this sequence.
                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_rough_defaults();
            }

            // DIV (Height - Width)
            else if (key == "div")
            {
                if (main_mode != "DIV")
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "DIV");
                }
                else
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                }

                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_div_defaults();
            }

            // GAP
            else if (key == "gap")
            {
                if (main_mode != "GAP")
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "GAP");
                }
                else
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                }

                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_gap_defaults();
            }
            else if (key == "is_gap")
            {
                // Checking the box while GAP is not the stored mode makes GAP the mode. Checking
                // it while GAP is already the mode unchecks the box again from code and leaves the
                // stored gaps as they are.
                if (athModalPopup_Check1.InternalCheckBox.Checked)
                {
                    if (main_mode != "GAP")
                    {
                        DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "GAP");
                    }
                    else
                    {
                        athModalPopup_Check1.InternalCheckBox.Checked = false;
                    }
                }
                else
                {
                    // Unchecking resets all four gap sides to 0.0 and sets EQUAL to 1 on the
                    // object.
                    dtafp.lobjSet(new object[] { "GAP", "HEAD" }, 0.0);
                    dtafp.lobjSet(new object[] { "GAP", "SILL" }, 0.0);
                    dtafp.lobjSet(new object[] { "GAP", "LEFT" }, 0.0);
                    dtafp.lobjSet(new object[] { "GAP", "RIGHT" }, 0.0);
                    dtafp.lobjSet(new object[] { "GAP", "EQUAL" }, 1);

                    // MAIN_MODE is cleared only when it was GAP, so a different section's stored
                    // mode survives.
                    if (main_mode == "GAP")
                    {
                        DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                    }

                    // The front is recalculated from the updated object before the panels are
                    // reloaded, so they show the zeroed gaps.
                    cpl_front_recalc(dtafp);
                }

                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_gap_defaults();
            }

            // RECEPTOR
            else if (key == "receptor")
            {
                if (main_mode != "RECEPTOR")
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "RECEPTOR");
                }
                else
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                }

                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_receptor_defaults();
            }
            else if (key == "is_receptor")
            {
                // The receptor state comes from the object, not from config. It is on if any of
                // the four sides has a true NBR flag; for example, only LEFT set gives true.
                bool head_nbr = false;
                bool sill_nbr = false;
                bool left_nbr = false;
                bool right_nbr = false;

                dtafp.lobjGet(new string[] { "RECEPTOR", "HEAD", "NBR" }, ref head_nbr);
                dtafp.lobjGet(new string[] { "RECEPTOR", "SILL", "NBR" }, ref sill_nbr);
                dtafp.lobjGet(new string[] { "RECEPTOR", "LEFT", "NBR" }, ref left_nbr);
                dtafp.lobjGet(new string[] { "RECEPTOR", "RIGHT", "NBR" }, ref right_nbr);

                bool is_receptor = head_nbr || sill_nbr || left_nbr || right_nbr ? true : false;

                // When the object's state already matches the check box, nothing happens, not even
                // a reload of the panels.
                if (is_receptor != athModalPopup_Check8.InternalCheckBox.Checked)
                {
                    if (athModalPopup_Check8.InternalCheckBox.Checked)
                    {
                        if (main_mode != "RECEPTOR")
                        {
                            DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "RECEPTOR");
                        }
                        else
                        {
                            // As with is_gap, checking the box while RECEPTOR is already the mode
                            // unchecks it again from code.
                            athModalPopup_Check8.InternalCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        // Chk lst
                        CplMap<string, double> chk_lst = new CplMap<string, double>();

                        // All four sides get 0.0 in chk_lst, and cpl_front_chk_receptor runs with
                        // false while the old NBR flags are still on the object; they are zeroed
                        // only afterwards.
                        chk_lst["HEAD"] = chk_lst["SILL"] = chk_lst["LEFT"] = chk_lst["RIGHT"] = 0.0;
                        cpl_front_chk_receptor(dtafp, chk_lst, false);

                        // Update Receptor
                        dtafp.lobjSet(new object[] { "RECEPTOR", "HEAD", "NBR" }, 0);
                        dtafp.lobjSet(new object[] { "RECEPTOR", "SILL", "NBR" }, 0);
                        dtafp.lobjSet(new object[] { "RECEPTOR", "LEFT", "NBR" }, 0);
                        dtafp.lobjSet(new object[] { "RECEPTOR", "RIGHT", "NBR" }, 0);

                        // MAIN_MODE is cleared only if it was RECEPTOR.
                        if (main_mode == "RECEPTOR")
                        {
                            DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                        }
                    }

                    ath_front_defaults0();
                    ath_front_main_defaults0();
                    ath_front_main_receptor_defaults();
                }
            }

            // SPLICE
            else if (key == "splice")
            {
                if (main_mode != "SPLICE")
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "SPLICE");
                }
                else
                {
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                }

                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_splice_defaults();
            }
            else if (key == "is_splice")
            {
                // Checking the splice box follows the same rule as is_gap: it sets SPLICE, or
                // unchecks itself if SPLICE is already the mode.
                if (athModalPopup_Check2.InternalCheckBox.Checked)
                {
                    if (main_mode != "SPLICE")
                    {
                        DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, "SPLICE");
                    }
                    else
                    {
                        athModalPopup_Check2.InternalCheckBox.Checked = false;
                    }
                }
                else
                {
                    // cfg[splice][hor]=!
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "SPLICE", "HOR" }, null);

                    // cfg[splice]
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "SPLICE", "HEAD" }, null);
                    DalreLor.Main.cfgSet(new object[] { "*FRONT*", "SPLICE", "SILL" }, null);

                    // lobj[splice][hor]=!
                    dtafp.lobjSet(new object[] { "ROUGH", "SPLICE", "HOR" }, null);

                    // lobj[splice]
                    dtafp.lobjSet(new object[] { "ROUGH", "SPLICE", "HEAD" }, null);
                    dtafp.lobjSet(new object[] { "ROUGH", "SPLICE", "SILL" }, null);

                    // The HOR, HEAD and SILL splice entries are now null both in *FRONT* SPLICE
                    // config and under ROUGH SPLICE on the object. MAIN_MODE is cleared only if it
                    // was SPLICE. Unlike is_gap, no recalculation is called on this path.
                    if (main_mode == "SPLICE")
                    {
                        DalreLor.Main.cfgSet(new object[] { "*FRONT*", "MAIN_MODE" }, null);
                    }
                }

                // Unlike is_receptor, is_splice reloads the panels whichever way the box went.
                ath_front_defaults0();
                ath_front_main_defaults0();
                ath_front_main_splice_defaults();

            }
            // Reached for every key, including unknown ones, so the pointer is always closed.
            DalreLor.DtaFilePointer.close(ref dtafp);
        }
    }
}
