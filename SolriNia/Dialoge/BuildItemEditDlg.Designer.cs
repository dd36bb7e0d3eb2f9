namespace SolriNia.Dialoge
{
	partial class BuildItemEditDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildItemEditDlg));
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.rBtn = new System.Windows.Forms.Button();
			this.surfaceClrPb = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.orderEditBtn = new System.Windows.Forms.Button();
			this.matSelectBtn = new System.Windows.Forms.Button();
			this.labelTb = new SolriNia.Controls.CplLabelTextBox();
			this.orderLbl = new System.Windows.Forms.Label();
			this.matLbl = new System.Windows.Forms.Label();
			this.countryCb = new SolriNia.Controls.CplCountryComboBox();
			this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
			this.lbl9 = new System.Windows.Forms.Label();
			this.ndTb = new SolriNia.Controls.cplTextBox();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.widthTb = new SolriNia.Controls.cplTextBox();
			this.lenTb = new SolriNia.Controls.cplTextBox();
			this.heightTb = new SolriNia.Controls.cplTextBox();
			this.rTb = new SolriNia.Controls.cplTextBox();
			this.angTb = new SolriNia.Controls.cplTextBox();
			this.lbl21 = new System.Windows.Forms.Label();
			this.lbl22 = new System.Windows.Forms.Label();
			this.weightTb = new SolriNia.Controls.cplTextBox();
			this.areaTb = new SolriNia.Controls.cplTextBox();
			this.lbl25 = new System.Windows.Forms.Label();
			this.lbl26 = new System.Windows.Forms.Label();
			this.isSurfaceChk = new System.Windows.Forms.CheckBox();
			this.surfaceSelectBtn = new System.Windows.Forms.Button();
			this.surfaceLbl = new System.Windows.Forms.Label();
			this.lbl31 = new System.Windows.Forms.Label();
			this.coatTb = new SolriNia.Controls.cplTextBox();
			this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
			this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
			this.panel4.SuspendLayout();
			this.gb1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.surfaceClrPb)).BeginInit();
			this.athFavoritCtrl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(237, 444);
			this.panel4.Margin = new System.Windows.Forms.Padding(4);
			this.panel4.TabIndex = 0;
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.rBtn);
			this.gb1.Controls.Add(this.surfaceClrPb);
			this.gb1.Controls.Add(this.label1);
			this.gb1.Controls.Add(this.lbl4);
			this.gb1.Controls.Add(this.orderEditBtn);
			this.gb1.Controls.Add(this.matSelectBtn);
			this.gb1.Controls.Add(this.labelTb);
			this.gb1.Controls.Add(this.orderLbl);
			this.gb1.Controls.Add(this.matLbl);
			this.gb1.Controls.Add(this.countryCb);
			this.gb1.Controls.Add(this.labelEditBtn);
			this.gb1.Controls.Add(this.lbl9);
			this.gb1.Controls.Add(this.ndTb);
			this.gb1.Controls.Add(this.lbl13);
			this.gb1.Controls.Add(this.lbl14);
			this.gb1.Controls.Add(this.lbl15);
			this.gb1.Controls.Add(this.lbl17);
			this.gb1.Controls.Add(this.widthTb);
			this.gb1.Controls.Add(this.lenTb);
			this.gb1.Controls.Add(this.heightTb);
			this.gb1.Controls.Add(this.rTb);
			this.gb1.Controls.Add(this.angTb);
			this.gb1.Controls.Add(this.lbl21);
			this.gb1.Controls.Add(this.lbl22);
			this.gb1.Controls.Add(this.weightTb);
			this.gb1.Controls.Add(this.areaTb);
			this.gb1.Controls.Add(this.lbl25);
			this.gb1.Controls.Add(this.lbl26);
			this.gb1.Controls.Add(this.isSurfaceChk);
			this.gb1.Controls.Add(this.surfaceSelectBtn);
			this.gb1.Controls.Add(this.surfaceLbl);
			this.gb1.Controls.Add(this.lbl31);
			this.gb1.Controls.Add(this.coatTb);
			this.gb1.Location = new System.Drawing.Point(87, 5);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(380, 427);
			this.gb1.TabIndex = 3;
			this.gb1.TabStop = false;
			this.gb1.Text = "Eigenschaften";
			// 
			// rBtn
			// 
			this.rBtn.Location = new System.Drawing.Point(18, 246);
			this.rBtn.Name = "rBtn";
			this.rBtn.Size = new System.Drawing.Size(80, 23);
			this.rBtn.TabIndex = 16;
			this.rBtn.Text = "Durchmesser";
			this.rBtn.Click += new System.EventHandler(this.rBtn_Click);
			// 
			// surfaceClrPb
			// 
			this.surfaceClrPb.BackColor = System.Drawing.Color.Transparent;
			this.surfaceClrPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.surfaceClrPb.Location = new System.Drawing.Point(185, 371);
			this.surfaceClrPb.Name = "surfaceClrPb";
			this.surfaceClrPb.Size = new System.Drawing.Size(14, 14);
			this.surfaceClrPb.TabIndex = 50;
			this.surfaceClrPb.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(252, 399);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(18, 13);
			this.label1.TabIndex = 31;
			this.label1.Text = "m²";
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
			// orderEditBtn
			// 
			this.orderEditBtn.Location = new System.Drawing.Point(19, 87);
			this.orderEditBtn.Name = "orderEditBtn";
			this.orderEditBtn.Size = new System.Drawing.Size(80, 23);
			this.orderEditBtn.TabIndex = 4;
			this.orderEditBtn.Text = "Artikel";
			this.orderEditBtn.Click += new System.EventHandler(this.orderEditBtn_Click);
			// 
			// matSelectBtn
			// 
			this.matSelectBtn.Location = new System.Drawing.Point(19, 116);
			this.matSelectBtn.Name = "matSelectBtn";
			this.matSelectBtn.Size = new System.Drawing.Size(80, 23);
			this.matSelectBtn.TabIndex = 6;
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
			// orderLbl
			// 
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new System.Drawing.Point(139, 92);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size(31, 13);
			this.orderLbl.TabIndex = 5;
			this.orderLbl.Text = "order";
			// 
			// matLbl
			// 
			this.matLbl.AutoSize = true;
			this.matLbl.Location = new System.Drawing.Point(139, 121);
			this.matLbl.Name = "matLbl";
			this.matLbl.Size = new System.Drawing.Size(24, 13);
			this.matLbl.TabIndex = 7;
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
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(19, 148);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(60, 13);
			this.lbl9.TabIndex = 8;
			this.lbl9.Text = "Nenngröße";
			// 
			// ndTb
			// 
			this.ndTb.Location = new System.Drawing.Point(142, 145);
			this.ndTb.Name = "ndTb";
			this.ndTb.Size = new System.Drawing.Size(100, 20);
			this.ndTb.TabIndex = 9;
			this.ndTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ndTb.Validating += new System.ComponentModel.CancelEventHandler(this.ndTb_Validating);
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(19, 174);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(34, 13);
			this.lbl13.TabIndex = 10;
			this.lbl13.Text = "Breite";
			// 
			// lbl14
			// 
			this.lbl14.AutoSize = true;
			this.lbl14.Location = new System.Drawing.Point(19, 200);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(37, 13);
			this.lbl14.TabIndex = 12;
			this.lbl14.Text = "Länge";
			// 
			// lbl15
			// 
			this.lbl15.AutoSize = true;
			this.lbl15.Location = new System.Drawing.Point(19, 226);
			this.lbl15.Name = "lbl15";
			this.lbl15.Size = new System.Drawing.Size(33, 13);
			this.lbl15.TabIndex = 14;
			this.lbl15.Text = "Höhe";
			// 
			// lbl17
			// 
			this.lbl17.AutoSize = true;
			this.lbl17.Location = new System.Drawing.Point(19, 278);
			this.lbl17.Name = "lbl17";
			this.lbl17.Size = new System.Drawing.Size(40, 13);
			this.lbl17.TabIndex = 18;
			this.lbl17.Text = "Winkel";
			// 
			// widthTb
			// 
			this.widthTb.Location = new System.Drawing.Point(142, 171);
			this.widthTb.Name = "widthTb";
			this.widthTb.Size = new System.Drawing.Size(100, 20);
			this.widthTb.TabIndex = 11;
			this.widthTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.widthTb.Validating += new System.ComponentModel.CancelEventHandler(this.widthTb_Validating);
			// 
			// lenTb
			// 
			this.lenTb.Location = new System.Drawing.Point(142, 197);
			this.lenTb.Name = "lenTb";
			this.lenTb.Size = new System.Drawing.Size(100, 20);
			this.lenTb.TabIndex = 13;
			this.lenTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lenTb.Validating += new System.ComponentModel.CancelEventHandler(this.lenTb_Validating);
			// 
			// heightTb
			// 
			this.heightTb.Location = new System.Drawing.Point(142, 223);
			this.heightTb.Name = "heightTb";
			this.heightTb.Size = new System.Drawing.Size(100, 20);
			this.heightTb.TabIndex = 15;
			this.heightTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.heightTb.Validating += new System.ComponentModel.CancelEventHandler(this.heightTb_Validating);
			// 
			// rTb
			// 
			this.rTb.Location = new System.Drawing.Point(142, 249);
			this.rTb.Name = "rTb";
			this.rTb.Size = new System.Drawing.Size(100, 20);
			this.rTb.TabIndex = 17;
			this.rTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.rTb.Validating += new System.ComponentModel.CancelEventHandler(this.rTb_Validating);
			// 
			// angTb
			// 
			this.angTb.Location = new System.Drawing.Point(142, 275);
			this.angTb.Name = "angTb";
			this.angTb.Size = new System.Drawing.Size(100, 20);
			this.angTb.TabIndex = 19;
			this.angTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.angTb.Validating += new System.ComponentModel.CancelEventHandler(this.angTb_Validating);
			// 
			// lbl21
			// 
			this.lbl21.AutoSize = true;
			this.lbl21.Location = new System.Drawing.Point(16, 304);
			this.lbl21.Name = "lbl21";
			this.lbl21.Size = new System.Drawing.Size(46, 13);
			this.lbl21.TabIndex = 20;
			this.lbl21.Text = "Gewicht";
			// 
			// lbl22
			// 
			this.lbl22.AutoSize = true;
			this.lbl22.Location = new System.Drawing.Point(16, 330);
			this.lbl22.Name = "lbl22";
			this.lbl22.Size = new System.Drawing.Size(39, 13);
			this.lbl22.TabIndex = 23;
			this.lbl22.Text = "Fläche";
			// 
			// weightTb
			// 
			this.weightTb.Location = new System.Drawing.Point(142, 301);
			this.weightTb.Name = "weightTb";
			this.weightTb.Size = new System.Drawing.Size(100, 20);
			this.weightTb.TabIndex = 21;
			this.weightTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.weightTb.Validating += new System.ComponentModel.CancelEventHandler(this.weightTb_Validating);
			// 
			// areaTb
			// 
			this.areaTb.Location = new System.Drawing.Point(142, 327);
			this.areaTb.Name = "areaTb";
			this.areaTb.Size = new System.Drawing.Size(100, 20);
			this.areaTb.TabIndex = 24;
			this.areaTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.areaTb.Validating += new System.ComponentModel.CancelEventHandler(this.areaTb_Validating);
			// 
			// lbl25
			// 
			this.lbl25.AutoSize = true;
			this.lbl25.Location = new System.Drawing.Point(252, 304);
			this.lbl25.Name = "lbl25";
			this.lbl25.Size = new System.Drawing.Size(19, 13);
			this.lbl25.TabIndex = 22;
			this.lbl25.Text = "kg";
			// 
			// lbl26
			// 
			this.lbl26.AutoSize = true;
			this.lbl26.Location = new System.Drawing.Point(252, 330);
			this.lbl26.Name = "lbl26";
			this.lbl26.Size = new System.Drawing.Size(18, 13);
			this.lbl26.TabIndex = 25;
			this.lbl26.Text = "m²";
			// 
			// isSurfaceChk
			// 
			this.isSurfaceChk.AutoSize = true;
			this.isSurfaceChk.Location = new System.Drawing.Point(22, 372);
			this.isSurfaceChk.Name = "isSurfaceChk";
			this.isSurfaceChk.Size = new System.Drawing.Size(15, 14);
			this.isSurfaceChk.TabIndex = 26;
			this.isSurfaceChk.UseVisualStyleBackColor = true;
			this.isSurfaceChk.CheckedChanged += new System.EventHandler(this.isSurfaceChk_CheckedChanged);
			// 
			// surfaceSelectBtn
			// 
			this.surfaceSelectBtn.Location = new System.Drawing.Point(50, 367);
			this.surfaceSelectBtn.Name = "surfaceSelectBtn";
			this.surfaceSelectBtn.Size = new System.Drawing.Size(120, 23);
			this.surfaceSelectBtn.TabIndex = 27;
			this.surfaceSelectBtn.Text = "Oberfläche";
			this.surfaceSelectBtn.Click += new System.EventHandler(this.surfaceSelectBtn_Click);
			// 
			// surfaceLbl
			// 
			this.surfaceLbl.AutoSize = true;
			this.surfaceLbl.Location = new System.Drawing.Point(210, 372);
			this.surfaceLbl.Name = "surfaceLbl";
			this.surfaceLbl.Size = new System.Drawing.Size(42, 13);
			this.surfaceLbl.TabIndex = 28;
			this.surfaceLbl.Text = "surface";
			// 
			// lbl31
			// 
			this.lbl31.AutoSize = true;
			this.lbl31.Location = new System.Drawing.Point(19, 399);
			this.lbl31.Name = "lbl31";
			this.lbl31.Size = new System.Drawing.Size(72, 13);
			this.lbl31.TabIndex = 29;
			this.lbl31.Text = "Beschichtung";
			// 
			// coatTb
			// 
			this.coatTb.Location = new System.Drawing.Point(142, 396);
			this.coatTb.Name = "coatTb";
			this.coatTb.Size = new System.Drawing.Size(100, 20);
			this.coatTb.TabIndex = 30;
			this.coatTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.coatTb.Validating += new System.ComponentModel.CancelEventHandler(this.coatTb_Validating);
			// 
			// txtgenBtn
			// 
			this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
			this.txtgenBtn.Location = new System.Drawing.Point(24, 392);
			this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
			this.txtgenBtn.Name = "txtgenBtn";
			this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
			this.txtgenBtn.TabIndex = 4;
			this.txtgenBtn.Tag = "txtgenBtn";
			this.txtgenBtn.UseVisualStyleBackColor = true;
			this.txtgenBtn.Click += new System.EventHandler(this.txtgen_btn_Click);
			// 
			// athFavoritCtrl1
			// 
			this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athFavoritCtrl1.Location = new System.Drawing.Point(8, 8);
			this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
			this.athFavoritCtrl1.Name = "athFavoritCtrl1";
			this.athFavoritCtrl1.ObjType = "";
			this.athFavoritCtrl1.RestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
			this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
			this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
			this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
			this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click);
			this.athFavoritCtrl1.SaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
			this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
			this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
			this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
			this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.SaveBtn.Click += new System.EventHandler(this.athFavoritCtrl1_SaveBtn_Click);
			this.athFavoritCtrl1.Size = new System.Drawing.Size(76, 31);
			this.athFavoritCtrl1.TabIndex = 1;
			// 
			// BuildItemEditDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(474, 476);
			this.Controls.Add(this.athFavoritCtrl1);
			this.Controls.Add(this.txtgenBtn);
			this.Controls.Add(this.gb1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "BuildItemEditDlg";
			this.Text = "Position";
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.gb1, 0);
			this.Controls.SetChildIndex(this.txtgenBtn, 0);
			this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
			this.panel4.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.surfaceClrPb)).EndInit();
			this.athFavoritCtrl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
