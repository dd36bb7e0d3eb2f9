/*
 * Shows and edits the properties of a solid (country-specific label, material, weight, area),
 * keeping them in one static attribute manager shared by every instance of the dialog. DlgInit
 * registers the resource, tooltip and help texts and then calls defaults(), which fills the
 * controls from the attribute data and the configuration. The event handlers write changes back
 * through att_set or the configuration, and most of them return early while defaults() is running.
 * The current country is always read from the "*BUILD*" configuration entry, falling back to
 * "_COUNTRY".
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  public partial class BuildSolidEditDlg : CplForm
  {
    /// <summary>
    /// Static, so one attribute set is shared by every instance of this dialog, and values stored
    /// with att_set are still there when the dialog is opened again.
    /// </summary>
    private static DalreLor.AttributeMgr _solidData = new DalreLor.AttributeMgr("SOLID");

    public BuildSolidEditDlg()
    {
      InitializeComponent();
      m_isInitialized = true;
    }

    public override void DlgInit()
    {
      setFormText("ATH_BUILD_091", "Volumenkoerper");
      m_helpTopic = "~_BUILD_SOLID_EDIT";
      m_bez       = "BUILD_SOLID";

      // The text maps are filled before defaults() so that the controls are labelled before values
      // are loaded into them.
      setRscMAP();
      setTooltipMAP();
      setHelpMAP();
      defaults();
    }

    private void setRscMAP()
    {
      RSC_MAP.Add(new CtrlResourceItem(gb1.Name,          "ATH_BUILD_006", "Eigenschaften"));
      RSC_MAP.Add(new CtrlResourceItem(lbl4.Name,         "ATH_DCL_0000_109", "Bezeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(matSelectBtn.Name, "ATH_BUILD_081", "Material"));
      RSC_MAP.Add(new CtrlResourceItem(lbl21.Name,        "ATH_BUILD_087", "Gewicht"));
      RSC_MAP.Add(new CtrlResourceItem(lbl22.Name,        "ATH_BUILD_089", "Fläche"));

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,       "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,   "DLG_002", "Abbrechen"));

      upd("RSC", Controls);
    }

    private void setTooltipMAP()
    {
      TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "ATH_MFC_MAT_011", "Beschriftung"));

      upd("TT", Controls);
    }

    private void setHelpMAP()
    {
      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,     "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. " +
                                                                         "Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. " +
                                                                         "Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,   "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    private void defaults()
    {
      // Setting the country combo below raises SelectedIndexChanged, and the handlers check this
      // flag so that they do nothing during the load.
      m_defaults_is_running = true;

      DalreLor.DataItem data = _solidData.gen_from_cfg(false);
      if (data == null)
        data = new DalreLor.DataItem();

      string country = "-1";
      // If neither configuration entry exists, country stays "-1".
      if (!DalreLor.Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref country))
        DalreLor.Main.cfgGet("_COUNTRY", ref country);

      string mat = "";
      data.get("MAT", ref mat);

      string label = "";
      data.get("LABEL", ref label);

      double area = 0;
      data.get("AREA", ref area);

      DalreLor.Ename orig = new DalreLor.Ename();
      _solidData.att_get("ORIG", ref orig);
      // When an ORIG attribute is set, the data is preset and generated again, so weight and area
      // come from the regenerated data. Material and label were already read from the first data
      // set.
      if (!DalreLor.Ename.isNullOrEmpty(orig))
      {
        _solidData.preset(data);
        data = _solidData.gen_from_cfg(true);
      }

      countryCb.selectCountry(country);
      labelTb.Text = DalreLor.Main.bezGet(label, country);

      DalreLor.MatMgr matMgr = new MatMgr();
      matLbl.Text = matMgr.matLabel(mat);

      double weight = 0;
      // If no weight is present, the label is cleared rather than left at its designer text.
      if (data.get("WEIGHT", ref weight))
      {
        string weightStr = "";
        Methods.LabelFormatVal(ref weightStr, weight, "kFloat", 3, DalreLor.lFormat.None, true);
        weightLbl.Text = weightStr + " kg";
      }
      else
      {
        weightLbl.Text = "";
      }

      if (data.get("AREA", ref area))
      {
        // The stored area is scaled by 1e-6 for display in m², so 2500000 becomes 2.5.
        area = 1e-6 * area;
        string areaStr = "";
        Methods.LabelFormatVal(ref areaStr, area, "kFloat", 3, DalreLor.lFormat.None, true);
        areaLbl.Text = areaStr + " m²";
      }
      else
      {
        areaLbl.Text = "";
      }
      m_defaults_is_running = false;
    }

    private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      DalreLor.DataItem data = _solidData.gen_from_cfg(false);
      if (data == null)
        data = new DalreLor.DataItem();

      string label = "";
      data.get("LABEL", ref label);

      // The chosen country is written to the configuration, so the label, edit and validation
      // handlers pick it up on their next read.
      string country = countryCb.getCountryCode(countryCb.SelectedIndex);
      DalreLor.Main.cfgSet(new object[] { "*BUILD*", "COUNTRY" }, country);
      labelTb.Text = DalreLor.Main.bezGet(label, country);
    }

    private void labelEditBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      DalreLor.DataItem data = _solidData.gen_from_cfg(false);
      if (data == null)
        data = new DalreLor.DataItem();

      string country = "-1";
      if (!DalreLor.Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref country))
        DalreLor.Main.cfgGet("_COUNTRY", ref country);

      string lbl = "";
      data.get("LABEL", ref lbl);
      // An empty result leaves both the stored label and the text box unchanged.
      string lblNew = labelEditBtn.Clicked(lbl, country);
      if (lblNew.Length > 0)
      {
        _solidData.att_set("LABEL", lblNew);
        labelTb.Text = DalreLor.Main.bezGet(lblNew, country);
      }
    }

    private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      DalreLor.DataItem data = _solidData.gen_from_cfg(false);
      if (data == null)
        data = new DalreLor.DataItem();

      string country = "-1";
      if (!DalreLor.Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref country))
        DalreLor.Main.cfgGet("_COUNTRY", ref country);

      string lbl = "";
      data.get("LABEL", ref lbl);

      // Validate can change lbl through ref, and whatever it returns is stored as the label.
      labelTb.Validate(ref lbl, country);

      _solidData.att_set("LABEL", lbl);
    }

    private void matSelectBtn_Click(object sender, EventArgs e)
    {
      string mat = "";
      _solidData.att_get("MAT", ref mat);

      DlgEnvMatTree dlgEnv = new DlgEnvMatTree();
      dlgEnv.filter = new string[] { "SYSTEM" };

      string helpFile = "";
      Dlg.helpFind("~", ref helpFile);
      dlgEnv.helpFile = helpFile;
      dlgEnv.helpTopic = "~_MAT_SELECT";

      string matTmp = mat;
      // The material is stored only when the tree dialog returns 1 and the selection differs from
      // the current material, so cancelling or choosing the same material changes nothing.
      int irc = Dlg.MatTree(dlgEnv, ref matTmp);
      if ((irc == 1) && (matTmp != mat))
      {
        _solidData.att_set("MAT", matTmp);

        DalreLor.MatMgr matMgr = new DalreLor.MatMgr();
        matLbl.Text = matMgr.matLabel(matTmp);

        // Reloads the whole display so that weight and area reflect the newly chosen material.
        defaults();
      }
    }

    private void txtgenBtn_Click(object sender, EventArgs e)
    {
      if (m_defaults_is_running)
        return;

      DalreLor.DataItem data = _solidData.gen_from_cfg(false);
      if (data == null)
        data = new DalreLor.DataItem();

      AthDlgEnv dlgEnv = new AthDlgEnv();
      dlgEnv.typ = "SOLID";
      // The label dialog edits data, and on a return of 1 its results are read back from the
      // "*ATH_OBJ_TXT*" GEN configuration section.
      int irc = MfcDlg.Label(dlgEnv, data);
      if (irc == 1)
      {
        string[] atts = { "TXTGEN", "TXTSEQU", "TXTLINE",
                          "PREFIX", "SUFFIX",
                          "XTXT3", "XTXT4", "XTXT5", "XTXT6"};
        foreach (string att in atts)
        {
          // Attributes missing from the configuration are skipped, so their previous values in the
          // solid data stay as they were.
          if (DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", att }) != null)
            _solidData.att_set(att, DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", att }));
        }
      }
    }
  }
}
