namespace SolriNia.Controls
{
	public partial class cplTextBox
	{
		/// <summary>
		/// Eingabe-Flags unter den Namen, die die Dialoge schreiben (cplEditProp.flag):
		/// kCalc (Rechenausdruck) und kAll (alle Werte zugelassen) setzen keine Einschraenkung.
		/// </summary>
		public static class flag
		{
			public const int kCalc = 0;
			public const int kAll = 0;
		}

		// die Namen, die RegionDlg schreibt: bearbeitbar, fortlaufende Eingabe (ebenfalls ohne Einschraenkung)
		public enum editFlag { kEditable = 0, kContinuous = 0 }
	}
}
