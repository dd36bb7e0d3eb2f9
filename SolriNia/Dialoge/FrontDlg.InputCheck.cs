/*
 * Applies one front-dialog edit to the data object and then checks that the changed front still
 * fits its rough opening. cpl_front_chk_input writes the value, copying it to sibling entries when
 * a RECEPTOR, MULLION or TRANSOM group has EQUAL set. It then rebuilds the outline, runs the
 * tangent check on arched outlines, and calls cpl_front_chk_input_sub for the size and shape
 * rules. If the check fails, it writes back the group items saved by the tangent check and shows a
 * message. The recalc flags passed by ref are only ever set to true here, so the caller must clear
 * them beforehand.
 */
using System;
using DalreLor;
using System.Windows.Forms;
using System.Windows;
using SolriNia.Basics;
using SolriNia.Basics;
using SolriNia.Dialoge;
using System.Windows.Controls;

namespace SolriNia.Dialoge
{
 public partial  class FrontDlg : CplForm
 {

  /// <summary>
  /// Returns true only when the stored result passes every check. The caller must pass the value as
  /// a boxed double on receptor paths of length 3, because those branches cast val directly.
  /// </summary>
  public static bool cpl_front_chk_input( DtaFilePointer obj, 
   object[] key, object val,   ref bool needs_recalc_tran, ref bool needs_recalc_mull)
  {
   if (obj == null) return false;
   // Fetched before any write. In the propagation branches par_key and par_item are reset to the
   // top-level group, and whatever par_item holds is written back near the end.
   DataKey par_key = new DataKey(); par_key.set(key); DataItem par_item = obj.get(par_key);
   bool equal = false;
   // A null value on a GAP key does not store null. It switches the gaps to equal with a head gap
   // of 0.0 and skips the plain lobjSet at the end of the chain.
   if (val == null && key.Length > 0 && key[0].ToString() == "GAP")
   {
    obj.lobjSet(new object[]{"GAP", "EQUAL"}, 1); obj.lobjSet(new object[]{"GAP", "HEAD"}, 0.0);
   }
   else if (val == null && key.Length > 0 && key[0].ToString() == "RECEPTOR")
   {
    // A null RECEPTOR value turns off the NBR flag on all four sides, so no receptor deduction
    // counts in the size check.
    obj.lobjSet(new object[]{"RECEPTOR", "HEAD", "NBR"}, 0);
    obj.lobjSet(new object[]{"RECEPTOR", "SILL", "NBR"}, 0);
    obj.lobjSet(new object[]{"RECEPTOR", "LEFT", "NBR"}, 0);
    obj.lobjSet(new object[]{"RECEPTOR", "RIGHT", "NBR"}, 0);
   }
   else if (key.Length == 3 && key[0].ToString() == "RECEPTOR" && key[2].ToString() != "NBR" && 
    obj.lobjGet(new object[]{key[0].ToString(), "EQUAL"}, ref equal) == true && equal == true)
   {
    // With EQUAL on, a field edited on one receptor is copied to every receptor type, and the
    // receptor named in key[1] is ignored.
    par_key.set(key[0].ToString()); par_item = obj.get(par_key);
    object[] keys = new object[0]; DataItem types = cpl_front_receptor_types(); types.getKeyList(ref keys);
    foreach (object p in keys)
    {
     double val_cur = 0;
     // Writes only where the field is missing or different, so the recalc flags are raised only
     // for real changes.
     if (obj.lobjGet(new object[]{key[0].ToString(), p, key[2].ToString()}, ref val_cur) == false || (double)(val) != val_cur)
     {
      obj.lobjSet(new object[]{key[0].ToString(), p, key[2].ToString()}, val); bool nbr = false;
      // The else belongs to the inner if. needs_recalc_tran is set only for a DEDUCTION change on
      // an enabled receptor that is not LEFT or RIGHT.
      if (key[2].ToString() == "DEDUCTION" && obj.lobjGet(new object[]{key[0].ToString(), p, "NBR"}, ref nbr) == true && nbr == true)
       if ((string)(p) == "LEFT" || (string)(p) == "RIGHT") needs_recalc_mull = true;
       else needs_recalc_tran = true;
     }
    }
   }
   else if (key.Length == 2 && key[0].ToString() == "RECEPTOR" && key[1].ToString() == "EQUAL")
   {
    par_key.set(key[0].ToString()); par_item = obj.get(par_key);
    // The configured receptor is the template whose values are copied to all the others when EQUAL
    // is switched on.
    string strRceptor = ""; Main.cfgGet(new object[]{"*FRONT*", "RECEPTOR"}, ref strRceptor);
    object[] keys = new object[0]; DataItem types = cpl_front_receptor_types(); types.getKeyList(ref keys);
     // The template is dropped from the target list so it is never compared with or written onto
     // itself.
     keys = CplArray.Remove< object>(keys, strRceptor);
    foreach (object i in new string[]{"WIDTH", "DEDUCTION", "DEPTH", "OVER"})
    {
     double v = 0;
     // Only fields that the template actually holds are copied; a missing field leaves the other
     // receptors unchanged.
     if (obj.lobjGet(new object[]{key[0].ToString(), strRceptor, i}, ref v) == true)
     {
      foreach (object p in keys)
      {
       double val_cur = 0;
       if (obj.lobjGet(new object[]{key[0].ToString(), p, i}, ref val_cur) == false || v != val_cur)
       {
        obj.lobjSet(new object[]{key[0].ToString(), p, i}, v); bool nbr = false;
        if ((string)(i) == "DEDUCTION" && obj.lobjGet(new object[]{key[0].ToString(), p, "NBR"}, ref nbr) == true && nbr == true)
         if ((string)p == "LEFT" || (string)p == "RIGHT") needs_recalc_mull = true;
         else needs_recalc_tran = true;
       }
      }
     }
    }
   }
   else if (key.Length == 3 && (key[0].ToString() == "MULLION" || key[0].ToString() == "TRANSOM") &&
    (key[2].ToString() == "WIDTH" || key[2].ToString() == "DEPTH" || key[2].ToString() == "GAP") && 
    obj.lobjGet(new object[]{key[0].ToString(), "EQUAL"}, ref equal) == true && equal == true)
   {
    par_key.set(key[0].ToString()); par_item = obj.get(par_key);
    object[] keys = new object[0]; 
    // The group in key[0] picks which type list is used, so mullions and transoms are equalised
    // separately.
    DataItem types = key[0].ToString() == "MULLION" ? cpl_front_mullion_types(obj) : cpl_front_transom_types(obj);
    types.getKeyList(ref keys);
    foreach (object p in keys)
    {
     // Copies without comparing, so this branch never raises a recalc flag.
     obj.lobjSet(new object[]{key[0].ToString(),  p, key[2].ToString()}, val);
    }
   }
   else if (key.Length == 2 && (key[0].ToString() == "MULLION" || key[0].ToString() == "TRANSOM") && key[1].ToString() == "EQUAL")
   {
    par_key.set(key[0].ToString()); par_item = obj.get(par_key);
    // The configured bar type is the template. Unlike the branch above, STOCK is copied here as
    // well.
    string str = ""; Main.cfgGet(new object[]{"*FRONT*", key[0].ToString(), "TYPE"}, ref str);
    object[] keys = new object[0];
    DataItem types = key[0].ToString() == "MULLION" ? cpl_front_mullion_types(obj) : cpl_front_transom_types(obj);
    types.getKeyList(ref keys);
    keys = CplArray.Remove< object>(keys, str);
    foreach (object i in new string[]{"WIDTH", "DEPTH", "GAP", "STOCK"})
    {
     double v = 0;
     if (obj.lobjGet(new object[]{key[0].ToString(), str, i}, ref v) == true)
     {
      foreach (object axx in keys)
      {
       obj.lobjSet(new object[]{key[0].ToString(), axx, i}, v);
      }
     }
    }
   }
   else if (obj.lobjSet(key, val) == false)
    return false;
   // Reaching this point means the value was stored; only a failed plain lobjSet returns earlier,
   // and it shows no message.
   DataKey par_key_s = new DataKey(); 
   // The outline is rebuilt from the changed data. Anything but four vertices fails at once,
   // without a restore or a message.
   DalreLor.VertexArray outl = cpl_front_calc_outl(obj, false);
   if (outl == null || outl.len() != 4) return false;
   bool ok = true; DataItem par_item_gap = null; DataItem par_item_rec = null; DataItem par_item_tra = null;
   DataItem par_item_mul = null;
   // A non-zero bulge on vertex 2 means an arc segment. The tangent check may then adjust values
   // and hand back earlier group items through the ref slots.
   if (outl.getVertex(2).bulg != 0) ok = cpl_front_chk_tangent(obj, key, val, outl, 
    ref par_item_gap, ref par_item_rec, ref par_item_tra, ref par_item_mul, 
    ref needs_recalc_tran, ref needs_recalc_mull);

