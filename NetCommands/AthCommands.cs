/*
 * Exposes the application's dialogs, palettes, static-calculation commands and an IFC export to
 * AutoCAD LISP, and converts values between LISP result buffers and C#. Each LISP call arrives as
 * a ResultBuffer. The RB_* helpers check a TypedValue's result-type code against the RT*
 * constants, and the GetParam overloads read one positional argument as a string, bool, int or
 * Ename. Most functions build a dialog, show it modally and return its m_ret to LISP. Some also
 * write or restore configuration through Main.cfgGet and Main.cfgSet around the dialog. One field,
 * _LoadcaseStaticCmd, serves ath_stik_edit_obj_init, ath_stik1 and ath_stik_edit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;


using BRAVATEC;
using CYSATOR;
using CYSATOR.GUI;
using SolriNia.Views.Ath_K3DForm;

using DalreLor;
using SolriNia.Paletten;
using RalvoNor.VMs;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using AutoCADNet = Autodesk.AutoCAD.Runtime;
using ApplicationServices = Autodesk.AutoCAD.ApplicationServices;



namespace NetCommands
{
    #region Definierung der Konstanten
    public partial class AthCommands
    {
        /// <summary>
        /// These are the result-type codes AutoCAD LISP places in TypedValue.TypeCode. The helpers
        /// below compare argument codes against them, sometimes as literal numbers: 5021 is RTT,
        /// 5005 is RTSTR, 5006 is RTENAME, 5016 is RTLB, and 5003 and 5010 are RTSHORT and RTLONG.
        /// </summary>
        private const int RTNONE = 5000;//    No result
        private const int RTREAL = 5001;//    Real number
        private const int RTPOINT = 5002; //    2D point
        private const int RTSHORT = 5003; //    Integer
        private const int RTANG = 5004;//    Angle
        private const int RTSTR = 5005;//    String
        private const int RTENAME = 5006;//    Entity name
        private const int RTPICKS = 5007;//    Pick set
        private const int RTORINT = 5008; //    Orientation
        private const int RT3DPOINT = 5009;//    3D point
        private const int RTLONG = 5010; //    Integer
        private const int RTVOID = 5014; //    Void Symbol
        private const int RTLB = 5016;//    Start of list
        private const int RTLE = 5017;//    End of list
        private const int RTDOTE = 5018; //    Dot (.), for dotted pair lists
        private const int RTNIL = 5019;//    NIL (same as not return)
        private const int RTDXF0 = 5020; //    Initial DXF code of an xdata list
        private const int RTT = 5021;//    T (same as return)
        private const int RTRESBUF = 5023;//    End of a normal result buffer chain
        private const int RTMODELESS = 5027;//    Modeless operation acknowledged
        private const int RTNORM = 5100;//    Normal, nonerror, return
        #endregion

        /// <summary>
        /// A per-instance command object. ath_stik_edit_obj_init, ath_stik1 and ath_stik_edit all
        /// call through this same instance rather than creating their own.
        /// </summary>
        IObjCommand _LoadcaseStaticCmd = new LoadcaseStaticCmd();

        # region Commands

        public AthCommands()
        {
        }

        ~AthCommands()
        {
        }



        #endregion
        #region Hilfsfunktionen fuer die LispFunctions in Autocad

        /// <summary>
        /// In LISP only nil and T count as booleans here, so a number, a string or a list returns
        /// false even if LISP would treat it as true.
        /// </summary>
        private static bool RB_ISBOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL || arg.TypeCode == 5021)
                return (true);
            return (false);
        }

        /// <summary>
        /// Maps T to true. Both nil and any non-boolean code map to false, so call RB_ISBOOL first
        /// when nil must be told apart from a wrong type.
        /// </summary>
        private static bool RB_BOOL(TypedValue arg)
        {
            if (arg.TypeCode == RTNIL)
                return (false);
            if (arg.TypeCode == 5021)
                return (true);
            return (false);
        }

        /// <summary>
        /// True only for RTSTR, so a symbol or a number given in place of a string is rejected.
        /// </summary>
        private static bool RB_ISSTR(TypedValue arg)
        {
            if (arg.TypeCode == 5005)
                return (true);
            return (false);
        }

        /// <summary>
        /// An entity-name argument carries an ObjectId as its Value. GetParam's Ename overload
        /// relies on this check before it casts.
        /// </summary>
        private static bool RB_ISENAME(TypedValue arg)
        {
            if (arg.TypeCode == 5006)
                return (true);
            return (false);
        }

        /// <summary>
        /// Matches only the RTLB marker that opens a list. The list's items and its closing RTLE
        /// are separate entries in the buffer.
        /// </summary>
        private static bool RB_ISLIST(TypedValue arg)
        {
            if (arg.TypeCode == 5016)
                return (true);
            return (false);
        }

        /// <summary>
        /// Accepts both integer widths LISP can send: 5003 for short and 5010 for long.
        /// </summary>
        private static bool RB_ISINT(TypedValue arg)
        {
            if (arg.TypeCode == 5003 || arg.TypeCode == 5010)
                return (true);
            return (false);
        }

        /// <summary>
        /// A short goes through Convert.ToInt32 because its boxed value is not an int, while a long
        /// is unboxed directly with a cast. Any other type gives 0, so a real 0 cannot be told
        /// apart from a wrong type without RB_ISINT.
        /// </summary>
        private static int RB_INT(TypedValue arg)
        {
            if (arg.TypeCode == 5003)
                return (Convert.ToInt32(arg.Value));
            if (arg.TypeCode == 5010)
                return ((int)arg.Value);
            return (0);
        }

        /// <summary>
        /// Accepts a real (5001) or either integer code, so an argument like 3 or 3.5 both pass,
        /// and RB_NUM can read either one.
        /// </summary>
        private static bool RB_ISNUM(TypedValue arg)
        {
            if (arg.TypeCode == 5001 || RB_ISINT(arg))
                return (true);
            return (false);
        }

        /// <summary>
        /// Converts to double, so a real (5001) and an integer argument, which RB_ISNUM also
        /// accepts, both read through.
        /// </summary>
        private static double RB_NUM(TypedValue arg)
        {
            return (Convert.ToDouble(arg.Value));
        }

        /// <summary>
        /// Builds a bare TypedValue with code 5021, which LISP receives as T.
        /// </summary>
        private TypedValue acedRetT()
        {
            return (new TypedValue(5021));
        }

        /// <summary>
        /// Builds a bare RTNIL TypedValue, which LISP receives as nil.
        /// </summary>
        private TypedValue acedRetNil()
        {
            return (new TypedValue(RTNIL));
        }
        #endregion
        #region Methoden der Casse AthCommands

        /// <summary>
        /// Returns false only when no buffer was passed. A missing index still returns true with
        /// Value left as "", so for the arguments ("A" 3) and Index 5 the result is true and "".
        /// </summary>
        private static bool GetParam(ResultBuffer resBuff, uint Index, out string Value)
        {
            //___________________ input validation ___________________//
            Value = "";
            if (resBuff == null)
            {

                return false;
            }

            // Copies the buffer into an array so an argument can be read by position.
            TypedValue[] lispArgsArray = resBuff.AsArray();

            //___________________ end of input validation ___________________//

            //___________________  process actual value ___________________//
            if (lispArgsArray.Length > Index)
            {
                // Convert.ToString turns a number into its text and a null Value into "", so a
                // non-string argument still produces a string.
                Value = Convert.ToString(((TypedValue)lispArgsArray.GetValue(Index)).Value);
            }

            return true;
        }



        /// <summary>
        /// Like the string overload, this returns true for any non-null buffer and leaves Value
        /// false when the index is past the end.
        /// </summary>
        private static bool GetParam(ResultBuffer resBuff, uint Index, out bool Value)
        {
            //___________________ input validation ___________________//
            Value = false;
            if (resBuff == null)
            {
                return false;

            }

            TypedValue[] lispArgsArray = resBuff.AsArray();

            //___________________ end of input validation ___________________//

            //___________________  process actual value ___________________//
            if (lispArgsArray.Length > Index)
            {
                Value = Convert.ToBoolean(((TypedValue)lispArgsArray.GetValue(Index)).Value);
            }

            return true;
        }

        /// <summary>
        /// Value starts at -1 and changes only when the argument exists and is a short or long. The
        /// method still returns true when the argument is missing or of another type, so callers
        /// see -1 in those cases.
        /// </summary>
        private static bool GetParam(ResultBuffer resBuff, uint Index, out int Value)
        {
            //___________________ input validation ___________________//
            Value = -1;
            if (resBuff == null)
            {
                return false;

            }

            TypedValue[] lispArgsArray = resBuff.AsArray();

            //___________________ end of input validation ___________________//

            //___________________  process actual value ___________________//
            if (lispArgsArray.Length > Index)
            {
                TypedValue arg = (TypedValue)lispArgsArray.GetValue(Index);
                if (RB_ISINT(arg))
                {
                    Value = RB_INT(arg);
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the other overloads, this returns true only when an entity-name argument was
        /// actually found at the index. Otherwise it returns false with Value null, including when
        /// the buffer is null.
        /// </summary>
        private static bool GetParam(ResultBuffer resBuff, uint Index, out Ename Value)
        {
            //___________________ input validation ___________________//
            Value = null;
            if (resBuff == null)
            {
                return false;

            }

            TypedValue[] lispArgsArray = resBuff.AsArray();

            //___________________ end of input validation ___________________//

            //___________________  process actual value ___________________//
            if (lispArgsArray.Length > Index)
            {
                TypedValue arg = (TypedValue)lispArgsArray.GetValue(Index);
                if (RB_ISENAME(arg))
                {
                    // The RTENAME value unboxes to an ObjectId.
                    ObjectId oId = (ObjectId)arg.Value;
                    Value = new Ename();
                    // OldIdPtr is the native pointer behind the ObjectId, and it is passed to the
                    // Ename as a 64-bit integer.
                    Value.fromOldId(oId.OldIdPtr.ToInt64());
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Expects at least five arguments in order: two booleans, a string, an integer and a
        /// number. It checks each one by type code before reading it. The constant ret chooses
        /// which TypedValue form goes back to LISP. Since ret is "T", the first branch is taken and
        /// LISP gets T, while the other branches show how to return nil, a string, a long, a real
        /// or RTNORM.
        /// </summary>
        [LispFunction("LispToCSharpToLisp1")]
        public TypedValue LispToCSharpToLisp1(
              ResultBuffer lispArgs)
        {
            TypedValue[] lispArgsArray = null;

            // process arguments
            if (lispArgs != null)
            {
                lispArgsArray = lispArgs.AsArray();

                // Test logical nil and T
                if (RB_ISBOOL(lispArgsArray[0]))
                    RB_BOOL(lispArgsArray[0]);

                // Test logical nil and T
                if (RB_ISBOOL(lispArgsArray[1]))
                    RB_BOOL(lispArgsArray[1]);

                // Test string
                if (RB_ISSTR(lispArgsArray[2]))
                {
                    string str = (string)lispArgsArray[2].Value;
                }

                // Test int
                if (RB_ISINT(lispArgsArray[3]))
                    RB_INT(lispArgsArray[3]);

                // Test double
                if (RB_ISNUM(lispArgsArray[4]))
                    RB_NUM(lispArgsArray[4]);
            }

            // test return
            const string ret = "T";
            if (ret == "T")
            {
                return (new TypedValue(RTT));
            }
            else if (ret == "nil")
            {
                return (new TypedValue(RTNIL));
            }
            else if (ret == "string")
            {
                return (new TypedValue(RTSTR, "hallo"));
            }
            else if (ret == "int")
            {
                return (new TypedValue(RTLONG, 2));
            }
            else if (ret == "double")
            {
                return (new TypedValue(RTREAL, 27.0));
            }
            else // NORM
            {
                return (new TypedValue(RTNORM));
            }
        }

        /// <summary>
        /// RTLB and RTLE bracket a nested list. With them, LISP receives ("Main List Item 1"
        /// ("Nested List Item 1" "Nested List Item 2") "Main List Item 2") instead of a flat list
        /// of four strings.
        /// </summary>
        [LispFunction("LispToCSharpToLisp2")]
        public static ResultBuffer LispToCSharpToLisp2(ResultBuffer resBufIn)
        {
            ResultBuffer resBuf = new ResultBuffer();
            resBuf.Add(new TypedValue(RTSTR, "Main List Item 1"));
            resBuf.Add(new TypedValue(RTLB));
            resBuf.Add(new TypedValue(RTSTR, "Nested List Item 1"));
            resBuf.Add(new TypedValue(RTSTR, "Nested List Item 2"));
            resBuf.Add(new TypedValue(RTLE));
            resBuf.Add(new TypedValue(RTSTR, "Main List Item 2"));
            return resBuf;
        }


        #region AthCad_AC28_vc
        // -------------------------------------------------------------------------
        //
        //  Methoden
        //
        // -------------------------------------------------------------------------


        int ShowModalView(System.Windows.Controls.UserControl content)
        {
            // The default used by commands that need no size restrictions: the window can be
            // resized in both directions.
            return ShowModalView(content, true, true);
        }

        /// <summary>
        /// Wraps the WPF control in a BaseWindow and shows it through AutoCAD's ShowModalWindow,
        /// which blocks until the window closes. It then returns the window's ReturnCode as the
        /// result.
        /// </summary>
        internal static int ShowModalView(System.Windows.Controls.UserControl content, bool IsHeightResizable, bool IsWidthResizable)
        {
            SolriNia.BRAVATEC.Views.BaseWindow win = new SolriNia.BRAVATEC.Views.BaseWindow(content);
            win.IsHeightResizeable = IsHeightResizable;
            win.IsWidthResizeable = IsWidthResizable;
            ApplicationServices.Core.Application.ShowModalWindow(win);
            return win.ReturnCode;
        }

        #endregion

        /// <summary>
        /// The view model is set as DataContext before showing, so the view's bindings resolve when
        /// the window opens. The window's ReturnCode becomes the LISP result.
        /// </summary>
        [LispFunction("ath_aux_constr")]
        public int adsAthAuxConst(ResultBuffer lispArgs)
        {
            AuxiliaryConstructionView auxiliaryConstructionView = new AuxiliaryConstructionView();
            auxiliaryConstructionView.DataContext = new AuxiliaryConstrACADVM();

            return ShowModalView(auxiliaryConstructionView);
        }

        [LispFunction("ath_banister_dial")]
        public int adsBanisterDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BanisterDlg banisterDlg = new SolriNia.Dialoge.BanisterDlg();
            // ShowDialog blocks, so m_ret is read only after the dialog has closed.
            banisterDlg.ShowDialog();
            // When the result is 0 or 1, the MODE attribute of the banister data is reset to PROP.
            // Any other result leaves the attribute as the dialog set it.
            if ((banisterDlg.m_ret == 0) || (banisterDlg.m_ret == 1))
                banisterDlg._banisterData.att_set("MODE", "PROP");
            return banisterDlg.m_ret;

        }

        /// <summary>
        /// Like most functions below, this returns the dialog's m_ret to LISP unchanged as an
        /// integer. The meaning of each code is set by the dialog.
        /// </summary>
        [LispFunction("ath_bar_sat_export_dial")]
        public int adsBarSatExportDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BarSatExportDlg barSatExportDlg = new SolriNia.Dialoge.BarSatExportDlg();
            barSatExportDlg.ShowDialog();
            return barSatExportDlg.m_ret;

        }
        [LispFunction("ath_bar_prop_dial")]
        public int adsBarPropDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BarPropDlg barPropDlg = new SolriNia.Dialoge.BarPropDlg();
            barPropDlg.ShowDialog();
            return barPropDlg.m_ret;
        }
        [LispFunction("ath_build_group_edit_dial")]
        public int adsBuildGroupEditDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BuildGroupEditDlg buildGroupEditDlg = new SolriNia.Dialoge.BuildGroupEditDlg();
            buildGroupEditDlg.ShowDialog();
            return buildGroupEditDlg.m_ret;
        }
        [LispFunction("ath_build_item_edit_dial")]
        public int adsBuildItemEditDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BuildItemEditDlg buildItemEditDlg = new SolriNia.Dialoge.BuildItemEditDlg();
            buildItemEditDlg.ShowDialog();
            return buildItemEditDlg.m_ret;
        }
        [LispFunction("ath_build_select_dial")]
        public int adsBuildSelectDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BuildSelectDlg buildSelectDlg = new SolriNia.Dialoge.BuildSelectDlg();
            buildSelectDlg.ShowDialog();
            return buildSelectDlg.m_ret;
        }
        /// <summary>
        /// Uses the same dialog class as ath_build_select_dial. The only difference is that _mode
        /// is set to production before the dialog is shown.
        /// </summary>
        [LispFunction("ath_build_select_prod_dial")]
        public int adsBuildSelectProdDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BuildSelectDlg buildSelectDlg = new SolriNia.Dialoge.BuildSelectDlg();
            buildSelectDlg._mode = "production";
            buildSelectDlg.ShowDialog();
            return buildSelectDlg.m_ret;
        }
        [LispFunction("ath_build_solid_edit_dial")]
        public int adsBuildSolidEditDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.BuildSolidEditDlg buildSolidEditDlg = new SolriNia.Dialoge.BuildSolidEditDlg();
            buildSolidEditDlg.ShowDialog();
            return buildSolidEditDlg.m_ret;
        }

        [LispFunction("ath_c3d_panel_edit_dial")]
        public int adsC3dPanelEditDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.PanelEditDlg c3dPanelEditDlg = new SolriNia.Dialoge.PanelEditDlg();
            c3dPanelEditDlg.ShowDialog();
            return c3dPanelEditDlg.m_ret;
        }
        [LispFunction("ath_c3d_project_dial")]
        public int adsC3dProjectDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.C3dProjectDlg c3dProjectDlg = new SolriNia.Dialoge.C3dProjectDlg();
            c3dProjectDlg.ShowDialog();
            return c3dProjectDlg.m_ret;
        }
        [LispFunction("ath_dim_bgla_dial")]
        public int adsDimBglaDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.DimBglaDlg dimBglaDlg = new SolriNia.Dialoge.DimBglaDlg();
            dimBglaDlg.ShowDialog();
            return dimBglaDlg.m_ret;
        }
        [LispFunction("ath_dim_blk_label_dial")]
        public int adsDimBlkLabelDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.DimBlkLabelDlg dimBlkLabelDlg = new SolriNia.Dialoge.DimBlkLabelDlg();
            dimBlkLabelDlg.ShowDialog();
            return dimBlkLabelDlg.m_ret;
        }
        [LispFunction("ath_dim_cssym_dial")]
        public int adsDimCssymDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.DimCssymDlg dimCssymDlg = new SolriNia.Dialoge.DimCssymDlg();
            dimCssymDlg.ShowDialog();
            return dimCssymDlg.m_ret;
        }
        [LispFunction("ath_dim_pos_dial")]
        public int adsDimPosDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.DimPosDlg dimPosDlg = new SolriNia.Dialoge.DimPosDlg();
            dimPosDlg.ShowDialog();
            return dimPosDlg.m_ret;
        }
        [LispFunction("ath_elem_elevation_dial")]
        public int adsElemElevationDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ElemDlg_Elevation elemDlg_Elevation = new SolriNia.Dialoge.ElemDlg_Elevation();
            elemDlg_Elevation.ShowDialog();
            // A result of 0 or 1 writes MAIN under *ELEM* MODE in the configuration. Other results
            // leave the stored mode unchanged.
            if ((elemDlg_Elevation.m_ret == 0) || (elemDlg_Elevation.m_ret == 1))
                Main.cfgSet(new object[2] { "*ELEM*", "MODE" }, "MAIN");
            return elemDlg_Elevation.m_ret;
        }

        [LispFunction("elem+")]
        public int adsElemPlusElevationDial(ResultBuffer lispArgs)
        {
            // Registered under the LISP name elem+, unlike the ath_ prefixed names around it.
            SolriNia.Dialoge.ElemPlusDlg_Elevation elemPlusDlg_Elevation = new SolriNia.Dialoge.ElemPlusDlg_Elevation();
            elemPlusDlg_Elevation.ShowDialog();
            return elemPlusDlg_Elevation.m_ret;
        }
        [LispFunction("ath_elevation_dial")]
        public int adsElevationDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ElevationDlg elevationDlg = new SolriNia.Dialoge.ElevationDlg();
            elevationDlg.ShowDialog();
            // Follows the same rule as the element elevation dialog, but for the *ELEVATION* key:
            // a result of 0 or 1 stores MAIN as the mode.
            if ((elevationDlg.m_ret == 0) || (elevationDlg.m_ret == 1))
                Main.cfgSet(new object[2] { "*ELEVATION*", "MODE" }, "MAIN");
            return elevationDlg.m_ret;
        }

        [LispFunction("ath_elevation_distribute_dial")]
        public int adsElevationDistributeDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ElevationDistributeDlg elevationDistributeDlg = new SolriNia.Dialoge.ElevationDistributeDlg();
            elevationDistributeDlg.ShowDialog();
            return elevationDistributeDlg.m_ret;
        }
        [LispFunction("ath_ehseet_project_menu")]
        public TypedValue adsESheetProject(ResultBuffer lispArgs)
        {
            // Takes a snapshot of the *EASY_SHEET* PROJECT settings before the dialog can change
            // them.
            DataItem props = Main.cfgGet(new object[2] { "*EASY_SHEET*", "PROJECT" });
            SolriNia.Dialoge.ESheetProjectDlg eSheetProjectDlg = new SolriNia.Dialoge.ESheetProjectDlg();
            eSheetProjectDlg.ShowDialog();
            // A result of 0 writes the snapshot back, undoing any change the dialog made to these
            // settings.
            if (eSheetProjectDlg.m_ret == 0)
            {
                Main.cfgSet(new object[2] { "*EASY_SHEET*", "PROJECT" }, props);
            }
            // Result 1 goes to LISP as T, and every other result, including the restoring 0, goes
            // as nil.
            if (eSheetProjectDlg.m_ret == 1)
                return acedRetT();
            return acedRetNil();
        }
        [LispFunction("ath_ehseet_unfold_dim_menu")]
        public TypedValue adsESheetUnfoldDim(ResultBuffer lispArgs)
        {
            // Works the same way as ath_ehseet_project_menu, but for the *EASY_SHEET* DIMENSION
            // settings: they are restored on 0, and T is returned only on 1.
            DataItem props = Main.cfgGet(new object[2] { "*EASY_SHEET*", "DIMENSION" });
            SolriNia.Dialoge.ESheetUnfoldDimDlg eSheetUnfoldDimDlg = new SolriNia.Dialoge.ESheetUnfoldDimDlg();
            eSheetUnfoldDimDlg.ShowDialog();
            if (eSheetUnfoldDimDlg.m_ret == 0)
            {
                Main.cfgSet(new object[2] { "*EASY_SHEET*", "DIMENSION" }, props);
            }
            if (eSheetUnfoldDimDlg.m_ret == 1)
                return acedRetT();
            return acedRetNil();
        }
        [LispFunction("ath_fplate_dial")]
        public int adsFPlateDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.FplateEditDlg fplateEditDlg = new SolriNia.Dialoge.FplateEditDlg();
            fplateEditDlg.ShowDialog();
            return fplateEditDlg.m_ret;

        }
        [LispFunction("ath_fsheet_dial")]
        public int adsFSheetDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.FSheetDlg fSheetDlg = new SolriNia.Dialoge.FSheetDlg();
            fSheetDlg.ShowDialog();
            return fSheetDlg.m_ret;
        }
        [LispFunction("ath_grid_dial")]
        public int adsGridtDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.GridDlgNew gridDlg = new SolriNia.Dialoge.GridDlgNew();
            gridDlg.ShowDialog();
            return gridDlg.m_ret;
        }
        [LispFunction("ath_hole_dial")]
        public int adsHoleDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.HoleDlg holeDlg = new SolriNia.Dialoge.HoleDlg();
            holeDlg.ShowDialog();
            // A result of 0 or 1 stores HOLE under *HOLE* MODE. Other results leave the stored
            // mode unchanged.
            if ((holeDlg.m_ret == 0) || (holeDlg.m_ret == 1))
                Main.cfgSet(new object[2] { "*HOLE*", "MODE" }, "HOLE");
            return holeDlg.m_ret;
        }
        [LispFunction("ath_k3d_cons_dial")]
        public int adsK3dConsDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.K3dConsDlg k3dConsDlg = new SolriNia.Dialoge.K3dConsDlg();
            k3dConsDlg.ShowDialog();
            return k3dConsDlg.m_ret;
        }
        [LispFunction("ath_ldr_anno_set_dial")]
        public int adsLdrAnnoSetDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LdrAnnoSetDlg ldrAnnoSetDlg = new SolriNia.Dialoge.LdrAnnoSetDlg();
            ldrAnnoSetDlg.ShowDialog();
            return ldrAnnoSetDlg.m_ret;
        }
        [LispFunction("ath_ldr_scales_dial")]
        public int adsLdrScalesDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LdrScalesDlg ldrScalesDlg = new SolriNia.Dialoge.LdrScalesDlg();
            ldrScalesDlg.ShowDialog();
            return ldrScalesDlg.m_ret;
        }
        [LispFunction("ath_logi_elem_bar_work_dial")]
        public int adsLogiElemBarWorkDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LogiElemBarWorkDlg logiElemBarWorkDlg = new SolriNia.Dialoge.LogiElemBarWorkDlg();
            logiElemBarWorkDlg.ShowDialog();
            return logiElemBarWorkDlg.m_ret;
        }

        [LispFunction("ath_logi_elem_elevation_dial")]
        public int adsLogiElemElevationDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LogiElemDlg_Elevation logiElemDlg_Elevation = new SolriNia.Dialoge.LogiElemDlg_Elevation();
            logiElemDlg_Elevation.ShowDialog();
            return logiElemDlg_Elevation.m_ret;
        }
        [LispFunction("ath_logi_elem_import_prop_dial")]
        public int adsLogiElemImportPropDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LogiElemImportPropDlg logiElemImportPropDlg = new SolriNia.Dialoge.LogiElemImportPropDlg();
            logiElemImportPropDlg.ShowDialog();
            return logiElemImportPropDlg.m_ret;
        }


        [LispFunction("ath_logi_elem_input_elevation_dial")]
        public int adsLogiElemInputElevationDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.LogiElemInputDlg logiElemInputElevationDlg = new SolriNia.Dialoge.LogiElemInputDlg();
            logiElemInputElevationDlg.ShowDialog();
            return logiElemInputElevationDlg.m_ret;
        }
        [LispFunction("ath_logi_obj_import_elevation_dial")]
        public int adsLogiObjImportElevationDial(ResultBuffer lispArgs)
        {
            // This is the only dialog in this class built with a constructor argument: the
            // hWndParent of a fresh DlgEnv, passed as an IntPtr.
            SolriNia.Dialoge.LogiObjImportDlg_Elevation logiObjectImportElevationDlg = new SolriNia.Dialoge.LogiObjImportDlg_Elevation((IntPtr)new DlgEnv().hWndParent);
            logiObjectImportElevationDlg.ShowDialog();
            return logiObjectImportElevationDlg.m_ret;
        }
        [LispFunction("ath_logi2_project_import_dial")]
        public int adsLogi2ProjectImportDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.Logi2ProjectImportDlg logi2ProjectImportDlg = new SolriNia.Dialoge.Logi2ProjectImportDlg();
            logi2ProjectImportDlg.ShowDialog();
            return logi2ProjectImportDlg.m_ret;
        }
        [LispFunction("ath_obj_lib_dial")]
        public int adsObjLibDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ObjLibDlg objLibDlg = new SolriNia.Dialoge.ObjLibDlg();
            objLibDlg.ShowDialog();
            return objLibDlg.m_ret;
        }
        [LispFunction("ath_obj_lib_pieces_dial")]
        public int adsObjLibPieces(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ObjLibPieces objLibPieces = new SolriNia.Dialoge.ObjLibPieces();
            // With no arguments the help topic is left at the dialog's default. The first argument
            // is used only when it is a string.
            if (lispArgs != null)//Input Validation
            {
                TypedValue arg = lispArgs.AsArray()[0];
                if (RB_ISSTR(arg))
                {
                    objLibPieces.m_helpTopic = (string)arg.Value;
                }
            }

            objLibPieces.ShowDialog();
            return objLibPieces.m_ret;
        }
        [LispFunction("ath_obj_lib_top_dial")]
        public int adsObjLibTop(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ObjLibTopDlg objLibTopDlg = new SolriNia.Dialoge.ObjLibTopDlg();
            // The first argument is used only when it is an entity name, and it is converted into
            // the dialog's obj field.
            if (lispArgs != null)//Input Validation
            {
                TypedValue arg = lispArgs.AsArray()[0];
                if (RB_ISENAME(arg))
                {
                    // The raw value of an entity-name argument is an ObjectId; GetParam (see
                    // above) turns it into an Ename.
                    GetParam(lispArgs, 0, out objLibTopDlg.obj);
                }
            }

            objLibTopDlg.ShowDialog();
            return objLibTopDlg.m_ret;
        }
        [LispFunction("ath_obj_restore_dial")]
        public int adsObjRestore(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.ObjRestoreDlg objRestoreDlg = new SolriNia.Dialoge.ObjRestoreDlg();
            // An optional first argument of T or nil sets useDialog. Any other type leaves the
            // dialog's default in place.
            if (lispArgs != null)//Input Validation
            {
                TypedValue arg = lispArgs.AsArray()[0];
                if (RB_ISBOOL(arg))
                {
                    // RB_BOOL maps T to true and nil to false without a cast.
                    objRestoreDlg.useDialog = RB_BOOL(arg);
                }
            }

            objRestoreDlg.ShowDialog();
            return objRestoreDlg.m_ret;
        }
        [LispFunction("ath_opt_table_dial")]
        public int adsOptTableDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.OptTableDlg optTableDlg = new SolriNia.Dialoge.OptTableDlg();
            optTableDlg.ShowDialog();
            return optTableDlg.m_ret;
        }
        [LispFunction("ath_paths_dial")]
        public int adsPathsDial(ResultBuffer lispArgs)
        {
            // Shown through ShowModalView, so the window can be resized in width but not in
            // height. The function returns 0 whatever the window's ReturnCode is.
            SolriNia.Views.AthPathsView pathesDlg = new SolriNia.Views.AthPathsView();
            ShowModalView(pathesDlg, false, true);
            return 0;
        }
        [LispFunction("ath_pipe_dial")]
        public int adsPipeDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.PipeDlg pipeDlg = new SolriNia.Dialoge.PipeDlg();
            pipeDlg.ShowDialog();
            return pipeDlg.m_ret;
        }
        [LispFunction("ath_region_dial")]
        public int adsRegionDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.RegionDlg regionDlg = new SolriNia.Dialoge.RegionDlg();
            regionDlg.ShowDialog();
            return regionDlg.m_ret;
        }
        [LispFunction("ath_sheet_composite_tool")]
        public void adsSheetCompositeTool(ResultBuffer lispArgs)
        {
            // Calls the dialog class's static menu method instead of creating an instance. Nothing
            // is returned to LISP from here.
            SolriNia.Dialoge.SheetCompositeToolDlg.menu();
        }
        [LispFunction("ath_surface_edit_dial")]
        public int adsSurfaceEditDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.SurfaceEditDlg surfaceEditDlg = new SolriNia.Dialoge.SurfaceEditDlg();
            surfaceEditDlg.ShowDialog();
            return surfaceEditDlg.m_ret;
        }
        [LispFunction("ath_table_tabgen_dial")]
        public TypedValue adsTableTabgenDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.TableTabgenDlg tableTabgenDlg = new SolriNia.Dialoge.TableTabgenDlg();
            tableTabgenDlg.ShowDialog();
            // Result 1 maps to T and every other result maps to nil.
            if (tableTabgenDlg.m_ret == 1)
                return acedRetT();
            return acedRetNil();
        }

        #region NetTest

        /// <summary>
        /// Registered as an AutoCAD command rather than a LISP function. The form opens with Show,
        /// so it is modeless and the command returns at once.
        /// </summary>
        [CommandMethod("ath_test")]
        public static void ShowForm()
        {
            SolriNia.Dialoge.Vorlage vorlage = new SolriNia.Dialoge.Vorlage();
            vorlage.Show();
        }

        #endregion

        [LispFunction("ath_vp_deta_dial")]
        public int adsVpDetaDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.VpDetaDlg vpDetaDlg = new SolriNia.Dialoge.VpDetaDlg();
            vpDetaDlg.ShowDialog();
            return vpDetaDlg.m_ret;
        }
        [LispFunction("ath_weld_dial")]
        public int adsWeldDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.WeldDlg weldDlg = new SolriNia.Dialoge.WeldDlg();
            weldDlg.ShowDialog();
            return weldDlg.m_ret;
        }
        [LispFunction("ath_weld_cs_dial")]
        public int adsWeldCsDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.WeldCsDlg weldCsDlg = new SolriNia.Dialoge.WeldCsDlg();
            weldCsDlg.ShowDialog();
            return weldCsDlg.m_ret;
        }

        [LispFunction("ath_ifc_export_dial")]
        public int adsIfcExportDial(ResultBuffer lispArgs)
        {
            SolriNia.Dialoge.IfcExportDlg ifcExportDlg = new SolriNia.Dialoge.IfcExportDlg();
            ifcExportDlg.ShowDialog();
            return ifcExportDlg.m_ret;
        }

        [LispFunction("ath_export_ifc")]
        public void ExportIfc(ResultBuffer lispArgs)
        {
            // Runs the IFC export directly without any dialog. ath_ifc_export_dial only shows the
            // export dialog and returns its code.
            new NetBase.Ifc.Exporter().ExportIfc();
        }


        #endregion Methoden der Casse AthCommands
        #region Aufrufbare Funktionen von Lisp
        #region LispBefehle fuer die Tests


        [LispFunction("ai_test")]
        public void TestDlg(ResultBuffer resBuff)
        {
            // Shows the custom MsgBox with a YesNo choice, built from messages fetched by key with
            // German fallback text. It then shows the chosen result's string form in a standard
            // Windows Forms message box.
            System.Windows.Forms.MessageBox.Show(SolriNia.Dialoge.MsgBox.Show("Test...123!\n" + Main.msgGet("ATH_OBJ024", "Name vorhanden") + "\n" + Main.msgGet("ATH_OBJ019", "Daten ueberschreiben"), Main.msgGet("CPL_DCL_154", "Bestätigen"), SolriNia.Dialoge.MsgBoxType.YesNo).ToString());
        }

        #endregion
        #region LispBefehle
        [LispFunction("ath_bar_workshop_att_binds")]
        public void BarWorkshopAttBinds(ResultBuffer resBuff)
        {

            // With no arguments at all, nothing is called.
            if (resBuff != null)
            {
                TypedValue[] lispArgsArray = resBuff.AsArray();

                // Defaults are used for missing arguments. For example, ("TITLE") calls the binder
                // with TITLE and false, and an empty call keeps CAPTION and false.
                string @Argument_0 = "CAPTION";
                if (lispArgsArray.Length > 0)
                {
                    @Argument_0 = Convert.ToString(((TypedValue)lispArgsArray.GetValue(0)).Value);
                }


                bool @Argument_1 = false;
                if (lispArgsArray.Length > 1)
                {
                    @Argument_1 = Convert.ToBoolean(((TypedValue)lispArgsArray.GetValue(1)).Value);
                }

                SolriNia.Dialoge.BarWorkshopAttDlg.ath_bar_workshop_att_binds(@Argument_0, @Argument_1);

            }

        }

        /// <summary>
        /// Reads the palette type name from the first argument. Only FPLATE and PBROWSER are acted
        /// on, and any other or unrecognised name falls through to the default case and does
        /// nothing.
        /// </summary>
        [LispFunction("ath_palette_open")]
        public void AthPaletteOpen(ResultBuffer resBuff)
        {
            string strType = "";
            if (GetParam(resBuff, 0, out strType))
            {
                int Flags = 0;
                GetParam(resBuff, 1, out Flags);
                PaletteSet.Type type = PaletteSet.String2Type(strType);

                switch (type)
                {
                    case PaletteSet.Type.FPLATE:
                        // The FPLATE palette content is replaced with a new FPlateParmPal before
                        // it is shown, so each call starts from a fresh parameter control.
                        AthApplication.PaletteSet.UpdatePallete(type, new FPlateParmPal(), null, PaletteSet.GetDisplayName(type));
                        AthApplication.PaletteSet.Show(type, false);
                        break;
                    case PaletteSet.Type.PBROWSER:
                        // PBROWSER runs the same project browser command as ath_project_browser.
                        AthApplication.ProjectBrowserCmd.Run();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The palette is hidden only when the name maps to a known type. A missing first argument
        /// yields "" and goes through the same String2Type check.
        /// </summary>
        [LispFunction("ath_palette_close")]
        public static void AthPaletteClose(ResultBuffer resBuff)
        {

            string strType = "";
            if (GetParam(resBuff, 0, out strType))
            {
                PaletteSet.Type type = PaletteSet.String2Type(strType);

                if (type != PaletteSet.Type.UNKNOWN)
                {
                    AthApplication.PaletteSet.Hide(type);
                }
            }


        }

        [LispFunction("ath_stik_edit_obj_init")]
        public int ath_fav_stik(ResultBuffer lispArgs)
        {
            int iFav = 0;

            // GetParam returns true for any non-null buffer, so iFav is -1 when the first argument
            // is missing or not an integer. That -1 is still passed to initFavObj.
            if (GetParam(lispArgs, 0, out iFav))
            {
                if (_LoadcaseStaticCmd.initFavObj(iFav))
                {
                    // The favourite is recorded as *STIK* LASTTYPE only after initFavObj succeeds.
                    // A failed init leaves the last stored type unchanged and returns 0.
                    Main.cfgSet(new object[] { "*STIK*", "LASTTYPE" }, iFav);
                    return 1;
                }
                else
                    return 0;
            }
            return 0;
        }

        [LispFunction("ath_stik1")]
        public int adsStatikCals(ResultBuffer lispArgs)
        {
            // Returns Run's integer result to LISP unchanged. It uses the same command instance
            // that ath_stik_edit_obj_init initialises.
            return _LoadcaseStaticCmd.Run();
        }

        [LispFunction("ath_stik_edit")]
        public int adsStatiEdit(ResultBuffer lispArgs)
        {
            Ename clIn = null;

            // Edit is called only when the first argument is an entity name. A missing or
            // wrong-typed argument returns 0 without touching the command object.
            if (GetParam(lispArgs, 0, out clIn))
            {
                return _LoadcaseStaticCmd.Edit(clIn);
            }
            else
                return 0;
        }

        [LispFunction("ath_project_browser")]
        public void ProjectBrowser(ResultBuffer lispArgs)
        {
            // Opens the project browser with no arguments. This is the same path ath_palette_open
            // takes for PBROWSER.
            AthApplication.ProjectBrowserCmd.Run();
        }
        #endregion 

        # endregion Aufrufbare Funktionen von Lisp
    }
}
