/*
 * Creates a new building project. OK trims name and offer and builds the library name with
 * BuildAdminDlg.cpl_build_libname. It refuses an empty name or a name already under BUILD_PROJECT.
 * Otherwise it creates the dictionary entry and writes TYPE, NAME and OFFER into its BUILD data
 * and the library name into its OBJ data. It then stamps the time and makes the project the active
 * one in *BUILD*. ath_build_obj_new shows the dialog modally and reports success through m_ret,
 * which CplForm sets to 1 on OK.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Neues Bauvorhaben: Name und Angebot. OK legt das Projekt im Verzeichnis BUILD_PROJECT der
    /// Zeichnung an (Eintrag "&lt;Name&gt; &lt;Angebot&gt;", cpl_build_libname) und waehlt es in *BUILD* OBJ
    /// (ACT 1); ein Name, den es schon gibt, wird nicht angelegt und der Dialog bleibt offen.
    /// </summary>
    public class BuildObjNewDlg : CplForm
    {
        //!< aufrufender Dialog ("" aus der Verwaltung)
        public static string callingDlg = "";

        private Label nameLbl;
        private TextBox nameTb;
        private Label offerLbl;
        private TextBox offerTb;

        public BuildObjNewDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            // The title, help topic and m_bez are set before the resource map is applied to the
            // controls.
            setFormText("ATH_BUILD_002", "Hinzufügen");
            m_helpTopic = "~_BUILD_OBJ_NEW";
            m_bez = "BUILD_OBJ_NEW";

            RSC_MAP.Add(new CtrlResourceItem(nameLbl.Name, "ATH_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(offerLbl.Name, "ATH_C3D_082", "Angebot"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed, so a name of only blanks counts as empty. The offer may
            // stay empty; only the name is required.
            string name = nameTb.Text.Trim();
            string offer = offerTb.Text.Trim();
            string libname = BuildAdminDlg.cpl_build_libname(name, offer);
            if (name.Length == 0 || Main.dictObj(new string[] { "BUILD_PROJECT", libname }, false) != null)
            {
                m_ret = 0;
                // DialogResult.None cancels the close that the OK button would trigger, so the
                // user can correct the name. m_ret 0 keeps ath_build_obj_new from reporting
                // success if the dialog is closed some other way.
                DialogResult = DialogResult.None;
                return;
            }

            // This time the entry is created (true), since the lookup above found none.
            Ename project = Main.dictObj(new string[] { "BUILD_PROJECT", libname }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, project, null);
            // TYPE sits under the empty key, beside NAME and OFFER at the top level of the BUILD
            // data.
            fp.set(new object[] { "", "TYPE" }, "PROJECT");
            fp.set("NAME", name);
            fp.set("OFFER", offer);
            DtaFilePointer.close(ref fp);
            // der Baum der Bauvorhaben (CplBuildTreeView) liest den Namen aus dem Objekt
            fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, project, null);
            fp.set(new object[] { "", "NAME" }, libname);
            DtaFilePointer.close(ref fp);
            // The project's time stamp is written right after creation, before it is selected.
            BuildAdminDlg.ath_build_main_time_set(project, null, null);

            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, project);
            // ACT 1 is set together with OBJ, so the new project becomes the selected one.
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 1);
        }

        //!< Dialog; true, wenn ein Bauvorhaben angelegt wurde
        public static bool ath_build_obj_new()
        {
            BuildObjNewDlg dlg = new BuildObjNewDlg();
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        private void InitializeComponent()
        {
            this.nameLbl = new Label();
            this.nameTb = new TextBox();
            this.offerLbl = new Label();
            this.offerTb = new TextBox();
            this.SuspendLayout();
            this.nameLbl.AutoSize = true;
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Location = new System.Drawing.Point(12, 15);
            this.nameLbl.Size = new System.Drawing.Size(80, 13);
            this.nameTb.Name = "nameTb";
            this.nameTb.Location = new System.Drawing.Point(100, 12);
            this.nameTb.Size = new System.Drawing.Size(143, 20);
            this.nameTb.TabIndex = 0;
            this.offerLbl.AutoSize = true;
            this.offerLbl.Name = "offerLbl";
            this.offerLbl.Location = new System.Drawing.Point(12, 41);
            this.offerLbl.Size = new System.Drawing.Size(80, 13);
            this.offerTb.Name = "offerTb";
            this.offerTb.Location = new System.Drawing.Point(100, 38);
            this.offerTb.Size = new System.Drawing.Size(143, 20);
            this.offerTb.TabIndex = 1;
            this.panel4.Location = new System.Drawing.Point(12, 70);
            this.panel4.TabIndex = 2;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(255, 106);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.nameTb);
            this.Controls.Add(this.offerLbl);
            this.Controls.Add(this.offerTb);
            this.Name = "BuildObjNewDlg";
            this.ResumeLayout(false);
        }
    }
}
