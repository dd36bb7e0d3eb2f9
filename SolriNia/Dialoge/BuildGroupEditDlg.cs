/*
 * Edits one build group's name, country-dependent label, order text, count and text-generation
 * options, keeping every value in the static attribute manager _groupData. DlgInit registers
 * texts, tooltips and help, sets up the count field and then calls defaults, which fills the
 * controls while m_defaults_is_running is true. Each of the eight event handlers returns at once
 * while that flag is set, so filling the controls writes nothing back. After that, each handler
 * writes its edited value into _groupData when the user leaves a field or clicks a button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolriNia;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
   public class BuildGroupEditDlg
      : CplForm
   {
      #region    // Variable

      /// <summary>
      /// Static, so it is shared by every instance of this dialog; defaults prefers NAME, COUNTRY
      /// and LABEL already stored here over configured values.
      /// </summary>
      static AttributeMgr _groupData = new AttributeMgr("GROUP");

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Label nameTxtLbl;
      private System.Windows.Forms.Label newLbl;
      private cplTextBox nameTb;
      private System.Windows.Forms.Label existLbl;
      private System.Windows.Forms.ComboBox existCb;
      private CplLabelTextBox labelTb;
      private CplLabelEditButton labelEditBtn;
      private CplCountryComboBox countryCb;
      private System.Windows.Forms.Label labelLbl;
      private System.Windows.Forms.Button orderEditBtn;
      private System.Windows.Forms.Label nbrLbl;
      private System.Windows.Forms.Label orderLbl;
      private cplTextBox nbrTb;
      private CplTxtgenButton txtgenBtn;

      #endregion

      #region    // Init

      public BuildGroupEditDlg()
      {
         InitializeComponent();
         m_isInitialized = true;
      }

      public override void DlgInit()
      {
         setFormText("ATH_BUILD_052", "Gruppe");
         m_helpTopic = "~_BUILD_GROUP_EDIT";
         m_bez = "BUILD_GROUP_EDIT";
         // The resource and tooltip maps are filled and then applied to the controls through upd
         // before defaults puts any values into the fields.
         setRscMAP();
         setTooltipMAP();
         setHelpMAP();

         // The count field takes integers only and is mandatory, with automatic precision (no bounds are set here)
         // and has no unit.
         cplEditProp p = new cplEditProp();
         p.type = cplTextBox.type.kInt;
         p.prec = 2;
         p.flag = cplTextBox.NO_EMPTY
            | cplTextBox.AUTO_PREC;
         p.baseUnits = lUnit.kUnitLess;
         nbrTb.setEditFlags(p);

         // Runs last so that nbrTb.setVal formats the count with the integer edit flags already
         // set.
         defaults();
      }
      private void setRscMAP()
      {
         RSC_MAP.Add(new CtrlResourceItem( nameTxtLbl.Name, "ATH_DCL_GRP_003", "Name"));
         RSC_MAP.Add(new CtrlResourceItem( newLbl.Name, "ATH_BUILD_024", "Neu"));
         RSC_MAP.Add(new CtrlResourceItem( existLbl.Name, "ATH_BUILD_096", "Vorhanden"));
         RSC_MAP.Add(new CtrlResourceItem( labelLbl.Name, "ATH_BUILD_007", "Bezeichnung"));
         RSC_MAP.Add(new CtrlResourceItem( orderEditBtn.Name, "ATH_BUILD_097\\...", "Artikel"));
         RSC_MAP.Add(new CtrlResourceItem( nbrLbl.Name, "ATH_BUILD_051", "Stückzahl"));
         RSC_MAP.Add(new CtrlResourceItem( btn_OK.Name, "DLG_001",  "Ok"));
         RSC_MAP.Add(new CtrlResourceItem( btn_Cancel.Name, "DLG_002",  "Abbrechen"));
         upd("RSC", this.Controls);
      }
      private void setTooltipMAP()
      {
         // The key is the literal "txtgenBtn", which matches both the Name and the Tag the
         // designer gives the button.
         TT_MAP.Add(new CtrlResourceItem( "txtgenBtn", "ATH_MFC_MAT_011", "Beschriftung"));
         upd("TT", this.Controls);
      }
      private void setHelpMAP()
      {
         HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017",
            "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
         HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019",
            "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
         HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020",
            "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
      }
      #endregion

      /// <summary>
      /// Keeps the name unique within the configured build project. The trimmed text is checked
      /// against the project's group names, with the start group's own name left out, and a clash
      /// puts back the previously stored NAME. For example, with groups {"G1","G2"}, start group
      /// "G2" and stored NAME "G3", typing "G1" gives "G3", while typing "G2" is accepted. e.Cancel
      /// is never set, so focus always moves on.
      /// </summary>
      private void nameTb_Validating(object sender, CancelEventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // cfgGroup is only needed for its BUILD reference; an empty DataItem stands in when the
         // configuration yields nothing.
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         Ename build = new Ename();
         cfgGroup.get("BUILD", ref build);

         // Gruppen des konfigurierten Aufbau-Projektes holen
         Ename project = Main.buildObjProject(build);
         string[] exists = cpl.buildGroupNames(project);
         // Namen der Änderungsgruppe ist immer erlaubt
         string grp_org = "";
         _groupData.att_get("NAME", ref grp_org);
         // Startgruppe auslesen
         Ename startGrp = new Ename();
         _groupData.att_get("ORIG", ref startGrp);
         // Namen der Startgruppe
         string staName = "";
         if (!Ename.isNullOrEmpty(startGrp))
         {
            // Opens the start group's record only to read its NAME, then closes it through the ref
            // so fp is released.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BUILD_GROUP, DtaFilePointer.kReadWrite, startGrp);
            fp.get("NAME", ref staName);
            DtaFilePointer.close(ref fp);
         }

         // Den Namen der Startgruppe entfernen.
         if ( ! Ename.isNullOrEmpty(startGrp))
           exists = CplArray.Remove<string>(exists, staName);

         string grpName = nameTb.Text.Trim();
         // The trimmed text is stored even when nothing clashes, so surrounding spaces are removed
         // from the field too.
         grpName = (CplArray.Contains<string>(exists, grpName)) ? grp_org : grpName;
         _groupData.att_set("NAME", grpName);
         nameTb.Text = grpName;
      }

      private void existCb_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }
      }

      /// <summary>
      /// Stores the chosen country and shows the stored LABEL translated for it; LABEL itself is
      /// not changed.
      /// </summary>
      private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         string label = "";
         _groupData.att_get("LABEL", ref label);
         string coty = countryCb.getCountryCode(countryCb.SelectedIndex);

         _groupData.att_set("COUNTRY", coty);
         labelTb.Text = Main.bezGet(label, coty);
      }

      /// <summary>
      /// Falls back to the configured _COUNTRY when no COUNTRY is stored, and passes the stored
      /// label to the edit button's Clicked.
      /// </summary>
      private void labelEditBtn_Click(object sender, EventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         string coty = "-1";
         if ( ! _groupData.att_get("COUNTRY", ref coty))
         {
            Main.cfgGet("_COUNTRY", ref coty);
         }
         string label = "";
         _groupData.att_get("LABEL", ref label);

         string newLab = labelEditBtn.Clicked(label, coty);
         // An empty return leaves both the stored label and the text field as they were.
         if (newLab.Length > 0)
         {
            _groupData.att_set("LABEL", newLab);
            labelTb.Text = Main.bezGet(newLab, coty);
         }
      }

      private void labelTb_Validating(object sender, CancelEventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         string coty = "-1";
         if (!_groupData.att_get("COUNTRY", ref coty))
         {
            Main.cfgGet("_COUNTRY", ref coty);
         }
         string label = "";
         _groupData.att_get("LABEL", ref label);

         // Validate receives the stored label and the current country and may rewrite the label
         // through ref; the result is always stored back.
         labelTb.Validate(ref label, coty);
         _groupData.att_set("LABEL", label);
      }

      private void orderEditBtn_Click(object sender, EventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         string order = Ath.objOrderMenu(cfgGroup);
         // An empty order is stored as null rather than as an empty string; the label shows the
         // text either way.
         _groupData.att_set("ORDER", (order.Length > 0) ? order : null);
         orderLbl.Text = order;
      }

      private void nbrTb_Validating(object sender, CancelEventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         int nbr = 0;
         cfgGroup.get("NBR", ref nbr);
         // val starts at the configured NBR. A value is stored only if getVal succeeds and the
         // user actually changed the text. For example, with NBR 4 in the configuration, typing 7
         // stores 7, and tabbing through without editing writes nothing.
         int val = nbr;
         if (nbrTb.getVal(ref val) && nbrTb.Modified)
         {
            _groupData.att_set("NBR", val);
            // Anzeige aktualisieren.
            nbrTb.setVal(val);
         }
      }
      private void txtgenBtn_Click(object sender, EventArgs e)
      {
         if (m_defaults_is_running)
         {
            return;
         }

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();
         if (cfgGroup == null) cfgGroup = new DataItem();

         string name = "";
         _groupData.att_get("NAME", ref name);
         // Copies the current group name into the configuration item so the label dialog works
         // with the name now being edited.
         cfgGroup.set("NAME", name);
         // Dialog starten
         AthDlgEnv dlgEnv = new AthDlgEnv();
         dlgEnv.typ = "GROUP";

         int iRet = MfcDlg.Label(dlgEnv, cfgGroup);
         // Values are taken over only when the label dialog returns kFine.
         if (iRet == (int)lRetWerte.kFine)
         {
            // Werte übernehmen
            string[] labelOptions = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX",
               "XTXT3", "XTXT4", "XTXT5", "XTXT6"
            };
            foreach (string hlKeyIn in labelOptions)
            {
               // Reads from the global "*ATH_OBJ_TXT*"/"GEN" configuration, not from cfgGroup;
               // keys that are absent there leave any earlier value in _groupData unchanged.
               if (Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", hlKeyIn }) != null)
               {
                  _groupData.att_set(hlKeyIn, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", hlKeyIn }));
               }
            }
         }
      }

      /// <summary>
      /// Fills every control from _groupData and the configuration. The flag set first keeps the
      /// handlers fired by these assignments from writing anything back.
      /// </summary>
      private void defaults()
      {
         m_defaults_is_running = true;

         // Default-Werte aus Konfiguration lesen
         DataItem cfgGroup = _groupData.gen_from_cfg();

         if (cfgGroup == null) cfgGroup = new DataItem();

         // Im Aufbau-Projekt vorhandene Gruppen-Bezeichnungen holen
         Ename build = new Ename();
         cfgGroup.get("BUILD", ref build);

         // Gruppen des konfigurierten Aufbau-Projektes holen
         Ename project = Main.buildObjProject(build);
         string[] exists = cpl.buildGroupNames(project);

         // Defaultwert fuer einen neuen Gruppennamen aus der Konfiguration; falls
         // dieser schon existiert, dann eine andere Nummer nehmen.
         string grpName = "";
         DalreLor.Main.cfgGet( new object[]{"C3D", "OFFER", "GROUP"}, ref grpName);
         // A configured default that ends in "0" is incremented once before the uniqueness check.
         if (grpName.Length > 0 && grpName.Substring(grpName.Length - 1) == "0")
         {
            Main.strIncrement(ref grpName, 1);
         }

         // Startgruppe auslesen
         Ename startGrp = new Ename();
         _groupData.att_get("ORIG", ref startGrp);

         // Name soll eindeutig sein.
         while (CplArray.Contains<string>(exists, grpName))
         {
            Main.strIncrement(ref grpName, 1);
         }

         string name = "";
         // A name already stored in _groupData wins over the generated one.
         if ( ! _groupData.att_get("NAME", ref name))
         {
            // Name initialisieren
            name = grpName;
         }

         int nbr = 0;
         // The displayed count comes from the configuration, not from _groupData.
         cfgGroup.get("NBR", ref nbr);

         // Wenn das Land nicht in der Zeichnung gefunden wird, muss das Land
         // aus der Konfiguration eingestellt werden.
         string coty = "-1";
         if ( ! _groupData.att_get("COUNTRY", ref coty))
         {
            Main.cfgGet("_COUNTRY", ref coty);
         }

         // Bezeichnung aus der Zeichnung lesen
         string label = "";
         _groupData.att_get("LABEL", ref label);
         string bezTxt = "";

         // Artikel lesen
         cfgGroup.get("ORDER", ref bezTxt);

         nameTb.Text = name;
         nbrTb.setVal(nbr);

         // ggf. mit Länder-Kuerzel uebersetzen
         labelTb.Text = Main.bezGet(label, coty);
         orderLbl.Text = bezTxt;

         // Anzeige aufbauen
         countryCb.selectCountry(coty);

         // Dropdown-Box fuellen
         existCb.Items.Clear();
         foreach (string existGrp in exists)
         {
            existCb.Items.Add(existGrp);
         }
         // Wenn keine Gruppe gefunden wurde, ist die Box gesperrt.
         existCb.Enabled =  exists.Length > 0;
         if (exists.Length > 0)
         {
            // Selecting the first entry fires existCb_SelectedIndexChanged, which is likewise
            // suppressed while the flag is set.
            existCb.SelectedIndex = 0;
         }
         m_defaults_is_running = false;
      }

      #region    // Designer

      /// <summary>
      /// Disposes the designer's component container when disposing is true, then lets the base
      /// form release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout; panel4 is not declared in this class and comes from the base form. Each
      /// SetChildIndex(…, 0) brings one control to the front, so the last call leaves orderEditBtn
      /// frontmost. Keyboard order follows TabIndex, which runs from name (1) to the
      /// text-generation button (11).
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildGroupEditDlg));
         this.nameTxtLbl = new System.Windows.Forms.Label();
         this.newLbl = new System.Windows.Forms.Label();
         this.nameTb = new cplTextBox();
         this.existLbl = new System.Windows.Forms.Label();
         this.existCb = new System.Windows.Forms.ComboBox();
         this.labelTb = new CplLabelTextBox();
         this.labelEditBtn = new CplLabelEditButton();
         this.countryCb = new CplCountryComboBox();
         this.labelLbl = new System.Windows.Forms.Label();
         this.orderEditBtn = new System.Windows.Forms.Button();
         this.nbrLbl = new System.Windows.Forms.Label();
         this.orderLbl = new System.Windows.Forms.Label();
         this.nbrTb = new cplTextBox();
         this.txtgenBtn = new CplTxtgenButton();
         this.panel4.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel4
         // 
         this.panel4.Location = new System.Drawing.Point(182, 226);
         this.panel4.TabIndex = 0;
         // 
         // nameTxtLbl
         // 
         this.nameTxtLbl.Location = new System.Drawing.Point(10, 35);
         this.nameTxtLbl.Name = "nameTxtLbl";
         this.nameTxtLbl.Size = new System.Drawing.Size(84, 27);
         this.nameTxtLbl.TabIndex = 0;
         this.nameTxtLbl.Text = "Name";
         // 
         // newLbl
         // 
         this.newLbl.AutoSize = true;
         this.newLbl.Location = new System.Drawing.Point(97, 12);
         this.newLbl.Name = "newLbl";
         this.newLbl.Size = new System.Drawing.Size(27, 13);
         this.newLbl.TabIndex = 22;
         this.newLbl.Text = "Neu";
         // 
         // nameTb
         // 
         this.nameTb.Location = new System.Drawing.Point(100, 35);
         this.nameTb.Name = "nameTb";
         this.nameTb.Size = new System.Drawing.Size(150, 20);
         this.nameTb.TabIndex = 1;
         this.nameTb.Validating += new System.ComponentModel.CancelEventHandler(this.nameTb_Validating);
         // 
         // existLbl
         // 
         this.existLbl.AutoSize = true;
         this.existLbl.Location = new System.Drawing.Point(256, 12);
         this.existLbl.Name = "existLbl";
         this.existLbl.Size = new System.Drawing.Size(59, 13);
         this.existLbl.TabIndex = 25;
         this.existLbl.Text = "Vorhanden";
         // 
         // existCb
         // 
         this.existCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.existCb.Location = new System.Drawing.Point(259, 34);
         this.existCb.Name = "existCb";
         this.existCb.Size = new System.Drawing.Size(150, 21);
         this.existCb.TabIndex = 2;
         this.existCb.SelectedIndexChanged += new System.EventHandler(this.existCb_SelectedIndexChanged);
         // 
         // labelTb
         // 
         this.labelTb.Location = new System.Drawing.Point(100, 88);
         this.labelTb.Name = "labelTb";
         this.labelTb.Size = new System.Drawing.Size(195, 20);
         this.labelTb.TabIndex = 6;
         this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
         // 
         // labelEditBtn
         // 
         this.labelEditBtn.Location = new System.Drawing.Point(259, 59);
         this.labelEditBtn.Name = "labelEditBtn";
         this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
         this.labelEditBtn.TabIndex = 5;
         this.labelEditBtn.Tag = "";
         this.labelEditBtn.Text = "...";
         this.labelEditBtn.UseVisualStyleBackColor = true;
         this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
         // 
         // countryCb
         // 
         this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.countryCb.FormattingEnabled = true;
         this.countryCb.Location = new System.Drawing.Point(100, 61);
         this.countryCb.Name = "countryCb";
         this.countryCb.Size = new System.Drawing.Size(150, 21);
         this.countryCb.TabIndex = 4;
         this.countryCb.Tag = "";
         this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
         // 
         // labelLbl
         // 
         this.labelLbl.AutoSize = true;
         this.labelLbl.Location = new System.Drawing.Point(10, 64);
         this.labelLbl.Name = "labelLbl";
         this.labelLbl.Size = new System.Drawing.Size(69, 13);
         this.labelLbl.TabIndex = 3;
         this.labelLbl.Tag = "";
         this.labelLbl.Text = "Bezeichnung";
         // 
         // orderEditBtn
         // 
         this.orderEditBtn.Location = new System.Drawing.Point(13, 114);
         this.orderEditBtn.Name = "orderEditBtn";
         this.orderEditBtn.Size = new System.Drawing.Size(80, 23);
         this.orderEditBtn.TabIndex = 7;
         this.orderEditBtn.Text = "Artikel...";
         this.orderEditBtn.Click += new System.EventHandler(this.orderEditBtn_Click);
         // 
         // nbrLbl
         // 
         this.nbrLbl.AutoSize = true;
         this.nbrLbl.Location = new System.Drawing.Point(10, 146);
         this.nbrLbl.Name = "nbrLbl";
         this.nbrLbl.Size = new System.Drawing.Size(54, 13);
         this.nbrLbl.TabIndex = 9;
         this.nbrLbl.Text = "Stückzahl";
         // 
         // orderLbl
         // 
         this.orderLbl.AutoSize = true;
         this.orderLbl.Location = new System.Drawing.Point(99, 119);
         this.orderLbl.Name = "orderLbl";
         this.orderLbl.Size = new System.Drawing.Size(31, 13);
         this.orderLbl.TabIndex = 8;
         this.orderLbl.Text = "order";
         // 
         // nbrTb
         // 
         this.nbrTb.Location = new System.Drawing.Point(100, 143);
         this.nbrTb.Name = "nbrTb";
         this.nbrTb.Size = new System.Drawing.Size(100, 20);
         this.nbrTb.TabIndex = 10;
         this.nbrTb.Validating += new System.ComponentModel.CancelEventHandler(this.nbrTb_Validating);
         // 
         // txtgenBtn
         // 
         this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
         this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
         this.txtgenBtn.Location = new System.Drawing.Point(13, 178);
         this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
         this.txtgenBtn.Name = "txtgenBtn";
         this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
         this.txtgenBtn.TabIndex = 11;
         this.txtgenBtn.Tag = "txtgenBtn";
         this.txtgenBtn.UseVisualStyleBackColor = true;
         this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
         // 
         // BuildGroupEditDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new System.Drawing.Size(419, 258);
         this.Controls.Add(this.orderEditBtn);
         this.Controls.Add(this.nbrLbl);
         this.Controls.Add(this.orderLbl);
         this.Controls.Add(this.nbrTb);
         this.Controls.Add(this.txtgenBtn);
         this.Controls.Add(this.nameTxtLbl);
         this.Controls.Add(this.labelTb);
         this.Controls.Add(this.newLbl);
         this.Controls.Add(this.labelEditBtn);
         this.Controls.Add(this.nameTb);
         this.Controls.Add(this.countryCb);
         this.Controls.Add(this.existLbl);
         this.Controls.Add(this.labelLbl);
         this.Controls.Add(this.existCb);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "BuildGroupEditDlg";
         this.Text = "Gruppe";
         this.Controls.SetChildIndex(this.existCb, 0);
         this.Controls.SetChildIndex(this.labelLbl, 0);
         this.Controls.SetChildIndex(this.existLbl, 0);
         this.Controls.SetChildIndex(this.countryCb, 0);
         this.Controls.SetChildIndex(this.panel4, 0);
         this.Controls.SetChildIndex(this.nameTb, 0);
         this.Controls.SetChildIndex(this.labelEditBtn, 0);
         this.Controls.SetChildIndex(this.newLbl, 0);
         this.Controls.SetChildIndex(this.labelTb, 0);
         this.Controls.SetChildIndex(this.nameTxtLbl, 0);
         this.Controls.SetChildIndex(this.txtgenBtn, 0);
         this.Controls.SetChildIndex(this.nbrTb, 0);
         this.Controls.SetChildIndex(this.orderLbl, 0);
         this.Controls.SetChildIndex(this.nbrLbl, 0);
         this.Controls.SetChildIndex(this.orderEditBtn, 0);
         this.panel4.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
