using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Werkstattzeichnung Stab: die Vorschau-Helfer, die die Bemaßungs- und Rasterdialoge aufrufen.
    /// </summary>
    public partial class BarWorkshopDlg : CplForm
    {
        /// <summary>
        /// Vorschau eines Beschriftungsobjekts (obj mit den Parametern parm) in img.
        /// </summary>
        public static void ldr_image(CplDisplayImage img, DataItem obj, DataItem parm)
        {
            img.gdx().AddDisplayList(Main.gdx_image_obj(obj, parm));
        }

        /// <summary>
        /// Symbolauswahl (DlSlide9Dlg) für source; gibt die gewählte Position zurück, bei Abbruch pos.
        /// </summary>
        public static int ath_dim_pos_sld_sel(string titel, string source, int bit, string use, int pos, string hlp)
        {
            DlSlide9Dlg dlg = new DlSlide9Dlg(titel, source, bit, use, pos, hlp);
            return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.m_pos : pos;
        }
    }
}
