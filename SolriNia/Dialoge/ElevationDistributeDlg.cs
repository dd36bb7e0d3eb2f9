using System;
using System.Windows.Forms;
using DalreLor;

using static DalreLor.Main;
using static cpl;

using SolriNia.Basics;


namespace SolriNia.Dialoge
{
  /// <summary>
  /// Dialog form built on CplForm; control texts and help come from the resource maps filled in
  /// DlgInit, and all list data comes from the configuration.
  /// </summary>
  public class ElevationDistributeDlg : CplForm
  {
    /// <summary>
    /// m_isInitialized is set only after InitializeComponent has created every control.
    /// </summary>
    public ElevationDistributeDlg()
    {
      
      InitializeComponent();
      m_isInitialized = true;
      return;
    }
    
    /// <summary>
    /// The resource and help maps must be filled before defaults() runs, because defaults() reads
    /// and changes the controls that the maps refer to by name.
    /// </summary>
    public override void DlgInit()
    {
      // The second argument is the German fallback text used with the resource key.
      setFormText("ATH_CS_BIM_010", "Verteilen");
      m_helpTopic = "~_ELEVATION";
      m_bez = "ELEVATIONDISTRIBUTE";
      setRscMAP();
      setHelpMAP();
      defaults();

      return;
    }
    
    /// <summary>
    /// Each entry pairs a control name with a resource key and a German fallback text; upd is then
    /// called with "RSC" and the form's controls.
    /// </summary>
    private void setRscMAP()
    {
      RSC_MAP.Add(new CplForm.CtrlResourceItem(addBtn.Name, "ATH_CS_BIM_011", "Hinzu"));
      RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
      upd("RSC", Controls);
      return;
    }
    
    /// <summary>
    /// Adds help texts for the OK, Cancel and Help buttons; unlike setRscMAP, no upd call follows
    /// here.
    /// </summary>
    private void setHelpMAP()
    {
      HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

      return;
    }
    
    /// <summary>
    /// Rebuilds the whole dialog from the configuration: it picks valid SOURCE and TARGET keys,
    /// writes them back, fills both list boxes, selects the matching rows and decides which buttons
    /// are enabled. Every handler ends by calling it.
    /// </summary>
    private void defaults()
    {
      string srcNode, trgtNode;
      Ename cfgEname = new Ename();
      DtaFilePointer dta = null, cfg_dta = null;
      DataItem obj_list = null, cfgdata;
      object[] keyList = new object[0], pathLst = new object[0], trgtList = new object[0];
      bool b = false;
      int nbr = 0;
      string pos = "";

      // While this flag is set, the list-box and button handlers return at once; setting
      // SelectedIndex below raises SelectedIndexChanged, which would otherwise call defaults()
      // again.
      m_defaults_is_running = true;

      // The configuration holds an entity under the EXR key; its extension record supplies the TAG
      // read further down.
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "EXR" }, ref cfgEname);
      if (!Ename.isNullOrEmpty(cfgEname))
        dta = DtaFilePointer.open(DtaType.Xrec, DtaFilePointer.kReadWrite, cfgEname, null);

     
      obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" });
      
      // Working copy used only for the target side; part records, which are keys that have a CPOS
      // value, are removed from it so that the target list shows only component records.
      DataItem clone = new DataItem(obj_list);

      clone.getKeyList(ref pathLst);
      foreach (object path in pathLst)
      {
        if (clone.get(new object[] { path, "CPOS" }) is null)
          continue;

        // Setting a key to null removes that record from the copy; obj_list itself keeps it.
        clone.set(path, null);
      } 

