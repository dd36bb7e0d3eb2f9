/*
 * Edits a plate layout through two attribute stores: display options (view 1 or 3, and a direction
 * arrow) in _fplateData, and up to two surface entries in _fsheetData. Each preview image and text
 * label is regenerated from the FSHEET data. On load, the form embeds a parameter palette, with
 * its own surface group box, into the right-hand flow panel. Each change handler writes into a
 * store and then calls defaults0 or surfaceDefaults, which read the stores back into the controls.
 * While they run, m_defaults_is_running is true, so the Checked changes they make do not re-enter
 * the handlers. Surface picking uses a config handshake around SurfaceEditDlg.menu.
 */
#pragma warning disable IDE1006

using DalreLor;
using System;
using System.Drawing;
using System.Windows.Forms;
using static DalreLor.Main;

namespace SolriNia.Dialoge {
  /// <summary>
  /// Verlegeplan Formblech
  /// </summary>
  public class FplateEditDlg : Basics.CplForm {

#region declarations

    private System.ComponentModel.IContainer components;
    private Controls.CplDisplayImage imgDp;
    private System.Windows.Forms.Label labelLbl;
    private System.Windows.Forms.GroupBox gb4;
    private System.Windows.Forms.RadioButton view1Radio;
    private System.Windows.Forms.RadioButton view3Radio;
    private System.Windows.Forms.CheckBox isArrowChk;
    private System.Windows.Forms.GroupBox gb6;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.PictureBox surf2ColorPb;
    private System.Windows.Forms.PictureBox surf1ColorPb;
    private System.Windows.Forms.CheckBox isSurf1Chk;
    private System.Windows.Forms.Button surf1SelectBtn;
    private System.Windows.Forms.Label surf1LabelLbl;
    private System.Windows.Forms.CheckBox isSurf2Chk;
    private System.Windows.Forms.Button surf2SelectBtn;
    private System.Windows.Forms.Label surf2LabelLbl;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    #endregion declarations
    #region member variables

    /// <summary>
    /// Holds the FSHEET data: a SURFACE item with slots "1" and "2", and the source that
    /// gen_from_cfg builds the label and preview from.
    /// </summary>
    DalreLor.AttributeMgr _fsheetData = new DalreLor.AttributeMgr("FSHEET");
    /// <summary>
    /// Holds the VIEW and IS_ARROW values that defaults0 reads and the view and arrow handlers
    /// write.
    /// </summary>
    DalreLor.AttributeMgr _fplateData = new DalreLor.AttributeMgr("FPLATE");
    /// <summary>
    /// Parameter for dialog data
    /// </summary>
    Paletten.FPlateParmPal _parmPal = new Paletten.FPlateParmPal();
    #endregion member variables

    #region constructors /destructors

    public FplateEditDlg() {
      InitializeComponent();
      // Set only once InitializeComponent has built every designer control.
      m_isInitialized = true;
    }

