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
    }
}
