using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Werkstattzeichnung Paneel: die Symbolliste, die die Symbolauswahl (DlSlide9Dlg) für PANEL liest.
    /// </summary>
    public partial class PanelWorkshopDlg : CplForm
    {
        /// <summary>
        /// Symbole der Paneel-Werkstattzeichnung (Einstellungen *PANEL_WORKSHOP* SYM: Schlüssel -> LABEL, SLIDE, ...).
        /// </summary>
        public static DataItem ath_panel_workshop_sym_lst()
        {
            return Main.cfgGet(new object[] { "*PANEL_WORKSHOP*", "SYM" }) ?? new DataItem();
        }
    }
}
