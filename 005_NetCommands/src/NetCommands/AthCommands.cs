/*
 * Exposes AutoCAD LISP functions and one command, most of which open a modal dialog and pass its
 * m_ret exit code back to LISP, either as an integer or mapped to T or nil. ADS-style helpers
 * check and read the TypedValue items of an incoming ResultBuffer by type code, and the handlers
 * that take arguments read them by position through these helpers or through Convert. Some
 * handlers read or write configuration entries through Main.cfgGet and Main.cfgSet around their
 * dialog. Shared state is a static ERP system object created on first use and a palette set kept
 * per instance, which the open and close functions both use. The structural-analysis path runs its
 * dialog, builds an object, explodes it into an anonymous block and lets the user place it with
 * the jig class.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using DalreLor;
using NetCommands;
using System.IO;
using System.Windows.Forms;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Matrix3d = Autodesk.AutoCAD.Geometry.Matrix3d;
using SolriNia.Dialoge;
using SolriNia.ERP;
using SolriNia.ERP.Interfaces;
using SolriNia.Paletten;
using SolriNia.Interfaces;
using NetBase.Ifc;


namespace NetCommands
{
    #region Main Class
    public partial class AthCommands
    {
        /// <summary>
        /// ERPFactory.Create fills this lazily in HasERPInterface or FindErpItemnumber. Because it
        /// is static, every instance shares it. While the factory returns null it stays null, and
        /// creation is tried again on the next call.
        /// </summary>
        private static SolriNia.ERP.Interfaces.IERPSystem _ERPSystem = null;

        /// <summary>
        /// Built by the first ath_palette_open call for FPLATE and kept afterwards.
        /// ath_palette_close only hides it, so later opens reuse the same set and the event
        /// handlers already attached to it.
        /// </summary>
        private Autodesk.AutoCAD.Windows.PaletteSet _ps;

        #region VARIABLES

        /// <summary>
        /// Compared with TypedValue.TypeCode when reading LISP arguments, and used as the type code
        /// of values sent back to LISP. RTT and RTNIL stand for T and nil, and RTLB and RTLE open
        /// and close a list.
        /// </summary>
        private const int RTNONE = 5000;                /* result buffer codes */
        private const int RTREAL = 5001;
        private const int RTPOINT = 5002;
        private const int RTSHORT = 5003;
        private const int RTANG = 5004;
        private const int RTSTR = 5005;
        private const int RTENAME = 5006;
        private const int RTPICKS = 5007;
        private const int RTORINT = 5008;
        private const int RT3DPOINT = 5009;
        private const int RTLONG = 5010;
        private const int RTVOID = 5014;
        private const int RTLB = 5016;
        private const int RTLE = 5017;
        private const int RTDOTE = 5018;
        private const int RTNIL = 5019;
        private const int RTDXF0 = 5020;
        private const int RTT = 5021;
        private const int RTRESBUF = 5023;
        private const int RTMODELESS = 5027;
        private const int RTNORM = 5100;

        #endregion

        #region ADS (BASE) FUNCTIONS

        /// <summary>
        /// Both T and nil count as boolean, so a nil argument passes this test and then reads as
        /// false in RB_BOOL.
        /// </summary>
        private bool RB_ISBOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL || arg.TypeCode == RTT)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only RTT yields true. Nil and every other type code give false, so a string or number
        /// passed here reads as false rather than failing.
        /// </summary>
        private bool RB_BOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL)
                return false; // false is nil
            if (arg.TypeCode == RTT)
                return true; // t is all others
            else
                return false; // just in case someone pass only NIL and other garbage
        }        

        private bool RB_ISSTR(TypedValue arg)
        {
            if (arg.TypeCode == RTSTR)
                return true;
            else
                return false;
        }

        private bool RB_ISENAME(TypedValue arg)
        {
            if (arg.TypeCode == RTENAME)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Matches only the opening marker of a list. The list items follow as separate
        /// TypedValues, up to the matching RTLE.
        /// </summary>
        private bool RB_ISLIST(TypedValue arg)
        {
            if (arg.TypeCode == RTLB)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Accepts both integer widths, short and long, so callers need not know which one arrived.
        /// </summary>
        private bool RB_ISINT(TypedValue arg)
        {
            if (arg.TypeCode == RTSHORT || arg.TypeCode == RTLONG)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns 0 for any non-integer type, which cannot be told apart from a real 0, so callers
        /// test RB_ISINT first, as LispToCSharpToLisp1 does.
        /// </summary>
        private int RB_INT(TypedValue arg)
        {
            if (arg.TypeCode == RTSHORT)
            {
                // Convert.ToInt32 widens the boxed short. A plain (int) cast of a boxed short
                // would throw InvalidCastException.
                return System.Convert.ToInt32(arg.Value);
            }
            else if (arg.TypeCode == RTLONG)
            {
                // An unboxing cast needs the boxed value to be exactly an Int32, which is what
                // this branch expects an RTLONG value to hold.
                return (int)(arg.Value);
            }
            else
                return 0;
        }

        /// <summary>
        /// True for a real or for either integer type, so RB_NUM may receive an integer and still
        /// return a double.
        /// </summary>
        private bool RB_ISNUM(TypedValue arg)
        {
            if (arg.TypeCode == RTREAL || true == RB_ISINT(arg))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The value is converted to double, so both a real value and an integer argument accepted
        /// by RB_ISNUM read through.
        /// </summary>
        private double RB_NUM(TypedValue arg)
        {
            // For example, an RTSHORT argument of 3 comes back as 3.0.
            return System.Convert.ToDouble(arg.Value);
        }
        
        //sets a return TypedValue as t
        private TypedValue acedRetT()
        {
            // The dialog handlers below return this when a dialog exits with code 1.
            return new TypedValue(RTT);
        }

        //Sets a return TypedValue as nil.
        private TypedValue acedRetNil()
        {
            // Those same handlers return this for every exit code other than 1.
            return new TypedValue(RTNIL);
        }

        #endregion

        #region COMMANDS

        /// <summary>
        /// Expects at least five arguments, because args[0] to args[4] are indexed without a length
        /// check. In order they are a boolean, a boolean, a string, an integer and a number, and
        /// each is read only when its type test passes. A null buffer skips parsing entirely.
        /// </summary>
        [LispFunction("LispToCSharpToLisp1")]
        public TypedValue LispToCSharpToLisp1(ResultBuffer lispArgs)
        {
            //'Parse out lispArgs
            if (lispArgs != null)
            {
                TypedValue[] args;
                args = lispArgs.AsArray();
                bool v1, v2;
                string v3;
                int v4;
                double v5;
                //'Determine what is T or Nil
                if (RB_ISBOOL(args[0]))
                    v1 = (RB_BOOL(args[0]));
                if (RB_ISBOOL(args[1]))
                    v2 = RB_BOOL(args[1]);
                if (RB_ISSTR(args[2]))
                    v3 = (string)(args[2].Value);
                if (RB_ISINT(args[3]))
                    v4 = (int)RB_INT(args[3]);
                if (RB_ISNUM(args[4]))
                    v5 = (double)RB_NUM(args[4]);
            }

            //'Output return values T,Nil,String,Integer,Double,Nothing
            string returnOption = "T";

            // returnOption chooses the kind of value sent back, and it is set to "T" just above,
            // so the call returns T. Each case pairs a type code with a value of the matching .NET
            // type: RTSTR with a string, RTLONG with an int and RTREAL with a double.
            switch (returnOption)
            {
                case "T":
                    return (new TypedValue(RTT));
                case "nil":
                    return (new TypedValue(RTNIL));
                case "string":
                    return (new TypedValue(RTSTR, "hallo"));
                case "int":
                    return (new TypedValue(RTLONG, 2));
                case "double":
                    return (new TypedValue(RTREAL, 27.0));
            }

            // Reached only when returnOption matches no case, in which case the RTNORM code is
            // returned.
            return (new TypedValue(RTNORM));
        }

        /// <summary>
        /// The input buffer is not read. AutoCAD turns the returned ResultBuffer into a LISP list,
        /// and the RTLB/RTLE pair nests the two inner strings, giving ("Main List Item 1" ("Nested
        /// List Item 1" "Nested List Item 2") "Main List Item 2").
        /// </summary>
        [LispFunction("LispToCSharpToLisp2")]
        public static ResultBuffer LispToCSharpToLisp2(ResultBuffer resBufIn)
        {

            ResultBuffer resBufOut = new ResultBuffer();

            resBufOut.Add(new TypedValue(RTSTR, "Main List Item 1"));
            // Each RTLB must be matched by a later RTLE. Everything between the two forms one
            // nested element of the outer list.
            resBufOut.Add(new TypedValue(RTLB));
            resBufOut.Add(new TypedValue(RTSTR, "Nested List Item 1"));
            resBufOut.Add(new TypedValue(RTSTR, "Nested List Item 2"));
            resBufOut.Add(new TypedValue(RTLE));
            resBufOut.Add(new TypedValue(RTSTR, "Main List Item 2"));

            return resBufOut;

        }

        #endregion

        #region COMMON WINDOWS CONTROLS

        /// <summary>
        /// Passes true for both flags to the three-argument ShowModalView overload and returns its
        /// result unchanged.
        /// </summary>
        int ShowModalView(System.Windows.Controls.UserControl content)
        {
            return ShowModalView(content, true, true);
        }

        #endregion

        #region LISP INTERFACE

        #region BANISTER

        [LispFunction("ath_banister_dial")]
        public int adsBanisterDial(ResultBuffer lispArgs)
        {
            // ShowDialog blocks until the dialog closes, and the dialog leaves its exit code in
            // m_ret; most handlers below follow this same shape.
            BanisterDlg dlg = new BanisterDlg();
            // Exit codes 0 and 1 set MODE to PROP in the dialog's banister data. Any other code
            // leaves that data as the dialog left it, and in every case the code is returned to
            // LISP.
            dlg.ShowDialog();

            // check for standard exit codes
            if (dlg.m_ret == 0 || dlg.m_ret == 1)
            {
                // store the panel data
                dlg._banisterData.att_set("MODE", "PROP");
            }
            return dlg.m_ret;
        }

        #endregion

        #region BAR

        [LispFunction("ath_bar_sat_export_dial")]
        public int adsBarSatExportDial(ResultBuffer lispArgs)
        {
            BarSatExportDlg dlg = new BarSatExportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_bar_prop_dial")]
        public int adsBarPropDial(ResultBuffer lispArgs)
        {
            BarPropDlg dlg = new BarPropDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region BUILD

        [LispFunction("ath_build_select_dial")]
        public int adsBuildSelectDial(ResultBuffer lispArgs)
        {
            // call dialog
            BuildSelectDlg dlg = new BuildSelectDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_build_select_prod_dial")]
        public int adsBuildSelectProdDial(ResultBuffer lispArgs)
        {
            // call dialog
            BuildSelectDlg dlg = new BuildSelectDlg();
            // Set before ShowDialog, because ShowDialog blocks until the dialog closes, so an
            // assignment made afterwards could not affect this session. Apart from this mode it
            // matches ath_build_select_dial.
            dlg._mode = "production";            
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region C3D

        [LispFunction("ath_c3d_panel_edit_dial")]
        public int adsC3dPanelEditDial(ResultBuffer lispArgs)
        {
            C3dPanelEditDlg dlg = new C3dPanelEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region DIM

        [LispFunction("ath_dim_bgla_dial")]
        public int adsDimBglaDial(ResultBuffer lispArgs)
        {
            DimBglaDlg dlg = new DimBglaDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_dim_cssym_dial")]
        public int adsDimCssymDial(ResultBuffer lispArgs)
        {
            // call dialog
            DimCssymDlg dlg = new DimCssymDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_dim_pos_dial")]
        public int adsDimPosDial(ResultBuffer lispArgs)
        {
            // call dialog
            DimPosDlg dlg = new DimPosDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region ELEM

        [LispFunction("ath_elem_elevation_dial")]
        public int adsElemElevationDial(ResultBuffer lispArgs)
        {
            // call dialog
            ElemDlg_Elevation dlg = new ElemDlg_Elevation();
            // After exit code 0 or 1, MODE under the *ELEM* configuration key is set to MAIN.
            dlg.ShowDialog();

            // check for standard exit codes
            if (dlg.m_ret == 0 || dlg.m_ret == 1)
            {
                Main.cfgSet(new object[] { "*ELEM*", "MODE" }, "MAIN");
            }

            return dlg.m_ret;
        }

        [LispFunction("elem+")]
        public int adsElemPlusElevationDial(ResultBuffer lispArgs)
        {
            // call dialog
            ElemPlusDlg_Elevation dlg = new ElemPlusDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region ELEVATION

        [LispFunction("ath_elevation_dial")]
        public int adsElevationDial(ResultBuffer lispArgs)
        {
            // call dialog
            ElevationDlg dlg = new ElevationDlg();
            // Exit codes 0 and 1 write MAIN to MODE under *ELEVATION*; other codes leave the
            // configuration untouched.
            dlg.ShowDialog();
            
            // check for standard exit codes
            if (dlg.m_ret == 0 || dlg.m_ret == 1)
            {
                Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "MAIN");
            }

            return dlg.m_ret;
        }

        #endregion

        /// <summary>
        /// The PROJECT entry under *EASY_SHEET* is read before the dialog opens. On exit code 0
        /// that item is written back through Main.cfgSet.
        /// </summary>
        [LispFunction("ath_ehseet_project_menu")]
        public TypedValue adsESheetProject(ResultBuffer lispArgs)
        {
            // save current settings
            DataItem item = Main.cfgGet(new object[] { "*EASY_SHEET*", "PROJECT" });
            
            // call dialog
            ESheetProjectDlg dlg = new ESheetProjectDlg();
            // Only exit code 1 returns T. Exit code 0 and any other code return nil, so LISP sees
            // a plain accept or not.
            dlg.ShowDialog();
            
            // check for standard exit codes
            if (dlg.m_ret == 0)
            {
                // restore the settings
                Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT" }, item);
            }
            
            // return TRUE for Accept
            if(dlg.m_ret == 1)
                return acedRetT();
            else
                return acedRetNil();
        }

        /// <summary>
        /// Follows the same steps as ath_ehseet_project_menu, but on the DIMENSION entry under
        /// *EASY_SHEET*.
        /// </summary>
        [LispFunction("ath_ehseet_unfold_dim_menu")]
        public TypedValue adsESheetUnfoldDim(ResultBuffer lispArgs)
        {
            // save current settings
            DataItem item = Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION" });

            // call dialog
            ESheetUnfoldDimDlg dlg = new ESheetUnfoldDimDlg();
            // T goes back only for exit code 1; on 0 the DIMENSION item read before the dialog is
            // written back first.
            dlg.ShowDialog();

            // check for standard exit codes
            if (dlg.m_ret == 0)
            {
                // restore the settings
                Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION" }, item);
            }

            // return TRUE for Accept
            if (dlg.m_ret == 1)
                return acedRetT();
            else
                return acedRetNil();
        }

        #region FPLATE

        [LispFunction("ath_fplate_dial")]
        public int adsFPlateDial(ResultBuffer lispArgs)
        {
            // call dialog
            FplateEditDlg dlg = new FplateEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region FSHEET

        [LispFunction("ath_fsheet_dial")]
        public int adsFSheetDial(ResultBuffer lispArgs)
        {
            // call dialog
            FSheetDlg dlg = new FSheetDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region HOLE

        [LispFunction("ath_hole_dial")]
        public int adsHoleDial(ResultBuffer lispArgs)
        {
            // call dialog
            HoleDlg dlg = new HoleDlg();
            // Exit codes 0 and 1 store HOLE as MODE under *HOLE*.
            dlg.ShowDialog();

            // check for standard exit codes
            if (dlg.m_ret == 0 || dlg.m_ret == 1)
            {
                Main.cfgSet(new object[] { "*HOLE*", "MODE" }, "HOLE");
            }

            return dlg.m_ret;
        }

        #endregion

        #region K3D

        [LispFunction("ath_k3d_cons_dial")]
        public int adsK3dConsDial(ResultBuffer lispArgs)
        {
            K3dConsDlg dlg = new K3dConsDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region LDR

        [LispFunction("ath_ldr_anno_set_dial")]
        public int adsLdrAnnoSetDial(ResultBuffer lispArgs)
        {
            // call dialog
            LdrAnnoSetDlg dlg = new LdrAnnoSetDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_ldr_scales_dial")]
        public int adsLdrScalesDial(ResultBuffer lispArgs)
        {
            // call dialog
            LdrScalesDlg dlg = new LdrScalesDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region LOGI ELEM

        [LispFunction("ath_logi_elem_bar_work_dial")]
        public int adsLogiElemBarWorkDial(ResultBuffer lispArgs)
        {
            // call dialog
            LogiElemBarWorkDlg dlg = new LogiElemBarWorkDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_logi_elem_elevation_dial")]
        public int adsLogiElemElevationDial(ResultBuffer lispArgs)
        {
            LogiElemDlg_Elevation dlg = new LogiElemDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_logi_elem_import_prop_dial")]
        public int adsLogiElemImportPropDial(ResultBuffer lispArgs)
        {
            LogiElemImportPropDlg dlg = new LogiElemImportPropDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_logi_elem_input_elevation_dial")]
        public int adsLogiElemInputElevationDial(ResultBuffer lispArgs)
        {
            LogiElemInputDlg_Elevation dlg = new LogiElemInputDlg_Elevation();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region LOGI OBJ

        [LispFunction("ath_logi_obj_import_elevation_dial")]
        public int adsLogiObjImportElevationDial(ResultBuffer lispArgs)
        {
            // DlgEnv supplies hWndParent, which is cast to IntPtr and passed to the dialog's
            // constructor.
            DlgEnv env = new DlgEnv();

            LogiObjImportDlg_Elevation dlg = new LogiObjImportDlg_Elevation((IntPtr)env.hWndParent);
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region LOGI 2

        [LispFunction("ath_logi2_project_import_dial")]
        public int adsLogi2ProjectImportDial(ResultBuffer lispArgs)
        {
            // call dialog
            Logi2ProjectImportDlg dlg = new Logi2ProjectImportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region OBJ

        [LispFunction("ath_obj_lib_dial")]
        public int adsObjLibDial(ResultBuffer lispArgs)
        {
            // call dialog
            ObjLibDlg dlg = new ObjLibDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_obj_lib_pieces_dial")]
        public int adsObjLibPieces(ResultBuffer lispArgs)
        {
            // call the dialog
            ObjLibPieces dlg = new ObjLibPieces();


            // The argument is optional. A non-null buffer, however, must hold at least one item,
            // because tvs[0] is read without a length check.
            if (lispArgs != null)
            {
                TypedValue[] tvs = lispArgs.AsArray();
                TypedValue tv;
                tv = tvs[0];
                // Only a string sets m_helpTopic; any other first argument leaves the dialog's
                // default in place.
                if (RB_ISSTR(tv))
                    dlg.m_helpTopic = ((string)(tv.Value));
            }


            dlg.ShowDialog();

            return dlg.m_ret;
        }

        [LispFunction("ath_obj_lib_top_dial")]
        public int adsObjLibTop(ResultBuffer lispArgs)
        {
            // call dialog
            ObjLibTopDlg dlg = new ObjLibTopDlg();

            if (lispArgs != null)
            {
                TypedValue[] tvs = lispArgs.AsArray();
                TypedValue tv;
                tv = tvs[0];
                // An entity-name argument holds an ObjectId. Its OldIdPtr is turned into a long
                // and loaded into a new Ename, which the dialog receives as obj.
                if (RB_ISENAME(tv))
                {
                    dlg.obj = new Ename();
                    // Any argument that is not an entity name leaves dlg.obj as the dialog set it.
                    dlg.obj.fromOldId((long)((ObjectId)tv.Value).OldIdPtr);
                }
            }

            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_obj_restore_dial")]
        public int adsObjRestore(ResultBuffer lispArgs)
        {
            // call dialog
            ObjRestoreDlg dlg = new ObjRestoreDlg();
            if (lispArgs != null)
            {
                TypedValue[] tvs = lispArgs.AsArray();
                TypedValue tv;
                // As in the other handlers, a non-null buffer must contain at least one item
                // before tvs[0] is read.
                tv = tvs[0];
                // The bool check passes for nil too, and then the value is read as T or nil.
                if (RB_ISBOOL(tv))
                    dlg.useDialog = RB_BOOL(tv);
            }

            // If the first argument was neither T nor nil, useDialog keeps the dialog's own value.
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        #endregion

        #region OPT

        [LispFunction("ath_opt_table_dial")]
        public int adsOptTableDial(ResultBuffer lispArgs)
        {
            // call dialog
            OptTableDlg dlg = new OptTableDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region PIPE

        [LispFunction("ath_pipe_dial")]
        public int adsPipeDial(ResultBuffer lispArgs)
        {
            // call dialog
            PipeDlg dlg = new PipeDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion      

        #region REGION

        [LispFunction("ath_region_dial")]
        public int adsRegionDial(ResultBuffer lispArgs)
        {
            // call dialog
            RegionDlg dlg = new RegionDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion 

        #region SHEET

        [LispFunction("ath_sheet_composite_tool")]
        public void adsSheetCompositeTool(ResultBuffer lispArgs)
        {
            // The static menu call does all the work; no argument is read and no exit code is
            // returned.
            SheetCompositeToolDlg.menu();
        }

        #endregion

        #region SURFACE

        [LispFunction("ath_surface_edit_dial")]
        public int adsSurfaceEditDial(ResultBuffer lispArgs)
        {
            // call dialog
            SurfaceEditDlg dlg = new SurfaceEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        #endregion

        #region TABLE

        [LispFunction("ath_table_tabgen_dial")]
        public TypedValue adsTableTabgenDial(ResultBuffer lispArgs)
        {
            // call dialog
            TableTabgenDlg dlg = new TableTabgenDlg();
            // Only exit code 1 maps to T; every other code gives nil.
            dlg.ShowDialog();

            // return values
            if (dlg.m_ret == 1)
                return acedRetT();
            else
                return acedRetNil();
        }

        #endregion        

        #region TEST

        /// <summary>
        /// A command rather than a LISP function. The form opens modeless with Show, so the command
        /// returns while the form stays open.
        /// </summary>
        [CommandMethod("ath_test")]
        public static void ShowForm()
        {
            Vorlage dlg = new Vorlage();
            dlg.Show();
        }

        #endregion

        [LispFunction("ath_weld_dial")]
        public int adsWeldDial(ResultBuffer lispArgs)
        {
            // call dialog
            WeldDlg dlg = new WeldDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }
        [LispFunction("ath_ifc_export_dial")]
        public int adsIfcExportDial(ResultBuffer lispArgs)
        {
            // call dialog
            IfcExportDlg dlg = new IfcExportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_export_ifc")]
        public void ExportIfc(ResultBuffer lispArgs)
        {
            var exporter = new Exporter();
            // No argument is read; the Exporter instance performs the export when this is called.
            exporter.ExportIfc();
        }

        [LispFunction("ai_test")]
        public void TestDlg( ResultBuffer resBuff)
        {
            // The inner MsgBox.Show offers abort, retry, ignore, yes and no. Its result, converted
            // with ToString, is then shown in a second Windows Forms message box.
            MessageBox.Show(MsgBox.Show("Test...123!" + "\n" +
                                        Main.msgGet("ATH_OBJ024", "Name vorhanden") + "\n" +
                                        Main.msgGet("ATH_OBJ019", "Daten ueberschreiben"),
                                        Main.msgGet("CPL_DCL_154", "Bestätigen"),
                                        MsgBoxType.ABORT_RETRY_IGNORE_YES_NO).ToString());
        }

        [LispFunction("ath_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff)
        {
            // A null buffer skips the call entirely. An empty one uses both defaults, CAPTION and
            // false.
            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();

                string AttBlockName = "CAPTION";
                if (tvs.Length != 0)
                    AttBlockName = System.Convert.ToString(((TypedValue)tvs.GetValue(0)).Value);

                bool useDialog = false;
                // The second argument goes through Convert.ToBoolean. A nonzero number gives true,
                // and a string must read True or False.
                if (tvs.Length > 1)
                    useDialog = System.Convert.ToBoolean(((TypedValue)tvs.GetValue(1)).Value);

                BarWorkshopAttDlg.ath_bar_workshop_att_binds(AttBlockName, useDialog);
            }
        }

        #endregion

        #region ERP OBJECT
        /// <summary>
        /// The error text filled into str is discarded. Only whether a system object exists is
        /// reported.
        /// </summary>
        [LispFunction("cpl_erp_api_available")]
        public bool HasERPInterface(ResultBuffer resBuff)
        {
            string str = "";
            if (_ERPSystem == null)
                _ERPSystem = ERPFactory.Create(ref str);

            return (_ERPSystem != null);
        }

        /// <summary>
        /// Takes up to two arguments, a partner number and an order number, each converted with
        /// Convert.ToString. Missing ones stay empty; for example, (ath_erp_order_search "P1")
        /// searches with an empty order number.
        /// </summary>
        [LispFunction("ath_erp_order_search")]
        public string FindErpItemnumber(ResultBuffer resBuff)
        {
            //Parse Argument
            string partnerNumber = "";
            string orderNumber = "";
            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();

                if (tvs.Length != 0)
                    partnerNumber = System.Convert.ToString(((TypedValue)tvs.GetValue(0)).Value);
                if (tvs.Length >1)
                    orderNumber = System.Convert.ToString(((TypedValue)tvs.GetValue(1)).Value);
            }

            string AthItemNr = "";
            string str = "";

            // Creation and connection share str. Whichever step fails leaves its message in str,
            // and that message is shown before an empty string is returned.
            if (_ERPSystem == null)
                _ERPSystem= ERPFactory.Create(ref str);

            if( _ERPSystem == null)
            {
                MessageBox.Show(str);
                return AthItemNr;
            }

            // Connect is tried only when IsConnected reports false. A failed connect leaves the
            // shared system object in place, so the next call tries again.
            if (_ERPSystem.IsConnected() == false)
            { 
                if(_ERPSystem.Connect(ref str) == false)
                {
                    MessageBox.Show(str);
                    return AthItemNr;
                }
            }

            // FindItem returning null gives an empty string. Otherwise the item's GetValue result
            // is returned.
            IItemNumber ihunItem = _ERPSystem.FindItem(partnerNumber, orderNumber);
            if (ihunItem != null)
            {
                AthItemNr = ihunItem.GetValue();
            }
            return AthItemNr;
        }

        #endregion

        #region "ERCTION TAB"
        /// <summary>
        /// Only a first argument of "FPLATE" does anything. Any other value, an empty buffer or a
        /// null buffer leaves the palette set untouched.
        /// </summary>
        [LispFunction("ath_palette_open")]
        public void AthFPlateParmPaletteOpen(ResultBuffer resBuff)
        {
            if(resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();

                string type = "";
                if (tvs.Length != 0)
                    type = System.Convert.ToString(((TypedValue)tvs.GetValue(0)).Value);

                if (type == "FPLATE")
                {
                    // A fresh form is built on every call. It is added only when the set is new or
                    // currently hidden, so opening an already visible palette keeps its existing
                    // form.
                    FPlateParmPal FPlateParmForm = new FPlateParmPal();
                    if (_ps == null )
                    {
                        // This branch runs once per instance. Sizing, docking and event wiring
                        // happen only here, so handlers are attached a single time.
                        _ps = new Autodesk.AutoCAD.Windows.PaletteSet("");
                        // The bitmap resource is converted with GetHicon, and the resulting handle
                        // becomes the palette set's icon.
                        System.Drawing.Bitmap saveIcon = SolriNia.Properties.Resources.cad_plan;
                        _ps.Icon = System.Drawing.Icon.FromHandle(saveIcon.GetHicon());
                        _ps.Style = Autodesk.AutoCAD.Windows.PaletteSetStyles.ShowAutoHideButton |
                                   Autodesk.AutoCAD.Windows.PaletteSetStyles.ShowCloseButton |
                                   Autodesk.AutoCAD.Windows.PaletteSetStyles.ShowPropertiesMenu |
                                   Autodesk.AutoCAD.Windows.PaletteSetStyles.Snappable;
                        _ps.DockEnabled = Autodesk.AutoCAD.Windows.DockSides.Left |
                                         Autodesk.AutoCAD.Windows.DockSides.Right |
                                         Autodesk.AutoCAD.Windows.DockSides.Top |
                                         Autodesk.AutoCAD.Windows.DockSides.Bottom |
                                         Autodesk.AutoCAD.Windows.DockSides.None;

                        // The set is 10 pixels larger than the form in each direction, for example
                        // 310 by 210 for a 300 by 200 form. The minimum size is fixed to the same
                        // value.
                        _ps.Size = new System.Drawing.Size(FPlateParmForm.Width+10, FPlateParmForm.Height+10);
                        _ps.MinimumSize = _ps.Size;

                        //generate the palettes
                        _ps.Add("", FPlateParmForm);

                        _ps.Visible = true;

                        //dock the palettes in the AutoCAD main window
                        _ps.Dock = Autodesk.AutoCAD.Windows.DockSides.Left;

                        //need to switch off and switch on to show the palettes
                        _ps.Visible = false;
                        _ps.Visible = true;

                        // move it to a fixed location and un-dock it
                        _ps.Location = new System.Drawing.Point(20, 20);
                        // After the show, hide and show sequence, the set is placed at (20, 20)
                        // and undocked, so it floats.
                        _ps.Dock = Autodesk.AutoCAD.Windows.DockSides.None;

                        _ps.PaletteActivated += new Autodesk.AutoCAD.Windows.PaletteActivatedEventHandler(_ps_PaletteActivated);
                        _ps.StateChanged += new Autodesk.AutoCAD.Windows.PaletteSetStateEventHandler(_ps_PaletteStateChanged);
                        _ps.Help += new Autodesk.AutoCAD.Windows.PaletteSetHelpEventHandler(_ps_PaletteHelp);
                        _ps.PaletteSetDestroy += new Autodesk.AutoCAD.Windows.PaletteSetDestroyEventHandler(_ps_PaletteSetDestroy);
                    }
                    else if (_ps.Visible == false)
                    {
                        // A hidden set gets its palette at index 0 removed and replaced by the new
                        // form. This is the path taken after ath_palette_close.
                        _ps.Remove(0);
                        _ps.Add("", FPlateParmForm);
                    }

                    // The title is read from the message key on every open, then the set is shown
                    // whichever branch ran.
                    _ps.Name = Main.msgGet("ATH_FPLATE_001", "Verlegeplan Formblech");
                    _ps.Visible = true;

                    
                }
            }
        }

        [LispFunction("ath_palette_close")]
        public void AthFPlateParmPaletteClose(ResultBuffer resBuff)
        {
            if (_ps != null)
            {
                // Only hides the set; it keeps the form and handlers for the next
                // ath_palette_open.
                _ps.Visible = false;
            }
        }

        void _ps_PaletteActivated(object sender, EventArgs e)
        {
        }

        void _ps_PaletteStateChanged(object sender, EventArgs e)
        {
        }

        void _ps_PaletteHelp(object sender, EventArgs e)
        {
            String mstr = "";
            string path = "";

            // helpFind fills path through ref and returns true when an ATH help path exists.
            // Otherwise no help is shown.
            if (DalreLor.Dlg.helpFind("ATH", ref path))
            {
                // The <topic> placeholder in the found path is replaced with ath_trapez. The same
                // word is then used as the keyword-index entry.
                mstr = path.Replace("<topic>", "ath_trapez");


                System.Windows.Forms.Help.ShowHelp(null, mstr, HelpNavigator.KeywordIndex,
                                           "ath_trapez");
            }
        }

        private static void _ps_PaletteSetDestroy(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Static structural analysis
        /// <summary>
        /// Runs the structural-analysis dialog. Only result 1 goes on to build and place an object;
        /// result 2 or -1 is returned straight away.
        /// </summary>
        [LispFunction("ath_stik1")]
        public int adsStatikCals(ResultBuffer lispArgs)
        {
            Main.acad_insunit();
            int ret = adsStatikDial(lispArgs);
            if (ret == 1 )
            { 
                // The GEN item under *STIK* is the description from which Main.obj_make builds the
                // object.
                DataItem item = Main.cfgGet("*STIK*").get("GEN");

                Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
                Matrix3d ocs = ed.CurrentUserCoordinateSystem;
                double[] dArray = {  1.0, 0.0, 0.0, 0.0,
                                                                  0.0, 1.0, 0.0, 0.0,
                                                                  0.0, 0.0, 1.0, 0.0,
                                                                  0.0, 0.0, 0.0, 1.0 };
                // The 16 values form the 4x4 identity matrix, so the UCS equals the WCS while the
                // object is built. ocs keeps the previous UCS so it can be restored.
                ed.CurrentUserCoordinateSystem = new Matrix3d(dArray);
                DalreLor.Ename psId = Main.obj_make(item, new DalreLor.Matrix3d());

                // obj_make returns an Ename. Its oldId value, wrapped as an IntPtr, becomes a
                // managed ObjectId, the reverse of the OldIdPtr conversion in adsObjLibTop.
                ObjectId pObjPs = new ObjectId((IntPtr)psId.oldId());
                Database db = HostApplicationServices.WorkingDatabase;
                using (Transaction tr = db.TransactionManager.StartTransaction()) 
                {
                    DBObject pObjEnt = tr.GetObject(pObjPs, OpenMode.ForWrite);
                    try
                    {

                        // Compares the runtime class name of the opened object. Any object of
                        // another class is committed unchanged.
                        if (pObjEnt.GetRXClass().Name.ToString() == "AthInsert")
                        {
                            // Explode fills the collection with new entities that are not yet in
                            // the database, leaving the original in place. The original is hidden
                            // while the block is prepared.
                            DBObjectCollection pObjColExplode = new DBObjectCollection();
                            ((Entity)pObjEnt).Explode(pObjColExplode);
                            ((Entity)pObjEnt).Visible = false;
                            // With no pieces, no block is built and the hidden original is
                            // committed as it is.
                            if (pObjColExplode.Count > 0)
                            {
                                BlockTableRecord pObjBtr = new BlockTableRecord();
                                // The "*U" name makes AutoCAD give the record a unique anonymous
                                // name when it is added to the block table.
                                pObjBtr.Name = "*U";

                                // The block table is opened for read and upgraded to write just
                                // before the new record is added.
                                BlockTable pObjBt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                                pObjBt.UpgradeOpen();
                                pObjBt.Add(pObjBtr);
                                // Read after Add, so it holds the generated anonymous name that
                                // AddBlock uses to look up the record.
                                string strBlockName = pObjBtr.Name;
                                tr.AddNewlyCreatedDBObject(pObjBtr, true);

                                // Each exploded entity is appended to the new record and
                                // registered with the transaction, so it belongs to the block
                                // definition.
                                for (int i = 0; i < pObjColExplode.Count; i++)
                                {
                                    pObjBtr.AppendEntity((Entity)pObjColExplode[i]);
                                    tr.AddNewlyCreatedDBObject((Entity)pObjColExplode[i], true);
                                }
                                Point3d pnt3d = new Point3d();
                                // AddBlock drags a reference of the new block and returns the
                                // picked point. On success the original is moved by the vector
                                // from the origin to that point, for example 100 along X and 50
                                // along Y for a pick at (100,50,0), and is shown again. Otherwise
                                // the original is erased.
                                if (AddBlock(strBlockName, ref pnt3d))
                                {
                                    ((Entity) pObjEnt).TransformBy(Matrix3d.Displacement(new Vector3d(pnt3d.X, pnt3d.Y, pnt3d.Z)));
                                    ((Entity)pObjEnt).Visible = true;
                                }
                                else
                                    pObjEnt.Erase();
                            }
                        }
                        // A single commit keeps the new block record, its entities and the changes
                        // to the original together.
                        tr.Commit(); 
                    }
                    
                    catch (System.InvalidCastException ex)   
                    {
                        // An InvalidCastException from the casts above rolls back everything done
                        // inside this transaction.
                        tr.Abort();   // Stuff bad happened    
                    }
                }
                // Restores the UCS that was saved before the identity matrix was set.
                ed.CurrentUserCoordinateSystem = ocs;
            }
            // Passes on the adsStatikDial code: 1 after the placement steps, or 2 or -1 with no
            // object built.
            return ret;

        }

        [LispFunction("ath_stik_dial")]
        public int adsStatikDial(ResultBuffer lispArgs)
        {
            // Stays -1 unless the dialog exits with code 1.
            int ret = -1;
            Main.acad_insunit();
            StatikDlg dlg = new StatikDlg();
            dlg.SetScene(new ACADScene());
            // m_create is set to true before the dialog opens. After an OK exit its value decides
            // between result 1, still true, and result 2, cleared by the dialog.
            dlg.m_create = true;
            dlg.getLastStatik();
            dlg.ShowDialog();
            // check for OK button pressed
            if (dlg.m_ret == 1)
            {
                if (dlg.m_create)
                    ret = 1;
                else
                    ret = 2;
            }
            return ret;
        }

        /// <summary>
        /// Returns false when the block table yields no record. Otherwise it returns whether the
        /// jig succeeded, and only the picked position comes back through the ref parameter.
        /// </summary>
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            bool result = false;
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb;
            acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

            using (Transaction AcTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable BlkTab = (BlockTable)AcTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord BlkTabRec = (BlockTableRecord)AcTrans.GetObject(BlkTab[blockname], OpenMode.ForRead) as BlockTableRecord;
                if (BlkTabRec != null)
                {
                    // The reference is created at the origin and never added to the database. It
                    // serves only as the dragged preview and is disposed after the jig.
                    BlockReference pBlkRef = new BlockReference(new Point3d(0, 0, 0), BlkTabRec.ObjectId);
                    BlockMovingScalingRotating pKeyBlkInsertJig = new BlockMovingScalingRotating(pBlkRef, Main.msgGet("ATH_FS_STATIK_210", "Einfügepunkt angeben"));
                    result = pKeyBlkInsertJig.Jig(pBlkRef, ref position);
                    pBlkRef.Dispose();
                    // The transaction is committed after a successful jig and aborted otherwise;
                    // nothing was added inside it either way.
                    if (result)
                        AcTrans.Commit();
                    else
                        AcTrans.Abort();
                }

            }

            return result;
        }

        #endregion

        #region Want to Be Removed
        [LispFunction("ath_paths_dial")]
        public int adsPathsDial(ResultBuffer lispArgs)
        {
            PathsDlg dlg = new PathsDlg();
            dlg.ShowDialog();

            // Always returns 0, whatever exit code the dialog leaves.
            return 0;
        }

        [LispFunction("ath_project_browser_show")]
        public int adsProjectBrowserShow(ResultBuffer lispArgs)
        {
            // Opens nothing and returns 0.
            return 0;
        }
        #endregion
    }
    #endregion

   
}
