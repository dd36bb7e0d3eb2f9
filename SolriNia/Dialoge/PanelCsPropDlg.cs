using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	// Eigenschaften des Paneelquerschnitts: ads_panel_cs_prop und PanelEditDlg rufen
	// ath_panel_cs_prop. Der Dialog bietet nur OK und Abbrechen.
	public class PanelCsPropDlg : CplForm
	{
		public PanelCsPropDlg() : base()
		{
			m_bez = "PANEL_CS_PROP";
			m_isInitialized = true;
		}

		// true, wenn der Dialog mit OK beendet wurde
		public static bool ath_panel_cs_prop()
		{
			PanelCsPropDlg dlg = new PanelCsPropDlg();
			dlg.ShowDialog();
			return dlg.m_ret == 1;
		}
	}
}
