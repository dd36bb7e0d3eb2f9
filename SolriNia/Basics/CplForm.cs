using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Basics
{
	/// <summary>
	/// Basis aller Dialoge: Button-Leiste panel4 (OK, Abbrechen, Hilfe), Texte und Tooltips aus dem
	/// Meldungskatalog (RSC_MAP, TT_MAP), F1-Hilfetexte (HLP_MAP), Rueckgabe m_ret (1 OK, 0 Abbrechen).
	/// DlgInit() wird einmal aufgerufen, bevor der Dialog erscheint.
	/// </summary>
	public partial class CplForm : Form
	{
		public class CtrlResourceItem
		{
			public string ctrlName;
			public string rscKey;
			public string defText;

			public CtrlResourceItem(string ctrlName, string rscKey, string defText)
			{
				this.ctrlName = ctrlName;
				this.rscKey = rscKey;
				this.defText = defText;
			}
		}

		//!< Rueckgabe an den Aufrufer: Einfuegen starten (neben 1 OK, 0 Abbrechen)
		public enum returnFlag { RETURN_START_INSERT = 2 }

		public int m_ret = 0;
		public string m_helpTopic = "";
		protected string m_bez = "";
		protected bool m_isInitialized = false;
		protected bool m_defaults_is_running = false;
		protected int m_lastSel = 0;

		protected List<CtrlResourceItem> RSC_MAP = new List<CtrlResourceItem>();
		protected List<CtrlResourceItem> TT_MAP = new List<CtrlResourceItem>();
		protected List<CtrlResourceItem> HLP_MAP = new List<CtrlResourceItem>();

		protected Panel panel4;
		protected Button btn_OK;
		protected Button btn_Cancel;
		protected Button btn_Help;

		private ToolTip m_toolTip = new ToolTip();
		private bool m_dlgInitDone = false;
		private bool m_isSub = false;
		// offene Dialoge: ein Dialog, der ueber einem anderen geoeffnet wird, ist ein Unterdialog
		private static readonly List<CplForm> s_open = new List<CplForm>();

		public CplForm()
		{
			this.panel4 = new Panel();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.btn_Help = new Button();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Text = "OK";
			this.btn_OK.TabIndex = 0;
			this.btn_OK.Click += new EventHandler(this.btn_OK_base_Click);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Text = "Abbrechen";
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_base_Click);
			this.btn_Help.Name = "btn_Help";
			this.btn_Help.Text = "Hilfe";
			this.btn_Help.TabIndex = 2;
			this.btn_Help.Click += new EventHandler(this.btn_Help_base_Click);
			this.layoutButtons();
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(231, 24);
			this.panel4.Controls.Add(this.btn_OK);
			this.panel4.Controls.Add(this.btn_Cancel);
			this.panel4.Controls.Add(this.btn_Help);
			this.Controls.Add(this.panel4);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		//!< einmal vor der Anzeige, nach dem Aufbau der Controls
		public virtual void DlgInit()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!m_dlgInitDone)
			{
				m_dlgInitDone = true;
				// ein Dialog, der ohne FormClosed verworfen wurde (Ausnahme beim Schliessen), ist nicht mehr offen
				s_open.RemoveAll(f => f.IsDisposed);
				m_isSub = s_open.Count > 0;
				s_open.Add(this);
				// ein Dialog, dessen DlgInit scheitert, schliesst nie: er zaehlt nicht mehr als offen
				try { DlgInit(); }
				catch { s_open.Remove(this); throw; }
				// nach den OK-Handlern des Dialogs (InitializeComponent, DlgInit)
				this.btn_OK.Click += new EventHandler(this.btn_OK_base_Done);
				// die Knoepfe des Basisdialogs behalten die Groesse, in die ihr Text passt, auch wo die Schrift
				// des Dialogs sie kleiner skaliert (AutoScaleDimensions 8x16); das Feld bleibt rechts buendig
				if (this.btn_OK.Height < 23)
				{
					this.panel4.SetBounds(this.panel4.Right - 231, this.panel4.Top, 231, 24);
					this.layoutButtons();
				}
			}
			base.OnLoad(e);
		}

		//!< OK, Abbrechen und Hilfe nebeneinander, in der Groesse, in die ihr Text passt
		private void layoutButtons()
		{
			Button[] btns = { this.btn_OK, this.btn_Cancel, this.btn_Help };
			for (int i = 0; i < btns.Length; i++)
				btns[i].SetBounds(78 * i, 0, 75, 23);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			s_open.Remove(this);
			base.OnFormClosed(e);
		}

		//!< true, wenn der Dialog ueber einem anderen Dialog geoeffnet wurde
		public bool isSubDlg()
		{
			return m_isSub;
		}

		//!< Zahlenformat der Zeichnung (LUNITS, s. DalreLor.lFormat)
		public int getFormat()
		{
			return Convert.ToInt32(Main.acadGetVar("LUNITS"));
		}

		//!< Fenstertitel aus dem Meldungskatalog
		public void setFormText(string rscKey, string defText)
		{
			this.Text = rscText(rscKey, defText);
		}

		//!< Texte ("RSC") oder Tooltips ("TT") der Map auf die Controls (auch verschachtelte) setzen
		public void upd(string map, Control.ControlCollection ctrls)
		{
			List<CtrlResourceItem> items = (map == "TT") ? TT_MAP : RSC_MAP;
			foreach (Control c in ctrls)
			{
				foreach (CtrlResourceItem item in items)
				{
					if (!matches(c, item.ctrlName))
						continue;
					if (map == "TT")
						m_toolTip.SetToolTip(c, rscText(item.rscKey, item.defText));
					else
						c.Text = rscText(item.rscKey, item.defText);
				}
				if (c.Controls.Count > 0)
					upd(map, c.Controls);
			}
		}

		private static bool matches(Control c, string name)
		{
			return name == c.Name || (c.Tag is string && (string)c.Tag == name);
		}

		// "KEY\\ <" : Text zu KEY, dahinter die Markierung " <"
		private static string rscText(string rscKey, string defText)
		{
			if (string.IsNullOrEmpty(rscKey))
				return defText;
			int i = rscKey.IndexOf('\\');
			if (i < 0)
				return Main.msgGet(rscKey, defText);
			string mark = rscKey.Substring(i + 1);
			if (defText != null && defText.EndsWith(mark))
				defText = defText.Substring(0, defText.Length - mark.Length);
			return Main.msgGet(rscKey.Substring(0, i), defText) + mark;
		}

		private void btn_OK_base_Click(object sender, EventArgs e)
		{
			m_ret = 1;
			if (!this.Modal)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		// DialogResult OK erst nach den OK-Handlern des Dialogs: Mono beendet die modale Schleife, sobald
		// es gesetzt ist; ein Handler, der OK ablehnt (m_ret 0, DialogResult None), haelt den Dialog offen
		private void btn_OK_base_Done(object sender, EventArgs e)
		{
			if (this.Modal && m_ret != 0)
				this.DialogResult = DialogResult.OK;
		}

		private void btn_Cancel_base_Click(object sender, EventArgs e)
		{
			m_ret = 0;
			this.DialogResult = DialogResult.Cancel;
			if (!this.Modal)
				this.Close();
		}

		//!< themenbezogene Hilfe zu m_helpTopic
		private void btn_Help_base_Click(object sender, EventArgs e)
		{
			string hlpFile = "";
			if (!string.IsNullOrEmpty(m_helpTopic) && Dlg.helpFind("~", ref hlpFile))
				Help.ShowHelp(this, hlpFile.Replace("<topic>", m_helpTopic), HelpNavigator.KeywordIndex, m_helpTopic);
		}

		//!< F1: Hilfetext (HLP_MAP) des Controls mit dem Fokus
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			for (Control c = this.ActiveControl; c != null && c != this; c = c.Parent)
			{
				CtrlResourceItem item = HLP_MAP.Find(x => matches(c, x.ctrlName));
				if (item != null)
				{
					m_toolTip.Show(rscText(item.rscKey, item.defText), c, 0, c.Height, 8000);
					hevent.Handled = true;
					return;
				}
			}
			base.OnHelpRequested(hevent);
		}
	}

	/// <summary>
	/// Basis der Einstellungs-Module (UserControls), die in Dialogen stecken.
	/// </summary>
	public partial class CplDlgModul : UserControl
	{
	}
}
