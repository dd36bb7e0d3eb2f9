/*
 * A WinForms dialog with two radio buttons in one group box, and a second group box holding three
 * drop-down lists, five text boxes and two ">" buttons. The constructor builds the controls.
 * DlgInit then sets the form text, fills the resource and help maps, gives each text box string
 * edit settings and runs the defaults step. Every radio click, list change, button click and
 * text-box validation goes to ath_lib_folder_action with a fixed string key, which ignores calls
 * while m_defaults_is_running is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public class LibFolderDlg : CplForm
	{
		private IContainer components;
		private GroupBox gb1;
		/// <summary>
		/// radio_isprod and radio_isorder share gb1 as their parent, so WinForms lets only one of
		/// them be checked at a time.
		/// </summary>
		private RadioButton radio_isprod;
		private RadioButton radio_isorder;
		private GroupBox gb2;
		private Label lbl_order_txt;
		private ComboBox cb_order;
		private cplTextBox tb_object;
		private Label lbl_architect_txt;
		private ComboBox cb_country;
		private Label lbl_object_txt;
		private cplTextBox tb_part_label;
		private Label lbl_part;
		private cplTextBox tb_part_key;
		private Button btn_part_rem;
		private Label lbl_part_txt;
		private ComboBox cb_part;
		private cplTextBox tb_architect;
		private cplTextBox tb_order_key;
		private Button btn_order_rem;

		public LibFolderDlg()
		{
			InitializeComponent();
			// Set only after InitializeComponent returns, so it is true only once all child
			// controls exist.
			m_isInitialized = true;
		}

		public override void DlgInit()
		{
			setFormText("", "");
			m_helpTopic = "";
			m_bez = "";

			setRscMAP();
			setHelpMAP();

			// One cplEditProp instance, set to string type with flag 0, is passed to each of the
			// five text boxes.
			cplEditProp edit = new cplEditProp();
			edit.type = cplTextBox.type.kString;
			edit.flag = 0;

			tb_object.setEditFlags(edit);
			tb_part_label.setEditFlags(edit);
			tb_part_key.setEditFlags(edit);
			tb_architect.setEditFlags(edit);
			tb_order_key.setEditFlags(edit);

			ath_lib_folder_defaults();
		}

		void setRscMAP()
		{
			// **** this is the reference for resource identifier ****
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_PLAN_010", "Bezug"));
			// Each entry is keyed by the control's Name, with a resource identifier and German
			// fallback text, so renaming a control in the designer needs the matching entry
			// changed here.
			RSC_MAP.Add(new CtrlResourceItem(radio_isorder.Name, "ATH_DCL_PLAN_011", "Auftrag"));
			RSC_MAP.Add(new CtrlResourceItem(radio_isprod.Name, "ATH_DCL_PLAN_012", "Profilsystem"));
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_PLAN_013", "Zuordnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_order_txt.Name, "ATH_DCL_PLAN_014", "Auftrag"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_object_txt.Name, "ATH_DCL_PLAN_015", "Objekt"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_architect_txt.Name, "ATH_DCL_PLAN_016", "Architekt"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_part_txt.Name, "ATH_DCL_PLAN_017", "Teilauftrag"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_part.Name, "ATH_DCL_PLAN_018", "Bezeichnung"));

			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

			// upd runs only after every entry has been added, and receives the form's top-level
			// Controls.
			upd("RSC", this.Controls);
		}

		void setHelpMAP()
		{
			// **** this is the reference for help context ****
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			// Help entries exist only for the OK, Cancel and Help buttons, and unlike setRscMAP no
			// upd call follows.
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void radio_isorder_Click(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("isorder");
		}

		private void radio_isprod_Click(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("isprod");
		}

		private void cb_order_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("order");
		}

		private void btn_order_rem_Click(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("order_rem");
		}

		private void tb_order_key_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// No Validating handler sets e.Cancel, so focus always leaves the text box whatever it
			// contains.
			ath_lib_folder_action("order_key");
		}

		private void cb_country_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("country");
		}

		private void tb_object_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_lib_folder_action("object");
		}

		private void tb_architect_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_lib_folder_action("architect");
		}

		private void cb_part_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("part");
		}

		private void btn_part_rem_Click(object sender, System.EventArgs e)
		{
			ath_lib_folder_action("part_rem");
		}

		private void tb_part_key_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_lib_folder_action("part_key");
		}

		private void tb_part_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_lib_folder_action("part_label");
		}

		/// <summary>
		/// The key must match exactly one of the strings passed by the handlers above; a key
		/// matching none falls through the chain and nothing happens.
		/// </summary>
		private void ath_lib_folder_action(string key)
		{
			// Setting controls in code raises the same events as user input, and this guard keeps
			// those calls out of the key handling.
			if (m_defaults_is_running) return;
			else if (key == "isorder")
			{
			}
			else if (key == "isprod")
			{
			}
			else if (key == "order")
			{
			}
			else if (key == "order_rem")
			{
			}
			else if (key == "order_key")
			{
			}
			else if (key == "country")
			{
			}
			else if (key == "object")
			{
			}
			else if (key == "architect")
			{
			}
			else if (key == "part")
			{
			}
			else if (key == "part_rem")
			{
			}
			else if (key == "part_key")
			{
			}
			else if (key == "part_label")
			{
			}
		}

		private void ath_lib_folder_defaults()
		{
			// The flag must be cleared at the end, or every later user action would be dropped by
			// the guard in ath_lib_folder_action.
			m_defaults_is_running = true;

			m_defaults_is_running = false;
		}

		#region

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose and when not null, while
			// base.Dispose always runs for the form itself.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibFolderDlg));
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.radio_isprod = new System.Windows.Forms.RadioButton();
			this.radio_isorder = new System.Windows.Forms.RadioButton();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.tb_part_label = new SolriNia.Controls.cplTextBox();
			this.lbl_part = new System.Windows.Forms.Label();
			this.tb_part_key = new SolriNia.Controls.cplTextBox();
			this.btn_part_rem = new System.Windows.Forms.Button();
			this.lbl_part_txt = new System.Windows.Forms.Label();
			this.cb_part = new System.Windows.Forms.ComboBox();
			this.tb_architect = new SolriNia.Controls.cplTextBox();
			this.tb_order_key = new SolriNia.Controls.cplTextBox();
			this.btn_order_rem = new System.Windows.Forms.Button();
			this.lbl_order_txt = new System.Windows.Forms.Label();
			this.cb_order = new System.Windows.Forms.ComboBox();
			this.tb_object = new SolriNia.Controls.cplTextBox();
			this.lbl_architect_txt = new System.Windows.Forms.Label();
			this.cb_country = new System.Windows.Forms.ComboBox();
			this.lbl_object_txt = new System.Windows.Forms.Label();
			this.panel4.SuspendLayout();
			this.gb1.SuspendLayout();
			this.gb2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(207, 257);
			this.panel4.TabIndex = 0;
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.radio_isprod);
			this.gb1.Controls.Add(this.radio_isorder);
			this.gb1.Location = new System.Drawing.Point(8, 11);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(429, 49);
			this.gb1.TabIndex = 1;
			this.gb1.TabStop = false;
			this.gb1.Text = "Bezug";
			// 
			// radio_isprod
			// 
			this.radio_isprod.AutoSize = true;
			this.radio_isprod.Location = new System.Drawing.Point(200, 19);
			this.radio_isprod.Name = "radio_isprod";
			this.radio_isprod.Size = new System.Drawing.Size(80, 17);
			this.radio_isprod.TabIndex = 1;
			this.radio_isprod.TabStop = true;
			this.radio_isprod.Text = "Profilsystem";
			this.radio_isprod.UseVisualStyleBackColor = true;
			this.radio_isprod.Click += new System.EventHandler(this.radio_isprod_Click);
			// 
			// radio_isorder
			// 
			this.radio_isorder.AutoSize = true;
			this.radio_isorder.Location = new System.Drawing.Point(11, 19);
			this.radio_isorder.Name = "radio_isorder";
			this.radio_isorder.Size = new System.Drawing.Size(59, 17);
			this.radio_isorder.TabIndex = 0;
			this.radio_isorder.TabStop = true;
			this.radio_isorder.Text = "Auftrag";
			this.radio_isorder.UseVisualStyleBackColor = true;
			this.radio_isorder.Click += new System.EventHandler(this.radio_isorder_Click);
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.tb_part_label);
			this.gb2.Controls.Add(this.lbl_part);
			this.gb2.Controls.Add(this.tb_part_key);
			this.gb2.Controls.Add(this.btn_part_rem);
			this.gb2.Controls.Add(this.lbl_part_txt);
			this.gb2.Controls.Add(this.cb_part);
			this.gb2.Controls.Add(this.tb_architect);
			this.gb2.Controls.Add(this.tb_order_key);
			this.gb2.Controls.Add(this.btn_order_rem);
			this.gb2.Controls.Add(this.lbl_order_txt);
			this.gb2.Controls.Add(this.cb_order);
			this.gb2.Controls.Add(this.tb_object);
			this.gb2.Controls.Add(this.lbl_architect_txt);
			this.gb2.Controls.Add(this.cb_country);
			this.gb2.Controls.Add(this.lbl_object_txt);
			this.gb2.Location = new System.Drawing.Point(10, 65);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(427, 183);
			this.gb2.TabIndex = 2;
			this.gb2.TabStop = false;
			this.gb2.Text = "Zuordnung";
			// 
			// tb_part_label
			// 
			this.tb_part_label.Location = new System.Drawing.Point(91, 151);
			this.tb_part_label.Name = "tb_part_label";
			this.tb_part_label.Size = new System.Drawing.Size(328, 20);
			this.tb_part_label.TabIndex = 9;
			this.tb_part_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_part_label_Validating);
			// 
			// lbl_part
			// 
			this.lbl_part.AutoSize = true;
			this.lbl_part.Location = new System.Drawing.Point(6, 154);
			this.lbl_part.Name = "lbl_part";
			this.lbl_part.Size = new System.Drawing.Size(69, 13);
			this.lbl_part.TabIndex = 54;
			this.lbl_part.Tag = "";
			this.lbl_part.Text = "Bezeichnung";
			// 
			// tb_part_key
			// 
			this.tb_part_key.Location = new System.Drawing.Point(280, 125);
			this.tb_part_key.Name = "tb_part_key";
			this.tb_part_key.Size = new System.Drawing.Size(140, 20);
			this.tb_part_key.TabIndex = 8;
			this.tb_part_key.Validating += new System.ComponentModel.CancelEventHandler(this.tb_part_key_Validating);
			// 
			// btn_part_rem
			// 
			this.btn_part_rem.Location = new System.Drawing.Point(235, 123);
			this.btn_part_rem.Name = "btn_part_rem";
			this.btn_part_rem.Size = new System.Drawing.Size(40, 23);
			this.btn_part_rem.TabIndex = 7;
			this.btn_part_rem.Text = ">";
			this.btn_part_rem.UseVisualStyleBackColor = true;
			this.btn_part_rem.Click += new System.EventHandler(this.btn_part_rem_Click);
			// 
			// lbl_part_txt
			// 
			this.lbl_part_txt.AutoSize = true;
			this.lbl_part_txt.Location = new System.Drawing.Point(6, 128);
			this.lbl_part_txt.Name = "lbl_part_txt";
			this.lbl_part_txt.Size = new System.Drawing.Size(41, 13);
			this.lbl_part_txt.TabIndex = 51;
			this.lbl_part_txt.Tag = "";
			this.lbl_part_txt.Text = "System";
			// 
			// cb_part
			// 
			this.cb_part.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_part.FormattingEnabled = true;
			this.cb_part.Location = new System.Drawing.Point(91, 125);
			this.cb_part.Name = "cb_part";
			this.cb_part.Size = new System.Drawing.Size(140, 21);
			this.cb_part.TabIndex = 6;
			this.cb_part.SelectedIndexChanged += new System.EventHandler(this.cb_part_SelectedIndexChanged);
			// 
			// tb_architect
			// 
			this.tb_architect.Location = new System.Drawing.Point(91, 99);
			this.tb_architect.Name = "tb_architect";
			this.tb_architect.Size = new System.Drawing.Size(328, 20);
			this.tb_architect.TabIndex = 5;
			this.tb_architect.Validating += new System.ComponentModel.CancelEventHandler(this.tb_architect_Validating);
			// 
			// tb_order_key
			// 
			this.tb_order_key.Location = new System.Drawing.Point(280, 19);
			this.tb_order_key.Name = "tb_order_key";
			this.tb_order_key.Size = new System.Drawing.Size(140, 20);
			this.tb_order_key.TabIndex = 2;
			this.tb_order_key.Validating += new System.ComponentModel.CancelEventHandler(this.tb_order_key_Validating);
			// 
			// btn_order_rem
			// 
			this.btn_order_rem.Location = new System.Drawing.Point(235, 17);
			this.btn_order_rem.Name = "btn_order_rem";
			this.btn_order_rem.Size = new System.Drawing.Size(40, 23);
			this.btn_order_rem.TabIndex = 1;
			this.btn_order_rem.Text = ">";
			this.btn_order_rem.UseVisualStyleBackColor = true;
			this.btn_order_rem.Click += new System.EventHandler(this.btn_order_rem_Click);
			// 
			// lbl_order_txt
			// 
			this.lbl_order_txt.AutoSize = true;
			this.lbl_order_txt.Location = new System.Drawing.Point(6, 22);
			this.lbl_order_txt.Name = "lbl_order_txt";
			this.lbl_order_txt.Size = new System.Drawing.Size(51, 13);
			this.lbl_order_txt.TabIndex = 13;
			this.lbl_order_txt.Tag = "";
			this.lbl_order_txt.Text = "Hersteller";
			// 
			// cb_order
			// 
			this.cb_order.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_order.FormattingEnabled = true;
			this.cb_order.Location = new System.Drawing.Point(91, 19);
			this.cb_order.Name = "cb_order";
			this.cb_order.Size = new System.Drawing.Size(140, 21);
			this.cb_order.TabIndex = 0;
			this.cb_order.SelectedIndexChanged += new System.EventHandler(this.cb_order_SelectedIndexChanged);
			// 
			// tb_object
			// 
			this.tb_object.Location = new System.Drawing.Point(91, 73);
			this.tb_object.Name = "tb_object";
			this.tb_object.Size = new System.Drawing.Size(328, 20);
			this.tb_object.TabIndex = 4;
			this.tb_object.Validating += new System.ComponentModel.CancelEventHandler(this.tb_object_Validating);
			// 
			// lbl_architect_txt
			// 
			this.lbl_architect_txt.AutoSize = true;
			this.lbl_architect_txt.Location = new System.Drawing.Point(6, 102);
			this.lbl_architect_txt.Name = "lbl_architect_txt";
			this.lbl_architect_txt.Size = new System.Drawing.Size(49, 13);
			this.lbl_architect_txt.TabIndex = 10;
			this.lbl_architect_txt.Tag = "";
			this.lbl_architect_txt.Text = "Architekt";
			// 
			// cb_country
			// 
			this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_country.FormattingEnabled = true;
			this.cb_country.Location = new System.Drawing.Point(91, 46);
			this.cb_country.Name = "cb_country";
			this.cb_country.Size = new System.Drawing.Size(140, 21);
			this.cb_country.TabIndex = 3;
			this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
			// 
			// lbl_object_txt
			// 
			this.lbl_object_txt.AutoSize = true;
			this.lbl_object_txt.Location = new System.Drawing.Point(6, 76);
			this.lbl_object_txt.Name = "lbl_object_txt";
			this.lbl_object_txt.Size = new System.Drawing.Size(69, 13);
			this.lbl_object_txt.TabIndex = 6;
			this.lbl_object_txt.Tag = "";
			this.lbl_object_txt.Text = "Bezeichnung";
			// 
			// AthLibFolderDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 289);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.gb1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AthLibFolderDlg";
			this.Text = "Ordner Baugruppen";
			this.Controls.SetChildIndex(this.gb1, 0);
			this.Controls.SetChildIndex(this.gb2, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.panel4.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
