/*
 * Loads the stored data of the panel picked through Main.editObj into the panel edit dialog's
 * controls and applies the admin actions chosen in it. extend_defaults reads the properties of one
 * serial number and sets the seal, resin, edge, chamfer, fill, coating, insulation and easy
 * controls. admin_defaults fills the label, country and order area, and admin_action dispatches on
 * a key string, often calling defaults0 and admin_defaults again to refresh. The
 * m_defaults_is_running flag is set while either defaults method runs, and admin_action returns at
 * once while it is set. The chosen serial number is kept in the config under "*PANEL_EDIT*",
 * "SNR", so both methods resolve the same one.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
using DalreLor.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriNia.Dialoge {
  public partial class PanelEditDlg : CplForm {
    /// <summary>
    /// Opens two pointers on the same panel: dfp for OBJPROP data and prp for PANEL_SN data. Serial
    /// properties are read from prp, while CHAMFER_FLAG is written and EASY is read through dfp.
    /// Both pointers are closed before the flag is cleared.
    /// </summary>
    void extend_defaults() {
      m_defaults_is_running = true;

      DataItem       obj       = null;
      Object[]       objKeyLst = { };

      Ename          ent       = new Ename();
      DtaFilePointer dfp       = new DtaFilePointer();
      // If Main.editObj returns false, dfp stays the default-constructed pointer rather than null,
      // so later calls go to that empty pointer.
      if( Main.editObj( ref ent, "PANEL" ) )
        dfp = DtaFilePointer.open( DtaType.OBJPROP, DtaFilePointer.kReadWrite, ent );

      // UNITS ////////////////////////////////////////////////
      lUnit units = default( lUnit );
      // drw is the same pointer as dfp. A key starting with "" addresses a panel-level value;
      // without a stored INSUNIT the drawing's unit is used.
      DtaFilePointer drw = dfp;
      if( !drw.lobjGet( new Object[] { "", "INSUNIT" }, ref units ) )
        units = Main.acadUnitGet();

      // SERIAL NUMBER ////////////////////////////////////////
      
      DtaFilePointer prp = DtaFilePointer.open(DtaType.PANEL_SN, DtaFilePointer.kReadWrite, ent);
      
      // SN LIST
      Object[] snLst = new Object[] { };
      // Sorting ascending makes snLst[0] the lowest serial number, which is the fallback below.
      prp.dir("SN", ref snLst);
      Array.Sort(snLst);

      // SERIAL LST DGV
      int snr = -1;
      // The remembered serial number is replaced by the lowest one when it is not in the list,
      // e.g. stored 7 with serials {1,2,3} gives 1. With no serials it keeps the config value, or
      // -1 if none is stored.
      Main.cfgGet(new Object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
      if( snLst.Length > 0 && !snLst.Contains( snr ) ) snr = (int) snLst[ 0 ];

      // SERIAL PROPERTIES
      string type = "";
      string resin = "";
      string edge = "";
      double edgeAng = Math.PI/2;
      double chamfer = -1;
      string fill = "";
      string coatW = "";
      string coatR = "";
      string mat = "";

      DataItem prpSn = null;
      if( prp != null )
        prpSn = prp.get( "SN" );
      // An empty item stands in when "SN" is missing, so the many prpSn.get calls below still have
      // a target.
      if( prpSn == null )
        prpSn = new DataItem();

      DataKey dtaKey = new DataKey();
      // Keys are paths of the form {serial number, section}, here the GEN section of the current
      // serial number.
      dtaKey.set( new Object[] { snr, "GEN" } );
      DataItem prpGen = new DataItem();
      if( prpSn != null )
        prpGen = prpSn.get( dtaKey );


      DataItem prpSeal = new DataItem();
      dtaKey = new DataKey();
      dtaKey.set( new Object[] { snr, "SEAL" } );
      prpSeal = new DataItem();
      if( prpSn != null )
        prpSeal = prpSn.get( dtaKey );
      // A serial number without a SEAL section is handled as having no seal type.
      if( prpSeal == null )
        prpSeal = new DataItem();
      type = ""; prpSeal.get( "TYPE", ref type);
      // The stored value "NUL" counts as no seal, so every seal control below is disabled.
      type = type != "NUL" ? type : "";

      resin = ""; prpSn.get( new Object[] { snr, "RESIN" }, ref resin );
      // edgeFound records whether an EDGE entry exists at all; the edge controls depend on its
      // presence, not on the value being non-empty.
      edge = ""; bool edgeFound = prpSn.get( new Object[] { snr, "EDGE" }, ref edge );
      // Without stored values the edge angle defaults to π/2 and chamfer to -1, which below means
      // no chamfer.
      edgeAng = Math.PI/2.0; prpSn.get( new Object[] { snr, "EDGE_ANG" }, ref edgeAng );
      chamfer = -1; prpSn.get( new Object[] { snr, "CHAMFER" }, ref chamfer );
      fill = ""; prpSn.get( new Object[] { snr, "FILL" }, ref fill );
      coatW = ""; prpSn.get( new Object[] { snr, "COAT_W" }, ref coatW );
      coatR = ""; prpSn.get( new Object[] { snr, "COAT_R" }, ref coatR );
      mat = ""; prpSn.get( new Object[] { snr, "MAT" }, ref mat );


      // SERIAL NUMBER

      Main.cfgSet( new Object[] { "*PANEL_EDIT*", "SNR" }, snr );
      // Saving the resolved serial number back to the config before the grid fill makes
      // admin_action and the next call pick the same one.
      ath_panel_sn_gen( dfp );

      CplColumnProp dp = new CplColumnProp();
      // Column 0 shows floats converted from the panel's units with two decimals.
      dp.baseUnits = units;
      dp.format = Main.lunits();
      dp.type = CplDataGridView.DataType.kFloat;
      dp.prec = 2;
      dp.flag = 71;
      dp.align = CplColumnProp.ColumnAlign.A_MiddleCenter;
      sn_lst2_dgv.setColProp(0, dp);

      ArrayList lst = new ArrayList();
      if ( dfp != null )
        lst = ath_panel_sn_lst( dfp.get( null ), false, 0 );
      // Rows are updated in place, and rows past the new count are removed, so no lines from a
      // longer earlier list remain.
      for( int i=0; i < lst.Count; i++)
        sn_lst2_dgv.UpdateLine( i, (object[]) lst[i] );
      sn_lst2_dgv.RemoveLinesFrom( lst.Count );

      // The grid row to select is the serial number's position in the sorted list; while
      // rowChanged is set the current selection is left alone.
      int ril = snLst.Contains( snr ) ? snLst.IndexOf( snr ) : -1;
      if( ril != -1 && !rowChanged ) {
        sn_lst2_dgv.CurrentCell = sn_lst2_dgv.Rows[ ril ].Cells[ 0 ];
        sn_lst2_dgv.Rows[ ril ].Selected = true;
      }
      // Without a serial number (-1) the grid is disabled.
      sn_lst2_dgv.Enabled = snr != -1;

      // set cells readonly
      for( int i = 0; i < sn_lst2_dgv.RowCount; i++ ){
        // The first two columns are read-only in every row.
        sn_lst2_dgv.setReadOnly( i, 0, true );
        sn_lst2_dgv.setReadOnly( i, 1, true );
      }

      // The list is filled only when a seal type is set, so with no type the combo stays empty and
      // disabled.
      seal_cb.Items.Clear();
      if( type.Length > 0 ) {
        // Items are the key names under the SEAL config entry, or each key's LABEL passed through
        // Main.dLabel when that label is non-empty.
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "SEAL" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );

        // KEIN SPACE MATERIAL
        if ( mat != "SPACE" && objKeyLst.Contains( "SEAL" ) )
          objKeyLst = objKeyLst.Remove( "SEAL" );

        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "SEAL", key, "LABEL" }, ref lbl ) && lbl!="")
            seal_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            seal_cb.Items.Add( key );
        }

        // Item index equals key index because items are added in key order, also after "SEAL" was
        // removed. The count check guards against a key list longer than the combo.
        if ( objKeyLst.Length > 0 && objKeyLst.Contains( type ) ) {
          int ci = objKeyLst.IndexOf( type );
          if( seal_cb.Items.Count > ci )
            seal_cb.SelectedIndex = ci;
        }
      }
      seal_cb.Enabled = type.Length > 0;

      is_seal_chk.Checked = type.Length > 0;
      // A seal can be switched on only while no resin is set.
      is_seal_chk.Enabled = resin.Length <= 0;
      seal_edit_btn.Enabled = type.Length > 0;


      resin_cb.Items.Clear();
      if ( resin.Length > 0 ){
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );

        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN", key, "LABEL" }, ref lbl ) && lbl!="")
            resin_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            resin_cb.Items.Add( key );
        }
      }

      // The key list is read again even when resin is empty; the combo then has no items, so the
      // count check skips the selection.
      obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN" } );
      objKeyLst = new Object[] { };
      if( obj != null ) obj.getKeyList( ref objKeyLst );

      if ( objKeyLst.Length > 0 && objKeyLst.Contains( resin ) ) {
        int ci = objKeyLst.IndexOf( resin );
        if( resin_cb.Items.Count > ci )
          resin_cb.SelectedIndex = ci;
      }
      resin_cb.Enabled = resin.Length > 0;

      is_resin_chk.Checked = !(resin == "");
      is_resin_chk.Enabled = ath_panel_resin_enable( snr, prpSn );
      resin_edit_btn.Enabled = resin.Length > 0;


      edge_cb.Items.Clear();
      // The edge options use the same key-to-item order as the seal list, so the index of edge in
      // the keys is its combo index.
      if( edgeFound ) {
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "EDGE" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );
        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "EDGE", key, "LABEL" }, ref lbl ) && lbl!="")
            edge_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            edge_cb.Items.Add( key );
        }
      }

      if( edgeFound ) {
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "EDGE" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );
        if( objKeyLst.Length > 0 && objKeyLst.Contains( edge ) ) {
          int index = objKeyLst.IndexOf( edge );
          if( edge_cb.Items.Count > index )
            edge_cb.SelectedIndex = index;
        }
      }
      edge_cb.Enabled = edgeFound;

      is_edge_chk.Checked = edgeFound;

      string type_gen = ""; prpSn.get( new Object[] { snr, "GEN", "TYPE" }, ref type_gen );
      // An edge can be added only when there is no seal, no resin and the GEN TYPE is "FOLIE".
      is_edge_chk.Enabled = type.Length <= 0 && resin.Length <= 0 && type_gen == "FOLIE";
      edge_edit_btn.Enabled = edgeFound;

      // set edge angle textbox text
      if( is_edge_chk.Checked )
        edge_ang_tb.setVal( edgeAng );
      else
        edge_ang_tb.Text = "";
      edge_ang_tb.Enabled = edgeFound;

      // set chamfer
      if( chamfer != -1 ) {
        // Without a stored flag both bits are set (3). Bit 1 checks chamfer 1 and bit 2 checks
        // chamfer 2, e.g. 2 checks only chamfer 2.
        int chamfer_flags = 3;
        prpSn.get( new Object[] { snr, "CHAMFER_FLAG" }, ref chamfer_flags );
        // The flag read from the PANEL_SN data is copied into the OBJPROP data under the same
        // serial number.
        dfp.lobjSet( new Object[] { "SN", snr, "CHAMFER_FLAG" }, chamfer_flags );
        chamfer_tb.setVal( chamfer );
        chamfer_tb.Enabled = true;
        is_chamfer1_chk.Checked = (chamfer_flags & 1) == 1;
        is_chamfer1_chk.Enabled = true;
        is_chamfer2_chk.Checked = (chamfer_flags & 2) == 2;
        is_chamfer2_chk.Enabled = true;
      } else {
        // With no chamfer, null is written for the flag. The boxes can be enabled only with no
        // seal, no resin and a non-empty edge value.
        dfp.lobjSet( new Object[] { "SN", snr, "CHAMFER_FLAG" }, null );
        chamfer_tb.Text = "";
        chamfer_tb.Enabled = false;
        is_chamfer1_chk.Checked = false;
        is_chamfer1_chk.Enabled = type.Length <= 0 && resin.Length <= 0 && edge.Length > 0;
        is_chamfer2_chk.Checked = false;
        is_chamfer2_chk.Enabled = type.Length <= 0 && resin.Length <= 0 && edge.Length > 0;
      }

      fill_cb.Items.Clear();
      if( fill.Length > 0) {
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );
        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL", key, "LABEL" }, ref lbl ) && lbl!="")
            fill_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            fill_cb.Items.Add( key );
        }
      }

      // Same pattern as the resin list: the key list is always re-read, and a selection is made
      // only when the combo has items.
      obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL" } );
      objKeyLst = new Object[] { };
      if( obj != null ) obj.getKeyList( ref objKeyLst );

      if( objKeyLst.Length > 0 && objKeyLst.Contains( fill ) ) {
        int index = objKeyLst.IndexOf( fill );
        if( fill_cb.Items.Count > index )
          fill_cb.SelectedIndex = index;
      }
      fill_cb.Enabled = fill.Length > 0;

      is_fill_chk.Checked = fill.Length > 0;
      // Fill is allowed only for material "SPACE" and only without resin.
      is_fill_chk.Enabled = resin.Length <= 0 && mat == "SPACE";
      fill_edit_btn.Enabled = fill.Length > 0;

      coat_w_cb.Items.Clear();
      if( coatW.Length > 0) {
        // Both coating combos take their options from the COAT config entry.
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );
        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT", key, "LABEL" }, ref lbl ) && lbl!="")
            coat_w_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            coat_w_cb.Items.Add( key );
        }
      }


      obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT" } );
      objKeyLst = new Object[] { };
      if( obj != null ) obj.getKeyList( ref objKeyLst );

      if( objKeyLst.Length > 0 && objKeyLst.Contains( coatW ) ) {
        int index = objKeyLst.IndexOf( coatW );
        if( coat_w_cb.Items.Count > index )
          coat_w_cb.SelectedIndex = index;
      }
      coat_w_cb.Enabled = coatW.Length > 0;

      is_coat_w_chk.Checked = coatW.Length > 0;
      // Coatings are allowed only for materials other than "SPACE" and only without resin.
      is_coat_w_chk.Enabled = resin.Length <= 0 && mat != "SPACE";
      coat_w_edit_btn.Enabled = coatW.Length > 0;


      coat_r_cb.Items.Clear();
      if( coatR.Length > 0) {
        obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT" } );
        objKeyLst = new Object[] { };
        if( obj != null ) obj.getKeyList( ref objKeyLst );
        foreach( string key in objKeyLst ) {
          string lbl = "";
          if( Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT", key, "LABEL" }, ref lbl ) && lbl!="")
            coat_r_cb.Items.Add( Main.dLabel( lbl, null ) );
          else
            coat_r_cb.Items.Add( key );
        }
      }

      obj = Main.cfgGet( new Object[] { "*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT" } );
      objKeyLst = new Object[] { };
      if( obj != null ) obj.getKeyList( ref objKeyLst );

      if( objKeyLst.Length > 0 && objKeyLst.Contains( coatR ) ) {
        int index = objKeyLst.IndexOf( coatR );
        if( coat_r_cb.Items.Count > index )
          coat_r_cb.SelectedIndex = index;
      }
      coat_r_cb.Enabled = coatR.Length > 0;

      is_coat_r_chk.Checked = coatR.Length > 0;
      is_coat_r_chk.Enabled = resin.Length <= 0 && mat != "SPACE";
      coat_r_edit_btn.Enabled = coatR.Length > 0;

      // isolation button

      string objType = "";
      prpSn.get( new Object[] { snr, "GEN", "TYPE" }, ref objType );
      // A GEN TYPE of "DM" marks the panel as insulated and enables the insulation button.
      if ( objType == "DM" ) {
        is_ins_chk.Checked = true;
        insulation_btn.Enabled = true;
      }
      else {
        is_ins_chk.Checked = false;
        insulation_btn.Enabled = false;
      }

      // Insulation can be toggled only with no resin and no fill, and only for materials "SPACE"
      // or "SYSTEM".
      is_ins_chk.Enabled = resin.Length <= 0 && fill.Length <= 0 && new string[] { "SPACE", "SYSTEM" }.Contains( mat );

      // easy settings 
      is_easy_chk.Enabled = Main.matEdgeEnable( mat );
      // Easy settings count as present whenever an EASY entry exists for the serial number in the
      // OBJPROP data.
      Object easy = dfp.get(new object[]{"SN", snr, "EASY"});
      bool easyExist = easy != null;
      is_easy_chk.Checked = easyExist;
      easy_obj_btn.Enabled = easyExist;

      // activate easy side check if panel has a neighbour
      Object[] objKeyLstCpy = new Object[ snLst.Length ];
      // Dropping the first and last of the sorted serials leaves the inner ones, e.g. {1,2,3,4}
      // gives {2,3}. With one or two serials nothing remains, so the side check stays disabled.
      if( snLst.Length > 0 ) {
        snLst.CopyTo( objKeyLstCpy, 0 );
        objKeyLstCpy = objKeyLstCpy.RemoveAt(0);
        if( objKeyLstCpy.Length > 0)
          objKeyLstCpy = objKeyLstCpy.RemoveAt(objKeyLstCpy.Length-1);
      }
      easy_side_chk.Enabled = snr != -1 && easyExist && objKeyLstCpy.Contains( snr );

      int easySide = 0;
      // Only a stored SIDE of 1 checks the box, and only when an EASY entry exists.
      dfp.lobjGet(new Object[]{"SN", snr, "EASY", "SIDE"}, ref easySide);
      easy_side_chk.Checked = easyExist && easySide == 1;

      image();

      DtaFilePointer.close( ref prp );
      DtaFilePointer.close( ref dfp );

      // Cleared only at the end, so admin_action ignores every control change made above.
      m_defaults_is_running = false;
    }

    private void admin_action( string key ) {
      // Returns while a defaults method is filling controls, so their change events do not run
      // actions.
      if( m_defaults_is_running != false )
        return;

      Ename ent = new Ename();
      DtaFilePointer dfp = new DtaFilePointer();
      if( Main.editObj( ref ent, "PANEL" ) )
        dfp = DtaFilePointer.open( DtaType.OBJPROP, DtaFilePointer.kReadWrite, ent );

      String pCountry = "";
      // The dialog's own country setting wins; the global "_COUNTRY" value is read only when it is
      // missing.
      if( !Main.cfgGet( new Object[] { "*PANEL_EDIT*", "COUNTRY" }, ref pCountry ) )
        Main.cfgGet( "_COUNTRY", ref pCountry );

      String pName = "";
      if( !dfp.lobjGet( new Object[] { "", "NAME" }, ref pName ) )
        dfp.lobjGet( "NAME", ref pName );

      String pLabel = "";
      dfp.lobjGet( new Object[] { "", "LABEL" }, ref pLabel );

      String pOrder = "";
      dfp.lobjGet( new Object[] { "", "ORDER" }, ref pOrder );

      DataItem dataSn = dfp.get( "SN" );
      Object[] snLst = new Object[] { };
      if( dataSn != null )
        dataSn.getKeyList( ref snLst );
      // Removing the empty key leaves only serial numbers, so the sort and the int cast below see
      // integer keys.
      snLst = snLst.Remove( "" );
      Array.Sort( snLst );

      int snr = -1;
      Main.cfgGet( new Object[] { "*PANEL_EDIT*", "SNR" }, ref snr );
      if( snLst.Length > 0 && !snLst.Contains( snr ) ) snr = (int) snLst[ 0 ];

      if( key == "restore" ) {
        int result = 0;
        // Result 1 reloads the whole dialog; result 2 closes it with m_ret set to 6, the same code
        // as the "object" action.
        result = SolriNia.LspDlg.ObjRestore( "PANEL", 1, this.Handle.ToInt64() );
        if( result == 1 ) {
          init();
          defaults0();
          admin_defaults();
        }
        else if( result == 2 ) {
          m_ret = 6;
          Close();
        }
      }
      else if( key == "save" ) {
        bool result = false;
        result = SolriNia.LspDlg.ObjSave( "PANEL", this.Handle.ToInt64() );
        if( result ) {
          defaults0();
          admin_defaults();
        }
      }
      else if( key == "object" ) {
        m_ret = 6;
        Close();
      }
      else if( key == "reset" ) { // erases all serial numbers
        // The whole panel data is replaced by an item that holds only the panel-level TYPE
        // "PANEL", so every SN entry is lost.
        DataItem d = new DataItem();
        d.set( new Object[] { "", "TYPE" }, "PANEL" );
        dfp.set( null, d );
        defaults0();
        admin_defaults();
      }
      else if( key == "country" ) {
        // The label text is shown again in the newly chosen country, and that choice is stored for
        // later dialogs.
        string country = country_cb.getCountryCode(country_cb.SelectedIndex);
        label_tb.Text = Main.bezGet( pLabel, country );
        Main.cfgSet( new Object[]{ "*PANEL_EDIT*", "COUNTRY" }, country );
      }
      else if( key == "label_edit" ) {
        String label = label_edit_btn.Clicked( pLabel, pCountry );
        // An empty result from the edit button stores nothing and leaves the label as it was.
        if( label.Length > 0) {
          label_tb.Text = Main.bezGet( label, pCountry );
          label_edit_btn.Enabled = label != "";
          dfp.set( new Object[] { "", "LABEL" }, label );

          obj_label.Text = Main.objLabelHeader( Main.panelGen( ent ) );
        }
      }
      else if( key == "label" ) {
        // Validate writes the checked text back into pLabel by reference before it is stored.
        label_tb.Validate( ref pLabel, pCountry );
        label_edit_btn.Enabled = pLabel != "";
        dfp.set( new Object[] { "", "LABEL" }, pLabel );
        // The header is rebuilt from Main.panelGen, so it shows the label just stored.
        obj_label.Text = Main.objLabelHeader( Main.panelGen( ent ) );
      }
      else if( key == "order" ) {
        DataItem objProps = Main.panelGen( ent );
        String order = SolriNia.Ath.objOrderMenu( objProps );
        dfp.set( new Object[] { "", "ORDER" }, order );
        lbl_order.Text = order;

        obj_label.Text = Main.objLabelHeader( objProps );
      }
      else if( key == "txtgen" ) {
        // merge TXTGEN props
        DataItem props = dfp.get( null );
        // The stored properties are merged into the generated panel data, and the result replaces
        // the stored data before the text dialog opens.
        if ( props != null) {
          DataItem g = Main.panelGen( ent );
          g.mergeFrom( props, true );
          dfp.set( null, g );
        }

        // A separate pointer is handed to the text dialog and disposed by the using block; the
        // controls are refreshed only when openDlg returns true.
        DtaFilePointer pDta = DtaFilePointer.open( DtaType.OBJPROP, DtaFilePointer.kReadWrite, ent, "" );
        using ( pDta ) {
          if( txtgen_btn.openDlg( "PANEL", pDta ) )
            defaults0();
        }
      }

      DtaFilePointer.close( ref dfp );
    }

    private void admin_defaults() {
      // Blocks admin_action while the label, country and order controls are filled.
      m_defaults_is_running = true;

      Ename ent = new Ename();
      DtaFilePointer dfp = new DtaFilePointer();
      if( Main.editObj( ref ent, "PANEL" ) )
        dfp = DtaFilePointer.open( DtaType.OBJPROP, DtaFilePointer.kReadWrite, ent );

      String pCountry = "";
      if( !Main.cfgGet( new Object[] { "*PANEL_EDIT*", "COUNTRY" }, ref pCountry ) )
        Main.cfgGet( "_COUNTRY", ref pCountry );

      String pLabel = "";
      dfp.lobjGet( new Object[] { "", "LABEL" }, ref pLabel );

      String pOrder = "";
      DataItem g = Main.panelGen( ent );
      string k3 = Main.objKey( g, 3 );
      string ko = Main.objKey( g, 4 );
      // When key levels 3 and 4 of the generated data match, the panel's own ORDER is shown;
      // otherwise the order is looked up by the level-4 key.
      if( k3 == ko ) {
        dfp.get( new Object[] { "", "ORDER" }, ref pOrder );
      }
      else {
        SolriNia.Ath.objOrderGet( ko, ref pOrder );
      }

      country_cb.selectCountry( pCountry );
      name_lbl.setTxt( dfp );
      prodsys_lbl.setTxt( dfp );
      label_tb.Text = Main.bezGet( pLabel, pCountry );
      label_edit_btn.Enabled = pLabel.Length > 0;
      lbl_order.Text = pOrder;

      Object[] keyLst = new Object[] { };
      if( dfp != null )
        dfp.dir( "SN", ref keyLst );
      // Label, country, order and text controls are usable only when at least one serial number
      // exists; otherwise the order text is cleared.
      if( keyLst.Length > 0 ) {
        country_cb.Enabled = label_tb.Enabled = label_edit_btn.Enabled = btn_order.Enabled = txtgen_btn.Enabled = true;
      }
      else {
        country_cb.Enabled = label_tb.Enabled = label_edit_btn.Enabled = btn_order.Enabled = txtgen_btn.Enabled = false;
        lbl_order.Text = "";
      }
      // The object button is disabled when the dialog runs as a sub-dialog.
      object_btn.Enabled = !isSubDlg();


      image();

      DtaFilePointer.close( ref dfp );
      m_defaults_is_running = false;
    }
    // Gibt die Indizes der neu an ein vorhandenes Sandwichpanel anreihbaren Panels zurueck.
    //      IN: obj -> Ename des Objektes
    //      OUT: 	Reihung ist innen nach außen
    public static int[] ath_panel_sandwich_enable( Ename obj ) {
      // Tests only the lowest and highest serial numbers. An end is returned if there is more than
      // one serial, its MAT is found and passes Main.matEdgeEnable, Main.sheetCsR0 succeeds for
      // its GEN data, and the MAT read at keyLst.Reverse()[1] is "SPACE".
      int[] its = new int[]{};
      DtaFilePointer prp = DtaFilePointer.open( DtaType.PANEL_SN, DtaFilePointer.kReadWrite, obj );
      DataItem snRaw = prp.get( "SN" );
      if( snRaw == null )
        snRaw = new DataItem();
      Object[] keyLst = new Object[] { };
      prp.dir( "SN", ref keyLst );
      Array.Sort(keyLst);
      int maxi = 0;
      int mini = 0;
      // With no serials both ends stay 0, so multip is false and an empty array is returned; the
      // same holds for a single serial.
      if( keyLst != null && keyLst.Length > 0) {
        mini = (int) keyLst[0];
        maxi = (int) keyLst[ keyLst.Length - 1 ];
      }

      bool multip = !maxi.Equals( mini );
      string mat = "";
      bool matOk = snRaw.get( new Object[]{ maxi, "MAT" }, ref mat );
      bool mat_edge_enabled = Main.matEdgeEnable( mat );
      DataItem gen = null;
      if( snRaw != null )
        gen = snRaw.get(new Object[]{maxi, "GEN"});
      // Only the success flag of Main.sheetCsR0 is used here; the value written to thkOut is not
      // read again.
      double thkOut = Double.MaxValue;
        bool thkOk = Main.sheetCsR0(ref thkOut, gen);
      bool innerMatOk = false;

      if( keyLst.Length > 1 ) {
        // The read overwrites mat, but mat_edge_enabled has already been computed from the end's
        // own material.
        innerMatOk = snRaw.get(new Object[]{keyLst.Reverse()[1], "MAT"}, ref mat) && mat == "SPACE";
      }
      if ( multip )
        if ( matOk )
          if ( mat_edge_enabled )
            if ( thkOk )
              if ( innerMatOk ) {
                // The highest serial is inserted first and the lowest later at index 0, so with
                // both passing the result is {lowest, highest}, e.g. {1,3} for serials {1,2,3}.
                its = its.InsertAt( 0, maxi );
              }

      multip = !maxi.Equals( mini );
      matOk = snRaw.get( new Object[]{ mini, "MAT" }, ref mat );
      mat_edge_enabled = Main.matEdgeEnable( mat );
      if( snRaw != null )
        gen = snRaw.get(new Object[]{mini, "GEN"});
      thkOut = Double.MaxValue;
      thkOk = Main.sheetCsR0(ref thkOut, gen);
      if( keyLst.Length > 1) {
        innerMatOk = snRaw.get(new Object[]{keyLst.Reverse()[1], "MAT"}, ref mat ) && mat == "SPACE";
      }
      if ( multip )
        if ( matOk )
          if ( mat_edge_enabled )
            if ( thkOk )
              if ( innerMatOk ) {
                its = its.InsertAt( 0, mini );
              }

      DtaFilePointer.close( ref prp );
      return its;
    }

    // Array von Material-Namen
    private string[] ath_st3d_panel_mat() {
      // Collects all material names from MatMgr.matDrawAll and passes them with "SPACE" through
      // cpl.lst_cons_uniq. The final alphabetical sort fixes the order, whatever order that call
      // leaves.
      string[] mats = new string[]{};
      MatMgr matMgr = new MatMgr();
      matMgr.matDrawAll(ref mats, true);
      mats = cpl.lst_cons_uniq( "SPACE", mats );
      Array.Sort( mats );
      return mats;
    }
  }
}
