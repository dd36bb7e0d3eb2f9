using System.Windows.Forms;

namespace SolriNia.Dialoge
{
	public partial class StairDlg : SolriNia.Basics.CplForm
	{
		private System.Drawing.Point m_clickedPoint = new System.Drawing.Point();
		private double              m_scale = 1.0;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public StairDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}

		public override void DlgInit()
		{
		bool isRelease = false;

		DalreLor.Main.cfgGet(new object[] { "*STAIR*", "RELEASE" }, ref isRelease);
		sym_spindle_radio.Enabled      = isRelease;
		preset_girder_chk_mp.Enabled   = isRelease;
		preset_ladder_chk_mp.Enabled   = isRelease;
		beam_girder_chk_mp.Enabled     = isRelease;
		beam_ladder_chk_mp.Enabled     = isRelease;

		setFormText("ATH_STAIR_132", "ATHENA-Treppe");
		m_helpTopic = "~_STAIR";
		m_bez       = "STAIR";

		setRscMAP();
		setTooltipMAP();
		setHelpMAP();

		DalreLor.lUnit   baseUnits = DalreLor.lUnit.kMM;
		DalreLor.lUnit   unit      = DalreLor.lUnit.kDEFAULT;
		DalreLor.Main.acad_unit_cv      (ref m_scale, baseUnits, unit);

		SolriNia.Controls.cplEditProp editProp = new SolriNia.Controls.cplEditProp();
		editProp.baseUnits = DalreLor.lUnit.kMM;
		editProp.format    = (DalreLor.lFormat)getFormat();

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		height_tb          .setEditFlags(editProp);
		len_tb             .setEditFlags(editProp);
		width_tb           .setEditFlags(editProp);
		wl_d_tb            .setEditFlags(editProp);
		wl_r_tb            .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		val_tb             .setEditFlags(editProp);
		val_min_tb         .setEditFlags(editProp);
		val_max_tb         .setEditFlags(editProp);
		a_tb               .setEditFlags(editProp);
		a_min_step_tb      .setEditFlags(editProp);
		a_max_tb           .setEditFlags(editProp);
		a_fix_tb           .setEditFlags(editProp); editProp.flag = 69;
		u_tb               .setEditFlags(editProp); editProp.flag = 71;
		a_thick_tb         .setEditFlags(editProp);
		s_tb               .setEditFlags(editProp);
		s_min_tb           .setEditFlags(editProp);
		s_max_tb           .setEditFlags(editProp);
		s_thick_tb         .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		stairwell_distort_tb.setEditFlags(editProp);
		a_min_distort_tb   .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 69;
		rc_tb              .setEditFlags(editProp);
		a_min_spiral_tb    .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.flag      = 71;
		ang_tb             .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 69;
		stairwell_platform_tb.setEditFlags(editProp);
		f_thick_tb         .setEditFlags(editProp);
		f_dx_tb            .setEditFlags(editProp);
		f_floor_tb         .setEditFlags(editProp);
		f_ceil_tb          .setEditFlags(editProp);
		f_wall_tb          .setEditFlags(editProp);
		p_thick_tb         .setEditFlags(editProp);
		p_dx_tb            .setEditFlags(editProp);
		p_floor_tb         .setEditFlags(editProp);
		p_ceil_tb          .setEditFlags(editProp);
		p_wall_tb          .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		width_string_tb    .setEditFlags(editProp); editProp.flag = 69;
		dist_string_tb     .setEditFlags(editProp);
		top_string_tb      .setEditFlags(editProp);
		bot_string_tb      .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 69;
		dist_left_tb       .setEditFlags(editProp);
		dist_right_tb      .setEditFlags(editProp); editProp.flag = 71;
		width_girder_tb    .setEditFlags(editProp);
		bot_girder_tb      .setEditFlags(editProp);
		height_girder_tb   .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		width_ladder_tb    .setEditFlags(editProp); editProp.flag = 69;
		dist_ladder_tb     .setEditFlags(editProp); editProp.flag = 71;
		height_ladder_tb   .setEditFlags(editProp); editProp.flag = 65;
		off_ladder_tb      .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		hr_height_tb       .setEditFlags(editProp);
		rail_d_tb          .setEditFlags(editProp); editProp.flag = 65;
		hrd_wall_tb        .setEditFlags(editProp);
		hrd_free_tb        .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.prec      = 1;
		editProp.flag      = 71;
		dir_tb             .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		height2_tb         .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.prec      = 1;
		editProp.flag      = 71;
		dir2_tb            .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		radius_tb          .setEditFlags(editProp);
		spd_step_tb        .setEditFlags(editProp);
		height3_tb         .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.prec      = 1;
		editProp.flag      = 71;
		dir3_tb            .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		width3_tb          .setEditFlags(editProp);
		rc2_tb             .setEditFlags(editProp);
		height4_tb         .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		len2_tb            .setEditFlags(editProp);
		width2_tb          .setEditFlags(editProp);
		depth_tb           .setEditFlags(editProp);
		dist_tb            .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.prec      = 1;
		editProp.flag      = 71;
		landing_angle_tb   .setEditFlags(editProp);
		landing_dir_tb     .setEditFlags(editProp);
		landing_angle2_tb  .setEditFlags(editProp);
		landing_dir2_tb    .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		editProp.prec      = 1;
		editProp.flag      = 71;
		dir4_tb            .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		width4_tb          .setEditFlags(editProp);
		depth4_tb          .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 69;
		thick_tb           .setEditFlags(editProp);
		dx_depart_tb       .setEditFlags(editProp);
		dx_arrive_tb       .setEditFlags(editProp);
		floor_tb           .setEditFlags(editProp);
		ceil_tb            .setEditFlags(editProp);
		wall_tb            .setEditFlags(editProp);
		editProp.flag      = 71;
		stairwell_tb       .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		radial_tb          .setEditFlags(editProp);
		editProp.type      = SolriNia.Controls.cplTextBox.type.kAngle;
		incision_start_tb  .setEditFlags(editProp);
		incision_end_tb    .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 71;
		c_top_tb           .setEditFlags(editProp);
		c_bot_tb           .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 69;
		b_left_tb          .setEditFlags(editProp);
		b_right_tb         .setEditFlags(editProp); editProp.flag = 71;
		b_bot_tb           .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kFloat;
		editProp.prec      = 1;
		editProp.flag      = 65;
		off_tb             .setEditFlags(editProp);

		editProp.type      = SolriNia.Controls.cplTextBox.type.kString;
		editProp.flag      = 0;
		stair_label_tb     .setEditFlags(editProp);

		// Listen
		c_lst_dgv .Clear();

		SolriNia.Controls.CplColumnProp iProp = new SolriNia.Controls.CplColumnProp();
		iProp.baseUnits = DalreLor.lUnit.kMM;
		iProp.format    = (DalreLor.lFormat)getFormat();

		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kInt;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleLeft;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_047", "Nr."),   30, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kString;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_030", "Typ"),   new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 40 }, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kAngle;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleRight;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_137", "Winkel"),  60, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kString;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleCenter;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_048", "L/R"),   40, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kFloat;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleRight;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_007", "Höhendifferenz"),  80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_032", "Höhe absolut"), 80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kString;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleCenter;
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_141", "Antritt"),  60, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		c_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_142", "Austritt"), 60, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		segm_lst_dgv.Clear();

		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kInt;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleLeft;
		segm_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_047", "Nr."),   30, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kFloat;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleRight;
		segm_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_138", "Breite"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 100, 60 }, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		segm_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_155", "Länge"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 100, 60 }, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kString;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleCenter;
		segm_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_049", "I/A"),   new object[] { DataGridViewAutoSizeColumnMode.Fill, 80, 40 }, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kString;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleCenter;
		segm_lst_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_048", "L/R"),   new object[] { DataGridViewAutoSizeColumnMode.Fill, 80, 40 }, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		landing_lst_dgv  .Clear();
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kInt;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleLeft;
		landing_lst_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_047", "Nr."),   30, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kFloat;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleRight;
		landing_lst_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_138", "Breite"), 80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_159", "Tiefe"),  80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_207", "Höhe"),   80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		landing_lst2_dgv .Clear();
		landing_lst3_dgv .Clear();
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kInt;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleLeft;
		landing_lst2_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_047", "Nr."),  30, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst3_dgv .InsertColumn(DalreLor.Main.msgGet("ATH_CS_STAIR_047", "Nr."),  30, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kAngle;
		iProp.align     = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleRight;
		landing_lst2_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_144", "Start bei"), 80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst3_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_144", "Start bei"), 80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst2_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_137", "Winkel"),    80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst3_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_137", "Winkel"),    80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		iProp.type      = SolriNia.Controls.CplDataGridView.DataType.kFloat;
		landing_lst2_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_207", "Höhe"),      80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);
		landing_lst3_dgv.InsertColumn(DalreLor.Main.msgGet("ATH_STAIR_207", "Höhe"),      80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, iProp);

		// Defaults holen und Daten aktualisieren
		string mode = "";

		DalreLor.Main.cfgGet(new object[] { "*STAIR*", "MODE" }, ref mode);
		// entsprechendes Dialogfeld öffnen
		if      (mode == "PRESET") { TabCtrl.SelectedTab = preset_tab; ath_stair_defaults0(); ath_stair_preset_defaults ();  }
		else if (mode == "COURSE") { TabCtrl.SelectedTab = course_tab; ath_stair_defaults0(); ath_stair_main_defaults0();    }
		else if (mode == "DISTORT"){ TabCtrl.SelectedTab = distort_tab;ath_stair_defaults0(); ath_stair_distort_defaults ();  }
		else if (mode == "STEP")   { TabCtrl.SelectedTab = step_tab;   ath_stair_defaults0(); ath_stair_step_defaults();     }
		else if (mode == "BEAM")   { TabCtrl.SelectedTab = beam_tab;   ath_stair_defaults0(); ath_stair_beam_defaults();     }
		else if (mode == "OUTPUT") { TabCtrl.SelectedTab = output_tab; ath_stair_defaults0(); ath_stair_output_defaults();   }
		else if (mode == "ADMIN")  { TabCtrl.SelectedTab = admin_tab;  ath_stair_defaults0(); ath_stair_admin_defaults();    }
		// ansonsten auf Treppenparameter-Dialog setzen
		else	                   { DalreLor.Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "COURSE");  
			                                             ath_stair_defaults0(); ath_stair_main_defaults0(); 	 	}

		img_dp.zoomExtents();
		}
	}
}