      // The stored SOURCE key is replaced by the first key when it no longer exists in OBJ_LST.
      // For example, after a move deletes the selected part record, the first remaining entry
      // becomes the source.
      srcNode = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, ref srcNode);
      
      //Überprüfung Quelldaten
      obj_list.getKeyList(ref keyList);
      if (keyList.Length > 0 && Array.IndexOf(keyList, srcNode) == -1)
      {
        //Quellbauteil mit dem Schlüssel wurde nicht gefunden
        srcNode = keyList[0].ToString();
      }
         
      
      // The same fallback is applied to TARGET, but it is checked against the filtered copy, so a
      // target is always a component record.
      trgtNode = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, ref trgtNode);
      clone.getKeyList(ref trgtList);
      if (trgtList.Length > 0 && Array.IndexOf(trgtList, trgtNode) == -1)
      {
        trgtNode =trgtList[0].ToString();
      }

      // TAG from the EXR extension record is stored as CPOS in the instance data, and objLabel
      // builds the heading text from that data.
      string tag__ = "";
      if (dta != null) dta.get("TAG", ref tag__);

      if (!Ename.isNullOrEmpty(cfgEname))
        cfg_dta = DtaFilePointer.open(DtaType.Instance, DtaFilePointer.kReadWrite, cfgEname, null);

      // When there is no EXR entity or its instance data is empty, an empty DataItem is used so
      // that the label can still be built.
      cfgdata = cfg_dta == null || cfg_dta.get(null) is null ? new DataItem() : cfg_dta.get(null);
      cfgdata.set("CPOS", tag__);

      // Writing the corrected keys back lets the move and add handlers read valid SOURCE and
      // TARGET values.
      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, srcNode);
      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, trgtNode);

      labelLbl.Text = objLabel(cfgdata, "-1");
      sourceLb.Items.Clear();
      // Source rows follow the key order of OBJ_LST, so a row index equals the key's index; the
      // SelectedIndexChanged handler depends on this.
      foreach (object src in keyList)
      {
        b = obj_list.get(new object[] { src, "NBR" }, ref nbr);
        obj_list.get(new object[] { src, "CPOS" }, ref pos);
        string k__ = "";
        obj_list.get(new object[] { src, "KEY" }, ref k__);

        string posStr = "";
        // Records that have NBR are shown as a count, for example "3 x KEY"; records without it
        // are shown tab-separated with their CPOS.
        if (b==true)
          posStr = nbr.ToString() + " x " + k__;
        else posStr = "\t" + k__ + "\t" + pos;

        sourceLb.Items.Add(posStr);

      }

      // The selection is set only when keys exist; srcNode was already forced to an existing key
      // above.
      if (keyList.Length != 0)
        sourceLb.SelectedIndex = CplArray.IndexOf(keyList, srcNode);

      targetLb.Items.Clear();
      foreach (object trg in trgtList)
      {
        // The target rows show TOTAL instead of NBR, so a component's count includes the parts
        // assigned to it.
        b = clone.get(new object[] { trg, "TOTAL" }, ref nbr);
        clone.get(new object[] { trg, "CPOS" }, ref pos);
        string k_ = "";
        clone.get(new object[] { trg, "KEY" }, ref k_);
        string posStr = "";
        if (b)
          posStr = nbr.ToString() + " x " +k_;
        else posStr = "\t" + k_ + "\t" + pos;
        targetLb.Items.Add(posStr);
      }

      if (trgtList.Length != 0)
        targetLb.SelectedIndex = CplArray.IndexOf(trgtList, trgtNode);

      // Button states are derived from the selected source and target records, checked in the
      // order below; the first matching case wins.
      Ename srcBuild = new Ename(), trgtBuild = new Ename();
      
      obj_list.get(new object[] { srcNode, "BUILD" }, ref srcBuild);
      clone.get(new object[] { trgtNode, "BUILD" }, ref trgtBuild);
      b = obj_list.get(new object[] { srcNode, "NBR" }, ref nbr);

      pos = "";
      obj_list.get(new object[] { srcNode, "CPOS" }, ref pos);

      // If source and target have the same BUILD entity, nothing can be moved between them; only
      // adding a new target remains enabled.
      if (srcBuild.Equals(trgtBuild))
      {
        //move1Btn: Bedingung1: wenn Ganzes Bauteil
        move1Btn.Enabled = moveAllBtn.Enabled = false;
        addBtn.Enabled = true;
      }
      else if (b && nbr==0)
      {
        //Bedingung 2: Wenn nur noch ein Bauteil verbleibt.
        move1Btn.Enabled = moveAllBtn.Enabled = addBtn.Enabled = false;
      }
      else if (!string.IsNullOrEmpty(pos))
      {
        //Bedingung 3 wenn Teile zugeordnet sind.
        moveAllBtn.Enabled = false;
        move1Btn.Enabled = addBtn.Enabled = true;
      }
      else
      {
        //Rest
        move1Btn.Enabled = moveAllBtn.Enabled = addBtn.Enabled = true;
      }

      // Both record pointers are closed before the flag is cleared, so events raised after this
      // point run normally.
      if (dta != null) DtaFilePointer.close(ref dta);
      if (cfg_dta != null) DtaFilePointer.close(ref cfg_dta);
      m_defaults_is_running = false;
      return;
      
    }
    
    /// <summary>
    /// Converts the clicked row index back into the OBJ_LST key at the same index, stores it as
    /// SOURCE and rebuilds the dialog.
    /// </summary>
    private void sourceLb_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running) {
        return;
      }

      DataItem obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" });

      object[] pathLst = new object[0];
      obj_list.getKeyList(ref pathLst);

      string sourceNode = "";
      {
        var withBlock = sourceLb;
        // The length check keeps the index inside the key list; if the list is empty, SOURCE
        // becomes "" and defaults() falls back to the first key.
        if (pathLst.Length > 0 && pathLst.Length > withBlock.SelectedIndex)
        {
          sourceNode = (string)pathLst[withBlock.SelectedIndex];
        }
      }
      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, sourceNode);

      defaults();
    }
    
    /// <summary>
    /// Target rows were built from the filtered copy, so the index has to be resolved against a
    /// copy filtered the same way.
    /// </summary>
    private void targetLb_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running) {
        return;
      }

      DataItem obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" });

      DataItem clone = new DataItem(obj_list);

      object[] pathLst = new object[0];
      clone.getKeyList(ref pathLst);
      // This is the same filter as in defaults(): part records with a CPOS are removed, so that
      // the key order matches the target rows.
      foreach (object path in pathLst)
      {
        if (clone.get(new object[] { path, "CPOS" }) is null)
          continue;

        clone.set(path, null);
      }
      // The key list is read again because the previous list still contains the removed part keys.
      clone.getKeyList(ref pathLst);

      string target = "";
      {
        var withBlock = targetLb;
        if (pathLst.Length > 0 && pathLst.Length > withBlock.SelectedIndex)
        {
          target = (string)pathLst[withBlock.SelectedIndex];
        }
      }
      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, target);

      defaults();

      return;
    }
    
    /// <summary>
    /// Moves one unit from the selected source to the selected target. A part record is moved to a
    /// new path under the target component, while a component's NBR and TOTAL counters are shifted
    /// by one.
    /// </summary>
    private void move1Btn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running) {
        return;
      }
      
      
      DataItem obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" });
      

      string source = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, ref source);
      object[] pathLst = new object[0];
      obj_list.getKeyList(ref pathLst);
      // The same fallback as in defaults() is used when the stored SOURCE key no longer exists.
      if (pathLst.Length > 0 && Array.IndexOf(pathLst, source) == -1)
      {
        source = pathLst[0].ToString();
      }

      string target = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, ref target);

      string pos = "";
      // A CPOS value marks the source as a part, so the part's record is rebuilt under the target.
      if (obj_list.get(new object[] { source, "CPOS" }, ref pos))
      {
        string trgtKey = "";
        obj_list.get(new object[] { target, "KEY" }, ref trgtKey);

        // The new record key is the target's KEY plus "/" and the part position. For example,
        // target key "A/B" with CPOS "3" gives "A/B/3".
        string trgtPath = trgtKey + "/" + pos;

        // The new part record takes BIM, BUILD and KEY from the target component, so it counts as
        // belonging to the target.
        obj_list.set(new object[] { trgtPath, "CPOS" }, pos);

        Ename bim = new Ename();
        obj_list.get(new object[] { target, "BIM" }, ref bim);

        obj_list.set(new object[] { trgtPath, "BIM" }, bim);

        Ename build = new Ename();
        obj_list.get(new object[] { target, "BUILD" }, ref build);

        obj_list.set(new object[] { trgtPath, "BUILD" }, build);

        string key = "";
        obj_list.get(new object[] { target, "KEY" }, ref key);

        obj_list.set(new object[] { trgtPath, "KEY" }, key);

        string srcKey = "";
        obj_list.get(new object[] { source, "KEY" }, ref srcKey);

        int count_src = 0;
        // The part's parent component is found through the part's KEY; its TOTAL drops by one and
        // the target's TOTAL rises by one.
        obj_list.get(new object[] { srcKey, "TOTAL" }, ref count_src);
        count_src--;

        obj_list.set(new object[] { srcKey, "TOTAL" }, count_src);

        int trgt_total = 0;
        obj_list.get(new object[] { target, "TOTAL" }, ref trgt_total);
        trgt_total++;

        obj_list.set(new object[] { target, "TOTAL" }, trgt_total);

        // The old part record is removed only after its KEY has been read.
        obj_list.set(source, null);

        obj_list.sort();
        // SOURCE is moved to the parent component, because the old part key no longer exists.
        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, srcKey);
      }
      else
      {
        // For a component, one piece moves from source to target. For example, source NBR 2, TOTAL
        // 2 and target NBR 0, TOTAL 1 become source 1, 1 and target 1, 2.
        int src_NbrOrg = 0, src_TotalOrg = 0;

        obj_list.get(new object[] { source, "NBR" }, ref src_NbrOrg);

        src_NbrOrg--;

        obj_list.set(new object[] { source, "NBR" }, src_NbrOrg);

        
        obj_list.get(new object[] { source, "TOTAL" }, ref src_TotalOrg);
        src_TotalOrg--;

        obj_list.set(new object[] { source, "TOTAL" }, src_TotalOrg);

        src_NbrOrg = 0;
        obj_list.get(new object[] { target, "NBR" }, ref src_NbrOrg);

        src_NbrOrg++;
        obj_list.set(new object[] { target, "NBR" }, src_NbrOrg);

        src_TotalOrg = 0;
        obj_list.get(new object[] { target, "TOTAL" }, ref src_TotalOrg);
        src_TotalOrg++;
        obj_list.set(new object[] { target, "TOTAL" }, src_TotalOrg);

        // A source whose TOTAL has reached 0 is deleted; if it was not deleted, the list is
        // sorted.
        if (obj_list.get(new object[] { source, "TOTAL" }, ref src_TotalOrg) && src_TotalOrg == 0)
        {
          obj_list.set(source, null);
        }
        else
        {
          obj_list.sort();
        }
      }

      // The changed list is stored before defaults() reads it again from the configuration.
      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, obj_list);

      defaults();
      return;
    }
    
    /// <summary>
    /// Moves every remaining piece of the source component to the target by repeating the one-piece
    /// step NBR times. For example, source NBR 3, TOTAL 3 and target NBR 1, TOTAL 1 become source
    /// 0, 0 and target 4, 4, and the source is then removed.
    /// </summary>
    private void moveAllBtn_Click(object sender, EventArgs e)
    {
     
      if (m_defaults_is_running) {
        return;
      }

      DataItem obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }); 
      string source = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, ref source);


      object[] pathLst = new object[0];
      obj_list.getKeyList(ref pathLst);
      if (pathLst.Length > 0 && Array.IndexOf(pathLst, source) == -1)
      {
        source = pathLst[0].ToString();
      }

      string target = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, ref target);



      int total = 0, nbr=0;
      int trgt_NbrOrg = 0, src_NbrOrg = 0, src_TotalOrg = 0, trgt_TotalOrg = 0;


      // The loop count is read once before the loop, because the loop body changes this NBR value.
      obj_list.get(new object[] { source, "NBR" }, ref nbr);

      
      // Both counters are read again in each pass, so each pass shifts exactly one piece.
      for (int i=0; i<nbr;i++)
      {
        src_NbrOrg = 0;
        obj_list.get(new object[] { source, "NBR" }, ref src_NbrOrg);

        src_NbrOrg--;

        obj_list.set(new object[] { source, "NBR" }, src_NbrOrg);

        
        src_TotalOrg = 0;
        obj_list.get(new object[] { source, "TOTAL" }, ref src_TotalOrg);
        src_TotalOrg--;

        obj_list.set(new object[] { source, "TOTAL" }, src_TotalOrg);


        trgt_NbrOrg = 0;
        obj_list.get(new object[] { target, "NBR" }, ref trgt_NbrOrg);

        trgt_NbrOrg++;
        obj_list.set(new object[] { target, "NBR" }, trgt_NbrOrg);

        trgt_TotalOrg = 0;
        obj_list.get(new object[] { target, "TOTAL" }, ref trgt_TotalOrg);
        trgt_TotalOrg++;
        obj_list.set(new object[] { target, "TOTAL" }, trgt_TotalOrg);


      }

      // Same clean-up as in the single move: a source whose TOTAL is 0 is deleted, and otherwise
      // the list is sorted.
      if (obj_list.get(new object[] { source, "TOTAL" }, ref total) && total==0)
      {
        obj_list.set(source, null);
      }
      else
      {
        obj_list.sort();
      }

      cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, obj_list);

      defaults();

      return;
    }
    
    /// <summary>
    /// Lets the user pick another component from the drawing and gives it one unit from the source,
    /// either the selected part or one whole piece. Components from another project and components
    /// already in the list are rejected.
    /// </summary>
    private void addBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running) {
        return;
      }

      DataItem obj_list = cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" });

      string source = "";
      cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, ref source);
      object[] pathLst = new object[0];
      obj_list.getKeyList(ref pathLst);
      if (pathLst.Length >0 && Array.IndexOf(pathLst, source) == -1)
      {
        source = pathLst[0].ToString();
      }

      // The copy is used only to collect every BUILD entity already in the list; obj_list is the
      // one that is changed.
      DataItem _objList = new DataItem(obj_list);

      
      string src_pos = "";
      obj_list.get(new object[] { source, "CPOS" }, ref src_pos);

      Ename[] alreadyAssigned = new Ename[0];
      pathLst = new object[0];
      _objList.getKeyList(ref pathLst);

      Ename temp;
      foreach (string path in pathLst)
      {
        temp = new Ename();
        if (_objList.get(new object[] { path, "BUILD" }, ref temp))
        {
          alreadyAssigned = CplArray.Append(alreadyAssigned, temp);
        }
      }

      // The project of the first collected BUILD is the one every added target must share.
      Ename related = buildObjProject(alreadyAssigned[0]), target;
      target = BuildSelectDlg.ath_build_select_menu();
      if (Ename.isNullOrEmpty(target)) return;

   
      // The two project entities are compared with object.Equals; if they differ, nothing is
      // changed.
      if (!object.Equals(related, buildObjProject(target)))
      {
    
        MessageBox.Show(msgGet("", "Anderes Projekt nicht zulässig"), MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }

      // A component that is already in the list is not added again; instead it becomes the
      // selected TARGET, and its key is shown in the message.
      if (CplArray.Contains(alreadyAssigned, target))
      { 
        string def__key = cpl_build_obj_key(target);
        
        string msg_ = def__key + "\n" + msgGet("", "Bereits zugeordnet");
        MessageBox.Show(msg_, MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, def__key);
            
        defaults();
        return;
      }
      
      // If the source is a part, a new component record is created with NBR 0 and TOTAL 1, and the
      // part moves under it.
      if (src_pos.Length >0)
      {
        //Neues BauteilKey.
        string newObjKey = cpl_build_obj_key(target);

        //Alten Key ermitteln.
        string srcKey = "";
        obj_list.get(new object[] { source, "KEY" }, ref srcKey);

        //Neuen Key ermitteln.
        string newKeyTile = newObjKey + "/" + src_pos;

        // NBR 0 means the new component holds no whole pieces, only the single part counted in
        // TOTAL.
        obj_list.set(new object[] { newObjKey, "BUILD" }, target);
        obj_list.set(new object[] { newObjKey, "NBR" }, 0);
        obj_list.set(new object[] { newObjKey, "TOTAL" }, 1);
        obj_list.set(new object[] { newObjKey, "KEY" }, newObjKey);

        int total = 0;
        obj_list.get(new object[] { srcKey, "TOTAL" }, ref total);
        total--;
        obj_list.set(new object[] { srcKey, "TOTAL" }, total);


        // The part record is rebuilt under newObjKey/position, taking BIM from the old part record
        // and BUILD and KEY from the new component.
        obj_list.set(new object[] { newKeyTile, "CPOS" }, src_pos);
        Ename bim = new Ename();
        obj_list.get(new object[] { source, "BIM" }, ref bim);

        obj_list.set(new object[] { newKeyTile, "BIM" }, bim);
        obj_list.set(new object[] { newKeyTile, "BUILD" }, target);
        obj_list.set(new object[] { newKeyTile, "KEY" }, newObjKey);

        // If the parent component's TOTAL reaches 0, the whole parent is removed with the part's
        // old record. Otherwise only the part's old record is removed.
        if (obj_list.get(new object[] { srcKey, "TOTAL" }, ref total) && total==0)
        {
          obj_list.set(srcKey, null);
          obj_list.set(source, null);
        }
        else
        {
          obj_list.set(source, null);
          obj_list.sort();
        }

        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, obj_list);

        // The new component becomes the selected target, so defaults() selects it in the target
        // list.
        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, newObjKey);

        defaults();
      }
      else
      {
        //Ganzes Bauteile hinzugefügt.
        string newObjKey = cpl_build_obj_key(target);

        obj_list.set(new object[] { newObjKey, "NBR" }, 1);
        obj_list.set(new object[] { newObjKey, "TOTAL" }, 1);
        obj_list.set(new object[] { newObjKey, "KEY" }, newObjKey);
        obj_list.set(new object[] { newObjKey, "BUILD" }, target);

        int totalNbr = 0;
        obj_list.get(new object[] { source, "NBR" }, ref totalNbr);
        totalNbr--;
        obj_list.set(new object[] { source, "NBR" }, totalNbr);

        int total = 0;
        obj_list.get(new object[] { source, "TOTAL" }, ref total);

        total--;
        obj_list.set(new object[] { source, "TOTAL" }, total);

        // The source is deleted when its TOTAL reaches 0. Unlike the part branch, the list is
        // sorted in both cases.
        if (obj_list.get(new object[] { source, "TOTAL" }, ref total) &&total ==0)
        {
          obj_list.set(source, null);
        }

        obj_list.sort();

        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, obj_list);
        cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, newObjKey);

        defaults();


      }
      
      

    }

    /// <summary>
    /// Builds the key of a component from the NAME values of its chain of TOP parents, ordered from
    /// the top-most parent down to the component itself and joined by lst_key with "/". This is the
    /// same key format that the list's KEY fields use.
    /// </summary>
    private string cpl_build_obj_key(Ename newEname)
    {
      string key = "";
      DtaFilePointer dta = DtaFilePointer.open(DtaType.Xrec, DtaFilePointer.kReadWrite, newEname, null), dta_;

      string type = "";
      objectType(newEname, ref type);

      Ename[] allObjects = new Ename[0];

      // For bars, plates, panels and 3D solids, the instance data's BUILD names the component they
      // belong to. The chain then starts at that component, and the element itself is kept as the
      // last entry.
      if (barType(newEname) || normBarType(newEname) || panelType(newEname) || plateType(newEname) || fplateType(newEname) || type =="3DSOLID")
      {
        Ename newEname_ = newEname;

        dta_ = DtaFilePointer.open(DtaType.Instance, DtaFilePointer.kReadWrite, newEname, null);
        dta_.get("BUILD", ref newEname);
        allObjects = new Ename[] { newEname, newEname_ };
        DtaFilePointer.close(ref dta_);
      }
      else
      {
        allObjects = new Ename[] { newEname };
      }

      // Walks up through each extension record's TOP link, inserting each parent at the front. For
      // example, element E with BUILD B, where B has TOP T and T has no TOP, gives T, B, E.
      while (!Ename.isNullOrEmpty(newEname))
      {
        DtaFilePointer.close(ref dta);
        dta = DtaFilePointer.open(DtaType.Xrec, DtaFilePointer.kReadWrite, newEname, null);
        Ename top = new Ename();
        // When a record has no TOP, newEname is set to null, which ends the loop.
        if (dta.get("TOP", ref top))
        {

          newEname = top;
          allObjects = CplArray.InsertAt(allObjects, 0, newEname);

        }
        else
          newEname = null;

      }


      string[] keyList = new string[0];
      foreach (Ename part_ in allObjects)
      {
        dta_ = DtaFilePointer.open(DtaType.Xrec, DtaFilePointer.kReadWrite, part_, null);
        string label= "";
        // Objects without a NAME are skipped, so the key has fewer segments than the chain.
        if (dta_.get("NAME", ref label))
        {
          keyList = CplArray.Append(keyList, label);
        }

        DtaFilePointer.close(ref dta_);
      }



      DtaFilePointer.close(ref dta);

      key = lst_key(keyList,"/");

      return key;
    }

    /// <summary>
    /// Disposes the designer's component container before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    /// <summary>
    /// Designer layout: two list boxes with the move buttons between them, and the add button under
    /// the target list. panel4 comes from CplForm.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevationDistributeDlg));
      this.sourceLb = new System.Windows.Forms.ListBox();
      this.labelLbl = new System.Windows.Forms.Label();
      this.targetLb = new System.Windows.Forms.ListBox();
      this.move1Btn = new System.Windows.Forms.Button();
      this.moveAllBtn = new System.Windows.Forms.Button();
      this.addBtn = new System.Windows.Forms.Button();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(581, 266);
      this.panel4.Margin = new System.Windows.Forms.Padding(5);
      this.panel4.TabIndex = 0;
      // 
      // sourceLb
      // 
      this.sourceLb.FormattingEnabled = true;
      this.sourceLb.ItemHeight = 16;
      this.sourceLb.Location = new System.Drawing.Point(16, 42);
      this.sourceLb.Margin = new System.Windows.Forms.Padding(4);
      this.sourceLb.Name = "sourceLb";
      this.sourceLb.Size = new System.Drawing.Size(332, 212);
      this.sourceLb.TabIndex = 38;
      this.sourceLb.SelectedIndexChanged += new System.EventHandler(this.sourceLb_SelectedIndexChanged);
      // 
      // labelLbl
      // 
      this.labelLbl.AutoSize = true;
      this.labelLbl.Location = new System.Drawing.Point(16, 14);
      this.labelLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelLbl.Name = "labelLbl";
      this.labelLbl.Size = new System.Drawing.Size(38, 17);
      this.labelLbl.TabIndex = 39;
      this.labelLbl.Text = "label";
      // 
      // targetLb
      // 
      this.targetLb.FormattingEnabled = true;
      this.targetLb.ItemHeight = 16;
      this.targetLb.Location = new System.Drawing.Point(445, 42);
      this.targetLb.Margin = new System.Windows.Forms.Padding(4);
      this.targetLb.Name = "targetLb";
      this.targetLb.Size = new System.Drawing.Size(332, 212);
      this.targetLb.TabIndex = 40;
      this.targetLb.SelectedIndexChanged += new System.EventHandler(this.targetLb_SelectedIndexChanged);
      // 
      // move1Btn
      // 
      this.move1Btn.Location = new System.Drawing.Point(357, 117);
      this.move1Btn.Margin = new System.Windows.Forms.Padding(4);
      this.move1Btn.Name = "move1Btn";
      this.move1Btn.Size = new System.Drawing.Size(80, 28);
      this.move1Btn.TabIndex = 41;
      this.move1Btn.Text = ">";
      this.move1Btn.UseVisualStyleBackColor = true;
      this.move1Btn.Click += new System.EventHandler(this.move1Btn_Click);
      // 
      // moveAllBtn
      // 
      this.moveAllBtn.Location = new System.Drawing.Point(357, 153);
      this.moveAllBtn.Margin = new System.Windows.Forms.Padding(4);
      this.moveAllBtn.Name = "moveAllBtn";
      this.moveAllBtn.Size = new System.Drawing.Size(80, 28);
      this.moveAllBtn.TabIndex = 42;
      this.moveAllBtn.Text = ">>";
      this.moveAllBtn.UseVisualStyleBackColor = true;
      this.moveAllBtn.Click += new System.EventHandler(this.moveAllBtn_Click);
      // 
      // addBtn
      // 
      this.addBtn.Location = new System.Drawing.Point(788, 226);
      this.addBtn.Margin = new System.Windows.Forms.Padding(4);
      this.addBtn.Name = "addBtn";
      this.addBtn.Size = new System.Drawing.Size(100, 28);
      this.addBtn.TabIndex = 43;
      this.addBtn.Text = "Hinzu";
      this.addBtn.UseVisualStyleBackColor = true;
      this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
      // 
      // ElevationDistributeDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(897, 306);
      this.Controls.Add(this.addBtn);
      this.Controls.Add(this.moveAllBtn);
      this.Controls.Add(this.move1Btn);
      this.Controls.Add(this.targetLb);
      this.Controls.Add(this.labelLbl);
      this.Controls.Add(this.sourceLb);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(5);
      this.Name = "ElevationDistributeDlg";
      this.Text = "Verteilen";
      this.Controls.SetChildIndex(this.sourceLb, 0);
      this.Controls.SetChildIndex(this.labelLbl, 0);
      this.Controls.SetChildIndex(this.targetLb, 0);
      this.Controls.SetChildIndex(this.move1Btn, 0);
      this.Controls.SetChildIndex(this.moveAllBtn, 0);
      this.Controls.SetChildIndex(this.addBtn, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.panel4.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Container for designer components, released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Rows in the same key order as OBJ_LST, including part records.
    /// </summary>
    private System.Windows.Forms.ListBox sourceLb;
    private System.Windows.Forms.Label labelLbl;
    /// <summary>
    /// Rows in the same key order as OBJ_LST without part records; the row index is resolved
    /// against that filtered order.
    /// </summary>
    private System.Windows.Forms.ListBox targetLb;
    /// <summary>
    /// Moves one unit from source to target; its enabled state is set by defaults().
    /// </summary>
    private System.Windows.Forms.Button move1Btn;
    /// <summary>
    /// Moves all of the source's NBR pieces; it is disabled for part records.
    /// </summary>
    private System.Windows.Forms.Button moveAllBtn;
    /// <summary>
    /// Adds a component picked from the drawing as a new target.
    /// </summary>
    private System.Windows.Forms.Button addBtn;
  }
}
