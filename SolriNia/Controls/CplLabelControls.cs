using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
	/// <summary>
	/// Eingabe einer mehrsprachigen Bezeichnung: zeigt den Text der Sprache, Validate schreibt ihn
	/// in die Bezeichnung zurueck.
	/// </summary>
	public partial class CplLabelTextBox : cplTextBox
	{
		//!< Text in der Sprache country in label uebernehmen
		public void Validate(ref string label, string country)
		{
			if (this.Text != Main.bezGet(label, country))
				Main.bezSet(ref label, this.Text, country);
		}
	}

	/// <summary>
	/// "..."-Button: oeffnet den Bezeichnungs-Editor; Rueckgabe die neue Bezeichnung, "" wenn
	/// abgebrochen.
	/// </summary>
	public partial class CplLabelEditButton : Button
	{
		public string Clicked(string label, string country)
		{
			DlgEnv env = new DlgEnv();
			string valOut = "";
			if (Dlg.LabelEdit(env, ref valOut, 0, label, country) == (int)Dlg.returnFlag.kOk)
				return valOut;
			return "";
		}
	}

	/// <summary>
	/// Auswahl der Sprache (Laendercode) aus den Laendern des Kerns (Dlg.countrys()).
	/// </summary>
	public partial class CplCountryComboBox : ComboBox
	{
		private object[] m_codes = new object[0];

		//!< Laender laden und code auswaehlen
		public void selectCountry(string code)
		{
			DataItem countries = Dlg.countrys();
			object[] keys = null;
			if (countries != null)
				countries.getKeyList(ref keys);
			m_codes = keys ?? new object[0];
			this.Items.Clear();
			int sel = -1;
			for (int i = 0; i < m_codes.Length; i++)
			{
				string val = "";
				countries.get(m_codes[i], ref val);
				this.Items.Add(val.Length > 0 ? val : m_codes[i].ToString());
				if (m_codes[i].ToString() == code)
					sel = i;
			}
			this.SelectedIndex = sel;
		}

		public string getCountryCode(int index)
		{
			if (index < 0 || index >= m_codes.Length)
				return "";
			return m_codes[index].ToString();
		}
	}

	/// <summary>
	/// Zeigt den Namen (NAME) des Objekts.
	/// </summary>
	public partial class CplNameLabel : Label
	{
		public void setTxt(DtaFilePointer obj)
		{
			string name = "";
			if (obj != null)
				obj.lobjGet(new object[] { "", "NAME" }, ref name);
			this.Text = name;
		}
	}

	/// <summary>
	/// Zeigt Produkt und System (PROD, SYS) des Objekts.
	/// </summary>
	public partial class CplProdSysLabel : Label
	{
		public void setTxt(DtaFilePointer obj)
		{
			string prod = "", sys = "";
			if (obj != null)
			{
				obj.lobjGet(new object[] { "", "PROD" }, ref prod);
				obj.lobjGet(new object[] { "", "SYS" }, ref sys);
			}
			this.Text = (prod.Length > 0 && sys.Length > 0) ? prod + " / " + sys : prod + sys;
		}
	}

	/// <summary>
	/// Nur lesbarer Text, der sich markieren und rollen laesst.
	/// </summary>
	public partial class CplScrollLabel : TextBox
	{
		public CplScrollLabel()
		{
			this.ReadOnly = true;
			this.BorderStyle = BorderStyle.None;
		}
	}

	/// <summary>
	/// Fehlerzeile: Warnsymbol und Text.
	/// </summary>
	public partial class CplErrorMsg : UserControl
	{
		private PictureBox m_icon = new PictureBox();
		private Label m_label = new Label();

		public CplErrorMsg()
		{
			m_icon.Image = SystemIcons.Warning.ToBitmap();
			m_icon.SizeMode = PictureBoxSizeMode.Zoom;
			m_icon.Size = new Size(16, 16);
			m_icon.Location = new Point(0, 0);
			m_label.AutoSize = true;
			m_label.Location = new Point(20, 2);
			this.Controls.Add(m_icon);
			this.Controls.Add(m_label);
		}

		[System.ComponentModel.Browsable(true)]
		public override string Text
		{
			get { return m_label.Text; }
			set { m_label.Text = value; }
		}
	}

	/// <summary>
	/// Registerkarten, die ihre Reiter selbst zeichnen (DrawMode OwnerDrawFixed).
	/// </summary>
	public partial class CplTabControl : TabControl
	{
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			TabPage page = this.TabPages[e.Index];
			TextRenderer.DrawText(e.Graphics, page.Text, this.Font, e.Bounds, page.Enabled ? SystemColors.ControlText : SystemColors.GrayText);
			base.OnDrawItem(e);
		}
	}
}
