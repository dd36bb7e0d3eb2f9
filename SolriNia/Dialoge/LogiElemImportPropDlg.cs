/*
 * Shows a settings tab holding an elevation settings control and an admin tab whose two buttons
 * store or remove a preset through static methods of LogiElemDlg_Elevation. The constructor builds
 * the controls, and DlgInit replaces the designer captions with messages looked up by key before
 * resetting the control through defaults().
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DalreLor;
using SolriNia;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public class LogiElemImportPropDlg : CplForm
	{
		private IContainer components;

		private AthLogiElemElevationSettingCtrl athLogiElemSettingCtrl1;

		private TabControl tabControl1;

		private TabPage tabSetting;

		private TabPage tabAdmin;

		private Button btn_preset_rem;

		private Button btn_preset;

		public LogiElemImportPropDlg()
		{
			this.InitializeComponent();
			// This is set after InitializeComponent, because the control object exists only once
			// that method has created it.
			this.athLogiElemSettingCtrl1.do_image = false;
		}

		public override void DlgInit()
		{
			this.setFormText("ATH_LOGI_137", "Import LogiKal-Projekt");
			base.m_helpTopic = "~_LOGI_ELEM_IMPORT_PROP";
			this.tabSetting.Text = Main.msgGet("ATH_LOGI_126", "Einstellungen");
			this.tabAdmin.Text = Main.msgGet("ATH_LOGI_037", "Verwaltung");
			this.btn_preset.Text = Main.msgGet("ATH_LOGI_040", "Als Vorgabe");
			this.btn_preset_rem.Text = Main.msgGet("ATH_LOGI_112", "Vorgabe entfernen");
			this.athLogiElemSettingCtrl1.defaults();
		}

		private void InitializeComponent()
		{
			this.athLogiElemSettingCtrl1 = new AthLogiElemElevationSettingCtrl();
			this.tabControl1 = new TabControl();
			this.tabSetting = new TabPage();
			this.tabAdmin = new TabPage();
			this.btn_preset_rem = new Button();
			this.btn_preset = new Button();
			this.panel4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabSetting.SuspendLayout();
			this.tabAdmin.SuspendLayout();
			base.SuspendLayout();
			this.panel4.Location = new System.Drawing.Point(193, 450);
			this.athLogiElemSettingCtrl1.Location = new System.Drawing.Point(6, 6);
			this.athLogiElemSettingCtrl1.Name = "athLogiElemSettingCtrl1";
			this.athLogiElemSettingCtrl1.Size = new System.Drawing.Size(399, 393);
			this.athLogiElemSettingCtrl1.TabIndex = 38;
			this.tabControl1.Controls.Add(this.tabSetting);
			this.tabControl1.Controls.Add(this.tabAdmin);
			this.tabControl1.Location = new System.Drawing.Point(7, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(417, 431);
			this.tabControl1.TabIndex = 39;
			this.tabSetting.Controls.Add(this.athLogiElemSettingCtrl1);
			this.tabSetting.Location = new System.Drawing.Point(4, 22);
			this.tabSetting.Name = "tabSetting";
			this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tabSetting.Size = new System.Drawing.Size(409, 405);
			this.tabSetting.TabIndex = 0;
			this.tabSetting.Text = "Einstellungen";
			this.tabSetting.UseVisualStyleBackColor = true;
			this.tabAdmin.Controls.Add(this.btn_preset_rem);
			this.tabAdmin.Controls.Add(this.btn_preset);
			this.tabAdmin.Location = new System.Drawing.Point(4, 22);
			this.tabAdmin.Name = "tabAdmin";
			this.tabAdmin.Padding = new System.Windows.Forms.Padding(3);
			this.tabAdmin.Size = new System.Drawing.Size(409, 405);
			this.tabAdmin.TabIndex = 1;
			this.tabAdmin.Text = "Verwaltung";
			this.tabAdmin.UseVisualStyleBackColor = true;
			this.btn_preset_rem.Location = new System.Drawing.Point(270, 193);
			this.btn_preset_rem.Name = "btn_preset_rem";
			this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
			this.btn_preset_rem.TabIndex = 15;
			this.btn_preset_rem.Tag = "";
			this.btn_preset_rem.Text = "Vorgabe entfernen";
			this.btn_preset_rem.UseVisualStyleBackColor = true;
			this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
			this.btn_preset.Location = new System.Drawing.Point(270, 164);
			this.btn_preset.Name = "btn_preset";
			this.btn_preset.Size = new System.Drawing.Size(120, 23);
			this.btn_preset.TabIndex = 14;
			this.btn_preset.Tag = "";
			this.btn_preset.Text = "Als Vorgabe";
			this.btn_preset.UseVisualStyleBackColor = true;
			this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new System.Drawing.Size(430, 482);
			base.Controls.Add(this.tabControl1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "LogiElemImportPropDlg";
			this.Text = "Import LogiKal-Projekt";
			base.Controls.SetChildIndex(this.panel4, 0);
			base.Controls.SetChildIndex(this.tabControl1, 0);
			this.panel4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabSetting.ResumeLayout(false);
			this.tabAdmin.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void btn_preset_Click(object sender, EventArgs e)
		{
			// The preset comes from the configuration value read under the key *LOGI_ELEM*, not
			// from the controls on the settings tab.
			LogiElemDlg_Elevation.ath_logi_elem_preset(Main.cfgGet(new object[] { "*LOGI_ELEM*" }));
		}

		private void btn_preset_rem_Click(object sender, EventArgs e)
		{
			LogiElemDlg_Elevation.ath_logi_elem_preset_rem();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
