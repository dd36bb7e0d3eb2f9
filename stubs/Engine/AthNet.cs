// Stand-in for the product's native bridge module (the old "Ath_Net" layer: Ath, LspDlg, LspFcn,
// MfcDlg, AthDlgEnv). The real module runs AutoLISP functions and native MFC dialogs of the ARX
// engine, which is not to be had. Here: an object pick is the host editor's GetEntity, a name is
// the next command line of the host, library save / restore, favourites and presets go to the
// engine's configuration store, and the native settings dialogs are one plain form that edits the
// keys of the record.
using System;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia
{
	public partial class AthDlgEnv
	{
		public string typ;
	}

	/// <summary>Plain stand-in of the engine's native settings dialogs: one text box per key.</summary>
	public static partial class MfcDlg
	{
		private static readonly string[] s_txtKeys = { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };

		//!< Beschriftung; die Werte stehen danach auch in *ATH_OBJ_TXT* GEN
		public static int Label(AthDlgEnv env, DataItem gen)
		{
			if (Edit(env.typ, gen, s_txtKeys) != 1)
				return 0;
			foreach (string key in s_txtKeys)
			{
				CplNative.Node n = CplNative.Walk(CplNative.NodeOf(gen), key, false);
				if (n != null)
					Main.cfgSet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }, n.IsDir ? (object)gen.get(key) : n.Value);
			}
			return 1;
		}

		//!< Layerwahl: IS_LAY (0 System, 1 Material, sonst eigene) in *ATH_OBJ_LAY*
		public static int Layer(AthDlgEnv env)
		{
			object[] path = new object[] { "*ATH_OBJ_LAY*" };
			DataItem lay = Main.cfgGet(path) ?? new DataItem();
			if (Edit(env.typ, lay, new string[] { "IS_LAY" }) != 1)
				return 0;
			Main.cfgSet(path, lay);
			return 1;
		}

		public static int Layer(AthDlgEnv env, DataItem gen)
		{
			return Edit(env.typ, gen, new string[] { "LAYER" });
		}

		public static int Hatch(AthDlgEnv env, DataItem gen)
		{
			return Edit(env.typ, gen, new string[] { "HATCH", "HATCH_SCALE", "HATCH_ANGLE" });
		}

		//!< Normteil-Auswahl: NORM in *NORM_PARM*
		public static int Din()
		{
			object[] path = new object[] { "*NORM_PARM*" };
			DataItem norm = Main.cfgGet(path) ?? new DataItem();
			if (Edit("NORM", norm, new string[] { "NORM" }) != 1)
				return 0;
			Main.cfgSet(path, norm);
			return 1;
		}

		//!< Werte der Schluessel (alle vorhandenen, wenn keys null) bearbeiten, geaenderte zurueckschreiben (Listen bleiben); 1 = OK
		public static int Edit(string title, DataItem data, string[] keys)
		{
			if (keys == null)
				keys = Keys(data);
			Form f = new Form();
			f.Name = "EngineDlg";
			f.Text = title;
			f.FormBorderStyle = FormBorderStyle.FixedDialog;
			f.StartPosition = FormStartPosition.CenterScreen;
			f.ClientSize = new Size(320, 40 + 26 * keys.Length);
			TextBox[] boxes = new TextBox[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				CplNative.Node n = CplNative.Walk(CplNative.NodeOf(data), keys[i], false);
				string val = n == null || n.IsDir ? "" : Convert.ToString(n.Value, System.Globalization.CultureInfo.InvariantCulture);
				f.Controls.Add(new Label { Text = keys[i], Location = new Point(8, 11 + 26 * i), AutoSize = true });
				boxes[i] = new TextBox { Name = keys[i], Text = val, Tag = val, Location = new Point(110, 8 + 26 * i), Width = 200 };
				f.Controls.Add(boxes[i]);
			}
			Button ok = new Button { Name = "btn_OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 12 + 26 * keys.Length) };
			Button cancel = new Button { Name = "btn_Cancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(235, 12 + 26 * keys.Length) };
			f.Controls.Add(ok);
			f.Controls.Add(cancel);
			f.AcceptButton = ok;
			f.CancelButton = cancel;
			if (f.ShowDialog() != DialogResult.OK)
				return 0;
			for (int i = 0; i < keys.Length; i++)
				if (boxes[i].Text != (string)boxes[i].Tag)
					data.set(keys[i], AthHost.Value(boxes[i].Text));
			return 1;
		}

		//!< die Schluessel eines Datensatzes als Text (keine, wenn er keine hat)
		public static string[] Keys(DataItem data)
		{
			object[] all = null;
			data.getKeyList(ref all);
			return Array.ConvertAll(all ?? new object[0], k => k.ToString());
		}
	}

	/// <summary>Eingaben ueber die Befehlszeile des Hosts.</summary>
	internal static class AthHost
	{
		//!< naechste Zeile der Befehlszeile; "" wenn keine
		public static string Ask(string prompt)
		{
			AcadHost.Host h = AcadHost.Host.Current;
			if (h == null)
				return "";
			h.Output.Write(prompt + ": ");
			return (h.ReadLine() ?? "").Trim();
		}

		//!< Objektwahl in der Zeichnung (der Host fragt nach dem Handle); null wenn keine
		public static Ename Pick(string prompt)
		{
			var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return null;
			var res = doc.Editor.GetEntity(prompt);
			if (res.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
				return null;
			Ename e = new Ename();
			e.fromOldId(res.ObjectId.OldId);
			return e;
		}

		//!< Zahl, wenn der Text eine ist, sonst der Text; "" = kein Wert
		public static object Value(string text)
		{
			int i;
			double d;
			if (text.Length == 0)
				return null;
			if (int.TryParse(text, out i))
				return i;
			if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
				return d;
			return text;
		}
	}

	/// <summary>Dialoge der Lisp-Seite, die der .NET-Dialog (hwnd) aufruft.</summary>
	public static partial class LspDlg
	{
		public static Ename ObjSelect(string typ, Ename preselect, long hwnd)
		{
			Ename e = AthHost.Pick(Main.msgGet("ATH_OBJ_SEL", "Objekt waehlen") + " <" + typ + ">");
			return e ?? preselect;
		}

		//!< Einstellungen *TYP* unter einem Namen in der Bibliothek ablegen
		public static bool ObjSave(string typ, long hwnd)
		{
			string name = AthHost.Ask(Main.msgGet("ATH_OBJ_NAME", "Name") + " <" + typ + ">");
			DataItem data = Main.cfgGet(new object[] { "*" + typ + "*" });
			if (name.Length == 0 || data == null)
				return false;
			Main.cfgSet(new object[] { "*OBJ_LIB*", typ, "LIB", name }, data);
			return true;
		}

		//!< Einstellungen *TYP* aus der Bibliothek holen; 1 = geholt
		public static int ObjRestore(string typ, int mode, long hwnd)
		{
			string name = AthHost.Ask(Main.msgGet("ATH_OBJ_NAME", "Name") + " <" + typ + ">");
			DataItem data = name.Length == 0 ? null : Main.cfgGet(new object[] { "*OBJ_LIB*", typ, "LIB", name });
			if (data == null)
				return 0;
			Main.cfgSet(new object[] { "*" + typ + "*" }, data);
			return 1;
		}

		private static bool editCfg(string typ) { return editCfg(typ, new object[] { "*" + typ + "*" }); }

		private static bool editCfg(string typ, object[] path)
		{
			DataItem data = Main.cfgGet(path) ?? new DataItem();
			if (MfcDlg.Edit(typ, data, null) != 1)
				return false;
			Main.cfgSet(path, data);
			return true;
		}

		//!< Fuehrungslinie: die Daten unter SOURCE des Untertyps *LDR* SUBTYPE (Main.ldrSubtypes), dort legen die Aufrufer sie ab und lesen sie nach OK
		public static bool Ldr(bool edit, long hwnd)
		{
			string subtype = "", source = "";
			Main.cfgGet(new object[] { "*LDR*", "SUBTYPE" }, ref subtype);
			Main.ldrSubtypes().get(new object[] { subtype, "SOURCE" }, ref source);
			return editCfg("LDR", new object[] { source });
		}
		public static bool BarEdit(bool edit, long hwnd) { return editCfg("BAR"); }
		public static bool rasterEdit(long hwnd) { return editCfg("RASTER"); }
		public static bool elevationTag(long hwnd) { return editCfg("ELEVATION_TAG"); }

		public static Ename buildSelectMenu()
		{
			return AthHost.Pick(Main.msgGet("ATH_BUILD_SEL", "Bauvorhaben waehlen"));
		}

		// Bibliotheks- und Auswahlmenue mit vorher gesetztem Typ
		private static string s_lib1Typ = "", s_ateTyp = "";

		public static void ObjLib1Init(string typ) { s_lib1Typ = typ; }
		public static bool ObjLib1(long hwnd) { return ObjRestore(s_lib1Typ, 1, hwnd) == 1; }
		public static void AteSelectInit(string typ) { s_ateTyp = typ; }
		public static bool AteSelect(long hwnd) { return ObjSelect(s_ateTyp, null, hwnd) != null; }

		//!< Verzeichnis typ aus einer anderen Zeichnung; ohne Zeichnungsdatei nichts zu holen
		public static void dwgDictImport(string typ)
		{
		}
	}

	/// <summary>Lisp-Funktionen ohne Fenster.</summary>
	public static partial class LspFcn
	{
		//!< Objektdaten bearbeiten; null = abgebrochen
		public static DataItem athObjEdit(DataItem obj, int mode)
		{
			if (obj == null)
				obj = new DataItem();
			return MfcDlg.Edit("OBJ", obj, null) == 1 ? obj : null;
		}

		//!< Felder eines Logik-Elements (PANELS in den Objektdaten, wie BARS bei Main.logiElemBars)
		public static Ename[] LogiElemPanelLst(Ename elem)
		{
			Ename[] lst = null;
			DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, elem);
			if (fp != null)
				fp.get("PANELS", ref lst);
			DtaFilePointer.close(ref fp);
			return lst ?? new Ename[0];
		}

		//!< aktuelle Element-Einstellungen als Vorgabe merken
		public static void elemPresetSave()
		{
			Ath.ObjPresetSave("ELEM", Main.cfgGet(new object[] { "*ELEM*" }));
		}

		public static void gridOutputClb(Ename mdl, Ename src) { }
		public static void surfaceEditDefaults() { }
		public static void dimBglaPanels() { }
	}

	/// <summary>Anwendungsfunktionen.</summary>
	public static partial class Ath
	{
		//!< Bestellnummer fragen und fuer den Objektschluessel merken
		public static string objOrderMenu(DataItem gen)
		{
			string order = AthHost.Ask(Main.msgGet("ATH_ORDER", "Bestellnummer"));
			if (order.Length > 0 && gen != null)
				Main.cfgSet(new object[] { "*OBJ_ORDER*", Main.objKey(gen, (int)DataItem.item.MODULE) }, order);
			return order;
		}

		public static bool objOrderGet(string key, ref string order)
		{
			return Main.cfgGet(new object[] { "*OBJ_ORDER*", key }, ref order);
		}

		//!< Vorgabe des Typs unter *ATH_OBJ_PROP* *TYP* (dort suchen die Dialoge und objPresetSync sie)
		public static void ObjPresetSave(string typ, DataItem data)
		{
			Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*" + typ + "*" }, data);
		}

		//!< 1 = Vorgabe entfernt
		public static int ObjPresetRem(string typ)
		{
			object[] path = new object[] { "*ATH_OBJ_PROP*", "*" + typ + "*" };
			if (Main.cfgGet(path) == null)
				return 0;
			Main.cfgSet(path, null);
			return 1;
		}

		public static string ObjLabel(DataItem gen) { return Main.lobjLabel(gen, "-1"); }
		public static string ObjLabel(DataItem gen, string country) { return Main.lobjLabel(gen, country); }

		public static void FavSave(string typ, long hwnd)
		{
			string name = AthHost.Ask(Main.msgGet("ATH_FAV_NAME", "Favorit") + " <" + typ + ">");
			DataItem data = Main.cfgGet(new object[] { "*" + typ + "*" });
			if (name.Length > 0 && data != null)
				Main.cfgSet(new object[] { "*OBJ_FAV*", typ, name }, data);
		}

		public static void FavRestore(string typ, long hwnd)
		{
			string name = AthHost.Ask(Main.msgGet("ATH_FAV_NAME", "Favorit") + " <" + typ + ">");
			DataItem data = name.Length == 0 ? null : Main.cfgGet(new object[] { "*OBJ_FAV*", typ, name });
			if (data != null)
				Main.cfgSet(new object[] { "*" + typ + "*" }, data);
		}

		public static DataItem scordScources()
		{
			return Main.cfgGet(new object[] { "*SCORD*", "SOURCES" });
		}

		public static string infoText(string typ) { return Main.msgGet("ATH_" + typ + "_INFO", ""); }
		public static string infoTextView(string typ) { return Main.msgGet("ATH_" + typ + "_INFO_VIEW", ""); }

		//!< Textstil "name" der Zeichnung nach *TXTSTYLE* name (seine DXF-Gruppen), wie styleTxtLoad ihn zurueckholt
		public static void styleTxtExport(string name)
		{
			DataItem style = Main.tblsearch("STYLE", name);
			if (style != null)
				Main.cfgSet(new object[] { "*TXTSTYLE*", name }, style);
		}

		//!< Textstil "name" aus *TXTSTYLE* name in die Zeichnung
		public static void styleTxtLoad(string name)
		{
			DataItem style = Main.cfgGet(new object[] { "*TXTSTYLE*", name });
			if (style != null)
				CplNative.TxtStyleMake(name, style);
		}

		//!< Bemassungsstil "name" der Zeichnung nach *DIMSTYLE* name: seine Variablen, wie Main.dimStyleLoad sie zurueckholt
		public static void styleDimExport(string name)
		{
			if (Main.acad_dimstyle_get(name, false) == null)
				return;
			foreach (string v in CplNative.VarNames())
				if (v.StartsWith("DIM", StringComparison.OrdinalIgnoreCase) && !v.Equals("DIMSTYLE", StringComparison.OrdinalIgnoreCase))
					Main.cfgSet(new object[] { "*DIMSTYLE*", name, v }, Main.acadGetVar(v));
		}

		// Beschriftungen der Zeichnung pflegt der Kern; der Stand-in hat keine
		public static void taggingLabelUpd(Ename e) { }
		public static void LogiArxLoad() { }

		//!< Typ des Logik-Elements (LOGI_TYPE in den Objektdaten), null = keines
		public static object LogiElemType(Ename e)
		{
			string typ = "";
			DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, e);
			bool found = fp != null && fp.lobjGet(new object[] { "", "LOGI_TYPE" }, ref typ);
			DtaFilePointer.close(ref fp);
			return found ? typ : null;
		}

		//!< je Objekt die Felder seines Logik-Elements
		public static Ename[][] LogiElemRef(Ename[] lst)
		{
			return Array.ConvertAll(lst, LspFcn.LogiElemPanelLst);
		}

		//!< Schnittlinien der in *BAR_CUT* vorbereiteten Staebe (BarCutlineDlg); true nach OK
		public static bool barCutlineMenu()
		{
			SolriNia.Dialoge.BarCutlineDlg dlg = new SolriNia.Dialoge.BarCutlineDlg();
			dlg.ShowDialog();
			return dlg.m_ret == 1;
		}

		//!< Randverbund der Luftschicht snr aus ihren Nachbarn in units (SN): Scheibenzwischenraeume (1; 2, wenn
		//!< snr+2 wieder Luft ist), SZR = Dicke von snr, GD1 von snr+1, GE1 von snr-1, SZR2 von snr+2; in dieser
		//!< Folge zurueck (PanelEditDlg.core) und als NBR, SZR, GD1, GE1, SZR2 in *PANEL_EDIT* SEAL, woraus die
		//!< Randverbund-Auswahl liest und was PanelEditDlg nach deren OK in SN snr SEAL ablegt
		public static double[] panelSealInit(int snr, DataItem units)
		{
			double[] d = new double[4];
			string mat = "";
			for (int i = 0; i < d.Length && units != null; i++)
				units.get(new object[] { snr - 1 + i, "D" }, ref d[i]);
			bool two = units != null && units.get(new object[] { snr + 2, "MAT" }, ref mat) && mat == "SPACE";
			double[] res = { two ? 2 : 1, d[1], d[2], d[0], two ? d[3] : 0.0 };
			string[] keys = { "NBR", "SZR", "GD1", "GE1", "SZR2" };
			for (int i = 0; i < keys.Length; i++)
				Main.cfgSet(new object[] { "*PANEL_EDIT*", "SEAL", keys[i] }, i == 0 ? (object)(int)res[0] : res[i]);
			return res;
		}
	}
}