    /// <summary>
    /// Zeichnen der Form
    /// </summary>
    private void FplateEditDlg_Load(object sender, System.EventArgs e) {
      // Wired here rather than in the constructor, after the palette exists, so that a selection
      // change in the palette combo reruns defaults0 through Palette_Validating.
      _parmPal.sCb.SelectedIndexChanged += new System.EventHandler(Palette_Validating);

      // The palette's own gb3 and preview are hidden because this form shows its own preview in
      // imgDp.
      _parmPal.gb3.Visible = false;
      _parmPal.imgDp.Visible = false;

      // The palette height drops by the two hidden controls and grows by gb6, which is moved into
      // it below. For example, 600 − 150 − 200 + 113 gives 363.
      _parmPal.Size = new Size(_parmPal.Width, _parmPal.Size.Height - _parmPal.gb3.Height - _parmPal.imgDp.Height + gb6.Height);
      // gb6 takes the width of the palette's first group box so the two line up inside the
      // palette's flow panel.
      gb6.Width = _parmPal.gb1.Width;
      // Row A starts at the palette's topLbl X. Checkbox, colour box and button each sit 25 px
      // right of the one before, and the text label 55 px right of the button. With topLbl.X = 10
      // that gives 10, 35, 60, 85 and 140.
      label1.Location = new Point(_parmPal.topLbl.Location.X, label1.Location.Y);
      isSurf1Chk.Location = new Point(label1.Location.X + 25, isSurf1Chk.Location.Y);
      surf1ColorPb.Location = new Point(isSurf1Chk.Location.X + 25, surf1ColorPb.Location.Y);
      surf1SelectBtn.Location = new Point(surf1ColorPb.Location.X + 25, surf1SelectBtn.Location.Y);
      surf1LabelLbl.Location = new Point(surf1SelectBtn.Location.X + 55, label1.Location.Y);

      // Row B uses the same offsets as row A, so both rows stay in columns whatever X topLbl has.
      label2.Location = new Point(_parmPal.topLbl.Location.X, label2.Location.Y);
      isSurf2Chk.Location = new Point(label2.Location.X + 25, isSurf2Chk.Location.Y);
      surf2ColorPb.Location = new Point(isSurf2Chk.Location.X + 25, surf2ColorPb.Location.Y);
      surf2SelectBtn.Location = new Point(surf2ColorPb.Location.X + 25, surf2SelectBtn.Location.Y);
      surf2LabelLbl.Location = new Point(surf2SelectBtn.Location.X + 55, label2.Location.Y);
      // gb6 is moved out of this form into the palette's flow panel, and the palette into this
      // form's flow panel. The surface rows then appear under the palette's own groups.
      _parmPal.flowLayoutPanel1.Controls.Add(gb6);
      flowLayoutPanel1.Controls.Add(_parmPal);

      // Resource and help maps are filled only after the controls are placed and the palette is
      // shown.
      _parmPal.Show();
      setRscMAP();
      setHelpMAP();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion constructors /destructors

    #region defaults
    /// <summary>
    /// Sets the title from its resource key, the help topic and m_bez. It then fills the controls:
    /// defaults0 for view, arrow, label and preview, and surfaceDefaults for the two surface rows.
    /// </summary>
    public override void DlgInit() {
      setFormText("ATH_FPLATE_001", "Verlegeplan Formblech");
      m_helpTopic = "~_FPLATE";
      m_bez = "FPLATE";
      defaults0();
      surfaceDefaults ();
    }
    #region set methods
    /// <summary>
    /// Ressource-Tedxte setzen
    /// Muss nach InitializeComponent() aufgerufen werden
    /// </summary>
    void setRscMAP() {
      // Each entry ties a control name to a resource key with a German fallback text. Rows A and B
      // are not in the map, so they keep their designer texts.
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(gb4.Name, "ATH_CS_FPLATE_001", "Darstellung"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(view1Radio.Name, "ATH_FPLATE_003", "Schema"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(view3Radio.Name, "ATH_FPLATE_002", "Volumenköper"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(isArrowChk.Name, "ATH_FPLATE_012", "Richtungspfeil"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(gb6.Name, "ATH_FSHEET_001", "Oberfläche"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
      // Applies the collected resource texts to this form's controls in one pass.
      upd("RSC", this.Controls);
    }

    /// <summary>
    /// Hilfe-Texte setzen
    /// Muss nach InitializeComponent() aufgerufen werden
    /// </summary>
    void setHelpMAP() {
      // Only the OK, Cancel and Help buttons get help texts. The entries are collected here and
      // not applied in this method.
      HLP_MAP.Add(new Basics.CplForm.CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new Basics.CplForm.CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    #endregion set methods
    #region control changed event methods

    private void view1Radio_CheckedChanged(object sender, EventArgs e) {
      // defaults0 sets view1Radio.Checked itself, which raises this event. The guard keeps that
      // refresh from writing VIEW again and calling defaults0 recursively.
      if (m_defaults_is_running == true) return;
      // VIEW is written as 1 on any change of this radio. defaults0 then reads the store back and
      // sets both radios from it.
      _fplateData.att_set("VIEW", 1);
      defaults0();
    }

    private void view3Radio_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running == true) return;
      _fplateData.att_set("VIEW", 3);
      defaults0();
    }

    private void isArrowChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running == true) return;
      // The stored value only shows while VIEW is 1. For other views defaults0 disables and clears
      // the box without calling this handler.
      _fplateData.att_set("IS_ARROW", isArrowChk.Checked);
      defaults0();
    }


    void defaults0() {
      // Raised first so every programmatic Checked change below is ignored by the handlers.
      m_defaults_is_running = true;

      // 1 is the starting value handed to att_get by ref, and the same holds for false in the
      // arrow flag below.
      int viewResult = 1;
      _fplateData.att_get("VIEW", ref viewResult);

      bool isArrowResult = false;
      _fplateData.att_get("IS_ARROW", ref isArrowResult);

      // gen_from_cfg(false) produces the sheet item used for text generation. A null result is
      // replaced by an empty item so the set call below always has a target.
      DataItem sheetData = _fsheetData.gen_from_cfg(false);
      if (sheetData == null) sheetData = new DataItem();
      // TXTGEN is set only on this local item before it goes to objTxtGen.
      sheetData.set("TXTGEN", 4194836);

      string _fsheetDataLbl = "";
      string[] txtstack = new string[0];
      // The generated text is normalized only when objTxtGen reports success. An empty stack
      // leaves the label as an empty string.
      if (objTxtGen(ref txtstack, sheetData) == true) {
        txtstack = ldrTxtNrm(txtstack);
      }
      if (txtstack.Length > 0) {
        // lst_key combines the stack entries with a space separator, and the result is trimmed
        // before it goes into labelLbl.
        _fsheetDataLbl = cpl.lst_key(txtstack, " ").Trim();
      }
      labelLbl.Text = _fsheetDataLbl;

      // If VIEW holds a value other than 1 or 3, both radios end up unchecked.
      view1Radio.Checked = viewResult == 1;
      view3Radio.Checked = viewResult == 3;
      // Only view 1 offers the arrow. Under view 3, clearing the box here runs with the guard
      // raised, so the stored IS_ARROW stays as it was and returns when the user switches back to
      // view 1.
      if (viewResult == 1) {
        isArrowChk.Enabled = true;
        isArrowChk.Checked = isArrowResult;
      }
      else {
        isArrowChk.Enabled = false;
        isArrowChk.Checked = false;
      }

      // The preview is redrawn from the current data and then zoomed to fit imgDp.
      SolriNia.Dialoge.FSheetDlg.image(imgDp);
      imgDp.zoomExtents();

      // Cleared last so that user changes are handled again.
      m_defaults_is_running = false;
    }

    private void Palette_Validating(object sender, EventArgs e) {
      // Skips refreshes while the palette fills its own controls and reacts only to user
      // selections in the combo.
      if (_parmPal.m_defaults_palette_is_running == true) return;
      defaults0();

    }

    private void isSurf1Chk_CheckedChanged(object sender, EventArgs e) {
      // surfaceDefaults sets this checkbox itself. Without the guard, checking it there would
      // start the surface selection dialog.
      if (m_defaults_is_running == true) return;
      // A missing SURFACE item is replaced by an empty one so slot "1" can be set on it.
      DataItem sheetDataSurface = _fsheetData.att_get("SURFACE");
      if (sheetDataSurface == null) sheetDataSurface = new DataItem();
      
      // Unchecking drops slot "1" by setting it to null and writes SURFACE back. The preview and
      // both surface rows are then rebuilt.
      if (isSurf1Chk.Checked == false) {
        sheetDataSurface.set("1", null);
        _fsheetData.att_set("SURFACE", sheetDataSurface);
        SolriNia.Dialoge.FSheetDlg.image(imgDp);
        imgDp.zoomExtents();
        surfaceDefaults();
      }
      else {
        cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
        Ename ename = new Ename();
        DtaFilePointer fptr = null;
        // The file pointer is opened read/write only when editObj finds a SURFACE object. It is
        // the source the BT path is resolved against.
        if (editObj(ref ename, "SURFACE") == true) {
          fptr = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, ename, null);
        }

        bool result = SolriNia.Dialoge.SurfaceEditDlg.menu();
        string btPath = "";
        cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);

        // Slot "1" changes only when the menu returns true and a non-empty BT path came back.
        // Otherwise the stores stay as they were.
        if (result == true && btPath.Length > 0) {
          DataItem sheetDataBt = fptr.get(btPath);
          sheetDataSurface.set("1", sheetDataBt);
          _fsheetData.att_set("SURFACE", sheetDataSurface);
          SolriNia.Dialoge.FSheetDlg.image(imgDp);
          imgDp.zoomExtents();
          surfaceDefaults();
        }

        // The pointer is closed whether or not a surface was taken.
        if (fptr != null) DtaFilePointer.close(ref fptr);

      }
    }
    private void isSurf2Chk_CheckedChanged(object sender, EventArgs e) {
      // Same flow as isSurf1Chk_CheckedChanged, but it clears or fills slot "2".
      if (m_defaults_is_running == true) return;
      DataItem sheetDataSurface = _fsheetData.att_get("SURFACE");
      if (sheetDataSurface == null) sheetDataSurface = new DataItem();

      if (isSurf2Chk.Checked == false) {
        sheetDataSurface.set("2", null);
        _fsheetData.att_set("SURFACE", sheetDataSurface);
        SolriNia.Dialoge.FSheetDlg.image(imgDp);
        imgDp.zoomExtents();
        surfaceDefaults();
      }
      else {
        cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
        Ename ename = new Ename();
        DtaFilePointer fptr = null;
        if (editObj(ref ename, "SURFACE") == true) {
          fptr = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, ename, null);
        }

        bool result = SolriNia.Dialoge.SurfaceEditDlg.menu();
        string btPath = "";
        cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);

        if (result == true && btPath.Length > 0) {
          // The item behind the returned BT path goes into slot "2", and SURFACE is written back
          // so the preview and rows reflect it.
          DataItem sheetDataBt = fptr.get(btPath);
          sheetDataSurface.set("2", sheetDataBt);
          _fsheetData.att_set("SURFACE", sheetDataSurface);
          SolriNia.Dialoge.FSheetDlg.image(imgDp);
          imgDp.zoomExtents();
          surfaceDefaults();
        }

        if (fptr != null) DtaFilePointer.close(ref fptr);
      }
    }

