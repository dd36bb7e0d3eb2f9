namespace SolriNia.Dialoge
{
  partial class FrontDimControlDlg
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private SolriNia.Controls.CplDisplayImage displayImage1;
    private System.Windows.Forms.ComboBox cb_axro_loc;
    private System.Windows.Forms.ComboBox cb_frame_loc;
    private System.Windows.Forms.CheckBox chk_axro_right;
    private System.Windows.Forms.CheckBox chk_frame_right;
    private System.Windows.Forms.ComboBox cb_ro_loc;
    private System.Windows.Forms.ComboBox cb_dlo_loc;
    private System.Windows.Forms.CheckBox chk_ro_right;
    private System.Windows.Forms.CheckBox chk_dlo_right;
    private System.Windows.Forms.ComboBox cb_width_loc;
    private System.Windows.Forms.ComboBox cb_axis_loc;
    private System.Windows.Forms.CheckBox chk_width_right;
    private System.Windows.Forms.CheckBox chk_axis_right;
    private System.Windows.Forms.Label lbl_right1;
    private System.Windows.Forms.CheckBox chk_is_axro;
    private System.Windows.Forms.CheckBox chk_is_frame;
    private System.Windows.Forms.CheckBox chk_is_ro;
    private System.Windows.Forms.CheckBox chk_is_dlo;
    private System.Windows.Forms.CheckBox chk_is_width;
    private System.Windows.Forms.CheckBox chk_is_axis;
    private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.Label lbl_left1;
    private System.Windows.Forms.CheckBox chk_axro_left;
    private System.Windows.Forms.CheckBox chk_frame_left;
    private System.Windows.Forms.CheckBox chk_axis_left;
    private System.Windows.Forms.CheckBox chk_ro_left;
    private System.Windows.Forms.CheckBox chk_width_left;
    private System.Windows.Forms.CheckBox chk_dlo_left;
    private System.Windows.Forms.Label lbl_loc1;
    private System.Windows.Forms.Label lbl_bot1;
    private System.Windows.Forms.CheckBox chk_axro_bot;
    private System.Windows.Forms.CheckBox chk_frame_bot;
    private System.Windows.Forms.CheckBox chk_axis_bot;
    private System.Windows.Forms.CheckBox chk_ro_bot;
    private System.Windows.Forms.CheckBox chk_width_bot;
    private System.Windows.Forms.CheckBox chk_dlo_bot;
    private System.Windows.Forms.Label lbl_top1;
    private System.Windows.Forms.CheckBox chk_axro_top;
    private System.Windows.Forms.CheckBox chk_frame_top;
    private System.Windows.Forms.CheckBox chk_axis_top;
    private System.Windows.Forms.CheckBox chk_ro_top;
    private System.Windows.Forms.CheckBox chk_width_top;
    private System.Windows.Forms.CheckBox chk_dlo_top;
    private System.Windows.Forms.GroupBox gb2;
    private System.Windows.Forms.Label lbl_eff_bot;
    private System.Windows.Forms.Label lbl_eff_top;
    private System.Windows.Forms.Label lbl_eff_left;
    private System.Windows.Forms.Label lbl_eff_right;
    private System.Windows.Forms.Label lbl_eff;
    private System.Windows.Forms.Label lbl_fac;
    private System.Windows.Forms.Label lbl_side;
    private System.Windows.Forms.Label lbl_bot2;
    private System.Windows.Forms.Label lbl_top2;
    private System.Windows.Forms.Label lbl_left2;
    private System.Windows.Forms.Label lbl_right2;
    private SolriNia.Controls.cplTextBox tb_fac_bot;
    private SolriNia.Controls.cplTextBox tb_fac_top;
    private SolriNia.Controls.cplTextBox tb_fac_left;
    private SolriNia.Controls.cplTextBox tb_fac_right;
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
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontDimControlDlg));
      this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
      this.cb_axro_loc = new System.Windows.Forms.ComboBox();
      this.cb_frame_loc = new System.Windows.Forms.ComboBox();
      this.chk_axro_right = new System.Windows.Forms.CheckBox();
      this.chk_frame_right = new System.Windows.Forms.CheckBox();
      this.cb_ro_loc = new System.Windows.Forms.ComboBox();
      this.cb_dlo_loc = new System.Windows.Forms.ComboBox();
      this.chk_ro_right = new System.Windows.Forms.CheckBox();
      this.chk_dlo_right = new System.Windows.Forms.CheckBox();
      this.cb_width_loc = new System.Windows.Forms.ComboBox();
      this.cb_axis_loc = new System.Windows.Forms.ComboBox();
      this.chk_width_right = new System.Windows.Forms.CheckBox();
      this.chk_axis_right = new System.Windows.Forms.CheckBox();
      this.lbl_right1 = new System.Windows.Forms.Label();
      this.chk_is_axro = new System.Windows.Forms.CheckBox();
      this.chk_is_frame = new System.Windows.Forms.CheckBox();
      this.chk_is_ro = new System.Windows.Forms.CheckBox();
      this.chk_is_dlo = new System.Windows.Forms.CheckBox();
      this.chk_is_width = new System.Windows.Forms.CheckBox();
      this.chk_is_axis = new System.Windows.Forms.CheckBox();
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.lbl_loc1 = new System.Windows.Forms.Label();
      this.lbl_bot1 = new System.Windows.Forms.Label();
      this.chk_axro_bot = new System.Windows.Forms.CheckBox();
      this.chk_frame_bot = new System.Windows.Forms.CheckBox();
      this.chk_axis_bot = new System.Windows.Forms.CheckBox();
      this.chk_ro_bot = new System.Windows.Forms.CheckBox();
      this.chk_width_bot = new System.Windows.Forms.CheckBox();
      this.chk_dlo_bot = new System.Windows.Forms.CheckBox();
      this.lbl_top1 = new System.Windows.Forms.Label();
      this.chk_axro_top = new System.Windows.Forms.CheckBox();
      this.chk_frame_top = new System.Windows.Forms.CheckBox();
      this.chk_axis_top = new System.Windows.Forms.CheckBox();
      this.chk_ro_top = new System.Windows.Forms.CheckBox();
      this.chk_width_top = new System.Windows.Forms.CheckBox();
      this.chk_dlo_top = new System.Windows.Forms.CheckBox();
      this.lbl_left1 = new System.Windows.Forms.Label();
      this.chk_axro_left = new System.Windows.Forms.CheckBox();
      this.chk_frame_left = new System.Windows.Forms.CheckBox();
      this.chk_axis_left = new System.Windows.Forms.CheckBox();
      this.chk_ro_left = new System.Windows.Forms.CheckBox();
      this.chk_width_left = new System.Windows.Forms.CheckBox();
      this.chk_dlo_left = new System.Windows.Forms.CheckBox();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.lbl_eff_bot = new System.Windows.Forms.Label();
      this.lbl_eff_top = new System.Windows.Forms.Label();
      this.lbl_eff_left = new System.Windows.Forms.Label();
      this.lbl_eff_right = new System.Windows.Forms.Label();
      this.lbl_eff = new System.Windows.Forms.Label();
      this.lbl_fac = new System.Windows.Forms.Label();
      this.lbl_side = new System.Windows.Forms.Label();
      this.lbl_bot2 = new System.Windows.Forms.Label();
      this.lbl_top2 = new System.Windows.Forms.Label();
      this.lbl_left2 = new System.Windows.Forms.Label();
      this.lbl_right2 = new System.Windows.Forms.Label();
      this.tb_fac_bot = new SolriNia.Controls.cplTextBox();
      this.tb_fac_top = new SolriNia.Controls.cplTextBox();
      this.tb_fac_left = new SolriNia.Controls.cplTextBox();
      this.tb_fac_right = new SolriNia.Controls.cplTextBox();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
      this.gb1.SuspendLayout();
      this.gb2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(652, 407);
      this.panel4.TabIndex = 0;
      // 
      // displayImage1
      // 
      this.displayImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.displayImage1.BackColor = System.Drawing.SystemColors.Control;
      this.displayImage1.Cursor = System.Windows.Forms.Cursors.Default;
      this.displayImage1.Location = new System.Drawing.Point(12, 12);
      this.displayImage1.Name = "displayImage1";
      this.displayImage1.Size = new System.Drawing.Size(410, 388);
      this.displayImage1.TabIndex = 1;
      this.displayImage1.TabStop = false;
      // 
      // cb_axro_loc
      // 
      this.cb_axro_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_axro_loc.FormattingEnabled = true;
      this.cb_axro_loc.Location = new System.Drawing.Point(358, 124);
      this.cb_axro_loc.Name = "cb_axro_loc";
      this.cb_axro_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_axro_loc.TabIndex = 48;
      this.cb_axro_loc.SelectedIndexChanged += new System.EventHandler(this.cb_axro_loc_SelectedIndexChanged);
      // 
      // cb_frame_loc
      // 
      this.cb_frame_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_frame_loc.FormattingEnabled = true;
      this.cb_frame_loc.Location = new System.Drawing.Point(358, 151);
      this.cb_frame_loc.Name = "cb_frame_loc";
      this.cb_frame_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_frame_loc.TabIndex = 47;
      this.cb_frame_loc.SelectedIndexChanged += new System.EventHandler(this.cb_frame_loc_SelectedIndexChanged);
      // 
      // chk_axro_right
      // 
      this.chk_axro_right.AutoSize = true;
      this.chk_axro_right.Location = new System.Drawing.Point(143, 127);
      this.chk_axro_right.Name = "chk_axro_right";
      this.chk_axro_right.Size = new System.Drawing.Size(15, 14);
      this.chk_axro_right.TabIndex = 46;
      this.chk_axro_right.Tag = "";
      this.chk_axro_right.UseVisualStyleBackColor = true;
      this.chk_axro_right.CheckedChanged += new System.EventHandler(this.chk_axro_right_CheckedChanged);
      // 
      // chk_frame_right
      // 
      this.chk_frame_right.AutoSize = true;
      this.chk_frame_right.Location = new System.Drawing.Point(143, 154);
      this.chk_frame_right.Name = "chk_frame_right";
      this.chk_frame_right.Size = new System.Drawing.Size(15, 14);
      this.chk_frame_right.TabIndex = 45;
      this.chk_frame_right.Tag = "";
      this.chk_frame_right.UseVisualStyleBackColor = true;
      this.chk_frame_right.CheckedChanged += new System.EventHandler(this.chk_frame_right_CheckedChanged);
      // 
      // cb_ro_loc
      // 
      this.cb_ro_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_ro_loc.FormattingEnabled = true;
      this.cb_ro_loc.Location = new System.Drawing.Point(358, 178);
      this.cb_ro_loc.Name = "cb_ro_loc";
      this.cb_ro_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_ro_loc.TabIndex = 44;
      this.cb_ro_loc.SelectedIndexChanged += new System.EventHandler(this.cb_ro_loc_SelectedIndexChanged);
      // 
      // cb_dlo_loc
      // 
      this.cb_dlo_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_dlo_loc.FormattingEnabled = true;
      this.cb_dlo_loc.Location = new System.Drawing.Point(358, 69);
      this.cb_dlo_loc.Name = "cb_dlo_loc";
      this.cb_dlo_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_dlo_loc.TabIndex = 43;
      this.cb_dlo_loc.SelectedIndexChanged += new System.EventHandler(this.cb_dlo_loc_SelectedIndexChanged);
      // 
      // chk_ro_right
      // 
      this.chk_ro_right.AutoSize = true;
      this.chk_ro_right.Location = new System.Drawing.Point(143, 181);
      this.chk_ro_right.Name = "chk_ro_right";
      this.chk_ro_right.Size = new System.Drawing.Size(15, 14);
      this.chk_ro_right.TabIndex = 42;
      this.chk_ro_right.Tag = "";
      this.chk_ro_right.UseVisualStyleBackColor = true;
      this.chk_ro_right.CheckedChanged += new System.EventHandler(this.chk_ro_right_CheckedChanged);
      // 
      // chk_dlo_right
      // 
      this.chk_dlo_right.AutoSize = true;
      this.chk_dlo_right.Location = new System.Drawing.Point(143, 72);
      this.chk_dlo_right.Name = "chk_dlo_right";
      this.chk_dlo_right.Size = new System.Drawing.Size(15, 14);
      this.chk_dlo_right.TabIndex = 41;
      this.chk_dlo_right.Tag = "";
      this.chk_dlo_right.UseVisualStyleBackColor = true;
      this.chk_dlo_right.CheckedChanged += new System.EventHandler(this.chk_dlo_right_CheckedChanged);
      // 
      // cb_width_loc
      // 
      this.cb_width_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_width_loc.FormattingEnabled = true;
      this.cb_width_loc.Location = new System.Drawing.Point(358, 42);
      this.cb_width_loc.Name = "cb_width_loc";
      this.cb_width_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_width_loc.TabIndex = 40;
      this.cb_width_loc.SelectedIndexChanged += new System.EventHandler(this.cb_width_loc_SelectedIndexChanged);
      // 
      // cb_axis_loc
      // 
      this.cb_axis_loc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_axis_loc.FormattingEnabled = true;
      this.cb_axis_loc.Location = new System.Drawing.Point(358, 96);
      this.cb_axis_loc.Name = "cb_axis_loc";
      this.cb_axis_loc.Size = new System.Drawing.Size(79, 21);
      this.cb_axis_loc.TabIndex = 39;
      this.cb_axis_loc.SelectedIndexChanged += new System.EventHandler(this.cb_axis_loc_SelectedIndexChanged);
      // 
      // chk_width_right
      // 
      this.chk_width_right.AutoSize = true;
      this.chk_width_right.Location = new System.Drawing.Point(143, 45);
      this.chk_width_right.Name = "chk_width_right";
      this.chk_width_right.Size = new System.Drawing.Size(15, 14);
      this.chk_width_right.TabIndex = 38;
      this.chk_width_right.Tag = "";
      this.chk_width_right.UseVisualStyleBackColor = true;
      this.chk_width_right.CheckedChanged += new System.EventHandler(this.chk_width_right_CheckedChanged);
      // 
      // chk_axis_right
      // 
      this.chk_axis_right.AutoSize = true;
      this.chk_axis_right.Location = new System.Drawing.Point(143, 99);
      this.chk_axis_right.Name = "chk_axis_right";
      this.chk_axis_right.Size = new System.Drawing.Size(15, 14);
      this.chk_axis_right.TabIndex = 37;
      this.chk_axis_right.Tag = "";
      this.chk_axis_right.UseVisualStyleBackColor = true;
      this.chk_axis_right.CheckedChanged += new System.EventHandler(this.chk_axis_right_CheckedChanged);
      // 
      // lbl_right1
      // 
      this.lbl_right1.AutoSize = true;
      this.lbl_right1.Location = new System.Drawing.Point(140, 16);
      this.lbl_right1.Name = "lbl_right1";
      this.lbl_right1.Size = new System.Drawing.Size(41, 13);
      this.lbl_right1.TabIndex = 36;
      this.lbl_right1.Tag = "";
      this.lbl_right1.Text = "Rechts";
      // 
      // chk_is_axro
      // 
      this.chk_is_axro.AutoSize = true;
      this.chk_is_axro.Location = new System.Drawing.Point(12, 126);
      this.chk_is_axro.Name = "chk_is_axro";
      this.chk_is_axro.Size = new System.Drawing.Size(114, 17);
      this.chk_is_axro.TabIndex = 35;
      this.chk_is_axro.Tag = "";
      this.chk_is_axro.Text = "Achse --> Rohmaß";
      this.chk_is_axro.UseVisualStyleBackColor = true;
      this.chk_is_axro.CheckedChanged += new System.EventHandler(this.chk_is_axro_CheckedChanged);
      // 
      // chk_is_frame
      // 
      this.chk_is_frame.AutoSize = true;
      this.chk_is_frame.Location = new System.Drawing.Point(12, 153);
      this.chk_is_frame.Name = "chk_is_frame";
      this.chk_is_frame.Size = new System.Drawing.Size(77, 17);
      this.chk_is_frame.TabIndex = 34;
      this.chk_is_frame.Tag = "";
      this.chk_is_frame.Text = "Außenmaß";
      this.chk_is_frame.UseVisualStyleBackColor = true;
      this.chk_is_frame.CheckedChanged += new System.EventHandler(this.chk_is_frame_CheckedChanged);
      // 
      // chk_is_ro
      // 
      this.chk_is_ro.AutoSize = true;
      this.chk_is_ro.Location = new System.Drawing.Point(12, 180);
      this.chk_is_ro.Name = "chk_is_ro";
      this.chk_is_ro.Size = new System.Drawing.Size(66, 17);
      this.chk_is_ro.TabIndex = 33;
      this.chk_is_ro.Tag = "";
      this.chk_is_ro.Text = "Rohmaß";
      this.chk_is_ro.UseVisualStyleBackColor = true;
      this.chk_is_ro.CheckedChanged += new System.EventHandler(this.chk_is_ro_CheckedChanged);
      // 
      // chk_is_dlo
      // 
      this.chk_is_dlo.AutoSize = true;
      this.chk_is_dlo.Location = new System.Drawing.Point(12, 71);
      this.chk_is_dlo.Name = "chk_is_dlo";
      this.chk_is_dlo.Size = new System.Drawing.Size(69, 17);
      this.chk_is_dlo.TabIndex = 32;
      this.chk_is_dlo.Tag = "";
      this.chk_is_dlo.Text = "Lichtmaß";
      this.chk_is_dlo.UseVisualStyleBackColor = true;
      this.chk_is_dlo.CheckedChanged += new System.EventHandler(this.chk_is_dlo_CheckedChanged);
      // 
      // chk_is_width
      // 
      this.chk_is_width.AutoSize = true;
      this.chk_is_width.Location = new System.Drawing.Point(12, 44);
      this.chk_is_width.Name = "chk_is_width";
      this.chk_is_width.Size = new System.Drawing.Size(75, 17);
      this.chk_is_width.TabIndex = 31;
      this.chk_is_width.Tag = "";
      this.chk_is_width.Text = "Profilbreite";
      this.chk_is_width.UseVisualStyleBackColor = true;
      this.chk_is_width.CheckedChanged += new System.EventHandler(this.chk_is_width_CheckedChanged);
      // 
      // chk_is_axis
      // 
      this.chk_is_axis.AutoSize = true;
      this.chk_is_axis.Location = new System.Drawing.Point(12, 98);
      this.chk_is_axis.Name = "chk_is_axis";
      this.chk_is_axis.Size = new System.Drawing.Size(62, 17);
      this.chk_is_axis.TabIndex = 30;
      this.chk_is_axis.Tag = "";
      this.chk_is_axis.Text = "Achsen";
      this.chk_is_axis.UseVisualStyleBackColor = true;
      this.chk_is_axis.CheckedChanged += new System.EventHandler(this.chk_is_axis_CheckedChanged);
      // 
      // gb1
      // 
      this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gb1.Controls.Add(this.lbl_loc1);
      this.gb1.Controls.Add(this.lbl_bot1);
      this.gb1.Controls.Add(this.chk_axro_bot);
      this.gb1.Controls.Add(this.chk_frame_bot);
      this.gb1.Controls.Add(this.chk_axis_bot);
      this.gb1.Controls.Add(this.chk_ro_bot);
      this.gb1.Controls.Add(this.chk_width_bot);
      this.gb1.Controls.Add(this.chk_dlo_bot);
      this.gb1.Controls.Add(this.lbl_top1);
      this.gb1.Controls.Add(this.chk_axro_top);
      this.gb1.Controls.Add(this.chk_frame_top);
      this.gb1.Controls.Add(this.chk_axis_top);
      this.gb1.Controls.Add(this.chk_ro_top);
      this.gb1.Controls.Add(this.chk_width_top);
      this.gb1.Controls.Add(this.chk_dlo_top);
      this.gb1.Controls.Add(this.lbl_left1);
      this.gb1.Controls.Add(this.chk_axro_left);
      this.gb1.Controls.Add(this.chk_frame_left);
      this.gb1.Controls.Add(this.chk_axis_left);
      this.gb1.Controls.Add(this.chk_ro_left);
      this.gb1.Controls.Add(this.chk_width_left);
      this.gb1.Controls.Add(this.chk_dlo_left);
      this.gb1.Controls.Add(this.chk_is_width);
      this.gb1.Controls.Add(this.lbl_right1);
      this.gb1.Controls.Add(this.cb_axro_loc);
      this.gb1.Controls.Add(this.chk_is_axis);
      this.gb1.Controls.Add(this.cb_frame_loc);
      this.gb1.Controls.Add(this.chk_is_dlo);
      this.gb1.Controls.Add(this.chk_axro_right);
      this.gb1.Controls.Add(this.chk_is_ro);
      this.gb1.Controls.Add(this.chk_frame_right);
      this.gb1.Controls.Add(this.chk_is_frame);
      this.gb1.Controls.Add(this.cb_ro_loc);
      this.gb1.Controls.Add(this.chk_is_axro);
      this.gb1.Controls.Add(this.cb_dlo_loc);
      this.gb1.Controls.Add(this.chk_axis_right);
      this.gb1.Controls.Add(this.chk_ro_right);
      this.gb1.Controls.Add(this.chk_width_right);
      this.gb1.Controls.Add(this.chk_dlo_right);
      this.gb1.Controls.Add(this.cb_axis_loc);
      this.gb1.Controls.Add(this.cb_width_loc);
      this.gb1.Location = new System.Drawing.Point(428, 12);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(453, 214);
      this.gb1.TabIndex = 49;
      this.gb1.TabStop = false;
      this.gb1.Text = "Seite";
      // 
      // lbl_loc1
      // 
      this.lbl_loc1.AutoSize = true;
      this.lbl_loc1.Location = new System.Drawing.Point(355, 16);
      this.lbl_loc1.Name = "lbl_loc1";
      this.lbl_loc1.Size = new System.Drawing.Size(64, 13);
      this.lbl_loc1.TabIndex = 70;
      this.lbl_loc1.Tag = "";
      this.lbl_loc1.Text = "Textposition";
      // 
      // lbl_bot1
      // 
      this.lbl_bot1.AutoSize = true;
      this.lbl_bot1.Location = new System.Drawing.Point(305, 16);
      this.lbl_bot1.Name = "lbl_bot1";
      this.lbl_bot1.Size = new System.Drawing.Size(36, 13);
      this.lbl_bot1.TabIndex = 63;
      this.lbl_bot1.Tag = "";
      this.lbl_bot1.Text = "Unten";
      // 
      // chk_axro_bot
      // 
      this.chk_axro_bot.AutoSize = true;
      this.chk_axro_bot.Location = new System.Drawing.Point(308, 127);
      this.chk_axro_bot.Name = "chk_axro_bot";
      this.chk_axro_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_axro_bot.TabIndex = 69;
      this.chk_axro_bot.Tag = "";
      this.chk_axro_bot.UseVisualStyleBackColor = true;
      this.chk_axro_bot.CheckedChanged += new System.EventHandler(this.chk_axro_bot_CheckedChanged);
      // 
      // chk_frame_bot
      // 
      this.chk_frame_bot.AutoSize = true;
      this.chk_frame_bot.Location = new System.Drawing.Point(308, 154);
      this.chk_frame_bot.Name = "chk_frame_bot";
      this.chk_frame_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_frame_bot.TabIndex = 68;
      this.chk_frame_bot.Tag = "";
      this.chk_frame_bot.UseVisualStyleBackColor = true;
      this.chk_frame_bot.CheckedChanged += new System.EventHandler(this.chk_frame_bot_CheckedChanged);
      // 
      // chk_axis_bot
      // 
      this.chk_axis_bot.AutoSize = true;
      this.chk_axis_bot.Location = new System.Drawing.Point(308, 99);
      this.chk_axis_bot.Name = "chk_axis_bot";
      this.chk_axis_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_axis_bot.TabIndex = 64;
      this.chk_axis_bot.Tag = "";
      this.chk_axis_bot.UseVisualStyleBackColor = true;
      this.chk_axis_bot.CheckedChanged += new System.EventHandler(this.chk_axis_bot_CheckedChanged);
      // 
      // chk_ro_bot
      // 
      this.chk_ro_bot.AutoSize = true;
      this.chk_ro_bot.Location = new System.Drawing.Point(308, 181);
      this.chk_ro_bot.Name = "chk_ro_bot";
      this.chk_ro_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_ro_bot.TabIndex = 67;
      this.chk_ro_bot.Tag = "";
      this.chk_ro_bot.UseVisualStyleBackColor = true;
      this.chk_ro_bot.CheckedChanged += new System.EventHandler(this.chk_ro_bot_CheckedChanged);
      // 
      // chk_width_bot
      // 
      this.chk_width_bot.AutoSize = true;
      this.chk_width_bot.Location = new System.Drawing.Point(308, 45);
      this.chk_width_bot.Name = "chk_width_bot";
      this.chk_width_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_width_bot.TabIndex = 65;
      this.chk_width_bot.Tag = "";
      this.chk_width_bot.UseVisualStyleBackColor = true;
      this.chk_width_bot.CheckedChanged += new System.EventHandler(this.chk_width_bot_CheckedChanged);
      // 
      // chk_dlo_bot
      // 
      this.chk_dlo_bot.AutoSize = true;
      this.chk_dlo_bot.Location = new System.Drawing.Point(308, 72);
      this.chk_dlo_bot.Name = "chk_dlo_bot";
      this.chk_dlo_bot.Size = new System.Drawing.Size(15, 14);
      this.chk_dlo_bot.TabIndex = 66;
      this.chk_dlo_bot.Tag = "";
      this.chk_dlo_bot.UseVisualStyleBackColor = true;
      this.chk_dlo_bot.CheckedChanged += new System.EventHandler(this.chk_dlo_bot_CheckedChanged);
      // 
      // lbl_top1
      // 
      this.lbl_top1.AutoSize = true;
      this.lbl_top1.Location = new System.Drawing.Point(247, 16);
      this.lbl_top1.Name = "lbl_top1";
      this.lbl_top1.Size = new System.Drawing.Size(33, 13);
      this.lbl_top1.TabIndex = 56;
      this.lbl_top1.Tag = "";
      this.lbl_top1.Text = "Oben";
      // 
      // chk_axro_top
      // 
      this.chk_axro_top.AutoSize = true;
      this.chk_axro_top.Location = new System.Drawing.Point(250, 127);
      this.chk_axro_top.Name = "chk_axro_top";
      this.chk_axro_top.Size = new System.Drawing.Size(15, 14);
      this.chk_axro_top.TabIndex = 62;
      this.chk_axro_top.Tag = "";
      this.chk_axro_top.UseVisualStyleBackColor = true;
      this.chk_axro_top.CheckedChanged += new System.EventHandler(this.chk_axro_top_CheckedChanged);
      // 
      // chk_frame_top
      // 
      this.chk_frame_top.AutoSize = true;
      this.chk_frame_top.Location = new System.Drawing.Point(250, 154);
      this.chk_frame_top.Name = "chk_frame_top";
      this.chk_frame_top.Size = new System.Drawing.Size(15, 14);
      this.chk_frame_top.TabIndex = 61;
      this.chk_frame_top.Tag = "";
      this.chk_frame_top.UseVisualStyleBackColor = true;
      this.chk_frame_top.CheckedChanged += new System.EventHandler(this.chk_frame_top_CheckedChanged);
      // 
      // chk_axis_top
      // 
      this.chk_axis_top.AutoSize = true;
      this.chk_axis_top.Location = new System.Drawing.Point(250, 99);
      this.chk_axis_top.Name = "chk_axis_top";
      this.chk_axis_top.Size = new System.Drawing.Size(15, 14);
      this.chk_axis_top.TabIndex = 57;
      this.chk_axis_top.Tag = "";
      this.chk_axis_top.UseVisualStyleBackColor = true;
      this.chk_axis_top.CheckedChanged += new System.EventHandler(this.chk_axis_top_CheckedChanged);
      // 
      // chk_ro_top
      // 
      this.chk_ro_top.AutoSize = true;
      this.chk_ro_top.Location = new System.Drawing.Point(250, 181);
      this.chk_ro_top.Name = "chk_ro_top";
      this.chk_ro_top.Size = new System.Drawing.Size(15, 14);
      this.chk_ro_top.TabIndex = 60;
      this.chk_ro_top.Tag = "";
      this.chk_ro_top.UseVisualStyleBackColor = true;
      this.chk_ro_top.CheckedChanged += new System.EventHandler(this.chk_ro_top_CheckedChanged);
      // 
      // chk_width_top
      // 
      this.chk_width_top.AutoSize = true;
      this.chk_width_top.Location = new System.Drawing.Point(250, 45);
      this.chk_width_top.Name = "chk_width_top";
      this.chk_width_top.Size = new System.Drawing.Size(15, 14);
      this.chk_width_top.TabIndex = 58;
      this.chk_width_top.Tag = "";
      this.chk_width_top.UseVisualStyleBackColor = true;
      this.chk_width_top.CheckedChanged += new System.EventHandler(this.chk_width_top_CheckedChanged);
      // 
      // chk_dlo_top
      // 
      this.chk_dlo_top.AutoSize = true;
      this.chk_dlo_top.Location = new System.Drawing.Point(250, 72);
      this.chk_dlo_top.Name = "chk_dlo_top";
      this.chk_dlo_top.Size = new System.Drawing.Size(15, 14);
      this.chk_dlo_top.TabIndex = 59;
      this.chk_dlo_top.Tag = "";
      this.chk_dlo_top.UseVisualStyleBackColor = true;
      this.chk_dlo_top.CheckedChanged += new System.EventHandler(this.chk_dlo_top_CheckedChanged);
      // 
      // lbl_left1
      // 
      this.lbl_left1.AutoSize = true;
      this.lbl_left1.Location = new System.Drawing.Point(198, 16);
      this.lbl_left1.Name = "lbl_left1";
      this.lbl_left1.Size = new System.Drawing.Size(32, 13);
      this.lbl_left1.TabIndex = 49;
      this.lbl_left1.Tag = "";
      this.lbl_left1.Text = "Links";
      // 
      // chk_axro_left
      // 
      this.chk_axro_left.AutoSize = true;
      this.chk_axro_left.Location = new System.Drawing.Point(201, 127);
      this.chk_axro_left.Name = "chk_axro_left";
      this.chk_axro_left.Size = new System.Drawing.Size(15, 14);
      this.chk_axro_left.TabIndex = 55;
      this.chk_axro_left.Tag = "";
      this.chk_axro_left.UseVisualStyleBackColor = true;
      this.chk_axro_left.CheckedChanged += new System.EventHandler(this.chk_axro_left_CheckedChanged);
      // 
      // chk_frame_left
      // 
      this.chk_frame_left.AutoSize = true;
      this.chk_frame_left.Location = new System.Drawing.Point(201, 154);
      this.chk_frame_left.Name = "chk_frame_left";
      this.chk_frame_left.Size = new System.Drawing.Size(15, 14);
      this.chk_frame_left.TabIndex = 54;
      this.chk_frame_left.Tag = "";
      this.chk_frame_left.UseVisualStyleBackColor = true;
      this.chk_frame_left.CheckedChanged += new System.EventHandler(this.chk_frame_left_CheckedChanged);
      // 
      // chk_axis_left
      // 
      this.chk_axis_left.AutoSize = true;
      this.chk_axis_left.Location = new System.Drawing.Point(201, 99);
      this.chk_axis_left.Name = "chk_axis_left";
      this.chk_axis_left.Size = new System.Drawing.Size(15, 14);
      this.chk_axis_left.TabIndex = 50;
      this.chk_axis_left.Tag = "";
      this.chk_axis_left.UseVisualStyleBackColor = true;
      this.chk_axis_left.CheckedChanged += new System.EventHandler(this.chk_axis_left_CheckedChanged);
      // 
      // chk_ro_left
      // 
      this.chk_ro_left.AutoSize = true;
      this.chk_ro_left.Location = new System.Drawing.Point(201, 181);
      this.chk_ro_left.Name = "chk_ro_left";
      this.chk_ro_left.Size = new System.Drawing.Size(15, 14);
      this.chk_ro_left.TabIndex = 53;
      this.chk_ro_left.Tag = "";
      this.chk_ro_left.UseVisualStyleBackColor = true;
      this.chk_ro_left.CheckedChanged += new System.EventHandler(this.chk_ro_left_CheckedChanged);
      // 
      // chk_width_left
      // 
      this.chk_width_left.AutoSize = true;
      this.chk_width_left.Location = new System.Drawing.Point(201, 45);
      this.chk_width_left.Name = "chk_width_left";
      this.chk_width_left.Size = new System.Drawing.Size(15, 14);
      this.chk_width_left.TabIndex = 51;
      this.chk_width_left.Tag = "";
      this.chk_width_left.UseVisualStyleBackColor = true;
      this.chk_width_left.CheckedChanged += new System.EventHandler(this.chk_width_left_CheckedChanged);
      // 
      // chk_dlo_left
      // 
      this.chk_dlo_left.AutoSize = true;
      this.chk_dlo_left.Location = new System.Drawing.Point(201, 72);
      this.chk_dlo_left.Name = "chk_dlo_left";
      this.chk_dlo_left.Size = new System.Drawing.Size(15, 14);
      this.chk_dlo_left.TabIndex = 52;
      this.chk_dlo_left.Tag = "";
      this.chk_dlo_left.UseVisualStyleBackColor = true;
      this.chk_dlo_left.CheckedChanged += new System.EventHandler(this.chk_dlo_left_CheckedChanged);
      // 
      // gb2
      // 
      this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gb2.Controls.Add(this.lbl_eff_bot);
      this.gb2.Controls.Add(this.lbl_eff_top);
      this.gb2.Controls.Add(this.lbl_eff_left);
      this.gb2.Controls.Add(this.lbl_eff_right);
      this.gb2.Controls.Add(this.lbl_eff);
      this.gb2.Controls.Add(this.lbl_fac);
      this.gb2.Controls.Add(this.lbl_side);
      this.gb2.Controls.Add(this.lbl_bot2);
      this.gb2.Controls.Add(this.lbl_top2);
      this.gb2.Controls.Add(this.lbl_left2);
      this.gb2.Controls.Add(this.lbl_right2);
      this.gb2.Controls.Add(this.tb_fac_bot);
      this.gb2.Controls.Add(this.tb_fac_top);
      this.gb2.Controls.Add(this.tb_fac_left);
      this.gb2.Controls.Add(this.tb_fac_right);
      this.gb2.Location = new System.Drawing.Point(428, 232);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(453, 168);
      this.gb2.TabIndex = 50;
      this.gb2.TabStop = false;
      this.gb2.Text = "Erster Bemaßungsabstand";
      // 
      // lbl_eff_bot
      // 
      this.lbl_eff_bot.AutoSize = true;
      this.lbl_eff_bot.Location = new System.Drawing.Point(204, 140);
      this.lbl_eff_bot.Name = "lbl_eff_bot";
      this.lbl_eff_bot.Size = new System.Drawing.Size(13, 13);
      this.lbl_eff_bot.TabIndex = 63;
      this.lbl_eff_bot.Tag = "";
      this.lbl_eff_bot.Text = "u";
      // 
      // lbl_eff_top
      // 
      this.lbl_eff_top.AutoSize = true;
      this.lbl_eff_top.Location = new System.Drawing.Point(204, 111);
      this.lbl_eff_top.Name = "lbl_eff_top";
      this.lbl_eff_top.Size = new System.Drawing.Size(13, 13);
      this.lbl_eff_top.TabIndex = 62;
      this.lbl_eff_top.Tag = "";
      this.lbl_eff_top.Text = "o";
      // 
      // lbl_eff_left
      // 
      this.lbl_eff_left.AutoSize = true;
      this.lbl_eff_left.Location = new System.Drawing.Point(204, 82);
      this.lbl_eff_left.Name = "lbl_eff_left";
      this.lbl_eff_left.Size = new System.Drawing.Size(9, 13);
      this.lbl_eff_left.TabIndex = 61;
      this.lbl_eff_left.Tag = "";
      this.lbl_eff_left.Text = "l";
      // 
      // lbl_eff_right
      // 
      this.lbl_eff_right.AutoSize = true;
      this.lbl_eff_right.Location = new System.Drawing.Point(204, 53);
      this.lbl_eff_right.Name = "lbl_eff_right";
      this.lbl_eff_right.Size = new System.Drawing.Size(10, 13);
      this.lbl_eff_right.TabIndex = 60;
      this.lbl_eff_right.Tag = "";
      this.lbl_eff_right.Text = "r";
      // 
      // lbl_eff
      // 
      this.lbl_eff.AutoSize = true;
      this.lbl_eff.Location = new System.Drawing.Point(202, 28);
      this.lbl_eff.Name = "lbl_eff";
      this.lbl_eff.Size = new System.Drawing.Size(43, 13);
      this.lbl_eff.TabIndex = 59;
      this.lbl_eff.Tag = "";
      this.lbl_eff.Text = "Effektiv";
      // 
      // lbl_fac
      // 
      this.lbl_fac.AutoSize = true;
      this.lbl_fac.Location = new System.Drawing.Point(87, 28);
      this.lbl_fac.Name = "lbl_fac";
      this.lbl_fac.Size = new System.Drawing.Size(37, 13);
      this.lbl_fac.TabIndex = 58;
      this.lbl_fac.Tag = "";
      this.lbl_fac.Text = "Faktor";
      // 
      // lbl_side
      // 
      this.lbl_side.AutoSize = true;
      this.lbl_side.Location = new System.Drawing.Point(16, 28);
      this.lbl_side.Name = "lbl_side";
      this.lbl_side.Size = new System.Drawing.Size(31, 13);
      this.lbl_side.TabIndex = 57;
      this.lbl_side.Tag = "";
      this.lbl_side.Text = "Seite";
      // 
      // lbl_bot2
      // 
      this.lbl_bot2.AutoSize = true;
      this.lbl_bot2.Location = new System.Drawing.Point(16, 140);
      this.lbl_bot2.Name = "lbl_bot2";
      this.lbl_bot2.Size = new System.Drawing.Size(36, 13);
      this.lbl_bot2.TabIndex = 14;
      this.lbl_bot2.Tag = "";
      this.lbl_bot2.Text = "Unten";
      // 
      // lbl_top2
      // 
      this.lbl_top2.AutoSize = true;
      this.lbl_top2.Location = new System.Drawing.Point(16, 111);
      this.lbl_top2.Name = "lbl_top2";
      this.lbl_top2.Size = new System.Drawing.Size(33, 13);
      this.lbl_top2.TabIndex = 12;
      this.lbl_top2.Tag = "";
      this.lbl_top2.Text = "Oben";
      // 
      // lbl_left2
      // 
      this.lbl_left2.AutoSize = true;
      this.lbl_left2.Location = new System.Drawing.Point(16, 82);
      this.lbl_left2.Name = "lbl_left2";
      this.lbl_left2.Size = new System.Drawing.Size(32, 13);
      this.lbl_left2.TabIndex = 10;
      this.lbl_left2.Tag = "";
      this.lbl_left2.Text = "Links";
      // 
      // lbl_right2
      // 
      this.lbl_right2.AutoSize = true;
      this.lbl_right2.Location = new System.Drawing.Point(16, 53);
      this.lbl_right2.Name = "lbl_right2";
      this.lbl_right2.Size = new System.Drawing.Size(41, 13);
      this.lbl_right2.TabIndex = 8;
      this.lbl_right2.Tag = "";
      this.lbl_right2.Text = "Rechts";
      // 
      // tb_fac_bot
      // 
      this.tb_fac_bot.Location = new System.Drawing.Point(90, 137);
      this.tb_fac_bot.Name = "tb_fac_bot";
      this.tb_fac_bot.Size = new System.Drawing.Size(81, 20);
      this.tb_fac_bot.TabIndex = 15;
      this.tb_fac_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_fac_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_fac_bot_Validating);
      // 
      // tb_fac_top
      // 
      this.tb_fac_top.Location = new System.Drawing.Point(90, 108);
      this.tb_fac_top.Name = "tb_fac_top";
      this.tb_fac_top.Size = new System.Drawing.Size(81, 20);
      this.tb_fac_top.TabIndex = 13;
      this.tb_fac_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_fac_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_fac_top_Validating);
      // 
      // tb_fac_left
      // 
      this.tb_fac_left.Location = new System.Drawing.Point(90, 79);
      this.tb_fac_left.Name = "tb_fac_left";
      this.tb_fac_left.Size = new System.Drawing.Size(81, 20);
      this.tb_fac_left.TabIndex = 11;
      this.tb_fac_left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_fac_left.Validating += new System.ComponentModel.CancelEventHandler(this.tb_fac_left_Validating);
      // 
      // tb_fac_right
      // 
      this.tb_fac_right.Location = new System.Drawing.Point(90, 50);
      this.tb_fac_right.Name = "tb_fac_right";
      this.tb_fac_right.Size = new System.Drawing.Size(81, 20);
      this.tb_fac_right.TabIndex = 9;
      this.tb_fac_right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_fac_right.Validating += new System.ComponentModel.CancelEventHandler(this.tb_fac_right_Validating);
      // 
      // FrontDimControlDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(889, 439);
      this.Controls.Add(this.gb2);
      this.Controls.Add(this.gb1);
      this.Controls.Add(this.displayImage1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(905, 475);
      this.Name = "AthFrontDimControlDlg";
      this.Text = "Bemaßungseinstellungen";
      this.Controls.SetChildIndex(this.displayImage1, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.gb1, 0);
      this.Controls.SetChildIndex(this.gb2, 0);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
      this.gb1.ResumeLayout(false);
      this.gb1.PerformLayout();
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
