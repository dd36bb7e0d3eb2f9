/*
 * Exposes LISP functions and one AutoCAD command that connect LISP code to .NET dialogs, an ERP
 * lookup, a palette set and a statics workflow. The RB_ helpers test and read TypedValue type
 * codes, and the two LispToCSharpToLisp functions show how values and nested lists are passed back
 * to LISP. Most dialog wrappers open a modal dialog and return its m_ret, and a few also reset a
 * MODE entry in the configuration. The ERP functions share one static system object, created
 * lazily, while the palette set is kept in an instance field and is hidden rather than destroyed.
 * The statics flow runs a dialog, creates an object, explodes it into a new numbered block and
 * lets the user place that block with a jig before the object is created again at the picked
 * point.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;

using SolriNia.Interfaces;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Dialoge;
using SolriNia.Util;
using SolriNia.ERP.Interfaces;
using SolriNia.ERP;
using SolriNia.Models.Static;

using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using SamplerStatus = Autodesk.AutoCAD.EditorInput.SamplerStatus;

namespace NetCommands
{
    /// <summary>
    /// _ps is an instance field, so each instance of this class keeps its own palette set, while
    /// _ERPSystem is static and shared by every instance.
    /// </summary>
    public class AthCommands
	{
		// Codes for the rb_table property of a result_buffer object
		private const int RTNONE   = 5000; // No result 
		/// <summary>
		/// These numbers are compared against TypedValue.TypeCode and used to build return values,
		/// so they must match the codes that LISP arguments arrive with.
		/// </summary>
		private const int RTREAL   = 5001; // Real
		private const int RTPOINT  = 5002; // 2D point
		private const int RTSHORT  = 5003; // Integer number (a C Short)
		private const int RTANG    = 5004; // Angle
		private const int RTSTR    = 5005; // String
		private const int RTENAME  = 5006; // Entity name
		private const int RTPICKS  = 5007; // PickSet selection set
		private const int RTORINT  = 5008; // Orientation
		private const int RT3DPOINT= 5009; // 3D point
		private const int RTLONG   = 5010; // Integer number (a C Long)
		private const int RTVOID   = 5014; // Blank symbol
		private const int RTLB     = 5016; // List begin (Left paren)
		private const int RTLE     = 5017; // List end (Right paren)
		private const int RTDOTE   = 5018; // Dotted pair mark
		private const int RTNIL    = 5019; // nil
		private const int RTDXF0   = 5020; // flag indicating integer DXF code
		private const int RTT      = 5021; // T
		private const int RTRESBUF = 5023; // ResultBuffer Object
		private const int RTMODELESS = 5027; // LISP is thinking, accept only AutoCAD commands. 
		/// <summary>
		/// LispToCSharpToLisp1 returns this code when its selector string matches none of the named
		/// cases.
		/// </summary>
		private const int RTNORM   = 5100; // Request or result  OK
		/// <summary>
		/// Stays null while ERPFactory.Create fails, so each later ERP call tries to create it
		/// again; after one success every call reuses the same object and its connection.
		/// </summary>
		private static IERPSystem _ERPSystem = null;
		/// <summary>
		/// Created by the first FPLATE open and kept afterwards; ath_palette_close only hides it,
		/// so a later open reuses it.
		/// </summary>
		private PaletteSet _ps;

		/// <summary>
		/// A LISP boolean arrives as one of two separate type codes, nil or T, so both count as
		/// boolean.
		/// </summary>
		private bool RB_ISBOOL( TypedValue arg ) {
			if ((arg.TypeCode == RTNIL) || (arg.TypeCode == RTT))
				return true;
			return false;
		}
		/// <summary>
		/// Any code other than RTT gives false, so callers test RB_ISBOOL first to tell a real nil
		/// apart from a value of another type.
		/// </summary>
		private bool RB_BOOL( TypedValue arg ) {
			if (arg.TypeCode == RTNIL) return false;
			if (arg.TypeCode == RTT) return true;
			// Error
			return false;
		}
		private bool RB_ISSTR( TypedValue arg ) {
			if (arg.TypeCode == RTSTR)
				return true;
			return false;
		}
		private bool RB_ISENAME( TypedValue arg ) {
			if (arg.TypeCode == RTENAME)
				return true;
			return false;
		}
		/// <summary>
		/// Checks only for the list-begin marker; the list items follow as separate TypedValues up
		/// to an RTLE entry.
		/// </summary>
		private bool RB_ISLIST( TypedValue arg ) {
			if (arg.TypeCode == RTLB)
				return true;
			return false;
		}
		/// <summary>
		/// Both the short and the long integer codes count as integers.
		/// </summary>
		private bool RB_ISINT( TypedValue arg ) {
			if ((arg.TypeCode == RTSHORT) ||(arg.TypeCode == RTLONG))
				return true;
			return false;
		}
		/// <summary>
		/// Convert.ToInt32 accepts whichever numeric type the short value is boxed as, while the
		/// RTLONG value is unboxed directly and must already be an Int32. Any other type code gives
		/// 0, which cannot be told apart from a real 0.
		/// </summary>
		private int RB_INT( TypedValue arg ) {
			if (arg.TypeCode == RTSHORT)
				return Convert.ToInt32(arg.Value);
			if (arg.TypeCode == RTLONG) 
				return (System.Int32) arg.Value;
            return 0;
		}
		/// <summary>
		/// Reals count as numbers, and so do both integer codes through RB_ISINT.
		/// </summary>
		private bool RB_ISNUM( TypedValue arg ) {
			if ((arg.TypeCode == RTREAL) || RB_ISINT(arg))
				return true;
			return false;
		}
		/// <summary>
		/// Converts to double, so RTREAL values and the integer types that RB_ISNUM also accepts
		/// both read through.
		/// </summary>
		private double RB_NUM( TypedValue arg ) {
			return System.Convert.ToDouble( arg.Value );
		}

		/// <summary>
		/// Returning T to LISP is how the TypedValue-returning functions below report success, and
		/// acedRetNil reports everything else.
		/// </summary>
		private TypedValue acedRetT() {
			return new TypedValue(RTT);
		}
		private TypedValue acedRetNil() {
			return new TypedValue(RTNIL);
		}
		/*  Define a LISP Function that is callable thru "LispToCSharpToLisp1"  */
		[LispFunction("LispToCSharpToLisp1")]
		public TypedValue LispToCSharpToLisp1( ResultBuffer lispArgs )
		{
			// Arguments are read by position: 0 and 1 as booleans, 2 as a string, 3 as an integer
			// and 4 as any number, each only when its type code matches. With no arguments
			// lispArgs is null and all reads are skipped, but a call with one to four arguments
			// indexes past the array end and throws IndexOutOfRangeException.
			TypedValue[] lispArguments = null;
			if (lispArgs != null) {
				lispArguments = lispArgs.AsArray();
				if (RB_ISBOOL(lispArguments[0]))
					RB_BOOL(lispArguments[0]);

				if (RB_ISBOOL(lispArguments[1]))
					RB_BOOL(lispArguments[1]);

				if (RB_ISSTR(lispArguments[2])) {
					string S = (System.String) lispArguments[2].Value;
				}

				if (RB_ISINT(lispArguments[3]))
					RB_INT(lispArguments[3]);

				if (RB_ISNUM(lispArguments[4]))
					RB_NUM(lispArguments[4]);
			}
			// The selector picks the type returned to LISP: "T" gives T, "nil" gives nil, "string"
			// gives "hallo", "int" gives the long 2, "double" gives 27.0 and any other text gives
			// RTNORM. Set to "T" as here, the call returns T.
			string ret = "T";
			if (ret == "T") {
				return new TypedValue(RTT);
			} else if (ret == "nil") {
				return new TypedValue(RTNIL);
			} else if (ret == "string") {
				return new TypedValue(RTSTR, "hallo");
			} else if (ret == "int") {
				return new TypedValue(RTLONG, 2);
			} else if (ret == "double") {
				return new TypedValue(RTREAL, 27.0 );
			} else {
				return new TypedValue(RTNORM);
			}
		}
		/*  Define a LISP Function that is callable thru "LispToCSharpToLisp2"  */
		[LispFunction("LispToCSharpToLisp2")]
		public static ResultBuffer LispToCSharpToLisp2(  ResultBuffer resBufIn )
		{
			// The RTLB and RTLE entries wrap the two middle strings, so LISP receives the list
			// ("Main List Item 1" ("Nested List Item 1" "Nested List Item 2") "Main List Item 2").
			ResultBuffer ret = new ResultBuffer();
			ret.Add(new TypedValue( RTSTR, "Main List Item 1" ));
			ret.Add(new TypedValue( RTLB ));
			ret.Add(new TypedValue( RTSTR, "Nested List Item 1" ));
			ret.Add(new TypedValue( RTSTR, "Nested List Item 2" ));
			ret.Add(new TypedValue( RTLE ));
			ret.Add(new TypedValue( RTSTR, "Main List Item 2" ));
			return ret;
        }

        #region SolriNia Dialogs + Forms
        /////////////////////////////////////////////////////////////
        // SolriNia Dialogs + Forms, CommandMethods, LispFunktions

        [LispFunction("ath_banister_dial")]
        public int adsBanisterDial( ResultBuffer lispArgs ) {
            // Each wrapper below follows the same pattern: ShowDialog blocks until the modal
            // dialog closes, and only then is m_ret read and handed back to LISP as an integer.
            BanisterDlg dlg = new BanisterDlg();
            dlg.ShowDialog();
            // For results 0 and 1 the MODE attribute of the banister data is set to PROP; any
            // other result leaves it as the dialog left it.
            if ((dlg.m_ret == 0) || (dlg.m_ret == 1)) {
                dlg._banisterData.att_set("MODE", "PROP");
            }
            return dlg.m_ret;
        }

        [LispFunction("ath_bar_sat_export_dial")]
        public int adsBarSatExportDial( ResultBuffer lispArgs ) {
            BarSatExportDlg dlg = new BarSatExportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_bar_prop_dial")]
        public int adsBarPropDial( ResultBuffer lispArgs ) {
            BarPropDlg dlg = new BarPropDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_c3d_panel_edit_dial")]
        public int adsC3dPanelEditDial( ResultBuffer lispArgs ) {
            C3dPanelEditDlg dlg = new C3dPanelEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_dim_bgla_dial")]
        public int adsDimBglaDial( ResultBuffer lispArgs ) {
            DimBglaDlg dlg = new DimBglaDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_dim_cssym_dial")]
        public int adsDimCssymDial( ResultBuffer lispArgs ) {
            DimCssymDlg dlg = new DimCssymDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_dim_pos_dial")]
        public int adsDimPosDial( ResultBuffer lispArgs ) {
            DimPosDlg dlg = new DimPosDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_elem_elevation_dial")]
        public int adsElemElevationDial( ResultBuffer lispArgs ) {
            ElemDlg_Elevation dlg = new ElemDlg_Elevation();
            dlg.ShowDialog();
            // For results 0 and 1 the MODE entry under *ELEM* in the configuration is set to MAIN
            // before returning.
            if (dlg.m_ret == 0 || dlg.m_ret == 1) {
                Main.cfgSet(
                    new object[] { "*ELEM*", "MODE" },
                    "MAIN");
            }
            return dlg.m_ret;
        }
        /// <summary>
        /// Registered under the LISP name elem+, unlike the ath_ names used by the other wrappers.
        /// </summary>
        [LispFunction("elem+")]
        public int adsElemPlusElevationDial(ResultBuffer lispArgs) {
            ElemPlusDlg_Elevation dlg = new ElemPlusDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_elevation_dial")]
        public int adsElevationDial( ResultBuffer lispArgs ) {
            ElevationDlg dlg = new ElevationDlg();
            dlg.ShowDialog();
            // For results 0 and 1 the MODE entry under *ELEVATION* in the configuration is set to
            // MAIN.
            if (dlg.m_ret == 0 || dlg.m_ret == 1) {
                Main.cfgSet(
                    new object[] { "*ELEVATION*", "MODE" },
                    "MAIN");
            }
            return dlg.m_ret;
        }
        [LispFunction("ath_fplate_dial")]
        public int adsFPlateDial( ResultBuffer lispArgs ) {
            FplateEditDlg dlg = new FplateEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_fsheet_dial")]
        public int adsFSheetDial( ResultBuffer lispArgs ) {
            FSheetDlg dlg = new FSheetDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_hole_dial")]
        public int adsHoleDial( ResultBuffer lispArgs ) {
            HoleDlg dlg = new HoleDlg();
            dlg.ShowDialog();
            // For results 0 and 1 the MODE entry under *HOLE* in the configuration is set to HOLE.
            if (dlg.m_ret == 0 || dlg.m_ret == 1) {
                Main.cfgSet(
                    new object[] { "*HOLE*", "MODE" },
                    "HOLE");
            }
            return dlg.m_ret;
        }
        [LispFunction("ath_k3d_cons_dial")]
        public int adsK3dConsDial( ResultBuffer lispArgs ) {
            K3dConsDlg dlg = new K3dConsDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_ldr_anno_set_dial")]
        public int adsLdrAnnoSetDial( ResultBuffer lispArgs ) {
            LdrAnnoSetDlg dlg = new LdrAnnoSetDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_ldr_scales_dial")]
        public int adsLdrScalesDial( ResultBuffer lispArgs ) {
            LdrScalesDlg dlg = new LdrScalesDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_logi_elem_label_bar_menu")]
        public TypedValue adsLogiElemLabelBarMenu( ResultBuffer lispArgs) {
            // menu() is called instead of ShowDialog; an m_ret of 1 is returned to LISP as T and
            // any other value as nil.
            LogiElemLabelBarDlg dlg = new LogiElemLabelBarDlg();
            dlg.menu();
            if( dlg.m_ret == 1) {
                return acedRetT();
            }
            return acedRetNil();
        }
        [LispFunction("ath_logi_elem_elevation_dial")]
        public int adsLogiElemElevationDial( ResultBuffer lispArgs ) {
            LogiElemDlg_Elevation dlg = new LogiElemDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_logi_elem_import_prop_dial")]
        public int adsLogiElemImportPropDial(ResultBuffer lispArgs ) {
            LogiElemImportPropDlg dlg = new LogiElemImportPropDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_logi_elem_input_elevation_dial")]
        public int adsLogiElemInputElevationDial( ResultBuffer lispArgs ) {
            LogiElemInputDlg_Elevation dlg = new LogiElemInputDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_logi_obj_import_elevation_dial")]
        public int adsLogiObjImportElevationDial(ResultBuffer lispArgs) {
            // The hWndParent value from DlgEnv is cast to IntPtr and passed to the dialog
            // constructor as its parent window handle.
            DlgEnv dlg_env = new DlgEnv();

            LogiObjImportDlg_Elevation dlg = new LogiObjImportDlg_Elevation((IntPtr)dlg_env.hWndParent);
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_logi2_project_import_dial")]
        public int adsLogi2ProjectImportDial(ResultBuffer lispArgs) {
            Logi2ProjectImportDlg dlg = new Logi2ProjectImportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_obj_lib_dial")]
        public int adsObjLibDial( ResultBuffer lispArgs ) {
            ObjLibDlg dlg = new ObjLibDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_obj_lib_pieces_dial")]
        public int adsObjLibPieces( ResultBuffer lispArgs) {
            ObjLibPieces dlg = new ObjLibPieces();
            if( lispArgs != null) {
                // An optional first argument sets the help topic, but only when it is a string;
                // other types are ignored, and with no arguments the dialog keeps its own default.
                TypedValue[] argv = lispArgs.AsArray();
                TypedValue tv_iarg  = argv[0];       // SYMBOL
                if( RB_ISSTR(tv_iarg) == true) {
                    dlg.m_helpTopic = (System.String)tv_iarg.Value;
                }
            }
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_obj_lib_top_dial")]
        public int adsObjLibTop( ResultBuffer lispArgs) {
            ObjLibTopDlg dlg = new ObjLibTopDlg();
            // The optional first argument is used only when it is an entity name; otherwise
            // dlg.obj is not set here.
            if( lispArgs != null) {
                TypedValue[] argv = lispArgs.AsArray();
                TypedValue tv_iarg  = argv[0];       // SYMBOL
                // The entity name comes as an ObjectId, and its OldId is turned into an Ename.
                if( RB_ISENAME(tv_iarg) == true) {
                    dlg.obj = new Ename();
                    dlg.obj.fromOldId(((ObjectId)tv_iarg.Value).OldId);
                }
            }
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_obj_restore_dial")]
        public int adsObjRestore( ResultBuffer lispArgs) {
            ObjRestoreDlg dlg = new ObjRestoreDlg();
            // Without arguments, or with a first argument that is not nil or T, useDialog keeps
            // the value the dialog gives it.
            if( lispArgs != null) {
                TypedValue[] argv = lispArgs.AsArray();
                TypedValue tv_iarg  = argv[0];       // SYMBOL
                // RB_ISBOOL accepts nil and T values, and RB_BOOL reads them without a cast.
                if( RB_ISBOOL(tv_iarg) == true) {
                    dlg.useDialog = RB_BOOL(tv_iarg);
                }
            }
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_opt_table_dial")]
        public int adsOptTableDial( ResultBuffer lispArgs) {
            OptTableDlg dlg = new OptTableDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_pipe_dial")]
        public int adsPipeDial( ResultBuffer lispArgs ) {
            PipeDlg dlg = new PipeDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_region_dial")]
        public int adsRegionDial( ResultBuffer lispArgs ) {
            RegionDlg dlg = new RegionDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_surface_edit_dial")]
        public int adsSurfaceEditDial( ResultBuffer lispArgs ) {
            SurfaceEditDlg dlg = new SurfaceEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_table_tabgen_dial")]
        public TypedValue adsTableTabgenDial( ResultBuffer lispArgs ) {
            TableTabgenDlg dlg = new TableTabgenDlg();
            dlg.ShowDialog();
            // Only an m_ret of 1 gives T; every other result, including 0, gives nil.
            if (dlg.m_ret == 1) {
                return acedRetT();
            }
            return acedRetNil();
        }
        [CommandMethod("ath_test")]
        public static void ShowForm() {
            // Registered as a command rather than a LISP function, and Show is modeless, so the
            // command returns while the form stays open.
            Vorlage dlg = new Vorlage();
            dlg.Show();
        } 
        [LispFunction("ath_weld_dial")]
        public int adsWeldDial( ResultBuffer lispArgs ) {
            WeldDlg dlg = new WeldDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_ifc_export_dial")]
        public int adsIfcExportDial( ResultBuffer lispArgs ) {
            IfcExportDlg dlg = new IfcExportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        #endregion
        #region IFC
        /////////////////////////////////////////////////////////////
        // IFC

        [LispFunction("ath_export_ifc")]
        public void ExportIfc(ResultBuffer lispArgs) {
            // Takes no arguments from LISP and returns nothing; the whole export is carried out by
            // the Exporter object.
            NetBase.Ifc.Exporter exporter = new NetBase.Ifc.Exporter();
            exporter.ExportIfc();
        }

        #endregion
        #region AI: X TEST

        [LispFunction("ai_test")]
        public void TestDlg(ResultBuffer resBuff ) {
            // MsgBox.Show presents an OK/Cancel prompt built from three Main.msgGet lookups, and
            // its result is converted to text and shown again in a standard MessageBox.
            MessageBox.Show(MsgBox.Show( "Test...123!\n"
                + Main.msgGet("ATH_OBJ024", "Name vorhanden") + "\n"
                + Main.msgGet("ATH_OBJ019", "Daten ueberschreiben") 
                , Main.msgGet("CPL_DCL_154","Bestätigen")
                , MsgBoxType.OKCancel ).ToString());
        }
        #endregion

        #region Bar_Workshop
        /////////////////////////////////////////////////////////////
        // Bar_Workshop

        /**
         * Wrapper function for Lisp. Method calls static method
         * at Dialoge.
         */
        [LispFunction("ath_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff )
        {
            // With no arguments at all (resBuff null) nothing is called; with fewer than two, the
            // tag falls back to CAPTION and the delete flag to false.
            if( resBuff != null)
            {
                TypedValue[] argv = resBuff.AsArray();
                string tag = "CAPTION";
                
                if (argv.Length > 0)
                {
                    TypedValue arg1 = (TypedValue)argv.GetValue(0);
                    // Convert.ToString turns any argument type into text, so a number given here
                    // becomes a tag such as "5".
                    tag = Convert.ToString(arg1.Value);
                }

                bool delete_at = false;
                if (argv.Length > 1)
                {
                    TypedValue arg2 = (TypedValue)argv.GetValue(1);
                    // Convert.ToBoolean converts the raw value, so a nonzero number gives true and
                    // a string must read "True" or "False", otherwise FormatException is thrown.
                    delete_at = Convert.ToBoolean(arg2.Value);
                }

                BarWorkshopAttDlg.ath_bar_workshop_att_binds(tag, delete_at);
            }
        }
        #endregion
        #region ERP Integration
        /////////////////////////////////////////////////////////////
        /// ERP Integration

        [LispFunction("cpl_erp_api_available")]
        public bool HasERPInterface(ResultBuffer resBuff)
        {
            // The error description filled in by ERPFactory.Create is not passed on, so LISP only
            // learns whether an ERP system exists.
            string error_descr = "";
            // only run once
            if (_ERPSystem == null)
                _ERPSystem = ERPFactory.Create(ref error_descr);

            return (_ERPSystem != null);
        }
        [LispFunction("ath_erp_order_search")]
        public string FindErpItemnumber(ResultBuffer resBuff)
        {
            // The first argument is the order number and the second the item number; any that are
            // missing stay empty strings and are still passed to FindItem.
            string ret = ""
                , order_number = ""
                , item_number = "";

            if (resBuff != null)
            {
                TypedValue[] argv = resBuff.AsArray();

                if (argv.Length > 0)
                {
                    TypedValue arg1 = (TypedValue)argv.GetValue(0);
                    order_number = Convert.ToString(arg1.Value);
                }
                if (argv.Length > 1)
                {
                    TypedValue arg1 = (TypedValue)argv.GetValue(1);
                    item_number = Convert.ToString(arg1.Value);
                }
            }

            string value_
                , msg;
            value_ = "";
            msg = "";
            // only run once
            if (_ERPSystem == null)
                _ERPSystem = ERPFactory.Create(ref msg);

            // When creation fails, its message is shown and an empty string is returned, the same
            // value LISP gets when no item is found.
            if (_ERPSystem == null)
            {
                MessageBox.Show(msg);
                return value_;
            }

            // Connect is called only while the shared object reports no connection, so a
            // connection made by an earlier call is reused.
            if (!_ERPSystem.IsConnected())
            {
                if (!_ERPSystem.Connect(ref msg))
                {
                    MessageBox.Show(msg);
                    return value_;
                }
            }

            // A null result leaves value_ empty, so LISP receives "" for an item that was not
            // found.
            IItemNumber oitem = _ERPSystem.FindItem(order_number, item_number);
            if (oitem != null)
            {
                value_ = oitem.GetValue();
            }
            return value_;
        }
        #endregion

        #region References Fformblech-Palette
        [LispFunction("ath_palette_open")]
        public void AthFPlateParmPaletteOpen(ResultBuffer resBuff)
        {
            // Only the segment name "FPLATE" is handled; any other text, or no argument, does
            // nothing.
            if (resBuff != null)
            {
                TypedValue[] argv = resBuff.AsArray();

                string seg = "";
                if (argv.Length > 0)
                {
                    seg = Convert.ToString(((TypedValue)argv.GetValue(0)).Value);
                }

                if (seg == "FPLATE")
                {
                    // A fresh control is built on every FPLATE call, but it is added only when the
                    // set is first created or is hidden; a set that is already visible keeps its
                    // current control.
                    var ctrl = new SolriNia.Paletten.FPlateParmPal();

                    if (_ps == null)
                    {
                        // The palette caption comes from the message catalogue under the key
                        // ATH_FPLATE_001.
                        string msg = DalreLor.Main.msgGet("ATH_FPLATE_001", "Verlegeplan Formblech");
                        _ps = new PaletteSet(msg);

                        Bitmap bitmap = SolriNia.Properties.Resources.cad_plan;
                        _ps.Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());

                        _ps.Style = PaletteSetStyles.ShowCloseButton | PaletteSetStyles.ShowPropertiesMenu |
                          PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.Snappable;
                        _ps.DockEnabled = DockSides.Left | DockSides.Right | DockSides.Top | DockSides.Bottom;

                        double width = ctrl.Width;
                        double height = ctrl.Height;

                        // The set is made 10 pixels wider and taller than the control, so a 300 by
                        // 400 control gives a 310 by 410 set, and this size is also the minimum.
                        _ps.Size = new System.Drawing.Size((int)width + 10, (int)height + 10);
                        _ps.MinimumSize = _ps.Size;

                        _ps.Add("", ctrl);

                        _ps.Visible = true;
                        // The set is shown docked on the left, hidden and shown again, and only
                        // then floated at screen position (20, 20) with docking off.
                        _ps.Dock = DockSides.Left;
                        _ps.Visible = false;
                        _ps.Visible = true;

                        _ps.Location = new System.Drawing.Point(20, 20);
                        _ps.Dock = DockSides.None;

                        // Palette  Events
                        _ps.PaletteActivated += new PaletteActivatedEventHandler(_ps_PaletteActivated);
                        _ps.StateChanged += new PaletteSetStateEventHandler(_ps_PaletteStateChanged);
                        _ps.Help += new PaletteSetHelpEventHandler(_ps_PaletteHelp);
                        _ps.PaletteSetDestroy += new PaletteSetDestroyEventHandler(_ps_PaletteSetDestroy);
                    }
                    else if (!_ps.Visible)
                    {
                        // Replaces the palette at index 0, the only one this code adds, so a
                        // reopened set shows the newly built control.
                        _ps.Remove(0);
                        _ps.Add("", ctrl);
                    }

                    _ps.Visible = true;
                }
            }
        }
        [LispFunction("ath_palette_close")]
        public void AthFPlateParmPaletteClose(ResultBuffer resBuff)
        {
            // Only hides the set; its control and event handlers stay in place for the next
            // ath_palette_close or ath_palette_open.
            if (_ps != null)
            {
                _ps.Visible = false;
            }
        }

        private void _ps_PaletteActivated(object sender, EventArgs e)
        {
        }
        private void _ps_PaletteStateChanged(object sender, EventArgs e)
        {
        }
        void _ps_PaletteHelp(object sender, EventArgs e)
        {
            // Dlg.helpFind fills app with a help path; every "<topic>" placeholder in it is
            // replaced by ath_trapez, and if the lookup fails no help is shown.
            string app = "";
            if (Dlg.helpFind("ATH", ref app))
            {
                app = app.Replace("<topic>", "ath_trapez");
                System.Windows.Forms.Help.ShowHelp(null, app, System.Windows.Forms.HelpNavigator.KeywordIndex, "ath_trapez");
            }
        }
        static void _ps_PaletteSetDestroy(object sender, EventArgs e)
        {
        }
        #endregion
        #region STATIK
        /////////////////////////////////////////////////////////////////////////////////
        // STATIK - START
        private void StaticCalcCFGInit()
        {
            // Reads the stored data of the first object in the implied selection into the GEN item
            // of the *STIK* configuration before the statics dialog opens.
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            string pfix = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGPREFIX");

            var psres = doc.Editor.SelectImplied();

            // Only a selection status of Error skips the read; the first selected id is then taken
            // without checking how many ids there are.
            if (psres.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Error)
            {
                ObjectId[] selectedObjIds = psres.Value.GetObjectIds();

                DtaFilePointer ctx_ptr = new DtaFilePointer();
                Ename ena = new Ename();
                DataItem ret_data = new DataItem();

                // Only the first selected object is used, its ObjectId reduced to its OldId and
                // cast to int for Ename.fromOldId.
                ena.fromOldId((int)selectedObjIds[0].OldId);

                // Dokumenteninhalt des ersten selektierten Ojektes holen
                DataItem xdata = Main.cfgGet("*STIK*");
                DataItem gen = xdata.get("GEN");

                ctx_ptr = DtaFilePointer.open(DtaType.KD_DOCFILE, DtaFilePointer.kReadWrite,
                                           ena, null);
                // gen is passed by ref and is the GEN item taken from the *STIK* configuration
                // just above.
                ctx_ptr.get(null, ref gen);
                DtaFilePointer.close(ref ctx_ptr);
            }

            var isPath = Path.GetDirectoryName(pfix).Equals(String.Empty);
        }

        [LispFunction("ath_stik1")]
        public int adsStatikCals( ResultBuffer lispArgs )
        {
            // Runs the configuration setup and Main.acad_insunit before the dialog; only a result
            // of 1, meaning accepted in create mode, leads on to building and placing the block.
            StaticCalcCFGInit();
            Main.acad_insunit();

            int ret_ = -1;
            ret_ = adsStatikDial(lispArgs);
            if (ret_ == 1)
            {
                DataItem xdata = Main.cfgGet("*STIK*");
                DataItem gen = xdata.get("GEN");

                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var ed = doc.Editor;

                // The current UCS is saved and replaced by the identity matrix, so the object is
                // made while the UCS equals the world system; the saved UCS is set back after the
                // transaction.
                var OriginalUcs = ed.CurrentUserCoordinateSystem;
                double[] ad = new double[]{ 1.0, 0.0, 0.0, 0.0,
                                            0.0, 1.0, 0.0, 0.0,
                                            0.0, 0.0, 1.0, 0.0,
                                            0.0, 0.0, 0.0, 1.0 } ;
                var noUcs = new Autodesk.AutoCAD.Geometry.Matrix3d(ad);
                ed.CurrentUserCoordinateSystem = noUcs;

                // Left at its default value for the first creation; after a successful placement
                // it becomes a translation to the picked point for the second creation.
                Matrix3d mat = new Matrix3d();
                Ename ena = Main.obj_make(gen, mat);
                // using ObjectID
                var oid = new ObjectId((IntPtr)ena.oldId());

                Database db = HostApplicationServices.WorkingDatabase;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var dbObj = tr.GetObject(oid, OpenMode.ForWrite);

                    try
                    {
                        // Only objects whose runtime class name is AthInsert are exploded into a
                        // block; any other object is committed unchanged and nothing is placed.
                        if (dbObj.GetRXClass().Name.ToString() == "AthInsert")
                        {
                            DBObjectCollection explodeObjs = new DBObjectCollection();
                            var aen = (Entity)dbObj;
                            // Explode fills explodeObjs with new entities that are not yet in the
                            // database, and the original object is then erased.
                            aen.Explode(explodeObjs);

                            dbObj.Erase();

                            if (explodeObjs.Count > 0)
                            {
                                string prefix = "ATH_Statik_";
                                // Picks the first free name: ATH_Statik_0 if it is unused,
                                // otherwise counting up from 1. For example, with _0 and _1
                                // already taken the loop tries _1, then _2, and settles on
                                // ATH_Statik_2.
                                string blkname = prefix + "0";
                                BlockTable blkTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                                // Throws if the prefix is not a valid symbol name, before any
                                // block is added.
                                SymbolUtilityServices.ValidateSymbolName(prefix, false);

                                if (blkTable.Has(blkname))
                                {
                                    blkname = prefix + "0";
                                    int i = 1;
                                    while (blkTable.Has(blkname) == true)
                                    {
                                        blkname = prefix + i.ToString();
                                        i++;
                                    }
                                }

                                BlockTableRecord blkRecord = new BlockTableRecord();
                                blkRecord.Name = blkname;
                                // The table was opened for reading, so it must be upgraded to
                                // write before the new record can be added.
                                blkTable.UpgradeOpen();
                                blkTable.Add(blkRecord);
                                //Add the block definition to the transaction saying its new
                                tr.AddNewlyCreatedDBObject(blkRecord, true);

                                // Each exploded entity is appended to the new block definition and
                                // registered with the transaction as a new object.
                                for (int i = 0; i < explodeObjs.Count; i++)
                                {
                                    blkRecord.AppendEntity((Entity)explodeObjs[i]);

                                    //Add the entity to the transaction saying its new
                                    tr.AddNewlyCreatedDBObject(explodeObjs[i], true);
                                }

                                // Committed before AddBlock runs, because AddBlock starts its own
                                // transaction and has to find the new block in the block table.
                                tr.Commit();

                                Point3d point = new Point3d();
                                // On a successful jig the object is made a second time, moved to
                                // the picked point, and SelectLast selects the most recently
                                // created entity.
                                if (AddBlock(blkname, ref point) == true)
                                {
                                    mat.setToTranslation(new Vector3d(point.X, point.Y, point.Z));
                                    ena = Main.obj_make(gen, mat);
                                    ed.SelectLast();
                                }
                            }
                            else
                            {
                                tr.Commit();
                            }
                        }
                        else
                        {
                            tr.Commit();
                        }
                    }
                    catch (System.InvalidCastException){ tr.Abort(); }
                }
                ed.CurrentUserCoordinateSystem = OriginalUcs;
            }
            return ret_;
        }

        [LispFunction("ath_stik_edit")]
        public int adsStatiEdit( ResultBuffer lispArgs) { 
            // Edits an existing statics object: its stored data rebuilds the statics model and
            // node output, the dialog opens in edit mode, and on a result of 1 the GEN data is
            // written back and the object updated. The return value is always 0.
            Ename d_gmodel = new Ename();
            if( lispArgs != null) {
                TypedValue[] argv = lispArgs.AsArray();
                TypedValue tv_iarg  = argv[0];       // SYMBOL
                if( RB_ISENAME(tv_iarg) == true) {
                    var idsv = (ObjectId)tv_iarg.Value;

                    d_gmodel.fromOldId((int)idsv.OldId);
                    DtaFilePointer ctx_ptr = DtaFilePointer.open(DtaType.KD_DOCFILE, DtaFilePointer.kReadWrite,
                                            d_gmodel, null);
                    DataItem xdata = ctx_ptr.get((object)null);
                    DtaFilePointer.close(ref ctx_ptr);

                    ATH_INT_Structool struct_ = new ATH_INT_Structool();
                    ATH_STD_Statik statik_ = new ATH_STD_Statik();
                    struct_.makeObject(xdata, ref statik_);

                    StatikDlg dlg = new StatikDlg();

                    // data_size starts at the array length of 20 and is passed by ref together
                    // with the array to getGenOutputData.
                    int data_size = 20;
                    int[] nodes = new int[data_size];
                    struct_.getGenOutputData(xdata, ref nodes, ref data_size);

                    dlg.SetStatik(statik_);
                    dlg.SetOutput(nodes);
                    dlg.SetScene(new ACADScene());
                    // m_create set to false marks edit mode, the opposite of adsStatikDial.
                    dlg.m_create = false;
                    dlg.ShowDialog();
                    if (dlg.m_ret == 1)
                    {
                        // DWG-Data write
                        DataItem xdata_swap = Main.cfgGet("*STIK*");
                        // The data written back is the GEN item read from the *STIK* configuration
                        // after the dialog has closed, not the xdata that was read before it
                        // opened.
                        var gen = xdata_swap.get("GEN");

                        DtaFilePointer ctx_ptr_new = new DtaFilePointer();
                        DataItem ret_data = new DataItem();
                        ctx_ptr_new = DtaFilePointer.open(DtaType.KD_DOCFILE, DtaFilePointer.kReadWrite,
                                    d_gmodel, null);
                        ctx_ptr_new.set(null, gen);
                        DtaFilePointer.close(ref ctx_ptr_new);
                        // Main.objUpd is called only after the file pointer has been closed, so
                        // the object is updated from the data just written.
                        Main.objUpd(d_gmodel);
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Static Calc.
        /// </summary>
        /// <param name="lispArgs"></param>
        /// <returns></returns>
        [LispFunction("ath_stik_dial")]
        public int adsStatikDial( ResultBuffer lispArgs ) {
            // Returns -1 when the dialog is not accepted, 1 when it is accepted while m_create is
            // still true, and 2 when it is accepted after the dialog set m_create to false.
            int ret_ = -1;
            Main.acad_insunit();

            StatikDlg dlg = new StatikDlg();
            dlg.SetScene(new ACADScene());

            var Doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var db = Doc.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // The current dimension style is opened for reading and the transaction is aborted
                // at once, so the drawing is left unchanged.
                tr.GetObject(db.Dimstyle, OpenMode.ForRead);
                tr.Abort();

            }



            dlg.m_create = true;
            dlg.ShowDialog();
            if (dlg.m_ret == 1)
            {
                if (dlg.m_create == true)
                {
                    ret_ = 1;
                }
                else
                {
                    ret_ = 2;
                }
            }
            return ret_;
        }

        /// <summary>
        /// Let the user place a block interactively
        /// </summary>
        /// <param name="blockname">Name of the block definition</param>
        /// <param name="position">Picked insertion point</param>
        /// <returns></returns>
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            // Returns true only when the jig finished all its stages; position then holds the
            // point picked in the first stage.
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            var ed = doc.Editor;

            bool ret = false;
            //////////////////////////////////////////////////////////////
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // The block reference below is never added to the database: it serves only as the
                // jig preview and is disposed, and the transaction aborted, on both paths.
                var btr = tr.GetObject(bt[blockname], OpenMode.ForRead) as BlockTableRecord;

                if (btr != null)
                {
                    var acBlkRef = new BlockReference(new Point3d(0, 0, 0), btr.ObjectId);

                    // The constructor transforms acBlkRef by the current UCS before the preview
                    // starts.
                    var jig = new BlockMovingScalingRotating(acBlkRef);
                    if (jig.Jig(acBlkRef, ref position))
                    {
                        acBlkRef.Dispose();
                        tr.Abort();
                        ret = true;
                    }
                    else
                    {
                        acBlkRef.Dispose();
                        tr.Abort();
                        ret = false;
                    }
                }
            }
            return ret;
        }
        /////////////////////////////////////////////////////////////////
        // Override entity jig
        #region Override JIG
        public class BlockMovingScalingRotating : Autodesk.AutoCAD.EditorInput.EntityJig
        {
            /// <summary>
            /// istart is 0 until the first point has been sampled, and mCurJigFactorNumber selects
            /// the stage: 1 position, 2 rotation, 3 scale.
            /// </summary>
            int istart;
            public Autodesk.AutoCAD.Geometry.Point3d mPosition;
            public Autodesk.AutoCAD.Geometry.Point3d mFirstPosition;
            private double mRotation;
            private double mScaleFactor = 1.0;
            public int mCurJigFactorNumber = 1;

            private double mAngleOffset;

            public BlockMovingScalingRotating(Entity ent)
                        : base(ent)
            {
                this.istart = 0;
                this.mFirstPosition = new Autodesk.AutoCAD.Geometry.Point3d();
                // mFirstPosition starts at the UCS origin, and the rotation read after the UCS
                // transform becomes the offset that stage 2 adds its own angle to.
                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                Autodesk.AutoCAD.Geometry.CoordinateSystem3d cs;
                cs = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                this.mFirstPosition = cs.Origin;
                ent.TransformBy(doc.Editor.CurrentUserCoordinateSystem);

                this.mAngleOffset =
                    ((BlockReference)ent).Rotation;
            }
            public void getPoint(ref Autodesk.AutoCAD.Geometry.Point3d posi)
            {
                posi = mPosition;
            }

            /// <summary>
            /// Updates graphic entities
            /// </summary>
            /// <returns>bool</returns>
            protected override bool Update()
            {
                // Applies the value of the current stage to the block reference; any stage number
                // outside 1 to 3 returns false.
                switch (this.mCurJigFactorNumber)
                {
                    case 1:
                        ((BlockReference)base.Entity).Position = this.mPosition;
                        break;
                    case 2:
                        ((BlockReference)base.Entity).Rotation = this.mAngleOffset + this.mRotation;
                        break;
                    case 3:
                        ((BlockReference)base.Entity).ScaleFactors = new Autodesk.AutoCAD.Geometry.Scale3d(this.mScaleFactor);
                        break;
                    default:
                        return false;
                }
                return true;
            }
            /// <summary>
            /// Define the interactiv points
            /// </summary>
            /// <param name="prompts"></param>
            /// <returns>SamplerStatus</returns>
            protected override SamplerStatus Sampler(Autodesk.AutoCAD.EditorInput.JigPrompts prompts)
            {
                // Only stage 1 asks for input. Stages 2 and 3 return OK straight away, so
                // mRotation stays 0 and mScaleFactor stays 1, and Update applies the starting
                // rotation and a scale of 1.
                switch (this.mCurJigFactorNumber)
                {
                    case 1:
                        {
                            var jigOpts = new Autodesk.AutoCAD.EditorInput.JigPromptPointOptions();

                            jigOpts.UserInputControls =
                                Autodesk.AutoCAD.EditorInput.UserInputControls.Accept3dCoordinates |
                                Autodesk.AutoCAD.EditorInput.UserInputControls.GovernedByUCSDetect |
                                Autodesk.AutoCAD.EditorInput.UserInputControls.UseBasePointElevation;

                            jigOpts.Message = "\nBlock position:";
                            Autodesk.AutoCAD.EditorInput.PromptPointResult pointResult = prompts.AcquirePoint(jigOpts);

                            // A cancel in stage 1 ends the drag, and Jig then reports failure.
                            if (pointResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                            {
                                return SamplerStatus.Cancel;
                            }

                            if (this.istart == 0)
                            {
                                this.mFirstPosition = pointResult.Value;
                                this.istart = 1;
                            }

                            // Returning NoChange for a point equal to the last one avoids
                            // redrawing the preview when the cursor has not moved.
                            if (pointResult.Value.Equals(this.mPosition))
                            {
                                return SamplerStatus.NoChange;
                            }
                            else
                            {
                                this.mPosition = pointResult.Value;
                                this.mFirstPosition = pointResult.Value;
                                return SamplerStatus.OK;
                            }
                        }
                }
                return SamplerStatus.OK;
            }

            /// <summary>
            /// Drags a new jig instance built around ent instead of the instance the method is
            /// called on. Building it runs the constructor on ent again, which applies the UCS
            /// transform a second time; in adsStatikCals the UCS is the identity at this point, so
            /// the block stays unchanged.
            /// </summary>
            public bool Jig(BlockReference ent, ref Point3d ret_point)
            {
                try
                {
                    var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    var ed = doc.Editor;

                    var b = new BlockMovingScalingRotating(ent);

                    Autodesk.AutoCAD.EditorInput.PromptResult pr;
                    // Runs stages 1 to 3. ret_point takes the position after every Drag, so a
                    // cancel still leaves the last sampled point in it.
                    do
                    {
                        pr = ed.Drag(b);
                        ret_point = b.mPosition;
                        if (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                            break;
                        if (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Error)
                            break;
                        // Moving on to the next stage after each successful Drag lets stages 2 and
                        // 3 run even though their samplers ask for nothing.
                        b.mCurJigFactorNumber++;
                    } while (b.mCurJigFactorNumber <= 3);

                    // True only when the last Drag returned OK, that is, when all three stages
                    // finished; a cancel, an error or any exception gives false.
                    if (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                        return true;

                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion


        // STATIK -- END
        /////////////////////////////////////////////////////////////////////////////////
        #endregion
    }
}