    private void surf1SelectBtn_Click(object sender, EventArgs e) {
      // Same selection flow as checking isSurf1Chk, but it starts from the surface already in slot
      // "1".
      if (m_defaults_is_running == true) return;
      DataItem sheetDataSurface = _fsheetData.att_get("SURFACE");
      if (sheetDataSurface == null) sheetDataSurface = new DataItem();

      cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
      Ename ename = new Ename();
      DtaFilePointer fptr = null;
      if (editObj(ref ename, "SURFACE") == true) {
        fptr = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, ename, null);
      }

      string nameSurf1 = "";
      // The path { "1", "NAME" } reads NAME inside slot "1". An empty or missing name skips
      // btSearch, and the menu opens without a search term.
      sheetDataSurface.get(new object[] { "1", "NAME" }, ref nameSurf1);
      if (nameSurf1.Length > 0) SolriNia.Dialoge.SurfaceEditDlg.btSearch(nameSurf1);

      bool result = SolriNia.Dialoge.SurfaceEditDlg.menu();
      string btPath = "";
      cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);

      // Nothing is stored unless the menu returns true and BT holds a path.
      if (result == true && btPath.Length > 0) {
        DataItem sheetDataBt = fptr.get(btPath);
        sheetDataSurface.set("1", sheetDataBt);
        _fsheetData.att_set("SURFACE", sheetDataSurface);
        SolriNia.Dialoge.FSheetDlg.image(imgDp);
        imgDp.zoomExtents();
        surfaceDefaults();
      }

