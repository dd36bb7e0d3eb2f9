namespace SolriNia.Dialoge
{
    partial class DimBlkLabelDlg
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimBlkLabelDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.surfaceClrPb = new System.Windows.Forms.PictureBox();
            this.orderEditBtn = new System.Windows.Forms.Button();
            this.labelTb = new SolriNia.Controls.CplLabelTextBox();
            this.areaTb = new SolriNia.Controls.cplTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.weightTb = new SolriNia.Controls.cplTextBox();
            this.txt32768Lbl = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.countryCb = new SolriNia.Controls.CplCountryComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
            this.edit16384Btn = new System.Windows.Forms.Button();
            this.txt128Lbl = new System.Windows.Forms.Label();
            this.edit256Btn = new System.Windows.Forms.Button();
            this.edit16Btn = new System.Windows.Forms.Button();
            this.txt2Lbl = new System.Windows.Forms.Label();
            this.edit8Btn = new System.Windows.Forms.Button();
            this.orderLbl = new System.Windows.Forms.Label();
            this.edit4Btn = new System.Windows.Forms.Button();
            this.txt4Lbl = new System.Windows.Forms.Label();
            this.lbl26 = new System.Windows.Forms.Label();
            this.txt8Lbl = new System.Windows.Forms.Label();
            this.lbl25 = new System.Windows.Forms.Label();
            this.txt16Lbl = new System.Windows.Forms.Label();
            this.edit2Btn = new System.Windows.Forms.Button();
            this.txt256Lbl = new System.Windows.Forms.Label();
            this.edit128Btn = new System.Windows.Forms.Button();
            this.txt16384Lbl = new System.Windows.Forms.Label();
            this.edit32768Btn = new System.Windows.Forms.Button();
            this.val32768Tb = new SolriNia.Controls.CplLabelTextBox();
            this.surfaceLbl = new System.Windows.Forms.Label();
            this.val128Tb = new SolriNia.Controls.cplTextBox();
            this.surfaceBtn = new System.Windows.Forms.Button();
            this.val2Tb = new SolriNia.Controls.cplTextBox();
            this.val16384Tb = new SolriNia.Controls.cplTextBox();
            this.val4Tb = new SolriNia.Controls.cplTextBox();
            this.isSurfaceChk = new System.Windows.Forms.CheckBox();
            this.val8Tb = new SolriNia.Controls.cplTextBox();
            this.val256Tb = new SolriNia.Controls.cplTextBox();
            this.val16Tb = new SolriNia.Controls.cplTextBox();
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl31 = new System.Windows.Forms.Label();
            this.coatTb = new SolriNia.Controls.cplTextBox();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surfaceClrPb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(260, 564);
            this.panel4.Margin = new System.Windows.Forms.Padding(5);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.lbl31);
            this.gb1.Controls.Add(this.coatTb);
            this.gb1.Controls.Add(this.surfaceClrPb);
            this.gb1.Controls.Add(this.orderEditBtn);
            this.gb1.Controls.Add(this.labelTb);
            this.gb1.Controls.Add(this.areaTb);
            this.gb1.Controls.Add(this.lbl3);
            this.gb1.Controls.Add(this.weightTb);
            this.gb1.Controls.Add(this.txt32768Lbl);
            this.gb1.Controls.Add(this.lbl10);
            this.gb1.Controls.Add(this.countryCb);
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.labelEditBtn);
            this.gb1.Controls.Add(this.edit16384Btn);
            this.gb1.Controls.Add(this.txt128Lbl);
            this.gb1.Controls.Add(this.edit256Btn);
            this.gb1.Controls.Add(this.edit16Btn);
            this.gb1.Controls.Add(this.txt2Lbl);
            this.gb1.Controls.Add(this.edit8Btn);
            this.gb1.Controls.Add(this.orderLbl);
            this.gb1.Controls.Add(this.edit4Btn);
            this.gb1.Controls.Add(this.txt4Lbl);
            this.gb1.Controls.Add(this.lbl26);
            this.gb1.Controls.Add(this.txt8Lbl);
            this.gb1.Controls.Add(this.lbl25);
            this.gb1.Controls.Add(this.txt16Lbl);
            this.gb1.Controls.Add(this.edit2Btn);
            this.gb1.Controls.Add(this.txt256Lbl);
            this.gb1.Controls.Add(this.edit128Btn);
            this.gb1.Controls.Add(this.txt16384Lbl);
            this.gb1.Controls.Add(this.edit32768Btn);
            this.gb1.Controls.Add(this.val32768Tb);
            this.gb1.Controls.Add(this.surfaceLbl);
            this.gb1.Controls.Add(this.val128Tb);
            this.gb1.Controls.Add(this.surfaceBtn);
            this.gb1.Controls.Add(this.val2Tb);
            this.gb1.Controls.Add(this.val16384Tb);
            this.gb1.Controls.Add(this.val4Tb);
            this.gb1.Controls.Add(this.isSurfaceChk);
            this.gb1.Controls.Add(this.val8Tb);
            this.gb1.Controls.Add(this.val256Tb);
            this.gb1.Controls.Add(this.val16Tb);
            this.gb1.Location = new System.Drawing.Point(76, 7);
            this.gb1.Margin = new System.Windows.Forms.Padding(4);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(4);
            this.gb1.Size = new System.Drawing.Size(490, 548);
            this.gb1.TabIndex = 38;
            this.gb1.TabStop = false;
            this.gb1.Text = "Eigenschaften";
            // 
            // surfaceClrPb
            // 
            this.surfaceClrPb.BackColor = System.Drawing.Color.Transparent;
            this.surfaceClrPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.surfaceClrPb.Location = new System.Drawing.Point(245, 480);
            this.surfaceClrPb.Margin = new System.Windows.Forms.Padding(4);
            this.surfaceClrPb.Name = "surfaceClrPb";
            this.surfaceClrPb.Size = new System.Drawing.Size(18, 17);
            this.surfaceClrPb.TabIndex = 50;
            this.surfaceClrPb.TabStop = false;
            // 
            // orderEditBtn
            // 
            this.orderEditBtn.Location = new System.Drawing.Point(21, 37);
            this.orderEditBtn.Margin = new System.Windows.Forms.Padding(4);
            this.orderEditBtn.Name = "orderEditBtn";
            this.orderEditBtn.Size = new System.Drawing.Size(107, 28);
            this.orderEditBtn.TabIndex = 1;
            this.orderEditBtn.Text = "Artikel";
            this.orderEditBtn.Click += new System.EventHandler(this.orderEditBtn_Click);
            // 
            // labelTb
            // 
            this.labelTb.Location = new System.Drawing.Point(177, 108);
            this.labelTb.Margin = new System.Windows.Forms.Padding(4);
            this.labelTb.Name = "labelTb";
            this.labelTb.Size = new System.Drawing.Size(243, 22);
            this.labelTb.TabIndex = 3;
            this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
            // 
            // areaTb
            // 
            this.areaTb.Location = new System.Drawing.Point(177, 428);
            this.areaTb.Margin = new System.Windows.Forms.Padding(4);
            this.areaTb.Name = "areaTb";
            this.areaTb.Size = new System.Drawing.Size(132, 22);
            this.areaTb.TabIndex = 78;
            this.areaTb.Validating += new System.ComponentModel.CancelEventHandler(this.areaTb_Validating);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(24, 112);
            this.lbl3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(90, 17);
            this.lbl3.TabIndex = 45;
            this.lbl3.Text = "Bezeichnung";
            // 
            // weightTb
            // 
            this.weightTb.Location = new System.Drawing.Point(177, 396);
            this.weightTb.Margin = new System.Windows.Forms.Padding(4);
            this.weightTb.Name = "weightTb";
            this.weightTb.Size = new System.Drawing.Size(132, 22);
            this.weightTb.TabIndex = 76;
            this.weightTb.Validating += new System.ComponentModel.CancelEventHandler(this.weightTb_Validating);
            // 
            // txt32768Lbl
            // 
            this.txt32768Lbl.AutoSize = true;
            this.txt32768Lbl.Location = new System.Drawing.Point(23, 144);
            this.txt32768Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt32768Lbl.Name = "txt32768Lbl";
            this.txt32768Lbl.Size = new System.Drawing.Size(88, 17);
            this.txt32768Lbl.TabIndex = 46;
            this.txt32768Lbl.Text = "Kurz/Artikel2";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(24, 432);
            this.lbl10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(50, 17);
            this.lbl10.TabIndex = 74;
            this.lbl10.Text = "Fläche";
            // 
            // countryCb
            // 
            this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryCb.Location = new System.Drawing.Point(177, 75);
            this.countryCb.Margin = new System.Windows.Forms.Padding(4);
            this.countryCb.Name = "countryCb";
            this.countryCb.Size = new System.Drawing.Size(299, 24);
            this.countryCb.TabIndex = 6;
            this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 400);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 17);
            this.label3.TabIndex = 73;
            this.label3.Text = "Gewicht";
            // 
            // labelEditBtn
            // 
            this.labelEditBtn.Location = new System.Drawing.Point(429, 108);
            this.labelEditBtn.Margin = new System.Windows.Forms.Padding(4);
            this.labelEditBtn.Name = "labelEditBtn";
            this.labelEditBtn.Size = new System.Drawing.Size(48, 28);
            this.labelEditBtn.TabIndex = 7;
            this.labelEditBtn.Text = "...";
            this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
            // 
            // edit16384Btn
            // 
            this.edit16384Btn.Location = new System.Drawing.Point(319, 362);
            this.edit16384Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit16384Btn.Name = "edit16384Btn";
            this.edit16384Btn.Size = new System.Drawing.Size(48, 28);
            this.edit16384Btn.TabIndex = 72;
            this.edit16384Btn.Text = "...";
            this.edit16384Btn.Click += new System.EventHandler(this.edit16384Btn_Click);
            // 
            // txt128Lbl
            // 
            this.txt128Lbl.AutoSize = true;
            this.txt128Lbl.Location = new System.Drawing.Point(23, 176);
            this.txt128Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt128Lbl.Name = "txt128Lbl";
            this.txt128Lbl.Size = new System.Drawing.Size(42, 17);
            this.txt128Lbl.TabIndex = 47;
            this.txt128Lbl.Text = "Norm";
            // 
            // edit256Btn
            // 
            this.edit256Btn.Location = new System.Drawing.Point(319, 330);
            this.edit256Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit256Btn.Name = "edit256Btn";
            this.edit256Btn.Size = new System.Drawing.Size(48, 28);
            this.edit256Btn.TabIndex = 71;
            this.edit256Btn.Text = "...";
            this.edit256Btn.Click += new System.EventHandler(this.edit256Btn_Click);
            // 
            // edit16Btn
            // 
            this.edit16Btn.Location = new System.Drawing.Point(319, 298);
            this.edit16Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit16Btn.Name = "edit16Btn";
            this.edit16Btn.Size = new System.Drawing.Size(48, 28);
            this.edit16Btn.TabIndex = 70;
            this.edit16Btn.Text = "...";
            this.edit16Btn.Click += new System.EventHandler(this.edit16Btn_Click);
            // 
            // txt2Lbl
            // 
            this.txt2Lbl.AutoSize = true;
            this.txt2Lbl.Location = new System.Drawing.Point(23, 208);
            this.txt2Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt2Lbl.Name = "txt2Lbl";
            this.txt2Lbl.Size = new System.Drawing.Size(58, 17);
            this.txt2Lbl.TabIndex = 48;
            this.txt2Lbl.Text = "Material";
            // 
            // edit8Btn
            // 
            this.edit8Btn.Location = new System.Drawing.Point(319, 266);
            this.edit8Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit8Btn.Name = "edit8Btn";
            this.edit8Btn.Size = new System.Drawing.Size(48, 28);
            this.edit8Btn.TabIndex = 69;
            this.edit8Btn.Text = "...";
            this.edit8Btn.Click += new System.EventHandler(this.edit8Btn_Click);
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(173, 43);
            this.orderLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(42, 17);
            this.orderLbl.TabIndex = 4;
            this.orderLbl.Text = "order";
            // 
            // edit4Btn
            // 
            this.edit4Btn.Location = new System.Drawing.Point(319, 234);
            this.edit4Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit4Btn.Name = "edit4Btn";
            this.edit4Btn.Size = new System.Drawing.Size(48, 28);
            this.edit4Btn.TabIndex = 68;
            this.edit4Btn.Text = "...";
            this.edit4Btn.Click += new System.EventHandler(this.edit4Btn_Click);
            // 
            // txt4Lbl
            // 
            this.txt4Lbl.AutoSize = true;
            this.txt4Lbl.Location = new System.Drawing.Point(23, 240);
            this.txt4Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt4Lbl.Name = "txt4Lbl";
            this.txt4Lbl.Size = new System.Drawing.Size(70, 17);
            this.txt4Lbl.TabIndex = 49;
            this.txt4Lbl.Text = "Nennmaß";
            // 
            // lbl26
            // 
            this.lbl26.AutoSize = true;
            this.lbl26.Location = new System.Drawing.Point(320, 432);
            this.lbl26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl26.Name = "lbl26";
            this.lbl26.Size = new System.Drawing.Size(24, 17);
            this.lbl26.TabIndex = 25;
            this.lbl26.Text = "m²";
            // 
            // txt8Lbl
            // 
            this.txt8Lbl.AutoSize = true;
            this.txt8Lbl.Location = new System.Drawing.Point(23, 272);
            this.txt8Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt8Lbl.Name = "txt8Lbl";
            this.txt8Lbl.Size = new System.Drawing.Size(48, 17);
            this.txt8Lbl.TabIndex = 50;
            this.txt8Lbl.Text = "Länge";
            // 
            // lbl25
            // 
            this.lbl25.AutoSize = true;
            this.lbl25.Location = new System.Drawing.Point(319, 400);
            this.lbl25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl25.Name = "lbl25";
            this.lbl25.Size = new System.Drawing.Size(23, 17);
            this.lbl25.TabIndex = 24;
            this.lbl25.Text = "kg";
            // 
            // txt16Lbl
            // 
            this.txt16Lbl.AutoSize = true;
            this.txt16Lbl.Location = new System.Drawing.Point(23, 304);
            this.txt16Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt16Lbl.Name = "txt16Lbl";
            this.txt16Lbl.Size = new System.Drawing.Size(43, 17);
            this.txt16Lbl.TabIndex = 51;
            this.txt16Lbl.Text = "Dicke";
            // 
            // edit2Btn
            // 
            this.edit2Btn.Location = new System.Drawing.Point(319, 202);
            this.edit2Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit2Btn.Name = "edit2Btn";
            this.edit2Btn.Size = new System.Drawing.Size(48, 28);
            this.edit2Btn.TabIndex = 67;
            this.edit2Btn.Text = "...";
            this.edit2Btn.Click += new System.EventHandler(this.edit2Btn_Click);
            // 
            // txt256Lbl
            // 
            this.txt256Lbl.AutoSize = true;
            this.txt256Lbl.Location = new System.Drawing.Point(23, 336);
            this.txt256Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt256Lbl.Name = "txt256Lbl";
            this.txt256Lbl.Size = new System.Drawing.Size(61, 17);
            this.txt256Lbl.TabIndex = 52;
            this.txt256Lbl.Text = "Variante";
            // 
            // edit128Btn
            // 
            this.edit128Btn.Location = new System.Drawing.Point(319, 170);
            this.edit128Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit128Btn.Name = "edit128Btn";
            this.edit128Btn.Size = new System.Drawing.Size(48, 28);
            this.edit128Btn.TabIndex = 66;
            this.edit128Btn.Text = "...";
            this.edit128Btn.Click += new System.EventHandler(this.edit128Btn_Click);
            // 
            // txt16384Lbl
            // 
            this.txt16384Lbl.AutoSize = true;
            this.txt16384Lbl.Location = new System.Drawing.Point(23, 368);
            this.txt16384Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txt16384Lbl.Name = "txt16384Lbl";
            this.txt16384Lbl.Size = new System.Drawing.Size(52, 17);
            this.txt16384Lbl.TabIndex = 53;
            this.txt16384Lbl.Text = "Radius";
            // 
            // edit32768Btn
            // 
            this.edit32768Btn.Location = new System.Drawing.Point(429, 140);
            this.edit32768Btn.Margin = new System.Windows.Forms.Padding(4);
            this.edit32768Btn.Name = "edit32768Btn";
            this.edit32768Btn.Size = new System.Drawing.Size(48, 28);
            this.edit32768Btn.TabIndex = 65;
            this.edit32768Btn.Text = "...";
            this.edit32768Btn.Click += new System.EventHandler(this.edit32768Btn_Click);
            // 
            // val32768Tb
            // 
            this.val32768Tb.Location = new System.Drawing.Point(177, 140);
            this.val32768Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val32768Tb.Name = "val32768Tb";
            this.val32768Tb.Size = new System.Drawing.Size(243, 22);
            this.val32768Tb.TabIndex = 56;
            this.val32768Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val32768Tb_Validating);
            // 
            // surfaceLbl
            // 
            this.surfaceLbl.AutoSize = true;
            this.surfaceLbl.Location = new System.Drawing.Point(279, 481);
            this.surfaceLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.surfaceLbl.Name = "surfaceLbl";
            this.surfaceLbl.Size = new System.Drawing.Size(55, 17);
            this.surfaceLbl.TabIndex = 29;
            this.surfaceLbl.Text = "surface";
            // 
            // val128Tb
            // 
            this.val128Tb.Location = new System.Drawing.Point(177, 172);
            this.val128Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val128Tb.Name = "val128Tb";
            this.val128Tb.Size = new System.Drawing.Size(132, 22);
            this.val128Tb.TabIndex = 57;
            this.val128Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val128Tb_Validating);
            // 
            // surfaceBtn
            // 
            this.surfaceBtn.Location = new System.Drawing.Point(65, 475);
            this.surfaceBtn.Margin = new System.Windows.Forms.Padding(4);
            this.surfaceBtn.Name = "surfaceBtn";
            this.surfaceBtn.Size = new System.Drawing.Size(160, 28);
            this.surfaceBtn.TabIndex = 28;
            this.surfaceBtn.Text = "Oberfläche";
            this.surfaceBtn.Click += new System.EventHandler(this.surfaceBtn_Click);
            // 
            // val2Tb
            // 
            this.val2Tb.Location = new System.Drawing.Point(177, 204);
            this.val2Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val2Tb.Name = "val2Tb";
            this.val2Tb.Size = new System.Drawing.Size(132, 22);
            this.val2Tb.TabIndex = 58;
            this.val2Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val2Tb_Validating);
            // 
            // val16384Tb
            // 
            this.val16384Tb.Location = new System.Drawing.Point(177, 364);
            this.val16384Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val16384Tb.Name = "val16384Tb";
            this.val16384Tb.Size = new System.Drawing.Size(132, 22);
            this.val16384Tb.TabIndex = 63;
            this.val16384Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val16384Tb_Validating);
            // 
            // val4Tb
            // 
            this.val4Tb.Location = new System.Drawing.Point(177, 236);
            this.val4Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val4Tb.Name = "val4Tb";
            this.val4Tb.Size = new System.Drawing.Size(132, 22);
            this.val4Tb.TabIndex = 59;
            this.val4Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val4Tb_Validating);
            // 
            // isSurfaceChk
            // 
            this.isSurfaceChk.AutoSize = true;
            this.isSurfaceChk.Location = new System.Drawing.Point(28, 481);
            this.isSurfaceChk.Margin = new System.Windows.Forms.Padding(4);
            this.isSurfaceChk.Name = "isSurfaceChk";
            this.isSurfaceChk.Size = new System.Drawing.Size(18, 17);
            this.isSurfaceChk.TabIndex = 27;
            this.isSurfaceChk.UseVisualStyleBackColor = true;
            this.isSurfaceChk.CheckedChanged += new System.EventHandler(this.isSurfaceChk_CheckedChanged);
            // 
            // val8Tb
            // 
            this.val8Tb.Location = new System.Drawing.Point(177, 268);
            this.val8Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val8Tb.Name = "val8Tb";
            this.val8Tb.Size = new System.Drawing.Size(132, 22);
            this.val8Tb.TabIndex = 60;
            this.val8Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val8Tb_Validating);
            // 
            // val256Tb
            // 
            this.val256Tb.Location = new System.Drawing.Point(177, 332);
            this.val256Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val256Tb.Name = "val256Tb";
            this.val256Tb.Size = new System.Drawing.Size(132, 22);
            this.val256Tb.TabIndex = 62;
            this.val256Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val256Tb_Validating);
            // 
            // val16Tb
            // 
            this.val16Tb.Location = new System.Drawing.Point(177, 300);
            this.val16Tb.Margin = new System.Windows.Forms.Padding(4);
            this.val16Tb.Name = "val16Tb";
            this.val16Tb.Size = new System.Drawing.Size(132, 22);
            this.val16Tb.TabIndex = 61;
            this.val16Tb.Validating += new System.ComponentModel.CancelEventHandler(this.val16Tb_Validating);
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.txtgenBtn.Location = new System.Drawing.Point(10, 505);
            this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(53, 49);
            this.txtgenBtn.TabIndex = 39;
            this.txtgenBtn.Tag = "txtgenBtn";
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(318, 516);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 17);
            this.label1.TabIndex = 81;
            this.label1.Text = "m²";
            // 
            // lbl31
            // 
            this.lbl31.AutoSize = true;
            this.lbl31.Location = new System.Drawing.Point(23, 515);
            this.lbl31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl31.Name = "lbl31";
            this.lbl31.Size = new System.Drawing.Size(93, 17);
            this.lbl31.TabIndex = 79;
            this.lbl31.Text = "Beschichtung";
            // 
            // coatTb
            // 
            this.coatTb.Location = new System.Drawing.Point(176, 511);
            this.coatTb.Margin = new System.Windows.Forms.Padding(4);
            this.coatTb.Name = "coatTb";
            this.coatTb.Size = new System.Drawing.Size(132, 22);
            this.coatTb.TabIndex = 80;
            this.coatTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.coatTb.Validating += new System.ComponentModel.CancelEventHandler(this.coatTb_Validating);
            // 
            // DimBlkLabelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 604);
            this.Controls.Add(this.txtgenBtn);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DimBlkLabelDlg";
            this.Text = "Blockbeschriftung zuweisen";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.txtgenBtn, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surfaceClrPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Button orderEditBtn;
        private SolriNia.Controls.CplLabelTextBox labelTb;
        private System.Windows.Forms.Label orderLbl;
        private SolriNia.Controls.CplCountryComboBox countryCb;
        private SolriNia.Controls.CplLabelEditButton labelEditBtn;
        private System.Windows.Forms.Label lbl25;
        private System.Windows.Forms.Label lbl26;
        private System.Windows.Forms.CheckBox isSurfaceChk;
        private System.Windows.Forms.Button surfaceBtn;
        private System.Windows.Forms.Label surfaceLbl;
        private SolriNia.Controls.CplTxtgenButton txtgenBtn;

        private System.Windows.Forms.PictureBox surfaceClrPb;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label txt32768Lbl;
        private System.Windows.Forms.Label txt128Lbl;
        private System.Windows.Forms.Label txt2Lbl;
        private System.Windows.Forms.Label txt4Lbl;
        private System.Windows.Forms.Label txt8Lbl;
        private System.Windows.Forms.Label txt16Lbl;
        private System.Windows.Forms.Label txt256Lbl;
        private System.Windows.Forms.Label txt16384Lbl;
        private SolriNia.Controls.CplLabelTextBox val32768Tb;
        private SolriNia.Controls.cplTextBox val128Tb;
        private SolriNia.Controls.cplTextBox val2Tb;
        private SolriNia.Controls.cplTextBox val4Tb;
        private SolriNia.Controls.cplTextBox val8Tb;
        private SolriNia.Controls.cplTextBox val16Tb;
        private SolriNia.Controls.cplTextBox val256Tb;
        private SolriNia.Controls.cplTextBox val16384Tb;
        private System.Windows.Forms.Button edit32768Btn;
        private System.Windows.Forms.Button edit128Btn;
        private System.Windows.Forms.Button edit2Btn;
        private System.Windows.Forms.Button edit4Btn;
        private System.Windows.Forms.Button edit8Btn;
        private System.Windows.Forms.Button edit16Btn;
        private System.Windows.Forms.Button edit256Btn;
        private System.Windows.Forms.Button edit16384Btn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl10;
        private SolriNia.Controls.cplTextBox weightTb;
        private SolriNia.Controls.cplTextBox areaTb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl31;
        private SolriNia.Controls.cplTextBox coatTb;

    }
}
