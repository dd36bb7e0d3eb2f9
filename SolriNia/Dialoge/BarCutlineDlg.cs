/*
 * Edits the cut settings for one pair of bar entities, keeps them in the shared "*BAR_CUT*"
 * configuration under E0, E1 and the selected class, and shows a preview of the result. Every
 * control event goes through action, which rereads the configuration, writes the one changed key
 * and then calls defaults. defaults normalizes the stored offsets, mode and offset index, refills
 * every control and calls image last to redraw the preview. barCutOffLst, barCutCalcOutline and
 * barCutPair work out the offset list and the mirror pairs from the stored cut lines. The
 * inherited m_defaults_is_running flag stops the change events that fire while defaults fills the
 * controls from running action again. Apart from that flag, no state is kept in the form, and each
 * method reads E0, E1 and CLASS from the configuration again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  /// <summary>
  /// Derives from CplForm, which supplies RSC_MAP, HLP_MAP, m_helpTopic, m_bez, m_isInitialized,
  /// m_defaults_is_running, the OK, Cancel and Help buttons and panel4; none of these is declared
  /// here.
  /// </summary>
  public class BarCutlineDlg : CplForm
  {
    /// <summary>
    /// Disposed in Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Preview canvas; image clears it and redraws every layer into it.
    /// </summary>
    SolriNia.Controls.CplDisplayImage imgDp;
    private System.Windows.Forms.GroupBox gb3;
    /// <summary>
    /// The four option check boxes map to the SHADOW, RECT, UNION and GROUP keys of the current
    /// cut.
    /// </summary>
    private System.Windows.Forms.CheckBox shadowChk;
    private System.Windows.Forms.CheckBox rectChk;
    private System.Windows.Forms.CheckBox unionChk;
    private System.Windows.Forms.CheckBox groupChk;
    private System.Windows.Forms.Label lbl6;
    private System.Windows.Forms.Label lbl7;
    private System.Windows.Forms.Label lbl8;
    /// <summary>
    /// classCb shows the class but is always disabled, so the class cannot be changed from this
    /// form.
    /// </summary>
    private System.Windows.Forms.ComboBox classCb;
    /// <summary>
    /// Items are the labels of the modes that bar_cutline_modes returns, in the same order as its
    /// keys, so a selected index maps straight to a mode key.
    /// </summary>
    private System.Windows.Forms.ComboBox modeCb;
    /// <summary>
    /// Holds notch labels in the order of the SortedList keys, so the selected index maps back to a
    /// key.
    /// </summary>
    private System.Windows.Forms.ComboBox notchCb;
    private System.Windows.Forms.GroupBox gb10;
    /// <summary>
    /// One entry per offset in the normalized OFF array; its selected index is stored as
    /// "*BAR_CUT*"/"OFF_IDX".
    /// </summary>
    SolriNia.Controls.CplListbox offLstLb;
    /// <summary>
    /// Edits the offset at the selected list index; a change is applied when the box is validated.
    /// </summary>
    SolriNia.Controls.cplTextBox offTb;
    private System.Windows.Forms.CheckBox equalMirChk;
    private System.Windows.Forms.CheckBox equalAllChk;

    /// <summary>
    /// Creates the controls only; DlgInit loads texts and values.
    /// </summary>
    public BarCutlineDlg()
    {
      InitializeComponent();

      // Set only after InitializeComponent has built every control.
      m_isInitialized = true;
    }

    public override void DlgInit()
    {
      // Sets a provisional title from a resource key with a German fallback; defaults calls
      // setFormText again with the label of the cut type.
      setFormText("ATH_DCL_ST3D_015", "Zuschnitt");

      m_helpTopic = "~_BAR_CUT_DETAILS";

      m_bez = "ATH_BAR_CUT";

      setRscMAP();
      setHelpMAP();

      // Edit Properties
      SolriNia.Controls.cplEditProp prop = new SolriNia.Controls.cplEditProp();
      // The text box and the list box get the same format, float type and precision setting, so
      // offsets look the same in both.
      prop.format = (DalreLor.lFormat)getFormat();
      prop.type = SolriNia.Controls.cplTextBox.type.kFloat;
      prop.prec = 2;
      prop.flag = 1 | 64;
      offTb.setEditFlags(prop);

      SolriNia.Controls.AthListboxProp listprop = new SolriNia.Controls.AthListboxProp();
      listprop.format = (DalreLor.lFormat)getFormat();
      listprop.type = SolriNia.Controls.CplListbox.type.kFloat;
      listprop.prec = 2;
      offLstLb.setEditFlags(listprop);

      // Runs last, after the resource maps and editor settings are in place, so the first fill of
      // the controls already uses the configured number format.
      defaults();
    }

    private void setRscMAP()
    {
      // Each entry ties a control name to a resource key and a German fallback text.
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb3.Name, "ATH_CS_BAR_187", "Optionen"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl6.Name, "ATH_BAR_110", "Klasse"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl7.Name, "ATH_BAR_111", "Modus"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl8.Name, "ATH_BAR_112", "Klinkung"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(shadowChk.Name, "ATH_BAR_113", "Winkelschatten"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(rectChk.Name, "ATH_BAR_114", "1.Schnitt orthogonal"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(unionChk.Name, "ATH_BAR_115", "Klasse vereinigen"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(groupChk.Name, "ATH_BAR_116", "Baugruppe vereinigen"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb10.Name, "ATH_DCL_ST3D_456", "Abstaende"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(equalMirChk.Name, "ATH_BAR_117", "Gespiegelt gleich"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(equalAllChk.Name, "ATH_BAR_118", "Alle gleich"));

      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

      // Passes all controls to upd with the "RSC" tag once the map is complete.
      upd("RSC", Controls);
    }

    private void setHelpMAP()
    {
      // Help texts are mapped only for the three dialog buttons.
      HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    /// <summary>
    /// This handler and the ones below do nothing but pass a fixed key to action, which decides
    /// what to store.
    /// </summary>
    private void classCb_SelectedIndexChanged(object sender, EventArgs e)
    {
      action("class");
    }

    private void modeCb_SelectedIndexChanged(object sender, EventArgs e)
    {
      action("mode");
    }

    private void notchCb_SelectedIndexChanged(object sender, EventArgs e)
    {
      action("notch");
    }

    private void shadowChk_CheckedChanged(object sender, EventArgs e)
    {
      action("shadow");
    }

    private void rectChk_CheckedChanged(object sender, EventArgs e)
    {
      action("rect");
    }

    private void unionChk_CheckedChanged(object sender, EventArgs e)
    {
      action("union");
    }

    private void groupChk_CheckedChanged(object sender, EventArgs e)
    {
      action("group");
    }

    private void offLstLb_SelectedIndexChanged(object sender, EventArgs e)
    {
      action("offLst");
    }

    private void offTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Only a box whose text was actually edited triggers a write, so tabbing through offTb
      // leaves the offsets as they are.
      if (((SolriNia.Controls.cplTextBox)sender).Modified)
      {
        action("off");
      }
    }

    private void equalMirChk_CheckedChanged(object sender, EventArgs e)
    {
      action("equalMir");
    }

    private void equalAllChk_CheckedChanged(object sender, EventArgs e)
    {
      action("equalAll");
    }

    // ------------------------------------------------
    // ACTIONS -----------------------------------------

    private void action(string key)
    {
      // defaults sets Checked and SelectedIndex values, and these raise the same events; this
      // guard keeps those programmatic changes from being written back.
      if (m_defaults_is_running) return;
      
      // E0, E1 and the first CLASS entry build the path "*BAR_CUT*"/"CUT"/e0/e1/class under which
      // every per-cut key is read and written; with no CLASS entry the empty class is used.
      DalreLor.Ename e0 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E0" }, ref e0);
      DalreLor.Ename e1 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E1" }, ref e1);
      string _class = "";
      string[] tmp_class = { };
      if (DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CLASS" }, ref tmp_class))
      {
        _class = tmp_class[0];
      }

      // Class lists of the inner (e0) and outer (e1) entity; notch keys are removed from both
      // below.
      List<string> classes = cpl.bar_cut_classes(e0, true);
      List<string> classesM = cpl.bar_cut_classes(e1, true);

      SortedList<string, string> notch = new SortedList<string, string>();
      // When bar_cut_notch returns any entry, the list is replaced by a single entry with the
      // empty key and the "Standard" label, so the only notch key that can be chosen here is the
      // empty one.
      notch = cpl.bar_cut_notch(e0);
      if (notch.Count > 0)
      {
        notch.Clear();
        notch.Add("", DalreLor.Main.msgGet("ATH_C3D_008", "Standard"));
      }
      foreach (string k in notch.Keys)
      {
        classes.Remove(k);
        classesM.Remove(k);
      }

      DataItem data = DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class });
      // A missing cut record is replaced by an empty DataItem, so each data.get below keeps the
      // default it was given.
      if (data == null) data = new DalreLor.DataItem();

      string mode = "";
      data.get("MODE", ref mode);

      // barCutOffLst pads or trims the offsets to the segment count of the outline and adds the
      // mirror map under "MIR".
      DataItem offLst = barCutOffLst();
      if (offLst == null) offLst = new DalreLor.DataItem();

      DataItem mirLst = offLst.get("MIR");
      if (mirLst == null) mirLst = new DalreLor.DataItem();

      double[] offs = { };
      offLst.get("OFF", ref offs);
      int offIdx = 0;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "OFF_IDX" }, ref offIdx);
      // Clamps the stored index to the last offset. For example, offs {4, 6} with a stored OFF_IDX
      // of 5 gives offIdx 1 and offDim 6; an empty offs gives offIdx -1 and offDim 0.0.
      offIdx = Math.Min(offIdx, offs.Length - 1);
      double offDim = (offs.Length > 0 && offIdx < offs.Length) ? offs[offIdx] : 0.0;

      string notchM = "";
      data.get("NOTCH", ref notchM);

      bool equaladopt = false;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "EQUAL_ALL" }, ref equaladopt);

      bool equal = false;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, ref equal);

      // EQUAL_ALL takes precedence: while it is set, mirror equality counts as off.
      equal = equaladopt ? false : equal;

      string type = "";
      data.get("CUT", ref type);

      DalreLor.VertexArray cutline = new DalreLor.VertexArray();
      data.get("CUTLINE", ref cutline);

      // The available modes depend on the cut type and on whether a CUTLINE polyline is stored; a
      // stored mode that is not among them falls back to the first key.
      CplMap_Unsorted<string, string> _modes = cpl.bar_cutline_modes(type, cutline.len() > 0);

      if (_modes.Count > 0 && !CplArray.Contains<string>(_modes.Keys, mode))
      {
        mode = _modes.Keys[0];
      }

      // classCb is disabled, so a class change stores nothing.
      if (key == "class") return;

      if (key == "mode")
      {
        // modeCb lists the mode values in key order, so its index selects the key. An empty key
        // falls through and nothing is written.
        int modeM = this.modeCb.SelectedIndex;
        string mode_n = "";
        if (_modes.Keys.Length > modeM)
        {
          mode_n = _modes.Keys[modeM];
        }
        if (mode_n.Length > 0)
        {
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "MODE" }, mode_n);
          defaults();
          return;
        }
      }
      else if (key == "notch")
      {
        // Compared against the stored NOTCH, so selecting the entry that is already stored causes
        // no write and no refresh.
        int notchi = this.notchCb.SelectedIndex;
        string notch_n = "";
        if (notch.Count > notchi)
        {
          notch_n = notch.Keys[notchi];
        }
        if (notch_n != notchM)
        {
          // Choosing the empty "Standard" key removes the previously stored NOTCH from the
          // configuration. Then the controls are refreshed.
          if ("" != notch_n)
          {
            DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "NOTCH" }, notch_n);
          }
          else
          {
            DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "NOTCH" }, null);
          }
          defaults();
          return;
        }
      }
      else if (key == "shadow")
      {
        // SHADOW is stored as 1 or 0, while RECT, UNION and GROUP below are stored as 1 or null.
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "SHADOW" }, this.shadowChk.Checked ? 1 : 0);
        defaults();
        return;
      }
      else if (key == "rect")
      {
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "RECT" }, this.rectChk.Checked ? (object)1 : null);
        defaults();
        return;
      }
      else if (key == "union")
      {
        // UNION and GROUP exclude each other: setting either one clears the other before the
        // refresh.
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "UNION" }, this.unionChk.Checked ? (object)1 : null);
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "GROUP" }, null);
        defaults();
        return;
      }
      else if (key == "group")
      {
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "GROUP" }, this.groupChk.Checked ? (object)1 : null);
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "UNION" }, null);
        defaults();
        return;
      }
      else if (key == "offLst")
      {
        // Writes only when the selection really moved; defaults then loads offTb with the offset
        // at the new index.
        int offi = this.offLstLb.SelectedIndex;

        if (offi != offIdx)
        {
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "OFF_IDX" }, offi);
          defaults();
          return;
        }
      }
      else if (key == "off")
      {
        // off_n starts as the current value, so the list is rebuilt only when getVal yields a
        // different number.
        double off_n = offDim;
        offTb.getVal(ref off_n);

        if (off_n != offDim)
        {
          double[] offs_n = { };
          double off_m = 0.0;
          for (int i = 0; i < offs.Length; ++i)
          {
            off_m = offs[i];
            int j = -1;
            // j is the mirror partner of the selected entry, looked up by offIdx; it stays -1 when
            // there is none, so no index matches it.
            mirLst.get(offIdx, ref j);

            // Example: offs {10, 20, 30}, offIdx 0, partner j 2 and new value 15 gives {15, 20,
            // 15} with mirror equality on, {15, 15, 15} with EQUAL_ALL on, and {15, 20, 30}
            // otherwise.
            if (equaladopt || offIdx == i || (equal && i == j)) off_m = off_n;

            offs_n = CplArray.Append<double>(offs_n, off_m);
          }

          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "OFF" }, offs_n);
          defaults();
          return;
        }
      }
      else if (key == "equalMir")
      {
        // Copies the selected offset onto its mirror partner. Example: offs {10, 20, 30}, offIdx
        // 0, partner 2 gives {10, 20, 10}; the EQUAL_ALL flag is cleared because the two modes
        // exclude each other.
        if (this.equalMirChk.Checked)
        {
          double[] offs_n = { };
          for (int i = 0; i < offs.Length; ++i)
          {
            int j = -1;
            mirLst.get(offIdx, ref j);
            double o = offs[i];
            if (i == j) 
            {
              o = offDim;
            }
            offs_n = CplArray.Append<double>(offs_n, o);
          }
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, 1);
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_ALL" }, null);
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "OFF" }, offs_n);
          defaults();
          return;
        }
        // Unchecking only clears the flag; the offsets keep their values and no refresh follows.
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, null);
      }
      else if (key == "equalAll")
      {
        // Sets every offset to the selected one. Example: offs {10, 20, 30} with offIdx 1 gives
        // {20, 20, 20}; the EQUAL_MIR flag is cleared.
        if (this.equalAllChk.Checked)
        {
          double[] off_n = { };
          foreach (double off in offs)
          {
            off_n = CplArray.Append<double>(off_n, offDim);
          }
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, null);
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_ALL" }, 1);
          DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "OFF" }, off_n);
          defaults();
          return;
        }
        // Unchecking only clears the flag and keeps the current offsets.
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_ALL" }, null);
      }
    }

    // ------------------------------------------------
    // CTRLS -------------------------------------------

    // defaults - Set Controls Values
    private void defaults()
    {
      // Set before any control is touched and cleared only at the end, so every change event
      // raised in between is ignored by action.
      m_defaults_is_running = true;
      
      // Derives the same values as action, except that the mode defaults to "BASIC" when none is
      // stored.
      DalreLor.Ename e0 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E0" }, ref e0);
      DalreLor.Ename e1 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E1" }, ref e1);
      string _class = "";
      string[] tmp_class = { };
      if (DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CLASS" }, ref tmp_class))
      {
        _class = tmp_class[0];
      }

      List<string> classes = cpl.bar_cut_classes(e0, true);
      List<string> classesM = cpl.bar_cut_classes(e1, true);

      SortedList<string, string> notch = new SortedList<string, string>();
      notch = cpl.bar_cut_notch(e0);
      if (notch.Count > 0)
      {
        notch.Clear();
        notch.Add("", DalreLor.Main.msgGet("ATH_C3D_008", "Standard"));
      }
      foreach (string k in notch.Keys)
      {
        classes.Remove(k);
        classesM.Remove(k);
      }

      DataItem data = DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class });
      if (data == null) data = new DalreLor.DataItem();

      string mode = "BASIC";
      data.get("MODE", ref mode);

      DataItem offLst = barCutOffLst();
      if (offLst == null) offLst = new DalreLor.DataItem();

      DataItem mirLst = offLst.get("MIR");
      if (mirLst == null) mirLst = new DalreLor.DataItem();
      
      double[] offs = { };
      offLst.get("OFF", ref offs);
      int offIdx = 0;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "OFF_IDX" }, ref offIdx);
      offIdx = Math.Min(offIdx, offs.Length - 1);
      double offDim = (offs.Length > 0 && offIdx < offs.Length) ? offs[offIdx] : 0.0;

      string notchM = "";
      data.get("NOTCH", ref notchM);

      bool equaladopt = false;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "EQUAL_ALL" }, ref equaladopt);

      bool equal = false;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, ref equal);

      equal = equaladopt ? false : equal;

      string type = "";
      data.get("CUT", ref type);

      DalreLor.VertexArray cutline = new DalreLor.VertexArray();
      data.get("CUTLINE", ref cutline);

      CplMap_Unsorted<string, string> _modes = cpl.bar_cutline_modes(type, cutline.len() > 0);

      // Unlike action, this also covers an empty mode list; mode then becomes "" and modeCb is
      // disabled further down.
      if (!CplArray.Contains<string>(_modes.Keys, mode))
      {
        mode = _modes.Count > 0 ? _modes.Keys[0] : "";
      }

      // Writes the normalized values back, so the stored OFF array has as many entries as the
      // outline has segments and OFF_IDX lies within it; image reads OFF from the configuration
      // and so sees the adjusted list.
      DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "OFF" }, offs);
      DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class, "MODE" }, mode);
      DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "OFF_IDX" }, offIdx);
      DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "OFF_MIR" }, mirLst);
      // EQUAL_MIR is rewritten only when it is in effect; a clear made in action stays cleared.
      if (equal)
      {
        DalreLor.Main.cfgSet(new object[] { "*BAR_CUT*", "EQUAL_MIR" }, 1);
      }
      
      // info -------------------------------
      string type_n = "";
      // The title becomes the barCutTypes label of the cut type, or an empty text for an unknown
      // type.
      DataItem modes = barCutTypes();
      if (modes != null) modes.get(type, ref type_n);
      setFormText("", type_n);

      DalreLor.MatMgr matMgr = new DalreLor.MatMgr();

      // class -------------------------------
      classCb.Items.Clear();
      // The items come from the unfiltered class list, labelled through MatMgr.cutLabel.
      List<string> classList = cpl.bar_cut_classes(e0, false);
      foreach (string cl in classList)
        classCb.Items.Add(matMgr.cutLabel(cl, false, "-1"));
      
      // The selection uses the position of _class within the filtered list; a class that is not in
      // it leaves the selection unchanged.
      if (classes.Contains(_class)) classCb.SelectedIndex = classes.IndexOf(_class);

      classCb.Enabled = false;

      // mode ---------------------------------
      modeCb.Items.Clear();
      for (int i = 0; i < _modes.Values.Length; ++i)
        modeCb.Items.Add(_modes.Values[i]);

      if (mode.Length > 0 && CplArray.Contains<string>(_modes.Keys, mode))
      {
        modeCb.SelectedIndex = CplArray.IndexOf<string>(_modes.Keys, mode);
      }

      // With no valid mode the combo stays empty and disabled.
      modeCb.Enabled = mode.Length > 0;

      // classDst -----------------------------
      offLstLb.Items.Clear();
      // Inserts the offsets in array order, so list index and OFF index are the same.
      for (int i=0; i < offs.Length; ++i)
        offLstLb.Insert(i, offs[i], true);

      offLstLb.SelectedIndex = offIdx;

      offTb.setVal(offDim);

      equalAllChk.Checked = equaladopt;
      // Equalizing needs at least two offsets.
      equalAllChk.Enabled = offs.Length > 1;

      equalMirChk.Checked = equal;
      equalMirChk.Enabled = mirLst != null;

      if (notch.Count > 0)
      {
        notchCb.Items.Clear();
        foreach (string n in notch.Values)
          notchCb.Items.Add(n);

        if (notchM.Length > 0 && notch.Keys.Contains(notchM))
        {
          notchCb.SelectedIndex = notch.Keys.IndexOf(notchM);
        }
        // Among the barCutTypes codes, notch selection stays enabled only for "Z" and "S", and
        // even then not in the "SPECIFIC" mode.
        notchCb.Enabled = !((0 == string.Compare(mode, "SPECIFIC")) || CplArray.Contains<string>(new string[] { "0", "1", "G", "/", "X", "<", "N" }, type));
      }
      else
      {
        notchCb.Items.Clear();
        notchCb.Enabled = false;
      }

      bool shadow = false;
      data.get("SHADOW", ref shadow);

      shadowChk.Checked = shadow;
      // The shadow option applies only to cut type "Z".
      shadowChk.Enabled = 0 == string.Compare(type, "Z") ? true : false;

      bool rect = false;
      data.get("RECT", ref rect);

      rectChk.Checked = rect;
      // Disabled for the SPECIFIC, GLASS and FACADE modes and for the cut types G, /, X, < and N.
      rectChk.Enabled = !(CplArray.Contains<string>(new string[] { "SPECIFIC", "GLASS", "FACADE" }, mode) || CplArray.Contains<string>(new string[] { "G", "/", "X", "<", "N" }, type));

      object[] lines = { };
      // Merging the class makes sense only when the outer entity has more than one line stored for
      // this class.
      DalreLor.Main.cfgDir(new object[] { "*BAR_CUT*", "LINES", e1, _class }, ref lines);
      if (lines.Length > 1)
      {
        unionChk.Enabled = !(CplArray.Contains<string>(new string[] { "SPECIFIC", "AXIS", "GLASS" }, mode) || CplArray.Contains<string>(new string[] { "G", "/", "X", "<", "N" }, type));
        bool union = false;
        data.get("UNION", ref union);
        unionChk.Checked = union;
      }
      else
      {
        unionChk.Enabled = false;
        unionChk.Checked = false;
      }

      // A class that the outer entity lacks is always grouped: the box is forced on and locked.
      if (!classesM.Contains(_class))
      {
        groupChk.Checked = true;
        groupChk.Enabled = false;
      }
      else
      {
        // Grouping can be chosen only when the outer entity has at least two classes left after
        // the notch keys are removed.
        if (classesM.Count > 1)
        {
          bool group = false;
          data.get("GROUP", ref group);
          groupChk.Checked = group;
          groupChk.Enabled = !(CplArray.Contains<string>(new string[] { "SPECIFIC", "AXIS", "GLASS" }, mode) || CplArray.Contains<string>(new string[] { "G", "/", "X", "<", "N" }, type));
        }
        else
        {
          groupChk.Checked = false;
          groupChk.Enabled = false;
        }
      }
      
      // Drawn last, so the preview reflects the values just written back.
      image();

      m_defaults_is_running = false;
    }

    // Hier wird die aktuelle Schnittlinie angezeigt

    public void image()
    {
      // Each call starts from an empty canvas.
      imgDp.gdx().clear();

      DalreLor.Ename e0 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E0" }, ref e0);
      DalreLor.Ename e1 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E1" }, ref e1);
      string _class = "";
      string[] tmp_class = { };
      if (DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CLASS" }, ref tmp_class))
      {
        _class = tmp_class[0];
      }

      List<string> classes = cpl.bar_cut_classes(e0, true);
      List<string> classesM = cpl.bar_cut_classes(e1, true);

      SortedList<string, string> notch = new SortedList<string, string>();
      notch = cpl.bar_cut_notch(e0);
      if (notch.Count > 0)
      {
        notch.Clear();
        notch.Add("", DalreLor.Main.msgGet("ATH_C3D_008", "Standard"));
      }
      foreach (string k in notch.Keys)
      {
        classes.Remove(k);
        classesM.Remove(k);
      }

      DataItem data = DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class });
      if (data == null) data = new DalreLor.DataItem();

      string mode = "";
      data.get("MODE", ref mode);

      string type = "";
      data.get("CUT", ref type);

      // For these cut types the dashed marker (bit 3 of the style word) moves from the current cut
      // line to the inner polylines.
      bool switchType = CplArray.Contains<string>(new string[] { "G", "/", "<" }, type);

      // holen Rohschnitte -----

      double[] offs = { };
      // Reads OFF straight from the stored cut; when called from defaults, this array has just
      // been written back normalized.
      data.get("OFF", ref offs);

      int offIdx = 0;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "OFF_IDX" }, ref offIdx);
      offIdx = Math.Min(offIdx, offs.Length - 1);

      // Every layer below comes from this projection. When it is null the key lists stay empty, so
      // the loops that follow do not run.
      DataItem proj = DalreLor.Main.barCutlineProjectCalc();
      
      bool rev = false;
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "ORIENT", "SECT", e1, "REVERSE" }, ref rev);

      DalreLor.VertexArray outl = new DalreLor.VertexArray();

      // Rohschnittlinien

      object[] projKeys = { };
      // Draws the raw lines of each outer class, keyed by projection index.
      foreach (string _cls in classesM)
      {
        if (proj != null) proj.getKeyList(ref projKeys, new object[] { e1, _cls });
        foreach (int projKey in projKeys)
        {
          outl = new DalreLor.VertexArray();
          if (proj.get(new object[] { e1, _cls, projKey, "VL" }, ref outl))
          {
            // Packs the value into bits 8 to 11 of the style word: 0 for the current class and 5
            // (0x500) for every other class, so the two are drawn differently.
            int rgb = _cls == _class ? 0 : 5;
            uint st = (uint)((rgb << 8) & 0xf00);
            imgDp.gdx().imageVl(null, st, outl, new DalreLor.Color());
          }
        }
      }

      // Aussenlinien

      object[] outlKeys = { };
      // Outline layer: each outline is taken back into its own frame, segmented, and only the
      // segment at the selected offset index is drawn.
      if (proj != null) proj.getKeyList(ref outlKeys, "OUTLINE");
      foreach (int outlKey in outlKeys)
      {
        outl = new DalreLor.VertexArray();
        proj.get(new object[] { "OUTLINE", outlKey, "VL" }, ref outl);

        DalreLor.Matrix3d mtx = new DalreLor.Matrix3d();
        proj.get(new object[] { "OUTLINE", outlKey, "MTX" }, ref mtx);

        // Segmentation runs in the outline's local frame; the chosen segment is moved back with
        // mtx before it is drawn.
        outl.transformBy(mtx.inverse());

        DalreLor.Vertex2Array vll = new DalreLor.Vertex2Array();
        DalreLor.VertexArray vl = new DalreLor.VertexArray();

        // A segment is taken only when the outline has one at offIdx.
        if (DalreLor.Main.gVlSegm(ref vll, outl) && vll.len() > offIdx)
        {
          vl = vll.getVertexArray(offIdx);
        }
        // With a single offset there is nothing to pick, so the highlighted segment is drawn only
        // when at least two offsets exist.
        if (offs.Length > 1 && vl.len() > 0)
        {
          uint st = (uint)(1 << 8);
          vl.transformBy(mtx);
          imgDp.gdx().imageVl(null, st, vl, new DalreLor.Color());
        }
      }

      // aktuelle Schnittlinie

      DalreLor.Vertex2Array ins = new DalreLor.Vertex2Array();
      if (proj != null) proj.get("CUTLINE", ref ins);

      // The current cut line uses style value 3 (0x300), plus bit 3 (0x308) unless switchType is
      // set.
      foreach (int i in Enumerable.Range(0, ins.len() - 0))
      {
        uint st = (uint)(3 << 8);
        if (!switchType) st |= (1 << 3);
        imgDp.gdx().imageVl(null, st, ins.getVertexArray(i), new DalreLor.Color());
      }

      // Inliner AXIS

      object[] plyKeys = { };
      // Inner-entity layer: the axis of each polyline uses style 0x300, and its VLL polylines use
      // 0x200, with bit 3 added only for the switch types.
      if (proj != null) proj.getKeyList(ref plyKeys, new object[] { e0, _class });
      foreach (int plyKey in plyKeys)
      {
        DalreLor.VertexArray ply = new DalreLor.VertexArray();

        if (proj.get(new object[] { e0, _class, plyKey, "AXIS" }, ref ply))
        {
          uint st = (uint)(3 << 8);
          imgDp.gdx().imageVl(null, st, ply, new DalreLor.Color());
        }
        
        DalreLor.Vertex2Array plls = new DalreLor.Vertex2Array();
        if (proj.get(new object[] { e0, _class, plyKey, "VLL" }, ref plls))
        {
          uint st = (uint)(2 << 8);
          if (switchType) st |= (1 << 3);
          foreach (int _i in Enumerable.Range(0, plls.len() - 0))
          {
            imgDp.gdx().imageVl(null, st, plls.getVertexArray(_i), new DalreLor.Color());
          }
        }
      }

      // Outliner AXIS

      plyKeys = new object[] { };
      // Outer-entity layer: the axes are drawn as above, and the VLL polylines use style 0, plus
      // bit 3 for the switch types.
      if (proj != null) proj.getKeyList(ref plyKeys, new object[] { e1, _class });
      foreach (int plyKey in plyKeys)
      {
        DalreLor.VertexArray ply = new DalreLor.VertexArray();
        if (proj.get(new object[] { e1, _class, plyKey, "AXIS" }, ref ply))
        {
          uint st = (uint)(3 << 8);
          imgDp.gdx().imageVl(null, st, ply, new DalreLor.Color());
        }

        DalreLor.Vertex2Array plls = new DalreLor.Vertex2Array();
        if (proj.get(new object[] { e1, _class, plyKey, "VLL" }, ref plls))
        {
          uint st = 0;
          if (switchType) st |= (1 << 3);
          foreach (int _i in Enumerable.Range(0, plls.len() - 0))
          {
            imgDp.gdx().imageVl(null, st, plls.getVertexArray(_i), new DalreLor.Color());
          }
        }
      }

      // EXTRECT
      outl = new DalreLor.VertexArray();
      // The extents rectangle is drawn with a null style.
      if (proj != null && proj.get("EXTRECT", ref outl))
      {
        imgDp.gdx().imageVl(null, null, outl);
      }

      // Zooms once all layers are in place, so the view fits everything that was drawn.
      imgDp.zoomExtents();
    }

    // barCutOffLst  Off und MIR ermitteln
    public DalreLor.DataItem barCutOffLst()
    {
      // Builds a DataItem with "OFF", the offsets fitted to the segment count, and "MIR", a map
      // from segment index to mirror segment, or null for either one when there is nothing to
      // store.
      DalreLor.Ename e0 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E0" }, ref e0);
      DalreLor.Ename e1 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E1" }, ref e1);
      string _class = "";
      string[] tmp_class = { };
      if (DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CLASS" }, ref tmp_class))
      {
        _class = tmp_class[0];
      }

      DataItem data = DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CUT", e0, e1, _class });
      if (data == null) data = new DalreLor.DataItem();

      string mode = "";
      data.get("MODE", ref mode);

      // Off Reihe --
      double[] offs = { 0.0 };
      data.get("OFF", ref offs);

      string type = "";
      data.get("CUT", ref type);

      // At least one offset is always kept, even when no outline is segmented.
      int cnt = 1;

      int[][] pair = { };
      int[][] mirp = { };

      // Only the profiled and notched types S, Z and X are segmented; for every other type cnt
      // stays 1 and the offsets are trimmed to one.
      if (CplArray.Contains<string>(new string[] { "S", "Z", "X" }, type))
      {
        DataItem outl = new DalreLor.DataItem();
        DalreLor.VertexArray cutline = new DalreLor.VertexArray();
        data.get("CUTLINE", ref cutline);
        // In SPECIFIC mode a stored cut line is used as the only outline, under key 1; otherwise
        // barCutCalcOutline builds the outlines with an identity matrix.
        if (0 == string.Compare(mode, "SPECIFIC") && cutline.len() > 0)
        {
          outl.set(new object[] { 1, "VL" }, cutline);
        }
        else
        {
          DataItem cfg = DalreLor.Main.cfgGet("*BAR_CUT*");

          DalreLor.Matrix3d mtxOut = new DalreLor.Matrix3d();
          outl = barCutCalcOutline(cfg, e0, e1, _class, mtxOut.setToIdentity());
        }

        object[] keys = { };
        outl.getKeyList(ref keys);
        foreach (int key in keys)
        {
          DalreLor.VertexArray vl = new DalreLor.VertexArray();
          outl.get(new object[] { key, "VL" }, ref vl);
          DalreLor.Vertex2Array vll = new DalreLor.Vertex2Array();
          DalreLor.Main.gVlSegm(ref vll, vl);
          // cnt becomes the highest segment count found across all outlines.
          cnt = Math.Max(cnt, vll.len());

          // Mirror pairs are taken only from closed outlines.
          if (vl.isClosed())
          {
            DalreLor.Main.gVlSegmMirp(ref mirp, vl);
          }

          // In every case pair ends up equal to mirp, which carries over from an earlier outline
          // when the current one is open.
          if (pair.Length > 0 && mirp.Length > 0)
          {
            if (!CplArray.Equals<int[]>(pair, mirp)) pair = mirp;
          }
          else
          {
            pair = mirp;
          }
        }
      }

      // Fits the offsets to cnt by repeating the last value or dropping from the end. Example: {5}
      // with cnt 3 gives {5, 5, 5}, and {5, 6, 7, 8} with cnt 2 gives {5, 6}.
      while (offs.Length < cnt)
      {
        offs = CplArray.Append<double>(offs, offs[offs.Length - 1]);
      }
      while (offs.Length > cnt) offs = CplArray.RemoveAt<double>(offs, offs.Length - 1);

      {
        DalreLor.DataItem offLst = new DalreLor.DataItem();

        // Off Reihe
        offLst.set("OFF", offs.Length > 0 ? offs : null);

        // MIR Reihe
        DalreLor.DataItem mirLst = new DalreLor.DataItem();
        object[] keys = { };

        // Each pair entry maps a segment index to its partner; MIR is stored only when getKeyList
        // reports keys.
        for (int i = 0; i < pair.Length; ++i)
        {
          mirLst.set(pair[i][0], pair[i][1]);
        }
        offLst.set("MIR", mirLst.getKeyList(ref keys) ? mirLst : null);

        return offLst;
      }
    }

    // barCutCalcOutline
    public DalreLor.DataItem barCutCalcOutline(DalreLor.DataItem cutData, DalreLor.Ename e0, DalreLor.Ename e1, string _class, DalreLor.Matrix3d mtxOutl)
    {
      // return Array[ Outl|OutlRect|Mtx ]
      // = { vl    ,   rect    , mtx    }[ 1      ]

      DalreLor.DataItem rData = new DalreLor.DataItem();

      // Builds outlines keyed by an int, each with "VL", "RECT" and "MTX", in one of three ways:
      // grouped, merged per class, or per paired element. The result is moved by mtxOutl.
      DataItem cutD = cutData.get(new object[] { "CUT", e0, e1, _class });
      if (cutD == null) cutD = new DalreLor.DataItem();

      string notch = "";
      cutD.get("NOTCH", ref notch);

      // The pairs come from the current configuration, not from cutData.
      int[][] pair = barCutPair();

      bool union = false;
      cutD.get("UNION", ref union);

      bool group = false;
      cutD.get("GROUP", ref group);

      object[] keys = { };
      if (cutData != null) cutData.getKeyList(ref keys, new object[] { "LINES", e1, _class });
      // Grouping is also forced when no pairs were found or the class has no outer lines, so the
      // result is never built from an empty pairing.
      group = group || pair.Length == 0 || keys.Length == 0;

      if (group)
      {
        DalreLor.Vertex2Array vll = new DalreLor.Vertex2Array();

        // register Classes

        SortedList<string, string> notch1 = cpl.bar_cut_notch(e1);

        // Collects the outer lines of every class that is not a notch key of e1, after cutting
        // each class's own notch region away from each line.
        keys = new object[] { };
        if (cutData != null) cutData.getKeyList(ref keys, new object[] { "LINES", e1 });
        foreach (string cls in keys)
        {
          notch = "";
          // Each class's own NOTCH replaces the notch of the current class inside this loop.
          cutData.get(new object[] { "CUT", e0, e1, cls, "NOTCH" }, ref notch);
          if (!notch1.Keys.Contains(cls))
          {
            object[] k1 = { };
            if (cutData != null) cutData.getKeyList(ref k1, new object[] { "LINES", e1, cls });
            foreach (int k2 in k1)
            {
              DalreLor.VertexArray inl = new DalreLor.VertexArray();
              if (cutData.get(new object[] { "LINES", e1, cls, k2, "VL" }, ref inl))
              {
                object[] k3 = { };
                if (cutData != null) cutData.getKeyList(ref k3, new object[] { "LINES", e1, notch });
                foreach (int k4 in k3)
                {
                  DalreLor.VertexArray ply = new DalreLor.VertexArray();
                  cutData.get(new object[] { "LINES", e1, notch, k4, "VL" }, ref ply);
                  DalreLor.Vertex3Array m3 = new DalreLor.Vertex3Array();
                  // Subtracts each notch polygon in turn and keeps only the first polygon of the
                  // first resulting region.
                  if (DalreLor.Main.gRegionDiff(new DalreLor.Vertex2Array(inl), new DalreLor.Vertex2Array(ply), ref m3))
                  {
                    inl = m3.getVertex2Array(0).getVertexArray(0);
                  }
                }
              }
              vll = vll.append(inl);
            }
          }
        }

        // register Class - EdKante

        DalreLor.VertexArray allV = new DalreLor.VertexArray();
        DalreLor.VertexArray allK = new DalreLor.VertexArray();
        DalreLor.Vertex2Array allL = new DalreLor.Vertex2Array();

        for (int i_vl = 0; i_vl < vll.len(); ++i_vl)
        {
          allV = allV.append(vll.getVertexArray(i_vl));
        }

        // Merges all collected lines into outer contours; a single contour is used as it is, while
        // several are replaced by their extents rectangle.
        DalreLor.Main.gVlOutl(allV, ref allK, ref allL);

        DalreLor.VertexArray allK1 = (allK.len() == 1) ? allK : DalreLor.Main.gVlExtrect(allV, 0);
        allK1.norm();
        if (allK1.len() > 0)
        {
          DalreLor.Main.gVlOrientSet(ref allK1);
          allK1 = DalreLor.Main.gVlNormal(allK1);
        }

        // RECT is the extents rectangle of the normalized, oriented contour.
        DalreLor.VertexArray allR = DalreLor.Main.gVlExtrect(allK1, 0);
        if (allR.len() > 0)
        {
          DalreLor.Main.gVlOrientSet(ref allR);
          allR = DalreLor.Main.gVlNormal(allR);
        }

        // The contour and the rectangle are moved by mtxOutl, and mtxOutl is stored as MTX.
        allK1.transformBy(mtxOutl);
        rData.set(new object[] { 1, "VL" }, allK1);
        allR.transformBy(mtxOutl);
        rData.set(new object[] { 1, "RECT" }, allR);
        rData.set(new object[] { 1, "MTX" }, mtxOutl);
      }
      else if (union)
      {
        // EdKante

        DalreLor.Vertex2Array allL = new DalreLor.Vertex2Array();

        // Merged variant: only the current class's outer lines are combined, with the current
        // class's notch subtracted when one is set.
        object[] k0 = { };
        if (cutData != null) cutData.getKeyList(ref k0, new object[] { "LINES", e1, _class });
        
        foreach (int k1 in k0)
        {
          DalreLor.VertexArray inl = new DalreLor.VertexArray();
          cutData.get(new object[] { "LINES", e1, _class, k1, "VL" }, ref inl);

          if (notch.Length > 0)
          {
            object[] k2 = { };
            if (cutData != null) cutData.getKeyList(ref k2, new object[] { "LINES", e1, notch });
            foreach (int k3 in k2)
            {
              DalreLor.VertexArray ply = new DalreLor.VertexArray();
              cutData.get(new object[] { "LINES", e1, notch, k3, "VL" }, ref ply);

              DalreLor.Vertex3Array m3 = new DalreLor.Vertex3Array();
              if (DalreLor.Main.gRegionDiff(new DalreLor.Vertex2Array(inl), new DalreLor.Vertex2Array(ply), ref m3))
              {
                inl = m3.getVertex2Array(0).getVertexArray(0);
              }
            }
          }

          allL = allL.append(inl);
        }

        DalreLor.VertexArray allV = new DalreLor.VertexArray();
        DalreLor.VertexArray allK = new DalreLor.VertexArray();
        DalreLor.Vertex2Array allI = new DalreLor.Vertex2Array();

        for (int i_vl = 0; i_vl < allL.len(); ++i_vl)
        {
          allV = allV.append(allL.getVertexArray(i_vl));
        }

        DalreLor.Main.gVlOutl(allV, ref allK, ref allI);

        // Same contour rule as in the grouped branch: one contour is kept, several become their
        // extents rectangle.
        DalreLor.VertexArray allK1 = (allK.len() == 1) ? allK : DalreLor.Main.gVlExtrect(allV, 0);
        allK1.norm();
        if (allK1.len() > 0)
        {
          DalreLor.Main.gVlOrientSet(ref allK1);
          allK1 = DalreLor.Main.gVlNormal(allK1);
        }

        DalreLor.VertexArray allR = DalreLor.Main.gVlExtrect(allK1, 0);
        if (allR.len() > 0)
        {
          DalreLor.Main.gVlOrientSet(ref allR);
          allR = DalreLor.Main.gVlNormal(allR);
        }

        allK1.transformBy(mtxOutl);
        rData.set(new object[] { 1, "VL" }, allK1);

        allR.transformBy(mtxOutl);
        rData.set(new object[] { 1, "RECT" }, allR);
        rData.set(new object[] { 1, "MTX" }, mtxOutl);
      }
      else // Element EdKante
      {
        // Per-element variant: collects each distinct outer key from the pairs. Example: pairs
        // {{1, 2}, {3, 2}, {4, 5}} give {2, 5}.
        int[] classs = { };
  
        for (int i = 0; i < pair.Length; ++i)
        {
          if (!CplArray.Contains<int>(classs, pair[i][1]))
          {
            classs = CplArray.Append<int>(classs, pair[i][1]);
          }
        }

        foreach (int cls in classs)
        {
          DalreLor.VertexArray ply = new DalreLor.VertexArray();
          if (cutData != null)
          {
            // Each paired outer line keeps its own key in the result, with the notch subtracted
            // the same way as above.
            cutData.get(new object[] { "LINES", e1, _class, cls, "VL" }, ref ply);
            if (notch.Length > 0)
            {
              object[] k1 = { };
              if (cutData != null) cutData.getKeyList(ref k1, new object[] { "LINES", e1, notch });
              foreach (int k2 in k1)
              {
                DalreLor.VertexArray ny = new DalreLor.VertexArray();
                cutData.get(new object[] { "LINES", e1, notch, k2, "VL" }, ref ny);
                DalreLor.Vertex3Array rd = new DalreLor.Vertex3Array();
                if (DalreLor.Main.gRegionDiff(new DalreLor.Vertex2Array(ply), new DalreLor.Vertex2Array(ny), ref rd))
                {
                  ply = rd.getVertex2Array(0).getVertexArray(0);
                }
              }
            }

            // Empty lines get no VL entry; RECT and MTX are copied only when they are stored.
            if (ply.len() > 0)
            {
              rData.set(new object[] { cls, "VL" }, ply.transformBy(mtxOutl));
            }

            DalreLor.VertexArray rect = new DalreLor.VertexArray();
            if (cutData.get(new object[] { "LINES", e1, _class, cls, "RECT" }, ref rect))
            {
              rData.set(new object[] { cls, "RECT" }, rect.transformBy(mtxOutl));
            }

            DalreLor.Matrix3d mtx = new DalreLor.Matrix3d();
            if (cutData.get(new object[] { "LINES", e1, _class, cls, "MTX" }, ref mtx))
            {
              // The element matrix is combined with mtxOutl, so MTX maps from the element's frame
              // into the target frame.
              rData.set(new object[] { cls, "MTX" }, mtxOutl.multiply(mtx));
            }
          }
        }
      }

      return rData;
    }

    /// <summary>
    /// Pairs every e0 line key of the class with every e1 line key of that class whose rectangle
    /// the horizontal lines through the e0 rectangle's corners cross; e1 lines that none of them
    /// crosses are left out.
    /// </summary>
    public int[][] barCutPair()
    {
      DalreLor.Ename e0 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E0" }, ref e0);
      DalreLor.Ename e1 = new DalreLor.Ename();
      DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "E1" }, ref e1);
      string _class = "";
      string[] tmp_class = { };
      if (DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "CLASS" }, ref tmp_class))
      {
        _class = tmp_class[0];
      }

      DataItem orient = DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "ORIENT" });
      if(orient == null) orient = new DalreLor.DataItem();

      string join = "";
      orient.get("JOIN", ref join);

      DalreLor.Matrix3d mtx0 = new DalreLor.Matrix3d();
      // Outer matrices of both entities move their rectangles into a common frame before they are
      // compared.
      orient.get(new object[] { "SECT", e0, "MTX_OUT" }, ref mtx0);

      DalreLor.Matrix3d mtx1 = new DalreLor.Matrix3d();
      orient.get(new object[] { "SECT", e1, "MTX_OUT" }, ref mtx1);

      double eps = 0.0;
      // The "_RNDL" value is the distance tolerance used below to merge duplicate intersection
      // points.
      DalreLor.Main.cfgGet("_RNDL", ref eps);

      int[][] pair = { };
      object[] keys = { };
      DalreLor.Main.cfgDir(new object[] { "*BAR_CUT*", "LINES", e0, _class }, ref keys);
      // Every e0 key is compared against every e1 key of the class, with the e1 rectangle
      // transformed by e1's outer matrix.
      foreach (int key in keys)
      {
        DalreLor.VertexArray ply0 = new DalreLor.VertexArray();
        DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "LINES", e0, _class, key, "RECT" }, ref ply0);
        ply0.transformBy(mtx0);

        Dictionary<int, DalreLor.Point3dArray> dist = new System.Collections.Generic.Dictionary<int, DalreLor.Point3dArray>();
        DalreLor.Point3dArray nows = new DalreLor.Point3dArray();
        DalreLor.Point3dArray nows1 = new DalreLor.Point3dArray();
        object[] keys2 = { };
        DalreLor.Main.cfgDir(new object[] { "*BAR_CUT*", "LINES", e1, _class }, ref keys2);

        foreach (int key2 in keys2)
        {
          DalreLor.VertexArray ply1 = new DalreLor.VertexArray();
          DalreLor.Main.cfgGet(new object[] { "*BAR_CUT*", "LINES", e1, _class, key2, "RECT" }, ref ply1);
          ply1.transformBy(mtx1);

          // dist0 is the diagonal of the joint extents of both rectangles, so probe lines of that
          // length reach past both of them.
          System.Collections.ArrayList r0r1 = DalreLor.Main.gVlExtmax(new DalreLor.VertexArray(ply0).append(ply1));
          double dist0 = ((DalreLor.Point3d)r0r1[0]).distanceTo((DalreLor.Point3d)r0r1[1]);

          nows = new DalreLor.Point3dArray();
          for (int i = 0; i < ply0.pts().len(); i++)
          {
            DalreLor.VertexArray rnd = new DalreLor.VertexArray();
            DalreLor.Point3dArray pts = new DalreLor.Point3dArray();
            // A line from angle π to angle 0 through each corner of the inner rectangle, extending
            // dist0 each way.
            pts.append(DalreLor.Main.polar(ply0.pts().getPt(i), Math.PI, dist0));
            pts.append(DalreLor.Main.polar(ply0.pts().getPt(i), 0, dist0));
            rnd.fromPoints(pts, true);
            nows = nows.append(ply1.intersectWith(new DalreLor.VertexArray(rnd)));
          }

          nows1 = new DalreLor.Point3dArray();

          // Drops intersection points that lie within eps of a point already kept for this outer
          // line.
          for (int i = 0; i < nows.len(); ++i)
          {
            if (nows1.indexOf(nows.getPt(i), eps) < 0) nows1.append(nows.getPt(i));
          }
          nows = new DalreLor.Point3dArray(nows1);
          dist.Add(key2, nows1);
        }

        foreach (DalreLor.Point3dArray vl in dist.Values)
        {
          nows.append(vl);
        }

        nows1 = new DalreLor.Point3dArray();
        for (int i = 0; i < nows.len(); ++i)
        {
          if (nows1.indexOf(nows.getPt(i), eps) < 0)
            nows1.append(nows.getPt(i));
        }

        nows = new DalreLor.Point3dArray(nows1);
        nows.sort(Math.PI);
      
        // Any remaining intersection pairs the inner key with this outer key.
        foreach (int key2 in dist.Keys)
        {
          DalreLor.Point3dArray vl = new DalreLor.Point3dArray();
          if (dist.TryGetValue(key2, out vl) && vl.len() > 0)
          {
            pair = CplArray.Append<int>(pair, new int[] { key, key2 });
          }
        }
      }
      return pair;
    }

    /// <summary>
    /// Maps each single-character cut type code to its localized label; defaults uses it for the
    /// form title, and the same codes drive the enabling rules.
    /// </summary>
    public static DalreLor.DataItem barCutTypes()
    {
      DalreLor.DataItem data = new DalreLor.DataItem();

      data.set("Z", DalreLor.Main.msgGet("ATH_DCL_ST3D_060", "Stoss profiliert"));
      data.set("S", DalreLor.Main.msgGet("ATH_DCL_ST3D_061", "Durchlaufend profiliert"));
      data.set("X", DalreLor.Main.msgGet("ATH_DCL_ST3D_527", "Durchlaufend geklinkt"));
      data.set("0", DalreLor.Main.msgGet("ATH_DCL_ST3D_062", "Stoss glatt"));
      data.set("1", DalreLor.Main.msgGet("ATH_DCL_ST3D_063", "Durchlaufend glatt"));
      data.set("G", DalreLor.Main.msgGet("ATH_DCL_ST3D_064", "Gehrung"));
      data.set("/", DalreLor.Main.msgGet("ATH_BAR_077", "Schräg"));
      data.set("<", DalreLor.Main.msgGet("ATH_BAR_078", "Gehrungsstoss"));
      data.set("N", DalreLor.Main.msgGet("ATH_DCL_ST3D_065", "Kein"));

      return data;
    }

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only during an explicit dispose, then lets the base form
      // release its own resources.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCutlineDlg));
      this.imgDp = new SolriNia.Controls.CplDisplayImage();
      this.gb3 = new System.Windows.Forms.GroupBox();
      this.shadowChk = new System.Windows.Forms.CheckBox();
      this.rectChk = new System.Windows.Forms.CheckBox();
      this.unionChk = new System.Windows.Forms.CheckBox();
      this.groupChk = new System.Windows.Forms.CheckBox();
      this.lbl6 = new System.Windows.Forms.Label();
      this.lbl7 = new System.Windows.Forms.Label();
      this.lbl8 = new System.Windows.Forms.Label();
      this.classCb = new System.Windows.Forms.ComboBox();
      this.modeCb = new System.Windows.Forms.ComboBox();
      this.notchCb = new System.Windows.Forms.ComboBox();
      this.gb10 = new System.Windows.Forms.GroupBox();
      this.offLstLb = new SolriNia.Controls.CplListbox();
      this.offTb = new SolriNia.Controls.cplTextBox();
      this.equalMirChk = new System.Windows.Forms.CheckBox();
      this.equalAllChk = new System.Windows.Forms.CheckBox();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.imgDp).BeginInit();
      this.gb3.SuspendLayout();
      this.gb10.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(552, 328);
      this.panel4.TabIndex = 0;
      // 
      // imgDp
      // 
      this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.imgDp.BackColor = System.Drawing.SystemColors.Control;
      this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.imgDp.Location = new System.Drawing.Point(19, 15);
      this.imgDp.Name = "imgDp";
      this.imgDp.Size = new System.Drawing.Size(334, 305);
      this.imgDp.TabIndex = 1;
      this.imgDp.TabStop = false;
      // 
      // gb3
      // 
      this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gb3.Controls.Add(this.shadowChk);
      this.gb3.Controls.Add(this.rectChk);
      this.gb3.Controls.Add(this.unionChk);
      this.gb3.Controls.Add(this.groupChk);
      this.gb3.Controls.Add(this.lbl6);
      this.gb3.Controls.Add(this.lbl7);
      this.gb3.Controls.Add(this.lbl8);
      this.gb3.Controls.Add(this.classCb);
      this.gb3.Controls.Add(this.modeCb);
      this.gb3.Controls.Add(this.notchCb);
      this.gb3.Location = new System.Drawing.Point(359, 15);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(276, 305);
      this.gb3.TabIndex = 1;
      this.gb3.TabStop = false;
      this.gb3.Text = "Optionen";
      // 
      // shadowChk
      // 
      this.shadowChk.AutoSize = true;
      this.shadowChk.Location = new System.Drawing.Point(23, 206);
      this.shadowChk.Name = "shadowChk";
      this.shadowChk.Size = new System.Drawing.Size(100, 17);
      this.shadowChk.TabIndex = 6;
      this.shadowChk.Text = "Winkelschatten";
      this.shadowChk.UseVisualStyleBackColor = true;
      this.shadowChk.CheckedChanged += new System.EventHandler(this.shadowChk_CheckedChanged);
      // 
      // rectChk
      // 
      this.rectChk.AutoSize = true;
      this.rectChk.Location = new System.Drawing.Point(23, 229);
      this.rectChk.Name = "rectChk";
      this.rectChk.Size = new System.Drawing.Size(121, 17);
      this.rectChk.TabIndex = 7;
      this.rectChk.Text = "1.Schnitt orthogonal";
      this.rectChk.UseVisualStyleBackColor = true;
      this.rectChk.CheckedChanged += new System.EventHandler(this.rectChk_CheckedChanged);
      // 
      // unionChk
      // 
      this.unionChk.AutoSize = true;
      this.unionChk.Location = new System.Drawing.Point(23, 252);
      this.unionChk.Name = "unionChk";
      this.unionChk.Size = new System.Drawing.Size(109, 17);
      this.unionChk.TabIndex = 8;
      this.unionChk.Text = "Klasse vereinigen";
      this.unionChk.UseVisualStyleBackColor = true;
      this.unionChk.CheckedChanged += new System.EventHandler(this.unionChk_CheckedChanged);
      // 
      // groupChk
      // 
      this.groupChk.AutoSize = true;
      this.groupChk.Location = new System.Drawing.Point(23, 275);
      this.groupChk.Name = "groupChk";
      this.groupChk.Size = new System.Drawing.Size(130, 17);
      this.groupChk.TabIndex = 9;
      this.groupChk.Text = "Baugruppe vereinigen";
      this.groupChk.UseVisualStyleBackColor = true;
      this.groupChk.CheckedChanged += new System.EventHandler(this.groupChk_CheckedChanged);
      // 
      // lbl6
      // 
      this.lbl6.AutoSize = true;
      this.lbl6.Location = new System.Drawing.Point(20, 23);
      this.lbl6.Name = "lbl6";
      this.lbl6.Size = new System.Drawing.Size(38, 13);
      this.lbl6.TabIndex = 0;
      this.lbl6.Text = "Klasse";
      // 
      // lbl7
      // 
      this.lbl7.AutoSize = true;
      this.lbl7.Location = new System.Drawing.Point(20, 50);
      this.lbl7.Name = "lbl7";
      this.lbl7.Size = new System.Drawing.Size(39, 13);
      this.lbl7.TabIndex = 2;
      this.lbl7.Text = "Modus";
      // 
      // lbl8
      // 
      this.lbl8.AutoSize = true;
      this.lbl8.Location = new System.Drawing.Point(20, 77);
      this.lbl8.Name = "lbl8";
      this.lbl8.Size = new System.Drawing.Size(48, 13);
      this.lbl8.TabIndex = 4;
      this.lbl8.Text = "Klinkung";
      // 
      // classCb
      // 
      this.classCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.classCb.Location = new System.Drawing.Point(126, 20);
      this.classCb.Name = "classCb";
      this.classCb.Size = new System.Drawing.Size(130, 21);
      this.classCb.TabIndex = 1;
      this.classCb.SelectedIndexChanged += new System.EventHandler(this.classCb_SelectedIndexChanged);
      // 
      // modeCb
      // 
      this.modeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.modeCb.Location = new System.Drawing.Point(126, 47);
      this.modeCb.Name = "modeCb";
      this.modeCb.Size = new System.Drawing.Size(130, 21);
      this.modeCb.TabIndex = 3;
      this.modeCb.SelectedIndexChanged += new System.EventHandler(this.modeCb_SelectedIndexChanged);
      // 
      // notchCb
      // 
      this.notchCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.notchCb.Location = new System.Drawing.Point(126, 74);
      this.notchCb.Name = "notchCb";
      this.notchCb.Size = new System.Drawing.Size(130, 21);
      this.notchCb.TabIndex = 5;
      this.notchCb.SelectedIndexChanged += new System.EventHandler(this.notchCb_SelectedIndexChanged);
      // 
      // gb10
      // 
      this.gb10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gb10.Controls.Add(this.offLstLb);
      this.gb10.Controls.Add(this.offTb);
      this.gb10.Controls.Add(this.equalMirChk);
      this.gb10.Controls.Add(this.equalAllChk);
      this.gb10.Location = new System.Drawing.Point(641, 15);
      this.gb10.Name = "gb10";
      this.gb10.Size = new System.Drawing.Size(140, 305);
      this.gb10.TabIndex = 2;
      this.gb10.TabStop = false;
      this.gb10.Text = "Abstaende";
      // 
      // offLstLb
      // 
      this.offLstLb.Location = new System.Drawing.Point(20, 20);
      this.offLstLb.Name = "offLstLb";
      this.offLstLb.Size = new System.Drawing.Size(100, 147);
      this.offLstLb.TabIndex = 0;
      this.offLstLb.SelectedIndexChanged += new System.EventHandler(this.offLstLb_SelectedIndexChanged);
      // 
      // offTb
      // 
      this.offTb.Location = new System.Drawing.Point(20, 180);
      this.offTb.Name = "offTb";
      this.offTb.Size = new System.Drawing.Size(100, 20);
      this.offTb.TabIndex = 1;
      this.offTb.Validating += new System.ComponentModel.CancelEventHandler(this.offTb_Validating);
      // 
      // equalMirChk
      // 
      this.equalMirChk.AutoSize = true;
      this.equalMirChk.Location = new System.Drawing.Point(20, 206);
      this.equalMirChk.Name = "equalMirChk";
      this.equalMirChk.Size = new System.Drawing.Size(107, 17);
      this.equalMirChk.TabIndex = 2;
      this.equalMirChk.Text = "Gespiegelt gleich";
      this.equalMirChk.UseVisualStyleBackColor = true;
      this.equalMirChk.CheckedChanged += new System.EventHandler(this.equalMirChk_CheckedChanged);
      // 
      // equalAllChk
      // 
      this.equalAllChk.AutoSize = true;
      this.equalAllChk.Location = new System.Drawing.Point(20, 229);
      this.equalAllChk.Name = "equalAllChk";
      this.equalAllChk.Size = new System.Drawing.Size(74, 17);
      this.equalAllChk.TabIndex = 3;
      this.equalAllChk.Text = "Alle gleich";
      this.equalAllChk.UseVisualStyleBackColor = true;
      this.equalAllChk.CheckedChanged += new System.EventHandler(this.equalAllChk_CheckedChanged);
      // 
      // BarCutlineDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(789, 360);
      this.Controls.Add(this.gb3);
      this.Controls.Add(this.gb10);
      this.Controls.Add(this.imgDp);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(805, 398);
      this.Name = "AthBarCutlineDlg";
      this.Text = "Zuschnitt";
      this.Controls.SetChildIndex(this.imgDp, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.gb10, 0);
      this.Controls.SetChildIndex(this.gb3, 0);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
      this.gb3.ResumeLayout(false);
      this.gb3.PerformLayout();
      this.gb10.ResumeLayout(false);
      this.gb10.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
