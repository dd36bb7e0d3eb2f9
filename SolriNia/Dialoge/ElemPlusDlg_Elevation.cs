/*
 * Edits per-element profile assignments in a tabbed dialog. The tabs are frame oktants, bar axes,
 * joins, raster arrangements and panels. readDataItems loads static DataItem sections from the
 * ELEM attribute manager, and writeDataItems stores them back on close; the handlers also save
 * FRAME and BAR as soon as they change them. The frame and bar handlers that write profiles first
 * resolve the active key from STACK through TREE. They then open the element's LmpPar3d data,
 * following BIM_MODEL when the host is not an elevation type, write OBJ and PARM entries under
 * PROFILE, and call frameDefaults or barDefaults to rebuild the controls. While those defaults
 * run, m_defaults_is_running is set, so the events fired by their own control updates return
 * early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
using SolriNia;

using GdxBasics = SolriNia.GdxBasics;
using ElemDlg = SolriNia.Dialoge.ElemDlg_Elevation;
using ecl = DalreLor.Main;




namespace SolriNia.Dialoge
{
    public partial class ElemPlusDlg_Elevation : SolriNia.Basics.CplForm
	{
		/// <summary>
		/// Static, so every instance of the dialog and the static read/write methods share the same
		/// manager and sections. "ELEM" names the attribute set that the sections below are read
		/// from and written to.
		/// </summary>
		private static AttributeMgr _elemData = new AttributeMgr( "ELEM" );
		
		/// <summary>
		/// Holds, per frame or bar key, an AXIS branch whose key list gives the bar tab its axes.
		/// OnFormClosed also checks it for null to tell whether readDataItems has run.
		/// </summary>
		private static DataItem _fieldData;

        /// <summary>
        /// In this file the FIELD0, AXIS, PROFILE and DIMENSION sections are only loaded in
        /// readDataItems and stored back in writeDataItems; no handler reads or writes single
        /// values in them.
        /// </summary>
        private static DataItem _field0Data;

        /// <summary>
        /// Keyed by frame key; each frame stores ACT_OKTANT (the selected oktant "0".."7") and
        /// IS_EQUAL (1 when one profile applies to all eight oktants).
        /// </summary>
        private static DataItem _frameData;

        private static DataItem _axisData;

        /// <summary>
        /// Maps a STACK path plus an empty last element to the frame or bar key, so that TREE[stack
        /// + ""] yields the key that all PROFILE paths use.
        /// </summary>
        private static DataItem _treeData;

        private static DataItem _profileData;

        private static DataItem _dimensionData;

        /// <summary>
        /// Keyed by bar key; each bar stores AXIS (the active axis key) and IS_EQUAL (1 when all
        /// axes share one profile).
        /// </summary>
        private static DataItem _barData;

		private bool m_action_is_running;
		
        public ElemPlusDlg_Elevation()
		{
			InitializeComponent();
			
			// Set only after InitializeComponent has created every control on the form.
			m_isInitialized = true;
		}
		
        /// <summary>
        /// Runs on the UI thread when the dialog closes. The handlers already store FRAME
        /// and BAR with att_set as they change them, so this is not the only write of the sections.
        /// </summary>
        protected override void OnFormClosed( FormClosedEventArgs e )
		{
            // _fieldData stays null until DlgInit has called readDataItems. A dialog closed before
            // that skips writeDataItems, which would otherwise call isDir on a null section. The
            // sections are stored before base.OnFormClosed raises FormClosed to subscribers.
            if ( _fieldData != null ) writeDataItems();
            base.OnFormClosed( e );
		}
		
		public override void DlgInit()
		{
			// Form text, help topic and the ELEM+ label are set before the resource and help maps
			// are built.
			setFormText( "ATH_CS_ELEM_034", "Element" );
			m_helpTopic = "~_ELEM+";
			m_bez = "ELEM+";
		
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();
			
			// Must run before any defaults method, because those read _frameData, _treeData,
			// _barData and _fieldData, which are null until loaded.
			readDataItems();
			
			// modePlus starts empty. The first branch treats an empty mode the same as FRAME, so a
			// first opening shows the frame tab.
			string modePlus = "";
			_elemData.att_get( "MODE+", ref modePlus );
			
			// Leaves m_defaults_is_running false, so the tab's own defaults method starts from a
			// cleared guard.
			defaults0();
			// Only the five known modes select a tab and fill it. Any other stored value leaves
			// TabCtrl as the designer set it and fills nothing.
			if ( modePlus == "FRAME" || modePlus == "" )
			{
				TabCtrl.SelectedTab = frameTab;
				frameDefaults();
			}
			else if ( modePlus == "BAR" )
			{
				TabCtrl.SelectedTab = barTab;
				barDefaults();
			}
			else if ( modePlus == "JOIN" )
			{
				TabCtrl.SelectedTab = joinTab;
				joinDefaults();
			}
			else if ( modePlus == "RASTER" )
			{
				TabCtrl.SelectedTab = rasterTab;
				rasterDefaults();
			}
            else if (modePlus == "PANEL")
            {
                TabCtrl.SelectedTab = panelTab;
                panelDefaults();
            }
			
			// Fits the element drawing that the tab's defaults method placed in imgDp.
			imgDp.zoomExtents();
		}
		
        /// <summary>
        /// Copies each ELEM section into its static field. A missing section becomes an empty
        /// DataItem, so later get, set and getKeyList calls never meet null. It is static and
        /// depends on no control, so it can run without a dialog instance.
        /// </summary>
        public static void readDataItems()
		{
            _fieldData = _elemData.att_get("FIELD");
			if ( _fieldData == null) _fieldData = new DataItem();
			
            _field0Data = _elemData.att_get("FIELD0");
			if ( _field0Data == null) _field0Data = new DataItem();
			
            _frameData = _elemData.att_get("FRAME");
			if ( _frameData == null) _frameData = new DataItem();
			
            _treeData = _elemData.att_get("TREE");
			if ( _treeData == null) _treeData = new DataItem();
			
            _profileData = _elemData.att_get("PROFILE");
			if ( _profileData == null) _profileData = new DataItem();
			
			_dimensionData = _elemData.att_get( "DIMENSION" );
			if ( _dimensionData == null) _dimensionData = new DataItem();
			
			_axisData = _elemData.att_get( "AXIS" );
			if ( _axisData == null) _axisData = new DataItem();
			
			_barData = _elemData.att_get( "BAR" );
			if ( _barData == null) _barData = new DataItem();
		}
		
        /// <summary>
        /// Stores only sections for which isDir() is true; a section that is not a directory is
        /// left as it is in ELEM. Every field is dereferenced, so readDataItems must have run
        /// first.
        /// </summary>
        public static void writeDataItems()
		{	
			if ( _fieldData.isDir() )
			{
                _elemData.att_set("FIELD", _fieldData);
			}
            if (_field0Data.isDir())
			{
                _elemData.att_set("FIELD0", _field0Data);
			}	
			if ( _frameData.isDir() )
			{
                _elemData.att_set("FRAME", _frameData);
			}	
			if ( _treeData.isDir() )
			{
                _elemData.att_set("TREE", _treeData);
			}	
			if ( _profileData.isDir() )
			{
                _elemData.att_set("PROFILE", _profileData);
			}	
			if ( _dimensionData.isDir() )
			{
                _elemData.att_set("DIMENSION", _dimensionData);
			}	
			if ( _axisData.isDir() )
			{
                _elemData.att_set("AXIS", _axisData);
			}	
			if ( _barData.isDir() )
			{
                _elemData.att_set("BAR", _barData);
			}
		}
		
		/// <summary>
		/// Pairs each control name with a message key and a fallback text. upd("RSC", Controls)
		/// applies the map once all entries are added, so any entry added after that call is not
		/// applied. Some keys label several controls; for example ATH_CS_ELEM_035 labels frameTab,
		/// gb1 and gb5.
		/// </summary>
		private void setRscMAP()
		{
			RSC_MAP.Add( new CtrlResourceItem( btn_OK.Name, "DLG_001", "Ok" ) );
			RSC_MAP.Add( new CtrlResourceItem( btn_Cancel.Name, "DLG_002", "Abbrechen" ) );
			
			//Tab "Rahmen"
			RSC_MAP.Add( new CtrlResourceItem( frameTab.Name, "ATH_CS_ELEM_035", "Rahmen" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb1.Name, "ATH_CS_ELEM_035", "Rahmen" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb2.Name, "ATH_OBJ_192", "Profile" ) );
			RSC_MAP.Add( new CtrlResourceItem( allEqualChk.Name, "ATH_CS_ELEM_036", "Alle gleich" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb3.Name, "ATH_CS_ELEM_037", "Stabbaugruppe" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb4.Name, "ATH_CS_ELEM_038", "Verglasung" ) );
            RSC_MAP.Add(new CtrlResourceItem(fillBtn.Name, "ATH_CS_ELEM_039", "Auffuellen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_CS_ELEM_040", "Alle rueckseten"));

			//Tab "Sprossen"
			RSC_MAP.Add( new CtrlResourceItem( barTab.Name, "ATH_CS_ELEM_041", "Sprossen" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb5.Name, "ATH_CS_ELEM_035", "Rahmen" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb6.Name, "ATH_OBJ_192", "Profile" ) );
			RSC_MAP.Add( new CtrlResourceItem( allEqualChk2.Name, "ATH_CS_ELEM_036", "Alle gleich" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb7.Name, "ATH_CS_ELEM_037", "Stabbaugruppe" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb8.Name, "ATH_CS_ELEM_038", "Verglasung" ) );
            RSC_MAP.Add(new CtrlResourceItem(isCenterChk.Name, "ATH_CS_ELEM_042", "Mittig"));
            RSC_MAP.Add(new CtrlResourceItem(fillBtn2.Name, "ATH_CS_ELEM_039", "Auffuellen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn2.Name, "ATH_CS_ELEM_040", "Alle rueckseten"));

			//Tab "Verbinder"
			RSC_MAP.Add( new CtrlResourceItem( joinTab.Name, "ATH_CS_ELEM_043", "Verbinder" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb9.Name, "ATH_DCL_ST3D_553", "Stoss" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb10.Name, "ATH_FRONT_301", "Stab 2" ) );
			RSC_MAP.Add( new CtrlResourceItem( label7.Name, "ATH_FRONT_014", "durchlaufend" ) );
			RSC_MAP.Add( new CtrlResourceItem( isContBgrChk.Name, "ATH_DCL_BGR_001", "Baugruppe" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb11.Name, "ATH_FRONT_300", "Stab 1" ) );
			RSC_MAP.Add( new CtrlResourceItem( label10.Name, "ATH_C3D_011", "stossend" ) );
			RSC_MAP.Add( new CtrlResourceItem( isAdjBgrChk.Name, "ATH_DCL_BGR_001", "Baugruppe" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb12.Name, "ATH_FRONT_103", "Klasse" ) );
			RSC_MAP.Add( new CtrlResourceItem( wChk.Name, "ATH_DCL_ST3D_058", "Wechselseitig" ) );
			RSC_MAP.Add( new CtrlResourceItem( ktErrorMsg.Name, "ATH_DCL_ST3D_285", "variiert" ) );
			RSC_MAP.Add( new CtrlResourceItem( lbl18.Name, "ATH_BAR_155", "Abstand" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb13.Name, "ATH_DCL_ST3D_059", "Zuschnitt" ) );
			RSC_MAP.Add( new CtrlResourceItem( zRadio.Name, "ATH_DCL_ST3D_060", "Stoss profiliert" ) );
			RSC_MAP.Add( new CtrlResourceItem( sRadio.Name, "ATH_DCL_ST3D_061", "Durchlaufend profiliert" ) );
			RSC_MAP.Add( new CtrlResourceItem( xRadio.Name, "ATH_DCL_ST3D_527", "Durchlaufend geklinkt" ) );
			RSC_MAP.Add( new CtrlResourceItem( _0Radio.Name, "ATH_DCL_ST3D_062", "Stoss glatt" ) );
			RSC_MAP.Add( new CtrlResourceItem( _1Radio.Name, "ATH_DCL_ST3D_063", "Durchlaufend glatt" ) );
			RSC_MAP.Add( new CtrlResourceItem( gRadio.Name, "ATH_DCL_ST3D_064", "Gehrung" ) );
			RSC_MAP.Add( new CtrlResourceItem( s2Radio.Name, "ATH_DCL_ST3D_528", "Schräg" ) );
			RSC_MAP.Add( new CtrlResourceItem( g2Radio.Name, "ATH_BAR_109", "Gehrungsstoss" ) );
			RSC_MAP.Add( new CtrlResourceItem( nRadio.Name, "ATH_DCL_ST3D_065", "Kein" ) );
			RSC_MAP.Add( new CtrlResourceItem( sfErrorMsg.Name, "ATH_DCL_ST3D_285", "variiert" ) );
			RSC_MAP.Add( new CtrlResourceItem( label13.Name, "ATH_BAR_155", "Abstand" ) );
			RSC_MAP.Add( new CtrlResourceItem( joinEditBtn.Name, "ATH_DCL_ST3D_345\\...", "Erweitert..." ) );
			
			//Tab "Baugruppen"
			RSC_MAP.Add( new CtrlResourceItem( rasterTab.Name, "ATH_CS_ELEM_044", "Baugruppen" ) );
			RSC_MAP.Add( new CtrlResourceItem( gb15.Name, "ATH_DCL_BGR_235", "Anordnung anwenden" ) );
			RSC_MAP.Add( new CtrlResourceItem( barLstLbl.Name, "ATH_BGR_098", "Stabbaugruppe" ) );
			RSC_MAP.Add( new CtrlResourceItem( rstLstLbl.Name, "ATH_CS_ELEM_045", "Anordnung" ) );

            //Tab "Füllungen"
            RSC_MAP.Add(new CtrlResourceItem(panelTab.Name, "ATH_CS_ELEM_046", "Füllungen"));
            RSC_MAP.Add(new CtrlResourceItem(gb16.Name, "ATH_CS_ELEM_047", "Füllung"));
            RSC_MAP.Add(new CtrlResourceItem(fillBtn3.Name, "ATH_CS_ELEM_039", "Auffuellen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn3.Name, "ATH_CS_ELEM_040", "Alle ruecksetzen"));
			
			// Runs last so that the map holds every tab's entries when it is applied.
			upd( "RSC", this.Controls );
		}
        
        /// <summary>
        /// The three menu texts are fetched through ecl.msgGet each time the menu opens, with the
        /// German texts as fallbacks. They are not part of RSC_MAP.
        /// </summary>
        private void contextMnu_Opening(object sender, CancelEventArgs e)
        {
            addContextMnu.Text = ecl.msgGet("ATH_DCL_BGR_236", "Hinzu");
            remContextMnu.Text = ecl.msgGet("ATH_DCL_BGR_237", "Entf");
            editContextMnu.Text = ecl.msgGet("ATH_DCL_BGR_238\\...", "Ändern...");
        }

		/// <summary>
		/// No tooltip entries are added here; upd("TT") runs over the controls with whatever the
		/// map holds.
		/// </summary>
		private void setTooltipMAP()
		{
			upd( "TT", this.Controls );
		}
		
        /// <summary>
        /// Only the three base-form buttons get help texts; the tab controls have no help entries.
        /// </summary>
        private void setHelpMAP()
		{
			//HelpMsg
			HLP_MAP.Add( new CtrlResourceItem( btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten." ) );
			HLP_MAP.Add( new CtrlResourceItem( btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen." ) );
			HLP_MAP.Add( new CtrlResourceItem( btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe." ) );
		}
		
		/// <summary>
		/// Ignored while a defaults method is filling controls. Otherwise it sets m_ret to 2 and
		/// closes, and OnFormClosed then stores the sections.
		/// </summary>
		private void elemPlusBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			m_ret = 2;
			Close();
		}
		
		//Notifications
		private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			defaults0();
			
			if ( TabCtrl.SelectedTab == frameTab )
			{
				_elemData.att_set( "MODE+", "FRAME" );
				frameDefaults();
			}
			else if ( TabCtrl.SelectedTab == barTab )
			{
				_elemData.att_set( "MODE+", "BAR" );
				barDefaults();
			}
			else if ( TabCtrl.SelectedTab == joinTab )
			{
				_elemData.att_set( "MODE+", "JOIN" );
				joinDefaults();
			}
			else if ( TabCtrl.SelectedTab == rasterTab )
			{
				_elemData.att_set( "MODE+", "RASTER" );
				rasterDefaults();
			}
            else if (TabCtrl.SelectedTab == panelTab)
            {
                _elemData.att_set("MODE+", "PANEL");
                panelDefaults();
            }
			
			// Refits imgDp after the tab's defaults method has redrawn the element.
			this.imgDp.zoomExtents();
		}
		
		/// <summary>
		/// Sets and clears the guard with no control updates in between, so after it returns the
		/// guard is always false.
		/// </summary>
		private void defaults0()
		{
			m_defaults_is_running = true;

				
			
			m_defaults_is_running = false;
		}

		/// <summary>
		/// frameDefaults fills the list from cpl_elem_tree_txt and selects row
		/// IndexOf(treeObjMp.Keys, STACK), so row i stands for treeObjMp.Keys[i]. The handler
		/// stores that path as STACK only when it is non-empty and differs from the current STACK,
		/// then rebuilds the tab. frameDefaults re-selects the same row while the guard is set, so
		/// the handler does not run again.
		/// </summary>
		private void objLbTabFrame_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			// Rebuilt on each change from _treeData, so its key order matches the order
			// frameDefaults used to fill the list.
			CplMap_Unsorted<string[], string> treeObjMp = ElemDlg_Elevation.cpl_elem_tree_obj( _treeData );
			
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			int? idx = new int?( objLbTabFrame.SelectedIndex );
			
			string[] key = new String[0];
			key = treeObjMp.Keys[ idx.Value ];
			
			if ( idx != null && key.Length > 0 && !CplArray.Equals<String>( stack, key ) )
			{
				_elemData.att_set( "STACK", key );
				frameDefaults();
			}
		}
		
		/// <summary>
		/// Stores the clicked oktant as ACT_OKTANT of the active frame and saves FRAME at once,
		/// then rebuilds the tab. Values outside "0".."7" change nothing. For example, radio_3
		/// stores "3", and frameDefaults then shows the B0 width because "3" is not one of "0",
		/// "2", "4" or "6".
		/// </summary>
		private void oktantAction( string actOkt )
		{
			if ( m_defaults_is_running)
			{
				return;
			}

			//Active OKTANT
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );
			
			string actKey = "";
			// With no STACK the frame key stays "", and ACT_OKTANT is then stored under the empty
			// key.
			if ( stack != null && stack.Length > 0 )
			{
				// TREE is looked up with the STACK path plus an empty last element; this is how
				// every handler here turns STACK into the frame or bar key.
				_treeData.get( CplArray.Append( stack, "" ), ref actKey );
			}
			
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			if ( CplArray.Contains<String>( defOkt, actOkt ) )
			{
				_frameData.set( new object[]{ actKey, "ACT_OKTANT" }, actOkt );
				_elemData.att_set( "FRAME", _frameData );
				frameDefaults();
			}
		}
		
		private void radio_0_Click(object sender, EventArgs e)
		{
			oktantAction( "0" );
		}

		private void radio_1_Click(object sender, EventArgs e)
		{
			oktantAction( "1" );
		}

		private void radio_2_Click(object sender, EventArgs e)
		{
			oktantAction( "2" );
		}

		private void radio_3_Click(object sender, EventArgs e)
		{
			oktantAction( "3" );
		}

		private void radio_4_Click(object sender, EventArgs e)
		{
			oktantAction( "4" );
		}

		private void radio_5_Click(object sender, EventArgs e)
		{
			oktantAction( "5" );
		}

		private void radio_6_Click(object sender, EventArgs e)
		{
			oktantAction( "6" );
		}

		private void radio_7_Click(object sender, EventArgs e)
		{
			oktantAction( "7" );
		}

		/// <summary>
		/// When checked, copies the active oktant's BAR and GLAZING OBJ and PARM entries into all
		/// eight oktants of the active frame. When unchecked, it only stores IS_EQUAL 0, and each
		/// oktant keeps the values it had.
		/// </summary>
		private void allEqualChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string actKey = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref actKey );
			}
			
			//Aktuelle Verbindungen
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actOkt = "";
			_frameData.get( new object[]{ actKey, "ACT_OKTANT" }, ref actOkt );
			
			Ename octsHostBm = new Ename();
			// ORIG names the host object. If no ORIG is stored, dtaFp0 stays the
			// default-constructed pointer.
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp0 = new DtaFilePointer();
			if ( ok )
			{
                dtaFp0 = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
            }
			
			Ename bimModel = new Ename();
			bool exist = false;
			// For a host that is not an elevation type, the pointer is reopened on the host's
			// BIM_MODEL when one is stored. The profiles read and written below then belong to
			// that model and not to the host.
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp0 != null) exist = dtaFp0.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp0 = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename octObj = new Ename();
            // Profile entries live at PROFILE/FRAME/frameKey/oktant/BAR or GLAZING/OBJ or PARM;
            // these four reads take the active oktant's values as the source for the copy.
            dtaFp0.get(new object[]{ "PROFILE", "FRAME", actKey, actOkt, "BAR", "OBJ" }, ref octObj);
			
			Ename octParm = new Ename();
            dtaFp0.get(new object[]{ "PROFILE", "FRAME", actKey, actOkt, "BAR", "PARM" }, ref octParm);

			Ename octGlzObj = new Ename();
            dtaFp0.get(new object[]{ "PROFILE", "FRAME", actKey, actOkt, "GLAZING", "OBJ" }, ref octGlzObj);

			Ename octGlzParm = new Ename();
            dtaFp0.get(new object[]{ "PROFILE", "FRAME", actKey, actOkt, "GLAZING", "PARM" }, ref octGlzParm);

			//Update
			_frameData.set( new object[]{ actKey, "IS_EQUAL" }, allEqualChk.Checked ? 1 : 0 );
			_elemData.att_set( "FRAME", _frameData );
			
			if ( allEqualChk.Checked )
			{
				foreach ( string oktK in defOkt )
				{
					// An empty Ename is written as null, not as the empty value, so every oktant
					// matches the source in both the set and the unset case.
					if ( !Ename.isNullOrEmpty( octObj ) )
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "BAR", "OBJ" }, octObj);
					}
					else
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "BAR", "OBJ" }, null);
					}
					
					if ( !Ename.isNullOrEmpty( octParm ) )
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "BAR", "PARM" }, octParm);
					}
					else
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "BAR", "PARM" }, null);
					}
					
					if ( !Ename.isNullOrEmpty( octGlzObj ) )
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "GLAZING", "OBJ" }, octGlzObj);
					}
					else
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "GLAZING", "OBJ" }, null);
					}

					if ( !Ename.isNullOrEmpty( octGlzParm ) )
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "GLAZING", "PARM" }, octGlzParm);
					}
					else
					{
                        dtaFp0.set(new object[]{ "PROFILE", "FRAME", actKey, oktK, "GLAZING", "PARM" }, null);
					}
				}
			}
			
			frameDefaults();
			
			// Closed only after frameDefaults, which opens and closes its own pointer.
			DtaFilePointer.close( ref dtaFp0 );
		}

		/// <summary>
		/// Checking the box asks for a bar object and assigns it; unchecking clears the BAR
		/// entries. Both act on all eight oktants when the frame's IS_EQUAL is 1, otherwise only on
		/// ACT_OKTANT.
		/// </summary>
		private void isBarChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );
			
			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}
			
			//Aktuelle Verbindungen
			int iSE = 0;
			bool allEq = false;
			if ( _frameData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actPos = "";
            _frameData.get(new object[]{ frameK, "ACT_OKTANT" }, ref actPos);
			
			Ename octsHostBm = new Ename();
            bool ok = _elemData.att_get("ORIG", ref octsHostBm);
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			
			Ename fields = new Ename();
			
			//Balken
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actPos, "BAR", "OBJ" }, ref fields);
			
			// Checked here means the user has just ticked the box, because frameDefaults sets it
			// only while the guard is on.
			if ( isBarChk.Checked )
			{
				// The selection dialog opens with the current bar as its preset, and the form
				// handle is passed as the owner window.
				Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
				
				bool selOkt = !Ename.isNullOrEmpty( sel );
				
				DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
				
				// bar_parmp is queried on a pointer opened on the selected object, and the pointer
				// is closed before ath_bar_parm is asked about the same object.
				bool barParmPar = SolriNia.ath.bar_parmp( selObjFp );
				DtaFilePointer.close( ref selObjFp );
				
				bool createParm = BarParmDlg.ath_bar_parm( sel );
				
				Ename oParmStdObj = new Ename();
                // The PARM written below is the configured *BAR_PARM* object, not anything derived
                // from the selection, and it is written as read even when empty.
                ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
				
				bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
				
				// A selection is accepted only if it is non-empty and either bar_parmp is false or
				// ath_bar_parm returns true. For example, bar_parmp true with ath_bar_parm false
				// rejects it.
				if ( selOkt && ( !barParmPar || createParm ) )
				{
					// With IS_EQUAL 1 the loop runs over all of "0".."7"; otherwise it runs once
					// for ACT_OKTANT. For example, with ACT_OKTANT "5" and IS_EQUAL 0, only oktant
					// 5 receives the bar.
					foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
					{
						dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "OBJ" }, sel );
					}

					foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
					{
						dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "PARM" }, oParmStdObj );
					}
					
					frameDefaults();
				}
				else
				{
					// Setting Checked to false raises CheckedChanged again while the guard is off.
					// That nested call runs the unchecked branch, which clears OBJ and PARM for
					// the same oktants and rebuilds the tab.
					isBarChk.Checked = false;
				}
			}
			else
			{
				// Clears both entries by writing null. The oktant keys in _frameData are kept, so
				// ACT_OKTANT and IS_EQUAL survive.
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "OBJ" }, null );
				}
				
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "PARM" }, null );
				}
				
				frameDefaults();
			}

			// Closes the element pointer. The selection pointer was already closed right after
			// bar_parmp.
			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Works like the checked branch of isBarChk_CheckedChanged without touching the box. A
		/// rejected or empty selection writes nothing and leaves the tab as it was.
		/// </summary>
		private void barEditBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}
			
			//Aktuelle Verbindungen
			int iSE = 0;
			bool allEq = false;
			if ( _frameData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actPos = "";
            _frameData.get(new object[]{ frameK, "ACT_OKTANT" }, ref actPos);
			
			Ename octsHostBm = new Ename();
            bool ok = _elemData.att_get("ORIG", ref octsHostBm);
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			
			Ename fields = new Ename();
			
			//Balken
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actPos, "BAR", "OBJ" }, ref fields);
			
			Ename sel = LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
			
			bool selOkt = !Ename.isNullOrEmpty( sel );
			
			DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
			
			bool barParmPar = ath.bar_parmp( selObjFp );
			DtaFilePointer.close( ref selObjFp );
			
			bool createParm = BarParmDlg.ath_bar_parm( sel );
			
			Ename oParmStdObj = new Ename();
            ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
			
			bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
			
			// Uses the same acceptance rule and oktant scope as the checkbox handler, so the "..."
			// button and the box always assign in the same way.
			if ( selOkt && ( !barParmPar || createParm ) )
			{
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "OBJ" }, sel );
				}

				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "BAR", "PARM" }, oParmStdObj );
				}
				
				frameDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}
		
		/// <summary>
		/// Does the same as isBarChk_CheckedChanged, but on the GLAZING entries. The selection is
		/// still made with object type "BAR", and the configured *BAR_PARM* object is still used as
		/// PARM.
		/// </summary>
		private void isGlazingChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}
			
			//Aktuelle Verbindungen
			int iSE = 0;
			bool allEq = false;
			if ( _frameData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actPos = "";
            _frameData.get(new object[]{ frameK, "ACT_OKTANT" }, ref actPos);
			
			Ename octsHostBm = new Ename();
            bool ok = _elemData.att_get("ORIG", ref octsHostBm);
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			
			Ename fields = new Ename();
			
			//Balken
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actPos, "GLAZING", "OBJ" }, ref fields);
			
			if ( isGlazingChk.Checked )
			{
				Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
				
				bool selOkt = !Ename.isNullOrEmpty( sel );
				DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
				
				bool glzParmPar = ath.bar_parmp( selObjFp );
				DtaFilePointer.close( ref selObjFp );
				
				bool createParm = BarParmDlg.ath_bar_parm( sel );
				
				Ename oParmStdObj = new Ename();
                ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
				
				bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
				
				if ( selOkt && ( !glzParmPar || createParm ) )
				{
					foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
					{
						dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "OBJ" }, sel );
					}

					foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
					{
						dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "PARM" }, oParmStdObj );
					}
					
					frameDefaults();
				}
				else
				{
					// Unchecking raises CheckedChanged again, and the nested call clears GLAZING
					// OBJ and PARM for the same oktants.
					isGlazingChk.Checked = false;
				}
			}
			else
			{
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "OBJ" }, null );
				}
				
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "PARM" }, null );
				}
				
				frameDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Reassigns the glazing without the checkbox, using the same acceptance rule and the same
		/// IS_EQUAL-driven oktant scope; a rejected selection writes nothing.
		/// </summary>
		private void glazingEditBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}
			
			//Aktuelle Verbindungen
			int iSE = 0;
			bool allEq = false;
			if ( _frameData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actPos = "";
            _frameData.get(new object[]{ frameK, "ACT_OKTANT" }, ref actPos);
			
			Ename octsHostBm = new Ename();
            bool ok = _elemData.att_get("ORIG", ref octsHostBm);
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			
			Ename fields = new Ename();
			
			//Balken
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actPos, "GLAZING", "OBJ" }, ref fields);
			
			Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
			
			bool selOkt = !Ename.isNullOrEmpty( sel );
			DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
			
			bool glzParmPar = ath.bar_parmp( selObjFp );
			DtaFilePointer.close( ref selObjFp );
			
			bool createParm = BarParmDlg.ath_bar_parm( sel );
			
			Ename oParmStdObj = new Ename();
            ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
			
			bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
			
			if ( selOkt && ( !glzParmPar || createParm ) )
			{
				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "OBJ" }, sel );
				}

				foreach ( string okt in allEq ? defOkt : new string[]{actPos} )
				{
					dtaFp.set( new object[]{ "PROFILE", "FRAME", frameK, okt, "GLAZING", "PARM" }, oParmStdObj );
				}

				frameDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Copies the active oktant's BAR and GLAZING entries into every oktant of the active frame
		/// that has nothing stored yet; oktants that already hold entries are left alone. For
		/// example, if oktants 0 and 2 are set and 0 is active, oktants 1 and 3..7 receive oktant
		/// 0's values and oktant 2 keeps its own.
		/// </summary>
		private void fillBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Aktueller Rahmen
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}

			//Aktuelle Verbindungen
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			string actOkt = "";
			_frameData.get( new object[]{ frameK, "ACT_OKTANT" }, ref actOkt );
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename octObj = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "BAR", "OBJ" }, ref octObj);
			
			Ename octParm = new Ename();
			dtaFp.get( new object[]{ "PROFILE", "FRAME", frameK, actOkt, "BAR", "PARM" }, ref octParm );

			Ename octGlzObj = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "GLAZING", "OBJ" }, ref octGlzObj);

			Ename octGlzParm = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "GLAZING", "PARM" }, ref octGlzParm);

			//Update
			foreach ( string oktK in defOkt )
			{
                // obj starts empty, so an oktant whose directory cannot be listed counts as empty
                // and is filled.
                object[] obj = new object[0];
                if (dtaFp != null) dtaFp.dir(new object[]{ "PROFILE", "FRAME", frameK, oktK }, ref obj);
				
				if ( obj.Length == 0 )
				{
                    // All four values are written as read, including empty ones. This differs from
                    // allEqualChk, which converts an empty Ename to null.
                    dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "BAR", "OBJ" }, octObj);
					
                    dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "BAR", "PARM" }, octParm);
					
                    dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "GLAZING", "OBJ" }, octGlzObj);
					
                    dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "GLAZING", "PARM" }, octGlzParm);
				}
			}
			
			frameDefaults();

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Writes null to all four entries of every oktant of the active frame. ACT_OKTANT and
		/// IS_EQUAL in _frameData are not touched.
		/// </summary>
		private void resetBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Aktueller Rahmen
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string frameK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref frameK );
			}

			//Aktuelle Verbindungen
			string[] defOkt = { "0", "1", "2", "3", "4", "5", "6", "7" };
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			//Update
			foreach ( string oktK in defOkt )
			{
                dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "BAR", "OBJ" }, null);

                dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "BAR", "PARM" }, null);

                dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "GLAZING", "OBJ" }, null);

                dtaFp.set(new object[]{ "PROFILE", "FRAME", frameK, oktK, "GLAZING", "PARM" }, null);
			}
			
			frameDefaults();

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Rebuilds the frame tab from stored data: it fills the frame list, works out IS_EQUAL and
		/// ACT_OKTANT, shows the active oktant's width, enables or disables the controls depending
		/// on whether the field is editable, and redraws the previews. The guard stays set for the
		/// whole run, so its own Checked and SelectedIndex changes do not trigger the handlers.
		/// </summary>
		private void frameDefaults()
		{
			m_defaults_is_running = true;
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			// field0 is generated from the host and supplies the FIELD/frameKey values read below
			// (OBJ and widths B0..B4).
			DataItem field0 = _elemData.gen_from_exr( octsHostBm ); 
			ElemDlg_Elevation.cpl_elem_dlg_field_purge();

			// elemGet below is queried with this fixed ELEVATION view.
			string view = "ELEVATION";
			
			int? viewNr = null;
			_elemData.att_get( "VIEW", ref viewNr );
			
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );
			
			CplMap_Unsorted<string[], string> treeObjMp = ElemDlg_Elevation.cpl_elem_tree_obj( _treeData );
			
			string frameK = "";
			// frameK is the TREE value stored for the STACK path, or "" when STACK is not a key of
			// treeObjMp.
			int idxK = treeObjMp.IndexOfKey( stack );
			if ( idxK != -1 )
			{
				frameK = treeObjMp.Values[ idxK ];
			}
			
			DataItem fieldFrame = ElemDlg_Elevation.ath_elem_field_data( frameK );
			if ( fieldFrame == null )
			{
				fieldFrame = new DataItem();
			}

			string fieldOBJ = "";

			// With no frame key, fieldOBJ stays empty. Otherwise both branches read
			// FIELD/frameK/OBJ from field0.
			if ( frameK == "" )
			{
				fieldOBJ = "";
			}
			else if ( frameK == cpl.lst_key( stack, "\\" ) )
			{
				field0.get( new object[]{ "FIELD", frameK, "OBJ" }, ref fieldOBJ );
			}
			else
			{
				field0.get( new object[]{ "FIELD", frameK, "OBJ" }, ref fieldOBJ );
			}
			
			// Starts at 1, so the frame controls are disabled only when elemGet returns 0 for
			// PARM_EDIT.
			int isFrame = 1;
			ecl.elemGet( new object[]{ view, fieldOBJ, "", "PARM_EDIT" }, ref isFrame);
			bool isFr = isFrame == 0 ? false : true;
			
			// isFr is already fixed at this point; the IS_FRAME read changes only isFrame.
			fieldFrame.get( "IS_FRAME", ref isFrame );

			if ( objLbTabFrame.Items.Count > 0 )
			{
				objLbTabFrame.Items.Clear();
			}
			
			// The texts come in treeObjMp order, which lets the row index match the key index used
			// by the list handler.
			string[] txts = ElemDlg_Elevation.cpl_elem_tree_txt( field0, treeObjMp );
			
			foreach (string txt in txts)
			{
				objLbTabFrame.Items.Add( txt );
			}

			int idxObj = CplArray.IndexOf<String>( treeObjMp.Keys, stack );
			// Selected while the guard is set, so objLbTabFrame_SelectedIndexChanged returns at
			// once.
			if ( objLbTabFrame.Items.Count > 0 && idxObj != -1 )
			{
				objLbTabFrame.SelectedIndex = idxObj;
			}
			
			double B0 = 0;
			double B1 = 0;
			double B2 = 0;
			double B3 = 0;
			double B4 = 0;
			
			if ( field0 != null ) field0.get( new object[]{ "FIELD", frameK, "B0" }, ref B0 );
			if ( field0 != null ) field0.get( new object[]{ "FIELD", frameK, "B1" }, ref B1 );
			if ( field0 != null ) field0.get( new object[]{ "FIELD", frameK, "B2" }, ref B2 );
			if ( field0 != null ) field0.get( new object[]{ "FIELD", frameK, "B3" }, ref B3 );
			if ( field0 != null ) field0.get( new object[]{ "FIELD", frameK, "B4" }, ref B4 );
			
			// The five widths are compared by allEqual; if any differs, "all equal" cannot stay on
			// and its box is disabled in the editable branch.
			double[] sfs = new double[]{ B0, B1, B2, B3, B4 };
			
			bool allEqualWidth = CplArray.allEqual( sfs );
			
			// IS_EQUAL defaults to 1 and is kept only when the stored value is 1 and all widths
			// match. For example, stored 1 with B1 = 60 and B2 = 80 becomes 0 and is saved back.
			int iSE = 1;
			_frameData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE );
			
			if ( iSE != 1 || allEqualWidth == false )
			{
				iSE = 0;
			}
			
			_frameData.set( new object[]{ frameK, "IS_EQUAL" }, iSE );
			_elemData.att_set( "FRAME", _frameData );
			
			allEqualChk.Checked = iSE == 1 ? true : false;
			
			//aktuelle Sprosse
			string actOkt = "0";
			// Defaults to "0" and is always written back, so a frame visited for the first time
			// gets ACT_OKTANT "0" stored.
			_frameData.get( new object[]{ frameK, "ACT_OKTANT" }, ref actOkt );
			
			_frameData.set( new object[]{ frameK, "ACT_OKTANT" }, actOkt);
			_elemData.att_set( "FRAME", _frameData);
			
			// Oktant "0" shows B1, "2" shows B2, "4" shows B3, "6" shows B4, and all others,
			// including the odd oktants, show B0. For example, ACT_OKTANT "5" shows B0.
			double fs = 0;
			if ( field0 != null )
			{
				if ( actOkt == "0" )
				{
					field0.get( new object[]{ "FIELD", frameK, "B1" }, ref fs );
				}
				else if ( actOkt == "2" )
				{
					field0.get( new object[]{ "FIELD", frameK, "B2" }, ref fs );
				}
				else if ( actOkt == "4" )
				{
					field0.get( new object[]{ "FIELD", frameK, "B3" }, ref fs );
				}
				else if ( actOkt == "6" )
				{
					field0.get( new object[]{ "FIELD", frameK, "B4" }, ref fs );
				}
				else
				{
					field0.get( new object[]{ "FIELD", frameK, "B0" }, ref fs );
				}
			}
			
			Ename fields = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "BAR", "OBJ" }, ref fields);
			
			Ename parmParts = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "BAR", "PARM" }, ref parmParts);
			
			Ename glzKeys = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "GLAZING", "OBJ" }, ref glzKeys);
			
			Ename parmGlz = new Ename();
            dtaFp.get(new object[]{ "PROFILE", "FRAME", frameK, actOkt, "GLAZING", "PARM" }, ref parmGlz);
			
			if ( isFr )
			{
				// Element i is radio_i, so the oktant string converted to int picks its button.
				RadioButton[] gb = new RadioButton[8]
					{
						radio_0, 
						radio_1, 
						radio_2, 
						radio_3, 
						radio_4, 
						radio_5, 
						radio_6, 
						radio_7 	
					};
				
				foreach ( RadioButton rb in gb )
				{
					rb.Checked = false;
					// With IS_EQUAL 1 the oktant buttons are disabled, because the entries are
					// shared by all eight oktants.
					rb.Enabled = iSE == 1 ? false : true;
				}
				
				// Relies on actOkt being one of "0".."7", which oktantAction and the "0" default
				// ensure.
				int i = Convert.ToInt32( actOkt );
				gb[ i ].Checked = true;
				
				allEqualChk.Enabled = allEqualWidth;
				
				object[] dirO = new object[0];
				
				//Hat schon Verbindungen
				if ( dtaFp != null) dtaFp.dir( new object[]{ "PROFILE", "FRAME", frameK }, ref dirO );
				// Reset is enabled when the frame has any entries under PROFILE/FRAME/frameKey.
				resetBtn.Enabled = dirO.Length > 0;
				
				// Fill is enabled only when the active oktant has a bar or a glazing to copy.
				fillBtn.Enabled = !Ename.isNullOrEmpty( fields ) || !Ename.isNullOrEmpty( glzKeys ) ? true : false;
				
				Control[] frameEnables = new Control[4]
					{
						isBarChk,
						barEditBtn,
						isGlazingChk,
						glazingEditBtn,
					};
				
				foreach ( Control ctr in frameEnables )
				{
					ctr.Enabled = true;
				}
				
				//FLäche
				widthLbl.Text = fs.ToString();
				
				//Image
				imgOktDp.Enabled = true;
				ElemDlg_Elevation.imageElemOktant( this.imgOktDp, actOkt );
			}
			else
			{
				// For a field that is not editable, every frame control and oktant button is
				// disabled, "all equal" is shown checked, and no width is shown.
				Control[] frameEnables = new Control[7]
					{
						allEqualChk,
						isBarChk,
						barEditBtn,
						isGlazingChk,
						glazingEditBtn,
						fillBtn,
						resetBtn
					};
				
				foreach ( Control ctr in frameEnables )
				{
					ctr.Enabled = false;
				}
				
				//alle Gleich
				allEqualChk.Checked = true;
				
				//FLäche
				widthLbl.Text = "";
				
				RadioButton[] gb = new RadioButton[8]
					{
						radio_0, 
						radio_1, 
						radio_2, 
						radio_3, 
						radio_4, 
						radio_5, 
						radio_6, 
						radio_7 	
					};
				
				foreach ( RadioButton rb in gb )
				{
					rb.Checked = false;
					rb.Enabled = false;
				}
				
				imgOktDp.Enabled = false;
			}

			//Verglasung and Balken
			if ( !Ename.isNullOrEmpty( fields ) || !Ename.isNullOrEmpty( glzKeys ) )
			{
				if ( !Ename.isNullOrEmpty( fields ) )
				{
					isBarChk.Checked = true;
					barLabelLbl.Text = DalreLor.Main.lobjLabel( fields, "-1" );
				}
				else
				{
					isBarChk.Checked = false;
					barLabelLbl.Text = "";
				}
				
				if ( !Ename.isNullOrEmpty( glzKeys ) )
				{
					isGlazingChk.Checked = true;
					glazingLabelLbl.Text = DalreLor.Main.lobjLabel( glzKeys, "-1" );
				}
				else
				{
					isGlazingChk.Checked = false;
					glazingLabelLbl.Text = "";
				}
				
				// A null center makes imageElemBar place the glazing at an offset of the full
				// width fs.
				imageElemBar( imgBarDp, fields, parmParts, glzKeys, parmGlz, fs, null );
			}
			else
			{
				isBarChk.Checked = false;
				barLabelLbl.Text = "";
				
				isGlazingChk.Checked = false;
				glazingLabelLbl.Text = "";
				
				// The preview is only disabled; its last drawing is not cleared here.
				imgBarDp.Enabled = false;
			}

			DataItem idOnly = new DataItem();
            // Redraws the whole element into imgDp from the open pointer's data before the pointer
            // is closed.
            ElemDlg_Elevation.cpl_dcl_image_elem(this.imgDp, dtaFp.get(), idOnly);
			DtaFilePointer.close( ref dtaFp );
			
			// Cleared last, so every control change above ran with the guard set.
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Works like objLbTabFrame_SelectedIndexChanged: row i stands for treeObjMp.Keys[i], and a
		/// changed, non-empty path is stored as STACK before the bar tab is rebuilt.
		/// </summary>
		private void objLbTabBar_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

			CplMap_Unsorted<string[], string> treeObjMp = ElemDlg_Elevation.cpl_elem_tree_obj( _treeData );
			
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			int? idx = new int?( objLbTabBar.SelectedIndex );
			
			string[] key = new String[0];
			key = treeObjMp.Keys[ idx.Value ];
			
			if ( idx != null && key.Length > 0 && !CplArray.Equals<String>( stack, key ) )
			{
				_elemData.att_set( "STACK", key );

				barDefaults();
			}
		}

		/// <summary>
		/// Stores the selected axis as AXIS of the active bar and saves BAR at once, then rebuilds
		/// the tab. The axis keys come from _fieldData under barKey/AXIS in the same order that
		/// barDefaults used to fill axisLb, so the row index picks the matching key.
		/// </summary>
		private void axisLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//active Bar
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}
			
			string axK = "";
			int idx = axisLb.SelectedIndex;
			
			if ( axKs != null )
			{
				axK = axKs[ idx ];
			}
			
			_barData.set( new object[]{ barK, "AXIS" }, axK );
			_elemData.att_set( "BAR", _barData );

			barDefaults();
		}

		/// <summary>
		/// When checked, copies the active axis's BAR and GLAZING OBJ and PARM entries to every
		/// axis of the active bar. When unchecked, it only stores IS_EQUAL 0.
		/// </summary>
		private void allEqualChk2_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//active bar
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			// The active axis is the stored AXIS of the bar, or the first axis key when none is
			// stored; with no axes it stays "".
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename fields = new Ename();
			Ename parmParts = new Ename();
			Ename glzKeys = new Ename();
			Ename parmGlz = new Ename();
			
			// With no active axis nothing is read, and the four values stay empty Enames.
			if ( axK.Length > 0 )
			{
				dtaFp.get( new object[]{ "PROFILE", "BAR", barK, axK, "BAR", "OBJ" }, ref fields );
				dtaFp.get( new object[]{ "PROFILE", "BAR", barK, axK, "BAR", "PARM" }, ref parmParts );
				dtaFp.get( new object[]{ "PROFILE", "BAR", barK, axK, "GLAZING", "OBJ" }, ref glzKeys );
				dtaFp.get( new object[]{ "PROFILE", "BAR", barK, axK, "GLAZING", "PARM" }, ref parmGlz );
			}
			
			// Saved before barDefaults, which resets IS_EQUAL to 0 unless exactly one axis width
			// was collected.
			_barData.set( new object[]{ barK, "IS_EQUAL" }, this.allEqualChk2.Checked ? 1 : 0 );
			_elemData.att_set( "BAR", _barData );

			if ( this.allEqualChk2.Checked )
			{
				foreach ( string axKar in axKs )
				{
					// Empty values are written as null, so every axis matches the source in both
					// the set and the unset case.
					if ( !Ename.isNullOrEmpty( fields ) )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "BAR", "OBJ" }, fields);
					}
					else
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "BAR", "OBJ" }, null);
					}
					
					if ( !Ename.isNullOrEmpty( parmParts ) )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "BAR", "PARM" }, parmParts);
					}
					else
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "BAR", "PARM" }, null);
					}
					
					if ( !Ename.isNullOrEmpty( glzKeys ) )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "GLAZING", "OBJ" }, glzKeys);
					}
					else
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "GLAZING", "OBJ" }, null);
					}
					
					if ( !Ename.isNullOrEmpty( parmGlz ) )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "GLAZING", "PARM" }, parmGlz);
					}
					else
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, axKar, "GLAZING", "PARM" }, null);
					}
				}
			}

			barDefaults();
			
			DtaFilePointer.close( ref dtaFp );
		}
		
		/// <summary>
		/// Works like isBarChk_CheckedChanged, but on PROFILE/BAR/barKey/axis. The scope is every
		/// axis key when the bar's IS_EQUAL is 1, and otherwise only the active axis.
		/// </summary>
		private void isBarChk2_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename fields = new Ename();
			// Without an active axis the selection dialog opens with no preset.
			if ( axK.Length > 0 )
			{
                dtaFp.get(new object[]{ "PROFILE", "BAR", barK, axK, "BAR", "OBJ" }, ref fields);
			}
			
			int iSE = 0;
			bool allEq = false;
			if ( _barData.get( new object[]{ barK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			
			if ( this.isBarChk2.Checked )
			{
				Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
				
				bool selOkt = !Ename.isNullOrEmpty( sel );
				
				DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
				
				bool barParmPar = SolriNia.ath.bar_parmp( selObjFp );
				DtaFilePointer.close( ref selObjFp );
				
				bool createParm = BarParmDlg.ath_bar_parm( sel );
				
				Ename oParmStdObj = new Ename();
                ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
				
				bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
				
				if ( selOkt && ( !barParmPar || createParm ) )
				{
					// For example, with axes A, B and C and active axis B: IS_EQUAL 1 writes to A,
					// B and C, while IS_EQUAL 0 writes to B only.
					foreach ( string okt in allEq ? axKs : new string[]{axK} )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "OBJ" }, sel);
					}
					
					foreach ( string okt in allEq ? axKs : new string[]{axK} )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "PARM" }, oParmStdObj);
					}
					
					barDefaults();
				}
				else
				{
					// Unchecking raises CheckedChanged again with the guard off, and the nested
					// call clears the BAR entries of the same axes.
					this.isBarChk2.Checked = false;
				}
			}
			else
			{
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "OBJ" }, null);
				}
				
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "PARM" }, null);
				}
				
				barDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Reassigns the bar of the active axis, or of every axis when IS_EQUAL is 1, without
		/// touching the checkbox; a rejected selection writes nothing.
		/// </summary>
		private void barEditBtn2_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename fields = new Ename();
			if ( axK.Length > 0 )
			{
                dtaFp.get(new object[]{ "PROFILE", "BAR", barK, axK, "BAR", "OBJ" }, ref fields);
			}
			
			int iSE = 0;
			bool allEq = false;
			if ( _barData.get( new object[]{ barK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			
			Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
			
			bool selOkt = !Ename.isNullOrEmpty( sel );
			
			DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
			
			bool barParmPar = SolriNia.ath.bar_parmp( selObjFp );
			DtaFilePointer.close( ref selObjFp );
			
			bool createParm = BarParmDlg.ath_bar_parm( sel );
			
			Ename oParmStdObj = new Ename();
            ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
			
			bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
			
			if ( selOkt && ( !barParmPar || createParm ) )
			{
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "OBJ" }, sel);
				}
				
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "BAR", "PARM" }, oParmStdObj);
				}
				
				barDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}
		
		/// <summary>
		/// The glazing counterpart of isBarChk2_CheckedChanged. Selection still uses type "BAR",
		/// and PARM is the configured *BAR_PARM* object.
		/// </summary>
		private void isGlazingChk2_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}

			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename fields = new Ename();
			if ( axK.Length > 0 )
			{
                dtaFp.get(new object[]{ "PROFILE", "BAR", barK, axK, "GLAZING", "OBJ" }, ref fields);
			}
			
			int iSE = 0;
			bool allEq = false;
			if ( _barData.get( new object[]{ barK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			
			if ( this.isGlazingChk2.Checked )
			{
				Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
				
				bool selOkt = !Ename.isNullOrEmpty( sel );
				
				DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
				
				bool barParmPar = SolriNia.ath.bar_parmp( selObjFp );
				DtaFilePointer.close( ref selObjFp );
				
				bool createParm = BarParmDlg.ath_bar_parm( sel );
				
				Ename oParmStdObj = new Ename();
                ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
				
				bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
				
				if ( selOkt && ( !barParmPar || createParm ) )
				{
					foreach ( string okt in allEq ? axKs : new string[]{axK} )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "OBJ" }, sel);
					}
					
					foreach ( string okt in allEq ? axKs : new string[]{axK} )
					{
                        dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "PARM" }, oParmStdObj);
					}
					
					barDefaults();
				}
				else
				{
					this.isGlazingChk2.Checked = false;
				}
			}
			else
			{
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "OBJ" }, null);
				}
				
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "PARM" }, null);
				}
				
				barDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Stores CENTER 1 when checked and null when unchecked, for the active axis or for all
		/// axes when IS_EQUAL is 1. barDefaults reads CENTER to pick the preview placement.
		/// </summary>
		private void isCenterChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			int iSE = 0;
			bool allEq = false;
			if ( _barData.get( new object[]{ barK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			
			foreach ( string okt in allEq ? axKs : new string[]{axK} )
			{
				// The cast to object is needed so that both branches of the conditional have a
				// common type, int 1 or null.
				dtaFp.set( new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "CENTER" }, isCenterChk.Checked ? 1 : (object)null );
			}

			// The pointer is closed before barDefaults, which opens its own pointer to read the
			// new CENTER value.
			DtaFilePointer.close( ref dtaFp );

			barDefaults();
		}
		
		/// <summary>
		/// Reassigns the glazing of the active axis or of all axes, with the same acceptance rule
		/// as the other selection handlers.
		/// </summary>
		private void glazingEditBtn2_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
			
			//Active frame
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );

			string barK = "";
			if ( stack != null && stack.Length > 0 )
			{
				_treeData.get( CplArray.Append( stack, "" ), ref barK );
			}
			
			object[] axKa = new object[0];
			_fieldData.getKeyList( ref axKa, new object[]{ barK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}

			string axK = "";
			if ( !_barData.get( new object[]{ barK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}
			
			Ename octsHostBm = new Ename();
			bool ok = _elemData.att_get( "ORIG", ref octsHostBm );
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			Ename fields = new Ename();
			if ( axK.Length > 0 )
			{
                dtaFp.get(new object[]{ "PROFILE", "BAR", barK, axK, "GLAZING", "OBJ" }, ref fields);
			}
			
			int iSE = 0;
			bool allEq = false;
			if ( _barData.get( new object[]{ barK, "IS_EQUAL" }, ref iSE ) && iSE == 1 )
			{
				allEq = true;
				
			}
			
			Ename sel = SolriNia.LspDlg.ObjSelect( "BAR", fields, this.Handle.ToInt64() );
			
			bool selOkt = !Ename.isNullOrEmpty( sel );
			
			DtaFilePointer selObjFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, sel);
			
			bool barParmPar = SolriNia.ath.bar_parmp( selObjFp );
			DtaFilePointer.close( ref selObjFp );
			
			bool createParm = BarParmDlg.ath_bar_parm( sel );
			
			Ename oParmStdObj = new Ename();
            ecl.cfgGet(new object[]{ "*BAR_PARM*", "PARM" }, ref oParmStdObj);
			
			bool oParmStdObjP = !Ename.isNullOrEmpty( oParmStdObj );
			
			if ( selOkt && ( !barParmPar || createParm ) )
			{
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "OBJ" }, sel);
				}
				
				foreach ( string okt in allEq ? axKs : new string[]{axK} )
				{
                    dtaFp.set(new object[]{ "PROFILE", "BAR", barK, okt, "GLAZING", "PARM" }, oParmStdObj);
				}
				
				barDefaults();
			}

			DtaFilePointer.close( ref dtaFp );
		}

		/// <summary>
		/// Only checks the guard. The button's Enabled state is still computed in barDefaults.
		/// </summary>
		private void fillBtn2_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void resetBtn2_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		/// <summary>
		/// Rebuilds the bar tab: it resolves the bar key and active axis, collects the axis widths,
		/// works out IS_EQUAL, fills the bar and axis lists, and sets the controls for one of three
		/// cases: a dummy field, an active axis, or no axis. The guard stays set throughout, so the
		/// Checked and SelectedIndex changes here do not reach the handlers.
		/// </summary>
		private void barDefaults()
		{
	
			m_defaults_is_running = true;

			//aktuelle Rahmenposition
			Ename octsHostBm = new Ename();
            bool ok = _elemData.att_get("ORIG", ref octsHostBm);
			DtaFilePointer dtaFp = new DtaFilePointer();
			if ( ok )
			{
                dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, octsHostBm);
			}
			
			Ename bimModel = new Ename();
			bool exist = false;
			if ( !cpl.elevationType( octsHostBm ) )
			{
                if (dtaFp != null) exist = dtaFp.get(new object[]{ "BIM_MODEL" }, ref bimModel);
				if ( exist )
				{
                    dtaFp = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, bimModel);
				}
			}
			
			// field0 supplies the tree texts for the bar list and the FIELD/frameKey/OBJ value.
			DataItem field0 = _elemData.gen_from_exr( octsHostBm ); 
			
			string view = "ELEVATION";
			int? viewNr = null;
			_elemData.att_get( "VIEW", ref viewNr );
			
			string[] stack = new string[]{};
			_elemData.att_get( "STACK", ref stack );
			
			CplMap_Unsorted<string[], string> treeObjMp = ElemDlg_Elevation.cpl_elem_tree_obj( _treeData );
			
			string frameK = "";
			int idxK = treeObjMp.IndexOfKey( stack );
			if ( idxK != -1 )
			{
				frameK = treeObjMp.Values[ idxK ];
			}

			string fieldOBJ = "";

			if ( frameK.Length == 0 )
			{
				fieldOBJ = "";
			}
			else if ( frameK == cpl.lst_key( stack, "\\" ) )
			{
				field0.get( new object[]{ "FIELD", frameK, "OBJ" }, ref fieldOBJ );
			}
			else
			{
				field0.get( new object[]{ "FIELD", frameK, "OBJ" }, ref fieldOBJ );
			}

			//active BAR
			object[] axKa = new object[0];
			// Axis keys for the bar come from _fieldData. The stored AXIS is used when present,
			// and otherwise the first key, so a bar with axes always gets an active axis.
			_fieldData.getKeyList( ref axKa, new object[]{ frameK, "AXIS" } );
			string[] axKs = new string[axKa.Length];
			if ( axKa.Length > 0 )
			{
				axKa.CopyTo( axKs, 0 );
			}
			
			string axK = "";
			if ( !_barData.get( new object[]{ frameK, "AXIS" }, ref axK ) )
			{
				if ( axKs.Length > 0 )
				{
					axK = axKs[0];
				}
			}

			int isFrame = 1;
			ecl.elemGet( new object[]{ view, fieldOBJ, "", "PARM_EDIT" }, ref isFrame);
			
			DataItem fieldFrame = ElemDlg_Elevation.ath_elem_field_data( frameK );
			if ( fieldFrame == null )
			{
				fieldFrame = new DataItem();
			}
			fieldFrame.get( "IS_FRAME", ref isFrame );
			
			//Breite
			double[] wi = new double[]{};
			double widthL = 0;
			// Each axis's B0 width is added through cpl.lst_cons_uniq with 0.01; axes without a
			// stored B0 add nothing.
			foreach ( string axKar in axKs )
			{
				if ( dtaFp.get( new object[]{ "FIELD", frameK, "AXIS", axKar, "B0" }, ref widthL ) )
				{
					wi = cpl.lst_cons_uniq( widthL, wi, 0.01 );
				}
			}
			
			//ist alle gleich aktivieren
			bool allEqEnable = wi.Length == 1 ? true : false;
			
			int iSE = 1;
			_barData.get( new object[]{ frameK, "IS_EQUAL" }, ref iSE );
			
			// A stored IS_EQUAL of 1 is kept only when allEqEnable holds; otherwise 0 is saved
			// below.
			if ( iSE != 1 || allEqEnable != true )
			{
				iSE = 0;
			}
			
			//Dummy
			bool isDummy = false;
			// A dummy field disables every bar control in the first branch below, whatever axes it
			// has.
			dtaFp.get( new object[]{ "FIELD", frameK, "DUMMY" }, ref isDummy );
			
			//Verglasung and Balken
			bool isCenter = false;
			
			Ename fields = new Ename();
			Ename parmParts = new Ename();

			Ename glzKeys = new Ename();
			Ename parmGlz = new Ename();
			
			// The five values are read only for a non-empty active axis; otherwise they stay empty
			// and isCenter stays false.
			if ( axK.Length > 0 )
			{
				dtaFp.get( new object[]{ "PROFILE", "BAR", frameK, axK, "BAR", "OBJ" }, ref fields );
				dtaFp.get( new object[]{ "PROFILE", "BAR", frameK, axK, "BAR", "PARM" }, ref parmParts );

				dtaFp.get( new object[]{ "PROFILE", "BAR", frameK, axK, "GLAZING", "OBJ" }, ref glzKeys );
				dtaFp.get( new object[]{ "PROFILE", "BAR", frameK, axK, "GLAZING", "PARM" }, ref parmGlz );
				dtaFp.get( new object[]{ "PROFILE", "BAR", frameK, axK, "GLAZING", "CENTER" }, ref isCenter );
			}
			
			// The active axis and IS_EQUAL are saved back to BAR, so a bar visited for the first
			// time stores its first axis.
			_barData.set( new object[]{ frameK, "AXIS" }, axK );
			
			_barData.set( new object[]{ frameK, "IS_EQUAL" }, iSE );
			_elemData.att_set( "BAR", _barData );
			

			//Liste
			objLbTabBar.Items.Clear();
			
			string[] txts = ElemDlg_Elevation.cpl_elem_tree_txt( field0, treeObjMp );
			
			foreach (string txt in txts)
			{
				objLbTabBar.Items.Add( txt );
			}
			
			int? idxObj = new int?( CplArray.IndexOf<String>( treeObjMp.Keys, stack ) );

			// Selected while the guard is set, so objLbTabBar_SelectedIndexChanged returns at
			// once.
			if ( objLbTabBar.Items.Count > 0 && idxObj != null && idxObj != -1 )
			{
				if ( idxObj <= objLbTabBar.Items.Count && idxObj != null )
				objLbTabBar.SelectedIndex = idxObj.Value;
			}
			
			//Axis
			axisLb.Items.Clear();
			// Row i of axisLb is axKs[i], the same order the axis handler uses to map an index
			// back to a key.
			for ( int i = 0; i < axKs.Length; i++ )
			{
				axisLb.Items.Insert( i, axKs[ i ] );
			}
			
			if ( isDummy )
			{
				axisLb.Enabled = false;
				widthLbl2.Text = "";
				allEqualChk2.Checked = false;
				allEqualChk2.Enabled = false;
				
				isBarChk2.Checked = false;
				isGlazingChk2.Checked = false;
				isCenterChk.Checked = false;
				
				Control[] frameEnables = new Control[7]
					{
						isBarChk2,
						barEditBtn2,
						isGlazingChk2,
						isCenterChk,
						glazingEditBtn2,
						fillBtn2,
						resetBtn2,
					};
				
				foreach ( Control ctr in frameEnables )
				{
					ctr.Enabled = false;
				}
				
				barLabelLbl2.Text = "";
				glazingLabelLbl2.Text = "";
				
				imgBarDp2.Enabled = false;
			}
			else if ( axK.Length > 0 )
			{
				axisLb.Enabled = true;
				// Selected while the guard is set, so axisLb_SelectedIndexChanged does not store
				// the axis again.
				if ( CplArray.IndexOf<String>( axKs, axK ) != -1 )
				{
					axisLb.SelectedIndex = CplArray.IndexOf<String>( axKs, axK );
				}
				
				//Breite and allEB

                if (dtaFp != null) dtaFp.get(new object[]{ "FIELD", frameK, "AXIS", axK, "B0" }, ref widthL);
				
				widthLbl2.Text = widthL.ToString();
				
				// Checked only when IS_EQUAL is 1 and there is more than one axis. With a single
				// axis the box is unchecked and disabled.
				allEqualChk2.Checked = iSE == 1 && axKs.Length > 1;
				allEqualChk2.Enabled = allEqEnable == true && axKs.Length > 1;
				
				Control[] barEnables = new Control[6]
					{
						isBarChk2,
						barEditBtn2,
						isGlazingChk2,
						glazingEditBtn2,

						fillBtn2,
						resetBtn2,
					};

				foreach ( Control ctr in barEnables )
				{
					ctr.Enabled = true;
				}

				isCenterChk.Checked = isCenter;
				// Centering applies only to glazing, so the box is enabled only when the active
				// axis has one.
				isCenterChk.Enabled = !Ename.isNullOrEmpty( glzKeys );
				
				//Gleich??
				bool barsOrGlzInUse = !Ename.isNullOrEmpty( fields ) || !Ename.isNullOrEmpty( glzKeys ) ? true : false;
				
				// antiAxKs lists the entries stored under the active axis's PROFILE path.
				object[] antiAxKs = new object[0]{};
                if (dtaFp != null)
                    dtaFp.dir(new object[]{ "PROFILE", "BAR", frameK, axK }, ref antiAxKs);
				// For example, three axes with BAR and GLAZING stored on the active axis give 3
				// against 2, so noOtherAxis is true.
				bool noOtherAxis = axKs.Length == antiAxKs.Length ? false : true;
				
				// Fill is enabled only when a bar or glazing is set and noOtherAxis is true.
				fillBtn2.Enabled = barsOrGlzInUse == false || noOtherAxis == false ? false : true;
				// Reset is enabled whenever the active axis has any stored entry.
				resetBtn2.Enabled = antiAxKs.Length > 0 ? true : false;
				
				if ( !Ename.isNullOrEmpty( fields ) )
				{
					isBarChk2.Checked = true;
					barLabelLbl2.Text = DalreLor.Main.lobjLabel( fields, "-1" );
				}
				else
				{
					isBarChk2.Checked = false;
					barLabelLbl2.Text = "";
				}
				
				if ( !Ename.isNullOrEmpty( glzKeys ) )
				{
					isGlazingChk2.Checked = true;
					glazingLabelLbl2.Text = DalreLor.Main.lobjLabel( glzKeys, "-1" );
				}
				else
				{
					isGlazingChk2.Checked = false;
					glazingLabelLbl2.Text = "";
				}
				
				if ( !Ename.isNullOrEmpty( fields ) || !Ename.isNullOrEmpty( glzKeys ) )
				{
					// Center 1 places the glazing at the origin; 2 offsets it by half the axis
					// width. For example, width 60 gives an offset of 30.
					imageElemBar( imgBarDp2, fields, parmParts, glzKeys, parmGlz, widthL, new int?( isCenter ? 1 : 2 ) );
				}
				else
				{
					imgBarDp2.Enabled = false;
				}
			}
			else
			{
				axisLb.Enabled = false;
				widthLbl2.Text = "";
				allEqualChk2.Checked = false;
				allEqualChk2.Enabled = false;
				
				isBarChk2.Checked = false;
				isGlazingChk2.Checked = false;
				isCenterChk.Checked = false;
				
				Control[] frameEnables = new Control[7]
					{
						isBarChk2,
						barEditBtn2,
						isGlazingChk2,
						isCenterChk,
						glazingEditBtn2,
						fillBtn2,
						resetBtn2,
					};
				
				foreach ( Control ctr in frameEnables )
				{
					ctr.Enabled = false;
				}
				
				barLabelLbl2.Text = "";
				glazingLabelLbl2.Text = "";
				
				imgBarDp2.Enabled = false;
			}

            DataItem idOnly = new DataItem();
            // Redraws the whole element into imgDp before the pointer is closed and the guard is
            // cleared.
            ElemDlg_Elevation.cpl_dcl_image_elem(this.imgDp, dtaFp.get(), idOnly);
			DtaFilePointer.close( ref dtaFp );
			
			m_defaults_is_running = false;
		}
		
		/// <summary>
		/// Only checks the guard.
		/// </summary>
		private void joinAction( string key )
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}
		
		/// <summary>
		/// Returns without checking the guard.
		/// </summary>
		private void barTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			return;
		}

		/// <summary>
		/// Each join-tab handler from here down to joinEditBtn_Click only checks the guard and
		/// returns.
		/// </summary>
		private void joinTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void contLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void isContBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void adjLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void isAdjBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}

		private void cutLstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}

		private void zRadio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void sRadio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void xRadio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void _0Radio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void _1Radio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void gRadio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void s2Radio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void g2Radio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void nRadio_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void wChk_CheckedChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}
		
		private void dist1Tb_Validating(object sender, CancelEventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}

		private void mode1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}

		private void notch1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}
		
		private void dist0Tb_Validating(object sender, CancelEventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}

		}

		private void mode0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void notch0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		private void joinEditBtn_Click(object sender, EventArgs e)
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}

		/// <summary>
		/// Sets and clears the guard with no control updates in between, so the join controls keep
		/// their designer state.
		/// </summary>
		private void joinDefaults()
		{
			m_defaults_is_running = true;

			
			m_defaults_is_running = false;
		}
		
		/// <summary>
		/// Only checks the guard.
		/// </summary>
		private void rasterAction( string key )
		{
			if ( m_defaults_is_running)
			{
				return;
			}
		}
		
		/// <summary>
		/// Sets and clears the guard with no control updates in between.
		/// </summary>
		private void rasterDefaults()
		{
			m_defaults_is_running = true;
		
			m_defaults_is_running = false;
		}
		
		/// <summary>
		/// Each panel-tab handler from here down to resetBtn3_Click only checks the guard and
		/// returns.
		/// </summary>
		private void cposLb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }

        private void isPanelChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }

        private void panelEditBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }

        private void imgPanelDp_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }

        private void fillBtn3_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }

        private void resetBtn3_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }
        }
		
		/// <summary>
		/// Sets and clears the guard with no control updates in between, so the panel controls keep
		/// their designer state.
		/// </summary>
		private void panelDefaults()
		{
			m_defaults_is_running = true;

		
			m_defaults_is_running = false;
		}

		//Methoden
		private void imageElemBar( CplDisplayImage dp, Ename barObj, Ename barParm, Ename glazingObj, Ename glazingParm, double width, int? center )
		{
            DtaFilePointer obj = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, barObj );
            DtaFilePointer glObj = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, glazingObj );
            DtaFilePointer pm = DtaFilePointer.open(DtaType.LmpPar3d, DtaFilePointer.kReadWrite, barParm );
			DtaFilePointer glPm = DtaFilePointer.open( DtaType.LmpPar3d, DtaFilePointer.kReadWrite, glazingParm );

			// Clears the previous preview before anything is added, so repeated calls do not stack
			// drawings.
			dp.gdx().clear();
			
			Matrix3d elemMtx = new Matrix3d();
			// For example, with width 60: center 1 uses the identity axes at the origin, center 2
			// uses setToSRM with an offset of 30 along x, and null uses an offset of 60.
			if ( center != null && center == 1 )
			{
				elemMtx.setCoordSystem( new Point3d( 0, 0, 0 ), new Vector3d(1,0,0), new Vector3d(0,1,0), new Vector3d(0,0,1) );
			}
			else if ( center != null && center == 2 )
			{
				elemMtx.setToSRM( new Point3d(1,1,1), 0, new Vector3d( width / 2, 0, 0 ) );
			}
			else
			{
				elemMtx.setToSRM( new Point3d(1, 1, 1), 0, new Vector3d( width, 0, 0 ) );
			}

			// MTX is stored on the glazing parameter before the glazing display list is built, so
			// the glazing is drawn at this placement.
			glPm.set( new object[]{ "MTX" }, elemMtx );
			
			if ( !Ename.isNullOrEmpty( barObj ) )
			{
                // The bar is drawn with a Lui3d pointer opened on barParm, not with the LmpPar3d
                // pointer pm.
                DtaFilePointer barParmS = DtaFilePointer.open(DtaType.Lui3d, DtaFilePointer.kReadWrite, barParm);
				dp.gdx().AddDisplayList( DalreLor.Main.gdx_image_bar( obj, barParmS ) );
			}

			// The glazing is drawn whenever its pointer is non-null, while the bar is drawn only
			// when barObj is not empty.
			if ( glObj != null )
			{
				dp.gdx().AddDisplayList( DalreLor.Main.gdx_image_bar( glObj, glPm ) );
			}
			
			// A highlight-colour point at the origin marks the bar's position.
			uint barColor = GdxBasics.flag_make( 0, Gdx.color.COLOR_HL );
			
			DalreLor.Color col = new DalreLor.Color();
			col.setColor( 1 );
			
			dp.gdx().imagePt( null, barColor, new Point3d( 0, 0, 0 ),  col );

			// null != 1 is true in C#, so the placement marker is drawn for frame calls (null) and
			// off-centre calls (2); only center 1 leaves it out.
			if ( center != 1 )
			{
				uint elemMtxC = GdxBasics.flag_make( Gdx.color.COLOR_REF );
				dp.gdx().imagePt( null, elemMtxC, new Point3d( 0, 0, 0 ), col, elemMtx );
			}
			
			if ( !Ename.isNullOrEmpty( glazingObj ) )
			{
				// Only with center 2 a second glazing is drawn, mirrored through (-1,1,1) at
				// -width/2, overwriting MTX. For example, width 60 gives glazing at +30 and -30.
				if ( center != null && center == 2 )
				{

					Matrix3d mgl = new Matrix3d();
					mgl.setToSRM( new Point3d(-1,1,1), 0, new Vector3d( -width / 2, 0, 0 ) );
					glPm.set( new object[]{ "MTX" }, mgl );
	
					uint glzOrigMtxC = GdxBasics.flag_make( Gdx.color.COLOR_REF );
					dp.gdx().imagePt( null, glzOrigMtxC, new Point3d( 0, 0, 0 ), col, mgl );
	
					dp.gdx().AddDisplayList( DalreLor.Main.gdx_image_bar( glObj, glPm ) );
				}
			}
			
			// Fits the view after every display list and marker has been added.
			dp.zoomExtents();

			// Closes the object and glazing pointers.
			DtaFilePointer.close( ref obj );

			DtaFilePointer.close( ref glObj );

		}
    }
}
