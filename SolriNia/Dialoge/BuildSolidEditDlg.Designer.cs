namespace SolriNia.Dialoge
{
  partial class BuildSolidEditDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private SolriNia.Controls.CplTxtgenButton txtgenBtn;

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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildSolidEditDlg));
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lbl4 = new System.Windows.Forms.Label();
            this.matSelectBtn = new System.Windows.Forms.Button();
            this.labelTb = new SolriNia.Controls.CplLabelTextBox();
            this.matLbl = new System.Windows.Forms.Label();
            this.countryCb = new SolriNia.Controls.CplCountryComboBox();
            this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
            this.lbl21 = new System.Windows.Forms.Label();
            this.lbl22 = new System.Windows.Forms.Label();
            this.weightLbl = new System.Windows.Forms.Label();
            this.areaLbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(204, 206);
            this.panel4.TabIndex = 2;
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.txtgenBtn.Location = new System.Drawing.Point(7, 152);
            this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.txtgenBtn.TabIndex = 1;
            this.txtgenBtn.Tag = "txtgenBtn";
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lbl4);
            this.gb1.Controls.Add(this.matSelectBtn);
            this.gb1.Controls.Add(this.labelTb);
            this.gb1.Controls.Add(this.matLbl);
            this.gb1.Controls.Add(this.countryCb);
            this.gb1.Controls.Add(this.labelEditBtn);
            this.gb1.Controls.Add(this.lbl21);
            this.gb1.Controls.Add(this.lbl22);
            this.gb1.Controls.Add(this.weightLbl);
            this.gb1.Controls.Add(this.areaLbl);
            this.gb1.Location = new System.Drawing.Point(54, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(380, 183);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Eigenschaften";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(16, 32);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(69, 13);
            this.lbl4.TabIndex = 0;
            this.lbl4.Text = "Bezeichnung";
            // 
            // matSelectBtn
            // 
            this.matSelectBtn.Location = new System.Drawing.Point(19, 89);
            this.matSelectBtn.Name = "matSelectBtn";
            this.matSelectBtn.Size = new System.Drawing.Size(80, 23);
            this.matSelectBtn.TabIndex = 4;
            this.matSelectBtn.Text = "Material";
            this.matSelectBtn.Click += new System.EventHandler(this.matSelectBtn_Click);
            // 
            // labelTb
            // 
            this.labelTb.Location = new System.Drawing.Point(142, 56);
            this.labelTb.Name = "labelTb";
            this.labelTb.Size = new System.Drawing.Size(225, 20);
            this.labelTb.TabIndex = 3;
            this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
            // 
            // matLbl
            // 
            this.matLbl.AutoSize = true;
            this.matLbl.Location = new System.Drawing.Point(139, 94);
            this.matLbl.Name = "matLbl";
            this.matLbl.Size = new System.Drawing.Size(24, 13);
            this.matLbl.TabIndex = 5;
            this.matLbl.Text = "mat";
            // 
            // countryCb
            // 
            this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryCb.Location = new System.Drawing.Point(142, 29);
            this.countryCb.Name = "countryCb";
            this.countryCb.Size = new System.Drawing.Size(183, 21);
            this.countryCb.TabIndex = 1;
            this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
            // 
            // labelEditBtn
            // 
            this.labelEditBtn.Location = new System.Drawing.Point(331, 29);
            this.labelEditBtn.Name = "labelEditBtn";
            this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
            this.labelEditBtn.TabIndex = 2;
            this.labelEditBtn.Text = "...";
            this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
            // 
            // lbl21
            // 
            this.lbl21.AutoSize = true;
            this.lbl21.Location = new System.Drawing.Point(16, 128);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(46, 13);
            this.lbl21.TabIndex = 6;
            this.lbl21.Text = "Gewicht";
            // 
            // lbl22
            // 
            this.lbl22.AutoSize = true;
            this.lbl22.Location = new System.Drawing.Point(16, 154);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(39, 13);
            this.lbl22.TabIndex = 8;
            this.lbl22.Text = "Fläche";
            // 
            // weightLbl
            // 
            this.weightLbl.AutoSize = true;
            this.weightLbl.Location = new System.Drawing.Point(139, 128);
            this.weightLbl.Name = "weightLbl";
            this.weightLbl.Size = new System.Drawing.Size(19, 13);
            this.weightLbl.TabIndex = 7;
            this.weightLbl.Text = "kg";
            // 
            // areaLbl
            // 
            this.areaLbl.AutoSize = true;
            this.areaLbl.Location = new System.Drawing.Point(139, 154);
            this.areaLbl.Name = "areaLbl";
            this.areaLbl.Size = new System.Drawing.Size(18, 13);
            this.areaLbl.TabIndex = 9;
            this.areaLbl.Text = "m²";
            // 
            // BuildSolidEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 238);
            this.Controls.Add(this.txtgenBtn);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuildSolidEditDlg";
            this.Text = "Volumenkörper";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.txtgenBtn, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Button matSelectBtn;
        private SolriNia.Controls.CplLabelTextBox labelTb;
        private System.Windows.Forms.Label matLbl;
        private SolriNia.Controls.CplCountryComboBox countryCb;
        private SolriNia.Controls.CplLabelEditButton labelEditBtn;
        private System.Windows.Forms.Label lbl21;
        private System.Windows.Forms.Label lbl22;
        private System.Windows.Forms.Label weightLbl;
        private System.Windows.Forms.Label areaLbl;

  }
}
