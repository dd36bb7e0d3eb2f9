/*
 * Edits the current LogiKal project. DlgInit reads the project that *LOGI_ELEM* ACT_OFFER points
 * to and fills the three text boxes from its OFFER, JOB and OBJECT values. btn_OK_Click writes the
 * trimmed texts to the LOGI_OFFER entry named from offer and job, then stores that entry as
 * ACT_OFFER, so the next DlgInit shows what the last OK saved. ath_logi_elem_offer runs the dialog
 * modally and reports the result through m_ret.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Projekt der Logik-Elemente: Angebot (OFFER), Auftrag (JOB) und Objekt (OBJECT) des aktuellen
    /// Projekts (*LOGI_ELEM* ACT_OFFER). OK legt das Projekt unter LOGI_OFFER an (Name aus
    /// ath_logi_object_libname, LogiElemOfferDlg.LibName.cs), wenn es noch fehlt, schreibt die drei
    /// Werte (so wie LogiOfferRestoreDlg sie liest) und macht es zum aktuellen; ohne Angebot und
    /// Auftrag bleibt der Dialog offen.
    /// </summary>
    public partial class LogiElemOfferDlg : CplForm
    {
        private Label offerLbl;
        private TextBox offerTb;
        private Label jobLbl;
        private TextBox jobTb;
        private Label objectLbl;
        private TextBox objectTb;

        public LogiElemOfferDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_LOGI_147", "Projekte");
            m_helpTopic = "~_LOGI_ELEM_OFFER";
            m_bez = "LOGI_ELEM_OFFER";

            RSC_MAP.Add(new CtrlResourceItem(offerLbl.Name, "ATH_C3D_082", "Angebot"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            Ename act = new Ename();
            // Without a stored, non-empty ACT_OFFER, the boxes keep their empty designer state.
            if (Main.cfgGet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, ref act) && !Ename.isNullOrEmpty(act))
            {
                DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kRead, act, null);
                string offer = "", job = "", obj = "";
                // If the project data cannot be opened, the three strings stay empty and the boxes
                // are set to empty text.
                if (fp != null)
                {
                    fp.lobjGet("OFFER", ref offer);
                    fp.lobjGet("JOB", ref job);
                    fp.lobjGet("OBJECT", ref obj);
                }
                DtaFilePointer.close(ref fp);
                offerTb.Text = offer;
                jobTb.Text = job;
                objectTb.Text = obj;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string offer = offerTb.Text.Trim();
            string job = jobTb.Text.Trim();
            string libname = ath_logi_object_libname(offer, job);
            // An empty library name keeps the form open, because setting DialogResult to None
            // inside the click handler cancels the close. m_ret stays 0, so the caller sees that
            // no project was chosen.
            if (libname.Length == 0)
            {
                m_ret = 0;
                DialogResult = DialogResult.None;
                return;
            }

            Ename obj = Main.dictObj(new string[] { "LOGI_OFFER", libname }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, obj, null);
            fp.set("OFFER", offer);
            fp.set("JOB", job);
            // The object text is trimmed like the other two but takes no part in the library name,
            // so it may be empty.
            fp.set("OBJECT", objectTb.Text.Trim());
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, obj);
        }

        //!< Dialog; true, wenn ein Projekt gewaehlt wurde
        public static bool ath_logi_elem_offer()
        {
            LogiElemOfferDlg dlg = new LogiElemOfferDlg();
            dlg.ShowDialog();
            // Only m_ret 1 counts as a chosen project; the empty-name path sets 0.
            return dlg.m_ret == 1;
        }

        /// <summary>
        /// Wires the OK button to btn_OK_Click and places panel4 below the third row. The tab order
        /// runs offer, job, object.
        /// </summary>
        private void InitializeComponent()
        {
            this.offerLbl = new Label();
            this.offerTb = new TextBox();
            this.jobLbl = new Label();
            this.jobTb = new TextBox();
            this.objectLbl = new Label();
            this.objectTb = new TextBox();
            this.SuspendLayout();
            this.offerLbl.AutoSize = true;
            this.offerLbl.Name = "offerLbl";
            this.offerLbl.Text = "Angebot";
            this.offerLbl.Location = new System.Drawing.Point(12, 15);
            this.offerLbl.Size = new System.Drawing.Size(80, 13);
            this.offerTb.Name = "offerTb";
            this.offerTb.Location = new System.Drawing.Point(100, 12);
            this.offerTb.Size = new System.Drawing.Size(143, 20);
            this.offerTb.TabIndex = 0;
            this.jobLbl.AutoSize = true;
            this.jobLbl.Name = "jobLbl";
            this.jobLbl.Text = "Auftrag";
            this.jobLbl.Location = new System.Drawing.Point(12, 41);
            this.jobLbl.Size = new System.Drawing.Size(80, 13);
            this.jobTb.Name = "jobTb";
            this.jobTb.Location = new System.Drawing.Point(100, 38);
            this.jobTb.Size = new System.Drawing.Size(143, 20);
            this.jobTb.TabIndex = 1;
            this.objectLbl.AutoSize = true;
            this.objectLbl.Name = "objectLbl";
            this.objectLbl.Text = "Objekt";
            this.objectLbl.Location = new System.Drawing.Point(12, 67);
            this.objectLbl.Size = new System.Drawing.Size(80, 13);
            this.objectTb.Name = "objectTb";
            this.objectTb.Location = new System.Drawing.Point(100, 64);
            this.objectTb.Size = new System.Drawing.Size(143, 20);
            this.objectTb.TabIndex = 2;
            this.panel4.Location = new System.Drawing.Point(12, 96);
            this.panel4.TabIndex = 3;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(255, 132);
            this.Controls.Add(this.offerLbl);
            this.Controls.Add(this.offerTb);
            this.Controls.Add(this.jobLbl);
            this.Controls.Add(this.jobTb);
            this.Controls.Add(this.objectLbl);
            this.Controls.Add(this.objectTb);
            this.Name = "LogiElemOfferDlg";
            this.ResumeLayout(false);
        }
    }
}
