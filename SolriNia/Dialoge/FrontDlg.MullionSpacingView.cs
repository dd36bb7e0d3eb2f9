/*
 * Refreshes the mullion spacing page of the front dialog from the FRONT data record and the
 * *FRONT* configuration. The method opens the record and reads the spacing mode from
 * configuration. From the record it derives per-index distances, lock lists and free areas. With
 * these it fills three parallel grids, sets row and context-menu states and, in AXIS mode, loads
 * the mullion size fields. It then builds highlight sets and lock markers, stores them under
 * *FRONT* and hands that item with the record to cpl_dcl_image_front1 for the preview before
 * closing the record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Properties;

namespace SolriNia.Dialoge
{
  public partial class FrontDlg : CplForm
  {
    public void ath_front_mullion_dist_defaults() {
      // The flag is raised for the whole refresh and cleared only as the last step, so it is set
      // while the grids, menus and fields below are being changed.
      m_dist_defaults_is_running = true;
      double[] i_vals = new double[0];
      DataItem exp_axis_differ = null;
      Ename ent_Ename = new Ename();
      DtaFilePointer dtaPointer = new DtaFilePointer();
      // The record is opened read-write only when Main.editObj yields a FRONT entity; otherwise
      // dtaPointer stays the newly constructed, unopened instance and every later read goes to it.
      if(Main.editObj(ref ent_Ename, "FRONT")) {
        dtaPointer = DtaFilePointer.open(DtaType.eFront, DtaFilePointer.kReadWrite, ent_Ename, null);
      }
      string str_cons = "";
      dtaPointer.lobjGet("CONS", ref str_cons);
      DataItem exp_types = null;
      exp_types = cpl_front_mullion_types(dtaPointer);
      bool b_equal_mul = false;
      int i_equal_cons = new int();

      // EQUAL counts as set only when the lookup succeeds and the stored value is exactly 1; in
      // PROP mode this puts every index into the highlighted set.
      if(dtaPointer.lobjGet(new object[] { "MULLION", "EQUAL" }, ref i_equal_cons) && i_equal_cons == 1) {
        b_equal_mul = true;
      }

      string str_used_type = "";
      Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref str_used_type);
      object[] obj_types = new object[0];
      if(exp_types != null) {
        exp_types.getKeyList(ref obj_types);
      }
      // A configured type that is not a key of the type list falls back to the first key; with an
      // empty list the configured value is kept unchanged.
      if(obj_types.Length > 0 && Array.IndexOf(obj_types,str_used_type) == -1) {
        str_used_type = obj_types[0].ToString();
      }

      string str_used_mode = "";
      Main.cfgGet(new object[] { "*FRONT*", "MULLION", "MODE" }, ref str_used_mode);
      // The mode chooses which popup page athFlowLayoutForPopup4 shows; an empty or unknown mode
      // closes all pages, and the grid block further down is then skipped as well.
      switch(str_used_mode) {
        case "PROP":
          athFlowLayoutForPopup4.UpdateView(athModalPopup4);
          break;
        case "AXIS":
          athFlowLayoutForPopup4.UpdateView(athModalPopup5);
          break;
        case "DLO":
          athFlowLayoutForPopup4.UpdateView(athModalPopup7);
          break;
        case "DIST":
          athFlowLayoutForPopup4.UpdateView(athModalPopup8);
          break;
        default:
          athFlowLayoutForPopup4.CloseAll();
          break;
      }
      // exp_axis_differ maps each index to its value in the active mode; its keys drive the
      // validation of the current index, the grid rows and the lock set arithmetic below.
      exp_axis_differ = cpl_front_dist_to_mode(dtaPointer, "MULLION", str_used_mode);
      // With no keys i_max_axis stays int.MaxValue, which no real index equals, so no axis is
      // later treated as the last outer one.
      int i_max_axis = int.MaxValue;
      obj_types = new object[0];
      if(exp_axis_differ != null) {
        exp_axis_differ.getKeyList(ref obj_types);
      }
      if(obj_types.Length == 1) {
        i_max_axis = (int)obj_types[0];
      } else if(obj_types.Length > 1) {
        // Each pass overwrites the result, so it ends as the larger of the last two keys in
        // key-list order; for keys 0,1,2,3 it is Max(2,3) = 3.
        for(int n = 0;n < obj_types.Length - 1;n++) {
          if(obj_types[n].GetType() == typeof(int)) {
            i_max_axis = Math.Max((int)obj_types[n],(int)obj_types[n + 1]);
          }
        }
      }

      int i_axis_number = 0;

      // INT NBR plus one is kept for the DLO markers, where a field whose right axis equals this
      // number uses the outer mullion width.
      dtaPointer.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref i_axis_number);
      i_axis_number += 1;

      int[] i_curr_axis = new int[] { };
      double[] i_vals_local = new double[0];
      // ACT may be stored as doubles or as ints, so the double read is tried first and converted;
      // if it fails the int form is read instead.
      if(Main.cfgGet(new object[] { "*FRONT*", "MULLION", "ACT" }, ref i_vals)) {
        for(int n = 0;n < i_vals.Length;n++) {
          i_curr_axis = CplArray.Append(i_curr_axis,Convert.ToInt32(i_vals[n]));
        }
      } else {
        int[] i_vals_local2 = new int[0];
        Main.cfgGet(new object[] { "*FRONT*", "MULLION", "ACT" }, ref i_vals_local2);
        i_curr_axis = i_vals_local2;
      }
      // An empty ACT becomes index 0 so that i_curr_axis[0] always exists below.
      if(i_curr_axis.Length == 0) {
        i_curr_axis = new int[1];
      }

      obj_types = new object[0];
      if(exp_axis_differ != null) {
        exp_axis_differ.getKeyList(ref obj_types);
      }
      int[] i_old_axis_val = new int[obj_types.Length];
      if(obj_types.Length > 0) {
        // Array.CopyTo unboxes the object keys into the int array, which requires every key to be
        // a boxed int.
        obj_types.CopyTo(i_old_axis_val, 0);
      }

      // Only the first current entry survives, and only if it is an existing key; otherwise index
      // 0 is used. With keys 0..4, ACT {2,3} becomes {2} and ACT {7} becomes {0}.
      if(i_old_axis_val.Length > 0 && Array.IndexOf(i_old_axis_val,i_curr_axis[0]) != -1) {
        i_curr_axis = new int[1] { i_curr_axis[0] };
      } else {
        i_curr_axis = new int[1];
      }


      int i_curr_axis_nbr = i_curr_axis[0];

      // The validated single index is written back before the grids are built; the end of the
      // method overwrites ACT again with the highlight set.
      Main.cfgSet(new object[] { "*FRONT*", "MULLION", "ACT" }, i_curr_axis);

      // Direct locks are read only for the active mode's list, stored as doubles and converted to
      // ints; PROP mode leaves the list empty.
      int[] i_lock_vals = new int[0];
      if(str_used_mode == "AXIS") {
        if(dtaPointer.lobjGet(new object[] {"MULLION", "LOCK", "AXIS" },ref i_vals_local)) {
          for(int n = 0;n < i_vals_local.Length;n++) {
            i_lock_vals = CplArray.Append(i_lock_vals,Convert.ToInt32(i_vals_local[n]));
          }
        }
      } else if(str_used_mode == "DLO") {
        if(dtaPointer.lobjGet(new object[] { "MULLION", "LOCK", "DLO" }, ref i_vals_local)) {
          for(int n = 0;n < i_vals_local.Length;n++) {
            i_lock_vals = CplArray.Append(i_lock_vals,Convert.ToInt32(i_vals_local[n]));
          }
        }
            } else if(str_used_mode == "DIST") {
        if(dtaPointer.lobjGet(new object[] { "MULLION", "LOCK", "DIST" }, ref i_vals_local)) {
          for(int n = 0;n < i_vals_local.Length;n++) {
            i_lock_vals = CplArray.Append(i_lock_vals,Convert.ToInt32(i_vals_local[n]));
          }
        }
      }

      int[] i_locked_sec = new int[] { };
      if(str_used_mode == "AXIS") {
        // Second-order locks come from cpl_front_locked_second for the same mode and are shown
        // with a different icon.
        i_locked_sec = cpl_front_locked_second(dtaPointer, "MULLION", "AXIS");
      } else if(str_used_mode == "DLO") {
        i_locked_sec = cpl_front_locked_second(dtaPointer,"MULLION","DLO");
      } else if(str_used_mode == "DIST") {
        i_locked_sec = cpl_front_locked_second(dtaPointer,"MULLION","DIST");
      }

      obj_types = new object[0];
      if(exp_axis_differ != null) {
        exp_axis_differ.getKeyList(ref obj_types);
      }
      i_old_axis_val = new int[obj_types.Length];
      if(obj_types.Length > 0) {
        obj_types.CopyTo(i_old_axis_val,0);
      }

      // Fill values are the keys that are neither locked nor second-locked; keys {0,1,2,3} with
      // lock {1} and second {2} give {0,3}.
      int[] i_fill_vals = CplArray.SetDiff(i_old_axis_val,CplArray.SetUnion(i_lock_vals,i_locked_sec));

      // The free areas arrive as groups of indices and are flattened here, so membership tests
      // ignore which group an index belongs to.
      int[][] ii_free_axis = cpl_front_axis_free_areas(dtaPointer,"MULLION",false);
      int[] i_is_free = new int[] { };
      for(int n = 0;n < ii_free_axis.Length;n++) {
        i_is_free = CplArray.Append(i_is_free,ii_free_axis[n]);
      }

      bool b_is_free = false;
      // AXIS mode counts every index as free; the other modes require the current index to lie
      // inside some free area.
      if(str_used_mode == "AXIS" || (i_is_free.Length > 0 && Array.IndexOf(i_is_free,i_curr_axis_nbr) != -1)) {
        b_is_free = true;
      }
      bool b_is_lock = false;
      if(CplArray.SetSect(i_curr_axis,i_lock_vals).Length > 0) {
        b_is_lock = true;
      }
      bool b_is_fix = false;
      if(CplArray.SetSect(i_curr_axis,i_locked_sec).Length > 0) {
        b_is_fix = true;
      }

      // This decides whether the lock toggle may be switched on: more than one fill value must
      // exist and the current index must be a fill value or already locked. With fill {0,3} and
      // current 0 it is true; with fill {3} alone it is false, so the last unlocked value cannot
      // be locked.
      bool b_axis_all_free = false;
      if(str_used_mode == "AXIS") {
        if(i_fill_vals.Length > 1 && (Array.IndexOf(i_fill_vals,i_curr_axis_nbr) != -1 || Array.IndexOf(i_lock_vals,i_curr_axis_nbr) != -1)) {
          b_axis_all_free = true;
        }
      } else {
        if(i_fill_vals.Length > 1 && b_is_free == true && (Array.IndexOf(i_fill_vals,i_curr_axis_nbr) != -1 || Array.IndexOf(i_lock_vals,i_curr_axis_nbr) != -1)) {
          b_axis_all_free = true;
        }
      }

      //Prepare average button
      bool b_average_button = false;
      DataItem exp_mul_prefnext = null;
      // PREV and NEXT are read from the item returned by cpl_front_axis_modifiable and written
      // back only when non-empty; the item itself is used below as the condition for the average
      // command.
      if(str_used_mode == "DIST" || str_used_mode == "DLO") {
        exp_mul_prefnext = cpl_front_axis_modifiable(dtaPointer,"MULLION",i_curr_axis_nbr);

        int[] i_prev_val = new int[0];
        exp_mul_prefnext.get("PREV",ref i_prev_val);
        int[] i_next_val = new int[0];
        exp_mul_prefnext.get("NEXT",ref i_next_val);
        if(i_prev_val.Length > 0) {
          exp_mul_prefnext.set("PREV",i_prev_val);
        }
        if(i_next_val.Length > 0) {
          exp_mul_prefnext.set("NEXT",i_next_val);
        }

        // Neighbours are the direct and second-order locks concatenated. The average command is
        // enabled when there are no locks at all, or when the current index is not among them,
        // provided the item exists.
        int[] i_neighbours = CplArray.Append(i_lock_vals,i_locked_sec);
        if(i_neighbours.Length > 0 && Array.IndexOf(i_neighbours,i_curr_axis_nbr) == -1 &&exp_mul_prefnext != null) {
          b_average_button = true;
        } else if(i_neighbours.Length == 0 && exp_mul_prefnext != null) {
          b_average_button = true;
        }
      }

      // The grid block runs only in the three spacing modes; PROP mode goes straight to the
      // highlight calculation.
      if(str_used_mode == "DIST" || str_used_mode == "DLO" || str_used_mode == "AXIS") {
        if(str_used_mode == "DIST") {
          // Column headers come from Main.msgGet, with the second argument as the text used when
          // no message is found.
          dgv_dist_lst_dist.Columns[0].HeaderText = Main.msgGet("ATH_FRONT_117","Feld");
          dgv_dist_lst_dist.Columns[1].HeaderText = Main.msgGet("ATH_FRONT_090","Achsabstand");
        } else if(str_used_mode == "DLO") {
          dgv_dist_lst_dlo.Columns[0].HeaderText = Main.msgGet("ATH_FRONT_117","Feld");
          dgv_dist_lst_dlo.Columns[1].HeaderText = Main.msgGet("ATH_FRONT_091","Lichte");
        } else if(str_used_mode == "AXIS") {
          dgv_dist_lst_axis.Columns[0].HeaderText = Main.msgGet("ATH_FRONT_118","Pfosten");
          dgv_dist_lst_axis.Columns[1].HeaderText = Main.msgGet("ATH_FRONT_092","Achsmass");
        }

        obj_types = new object[0];
        if(exp_axis_differ != null) {
          exp_axis_differ.getKeyList(ref obj_types);
        }
        // Keys are sorted so rows are written in ascending order; key n goes to row index n and is
        // displayed as n + 1, so key 0 shows as 1.
        Array.Sort(obj_types);
        foreach(int n in obj_types) {
          double d_val = 0;
          exp_axis_differ.get(n,ref d_val);
          Image img_lock = null;
          // A direct lock takes precedence over a second-order lock when choosing the icon; both
          // icons are scaled through ResizeMe with 17.
          if(i_lock_vals.Length > 0 && Array.IndexOf(i_lock_vals,n) != -1) {
            img_lock = Resources.schloß01;
            img_lock = ResizeMe(img_lock,17);
          } else if(i_locked_sec.Length > 0 && Array.IndexOf(i_locked_sec,n) != -1) {
            img_lock = Resources.schloß02;
            img_lock = ResizeMe(img_lock,17);
          }
          object[] new_line = new object[] { n + 1,d_val,img_lock };
          // The DIST and DLO grids share one three-column line; the AXIS grid gets a fourth column
          // with the is_differ icon whenever a MULLION DIFFER entry exists for that index.
          dgv_dist_lst_dist.UpdateLine(n, new_line);
          dgv_dist_lst_dlo.UpdateLine(n, new_line);
          // Bestimmung, ob Sonderabstand vorliegt
          DataItem differ = null;
          DataKey lkey_differ = new DataKey();
          lkey_differ.set(new object[] { "MULLION", "DIFFER", n });
          if(dtaPointer != null) {
            differ = dtaPointer.get(lkey_differ);
          }
          if(differ != null) {
            new_line = new object[] { n + 1, d_val, img_lock, Resources.is_differ };
          } else {
            new_line = new object[] { n + 1, d_val, img_lock, null } ;
          }
          dgv_dist_lst_axis.UpdateLine(n, new_line);
        }

        // Rows at or beyond the key count are removed, so rows left from an earlier refresh with
        // more indices disappear.
        dgv_dist_lst_dist.RemoveLinesFrom(obj_types.Length);
        dgv_dist_lst_dlo.RemoveLinesFrom(obj_types.Length);
        dgv_dist_lst_axis.RemoveLinesFrom(obj_types.Length);

        // The current row is selected in all three grids, but the current cell is moved to the
        // value column only while m_dist_lst_is_running is false.
        int iaxisnr = i_curr_axis[0];
        if(!m_dist_lst_is_running) {
          dgv_dist_lst_dist.CurrentCell = dgv_dist_lst_dist.Rows[iaxisnr].Cells[1];
          dgv_dist_lst_dlo.CurrentCell = dgv_dist_lst_dlo.Rows[iaxisnr].Cells[1];
          dgv_dist_lst_axis.CurrentCell = dgv_dist_lst_axis.Rows[iaxisnr].Cells[1];
        }
        dgv_dist_lst_dist.Rows[iaxisnr].Selected = true;
        dgv_dist_lst_dlo.Rows[iaxisnr].Selected = true;
        dgv_dist_lst_axis.Rows[iaxisnr].Selected = true;
        if(str_used_mode == "DIST") {
          dgv_dist_lst_dist.Focus();
        } else if(str_used_mode == "DLO") {
          dgv_dist_lst_dlo.Focus();
        } else if(str_used_mode == "AXIS") {
          dgv_dist_lst_axis.Focus();
        }

        dgv_dist_lst_dist.Enabled = true;
        dgv_dist_lst_dlo.Enabled = true;
        dgv_dist_lst_axis.Enabled = true;

        // Per row, the value column becomes read-only when the index is locked, second-locked or
        // outside every free area; in AXIS mode only the locks count.
        foreach(int n in obj_types) {
          bool b_is_lock_any = false;
          if(CplArray.SetSect(new int[] { n },i_lock_vals).Length > 0) {
            b_is_lock_any = true;
          }
          bool b_is_fix_any = false;
          if(CplArray.SetSect(new int[] { n },i_locked_sec).Length > 0) {
            b_is_fix_any = true;
          }
          bool b_is_free_any = false;
          if(str_used_mode == "AXIS" || (i_is_free.Length > 0 && Array.IndexOf(i_is_free,n) != -1)) {
            b_is_free_any = true;
          }

          dgv_dist_lst_dist.setReadOnly(n,1,b_is_lock_any || b_is_fix_any ||! b_is_free_any);
          dgv_dist_lst_dlo.setReadOnly(n,1,b_is_lock_any || b_is_fix_any ||! b_is_free_any);
          dgv_dist_lst_axis.setReadOnly(n,1,b_is_lock_any || b_is_fix_any ||! b_is_free_any);
        }

        // Picking a value is blocked for a locked, second-locked or non-free current index. The
        // lock toggle mirrors the current lock and stays enabled when already locked, so an
        // existing lock can always be released.
        context_dist_dist_pick.Enabled = (b_is_fix || b_is_lock || !b_is_free) ? false : true;
        context_dlo_dist_pick.Enabled = (b_is_fix || b_is_lock || !b_is_free) ? false : true;
        context_axis_dist_pick.Enabled = (b_is_fix || b_is_lock || !b_is_free) ? false : true;
        context_axis_is_lock.Checked = b_is_lock ? true : false;
        context_dlo_is_lock.Checked = b_is_lock ? true : false;
        context_dist_is_lock.Checked = b_is_lock ? true : false;
        context_axis_is_lock.Enabled = (!b_axis_all_free && !b_is_lock) ? false : true;
        context_dlo_is_lock.Enabled = (!b_axis_all_free && !b_is_lock) ? false : true;
        context_dist_is_lock.Enabled = (!b_axis_all_free && !b_is_lock) ? false : true;
        // Unlock-all needs at least one direct lock. Adding is blocked on a locked or
        // second-locked index. Removing also needs cpl_front_chk_axis_removable to allow it.
        context_axis_unlock_all.Enabled = (i_lock_vals != null && i_lock_vals.Length > 0) ? true : false;
        context_dlo_unlock_all.Enabled = (i_lock_vals != null && i_lock_vals.Length > 0) ? true : false;
        context_dist_unlock_all.Enabled = (i_lock_vals != null && i_lock_vals.Length > 0) ? true : false;
        context_dist_equal_all.Enabled = b_average_button ? true : false;
        context_dlo_equal_all.Enabled = b_average_button ? true : false;
        context_dist_axis_add.Enabled = (b_is_lock || b_is_fix) ? false : true;
        context_dlo_axis_add.Enabled = (b_is_lock || b_is_fix) ? false : true;
        context_axis_axis_rem.Enabled = (b_is_lock || b_is_fix || !cpl_front_chk_axis_removable(dtaPointer, "MULLION", i_curr_axis_nbr)) ? false : true;



      }

      // In AXIS mode the size fields show either the per-axis DIFFER values or the defaults of the
      // matching mullion type.
      if(str_used_mode == "AXIS") {
        #region AXIS
        DataItem differ = new DataItem();
        DataKey lkey_differ = new DataKey();
        lkey_differ.set(new object[] { "MULLION", "DIFFER", i_curr_axis_nbr });
        if(dtaPointer != null) {
          differ = dtaPointer.get(lkey_differ);
        }
        // The first axis (0) and the axis equal to i_max_axis use the OUT defaults, all others the
        // INT defaults; with keys 0..4 axes 0 and 4 are outer.
        string mull_type = "INT";
                if(i_curr_axis_nbr == 0) {
          mull_type = "OUT";
        } else if(i_max_axis == i_curr_axis_nbr) {
          mull_type = "OUT";
        }
        // With a DIFFER entry the checkbox is set and the four fields are filled from it and left
        // editable; without one they show the type defaults and are disabled.
        if(differ != null) {
          chk_is_differ.Checked = true;
          double d_val = 0;
          differ.get("WIDTH",ref d_val);
          tb_width4.setVal(d_val);
          double d_depth = 0;
          differ.get("DEPTH",ref d_depth);
          tb_depth4.setVal(d_depth);
          double d_axis = 0;
          differ.get("GAP",ref d_axis);
          tb_gap4.setVal(d_axis);
          double d_fall = 0;
          differ.get("STOCK",ref d_fall);
          tb_stock4.setVal(d_fall);
          tb_width4.Enabled = true;
          tb_depth4.Enabled = true;
          tb_gap4.Enabled = true;
          tb_stock4.Enabled = true;
        } else {
          chk_is_differ.Checked = false;
          double width_val = 0;
          dtaPointer.lobjGet(new object[] { "MULLION",mull_type,"WIDTH" },ref width_val);
          tb_width4.setVal(width_val);
          width_val= 0;
          dtaPointer.lobjGet(new object[] { "MULLION",mull_type,"DEPTH" },ref width_val);
          tb_depth4.setVal(width_val);
          width_val = 0;
          dtaPointer.lobjGet(new object[] { "MULLION",mull_type,"GAP" },ref width_val);
          tb_gap4.setVal(width_val);
          width_val = 0;
          dtaPointer.lobjGet(new object[] { "MULLION",mull_type,"STOCK" },ref width_val);
          tb_stock4.setVal(width_val);
          tb_width4.Enabled = false;
          tb_depth4.Enabled = false;
          tb_gap4.Enabled = false;
          tb_stock4.Enabled = false;
        }
        #endregion
      }

      #region PROP
      int[] i_prop_free_val = new int[0];
      // Only DIST and DLO look up the free area holding the current index; if several areas
      // contain it, the last one found wins.
      if(str_used_mode == "DIST" || str_used_mode == "DLO") {
        foreach(int[] ii in ii_free_axis) {
          if(ii.Length > 0 && Array.IndexOf(ii, i_curr_axis_nbr) != -1) {
            i_prop_free_val = new int[ii.Length];
            ii.CopyTo(i_prop_free_val,0);
          }
        }
      }

      int i_prop_free_hi = int.MaxValue;
      // The area is extended by one past its highest entry: {5} becomes {5,6}. For {2,3} the loop
      // yields 3 and the result is {2,3,4}; like i_max_axis, the loop keeps only the larger of the
      // last pair.
      if(i_prop_free_val.Length == 1) {
        i_prop_free_val = CplArray.Append(i_prop_free_val,i_prop_free_val[0] + 1);
      } else if(i_prop_free_val.Length > 1) {
        for(int n = 0;n < i_prop_free_val.Length - 1;n++) {
          if(i_prop_free_val[n].GetType() == typeof(int)) {
            i_prop_free_hi = Math.Max(i_prop_free_val[n],i_prop_free_val[n + 1]);
          }
        }
        i_prop_free_val = CplArray.Append(i_prop_free_val,i_prop_free_hi + 1);
      }
      #endregion

      // i_set_vals is the highlighted set stored as ACT at the end; an empty mode leaves it empty.
      int[] i_set_vals = new int[0];
      if(str_used_mode == "PROP") {
        // In PROP mode, equal mullions highlight every key. The OUT type highlights 0 and
        // i_max_axis. Otherwise every key except i_max_axis and 0 is highlighted; with keys 0..4
        // and maximum 4 that gives {1,2,3}.
        if(b_equal_mul) {
          obj_types = new object[0];
          if(exp_axis_differ != null) {
            exp_axis_differ.getKeyList(ref obj_types);
            i_set_vals = new int[obj_types.Length];
            if(obj_types.Length > 0) {
              obj_types.CopyTo(i_set_vals, 0);
            }
          }
        } else if(str_used_type == "OUT") {
          i_set_vals = new int[2] { 0, i_max_axis };
        } else {
          obj_types = new object[0];
          if(exp_axis_differ != null) {
            exp_axis_differ.getKeyList(ref obj_types);
          }
          obj_types = CplArray.Remove(obj_types, i_max_axis);
          object tmpobj = 0;
          object[] tmpobjs = new object[0];
          tmpobjs = CplArray.Remove(obj_types,tmpobj);
          if(tmpobjs.Length > 0) {
            i_set_vals = new int[tmpobjs.Length];
            tmpobjs.CopyTo(i_set_vals, 0);
          };
        }
      } else if(str_used_mode == "AXIS") {
        // AXIS mode highlights just the validated current index.
        if(i_curr_axis.Length > 0) {
          i_set_vals = new int[i_curr_axis.Length];
          i_curr_axis.CopyTo(i_set_vals,0);
        }
      } else if(str_used_mode.Length != 0) {
        i_set_vals = new int[0];
        // DIST and DLO highlight both bounding indices of the current entry, so current 2 gives
        // {2,3}.
        foreach(int n in i_curr_axis) {
          i_set_vals = CplArray.Append(i_set_vals, new int[] { n, n + 1 });
        }
      }

      // Highlighted indices are taken out of the free area, so {2,3,4} minus {2,3} leaves {4}.
      if(i_prop_free_val.Length > 0) {
        foreach(int n in i_set_vals) {
          i_prop_free_val = CplArray.Remove(i_prop_free_val, n);
        }
      }

      //Gesperrte Achsen suchen
      Point3dArray pt3d_axis_lock = new Point3dArray();
      int[] i_axis_lock = new int[0];
      if(dtaPointer.lobjGet(new object[] { "MULLION", "LOCK", "AXIS" }, ref i_vals_local)) {
        for(int n = 0;n < i_vals_local.Length;n++) {
          i_axis_lock = CplArray.Append(i_axis_lock,Convert.ToInt32(i_vals_local[n]));
        }
      }

      int[] i_lock_dlo = new int[0];
      if(dtaPointer.lobjGet(new object[] { "MULLION", "LOCK", "DLO" }, ref i_vals_local)) {
        for(int n = 0;n < i_vals_local.Length;n++) {
          i_lock_dlo = CplArray.Append(i_lock_dlo,Convert.ToInt32(i_vals_local[n]));
        }
      }

      int[] i_lock_dist = new int[0];
      if(dtaPointer.lobjGet(new object[] { "MULLION", "LOCK", "DIST" }, ref i_vals_local)) {
        for(int n = 0;n < i_vals_local.Length;n++) {
          i_lock_dist = CplArray.Append(i_lock_dist,Convert.ToInt32(i_vals_local[n]));
        }
      }

      VertexArray varr_lock = new VertexArray();

      double d_lock_size = 0;
      // The lock size scales every marker offset below.
      d_lock_size = cpl_front_lock_size(dtaPointer);
      bool b_mode = (str_used_mode == "AXIS" || str_used_mode == "DLO" || str_used_mode == "DIST") ? true : false;
      bool b_lock = (i_axis_lock.Length > 0 || i_lock_dlo.Length > 0 || i_lock_dist.Length > 0 ) ? true : false;
      // Markers are built only in a spacing mode and only when some lock exists; positions are
      // always taken from the AXIS distances.
      if(b_mode && b_lock ) {
        DataItem exp_dist_axis = cpl_front_dist_to_mode(dtaPointer, "MULLION", "AXIS");

        double d0 = 0;
        dtaPointer.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref d0);
        // Axis lock markers sit at the axis position, 0.8 lock sizes above the rough height;
        // insertAt(0) leaves the point list in reverse processing order.
        double dz = d0 + 0.8 * d_lock_size;
        foreach(int axisnbr in i_axis_lock) {
          double wert = 0;
          exp_dist_axis.get(axisnbr, ref wert);
          pt3d_axis_lock.insertAt(0, new Point3d(wert,dz,0));
        }

        double d1 = 0;
        dtaPointer.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref d1);
        // DIST lock markers use a higher row, two lock sizes above the rough height. Each draws a
        // line between axis n and axis n + 1 and end ticks from +0.5 to -2.5 lock sizes along the
        // direction Main.gVxWrad gives at each end.
        double dz2 = d1 + 2 * d_lock_size;
        foreach(int axisnbr in i_lock_dist) {
          double dlox = 0;
          exp_dist_axis.get(axisnbr, ref dlox);
          Point3d pt31 = new Point3d(dlox, dz2, 0);
          dlox = 0;
          exp_dist_axis.get(axisnbr + 1, ref dlox);
          Point3d pt32 = new Point3d(dlox, dz2, 0);

          Vertex vtx1 = new Vertex(pt31, pt32, 0);
          Point3d pt33 = Main.polar(pt31,Main.gVxWrad(vtx1,pt31), 0.5 * d_lock_size);
          Point3d pt34 = Main.polar(pt31,Main.gVxWrad(vtx1,pt31), -2.5 * d_lock_size);

          Point3d pt35 = Main.polar(pt32,Main.gVxWrad(vtx1,pt32),  0.5 * d_lock_size);
          Point3d pt36 = Main.polar(pt32,Main.gVxWrad(vtx1,pt32),  -2.5* d_lock_size);

          varr_lock.append(new Vertex(pt31,pt32));
          varr_lock.append(new Vertex(pt33,pt34));
          varr_lock.append(new Vertex(pt35, pt36));

          double wert1 = 0;
          exp_dist_axis.get(axisnbr, ref wert1);
          double wert2 = 0;
          exp_dist_axis.get(axisnbr + 1, ref wert2);
          // The marker point sits at the midpoint of the two axis positions, so axes at 1000 and
          // 2000 give 1500.
          double mitte = 0.5 * (wert1 + wert2);
          pt3d_axis_lock.insertAt(0, new Point3d(mitte, dz2, 0));
        }

        // For a DLO lock the left width comes from the DIFFER entry of axis n, else OUT for axis
        // 0, else INT. The right width comes from the DIFFER entry of axis n + 1, else OUT when n
        // + 1 equals INT NBR + 1, else INT.
        foreach(int axisnbr in i_lock_dlo) {
          double i_width_left = 0;
          DataKey lkey_differ = new DataKey();
          lkey_differ.set(new object[] { "MULLION", "DIFFER", axisnbr });
          // A DIFFER entry counts only when Main.lobjDir returns a non-empty array for its key.
          if(Main.lobjDir(dtaPointer, lkey_differ) is object[] ob && ob.Length > 0) {
            dtaPointer.lobjGet(new object[] { "MULLION", "DIFFER", axisnbr, "WIDTH" }, ref i_width_left);
          } else if(axisnbr == 0) {
            dtaPointer.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref i_width_left);
          } else {
            dtaPointer.lobjGet(new object[] { "MULLION", "INT", "WIDTH" }, ref i_width_left);
          }

          double i_width_right = 0;
          lkey_differ = new DataKey();
          lkey_differ.set(new object[] { "MULLION", "DIFFER", axisnbr + 1 });
          if(Main.lobjDir(dtaPointer, lkey_differ) is object[] oj && oj.Length > 0) {
            dtaPointer.lobjGet(new object[] { "MULLION", "DIFFER", axisnbr + 1, "WIDTH" }, ref i_width_right);
          } else if(axisnbr + 1 == i_axis_number) {
            dtaPointer.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref i_width_right);
          } else {
            dtaPointer.lobjGet(new object[] { "MULLION", "INT", "WIDTH" }, ref i_width_right);
          }

          double d9 = 0;
          exp_dist_axis.get(axisnbr,ref d9);
          Point3d pt37 = new Point3d(d9,dz2,0);
          d9 = 0;
          exp_dist_axis.get(axisnbr + 1,ref d9);
          Point3d pt38 = new Point3d(d9,dz2,0);

          // Each end moves toward the other by half of its own mullion width. Axes at 0 and 1000
          // with widths 50 and 60 end at 25 and 970, and the marker is at 497.5.
          pt37 = Main.polar(pt37,Main.angle(pt37,pt38),0.5 * i_width_left);
          pt38 = Main.polar(pt38,Main.angle(pt38,pt37),0.5 * i_width_right);

          Vertex vtx2 = new Vertex(pt37,pt38,0);
          // DLO end ticks are shorter, spanning only half a lock size to each side of the line.
          Point3d pt39 = Main.polar(pt37,Main.gVxWrad(vtx2,pt37),0.5 * d_lock_size);
          Point3d pt40 = Main.polar(pt37,Main.gVxWrad(vtx2,pt37),-0.5 * d_lock_size);

          Point3d pt30 = Main.polar(pt38,Main.gVxWrad(vtx2,pt38),0.5 * d_lock_size);
          Point3d pt41 = Main.polar(pt38,Main.gVxWrad(vtx2,pt38),-0.5 * d_lock_size);
          varr_lock.append(new Vertex(pt37,pt38));
          varr_lock.append(new Vertex(pt39,pt40));
          varr_lock.append(new Vertex(pt30,pt41));

          double d8 = 0.5 * (pt37.x + pt38.x);
          pt3d_axis_lock.insertAt(0, new Point3d(d8, dz2, 0));
        }

      }

      // The results go into the *FRONT* configuration item; each empty set is stored as null
      // rather than as an empty array.
      DataItem temp_all_exp = new DataItem();
      temp_all_exp = Main.cfgGet("*FRONT*");

      if(i_set_vals.Length > 0) {
        // This overwrites the single index written earlier, so in DIST or DLO ACT ends as a pair
        // such as {2,3}.
        temp_all_exp.set(new object[] { "MULLION", "ACT" }, i_set_vals);
      } else {
        temp_all_exp.set(new object[] { "MULLION", "ACT" }, null);
      }
      if(i_prop_free_val.Length > 0) {
        temp_all_exp.set(new object[] { "MULLION", "AREA" }, i_prop_free_val);
      } else {
        temp_all_exp.set(new object[] { "MULLION", "AREA" }, null);
      }
      if(pt3d_axis_lock.len() > 0) {
        temp_all_exp.set(new object[] { "LOCKED", "AXIS" }, pt3d_axis_lock);
      } else {
        temp_all_exp.set(new object[] { "LOCKED", "AXIS" }, null);
      }
      if(varr_lock.len() > 0) {
        temp_all_exp.set(new object[] { "LOCKED", "FIELD" }, varr_lock);
      } else {
        temp_all_exp.set(new object[] { "LOCKED", "FIELD" }, null);
      }

      // The preview is drawn from the still-open record and the filled item; the record is closed
      // only afterwards.
      cpl_dcl_image_front1(dtaPointer, temp_all_exp);

      if(dtaPointer != null) {
        DtaFilePointer.close(ref dtaPointer);
      }

      m_dist_defaults_is_running = false;
    }
  }
}
