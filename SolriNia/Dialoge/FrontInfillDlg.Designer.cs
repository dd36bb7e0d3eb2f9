namespace SolriNia.Dialoge
{
    partial class FrontInfillDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontInfillDlg));
            this.gb_infill = new System.Windows.Forms.GroupBox();
            this.lbl_ver = new System.Windows.Forms.Label();
            this.lb_ver = new System.Windows.Forms.ListBox();
            this.lbl_hor = new System.Windows.Forms.Label();
            this.lb_hor = new System.Windows.Forms.ListBox();
            this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
            this.lbl_mode = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb_infill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(296, 339);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // gb_infill
            // 
            this.gb_infill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_infill.Controls.Add(this.lbl_ver);
            this.gb_infill.Controls.Add(this.lb_ver);
            this.gb_infill.Controls.Add(this.lbl_hor);
            this.gb_infill.Controls.Add(this.lb_hor);
            this.gb_infill.Location = new System.Drawing.Point(335, 11);
            this.gb_infill.Name = "gb_infill";
            this.gb_infill.Size = new System.Drawing.Size(191, 314);
            this.gb_infill.TabIndex = 1;
            this.gb_infill.TabStop = false;
            this.gb_infill.Text = "Position";
            // 
            // lbl_ver
            // 
            this.lbl_ver.AutoSize = true;
            this.lbl_ver.Location = new System.Drawing.Point(93, 16);
            this.lbl_ver.Name = "lbl_ver";
            this.lbl_ver.Size = new System.Drawing.Size(42, 13);
            this.lbl_ver.TabIndex = 3;
            this.lbl_ver.Text = "Vertikal";
            // 
            // lb_ver
            // 
            this.lb_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_ver.FormattingEnabled = true;
            this.lb_ver.Location = new System.Drawing.Point(96, 36);
            this.lb_ver.Name = "lb_ver";
            this.lb_ver.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_ver.Size = new System.Drawing.Size(81, 264);
            this.lb_ver.TabIndex = 2;
            this.lb_ver.SelectedIndexChanged += new System.EventHandler(this.lb_ver_SelectedIndexChanged);
            // 
            // lbl_hor
            // 
            this.lbl_hor.AutoSize = true;
            this.lbl_hor.Location = new System.Drawing.Point(6, 16);
            this.lbl_hor.Name = "lbl_hor";
            this.lbl_hor.Size = new System.Drawing.Size(54, 13);
            this.lbl_hor.TabIndex = 1;
            this.lbl_hor.Text = "Horizontal";
            // 
            // lb_hor
            // 
            this.lb_hor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_hor.FormattingEnabled = true;
            this.lb_hor.Location = new System.Drawing.Point(9, 36);
            this.lb_hor.Name = "lb_hor";
            this.lb_hor.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_hor.Size = new System.Drawing.Size(81, 264);
            this.lb_hor.TabIndex = 0;
            this.lb_hor.SelectedIndexChanged += new System.EventHandler(this.lb_hor_SelectedIndexChanged);
            // 
            // displayImage1
            // 
            this.displayImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.displayImage1.BackColor = System.Drawing.SystemColors.Control;
            this.displayImage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.displayImage1.Location = new System.Drawing.Point(14, 17);
            this.displayImage1.Name = "displayImage1";
            this.displayImage1.Size = new System.Drawing.Size(315, 308);
            this.displayImage1.TabIndex = 38;
            this.displayImage1.TabStop = false;
            // 
            // lbl_mode
            // 
            this.lbl_mode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_mode.AutoSize = true;
            this.lbl_mode.Location = new System.Drawing.Point(12, 345);
            this.lbl_mode.Name = "lbl_mode";
            this.lbl_mode.Size = new System.Drawing.Size(93, 13);
            this.lbl_mode.TabIndex = 2;
            this.lbl_mode.Text = "Auffüllungsmodus:";
            // 
            // FrontInfillDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 371);
            this.Controls.Add(this.displayImage1);
            this.Controls.Add(this.lbl_mode);
            this.Controls.Add(this.gb_infill);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(549, 407);
            this.Name = "AthFrontInfillDlg";
            this.Text = "Füllung";
            this.Controls.SetChildIndex(this.gb_infill, 0);
            this.Controls.SetChildIndex(this.lbl_mode, 0);
            this.Controls.SetChildIndex(this.displayImage1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.gb_infill.ResumeLayout(false);
            this.gb_infill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_infill;
        private System.Windows.Forms.Label lbl_hor;
        private System.Windows.Forms.ListBox lb_hor;
        private System.Windows.Forms.Label lbl_ver;
        private System.Windows.Forms.ListBox lb_ver;
        private SolriNia.Controls.CplDisplayImage displayImage1;
        private System.Windows.Forms.Label lbl_mode;
    }
}
