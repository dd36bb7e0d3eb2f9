namespace SolriNia.Dialoge
{
    partial class StairStyleEditDlg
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
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows-Designer-generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StairStyleEditDlg));
            this.img_dp = new SolriNia.Controls.CplDisplayImage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.parm5_panel = new System.Windows.Forms.Panel();
            this.toggle5_txt_lbl = new System.Windows.Forms.Label();
            this.toggle5_chk = new System.Windows.Forms.CheckBox();
            this.parm5_tb = new SolriNia.Controls.cplTextBox();
            this.parm5_txt_lbl = new System.Windows.Forms.Label();
            this.parm4_panel = new System.Windows.Forms.Panel();
            this.toggle4_txt_lbl = new System.Windows.Forms.Label();
            this.toggle4_chk = new System.Windows.Forms.CheckBox();
            this.parm4_tb = new SolriNia.Controls.cplTextBox();
            this.parm4_txt_lbl = new System.Windows.Forms.Label();
            this.parm3_panel = new System.Windows.Forms.Panel();
            this.toggle3_txt_lbl = new System.Windows.Forms.Label();
            this.toggle3_chk = new System.Windows.Forms.CheckBox();
            this.parm3_tb = new SolriNia.Controls.cplTextBox();
            this.parm3_txt_lbl = new System.Windows.Forms.Label();
            this.parm2_panel = new System.Windows.Forms.Panel();
            this.toggle2_txt_lbl = new System.Windows.Forms.Label();
            this.toggle2_chk = new System.Windows.Forms.CheckBox();
            this.parm2_tb = new SolriNia.Controls.cplTextBox();
            this.parm2_txt_lbl = new System.Windows.Forms.Label();
            this.parm1_panel = new System.Windows.Forms.Panel();
            this.toggle1_txt_lbl = new System.Windows.Forms.Label();
            this.toggle1_chk = new System.Windows.Forms.CheckBox();
            this.parm1_tb = new SolriNia.Controls.cplTextBox();
            this.parm1_txt_lbl = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.toggle12_panel = new System.Windows.Forms.Panel();
            this.toggle12_chk = new System.Windows.Forms.CheckBox();
            this.toggle12_txt_lbl = new System.Windows.Forms.Label();
            this.toggle11_panel = new System.Windows.Forms.Panel();
            this.toggle11_chk = new System.Windows.Forms.CheckBox();
            this.toggle11_txt_lbl = new System.Windows.Forms.Label();
            this.toggle10_panel = new System.Windows.Forms.Panel();
            this.toggle10_chk = new System.Windows.Forms.CheckBox();
            this.toggle10_txt_lbl = new System.Windows.Forms.Label();
            this.error_panel = new System.Windows.Forms.Panel();
            this.error_msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.path_txt_lbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.gb1.SuspendLayout();
            this.parm5_panel.SuspendLayout();
            this.parm4_panel.SuspendLayout();
            this.parm3_panel.SuspendLayout();
            this.parm2_panel.SuspendLayout();
            this.parm1_panel.SuspendLayout();
            this.gb2.SuspendLayout();
            this.toggle12_panel.SuspendLayout();
            this.toggle11_panel.SuspendLayout();
            this.toggle10_panel.SuspendLayout();
            this.error_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(589, 381);
            this.panel4.TabIndex = 0;
            // 
            // img_dp
            // 
            this.img_dp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.img_dp.BackColor = System.Drawing.SystemColors.Control;
            this.img_dp.Cursor = System.Windows.Forms.Cursors.Default;
            this.img_dp.Location = new System.Drawing.Point(12, 12);
            this.img_dp.MinimumSize = new System.Drawing.Size(386, 349);
            this.img_dp.Name = "img_dp";
            this.img_dp.Size = new System.Drawing.Size(386, 363);
            this.img_dp.TabIndex = 1;
            this.img_dp.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.gb1);
            this.flowLayoutPanel1.Controls.Add(this.gb2);
            this.flowLayoutPanel1.Controls.Add(this.error_panel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(405, 55);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(414, 320);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // gb1
            // 
            this.gb1.AutoSize = true;
            this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb1.Controls.Add(this.parm5_panel);
            this.gb1.Controls.Add(this.parm4_panel);
            this.gb1.Controls.Add(this.parm3_panel);
            this.gb1.Controls.Add(this.parm2_panel);
            this.gb1.Controls.Add(this.parm1_panel);
            this.gb1.Location = new System.Drawing.Point(3, 3);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gb1.Size = new System.Drawing.Size(402, 165);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Parameter";
            // 
            // parm5_panel
            // 
            this.parm5_panel.Controls.Add(this.toggle5_txt_lbl);
            this.parm5_panel.Controls.Add(this.toggle5_chk);
            this.parm5_panel.Controls.Add(this.parm5_tb);
            this.parm5_panel.Controls.Add(this.parm5_txt_lbl);
            this.parm5_panel.Location = new System.Drawing.Point(6, 127);
            this.parm5_panel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.parm5_panel.Name = "parm5_panel";
            this.parm5_panel.Size = new System.Drawing.Size(390, 25);
            this.parm5_panel.TabIndex = 28;
            // 
            // toggle5_txt_lbl
            // 
            this.toggle5_txt_lbl.AutoSize = true;
            this.toggle5_txt_lbl.Location = new System.Drawing.Point(289, 4);
            this.toggle5_txt_lbl.Name = "toggle5_txt_lbl";
            this.toggle5_txt_lbl.Size = new System.Drawing.Size(46, 13);
            this.toggle5_txt_lbl.TabIndex = 3;
            this.toggle5_txt_lbl.Text = "Toggle5";
            // 
            // toggle5_chk
            // 
            this.toggle5_chk.AutoSize = true;
            this.toggle5_chk.Location = new System.Drawing.Point(268, 4);
            this.toggle5_chk.Name = "toggle5_chk";
            this.toggle5_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle5_chk.TabIndex = 2;
            this.toggle5_chk.UseVisualStyleBackColor = true;
            this.toggle5_chk.CheckedChanged += new System.EventHandler(this.toggle5_chk_CheckedChanged);
            // 
            // parm5_tb
            // 
            this.parm5_tb.Location = new System.Drawing.Point(174, 2);
            this.parm5_tb.Name = "parm5_tb";
            this.parm5_tb.Size = new System.Drawing.Size(75, 20);
            this.parm5_tb.TabIndex = 1;
            this.parm5_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parm5_tb.Validating += new System.ComponentModel.CancelEventHandler(this.parm5_tb_Validating);
            // 
            // parm5_txt_lbl
            // 
            this.parm5_txt_lbl.AutoSize = true;
            this.parm5_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.parm5_txt_lbl.Name = "parm5_txt_lbl";
            this.parm5_txt_lbl.Size = new System.Drawing.Size(37, 13);
            this.parm5_txt_lbl.TabIndex = 0;
            this.parm5_txt_lbl.Text = "Parm5";
            // 
            // parm4_panel
            // 
            this.parm4_panel.Controls.Add(this.toggle4_txt_lbl);
            this.parm4_panel.Controls.Add(this.toggle4_chk);
            this.parm4_panel.Controls.Add(this.parm4_tb);
            this.parm4_panel.Controls.Add(this.parm4_txt_lbl);
            this.parm4_panel.Location = new System.Drawing.Point(6, 99);
            this.parm4_panel.Name = "parm4_panel";
            this.parm4_panel.Size = new System.Drawing.Size(390, 25);
            this.parm4_panel.TabIndex = 27;
            // 
            // toggle4_txt_lbl
            // 
            this.toggle4_txt_lbl.AutoSize = true;
            this.toggle4_txt_lbl.Location = new System.Drawing.Point(289, 4);
            this.toggle4_txt_lbl.Name = "toggle4_txt_lbl";
            this.toggle4_txt_lbl.Size = new System.Drawing.Size(46, 13);
            this.toggle4_txt_lbl.TabIndex = 3;
            this.toggle4_txt_lbl.Text = "Toggle4";
            // 
            // toggle4_chk
            // 
            this.toggle4_chk.AutoSize = true;
            this.toggle4_chk.Location = new System.Drawing.Point(268, 4);
            this.toggle4_chk.Name = "toggle4_chk";
            this.toggle4_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle4_chk.TabIndex = 2;
            this.toggle4_chk.UseVisualStyleBackColor = true;
            this.toggle4_chk.CheckedChanged += new System.EventHandler(this.toggle4_chk_CheckedChanged);
            // 
            // parm4_tb
            // 
            this.parm4_tb.Location = new System.Drawing.Point(174, 2);
            this.parm4_tb.Name = "parm4_tb";
            this.parm4_tb.Size = new System.Drawing.Size(75, 20);
            this.parm4_tb.TabIndex = 1;
            this.parm4_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parm4_tb.Validating += new System.ComponentModel.CancelEventHandler(this.parm4_tb_Validating);
            // 
            // parm4_txt_lbl
            // 
            this.parm4_txt_lbl.AutoSize = true;
            this.parm4_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.parm4_txt_lbl.Name = "parm4_txt_lbl";
            this.parm4_txt_lbl.Size = new System.Drawing.Size(37, 13);
            this.parm4_txt_lbl.TabIndex = 0;
            this.parm4_txt_lbl.Text = "Parm4";
            // 
            // parm3_panel
            // 
            this.parm3_panel.Controls.Add(this.toggle3_txt_lbl);
            this.parm3_panel.Controls.Add(this.toggle3_chk);
            this.parm3_panel.Controls.Add(this.parm3_tb);
            this.parm3_panel.Controls.Add(this.parm3_txt_lbl);
            this.parm3_panel.Location = new System.Drawing.Point(6, 71);
            this.parm3_panel.Name = "parm3_panel";
            this.parm3_panel.Size = new System.Drawing.Size(390, 25);
            this.parm3_panel.TabIndex = 26;
            // 
            // toggle3_txt_lbl
            // 
            this.toggle3_txt_lbl.AutoSize = true;
            this.toggle3_txt_lbl.Location = new System.Drawing.Point(289, 4);
            this.toggle3_txt_lbl.Name = "toggle3_txt_lbl";
            this.toggle3_txt_lbl.Size = new System.Drawing.Size(46, 13);
            this.toggle3_txt_lbl.TabIndex = 3;
            this.toggle3_txt_lbl.Text = "Toggle3";
            // 
            // toggle3_chk
            // 
            this.toggle3_chk.AutoSize = true;
            this.toggle3_chk.Location = new System.Drawing.Point(268, 4);
            this.toggle3_chk.Name = "toggle3_chk";
            this.toggle3_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle3_chk.TabIndex = 2;
            this.toggle3_chk.UseVisualStyleBackColor = true;
            this.toggle3_chk.CheckedChanged += new System.EventHandler(this.toggle3_chk_CheckedChanged);
            // 
            // parm3_tb
            // 
            this.parm3_tb.Location = new System.Drawing.Point(174, 2);
            this.parm3_tb.Name = "parm3_tb";
            this.parm3_tb.Size = new System.Drawing.Size(75, 20);
            this.parm3_tb.TabIndex = 1;
            this.parm3_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parm3_tb.Validating += new System.ComponentModel.CancelEventHandler(this.parm3_tb_Validating);
            // 
            // parm3_txt_lbl
            // 
            this.parm3_txt_lbl.AutoSize = true;
            this.parm3_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.parm3_txt_lbl.Name = "parm3_txt_lbl";
            this.parm3_txt_lbl.Size = new System.Drawing.Size(37, 13);
            this.parm3_txt_lbl.TabIndex = 0;
            this.parm3_txt_lbl.Text = "Parm3";
            // 
            // parm2_panel
            // 
            this.parm2_panel.Controls.Add(this.toggle2_txt_lbl);
            this.parm2_panel.Controls.Add(this.toggle2_chk);
            this.parm2_panel.Controls.Add(this.parm2_tb);
            this.parm2_panel.Controls.Add(this.parm2_txt_lbl);
            this.parm2_panel.Location = new System.Drawing.Point(6, 42);
            this.parm2_panel.Name = "parm2_panel";
            this.parm2_panel.Size = new System.Drawing.Size(390, 25);
            this.parm2_panel.TabIndex = 25;
            // 
            // toggle2_txt_lbl
            // 
            this.toggle2_txt_lbl.AutoSize = true;
            this.toggle2_txt_lbl.Location = new System.Drawing.Point(289, 4);
            this.toggle2_txt_lbl.Name = "toggle2_txt_lbl";
            this.toggle2_txt_lbl.Size = new System.Drawing.Size(46, 13);
            this.toggle2_txt_lbl.TabIndex = 3;
            this.toggle2_txt_lbl.Text = "Toggle2";
            // 
            // toggle2_chk
            // 
            this.toggle2_chk.AutoSize = true;
            this.toggle2_chk.Location = new System.Drawing.Point(268, 4);
            this.toggle2_chk.Name = "toggle2_chk";
            this.toggle2_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle2_chk.TabIndex = 2;
            this.toggle2_chk.UseVisualStyleBackColor = true;
            this.toggle2_chk.CheckedChanged += new System.EventHandler(this.toggle2_chk_CheckedChanged);
            // 
            // parm2_tb
            // 
            this.parm2_tb.Location = new System.Drawing.Point(174, 2);
            this.parm2_tb.Name = "parm2_tb";
            this.parm2_tb.Size = new System.Drawing.Size(75, 20);
            this.parm2_tb.TabIndex = 1;
            this.parm2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parm2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.parm2_tb_Validating);
            // 
            // parm2_txt_lbl
            // 
            this.parm2_txt_lbl.AutoSize = true;
            this.parm2_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.parm2_txt_lbl.Name = "parm2_txt_lbl";
            this.parm2_txt_lbl.Size = new System.Drawing.Size(37, 13);
            this.parm2_txt_lbl.TabIndex = 0;
            this.parm2_txt_lbl.Text = "Parm2";
            // 
            // parm1_panel
            // 
            this.parm1_panel.Controls.Add(this.toggle1_txt_lbl);
            this.parm1_panel.Controls.Add(this.toggle1_chk);
            this.parm1_panel.Controls.Add(this.parm1_tb);
            this.parm1_panel.Controls.Add(this.parm1_txt_lbl);
            this.parm1_panel.Location = new System.Drawing.Point(6, 14);
            this.parm1_panel.Name = "parm1_panel";
            this.parm1_panel.Size = new System.Drawing.Size(390, 25);
            this.parm1_panel.TabIndex = 24;
            // 
            // toggle1_txt_lbl
            // 
            this.toggle1_txt_lbl.AutoSize = true;
            this.toggle1_txt_lbl.Location = new System.Drawing.Point(289, 4);
            this.toggle1_txt_lbl.Name = "toggle1_txt_lbl";
            this.toggle1_txt_lbl.Size = new System.Drawing.Size(46, 13);
            this.toggle1_txt_lbl.TabIndex = 3;
            this.toggle1_txt_lbl.Text = "Toggle1";
            // 
            // toggle1_chk
            // 
            this.toggle1_chk.AutoSize = true;
            this.toggle1_chk.Location = new System.Drawing.Point(268, 4);
            this.toggle1_chk.Name = "toggle1_chk";
            this.toggle1_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle1_chk.TabIndex = 2;
            this.toggle1_chk.UseVisualStyleBackColor = true;
            this.toggle1_chk.CheckedChanged += new System.EventHandler(this.toggle1_chk_CheckedChanged);
            // 
            // parm1_tb
            // 
            this.parm1_tb.Location = new System.Drawing.Point(174, 2);
            this.parm1_tb.Name = "parm1_tb";
            this.parm1_tb.Size = new System.Drawing.Size(75, 20);
            this.parm1_tb.TabIndex = 1;
            this.parm1_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.parm1_tb.Validating += new System.ComponentModel.CancelEventHandler(this.parm1_tb_Validating);
            // 
            // parm1_txt_lbl
            // 
            this.parm1_txt_lbl.AutoSize = true;
            this.parm1_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.parm1_txt_lbl.Name = "parm1_txt_lbl";
            this.parm1_txt_lbl.Size = new System.Drawing.Size(37, 13);
            this.parm1_txt_lbl.TabIndex = 0;
            this.parm1_txt_lbl.Text = "Parm1";
            // 
            // gb2
            // 
            this.gb2.AutoSize = true;
            this.gb2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb2.Controls.Add(this.toggle12_panel);
            this.gb2.Controls.Add(this.toggle11_panel);
            this.gb2.Controls.Add(this.toggle10_panel);
            this.gb2.Location = new System.Drawing.Point(3, 174);
            this.gb2.Name = "gb2";
            this.gb2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.gb2.Size = new System.Drawing.Size(402, 110);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "Schalter";
            // 
            // toggle12_panel
            // 
            this.toggle12_panel.Controls.Add(this.toggle12_chk);
            this.toggle12_panel.Controls.Add(this.toggle12_txt_lbl);
            this.toggle12_panel.Location = new System.Drawing.Point(6, 72);
            this.toggle12_panel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.toggle12_panel.Name = "toggle12_panel";
            this.toggle12_panel.Size = new System.Drawing.Size(390, 25);
            this.toggle12_panel.TabIndex = 27;
            // 
            // toggle12_chk
            // 
            this.toggle12_chk.AutoSize = true;
            this.toggle12_chk.Location = new System.Drawing.Point(142, 5);
            this.toggle12_chk.Name = "toggle12_chk";
            this.toggle12_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle12_chk.TabIndex = 1;
            this.toggle12_chk.UseVisualStyleBackColor = true;
            this.toggle12_chk.CheckedChanged += new System.EventHandler(this.toggle12_chk_CheckedChanged);
            // 
            // toggle12_txt_lbl
            // 
            this.toggle12_txt_lbl.AutoSize = true;
            this.toggle12_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.toggle12_txt_lbl.Name = "toggle12_txt_lbl";
            this.toggle12_txt_lbl.Size = new System.Drawing.Size(48, 13);
            this.toggle12_txt_lbl.TabIndex = 0;
            this.toggle12_txt_lbl.Text = "toggle12";
            // 
            // toggle11_panel
            // 
            this.toggle11_panel.Controls.Add(this.toggle11_chk);
            this.toggle11_panel.Controls.Add(this.toggle11_txt_lbl);
            this.toggle11_panel.Location = new System.Drawing.Point(6, 44);
            this.toggle11_panel.Name = "toggle11_panel";
            this.toggle11_panel.Size = new System.Drawing.Size(390, 25);
            this.toggle11_panel.TabIndex = 26;
            // 
            // toggle11_chk
            // 
            this.toggle11_chk.AutoSize = true;
            this.toggle11_chk.Location = new System.Drawing.Point(142, 3);
            this.toggle11_chk.Name = "toggle11_chk";
            this.toggle11_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle11_chk.TabIndex = 1;
            this.toggle11_chk.UseVisualStyleBackColor = true;
            this.toggle11_chk.CheckedChanged += new System.EventHandler(this.toggle11_chk_CheckedChanged);
            // 
            // toggle11_txt_lbl
            // 
            this.toggle11_txt_lbl.AutoSize = true;
            this.toggle11_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.toggle11_txt_lbl.Name = "toggle11_txt_lbl";
            this.toggle11_txt_lbl.Size = new System.Drawing.Size(48, 13);
            this.toggle11_txt_lbl.TabIndex = 0;
            this.toggle11_txt_lbl.Text = "toggle11";
            // 
            // toggle10_panel
            // 
            this.toggle10_panel.Controls.Add(this.toggle10_chk);
            this.toggle10_panel.Controls.Add(this.toggle10_txt_lbl);
            this.toggle10_panel.Location = new System.Drawing.Point(6, 16);
            this.toggle10_panel.Name = "toggle10_panel";
            this.toggle10_panel.Size = new System.Drawing.Size(390, 25);
            this.toggle10_panel.TabIndex = 25;
            // 
            // toggle10_chk
            // 
            this.toggle10_chk.AutoSize = true;
            this.toggle10_chk.Location = new System.Drawing.Point(142, 5);
            this.toggle10_chk.Name = "toggle10_chk";
            this.toggle10_chk.Size = new System.Drawing.Size(15, 14);
            this.toggle10_chk.TabIndex = 1;
            this.toggle10_chk.UseVisualStyleBackColor = true;
            this.toggle10_chk.CheckedChanged += new System.EventHandler(this.toggle10_chk_CheckedChanged);
            // 
            // toggle10_txt_lbl
            // 
            this.toggle10_txt_lbl.AutoSize = true;
            this.toggle10_txt_lbl.Location = new System.Drawing.Point(6, 5);
            this.toggle10_txt_lbl.Name = "toggle10_txt_lbl";
            this.toggle10_txt_lbl.Size = new System.Drawing.Size(48, 13);
            this.toggle10_txt_lbl.TabIndex = 0;
            this.toggle10_txt_lbl.Text = "toggle10";
            // 
            // error_panel
            // 
            this.error_panel.Controls.Add(this.error_msg_lbl);
            this.error_panel.Controls.Add(this.error_pb);
            this.error_panel.Location = new System.Drawing.Point(3, 290);
            this.error_panel.Name = "error_panel";
            this.error_panel.Size = new System.Drawing.Size(407, 22);
            this.error_panel.TabIndex = 2;
            // 
            // error_msg_lbl
            // 
            this.error_msg_lbl.AutoSize = true;
            this.error_msg_lbl.Location = new System.Drawing.Point(23, 5);
            this.error_msg_lbl.Name = "error_msg_lbl";
            this.error_msg_lbl.Size = new System.Drawing.Size(44, 13);
            this.error_msg_lbl.TabIndex = 0;
            this.error_msg_lbl.Text = "warning";
            // 
            // error_pb
            // 
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(3, 4);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 20;
            this.error_pb.TabStop = false;
            // 
            // path_txt_lbl
            // 
            this.path_txt_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.path_txt_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.path_txt_lbl.Location = new System.Drawing.Point(404, 12);
            this.path_txt_lbl.Name = "path_txt_lbl";
            this.path_txt_lbl.Size = new System.Drawing.Size(415, 40);
            this.path_txt_lbl.TabIndex = 1;
            this.path_txt_lbl.Text = "description";
            // 
            // StairStyleEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 413);
            this.Controls.Add(this.img_dp);
            this.Controls.Add(this.path_txt_lbl);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(842, 438);
            this.Name = "AthStairStyleEditDlg";
            this.Text = "Parameter Stil";
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.path_txt_lbl, 0);
            this.Controls.SetChildIndex(this.img_dp, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.parm5_panel.ResumeLayout(false);
            this.parm5_panel.PerformLayout();
            this.parm4_panel.ResumeLayout(false);
            this.parm4_panel.PerformLayout();
            this.parm3_panel.ResumeLayout(false);
            this.parm3_panel.PerformLayout();
            this.parm2_panel.ResumeLayout(false);
            this.parm2_panel.PerformLayout();
            this.parm1_panel.ResumeLayout(false);
            this.parm1_panel.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.toggle12_panel.ResumeLayout(false);
            this.toggle12_panel.PerformLayout();
            this.toggle11_panel.ResumeLayout(false);
            this.toggle11_panel.PerformLayout();
            this.toggle10_panel.ResumeLayout(false);
            this.toggle10_panel.PerformLayout();
            this.error_panel.ResumeLayout(false);
            this.error_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.ResumeLayout(false);

    }

        #endregion

        private SolriNia.Controls.CplDisplayImage img_dp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label path_txt_lbl;
        private System.Windows.Forms.Panel error_panel;
        private System.Windows.Forms.Label error_msg_lbl;
        private System.Windows.Forms.PictureBox error_pb;
        private System.Windows.Forms.Panel toggle12_panel;
        private System.Windows.Forms.CheckBox toggle12_chk;
        private System.Windows.Forms.Label toggle12_txt_lbl;
        private System.Windows.Forms.Panel toggle11_panel;
        private System.Windows.Forms.CheckBox toggle11_chk;
        private System.Windows.Forms.Label toggle11_txt_lbl;
        private System.Windows.Forms.Panel toggle10_panel;
        private System.Windows.Forms.CheckBox toggle10_chk;
        private System.Windows.Forms.Label toggle10_txt_lbl;
        private System.Windows.Forms.Panel parm5_panel;
        private System.Windows.Forms.Label toggle5_txt_lbl;
        private System.Windows.Forms.CheckBox toggle5_chk;
        private Controls.cplTextBox parm5_tb;
        private System.Windows.Forms.Label parm5_txt_lbl;
        private System.Windows.Forms.Panel parm4_panel;
        private System.Windows.Forms.Label toggle4_txt_lbl;
        private System.Windows.Forms.CheckBox toggle4_chk;
        private Controls.cplTextBox parm4_tb;
        private System.Windows.Forms.Label parm4_txt_lbl;
        private System.Windows.Forms.Panel parm3_panel;
        private System.Windows.Forms.Label toggle3_txt_lbl;
        private System.Windows.Forms.CheckBox toggle3_chk;
        private Controls.cplTextBox parm3_tb;
        private System.Windows.Forms.Label parm3_txt_lbl;
        private System.Windows.Forms.Panel parm2_panel;
        private System.Windows.Forms.Label toggle2_txt_lbl;
        private System.Windows.Forms.CheckBox toggle2_chk;
        private Controls.cplTextBox parm2_tb;
        private System.Windows.Forms.Label parm2_txt_lbl;
        private System.Windows.Forms.Panel parm1_panel;
        private System.Windows.Forms.Label toggle1_txt_lbl;
        private System.Windows.Forms.CheckBox toggle1_chk;
        private Controls.cplTextBox parm1_tb;
        private System.Windows.Forms.Label parm1_txt_lbl;
    }
}
