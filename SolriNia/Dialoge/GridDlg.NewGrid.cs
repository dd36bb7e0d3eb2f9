using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class GridDlg : CplForm
    {
        /// <summary>
        /// Grunddaten eines neuen Rasters: TYPE GRID mit den Einstellungen *GRID* (wie _gridData sie liest), für ads_grid_init.
        /// </summary>
        public static DataItem ath_grid_init()
        {
            return new AttributeMgr("GRID").gen_from_cfg(true);
        }
    }
}
