/*
 * Holds a CplListbox type, number format, base and display units and precision; the copy
 * constructor copies all five fields from another instance.
 */
using System.Windows.Forms;
using DalreLor;



namespace SolriNia.Controls
{
	public class AthListboxProp
	{
		public CplListbox.type type;
		public lFormat   format = lFormat.DEZIMAL;
		public lUnit		baseUnits = lUnit.NONE;
		public lUnit		dispUnits = lUnit.NONE;
		public int			prec = 2;

		public AthListboxProp() {}

		public AthListboxProp(AthListboxProp prop) {
			type        = prop.type;
			format      = prop.format;
			baseUnits   = prop.baseUnits;
			dispUnits   = prop.dispUnits;
			prec        = prop.prec;
		}
	}
}
