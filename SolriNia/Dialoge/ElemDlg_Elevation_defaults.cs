/*
 * Keeps the pages of an element elevation dialog in step with the element's stored data. Each
 * *_defaults method reads attributes of _elemData and nested values of _dimensionData or
 * _profileData into the page's controls, then redraws the dp_img preview. Each *_action method
 * gets a key naming the control that changed and writes the new value back into the nested item.
 * It then pushes the whole item into the element with att_set and calls the matching *_defaults to
 * refresh. m_defaults_is_running is set while controls are being filled, so the action methods do
 * nothing during that time. The admin page works on the data file of the object being edited, and
 * a static helper draws a highlighted octant picker.
 */
using System;
using DalreLor;

namespace SolriNia.Dialoge
{

   partial class ElemDlg_Elevation
   {
      // switch values stored under the element keys (IS_LABEL, IS_DIM, SYMBOL ...) and answered by ObjRestore / ObjPresetRem
      const int kTrue = 1, kFalse = 0;

      /// <summary>
      /// Sets up the settings popups from the element's IS_LABEL, IS_DIM and PR_MODE attributes: it
      /// ticks the label and dimension switches and opens the popup that PR_MODE names.
      /// </summary>
      private void setting_defaults0()
      {
         // While this flag is true every *_action method returns at once, so setting checkboxes
         // below cannot be taken as user edits and written back into the element.
         m_defaults_is_running = true;

         // i1 starts at 1, so unless att_get writes a value the label switch counts as on.
         int i1 = 1;
         _elemData.att_get("IS_LABEL", ref i1);
         // Any non-zero value counts as on here; a stored 2 ticks the box, while the dimension
         // flags read in setting_defaults count only an exact kTrue.
         bool is_label = (i1 != kFalse);

         int i = 1;
         _elemData.att_get("IS_DIM", ref i);
         bool is_dim = (i != kFalse);

         // The switches are set before the view is updated, so the popup shown below already
         // carries the stored state.
         mp_dim.InternalCheckBox.Checked = is_dim;
         mp_label.InternalCheckBox.Checked = is_label;

         string pr_mode = "";
         _elemData.att_get("PR_MODE", ref pr_mode);

         // PR_MODE picks the one popup to open; an empty or unknown mode, including a missing
         // attribute that leaves pr_mode as "", closes every popup.
         switch (pr_mode)
         {
            case "DRAW":
               athFlowLayoutForPopup1.UpdateView(mp_draw);
               break;
            case "LABEL":
               athFlowLayoutForPopup1.UpdateView(mp_label);
               break;
            case "DIM":
               athFlowLayoutForPopup1.UpdateView(mp_dim);
               break;
            case "FRAME":
               athFlowLayoutForPopup1.UpdateView(mp_frame);
               break;
            case "SASH":
               athFlowLayoutForPopup1.UpdateView(mp_sash);
               break;
            case "INFILL":
               athFlowLayoutForPopup1.UpdateView(mp_infill);
               break;
            default:
               athFlowLayoutForPopup1.CloseAll();
               break;
         }

         // Cleared only after all controls are set, so handlers reached during the whole update
         // stay blocked.
         m_defaults_is_running = false;
      }

