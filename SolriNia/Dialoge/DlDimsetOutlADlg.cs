/*
 * Shows a modal dialog of nine checkboxes that edit the contour dimensioning options stored under
 * the DIM_MODE/OUTL configuration node. The static entry first moves older configuration layouts
 * into place, then copies DIM_MODE/OUTL into the scratch node *DL_DIM_DATA*. The dialog fills its
 * checkboxes from that scratch node, and each checkbox handler writes 1 or null back to its key
 * there. Only on OK is the scratch node copied back to DIM_MODE/OUTL, and it is set to null at the
 * end, so it is shared state for the length of one call. A guard flag keeps the handlers from
 * writing while the checkboxes are being filled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dialog form built on CplForm, whose base members (panel4, btn_OK, btn_Cancel, btn_Help,
    /// RSC_MAP, HLP_MAP, m_helpTopic, m_defaults_is_running) it uses directly.
    /// </summary>
    public class DlDimsetOutlADlg : CplForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox gb2;
        /// <summary>
        /// Each checkbox is paired with a two-letter key of the same suffix in the parallel arrays
        /// of cpl_dl_dimset_outl_action and cpl_dl_dimset_outl_defaults.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_RE;
        private System.Windows.Forms.CheckBox chk_WI;
        private System.Windows.Forms.CheckBox chk_RA;
        private System.Windows.Forms.CheckBox chk_BU;
        private System.Windows.Forms.CheckBox chk_LE;
        private System.Windows.Forms.CheckBox chk_CP;
        private System.Windows.Forms.CheckBox chk_KM;
        private System.Windows.Forms.CheckBox chk_GM;
        private System.Windows.Forms.CheckBox chk_MO;

        //------------------------------------------------------------------//
        //  cpl_dl_dimset_outl_a                                            //
        //------------------------------------------------------------------//
        //  Dialogbox zur Bemassung von Konturen                            //
        //------------------------------------------------------------------//
        //  Bestimmt nach Einstellung der Optionen die Bemassung            //
        //                                                                  //
        //  ;I [JaN]         Schaltschalter Auto Erzeugung                  //
        //  ;I [Text]        Anwendung                                      //
        //  ;I [Text]        Hilfetopic                                     //
        //------------------------------------------------------------------//  
        public static void cpl_dl_dimset_outl_a(bool auto, string _appl, string _hlp)
        {
            // Runs first so the DIM_MODE/OUTL read below already sees the migrated node layout.
            cpl_dim_mode_init();            
            
            // x_re Wert muss zwischengespeichert, damit vom Dialog nicht zu veändernde Einstellungen zurück gesetzt werden können
            int x_re = 0;
            Main.cfgGet(new object[] { "DIM_MODE", "OUTL", "RE" }, ref x_re);
            // When auto is false, RE is forced to 1 before the copy, so the dialog shows it
            // checked. Together with the disabled checkbox below, the user cannot change it.
            if (!auto) Main.cfgSet(new object[] { "DIM_MODE", "OUTL", "RE" }, 1);
            // The dialog never touches DIM_MODE directly; it edits only this scratch copy, which
            // is why Cancel needs no undo step.
            Main.cfgSet("*DL_DIM_DATA*", Main.cfgGet(new object[] { "DIM_MODE", "OUTL" }));
            
            DlDimsetOutlADlg dlg = new DlDimsetOutlADlg();
            // "ATH" and "BCA" get fixed topics; any other application name falls back to the
            // caller's _hlp as given.
            if (_appl == "ATH") dlg.m_helpTopic = "~_DIMSET_OUTL";
            else if (_appl == "BCA") dlg.m_helpTopic = "BCA_DIMSET_OUTL";
            else dlg.m_helpTopic = _hlp;
            // RE is editable only in auto mode; otherwise it stays as forced above.
            dlg.chk_RE.Enabled = auto ? true : false;
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                // The scratch node holds whatever the checkbox handlers wrote: 1 for a checked
                // key, and the key set to null for an unchecked one.
                DataItem res_data = Main.cfgGet("*DL_DIM_DATA*");
                Main.cfgSet(new object[] { "DIM_MODE", "OUTL" }, res_data);                 
            }
            // Runs after the OK write-back, so in non-auto mode the saved RE value always wins.
            // For example, a stored RE of 0 is forced to 1 for the dialog and is 0 again
            // afterwards.
            if (!auto) Main.cfgSet(new object[] { "DIM_MODE", "OUTL", "RE" }, x_re);
            // Clearing the scratch node ends its use; a later call copies it fresh from
            // DIM_MODE/OUTL.
            Main.cfgSet("*DL_DIM_DATA*", null);
         }
        //-----------------------------------------------------------------------
        public DlDimsetOutlADlg()
        {
            InitializeComponent();
            // Set only after InitializeComponent, so the base class can tell a fully built form
            // from one still under construction.
            m_isInitialized = true;
         }
        //-----------------------------------------------------------------------
        public override void DlgInit()
        {
            setFormText("ATH_DCL_BGLA_033", "Bemaßungsoptionen");
            m_bez="DIMSET_OUTL";
            // Rsc und Hilfe 
            setRscMAP(); 
            setHelpMAP(); 
            // Filling the checkboxes comes last, after the resource and help maps are in place.
            cpl_dl_dimset_outl_defaults();
        }
        //-----------------------------------------------------------------------
        private void setRscMAP() 
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));          
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_BGLA_034", "Erzeugen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_GM.Name, "ATH_DCL_BGLA_035", "Größtmaß"));
            RSC_MAP.Add(new CtrlResourceItem(chk_KM.Name, "ATH_DCL_BGLA_036", "Kettenmaß"));
            RSC_MAP.Add(new CtrlResourceItem(chk_WI.Name, "ATH_DCL_BGLA_037", "Winkel"));
            RSC_MAP.Add(new CtrlResourceItem(chk_RA.Name, "ATH_DCL_BGLA_038", "Radius"));
            RSC_MAP.Add(new CtrlResourceItem(chk_BU.Name, "ATH_DCL_BGLA_039", "Ausbuchtung"));
            RSC_MAP.Add(new CtrlResourceItem(chk_CP.Name, "ATH_DCL_BGLA_040", "Zentrumspunkt"));
            RSC_MAP.Add(new CtrlResourceItem(chk_LE.Name, "ATH_DCL_BGLA_041", "Kantenlänge"));
            RSC_MAP.Add(new CtrlResourceItem(chk_RE.Name, "ATH_DCL_BGLA_042", "Rechteck"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CPL_DCL_078", "Optional"));
            RSC_MAP.Add(new CtrlResourceItem(chk_MO.Name, "CPL_DCL_079", "Modellbemaßung"));            

                   
            // Only the entries added above are in the map when it is applied to the form's
            // controls.
            upd("RSC", Controls); 
        }
        //-----------------------------------------------------------------------
        private void setHelpMAP()
        {
            // btn_Help comes from the base form; only these three buttons get help texts, and the
            // checkboxes have none.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
         //-----------------------------------------------------------------------
        private void chk_GM_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("GM");
        }
        //-----------------------------------------------------------------------
        private void chk_KM_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("KM");
        }
        //-----------------------------------------------------------------------
        private void chk_WI_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("WI");
        }
        //-----------------------------------------------------------------------
        private void chk_RA_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("RA");
        }
        //-----------------------------------------------------------------------
        private void chk_BU_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("BU");
        }
        //-----------------------------------------------------------------------
        private void chk_CP_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("CP");
        }
        //-----------------------------------------------------------------------
        private void chk_LE_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("LE");
        }
        //-----------------------------------------------------------------------
        private void chk_RE_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("RE");
        }
        //-----------------------------------------------------------------------
        private void chk_MO_CheckedChanged(object sender, EventArgs e)
        {
            cpl_dl_dimset_outl_action("MO");
        }
        //-----------------------------------------------------------------------
        private void cpl_dl_dimset_outl_action(string key)
        {
            // Setting Checked in cpl_dl_dimset_outl_defaults fires this handler; the flag stops it
            // from writing back while the dialog is being filled.
            if (m_defaults_is_running) return;
            DataItem x_data = Main.cfgGet("*DL_DIM_DATA*");
            string[] keys = new string[] { "GM", "KM", "WI", "RA", "BU", "CP", "LE", "RE", "MO" };
            // Must stay in the same order as keys; index j of one array has to name the checkbox
            // of index j in the other. Example: "RA" is at index 3, which maps to chk_RA.
            CheckBox[] chks = new CheckBox[] { chk_GM, chk_KM, chk_WI, chk_RA, chk_BU, chk_CP, chk_LE, chk_RE, chk_MO };
            // A key that is not in the list is ignored, and nothing is written.
            if (CplArray.Contains<string>(keys, key))
            {
                int j = CplArray.IndexOf<string>(keys, key);
                // Unchecked removes the meaning of the key by writing null instead of 0, so the
                // write-back only ever holds 1 or null for keys the user touched.
                Main.cfgSet(new object[] { "*DL_DIM_DATA*", key }, chks[j].Checked ? 1 : (int?)null);
            }   
        }
        //-----------------------------------------------------------------------
        //  cpl_dl_dimset_outl_defaults
        //-----------------------------------------------------------------------
        //  Belegen der Dialog-Controls mit Ihren Defaults               
        //-----------------------------------------------------------------------
        private void cpl_dl_dimset_outl_defaults()
        {                        
            m_defaults_is_running = true;
            // Reads the scratch copy made by cpl_dl_dimset_outl_a, so the dialog must be used
            // through that entry for the boxes to reflect stored settings.
            DataItem x_data = Main.cfgGet("*DL_DIM_DATA*");
            string[] keys = new string[] { "GM", "KM", "WI", "RA", "BU", "CP", "LE", "RE", "MO" };
            CheckBox[] chks = new CheckBox[] { chk_GM, chk_KM, chk_WI, chk_RA, chk_BU, chk_CP, chk_LE, chk_RE, chk_MO };
            for (int j = 0; j < keys.Length; j++)
            {
                int z=0;
                // If the scratch node is missing, z stays 0 and every box starts unchecked.
                if (x_data != null) x_data.get(keys[j], ref z);
                // Only the exact value 1 checks a box; a stored 0, 2 or missing key leaves it
                // unchecked.
                chks[j].Checked = (z==1) ? true : false;  
            }            
            DataItem x_model = Main.cfgGet("*CPL_MODEL*");
            object[] x_model_keys = new object[0];
            if (x_model != null) x_model.getKeyList(ref x_model_keys);
            // The MO box is enabled only when *CPL_MODEL* exists and has at least one key. Its
            // checked state is still loaded above even when it is disabled.
            chk_MO.Enabled = (x_model_keys.Length > 0)?true:false;
			// Cleared at the end so that later user clicks reach cpl_dl_dimset_outl_action again.
			m_defaults_is_running = false;
		}
        //-----------------------------------------------------------------------
        private static void cpl_dim_mode_init()
        {
            // Moves an older value from DIM_MODE/SHEET/OUTL to DIM_MODE/""/SHEET when that child
            // exists, else straight to DIM_MODE/SHEET; the old entry is gone so the move runs only once.
            if (Main.cfgGet(new object[] { "DIM_MODE", "SHEET", "OUTL" }) != null)
            {
                object[] x_keys = new object[0];
                if (Main.cfgDir(new object[] { "DIM_MODE", "" }, ref x_keys))
                {
                    Main.cfgSet(new object[] { "DIM_MODE", "", "SHEET" }, Main.cfgGet(new object[] { "DIM_MODE", "SHEET", "OUTL" }));
                    Main.cfgSet(new object[] { "DIM_MODE", "SHEET", "OUTL" }, null);
                }
                else Main.cfgSet(new object[] { "DIM_MODE", "SHEET" }, Main.cfgGet(new object[] { "DIM_MODE", "SHEET", "OUTL" }));
            }

            object[] dim_node_keys = new object[0];
            if (Main.cfgDir(new object[] { "DIM_MODE", "" }, ref dim_node_keys))
            {
                // When DIM_MODE has an empty-named child node, that child replaces DIM_MODE
                // itself, which moves the values written just above to DIM_MODE/SHEET.
                Main.cfgSet("DIM_MODE", Main.cfgGet(new object[] { "DIM_MODE", "" }));
            }

            //  Anpassung auf neue Konfigurationsknotenstruktur (04.09.2016)
            if (Main.cfgDir("PANEL_CS_DIM", ref dim_node_keys))
            {
                // Runs after the flattening step, so the PANEL entry is placed in the final
                // DIM_MODE node and is not overwritten by it. Clearing PANEL_CS_DIM means this
                // move happens only once.
                Main.cfgSet(new object[] { "DIM_MODE", "PANEL" }, Main.cfgGet("PANEL_CS_DIM"));
                Main.cfgSet("PANEL_CS_DIM", null);
            }
        } 
        //-----------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles its own parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires all nine CheckedChanged handlers, so every later change of
        /// Checked, including the programmatic ones, passes through cpl_dl_dimset_outl_action
        /// unless the guard flag is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlDimsetOutlADlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.chk_RE = new System.Windows.Forms.CheckBox();
            this.chk_WI = new System.Windows.Forms.CheckBox();
            this.chk_RA = new System.Windows.Forms.CheckBox();
            this.chk_BU = new System.Windows.Forms.CheckBox();
            this.chk_LE = new System.Windows.Forms.CheckBox();
            this.chk_CP = new System.Windows.Forms.CheckBox();
            this.chk_KM = new System.Windows.Forms.CheckBox();
            this.chk_GM = new System.Windows.Forms.CheckBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.chk_MO = new System.Windows.Forms.CheckBox();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(130, 266);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.chk_RE);
            this.gb1.Controls.Add(this.chk_WI);
            this.gb1.Controls.Add(this.chk_RA);
            this.gb1.Controls.Add(this.chk_BU);
            this.gb1.Controls.Add(this.chk_LE);
            this.gb1.Controls.Add(this.chk_CP);
            this.gb1.Controls.Add(this.chk_KM);
            this.gb1.Controls.Add(this.chk_GM);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(171, 248);
            this.gb1.TabIndex = 1;
            this.gb1.TabStop = false;
            this.gb1.Text = "Erzeugen";
            // 
            // chk_RE
            // 
            this.chk_RE.AutoSize = true;
            this.chk_RE.Location = new System.Drawing.Point(15, 213);
            this.chk_RE.Name = "chk_RE";
            this.chk_RE.Size = new System.Drawing.Size(73, 17);
            this.chk_RE.TabIndex = 7;
            this.chk_RE.Text = "Rechteck";
            this.chk_RE.UseVisualStyleBackColor = true;
            this.chk_RE.CheckedChanged += new System.EventHandler(this.chk_RE_CheckedChanged);
            // 
            // chk_WI
            // 
            this.chk_WI.AutoSize = true;
            this.chk_WI.Location = new System.Drawing.Point(15, 75);
            this.chk_WI.Name = "chk_WI";
            this.chk_WI.Size = new System.Drawing.Size(59, 17);
            this.chk_WI.TabIndex = 2;
            this.chk_WI.Text = "Winkel";
            this.chk_WI.UseVisualStyleBackColor = true;
            this.chk_WI.CheckedChanged += new System.EventHandler(this.chk_WI_CheckedChanged);
            // 
            // chk_RA
            // 
            this.chk_RA.AutoSize = true;
            this.chk_RA.Location = new System.Drawing.Point(15, 98);
            this.chk_RA.Name = "chk_RA";
            this.chk_RA.Size = new System.Drawing.Size(59, 17);
            this.chk_RA.TabIndex = 3;
            this.chk_RA.Text = "Radius";
            this.chk_RA.UseVisualStyleBackColor = true;
            this.chk_RA.CheckedChanged += new System.EventHandler(this.chk_RA_CheckedChanged);
            // 
            // chk_BU
            // 
            this.chk_BU.AutoSize = true;
            this.chk_BU.Location = new System.Drawing.Point(15, 121);
            this.chk_BU.Name = "chk_BU";
            this.chk_BU.Size = new System.Drawing.Size(89, 17);
            this.chk_BU.TabIndex = 4;
            this.chk_BU.Text = "Ausbuchtung";
            this.chk_BU.UseVisualStyleBackColor = true;
            this.chk_BU.CheckedChanged += new System.EventHandler(this.chk_BU_CheckedChanged);
            // 
            // chk_LE
            // 
            this.chk_LE.AutoSize = true;
            this.chk_LE.Location = new System.Drawing.Point(15, 167);
            this.chk_LE.Name = "chk_LE";
            this.chk_LE.Size = new System.Drawing.Size(86, 17);
            this.chk_LE.TabIndex = 6;
            this.chk_LE.Text = "Kantenlänge";
            this.chk_LE.UseVisualStyleBackColor = true;
            this.chk_LE.CheckedChanged += new System.EventHandler(this.chk_LE_CheckedChanged);
            // 
            // chk_CP
            // 
            this.chk_CP.AutoSize = true;
            this.chk_CP.Location = new System.Drawing.Point(15, 144);
            this.chk_CP.Name = "chk_CP";
            this.chk_CP.Size = new System.Drawing.Size(97, 17);
            this.chk_CP.TabIndex = 5;
            this.chk_CP.Text = "Zentrumspunkt";
            this.chk_CP.UseVisualStyleBackColor = true;
            this.chk_CP.CheckedChanged += new System.EventHandler(this.chk_CP_CheckedChanged);
            // 
            // chk_KM
            // 
            this.chk_KM.AutoSize = true;
            this.chk_KM.Location = new System.Drawing.Point(15, 52);
            this.chk_KM.Name = "chk_KM";
            this.chk_KM.Size = new System.Drawing.Size(77, 17);
            this.chk_KM.TabIndex = 1;
            this.chk_KM.Text = "Kettenmaß";
            this.chk_KM.UseVisualStyleBackColor = true;
            this.chk_KM.CheckedChanged += new System.EventHandler(this.chk_KM_CheckedChanged);
            // 
            // chk_GM
            // 
            this.chk_GM.AutoSize = true;
            this.chk_GM.Location = new System.Drawing.Point(15, 29);
            this.chk_GM.Name = "chk_GM";
            this.chk_GM.Size = new System.Drawing.Size(72, 17);
            this.chk_GM.TabIndex = 0;
            this.chk_GM.Text = "Größtmaß";
            this.chk_GM.UseVisualStyleBackColor = true;
            this.chk_GM.CheckedChanged += new System.EventHandler(this.chk_GM_CheckedChanged);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.chk_MO);
            this.gb2.Location = new System.Drawing.Point(189, 12);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(171, 248);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Optional";
            // 
            // chk_MO
            // 
            this.chk_MO.AutoSize = true;
            this.chk_MO.Location = new System.Drawing.Point(12, 29);
            this.chk_MO.Name = "chk_MO";
            this.chk_MO.Size = new System.Drawing.Size(107, 17);
            this.chk_MO.TabIndex = 0;
            this.chk_MO.Text = "Modellbemaßung";
            this.chk_MO.UseVisualStyleBackColor = true;
            this.chk_MO.CheckedChanged += new System.EventHandler(this.chk_MO_CheckedChanged);
            // 
            // DlDimsetOutlADlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 300);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(385, 336);
            this.Name = "DlDimsetOutlADlg";
            this.Text = "Bemaßungsoptionen";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
