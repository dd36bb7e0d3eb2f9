/*
 * Registers LISP functions and one command that let AutoCAD LISP code open the product's dialogs,
 * palettes and structural-part tools and get a result back. Most functions show a modal dialog and
 * return its m_ret code. Some of them also write a config or data value when that code is 0 or 1.
 * The RB_* helpers read LISP arguments by checking TypedValue type codes against the RT*
 * constants. The _ps palette set is shared by ath_palette_open and ath_palette_close. ath_stik1
 * turns a created AthInsert into an anonymous block, whose insertion point the user drags through
 * AddBlock and the nested jig class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices.Core;


namespace NetCommands
{
    using SolriNia;
    using SolriNia.Basics;
    using SolriNia.Dialoge;
    using SolriNia.Models;
    using SolriNia.Models.Static;
    using SolriNia.Views;
    using SolriNia.BRAVATEC.Views;
    using SolriNia.ERP;

    using DalreLor;
    using NetBase.Ifc;
    using SolriNia.Paletten;
    using SolriNia.Interfaces;
    using Autodesk.AutoCAD.Windows;

    using System.Drawing;
    using SolriNia.Private;
    using SolriNia.ERP.Interfaces;
    using System.Windows.Controls;

    using RTYPE = System.Int32;
    using System.Windows;

    /// <summary>
    /// Methods tagged LispFunction are callable from LISP by the quoted name, not by the C# name.
    /// An int return reaches LISP as a number, and a TypedValue return as the matching LISP value.
    /// </summary>
    public class AthCommands
    {

        /// <summary>
        /// Result-type codes used as TypedValue.TypeCode when data goes to or comes from LISP. RTLB
        /// and RTLE bracket a nested list, and RTT and RTNIL stand for LISP T and nil.
        /// </summary>
        const int RTNONE = 5000;   /* No result                    */
        const int RTREAL = 5001;   /* Real Number                  */
        const int RTPOINT = 5002;   /* 2D Point                     */
        const int RTSHORT = 5003;   /* Integer Number               */
        const int RTANG = 5004;   /* Angle                        */
        const int RTSTR = 5005;   /* Text string                  */
        const int RTENAME = 5006;   /* Drawing entity name          */
        const int RTPICKS = 5007;   /* PickSet                      */
        const int RTORINT = 5008;   /* Orientation                  */
        const int RT3DPOINT = 5009;   /* 3D Point                     */
        const int RTLONG = 5010;   /* Long integer                 */
        const int RTVOID = 5014;   /* Blank arg in place ","       */
        const int RTLB = 5016;   /* List Begin                   */
        const int RTLE = 5017;   /* List End                     */
        const int RTDOTE = 5018;   /* Dotted Pair                  */
        const int RTNIL = 5019;   /* "nil"                        */
        const int RTDXF0 = 5020;   /* An SDS entity list start     */
        const int RTT = 5021;   /* "t"                          */
        const int RTRESBUF = 5023;   /* Result buffer                */
        const int RTMODELESS = 5027;   /* Modeless dialog              */
        const int RTNORM = 5100;   /* Normal exit from executing function  */

        /// <summary>
        /// Null until the first ath_palette_open call with category "FPLATE". After that the same
        /// set is reused, so it keeps its position, its handlers and its docking state between
        /// opens and closes.
        /// </summary>
        private PaletteSet _ps = null;

       
        /// <summary>
        /// Accepts only the two LISP boolean forms. Any other code, including an integer 0 or 1,
        /// counts as not boolean.
        /// </summary>
        private bool RB_ISBOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL || arg.TypeCode == RTT)
                return true;
            return false;

        }

        /// <summary>
        /// Maps T to true and everything else to false, so a nil cannot be told from a non-boolean
        /// argument. Callers check RB_ISBOOL first.
        /// </summary>
        private bool RB_BOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL)
                return false;
            if (arg.TypeCode == RTT)
                return true;

            return false;
        }

        /// <summary>
        /// True only for a LISP string. Callers check this before casting Value to string, which
        /// would fail for other types.
        /// </summary>
        private bool RB_ISSTR(TypedValue arg)
        {
            if (arg.TypeCode == RTSTR)
                return true;
            return false;
        }

        /// <summary>
        /// True only for an entity name, whose Value the callers then cast to ObjectId.
        /// </summary>
        private bool RB_ISENAME(TypedValue arg)
        {
            if (arg.TypeCode == RTENAME)
                return true;
            return false;
        }

        /// <summary>
        /// Checks only for the list-begin marker. The list's items follow as separate TypedValues
        /// up to the matching RTLE.
        /// </summary>
        private bool RB_ISLIST(TypedValue arg)
        {
            if (arg.TypeCode == RTLB)
                return true;
            return false;
        }


        /// <summary>
        /// Short and long integers both count as integers. Reals do not, so 2.0 from LISP is
        /// rejected here.
        /// </summary>
        private bool RB_ISINT(TypedValue arg)
        {
            if (arg.TypeCode == RTSHORT || arg.TypeCode == RTLONG)
                return true;
            return false;
        }

        /// <summary>
        /// A short is widened with Convert.ToInt32. A long is unboxed with a direct cast, which
        /// requires the boxed value to be an int. Any other type yields 0, which cannot be told
        /// apart from a real 0, so callers test RB_ISINT first.
        /// </summary>
        private int RB_INT(TypedValue arg)
        {
            if (arg.TypeCode == RTSHORT)
                return Convert.ToInt32(arg.Value);

            if (arg.TypeCode == RTLONG)
                return (int)arg.Value;

            return 0;
        }

        /// <summary>
        /// A real or either integer kind qualifies, so RB_NUM can take integer arguments too.
        /// </summary>
        private bool RB_ISNUM(TypedValue arg)
        {
            if (arg.TypeCode == RTREAL)
                return true;

            if (RB_ISINT(arg))
                return true;

            return false;
        }

        private double RB_NUM(TypedValue arg)
        {
            return Convert.ToDouble(arg.Value);
        }
        
        /// <summary>
        /// A TypedValue with only the RTT code, which LISP receives as T.
        /// </summary>
        private TypedValue acedRetT()
        {
            return new TypedValue(RTT);
        }

        /// <summary>
        /// A TypedValue with only the RTNIL code, which LISP receives as nil.
        /// </summary>
        private TypedValue acedRetNil()
        {
            return new TypedValue(RTNIL);
        }

        /// <summary>
        /// Expects at least five arguments, because positions 0 to 4 are indexed without a length
        /// check: two booleans, a string, an integer and a number. Each is read only when its type
        /// matches. The return kind comes from the returnVal chain below.
        /// </summary>
        [LispFunction("LispToCSharpToLisp1")]
        public TypedValue LispToCSharpToLisp1(ResultBuffer lispArgs)
        {
            if (lispArgs != null)
            {
                // AsArray flattens the buffer, so a list argument would take several positions and
                // shift the later indexes.
                TypedValue[] tv = lispArgs.AsArray();

                if (RB_ISBOOL(tv[0]))
                    RB_BOOL(tv[0]);

                if (RB_ISBOOL(tv[1]))
                    RB_BOOL(tv[1]);

                if (RB_ISSTR(tv[2]))
                {
                    string str = (string)tv[2].Value;
                }

                if (RB_ISINT(tv[3]))
                    RB_INT(tv[3]);

                if (RB_ISNUM(tv[4]))
                    RB_NUM(tv[4]);
            }

            // returnVal is fixed to "T", so the first branch runs and LISP receives T. The other
            // branches show the TypedValue for nil, a string, an integer, a real and a plain
            // normal result.
            string returnVal = "T"; // return T to LISP

            if (returnVal == "T")
                return new TypedValue(RTT);
            else if (returnVal == "nil")
                return new TypedValue(RTNIL);
            else if (returnVal == "string")
                return new TypedValue(RTSTR, "hallo");
            else if (returnVal == "int")
                return new TypedValue(RTLONG, 2);
            else if (returnVal == "double")
                return new TypedValue(RTREAL, 27.0);
            else
                // return normal
                return new TypedValue(RTNORM);
        }

        /// <summary>
        /// Returns a nested list built from a flat buffer. LISP receives ("Main List Item 1"
        /// ("Nested List Item 1" "Nested List Item 2") "Main List Item 2"). The input buffer is not
        /// read.
        /// </summary>
        [LispFunction("LispToCSharpToLisp2")]
        public static ResultBuffer LispToCSharpToLisp2(ResultBuffer resBufIn)
        {
            ResultBuffer rb = new ResultBuffer();
            rb.Add(new TypedValue(RTSTR, "Main List Item 1"));
            // Opens the nested list. Every RTLB needs a matching RTLE, here at the end of the two
            // nested strings, or the list structure seen by LISP is unbalanced.
            rb.Add(new TypedValue(RTLB));
            rb.Add(new TypedValue(RTSTR, "Nested List Item 1"));
            rb.Add(new TypedValue(RTSTR, "Nested List Item 2"));
            rb.Add(new TypedValue(RTLE));
            rb.Add(new TypedValue(RTSTR, "Main List Item 2"));
            return rb;
        }

        /// <summary>
        /// Shorthand that shows the content in a window that can be resized in both directions.
        /// </summary>
        private int ShowModalView(UserControl content)
        {
            return ShowModalView((System.Windows.Controls.UserControl)content, true, true);
        }

        /// <summary>
        /// Wraps the control in a BaseWindow and shows it through AutoCAD's ShowModalWindow, which
        /// blocks until the window closes. The window's ReturnCode is then returned.
        /// </summary>
        private int ShowModalView(UserControl content, bool IsHeightResizable, bool IsWidthResizable)
        {
            BaseWindow win = new BaseWindow(content);
            win.IsHeightResizeable = IsHeightResizable;
            win.IsWidthResizeable = IsWidthResizable;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(win);
            return win.ReturnCode;
        }

        #region Bänder
        /// <summary>
        /// Shows the banister dialog and returns its code. After code 0 or 1 it sets the MODE
        /// attribute of the dialog's banister data to "PROP".
        /// </summary>
        [LispFunction("ath_banister_dial")]
        public int adsBanisterDial(ResultBuffer lispArgs)
        {
            BanisterDlg dlg = new BanisterDlg();
            dlg.ShowDialog();

            if (dlg.m_ret == 0 || dlg.m_ret == 1) // Ok oder Wiederholen
            {
                dlg._banisterData.att_set("MODE", "PROP");
            }

            return dlg.m_ret;

        }

        /// <summary>
        /// Returns the export dialog's m_ret unchanged. No arguments are read.
        /// </summary>
        [LispFunction("ath_bar_sat_export_dial")]
        public int adsBarSatExportDial(ResultBuffer lispArgs)
        {
            BarSatExportDlg dlg = new BarSatExportDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }


        /// <summary>
        /// Returns the bar property dialog's code as LISP gets it, with no follow-up action.
        /// </summary>
        [LispFunction("ath_bar_prop_dial")]
        public int adsBarPropDial(ResultBuffer lispArgs)
        {
            BarPropDlg dlg = new BarPropDlg();
            dlg.ShowDialog();

            return dlg.m_ret;

        }

        /// <summary>
        /// Shows the build-select dialog with its default mode and returns its code.
        /// </summary>
        [LispFunction("ath_build_select_dial")]
        public int adsBuildSelectDial(ResultBuffer lispArgs)
        {
            BuildSelectDlg dlg = new BuildSelectDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Uses the same dialog class as ath_build_select_dial. _mode must be set before
        /// ShowDialog, because ShowDialog blocks until the dialog closes.
        /// </summary>
        [LispFunction("ath_build_select_prod_dial")]
        public int adsBuildSelectProdDial(ResultBuffer lispArgs)
        {
            BuildSelectDlg dlg = new BuildSelectDlg();
            dlg._mode = "production";
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the panel edit dialog's m_ret.
        /// </summary>
        [LispFunction("ath_c3d_panel_edit_dial")]
        public int adsC3dPanelEditDial(ResultBuffer lispArgs)
        {
            C3dPanelEditDlg dlg = new C3dPanelEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the dialog's m_ret unchanged.
        /// </summary>
        [LispFunction("ath_dim_bgla_dial")]
        public int adsDimBglaDial(ResultBuffer lispArgs)
        {
            DimBglaDlg dlg = new DimBglaDlg();
            dlg.ShowDialog();

            return dlg.m_ret;

        }
        /// <summary>
        /// Returns the dialog's m_ret unchanged.
        /// </summary>
        [LispFunction("ath_dim_cssym_dial")]
        public int adsDimCssymDial(ResultBuffer lispArgs)
        {
            DimCssymDlg dlg = new DimCssymDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the position dimension dialog's code.
        /// </summary>
        [LispFunction("ath_dim_pos_dial")]
        public int adsDimPosDial(ResultBuffer lispArgs)
        {
            DimPosDlg dlg = new DimPosDlg();
            dlg.ShowDialog();

            return dlg.m_ret;

        }

        /// <summary>
        /// After code 0 or 1 it stores "MAIN" under *ELEM* MODE in the config, then returns the
        /// code.
        /// </summary>
        [LispFunction("ath_elem_elevation_dial")]
        public int adsElemElevationDial(ResultBuffer lispArgs)
        {
            ElemDlg_Elevation dlg = new ElemDlg_Elevation();
            dlg.ShowDialog();

            if (dlg.m_ret == 0 || dlg.m_ret == 1) // Ok oder Wiederholen
            {
                Main.cfgSet(new object[] { "*ELEM*", "MODE" }, "MAIN");
            }

            return dlg.m_ret;
        }

        /// <summary>
        /// Exposed to LISP under the short name elem+. It only shows the dialog and returns its
        /// code.
        /// </summary>
        [LispFunction("elem+")]
        public int adsElemPlusElevationDial(ResultBuffer lispArgs)
        {
            ElemPlusDlg_Elevation dlg = new ElemPlusDlg_Elevation();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// After code 0 or 1 it writes "MAIN" under *ELEVATION* MODE, as the element variant does
        /// under *ELEM*.
        /// </summary>
        [LispFunction("ath_elevation_dial")]
        public int adsElevationDial(ResultBuffer lispArgs)
        {
            ElevationDlg dlg = new ElevationDlg();
            dlg.ShowDialog();

            if (dlg.m_ret == 0 || dlg.m_ret == 1) // Ok oder Wiederholen
            {
                Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "MAIN");
            }

            return dlg.m_ret;
        }

        /// <summary>
        /// Saves the *EASY_SHEET* PROJECT setting before the dialog runs. On code 0 it writes the
        /// saved value back, so changes made while the dialog was open are discarded. Code 1
        /// returns T, and every other code returns nil.
        /// </summary>
        [LispFunction("ath_ehseet_project_menu")]
        public TypedValue adsESheetProject(ResultBuffer lispArgs)
        {
            // hole alte Einstellung
            DataItem CFG_OLD = Main.cfgGet(new object[] { "*EASY_SHEET*", "PROJECT" });

            ESheetProjectDlg dlg = new ESheetProjectDlg();
            dlg.ShowDialog();

            if (dlg.m_ret == 0) // Ok
            {
                // alte Einstellung wieder herstellen
                Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT" }, CFG_OLD);
            }

            if (dlg.m_ret == 1) // Ok
            {
                return acedRetT();
            }

            return acedRetNil();
        }

        /// <summary>
        /// Same pattern as the project menu, but for the *EASY_SHEET* DIMENSION setting: code 0
        /// restores it, code 1 gives T, and anything else gives nil.
        /// </summary>
        [LispFunction("ath_ehseet_unfold_dim_menu")]
        public TypedValue adsESheetUnfoldDim(ResultBuffer lispArgs)
        {
            // hole alte Einstellung
            DataItem CFG_OLD = Main.cfgGet(new object[] { "*EASY_SHEET*", "DIMENSION" });

            ESheetUnfoldDimDlg dlg = new ESheetUnfoldDimDlg();
            dlg.ShowDialog();

            if (dlg.m_ret == 0) // Ok
            {
                // alte Einstellung wieder herstellen
                Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION" }, CFG_OLD);
            }

            if (dlg.m_ret == 1) // Ok
            {
                return acedRetT();
            }

            return acedRetNil();
        }

        /// <summary>
        /// Returns the plate edit dialog's code.
        /// </summary>
        [LispFunction("ath_fplate_dial")]
        public int adsFPlateDial(ResultBuffer lispArgs)
        {
            FplateEditDlg dlg = new FplateEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the sheet dialog's code.
        /// </summary>
        [LispFunction("ath_fsheet_dial")]
        public int adsFSheetDial(ResultBuffer lispArgs)
        {
            FSheetDlg dlg = new FSheetDlg();
            dlg.ShowDialog();

            return dlg.m_ret;

        }

        /// <summary>
        /// After code 0 or 1 it stores "HOLE" under *HOLE* MODE in the config.
        /// </summary>
        [LispFunction("ath_hole_dial")]
        public int adsHoleDial(ResultBuffer lispArgs)
        {
            HoleDlg dlg = new HoleDlg();
            dlg.ShowDialog();

            if (dlg.m_ret == 0 || dlg.m_ret == 1) // Ok oder Wiederholen
            {
                Main.cfgSet(new object[] { "*HOLE*", "MODE" }, "HOLE");
            }

            return dlg.m_ret;
        }
        /// <summary>
        /// Returns the dialog's m_ret.
        /// </summary>
        [LispFunction("ath_k3d_cons_dial")]
        public int adsK3dConsDial(ResultBuffer lispArgs)
        {
            K3dConsDlg dlg = new K3dConsDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the annotation settings dialog's code.
        /// </summary>
        [LispFunction("ath_ldr_anno_set_dial")]
        public int adsLdrAnnoSetDial(ResultBuffer lispArgs)
        {
            LdrAnnoSetDlg dlg = new LdrAnnoSetDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the scales dialog's code.
        /// </summary>
        [LispFunction("ath_ldr_scales_dial")]
        public int adsLdrScalesDial(ResultBuffer lispArgs)
        {
            LdrScalesDlg dlg = new LdrScalesDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the dialog's code unchanged.
        /// </summary>
        [LispFunction("ath_logi_elem_bar_work_dial")]
        public int adsLogiElemBarWorkDial(ResultBuffer lispArgs)
        {
            LogiElemBarWorkDlg dlg = new LogiElemBarWorkDlg();
            dlg.ShowDialog();

            return dlg.m_ret;

        }

        /// <summary>
        /// Returns the dialog's code, with no config write, unlike the non-logi elevation dialogs
        /// above.
        /// </summary>
        [LispFunction("ath_logi_elem_elevation_dial")]
        public int adsLogiElemElevationDial(ResultBuffer lispArgs)
        {
            LogiElemDlg_Elevation dlg = new LogiElemDlg_Elevation();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the import property dialog's code.
        /// </summary>
        [LispFunction("ath_logi_elem_import_prop_dial")]
        public int adsLogiElemImportPropDial(ResultBuffer lispArgs)
        {
            LogiElemImportPropDlg dlg = new LogiElemImportPropDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the dialog's code.
        /// </summary>
        [LispFunction("ath_logi_elem_input_elevation_dial")]
        public int adsLogiElemInputElevationDial(ResultBuffer lispArgs)
        {
            LogiElemInputDlg_Elevation dlg = new LogiElemInputDlg_Elevation();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        [LispFunction("ath_logi_obj_import_elevation_dial")]
        public int adsLogiObjImportElevationDial(ResultBuffer lispArgs)
        {
            
            DlgEnv dlgEnv = new DlgEnv();
            // The only dialog here that is built with a handle, dlgEnv.hWndParent, passed to its
            // constructor.
            LogiObjImportDlg_Elevation dlg = new LogiObjImportDlg_Elevation(dlgEnv.hWndParent);
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the project import dialog's code.
        /// </summary>
        [LispFunction("ath_logi2_project_import_dial")]
        public int adsLogi2ProjectImportDial(ResultBuffer lispArgs)
        {
            Logi2ProjectImportDlg dlg = new Logi2ProjectImportDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Returns the object library dialog's code.
        /// </summary>
        [LispFunction("ath_obj_lib_dial")]
        public int adsObjLibDial(ResultBuffer lispArgs)
        {
            ObjLibDlg dlg = new ObjLibDlg();
            dlg.ShowDialog();
            return dlg.m_ret;

        }

        /// <summary>
        /// An optional first argument that is a string sets the dialog's help topic. A nil argument
        /// list or a non-string first argument leaves the dialog's default.
        /// </summary>
        [LispFunction("ath_obj_lib_pieces_dial")]
        public int adsObjLibPieces(ResultBuffer lispArgs)
        {
            ObjLibPieces dlg = new ObjLibPieces();

            if (lispArgs != null)
            {
                TypedValue[] tv = lispArgs.AsArray();
                var tvResult = tv[0];

                if (RB_ISSTR(tvResult))
                {
                    dlg.m_helpTopic = (string)tvResult.Value;
                }

            }

            dlg.ShowDialog();

            return dlg.m_ret;
        }

        [LispFunction("ath_obj_lib_top_dial")]
        public int adsObjLibTop(ResultBuffer lispArgs)
        {
            ObjLibTopDlg dlg = new ObjLibTopDlg();

            if (lispArgs != null)
            {
                TypedValue[] tv = lispArgs.AsArray();
                var tvResult = tv[0];

                if (RB_ISENAME(tvResult))
                {
                    // An entity name from LISP comes as an ObjectId and is turned into an Ename;
                    // other argument types leave dlg.obj unset.
                    Autodesk.AutoCAD.DatabaseServices.ObjectId objid = (Autodesk.AutoCAD.DatabaseServices.ObjectId)tvResult.Value;
                    Ename objEname = new Ename();
                    // Ename is built from the numeric old id of the ObjectId, which is converted
                    // to Int64.
                    objEname.fromOldId((Int64)objid.OldIdPtr);
                    dlg.obj = objEname;
                }

            }

            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// An optional first argument of T or nil sets useDialog. Any other type, or no arguments,
        /// leaves the dialog's own default.
        /// </summary>
        [LispFunction("ath_obj_restore_dial")]
        public int adsObjRestore(ResultBuffer lispArgs)
        {
            ObjRestoreDlg dlg = new ObjRestoreDlg();
            if (lispArgs != null)
            {
                TypedValue[] tv = lispArgs.AsArray();
                var tvResult = tv[0];

                if (RB_ISBOOL(tvResult))
                {
                    // RB_BOOL maps T to true and nil to false without a cast.
                    dlg.useDialog = RB_BOOL(tvResult);
                }
            }
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        [LispFunction("ath_opt_table_dial")]
        public int adsOptTableDial(ResultBuffer lispArgs)
        {
            OptTableDlg dlg = new OptTableDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        [LispFunction("ath_pipe_dial")]
        public int adsPipeDial(ResultBuffer lispArgs)
        {
            PipeDlg dlg = new PipeDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        [LispFunction("ath_region_dial")]
        public int adsRegionDial(ResultBuffer lispArgs)
        {
            RegionDlg dlg = new RegionDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Hands over entirely to the static menu method. Nothing is read from the arguments and no
        /// result is passed back.
        /// </summary>
        [LispFunction("ath_sheet_composite_tool")]
        public void adsSheetCompositeTool(ResultBuffer lispArgs)
        {
            SheetCompositeToolDlg.menu();
        }

        /// <summary>
        /// Returns the surface edit dialog's code.
        /// </summary>
        [LispFunction("ath_surface_edit_dial")]
        public int adsSurfaceEditDial(ResultBuffer lispArgs)
        {
            SurfaceEditDlg dlg = new SurfaceEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Unlike most dialog functions here, LISP gets a boolean instead of the numeric code.
        /// </summary>
        [LispFunction("ath_table_tabgen_dial")]
        public TypedValue adsTableTabgenDial(ResultBuffer lispArgs)
        {
            TableTabgenDlg dlg = new TableTabgenDlg();
            dlg.ShowDialog();

            // Code 1 becomes T; every other code, cancel included, becomes nil.
            if (dlg.m_ret == 1)
                return acedRetT();

            return acedRetNil();
        }

        /// <summary>
        /// A command, not a LISP function. The form is shown modelessly with Show, so the command
        /// returns while the form stays open.
        /// </summary>
        [CommandMethod("ath_test")]
        public static void ShowForm()
        {
            Vorlage tt = new Vorlage();
            tt.Show();
        }


        /// <summary>
        /// Returns the weld dialog's code.
        /// </summary>
        [LispFunction("ath_weld_dial")]
        public int adsWeldDial(ResultBuffer lispArgs)
        {
            WeldDlg dlg = new WeldDlg();
            dlg.ShowDialog();
            return dlg.m_ret;
        }

        /// <summary>
        /// Shows the export settings dialog. The actual export runs through ath_export_ifc.
        /// </summary>
        [LispFunction("ath_ifc_export_dial")]
        public int adsIfcExportDial(ResultBuffer lispArgs)
        {
            IfcExportDlg dlg = new IfcExportDlg();
            dlg.ShowDialog();

            return dlg.m_ret;
        }

        /// <summary>
        /// Runs the IFC export directly, without a dialog, using a new Exporter for each call.
        /// </summary>
        [LispFunction("ath_export_ifc")]
        public void ExportIfc(ResultBuffer lispArgs)
        {
            Exporter ifcExporter = new Exporter();
            ifcExporter.ExportIfc();

        }

        /// <summary>
        /// Shows a yes/no/cancel MsgBox built from three message texts fetched by key, then
        /// displays the returned choice as text in a WinForms MessageBox.
        /// </summary>
        [LispFunction("ai_test")]
        public void TestDlg(ResultBuffer resBuff)
        {
            // test
            {
                var e = MsgBox.Show("Test...123!\n" + Main.msgGet("ATH_OBJ024", "Name vorhanden")
                    + "\n" + Main.msgGet("ATH_OBJ019", "Daten ueberschreiben"), Main.msgGet("BRAVATEC_DCL_154", "Bestätigen"), MsgBoxType.YesNoCancel);
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
        #endregion

        #region Minimum provided API

        /// <summary>
        /// With a nil argument list nothing is called. A missing first argument keeps the caption
        /// "CAPTION", and a missing second argument keeps false. A numeric second argument becomes
        /// true when it is not zero, for example 1 gives true and 0 gives false.
        /// </summary>
        [LispFunction("ath_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff)
        {
            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();

                string lCaption = "CAPTION";

                if (tvs.Length > 0)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(0);
                    // Convert.ToString accepts any argument type, so a number passed as the
                    // caption becomes its text.
                    lCaption = Convert.ToString(tv.Value);
                }

                bool lcheck= false;

                if (tvs.Length > 1)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(1);
                    lcheck = Convert.ToBoolean(tv.Value);
                }

                BarWorkshopAttDlg.ath_bar_workshop_att_binds(lCaption,lcheck);

            }
        }



        /// <summary>
        /// Only the category "FPLATE" has an effect. An empty or other category leaves the palette
        /// untouched. A new FPlateParmPal is built on each call, but it is shown only when the set
        /// is created or is currently hidden.
        /// </summary>
        [LispFunction("ath_palette_open")]
        public void AthFPlateParmPaletteOpen(ResultBuffer resBuff)
        {

            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();
                string category = "";
                if (tvs.Length > 0)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(0);
                    category = Convert.ToString(tv.Value);
                }



                if (category == "FPLATE")
                {
                    FPlateParmPal ui = new FPlateParmPal();

                    // On the first open the set is built, configured and given its handlers. Later
                    // opens skip this block.
                    if (_ps == null)
                    {
                        _ps = new PaletteSet("");

                        System.Drawing.Bitmap ico = SolriNia.Properties.Resources.norsadex;
                        // The icon comes from a resource bitmap through its native icon handle.
                        _ps.Icon = System.Drawing.Icon.FromHandle(ico.GetHicon());

                        _ps.Style =
                         PaletteSetStyles.ShowPropertiesMenu |
                         PaletteSetStyles.ShowAutoHideButton |
                         PaletteSetStyles.ShowCloseButton |
                         PaletteSetStyles.Snappable;

                        _ps.DockEnabled =
                          DockSides.Left | DockSides.Top | DockSides.Right | DockSides.Bottom;

                        // The set is 10 pixels larger than the control in each direction. A 300 by
                        // 200 control gives 310 by 210, and the same size becomes the minimum, so
                        // the palette cannot shrink below its content.
                        _ps.Size = new System.Drawing.Size(ui.Width+10, ui.Height+10);
                        _ps.MinimumSize = _ps.Size;

                        // The control is added before the set is first made visible, so it appears
                        // with content.
                        _ps.Add("", ui);

                        // The set is shown docked left, hidden, shown again, and then moved and
                        // undocked, so it ends up floating at 20,20 after this sequence.
                        _ps.Visible = true;
                        _ps.Dock = DockSides.Left;
                        _ps.Visible = false;
                        _ps.Visible = true;

                        _ps.Location = new System.Drawing.Point(20, 20);
                        _ps.Dock = DockSides.None;



                        // Handlers are attached only inside the creation branch, so repeated opens
                        // do not attach them again.
                        _ps.PaletteActivated +=
                           new PaletteActivatedEventHandler(_ps_PaletteActivated);

                        _ps.StateChanged += new PaletteSetStateEventHandler(_ps_PaletteStateChanged);

                        _ps.Help += new PaletteSetHelpEventHandler(_ps_PaletteHelp);

                        _ps.PaletteSetDestroy += _ps_PaletteSetDestroy;
                    }
                    else
                    {
                        // A hidden set has its single palette at index 0 swapped for the fresh
                        // control. A visible set keeps its current control and state.
                        if (!_ps.Visible)
                        {
                            _ps.Remove(0);
                            _ps.Add("", ui);

                        }
                    }



                    // The title is set and the set is shown on every "FPLATE" open, whether it was
                    // just created or reused.
                    _ps.Name = Main.msgGet("ATH_FPLATE_001", "Verlegeplan Formblech");
                    _ps.Visible = true;
                }
            }

        }

        /// <summary>
        /// Only hides the set and keeps it in _ps, so the next open reuses it and replaces its
        /// control because it is hidden. Before the first open nothing happens.
        /// </summary>
        [LispFunction("ath_palette_close")]
        public void AthFPlateParmPaletteClose(ResultBuffer resBuff)
        {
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

        /// <summary>
        /// Dlg.helpFind fills hlpFile by reference. Only when it succeeds is the "&lt;topic&gt;"
        /// placeholder replaced with ath_trapez and the help file opened at the keyword index for
        /// that topic.
        /// </summary>
        private void _ps_PaletteHelp(object sender, EventArgs e)
        {
            String hlpFile = "";
            if (Dlg.helpFind("ATH", ref hlpFile))
            {
                hlpFile = hlpFile.Replace("<topic>", "ath_trapez");
                System.Windows.Forms.Help.ShowHelp(null, hlpFile, HelpNavigator.KeywordIndex, "ath_trapez");
            }
        }

        private static void _ps_PaletteSetDestroy(object sender, EventArgs e)
        {
        }

        #endregion

        #region Stahlteile
        /// <summary>
        /// The first argument must be an integer type code. It returns 1 after the data is written
        /// to the STIK object the user picks. It returns 0 for a nil or non-integer argument, when
        /// createTyp fails, or when Main.editObj returns false.
        /// </summary>
        [LispFunction("ath_stik_edit_obj_init")]
        public int ath_fav_stik(ResultBuffer lispArgs)
        {
            if (lispArgs != null)
            {
                TypedValue[] tv = lispArgs.AsArray();
                TypedValue tvv = tv[0];

                if (RB_ISINT(tvv))
                {
                    int iStikType = RB_INT(tvv);
                    // "Typ" stays as the label unless GetStikTypeText replaces it through the ref
                    // parameter.
                    string lStikName = "Typ";
                    ATH_Statik_Basistypen.GetStikTypeText(iStikType, ref lStikName);


                    ATH_Statik_Basistypen tstyp = new ATH_Statik_Basistypen();
                    ATH_STD_Statik lnStatikData = new ATH_STD_Statik();

                    // createTyp fills lnStatikData by reference, and makeGenData then turns it
                    // into the DataItem tree that supplies the GEN subtree below.
                    if (tstyp.createTyp(iStikType, lStikName, ref lnStatikData))
                    {
                        ATH_INT_Structool stik = new ATH_INT_Structool();
                        DataItem dtaStikData = new DataItem();
                        int CFG_ONLY_WERKSTATTDATEN = 0;
                        stik.makeGenData(lnStatikData, ref dtaStikData, CFG_ONLY_WERKSTATTDATEN);

                        Ename objStik = new Ename();
                        DtaFilePointer fStik = new DtaFilePointer();

                        // Bauteil muss bereits in die Zeichnung eingefügt sein und korrigiert werden
                        if (Main.editObj(ref objStik, "STIK"))
                        {
                            DataKey inKey = new DataKey();
                            inKey.set("GEN");

                            DataItem dtaGen = new DataItem();
                            // Only the GEN subtree of the generated data is written to the object.
                            // The label is taken separately from lnStatikData.
                            dtaGen = dtaStikData.get(inKey);



                            // The object's data is opened for read and write and closed right
                            // after the three writes, before the config is updated.
                            fStik = DtaFilePointer.open(
                                    DtaType.ACAD_OBJ_DIA,
                                    DtaFilePointer.kReadWrite,
                                    objStik,
                                    null);


                            fStik.set(new object[] { "", "TYPE" }, "STIK");
                            fStik.set(new object[] { "", "LABEL" }, lnStatikData.m_lastfall_label);
                            fStik.set(new object[] { "GEN" }, dtaGen);
                            DtaFilePointer.close(ref fStik);

                            // The type code used is kept in the config so a later run can read it
                            // back.
                            Main.cfgSet(new object[] { "*STIK*", "LASTTYPE" }, iStikType);

                            return 1; // Ok

                        }//objStik



                    } // ende Stahlteiltyp anlegen

                } // ende typ isint
            }
            return 0; // Abbruch

        }

        /// <summary>
        /// Calls Main.acad_insunit, then adsStatikDial with the same arguments. Only status 1
        /// continues, by building the object from the *STIK* GEN config data. Any status is
        /// returned unchanged.
        /// </summary>
        [LispFunction("ath_stik1")]
        public int adsStatikCals(ResultBuffer lispArgs)
        {
            Main.acad_insunit();
            int status = adsStatikDial(lispArgs);

            if (status == 1)
            {
                DataItem CFG_STIK_LAST = Main.cfgGet("*STIK*");
                DataItem CFG_STIK_GENDATA = CFG_STIK_LAST.get("GEN");


                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;

                Autodesk.AutoCAD.Geometry.Matrix3d ucs = ed.CurrentUserCoordinateSystem;
                // A row-major 4×4 identity matrix. Setting it as the UCS makes the UCS equal the
                // WCS while Main.obj_make runs. The saved ucs is put back at the end.
                double[] matDu = { 1, 0, 0, 0,
                                      0, 1, 0, 0,
                                      0, 0, 1, 0,
                                      0, 0, 0, 1 };

                ed.CurrentUserCoordinateSystem = new Autodesk.AutoCAD.Geometry.Matrix3d(matDu);
                Matrix3d mat = new Matrix3d();
                Ename objStik = Main.obj_make(CFG_STIK_GENDATA, mat);

                // objStik ist daten-objekt
                Autodesk.AutoCAD.DatabaseServices.ObjectId outObjId = new Autodesk.AutoCAD.DatabaseServices.ObjectId((IntPtr)objStik.oldId());
                Database ObjStikDataObj = HostApplicationServices.WorkingDatabase;
                using (Transaction trans = ObjStikDataObj.TransactionManager.StartTransaction())
                {
                    DBObject entsel = trans.GetObject(outObjId, OpenMode.ForWrite);

                    try
                    {
                        // Only objects of the AthInsert class are exploded. Any other class is
                        // committed unchanged, with no block and no jig.
                        if (entsel.GetRXClass().Name.ToString() == "AthInsert")
                        {
                            // get all from explode
                            DBObjectCollection objsToAdd = new DBObjectCollection();
                            ((Entity)entsel).Explode(objsToAdd);

                            ((Entity)entsel).Visible = false;

                            // save in block table record
                            if (objsToAdd.Count > 0)
                            {
                                // create blocks
                                BlockTableRecord newBTR = new BlockTableRecord();
                                // Naming the record "*U" makes it an anonymous block. AutoCAD
                                // gives it its final name when it is added to the table, which is
                                // why Name is read only after bt.Add.
                                newBTR.Name = "*U";

                                // Open the Block table for write
                                BlockTable bt = (BlockTable)trans.GetObject(ObjStikDataObj.BlockTableId, OpenMode.ForRead);
                                // The table was opened for read, and Add needs write access, so it
                                // is upgraded first.
                                bt.UpgradeOpen();
                                bt.Add(newBTR);
                                string NameOfInsertBlock = newBTR.Name;
                                trans.AddNewlyCreatedDBObject(newBTR, true);

                                // Add items to the block
                                for (int i = 0; i < objsToAdd.Count; i++)
                                {
                                    // Each exploded entity becomes owned by the new block and must
                                    // also be registered with the transaction, or it would not be
                                    // committed.
                                    newBTR.AppendEntity(objsToAdd[i] as Entity);
                                    trans.AddNewlyCreatedDBObject(objsToAdd[i] as Entity, true);
                                }

                                // Add new Block to the DWG Drawing
                                Point3d insertPnt = new Point3d();
                                // AddBlock lets the user drag the block and returns the picked
                                // point through insertPnt. On success the hidden original is moved
                                // by the vector from the origin to that point, for example a pick
                                // at 100,50,0 moves it by 100,50,0, and is shown again. On cancel
                                // it is erased.
                                if (AddBlock(NameOfInsertBlock, ref insertPnt))
                                {
                                    ((Entity)entsel).TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Vector3d(insertPnt.X, insertPnt.Y, insertPnt.Z)));
                                    ((Entity)entsel).Visible = true;
                                }
                                else
                                {
                                    entsel.Erase();
                                }


                            } // || objsToAdd.Count>0

                        } // !entsel

                        // Commits the new block, its entities and the moved or erased original
                        // together.
                        trans.Commit();
                    }
                    catch (System.InvalidCastException ex)
                    {

                        // An InvalidCastException, for example from casting the opened object to
                        // Entity, rolls back the whole transaction, including any new block.
                        trans.Abort();
                    }
                }

                // Rückgabe des Users-COS
                ed.CurrentUserCoordinateSystem = ucs;
            }// end //1



            return status;


        }


        /// <summary>
        /// The first argument must be an entity name. Its data is loaded into a structural model
        /// and shown in StatikDlg in edit mode. On code 1 the *STIK* GEN config data is written
        /// back to the object and the object is updated. The function returns 0 in every case.
        /// </summary>
        [LispFunction("ath_stik_edit")]
        public int adsStatiEdit(ResultBuffer lispArgs)
        {
            Ename objStik = new Ename();

            if (lispArgs != null)
            {
                TypedValue[] tvResList = lispArgs.AsArray();
                TypedValue tvRes0 = tvResList[0];

                if (RB_ISENAME(tvRes0))
                {
                    Autodesk.AutoCAD.DatabaseServices.ObjectId objid = (Autodesk.AutoCAD.DatabaseServices.ObjectId)tvRes0.Value;
                    objStik.fromOldId((Int64)objid.OldIdPtr);

                    // The data is read once and the pointer is closed before the dialog opens, so
                    // the object is not held open while the user edits.
                    DtaFilePointer fStik = DtaFilePointer.open(
                            DtaType.ACAD_OBJ_DIA,
                            DtaFilePointer.kReadWrite,
                            objStik,
                            null);

                    DataItem ObjData = fStik.get(null);
                    DtaFilePointer.close(ref fStik);



                    ATH_INT_Structool obj = new ATH_INT_Structool();
                    ATH_STD_Statik statik = new ATH_STD_Statik();
                    // makeObject fills statik by reference from the stored data, and the same
                    // model is then passed to the tool and to the dialog.
                    obj.makeObject(ObjData, ref statik);

                    StatikDlg dlg = new StatikDlg();

                    int CFG_STIK_MOMAXSCALES = 20;
                    // Holds up to 20 scale entries. The count is passed by reference, so
                    // getGenOutputData can change it.
                    int[] iscales = new int[CFG_STIK_MOMAXSCALES];

                    obj.setStatik(statik);

                    obj.getGenOutputData(ObjData, ref iscales, ref CFG_STIK_MOMAXSCALES);

                    dlg.SetStatik(statik);
                    dlg.SetOutput(iscales);
                    dlg.SetScene(new ACADScene());

                    // Set before ShowDialog, so the dialog opens in edit mode rather than create
                    // mode.
                    dlg.m_create = false;

                    dlg.ShowDialog();

                    if (dlg.m_ret == 1)
                    {

                        DataItem CFG_STIK_LAST = Main.cfgGet("*STIK*");
                        DataItem CFG_STIK_GENDATA = CFG_STIK_LAST.get("GEN");
                        DtaFilePointer f = new DtaFilePointer();
                        DataItem obj2 = new DataItem();

                        f = DtaFilePointer.open(
                                DtaType.ACAD_OBJ_DIA,
                                DtaFilePointer.kReadWrite,
                                objStik,
                                null);

                        // Writes with the same null path that was used to read the whole data at
                        // open, so the object's data is replaced by the GEN config tree.
                        f.set(null, CFG_STIK_GENDATA);
                        DtaFilePointer.close(ref f);

                        // objstik ist id des Daten-objekts
                        Main.objUpd(objStik);

                    }

                }
            }

            return 0;
        }

        [LispFunction("ath_paths_dial")]
        public int adsPathsDial(ResultBuffer lispArgs)
        {
            // The dialog's result is not read. The function returns 0 whatever the user chose.
            PathsDlg dlg = new PathsDlg();

            dlg.ShowDialog();

            return 0;

        }




        // einfuegen eines Blocks
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            // Get the current document and database
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor ed = acDoc.Editor;


            // Becomes true only when the block named blockname exists and the drag ends with OK.
            // The picked point reaches the caller through position.
            bool ret = false;

            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                // Open the Block table record of the block for read
                BlockTableRecord acBlkTblRec;

                acBlkTblRec = acTrans.GetObject(acBlkTbl[blockname],
                                                OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                if (acBlkTblRec != null)
                {
                    // Create a BlockReference object and have it represent the block
                    BlockReference blkRef = new BlockReference(new Point3d(0, 0, 0), acBlkTblRec.ObjectId);
                    BlockMovingScalingRotating filterJig = new BlockMovingScalingRotating(blkRef, Main.msgGet("ATH_FS_STATIK_210", "Einfügepunkt angeben"));

                    // Jig writes the last sampled point into position even when the user cancels,
                    // but in that case the function returns false.
                    bool finish = filterJig.Jig(blkRef, ref position);

                    blkRef.Dispose();

                    // add
                    if (finish)
                    {
                        // Commit or Abort here only ends the lookup transaction. The new block
                        // itself is committed by the caller's transaction.
                        acTrans.Commit();
                        ret = true;

                    }
                    else
                    {
                        acTrans.Abort();
                    }

                }
            }

            return ret;

        }


        /// <summary>
        /// Jig that lets the user pick the insertion point of a block reference
        /// while the block is shown dynamically at the cursor position.
        /// </summary>
        public class BlockMovingScalingRotating : Autodesk.AutoCAD.EditorInput.EntityJig
        {

            /// <summary>
            /// Zero until the first point is acquired in Sampler, then set to 1.
            /// </summary>
            int istart = 0;
            /// <summary>
            /// The latest accepted point. Jig copies it to the caller after each drag.
            /// </summary>
            public Point3d mPosition;
            /// <summary>
            /// Starts at the UCS origin and is overwritten with each acquired point.
            /// </summary>
            public Point3d mFirstPosition;

            private double mRotation; //To record rotation temporarily
            private double mScaleFactor = 1.0; //To record scale factor temporarily
            private double mAngleOffset;//To store the initial rotation angle
            string mCommandText;//To contain the text to display when requesting pick point
            /// <summary>
            /// Jig raises it after each drag, so the steps run in the order move, rotate, scale.
            /// </summary>
            public int mCurJigFactorNumber = 1; //1 for moving, 2 for rotating, and 3 for scaling
            /// <summary>
            /// Expects a BlockReference, because its rotation is read through an as-cast. The UCS
            /// transform moves the reference to the UCS origin and orientation, and the rotation is
            /// recorded after that transform as the base for step 2.
            /// </summary>
            public BlockMovingScalingRotating(Entity ent, string CommandText)
                : base(ent)
            {
                this.mCommandText = CommandText;
                istart = 0;
                this.mFirstPosition = new Autodesk.AutoCAD.Geometry.Point3d();
                this.mFirstPosition = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d.Origin;
                ent.TransformBy(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
                this.mAngleOffset = (ent as BlockReference).Rotation;//Store initial angle
            }

            /// <summary>
            /// Copies the latest accepted point into the caller's variable.
            /// </summary>
            public void getPoint(ref Autodesk.AutoCAD.Geometry.Point3d posi)
            { posi = mPosition; }
            /// <summary>
            /// Applies the current input to the block reference: position, rotation or scale,
            /// depending on the current jig step.
            /// </summary>
            /// <returns></returns>
            protected override bool Update()
            {
                switch (this.mCurJigFactorNumber)
                {
                    case 1:
                        (this.Entity as BlockReference).Position = mPosition;
                        break;
                    case 2:
                        (this.Entity as BlockReference).Rotation = mAngleOffset + mRotation;
                        break;
                    case 3:
                        (this.Entity as BlockReference).ScaleFactors = new Scale3d(mScaleFactor, mScaleFactor, mScaleFactor);
                        break;
                    default:
                        // A step number outside 1 to 3 makes Update report failure.
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Acquires the insertion point in the first step; all further steps are accepted unchanged.
            /// </summary>
            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                switch (this.mCurJigFactorNumber)
                {
                    case 1:
                        // The leading newline shows the prompt on a fresh command line.
                        JigPromptPointOptions jigOpts = new JigPromptPointOptions("\n" + mCommandText);
                        PromptPointResult res;
                        // Picks take their elevation from the base point, honour dynamic UCS
                        // detection and may be typed as 3D coordinates.
                        jigOpts.UserInputControls = (UserInputControls.UseBasePointElevation |
                                                          UserInputControls.GovernedByUCSDetect |
                                                          UserInputControls.Accept3dCoordinates);
                        res = prompts.AcquirePoint(jigOpts);
                        if (res.Status == PromptStatus.Cancel)
                        {
                            return SamplerStatus.Cancel;
                        }
                        if (istart == 0)
                        {
                            mFirstPosition = res.Value;
                            istart = 1;
                        }
                        // Returning NoChange for an unchanged point avoids redrawing the preview
                        // when the cursor has not moved.
                        if (res.Value.Equals(mPosition))
                        {
                            return SamplerStatus.NoChange;
                        }
                        else
                        {
                            mPosition = res.Value;
                            mFirstPosition = res.Value;
                            return SamplerStatus.OK;
                        }
                    // Steps 2 and 3 prompt for nothing and report OK at once, so only the point
                    // pick needs user input.
                    case 2:
                    case 3:
                    default:
                        return SamplerStatus.OK;
                }


            }

            /// <summary>
            /// Runs up to three drags, one per step, and stops early on cancel or error. With a
            /// point picked in step 1, the two following steps return OK at once, the counter ends
            /// at 4, and the result is true. Any exception gives false.
            /// </summary>
            public bool Jig(Autodesk.AutoCAD.DatabaseServices.BlockReference ent, ref Point3d ret_point)
            {
                try
                {
                    Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                    PromptResult res;
                    do
                    {
                        res = ed.Drag(this);
                        // Assigned after every drag, so ret_point holds the last sampled point
                        // even when the loop breaks.
                        ret_point = this.mPosition;

                        if (res.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel ||
                            res.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Error)
                        {
                            break;
                        }
                    } while (++mCurJigFactorNumber <= 3);


                    // Only the status of the last drag counts: OK gives true, and cancel or error
                    // gives false.
                    return res.Status == PromptStatus.OK;


                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion

    }
}