      /// <summary>
      /// Handles a change on the settings pages; key names the control, and most branches store the
      /// new value in _elemData or _dimensionData and then refresh through setting_defaults.
      /// </summary>
      private void setting_action(string key)
      {
         // Returns while a defaults method is filling controls; otherwise a programmatic Checked
         // change would be written straight back as an edit.
         if (m_defaults_is_running)
            return;

         // gen is used only by the panel_ldr branch; an empty DataItem stands in when gen_from_cfg
         // gives null, so objTxtGen always gets an object.
         DataItem gen = _elemData.gen_from_cfg(true);
         if (gen == null)
            gen = new DataItem();

         if (key == "is_symbol")
         {
            // SYMBOL is stored as kTrue or kFalse, which setting_defaults reads back as any value
            // other than kFalse meaning on.
            _elemData.att_set("SYMBOL", chk_is_symbol2.Checked ? kTrue : kFalse);
            setting_defaults();
         }
         else if (key == "layer")
         {
            // openDlg returning false leaves the page as it is; a refresh follows only when it
            // reports a change.
            if (btn_layer.openDlg("ELEM"))
               setting_defaults();
         }
         else if (key == "is_elem")
         {
            if (chk_is_elem.Checked)
            {
               // The flag lives in the nested path LABEL/ELEM/IS_LABEL, and the whole dimension
               // item is then stored again as the element's DIMENSION attribute.
               _dimensionData.@set(new object[] { "LABEL", "ELEM", "IS_LABEL" }, 1);
               _elemData.att_set("DIMENSION", _dimensionData);
            }
            else
            {
               _dimensionData.@set(new object[] { "LABEL", "ELEM", "IS_LABEL" }, 0);
               _elemData.att_set("DIMENSION", _dimensionData);

               // After a label is switched off, the IS_LABEL values of every child under LABEL are
               // added up to see whether any label is still on.
               int sum = 0;
               object[] keys = new object[0];
               _dimensionData.getKeyList(ref keys, "LABEL");
               foreach (object key1 in keys)
               {
                  // Starts at 0 so a child whose IS_LABEL cannot be read adds nothing to the sum.
                  int is_label = 0;
                  _dimensionData.@get(new object[] { "LABEL", key1, "IS_LABEL" }, ref is_label);
                  sum += is_label;
               }

               // Example: ELEM 0 and PANEL 1 give sum 1, so labelling stays; with both at 0 the
               // element's IS_LABEL is cleared, PR_MODE is removed and the page is refreshed.
               if (sum == 0)
               {
                  _elemData.att_set("IS_LABEL", 0);
                  _elemData.att_remove("PR_MODE");
                  setting_defaults();
               }
            }
         }
         else if (key == "is_panel")
         {
            // Same as the ELEM branch above, but for the LABEL/PANEL flag; switching off runs the
            // same check over all label children.
            if (chk_is_panel.Checked)
            {
               _dimensionData.@set(new object[] { "LABEL", "PANEL", "IS_LABEL" }, 1);
               _elemData.att_set("DIMENSION", _dimensionData);
            }
            else
            {
               _dimensionData.@set(new object[] { "LABEL", "PANEL", "IS_LABEL" }, 0);
               _elemData.att_set("DIMENSION", _dimensionData);

               int sum = 0;
               object[] keys = new object[0];
               _dimensionData.getKeyList(ref keys, "LABEL");
               foreach (object key1 in keys)
               {
                  int is_label = 0;
                  _dimensionData.@get(new object[] { "LABEL", key1, "IS_LABEL" }, ref is_label);
                  sum += is_label;
               }

               if (sum == 0)
               {
                  _elemData.att_set("IS_LABEL", 0);
                  _elemData.att_remove("PR_MODE");
                  setting_defaults();
               }
            }
         }
         else if (key == "txtgen")
         {
            // The text dialog's result is not read back here and no refresh follows.
            btn_txtgen.openDlg("ELEM");
         }
         else if (key == "panel_ldr")
         {
            // The leader data stored under LABEL/PANEL/LDR is taken as the starting point for the
            // leader dialog.
            DataItem ldr0 = _dimensionData.@get(new object[] { "LABEL", "PANEL", "LDR" });

            string[] txt = new string[0];
            // Generated text lines are added under TXT only when objTxtGen reports success;
            // otherwise the stored leader keeps its old text.
            if (Main.objTxtGen(ref txt, gen))
            {
               ldr0.@set("TXT", txt);
            }

            DataItem subtypes = Main.ldrSubtypes();
            string cfg_ldr = "";
            // cfg_ldr is the config key named by FRONT_PANEL/SOURCE; the leader data is written
            // there before the dialog opens and read back from the same key afterwards.
            subtypes.@get(new object[] { "FRONT_PANEL", "SOURCE" }, ref cfg_ldr);
            Main.cfgSet(cfg_ldr, ldr0);

            // These *LDR* entries must be in the config before LspDlg.Ldr runs, so the dialog
            // opens with these application, subtype and release values.
            Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
            Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "FRONT_PANEL");
            int[] releases = { 2, 3 };
            Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, releases);
            bool update = false;

            // The dialog gets this window's handle as its owner and returns whether the user
            // changed the leader.
            update = SolriNia.LspDlg.Ldr(true, this.Handle.ToInt64());

