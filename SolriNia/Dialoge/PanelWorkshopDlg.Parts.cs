using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class PanelWorkshopDlg : CplForm
    {
        /// <summary>
        /// Einzelteile der Paneel-Werkstattzeichnung ausgeben (Einstellungen *PANEL_WORKSHOP* PARTS), für ads_panel_workshop_parts.
        /// </summary>
        public static bool ath_panel_workshop_parts()
        {
            bool parts = false;
            Main.cfgGet(new object[] { "*PANEL_WORKSHOP*", "PARTS" }, ref parts);
            return parts;
        }
    }
}
