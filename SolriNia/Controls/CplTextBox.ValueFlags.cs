namespace SolriNia.Controls
{
	public partial class cplTextBox
	{
		/// <summary>
		/// Eingabe-Flags unter den Namen, die FrontPlusDlg schreibt (cplEditProp.flag):
		/// kIsNullCheck (Null/0 nicht zugelassen), kIsPreset (Vorgabewert, keine Einschraenkung).
		/// </summary>
		public static class value
		{
			public const int kIsNullCheck = NO_ZERO;
			public const int kIsPreset = 0;
		}
	}
}
