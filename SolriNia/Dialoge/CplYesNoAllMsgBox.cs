/*
 * A question box built entirely in code, with four buttons. Each button records its MsgBoxResult
 * and closes the form. The shadowing ShowDialog returns that recorded value instead of a
 * DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
	public enum MsgBoxType { OKCancel, YesNo, YesNoCancel, ABORT_RETRY_IGNORE_YES_NO }

	//!< 3 = Ja fuer alle: weitere Rueckfragen entfallen
	public enum MsgBoxResult { None = 0, Yes = 1, No = 2, YesAll = 3, NoAll = 4 }

	/// <summary>
	/// Rueckfrage mit Ja / Nein / Ja fuer alle / Nein fuer alle.
	/// </summary>
	public partial class CplYesNoAllMsgBox : Form
	{
		private Label m_lbl = new Label();
		/// <summary>
		/// This stays None when the box is closed without a button, for example through the title
		/// bar.
		/// </summary>
		private MsgBoxResult m_result = MsgBoxResult.None;

		public CplYesNoAllMsgBox()
		{
			// die Groesse zuerst: die unten verankerten Knoepfe wandern sonst mit dem Schrumpfen der Form nach oben
			this.ClientSize = new Size(340, 120);
			m_lbl.AutoSize = true;
			m_lbl.Location = new Point(12, 12);
			// A maximum width of 400 with height 0 makes the label wrap long messages and grow
			// downward.
			m_lbl.MaximumSize = new Size(400, 0);
			this.Controls.Add(m_lbl);
			addButton("btn_yes", Main.msgGet("DLG_YES", "Ja"), MsgBoxResult.Yes, 0);
			addButton("btn_no", Main.msgGet("DLG_NO", "Nein"), MsgBoxResult.No, 1);
			addButton("btn_yes_all", Main.msgGet("DLG_YES_ALL", "Ja, alle"), MsgBoxResult.YesAll, 2);
			addButton("btn_no_all", Main.msgGet("DLG_NO_ALL", "Nein, alle"), MsgBoxResult.NoAll, 3);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public string Message
		{
			get { return m_lbl.Text; }
			set { m_lbl.Text = value; }
		}

		private void addButton(string name, string text, MsgBoxResult res, int i)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.Size = new Size(75, 23);
			// Buttons are 75 wide and 81 apart, so i 0 to 3 places them at x 12, 93, 174 and 255,
			// leaving a 6-pixel gap between them.
			b.Location = new Point(12 + i * 81, 88);
			b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			b.Click += (s, e) => { m_result = res; this.Close(); };
			this.Controls.Add(b);
		}

		/// <summary>
		/// Because this hides Form.ShowDialog instead of overriding it, the MsgBoxResult is
		/// returned only when the call is made through a CplYesNoAllMsgBox reference.
		/// </summary>
		public new MsgBoxResult ShowDialog()
		{
			base.ShowDialog();
			return m_result;
		}
	}
}
