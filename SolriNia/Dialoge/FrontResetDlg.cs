/*
 * Asks which of two reset modes to run and hands the choice back through m_ret: 1 for the first
 * radio button, 2 for the second. DlgInit loads the texts directly with Main.msgGet instead of a
 * resource map and preselects mode1, so after it runs one of the two is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;


namespace SolriNia.Dialoge
{
	public class FrontResetDlg : CplForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.RadioButton mode1;
		private System.Windows.Forms.RadioButton mode2;

		public FrontResetDlg()
		{
			this.InitializeComponent();

			this.m_isInitialized = true;
		}
		public override void DlgInit()
		{
			setFormText("ATH_FRONT_CS_034", "Fassadenelement");
			this.mode1.Text = Main.msgGet("ATH_FRONT_CS_32", "Alles zurücksetzen");
			this.mode2.Text = Main.msgGet("ATH_FRONT_CS_33", "Baugruppenzuweisungen zurücksetzen");
			
			this.btn_OK.Text = Main.msgGet("DLG_001", "Ok");
			this.btn_Cancel.Text = Main.msgGet("DLG_002", "Abbrechen");

			this.mode1.Checked = true;
		}



		/// <summary>
		/// If neither button is checked, m_ret keeps the value it already had.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if (mode1.Checked == true)
			{
				this.m_ret = 1;
				return;
			}
			if (mode2.Checked == true)
			{
				this.m_ret = 2;
				return;
			}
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
		/// Hides the help button and hooks the OK click; both buttons come from CplForm.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontResetDlg));
			this.mode1 = new System.Windows.Forms.RadioButton();
			this.mode2 = new System.Windows.Forms.RadioButton();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.AutoSize = true;
			this.panel4.Location = new System.Drawing.Point(7, 67);
			this.panel4.Size = new System.Drawing.Size(231, 25);
			this.panel4.TabIndex = 0;
			// 
			// btn_OK
			// 
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Help
			// 
			this.btn_Help.Visible = false;
			// 
			// mode1
			// 
			this.mode1.AutoSize = true;
			this.mode1.Location = new System.Drawing.Point(12, 12);
			this.mode1.Name = "mode1";
			this.mode1.Size = new System.Drawing.Size(113, 17);
			this.mode1.TabIndex = 1;
			this.mode1.TabStop = true;
			this.mode1.Text = "Alles zurücksetzen";
			this.mode1.UseVisualStyleBackColor = true;
			// 
			// mode2
			// 
			this.mode2.AutoSize = true;
			this.mode2.Location = new System.Drawing.Point(12, 35);
			this.mode2.Name = "mode2";
			this.mode2.Size = new System.Drawing.Size(211, 17);
			this.mode2.TabIndex = 2;
			this.mode2.TabStop = true;
			this.mode2.Text = "Baugruppenzuweisungen zurücksetzen";
			this.mode2.UseVisualStyleBackColor = true;
			// 
			// FrontResetDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(245, 100);
			this.Controls.Add(this.mode2);
			this.Controls.Add(this.mode1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrontResetDlg";
			this.Text = "Fassadenelement";
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.mode1, 0);
			this.Controls.SetChildIndex(this.mode2, 0);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		
		
	}
}
