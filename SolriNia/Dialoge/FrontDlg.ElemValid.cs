/*
 * Adds one static flag, initially true, to FrontDlg.
 */
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        /// <summary>
        /// Static, so all FrontDlg instances share this one value.
        /// </summary>
        public static bool m_elemValid = true;
    }
}
