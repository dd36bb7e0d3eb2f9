using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
	/// <summary>
	/// Button, der einen Einstellungsdialog des Kerns fuer einen Objekttyp oeffnet (Beschriftung,
	/// Layer, Schraffur). Die Daten kommen aus den Einstellungen "*TYP*", dem Objekt (dfp) oder gen.
	/// openDlg liefert true, wenn der Dialog mit OK beendet wurde.
	/// </summary>
	public abstract partial class CplObjDlgButton : Button
	{
		protected abstract int show(AthDlgEnv env, DataItem gen);

		public bool openDlg(string typ)
		{
			object[] path = new object[] { "*" + typ + "*" };
			DataItem gen = Main.cfgGet(path) ?? new DataItem();
			if (show(new AthDlgEnv { typ = typ }, gen) != 1)
				return false;
			Main.cfgSet(path, gen);
			return true;
		}

		public bool openDlg(string typ, DtaFilePointer dfp)
		{
			DataItem gen = (dfp == null ? null : dfp.get(null)) ?? new DataItem();
			if (show(new AthDlgEnv { typ = typ }, gen) != 1)
				return false;
			if (dfp != null)
				dfp.set(null, gen);
			return true;
		}

		public bool openDlg(string typ, ref DataItem gen)
		{
			if (gen == null)
				gen = new DataItem();
			return show(new AthDlgEnv { typ = typ }, gen) == 1;
		}
	}

	//!< Beschriftung (Textgenerator)
	public partial class CplTxtgenButton : CplObjDlgButton
	{
		protected override int show(AthDlgEnv env, DataItem gen) { return MfcDlg.Label(env, gen); }
	}

	//!< Layer
	public partial class CplLayerButton : CplObjDlgButton
	{
		protected override int show(AthDlgEnv env, DataItem gen) { return MfcDlg.Layer(env, gen); }
	}

	//!< Schraffur
	public partial class CplHatchButton : CplObjDlgButton
	{
		protected override int show(AthDlgEnv env, DataItem gen) { return MfcDlg.Hatch(env, gen); }
	}
}