   // The short-circuit skips the geometry check when the tangent check has already failed.
   bool valid = ok && cpl_front_chk_input_sub(obj, key, outl);
   if (valid == false)
   {
    // Only the groups saved by the tangent check are restored; the edited value itself is not
    // touched here.
    par_key_s.set("GAP"); if (par_item_gap != null) obj.set(par_key_s, par_item_gap);
    par_key_s.set("RECEPTOR"); if (par_item_rec != null) obj.set(par_key_s, par_item_rec);
    par_key_s.set("TRANSOM"); if (par_item_tra != null) obj.set(par_key_s, par_item_tra);
    par_key_s.set("MULLION"); if (par_item_mul != null) obj.set(par_key_s, par_item_mul);
   }
   else if (par_item_gap != null || par_item_rec != null || par_item_tra != null || par_item_mul != null)
    System.Windows.Forms.MessageBox.Show(Main.msgGet("ATH_FRONT_184", "Aufgrund tangentialer Übergange werden Werte angepaßt."), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
   obj.set(par_key, par_item);
   if (valid == false)  System.Windows.Forms.MessageBox.Show(Main.msgGet("ATH_OBJ026", "Eintragung ungültig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
   return valid;
  }
  /// <summary>
  /// Returns false at the first rule broken. The outline is changed in place by the offsets at the
  /// end.
  /// </summary>
  public static bool cpl_front_chk_input_sub(DtaFilePointer obj, 
   object[] key, DalreLor.VertexArray outl)
  {
   if (obj == null) return false;
   double rect_wid = 0, rect_hei = 0, rect_ang_lef = 0, rect_ang_rig = 0;
   obj.lobjGet(new object[]{"ROUGH", "WIDTH"}, ref rect_wid); obj.lobjGet(new object[]{"ROUGH", "HEIGHT"}, ref rect_hei);
   // A missing side height is taken as the full height, meaning that side has no slope.
   if (obj.lobjGet(new object[]{"ROUGH", "LEFT"}, ref rect_ang_lef) == false) rect_ang_lef = rect_hei;
   if (obj.lobjGet(new object[]{"ROUGH", "RIGHT"}, ref rect_ang_rig) == false) rect_ang_rig = rect_hei;
   // The opening-shape rules run only when the edited key belongs to ROUGH.
   if (key[0].ToString() == "ROUGH")
   {
    double ang_arc = 0; bool rect = false, arch = false;
    obj.lobjGet(new object[]{"ROUGH", "ORTHO"}, ref rect); arch = obj.lobjGet(new object[]{"ROUGH", "ARCH"}, ref ang_arc);
    // With both sides at full height the opening is a plain rectangle, so the ORTHO and ARCH
    // readings are ignored.
    if (rect_hei == rect_ang_lef && rect_hei == rect_ang_rig) rect = arch = false;
    if (rect_ang_lef > rect_hei || rect_ang_rig > rect_hei) return false;
    // For equal lowered sides the width must be at least twice the drop. For example, height 2000
    // and sides 1500 give a drop of 500, so the width must be at least 1000.
    if (rect_ang_lef == rect_ang_rig && rect_ang_lef < rect_hei)
    {
     if (rect_wid < 2 * (rect_hei - rect_ang_lef)) return false;
    }
    else if (rect_ang_lef < rect_hei && rect_ang_rig < rect_hei)
    {
     // For unequal lowered sides, the arc centre at vertex 2 may not lie above the lower side
     // height.
     Vertex v = outl.getVertex(2); Point3d origin = v.center();  if (origin.y > Math.Min(rect_ang_lef, rect_ang_rig)) return false;
    }
    else if (arch == true)
    {
     bool sing = rect_ang_lef == rect_hei && rect_ang_rig != rect_hei || rect_ang_rig == rect_hei && rect_ang_lef != rect_hei,
      both = rect_ang_rig == rect_ang_lef;
     // Neither case leaves ang_max at 0, so any positive arch fails. For equal sides, width 1200
     // and height 2000 allow an arch of up to 600.
     double ang_max = 0; if (sing == true) ang_max = cpl_front_calc_arch(obj, true); else if (both == true) ang_max = Math.Min(0.5 * rect_wid, rect_hei);
     if (ang_arc > ang_max) return false;
    }
   }
   double head_y = 0, sill_y = 0, buded_l = 0, buded_r = 0;
   bool hgap_eq = false; obj.lobjGet(new object[]{"GAP", "EQUAL"}, ref hgap_eq); obj.lobjGet(new object[]{"GAP", "HEAD"}, ref head_y);
   // Equal gaps take all four sides from the head gap.
   if (hgap_eq == true) sill_y = buded_l = buded_r = head_y;
   else
   {
    obj.lobjGet(new object[]{"GAP", "SILL"}, ref sill_y); obj.lobjGet(new object[]{"GAP", "LEFT"}, ref buded_l);
    obj.lobjGet(new object[]{"GAP", "RIGHT"}, ref buded_r);
   }
   bool rece_top = false, rece_bot = false, rece_lef = false, rece_rig = false;
   double rece_top_def = 0, rece_bot_def = 0, rece_lef_def = 0, rece_rig_def = 0;
   // The NBR flags decide whether each receptor deduction counts in the minimum sizes below.
   obj.lobjGet(new object[]{"RECEPTOR", "HEAD", "NBR"}, ref rece_top); obj.lobjGet(new object[]{"RECEPTOR", "SILL", "NBR"}, ref rece_bot);
   obj.lobjGet(new object[]{"RECEPTOR", "LEFT", "NBR"}, ref rece_lef); obj.lobjGet(new object[]{"RECEPTOR", "RIGHT", "NBR"}, ref rece_rig);
   obj.lobjGet(new object[]{"RECEPTOR", "HEAD", "DEDUCTION"}, ref rece_top_def); obj.lobjGet(new object[]{"RECEPTOR", "SILL", "DEDUCTION"}, ref rece_bot_def);
   obj.lobjGet(new object[]{"RECEPTOR", "LEFT", "DEDUCTION"}, ref rece_lef_def); obj.lobjGet(new object[]{"RECEPTOR", "RIGHT", "DEDUCTION"}, ref rece_rig_def);
   double[] mull_wids = new double[0]; double mull_max = 0, mull_min = 0;
   cpl_front_get_width(obj, "MULLION", ref mull_wids, ref mull_max, ref mull_min);
   double[] trans_wids = new double[0]; double tran_max = 0, tran_min = 0;
   cpl_front_get_width(obj, "TRANSOM", ref trans_wids, ref tran_max, ref tran_min);
   string head_style = "", sill_style = ""; double head_offset = 0, sill_offset = 0; bool head_store = false, sill_store = false;
   obj.lobjGet(new object[]{"TRANSOM", "HEAD", "STYLE"}, ref head_style); obj.lobjGet(new object[]{"TRANSOM", "SILL", "STYLE"}, ref sill_style);
   obj.lobjGet(new object[]{"TRANSOM", "HEAD", "INSET"}, ref head_offset); obj.lobjGet(new object[]{"TRANSOM", "SILL", "INSET"}, ref sill_offset);
   obj.lobjGet(new object[]{"TRANSOM", "HEAD", "NBR"}, ref head_store); obj.lobjGet(new object[]{"TRANSOM", "SILL", "NBR"}, ref sill_store);
   // A STORE style chosen now is told apart from the stored NBR flag, so a head inset is counted
   // only for an older store head.
   bool head_store_new = false, sill_store_new = false;if (head_style == "STORE") head_store_new = true;
   if (sill_style == "STORE") sill_store_new = true;

   if (key.Length == 2 && key[1].ToString() == "EQUAL" && (key[0].ToString() == "MULLION" || key[0].ToString() == "TRANSOM") && 
    cpl_front_chk_bar_sub(obj, key) == false) return false;
   if (key[0].ToString() == "TRANSOM" && key.Length == 3 && key[2].ToString() == "INSET")
   {
    // vals[0] is read as the sill distance and the last entry as the head distance. Each must be
    // at least the widest transom.
    DataItem dlo = cpl_front_dist_to_mode(obj, "TRANSOM", "DLO"); object[] keys = new object[] { }; dlo.getKeyList(ref keys);
    double[] vals = new double[keys.Length]; for (int i = 0; i < keys.Length; ++i) dlo.get(keys[i], ref vals[i]);
    if (key[1].ToString() == "SILL")
    {
     if (sill_store_new == false && vals[0] < tran_max) return false;
     if (sill_store_new == true && vals[vals.Length - 1] - sill_offset < tran_max) return false;
    }
    if (key[1].ToString() == "HEAD" && vals[vals.Length - 1] < tran_max) return false;
   }
   // Example: gaps of 10 on each side, both side receptors enabled with a deduction of 20, and
   // mullions 50, 60 and 50 give 10+20+50+60*2+20+10 = 230.
   double min_wid = buded_l + (rece_lef == true ? rece_lef_def : 0) + mull_min + mull_max * (mull_wids.Length - 1) + (rece_rig == true ? rece_rig_def : 0) + buded_r;
   if (rect_wid < min_wid) return false;
   // Same pattern vertically, adding the sill inset for a store sill and the head inset only for
   // an older store head.
   double min_hei = sill_y + (rece_bot == true ? rece_bot_def : 0) + (sill_store == true ? sill_offset : 0) + tran_min + tran_max * (trans_wids.Length - 1) + (head_store == true && head_store_new == false ? head_offset : 0) + (rece_top == true ? rece_top_def : 0) + head_y;
   if (rect_hei < min_hei) return false;
   // For a sloped or arched opening, the outline is shrunk step by step in the order sill, right,
   // head, left. The offsets cover gaps, receptors, insets, then half the outer bar widths.
   if (rect_ang_lef < rect_hei || rect_ang_rig < rect_hei)
   {
    double[] offset1 = new double[]{-sill_y, -buded_r, -head_y, -buded_l}; outl.offset(offset1, true); 
    double[] offset2 = new double[]{- (rece_bot == true ? rece_bot_def : 0), - (rece_rig == true ? rece_rig_def : 0),
     - (rece_top == true ? rece_top_def : 0), -(rece_lef == true ? rece_lef_def : 0)}; outl.offset(offset2, true);
    double[] offset3 = new double[]{-(sill_store == true ? sill_offset : 0), 0.0, -(head_store == true && head_store_new == false ? head_offset : 0), 0.0};outl.offset(offset3, true);
    double[] offset4 = new double[]{-(double)(trans_wids.GetValue(0)) * 0.5, -(double)(mull_wids.GetValue(mull_wids.Length - 1)) * 0.5, -(double)(trans_wids.GetValue(trans_wids.Length - 1)) * 0.5, -(double)(mull_wids.GetValue(0)) * 0.5};outl.offset(offset4, true); 
    int len = outl.len(); bool closed = outl.isClosed();
    // After shrinking, the outline must keep at least four vertices and, for a store head, still
    // be closed.
    if (len < 4 || head_store == true && closed == false) return false;
   }
   return true;
  }
 }
}
