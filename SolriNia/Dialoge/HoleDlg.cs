/*
 * Edits the hole contours of one drawing object and shows a preview of them. It also covers the
 * object's name, label, country and order number on a second tab. The object's data lives in
 * _editObjData, under a root entry "" and a "BT" entry with one child per contour. The active
 * contour key, the source type and the OUTLINE, DRILL and DWG templates are kept in config under
 * "*HOLE*", and all handlers share that state. DlgInit opens the record, runs init, then calls
 * defaults0 followed by holeDefaults or adminDefaults, depending on MODE. Handlers return early
 * while m_defaults_is_running is set, because the *Defaults methods set control values that would
 * otherwise fire those handlers again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DalreLor;
using SolriNia;
using SolriNia.Controls;
using SolriNia.Properties;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public class HoleDlg : CplForm
	{
		public HoleDlg() : base()
		{
			this.InitializeComponent();
			m_isInitialized = true;
		}

		/// <summary>
		/// The finalizer closes the record opened in DlgInit. Because it runs on the garbage
		/// collector's finalizer thread, the close happens at no fixed time after the form is
		/// disposed.
		/// </summary>
		~HoleDlg()
		{
			DtaFilePointer.close(ref _editObjData);
		}

		#region Define
		// Locale Datei
		DtaFilePointer _editObjData = new DtaFilePointer();
		#endregion

		#region Konstruktor DlgInit
		// Initialisierung
		public override void DlgInit()
		{
			// The resource key is tried first, and the German text is the fallback.
			this.setFormText("ATH_DCL_BLCH_101", "Bearbeitungs-Manager");
			m_helpTopic = "~_HOLE";
			// m_bez is also the middle of every "*HOLE*" config key built below as "*" + m_bez +
			// "*".
			m_bez = "HOLE";
			// Each map pairs a control name with a message key and default text. setRscMAP and
			// setTooltipMAP then push their map onto the control tree with upd.
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();

			/* Objekt editieren
			 * -------------------------------------------------------- */
			Ename editobj = new Ename();
			// The opened external-data pointer replaces _editObjData only when editObj reports
			// success. Otherwise init and everything after it work on the empty pointer created
			// with the field.
			if (Main.editObj(ref editobj, m_bez))
				_editObjData = DtaFilePointer.open(DtaType.kExternData, DtaFilePointer.kReadWrite, editobj, null);

			// init must run before the defaults below, because it writes the BT, SOURCE and
			// template entries that defaults0 and holeDefaults read.
			init();

			/* Defaultwerte setzen
			 * -------------------------------------------------------- */
			cplEditProp defaultEditProp = new cplEditProp();
			// One property object is reused. movxTb and movyTb get float input with one decimal,
			// and only then is the type switched to angle for rotTb. origDefaults later changes
			// movyTb between float and angle, depending on the polar setting.
			defaultEditProp.format = (lFormat)getFormat();
			defaultEditProp.type = cplTextBox.type.kFloat;
			defaultEditProp.prec = 1;
			defaultEditProp.flag = cplTextBox.flag.kCalc | cplTextBox.flag.kAll;
			movxTb.setEditFlags(defaultEditProp);
			movyTb.setEditFlags(defaultEditProp);
			defaultEditProp.type = cplTextBox.type.kAngle;
			rotTb.setEditFlags(defaultEditProp);

			string mode = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
			// An empty MODE counts as the hole tab. Any MODE other than empty, "HOLE" or "ADMIN"
			// leaves the tab unchanged and runs no defaults.
			if (mode == "" || mode == m_bez) {
				this.tabControl1.SelectedTab = this.holeTab;
				defaults0();
				holeDefaults();
			}
			else if (mode == "ADMIN") {
				this.tabControl1.SelectedTab = this.adminTab;
				defaults0();
				adminDefaults();
			}
		}

		// Ressourcen-Strings
		void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(
				blkInsBtn.Name, "ATH_DCL_BLCH_099\\ >", "Objekt >"));
			RSC_MAP.Add(new CtrlResourceItem(
				outlInsBtn.Name, "ATH_DCL_BLCH_100\\ >", "Konturen >"));

			// holeTab
			RSC_MAP.Add(new CtrlResourceItem(
				gb1.Name, "ATH_CS_HOLE_001", "Darstellung"));
			RSC_MAP.Add(new CtrlResourceItem(
				kRadio.Name, "ATH_CS_HOLE_002", "Kontur"));
			RSC_MAP.Add(new CtrlResourceItem(
				fRadio.Name, "ATH_CS_HOLE_003", "Gefüllt"));
			RSC_MAP.Add(new CtrlResourceItem(
				sRadio.Name, "ATH_CS_HOLE_004", "Schraffiert"));
			RSC_MAP.Add(new CtrlResourceItem(
				btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(
				btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(
				holeTab.Name, "ATH_DCL_BLCH_091", "Konturen"));
			RSC_MAP.Add(new CtrlResourceItem(
				gb4.Name, "ATH_DCL_BLCH_095", "Verschiebung"));
			RSC_MAP.Add(new CtrlResourceItem(
				gb5.Name, "ATH_DCL_BLCH_096", "Drehung"));
			RSC_MAP.Add(new CtrlResourceItem(
				gb6.Name, "ATH_DCL_BLCH_097", "Spiegelung"));

			// adminTab
			RSC_MAP.Add(new CtrlResourceItem(
				adminTab.Name, "ATH_DCL_BLCH_080", "Verwaltung"));

			RSC_MAP.Add(new CtrlResourceItem(
				gb8.Name, "ATH_DCL_BLCH_002", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(
				lbl4.Name, "ATH_DCL_BLCH_081", "Name"));
			RSC_MAP.Add(new CtrlResourceItem(
				lbl5.Name, "ATH_DCL_BLCH_089", "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(
				lbl6.Name, "ATH_DCL_BLCH_087", "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(
				btn_order.Name, "ATH_DCL_BLCH_088\\...", "Artikel..."));
			RSC_MAP.Add(new CtrlResourceItem(
				restoreBtn.Name, "ATH_DCL_BLCH_082", "Holen ..."));
			RSC_MAP.Add(new CtrlResourceItem(
				saveBtn.Name, "ATH_DCL_BLCH_083", "Speichern..."));
			RSC_MAP.Add(new CtrlResourceItem(
				objectBtn.Name, "ATH_DCL_BLCH_130\\ <", "Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(
				resetBtn.Name, "ATH_DCL_BLCH_086", "Reset"));

			// Applies the RSC_MAP entries added above to the form's controls.
			this.upd("RSC", this.Controls);
		}

		// Tooltipps
		void setTooltipMAP()
		{
			TT_MAP.Add(new CtrlResourceItem(
				layerBtn.Name, "ATH_MFC_MAT_009", "Layer"));
			TT_MAP.Add(new CtrlResourceItem(
				hatchBtn.Name, "ATH_MFC_MAT_010", "Schraffur"));
			TT_MAP.Add(new CtrlResourceItem(
				txtgenBtn.Name, "ATH_MFC_MAT_011", "Beschriftung"));

			this.upd("TT", this.Controls);
		}

		void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(
				btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(
				btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(
				btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}
		#endregion

		#region contextMenuStrip1_Opening
		/// <summary>
		/// The menu texts are read from the message table again each time the menu opens.
		/// </summary>
		void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			this.addContextMenu.Text = Main.msgGet("ATH_DCL_ST3D_082", "Hinzu");
			this.remContextMenu.Text = Main.msgGet("ATH_DCL_0000_044", "Entf");
			this.objectsContextMenu.Text = Main.msgGet("ATH_BAR_056", "Objekte") + " <";
		}
		#endregion

		#region athFavoritCtrl1
		/// <summary>
		/// Reloads the view for the stored MODE. Unlike DlgInit, an empty MODE here runs only
		/// defaults0, so the tab-specific controls are not refreshed.
		/// </summary>
		void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			string mode = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);

			defaults0();
			if (mode == m_bez) {
				holeDefaults();
			}
			else if (mode == "ADMIN") {
				adminDefaults();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Writes the draw-style letter into DRAW of the root entry. "K", "F" and "S" match the
		/// three radios, and defaults0 reads them back. The handler does not test Checked, so it
		/// also runs when this button is the one being unchecked.
		/// </summary>
		void kRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this._editObjData.set(new object[]{"", "DRAW"}, "K");

			string mode = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
			// The preview is rebuilt from the record, so the new DRAW value shows at once.
			updateImage(mode);
		}

		void fRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this._editObjData.set(new object[]{"", "DRAW"}, "F");

			string mode = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
			updateImage(mode);
		}

		void sRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this._editObjData.set(new object[]{"", "DRAW"}, "S");

			string mode = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
			updateImage(mode);
		}

		/// <summary>
		/// The layer dialog edits the root entry as prepared by genFromObj. The result is written
		/// back as the root entry only when the dialog returns true.
		/// </summary>
		void layerBtn_Click(object sender, System.EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			DataItem genObj = this.genFromObj(_editObjData);
			if (this.layerBtn.openDlg(this.m_bez, ref genObj)) {
				_editObjData.set("", genObj);

				string mode = "";
				Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
				updateImage(mode);
			}
		}		

		void hatchBtn_Click(object sender, System.EventArgs e)
		{
			if (this.m_defaults_is_running) return;
 
			DataItem genObj = this.genFromObj(_editObjData);
			if (this.hatchBtn.openDlg(this.m_bez, ref genObj)) {
				_editObjData.set("", genObj);

				string mode = "";
				Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref mode);
				updateImage(mode);
			}
		}

		/// <summary>
		/// Unlike the layer and hatch buttons, the text dialog gets the root entry straight from
		/// the record. holeDefaults then rebuilds the list labels, which outlLabel derives from the
		/// text settings.
		/// </summary>
		void txtgenBtn_Click_1(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			DataItem genObj = this._editObjData.get("");
			if (this.txtgenBtn.openDlg(this.m_bez, ref genObj)) {
				_editObjData.set("", genObj);

				holeDefaults();
			}
		}

		void blkInsBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			// The caller reads m_ret after the dialog closes. Code 10 belongs to this button and
			// 11 to the contour insert button.
			this.m_ret = 10;
			Close();
		}

		void outlInsBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this.m_ret = 11;
			Close();
		}
		#endregion

		#region Defaults
		/// <summary>
		/// The chosen tab is stored as MODE, so DlgInit and the favourites restore reopen the same
		/// tab next time.
		/// </summary>
		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			if (this.tabControl1.SelectedTab == this.holeTab) {
				Main.cfgSet(new object[]{"*" + m_bez + "*", "MODE"}, "HOLE");

				defaults0();
				holeDefaults();
			}
			else if (this.tabControl1.SelectedTab == this.adminTab) {
				Main.cfgSet(new object[]{"*" + m_bez + "*", "MODE"}, "ADMIN");

				defaults0();
				adminDefaults();
			}
		}

		/// <summary>
		/// Refreshes the controls that depend on the whole contour list rather than on the active
		/// contour. It holds the re-entry flag for its whole run.
		/// </summary>
		void defaults0()
		{
			this.m_defaults_is_running = true;

			sourceLst();

			string source = "";
			// When no MODE is stored, "HOLE" is written as the default.
			if (!Main.cfgGet(new object[]{"*" + m_bez + "*", "MODE"}, ref source)) {
				Main.cfgSet(new object[]{"*" + m_bez + "*", "MODE"}, "HOLE");
				source = "HOLE";
			}

			#region Darstellung BoxActions
			Object[] drills = new object[0];
			_editObjData.dir("BT", ref drills);
			// isdrill stays true only if every contour's GEN TYPE is "DRILL". For example, keys
			// "1" (DRILL) and "2" (OUTLINE) make it false. With no contours the loop never runs,
			// so isdrill stays true and the style controls below are disabled.
			bool isdrill = true;
			foreach (Object drill in drills) {
				string t = "";
				this._editObjData.get(new object[]{"BT", drill, "GEN", "TYPE"}, ref t);
				if (t == "" || t != "DRILL")
					isdrill = false;
			}
			imgDp.Enabled = (drills.Length > 0);			

			Ename orig = new Ename();
			// The insert buttons are disabled in a sub-dialog, when an ORIG entry exists in
			// config, or when there are no contours.
			if (this.isSubDlg() || Main.cfgGet(new object[]{"*" + m_bez + "*", "ORIG"}, ref orig)
			|| drills.Length == 0) {
				this.blkInsBtn.Enabled = this.outlInsBtn.Enabled = false;
			}
			else {
				this.blkInsBtn.Enabled = this.outlInsBtn.Enabled = true;
			}

			// "K" stays the default when the record has no DRAW value. Exactly one radio ends up
			// checked only for "K", "F" or "S".
			string d = "K";
			this._editObjData.get(new object[]{"", "DRAW"}, ref d);
			this.kRadio.Checked = (d == "K");
			this.fRadio.Checked = (d == "F");
			this.sRadio.Checked = (d == "S");

			foreach (Control c in new Control[]{
					this.kRadio, this.fRadio, this.sRadio,
					this.layerBtn, this.hatchBtn, this.txtgenBtn})
				c.Enabled = !isdrill;
			#endregion

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Clears the display list before adding the new image, so the previous contours do not
		/// remain. zoomExtents then fits the view to the result.
		/// </summary>
		void updateImage(string mode)
		{            
			string actbt = "";
			// The config path uses "*HOLE*" literally, which matches "*" + m_bez + "*" while m_bez
			// is "HOLE".
			Main.cfgGet(new object[]{"*HOLE*", "BT"}, ref actbt);
            DtaFilePointer rcdptr = new DtaFilePointer();            
			imgDp.gdx().clear();
			// Only in HOLE mode does an internal record pass the active key as ACT and COORD = 1
			// to the image generator. In every other mode the generator gets the empty pointer.
			if (mode == m_bez) {

				rcdptr = DtaFilePointer.open(DtaType.kInternalData, DtaFilePointer.kReadWrite);
                rcdptr.set("ACT", actbt);
                rcdptr.set("COORD", 1);
			}
            imgDp.gdx().AddDisplayList(Main.gdx_image_hole(_editObjData, rcdptr));
			imgDp.zoomExtents();
		}

		/// <summary>
		/// Makes the clicked contour active. The list index is mapped to a key through the same
		/// sorted key order that holeDefaults uses to fill the list.
		/// </summary>
		void holeLstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);

			sourceLst();

			string source = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "SOURCE"}, ref source);

			string h = "";
			// h stays "" when the list is empty or the index lies past the last key.
			if (holes.Length > 0)
				if (holes.Length > this.holeLstLb.SelectedIndex)
					h = (string)holes[this.holeLstLb.SelectedIndex];

			// A contour without a GEN TYPE counts as a hand-drawn "DWG" contour.
			if (!this._editObjData.get(new object[]{"BT", h, "GEN", "TYPE"}, ref source))
				source = "DWG";
			
			Point3d orig = Point3d.kOrigin;
			// The active contour's move, scale and rotation are copied into config only when they
			// exist. Missing values leave the previous config values in place.
			if (this._editObjData.get(new object[]{"BT", h, "MOV"}, ref orig))
				Main.cfgSet(new object[]{"*" + m_bez + "*", "MOV"}, orig);

			Vector3d scal = new Vector3d(1.0, 1.0, 1.0);
			if (this._editObjData.get(new object[]{"BT", h, "SCAL"}, ref scal))
				Main.cfgSet(new object[]{"*" + m_bez + "*", "SCAL"}, scal);

			double rot = 0.0;
			if (this._editObjData.get(new object[]{"BT", h, "ROT"}, ref rot))
				Main.cfgSet(new object[]{"*" + m_bez + "*", "ROT"}, rot);

			Main.cfgSet(new object[]{"*" + m_bez + "*", "SOURCE"}, source);
			// DWG geometry is stored as a vertex array, and DRILL or OUTLINE geometry as a
			// DataItem. That is why the two branches read GEN with different types before copying
			// it into the config template for that source.
			if (source == "DWG") {
				Vertex2Array gen = new Vertex2Array();
				this._editObjData.get(new object[]{"BT", h, "GEN"}, ref gen);
				Main.cfgSet(new object[]{"*" + m_bez + "*", source}, gen);
			}
			else {				
				DataItem gen = this._editObjData.get(new object[]{"BT", h, "GEN"});
				Main.cfgSet(new object[]{"*" + m_bez + "*", source}, gen);
			}
			Main.cfgSet(new object[]{"*" + m_bez + "*", "BT"}, h);

			holeDefaults();
		}

		/// <summary>
		/// Adds a contour under the next number. The key sorted last is parsed as an integer and
		/// increased by one, for example keys "1", "2", "3" give "4", and with no keys the new key
		/// is "1".
		/// </summary>
		void addContextMenu_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				// An empty key is removed first because Convert.ToInt32 would throw on "".
				if (((IEnumerable<object>)holes).Contains(""))
					holes = CplArray.Remove(holes, "");
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);

			string source = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "SOURCE"}, ref source);

			string h = "1";
			if (holes.Length > 0) {
				Array.Sort(holes, new AlphanumericComparer());
				int code = Convert.ToInt32(holes[holes.Length - 1]);
				code = code + 1;
				h = code.ToString();			
			}

			// With an active contour, the new entry copies all of that contour's data. Without
			// one, it gets identity move, scale and rotation plus the current source's template
			// geometry.
			if (actbt.Length > 0) {
				this._editObjData.set(new object[]{"BT", h}, this._editObjData.get(new object[]{"BT", actbt}));
			}
			else {
				this._editObjData.set(new object[]{"BT", h, "MOV"}, Point3d.kOrigin);
				this._editObjData.set(new object[]{"BT", h, "SCAL"}, new Vector3d(1.0, 1.0, 1.0));
				this._editObjData.set(new object[]{"BT", h, "ROT"}, 0.0);
				if (source == "DWG") {
					Vertex2Array gen = new Vertex2Array();
					Main.cfgGet(new object[]{"*" + m_bez + "*", source}, ref gen);
					this._editObjData.set(new object[]{"BT", h, "GEN"}, gen);
				}
				else {                    
					DataItem gen = Main.cfgGet(new object[]{"*" + m_bez + "*", source});
					this._editObjData.set(new object[]{"BT", h, "GEN"}, gen);
				}
			}

			// MTX is derived from the entry's MOV, SCAL and ROT by gMtxLocal. Every edit of those
			// values below recomputes it the same way.
			Matrix3d mtx = Main.gMtxLocal(_editObjData.get(new object[]{"BT", h}));
			_editObjData.set(new object[]{"BT", h, "MTX"}, mtx);

			// The new key becomes the active contour before the controls are refreshed.
			Main.cfgSet(new object[]{"*" + m_bez + "*", "BT"}, h);

			defaults0();
			holeDefaults();
		}

		/// <summary>
		/// Deletes the active contour and chooses which contour becomes active next. It takes the
		/// key after the deleted one, or the last remaining key when the deleted one was last.
		/// </summary>
		void remContextMenu_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);

			string nxtbt = "";
			if (((IEnumerable<object>)holes).Contains(actbt)) {
				int code = Array.IndexOf(holes, actbt);
				if (code < holes.Length - 1)
					nxtbt = (string)holes[code + 1];
				holes = CplArray.RemoveAt(holes, code);
			}

			if (nxtbt.Length == 0 && holes.Length > 0)
				nxtbt = (string)holes[holes.Length - 1];

			string source = "DWG";
			if (nxtbt.Length > 0)
				this._editObjData.get(new object[]{"BT", nxtbt, "GEN", "TYPE"}, ref source);

			// Setting the entry to null removes it from BT.
			this._editObjData.set(new object[]{"BT", actbt}, null);

			int newCode = -1;
			if (nxtbt.Length > 0) {
				newCode = Array.IndexOf(holes, nxtbt);
				// The remaining keys are renumbered to 1..n only when another contour remains.
				// holeDefaults falls back to the first key whenever the stored BT key is not among
				// the keys.
				this.btRenumber(_editObjData);
			}
			Main.cfgSet(new object[]{"*" + m_bez + "*", "BT"}, (newCode != -1 ? nxtbt : null));

			defaults0();
			holeDefaults();
		}

		void objectsContextMenu_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this.m_ret = 4;
			Close();
		}

		/// <summary>
		/// Changes the geometry source of the active contour. Without an active key, "1" is used.
		/// </summary>
		void sourceCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			DataItem sheetMenu = sourceLst();

			string oldsource = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "SOURCE"}, ref oldsource);

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);
			actbt = (actbt.Length == 0 ? "1" : actbt);

			Object[] keys = new object[0];
			sheetMenu.getKeyList(ref keys);
			string newsource = "";
			// The combo index is mapped to a key of the menu from sourceLst, which holeDefaults
			// also uses to fill the combo.
			if (keys.Length > 0)
				if (keys.Length > sourceCb.SelectedIndex)
					newsource = (string)keys[sourceCb.SelectedIndex];			

			if (newsource != oldsource) {
				// In a sub-dialog, choosing DWG only refreshes the view. Outside one, DWG and any
				// other key end the dialog with code 2.
				if (this.isSubDlg() && newsource == "DWG") {
					this.holeDefaults();
				}
				else if (newsource == "OUTLINE") {
					DataItem objMenu = Main.cfgGet(new object[]{"*" + m_bez + "*", "OUTLINE"});
					// The editor starts from the stored OUTLINE template. A null result means it
					// was cancelled, and the combo is then set back to the old source without
					// changing data.
					DataItem o = LspFcn.athObjEdit(objMenu, 1);
					if (o != null) {
						Main.objGenReduce(ref o);
						Main.cfgSet(new object[]{"*" + m_bez + "*", "OUTLINE"}, o);
						this._editObjData.set(new object[]{"BT", actbt, "GEN"}, o);
						this.defaults0();
						this.holeDefaults();
					}
					else {
						sourceCb.selectDataItemKey(oldsource, sheetMenu);
					}
				}
				else if (newsource == "DRILL") {
					DataItem drillMenu = Main.cfgGet(new object[]{"*" + m_bez + "*", "DRILL"});
					DataItem o = LspFcn.athObjEdit(drillMenu, 1);
					if (o != null) {
						// VIEW = 1 is set on the edited drill. A reduced copy is kept as the new
						// DRILL template, while the full result is stored as the contour's GEN.
						o.set("VIEW", 1);
						drillMenu = new DataItem(o);
						Main.objGenReduce(ref drillMenu);
						Main.cfgSet(new object[]{"*" + m_bez + "*", "DRILL"}, drillMenu);
						this._editObjData.set(new object[]{"BT", actbt, "GEN"}, o);
						this.defaults0();
						this.holeDefaults();
					}
					else {
						sourceCb.selectDataItemKey(oldsource, sheetMenu);
					}
				}
				else {
					this.m_ret = 2;
					Close();
				}
			}
		}

		/// <summary>
		/// Reopens the editor for the current source without changing it. Unlike the combo handler,
		/// it does not run defaults0 afterwards.
		/// </summary>
		void detailBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			sourceLst();

			string source = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "SOURCE"}, ref source);

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);

			if ("OUTLINE" == source) {
				DataItem objMenu = Main.cfgGet(new object[]{"*" + m_bez + "*", "OUTLINE"});
				DataItem o = LspFcn.athObjEdit(objMenu, 1);
				if (o != null) {
					Main.objGenReduce(ref o);
					Main.cfgSet(new object[]{"*" + m_bez + "*", "OUTLINE"}, o);
					this._editObjData.set(new object[]{"BT", actbt, "GEN"}, o);
					this.holeDefaults();
				}
			}
			else if ("DRILL" == source) {
				DataItem drillMenu = Main.cfgGet(new object[]{"*" + m_bez + "*", "DRILL"});
				DataItem o = LspFcn.athObjEdit(drillMenu, 1);
				if (o != null) {
					o.set("VIEW", 1);
					drillMenu = new DataItem(o);
					Main.objGenReduce(ref drillMenu);
					Main.cfgSet(new object[]{"*" + m_bez + "*", "DRILL"}, drillMenu);
					this._editObjData.set(new object[]{"BT", actbt, "GEN"}, o);
					this.holeDefaults();
				}
			}
			else {
				this.m_ret = 2;
				Close();
			}
		}

		/// <summary>
		/// The polar flag lives under the shared "ATH_MENU" key, not under "*HOLE*". Null switches
		/// polar input off.
		/// </summary>
		void rectRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Point3d orig = Point3d.kOrigin;
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "MOV"}, ref orig);

			Main.cfgSet(new object[]{"ATH_MENU", "POLAR"}, null);
			// origDefaults sets the re-entry flag while it checks rectRadio, so that assignment
			// does not fire these handlers again.
			origDefaults((Point3d)orig, false, default(lUnit));
		}

		void polarRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Point3d orig = Point3d.kOrigin;
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "MOV"}, ref orig);

			Main.cfgSet(new object[]{"ATH_MENU", "POLAR"}, 1);
			origDefaults((Point3d)orig, true, default(lUnit));
		}

		/// <summary>
		/// In polar mode this field holds the distance from the origin, so the angle is kept and
		/// only the distance is replaced. For example, MOV (3,4) has distance 5, and entering 10
		/// gives (6,8).
		/// </summary>
		void movxTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running) return;

			bool isPolar = false;
			Main.cfgGet(new object[]{"ATH_MENU", "POLAR"}, ref isPolar);

			Point3d orig = Point3d.kOrigin;
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "MOV"}, ref orig);

			double val = 0.0;

			if (isPolar) {
				double dis = Point3d.kOrigin.distanceTo(orig);
				val = dis;
				// val is preloaded with the current value before getVal reads the field.
				movxTb.getVal(ref val);
				double ang = Main.angle(Point3d.kOrigin, orig);
				orig = Main.polar(Point3d.kOrigin, ang, val);
			}
			else {
				val = orig.x;
				movxTb.getVal(ref val);
				orig.x = val;
			}
			// The point is written to the active key even when no BT entry was found in config, in
			// which case actbt is "".
			this._editObjData.set(new object[]{"BT", actbt, "MOV"}, orig);

			Matrix3d mtx = Main.gMtxLocal(_editObjData.get(new object[]{"BT", actbt}));
			_editObjData.set(new object[]{"BT", actbt, "MTX"}, mtx);

			holeDefaults();
		}

		/// <summary>
		/// In polar mode this field holds the angle, so the distance from the origin is kept and
		/// only the direction changes.
		/// </summary>
		void movyTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running) return;

			bool isPolar = false;
			Main.cfgGet(new object[]{"ATH_MENU", "POLAR"}, ref isPolar);

			Point3d orig = Point3d.kOrigin;
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "MOV"}, ref orig);

			double val = 0.0;

			if (isPolar) {
				double ang = Main.angle(Point3d.kOrigin, orig);
				val = ang;
				movyTb.getVal(ref val);
				double dis = Point3d.kOrigin.distanceTo(orig);
				orig = Main.polar(Point3d.kOrigin, val, dis);
			}
			else {
				val = orig.y;
				movyTb.getVal(ref val);
				orig.y = val;
			}
			_editObjData.set(new object[]{"BT", actbt, "MOV"}, orig);

			Matrix3d mtx = Main.gMtxLocal(_editObjData.get(new object[]{"BT", actbt}));
			_editObjData.set(new object[]{"BT", actbt, "MTX"}, mtx);

			holeDefaults();
		}

		void rotTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running) return;

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);

			double val = 0.0;
			rotTb.getVal(ref val);
			// The rotation is stored as read from the field, and MTX is then rebuilt from the
			// updated entry.
			this._editObjData.set(new object[]{"BT", actbt, "ROT"}, val);

			Matrix3d mtx = Main.gMtxLocal(this._editObjData.get(new object[]{"BT", actbt}));
			this._editObjData.set(new object[]{"BT", actbt, "MTX"}, mtx);

			holeDefaults();
		}

		void mirxChk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			Vector3d scal = new Vector3d(1.0, 1.0, 1.0);
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "SCAL"}, ref scal);

			// Mirroring is the sign of the scale component: -1 when checked, 1 otherwise. The
			// other components keep their stored values.
			scal.x = (mirxChk.Checked ? -1.0 : 1.0);

			this._editObjData.set(new object[]{"BT", actbt, "SCAL"}, scal);

			Matrix3d mtx = Main.gMtxLocal(this._editObjData.get(new object[]{"BT", actbt}));
			this._editObjData.set(new object[]{"BT", actbt, "MTX"}, mtx);

			holeDefaults();
		}

		void miryChk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			Vector3d scal = new Vector3d(1.0, 1.0, 1.0);
			string actbt = "";
			if (Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt))
				this._editObjData.get(new object[]{"BT", actbt, "SCAL"}, ref scal);

			scal.y = (miryChk.Checked ? -1.0 : 1.0);
			this._editObjData.set(new object[]{"BT", actbt, "SCAL"}, scal);

			Matrix3d mtx = Main.gMtxLocal(this._editObjData.get(new object[]{"BT", actbt}));
			this._editObjData.set(new object[]{"BT", actbt, "MTX"}, mtx);

			holeDefaults();
		}

		/// <summary>
		/// Rebuilds the whole contour tab from the record and config, then calls mtxDefaults for
		/// the transform fields. The re-entry flag is set for the duration, so the SelectedIndex
		/// and combo changes below do not run their handlers.
		/// </summary>
		void holeDefaults()
		{
			this.m_defaults_is_running = true;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);
			// When the stored active key no longer exists, the first sorted key is used, and it is
			// written back to config below.
			if (!((IEnumerable<object>)holes).Contains(actbt)
			&& holes.Length > 0)
				actbt = (string)holes[0];

			DataItem sheetMenu = sourceLst();
			sourceCb.addDataItemValues(sheetMenu);

			string source = "";
			// The source comes from the active contour's GEN TYPE, then "DWG" for an untyped
			// contour, and the first menu key when no contour exists.
			if (actbt.Length > 0 && this._editObjData.get(new object[]{"BT", actbt, "GEN", "TYPE"}, ref source))
				this._editObjData.get(new object[]{"BT", actbt, "GEN", "TYPE"}, ref source);
			else if (actbt.Length > 0)
				source = "DWG";
			else {
				Object[] keys = new object[0];
				sheetMenu.getKeyList(ref keys);
				if (keys.Length > 0)
					source = (string)keys[0];
			}
			Main.cfgSet(new object[]{"*" + m_bez + "*", "SOURCE"}, source);
			Main.cfgSet(new object[]{"*" + m_bez + "*", "BT"}, actbt);
			sourceCb.selectDataItemKey(source, sheetMenu);

			// The detail editor is disabled only for DWG contours inside a sub-dialog.
			detailBtn.Enabled = (this.isSubDlg() && source == "DWG" ? false : true);

			#region Darstellung BoxActions
			bool isdrill = true;
			holeLstLb.Items.Clear();
			foreach (string h in holes) {
				// Each contour's label comes from outlLabel. A contour whose label is empty adds
				// no list row.
				string drill = outlLabel(this._editObjData.get(new object[]{"BT", h, "GEN"}));
				if (drill.Length > 0)
					holeLstLb.Items.Add(drill);
				string t = "";
				this._editObjData.get(new object[]{"BT", actbt, "GEN", "TYPE"}, ref t);
				if (t == "" || t != "DRILL")
					isdrill = false;
			}
			this.objLabelLbl.Text = Main.objLabelHeader(genFromObj(_editObjData));

			if (holes.Length > 0) {
				if (((IEnumerable<object>)holes).Contains(actbt))
					this.holeLstLb.SelectedIndex = Array.IndexOf(holes, actbt);
				this.remContextMenu.Enabled = true;
			}
			else {
				this.remContextMenu.Enabled = false;
			}

			// With no contours, the preview and favourite save are disabled and the "no contours"
			// message is shown.
			if (holes.Length == 0) {
				imgDp.Enabled = false;
				this.errMsg.Visible = true;
				this.errMsg.Text = Main.msgGet("ATH_OBJ_149", "Keine Konturen");
				this.athFavoritCtrl1.SaveBtn.Enabled = false;
			}
			else {
				imgDp.Enabled = true;
				updateImage(m_bez);
				this.errMsg.Visible = false;
				this.athFavoritCtrl1.SaveBtn.Enabled = true;
			}

			foreach (Control c in new Control[]{
					this.kRadio, this.fRadio, this.sRadio,
					this.layerBtn, this.hatchBtn})
				c.Enabled = !isdrill;
			#endregion

			/**
			 * mtx holen
			*/
			mtxDefaults();

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Fills the move, rotation and mirror fields from the active contour. Defaults are origin,
		/// unit scale and zero rotation.
		/// </summary>
		void mtxDefaults()
		{
			this.m_defaults_is_running = true;

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			bool _actbtb = Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);
			if (!((IEnumerable<object>)holes).Contains(actbt) && holes.Length > 0)
				actbt = (string)holes[0];

			Point3d orig = Point3d.kOrigin;
			Vector3d scal = new Vector3d(1.0, 1.0, 1.0);
			double rot = 0.0;
			// The stored values are read only when a BT key exists in config. Otherwise the
			// defaults above are shown.
			if (_actbtb) {
				this._editObjData.get(new object[]{"BT", actbt, "MOV"}, ref orig);
				this._editObjData.get(new object[]{"BT", actbt, "SCAL"}, ref scal);
				this._editObjData.get(new object[]{"BT", actbt, "ROT"}, ref rot);
			}

			bool isPolar = false;
			Main.cfgGet(new object[]{"ATH_MENU", "POLAR"}, ref isPolar);
			origDefaults(orig, isPolar, default(lUnit));

			rotTb.setVal(rot);

			// A negative scale component checks the matching mirror box, for example SCAL (-1,1,1)
			// checks X only.
			mirxChk.Checked = (scal.x < 0.0);
			miryChk.Checked = (scal.y < 0.0);

			// All transform controls are enabled only while there is an active key.
			foreach (Control c in new Control[]{
					this.rectRadio, this.polarRadio,
					this.movxTb, this.movyTb, this.txLbl, this.tyLbl,
					this.rotTb, this.mirxChk, this.miryChk})
				c.Enabled = (actbt.Length > 0);

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Displays a point either as X/Y or as distance and angle, converting with acad_unit_cv.
		/// The default lUnit means the current drawing unit from acadUnitGet.
		/// </summary>
		void origDefaults(Point3d orig, bool isPolar, lUnit defunit)
		{
			this.m_defaults_is_running = true;

			this.txLbl.Text = (isPolar ? "--" : "X");
			this.tyLbl.Text = (isPolar ? "<" : "Y");

			defunit = (defunit == default(lUnit) ? Main.acadUnitGet() : defunit);

			double cvwx = 0.0;
			double cvwy = 0.0;
			if (orig != null) {
				// Distance and angle are computed for every call but are used only in the polar
				// branch.
				cvwx = Point3d.kOrigin.distanceTo(orig);
				cvwy = Main.angle(Point3d.kOrigin, orig);
			}

			cplEditProp defaultEditProp = new cplEditProp();
			defaultEditProp.format = (lFormat)getFormat();
			defaultEditProp.prec = 1;
			defaultEditProp.flag = cplTextBox.flag.kCalc | cplTextBox.flag.kAll;

			if (isPolar) {
				this.polarRadio.Checked = true;
				Main.acad_unit_cv(ref cvwx, defunit);
				this.movxTb.setVal(cvwx);
				defaultEditProp.type = cplTextBox.type.kAngle;
				// In polar mode the second field is switched to angle input, and in the other mode
				// back to float.
				this.movyTb.setEditFlags(defaultEditProp);
				Main.acad_unit_cv(ref cvwy, defunit);
				this.movyTb.setVal(cvwy);
			}
			else {
				this.rectRadio.Checked = true;
				double x = orig.x;
				Main.acad_unit_cv(ref x, defunit);
				this.movxTb.setVal(x);
				defaultEditProp.type = cplTextBox.type.kFloat;
				this.movyTb.setEditFlags(defaultEditProp);
				double y = orig.y;
				Main.acad_unit_cv(ref y, defunit);
				this.movyTb.setVal(y);
			}
			
			this.m_defaults_is_running = false;
		}
		#endregion

		#region Verwalten
		/// <summary>
		/// Shows the label in the newly selected country's text, stores that country code as the
		/// dialog's COUNTRY, and refreshes the admin tab.
		/// </summary>
		void countryCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			string oldcntry = "-1";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "COUNTRY"}, ref oldcntry);

			string lbl = "";
			_editObjData.get(new object[]{"", "LABEL"}, ref lbl);

			oldcntry = countryCb.getCountryCode(this.countryCb.SelectedIndex);			
			labelTb.Text = Main.bezGet(lbl, oldcntry);

			Main.cfgSet(new object[]{"*" + m_bez + "*", "COUNTRY"}, oldcntry);
			
			adminDefaults();
		}

		void labelEditBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			string oldcntry = "-1";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "COUNTRY"}, ref oldcntry);

			string lbl = "";
			_editObjData.get(new object[]{"", "LABEL"}, ref lbl);

			// An empty result from the label editor means nothing is written.
			string newlbl = labelEditBtn.Clicked(lbl, oldcntry);
			if (newlbl.Length > 0) {
				this.labelTb.Text = Main.bezGet(newlbl, oldcntry);
				this._editObjData.set(new object[]{"", "LABEL"}, newlbl);
				this.adminDefaults();
			}
		}

		void labelTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running) return;

			string oldcntry = "-1";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "COUNTRY"}, ref oldcntry);

			string lbl = "";
			_editObjData.get(new object[]{"", "LABEL"}, ref lbl);

			// Validate updates lbl by reference for the current country. The result is always
			// written back, even when the text was not changed.
			labelTb.Validate(ref lbl, oldcntry);
			_editObjData.set(new object[]{"", "LABEL"}, lbl);

			adminDefaults();
		}

		void btn_order_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			// The order menu works on the full root entry, and the chosen code is stored as ORDER
			// and shown at once.
			DataItem o = _editObjData.get("");
			string order = Ath.objOrderMenu(o);
			_editObjData.set(new object[]{"", "ORDER"}, order);
			this.lbl_order.Text = order;
			this.objLabelLbl.Text = Main.objLabelHeader(genFromObj(_editObjData));
		}

		void restoreBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			int _stat = 0;
			_stat = LspDlg.ObjRestore(m_bez, 1, this.Handle.ToInt64());
			// Only status 1 reloads the object data through init before the admin tab is
			// refreshed.
			if (_stat == 1) {
				init();
				this.adminDefaults();
			}
		}

		void saveBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			bool _stat = false;
			_stat = LspDlg.ObjSave(m_bez, this.Handle.ToInt64());
			if (_stat) {
				this.adminDefaults();
			}
		}

		void objectBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			this.m_ret = 3;
			Close();
		}

		/// <summary>
		/// Replaces the whole record with a single root entry whose TYPE is "HOLE". init then fills
		/// the default root values, and defaults0 and adminDefaults refresh the view.
		/// </summary>
		void resetBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running) return;

			DataItem obj = new DataItem();
			obj.set(new object[]{"", "TYPE"}, m_bez);
			this._editObjData.set(null, obj);
			init();
			defaults0();
			this.adminDefaults();
		}

		void adminDefaults()
		{
			this.m_defaults_is_running = true;

			// The dialog's own COUNTRY wins. When it is missing, the global "_COUNTRY" is used,
			// and the result is written back as the dialog's COUNTRY.
			string cntry = "-1";
			if (!Main.cfgGet(new object[]{"*" + m_bez + "*", "COUNTRY"}, ref cntry)) {
				Main.cfgGet("_COUNTRY", ref cntry);				
			}

			Object[] holes = new object[0];
			if (this._editObjData != null) {
				this._editObjData.dir("BT", ref holes);
				Array.Sort(holes, new AlphanumericComparer());
			}

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);
			if (!((IEnumerable<object>)holes).Contains(actbt) && holes.Length > 0)
				actbt = (string)holes[0];

			Ename obj = new Ename();
			this._editObjData.get(new object[]{"", "OBJ"}, ref obj);

			string label = "";
			this._editObjData.get(new object[]{"", "LABEL"}, ref label);
			
			string ord = "";
			this._editObjData.get(new object[]{"", "ORDER"}, ref ord);

			Main.cfgSet(new object[]{"*" + m_bez + "*", "COUNTRY"}, cntry);

			// Name and folder labels are filled only when the record has an OBJ reference.
			if (!Ename.isNullOrEmpty(obj)) {
				this.nameLbl.setTxt(_editObjData);
				this.folderLbl.setTxt(_editObjData);
			}
			else {
				this.nameLbl.Text = "";
				this.folderLbl.Text = "";
			}

			if (holes.Length > 0) {
				this.objLabelLbl.Text = Main.objLabelHeader(genFromObj(_editObjData));

				this.countryCb.Enabled = true;
				this.countryCb.selectCountry(cntry);

				this.labelEditBtn.Enabled = true;
				this.labelTb.Text = Main.bezGet(label, cntry);

				this.btn_order.Enabled = true;
				DataItem o = _editObjData.get("");
				// Keys 3 and 4 of objKey are compared. When they match, the stored ORDER is kept.
				// Otherwise the order is looked up from key 4 and only shown, not stored.
				string actOrdCode = Main.objKey(o, 3);
				string newOrdCode = Main.objKey(o, 4);
				if (actOrdCode == newOrdCode) {
					_editObjData.set(new object[]{"", "ORDER"}, ord);
				}
				else {
					Ath.objOrderGet(newOrdCode, ref ord);
				}
				this.lbl_order.Text = ord;
			}
			else {
				this.objLabelLbl.Text = "";

				this.countryCb.Enabled = false;
				this.labelEditBtn.Enabled = false;
				this.labelTb.Text = "";
				this.btn_order.Enabled = false;
				this.lbl_order.Text = "";
			}

			if (holes.Length == 0) {
				imgDp.Enabled = false;
				this.errMsg.Visible = true;
				this.errMsg.Text = Main.msgGet("ATH_OBJ_149", "Keine Konturen");
				this.athFavoritCtrl1.SaveBtn.Enabled = false;
			}
			else {
				imgDp.Enabled = true;
				updateImage(m_bez);
				this.errMsg.Visible = false;
				this.athFavoritCtrl1.SaveBtn.Enabled = true;
			}


			// The object button is hidden from use in a sub-dialog, and save requires at least one
			// contour.
			this.objectBtn.Enabled = !this.isSubDlg();
			this.saveBtn.Enabled = (holes.Length > 0);

			this.m_defaults_is_running = false;
		}
		#endregion

		#region Funktionen
		/// <summary>
		/// Builds a new menu on each call with the three source keys DWG, DRILL and OUTLINE, each
		/// with its localized display text.
		/// </summary>
		static DataItem sourceLst()
		{
			DataItem source = new DataItem();
			source.set("DWG", Main.msgGet("ATH_SHEET_075", "Eingabe"));
			source.set("DRILL", Main.msgGet("ATH_MAT023", "Bohrung"));
			source.set("OUTLINE", Main.msgGet("ATH_MAT018", "Kontur"));

			return source;
		}

		/// <summary>
		/// Clears CHANGE, CREATE, OBJ and NAME on the root entry returned by get(""). The result is
		/// what the layer and hatch dialogs and the header labels get.
		/// </summary>
		DataItem genFromObj(DtaFilePointer editObj)
		{
			DataItem setPart = editObj.get("");
			string[] keyarr = new string[]{"CHANGE", "CREATE", "OBJ", "NAME"};
			foreach (string key in keyarr)
				setPart.set(key, null);

			return setPart;
		}

		/// <summary>
		/// Normalizes the record and the config. It sets the active key and source, fills missing
		/// root values with defaults, and creates the OUTLINE, DRILL and DWG templates when config
		/// has none.
		/// </summary>
		DataItem init()
		{
			Object[] holes = new object[0];
			this._editObjData.dir("BT", ref holes);
			if (holes.Length > 0)
				Array.Sort(holes, new AlphanumericComparer());

			string actbt = "";
			Main.cfgGet(new object[]{"*" + m_bez + "*", "BT"}, ref actbt);
			if (!((IEnumerable<object>)holes).Contains(actbt)
			&& holes.Length > 0)
				actbt = (string)holes[0];
			// The active key is written back even when it is "", which happens when there are no
			// contours.
			Main.cfgSet(new object[]{"*" + m_bez + "*", "BT"}, actbt);

			string source = "";
			if (actbt.Length > 0) {
				// "DWG" is the preset, so an untyped contour keeps it after the TYPE lookup.
				source = "DWG";
				this._editObjData.get(new object[]{"BT", actbt, "GEN", "TYPE"}, ref source);
				Main.cfgSet(new object[]{"*" + m_bez + "*", "SOURCE"}, source);
				if (source == "DWG") {
					Vertex2Array dwgArr = new Vertex2Array();
					this._editObjData.get(new object[]{"BT", actbt, "GEN"}, ref dwgArr);
					Main.cfgSet(new object[]{"*" + m_bez + "*", source}, dwgArr);
				}
				else {                
					DataItem genOther = this._editObjData.get(new object[]{"BT", actbt, "GEN"});
					Main.cfgSet(new object[]{"*" + m_bez + "*", source}, genOther);
				}
			}

			/* menue aufbauen
			 * -------------------------------------------------------- */
			DataItem sheetMenu = sourceLst();
			Object[] keys = new object[0];
			sheetMenu.getKeyList(ref keys);

			source = "";
			// When no SOURCE is stored, the first menu key is used.
			if (!Main.cfgGet(new object[]{"*" + m_bez + "*", "SOURCE"}, ref source)) {
				if (keys.Length > 0) source = (string)keys[0];
			}
			Main.cfgSet(new object[]{"*" + m_bez + "*", "SOURCE"}, source);

            _editObjData.set(new object[]{"", "TYPE"}, "HOLE");

			// NAME, LABEL and ORDER are created as empty strings only when they are missing, so
			// existing values are kept.
			foreach (string key in new string[]{"NAME","LABEL","ORDER"})
				if (this._editObjData.get(new object[]{"", key}) == null)
					_editObjData.set(new object[]{"", key}, "");

			lUnit u = lUnit.kFtUS;
			// u is only a target for the lookup. A missing INSUNIT is filled with the current
			// drawing unit.
			if (!this._editObjData.get(new object[]{"", "INSUNIT"}, ref u))
				_editObjData.set(new object[]{"", "INSUNIT"}, Main.acadUnitGet());

			DataItem genObj = _editObjData.get("");

			Main.objGen(ref genObj, 0);

			int hbit = 0;
			// Each display setting below is filled only when missing, so a loaded object keeps its
			// stored values.
			if (!genObj.get("TXTGEN", ref hbit)) {
				hbit = Main.objTxtBit(genObj);
				genObj.set("TXTGEN", hbit);
			}

			int islay = 0;
			if (!genObj.get("IS_LAY", ref islay))
				genObj.set("IS_LAY", 0);

			string part = "";
			if (!genObj.get("PART_CON", ref part))
				genObj.set("PART_CON", "0");

			string part2 = "";
			if (!genObj.get("PART_FILL", ref part2))
				genObj.set("PART_FILL", "0");

			string hPatName = "";
			// The hatch name, angle and scale come from the system hatch layer config, and only
			// when the object has no HPNAME. Each is set only if its config lookup succeeds.
			if (!genObj.get("HPNAME", ref hPatName)) {
				string val = "";
				if (Main.cfgGet(new object[]{"*CPL_LAYER*", "SYSTEM", "*HATCH", 2}, ref val))
					genObj.set("HPNAME", val);

				double _hPatAng = 0.0;
				if (Main.cfgGet(new object[]{"*CPL_LAYER*", "SYSTEM", "*HATCH", 50}, ref _hPatAng))
					genObj.set("HPANG", _hPatAng);

				double _hPatSca = 0.0;
				if (Main.cfgGet(new object[]{"*CPL_LAYER*", "SYSTEM", "*HATCH", 40}, ref _hPatSca))
					genObj.set("HPSCALE", _hPatSca);
			}

			string d = "";
			if (!genObj.get("DRAW", ref d))
				genObj.set("DRAW", "K");

			// The completed root entry is written back before the templates are built, because
			// nothing below reads it.
			_editObjData.set("", genObj);

			DataItem genHole = Main.cfgGet(new object[]{"*" + m_bez + "*", "OUTLINE"});
            if (genHole == null) {
				// RANGE = 2 is set before dlOutlInit, and the resulting "*OUTL*" entry is reduced
				// and kept as the OUTLINE template.
				Main.cfgSet(new object[]{"*OUTL*", "RANGE"}, 2);
				Main.dlOutlInit();
				DataItem _o = Main.cfgGet("*OUTL*");
                Main.objGenReduce(ref _o);
				Main.cfgSet(new object[]{"*" + m_bez + "*", "OUTLINE"}, _o);
			}

			DataItem drillMenu = Main.cfgGet(new object[]{"*" + m_bez + "*", "DRILL"});
            if (drillMenu == null) {
				Main.drillInit();
				// VIEW = 1 is set on the drill config before drillGen builds the DRILL template
				// from it.
				Main.cfgSet(new object[]{"*HZ_DRILL*", "VIEW"}, 1);
				Main.cfgSet(new object[]{"*" + m_bez + "*", "DRILL"},
					Main.drillGen(Main.cfgGet("*HZ_DRILL*")));
			}

			DataItem genDwg = Main.cfgGet(new object[]{"*" + m_bez + "*", "DWG"});
			if (genDwg == null) {
				Main.dlOutlInit();
				// The DWG template comes from the outline config loaded into an internal record.
				// Its vertex array is converted to the plain form that DWG contours store.
				DtaFilePointer editObj = DtaFilePointer.open(DtaType.kInternalData, DtaFilePointer.kReadWrite);
				editObj.set(null, Main.cfgGet("*OUTL*"));
				Vertex2ArrayEx outdwgArr = Main.gOutlAvll(editObj);
				Vertex2Array dwgArr = new Vertex2Array();
				Main.gVllExToVll(ref dwgArr, ref outdwgArr);
				Main.cfgSet(new object[]{"*" + m_bez + "*", "DWG"}, dwgArr);
			}

			string cnty = "-1";
			if (!Main.cfgGet(new object[]{"*" + m_bez + "*", "COUNTRY"}, ref cnty)) {
				Main.cfgGet("_COUNTRY", ref cnty);
				Main.cfgSet(new object[]{"*" + m_bez + "*", "COUNTRY"}, cnty);
			}

			return genFromObj(_editObjData);
		}

		/// <summary>
		/// Rewrites BT with consecutive keys in sorted order and the same values, for example keys
		/// "2", "5", "7" become "1", "2", "3". The whole BT entry is replaced.
		/// </summary>
		void btRenumber(DtaFilePointer editObj)
		{
			DataItem bt = editObj.get("BT");
			Object[] btCode = new object[0];
			bt.getKeyList(ref btCode);

			if (btCode.Length > 0)
				Array.Sort(btCode, new AlphanumericComparer());

			int i = 1;
			DataItem part = new DataItem();
			foreach (string bc in btCode) {
				string code = i.ToString();
				part.set(code, bt.get(bc));
				i++;
			}
			editObj.set("BT", part);
		}

		/// <summary>
		/// Builds the list text for one contour. Typed geometry gets the first line of its
		/// generated text, and DWG geometry gets the message "Kontur" followed by its two extents,
		/// for example "Kontur 20 x 10".
		/// </summary>
		public static string outlLabel(DataItem gen)
		{
			int dimzin = (int)Main.acadGetVar("dimzin");
			lUnit unit = Main.acadUnitGet();
			// dimzin is set for the label formatting, 3 for meters and 8 otherwise, and restored
			// before returning.
			Main.acadSetVar("dimzin", (unit == lUnit.kMeter ? 3 : 8));
			
			string type = "";
			string label = "";
			if (gen != null && gen.get("TYPE", ref type)) {				
				int hBit = Main.objTxtBit(gen, false);
				// Shift binds tighter than |, so bit 12 (4096) is added to the text flags, for
				// example 5 becomes 4101.
				hBit = hBit | 1 << 12;
				gen.set("TXTGEN", hBit);
				string cnty = "-1";
				Main.cfgGet("_COUNTRY", ref cnty);
				string[] objTxtGen = new string[0];
				// The text lines are normalized only when generation reports success. An empty
				// result leaves the label "".
				if (Main.objTxtGen(ref objTxtGen, gen, lFormat.kStd, false, cnty)) {
					objTxtGen = Main.ldrTxtNrm(objTxtGen);
				}
				if (objTxtGen.Length > 0) {
					label = objTxtGen[0];
				}
			}
			else {
				Vertex2Array outlArr = new Vertex2Array();
				VertexArray vllArr = new VertexArray();
				if (gen != null) {
					gen.get(null, ref outlArr);
					for (int i = 0; i < outlArr.len(); i++) {
						vllArr.append(outlArr.getVertexArray(i));
					}
				}

				// The two extents of all vertex lists are each rounded to one place in the drawing
				// unit before formatting.
				double w = Main.gVlExtmaxX(vllArr);
				w = Main.gRndUnit(w, 1, unit);
				double h = Main.gVlExtmaxY(vllArr);
				h = Main.gRndUnit(h, 1, unit);				

				string st = "";
				Methods.LabelFormatVal(ref st, w, "kFloat", 1, Main.lunits(), false);
				string sh = "";
				Methods.LabelFormatVal(ref sh, h, "kFloat", 1, Main.lunits(), false);

				label = Main.msgGet("ATH_MAT018", "Kontur") + " " + st + " x " + sh;
			}
			Main.acadSetVar("dimzin", dimzin);

			return label;
		}
		#endregion

		#region Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage holeTab;
		private CplComboBox sourceCb;
		private System.Windows.Forms.TabPage adminTab;
		private CplDisplayImage imgDp;
		private System.Windows.Forms.GroupBox gb4;
		private System.Windows.Forms.RadioButton polarRadio;
		private System.Windows.Forms.RadioButton rectRadio;
		private System.Windows.Forms.Button detailBtn;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.GroupBox gb8;
		private System.Windows.Forms.Label lbl5;
		private CplNameLabel nameLbl;
		private System.Windows.Forms.Label lbl6;
		private CplProdSysLabel folderLbl;
		private CplCountryComboBox countryCb;
		private System.Windows.Forms.Label lbl4;
		private CplLabelEditButton labelEditBtn;
		private CplLabelTextBox labelTb;
		private System.Windows.Forms.Button resetBtn;
		private System.Windows.Forms.Button objectBtn;
		private System.Windows.Forms.Button saveBtn;
		private System.Windows.Forms.Button restoreBtn;
		private System.Windows.Forms.GroupBox gb6;
		private System.Windows.Forms.GroupBox gb5;
		private System.Windows.Forms.ListBox holeLstLb;
		private System.Windows.Forms.RadioButton sRadio;
		private System.Windows.Forms.RadioButton fRadio;
		private System.Windows.Forms.RadioButton kRadio;
		private System.Windows.Forms.Button blkInsBtn;
		private System.Windows.Forms.Button outlInsBtn;
		private CplErrorMsg errMsg;
		private cplTextBox rotTb;
		private cplTextBox movyTb;
		private cplTextBox movxTb;
		private System.Windows.Forms.Label tyLbl;
		private System.Windows.Forms.Label txLbl;
		private System.Windows.Forms.CheckBox miryChk;
		private System.Windows.Forms.CheckBox mirxChk;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addContextMenu;
		private System.Windows.Forms.ToolStripMenuItem remContextMenu;
		private System.Windows.Forms.ToolStripMenuItem objectsContextMenu;
		private CplScrollLabel objLabelLbl;
		private AthFavoritCtrl athFavoritCtrl1;
		private CplHatchButton hatchBtn;
		private CplTxtgenButton txtgenBtn;
		private CplLayerButton layerBtn;
		private System.Windows.Forms.Label lbl_order;
		private System.Windows.Forms.Button btn_order;

		/// <summary>
		/// Releases the designer components. The record itself is closed only by the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, lays out and wires the controls. The handler subscriptions here are what
		/// connect every event method above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoleDlg));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.holeTab = new System.Windows.Forms.TabPage();
			this.errMsg = new CplErrorMsg();
			this.detailBtn = new System.Windows.Forms.Button();
			this.holeLstLb = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addContextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.remContextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.objectsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.sourceCb = new CplComboBox();
			this.gb6 = new System.Windows.Forms.GroupBox();
			this.miryChk = new System.Windows.Forms.CheckBox();
			this.mirxChk = new System.Windows.Forms.CheckBox();
			this.gb5 = new System.Windows.Forms.GroupBox();
			this.rotTb = new cplTextBox();
			this.gb4 = new System.Windows.Forms.GroupBox();
			this.movyTb = new cplTextBox();
			this.movxTb = new cplTextBox();
			this.tyLbl = new System.Windows.Forms.Label();
			this.txLbl = new System.Windows.Forms.Label();
			this.polarRadio = new System.Windows.Forms.RadioButton();
			this.rectRadio = new System.Windows.Forms.RadioButton();
			this.adminTab = new System.Windows.Forms.TabPage();
			this.lbl_order = new System.Windows.Forms.Label();
			this.btn_order = new System.Windows.Forms.Button();
			this.gb8 = new System.Windows.Forms.GroupBox();
			this.lbl5 = new System.Windows.Forms.Label();
			this.nameLbl = new CplNameLabel();
			this.lbl6 = new System.Windows.Forms.Label();
			this.folderLbl = new CplProdSysLabel();
			this.countryCb = new CplCountryComboBox();
			this.lbl4 = new System.Windows.Forms.Label();
			this.labelEditBtn = new CplLabelEditButton();
			this.labelTb = new CplLabelTextBox();
			this.resetBtn = new System.Windows.Forms.Button();
			this.objectBtn = new System.Windows.Forms.Button();
			this.saveBtn = new System.Windows.Forms.Button();
			this.restoreBtn = new System.Windows.Forms.Button();
			this.imgDp = new CplDisplayImage();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.hatchBtn = new CplHatchButton();
			this.txtgenBtn = new CplTxtgenButton();
			this.layerBtn = new CplLayerButton();
			this.sRadio = new System.Windows.Forms.RadioButton();
			this.fRadio = new System.Windows.Forms.RadioButton();
			this.kRadio = new System.Windows.Forms.RadioButton();
			this.blkInsBtn = new System.Windows.Forms.Button();
			this.outlInsBtn = new System.Windows.Forms.Button();
			this.objLabelLbl = new CplScrollLabel();
			this.athFavoritCtrl1 = new AthFavoritCtrl();
			this.panel4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.holeTab.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.gb6.SuspendLayout();
			this.gb5.SuspendLayout();
			this.gb4.SuspendLayout();
			this.adminTab.SuspendLayout();
			this.gb8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
			this.gb1.SuspendLayout();
			this.athFavoritCtrl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(486, 494);
			this.panel4.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.holeTab);
			this.tabControl1.Controls.Add(this.adminTab);
			this.tabControl1.Location = new System.Drawing.Point(354, 9);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(363, 479);
			this.tabControl1.TabIndex = 3;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// holeTab
			// 
			this.holeTab.Controls.Add(this.errMsg);
			this.holeTab.Controls.Add(this.detailBtn);
			this.holeTab.Controls.Add(this.holeLstLb);
			this.holeTab.Controls.Add(this.sourceCb);
			this.holeTab.Controls.Add(this.gb6);
			this.holeTab.Controls.Add(this.gb5);
			this.holeTab.Controls.Add(this.gb4);
			this.holeTab.Location = new System.Drawing.Point(4, 22);
			this.holeTab.Name = "holeTab";
			this.holeTab.Padding = new System.Windows.Forms.Padding(3);
			this.holeTab.Size = new System.Drawing.Size(355, 453);
			this.holeTab.TabIndex = 0;
			this.holeTab.Text = "Konturen";
			this.holeTab.UseVisualStyleBackColor = true;
			// 
			// errMsg
			// 
			this.errMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.errMsg.Location = new System.Drawing.Point(9, 201);
			this.errMsg.Name = "errMsg";
			this.errMsg.Size = new System.Drawing.Size(316, 26);
			this.errMsg.TabIndex = 3;
			// 
			// detailBtn
			// 
			this.detailBtn.Location = new System.Drawing.Point(240, 172);
			this.detailBtn.Name = "detailBtn";
			this.detailBtn.Size = new System.Drawing.Size(36, 23);
			this.detailBtn.TabIndex = 2;
			this.detailBtn.Text = "...";
			this.detailBtn.UseVisualStyleBackColor = true;
			this.detailBtn.Click += new System.EventHandler(this.detailBtn_Click);
			// 
			// holeLstLb
			// 
			this.holeLstLb.ContextMenuStrip = this.contextMenuStrip1;
			this.holeLstLb.FormattingEnabled = true;
			this.holeLstLb.Location = new System.Drawing.Point(9, 6);
			this.holeLstLb.Name = "holeLstLb";
			this.holeLstLb.Size = new System.Drawing.Size(339, 160);
			this.holeLstLb.TabIndex = 0;
			this.holeLstLb.SelectedIndexChanged += new System.EventHandler(this.holeLstLb_SelectedIndexChanged);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addContextMenu,
			this.remContextMenu,
			this.objectsContextMenu});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(127, 70);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// addContextMenu
			// 
			this.addContextMenu.Name = "addContextMenu";
			this.addContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.addContextMenu.ShowShortcutKeys = false;
			this.addContextMenu.Size = new System.Drawing.Size(126, 22);
			this.addContextMenu.Text = "Hinzu";
			this.addContextMenu.Click += new System.EventHandler(this.addContextMenu_Click);
			// 
			// remContextMenu
			// 
			this.remContextMenu.Name = "remContextMenu";
			this.remContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.remContextMenu.ShowShortcutKeys = false;
			this.remContextMenu.Size = new System.Drawing.Size(126, 22);
			this.remContextMenu.Text = "Entf";
			this.remContextMenu.Click += new System.EventHandler(this.remContextMenu_Click);
			// 
			// objectsContextMenu
			// 
			this.objectsContextMenu.Name = "objectsContextMenu";
			this.objectsContextMenu.Size = new System.Drawing.Size(126, 22);
			this.objectsContextMenu.Text = "Objekte <";
			this.objectsContextMenu.Click += new System.EventHandler(this.objectsContextMenu_Click);
			// 
			// sourceCb
			// 
			this.sourceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceCb.FormattingEnabled = true;
			this.sourceCb.Items.AddRange(new object[] {
			"Normteil",
			"Halbzeug",
			"Materialkontur"});
			this.sourceCb.Location = new System.Drawing.Point(9, 174);
			this.sourceCb.Name = "sourceCb";
			this.sourceCb.Size = new System.Drawing.Size(225, 21);
			this.sourceCb.TabIndex = 1;
			this.sourceCb.SelectedIndexChanged += new System.EventHandler(this.sourceCb_SelectedIndexChanged);
			// 
			// gb6
			// 
			this.gb6.Controls.Add(this.miryChk);
			this.gb6.Controls.Add(this.mirxChk);
			this.gb6.Location = new System.Drawing.Point(267, 233);
			this.gb6.Name = "gb6";
			this.gb6.Size = new System.Drawing.Size(81, 72);
			this.gb6.TabIndex = 6;
			this.gb6.TabStop = false;
			this.gb6.Text = "Spiegelung";
			// 
			// miryChk
			// 
			this.miryChk.AutoSize = true;
			this.miryChk.Location = new System.Drawing.Point(10, 42);
			this.miryChk.Name = "miryChk";
			this.miryChk.Size = new System.Drawing.Size(33, 17);
			this.miryChk.TabIndex = 1;
			this.miryChk.Text = "Y";
			this.miryChk.UseVisualStyleBackColor = true;
			this.miryChk.CheckedChanged += new System.EventHandler(this.miryChk_CheckedChanged);
			// 
			// mirxChk
			// 
			this.mirxChk.AutoSize = true;
			this.mirxChk.Location = new System.Drawing.Point(10, 19);
			this.mirxChk.Name = "mirxChk";
			this.mirxChk.Size = new System.Drawing.Size(33, 17);
			this.mirxChk.TabIndex = 0;
			this.mirxChk.Text = "X";
			this.mirxChk.UseVisualStyleBackColor = true;
			this.mirxChk.CheckedChanged += new System.EventHandler(this.mirxChk_CheckedChanged);
			// 
			// gb5
			// 
			this.gb5.Controls.Add(this.rotTb);
			this.gb5.Location = new System.Drawing.Point(173, 233);
			this.gb5.Name = "gb5";
			this.gb5.Size = new System.Drawing.Size(88, 72);
			this.gb5.TabIndex = 5;
			this.gb5.TabStop = false;
			this.gb5.Text = "Drehung";
			// 
			// rotTb
			// 
			this.rotTb.Location = new System.Drawing.Point(10, 19);
			this.rotTb.Name = "rotTb";
			this.rotTb.Size = new System.Drawing.Size(70, 20);
			this.rotTb.TabIndex = 0;
			this.rotTb.Validating += new System.ComponentModel.CancelEventHandler(this.rotTb_Validating);
			// 
			// gb4
			// 
			this.gb4.Controls.Add(this.movyTb);
			this.gb4.Controls.Add(this.movxTb);
			this.gb4.Controls.Add(this.tyLbl);
			this.gb4.Controls.Add(this.txLbl);
			this.gb4.Controls.Add(this.polarRadio);
			this.gb4.Controls.Add(this.rectRadio);
			this.gb4.Location = new System.Drawing.Point(9, 233);
			this.gb4.Name = "gb4";
			this.gb4.Size = new System.Drawing.Size(158, 72);
			this.gb4.TabIndex = 4;
			this.gb4.TabStop = false;
			this.gb4.Text = "Verschiebung";
			// 
			// movyTb
			// 
			this.movyTb.Location = new System.Drawing.Point(81, 44);
			this.movyTb.Name = "movyTb";
			this.movyTb.Size = new System.Drawing.Size(70, 20);
			this.movyTb.TabIndex = 5;
			this.movyTb.Validating += new System.ComponentModel.CancelEventHandler(this.movyTb_Validating);
			// 
			// movxTb
			// 
			this.movxTb.Location = new System.Drawing.Point(81, 18);
			this.movxTb.Name = "movxTb";
			this.movxTb.Size = new System.Drawing.Size(70, 20);
			this.movxTb.TabIndex = 2;
			this.movxTb.Validating += new System.ComponentModel.CancelEventHandler(this.movxTb_Validating);
			// 
			// tyLbl
			// 
			this.tyLbl.AutoSize = true;
			this.tyLbl.Location = new System.Drawing.Point(58, 49);
			this.tyLbl.Name = "tyLbl";
			this.tyLbl.Size = new System.Drawing.Size(13, 13);
			this.tyLbl.TabIndex = 4;
			this.tyLbl.Text = "<";
			// 
			// txLbl
			// 
			this.txLbl.AutoSize = true;
			this.txLbl.Location = new System.Drawing.Point(58, 21);
			this.txLbl.Name = "txLbl";
			this.txLbl.Size = new System.Drawing.Size(13, 13);
			this.txLbl.TabIndex = 1;
			this.txLbl.Text = "--";
			// 
			// polarRadio
			// 
			this.polarRadio.AutoSize = true;
			this.polarRadio.Location = new System.Drawing.Point(17, 45);
			this.polarRadio.Name = "polarRadio";
			this.polarRadio.Size = new System.Drawing.Size(34, 17);
			this.polarRadio.TabIndex = 3;
			this.polarRadio.Text = "->";
			this.polarRadio.UseVisualStyleBackColor = true;
			this.polarRadio.CheckedChanged += new System.EventHandler(this.polarRadio_CheckedChanged);
			// 
			// rectRadio
			// 
			this.rectRadio.AutoSize = true;
			this.rectRadio.Location = new System.Drawing.Point(17, 19);
			this.rectRadio.Name = "rectRadio";
			this.rectRadio.Size = new System.Drawing.Size(39, 17);
			this.rectRadio.TabIndex = 0;
			this.rectRadio.TabStop = true;
			this.rectRadio.Text = "XY";
			this.rectRadio.UseVisualStyleBackColor = true;
			this.rectRadio.CheckedChanged += new System.EventHandler(this.rectRadio_CheckedChanged);
			// 
			// adminTab
			// 
			this.adminTab.Controls.Add(this.gb8);
			this.adminTab.Controls.Add(this.resetBtn);
			this.adminTab.Controls.Add(this.objectBtn);
			this.adminTab.Controls.Add(this.saveBtn);
			this.adminTab.Controls.Add(this.restoreBtn);
			this.adminTab.Location = new System.Drawing.Point(4, 22);
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new System.Windows.Forms.Padding(3);
			this.adminTab.Size = new System.Drawing.Size(355, 453);
			this.adminTab.TabIndex = 1;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			// 
			// lbl_order
			// 
			this.lbl_order.AutoSize = true;
			this.lbl_order.Location = new System.Drawing.Point(134, 128);
			this.lbl_order.Name = "lbl_order";
			this.lbl_order.Size = new System.Drawing.Size(36, 13);
			this.lbl_order.TabIndex = 22;
			this.lbl_order.Tag = "";
			this.lbl_order.Text = "Artikel";
			// 
			// btn_order
			// 
			this.btn_order.Location = new System.Drawing.Point(6, 123);
			this.btn_order.Name = "btn_order";
			this.btn_order.Size = new System.Drawing.Size(100, 23);
			this.btn_order.TabIndex = 23;
			this.btn_order.Tag = "";
			this.btn_order.Text = "Artikel...";
			this.btn_order.UseVisualStyleBackColor = true;
			this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
			// 
			// gb8
			// 
			this.gb8.Controls.Add(this.lbl_order);
			this.gb8.Controls.Add(this.lbl5);
			this.gb8.Controls.Add(this.btn_order);
			this.gb8.Controls.Add(this.nameLbl);
			this.gb8.Controls.Add(this.lbl6);
			this.gb8.Controls.Add(this.folderLbl);
			this.gb8.Controls.Add(this.countryCb);
			this.gb8.Controls.Add(this.lbl4);
			this.gb8.Controls.Add(this.labelEditBtn);
			this.gb8.Controls.Add(this.labelTb);
			this.gb8.Location = new System.Drawing.Point(7, 6);
			this.gb8.Name = "gb8";
			this.gb8.Size = new System.Drawing.Size(353, 156);
			this.gb8.TabIndex = 0;
			this.gb8.TabStop = false;
			this.gb8.Text = "Eigenschaften";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(14, 46);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(39, 13);
			this.lbl5.TabIndex = 2;
			this.lbl5.Text = "Ordner";
			// 
			// nameLbl
			// 
			this.nameLbl.AutoSize = true;
			this.nameLbl.Location = new System.Drawing.Point(127, 23);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size(35, 13);
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Tag = "";
			this.nameLbl.Text = "Name";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(14, 72);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(69, 13);
			this.lbl6.TabIndex = 4;
			this.lbl6.Tag = "";
			this.lbl6.Text = "Bezeichnung";
			// 
			// folderLbl
			// 
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new System.Drawing.Point(127, 46);
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new System.Drawing.Size(43, 13);
			this.folderLbl.TabIndex = 3;
			this.folderLbl.Text = "prodsys";
			// 
			// countryCb
			// 
			this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryCb.FormattingEnabled = true;
			this.countryCb.Location = new System.Drawing.Point(130, 70);
			this.countryCb.Name = "countryCb";
			this.countryCb.Size = new System.Drawing.Size(161, 21);
			this.countryCb.TabIndex = 5;
			this.countryCb.Tag = "";
			this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(14, 23);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(35, 13);
			this.lbl4.TabIndex = 0;
			this.lbl4.Tag = "";
			this.lbl4.Text = "Name";
			// 
			// labelEditBtn
			// 
			this.labelEditBtn.Location = new System.Drawing.Point(302, 70);
			this.labelEditBtn.Name = "labelEditBtn";
			this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
			this.labelEditBtn.TabIndex = 6;
			this.labelEditBtn.Tag = "";
			this.labelEditBtn.Text = "...";
			this.labelEditBtn.UseVisualStyleBackColor = true;
			this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
			// 
			// labelTb
			// 
			this.labelTb.Location = new System.Drawing.Point(130, 99);
			this.labelTb.Name = "labelTb";
			this.labelTb.Size = new System.Drawing.Size(208, 20);
			this.labelTb.TabIndex = 7;
			this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
			// 
			// resetBtn
			// 
			this.resetBtn.Location = new System.Drawing.Point(224, 333);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new System.Drawing.Size(121, 23);
			this.resetBtn.TabIndex = 6;
			this.resetBtn.Tag = "";
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
			// 
			// objectBtn
			// 
			this.objectBtn.Location = new System.Drawing.Point(224, 304);
			this.objectBtn.Name = "objectBtn";
			this.objectBtn.Size = new System.Drawing.Size(121, 23);
			this.objectBtn.TabIndex = 3;
			this.objectBtn.Tag = "";
			this.objectBtn.Text = "Objekt";
			this.objectBtn.UseVisualStyleBackColor = true;
			this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point(225, 275);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size(121, 23);
			this.saveBtn.TabIndex = 2;
			this.saveBtn.Tag = "";
			this.saveBtn.Text = "Speichern";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// restoreBtn
			// 
			this.restoreBtn.Location = new System.Drawing.Point(225, 246);
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new System.Drawing.Size(120, 23);
			this.restoreBtn.TabIndex = 1;
			this.restoreBtn.Tag = "";
			this.restoreBtn.Text = "Holen";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
			// 
			// imgDp
			// 
			this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.imgDp.BackColor = System.Drawing.SystemColors.Control;
			this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgDp.Location = new System.Drawing.Point(12, 37);
			this.imgDp.MinimumSize = new System.Drawing.Size(336, 301);
			this.imgDp.Name = "imgDp";
			this.imgDp.Size = new System.Drawing.Size(336, 301);
			this.imgDp.TabIndex = 40;
			this.imgDp.TabStop = false;
			// 
			// gb1
			// 
			this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gb1.Controls.Add(this.hatchBtn);
			this.gb1.Controls.Add(this.txtgenBtn);
			this.gb1.Controls.Add(this.layerBtn);
			this.gb1.Controls.Add(this.sRadio);
			this.gb1.Controls.Add(this.fRadio);
			this.gb1.Controls.Add(this.kRadio);
			this.gb1.Location = new System.Drawing.Point(8, 342);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(336, 142);
			this.gb1.TabIndex = 0;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			// 
			// hatchBtn
			// 
			this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.hatchBtn.Image = Resources.hatch_settings;
			this.hatchBtn.Location = new System.Drawing.Point(285, 53);
			this.hatchBtn.Margin = new System.Windows.Forms.Padding(1);
			this.hatchBtn.Name = "hatchBtn";
			this.hatchBtn.Size = new System.Drawing.Size(40, 40);
			this.hatchBtn.TabIndex = 4;
			this.hatchBtn.UseVisualStyleBackColor = true;
			this.hatchBtn.Click += new System.EventHandler(this.hatchBtn_Click);
			// 
			// txtgenBtn
			// 
			this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtgenBtn.Image = Resources.label_settings;
			this.txtgenBtn.Location = new System.Drawing.Point(285, 95);
			this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
			this.txtgenBtn.Name = "txtgenBtn";
			this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
			this.txtgenBtn.TabIndex = 5;
			this.txtgenBtn.UseVisualStyleBackColor = true;
			this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click_1);
			// 
			// layerBtn
			// 
			this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.layerBtn.Image = Resources.layer_settings;
			this.layerBtn.Location = new System.Drawing.Point(285, 11);
			this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
			this.layerBtn.Name = "layerBtn";
			this.layerBtn.Size = new System.Drawing.Size(40, 40);
			this.layerBtn.TabIndex = 3;
			this.layerBtn.UseVisualStyleBackColor = true;
			this.layerBtn.Click += new System.EventHandler(this.layerBtn_Click);
			// 
			// sRadio
			// 
			this.sRadio.AutoSize = true;
			this.sRadio.Location = new System.Drawing.Point(24, 81);
			this.sRadio.Name = "sRadio";
			this.sRadio.Size = new System.Drawing.Size(73, 17);
			this.sRadio.TabIndex = 2;
			this.sRadio.TabStop = true;
			this.sRadio.Text = "Schraffiert";
			this.sRadio.UseVisualStyleBackColor = true;
			this.sRadio.CheckedChanged += new System.EventHandler(this.sRadio_CheckedChanged);
			// 
			// fRadio
			// 
			this.fRadio.AutoSize = true;
			this.fRadio.Location = new System.Drawing.Point(24, 58);
			this.fRadio.Name = "fRadio";
			this.fRadio.Size = new System.Drawing.Size(55, 17);
			this.fRadio.TabIndex = 1;
			this.fRadio.TabStop = true;
			this.fRadio.Text = "Gefüllt";
			this.fRadio.UseVisualStyleBackColor = true;
			this.fRadio.CheckedChanged += new System.EventHandler(this.fRadio_CheckedChanged);
			// 
			// kRadio
			// 
			this.kRadio.AutoSize = true;
			this.kRadio.Location = new System.Drawing.Point(24, 35);
			this.kRadio.Name = "kRadio";
			this.kRadio.Size = new System.Drawing.Size(56, 17);
			this.kRadio.TabIndex = 0;
			this.kRadio.TabStop = true;
			this.kRadio.Text = "Kontur";
			this.kRadio.UseVisualStyleBackColor = true;
			this.kRadio.CheckedChanged += new System.EventHandler(this.kRadio_CheckedChanged);
			// 
			// blkInsBtn
			// 
			this.blkInsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.blkInsBtn.Location = new System.Drawing.Point(12, 491);
			this.blkInsBtn.Name = "blkInsBtn";
			this.blkInsBtn.Size = new System.Drawing.Size(100, 23);
			this.blkInsBtn.TabIndex = 1;
			this.blkInsBtn.Tag = "";
			this.blkInsBtn.Text = "Objekt >";
			this.blkInsBtn.UseVisualStyleBackColor = true;
			this.blkInsBtn.Click += new System.EventHandler(this.blkInsBtn_Click);
			// 
			// outlInsBtn
			// 
			this.outlInsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.outlInsBtn.Location = new System.Drawing.Point(118, 491);
			this.outlInsBtn.Name = "outlInsBtn";
			this.outlInsBtn.Size = new System.Drawing.Size(100, 23);
			this.outlInsBtn.TabIndex = 2;
			this.outlInsBtn.Tag = "";
			this.outlInsBtn.Text = "Konturen >";
			this.outlInsBtn.UseVisualStyleBackColor = true;
			this.outlInsBtn.Click += new System.EventHandler(this.outlInsBtn_Click);
			// 
			// objLabelLbl
			// 
			this.objLabelLbl.BackColor = System.Drawing.SystemColors.Control;
			this.objLabelLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.objLabelLbl.Location = new System.Drawing.Point(90, 13);
			this.objLabelLbl.Name = "objLabelLbl";
			this.objLabelLbl.ReadOnly = true;
			this.objLabelLbl.Size = new System.Drawing.Size(258, 13);
			this.objLabelLbl.TabIndex = 3;
			this.objLabelLbl.Text = "objLabelLbl";
			// 
			// athFavoritCtrl1
			// 
			this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athFavoritCtrl1.Location = new System.Drawing.Point(12, 2);
			this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
			this.athFavoritCtrl1.Name = "athFavoritCtrl1";
			this.athFavoritCtrl1.ObjType = "HOLE";
			this.athFavoritCtrl1.RestoreBtn.BackgroundImage = Resources.favour_restore;
			this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
			this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
			this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
			this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click);
			this.athFavoritCtrl1.SaveBtn.BackgroundImage = Resources.favour_save;
			this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
			this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
			this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
			this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
			this.athFavoritCtrl1.TabIndex = 2;
			// 
			// HoleDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(723, 526);
			this.Controls.Add(this.objLabelLbl);
			this.Controls.Add(this.athFavoritCtrl1);
			this.Controls.Add(this.outlInsBtn);
			this.Controls.Add(this.blkInsBtn);
			this.Controls.Add(this.gb1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.imgDp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(739, 564);
			this.Name = "HoleDlg";
			this.Text = "Bearbeitungs-Manager";
			this.Controls.SetChildIndex(this.imgDp, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.gb1, 0);
			this.Controls.SetChildIndex(this.blkInsBtn, 0);
			this.Controls.SetChildIndex(this.outlInsBtn, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
			this.Controls.SetChildIndex(this.objLabelLbl, 0);
			this.panel4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.holeTab.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.gb6.ResumeLayout(false);
			this.gb6.PerformLayout();
			this.gb5.ResumeLayout(false);
			this.gb5.PerformLayout();
			this.gb4.ResumeLayout(false);
			this.gb4.PerformLayout();
			this.adminTab.ResumeLayout(false);
			this.gb8.ResumeLayout(false);
			this.gb8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.athFavoritCtrl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
