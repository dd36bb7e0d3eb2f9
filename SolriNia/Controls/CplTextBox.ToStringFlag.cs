namespace SolriNia.Controls
{
	public partial class cplTextBox
	{
		// edit flag of its own beside NO_EMPTY .. ANGLE_IN_DEG, which StairStyleEditDlg adds to
		// the VALID flags of a style parameter
		public enum valFlag { kToString = 256 }
	}
}
