/*
 * Fills the element dialog's controls from the "*ELEM*" configuration node and writes parameter
 * edits back into it. ath_elem_main_defaults resolves the stacked tree path ("STACK") to a field
 * key, then fills the object list, field combo, view radios, variants, cut radios and enable
 * states, runs Main.elemCalc and redraws. ath_elem_param_defaults0 builds the congenial list and
 * the title, and ath_elem_param_defaults loads the twelve parameter boxes. ath_elem_param_action
 * stores one edited value and, when it changed, reloads through ath_elem_param_defaults. Each fill
 * sets m_defaults_is_running, and ath_elem_param_action returns at once while that flag is set.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{

// -----------------------------------------------------------------
public partial class ElemDlg : CplForm
  {
    #region defaults

    // ---------------------------------------------------------------
    private void ath_elem_main_defaults()
      {
      // Set for the whole fill and cleared on the last line, so ath_elem_param_action does nothing
      // while controls are being changed here.
      m_defaults_is_running=true;

      // Empty path prefix from which cpl_elem_tree_obj starts walking the tree.
      string[] empty_lst = new string[] {}; // local

        object[] key_lst = new object[] {};
        DataKey obj_key = new DataKey();

      // Runs before any configuration is read, so every value read below already reflects it.
      cpl_elem_field_purge();

      // Selects the branch under "*ATH_ELEM*" used for every type, label, edit flag and axis
      // lookup in this method.
      string style = "ELEVATION";

      // An absent node is replaced by an empty item, so the reads below keep their initial
      // defaults instead of failing.
      DataItem elem_root = Main.cfgGet("*ELEM*");
      if (elem_root==null) elem_root=new DataItem();

      string[] frm_lst=new string[]{};
      elem_root.get("FRM_LST",ref frm_lst);
      string[] fld_lst=new string[]{};
      elem_root.get("FLD_LST",ref fld_lst);

      string part_frame="";
      elem_root.get("PART_FRAME",ref part_frame);
      string part_sash="";
      elem_root.get("PART_SASH",ref part_sash);
      string part_symbol="";
      elem_root.get("PART_SYMBOL",ref part_symbol);

      int? view=null;
      elem_root.get("VIEW",ref view);

      obj_key = new DataKey();
      obj_key.set("TREE");
      DataItem tree=null; if (elem_root!=null) tree=elem_root.get(obj_key);
      string[] act_key=new string[]{};
      elem_root.get("STACK",ref act_key);
      // Maps each tree path (string[]) to its field key; the active path from "STACK" is looked up
      // in it, and obj_key_act stays "" when the path is not found, meaning no field is selected.
      CplMap_Unsorted<string[], string> key_lst_obj_key=cpl_elem_tree_obj(tree,empty_lst,new CplMap_Unsorted<string[], string>());
      string obj_key_act="";
      int obj_key_index=key_lst_obj_key.IndexOfKey(act_key);
      if (obj_key_index!=(-1)) obj_key_act=key_lst_obj_key.Values[obj_key_index];
      DataItem field_data=cpl_elem_field_data(obj_key_act);

      string cut="";
      string obj="";
      // Three cases decide the field choices: no field key (only the "" entry, shown as not
      // assigned, is added in front), a key equal to the joined stack path, and any other key.
      if (obj_key_act.Length==0){
        obj="";
        fld_lst=CplArray.InsertAt(fld_lst,0,"");
      }
      else if (obj_key_act==cpl.lst_key(act_key,"\\")){
        elem_root.get(new object[]{"FIELD",obj_key_act,"OBJ"},ref obj);
        string elem_type="";
        Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","TYPE"},ref elem_type);
        fld_lst=elem_type=="FRAME" ? frm_lst : fld_lst;
        if (elem_type!="FRAME") fld_lst=CplArray.InsertAt(fld_lst,0,"");
        // If the current object is not offered, the list shrinks to that object alone, e.g.
        // {"","X","Y"} with obj "Z" gives {"Z"}; the combo is then disabled below because it has
        // one entry.
        if (CplArray.IndexOf(fld_lst,obj)==-1) fld_lst=new string[]{obj};
        if (field_data!=null) field_data.get(new object[]{"CUT","CUT"},ref cut);
      }
      else{
        elem_root.get(new object[]{"FIELD",obj_key_act,"OBJ"},ref obj);
        string elem_type="";
        Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","TYPE"},ref elem_type);
        fld_lst=elem_type=="FRAME" ? frm_lst : fld_lst;
        if (CplArray.IndexOf(fld_lst,obj)==-1) fld_lst=new string[]{obj};
        // For other keys, the unassigned entry is only added when the stack is deeper than one
        // level and more than one choice remains.
        if (act_key.Length>1 && fld_lst.Length>1)
          fld_lst=CplArray.InsertAt(fld_lst,0,"");
        if (field_data!=null) field_data.get(new object[]{"CUT","CUT"},ref cut);
      }

      // Axes come first from the object's style definition; only when that yields no keys are they
      // taken from the field's own AXIS node.
      DataItem axis_root=null;
      axis_root=Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"AXIS"});
      object[] axis_lst=new object[]{};
      if (axis_root!=null) axis_root.getKeyList(ref axis_lst);
      if (axis_lst.Length==0){
        axis_root=null;
        axis_root=Main.cfgGet(new object[]{"*ELEM*","FIELD",obj_key_act,"AXIS"});
        axis_lst=new object[]{};
        if (axis_root!=null) axis_root.getKeyList(ref axis_lst);
      }

      int parm_edit=1;
      // A missing PARM_EDIT setting means editable; a stored 0 disables parameter editing.
      bool tab_edit=Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","PARM_EDIT"},ref parm_edit) ? parm_edit!=0:true;

      bool is_frame=false;
      bool is_symbol=false;
      bool has_symbol=false;
      string symbol="";
      if (field_data!=null)
        {
        // parm_edit is reused as scratch here; a missing IS_FRAME counts as true, but the result
        // is forced false when parameters are not editable.
        parm_edit=1; is_frame=field_data.get("IS_FRAME",ref parm_edit) ? parm_edit!=0:true;
        is_frame=tab_edit ? is_frame:false;
        // A symbol value of "NIL" counts as no symbol, and is_symbol is forced false without one.
        if (field_data.get("SYMBOL",ref symbol)
          && symbol!="NIL") has_symbol=true;
        parm_edit=1; is_symbol=field_data.get("IS_SYMBOL",ref parm_edit) ? parm_edit!=0:true;
        is_symbol=has_symbol ? is_symbol:false;
        }

      // set obj list
      lb_obj.Items.Clear();
      // Item order follows key_lst_obj_key, so the selection index below is taken from that map's
      // keys.
      string[] lst_txt=cpl_elem_tree_txt(elem_root,key_lst_obj_key);
      foreach (string txt in lst_txt) lb_obj.Items.Add(txt);
      // The selection is only set when the active path is found in the map.
      int? obj_key_index_new=CplArray.IndexOf(key_lst_obj_key.Keys,act_key);
      if (lb_obj.Items.Count>0
        && obj_key_index_new.HasValue && obj_key_index_new.Value!=-1
        && obj_key_index_new.Value <= lb_obj.Items.Count
        ) lb_obj.SelectedIndex=obj_key_index_new.Value;

      // set field list
      cb_field.Items.Clear();
      // The empty entry gets message ATH_DRAW_014; other entries use the LABEL setting of their
      // style definition.
      foreach (string field in fld_lst){
        string field_lbl="";
        if (field=="")
          field_lbl=Main.msgGet("ATH_DRAW_014","nicht zugeordnet");
        else Main.cfgGet(new object[]{"*ATH_ELEM*",style,field,"","LABEL"},ref field_lbl);
        // The label is passed as both message key and default, so a label with no message text is
        // shown unchanged.
        cb_field.Items.Add(Main.msgGet(field_lbl,field_lbl));
        }
      // With no field key, obj is "" and the leading "" entry is selected, showing not assigned.
      int? field_index=CplArray.IndexOf(fld_lst,obj);
      if (cb_field.Items.Count>0 
        && field_index.HasValue && field_index.Value!=-1
        && field_index.Value <= cb_field.Items.Count
        ) cb_field.SelectedIndex=field_index.Value;

      // set plan view
      if (elem_root.get("VIEW",ref view) && view==0){
        // Only a stored VIEW of 0 selects the weather side; a missing value or any other number
        // selects the room side.
        radio_weather.Checked=true;
        radio_room.Checked=false;
        }
      else{
        radio_weather.Checked=false;
        radio_room.Checked=true;
        }

      // get the variants
      DataItem variants=cpl_elem_variants(obj);

      // set variant
      string variant="";
      // The stored variant is kept only if it is still offered; otherwise the first offered key is
      // used, e.g. keys {"","A","B"} with stored "C" become {"A","B"} and variant "A".
      if (field_data!=null) field_data.get("VARIANT",ref variant);
      key_lst=new object[]{};
      if (variants!=null) variants.getKeyList(ref key_lst);
      // An empty key is never offered as a variant.
      key_lst=CplArray.Remove(key_lst,"");
      if (CplArray.IndexOf(key_lst,variant)==-1 && key_lst.Length>0)
        variant=(string)key_lst[0];
      else if (CplArray.IndexOf(key_lst,variant)==-1 && key_lst.Length==0)
        variant="";

      cb_variant.Items.Clear();
      // variants is only dereferenced inside this loop, which does not run when variants is null
      // because key_lst is then empty.
      foreach(string key in key_lst){
        string vtxt="";
        variants.get(new object[]{key,"LABEL"},ref vtxt);
        cb_variant.Items.Add(Main.msgGet(vtxt,vtxt));
        }   
      // The variant combo is disabled when no variant could be chosen.
      if (variant.Length>0){
        cb_variant.Enabled=true;
        int? variant_index=CplArray.IndexOf(key_lst,variant);
        if (cb_variant.Items.Count>0
            && variant_index.HasValue && variant_index.Value!=-1
            && variant_index.Value <= cb_variant.Items.Count
          ) cb_variant.SelectedIndex=variant_index.Value;
        }
      else cb_variant.Enabled=false;

      // set operation chkboxes
      chk_is_frame.Checked=is_frame;
      // The frame check box can only be changed when parameters are editable and a field key was
      // resolved.
      chk_is_frame.Enabled = tab_edit && obj_key_act!="" ? true:false; 
      chk_is_symbol.Checked=is_symbol;
      chk_is_symbol.Enabled=has_symbol ? true:false; 

      // set editing states
      if (tab_edit && obj_key_act!=""){
        tab_param.Enabled=true;
        Control[]controls=new Control[]
            {
              radio_fld_g,
              radio_fld_v,
              radio_fld_h,
              btn_fld_cut
            };
        foreach (Control control in controls) control.Enabled=true;
        }
      else{
        tab_param.Enabled=false;
        Control[] controls=new Control[]
            {
              radio_fld_g,
              radio_fld_v,
              radio_fld_h,
              btn_fld_cut
            };
        foreach (Control control in controls) control.Enabled=false;
        }
      // The field combo is disabled when there is at most one choice, e.g. after the list
      // collapsed to the current object.
      cb_field.Enabled = fld_lst.Length > 1 ? true:false;
      // The mixed-cut radio is never user-selectable; it is only checked below as an indicator.
      radio_fld_var.Enabled=false;

      // set field data
      DataItem cut_data=null;
      obj_key = new DataKey();
      obj_key.set("CUT");
      if (field_data!=null) cut_data=field_data.get(obj_key);
      // Cut radios are only touched when a field is selected; mixed cut data checks the mixed
      // radio, otherwise the CUT/CUT value G, H or V decides, and any other value leaves all four
      // unchanged.
      if (obj_key_act!="")
        if (!cpl_elem_cut_equal(cut_data)){
          radio_fld_g.Checked=false;
          radio_fld_h.Checked=false;
          radio_fld_v.Checked=false;
          radio_fld_var.Checked=true;
          }
        else if (cut=="G") {
          radio_fld_g.Checked=true;
          radio_fld_h.Checked=false;
          radio_fld_v.Checked=false;
          radio_fld_var.Checked=false;
          }
        else if (cut=="H") {
          radio_fld_g.Checked=false;
          radio_fld_h.Checked=true;
          radio_fld_v.Checked=false;
          radio_fld_var.Checked=false;
          }
        else if (cut=="V") {
          radio_fld_g.Checked=false;
          radio_fld_h.Checked=false;
          radio_fld_v.Checked=true;
          radio_fld_var.Checked=false;
          }
      
      DataItem elem=new DataItem();
      Vertex3ArrayEx polygon=new Vertex3ArrayEx();
      // Computes the element from the whole configuration node; only its ERROR entry is used here,
      // and obj is reused as scratch for that code.
      Main.elemCalc(elem_root,ref elem,ref polygon);

      obj="";
      elem.get("ERROR",ref obj);
      if (obj=="FRAME")
        lbl_msg.Text=Main.msgGet("ATH_DRAW_015","Profilbreite Rahmen korrigiert");
      else if (obj=="FIELD")
        lbl_msg.Text=Main.msgGet("ATH_DRAW_016","Profilbreite Flügel korrigiert");
      else lbl_msg.Text="";

      tab_axis.Enabled=axis_lst.Length>0 ? true:false;

      int? mark_edit=null;
      // Any stored MARK value, including 0, checks chk_mark and adds the active path as ACT; FIELD
      // is added only when no field key was resolved, and the redraw fetches "*ELEM*" again rather
      // than using elem_root.
      Main.cfgGet(new object[]{"*ELEM*","MARK"},ref mark_edit); if (mark_edit!=null){
          chk_mark.Checked=true;
          DataItem toggle=new DataItem();
          toggle.set("ACT",act_key);
          if (obj_key_act=="")
            toggle.set("FIELD",act_key);
          cpl_dcl_image_elem(Main.cfgGet("*ELEM*"),toggle);
          }
        else {
          chk_mark.Checked=false;
          DataItem toggle=new DataItem();
          if (obj_key_act=="")
            toggle.set("FIELD",act_key);
          cpl_dcl_image_elem(Main.cfgGet("*ELEM*"),toggle);
          }

      m_defaults_is_running=false; 
      }

    // ---------------------------------------------------------------
    private void ath_elem_param_defaults0()
      {
      // Prepares the parameter view: prunes the stored congenial selection, sets the title and
      // fills the congenial list box.
      m_defaults_is_running=true;

      string style="ELEVATION";

      DataItem elem_root=Main.cfgGet("*ELEM*");
      if (elem_root==null) elem_root=new DataItem();

      int? view=null;
      elem_root.get("VIEW",ref view);

      DataKey obj_key = new DataKey();
      obj_key.set("TREE");
      DataItem tree=null; if (elem_root!=null) tree=elem_root.get(obj_key);
      if (tree==null) tree=new DataItem();
      
      string[] act_key=new string[]{};
      elem_root.get("STACK",ref act_key);
      string act="";
      // The field key sits under the stack path extended by an empty last element; with an empty
      // stack act stays "" and obj resolves from the "" field.
      if (act_key!=null && act_key.Length>0)
        tree.get(CplArray.Append(act_key,""),ref act);

      string obj="";
      elem_root.get(new object[]{"FIELD",act,"OBJ"},ref obj);

      // Candidate objects that may take the same parameters as obj.
      string[] congenial_key=ath_elem_cogenial_lst(obj);

      // current
      string obj_txt="";
      Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","LABEL"},ref obj_txt);
      string[] cogenial_lst=new string[]{obj};
      string[] cogenial=new string[]{};
      Main.cfgGet(new object[]{"*ELEM*","CONGENIAL"},ref cogenial);
      // Keeps only stored entries that are still candidates and prepends each, so the order
      // reverses and obj stays last, e.g. stored {"A","B"} with both candidates gives
      // {"B","A",obj}.
      foreach (string key in cogenial)
        if (CplArray.Contains(congenial_key,key))
          cogenial_lst=CplArray.InsertAt(cogenial_lst,0,key);
      Main.cfgSet(new object[]{"*ELEM*","CONGENIAL"},cogenial_lst);

      // set title
      string title=Main.msgGet("ATH_DCL_DRAW_022","Parameter")+" "+Main.msgGet(obj_txt,obj_txt);
      setFormText("",title);

      // set cogenial lst
      lb_cogenial.Items.Clear();
      // The current object is put first, so list index 0 is always obj; the congenial action and
      // ath_elem_param_defaults rely on this layout.
      congenial_key=CplArray.InsertAt(congenial_key,0,obj);
      foreach (string key in congenial_key) {
        obj_txt="";
        Main.cfgGet(new object[]{"*ATH_ELEM*",style,key,"","LABEL"},ref obj_txt);
        lb_cogenial.Items.Add(Main.msgGet(obj_txt,obj_txt));
        }

      m_defaults_is_running=false;
      }
      
    #endregion
    
    #region action 

    // ---------------------------------------------------------------
    private void ath_elem_param_action(string key)   
      {
      // Ignores events raised while a defaults method is filling the controls.
      if (m_defaults_is_running) return;

      // keyLst and boxLst are parallel: entry i names the box at index i, and both keep this
      // order.
      string[] keyLst=new string[]{"b0","b1","b2","b3","b4","vt","depth","fb0","fb1","fb2","fb3","fb4"};
      cplTextBox[] boxLst=new cplTextBox[]
                              {
                                tb_b0,
                                tb_b1,
                                tb_b2,
                                tb_b3,
                                tb_b4,
                                tb_vt,
                                tb_depth,
                                tb_fb0,
                                tb_fb1,
                                tb_fb2,
                                tb_fb3,
                                tb_fb4
                              };
      string style="ELEVATION";

      DataItem elem_root=Main.cfgGet("*ELEM*");
      if (elem_root==null) elem_root=new DataItem();

      int? view=null;
      elem_root.get("VIEW",ref view);

      DataKey obj_key = new DataKey();
      obj_key.set("TREE");
      DataItem tree=null; if (elem_root!=null) tree=elem_root.get(obj_key);
      if (tree==null) tree=new DataItem();
      
      string[] act_key=new string[]{};
      elem_root.get("STACK",ref act_key);
      string act="";
      if (act_key!=null && act_key.Length>0)
        tree.get(CplArray.Append(act_key,""),ref act);
    
      string obj="";
      elem_root.get(new object[]{"FIELD",act,"OBJ"},ref obj);

      string[] congenial_lst=ath_elem_cogenial_lst(obj);

      // sonderregel
      int? compound=null;
      Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","COMPOUND"},ref compound);

      DataItem act_data=cpl_elem_field_data(act);

      // True when the helper reports the B values (or, below, the FB values) as linked, in which
      // case a change to B0 or FB0 is copied to the other four.
      bool is_b=cpl_elem_fb_equal("B",act_data);
      bool is_fb=cpl_elem_fb_equal("FB",act_data);
    
      // setup indirect reference
      DataItem key_lst=new DataItem();
      // With VIEW 1 each box writes its own key; in any other view the boxes for positions 2 and 4
      // are swapped, so tb_b2 edits B4 and tb_fb4 edits FB2.
      if (view.HasValue && view.Value==1){
        key_lst.set("b0","B0");
        key_lst.set("b1","B1");
        key_lst.set("b2","B2");
        key_lst.set("b3","B3");
        key_lst.set("b4","B4");
        key_lst.set("depth","DEPTH");
        key_lst.set("vt","VT");
        key_lst.set("fb0","FB0");
        key_lst.set("fb1","FB1");
        key_lst.set("fb2","FB2");
        key_lst.set("fb3","FB3");
        key_lst.set("fb4","FB4");
        }
      else{
        key_lst.set("b0","B0");
        key_lst.set("b1","B1");
        key_lst.set("b2","B4");
        key_lst.set("b3","B3");
        key_lst.set("b4","B2");
        key_lst.set("depth","DEPTH");
        key_lst.set("vt","VT");
        key_lst.set("fb0","FB0");
        key_lst.set("fb1","FB1");
        key_lst.set("fb2","FB4");
        key_lst.set("fb3","FB3");
        key_lst.set("fb4","FB2");
        }

      // B0 is stored directly, without the view mapping; the text box is rewritten with the value
      // it produced, and an unchanged value ends without reloading.
      if (key=="b0"){
        double o_val=0;
        act_data.get("B0",ref o_val);

        double val=o_val;
        tb_b0.getVal(ref val);
        tb_b0.setVal(val);
        cpl_elem_field_set(act_key,new string[]{"B0"},val);

        // A changed value on linked B values is copied to B1 to B4 before reloading, so the boxes
        // show the new shared value.
        if (o_val!=val && is_b) {
          string[]set_lst= new string[]{"B1","B2","B3","B4"};
          foreach (string set_key in set_lst)
            cpl_elem_field_set(act_key,new string[]{set_key},val);
          ath_elem_param_defaults();
          return;
          }
        else if (o_val!=val){
          ath_elem_param_defaults();
          return;
          }
        }
      else if (key=="b_var"){
        // Checking the box only unlocks B1 to B4; unchecking copies B0 into them and reloads,
        // where the boxes are disabled again if the helper then reports the values as linked.
        if (chk_b_var.Checked) {
          Control[] controls=new Control[]
                  {
                    tb_b1,
                    tb_b2,
                    tb_b3,
                    tb_b4
                  };
          foreach (Control control in controls) control.Enabled=true;
          }
        else {
          // B0 is read from the field data fetched before this event, not from the text box.
          double val=0;
          act_data.get("B0",ref val);
          string[]set_lst= new string[]{"B1","B2","B3","B4"};
          foreach (string set_key in set_lst)
              cpl_elem_field_set(act_key,new string[]{set_key},val);
          ath_elem_param_defaults();
          return;
          }
        }
      else if (key=="fb0"){
        double o_val=0;
        act_data.get("FB0",ref o_val);

        double val=o_val;
        tb_fb0.getVal(ref val);
        tb_fb0.setVal(val);
        cpl_elem_field_set(act_key,new string[]{"FB0"},val);

        if (o_val!=val && is_fb) {
          string[]set_lst= new string[]{"FB1","FB2","FB3","FB4"};
          foreach (string set_key in set_lst)
            cpl_elem_field_set(act_key,new string[]{set_key},val);
          ath_elem_param_defaults();
          return;
          }
        else if (o_val!=val){
          ath_elem_param_defaults();
          return;
          }
        }
      else if (key=="fb_var"){
        if (chk_fb_var.Checked) {
          Control[] controls=new Control[]
                  {
                    tb_fb1,
                    tb_fb2,
                    tb_fb3,
                    tb_fb4
                  };
          foreach (Control control in controls) control.Enabled=true;
          }
        else {
          double val=0;
          act_data.get("FB0",ref val);
          string[]set_lst= new string[]{"FB1","FB2","FB3","FB4"};
          foreach (string set_key in set_lst)
              cpl_elem_field_set(act_key,new string[]{set_key},val);
          ath_elem_param_defaults();
          return;
          }
        }
      else if (CplArray.Contains(keyLst,key)){
        // Remaining parameter keys go through the view mapping, so in a non-1 view an edit in
        // tb_b2 is stored under B4; b0 and fb0 never reach this branch because the branches above
        // catch them.
        string act_key_sub="";
        key_lst.get(key,ref act_key_sub);

        double o_val=0;
        act_data.get(act_key_sub,ref o_val);

        double val=o_val;
        int index=CplArray.IndexOf(keyLst,key);
        boxLst[index].getVal(ref val);
        boxLst[index].setVal(val);

        cpl_elem_field_set(act_key,new string[]{act_key_sub},val);

        if (o_val!=val){
          ath_elem_param_defaults();
          return;
          }
        }

      else if (key=="cogenial"){
        // The selection is rebuilt with index 0, the current object, always included;
        // m_action_is_running is set while reselecting.
        string[] select=null;
        int[] index_lst=new int[lb_cogenial.SelectedIndices.Count];
        lb_cogenial.SelectedIndices.CopyTo(index_lst,0);
        // Forces the current object to stay selected even if the user deselected it.
        if (!CplArray.Contains(index_lst,0))
          index_lst=CplArray.InsertAt(index_lst,0,0);
        lb_cogenial.SelectedItems.Clear();
        m_action_is_running=true;
        foreach (int index in index_lst)
          lb_cogenial.SetSelected(index,true);
        m_action_is_running=false;
        // Indices point into obj followed by the candidate list, as laid out in
        // ath_elem_param_defaults0; each pick is prepended, e.g. indices {0,2} over {O,A,B} give
        // {B,O}.
        foreach (int index in index_lst)
          select=CplArray.InsertAt(select,0,CplArray.InsertAt(congenial_lst,0,obj)[index]);
        Main.cfgSet(new object[]{"*ELEM*","CONGENIAL"},select);
        }
      else if (key=="take"){
        // Applies the stored congenial selection and redraws the element with the active path
        // marked.
        ath_elem_param_congenial(); 

        DataItem toggle=new DataItem();
        toggle.set("ACT",act_key);
        cpl_dcl_image_elem(Main.cfgGet("*ELEM*"),toggle);
        }
      }

    // ---------------------------------------------------------------
    private void ath_elem_param_defaults()
      {
      // Same parallel order as in ath_elem_param_action, so index lookups in keyLst address the
      // matching box.
      string[] keyLst=new string[]{"b0","b1","b2","b3","b4","vt","depth","fb0","fb1","fb2","fb3","fb4"};
      cplTextBox[] boxLst=new cplTextBox[]
                              {
                                tb_b0,
                                tb_b1,
                                tb_b2,
                                tb_b3,
                                tb_b4,
                                tb_vt,
                                tb_depth,
                                tb_fb0,
                                tb_fb1,
                                tb_fb2,
                                tb_fb3,
                                tb_fb4
                              };
      // Set after building the arrays but before any control is changed.
      m_defaults_is_running=true;

      string style="ELEVATION";

      DataItem elem_root=Main.cfgGet("*ELEM*");
      if (elem_root==null) elem_root=new DataItem();

      int? view=null;
      elem_root.get("VIEW",ref view);

      DataKey obj_key = new DataKey();
      obj_key.set("TREE");
      DataItem tree=null; if (elem_root!=null) tree=elem_root.get(obj_key);
      if (tree==null) tree=new DataItem();
      
      string[] act_key=new string[]{};
      elem_root.get("STACK",ref act_key);
      string act="";
      if (act_key!=null && act_key.Length>0)
        tree.get(CplArray.Append(act_key,""),ref act);
    
      string obj="";
      elem_root.get(new object[]{"FIELD",act,"OBJ"},ref obj);

      // sonderregel
      int? compound=null;
      Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","COMPOUND"},ref compound);

      DataItem act_data=cpl_elem_field_data(act);

      bool is_b=cpl_elem_fb_equal("B",act_data);
      bool is_fb=cpl_elem_fb_equal("FB",act_data);

      string[] congenial_lst=ath_elem_cogenial_lst(obj);
      string[] congenial=null;
      Main.cfgGet(new object[]{"*ELEM*","CONGENIAL"},ref congenial);

      int parm_edit=1;
      bool tab_edit=Main.cfgGet(new object[]{"*ATH_ELEM*",style,obj,"","PARM_EDIT"},ref parm_edit) ? parm_edit!=0:true;

      // setup indirect reference
      DataItem key_lst=new DataItem();
      // Same view mapping as in ath_elem_param_action, so each box shows the value it would write.
      if (view!=null && view.Value==1){
        key_lst.set("b0","B0");
        key_lst.set("b1","B1");
        key_lst.set("b2","B2");
        key_lst.set("b3","B3");
        key_lst.set("b4","B4");
        key_lst.set("fb0","FB0");
        key_lst.set("fb1","FB1");
        key_lst.set("fb2","FB2");
        key_lst.set("fb3","FB3");
        key_lst.set("fb4","FB4");
        key_lst.set("depth","DEPTH");
        key_lst.set("vt","VT");
        }
      else{
        key_lst.set("b0","B0");
        key_lst.set("b1","B1");
        key_lst.set("b2","B4");
        key_lst.set("b3","B3");
        key_lst.set("b4","B2");
        key_lst.set("fb0","FB0");
        key_lst.set("fb1","FB1");
        key_lst.set("fb2","FB4");
        key_lst.set("fb3","FB3");
        key_lst.set("fb4","FB2");
        key_lst.set("depth","DEPTH");
        key_lst.set("vt","VT");
        }

      // When editing is allowed, every box is loaded through the mapping; a missing value or
      // missing field data shows 0.
      if (tab_edit) {
        object[] act_key_lst=new object[]{};
        key_lst.getKeyList(ref act_key_lst);
        foreach(string act_key2 in act_key_lst){
          string key3="";
          key_lst.get(act_key2,ref key3);
          double val=0;
          // Example: in a non-1 view the loop reaches key "b2", reads B4 and writes it into tb_b2.
          if (act_data!=null) act_data.get(key3,ref val);
          int index=CplArray.IndexOf(keyLst,act_key2);
          boxLst[index].setVal(val);
          }

        // The variable check boxes are checked exactly when the helper does not report the values
        // as linked, and in that case boxes 1 to 4 stay editable.
        chk_b_var.Checked=is_b ? false:true;
        chk_fb_var.Checked=is_fb ? false:true;
        chk_b_var.Enabled=true;
        chk_fb_var.Enabled=true;
        foreach (cplTextBox var in new cplTextBox[]{tb_b0,tb_fb0,tb_vt,tb_depth}) var.Enabled=true;
        btn_take.Enabled=true;

        cplTextBox[] vars=new cplTextBox[]
                            {
                              tb_b1,
                              tb_b2,
                              tb_b3,
                              tb_b4
                            };
        foreach (cplTextBox var in vars) var.Enabled=is_b ? false:true;
        vars=new cplTextBox[]
                            {
                              tb_fb1,
                              tb_fb2,
                              tb_fb3,
                              tb_fb4
                            };
        foreach (cplTextBox var in vars) var.Enabled=is_fb ? false:true;

        // Stored entries are selected at their index in obj followed by the candidates, matching
        // the list box order; existing selections are not cleared first.
        foreach (string set in congenial){
          if (congenial_lst!=null && congenial_lst.Length>0
              && CplArray.IndexOf(CplArray.InsertAt(congenial_lst,0,obj),set)!=-1){
            int index=CplArray.IndexOf(CplArray.InsertAt(congenial_lst,0,obj),set);
           lb_cogenial.SetSelected(index,true);
            }
          }

        // The list is only usable when obj has congenial candidates.
        lb_cogenial.Enabled=congenial_lst!=null && congenial_lst.Length > 0 ? true:false;
        }
      else{
        // Without edit rights every box is emptied and locked along with the check boxes, the list
        // and the take button.
        foreach (cplTextBox var in boxLst){
          var.Text="";
          var.Enabled=false;
          }
        chk_b_var.Checked=false;
        chk_b_var.Enabled=false;
        chk_fb_var.Checked=false;
        chk_fb_var.Enabled=false;
        lb_cogenial.Enabled=false;
        btn_take.Enabled=false;
        }

      // plan
      lbl_msg.Text="";
      // Clears any correction message from ath_elem_main_defaults and redraws with the active path
      // marked.
      DataItem toggle=new DataItem();
      toggle.set("ACT",act_key);
      cpl_dcl_image_elem(elem_root,toggle);

      m_defaults_is_running=false;
      }
    #endregion
  }
}
