using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;


namespace SolriNia.Dialoge
{
	public class ESheetUnfoldDimDlg : CplForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.CheckBox isDimChk;
		private System.Windows.Forms.CheckBox dimExtmaxChk;
		private System.Windows.Forms.CheckBox dimEdgeChk;
		private System.Windows.Forms.CheckBox dimHoleChk;
		private System.Windows.Forms.CheckBox labelEdgeChk;
		private System.Windows.Forms.CheckBox labelLegendChk;
		private System.Windows.Forms.CheckBox isTxtChk;
		private System.Windows.Forms.GroupBox gb4;
		private System.Windows.Forms.CheckBox labelExtmaxChk;


		

		public ESheetUnfoldDimDlg()
		{
			this.InitializeComponent();

			this.m_isInitialized = true;
		}
		public override void DlgInit()
		{
			setFormText("ATH_ES_0705", "Abwicklung");

			this.m_helpTopic = "~_EASY_SHEET";
			this.m_bez = "ESHEET_UNFOLD_DIM";

			setRscMAP();
			setHelpMAP();

			defaults();
		}

		private void setRscMAP()
		{
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb2.Name, "ATH_ES_0905", "Bemassung"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.dimExtmaxChk.Name, "ATH_ES_0903", "Gröstmass"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.dimEdgeChk.Name, "ATH_ES_0331", "Kantungen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.dimHoleChk.Name, "ATH_ES_0904", "Bearbeitungen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb4.Name, "ATH_ES_0906", "Beschriftung"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.labelLegendChk.Name, "ATH_ES_0907", "Legende"));
			// Shares its resource key with dimEdgeChk, and labelExtmaxChk shares one with
			// dimExtmaxChk, so both groups show the same wording for those options; isDimChk and
			// isTxtChk get no entry and carry no text.
			this.RSC_MAP.Add(new CtrlResourceItem(this.labelEdgeChk.Name, "ATH_ES_0331", "Kantungen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.labelExtmaxChk.Name, "ATH_ES_0903", "Gröstmass"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

			this.upd("RSC", this.Controls);
		}

		private void setHelpMAP()
		{
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name,  "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		/// <summary>
		/// The three DIM flags are read before IS_DIM is written so the fallback below can tell
		/// whether all were cleared. Example: EXTMAX, EDGE and HOLE are all 0 and the user ticks
		/// the box; IS_DIM becomes 1, all three become 1, and defaults shows every option checked
		/// and enabled. Without the fallback, defaults would compute isDim as false and reset
		/// IS_DIM to 0 at once.
		/// </summary>
		private void isDimChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			// reine Werte
			Boolean extmax = false;
			Boolean edge = false;
			Boolean hole = false;

			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EXTMAX" }, ref extmax);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EDGE" }, ref edge);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "HOLE" }, ref hole);

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_DIM" }, isDimChk.Checked ? 1 : 0);

			// Wenn alle Values abgewählt, dann alle positiv senden
			if(extmax == false && edge == false && hole == false)
			{
				var arr = new string[] { "EXTMAX" , "EDGE", "HOLE" };
				foreach(string ss in arr) Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", ss }, 1);
			}

			this.defaults();
		}
		/// <summary>
		/// Sub-option boxes can only be clicked while enabled, that is while the master is
		/// effectively on. With EXTMAX the only flag at 1, unticking it leaves all three at 0, so
		/// defaults unchecks isDimChk, disables the three boxes and writes IS_DIM as 0.
		/// </summary>
		private void dimExtmaxChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EXTMAX" }, this.dimExtmaxChk.Checked ? 1 : 0);
			// Calling defaults here is what enforces the rule that an active master needs at least
			// one sub-option.
			this.defaults();
		}
		private void dimEdgeChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EDGE" }, this.dimEdgeChk.Checked ? 1 : 0);
			this.defaults();
		}
		private void dimHoleChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "HOLE" }, this.dimHoleChk.Checked ? 1 : 0);
			this.defaults();
		}

		/// <summary>
		/// Same pattern as the dimension master: if LEGEND, EDGE and EXTMAX under LABEL are all 0,
		/// ticking this box sets all three to 1 so that defaults keeps IS_TXT on.
		/// </summary>
		private void isTxtChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			// reine Werte
			Boolean legend = false;
			Boolean edge = false;
			Boolean extmax = false;

			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "LEGEND" }, ref legend);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EDGE" }, ref edge);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EXTMAX" }, ref extmax);

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_TXT" }, isTxtChk.Checked ? 1 : 0);

			// Wenn alle Values abgewählt, dann alle positiv senden
			if(legend == false && edge == false && extmax == false)
			{
				var arr = new string[] { "LEGEND", "EDGE", "EXTMAX" };
				foreach(string ss in arr) Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", ss }, 1);
			}

			this.defaults();
		}
		/// <summary>
		/// Each label handler mirrors its dimension counterpart; clearing the last label option
		/// switches IS_TXT off through defaults.
		/// </summary>
		private void labelLegendChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "LEGEND" }, this.labelLegendChk.Checked ? 1 : 0);
			this.defaults();
		}
		private void labelEdgeChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EDGE" }, this.labelEdgeChk.Checked ? 1 : 0);
			this.defaults();
		}
		private void labelExtmaxChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EXTMAX" }, this.labelExtmaxChk.Checked ? 1 : 0);
			this.defaults();
		}


		/// <summary>
		/// The one place where the dialog is rebuilt from the configuration; every handler ends by
		/// calling it.
		/// </summary>
		private void defaults()
		{
			// Guards against re-entry: setting Checked below raises the handlers, which would
			// otherwise write values back and call defaults again recursively.
			this.m_defaults_is_running = true;

			// reine Werte
			Boolean isDim = false;
			Boolean dimExtmax = false;
			Boolean dimEdge = false;
			Boolean dimHole = false;
			Boolean isTxt = false;
			Boolean labelLegend = false;
			Boolean labelEdge = false;
			Boolean labelExtmax = false;

			// GLOBAL
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_DIM" }, ref isDim);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EXTMAX" }, ref dimExtmax);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "EDGE" }, ref dimEdge);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "DIM", "HOLE" }, ref dimHole);

			// entfallen, falls kein Value gewählt
			isDim = isDim && (dimExtmax || dimEdge || dimHole);

			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_TXT" }, ref isTxt);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "LEGEND" }, ref labelLegend);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EDGE" }, ref labelEdge);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION", "LABEL", "EXTMAX" }, ref labelExtmax);

			// entfallen, falls kein Value gewählt
			isTxt = isTxt && (labelLegend || labelEdge || labelExtmax);

			// isDim and isTxt were masked above, so a master box shows checked only if its stored
			// flag is set and at least one of its sub-options is; IS_DIM 1 with EXTMAX, EDGE and
			// HOLE all 0 shows unchecked.
			this.isDimChk.Checked = isDim;
			this.dimExtmaxChk.Checked = dimExtmax;
			this.dimEdgeChk.Checked = dimEdge;
			this.dimHoleChk.Checked = dimHole;

			// Sub-option boxes keep showing their stored values while disabled, so ticking the
			// master again restores the earlier selection whenever at least one was set.
			if(isDim == true) 
			{
				this.dimExtmaxChk.Enabled = true;
				this.dimEdgeChk.Enabled = true;
				this.dimHoleChk.Enabled = true;
			}
			else
			{
				// This branch also persists IS_DIM as 0, so a stored 1 with no sub-option behind
				// it does not survive to the next load.
				this.dimExtmaxChk.Enabled = false;
				this.dimEdgeChk.Enabled = false;
				this.dimHoleChk.Enabled = false;

				// falls durch falschen Input vorher neu gesetzt worden ist -> entfernen
				Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_DIM" }, 0);
			}

			this.isTxtChk.Checked = isTxt;
			this.labelLegendChk.Checked = labelLegend;
			this.labelEdgeChk.Checked = labelEdge;
			this.labelExtmaxChk.Checked = labelExtmax;

			if(isTxt == true) 
			{
				this.labelLegendChk.Enabled = true;
				this.labelEdgeChk.Enabled = true;
				this.labelExtmaxChk.Enabled = true;
			}
			else
			{
				// Same write-back as the dimension branch, here for IS_TXT.
				this.labelLegendChk.Enabled = false;
				this.labelEdgeChk.Enabled = false;
				this.labelExtmaxChk.Enabled = false;

				// falls durch falschen Input vorher neu gesetzt worden ist -> entfernen
				Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION", "IS_TXT" }, 0);
			}

			// Cleared only at the end; if a configuration call above threw, the flag would stay
			// set and every handler would return early.
			this.m_defaults_is_running = false;
		}



		#region Vom Windows Form Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && this.components != null)
			{
			   this.components.Dispose();
				}
			base.Dispose(disposing);
		}
		/// <summary>
		/// isDimChk and isTxtChk sit at the left of their group with no caption, and the sub-option
		/// checkboxes are placed beside them; the Name values set here are what setRscMAP keys its
		/// entries on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESheetUnfoldDimDlg));
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.isDimChk = new System.Windows.Forms.CheckBox();
			this.dimExtmaxChk = new System.Windows.Forms.CheckBox();
			this.dimEdgeChk = new System.Windows.Forms.CheckBox();
			this.dimHoleChk = new System.Windows.Forms.CheckBox();
			this.labelEdgeChk = new System.Windows.Forms.CheckBox();
			this.labelLegendChk = new System.Windows.Forms.CheckBox();
			this.isTxtChk = new System.Windows.Forms.CheckBox();
			this.gb4 = new System.Windows.Forms.GroupBox();
			this.labelExtmaxChk = new System.Windows.Forms.CheckBox();
			this.panel4.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(98, 125);
			this.panel4.TabIndex = 0;
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.isDimChk);
			this.gb2.Controls.Add(this.dimExtmaxChk);
			this.gb2.Controls.Add(this.dimEdgeChk);
			this.gb2.Controls.Add(this.dimHoleChk);
			this.gb2.Location = new System.Drawing.Point(12, 12);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(200, 103);
			this.gb2.TabIndex = 38;
			this.gb2.TabStop = false;
			this.gb2.Text = "Bemassung";
			// 
			// isDimChk
			// 
			this.isDimChk.AutoSize = true;
			this.isDimChk.Location = new System.Drawing.Point(20, 20);
			this.isDimChk.Name = "isDimChk";
			this.isDimChk.Size = new System.Drawing.Size(15, 14);
			this.isDimChk.TabIndex = 0;
			this.isDimChk.UseVisualStyleBackColor = true;
			this.isDimChk.CheckedChanged += new System.EventHandler(this.isDimChk_CheckedChanged);
			// 
			// dimExtmaxChk
			// 
			this.dimExtmaxChk.AutoSize = true;
			this.dimExtmaxChk.Location = new System.Drawing.Point(52, 20);
			this.dimExtmaxChk.Name = "dimExtmaxChk";
			this.dimExtmaxChk.Size = new System.Drawing.Size(81, 17);
			this.dimExtmaxChk.TabIndex = 1;
			this.dimExtmaxChk.Text = "Groestmass";
			this.dimExtmaxChk.UseVisualStyleBackColor = true;
			this.dimExtmaxChk.CheckedChanged += new System.EventHandler(this.dimExtmaxChk_CheckedChanged);
			// 
			// dimEdgeChk
			// 
			this.dimEdgeChk.AutoSize = true;
			this.dimEdgeChk.Location = new System.Drawing.Point(52, 43);
			this.dimEdgeChk.Name = "dimEdgeChk";
			this.dimEdgeChk.Size = new System.Drawing.Size(78, 17);
			this.dimEdgeChk.TabIndex = 2;
			this.dimEdgeChk.Text = "Kantungen";
			this.dimEdgeChk.UseVisualStyleBackColor = true;
			this.dimEdgeChk.CheckedChanged += new System.EventHandler(this.dimEdgeChk_CheckedChanged);
			// 
			// dimHoleChk
			// 
			this.dimHoleChk.AutoSize = true;
			this.dimHoleChk.Location = new System.Drawing.Point(52, 66);
			this.dimHoleChk.Name = "dimHoleChk";
			this.dimHoleChk.Size = new System.Drawing.Size(95, 17);
			this.dimHoleChk.TabIndex = 3;
			this.dimHoleChk.Text = "Bearbeitungen";
			this.dimHoleChk.UseVisualStyleBackColor = true;
			this.dimHoleChk.CheckedChanged += new System.EventHandler(this.dimHoleChk_CheckedChanged);
			// 
			// labelEdgeChk
			// 
			this.labelEdgeChk.AutoSize = true;
			this.labelEdgeChk.Location = new System.Drawing.Point(52, 43);
			this.labelEdgeChk.Name = "labelEdgeChk";
			this.labelEdgeChk.Size = new System.Drawing.Size(78, 17);
			this.labelEdgeChk.TabIndex = 2;
			this.labelEdgeChk.Text = "Kantungen";
			this.labelEdgeChk.UseVisualStyleBackColor = true;
			this.labelEdgeChk.CheckedChanged += new System.EventHandler(this.labelEdgeChk_CheckedChanged);
			// 
			// labelLegendChk
			// 
			this.labelLegendChk.AutoSize = true;
			this.labelLegendChk.Location = new System.Drawing.Point(52, 20);
			this.labelLegendChk.Name = "labelLegendChk";
			this.labelLegendChk.Size = new System.Drawing.Size(68, 17);
			this.labelLegendChk.TabIndex = 1;
			this.labelLegendChk.Text = "Legende";
			this.labelLegendChk.UseVisualStyleBackColor = true;
			this.labelLegendChk.CheckedChanged += new System.EventHandler(this.labelLegendChk_CheckedChanged);
			// 
			// isTxtChk
			// 
			this.isTxtChk.AutoSize = true;
			this.isTxtChk.Location = new System.Drawing.Point(20, 20);
			this.isTxtChk.Name = "isTxtChk";
			this.isTxtChk.Size = new System.Drawing.Size(15, 14);
			this.isTxtChk.TabIndex = 0;
			this.isTxtChk.UseVisualStyleBackColor = true;
			this.isTxtChk.CheckedChanged += new System.EventHandler(this.isTxtChk_CheckedChanged);
			// 
			// gb4
			// 
			this.gb4.Controls.Add(this.isTxtChk);
			this.gb4.Controls.Add(this.labelLegendChk);
			this.gb4.Controls.Add(this.labelEdgeChk);
			this.gb4.Controls.Add(this.labelExtmaxChk);
			this.gb4.Location = new System.Drawing.Point(218, 12);
			this.gb4.Name = "gb4";
			this.gb4.Size = new System.Drawing.Size(200, 103);
			this.gb4.TabIndex = 39;
			this.gb4.TabStop = false;
			this.gb4.Text = "Beschriftung";
			// 
			// labelExtmaxChk
			// 
			this.labelExtmaxChk.AutoSize = true;
			this.labelExtmaxChk.Location = new System.Drawing.Point(52, 66);
			this.labelExtmaxChk.Name = "labelExtmaxChk";
			this.labelExtmaxChk.Size = new System.Drawing.Size(81, 17);
			this.labelExtmaxChk.TabIndex = 3;
			this.labelExtmaxChk.Text = "Groestmass";
			this.labelExtmaxChk.UseVisualStyleBackColor = true;
			this.labelExtmaxChk.CheckedChanged += new System.EventHandler(this.labelExtmaxChk_CheckedChanged);
			// 
			// ESheetUnfoldDimDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(427, 157);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.gb4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ESheetUnfoldDimDlg";
			this.Text = "Abwicklung";
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.gb4, 0);
			this.Controls.SetChildIndex(this.gb2, 0);
			this.panel4.ResumeLayout(false);
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.gb4.ResumeLayout(false);
			this.gb4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion



	}
}