      if (fptr != null) DtaFilePointer.close(ref fptr);
    }

    private void surf2SelectBtn_Click(object sender, EventArgs e) {
      // Slot "2" counterpart of surf1SelectBtn_Click: it searches with the current slot-2 name and
      // stores the pick in slot "2".
      if (m_defaults_is_running == true) return;
      DataItem sheetDataSurface = _fsheetData.att_get("SURFACE");
      if (sheetDataSurface == null) sheetDataSurface = new DataItem();

      cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
      Ename ename = new Ename();
      DtaFilePointer fptr = null;
      if (editObj(ref ename, "SURFACE") == true) {
        fptr = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, ename, null);
      }

      string nameSurf2 = "";
      sheetDataSurface.get(new object[] { "2", "NAME" }, ref nameSurf2);
      if (nameSurf2.Length > 0) SolriNia.Dialoge.SurfaceEditDlg.btSearch(nameSurf2);

      bool result = SolriNia.Dialoge.SurfaceEditDlg.menu();
      string btPath = "";
      cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);

      if (result == true && btPath.Length > 0) {
        DataItem sheetDataBt = fptr.get(btPath);
        sheetDataSurface.set("2", sheetDataBt);
        _fsheetData.att_set("SURFACE", sheetDataSurface);
        SolriNia.Dialoge.FSheetDlg.image(imgDp);
        imgDp.zoomExtents();
        surfaceDefaults();
      }

      if (fptr != null) DtaFilePointer.close(ref fptr);
    }

    #endregion control changed event methods
    #region control defaults methods
    /// <summary>
    /// Defaultwerte für Oberfläche beschränken
    /// </summary>
    void surfaceDefaults() {
      // Raised because the isSurf1Chk and isSurf2Chk Checked changes below would otherwise start
      // the surface selection flow in their handlers.
      m_defaults_is_running = true;

      Ename ename = new Ename();
      DtaFilePointer fptr = null;
      if (editObj(ref ename, "SURFACE") == true) {
        fptr = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, ename, null);
      }

      // The sheet item comes from gen_from_cfg(true) here, whereas defaults0 passes false. Its
      // STACK entry selects the sheet whose coat is checked.
      DataItem sheetData = _fsheetData.gen_from_cfg(true);
      if (sheetData == null) sheetData = new DataItem();
      DataItem sheetDataSurface = _fsheetData.att_get("SURFACE");
      if (sheetDataSurface == null) sheetDataSurface = new DataItem();

      string[] stack = new string[0];
      sheetData.get("STACK", ref stack);

      DataItem sheetDataSheet = fsheetGet(stack);
      int r_coat = 0;
      // COAT is read through the path { "", "COAT" } of the item fsheetGet returns. Only the value
      // 1 makes isNcCoat true, so 0 or any other number leaves row B selectable.
      sheetDataSheet.get(new object[] { "", "COAT" }, ref r_coat);
      bool isNcCoat = r_coat == 1 ? true : false;

      object[] surfaceKeyList = new object[0];
      // Row A counts as filled when getKeyList finds keys under slot "1". Its text is NAME, a
      // space, and LABEL mapped through bezGet. For example, NAME "N1" with a mapped label "L1"
      // shows "N1 L1".
      if (sheetDataSurface != null && sheetDataSurface.getKeyList(ref surfaceKeyList, "1")) {
        DataItem sheetDataBt1 = sheetDataSurface.get("1");

        string nameSurf1 = "";
        sheetDataBt1.get("NAME", ref nameSurf1);
        string labelSurf1 = "";
        sheetDataBt1.get("LABEL", ref labelSurf1);
        labelSurf1 = bezGet(labelSurf1);
        surf1ColorPb.Enabled = true;
        surf1ColorPb.Visible = true;
        DalreLor.Color colorSurf1 = new DalreLor.Color();
        // The colour box is shown only when colorFromData can build a colour from the slot.
        // Otherwise it is hidden rather than left at its designer colour.
        if (colorFromData(ref colorSurf1, sheetDataBt1) == true) {
          surf1ColorPb.BackColor = colorSurf1.asColor();
        }
        else surf1ColorPb.Visible = false;

        isSurf1Chk.Checked = true;
        surf1LabelLbl.Text = "" + nameSurf1 + " " + labelSurf1;
      }
      else {
        isSurf1Chk.Checked = false;
        surf1LabelLbl.Text = "";
        surf1ColorPb.Visible = false;
      }
   

      // Row B is shown only when slot "2" has keys and the coat is not 1. Under coat 1 any slot-2
      // data stays in _fsheetData, and only its display is suppressed.
      if (sheetDataSurface != null && sheetDataSurface.getKeyList(ref surfaceKeyList, "2") && isNcCoat == false) {
        DataItem sheetDataBt2 = sheetDataSurface.get("2");

        string nameSurf2 = "";
        sheetDataBt2.get("NAME", ref nameSurf2);
        string labelSurf2 = "";
        sheetDataBt2.get("LABEL", ref labelSurf2);
        labelSurf2 = bezGet(labelSurf2);
        surf2ColorPb.Enabled = true;
        surf2ColorPb.Visible = true;
        DalreLor.Color colorSurf2 = new DalreLor.Color();
        if (colorFromData(ref colorSurf2, sheetDataBt2) == true) {
          surf2ColorPb.BackColor = colorSurf2.asColor();
        }
        else surf2ColorPb.Visible = false;

        // This branch does not touch isSurf2Chk.Enabled, which keeps whatever state an earlier
        // call left. Only the else branch below sets it.
        isSurf2Chk.Checked = true;
        surf2LabelLbl.Text = "" + nameSurf2 + " " + labelSurf2;
      }
      else {
        isSurf2Chk.Checked = false;
        surf2LabelLbl.Text = "";
        surf2ColorPb.Visible = false;
        // Under coat 1, row B mirrors side A's colour from slot "1", and its checkbox is disabled
        // so side B cannot be switched on separately. The select button stays enabled.
        if (isNcCoat == true) {
          DataItem sheetDataBt = sheetDataSurface.get("1");
          surf2ColorPb.Enabled = true;
          surf2ColorPb.Visible = true;
          DalreLor.Color colorSurf2 = new DalreLor.Color();
          if (colorFromData(ref colorSurf2, sheetDataBt) == true) {
            surf2ColorPb.BackColor = colorSurf2.asColor();
          }
          isSurf2Chk.Enabled = false;
          surf2SelectBtn.Enabled = true;
        }
        else {
          isSurf2Chk.Enabled = true;
          surf2SelectBtn.Enabled = true;
        }
      }

      // The pointer opened at the start is closed before the guard is lowered.
      if (fptr != null) DtaFilePointer.close(ref fptr);

      m_defaults_is_running = false;
    }


    #endregion control defaults methods
    #endregion defaults

    #region designer code 

    /// <summary>
    /// Designer layout: the preview on the left, a flow panel on the right that receives the
    /// palette at load, and the view group below the preview.
    /// </summary>
    private void InitializeComponent () {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FplateEditDlg));
      this.imgDp = new SolriNia.Controls.CplDisplayImage();
      this.labelLbl = new System.Windows.Forms.Label();
      this.gb4 = new System.Windows.Forms.GroupBox();
      this.view1Radio = new System.Windows.Forms.RadioButton();
      this.view3Radio = new System.Windows.Forms.RadioButton();
      this.isArrowChk = new System.Windows.Forms.CheckBox();
      this.gb6 = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.surf2ColorPb = new System.Windows.Forms.PictureBox();
      this.surf1ColorPb = new System.Windows.Forms.PictureBox();
      this.isSurf1Chk = new System.Windows.Forms.CheckBox();
      this.surf1SelectBtn = new System.Windows.Forms.Button();
      this.surf1LabelLbl = new System.Windows.Forms.Label();
      this.isSurf2Chk = new System.Windows.Forms.CheckBox();
      this.surf2SelectBtn = new System.Windows.Forms.Button();
      this.surf2LabelLbl = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      // panel4 is not declared in this class, so it comes from the base form. Its layout is
      // suspended along with the controls built here.
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
      this.gb4.SuspendLayout();
      this.gb6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.surf2ColorPb)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.surf1ColorPb)).BeginInit();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(553, 555);
      // The inherited panel4 gets its position, margin and tab index here.
      this.panel4.Margin = new System.Windows.Forms.Padding(5);
      this.panel4.TabIndex = 0;
      // 
      // imgDp
      // 
      this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      // imgDp is anchored to all four sides, so the preview grows and shrinks with the form.
      this.imgDp.BackColor = System.Drawing.SystemColors.Control;
      this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.imgDp.Location = new System.Drawing.Point(16, 31);
      this.imgDp.Margin = new System.Windows.Forms.Padding(4);
      this.imgDp.Name = "imgDp";
      this.imgDp.Size = new System.Drawing.Size(445, 412);
      this.imgDp.TabIndex = 1;
      this.imgDp.TabStop = false;
      // 
      // labelLbl
      // 
      this.labelLbl.AutoSize = true;
      this.labelLbl.Location = new System.Drawing.Point(16, 11);
      this.labelLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelLbl.Name = "labelLbl";
      this.labelLbl.Size = new System.Drawing.Size(38, 17);
      this.labelLbl.TabIndex = 38;
      this.labelLbl.Text = "label";
      // 
      // gb4
      // 
      this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      // gb4 is anchored to bottom, left and right, so the view options stay under the preview when
      // the form is resized.
      this.gb4.Controls.Add(this.view1Radio);
      this.gb4.Controls.Add(this.view3Radio);
      this.gb4.Controls.Add(this.isArrowChk);
      this.gb4.Location = new System.Drawing.Point(16, 450);
      this.gb4.Margin = new System.Windows.Forms.Padding(4);
      this.gb4.Name = "gb4";
      this.gb4.Padding = new System.Windows.Forms.Padding(4);
      this.gb4.Size = new System.Drawing.Size(445, 98);
      this.gb4.TabIndex = 40;
      this.gb4.TabStop = false;
      this.gb4.Text = "Darstellung";
      // 
      // view1Radio
      // 
      this.view1Radio.Location = new System.Drawing.Point(27, 25);
      this.view1Radio.Margin = new System.Windows.Forms.Padding(4);
      this.view1Radio.Name = "view1Radio";
      this.view1Radio.Size = new System.Drawing.Size(133, 21);
      this.view1Radio.TabIndex = 0;
      this.view1Radio.Text = "Schema";
      // Both radios share gb4, so checking one unchecks the other, and both raise CheckedChanged.
      this.view1Radio.CheckedChanged += new System.EventHandler(this.view1Radio_CheckedChanged);
      // 
      // view3Radio
      // 
      this.view3Radio.Location = new System.Drawing.Point(168, 25);
      this.view3Radio.Margin = new System.Windows.Forms.Padding(4);
      this.view3Radio.Name = "view3Radio";
      this.view3Radio.Size = new System.Drawing.Size(151, 21);
      this.view3Radio.TabIndex = 1;
      this.view3Radio.Text = "Volumenkörper";
      this.view3Radio.CheckedChanged += new System.EventHandler(this.view3Radio_CheckedChanged);
      // 
      // isArrowChk
      // 
      this.isArrowChk.AutoSize = true;
      this.isArrowChk.Location = new System.Drawing.Point(27, 59);
      this.isArrowChk.Margin = new System.Windows.Forms.Padding(4);
      this.isArrowChk.Name = "isArrowChk";
      this.isArrowChk.Size = new System.Drawing.Size(119, 21);
      this.isArrowChk.TabIndex = 2;
      this.isArrowChk.Text = "Richtungspfeil";
      this.isArrowChk.UseVisualStyleBackColor = true;
      // Its handler writes IS_ARROW, but defaults0 may disable and clear the box again.
      this.isArrowChk.CheckedChanged += new System.EventHandler(this.isArrowChk_CheckedChanged);
      // 
      // gb6
      // 
      this.gb6.Controls.Add(this.label1);
      this.gb6.Controls.Add(this.label2);
      this.gb6.Controls.Add(this.surf2ColorPb);
      this.gb6.Controls.Add(this.surf1ColorPb);
      this.gb6.Controls.Add(this.isSurf1Chk);
      this.gb6.Controls.Add(this.surf1SelectBtn);
      this.gb6.Controls.Add(this.surf1LabelLbl);
      this.gb6.Controls.Add(this.isSurf2Chk);
      this.gb6.Controls.Add(this.surf2SelectBtn);
      this.gb6.Controls.Add(this.surf2LabelLbl);
      this.gb6.Location = new System.Drawing.Point(4, 4);
      this.gb6.Margin = new System.Windows.Forms.Padding(4);
      this.gb6.Name = "gb6";
      this.gb6.Padding = new System.Windows.Forms.Padding(4);
      this.gb6.Size = new System.Drawing.Size(427, 113);
      this.gb6.TabIndex = 47;
      this.gb6.TabStop = false;
      this.gb6.Text = "Oberfläche";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(25, 32);
      this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(17, 17);
      this.label1.TabIndex = 51;
      this.label1.Text = "A";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(25, 66);
      this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(17, 17);
      this.label2.TabIndex = 52;
      this.label2.Text = "B";
      // 
      // surf2ColorPb
      // 
      this.surf2ColorPb.BackColor = System.Drawing.Color.OrangeRed;
      this.surf2ColorPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.surf2ColorPb.Location = new System.Drawing.Point(103, 66);
      this.surf2ColorPb.Margin = new System.Windows.Forms.Padding(4);
      this.surf2ColorPb.Name = "surf2ColorPb";
      this.surf2ColorPb.Size = new System.Drawing.Size(18, 17);
      this.surf2ColorPb.TabIndex = 50;
      this.surf2ColorPb.TabStop = false;
      // 
      // surf1ColorPb
      // 
      this.surf1ColorPb.BackColor = System.Drawing.Color.OrangeRed;
      this.surf1ColorPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.surf1ColorPb.Location = new System.Drawing.Point(103, 32);
      this.surf1ColorPb.Margin = new System.Windows.Forms.Padding(4);
      this.surf1ColorPb.Name = "surf1ColorPb";
      this.surf1ColorPb.Size = new System.Drawing.Size(18, 17);
      this.surf1ColorPb.TabIndex = 49;
      this.surf1ColorPb.TabStop = false;
      // 
      // isSurf1Chk
      // 
      this.isSurf1Chk.AutoSize = true;
      this.isSurf1Chk.Location = new System.Drawing.Point(65, 32);
      this.isSurf1Chk.Margin = new System.Windows.Forms.Padding(4);
      this.isSurf1Chk.Name = "isSurf1Chk";
      this.isSurf1Chk.Size = new System.Drawing.Size(18, 17);
      this.isSurf1Chk.TabIndex = 0;
      this.isSurf1Chk.UseVisualStyleBackColor = true;
      this.isSurf1Chk.CheckedChanged += new System.EventHandler(this.isSurf1Chk_CheckedChanged);
      // 
      // surf1SelectBtn
      // 
      this.surf1SelectBtn.Location = new System.Drawing.Point(147, 26);
      this.surf1SelectBtn.Margin = new System.Windows.Forms.Padding(4);
      this.surf1SelectBtn.Name = "surf1SelectBtn";
      this.surf1SelectBtn.Size = new System.Drawing.Size(50, 28);
      this.surf1SelectBtn.TabIndex = 2;
      this.surf1SelectBtn.Text = " ... ";
      this.surf1SelectBtn.Click += new System.EventHandler(this.surf1SelectBtn_Click);
      // 
      // surf1LabelLbl
      // 
      this.surf1LabelLbl.AutoSize = true;
      this.surf1LabelLbl.Location = new System.Drawing.Point(276, 33);
      this.surf1LabelLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.surf1LabelLbl.Name = "surf1LabelLbl";
      this.surf1LabelLbl.Size = new System.Drawing.Size(55, 17);
      this.surf1LabelLbl.TabIndex = 3;
      this.surf1LabelLbl.Text = "surface";
      // 
      // isSurf2Chk
      // 
      this.isSurf2Chk.AutoSize = true;
      this.isSurf2Chk.Location = new System.Drawing.Point(65, 68);
      this.isSurf2Chk.Margin = new System.Windows.Forms.Padding(4);
      this.isSurf2Chk.Name = "isSurf2Chk";
      this.isSurf2Chk.Size = new System.Drawing.Size(18, 17);
      this.isSurf2Chk.TabIndex = 4;
      this.isSurf2Chk.UseVisualStyleBackColor = true;
      this.isSurf2Chk.CheckedChanged += new System.EventHandler(this.isSurf2Chk_CheckedChanged);
      // 
      // surf2SelectBtn
      // 
      this.surf2SelectBtn.Location = new System.Drawing.Point(147, 62);
      this.surf2SelectBtn.Margin = new System.Windows.Forms.Padding(4);
      this.surf2SelectBtn.Name = "surf2SelectBtn";
      this.surf2SelectBtn.Size = new System.Drawing.Size(50, 28);
      this.surf2SelectBtn.TabIndex = 6;
      this.surf2SelectBtn.Text = " ... ";
      this.surf2SelectBtn.Click += new System.EventHandler(this.surf2SelectBtn_Click);
      // 
      // surf2LabelLbl
      // 
      this.surf2LabelLbl.AutoSize = true;
      this.surf2LabelLbl.Location = new System.Drawing.Point(276, 68);
      this.surf2LabelLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.surf2LabelLbl.Name = "surf2LabelLbl";
      this.surf2LabelLbl.Size = new System.Drawing.Size(55, 17);
      this.surf2LabelLbl.TabIndex = 7;
      this.surf2LabelLbl.Text = "surface";
      // 
      // panel1
      // 
      this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
      // panel1 is auto-sized from a zero size and is given no child controls here.
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.Location = new System.Drawing.Point(469, 17);
      this.panel1.Margin = new System.Windows.Forms.Padding(4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(0, 0);
      this.panel1.TabIndex = 49;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      // Top-down flow, so the palette added at load stacks vertically.
      this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(469, 15);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(391, 428);
      this.flowLayoutPanel1.TabIndex = 50;
      // 
      // FplateEditDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(869, 594);
      this.Controls.Add(this.flowLayoutPanel1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.labelLbl);
      this.Controls.Add(this.gb4);
      this.Controls.Add(this.imgDp);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(5);
      // The minimum size is slightly larger than ClientSize, leaving room for the window frame
      // around the 869 × 594 client area.
      this.MinimumSize = new System.Drawing.Size(885, 632);
      this.Name = "FplateEditDlg";
      this.Text = "Verlegeplan Formblech";
      this.Load += new System.EventHandler(this.FplateEditDlg_Load);
      // Each SetChildIndex(..., 0) brings a control to the front, so the last call wins. The final
      // front-to-back order is flowLayoutPanel1, panel1, labelLbl, gb4, panel4, imgDp.
      this.Controls.SetChildIndex(this.imgDp, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.gb4, 0);
      this.Controls.SetChildIndex(this.labelLbl, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
      // Layout resumes only after every child is configured, and PerformLayout on the group boxes
      // applies their AutoSize children.
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
      this.gb4.ResumeLayout(false);
      this.gb4.PerformLayout();
      this.gb6.ResumeLayout(false);
      this.gb6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.surf2ColorPb)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.surf1ColorPb)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion designer code 

  }
} // namespace
