/*
 * Refreshes the transom spacing part of the front dialog from the open front drawing and the
 * *FRONT* configuration. It reads the selected view (PROP, AXIS, DLO or DIST), the field sizes for
 * that view, the active field and the lock and coupling lists. From these it fills three grids
 * with one row per field, highest field first, and sets read-only cells, selection, focus, the
 * context menu states and, in AXIS view, the profile detail boxes of the active transom. It then
 * works out the active fields, the free area and the lock markers and lines, stores them on the
 * *FRONT* configuration item and passes that item with the drawing to cpl_dcl_image_front1. The
 * drawing is opened at the start and closed at the end, and m_dist_defaults_is_running is true
 * while the call runs.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
#endregion

namespace SolriNia.Dialoge {
public partial class FrontDlg : CplForm {

/***************************************************************************/
/*  FUNCTIONS                                                              */
/***************************************************************************/
#region FUNCTIONS
/*------------------------------------------------------------*/
/*  FUNC : ath_front_transom_dist_defaults                    */
/*------------------------------------------------------------*/
public void                   ath_front_transom_dist_defaults() {
       // Stays true until the last statement, so code reading m_dist_defaults_is_running can tell
       // that this refresh is under way; it is cleared only on the normal path at the very end.
       m_dist_defaults_is_running = true;                                /* start event */
       object[] key;
       /*----------------------------------------------*/
       /*  Drawing oeffnen                             */
       /*----------------------------------------------*/
       var             front_ename   = new Ename();
       DtaFilePointer  actDC_front   = new DtaFilePointer();
       // If Main.editObj does not supply a front object, actDC_front stays the unopened pointer
       // created above and every later read goes against it.
       if(Main.editObj(ref front_ename, "FRONT")) {
              // Opened read-write; this one pointer is handed to every cpl_front_* helper below
              // and closed only after the image refresh.
              actDC_front = DtaFilePointer.open(DtaType.Front, DtaFilePointer.kReadWrite, front_ename, null);
              }
       string cons_type = "";
       actDC_front.lobjGet("CONS", ref cons_type);
       /*----------------------------------------------*/
       /*  Eigenschaften direkt aus Drawing holen      */
       /*----------------------------------------------*/
       var       obj         = new object[] {"TRANSOM", "EQUAL"};
       int       is_equal    = 0;
       bool      flag_equal  = false;
       // flag_equal is set only when TRANSOM EQUAL reads back as exactly 1, and a failed read
       // leaves it false; it matters only in PROP view when choosing the active fields.
       if(actDC_front.lobjGet(obj, ref is_equal) && is_equal == 1) {
              flag_equal = true;
              }
       int            transom_nbr     = 0;                      /* Anzahl der Teilen*/
       var obj112 = new object[] {"TRANSOM", "INT", "NBR"};
       // transom_nbr counts the intermediate transoms; a failed read leaves 0, which later gives
       // an empty ok_int_indices.
       actDC_front.lobjGet(obj112, ref transom_nbr);
       DataItem     transom_dst_obj = null;
       transom_dst_obj  = cpl_front_transom_types(actDC_front);
       var obj111 = new object[] {"*FRONT*", "TRANSOM", "TYPE"};
       string      transom_mode    = "";              /* active */
       Main.cfgGet(obj111, ref transom_mode);
       object[]    transom_typs    = new object[]{};
       if(transom_dst_obj != null) {
              transom_dst_obj.getKeyList(ref transom_typs);
              }
       // The configured TYPE is kept only if it is one of the keys of the types item; otherwise
       // the first key replaces it. With no types at all the configured value is used as read.
       // transom_mode is used only in PROP view further down.
       if(transom_typs.Length>0) {
              if(Array.IndexOf(transom_typs, transom_mode)==-1)
                     transom_mode = transom_typs[0].ToString();
              }
       /*------------------------------------------------------------*/
       /*  Transom angle                                             */
       /*------------------------------------------------------------*/
       var transom_key_diff = new DataKey();
       transom_key_diff.set(new object[] {"TRANSOM", "INT", "ANGLE"});
       var transom_obj_diff = new DataItem();
       if(actDC_front != null) transom_obj_diff     = actDC_front.get(transom_key_diff);
       /*----------------------------------------------*/
       /*  Eigenschaft setzen                          */
       /*----------------------------------------------*/
       string transom_view = "";
       var obj110 = new object[] {"*FRONT*", "TRANSOM", "MODE"};
       DalreLor.Main.cfgGet(obj110, ref transom_view);
       // The configured MODE string selects the view; every later branch compares against the same
       // four values, so an unknown or empty MODE closes all popups and skips most of the
       // view-specific work below.
       switch(transom_view) {
              case "PROP" : athFlowLayoutForPopup5.UpdateView(athModalPopup9);               break;
              case "AXIS" : athFlowLayoutForPopup5.UpdateView(athModalPopup12);              break;
              case "DLO"  : athFlowLayoutForPopup5.UpdateView(athModalPopup11);              break;
              case "DIST" : athFlowLayoutForPopup5.UpdateView(athModalPopup10);              break;
              default     : athFlowLayoutForPopup5.CloseAll();                               break;
              }
       // The returned item is keyed by field index with the size for this view as value; its keys
       // give the field count, the grid rows and max_nbr. When it is null the key lists below stay
       // empty.
       var transom_mode_obj = cpl_front_dist_to_mode(actDC_front, "TRANSOM", transom_view);
       /*----------------------------------------------*/
       /*  Sill, Head ?                                */
       /*----------------------------------------------*/
       bool flag_sill  = false;
       // is_equal is reused as a scratch target; flag_equal has already been taken from it, so
       // overwriting it changes nothing. A sill or head counts as present only when its NBR reads
       // back as 1.
       if(actDC_front.lobjGet(new object[] {"TRANSOM", "SILL", "NBR"}, ref is_equal) && is_equal == 1)   flag_sill = true;
       bool flag_head  = false;
       if(actDC_front.lobjGet(new object[] {"TRANSOM", "HEAD", "NBR"}, ref is_equal) && is_equal == 1)   flag_head = true;
       /*----------------------------------------------*/
       /*  Max_nbr = hoechstes Feld                    */
       /*----------------------------------------------*/
       int     max_nbr =   Int32.MaxValue;
       // max_nbr is the highest field index. With one key it is that key; with several, each pass
       // overwrites it with the larger of a neighbouring pair, so the result comes from the last
       // pair: keys 0,1,2,3 give 3. Non-int keys are skipped. With no keys it stays
       // Int32.MaxValue, which makes the clamp below leave the active field unchanged.
       key = new object[]{};
       if(transom_mode_obj != null) transom_mode_obj.getKeyList(ref key);
       if(key.Length == 1) {
              max_nbr = (int)key[0];
              } 
       else if(key.Length > 1) {
              for(int i=0; i<key.Length-1; i++) {
                     if(key[i].GetType() != typeof(int)) continue;
                     max_nbr = Math.Max((int)key[i],(int)key[i+1]);
                     }              
              }
       /*----------------------------------------------*/
       /*  Aktives Feld                                */
       /*----------------------------------------------*/
       int[]  transom_act = new int[]{};
       var obj109  = new object[] {"*FRONT*", "TRANSOM", "ACT"};
       double[] double_active = new double[] {};
       // ACT is stored as doubles and converted to ints; only the first entry is used as the
       // active field.
       if(DalreLor.Main.cfgGet(obj109, ref double_active)) {
              for(int i=0; i<double_active.Length; i++) {
                     transom_act = CplArray.Append(transom_act, Convert.ToInt32(double_active[i]));
                     }
              }
       // An empty or unreadable ACT falls back to field 0.
       if(transom_act.Length == 0) {
              transom_act    = new int[1];
              transom_act[0] = 0;
              }
       int this_area  = transom_act[0];
       /* are ACT blocks still in existance */
       this_area = Math.Min(this_area, max_nbr);
       // The active field is clamped to max_nbr and written back as a one-element list, e.g. ACT
       // {5} with max_nbr 3 becomes {3}; the row selection further down reads this stored value
       // back.
       transom_act = new int[] {this_area};
       var obj108 = new object[] {"*FRONT*", "TRANSOM", "ACT"};
       DalreLor.Main.cfgSet(obj108, transom_act);
       /*------------------------------------------------*/
       /*  Gesperrte Felder holen                        */
       /*------------------------------------------------*/
       int[]  prp_axis_lock = new int[]{};
       // Only the lock list of the current view is collected here, so PROP view leaves
       // prp_axis_lock empty. All three lock lists are read again further down for the markers.
       if(transom_view == "AXIS") {
              key  = new object[] {"TRANSOM", "LOCK", "AXIS"};
              double_active = new double[]{};
              if(actDC_front.lobjGet(key, ref double_active)) {
                     for(int i=0; i<double_active.Length; i++) {
                            prp_axis_lock = CplArray.Append(prp_axis_lock, Convert.ToInt32(double_active[i]));
                            }
                     }
              }
       else if(transom_view == "DLO") {
              key  = new object[] {"TRANSOM", "LOCK", "DLO"};
              double_active = new double[]{};
              if(actDC_front.lobjGet(key, ref double_active)) {
                     for(int i=0; i<double_active.Length; i++) {
                            prp_axis_lock = CplArray.Append(prp_axis_lock, Convert.ToInt32(double_active[i]));
                            }
                     }
              }
       else if(transom_view == "DIST") {
              key = new object[] {"TRANSOM", "LOCK", "DIST"};
              double_active = new double[]{};
              if(actDC_front.lobjGet(key, ref double_active)) {
                     for(int i=0; i<double_active.Length; i++) {
                            prp_axis_lock = CplArray.Append(prp_axis_lock, Convert.ToInt32(double_active[i]));
                            }
                     }
              }
       /*------------------------------------------------*/
       /*  Gekoppelte Felder holen                       */
       /*------------------------------------------------*/
       int[]	prp_axis_coup	=	new int[]{};
       // Coupled fields come from cpl_front_locked_second for the current view; in PROP view
       // prp_axis_coup stays empty.
       if(transom_view == "AXIS") {
              prp_axis_coup = cpl_front_locked_second(actDC_front, "TRANSOM", "AXIS");
              }
       else if(transom_view == "DLO") {
              prp_axis_coup = cpl_front_locked_second(actDC_front, "TRANSOM", "DLO");
              }
       else if(transom_view == "DIST") {
              prp_axis_coup = cpl_front_locked_second(actDC_front, "TRANSOM", "DIST");
              }
       /*------------------------------------------------*/
       /*	Alle Felder und freie Achsen danach holen     */
       /*------------------------------------------------*/
       key = new object[]{};
       if(transom_mode_obj != null) transom_mode_obj.getKeyList( ref key);
       int count_items = key.Length;
       int[] int_active = new int[count_items];
       // Array.CopyTo from object[] into int[] unboxes each key, so every key of the mode item
       // must be a boxed int or an InvalidCastException is thrown.
       key.CopyTo(int_active, 0);
       // Free fields are all field keys taken through SetDiff against the SetUnion of locks and
       // couplings.
       int[] prp_axis_free = CplArray.SetDiff(int_active, CplArray.SetUnion(prp_axis_lock, prp_axis_coup));
       int[][] all_free_area = cpl_front_axis_free_areas(actDC_front, "TRANSOM", false);
       int[] move_free_area  = new int[]{};
       // The free areas arrive as groups of field indices; flattening them into move_free_area
       // allows a plain membership test for single fields.
       for(int j=0; j<all_free_area.Length; j++) move_free_area = CplArray.Append(move_free_area, all_free_area[j]);
       bool flag_move_first_area   = false;
       // In AXIS view every field counts as movable; in DIST and DLO the active field must lie in
       // one of the free areas.
       if(transom_view == "AXIS") {
              flag_move_first_area = true;
              }
       else if((move_free_area.Length > 0) && Array.IndexOf(move_free_area, this_area)!=-1) {
              flag_move_first_area = true;
              }
       /*------------------------------------------------*/
       /*	Ist das aktive Feld gesperrt ?                */
       /*------------------------------------------------*/
       bool flag_act_on_lock = false;
       // SetSect with the one-element transom_act tests whether the active field is in the lock
       // list; the same test against couplings follows.
       if(CplArray.SetSect(transom_act, prp_axis_lock).Length>0) 
              flag_act_on_lock = true;
       /*------------------------------------------------*/
       /*	Ist das aktive Feld Koppelbereich ?           */
       /*------------------------------------------------*/
       bool flag_act_on_coup = false;
       if(CplArray.SetSect(transom_act, prp_axis_coup).Length>0) 
              flag_act_on_coup = true;
       /*------------------------------------------------*/
       /*	Koppeln-Button ?                              */
       /*                                                */
       /* 1. aktiv bereich muss frei sein                */
       /* 2. mindestens 1 achse und 1 feldachse          */
       /*------------------------------------------------*/
       bool flag_add_mouse = false;
       // Coupling needs more than one free field and an active field that is either free or
       // locked; outside AXIS view the active field must also be movable. E.g. free {1,2} with
       // active 1 passes, while a single free field never does.
       if(transom_view=="AXIS") {
              bool test_0	= (prp_axis_free.Length>1)?true:false;
              bool test_1	= (prp_axis_free.Length > 0 && (Array.IndexOf(prp_axis_free, this_area)!=-1))?true:false;
              bool test_2	= (prp_axis_lock.Length > 0 && (Array.IndexOf(prp_axis_lock, this_area)!=-1))?true:false;
              /* test options */
              if(test_0 == true && (test_1 || test_2)) flag_add_mouse = true;
              }
       else {
              bool test_0	= (prp_axis_free.Length>1)?true:false;
              bool test_1	= (prp_axis_free.Length > 0 && (Array.IndexOf(prp_axis_free, this_area)!=-1))?true:false;
              bool test_2	= (prp_axis_lock.Length > 0 && (Array.IndexOf(prp_axis_lock, this_area)!=-1))?true:false;
              /* test options */
              if(test_0 == true && flag_move_first_area == true && (test_1 || test_2)) flag_add_mouse = true;
              }
       /*------------------------------------------------*/
       /*  In Tabelle fuellen                            */
       /*------------------------------------------------*/
       DataItem prp_axis_left_movable = null;
       if(transom_view == "DIST" || transom_view == "DLO") {
              // The item from cpl_front_axis_modifiable is dereferenced right away, so in DIST and
              // DLO it is assumed non-null; its PREV and NEXT entries are rewritten only when the
              // list read for them is non-empty.
              prp_axis_left_movable = cpl_front_axis_modifiable(actDC_front, "TRANSOM", this_area);
              int[] left_abl = new int[]{};
              prp_axis_left_movable.get("PREV", ref left_abl);
              int[] right_abl = new int[]{};
              prp_axis_left_movable.get("NEXT", ref right_abl);
              if(left_abl.Length > 0) prp_axis_left_movable.set("PREV", left_abl);
              if(right_abl.Length > 0) prp_axis_left_movable.set("NEXT", left_abl);
              }
       bool flag_equal_move_1 = false;
       if(transom_view == "DIST" || transom_view == "DLO") {
              // Equal distribution is allowed when the movable item exists and the active field is
              // neither locked nor coupled; the second branch covers the case with no locks or
              // couplings at all.
              int[] lock_all = CplArray.Append(prp_axis_lock, prp_axis_coup);
              if(lock_all.Length > 0 && (Array.IndexOf(lock_all, this_area)==-1) && (prp_axis_left_movable!=null)) flag_equal_move_1 = true;
              else if(lock_all.Length == 0 && (prp_axis_left_movable!=null)) flag_equal_move_1 = true;
              }
       // Only the grid of the current view gets its column headers refreshed, while all three
       // grids receive rows below.
       if(transom_view == "DIST") {
              dgv_dist_lst_dist2.Columns[0].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_116","Feld");
              dgv_dist_lst_dist2.Columns[1].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_090","Achsabstand");
              }
       else if( transom_view == "DLO") {
              dgv_dist_lst_dlo2.Columns[0].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_116","Feld");
              dgv_dist_lst_dlo2.Columns[1].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_091","Lichte");
              }
       else if( transom_view == "AXIS") {
              dgv_dist_lst_axis2.Columns[0].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_115","Riegel");
              dgv_dist_lst_axis2.Columns[1].HeaderText	= DalreLor.Main.msgGet("ATH_FRONT_092","Achsmass");
              }
       int[] act = new int[]{};
       // Reads back the active field stored above; act[0] locates the row to select.
       DalreLor.Main.cfgGet(new object[] {"*FRONT*", "TRANSOM", "ACT"}, ref act);
       key = new object[]{};
       if(transom_mode_obj != null) transom_mode_obj.getKeyList( ref key);
       // Sorting ascending and then reversing makes the loop run from the highest field down, so
       // key[0] is the highest field index.
       Array.Sort(key);
       key	= CplArray.Reverse(key);
       // Field i goes to row key.Length - 1 - i, which assumes contiguous keys from 0: with keys 0
       // to 3, field 3 lands in row 0 and field 0 in row 3, so the highest field is on top. The
       // first column shows i+1, so numbering starts at 1. Each key is unboxed to int here.
       foreach(int i in key) {
              double this_size = 0;
              transom_mode_obj.get(i, ref this_size);
              Image schloss_close_image       = null;
              // A locked field gets the first lock icon; a coupled one gets the second only if it
              // is not also locked. Both are passed through ResizeMe with 17.
              if(prp_axis_lock.Length > 0 && (Array.IndexOf(prp_axis_lock, i))!=-1) {
                     schloss_close_image = SolriNia.Properties.Resources.schloß01;
                     schloss_close_image	= ResizeMe(schloss_close_image, 17);
                     }
              else if( prp_axis_coup.Length > 0 && (Array.IndexOf(prp_axis_coup, i))!=-1) {
                     schloss_close_image = SolriNia.Properties.Resources.schloß02;
                     schloss_close_image	= ResizeMe(schloss_close_image, 17);
                     }
              // values_1 feeds the DIST and DLO grids with three columns; values_2 feeds the AXIS
              // grid with a fourth column marking fields that have a TRANSOM DIFFER entry in the
              // drawing.
              object[] values_1 = new object[] {i+1, this_size, schloss_close_image};
              object[] values_2 = new object[]{};
              var transom_key = new DataKey();
              transom_key.set(new object[] {"TRANSOM", "DIFFER", i});
              DataItem transom_this_obj = null;
              if(actDC_front != null) {
                     transom_this_obj = actDC_front.get(transom_key);
                     }
              if(transom_this_obj != null) {
                     values_2 = new object[] {i+1, this_size, schloss_close_image, SolriNia.Properties.Resources.is_differ};
                     }
              else {
                     values_2 = new object[] {i+1, this_size, schloss_close_image, null};
                     }
              /* First if Sill, A second must be calculated */
              double gap_sill = 0;
              // The sill inset and style are read again on every pass; their values do not depend
              // on i.
              actDC_front.lobjGet(new object[] {"TRANSOM", "SILL", "INSET"}, ref gap_sill);
              string gap_sill_inset = "";
              actDC_front.lobjGet(new object[] {"TRANSOM", "SILL", "STYLE"}, ref gap_sill_inset);
              bool flag_inset_sill = (gap_sill_inset == "STORE")?true:false;
              // With a positive inset and style STORE the sizes shift: for key[0], the highest
              // field after the reversal, DIST and DLO show the size minus the inset while AXIS
              // shows it unchanged; every other field shows the AXIS size plus the inset and the
              // DIST/DLO size unchanged. E.g. inset 20 and size 500 give 480 in the highest
              // field's DIST/DLO rows and 520 in any other field's AXIS row.
              if(gap_sill > 0 && flag_inset_sill == true) {
                     if(i == (int)key[0]) {
                            dgv_dist_lst_axis2.UpdateLine(key.Length - 1 - i, values_2);
                            values_1 = new object[] {i+1, this_size - gap_sill, schloss_close_image};
                            dgv_dist_lst_dist2.UpdateLine(key.Length - 1 - i, values_1);
                            dgv_dist_lst_dlo2.UpdateLine(key.Length - 1 - i, values_1);
                            continue;   
                            }
                     else {
                            if(transom_this_obj != null) {
                                   values_2 = new object[] {i+1, this_size + gap_sill, schloss_close_image, SolriNia.Properties.Resources.is_differ};
                                   }
                            else {
                                   values_2 = new object[] {i+1, this_size + gap_sill, schloss_close_image, null};
                                   }
                            dgv_dist_lst_axis2.UpdateLine(key.Length - 1 - i, values_2);
                            dgv_dist_lst_dist2.UpdateLine(key.Length - 1 - i, values_1);
                            dgv_dist_lst_dlo2.UpdateLine(key.Length - 1 - i, values_1);
                            continue;
                            }
                     }
              // Without the inset adjustment all three grids get the plain size.
              dgv_dist_lst_dist2.UpdateLine(key.Length - 1 - i, values_1);
              dgv_dist_lst_dlo2.UpdateLine(key.Length - 1 - i, values_1);
              dgv_dist_lst_axis2.UpdateLine(key.Length - 1 - i, values_2);
              }
       // Called with the field count once every row has been written.
       dgv_dist_lst_dist2.RemoveLinesFrom(key.Length);
       dgv_dist_lst_dlo2.RemoveLinesFrom(key.Length);
       dgv_dist_lst_axis2.RemoveLinesFrom(key.Length);
       int this_line       = -1;
       // Because key is in descending order, the index of the active field in key equals its row:
       // keys 3,2,1,0 with active 1 give index 2, matching 4 - 1 - 1. If the active field is not a
       // key, no row is selected.
       if(Array.IndexOf(key, act[0])!=-1) this_line = Array.IndexOf(key, act[0]);
       // CurrentCell moves to the size column only while m_dist_lst_is_running is false; the row
       // selection below happens either way.
       if(m_dist_lst_is_running == false && this_line!=-1) {
              dgv_dist_lst_dist2.CurrentCell	= dgv_dist_lst_dist2.Rows[this_line].Cells[1];
              dgv_dist_lst_dlo2.CurrentCell	= dgv_dist_lst_dlo2.Rows[this_line].Cells[1];
              dgv_dist_lst_axis2.CurrentCell	= dgv_dist_lst_axis2.Rows[this_line].Cells[1];
              }
       /* Set active row */
       if(this_line !=-1) {
              dgv_dist_lst_dist2.Rows[this_line].Selected = true;
              dgv_dist_lst_dlo2.Rows[this_line].Selected = true;
              dgv_dist_lst_axis2.Rows[this_line].Selected = true;
              }
       /* set Focus ! */
       if(transom_view == "DIST") {
              // Only the grid of the current view takes the focus; all three are enabled
              // afterwards.
              dgv_dist_lst_dist2.Focus();
              }
       else if(transom_view == "DLO") {
              dgv_dist_lst_dlo2.Focus();
              }
       else if(transom_view == "AXIS") {
              dgv_dist_lst_axis2.Focus();
              }
       dgv_dist_lst_dist2.Enabled = true;
       dgv_dist_lst_dlo2.Enabled = true;
       dgv_dist_lst_axis2.Enabled = true;
       /* set Readonly fields */
       foreach(int i in key) {
              // Column 1 of a row is read-only when the field is locked, coupled or not movable;
              // in AXIS view every field is movable, elsewhere only fields inside a free area. The
              // row is found with the same formula as above.
              bool flag_axis_locked       = false;
              if(CplArray.SetSect(new int[] {i}, prp_axis_lock).Length > 0) 
                     flag_axis_locked    = true;
              bool flag_axis_coupled       = false;
              if(CplArray.SetSect(new int[] {i}, prp_axis_coup).Length > 0) 
                     flag_axis_coupled    = true;
              bool flag_move_allowed       = false;
              if(transom_view == "AXIS" || 
              (move_free_area.Length > 0 && Array.IndexOf(move_free_area, i)!=-1)) 
                     flag_move_allowed    = true;
              dgv_dist_lst_dist2.setReadOnly(key.Length - 1 - i, 1, (flag_axis_locked || flag_axis_coupled || (!flag_move_allowed)));
              dgv_dist_lst_dlo2.setReadOnly(key.Length - 1 - i, 1, (flag_axis_locked || flag_axis_coupled || (!flag_move_allowed)));
              dgv_dist_lst_axis2.setReadOnly(key.Length - 1 - i, 1, (flag_axis_locked || flag_axis_coupled || (!flag_move_allowed)));
              }
       /*---------------------------------------------------*/
       /*  Create Context Menues                            */
       /*---------------------------------------------------*/
       /* 1. Element waehlen Maus-Aktion einleiten. */
       this.context_dist2_dist_pick.Enabled  = ( flag_act_on_lock ||  flag_act_on_coup || !flag_move_first_area) ? false : true;
       // The pick entries in all three menus, the DIST one above included, are enabled only when
       // the active field is neither locked nor coupled and is movable.
       this.context_dlo2_dist_pick.Enabled   = ( flag_act_on_lock ||  flag_act_on_coup || !flag_move_first_area) ? false : true;
       this.context_axis2_dist_pick.Enabled  = ( flag_act_on_lock ||  flag_act_on_coup || !flag_move_first_area) ? false : true;
       /* gesperrtes Element darf nicht gekoppelt werden */
       this.context_axis2_is_lock.Checked		= flag_act_on_lock;
       // The lock entry carries a check exactly when the active field is locked.
       this.context_dlo2_is_lock.Checked		= flag_act_on_lock;
       this.context_dist2_is_lock.Checked		= flag_act_on_lock;
       /* gekoppeltes Element darf nicht gesperrt werden */
       this.context_axis2_is_lock.Enabled	= (!flag_add_mouse && !flag_act_on_lock) ?false : true;
       // The lock entry stays enabled when coupling is possible or when the active field is
       // already locked, so a locked active field keeps it enabled even with flag_add_mouse false.
       this.context_dlo2_is_lock.Enabled	= (!flag_add_mouse && !flag_act_on_lock) ?false : true;
       this.context_dist2_is_lock.Enabled	= (!flag_add_mouse && !flag_act_on_lock) ? false : true;
       /* Entsperren nur bei gesperrten Elementen */
       this.context_axis2_unlock_all.Enabled	= (prp_axis_lock == null || prp_axis_lock.Length <= 0) ? false : true;
       // Unlock-all depends only on whether the current view has any lock; PROP view always has
       // none.
       this.context_dlo2_unlock_all.Enabled		= (prp_axis_lock == null || prp_axis_lock.Length <= 0) ? false : true;
       this.context_dist2_unlock_all.Enabled	= (prp_axis_lock == null || prp_axis_lock.Length <= 0) ? false : true;
       /* Gleichverteilen nur bei freien Elementen */
       this.context_dist2_equal_all.Enabled	= flag_equal_move_1;
       // Equal distribution exists only in the DIST and DLO menus and follows flag_equal_move_1,
       // which is false outside those views.
       this.context_dlo2_equal_all.Enabled		= flag_equal_move_1;
       /* gesperrtes/gekoppeltes Element darf nicht geloescht werden */
       this.context_dist2_axis_add.Enabled		= (flag_act_on_lock || flag_act_on_coup) ? false:true;
       // Adding an axis is blocked on a locked or coupled active field; removing one in AXIS view
       // also needs cpl_front_chk_axis_removable to agree.
       this.context_dlo2_axis_add.Enabled		= (flag_act_on_lock || flag_act_on_coup) ?  false:true;
       this.context_axis2_axis_rem.Enabled		= (flag_act_on_lock || flag_act_on_coup || 
                                                    (!cpl_front_chk_axis_removable(actDC_front, "TRANSOM", this_area)))?
                                                                                         false : true;
       /*---------------------------------------------------*/
       /*  Einstellen Facette individuell oder nicht       */
       /*---------------------------------------------------*/
       if(transom_view == "AXIS") {
              // In AXIS view the detail boxes show the profile of the active transom; el_type
              // picks SILL for field 0, HEAD for max_nbr and INT otherwise, and is used only for
              // the defaults branch.
              DataItem transom_obj = new DataItem();
              var transom_key = new DataKey();
              transom_key.set(new object[] {"TRANSOM", "DIFFER", this_area});
              if(actDC_front != null) {
                     transom_obj = actDC_front.get(transom_key);
                     }
              string el_type = "INT";
              if(this_area == 0) el_type = "SILL";
              else if(this_area == max_nbr) el_type = "HEAD";
              /* Single glas transom, its a sill (ds = none) */
              if(this_area == 0 && flag_sill == false) {
                     // Field 0 without a sill, or max_nbr without a head, has no profile, so the
                     // boxes are cleared and disabled.
                     this.chk_is_differ2.Checked = false;
                     this.chk_is_differ2.Enabled = false;
                     this.tb_width5.Text		= ""; 
                     this.tb_depth5.Text		= "";
                     this.tb_gap5.Text		= "";
                     this.tb_stock5.Text		= "";
                     this.tb_width5.Enabled		= false; 
                     this.tb_depth5.Enabled		= false;
                     this.tb_gap5.Enabled		= false;
                     this.tb_stock5.Enabled		= false;
                     }
              /* Single glas transom, its a head (ds = none) */
              else if(this_area == max_nbr && flag_head == false) {
                     this.chk_is_differ2.Checked = false;
                     this.chk_is_differ2.Enabled = false;
                     this.tb_width5.Text		= ""; 
                     this.tb_depth5.Text		= "";
                     this.tb_gap5.Text		= "";
                     this.tb_stock5.Text		= "";
                     this.tb_width5.Enabled		= false; 
                     this.tb_depth5.Enabled		= false;
                     this.tb_gap5.Enabled		= false;
                     this.tb_stock5.Enabled		= false;
                     }
              /* Single glas transom, it's an individual element (ds = defaults) */
              else if(transom_obj != null) {
                     // A DIFFER entry for the active field holds individual values; they are shown
                     // from that entry and can be edited.
                     this.chk_is_differ2.Checked = true;
                     this.chk_is_differ2.Enabled = true;
                     double this_wid = 0;
                     transom_obj.get("WIDTH", ref this_wid);
                     this.tb_width5.setVal(this_wid);
                     double this_des = 0;
                     transom_obj.get("DEPTH", ref this_des);
                     this.tb_depth5.setVal(this_des);
                     double this_gap = 0;
                     transom_obj.get("GAP", ref this_gap);
                     this.tb_gap5.setVal(this_gap);
                     double this_sto = 0;
                     transom_obj.get("STOCK", ref this_sto);
                     this.tb_stock5.setVal(this_sto);
                     this.tb_width5.Enabled		= true; 
                     this.tb_depth5.Enabled		= true;
                     this.tb_gap5.Enabled		= true;
                     this.tb_stock5.Enabled		= true;
                     }
              else {
                     // Without a DIFFER entry the defaults of the element type are shown and
                     // cannot be edited.
                     this.chk_is_differ2.Checked = false;
                     this.chk_is_differ2.Enabled = true;
                     double this_wid = 0;
                     actDC_front.lobjGet(new object[] {"TRANSOM", el_type, "WIDTH"}, ref this_wid);
                     this.tb_width5.setVal(this_wid);
                     double this_des = 0;
                     actDC_front.lobjGet(new object[] {"TRANSOM", el_type, "DEPTH"}, ref this_des);
                     this.tb_depth5.setVal(this_des);
                     double this_gap = 0;
                     actDC_front.lobjGet(new object[] {"TRANSOM", el_type, "GAP"}, ref this_gap);
                     this.tb_gap5.setVal(this_gap);
                     double this_sto = 0;
                     actDC_front.lobjGet(new object[] {"TRANSOM", el_type, "STOCK"}, ref this_sto);
                     this.tb_stock5.setVal(this_sto);
                     this.tb_width5.Enabled		= false; 
                     this.tb_depth5.Enabled		= false;
                     this.tb_gap5.Enabled		= false;
                     this.tb_stock5.Enabled		= false;
                     }
              // Overrides the Enabled state set in the branches: the differ check box is usable
              // only for interior transoms, never for field 0 or max_nbr.
              this.chk_is_differ2.Enabled   = (this_area != 0 && this_area != max_nbr) ? true : false;
              }
       /*------------------------------------------------*/
       /*  How many indeces have to be calculated ?      */
       /*------------------------------------------------*/
       int                 int_add              = 1;               
       int[]               ok_int_indices    = new int[]{};
       // ok_int_indices lists 1 to transom_nbr: inserting at position 0 builds them in reverse,
       // e.g. 3,2,1 for transom_nbr 3, and the sort restores 1,2,3. A zero count leaves it empty.
       for(int i=int_add; i<transom_nbr+int_add; i++) {
              ok_int_indices           = CplArray.InsertAt(ok_int_indices, 0, i);
              }
       Array.Sort(ok_int_indices);
       int[] ok_area_indices    = new int[]{};
       if(transom_view == "DIST" || transom_view == "DLO") {
              // In DIST and DLO views the free area that contains the active field is copied; if
              // several contain it, the last one wins. Other views leave ok_area_indices empty.
              foreach(int[] lis_ar in all_free_area) {
                     if(lis_ar.Length > 0 && Array.IndexOf(lis_ar, this_area)!=-1) {
                            ok_area_indices  = new int[lis_ar.Length];
                            lis_ar.CopyTo(ok_area_indices, 0);
                            }
                     }
              }
       int n	= int.MaxValue;
       // The area list gets the index after its end: a single field k becomes k, k+1; for several,
       // n is the larger of the last pair, so 1,2,3 becomes 1,2,3,4.
       if(ok_area_indices.Length == 1) {
              ok_area_indices =  CplArray.Append(ok_area_indices, ok_area_indices[0]+1);
              }
       else if(ok_area_indices.Length > 1) {
              for(int i=0; i<ok_area_indices.Length-1; i++) {
                     if(ok_area_indices[i].GetType() != typeof(int)) continue;
                     n = Math.Max(ok_area_indices[i],(int)ok_area_indices[i+1]);
                     }
              ok_area_indices =  CplArray.Append(ok_area_indices, n+1);
              }
       /*------------------------------------------------*/
       /*  What Item must be removed ?                   */
       /*------------------------------------------------*/
       int[]     act_wegfall = new int[]{};
       // act_wegfall holds the fields passed as active to the image. In PROP view, with EQUAL it
       // is all intermediate indices plus 0 and max_nbr, e.g. transom_nbr 2 and max_nbr 3 give
       // 1,2,0,3; INT gives the intermediate ones only, HEAD gives max_nbr and SILL gives 0. Any
       // other mode leaves it empty.
       if(transom_view == "PROP") {
              if(flag_equal == true) {
                     act_wegfall = CplArray.Append(ok_int_indices, new int[] {int_add-1, max_nbr});
                     }
              else if(transom_mode == "INT") {
                     act_wegfall = new int[ok_int_indices.Length];
                     if(ok_int_indices.Length>0) ok_int_indices.CopyTo(act_wegfall, 0);
                     }
              else if(transom_mode == "HEAD") {
                     act_wegfall = new int[] {max_nbr};
                     }
              else if(transom_mode == "SILL") {
                     act_wegfall = new int[] {0};
                     }
              }
       else if(transom_view == "AXIS") {
              // AXIS marks only the active transom; DIST and DLO mark the active field and the
              // next index, the two ends of its span.
              act_wegfall = new int[] {this_area};
              }
       else if((transom_view == "DIST") || (transom_view == "DLO")) {
              act_wegfall = new int[] {this_area, this_area+1};
              }
       // Each act_wegfall entry goes through CplArray.Remove on the area list; PROP and AXIS views
       // always skip this because their area list is empty.
       if(ok_area_indices.Length > 0) {
              foreach(int b in act_wegfall) {
                     ok_area_indices = CplArray.Remove(ok_area_indices, b);
                     }
              }
       /*------------------------------------------------*/
       /*  Where are Locks in the areas ?                */
       /*------------------------------------------------*/
       var locked_points		= new Point3dArray();
       int[]      prp_axis_lock_1   = new int[]{};
       double_active = new double[]{};
       // All three lock lists are read whatever the view, so markers for every kind of lock are
       // built whenever the view is AXIS, DLO or DIST.
       if(actDC_front.lobjGet(new object[] {"TRANSOM", "LOCK", "AXIS"}, ref double_active)) {
              for(int i=0; i<double_active.Length; i++) {
                     prp_axis_lock_1 = CplArray.Append(prp_axis_lock_1, Convert.ToInt32(double_active[i]));
                     }
              }
       int[]      prp_axis_lock_2   = new int[]{};
       double_active = new double[]{};
       if(actDC_front.lobjGet(new object[] {"TRANSOM", "LOCK", "DLO"}, ref double_active)) {
              for(int i=0; i<double_active.Length; i++) {
                     prp_axis_lock_2 = CplArray.Append(prp_axis_lock_2, Convert.ToInt32(double_active[i]));
                     }
              }
       int[]      prp_axis_lock_3   = new int[]{};
       double_active = new double[]{};
       if(actDC_front.lobjGet(new object[] {"TRANSOM", "LOCK", "DIST"}, ref double_active)) {
              for(int i=0; i<double_active.Length; i++) {
                     prp_axis_lock_3 = CplArray.Append(prp_axis_lock_3, Convert.ToInt32(double_active[i]));
                     }
              }
       var locked_poly_lines      = new VertexArray();
       double point_offset = 0;
       // point_offset scales every marker position and tick length below.
       point_offset = cpl_front_lock_size(actDC_front);
       if(transom_view == "AXIS" ||transom_view == "DLO" ||transom_view == "DIST") {
              if(prp_axis_lock_1.Length > 0 || prp_axis_lock_2.Length > 0 || prp_axis_lock_3.Length > 0) {
                     // Positions come from the AXIS mode item even in DLO and DIST views, looked
                     // up by field index.
                     DataItem axis_obj = cpl_front_dist_to_mode(actDC_front, "TRANSOM", "AXIS");
                     // AXIS locks become single points at x = -0.8 times the offset, at the axis
                     // position of the locked index.
                     double x_pos = -0.8*point_offset;
                     foreach(int i in prp_axis_lock_1) {
                            double this_val_1 = 0;
                            axis_obj.get(i, ref this_val_1);
                            locked_points.insertAt(0, new Point3d(x_pos,this_val_1,0));
                            }
                     // DIST locks sit at x = -2.0 times the offset: a line between axes i and i+1,
                     // a tick at each end from 0.5 to -2.5 offsets along the direction
                     // Main.gVxWrad gives, and a point at mid-height, e.g. axes at 0 and 1000 give
                     // 500.
                     x_pos = -2.0*point_offset;
                     foreach(int i in prp_axis_lock_3) {
                            double this_val_1 = 0;
                            axis_obj.get(i, ref this_val_1);
                            var pt1	= new Point3d(x_pos,this_val_1,0);
                            double this_val_2 = 0;
                            axis_obj.get(i+1, ref this_val_2);
                            var pt2	= new Point3d(x_pos,this_val_2,0);
                            var line	= new Vertex(pt1, pt2, 0);
                            var pt_11	= Main.polar(pt1, Main.gVxWrad(line, pt1),0.5*point_offset);
                            var pt_12	= Main.polar(pt1, Main.gVxWrad(line, pt1),-2.5*point_offset);
                            var pt_21	= Main.polar(pt2, Main.gVxWrad(line, pt2),0.5*point_offset);
                            var pt_22	= Main.polar(pt2, Main.gVxWrad(line, pt2),-2.5*point_offset);
                            locked_poly_lines.append(new Vertex(pt1, pt2));
                            locked_poly_lines.append(new Vertex(pt_11, pt_12));
                            locked_poly_lines.append(new Vertex(pt_21, pt_22));
                            double this_val_3 = 0;
                            axis_obj.get(i, ref this_val_3);
                            double this_val_4 = 0;
                            axis_obj.get(i+1, ref this_val_4);
                            double this_val_5 = 0.5*(this_val_3 + this_val_4);
                            locked_points.insertAt(0, new Point3d(x_pos,this_val_5,0));
                            }
                     // DLO locks reuse the x of the DIST locks. Each end is pulled inward by half
                     // the profile width at that axis: the DIFFER width if that transom has
                     // individual values, else for the lower end the sill width at index 0 when a
                     // sill exists (0 without), for the upper end the head width when i equals
                     // transom_nbr and a head exists, and the INT width otherwise.
                     foreach(int i in prp_axis_lock_2) {
                            double this_wid = 0;
                            var this_key = new DataKey();
                            obj = new object[] {"TRANSOM", "DIFFER", i};
                            this_key.set(obj);
                            // A non-empty result from Main.lobjDir for TRANSOM DIFFER i is what
                            // marks the transom as having individual values.
                            object[] this_def         = Main.lobjDir(actDC_front, this_key);
                            if(this_def != null && this_def.Length > 0) {
                                   obj = new object[]{"TRANSOM", "DIFFER", i, "WIDTH"};
                                   actDC_front.lobjGet(obj, ref this_wid);
                                   }
                            else if(i==0) {
                                   if(flag_sill == true) {
                                          obj = new object[]{"TRANSOM", "SILL", "WIDTH"};
                                          actDC_front.lobjGet(obj, ref this_wid);
                                          }
                                   else {
                                          this_wid  = 0;
                                          }
                                   }
                            else {
                                   obj = new object[]{"TRANSOM", "INT", "WIDTH"};
                                   actDC_front.lobjGet(obj, ref this_wid);
                                   }
                            double this_wid_1 = 0;
                            this_key = new DataKey();
                            obj = new object[] {"TRANSOM", "DIFFER", i+1};
                            this_key.set(obj);
                            this_def         = Main.lobjDir(actDC_front, this_key);
                            if(this_def != null && this_def.Length > 0) {
                                   obj = new object[]{"TRANSOM", "DIFFER", i+1, "WIDTH"};
                                   actDC_front.lobjGet(obj, ref this_wid_1);
                                   }
                            else if(transom_nbr==i) {
                                   if(flag_head == true) {
                                          obj = new object[]{"TRANSOM", "HEAD", "WIDTH"};
                                          actDC_front.lobjGet(obj, ref this_wid_1);
                                          }
                                   else {
                                          this_wid_1  = 0;
                                          }
                                   }
                            else {
                                   obj = new object[]{"TRANSOM", "INT", "WIDTH"};
                                   actDC_front.lobjGet(obj, ref this_wid_1);
                                   }
                            /* mean axis */
                            double this_sum_1 = 0;
                            axis_obj.get(i, ref this_sum_1);
                            var pt1  = new Point3d(x_pos,this_sum_1,0);
                            double this_sum_2 = 0;
                            axis_obj.get(i+1, ref this_sum_2);
                            var pt2  = new Point3d(x_pos,this_sum_2,0);
                            /* new poly points */
                            pt1	= Main.polar(pt1, Main.angle(pt1,pt2), 0.5*this_wid);
                            pt2	= Main.polar(pt2, Main.angle(pt2,pt1), 0.5*this_wid_1);
                            var line2	= new Vertex(pt1, pt2, 0);
                            var pt_11	= Main.polar(pt1, Main.gVxWrad(line2, pt1), 0.5*point_offset);
                            var pt_12	= Main.polar(pt1, Main.gVxWrad(line2, pt1),-0.5*point_offset);
                            var pt_21	= Main.polar(pt2, Main.gVxWrad(line2, pt2), 0.5*point_offset);
                            var pt_22	= Main.polar(pt2, Main.gVxWrad(line2, pt2),-0.5*point_offset);
                            locked_poly_lines.append(new Vertex(pt1, pt2));
                            locked_poly_lines.append(new Vertex(pt_11, pt_12));
                            locked_poly_lines.append(new Vertex(pt_21, pt_22));
                            double this_sum_3 = 0.5*(pt1.y + pt2.y);
                            locked_points.insertAt(0, new Point3d(x_pos,this_sum_3,0));
                            }
                     }
              }
       /*---------------------------------------------------*/
       /*  Pass a list of area and refresh screen           */
       /*---------------------------------------------------*/
       var prp_generelle_front_obj   = Main.cfgGet("*FRONT*");
       // The general *FRONT* configuration item carries the results to the image, and an empty
       // item replaces a null result. Each key below is set to null when its list is empty.
       if(prp_generelle_front_obj == null) prp_generelle_front_obj = new DataItem();
       if(act_wegfall.Length > 0) {
              prp_generelle_front_obj.set(new object[] {"TRANSOM", "ACT"}, act_wegfall); 
              }
       else {
              prp_generelle_front_obj.set(new object[] {"TRANSOM", "ACT"}, null); 
              }
       if(ok_area_indices.Length > 0) {
              prp_generelle_front_obj.set(new object[] {"TRANSOM", "AREA"}, ok_area_indices); 
              }
       else {
              prp_generelle_front_obj.set(new object[] {"TRANSOM", "AREA"}, null); 
              }
       if(locked_points.len() > 0) {
              prp_generelle_front_obj.set(new object[] {"LOCKED", "AXIS"},  locked_points); 
              }
       else {
              prp_generelle_front_obj.set(new object[] {"LOCKED", "AXIS"}, null); 
              }
       if(locked_poly_lines.len() > 0) {
              prp_generelle_front_obj.set(new object[] {"LOCKED", "FIELD"}, locked_poly_lines); 
              }
       else {
              prp_generelle_front_obj.set(new object[] {"LOCKED", "FIELD"}, null); 
              }
       /* Refresh */
       cpl_dcl_image_front1(actDC_front, prp_generelle_front_obj);
       // Releases the pointer opened at the start; the running flag is cleared only after this.
       DalreLor.DtaFilePointer.close(ref actDC_front);
       m_dist_defaults_is_running = false;              /* end event */
       }
#endregion

}
}
