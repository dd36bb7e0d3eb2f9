using System.Windows.Forms;

using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    partial class LdrAnnoSetDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LdrAnnoSetDlg));
            this.scalesLb = new System.Windows.Forms.ListBox();
            this.scaleLbl = new System.Windows.Forms.Label();
            this.scaleTb = new SolriNia.Controls.cplTextBox();
            this.remBtn = new System.Windows.Forms.Button();
            this.addBtn = new System.Windows.Forms.Button();
            this.scalesLbl = new System.Windows.Forms.Label();
            this.ldrLbl = new System.Windows.Forms.Label();
            this.ldrLb = new System.Windows.Forms.ListBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.ignScaleChk = new System.Windows.Forms.CheckBox();
            this.dimannoChk = new System.Windows.Forms.CheckBox();
            this.annoImg = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annoImg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(135, 408);
            this.panel4.TabIndex = 0;
            // 
            // scalesLb
            // 
            this.scalesLb.FormattingEnabled = true;
            this.scalesLb.Location = new System.Drawing.Point(214, 64);
            this.scalesLb.Name = "scalesLb";
            this.scalesLb.Size = new System.Drawing.Size(150, 251);
            this.scalesLb.TabIndex = 18;
            this.scalesLb.SelectedIndexChanged += new System.EventHandler(this.scalesLb_SelectedIndexChanged);
            // 
            // scaleLbl
            // 
            this.scaleLbl.AutoSize = true;
            this.scaleLbl.Location = new System.Drawing.Point(211, 324);
            this.scaleLbl.Name = "scaleLbl";
            this.scaleLbl.Size = new System.Drawing.Size(37, 13);
            this.scaleLbl.TabIndex = 20;
            this.scaleLbl.Tag = "";
            this.scaleLbl.Text = "Faktor";
            // 
            // scaleTb
            // 
            this.scaleTb.Location = new System.Drawing.Point(283, 321);
            this.scaleTb.Name = "scaleTb";
            this.scaleTb.Size = new System.Drawing.Size(81, 20);
            this.scaleTb.TabIndex = 19;
            this.scaleTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.scaleTb.Validating += new System.ComponentModel.CancelEventHandler(this.scaleTb_Validating);
            // 
            // remBtn
            // 
            this.remBtn.Location = new System.Drawing.Point(168, 93);
            this.remBtn.Name = "remBtn";
            this.remBtn.Size = new System.Drawing.Size(40, 23);
            this.remBtn.TabIndex = 16;
            this.remBtn.Text = ">";
            this.remBtn.UseVisualStyleBackColor = true;
            this.remBtn.Click += new System.EventHandler(this.remBtn_Click);
            // 
            // addBtn
            // 
            this.addBtn.Location = new System.Drawing.Point(168, 64);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(40, 23);
            this.addBtn.TabIndex = 15;
            this.addBtn.Text = "<";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // scalesLbl
            // 
            this.scalesLbl.AutoSize = true;
            this.scalesLbl.Location = new System.Drawing.Point(211, 41);
            this.scalesLbl.Name = "scalesLbl";
            this.scalesLbl.Size = new System.Drawing.Size(48, 13);
            this.scalesLbl.TabIndex = 17;
            this.scalesLbl.Text = "Maßstab";
            // 
            // ldrLbl
            // 
            this.ldrLbl.AutoSize = true;
            this.ldrLbl.Location = new System.Drawing.Point(9, 40);
            this.ldrLbl.Name = "ldrLbl";
            this.ldrLbl.Size = new System.Drawing.Size(66, 13);
            this.ldrLbl.TabIndex = 13;
            this.ldrLbl.Text = "Beschriftung";
            // 
            // ldrLb
            // 
            this.ldrLb.FormattingEnabled = true;
            this.ldrLb.Location = new System.Drawing.Point(12, 64);
            this.ldrLb.Name = "ldrLb";
            this.ldrLb.Size = new System.Drawing.Size(150, 251);
            this.ldrLb.TabIndex = 21;
            this.ldrLb.SelectedIndexChanged += new System.EventHandler(this.ldrLb_SelectedIndexChanged);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.ignScaleChk);
            this.gb1.Location = new System.Drawing.Point(12, 347);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(353, 52);
            this.gb1.TabIndex = 38;
            this.gb1.TabStop = false;
            this.gb1.Text = "Anwenden";
            // 
            // ignScaleChk
            // 
            this.ignScaleChk.AutoSize = true;
            this.ignScaleChk.Location = new System.Drawing.Point(20, 20);
            this.ignScaleChk.Name = "ignScaleChk";
            this.ignScaleChk.Size = new System.Drawing.Size(134, 17);
            this.ignScaleChk.TabIndex = 0;
            this.ignScaleChk.Text = "Ignoriere Skalierbarkeit";
            this.ignScaleChk.UseVisualStyleBackColor = true;
            this.ignScaleChk.CheckedChanged += new System.EventHandler(this.ignScaleChk_CheckedChanged);
            // 
            // dimannoChk
            // 
            this.dimannoChk.AutoSize = true;
            this.dimannoChk.Location = new System.Drawing.Point(12, 12);
            this.dimannoChk.Name = "dimannoChk";
            this.dimannoChk.Size = new System.Drawing.Size(71, 17);
            this.dimannoChk.TabIndex = 39;
            this.dimannoChk.Text = "skalierbar";
            this.dimannoChk.UseVisualStyleBackColor = true;
            this.dimannoChk.CheckedChanged += new System.EventHandler(this.dimannoChk_CheckedChanged);
            // 
            // annoImg
            // 
            this.annoImg.BackColor = System.Drawing.Color.Transparent;
            this.annoImg.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
            this.annoImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.annoImg.Location = new System.Drawing.Point(135, 12);
            this.annoImg.Name = "annoImg";
            this.annoImg.Size = new System.Drawing.Size(17, 17);
            this.annoImg.TabIndex = 40;
            this.annoImg.TabStop = false;
            this.annoImg.Visible = false;
            // 
            // LdrAnnoSetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 440);
            this.Controls.Add(this.annoImg);
            this.Controls.Add(this.dimannoChk);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.ldrLb);
            this.Controls.Add(this.scalesLb);
            this.Controls.Add(this.scaleLbl);
            this.Controls.Add(this.scaleTb);
            this.Controls.Add(this.remBtn);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.scalesLbl);
            this.Controls.Add(this.ldrLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(388, 478);
            this.Name = "LdrAnnoSetDlg";
            this.Text = "Beschriftungsmaßstäbe";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.ldrLbl, 0);
            this.Controls.SetChildIndex(this.scalesLbl, 0);
            this.Controls.SetChildIndex(this.addBtn, 0);
            this.Controls.SetChildIndex(this.remBtn, 0);
            this.Controls.SetChildIndex(this.scaleTb, 0);
            this.Controls.SetChildIndex(this.scaleLbl, 0);
            this.Controls.SetChildIndex(this.scalesLb, 0);
            this.Controls.SetChildIndex(this.ldrLb, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.dimannoChk, 0);
            this.Controls.SetChildIndex(this.annoImg, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annoImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox scalesLb;
        private Label scaleLbl;
        private cplTextBox scaleTb;
        private Button remBtn;
        private Button addBtn;
        private Label scalesLbl;
        private Label ldrLbl;
        private ListBox ldrLb;
        private GroupBox gb1;
        private CheckBox ignScaleChk;
        private CheckBox dimannoChk;
        private PictureBox annoImg;
    }
}
