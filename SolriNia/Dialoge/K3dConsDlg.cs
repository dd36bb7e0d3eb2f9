/*
 * A dialog form built on CplForm: the constructor lays out the designer controls, including an
 * image display, and then marks the form initialized. DlgInit sets the form text, help topic and
 * identifier, registers resource and help entries for the inherited buttons, and then runs
 * defaults(). action returns early while defaults() is running.
 */
using System.Drawing;
using System.Windows.Forms;
using DalreLor;



namespace SolriNia.Dialoge
{
    public class K3dConsDlg : Basics.CplForm
    {
        public K3dConsDlg()
        {
            // The designer layout is built before m_isInitialized is set, so the flag is set only
            // once the controls exist.
            this.InitializeComponent();

            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            this.setFormText("", "");
            m_helpTopic = "";
            m_bez = "K3dCons";

            // Both maps use the Name of the inherited OK, Cancel and Help buttons. upd is called
            // only after the resource entries are added.
            setRscMAP();
            setHelpMAP();

            Controls.cplEditProp cplPropText = new Controls.cplEditProp();
            // Configures a float text property with two decimal places.
            cplPropText.type = SolriNia.Controls.cplTextBox.type.kFloat;
            cplPropText.flag = 71;
            cplPropText.prec = 2;

            defaults();
        }

        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", this.Controls);
        }

        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void action(string key)
        {
            // Calls that arrive while defaults() is filling in values are ignored.
            if (m_defaults_is_running == true) { return; }
        }

        private void defaults()
        {
            // The flag brackets the default-setting step and is reset at the end.
            m_defaults_is_running = true;

            m_defaults_is_running = false;
        }

        private void image()
        {
        }

        private DalreLor.VertexArray calc()
        {
            // Returns a new, empty VertexArray.
            return new DalreLor.VertexArray();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true and it was created.
            // The base Dispose is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private System.ComponentModel.IContainer components = null;
        private Controls.CplDisplayImage cplDisplayImage1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(K3dConsDlg));
            this.cplDisplayImage1 = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(382, 387);
            this.panel4.TabIndex = 0;
            // 
            // cplDisplayImage1
            // 
            this.cplDisplayImage1.BackColor = System.Drawing.SystemColors.Control;
            this.cplDisplayImage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cplDisplayImage1.Location = new System.Drawing.Point(12, 43);
            this.cplDisplayImage1.Name = "cplDisplayImage1";
            this.cplDisplayImage1.Size = new System.Drawing.Size(334, 329);
            this.cplDisplayImage1.TabIndex = 1;
            this.cplDisplayImage1.TabStop = false;
            // 
            // K3dConsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 419);
            this.Controls.Add(this.cplDisplayImage1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "K3dConsDlg";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.cplDisplayImage1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cplDisplayImage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
