/*
 * Shows a read-only dialog that lists files. A label shows m_pattern, and the list box shows each
 * entry of m_files as formatted by cpl.str_path_display, or a single "no files" message when the
 * array is empty. Callers must set both fields before DlgInit runs, because only the defaults
 * routine called from DlgInit copies them into the controls. The button just closes the form.
 */
using SolriNia.Basics;
using DalreLor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    public class BarWorkshopFilesDlg : CplForm
    {
        /// <summary>
        /// Both fields start empty rather than null, so a dialog opened without data shows the "no
        /// files" row.
        /// </summary>
        public string m_pattern = "";
        public string[] m_files = new string[0];

        public BarWorkshopFilesDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_CS_BAR_178", "Vorhandene Zeichnungen");

            m_bez = "BAR_WORKSHOP_FILES";

            setRscMAP();
            setHelpMAP();
            // This runs last in DlgInit, after the resource and help maps are set up.
            ath_bar_workshop_files_defaults();
        }

        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_cancel2.Name, "DLG_002", "Abbrechen"));

            upd("RSC", Controls);
        }

        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
        }

        private void ath_bar_workshop_files_defaults()
        {
            m_defaults_is_running = true;

            lbl_pattern.Text = m_pattern;

            // The list is cleared first so that a repeated fill replaces the rows instead of
            // appending to them.
            lb_files.Items.Clear();

            // An empty array takes the else branch, so the list always ends up with at least one
            // row.
            if (m_files.Length > 0)
            {
                foreach (string file in m_files)
                {
                    lb_files.Items.Add(cpl.str_path_display(file));                    
                }
            }
            else
            {
                // The message is added as an ordinary list item, so in this case the single row is
                // plain text, not a path.
                lb_files.Items.Add(Main.msgGet("ATH_CS_BAR_179", "Keine Dateien gefunden"));
            }

            m_defaults_is_running = false;
        }

        //================================ Ereignis Prozeduren =============================================

        private void btn_cancel2_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        // ============= restlichen Code ===============================
        #region Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lbl_pattern = new Label();
            lb_files = new ListBox();
            btn_cancel2 = new Button();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panel4
            // 
            panel4.Location = new Point(187, 8);
            panel4.Visible = false;
            // 
            // lbl_pattern
            // 
            lbl_pattern.AutoSize = true;
            lbl_pattern.Location = new Point(12, 9);
            lbl_pattern.Name = "lbl_pattern";
            lbl_pattern.Size = new Size(56, 13);
            lbl_pattern.TabIndex = 1;
            lbl_pattern.Text = "lbl_pattern";
            // 
            // lb_files
            // 
            lb_files.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lb_files.FormattingEnabled = true;
            lb_files.Location = new Point(15, 35);
            lb_files.Name = "lb_files";
            lb_files.Size = new Size(395, 238);
            lb_files.TabIndex = 2;
            // 
            // btn_cancel2
            // 
            btn_cancel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_cancel2.Location = new Point(177, 281);
            btn_cancel2.Name = "btn_cancel2";
            btn_cancel2.Size = new Size(75, 23);
            btn_cancel2.TabIndex = 0;
            btn_cancel2.Text = "Abbrechen";
            btn_cancel2.UseVisualStyleBackColor = true;
            btn_cancel2.Click += btn_cancel2_Click;
            // 
            // BarWorkshopFilesDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(429, 319);
            Controls.Add(lbl_pattern);
            Controls.Add(btn_cancel2);
            Controls.Add(lb_files);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MinimumSize = new Size(435, 345);
            Name = "AthBarWorkshopFilesDlg";
            Controls.SetChildIndex(lb_files, 0);
            Controls.SetChildIndex(btn_cancel2, 0);
            Controls.SetChildIndex(panel4, 0);
            Controls.SetChildIndex(lbl_pattern, 0);
            panel4.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Label lbl_pattern;
        private ListBox lb_files;
        private Button btn_cancel2;
        #endregion

        #endregion Code
    }
}
