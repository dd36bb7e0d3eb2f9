using System;
using System.Windows.Forms;
using SolriNia.Dialoge;

namespace SolriNia.Paletten
{
	/// <summary>
	/// Palette of the formed plate parameters (ath_palette_open "FPLATE") in its plainest form:
	/// the controls that its callers reach, stacked in flowLayoutPanel1.
	/// FplateEditDlg embeds it. It fills its own thickness list from the sheet data as FSheetDlg
	/// does (m_defaults_palette_is_running is set meanwhile, so that change events are ignored),
	/// stores the pick as FSheetDlg does and draws imgDp with FSheetDlg.image.
	/// </summary>
	public class FPlateParmPal : UserControl
	{
		public FlowLayoutPanel flowLayoutPanel1 = new FlowLayoutPanel();
		public Label topLbl = new Label();
		public ComboBox sCb = new ComboBox();
		public GroupBox gb1 = new GroupBox();
		public GroupBox gb3 = new GroupBox();
		// the palette is the parent of its preview: FSheetDlg.image draws a plate segment for it
		public Controls.CplDisplayImage imgDp = new Controls.CplDisplayImage();
		public bool m_defaults_palette_is_running = false;

		public FPlateParmPal()
		{
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel1.WrapContents = false;
			this.sCb.Name = "sCb";
			this.sCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.sCb.SelectedIndexChanged += new EventHandler(this.sCb_SelectedIndexChanged);
			this.imgDp.Name = "imgDp";
			this.imgDp.Dock = DockStyle.Bottom;
			this.imgDp.Height = 150;
			this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.topLbl, this.sCb, this.gb1, this.gb3 });
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.imgDp);
			this.Size = new System.Drawing.Size(220, 400);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			defaults();
		}

		private void defaults()
		{
			m_defaults_palette_is_running = true;
			FSheetDlg.sCbFill(sCb);
			FSheetDlg.image(imgDp);
			imgDp.zoomExtents();
			m_defaults_palette_is_running = false;
		}

		private void sCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_defaults_palette_is_running) return;
			FSheetDlg.sStore(sCb.SelectedIndex);
			FSheetDlg.image(imgDp);
			imgDp.zoomExtents();
		}
	}
}
