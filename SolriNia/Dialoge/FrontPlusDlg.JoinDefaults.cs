/*
 * Fills the join part of the front dialog from the model record picked by Main.editObj under
 * "FRONT" and from the "*FRONT*" configuration, then redraws the join preview. Join type, bar
 * type, continuous bar, adjacent bar and cut selection are resolved in that order, each resolved
 * key extending the model directory path for the next. A stored value that the model no longer
 * offers falls back to the first offered entry. The resolved choices are written back to the
 * configuration before the combo boxes, list box, checkboxes, radio buttons and error labels are
 * filled, and m_defaults_is_running stays set for the whole run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
   public partial class FrontPlusDlg : CplForm
   {
      private void joinDefaults()
      {
         // The flag is cleared again only by the last statement of the method.
         m_defaults_is_running = true;
         Ename mdl_rec = new Ename();
         DtaFilePointer mdl_dfp = new DtaFilePointer();
         // mdl_dfp starts as an unopened pointer and is replaced by the opened model only when
         // editObj returns true; in both cases it is closed after the preview is drawn.
         if (Main.editObj(ref mdl_rec, "FRONT")) { mdl_dfp = DtaFilePointer.open(DtaType.MDL,DtaFilePointer.kReadWrite,mdl_rec,null); }
         // Passed by ref to cfgGet, which may overwrite this starting value with the stored bar
         // type.
         string bar_typ = "BAR";

         Main.cfgGet( new object[] { "*FRONT*", "ATTACH", "BAR_TYPE"}, ref  bar_typ);

         DataItem join_typs;
         join_typs = joinTypes();
         string join_typ = "";

         Main.cfgGet( new object[] { "*FRONT*", "JOIN", "TYPE"}, ref  join_typ);

         object[] join_typl = new object[0];
         if (join_typs != null) { join_typs.getKeyList(ref  join_typl); }
         // A stored join type is kept only if joinTypes() offers it, otherwise the first offered
         // key wins; for example, stored "X" with keys {"L","T"} becomes "L". With no keys at all
         // the stored value is kept unchanged.
         if (join_typl.Length > 0 && System.Array.IndexOf(join_typl,join_typ)==-1)
         {
            join_typ = join_typl[0].ToString();
         }
         string typ_subsub = "";
         // Anything that is not "L" or "I", including an empty string, is treated as a T join.
         if ("L" == join_typ) { typ_subsub = "L_JOIN"; }
         else if ("I" == join_typ) { typ_subsub = "I_JOIN";}
         else /* T */ { typ_subsub = "T_JOIN";}

         object[] cont_list = new object[0];
         // Lists the continuous-bar entries for this join type and bar type; without an opened
         // model the list stays empty.
         if (mdl_dfp != null) { mdl_dfp.dir(new object[] { "ATTACH", typ_subsub,bar_typ},ref  cont_list) ; }

         Ename cont_ = new Ename();
         Main.cfgGet( new object[] { "*FRONT*", "JOIN", "CONT"}, ref  cont_);
         // Same fallback as for the join type: a stored continuous bar missing from a non-empty
         // list is replaced by the first entry, and an empty list keeps the stored value.
         if (!CplArray.Contains(cont_list,(object)cont_) && cont_list.Length > 0) { cont_ = (Ename)cont_list[0]; }

         object[] adj_list = new object[0];
         // The adjacent list sits under the resolved cont_, so it has to be read after the
         // fallback above.
         if (mdl_dfp != null) { mdl_dfp.dir(new object[] { "ATTACH", typ_subsub,bar_typ,cont_},ref  adj_list) ; }

         Ename adj_ = new Ename();
         Main.cfgGet( new object[] { "*FRONT*", "JOIN", "ADJ"}, ref  adj_);
         if (!CplArray.Contains(adj_list,(object)adj_) && adj_list.Length > 0) { adj_ = (Ename)adj_list[0]; }


         // bar bgr, adj,cut
         Ename cont_rec = new Ename();
         Ename adj_rec = new Ename();
         // The BGR records are read only when both bars are resolved; otherwise cont_rec and
         // adj_rec stay empty and the two background checkboxes end up unchecked.
         if (mdl_dfp!=null && !Ename.isNullOrEmpty(cont_) && !Ename.isNullOrEmpty(adj_))
         {
            mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"BGR_CONT"},ref  cont_rec);
            mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"BGR_ADJ"},ref  adj_rec);
         }


         // save data
         Main.cfgSet( new object[] { "*FRONT*", "ATTACH", "BAR_TYPE"}, bar_typ);
         // The resolved values are persisted, so the configuration matches what the dialog is
         // about to show.
         Main.cfgSet( new object[] { "*FRONT*", "JOIN", "CONT"}, cont_);
         Main.cfgSet( new object[] { "*FRONT*", "JOIN", "ADJ"}, adj_);
         Main.cfgSet( new object[] { "*FRONT*", "JOIN", "TYPE"}, join_typ);

         // join types
         if (join_typ.Length>0) {
            // The position in join_typl is used directly as the combo index, which relies on
            // joinTypeCb listing the join types in the key order of joinTypes().
            int i1 = CplArray.IndexOf(join_typl,(object)join_typ);
            if(i1!=-1)
            { 
               joinTypeCb.SelectedIndex=i1;
            }
         }

         // bar_types section
         object[] bar_typl = new object[0];
         // Only keys whose text can be fetched from barTypes() get an item in the combo.
         if (barTypes() != null) { barTypes().getKeyList(ref  bar_typl); }
         barTypeCb.Items.Clear();
         foreach (object bar_typ_k in bar_typl)
         {
            string bar_typ1 = "";
            if (barTypes().get(bar_typ_k,ref  bar_typ1)) { barTypeCb.Items.Add(bar_typ1); }
         }
         // The selection uses the key's position in bar_typl.
         if (bar_typ.Length>0 && CplArray.Contains(bar_typl,(object)bar_typ)) { barTypeCb.SelectedIndex=CplArray.IndexOf(bar_typl,(object)bar_typ);}


         // continues
         contLstCb.Items.Clear();
         // Each continuous bar is opened only to read its NAME and a label from lobjLabel0, then
         // closed again; the item text is the name, a space, a tab and that label. Empty entries
         // get no item.
         foreach (Ename cont_1 in cont_list)
         {
            DtaFilePointer cont_dfp =  new DtaFilePointer();
            if (!Ename.isNullOrEmpty(cont_1))
            { 
               cont_dfp = DtaFilePointer.open(DtaType.MDL,DtaFilePointer.kReadWrite,cont_1,null);
               string cont_label = "";
               cont_dfp.lobjGet(new object[]{ "", "NAME"},ref  cont_label) ;
               contLstCb.Items.Add(cont_label+" \t"+Main.lobjLabel0(cont_dfp.get(null),"-1"));
               DtaFilePointer.close(ref cont_dfp);
            }
         }
         // The combo is disabled when no continuous bar was resolved, and it gets no selection
         // when the resolved bar is not listed.
         if (!Ename.isNullOrEmpty(cont_))
         {
            if (cont_list.Length>0 && CplArray.Contains(cont_list,(object)cont_))
            { 
               contLstCb.SelectedIndex=CplArray.IndexOf(cont_list,(object)cont_);
            }
            contLstCb.Enabled=true;
         }
         else {contLstCb.Enabled=false;}


         // adjacends
         adjLstCb.Items.Clear();
         // Built the same way as the continuous-bar combo: the name, a tab and a label for each
         // non-empty adjacent entry.
         foreach (Ename adj_1 in adj_list)
         {
            DtaFilePointer adj_dfp =  new DtaFilePointer();
            if (!Ename.isNullOrEmpty(adj_1))
            { 
               adj_dfp = DtaFilePointer.open(DtaType.MDL,DtaFilePointer.kReadWrite,adj_1,null);
               string adj_label = "";
               adj_dfp.lobjGet(new object[]{ "", "NAME"},ref  adj_label) ;
               adjLstCb.Items.Add(adj_label+" \t"+Main.lobjLabel0(adj_dfp.get(null),"-1"));
               DtaFilePointer.close(ref adj_dfp);
            }
         }
         if (!Ename.isNullOrEmpty(adj_))
         {
            if (adj_list.Length>0 && CplArray.Contains(adj_list,(object)adj_))
            { 
               adjLstCb.SelectedIndex=CplArray.IndexOf(adj_list,(object)adj_);
            }
            adjLstCb.Enabled=true;
         }
         else {adjLstCb.Enabled=false;}
         // Both background checkboxes only display state: they are always disabled and are checked
         // when the matching BGR record was found.
         if (!Ename.isNullOrEmpty(cont_rec))
         {
            isContBgrChk.Checked=true;
            isContBgrChk.Enabled=false;
         }
         else
         {
            isContBgrChk.Checked=false;
            isContBgrChk.Enabled=false;
         }
         if (!Ename.isNullOrEmpty(adj_rec))
         {
            isAdjBgrChk.Checked=true;
            isAdjBgrChk.Enabled=false;
         }
         else
         {
            isAdjBgrChk.Checked=false;
            isAdjBgrChk.Enabled=false;
         }


         // data
         object[] cut_list = new string[0];
         // The ADJ entries under the fully resolved path are the cut keys offered in the list box.
         if (mdl_dfp != null) { mdl_dfp.dir(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ"},ref  cut_list) ; }
         string[] cut_select = new string[0];
         Main.cfgGet( new object[] { "*FRONT*", "JOIN", "CUT"}, ref  cut_select);
         // Stored cuts that are no longer offered are dropped, and if none remain the first
         // offered cut is selected; for example, stored {"A","C"} with list {"A","B"} gives {"A"},
         // and stored {"C"} gives {"A"}.
         foreach (string cut in cut_select)
         {
            if (!CplArray.Contains(cut_list,(object)cut))
            {cut_select=CplArray.Remove(cut_select,cut);}
         }
         if (cut_select.Length==0 && cut_list.Length>0)
         {cut_select=new string[]{(string)cut_list[0]};}
         // cut_idx holds each selected cut's position in cut_list, which is also its row in
         // cutLstLb.
         int[] cut_idx = new int[0];
         foreach (string cut in cut_select)
         {
            if (CplArray.IndexOf(cut_list,(object)cut)!=-1)
            { 
               cut_idx=CplArray.Append(cut_idx,CplArray.IndexOf(cut_list,(object)cut));
            }
         }
         // The cleaned selection is saved back, replacing the stored one.
         Main.cfgSet(new object[]{ "*FRONT*", "JOIN", "CUT"},  cut_select);
         cutLstLb.Items.Clear();
         foreach (string cut_k in cut_list)
         {
            MatMgr mat_mgr1 = new MatMgr();
            string cut_label;
            // The row text comes from MatMgr.cutLabel for each cut key, using a new MatMgr for
            // every row.
            cut_label = mat_mgr1.cutLabel(cut_k,true,"-1");
            cutLstLb.Items.Add(cut_label);
         }
         if (cut_list.Length>0)
         { 
            // Each selected cut's row is highlighted; the list box is disabled when there are no
            // cuts.
            foreach (int cut_idxi in cut_idx)
            { 
               cutLstLb.SetSelected(cut_idxi,true);
            }
            cutLstLb.Enabled = true;
         }
         else{cutLstLb.Enabled = false;}


         // join section
         bool sf_differs_b = false;
         // The sf_ flags describe the ADJ side and the kt_ flags the CONT side; each records
         // whether the selected cuts disagree in cut kind, in their whole record, or in their
         // offsets.
         bool sf_rec_differs_b = false;
         bool sf_diffpos_differs_b = false;
         bool kt_differs_b = false;
         bool kt_rec_differs_b = false;
         bool kt_diffpos_differs_b = false;


         // rec
         string[] cut1_cut = new string[0];
         // The first selected cut is the reference that every selected cut's record is compared
         // against.
         string cut1 = cut_select.Length>0? cut_select[0]:"";
         double[] diff_pos_list = new double[0];
         string[] cut_done_list = new string[0];
         foreach (string cut_i in cut_select)
         {
            string cut;
            cut = "";
            // cut1_cut is overwritten on every pass, so only the value from the last selected cut
            // decides sf_differs_b below.
            mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",cut_i,"CUT"},ref  cut);
            cut1_cut = cpl.lst_cons_uniq(cut,cut_done_list);

            DataItem cut1_rec = mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ" ,cut_i});
            DataItem cut_rec = mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ" ,cut1});

            // The flag is sticky: once one cut's record differs from the reference, it stays true
            // for the rest of the loop.
            sf_rec_differs_b = !Main.lstAssocEqual(cut1_rec,cut_rec) ? true:sf_rec_differs_b;

            object[] cut1_keyl = new object[0];
            if (cut1_rec != null) { cut1_rec.getKeyList(ref  cut1_keyl); }
            if (cut1_keyl.Length > 0) { System.Array.Sort(cut1_keyl); }
            object[] cut_keyl = new object[0];
            if (cut_rec != null) { cut_rec.getKeyList(ref  cut_keyl); }
            if (cut_keyl.Length > 0) { System.Array.Sort(cut_keyl); }

            // diffpos
            double[] cut1_pos = new double[0];
            mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",cut_i,"OFF"},ref  cut1_pos);
            // The OFF values of all selected cuts are collected into one flat list for the
            // distance check.
            diff_pos_list = CplArray.Append(diff_pos_list,cut1_pos);
         }
         if (cut1_cut.Length>1)
         {
            sf_differs_b = true;
         }
         // The distance check runs only when there are at least two offsets, since a single offset
         // has nothing to differ from.
         if (diff_pos_list.Length>1)
         {
            if (CplArray.SetDiff(new double[] { diff_pos_list[0]},diff_pos_list).Length>0)
            { 
               sf_diffpos_differs_b = true;
            }
         }
         else {sf_diffpos_differs_b = false;}
         // The accumulators are reset so that the CONT pass starts empty.
         cut1_cut = new string[0];
         diff_pos_list = new double[0];
         cut_done_list = new string[0];


         // T joins have no CONT side, so for them the kt_ flags stay false.
         if ("T_JOIN" != typ_subsub)
         {
            foreach (string cut_i in cut_select)
            {
               string cut;
               cut = "";
               mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",cut_i,"CUT"},ref  cut);
               cut1_cut = cpl.lst_cons_uniq(cut,cut_done_list);

               DataItem cut1_rec = mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT" ,cut_i});
               DataItem cut_rec = mdl_dfp.get(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT" ,cut1});
               kt_rec_differs_b = !Main.lstAssocEqual(cut1_rec,cut_rec) ? true:kt_rec_differs_b;

               // diffpos
               double[] cut1_pos = new double[0];
               mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",cut_i,"OFF"},ref  cut1_pos);
               diff_pos_list = CplArray.Append(diff_pos_list,cut1_pos);
            }
         }
         if (cut1_cut.Length>1)
         {
            kt_differs_b = true;
         }
         if (diff_pos_list.Length>1)
         {
            if (CplArray.SetDiff(new double[] { diff_pos_list[0]},diff_pos_list).Length>0)
            { 
               kt_diffpos_differs_b = true;
            }
         }


         // The detail controls are filled only when cuts exist and both bars are resolved;
         // otherwise the else branch clears and disables all of them.
         if (cut_list.Length>0 && !Ename.isNullOrEmpty(cont_) && !Ename.isNullOrEmpty(adj_))
         {
            // Only the first selected cut supplies the detail values, even when several are
            // selected.
            string adj = cut_select.Length>0? cut_select[0]:"";
            // bar notch
            SortedList<string,string> adj_notch = cpl.bar_cut_notch(adj_);
            if (adj_notch.Count>0)
            {
               adj_notch.Add("",Main.msgGet("ATH_C3D_008", "Standard"));
            }
            SortedList<string,string> cut_notch = cpl.bar_cut_notch(cont_);
            if (cut_notch.Count>0)
            {
               cut_notch.Add("",Main.msgGet("ATH_C3D_008", "Standard"));
            }

            // data
            // bar
            string adj_cut = "";
            mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",adj,"CUT"},ref  adj_cut);
            double[] adj_off = new double[0];
            double adj_off1 = 0;
            // Only the first OFF value is used, and the distance stays 0 when no OFF can be read.
            if (mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",adj,"OFF"},ref  adj_off))
            { 
               adj_off1 = adj_off[0];
            }
            DataItem adj_cutline = mdl_dfp.get(new object[]{ "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",adj,"CUTLINE"});
            // Whether a CUTLINE record exists changes which modes bar_cutline_modes offers.
            bool adj_cutline_is_b = (object)adj_cutline!=null;
            CplMap_Unsorted<string,string> adj_cutline_model = cpl.bar_cutline_modes(adj_cut,adj_cutline_is_b);
            string adj_cutline_mode = "";
            mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",adj,"MODE"},ref  adj_cutline_mode);
            string adj_cutline_notch = "";
            mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"ADJ",adj,"NOTCH"},ref  adj_cutline_notch);


            // ui
            joinEditBtn.Enabled = true;
            // adj
            if (adj_cut=="N")
            {
               // A cut of kind "N" has no distance, so the field is emptied and locked.
               this.dist0Tb.Text = "";
               dist0Tb.Enabled = false;
            }
            else
            {
               this.dist0Tb.setVal(adj_off1);
               dist0Tb.Enabled = true;
            }
            // Only one message is shown, by priority: a different cut kind comes first, then
            // differing settings, then differing distances.
            if (sf_differs_b)
            {
               sfErrorMsg.Text = Main.msgGet("ATH_BAR_152", "Zuschnitt verschieden");
               sfErrorMsg.Visible = true;
            }
            else if (sf_rec_differs_b)
            {
               sfErrorMsg.Text = Main.msgGet("ATH_BAR_153", "Einstellungen verschieden");
               sfErrorMsg.Visible = true;
            }
            else if (sf_diffpos_differs_b)
            {
               sfErrorMsg.Text = Main.msgGet("ATH_BAR_154", "Abstaende verschieden");
               sfErrorMsg.Visible = true;
            }
            else
            {
               sfErrorMsg.Text = "";
               sfErrorMsg.Visible = false;
            }
            // The mode combo is enabled only when the stored mode is among the offered keys.
            // Values are added in key order, so the key position is also the item index.
            if (adj_cutline_model.Count>0 && adj_cutline_mode.Length > 0 && CplArray.Contains(adj_cutline_model.Keys,adj_cutline_mode))
            {
               mode0Cb.Enabled=true;
               mode0Cb.Items.Clear();
               for (int i=0; i<adj_cutline_model.Values.Length;i++)
               {
                  mode0Cb.Items.Add(adj_cutline_model.Values[i]);
               }
               if (CplArray.Contains(adj_cutline_model.Keys,adj_cutline_mode)) { mode0Cb.SelectedIndex=CplArray.IndexOf(adj_cutline_model.Keys,adj_cutline_mode);}
            }
            else
            {
               mode0Cb.Enabled=false;
               mode0Cb.Items.Clear();
            }
            notch0Cb.Items.Clear();
            foreach (string notch in cut_notch.Values)
            {
               notch0Cb.Items.Add(notch);
            }
            // Notches are selectable only for a single selected cut of kind S or Z when notches
            // exist; a stored notch that is not offered leaves the combo without a selection.
            if (cut_notch.Count==0)
            {
               notch0Cb.Enabled=false;
            }
            else if (cut_select.Length>1)
            {
               notch0Cb.Enabled=false;
            }
            else if ("S" != adj_cut && "Z" != adj_cut)
            {
               notch0Cb.Enabled=false;
            }
            else
            {
               notch0Cb.Enabled=true;
               if (cut_notch.Keys.Contains(adj_cutline_notch))
               {
                  notch0Cb.SelectedIndex=cut_notch.Keys.IndexOf(adj_cutline_notch);
               }
            }

            // cont
            wChk.Enabled = false;
            // wChk is always disabled and only shows whether a continuous side exists, which is
            // never the case for T joins.
            if ("T" == join_typ)
            {
               wChk.Checked = false;
               dist1Tb.Text = "";
               dist1Tb.Enabled = false;

               ktErrorMsg.Text = "";
               ktErrorMsg.Visible = false;
               mode1Cb.Items.Clear();
               mode1Cb.Enabled=false;
               notch1Cb.Items.Clear();
               notch1Cb.Enabled=false;
            }
            else
            {
               // Non-T joins fill the CONT side the same way as the ADJ side, but from the CONT
               // subsection and with the notches of adj_.
               wChk.Checked = true;

               // data
               string cut_cut = "";
               mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",adj,"CUT"},ref  cut_cut);
               double[] cut_off = new double[0];
               double cut_off1 = 0;
               if (mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",adj,"OFF"},ref  cut_off))
               { 
                  cut_off1 = cut_off[0];
               }
               DataItem cut_cutline = mdl_dfp.get(new object[]{ "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",adj,"CUTLINE"});
               bool cut_cutline_is_b = (object)cut_cutline!=null;
               CplMap_Unsorted<string,string> cut_cutline_modes = cpl.bar_cutline_modes(cut_cut,cut_cutline_is_b);
               string cut_cutline_mode = "";
               mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",adj,"MODE"},ref  cut_cutline_mode);
               string cut_cutline_notch = "";
               mdl_dfp.lobjGet(new object[] { "ATTACH", typ_subsub,bar_typ,cont_,adj_,"CONT",adj,"NOTCH"},ref  cut_cutline_notch);
               // cont
               if ("N" == cut_cut)
               {
                  this.dist1Tb.Text = "";
                  dist1Tb.Enabled = false;
               }
               else
               {
                  this.dist1Tb.setVal(cut_off1);
                  dist1Tb.Enabled = true;
               }
               if (kt_differs_b)
               {
                  ktErrorMsg.Text = Main.msgGet("ATH_BAR_152", "Zuschnitt verschieden");
                  ktErrorMsg.Visible = true;
               }
               else if (kt_rec_differs_b)
               {
                  ktErrorMsg.Text = Main.msgGet("ATH_BAR_153", "Einstellungen verschieden");
                  ktErrorMsg.Visible = true;
               }
               else if (kt_diffpos_differs_b)
               {
                  ktErrorMsg.Text = Main.msgGet("ATH_BAR_154", "Abstaende verschieden");
                  ktErrorMsg.Visible = true;
               }
               else
               {
                  ktErrorMsg.Text = "";
                  ktErrorMsg.Visible = false;
               }
               if (cut_cutline_modes.Count>0 && cut_cutline_mode.Length > 0 && CplArray.Contains(cut_cutline_modes.Keys,cut_cutline_mode))
               {
                  mode1Cb.Enabled=true;
                  mode1Cb.Items.Clear();
                  for (int i=0; i<cut_cutline_modes.Values.Length;i++)
                  {
                     mode1Cb.Items.Add(cut_cutline_modes.Values[i]);
                  }
                  if (CplArray.Contains(cut_cutline_modes.Keys,cut_cutline_mode)) { mode1Cb.SelectedIndex=CplArray.IndexOf(cut_cutline_modes.Keys,cut_cutline_mode);}
               }
               else
               {
                  mode1Cb.Enabled=false;
                  mode1Cb.Items.Clear();
               }

               notch1Cb.Items.Clear();
               // Notch items are added only for CONT cut kinds S or Z, and enabling then follows
               // the same rules as on the ADJ side.
               if ("S" == cut_cut || "Z" == cut_cut)
               {
                  foreach (string notch in adj_notch.Values)
                  {
                     notch1Cb.Items.Add(notch);
                  }
               }
               notch1Cb.Enabled=false;
               if (adj_notch.Count==0)
               {
                  notch1Cb.Enabled=false;
               }
               else if (cut_select.Length>1)
               {
                  notch1Cb.Enabled=false;
               }
               else if ("S" != cut_cut && "Z" != cut_cut)
               {
                  notch1Cb.Enabled=false;
               }
               else
               {
                  notch1Cb.Enabled=true;
                  if (adj_notch.Keys.Contains(cut_cutline_notch))
                  {
                     notch1Cb.SelectedIndex=adj_notch.Keys.IndexOf(cut_cutline_notch);
                  }
               }
            }

            // modes
            {
               // All mode radios are cleared first; in each join type branch, radios and mode
               // codes are paired by position, and the radio whose code equals adj_cut is checked.
               RadioButton[] mode_radios = new RadioButton[]{_0Radio,_1Radio,zRadio,sRadio,gRadio,xRadio,s2Radio,g2Radio,nRadio};
               foreach (RadioButton mode_radio in mode_radios)
               {
                  mode_radio.Checked = false;
               }
               // L joins allow every mode except g2Radio and xRadio.
               if ("L" == join_typ)
               {
                  mode_radios = new RadioButton[]{_0Radio,_1Radio,zRadio,sRadio,gRadio,s2Radio,nRadio};
                  string[] modes = new string[]{"0","1","Z","S","G","/","N"};
                  for (int i=0; i<mode_radios.Length;i++)
                  {
                     mode_radios[i].Enabled=true;
                     mode_radios[i].Checked=(adj_cut==modes[i]);
                  }
                  g2Radio.Enabled=false;
                  xRadio.Enabled=false;
               }
               else if ("T" == join_typ)
               {
                  // T joins offer the "<" mode through g2Radio instead of gRadio and s2Radio.
                  mode_radios = new RadioButton[]{_0Radio,_1Radio,zRadio,sRadio,g2Radio,nRadio};
                  string[] modes = new string[]{"0","1","Z","S","<","N"};
                  for (int i=0; i<mode_radios.Length;i++)
                  {
                     mode_radios[i].Enabled=true;
                     mode_radios[i].Checked=(adj_cut==modes[i]);
                  }
                  gRadio.Enabled = false;
                  s2Radio.Enabled = false;
                  xRadio.Enabled=false;
               }
               else if ("I" == join_typ)
               {
                  mode_radios = new RadioButton[]{_0Radio,_1Radio,zRadio,sRadio,gRadio,nRadio,xRadio,s2Radio,g2Radio,nRadio};
                  string[] modes = new string[]{"0","1","Z","S","G","N","X","/","<","N"};
                  for (int i=0; i<mode_radios.Length;i++)
                  {
                     mode_radios[i].Enabled=false;
                     mode_radios[i].Checked=(adj_cut==modes[i]);
                  }
               }
            }
         }
         else
         {
            // Without cuts or resolved bars, every join control is emptied and disabled so nothing
            // from an earlier state remains.
            this.joinEditBtn.Enabled=false;

            this.cutLstLb.Items.Clear();
            this.cutLstLb.Enabled = false;

            sfErrorMsg.Text = "";
            sfErrorMsg.Visible = false;
            this.dist0Tb.Text = "";
            dist0Tb.Enabled = false;
            mode0Cb.Items.Clear();
            mode0Cb.Enabled=false;
            notch0Cb.Items.Clear();
            notch0Cb.Enabled=false;

            RadioButton[] mode_radios = new RadioButton[]{_0Radio,_1Radio,zRadio,sRadio,gRadio,nRadio,xRadio,s2Radio,g2Radio};
            foreach (RadioButton mode_radio in mode_radios)
            {
               mode_radio.Enabled=false;
            }
            wChk.Enabled = false;

            ktErrorMsg.Text = "";
            ktErrorMsg.Visible = false;
            this.dist1Tb.Text = "";
            dist1Tb.Enabled = false;
            mode1Cb.Items.Clear();
            mode1Cb.Enabled=false;
            notch1Cb.Items.Clear();
            notch1Cb.Enabled=false;
         }


         // zeichne


         DataItem pos_rec = new DataItem();
         // The MODE entry set to "JOIN" is passed to imageFrontJoin along with the still-open
         // model.
         pos_rec.set("MODE","JOIN");
         imageFrontJoin(imgDp,mdl_dfp,pos_rec);
         // The model is closed only after drawing, because imageFrontJoin reads from it.
         DtaFilePointer.close(ref mdl_dfp);

         // Clearing the flag last keeps it set through every programmatic change made to the
         // controls above.
         m_defaults_is_running = false;
     }
   }
}
