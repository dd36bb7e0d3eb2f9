namespace SolriNia.Dialoge
{
	// Piece of the LogiKal offer dialog: the library name its offers are kept under in the
	// drawing's LOGI_OFFER dictionary, read by LogiElemInputDlg and C3dRenumberDlg.
	public partial class LogiElemOfferDlg
	{
		/// <summary>
		/// Library name "&lt;offer&gt; &lt;order&gt;", in the syntax the building libraries use
		/// (BuildAdminDlg.cpl_build_libname).
		/// </summary>
		public static string ath_logi_object_libname(string offer, string order)
		{
			return BuildAdminDlg.cpl_build_libname(offer, order);
		}
	}
}
