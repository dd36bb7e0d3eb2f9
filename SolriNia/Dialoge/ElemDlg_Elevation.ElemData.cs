/*
 * Adds one AttributeMgr, created with "ELEM", to this dialog class.
 */
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg_Elevation : CplForm
    {
        /// <summary>
        /// Static, so every dialog instance shares this one manager.
        /// </summary>
        private static AttributeMgr _elemData = new AttributeMgr("ELEM");
    }
}
