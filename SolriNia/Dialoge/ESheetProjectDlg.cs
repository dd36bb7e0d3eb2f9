using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;


namespace SolriNia.Dialoge
{
	public class ESheetProjectDlg : CplForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.RadioButton blkRadio;
		private System.Windows.Forms.RadioButton matRadio;
		private System.Windows.Forms.RadioButton solidRadio;
		private System.Windows.Forms.GroupBox gb3;
		private System.Windows.Forms.CheckBox hiddenChk;
		



		

		public ESheetProjectDlg()
		{
			this.InitializeComponent();

			this.m_isInitialized = true;
		}
		/// <summary>
		/// Sets the caption, help topic and m_bez, registers the text and help maps, then loads the
		/// stored settings last.
		/// </summary>
		public override void DlgInit()
		{
			setFormText("ATH_ES_0714", "Projektion");

			this.m_helpTopic = "~_EASY_SHEET";
			this.m_bez = "ESHEET_PROJECT";

			setRscMAP();
			setHelpMAP();

			defaults();
		}

		private void setRscMAP()
		{
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb2.Name, "ATH_ES_0909", "Sichtbare Kanten"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.blkRadio.Name, "ATH_ES_0911", "vonBlock"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.matRadio.Name, "ATH_ES_0912", "Ausgezogen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.solidRadio.Name, "ATH_ES_0913", "Volumenkoerper"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb3.Name, "ATH_ES_0910", "Verdeckte Kanten"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.hiddenChk.Name, "ATH_ES_0914", "Darstellen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

			// Applies the entries just added to the controls; each entry is keyed by the control's
			// Name value, so a renamed control must be renamed here too.
			this.upd("RSC", this.Controls);
		}

		private void setHelpMAP()
		{
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name,  "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void defaults()
		{
			// Setting Checked below raises the CheckedChanged handlers; this flag makes them
			// return at once, so loading does not write the values back.
			this.m_defaults_is_running = true;

			//reine Werte
			String dimEdges = "";
			Boolean hidden = false;

			Main.cfgGet(new object[] { "*EASY_SHEET*", "PROJECT", "EDGE" }, ref dimEdges);
			Main.cfgGet(new object[] { "*EASY_SHEET*", "PROJECT", "HIDDEN" }, ref hidden);

			this.hiddenChk.Checked = hidden;

			// At most one of these case-sensitive comparisons is true; any stored value other than
			// SOLID, MAT or BLK leaves all three radio buttons unchecked.
			this.solidRadio.Checked = "SOLID" == dimEdges;
			this.matRadio.Checked = "MAT"   == dimEdges;
			this.blkRadio.Checked = "BLK"   == dimEdges;


			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Each radio handler writes its own fixed keyword, the same strings defaults compares
		/// against, so the two sets must stay in step.
		/// </summary>
		private void blkRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "EDGE" }, "BLK");
		}

		private void matRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "EDGE" }, "MAT");
		}

		private void solidRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "EDGE" }, "SOLID");
		}

		private void hiddenChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.m_defaults_is_running == true) return;

			// The flag is stored as 1 or 0, and defaults reads it back into a Boolean.
			Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "HIDDEN" }, this.hiddenChk.Checked ? 1 : 0);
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
		/// Builds the controls; panel4 and the buttons are not declared in this class and come from
		/// CplForm. The SetChildIndex calls each move a control to the front, so gb2, moved last,
		/// ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESheetProjectDlg));
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.blkRadio = new System.Windows.Forms.RadioButton();
			this.matRadio = new System.Windows.Forms.RadioButton();
			this.solidRadio = new System.Windows.Forms.RadioButton();
			this.gb3 = new System.Windows.Forms.GroupBox();
			this.hiddenChk = new System.Windows.Forms.CheckBox();
			this.panel4.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(71, 123);
			this.panel4.TabIndex = 0;
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.blkRadio);
			this.gb2.Controls.Add(this.matRadio);
			this.gb2.Controls.Add(this.solidRadio);
			this.gb2.Location = new System.Drawing.Point(12, 12);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(170, 103);
			this.gb2.TabIndex = 38;
			this.gb2.TabStop = false;
			this.gb2.Text = "Sichtbare Kanten";
			// 
			// blkRadio
			// 
			this.blkRadio.Location = new System.Drawing.Point(20, 20);
			this.blkRadio.Name = "blkRadio";
			this.blkRadio.Size = new System.Drawing.Size(144, 17);
			this.blkRadio.TabIndex = 0;
			this.blkRadio.Text = "vonBlock";
			this.blkRadio.CheckedChanged += new System.EventHandler(this.blkRadio_CheckedChanged);
			// 
			// matRadio
			// 
			this.matRadio.Location = new System.Drawing.Point(20, 43);
			this.matRadio.Name = "matRadio";
			this.matRadio.Size = new System.Drawing.Size(144, 17);
			this.matRadio.TabIndex = 1;
			this.matRadio.Text = "Ausgezogen";
			this.matRadio.CheckedChanged += new System.EventHandler(this.matRadio_CheckedChanged);
			// 
			// solidRadio
			// 
			this.solidRadio.Location = new System.Drawing.Point(20, 66);
			this.solidRadio.Name = "solidRadio";
			this.solidRadio.Size = new System.Drawing.Size(144, 17);
			this.solidRadio.TabIndex = 2;
			this.solidRadio.Text = "Volumenkoerper";
			this.solidRadio.CheckedChanged += new System.EventHandler(this.solidRadio_CheckedChanged);
			// 
			// gb3
			// 
			this.gb3.Controls.Add(this.hiddenChk);
			this.gb3.Location = new System.Drawing.Point(188, 14);
			this.gb3.Name = "gb3";
			this.gb3.Size = new System.Drawing.Size(170, 103);
			this.gb3.TabIndex = 39;
			this.gb3.TabStop = false;
			this.gb3.Text = "Verdeckte Kanten";
			// 
			// hiddenChk
			// 
			this.hiddenChk.AutoSize = true;
			this.hiddenChk.Location = new System.Drawing.Point(20, 20);
			this.hiddenChk.Name = "hiddenChk";
			this.hiddenChk.Size = new System.Drawing.Size(73, 17);
			this.hiddenChk.TabIndex = 0;
			this.hiddenChk.Text = "Darstellen";
			this.hiddenChk.UseVisualStyleBackColor = true;
			this.hiddenChk.CheckedChanged += new System.EventHandler(this.hiddenChk_CheckedChanged);
			// 
			// ESheetProjectDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(366, 155);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.gb3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ESheetProjectDlg";
			this.Text = "Projektion";
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.gb3, 0);
			this.Controls.SetChildIndex(this.gb2, 0);
			this.panel4.ResumeLayout(false);
			this.gb2.ResumeLayout(false);
			this.gb3.ResumeLayout(false);
			this.gb3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion



	}
}
