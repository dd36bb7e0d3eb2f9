/*
 * Shows a dialog for choosing a panel seal type from a list, with a preview of the chosen seal,
 * and keeps the choice in the configuration under the "*PANEL_EDIT*","SEAL" keys.
 * ath_panel_seal_select opens the dialog, DlgInit sets texts and help, and ath_panel_seal_defaults
 * reads the stored settings, builds the seal data, refills the list box and redraws the preview. A
 * list box change passes through ath_panel_seal_action, which stores a new NAME and runs the
 * defaults again. The m_defaults_is_running flag keeps the list box event from starting that cycle
 * again while the defaults are rebuilding the list.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia;

namespace SolriNia.Dialoge
{
    public class PanelSealSelectDlg : SolriNia.Basics.CplForm
    {
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Preview area that ath_panel_seal_defaults clears and redraws with the current seal.
      /// </summary>
      private SolriNia.Controls.CplDisplayImage img_dp;
      /// <summary>
      /// Holds one label per seal key; its index is mapped back to the key list of
      /// ath_panel_seal_lst.
      /// </summary>
      private System.Windows.Forms.ListBox name_lb;
      private System.Windows.Forms.Label lbl;

    public PanelSealSelectDlg() {
      InitializeComponent();
      m_isInitialized=true;
    }
    public override void DlgInit() {
          setFormText("ATH_DCL_DRAW_083","Randverbund");

      // help context
      m_helpTopic = (m_helpTopic == null || m_helpTopic.Length == 0) ? "~_glpk" : m_helpTopic;

      // m_bez
      m_bez = "PANEL_SEAL_SELECT";

          // map controls texts
      setRscMAP();

          // map help texts
      setHelpMAP();

          // Runs after the text maps so the list box and preview are filled once the dialog texts
          // are in place.
          ath_panel_seal_defaults();
    }
    private void setRscMAP() {
          RSC_MAP.Add(new CtrlResourceItem(lbl.Name,"ATH_DCL_DRAW_084","Auswahl"));
          RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,"DLG_001","Ok"));
          RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));

      // Passes all controls to upd together with the RSC map just filled.
      this.upd("RSC",this.Controls);
    }
    private void setHelpMAP() {
          HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"ATH_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
          HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"ATH_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
          HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"ATH_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    private void name_lb_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_panel_seal_action("name");
    }
    /// <summary>
    /// Only the key "name" does anything; other keys just read the settings and return.
    /// </summary>
    private void ath_panel_seal_action(string key)
    {
      // Setting SelectedIndex inside ath_panel_seal_defaults raises this event, so the action is
      // skipped while the defaults run.
      if (m_defaults_is_running) return;

      int nn=1;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","NBR"},ref nn);
      // The list is rebuilt with the same NBR as in ath_panel_seal_defaults, so list box index i
      // matches key i.
      DalreLor.DataItem n_lst = ath_panel_seal_lst(nn,null);

      string name="";
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","NAME"},ref name);

      if (key=="name") {
      // get name string
      string n="";
      int ids = this.name_lb.SelectedIndex;
      object[] cfglst = new object[0];
      if (n_lst != null) n_lst.getKeyList(ref cfglst);
      // With no selection (-1) or an index past the keys, n stays "" and nothing changes.
      if (ids!=-1 && ids<cfglst.Length) n=(string)(cfglst[ids]);

      // Storing and redrawing happen only for a real change, so choosing the current entry again
      // does no redraw.
      if (n!="" && n!=name) {
              Main.cfgSet(new object[] {"*PANEL_EDIT*","SEAL","NAME"},n);
              ath_panel_seal_defaults();
          }
      }
    }
    private void ath_panel_seal_defaults() {
        m_defaults_is_running=true;

      Ename       enam  = new Ename();
      DtaFilePointer  sf;
      
      // Uses the panel being edited when editObj finds one, otherwise an empty pointer, which then
      // supplies no INSUNIT.
      if (Main.editObj(ref enam,"PANEL"))              sf =  DtaFilePointer.open(DtaType.PANEL,DtaFilePointer.kReadWrite,enam,null);
      else                                             sf = new DtaFilePointer();

      lUnit lun= Main.acadUnitGet();

      lUnit sf_lun = default(lUnit);
      // Without INSUNIT in the file the current unit is used, so the conversions below start and
      // end in the same unit.
      if (!sf.lobjGet(new object[] {"","INSUNIT"},ref sf_lun))        sf_lun = lun;

      int nn=1;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","NBR"},ref nn);
      DalreLor.DataItem n_lst = ath_panel_seal_lst(nn,null);

      string name="";
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","NAME"},ref name);

      object[] cfglst = new object[0];
      // A stored name missing from the list falls back to the first key, or "" if there are none;
      // for example "ITS_3" stored while NBR is 1 is not in the list.
      if (n_lst.get(name)==null) {
           if (n_lst != null) n_lst.getKeyList(ref cfglst);
           name=(cfglst.Length>0 ? (string)(cfglst[0]) : "");
      }

      double szr=16;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","SZR"},ref szr);
      double ge1=3;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","GE1"},ref ge1);
      double gd1=3;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","GD1"},ref gd1);
      double szr2=16;
      Main.cfgGet(new object[] {"*PANEL_EDIT*","SEAL","SZR2"},ref szr2);

      // The four sizes, 16, 3, 3 and 16 unless configured, are converted from the file's unit to
      // the current unit before the seal is built.
      Main.acad_unit_cv(ref szr,sf_lun,lun);
      Main.acad_unit_cv(ref ge1,sf_lun,lun);
      Main.acad_unit_cv(ref gd1,sf_lun,lun);
      Main.acad_unit_cv(ref szr2,sf_lun,lun);

      // name is passed by ref, so NAME stored below is whatever panelSeal leaves in it.
      DtaFilePointer dp = Main.panelSeal(ref name,szr,ge1,gd1,szr2);

      DalreLor.DataItem dp_data = dp.get(null);
      // DATA and NAME are written back so the stored settings match the preview.
      Main.cfgSet(new object[] {"*PANEL_EDIT*","SEAL","DATA"},dp_data);
      Main.cfgSet(new object[] {"*PANEL_EDIT*","SEAL","NAME"},name);

      // setup listbox...............
          this.name_lb.Items.Clear();   /* clear all Items from the list box */

      if (n_lst != null) n_lst.getKeyList(ref cfglst);
      string label="";
      for (int i=0;i<cfglst.Length;i++) {
                              label="";

                              // Only keys with a LABEL are listed; every key from
                              // ath_panel_seal_lst has one, which keeps list box and key indexes
                              // aligned.
                              if (n_lst.get(new object[] {(string)(cfglst[i]),"LABEL"},ref label)) {
               this.name_lb.Items.Add(label);
                              }
      }
      int n=-1;
      n=CplArray.IndexOf(cfglst,name);
      // If name is "" or not among the keys, no entry is selected.
      if (n!=-1) this.name_lb.SelectedIndex = n;    // dialog lb action wird wg. init_is_running ignoriert
      // setup listbox...............

      DtaFilePointer dp1 = DtaFilePointer.open(DalreLor.DtaType.PROFILE,DtaFilePointer.kReadWrite);
      // The seal data is copied into a temporary PROFILE pointer so image_bar can draw it; the
      // pointer is closed right after drawing.
      dp1.set(null,dp_data);
      this.img_dp.gdx().clear();
      BarAttachDlg.image_bar(img_dp.gdx(),dp1,null);
      DtaFilePointer.close(ref dp1);

      // Fits the view to the new drawing after the old content was cleared.
      this.img_dp.zoomExtents();

      DtaFilePointer.close(ref sf);

      m_defaults_is_running=false;
    }

    /// <summary>
    /// Returns true only if m_ret is 1 after the dialog closes; it starts as 5, so closing without
    /// setting it gives false.
    /// </summary>
    public static bool ath_panel_seal_select()
    {
      PanelSealSelectDlg p_dlg = new PanelSealSelectDlg();
      p_dlg.m_helpTopic = "~_glpk";
      p_dlg.m_ret=5;

        // Clears "*ATH_BAR*","VIEW_A" before the dialog opens.
        Main.cfgSet(new object[] {"*ATH_BAR*","VIEW_A"},(object)null);

      p_dlg.ShowDialog();

      return (p_dlg.m_ret==1);
    }
    /// <summary>
    /// Maps a seal key to a message id for msgGet; any unknown key gets "PANE35".
    /// </summary>
    private static string ath_panel_seal_label(string name)
    {
      if (name=="ITS")          return "PANE19";
      if (name=="ITS_3")        return "PANE20";

      if (name=="SWISS")        return "PANE21";
      if (name=="SWISS_3")      return "PANE22";

      if (name=="SWISSV")       return "PANE23";
      if (name=="SWISSV_3")     return "PANE24";

      if (name=="THERMIX")      return "PANE25";
      if (name=="THERMIX_3")    return "PANE26";

      if (name=="TPS")          return "PANE27";
      if (name=="TPS_3")        return "PANE28";

      if (name=="STHG")         return "PANE29";
      if (name=="STHG_3")       return "PANE30";

      if (name=="STEEL")        return "PANE31";
      if (name=="STEEL_3")      return "PANE32";

      if (name=="ALU")          return "PANE33";
      if (name=="ALU_3")        return "PANE34";

      return "PANE35";
    }
    /// <summary>
    /// Builds the seal list keyed by name: eight base seals with SZR 1, and when n is above 1 also
    /// eight "_3" variants with SZR 2 and an ASSOC naming their base key. For example n=1 gives 8
    /// keys and n=2 gives 16. Labels come from msgGet with the given country and use the German
    /// default text when no message is found.
    /// </summary>
    public static DalreLor.DataItem ath_panel_seal_lst(int n, string country)
    {
      DalreLor.DataItem lst = new DalreLor.DataItem();
      lst.set(new object[] {"ITS","LABEL"}, Main.msgGet(ath_panel_seal_label("ITS"),"ITS",country));
      lst.set(new object[] {"ITS","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"ITS_3","LABEL"}, Main.msgGet(ath_panel_seal_label("ITS_3"),"ITS 3-fach",country));
        lst.set(new object[] {"ITS_3","SZR"}, 2);
        lst.set(new object[] {"ITS_3","ASSOC"}, "ITS");
      }

      lst.set(new object[] {"SWISS","LABEL"}, Main.msgGet(ath_panel_seal_label("SWISS"),"Swisspacer",country));
      lst.set(new object[] {"SWISS","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"SWISS_3","LABEL"}, Main.msgGet(ath_panel_seal_label("SWISS_3"),"Swisspacer 3-fach",country));
        lst.set(new object[] {"SWISS_3","SZR"}, 2);
        lst.set(new object[] {"SWISS_3","ASSOC"}, "SWISS");
      }

      lst.set(new object[] {"SWISSV","LABEL"}, Main.msgGet(ath_panel_seal_label("SWISSV"),"Swisspacer V",country));
      lst.set(new object[] {"SWISSV","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"SWISSV_3","LABEL"}, Main.msgGet(ath_panel_seal_label("SWISSV_3"),"Swisspacer V 3-fach",country));
        lst.set(new object[] {"SWISSV_3","SZR"}, 2);
        lst.set(new object[] {"SWISSV_3","ASSOC"}, "SWISSV");
      }

      lst.set(new object[] {"THERMIX","LABEL"}, Main.msgGet(ath_panel_seal_label("THERMIX"),"Thermix",country));
      lst.set(new object[] {"THERMIX","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"THERMIX_3","LABEL"}, Main.msgGet(ath_panel_seal_label("THERMIX_3"),"Thermix 3-fach",country));
        lst.set(new object[] {"THERMIX_3","SZR"}, 2);
        lst.set(new object[] {"THERMIX_3","ASSOC"}, "THERMIX");
      }

      lst.set(new object[] {"TPS","LABEL"}, Main.msgGet(ath_panel_seal_label("TPS"),"TPS",country));
      lst.set(new object[] {"TPS","SZR"}, 1);

      if (1<n)  {
        lst.set(new object[] {"TPS_3","LABEL"}, Main.msgGet(ath_panel_seal_label("TPS_3"),"TPS 3-fach",country));
        lst.set(new object[] {"TPS_3","SZR"}, 2);
        lst.set(new object[] {"TPS_3","ASSOC"}, "TPS");
      }

      lst.set(new object[] {"STHG","LABEL"}, Main.msgGet(ath_panel_seal_label("STHG"),"Edelstahl",country));
      lst.set(new object[] {"STHG","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"STHG_3","LABEL"}, Main.msgGet(ath_panel_seal_label("STHG_3"),"Edelstahl 3-fach",country));
        lst.set(new object[] {"STHG_3","SZR"}, 2);
        lst.set(new object[] {"STHG_3","ASSOC"}, "STHG");
      }

      lst.set(new object[] {"STEEL","LABEL"}, Main.msgGet(ath_panel_seal_label("STEEL"),"Stahl galvan.",country));
      lst.set(new object[] {"STEEL","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"STEEL_3","LABEL"}, Main.msgGet(ath_panel_seal_label("STEEL_3"),"Stahl galvan. 3-fach",country));
        lst.set(new object[] {"STEEL_3","SZR"}, 2);
        lst.set(new object[] {"STEEL_3","ASSOC"}, "STEEL");
      }

      lst.set(new object[] {"ALU","LABEL"}, Main.msgGet(ath_panel_seal_label("ALU"),"Aluminium",country));
      lst.set(new object[] {"ALU","SZR"}, 1);

      if (1<n) {
        lst.set(new object[] {"ALU_3","LABEL"}, Main.msgGet(ath_panel_seal_label("ALU_3"),"Aluminium 3-fach",country));
        lst.set(new object[] {"ALU_3","SZR"}, 2);
        lst.set(new object[] {"ALU_3","ASSOC"}, "ALU");
      }
      return lst;
    }

      /// <summary>
      /// Disposes designer components only when called with disposing true, then the base form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposing && components != null) {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

      #region Vom Windows Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelSealSelectDlg));
        this.img_dp = new SolriNia.Controls.CplDisplayImage();
        this.name_lb = new System.Windows.Forms.ListBox();
        this.lbl = new System.Windows.Forms.Label();
        this.panel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
        this.SuspendLayout();
        // 
        // panel4
        // 
        this.panel4.Location = new System.Drawing.Point(163, 273);
        this.panel4.TabIndex = 0;
        // 
        // img_dp
        // 
        this.img_dp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.img_dp.BackColor = System.Drawing.SystemColors.Control;
        this.img_dp.Cursor = System.Windows.Forms.Cursors.Default;
        this.img_dp.Location = new System.Drawing.Point(9, 8);
        this.img_dp.Name = "img_dp";
        this.img_dp.Size = new System.Drawing.Size(196, 255);
        this.img_dp.TabIndex = 1;
        this.img_dp.TabStop = false;
        // 
        // name_lb
        // 
        this.name_lb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.name_lb.FormattingEnabled = true;
        this.name_lb.Location = new System.Drawing.Point(211, 25);
        this.name_lb.Name = "name_lb";
        this.name_lb.Size = new System.Drawing.Size(182, 238);
        this.name_lb.TabIndex = 2;
        this.name_lb.SelectedIndexChanged += new System.EventHandler(this.name_lb_SelectedIndexChanged);
        // 
        // lbl
        // 
        this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.lbl.AutoSize = true;
        this.lbl.Location = new System.Drawing.Point(211, 8);
        this.lbl.Name = "lbl";
        this.lbl.Size = new System.Drawing.Size(47, 13);
        this.lbl.TabIndex = 3;
        this.lbl.Text = "Auswahl";
        // 
        // PanelSealSelectDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(403, 304);
        this.Controls.Add(this.lbl);
        this.Controls.Add(this.img_dp);
        this.Controls.Add(this.name_lb);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MinimumSize = new System.Drawing.Size(419, 340);
        this.Name = "AthPanelSealSelectDlg";
        this.Text = "Randverbund";
        this.Controls.SetChildIndex(this.name_lb, 0);
        this.Controls.SetChildIndex(this.img_dp, 0);
        this.Controls.SetChildIndex(this.panel4, 0);
        this.Controls.SetChildIndex(this.lbl, 0);
        this.panel4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.img_dp)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

      }


      #endregion

    }
}
