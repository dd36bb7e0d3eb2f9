/*
 * Edits the window-profile settings of the element dialog and keeps the preview image in step with
 * them. The settings live in the configuration tree under "*ELEM*": PR_MODE picks which panel
 * (frame, sash or infill) is open, and each panel's dimensions sit under "PROFILE". Each action
 * handler reads a control, stores the value if it changed, and then calls the panel's defaults
 * method. That method reloads every control from the configuration and redraws the preview. The
 * shared flag m_defaults_is_running is set while a defaults method writes to controls, so the
 * change events this causes return early from the handlers. A separate axis routine computes the
 * element geometry, stores the vertex list of the current field under "AXIS"/"VL0" and sets the
 * dialog title.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolriNia;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;


namespace SolriNia.Dialoge {
	//*************************************************************************
	public partial class ElemDlg : CplForm {

		//------------------------------------------------------------------------
		private void ath_elem_profile_action0(string key) {

            // Returns early while a defaults method is filling controls, so control events raised
            // by that filling do not toggle the mode again.
            if(m_defaults_is_running)
                return;

            // The stored mode is read first so a click can be compared against the panel that is
            // already open.
            string mode="";
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PR_MODE"},ref mode);

            // Each button toggles its mode. For example, with mode "SASH", the key "profile_sash"
            // stores null and closes the sash panel, while "profile_frame" switches to "FRAME".
            // Any other key leaves PR_MODE unchanged.
            if (key == "profile_frame")
                DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PR_MODE"}, (mode == "FRAME")? null: "FRAME");
            else if(key == "profile_sash")
                DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PR_MODE"}, (mode == "SASH")? null: "SASH");
            else if(key == "profile_infill")
                DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PR_MODE"}, (mode == "INFILL")? null: "INFILL");
            
            // PR_MODE must be written before ath_elem_profile_defaults0 runs, because that method
            // reads it back to decide which popup to show or whether to close all of them.
            ath_elem_defaults0();
            ath_elem_profile_defaults0();

            bool is_modified=false;

            // After the popup update, a visible group box means this panel is now open, so its
            // fields are loaded and its own profile is drawn. If the box is hidden, the mode was
            // just toggled off and the generic image is drawn below instead.
            if (key == "profile_frame") {
                if (athModalPopup1.InternalGroupBox.Visible)
                    ath_elem_profile_frame_defaults();
                else
                    is_modified = true;
            }
            else if (key == "profile_sash") {
                if (athModalPopup2.InternalGroupBox.Visible)
                    ath_elem_profile_sash_defaults();
                else
                    is_modified=true;
            }
            else if (key == "profile_infill") {
                if (athModalPopup3.InternalGroupBox.Visible)
                    ath_elem_profile_infill_defaults();
                else
                    is_modified=true;
            }

            // Only a profile key whose panel ended up closed sets this flag. An unknown key leaves
            // it false, so the image is not redrawn and is only zoomed.
            if(is_modified) {
                displayImage1.gdx().clear();
                cpl_gdx_image_elem_profiles(displayImage1.gdx(),"default");
            }

            // Zooming to extents runs for every key that gets past the guard, including after a
            // panel's own redraw.
            displayImage1.zoomExtents();
		}
		
		//------------------------------------------------------------------------
		private void ath_elem_profile_defaults0() {
            // The mode is read again from the configuration rather than passed in, so this method
            // can also be called on its own to sync the popups with the stored state.
            string mode="";
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PR_MODE"},ref mode);

            // The three modes share one flow layout and each shows its own popup. Any other value,
            // including an empty or cleared mode, closes all popups.
            switch (mode) {
	            case "FRAME":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup1);
                    break;
	            case "SASH":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup2);
                    break;
	            case "INFILL":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup3);
                    break;
	            default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }
		}

		//------------------------------------------------------------------------
		private void ath_elem_profile_frame_action(string key) {
            // Same re-entry guard as above, because ath_elem_profile_frame_defaults sets the text
            // boxes and checkboxes and would otherwise trigger this handler.
            if(m_defaults_is_running)
                return;

            // The stored values serve both as start values for parsing and as the baseline that
            // decides whether anything changed.
            double sash=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "SASH"}, ref sash);
            double bottom=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BOTTOM"}, ref bottom);
            double door=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "DOOR"}, ref door);
            double fix=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "FIX"}, ref fix);
            double bar=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR"}, ref bar);

            int is_fixing=1;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "IS_FIXING"}, ref is_fixing);
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "SILL_FIXING"}, ref is_fixing);
            double thick=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "THICK"}, ref thick);
            double width=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "WIDTH"}, ref width);
            double vt=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "VT"}, ref vt);

            // The two checkboxes store 1 when checked and 0 when unchecked, and return at once,
            // since the checkbox state needs no parsing.
            if (key == "is_fixing") {
                DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "IS_FIXING"}, (chk_is_fixing.Checked)? (object)1: (object)0);
                ath_elem_profile_frame_defaults();
                return;
            }
            if (key == "sill_fixing") {
                DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "SILL_FIXING"}, (chk_sill_fixing.Checked)? (object)1: (object)0);
                ath_elem_profile_frame_defaults();
                return;
            }
            else if (key == "sash") {
                // val starts at the stored value, getVal reads the text box into it, and setVal
                // writes the result back so the box shows the value as the control formats it. For
                // example, stored 12 and typed 15 gives 15 != 12, so 15 is stored and the panel is
                // reloaded and redrawn.
                double val=sash;
                tb_frame_sash.getVal(ref val);
                tb_frame_sash.setVal(val);
                // The comparison is exact, so re-entering the same number causes no write and no
                // redraw.
                if (val != sash) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "SASH"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "bottom") {
                // The remaining rebate keys follow the same read, write back, compare and store
                // pattern, each with its own text box and "REBATE" entry.
                double val=bottom;
                tb_frame_bottom.getVal(ref val);
                tb_frame_bottom.setVal(val);
                if (val != bottom) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BOTTOM"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "door") {
                double val=door;
                tb_frame_door.getVal(ref val);
                tb_frame_door.setVal(val);
                if (val != door) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "DOOR"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "fix") {
                double val=fix;
                tb_frame_fix.getVal(ref val);
                tb_frame_fix.setVal(val);
                if (val != fix) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "FIX"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "bar") {
                double val=bar;
                tb_frame_bar.getVal(ref val);
                tb_frame_bar.setVal(val);
                if (val != bar) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "thick") {
                // The thickness, width and VT keys of the frame store under "FIXING" instead of
                // "REBATE", next to the two checkbox flags.
                double val=thick;
                tb_frame_thick.getVal(ref val);
                tb_frame_thick.setVal(val);
                if (val != thick) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "THICK"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }
            else if (key == "width") {
                double val=width;
                tb_frame_width.getVal(ref val);
                tb_frame_width.setVal(val);
                if (val != width) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "WIDTH"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }	
            else if (key == "vt") {
                double val=vt;
                tb_frame_vt.getVal(ref val);
                tb_frame_vt.setVal(val);
                if (val != vt) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "VT"}, val);
                    ath_elem_profile_frame_defaults();
                    return;
                }
            }	
		}

		//------------------------------------------------------------------------
		private void ath_elem_profile_frame_defaults() {
            // Set before any control is touched and cleared only at the end, so every change event
            // raised while filling controls is ignored by the action handlers.
            m_defaults_is_running=true;

            double sash=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "SASH"}, ref sash);
            double bottom=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BOTTOM"}, ref bottom);
            double door=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "DOOR"}, ref door);
            double fix=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "FIX"}, ref fix);
            double bar=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR"}, ref bar);

            int i_is_fixing=1;
            // cfgGet's result picks the case. If the entry is found, any nonzero number means on.
            // If it is missing, fixing counts as on.
            bool is_fixing=(DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "IS_FIXING"}, ref i_is_fixing))? i_is_fixing!=0: true;
            int i_sill_fixing=i_is_fixing;
            // A missing SILL_FIXING entry also counts as on, whatever start value i_sill_fixing
            // was given.
            bool sill_fixing=(DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "SILL_FIXING"}, ref i_sill_fixing))? i_sill_fixing!=0: true;
            double thick=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "THICK"}, ref thick);
            double width=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "WIDTH"}, ref width);
            double vt=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "FRAME", "FIXING", "VT"}, ref vt);
                            
            // The text boxes are filled while the flag is set, so their change events do not write
            // the same values straight back.
            tb_frame_sash.setVal(sash);
            tb_frame_bottom.setVal(bottom);
            tb_frame_door.setVal(door);
            tb_frame_fix.setVal(fix);
            tb_frame_bar.setVal(bar);
            tb_frame_thick.setVal(thick);
            tb_frame_width.setVal(width);
            tb_frame_vt.setVal(vt);
            
            // With fixing on, the sill checkbox mirrors its stored flag and the three fixing boxes
            // are editable.
            if(is_fixing) {
                chk_is_fixing.Checked=true;
                chk_sill_fixing.Checked=(sill_fixing)? true: false;
                chk_sill_fixing.Enabled=true;
                tb_frame_thick.Enabled=true;
                tb_frame_width.Enabled=true;
                tb_frame_vt.Enabled=true;
            }
            else {
                chk_is_fixing.Checked=false;
                chk_sill_fixing.Checked=false;
                chk_sill_fixing.Enabled=false;
                tb_frame_thick.Enabled=false;
                tb_frame_width.Enabled=false;
                tb_frame_vt.Enabled=false;
            }

            // The canvas is cleared before the "FRAME" profile is drawn so no earlier profile
            // stays underneath, and Invalidate makes the control repaint. Unlike
            // ath_elem_profile_action0, no zoom follows here.
            displayImage1.gdx().clear();
            cpl_gdx_image_elem_profiles(displayImage1.gdx(),"FRAME");
            displayImage1.Invalidate();
            
            m_defaults_is_running=false;
        }

		//------------------------------------------------------------------------
		private void ath_elem_profile_sash_action(string key) {
            // Same guard as the frame handler, for events raised by
            // ath_elem_profile_sash_defaults.
            if(m_defaults_is_running)
                return;

            // The sash rebates mirror the frame ones, with "FRAME" in place of "SASH", stored
            // under "PROFILE"/"SASH"/"REBATE".
            double frame=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FRAME"}, ref frame);
            double bottom=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BOTTOM"}, ref bottom);
            double door=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "DOOR"}, ref door);
            double fix=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FIX"}, ref fix);
            double bar=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BAR"}, ref bar);
            
            // Each key reads its text box, writes it back, and stores and reloads only when the
            // number differs from the stored one. An unknown key does nothing.
            if (key == "frame") {
                double val=frame;
                tb_sash_frame.getVal(ref val);
                tb_sash_frame.setVal(val);
                if (val != frame) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FRAME"}, val);
                    ath_elem_profile_sash_defaults();
                    return;
                }
            }
            else if (key == "bottom") {
                double val=bottom;
                tb_sash_bottom.getVal(ref val);
                tb_sash_bottom.setVal(val);
                if (val != bottom) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BOTTOM"}, val);
                    ath_elem_profile_sash_defaults();
                    return;
                }
            }
            else if (key == "door") {
                double val=door;
                tb_sash_door.getVal(ref val);
                tb_sash_door.setVal(val);
                if (val != door) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "DOOR"}, val);
                    ath_elem_profile_sash_defaults();
                    return;
                }
            }
            else if (key == "fix") {
                double val=fix;
                tb_sash_fix.getVal(ref val);
                tb_sash_fix.setVal(val);
                if (val != fix) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FIX"}, val);
                    ath_elem_profile_sash_defaults();
                    return;
                }
            }
            else if (key == "bar") {
                double val=bar;
                tb_sash_bar.getVal(ref val);
                tb_sash_bar.setVal(val);
                if (val != bar) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BAR"}, val);
                    ath_elem_profile_sash_defaults();
                    return;
                }
            }	
		}

		//------------------------------------------------------------------------
		private void ath_elem_profile_sash_defaults() {
            // Unlike the frame panel, the sash panel has no checkboxes and no enable rules: all
            // five boxes are just filled and the "SASH" profile is redrawn.
            m_defaults_is_running=true;

            double frame=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FRAME"}, ref frame);
            double bottom=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BOTTOM"}, ref bottom);
            double door=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "DOOR"}, ref door);
            double fix=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "FIX"}, ref fix);
            double bar=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "SASH", "REBATE", "BAR"}, ref bar);

            tb_sash_frame.setVal(frame);
            tb_sash_bottom.setVal(bottom);
            tb_sash_door.setVal(door);
            tb_sash_fix.setVal(fix);
            tb_sash_bar.setVal(bar);
                            
            displayImage1.gdx().clear();
            cpl_gdx_image_elem_profiles(displayImage1.gdx(),"SASH");
            displayImage1.Invalidate();
            
            m_defaults_is_running=false;
        }

		//------------------------------------------------------------------------
		private void ath_elem_profile_infill_action(string key) {
            // Guard against events raised while ath_elem_profile_infill_defaults fills the infill
            // boxes.
            if(m_defaults_is_running)
                return;

            // Infill values live under "PROFILE"/"INFILL"/"PANEL", and their keys match the action
            // keys "thick", "inset" and "vt".
            double thick=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK"}, ref thick);
            double inset=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "INSET"}, ref inset);
            double vt=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "VT"}, ref vt);
            
            // Same read, write back and compare pattern. A changed value is stored and the infill
            // panel is reloaded and redrawn.
            if (key == "thick") {
                double val=thick;
                tb_infill_thick.getVal(ref val);
                tb_infill_thick.setVal(val);
                if (val != thick) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK"}, val);
                    ath_elem_profile_infill_defaults();
                    return;
                }
            }
            else if (key == "inset") {
                double val=inset;
                tb_infill_inset.getVal(ref val);
                tb_infill_inset.setVal(val);
                if (val != inset) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "INSET"}, val);
                    ath_elem_profile_infill_defaults();
                    return;
                }
            }	
            else if (key == "vt") {
                double val=vt;
                tb_infill_vt.getVal(ref val);
                tb_infill_vt.setVal(val);
                if (val != vt) {
                    DalreLor.Main.cfgSet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "VT"}, val);
                    ath_elem_profile_infill_defaults();
                    return;
                }
            }	
		}

		//------------------------------------------------------------------------
		private void ath_elem_profile_infill_defaults() {
            // The flag keeps the three setVal calls below from re-entering
            // ath_elem_profile_infill_action.
            m_defaults_is_running=true;

            double thick=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK"}, ref thick);
            double inset=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "INSET"}, ref inset);
            double vt=0;
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "VT"}, ref vt);

            tb_infill_thick.setVal(thick);
            tb_infill_inset.setVal(inset);
            tb_infill_vt.setVal(vt);
                            
            // The "INFILL" profile is drawn on a cleared canvas, and Invalidate triggers the
            // repaint.
            displayImage1.gdx().clear();
            cpl_gdx_image_elem_profiles(displayImage1.gdx(),"INFILL");
            displayImage1.Invalidate();
            
            m_defaults_is_running=false;
        }

		//------------------------------------------------------------------------
		private void ath_elem_axis_defaults0() {
            // The flag also covers this method, although it writes only the form title and the
            // configuration, not the profile controls.
            m_defaults_is_running=true;

            // If "*ELEM*" is missing, an empty DataItem is used so the reads and elemCalc below
            // still get an object. structList then keeps its empty start array unless get fills
            // it.
            DalreLor.DataItem pItem=DalreLor.Main.cfgGet("*ELEM*");
            if(pItem == null)
                pItem=new DalreLor.DataItem();

            string[] structList=new string[0];
            pItem.get("STACK", ref structList);

            DalreLor.DataItem pTree=new DalreLor.DataItem();
            DalreLor.Vertex3ArrayEx elemVs=new DalreLor.Vertex3ArrayEx();
            // elemCalc fills elemVs with the computed vertex arrays of the element. These arrays
            // are searched below by their string labels.
            DalreLor.Main.elemCalc(pItem, ref pTree, ref elemVs);
            //
            string field_key=cpl.lst_key(CplArray.InsertAt<string>(structList ,0, "FIELD"), "\\");
            string field_name="";
            // The tree path is the stack entries between "*ELEM*"/"TREE" and a final empty
            // segment. For example, a stack {"A","B"} gives {"*ELEM*","TREE","A","B",""}, and the
            // field name is read from there.
            object[] tree_key=new object[] {"*ELEM*", "TREE"};
            foreach(object part in structList)
                tree_key=CplArray.Append<object>(tree_key, part);
            tree_key=CplArray.Append<object>(tree_key, "");
            DalreLor.Main.cfgGet(tree_key, ref field_name);
            string elev_key="";
            // A chain of lookups runs from the field name, through that field's "OBJ" entry (the
            // elevation key), to the elevation's "LABEL" under "*ATH_ELEM*", which is used for the
            // title.
            DalreLor.Main.cfgGet(new object[] {"*ELEM*", "FIELD", field_name, "OBJ"}, ref elev_key);
            string elev_text="";
            DalreLor.Main.cfgGet(new object[] {"*ATH_ELEM*", "ELEVATION", elev_key, "", "LABEL"}, ref elev_text);
            //
            DalreLor.VertexArray vl=new DalreLor.VertexArray {};
            // field_key, built by cpl.lst_key from "FIELD" placed before the stack entries with a
            // backslash argument, is compared with the label of every vertex array in every group.
            // Each match overwrites vl, so the last match wins. With no match, vl stays the empty
            // array created above.
            for(int i=0; i < elemVs.len() ; i++) {
                DalreLor.Vertex2ArrayEx vs=elemVs.getVertex2ArrayEx(i);
                for(int j=0; j < vs.len() ; j++) {
                    // The type check ensures the label is a string before it is compared with
                    // field_key.
                    if(vs.getVertexArrayEx(j).getStr().GetType() == typeof(string) && vs.getVertexArrayEx(j).getStr() == field_key)
                        vl=vs.getVertexArrayEx(j).getVl();
                }
            }
            //
            setFormText("",DalreLor.Main.msgGet("ATH_ELEM_024","Achsen")+" "+DalreLor.Main.msgGet(elev_text, elev_text));
            // The title above joins message "ATH_ELEM_024" (falling back to "Achsen") with the
            // elevation label, looked up as a message with itself as fallback. The chosen vertex
            // list, empty or not, is then stored as the axis start list.
            DalreLor.Main.cfgSet(new object[] {"*ELEM*", "AXIS", "VL0"},vl);
            
            // The flag is cleared without a redraw. This method changes only the title and the
            // stored axis list, not the preview image.
            m_defaults_is_running=false;
		}
	}
	// End Class
}
// End Namespace
