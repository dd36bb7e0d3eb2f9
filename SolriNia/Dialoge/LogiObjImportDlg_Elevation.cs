/*
 * Lets the user pick one imported project and a set of its elevations to insert, plus an
 * arrangement and a view, and keeps every choice in configuration entries rather than in form
 * fields. Every control event goes through ath_logi_elem_import_action with a string key. That
 * method writes the matching config value and, for project or elevation changes, calls
 * ath_logi_elem_import_defaults, which reads the config back, repairs it against what the project
 * currently offers and refills all four lists and the radio buttons. ath_logi_object_usable and
 * ath_logi_object_elevation_usable decide what is offered by opening each project and its
 * per-elevation records and testing for XML, BLOB, bounds and live inserts. The
 * m_defaults_is_running and m_action_is_running flags stop the change events raised by the refill
 * itself from re-entering the action method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia;

namespace SolriNia.Dialoge
{
	//------------------------------------------------------------------------------------------------------
	public class LogiObjImportDlg_Elevation : CplForm      
	{
		//------------------------------------------------------------------------------------------------------
		public LogiObjImportDlg_Elevation(System.IntPtr hWndParent)
		{
			// Child controls exist only after InitializeComponent, so the do_image assignment
			// below has to follow it.
			this.InitializeComponent();
			m_isInitialized = true;

			this.athLogiElemSettingCtrl1.do_image = false;
		}

		//------------------------------------------------------------------------------------------------------
		public override void DlgInit()
		{
			// Order matters here: texts and help are registered first, then the lists are filled
			// from the stored configuration, so a previously chosen project and its elevations
			// reappear, and the embedded settings control is defaulted last.
			this.setFormText("ATH_LOGI_137", "Import LogiKal-Projekt");

			m_helpTopic = "~_LOGI_ELEM_IMPORT";

			m_bez = "LOGI_OBJ_IMPORT";

			this.setRscMAP();
			this.setHelpMAP();

			// Filling the lists sets selections and Checked states, which raise the change
			// handlers; ath_logi_elem_import_action ignores them while m_defaults_is_running is
			// set.
			this.ath_logi_elem_import_defaults();

			this.athLogiElemSettingCtrl1.defaults();
		}
		
		//------------------------------------------------------------------------------------------------------
		private void setRscMAP()
		{
			//
			//	Buttons
			//
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name,				"DLG_001", "Ok"));
			// Each entry ties a control Name to a resource key and a German fallback text; keys
			// may repeat, e.g. ATH_LOGI_085 serves two different checkboxes.
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name,			"DLG_002", "Abbrechen"));

			//
			//	Controls 
			//
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl_object.Name,			"ATH_LOGI_138", "Importierte Projekte"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl_elevation.Name,		"ATH_LOGI_CS_001", "Fertigungsposition"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl_used.Name,			"ATH_LOGI_139", "Bereits eingefügt"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl_unusable.Name,		"ATH_LOGI_120", "Einfügen nicht möglich"));

			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_import.Name,			"ATH_LOGI_121", "Weiteres Projekt importieren"));
			
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb7.Name,				"ATH_LOGI_122", "Anordnung"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.radio_single.Name,		"ATH_LOGI_123", "Einzeln"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.radio_hor.Name,			"ATH_LOGI_124", "Reihe horizontal"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.radio_ver.Name,			"ATH_LOGI_125", "Reihe vertikal"));

			this.RSC_MAP.Add(new CtrlResourceItem(this.gb8.Name,				"ATH_DCL_DRAW_002", "Ansicht"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.radio_view0.Name,		"ATH_MAT009", "Innenansicht"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.radio_view1.Name,		"ATH_LOGI_024", "Außenansicht"));

			this.RSC_MAP.Add(new CtrlResourceItem(this.gb9.Name,				"ATH_LOGI_126", "Einstellungen"));

			// Entries for the embedded settings control use literal name strings with the
			// AthLogiElemSettingCtrl_ prefix, since its child controls are not fields of this
			// form.
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb3",				"ATH_LOGI_025",			"Erzeugen"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_2D",		"ATH_DCL_DRAW_002",		"Ansicht"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_3D",		"ATH_DCL_ST3D_176",		"Volumenkörper"));

			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb4",				"ATH_LOGI_041",			"Darstellen"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_symbol",	"ATH_LOGI_026",			"Symbol"));

			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb5",				"ATH_LOGI_114",			"Bemaßung"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_dim",		"ATH_LOGI_085",			"Element"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl1",			"ATH_LOGI_127",			"Bemaßungsstil"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl2",			"ATH_LOGI_128",			"Texthöhe eff."));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl3",			"ATH_LOGI_129",			"Layer"));

			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb6",				"ATH_LOGI_115",			"Beschriftung"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_elem_label",	"ATH_LOGI_085",			"Element"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_frame_label",	"ATH_LOGI_116",			"Einsätze"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_bar_label",	"ATH_CS_LOGI_001",		"Stäbe"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_panel_label",	"ATH_BIM_005",			"Füllungen"));

			// Applied once, after every entry is in RSC_MAP, passing the form's top-level Controls
			// collection.
			this.upd("RSC", this.Controls);
		}

		//------------------------------------------------------------------------------------------------------
		private void setHelpMAP()
		{
			// Help texts cover only the three dialog buttons, and unlike setRscMAP this method
			// does not call upd itself.
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name,			"ATH_ES_H_0017",	"Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name,		"ATH_ES_H_0019",	"Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name,		"ATH_ES_H_0020",	"Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		//------------------------------------------------------------------------------------------------------
		private void lb_object_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection changes in the project list are ignored during a refill, because
			// ath_logi_elem_import_action checks m_defaults_is_running first.
			this.ath_logi_elem_import_action("object");
		}

		//------------------------------------------------------------------------------------------------------
		private void lb_elevation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// m_action_is_running is raised while the elevation branch re-applies the selection;
			// without this check each SetSelected call could re-enter that branch.
			if(!m_action_is_running)
			{
				this.ath_logi_elem_import_action("elevation");
			}
		}

		//------------------------------------------------------------------------------------------------------
		private void lb_used_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The used and unusable lists are display-only: their keys reach branches with empty
			// bodies.
			this.ath_logi_elem_import_action("used");
		}

		//------------------------------------------------------------------------------------------------------
		private void lb_unusable_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ath_logi_elem_import_action("unusable");
		}

		//------------------------------------------------------------------------------------------------------
		private void btn_import_Click(object sender, EventArgs e)
		{
			// Ends the dialog with m_ret set to 2 and stores nothing.
			this.ath_logi_elem_import_action("import");
		}

		//------------------------------------------------------------------------------------------------------
		private void radio_single_Click(object sender, EventArgs e)
		{
			// The three arrangement radios only store ARRANGE and trigger no refill, because no
			// list depends on that value.
			this.ath_logi_elem_import_action("single");
		}

		//------------------------------------------------------------------------------------------------------
		private void radio_hor_Click(object sender, EventArgs e)
		{
			this.ath_logi_elem_import_action("hor");
		}

		//------------------------------------------------------------------------------------------------------
		private void radio_ver_Click(object sender, EventArgs e)
		{
			this.ath_logi_elem_import_action("ver");
		}

		//------------------------------------------------------------------------------------------------------
		private void radio_view0_Click(object sender, EventArgs e)
		{
			// Both view radios are wired to CheckedChanged, not Click, so this runs when
			// radio_view0 is unchecked as well as when it is checked.
			this.ath_logi_elem_import_action("view0");
		}

		//------------------------------------------------------------------------------------------------------
		private void radio_view1_Click(object sender, EventArgs e)
		{
			this.ath_logi_elem_import_action("view1");
		}

		//------------------------------------------------------------------------------------------------------
		private void ath_logi_elem_import_action(string key)
		{
			// Events arriving while ath_logi_elem_import_defaults runs are dropped, since setting
			// SelectedIndex, SetSelected or Checked there raises these same handlers.
			if(   m_defaults_is_running
			   )
			{
				return;
			}

			// Resolves the current project the same way the refill does: the stored OBJECT if it
			// is still among the usable projects, otherwise the first usable one, otherwise
			// whatever cfgGet left in obj_ename.
			Ename[] obj_enames = this.ath_logi_object_usable(true);
			Ename obj_ename = new Ename();
			DalreLor.Main.cfgGet(new object[] {"*LOGI_ELEM_IMPORT*", "OBJECT"}, ref obj_ename);
			if(!CplArray.Contains<Ename>(obj_enames, obj_ename) && (obj_enames.Length > 0))
			{
				obj_ename = obj_enames[0];
			}

			// Code 3 gives the sorted elevations that can still be inserted; its order matches
			// lb_elevation's rows because the refill fills that list from the same call.
			int[] obj_elevation_enames = this.ath_logi_object_elevation_usable(obj_ename, 3);

			//
			//	Objekt
			//
			if(key == "object")
			{
				// lb_object's rows are in ath_logi_object_usable(true) order, so the selected
				// index maps straight into obj_enames; with no selection an empty Ename is stored.
				int index = -1;
				index = this.lb_object.SelectedIndex;
				Ename ename = new Ename();
				if(index != -1)
				{
					ename = obj_enames[index];
				}
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "OBJECT"}, ename);
				// Clearing ELEV makes the next refill select every insertable elevation of the
				// newly chosen project.
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ELEV"}, null);

				this.ath_logi_elem_import_defaults();
			}

			//
			//	Fertigungsposition
			//
			else if(key == "elevation")
			{
				// Row indexes are translated to elevation keys and then sorted, e.g. selected rows
				// {2,0} over keys {4,9,12} store {4,12}.
				int[] indexes = new int[this.lb_elevation.SelectedIndices.Count];
				this.lb_elevation.SelectedIndices.CopyTo((Array)indexes, 0);

				int[] elevations = new int[0];
				foreach(int t_ in indexes)
				{
					elevations = CplArray.Append<int>(elevations, obj_elevation_enames[t_]);
				}
				Array.Sort<int>(elevations);

				// Re-selects the rows that are already selected, with the guard raised so
				// lb_elevation_SelectedIndexChanged does not recurse.
				this.m_action_is_running = true;
				foreach(int t_ in indexes)
				{
					this.lb_elevation.SetSelected(t_, true);
				}
				this.m_action_is_running = false;

				// An empty selection stores an empty array, which the refill then treats like no
				// choice, selecting all insertable elevations again.
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ELEV"}, elevations);

				this.ath_logi_elem_import_defaults();
			}

			//
			//	bereits eingefügt
			//
			else if(key == "used")
			{
			}

			//
			//	nicht einfügbar
			//
			else if(key == "unusable")
			{
			}

			//
			//	Importiere weitere Fertigungsposition
			//
			else if(key == "import")
			{
				// m_ret is assigned before Close, so the value is already set when the form
				// closes.
				m_ret = 2;
				this.Close();
			} 

			//
			//	Anordnung_single
			//
			else if(key == "single")
			{
				// SINGLE, HOR and VER are the only values the refill maps back onto a radio
				// button; any other stored value leaves all three unchecked.
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ARRANGE"}, "SINGLE");
			} 

			//
			//	Anordnung_hor
			//
			else if(key == "hor")
			{
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ARRANGE"}, "HOR");
			} 

			//
			//	Anordnung_ver
			//
			else if(key == "ver")
			{
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ARRANGE"}, "VER");
			} 

			//
			//	Ansicht_Innenansicht
			//
			else if(key == "view0")
			{
				// VIEW is kept under *LOGI_ELEM* rather than *LOGI_ELEM_IMPORT*; only 0 and 1 are
				// written here, and the refill shows any value other than 1 as radio_view0.
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM*", "VIEW"}, 0);
			}
			
			//
			//	Ansicht_Außenansicht
			//
			else if(key == "view1")
			{
				DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM*", "VIEW"}, 1);
			}
		}

		//------------------------------------------------------------------------------------------------------
		private void ath_logi_elem_import_defaults()
		{
			// Raised for the whole refill so that ath_logi_elem_import_action ignores the change
			// events triggered below; it is cleared on the last line.
			m_defaults_is_running = true;

			//
			//	Auswahl
			//
			Ename[] obj_enames = this.ath_logi_object_usable(true);
			Ename obj_ename = new Ename();
			// Has_Obj_Ename is true when OBJECT is found in config or a usable project is
			// substituted; only then is the project opened and lb_object enabled.
			bool Has_Obj_Ename = DalreLor.Main.cfgGet(new object[] {"*LOGI_ELEM_IMPORT*", "OBJECT"}, ref obj_ename);
			if(!CplArray.Contains<Ename>(obj_enames, obj_ename) && (obj_enames.Length > 0))
			{
				obj_ename = obj_enames[0];
				Has_Obj_Ename = true;
			}

			DtaFilePointer proj = new DtaFilePointer();
			if(Has_Obj_Ename)
			{
				// Opened only when a project is known; otherwise proj stays a fresh DtaFilePointer
				// and the label lookups below run against it.
				proj = DtaFilePointer.open(DtaType.LogicalWrite,
										   DtaFilePointer.kReadWrite,
										   obj_ename,
										   null);
			}

			int[] obj_elevation_enames = this.ath_logi_object_elevation_usable(obj_ename, 3);

			int[] original_obj_elevation_enames = new int[0];
			DalreLor.Main.cfgGet(new object[] {"*LOGI_ELEM_IMPORT*", "ELEV"}, ref original_obj_elevation_enames);

			// Codes 2 and 1 give the already inserted and the not insertable elevations for the
			// two read-only lists.
			int[] used_obj_elevation_enames = this.ath_logi_object_elevation_usable(obj_ename, 2);
			int[] unusable_obj_elevation_enames = this.ath_logi_object_elevation_usable(obj_ename, 1);

			// Starting values, SINGLE arrangement and view 0, that stay in place unless cfgGet
			// overwrites them.
			string arrange = "SINGLE";
			DalreLor.Main.cfgGet(new object[] {"*LOGI_ELEM_IMPORT*", "ARRANGE"}, ref arrange);

			int view = 0;
			DalreLor.Main.cfgGet(new object[] {"*LOGI_ELEM*", "VIEW"}, ref view);

			//
			//	original_obj_elevation_enames korrigieren
			//
			for(int i = original_obj_elevation_enames.Length-1; i >= 0; i--)
			{
				// Walking backwards keeps indexes valid while RemoveAt shrinks the array. Example:
				// stored {4,7,9} against insertable {4,9,12} leaves {4,9}; stored {7} leaves
				// nothing, and the next line then takes all of {4,9,12}.
				if(!CplArray.Contains<int>(obj_elevation_enames, original_obj_elevation_enames[i]))
				{
					original_obj_elevation_enames = CplArray.RemoveAt<int>(original_obj_elevation_enames, i);
				}
			}
			original_obj_elevation_enames = (original_obj_elevation_enames.Length == 0) ? obj_elevation_enames : original_obj_elevation_enames;

			// Writes the repaired state back, so config and the lists agree after every refill; an
			// empty elevation set is stored as null.
			DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "OBJECT"}, obj_ename);
			DalreLor.Main.cfgSet(new object[] {"*LOGI_ELEM_IMPORT*", "ELEV"}, (original_obj_elevation_enames.Length > 0) ? original_obj_elevation_enames : null);

			//
			//	add Objekt
			//
			this.lb_object.Items.Clear();
			// index stays -1 when the resolved project is not in the usable list, which leaves
			// lb_object without a selection.
			int index = -1;
			for(int i = 0; i < obj_enames.Length; i++)
			{
				// Rows follow obj_enames order, which the object branch of
				// ath_logi_elem_import_action relies on when mapping an index back.
				this.lb_object.Items.Add(LogiOfferRestoreDlg.ath_logi_object_txt(obj_enames[i]));
				if(obj_ename.Equals(obj_enames[i]))
				{
					index = i;
				}
			}
			if(Has_Obj_Ename)
			{
				this.lb_object.Enabled = true;
				if(index != -1)
				{
					this.lb_object.SelectedIndex = index;
				}
			}
			else
			{
				this.lb_object.Enabled = false;
			}

			//
			//	add Fertigungspositionen-Anordnung
			//
			int[] original_obj_elevation_enames_indexes = new int[0];
			this.lb_elevation.Items.Clear();
			for(int i = 0; i < obj_elevation_enames.Length; i++)
			{
				int elev_nr = 0;
				// Each row joins NBR, NAME and LABEL from ELEVATION/key with tabs, e.g. 3, W1 and
				// A give "3x\tW1\tA".
				proj.lobjGet(new object[] {"ELEVATION", obj_elevation_enames[i], "NBR"},
							 ref elev_nr);
				string elev_name = "";
				proj.lobjGet(new object[] {"ELEVATION", obj_elevation_enames[i], "NAME"},
							 ref elev_name);
				string elev_label = "";
				proj.lobjGet(new object[] {"ELEVATION", obj_elevation_enames[i], "LABEL"},
							 ref elev_label);

				this.lb_elevation.Items.Add(elev_nr.ToString() + "x\t" + elev_name + "\t" + elev_label);

				if(CplArray.Contains<int>(original_obj_elevation_enames, obj_elevation_enames[i]))
				{
					// For distinct keys IndexOf returns i, so the value recorded is simply this
					// row's index.
					original_obj_elevation_enames_indexes = CplArray.Append<int>(original_obj_elevation_enames_indexes, CplArray.IndexOf<int>(obj_elevation_enames, obj_elevation_enames[i]));
				}
			}
			if(obj_elevation_enames.Length > 0)
			{
				// Clears first so that only the stored elevations end up selected; the selection
				// events raised here are swallowed while m_defaults_is_running is set.
				this.lb_elevation.SelectedItems.Clear();
				foreach(int i in original_obj_elevation_enames_indexes)
				{
					this.lb_elevation.SetSelected(i, true);
				}

				this.lb_elevation.Enabled = true;
			}
			else
			{
				this.lb_elevation.Enabled = false;
			}

			//
			//	bereits eingefügt
			//
			this.lb_used.Items.Clear();
			// Same row format as lb_elevation; these rows never feed back into config.
			for(int i = 0; i < used_obj_elevation_enames.Length; i++)
			{
				int elev_nr = 0;
				proj.lobjGet(new object[] {"ELEVATION", used_obj_elevation_enames[i], "NBR"},
							 ref elev_nr);
				string elev_name = "";
				proj.lobjGet(new object[] {"ELEVATION", used_obj_elevation_enames[i], "NAME"},
							 ref elev_name);
				string elev_label = "";
				proj.lobjGet(new object[] {"ELEVATION", used_obj_elevation_enames[i], "LABEL"},
							 ref elev_label);
				this.lb_used.Items.Add(elev_nr.ToString() + "x\t" + elev_name + "\t" + elev_label);
			}
			// Each read-only list is disabled when it has no rows.
			this.lb_used.Enabled = (used_obj_elevation_enames.Length > 0);

			//
			//	nicht einfügbar
			//
			this.lb_unusable.Items.Clear();
			for(int i = 0; i < unusable_obj_elevation_enames.Length; i++)
			{
				int elev_nr = 0;
				proj.lobjGet(new object[] {"ELEVATION", unusable_obj_elevation_enames[i], "NBR"},
							 ref elev_nr);
				string elev_name = "";
				proj.lobjGet(new object[] {"ELEVATION", unusable_obj_elevation_enames[i], "NAME"},
							 ref elev_name);
				string elev_label = "";
				proj.lobjGet(new object[] {"ELEVATION", unusable_obj_elevation_enames[i], "LABEL"},
							 ref elev_label);
				this.lb_unusable.Items.Add(elev_nr.ToString() + "x\t" + elev_name + "\t" + elev_label);
			}
			this.lb_unusable.Enabled = (unusable_obj_elevation_enames.Length > 0);

			//
			//	Einstellungen
			//
			this.radio_single.Checked = false;
			this.radio_hor.Checked = false;
			this.radio_ver.Checked = false;
			if(arrange == "SINGLE")
			{
				this.radio_single.Checked = true;
			}
			else if(arrange == "HOR")
			{
				this.radio_hor.Checked = true;
			}
			else if(arrange == "VER")
			{
				this.radio_ver.Checked = true;
			}

			this.radio_view0.Checked = false;
			this.radio_view1.Checked = false;
			// Setting Checked raises the CheckedChanged handlers of the view radios; they change
			// nothing here because m_defaults_is_running is still set.
			if(view == 1)
			{
				this.radio_view1.Checked = true;
			}
			else
			{
				this.radio_view0.Checked = true;
			}

			//
			//	OK aktivieren
			//
			this.btn_OK.Enabled = (Has_Obj_Ename && (obj_elevation_enames.Length > 0));
			// OK above needs both a project and at least one insertable elevation; proj is closed
			// only in the case where it was opened.
			if(Has_Obj_Ename)
			{
				DalreLor.DtaFilePointer.close(ref proj);
			}
			m_defaults_is_running = false;
		}

		//------------------------------------------------------------------------------------------------------
		private Ename[] ath_logi_object_usable(bool all)
		{
			// Returns the projects under the LOGI_OFFER dictionary that have at least one
			// qualifying elevation, in dictionary key order. An elevation counts only if it has an
			// XREC record. With all set, an XML key in that record is enough; otherwise it also
			// needs BLOB, non-empty BOUNDS and no remaining inserts. is_usable is OR-ed across
			// elevations, so a single match keeps the project.
			Ename[] ret = new Ename[0];
			Ename obj_ename = new Ename();
			
			string[] keys = DalreLor.Main.dictDir("LOGI_OFFER");
			foreach(string key in keys)
			{
				obj_ename = DalreLor.Main.dictObj(new string[] {"LOGI_OFFER", key});

				DtaFilePointer proj = DtaFilePointer.open(DtaType.LogicalWrite,
														  DtaFilePointer.kReadWrite,
														  obj_ename,
														  null);

				bool is_usable = false;
				DataKey elev_key = new DataKey();
				elev_key.set("ELEVATION");
				if(proj != null)
				{
					DataItem elev_item = proj.get(elev_key);
					object[] elev_keys = new object[0];
					if(elev_item != null)
					{
                        elev_item.getKeyList(ref elev_keys);
					}
					// Empty keys are dropped before the elevations are checked.
					elev_keys = CplArray.Remove<object>(elev_keys, "");
					for(int i = 0; i < elev_keys.Length; i++)
					{
						bool t1 = false;
						bool t2 = false;

						Ename ani_ename = new Ename();
						if(proj.get(new object[] {"ELEVATION", elev_keys[i], "XREC"},
									ref ani_ename))
						{
							object[] k = new object[0];
							DtaFilePointer ani = DtaFilePointer.open(DtaType.LogicalWrite,
																	 DtaFilePointer.kReadWrite,
																	 ani_ename,
																	 null);
							if(ani != null)
							{
								DataItem t = ani.get(null);
								if(t != null)
								{
									t.getKeyList(ref k);
								}
								k = CplArray.Remove<object>(k, "");
							}
							// t1 and t2 test the top-level keys of the XREC record; if that record
							// could not be opened, k stays empty and both are false.
							t1 = CplArray.Contains<object>(k, "XML");
							t2 = CplArray.Contains<object>(k, "BLOB");

							Ename[] ins_enames = new Ename[0];
							proj.get(new object[] {"ELEVATION", elev_keys[i], "INSERT"},
									 ref ins_enames);
							// Inserts whose objectType lookup fails are discarded, so only inserts
							// that still resolve count toward t3; looping backwards keeps indexes
							// valid during removal.
							for(int j = ins_enames.Length-1; j >= 0; j--)
							{
								string type = "";
								if(!DalreLor.Main.objectType(ins_enames[j], ref type))
								{
									ins_enames = CplArray.RemoveAt<Ename>(ins_enames, j);
								}
							}
							bool t3 = (ins_enames.Length > 0);

							VertexArray vertexes = new VertexArray();
							if(ani != null)
							{
								ani.get("BOUNDS", ref vertexes);

								DalreLor.DtaFilePointer.close(ref ani);
							}

							is_usable =    is_usable
										|| (all && (t1 != false))
										|| ((t1 != false) && (t2 != false) && (vertexes.len() > 0) && !t3) ;
						}
					}
					if(is_usable)
					{
						ret = CplArray.Append<Ename>(ret, obj_ename);
					}
				}
				// Every opened project is closed after its check, usable or not.
				DalreLor.DtaFilePointer.close(ref proj);
			}
			return ret;
		}

		//------------------------------------------------------------------------------------------------------
		private int[] ath_logi_object_elevation_usable(Ename obj_ename,
													   int    code)
		{
			//
			//	code = 3	elevations with XML, BLOB and bounds that are not inserted yet
			//	code = 2	elevations with XML, BLOB and bounds that are already inserted
			//	code = 1	elevations without XML, BLOB or bounds
			//
			int[] ret = new int[0];
			
			// A null project gives null rather than an empty array; a project that fails to open
			// gives an empty one.
			if(obj_ename == null)
			{
				return null;
			}

			DtaFilePointer proj =  DtaFilePointer.open(DtaType.LogicalWrite,
													   DtaFilePointer.kReadWrite,
													   obj_ename,
													   null);
			if(proj == null)
			{
				return ret;
			}
			DataItem elev_item = proj.get("ELEVATION");
			object[] elev_enames = new object[0];
			if(elev_item != null)
			{
                elev_item.getKeyList(ref elev_enames);
			}
			elev_enames = CplArray.Remove<object>(elev_enames, "");

			for(int i = 0; i < elev_enames.Length; i++)
			{
				bool t1 = false;
				bool t2 = false;
				Ename ani_ename = new Ename();
				// Elevations without an XREC record fall under no code, not even code 1.
				if(proj.get(new object[] {"ELEVATION", elev_enames[i], "XREC"}, ref ani_ename))
				{
					object[] k = new object[0];
					DtaFilePointer ani = DtaFilePointer.open(DtaType.LogicalWrite,
															 DtaFilePointer.kReadWrite,
															 ani_ename,
															 null);
					if(ani != null)
					{
						DataItem t = ani.get(null);
						if(t != null)
						{
							t.getKeyList(ref k);
						}
						k = CplArray.Remove<object>(k, "");
					}
					t1 = CplArray.Contains<object>(k, "XML");
					t2 = CplArray.Contains<object>(k, "BLOB");

					VertexArray vertexes = new VertexArray();
					if(ani != null)
					{
						ani.get("BOUNDS", ref vertexes);

						DalreLor.DtaFilePointer.close(ref ani);
					}

					Ename[] ins_enames = new Ename[0];
					proj.get(new object[] {"ELEVATION", elev_enames[i], "INSERT"},
							 ref ins_enames);
					for(int j = ins_enames.Length-1; j >= 0; j--)
					{
						string type = "";
						if(!DalreLor.Main.objectType(ins_enames[j], ref type))
						{
							ins_enames = CplArray.RemoveAt<Ename>(ins_enames, j);
						}
					}
					bool t3 = (ins_enames.Length > 0);

					// Codes 3 and 2 split complete elevations by t3, code 1 takes incomplete ones
					// whether inserted or not, and any other code returns every elevation with
					// XREC. Example: key 5 complete and not inserted, 8 complete and inserted, 11
					// without BLOB give code 3 {5}, code 2 {8}, code 1 {11}.
					if(code == 3)
					{
						if(t1 != false)
						{
							if((t2 != false) && (vertexes.len() > 0) && !t3)
							{
								// The cast unboxes the key, so ELEVATION keys have to be stored as
								// int.
								ret = CplArray.InsertAt<int>(ret, 0, (int)elev_enames[i]);
							}
						}
					}
					else if(code == 2)
					{
						if(t1 != false)
						{
							if((t2 != false) && (vertexes.len() > 0))
							{
								if(t3)
								{
									ret = CplArray.InsertAt<int>(ret, 0, (int)elev_enames[i]);
								}
							}
						}
					}
					else if(code == 1)
					{
						if(   (t1 == false)
						   || (t2 == false)
						   || (vertexes.len() == 0)
						   )
						{
							ret = CplArray.InsertAt<int>(ret, 0, (int)elev_enames[i]);
						}
					}
					else
					{
						ret = CplArray.InsertAt<int>(ret, 0, (int)elev_enames[i]);
					}
				}
			}
			DalreLor.DtaFilePointer.close(ref proj);
			// Inserting at position 0 builds the array reversed; the sort restores ascending key
			// order, which lb_elevation's row positions depend on.
			Array.Sort<int>(ret);
			return ret;
		}

		//------------------------------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, then CplForm does its
			// own cleanup.
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		//------------------------------------------------------------------------------------------------------
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiObjImportDlg_Elevation));
			this.lbl_object = new System.Windows.Forms.Label();
			this.lb_object = new System.Windows.Forms.ListBox();
			this.lbl_elevation = new System.Windows.Forms.Label();
			this.lb_elevation = new System.Windows.Forms.ListBox();
			this.lbl_used = new System.Windows.Forms.Label();
			this.lb_used = new System.Windows.Forms.ListBox();
			this.lbl_unusable = new System.Windows.Forms.Label();
			this.lb_unusable = new System.Windows.Forms.ListBox();
			this.btn_import = new System.Windows.Forms.Button();
			this.gb9 = new System.Windows.Forms.GroupBox();
			this.athLogiElemSettingCtrl1 = new SolriNia.Controls.AthLogiElemElevationSettingCtrl();
			this.gb7 = new System.Windows.Forms.GroupBox();
			this.radio_ver = new System.Windows.Forms.RadioButton();
			this.radio_hor = new System.Windows.Forms.RadioButton();
			this.radio_single = new System.Windows.Forms.RadioButton();
			this.gb8 = new System.Windows.Forms.GroupBox();
			this.radio_view1 = new System.Windows.Forms.RadioButton();
			this.radio_view0 = new System.Windows.Forms.RadioButton();
			this.panel4.SuspendLayout();
			this.gb9.SuspendLayout();
			this.gb7.SuspendLayout();
			this.gb8.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(578, 551);
			this.panel4.TabIndex = 0;
			// 
			// lbl_object
			// 
			this.lbl_object.AutoSize = true;
			this.lbl_object.Location = new System.Drawing.Point(9, 16);
			this.lbl_object.Name = "lbl_object";
			this.lbl_object.Size = new System.Drawing.Size(98, 13);
			this.lbl_object.TabIndex = 1;
			this.lbl_object.Text = "Importierte Projekte";
			// 
			// lb_object
			// 
			this.lb_object.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_object.FormattingEnabled = true;
			this.lb_object.Location = new System.Drawing.Point(9, 34);
			this.lb_object.Name = "lb_object";
			this.lb_object.Size = new System.Drawing.Size(380, 95);
			this.lb_object.TabIndex = 2;
			this.lb_object.SelectedIndexChanged += new System.EventHandler(this.lb_object_SelectedIndexChanged);
			// 
			// lbl_elevation
			// 
			this.lbl_elevation.AutoSize = true;
			this.lbl_elevation.Location = new System.Drawing.Point(9, 138);
			this.lbl_elevation.Name = "lbl_elevation";
			this.lbl_elevation.Size = new System.Drawing.Size(92, 13);
			this.lbl_elevation.TabIndex = 3;
			this.lbl_elevation.Text = "Fertigungsposition";
			// 
			// lb_elevation
			// 
			this.lb_elevation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_elevation.FormattingEnabled = true;
			this.lb_elevation.Location = new System.Drawing.Point(9, 156);
			this.lb_elevation.Name = "lb_elevation";
			this.lb_elevation.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lb_elevation.Size = new System.Drawing.Size(380, 95);
			this.lb_elevation.TabIndex = 4;
			this.lb_elevation.SelectedIndexChanged += new System.EventHandler(this.lb_elevation_SelectedIndexChanged);
			// 
			// lbl_used
			// 
			this.lbl_used.AutoSize = true;
			this.lbl_used.Location = new System.Drawing.Point(9, 265);
			this.lbl_used.Name = "lbl_used";
			this.lbl_used.Size = new System.Drawing.Size(86, 13);
			this.lbl_used.TabIndex = 5;
			this.lbl_used.Text = "Bereits eingefügt";
			// 
			// lb_used
			// 
			this.lb_used.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_used.FormattingEnabled = true;
			this.lb_used.Location = new System.Drawing.Point(9, 283);
			this.lb_used.Name = "lb_used";
			this.lb_used.Size = new System.Drawing.Size(380, 95);
			this.lb_used.TabIndex = 6;
			this.lb_used.SelectedIndexChanged += new System.EventHandler(this.lb_used_SelectedIndexChanged);
			// 
			// lbl_unusable
			// 
			this.lbl_unusable.AutoSize = true;
			this.lbl_unusable.Location = new System.Drawing.Point(6, 392);
			this.lbl_unusable.Name = "lbl_unusable";
			this.lbl_unusable.Size = new System.Drawing.Size(114, 13);
			this.lbl_unusable.TabIndex = 7;
			this.lbl_unusable.Text = "Einfügen nicht möglich";
			// 
			// lb_unusable
			// 
			this.lb_unusable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_unusable.FormattingEnabled = true;
			this.lb_unusable.Location = new System.Drawing.Point(6, 410);
			this.lb_unusable.Name = "lb_unusable";
			this.lb_unusable.Size = new System.Drawing.Size(383, 95);
			this.lb_unusable.TabIndex = 8;
			this.lb_unusable.SelectedIndexChanged += new System.EventHandler(this.lb_unusable_SelectedIndexChanged);
			// 
			// btn_import
			// 
			this.btn_import.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_import.Location = new System.Drawing.Point(6, 518);
			this.btn_import.Name = "btn_import";
			this.btn_import.Size = new System.Drawing.Size(383, 23);
			this.btn_import.TabIndex = 9;
			this.btn_import.Text = "Weiteres Projekt importieren";
			this.btn_import.UseVisualStyleBackColor = true;
			this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
			// 
			// gb9
			// 
			this.gb9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb9.Controls.Add(this.athLogiElemSettingCtrl1);
			this.gb9.Location = new System.Drawing.Point(400, 114);
			this.gb9.Name = "gb9";
			this.gb9.Size = new System.Drawing.Size(408, 427);
			this.gb9.TabIndex = 10;
			this.gb9.TabStop = false;
			this.gb9.Text = "Einstellungen";
			// 
			// athLogiElemSettingCtrl1
			// 
			this.athLogiElemSettingCtrl1.Location = new System.Drawing.Point(8, 17);
			this.athLogiElemSettingCtrl1.Name = "athLogiElemSettingCtrl1";
			this.athLogiElemSettingCtrl1.Size = new System.Drawing.Size(394, 404);
			this.athLogiElemSettingCtrl1.TabIndex = 0;
			// 
			// gb7
			// 
			this.gb7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gb7.Controls.Add(this.radio_ver);
			this.gb7.Controls.Add(this.radio_hor);
			this.gb7.Controls.Add(this.radio_single);
			this.gb7.Location = new System.Drawing.Point(400, 12);
			this.gb7.Name = "gb7";
			this.gb7.Size = new System.Drawing.Size(408, 45);
			this.gb7.TabIndex = 11;
			this.gb7.TabStop = false;
			this.gb7.Text = "Anordnung";
			// 
			// radio_ver
			// 
			this.radio_ver.AutoSize = true;
			this.radio_ver.Location = new System.Drawing.Point(278, 19);
			this.radio_ver.Name = "radio_ver";
			this.radio_ver.Size = new System.Drawing.Size(90, 17);
			this.radio_ver.TabIndex = 2;
			this.radio_ver.TabStop = true;
			this.radio_ver.Text = "Reihe vertikal";
			this.radio_ver.UseVisualStyleBackColor = true;
			this.radio_ver.Click += new System.EventHandler(this.radio_ver_Click);
			// 
			// radio_hor
			// 
			this.radio_hor.AutoSize = true;
			this.radio_hor.Location = new System.Drawing.Point(130, 19);
			this.radio_hor.Name = "radio_hor";
			this.radio_hor.Size = new System.Drawing.Size(101, 17);
			this.radio_hor.TabIndex = 1;
			this.radio_hor.TabStop = true;
			this.radio_hor.Text = "Reihe horizontal";
			this.radio_hor.UseVisualStyleBackColor = true;
			this.radio_hor.Click += new System.EventHandler(this.radio_hor_Click);
			// 
			// radio_single
			// 
			this.radio_single.AutoSize = true;
			this.radio_single.Location = new System.Drawing.Point(24, 19);
			this.radio_single.Name = "radio_single";
			this.radio_single.Size = new System.Drawing.Size(59, 17);
			this.radio_single.TabIndex = 0;
			this.radio_single.TabStop = true;
			this.radio_single.Text = "Einzeln";
			this.radio_single.UseVisualStyleBackColor = true;
			this.radio_single.Click += new System.EventHandler(this.radio_single_Click);
			// 
			// gb8
			// 
			this.gb8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gb8.Controls.Add(this.radio_view1);
			this.gb8.Controls.Add(this.radio_view0);
			this.gb8.Location = new System.Drawing.Point(400, 63);
			this.gb8.Name = "gb8";
			this.gb8.Size = new System.Drawing.Size(408, 45);
			this.gb8.TabIndex = 12;
			this.gb8.TabStop = false;
			this.gb8.Text = "Ansicht";
			// 
			// radio_view1
			// 
			this.radio_view1.AutoSize = true;
			this.radio_view1.Location = new System.Drawing.Point(212, 19);
			this.radio_view1.Name = "radio_view1";
			this.radio_view1.Size = new System.Drawing.Size(90, 17);
			this.radio_view1.TabIndex = 1;
			this.radio_view1.TabStop = true;
			this.radio_view1.Text = "Außenansicht";
			this.radio_view1.UseVisualStyleBackColor = true;
			this.radio_view1.CheckedChanged += new System.EventHandler(this.radio_view1_Click);
			// 
			// radio_view0
			// 
			this.radio_view0.AutoSize = true;
			this.radio_view0.Location = new System.Drawing.Point(24, 19);
			this.radio_view0.Name = "radio_view0";
			this.radio_view0.Size = new System.Drawing.Size(86, 17);
			this.radio_view0.TabIndex = 0;
			this.radio_view0.TabStop = true;
			this.radio_view0.Text = "Innenansicht";
			this.radio_view0.UseVisualStyleBackColor = true;
			this.radio_view0.CheckedChanged += new System.EventHandler(this.radio_view0_Click);
			// 
			// LogiObjImportDlg_Elevation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(820, 587);
			this.Controls.Add(this.gb8);
			this.Controls.Add(this.gb7);
			this.Controls.Add(this.gb9);
			this.Controls.Add(this.btn_import);
			this.Controls.Add(this.lbl_unusable);
			this.Controls.Add(this.lb_unusable);
			this.Controls.Add(this.lbl_used);
			this.Controls.Add(this.lb_used);
			this.Controls.Add(this.lbl_elevation);
			this.Controls.Add(this.lb_elevation);
			this.Controls.Add(this.lbl_object);
			this.Controls.Add(this.lb_object);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(836, 625);
			this.Name = "LogiObjImportDlg_Elevation";
			this.Text = "Import LogiKal-Projekt ";
			//
			//	Control in richtiger Reihenfolge fuer das Tabben aktivieren
			//
			this.Controls.SetChildIndex(this.lb_object, 0);
			this.Controls.SetChildIndex(this.lbl_object, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.lb_elevation, 0);
			this.Controls.SetChildIndex(this.lbl_elevation, 0);
			this.Controls.SetChildIndex(this.lb_used, 0);
			this.Controls.SetChildIndex(this.lbl_used, 0);
			this.Controls.SetChildIndex(this.lb_unusable, 0);
			this.Controls.SetChildIndex(this.lbl_unusable, 0);
			this.Controls.SetChildIndex(this.btn_import, 0);
			this.Controls.SetChildIndex(this.gb9, 0);
			this.Controls.SetChildIndex(this.gb7, 0);
			this.Controls.SetChildIndex(this.gb8, 0);
			this.panel4.ResumeLayout(false);
			this.gb9.ResumeLayout(false);
			this.gb7.ResumeLayout(false);
			this.gb7.PerformLayout();
			this.gb8.ResumeLayout(false);
			this.gb8.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region "fields '3_2GbaGen'"
		//------------------------------------------------------------------------------------------------------
		private Label lbl_object;
		/// <summary>
		/// Rows are in ath_logi_object_usable(true) order.
		/// </summary>
		private ListBox lb_object;
		private Label lbl_elevation;
		/// <summary>
		/// MultiExtended selection; each row position is an index into the code-3 elevation list.
		/// </summary>
		private ListBox lb_elevation;
		private Label lbl_used;
		private ListBox lb_used;
		private Label lbl_unusable;
		private ListBox lb_unusable;
		private Button btn_import;
		private GroupBox gb9;
		/// <summary>
		/// Gets do_image set to false in the constructor and is defaulted at the end of DlgInit.
		/// </summary>
		private Controls.AthLogiElemElevationSettingCtrl athLogiElemSettingCtrl1;
		private GroupBox gb7;
		private RadioButton radio_ver;
		private RadioButton radio_hor;
		private RadioButton radio_single;
		private GroupBox gb8;
		private RadioButton radio_view1;
		private RadioButton radio_view0;

		private IContainer components;

		#endregion

		#region "fields 'NonGeneric'"
		//------------------------------------------------------------------------------------------------------
		private bool m_action_is_running;
		#endregion
	}
}
