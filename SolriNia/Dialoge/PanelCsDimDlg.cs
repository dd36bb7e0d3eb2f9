using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	// Bemassung des Paneelquerschnitts (Einstellungen "PANEL_CS_DIM"): ads_panel_cs_dim_dial und
	// PanelEditDlg oeffnen den Dialog und lesen m_ret (0 Abbrechen stellt die Einstellungen zurueck).
	// Der Dialog bietet nur OK und Abbrechen.
	public class PanelCsDimDlg : CplForm
	{
		public PanelCsDimDlg() : base()
		{
			m_bez = "PANEL_CS_DIM";
			m_isInitialized = true;
		}
	}
}
