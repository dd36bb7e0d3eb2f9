using System.Windows.Forms;

namespace SolriNia.Paletten
{
	/// <summary>
	/// Palette of the formed plate parameters (ath_palette_open "FPLATE"), which no file holds, in
	/// its plainest form: the controls that its callers reach, stacked in flowLayoutPanel1.
	/// FplateEditDlg embeds it and fills it; m_defaults_palette_is_running is set while defaults
	/// are being applied, so that change events are ignored.
	/// </summary>
	public class FPlateParmPal : UserControl
	{
		public FlowLayoutPanel flowLayoutPanel1 = new FlowLayoutPanel();
		public Label topLbl = new Label();
		public ComboBox sCb = new ComboBox();
		public GroupBox gb1 = new GroupBox();
		public GroupBox gb3 = new GroupBox();
		public PictureBox imgDp = new PictureBox();
		public bool m_defaults_palette_is_running = false;

		public FPlateParmPal()
		{
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel1.WrapContents = false;
			this.sCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.topLbl, this.sCb, this.gb1, this.gb3, this.imgDp });
			this.Controls.Add(this.flowLayoutPanel1);
			this.Size = new System.Drawing.Size(220, 400);
		}
	}
}