            if (update)
            {
               // On a change the edited leader is copied from the config key back into the
               // dimension item and the element, then the page is redrawn.
               _dimensionData.@set(new object[] { "LABEL", "PANEL", "LDR" }, Main.cfgGet(cfg_ldr));
               _elemData.att_set("DIMENSION", _dimensionData);
               setting_defaults();
            }
         }
         else if (key == "dim_outl")
         {
            // The outline dimension switch is stored as kTrue or kFalse under DIM/OUTL/IS_DIM, and
            // the page is refreshed so the preview shows it.
            _dimensionData.@set(new object[] { "DIM", "OUTL", "IS_DIM" }, chk_dim_outl.Checked ? kTrue : kFalse);
            _elemData.att_set("DIMENSION", _dimensionData);
            setting_defaults();
         }
         else if (key == "dim_outl_a")
         {
            // Opens the outline dimension settings dialog; nothing on this page is refreshed
            // afterwards.
            DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", m_helpTopic);
         }
      }

      /// <summary>
      /// Fills the checkboxes of the popup named by PR_MODE and redraws the element preview with a
      /// view derived from VIEW and the elevation type.
      /// </summary>
      private void setting_defaults()
      {
         m_defaults_is_running = true;

         string pr_mode = "";
         _elemData.att_get("PR_MODE", ref pr_mode);

         int i1 = 1;
         _elemData.att_get("SYMBOL", ref i1);
         bool is_symbol = (i1 != kFalse);

         int is_label = 1;
         _elemData.att_get("IS_LABEL", ref is_label);

         int is_dim = 1;
         _elemData.att_get("IS_DIM", ref is_dim);

         int? vis = null;
         _elemData.att_get("VIEW", ref vis);

         Ename orig = new Ename();
         _elemData.att_get("ORIG", ref orig);

         // The elevation type comes from the original entity when ORIG names one, and from the
         // ELEVATIONTYPE config value otherwise.
         bool is_ath_elevation = false;
         if (!Ename.isNullOrEmpty(orig))
         {
            // The flag is true if either check on the original entity holds.
            is_ath_elevation = cpl.elevationType(orig) || cpl.elevationModel(orig);
         }
         else
         {
            int app_usage = 0;
            Main.cfgGet("ELEVATIONTYPE", ref app_usage);
            // Only a config value of exactly 1 counts; 0, 2 or an unread value of 0 give false.
            is_ath_elevation = (app_usage == 1);
         }

         // VIEW is read into a nullable with no default, so if the element has no VIEW attribute,
         // it is taken as 0. For an elevation of this type the stored value is flipped before the
         // preview: 0 becomes 1 and 1 becomes 0.
         int view = is_ath_elevation ? 1 - vis.GetValueOrDefault() : vis.GetValueOrDefault();

         // Only the controls of the popup that PR_MODE names are set; the other popups keep
         // whatever they last showed.
         if (pr_mode == "DRAW")
         {
            chk_is_symbol2.Checked = is_symbol;
         }
         else if (pr_mode == "LABEL")
         {
            int is_elem = 0;
            // A flag counts as checked only when @get succeeds and the value is exactly kTrue; a
            // missing entry or 0 leaves the box unticked.
            bool is_label_elem = _dimensionData.@get(new object[] { "LABEL", "ELEM", "IS_LABEL" }, ref is_elem) ? (is_elem == kTrue) : false;

            int is_panel = 0;
            bool is_label_panel = _dimensionData.@get(new object[] { "LABEL", "PANEL", "IS_LABEL" }, ref is_panel) ? (is_panel == kTrue) : false;

            _dimensionData.@get(new object[] { "LABEL", "PANEL", "LDR" });

            chk_is_elem.Checked = is_label_elem;
            chk_is_panel.Checked = is_label_panel;
         }
         else if (pr_mode == "DIM")
         {
            int is_val = 0;
            bool is_dim_outl = _dimensionData.@get(new object[] { "DIM", "OUTL", "IS_DIM" }, ref is_val) ? (is_val == kTrue) : false;

            chk_dim_outl.Checked = is_dim_outl;
         }

         // DIMENSION is written back first so the gen item built next, and with it the preview,
         // includes the current dimension data.
         _elemData.att_set("DIMENSION", _dimensionData);
         DataItem gen = _elemData.gen_from_cfg(true);
         // The derived view is set only on the gen item passed to the preview, not through att_set
         // on the element.
         gen.@set("VIEW", view);
         cpl_dcl_image_elem(dp_img, gen, null);

         m_defaults_is_running = false;
      }

      /// <summary>
      /// Fills the frame profile page from FRAME/REBATE and FRAME/FIXING in _profileData, sets
      /// which fixing fields can be edited, and redraws the frame profile preview.
      /// </summary>
      private void profile_frame_defaults()
      {
         m_defaults_is_running = true;

         // Every value starts at 0, so an entry that @get does not fill shows as 0 in its box.
         Double sash = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "SASH" }, ref sash);

         Double bottom = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "BOTTOM" }, ref bottom);

         Double door = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "DOOR" }, ref door);

         Double fix = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "FIX" }, ref fix);

         Double bar = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "BAR" }, ref bar);

         int v = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "IS_FIXING" }, ref v);
         // Only an exact kTrue turns fixing on; 0 or a missing entry leaves it off.
         bool is_fixing = (v == kTrue);

         v = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "SILL_FIXING" }, ref v);
         bool sill_fixing = (v == kTrue);

         Double thick = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "THICK" }, ref thick);

         Double width = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "WIDTH" }, ref width);

         Double vt = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "VT" }, ref vt);

         tb_frame_sash.setVal(sash);
         tb_frame_bottom.setVal(bottom);
         tb_frame_door.setVal(door);
         tb_frame_fix.setVal(fix);
         tb_frame_bar.setVal(bar);

         tb_frame_thick.setVal(thick);
         tb_frame_width.setVal(width);
         tb_frame_vt.setVal(vt);

         // The sill checkbox and the thickness, width and VT boxes can be edited only while fixing
         // is on.
         if (is_fixing)
         {
            chk_is_fixing.Checked = true;

            chk_sill_fixing.Checked = sill_fixing ? true : false;
            chk_sill_fixing.Enabled = true;

            tb_frame_thick.Enabled = true;
            tb_frame_width.Enabled = true;
            tb_frame_vt.Enabled = true;
         }
         else
         {
            chk_is_fixing.Checked = false;

            // Only the checkbox is cleared; the stored SILL_FIXING value stays, so turning fixing
            // back on shows it ticked again.
            chk_sill_fixing.Checked = false;
            chk_sill_fixing.Enabled = false;

            tb_frame_thick.Enabled = false;
            tb_frame_width.Enabled = false;
            tb_frame_vt.Enabled = false;
         }

         // FRAME is written to the element only when isDir reports true for _frameData.
         if (_frameData.isDir())
         {
            _elemData.att_set("FRAME", _frameData);
         }

         // The drawing is cleared first so the new profile is not drawn over the previous one,
         // then zoomed to fit what was drawn.
         dp_img.gdx().clear();
         cpl_gdx_image_elem_profiles(dp_img.gdx(), "FRAME");
         dp_img.zoomExtents();

         m_defaults_is_running = false;

      }

      /// <summary>
      /// Handles an edit on the frame profile page; each text box is compared with its stored
      /// value, and only a real change is stored in PROFILE and redrawn.
      /// </summary>
      private void profile_frame_action(string key)
      {
         if (m_defaults_is_running)
            return;

         // All stored values are read first; each branch then uses only its own value as both the
         // starting value and the value to compare against.
         Double sash = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "SASH" }, ref sash);
         Double bottom = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "BOTTOM" }, ref bottom);
         Double door = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "DOOR" }, ref door);
         Double fix = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "FIX" }, ref fix);
         Double bar = 0;
         _profileData.@get(new object[] { "FRAME", "REBATE", "BAR" }, ref bar);

         int is_fixing = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "IS_FIXING" }, ref is_fixing);
         int sill_fixing = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "SILL_FIXING" }, ref sill_fixing);
         Double thick = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "THICK" }, ref thick);
         Double width = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "WIDTH" }, ref width);
         Double vt = 0;
         _profileData.@get(new object[] { "FRAME", "FIXING", "VT" }, ref vt);

         if (key == "sash")
         {
            // val starts as the stored value, and getVal may replace it with the box's entry;
            // setVal then writes it back so the box shows the value as read.
            Double val = sash;
            tb_frame_sash.getVal(ref val);
            tb_frame_sash.setVal(val);
            // The comparison is exact: stored 12 and typed 12 cause no write or redraw, while
            // typed 14 is stored, written to PROFILE and redrawn.
            if (val != sash)
            {
               _profileData.@set(new object[] { "FRAME", "REBATE", "SASH" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }
         else if (key == "bottom")
         {
            Double val = bottom;
            tb_frame_bottom.getVal(ref val);
            tb_frame_bottom.setVal(val);
            if (val != bottom)
            {
               _profileData.@set(new object[] { "FRAME", "REBATE", "BOTTOM" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }
         else if (key == "door")
         {
            Double val = door;
            tb_frame_door.getVal(ref val);
            tb_frame_door.setVal(val);
            if (val != door)
            {
               _profileData.@set(new object[] { "FRAME", "REBATE", "DOOR" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }
         else if (key == "fix")
         {
            Double val = fix;
            tb_frame_fix.getVal(ref val);
            tb_frame_fix.setVal(val);
            if (val != fix)
            {
               _profileData.@set(new object[] { "FRAME", "REBATE", "FIX" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }
         else if (key == "bar")
         {
            Double val = bar;
            tb_frame_bar.getVal(ref val);
            tb_frame_bar.setVal(val);
            if (val != bar)
            {
               _profileData.@set(new object[] { "FRAME", "REBATE", "BAR" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }

         else if (key == "is_fixing")
         {
            // Unchecking stores null instead of kFalse; profile_frame_defaults starts its read at
            // 0, so anything other than kTrue reads back as off.
            _profileData.@set(new object[] { "FRAME", "FIXING", "IS_FIXING" }, chk_is_fixing.Checked ? (object)kTrue : null);
            _elemData.att_set("PROFILE", _profileData);
            profile_frame_defaults();
         }

         else if (key == "sill_fixing")
         {
            // Same as IS_FIXING: checked stores kTrue, unchecked stores null, and the page is
            // always redrawn, even if the value did not change.
            _profileData.@set(new object[] { "FRAME", "FIXING", "SILL_FIXING" }, chk_sill_fixing.Checked ? (object)kTrue : null);
            _elemData.att_set("PROFILE", _profileData);
            profile_frame_defaults();
         }

         else if (key == "thick")
         {
            Double val = thick;
            tb_frame_thick.getVal(ref val);
            tb_frame_thick.setVal(val);
            if (val != thick)
            {
               _profileData.@set(new object[] { "FRAME", "FIXING", "THICK" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }

         else if (key == "width")
         {
            Double val = width;
            tb_frame_width.getVal(ref val);
            tb_frame_width.setVal(val);
            if (val != width)
            {
               _profileData.@set(new object[] { "FRAME", "FIXING", "WIDTH" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }

         else if (key == "vt")
         {
            Double val = vt;
            tb_frame_vt.getVal(ref val);
            tb_frame_vt.setVal(val);
            if (val != vt)
            {
               _profileData.@set(new object[] { "FRAME", "FIXING", "VT" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_frame_defaults();
            }
         }
      }

      /// <summary>
      /// Fills the sash rebate boxes from SASH/REBATE in _profileData and redraws the sash profile
      /// preview; unread values show as 0.
      /// </summary>
      private void profile_sash_defaults()
      {
         m_defaults_is_running = true;

         Double frame = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "FRAME" }, ref frame);

         Double bottom = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "BOTTOM" }, ref bottom);

         Double door = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "DOOR" }, ref door);

         Double fix = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "FIX" }, ref fix);

         Double bar = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "BAR" }, ref bar);

         tb_sash_frame.setVal(frame);
         tb_sash_bottom.setVal(bottom);
         tb_sash_door.setVal(door);
         tb_sash_fix.setVal(fix);
         tb_sash_bar.setVal(bar);

         if (_frameData.isDir())
         {
            _elemData.att_set("FRAME", _frameData);
         }

         dp_img.gdx().clear();
         cpl_gdx_image_elem_profiles(dp_img.gdx(), "SASH");
         dp_img.zoomExtents();

         m_defaults_is_running = false;
      }

      /// <summary>
      /// Handles an edit on the sash rebate boxes; a typed value is stored in PROFILE and redrawn
      /// only when it differs from the stored one.
      /// </summary>
      private void profile_sash_action(string key)
      {
         if (m_defaults_is_running)
            return;

         Double frame = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "FRAME" }, ref frame);
         Double bottom = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "BOTTOM" }, ref bottom);
         Double door = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "DOOR" }, ref door);
         Double fix = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "FIX" }, ref fix);
         Double bar = 0;
         _profileData.@get(new object[] { "SASH", "REBATE", "BAR" }, ref bar);

         if (key == "frame")
         {
            // Same steps as the frame page: start from the stored value, read the box, write the
            // box back, and compare exactly.
            Double val = frame;
            tb_sash_frame.getVal(ref val);
            tb_sash_frame.setVal(val);
            if (val != frame)
            {
               _profileData.@set(new object[] { "SASH", "REBATE", "FRAME" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_sash_defaults();
            }
         }
         else if (key == "bottom")
         {
            Double val = bottom;
            tb_sash_bottom.getVal(ref val);
            tb_sash_bottom.setVal(val);
            if (val != bottom)
            {
               _profileData.@set(new object[] { "SASH", "REBATE", "BOTTOM" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_sash_defaults();
            }
         }
         else if (key == "door")
         {
            Double val = door;
            tb_sash_door.getVal(ref val);
            tb_sash_door.setVal(val);
            if (val != door)
            {
               _profileData.@set(new object[] { "SASH", "REBATE", "DOOR" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_sash_defaults();
            }
         }
         else if (key == "fix")
         {
            Double val = fix;
            tb_sash_fix.getVal(ref val);
            tb_sash_fix.setVal(val);
            if (val != fix)
            {
               _profileData.@set(new object[] { "SASH", "REBATE", "FIX" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_sash_defaults();
            }
         }
         else if (key == "bar")
         {
            Double val = bar;
            tb_sash_bar.getVal(ref val);
            tb_sash_bar.setVal(val);
            if (val != bar)
            {
               _profileData.@set(new object[] { "SASH", "REBATE", "BAR" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_sash_defaults();
            }
         }
      }

      /// <summary>
      /// Fills the infill panel boxes from INFILL/PANEL in _profileData and redraws the infill
      /// profile preview.
      /// </summary>
      private void profile_infill_defaults()
      {
         m_defaults_is_running = true;

         Double thick = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "THICK" }, ref thick);

         Double inset = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "INSET" }, ref inset);

         Double vt = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "VT" }, ref vt);

         tb_infill_thick.setVal(thick);
         tb_infill_inset.setVal(inset);
         tb_infill_vt.setVal(vt);

         if (_frameData.isDir())
         {
            _elemData.att_set("FRAME", _frameData);
         }

         dp_img.gdx().clear();
         cpl_gdx_image_elem_profiles(dp_img.gdx(), "INFILL");
         dp_img.zoomExtents();

         m_defaults_is_running = false;
      }

      /// <summary>
      /// Handles an edit on the infill panel boxes, storing a changed thickness, inset or VT in
      /// PROFILE and redrawing.
      /// </summary>
      private void profile_infill_action(string key)
      {
         if (m_defaults_is_running)
            return;

         Double thick = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "THICK" }, ref thick);
         Double inset = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "INSET" }, ref inset);
         Double vt = 0;
         _profileData.@get(new object[] { "INFILL", "PANEL", "VT" }, ref vt);

         if (key == "thick")
         {
            // Example: stored inset 0 and typed 5 give val 5, so INFILL/PANEL/THICK is set and
            // profile_infill_defaults redraws.
            Double val = thick;
            tb_infill_thick.getVal(ref val);
            tb_infill_thick.setVal(val);
            if (val != thick)
            {
               _profileData.@set(new object[] { "INFILL", "PANEL", "THICK" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_infill_defaults();
            }
         }
         else if (key == "inset")
         {
            Double val = inset;
            tb_infill_inset.getVal(ref val);
            tb_infill_inset.setVal(val);
            if (val != inset)
            {
               _profileData.@set(new object[] { "INFILL", "PANEL", "INSET" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_infill_defaults();
            }
         }
         else if (key == "vt")
         {
            Double val = vt;
            tb_infill_vt.getVal(ref val);
            tb_infill_vt.setVal(val);
            if (val != vt)
            {
               _profileData.@set(new object[] { "INFILL", "PANEL", "VT" }, val);
               _elemData.att_set("PROFILE", _profileData);
               profile_infill_defaults();
            }
         }
      }

      /// <summary>
      /// Handles the admin page: label and country edits, order choice, and object restore, save,
      /// preset and reset, mostly through the data file of the object being edited.
      /// </summary>
      private void admin_action(string key)
      {
         if (m_defaults_is_running)
            return;

         Ename obj = new Ename();
         DtaFilePointer df = new DtaFilePointer();

         // The data file is opened only when editObj finds an edited ELEM object; otherwise df
         // stays the default-constructed pointer used by the calls below.
         if (Main.editObj(ref obj, "ELEM"))
            df = DtaFilePointer.open(DtaType.ELEM, DtaFilePointer.kReadWrite, obj, null);

         string country = "";
         // The element's own COUNTRY is used when present; otherwise the config default _COUNTRY
         // is used.
         if (_elemData.att_get("COUNTRY", ref country) == false)
            Main.cfgGet("_COUNTRY", ref country);

         ////////////////////////////////////////////

         string label = "";
         df.lobjGet(new object[] { "", "LABEL" }, ref label);

         if (key == "country")
         {
            // The text box is refilled for the new country before COUNTRY is stored, using the
            // label read from the data file.
            string code = cb_country.getCountryCode(cb_country.SelectedIndex);
            tb_label.Text = Main.bezGet(label, code);
            _elemData.att_set("COUNTRY", code);
         }
         else if (key == "label")
         {
            // The label is passed by ref and the result of Validate is what gets written back to
            // the data file.
            tb_label.Validate(ref label, country);
            df.lobjSet(new object[] { "", "LABEL" }, label);
         }
         else if (key == "label_edit")
         {
            // An empty result from the edit button leaves the stored label and the text box as
            // they are.
            string codetxt = btn_label_edit.Clicked(label, country);
            if (codetxt.Length > 0)
            {
               df.lobjSet(new object[] { "", "LABEL" }, codetxt);
               tb_label.Text = Main.bezGet(codetxt, country);
            }
         }

         ////////////////////////////////////////////

         else if (key == "order")
         {
            // The chosen order keyword is written to the data file, the element attribute and the
            // visible label, so all three stay the same.
            DataItem gen = _elemData.gen_from_cfg(false);
            string keyw = SolriNia.Ath.objOrderMenu(gen);
            df.@set(new object[] { "", "ORDER" }, keyw);
            _elemData.att_set("ORDER", keyw);
            lbl_order.Text = keyw;
         }

         ////////////////////////////////////////////

         else if (key == "restore")
         {
            int ret = 0;
            ret = SolriNia.LspDlg.ObjRestore("ELEM", 1, this.Handle.ToInt64());
            // Only a return value equal to kTrue counts as a restore; anything else leaves the
            // page unchanged.
            if (ret == kTrue)
            {
               VertexArray vl = new VertexArray();
               // VL is read and written back, and MODE is set to ADMIN, before elemInit runs.
               _elemData.att_get("VL", ref vl);
               _elemData.att_set("VL", vl);
               _elemData.att_set("MODE", "ADMIN");

               Main.elemInit();

               // The data items are read again before admin_defaults so the page shows the
               // restored values, not the old cached ones.
               readDataItems();
               admin_defaults();
            }
         }
         else if (key == "save")
         {
            // The full gen item is first written into a temporary EDIT_ELEM file; _elemData.gen of
            // that file is stored as GEN, and the file is closed right after.
            DataItem gen = _elemData.gen_from_cfg(true);

            DtaFilePointer df0 = DtaFilePointer.open(DtaType.EDIT_ELEM, DtaFilePointer.kReadWrite);
            df0.@set(null, gen);
            df.@set("GEN", _elemData.gen(df0));
            DtaFilePointer.close(ref df0);

            // The TREE, FIELD, PROFILE and DIMENSION entries are copied from gen into the object's
            // data file one by one.
            df.@set("TREE", gen.@get("TREE"));
            df.@set("FIELD", gen.@get("FIELD"));
            df.@set("PROFILE", gen.@get("PROFILE"));
            df.@set("DIMENSION", gen.@get("DIMENSION"));

            VertexArray vl = new VertexArray();
            // VL is copied only when gen has one, so a missing VL does not overwrite the stored
            // one.
            if (gen.@get("VL", ref vl))
               df.@set("VL", vl);

            bool updated = false;
            // The page is reloaded only when ObjSave reports an update.
            updated = SolriNia.LspDlg.ObjSave("ELEM", this.Handle.ToInt64());

            if (updated)
            {
               readDataItems();
               admin_defaults();
            }
         }
         else if (key == "object")
         {
            // m_ret is set before Close so the value is in place when the dialog ends.
            m_ret = 3;
            Close();
         }
         else if (key == "preset")
         {
            SolriNia.LspFcn.elemPresetSave();
            readDataItems();
            admin_defaults();
         }
         else if (key == "preset_rem")
         {
            // The warning message appears only when the removal returns kTrue, but the page is
            // reloaded in every case so the preset button state is current.
            if (SolriNia.Ath.ObjPresetRem("ELEM") == kTrue)
            {
               string msg = Main.msgGet("ATH_CS_ELEM_034", "Element");
               msg += ("\n" + Main.msgGet("ATH_ELEM_049", "Voreinstellungen entfernt"));
               System.Windows.Forms.MessageBox.Show(msg, Main.MsgBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            readDataItems();
            admin_defaults();
         }
         else if (key == "reset")
         {
            // After the reset the data items are read again and both the admin page and defaults0
            // run, in that order.
            ElemDlg.ath_elem_reset();
            readDataItems();
            admin_defaults();
            defaults0();
         }
      }

      /// <summary>
      /// Fills the admin page from the edited object's data file and the element: order, country,
      /// label, name and product system, the preset button and the preview.
      /// </summary>
      private void admin_defaults()
      {
         m_defaults_is_running = true;

         Ename obj = new Ename();
         DtaFilePointer df = new DtaFilePointer();

         // As in admin_action, the file is opened only for an edited ELEM object; this method
         // closes it at the end.
         if (Main.editObj(ref obj, "ELEM"))
            df = DtaFilePointer.open(DtaType.ELEM, DtaFilePointer.kReadWrite, obj, null);
         ////////////////////////////////////////////

         string name = "";
         df.lobjGet(new object[] { "", "NAME" }, ref name);
         string order = "";
         // gen is built with false here for the order keys, and rebuilt with true further down for
         // the preview.
         DataItem gen = _elemData.gen_from_cfg(false);
         string order_cfg = Main.objKey(gen, RwTblType.OBTREE0);
         string order_elem = Main.objKey(gen, RwTblType.OBTREE1);
         // When both object keys built from gen agree, the order stored in the data file is shown;
         // otherwise the order is looked up from the element key.
         if (order_cfg == order_elem)
            df.@get(new object[] { "", "ORDER" }, ref order);
         else
            SolriNia.Ath.objOrderGet(order_elem, ref order);
         lbl_order.Text = order;

         string country = "";
         // Country falls back to the config default and is then stored on the element, so later
         // reads of COUNTRY find a value.
         if (_elemData.att_get("COUNTRY", ref country) == false)
            Main.cfgGet("_COUNTRY", ref country);

         string label = "";
         df.lobjGet(new object[] { "", "LABEL" }, ref label);

         ////////////////////////////////////////////

         int? vis = null;
         _elemData.att_get("VIEW", ref vis);

         Ename orig = new Ename();
         _elemData.att_get("ORIG", ref orig);

         bool is_ath_elevation = false;
         if (!Ename.isNullOrEmpty(orig))
         {
            is_ath_elevation = cpl.elevationType(orig) || cpl.elevationModel(orig);
         }
         else
         {
            int app_usage = 0;
            Main.cfgGet("ELEVATIONTYPE", ref app_usage);
            is_ath_elevation = (app_usage == 1);
         }

         // This derives the view the same way setting_defaults does, and the two must stay in step
         // so both pages preview alike. With VIEW stored as 1 on an elevation of this type, the
         // preview gets 0. If VIEW is missing, it is taken as 0.
         int view = is_ath_elevation ? 1 - vis.GetValueOrDefault() : vis.GetValueOrDefault();

         ////////////////////////////////////////////

         _elemData.att_set("COUNTRY", country);
         cb_country.selectCountry(country);

         lbl_name.setTxt(df);
         tb_label.Text = Main.bezGet(label, country);

         lbl_prodsys.setTxt(df);

         lbl_msg.Text = "";

         ////////////////////////////////////////////

         DataItem cfg = Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*ELEM*" });

         object[] preset_keys = new object[] { };
         if (cfg != null)
            cfg.getKeyList(ref preset_keys);

         btn_preset_rem.Enabled = preset_keys.Length > 0 ? true : false;

         // The preview uses the same view rule as setting_defaults, applied only to this gen item.
         gen = _elemData.gen_from_cfg(true);
         gen.@set("VIEW", view);
         cpl_dcl_image_elem(dp_img, gen, null);

         // The data file opened above is closed here, after the last read from it.
         DtaFilePointer.close(ref df);

         m_defaults_is_running = false;
      }


      #region cpl_GENERIC


      /// <summary>
      /// Draws points on a circle around the origin and colours only the vertex whose octant
      /// matches act_okt, for use as an octant picker image.
      /// </summary>
      public static void imageElemOktant(Controls.CplDisplayImage img, string act_okt)
      {
         img.gdx().clear();

         // The background is set to the system control colour so the picture blends with the
         // dialog around it.
         Color cl = new Color();
         cl.setOleColor(System.Drawing.SystemColors.Control.ToArgb());
         img.gdx().backColorSet(cl);

         // The points start at 22.5 degrees and step by 45 degrees at radius 100; the ninth step,
         // 382.5 degrees, is brought back by gAng to the first point's 22.5.
         double ang = Main.gRad(22.5);
         Point3dArray outl = new Point3dArray();
         for (int i = 0; i < 9; i++)
         {
            outl = outl.append(Main.polar(Point3d.kOrigin, ang, 100));
            ang = Main.gAng(ang + Main.gRad(45));
         }
         VertexArray vl0 = new VertexArray();
         vl0.fromPoints(outl, true);

         // act_okt must be a decimal number string; Convert.ToInt32 throws a FormatException on
         // any other text.
         int act_oktant = System.Convert.ToInt32(act_okt);
         for (int i = 0; i < vl0.len(); i++)
         {
            Vertex v = vl0.getVertex(i);
            // Each vertex's octant comes from gVxOktant; only the one equal to act_oktant gets the
            // colour flag, and the rest are drawn with UFO_NOCOLOR.
            int val = Main.gVxOktant(v);

            uint g_flags = GdxBasics.flag_make(0, val == act_oktant ? Gdx.UFO_COLOR : Gdx.UFO_NOCOLOR);

            cl.setColor(1);
            // Each vertex is drawn on its own as a one-vertex array, so its flag applies to it
            // alone.
            img.gdx().imageVl(null, g_flags, new VertexArray(v), cl, null, null, null, 2);
         }
         // Zooms to fit once, after all vertices are drawn.
         img.zoomExtents();
      }
      #endregion
   }
}
