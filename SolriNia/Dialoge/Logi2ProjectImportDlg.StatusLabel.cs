namespace SolriNia.Dialoge
{
	// Piece of the LogiKal project import dialog: the status label that LogiElemDlg_Elevation
	// lists for an element's project status (0 .. 5).
	public partial class Logi2ProjectImportDlg
	{
		/// <summary>
		/// Text of project status "status"; the calculation program's own status names are not
		/// to be had, so the status shows as its number.
		/// </summary>
		public static string logi2StatusLabel(int status)
		{
			return status.ToString();
		}
	}
}
