/*
 * LISP entry points for a path dialog, a label bar menu, ERP lookups, the statics dialog and a
 * project browser. The ERP system is created on first use by either ERP function and kept in a
 * static field, so later calls reuse the same instance and its connection. Each dialog function
 * turns the dialog's result into its LISP return value.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace NetCommands
{
    using SolriNia.Dialoge;
    using SolriNia.Views;
    using SolriNia.BRAVATEC.Views;
    using SolriNia.ERP;
    using SolriNia.ERP.Interfaces;

    using DalreLor;

    /// <summary>
    /// The LISP functions of AthCommands for the ERP interface (bravatec_erp_api_available, also
    /// registered as cpl_erp_api_available, and ath_erp_order_search), the paths and label bar
    /// menus, the statics dialog and the project browser.
    /// </summary>
    public partial class AthCommands
    {
        /// <summary>
        /// Shared by all instances. After a failed creation it stays null, so the next ERP call
        /// tries ERPFactory.Create again.
        /// </summary>
        private static SolriNia.ERP.Interfaces.IERPSystem _ERPSystem = null;

        [LispFunction("ath_opt_path_menu")]
        public int adsAthOptPathDial(ResultBuffer lispArgs)
        {
            AthPathsView view = new AthPathsView();
            BaseWindow win = new BaseWindow(view);
            win.IsHeightResizeable = false;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow(win);
            // The window's ReturnCode is handed to LISP unchanged.
            return win.ReturnCode;
        }

        [LispFunction("ath_logi_elem_label_bar_menu")]
        public TypedValue adsLogiElemLabelBarMenu(ResultBuffer lispArgs)
        {
            LogiElemLabelBarDlg dlg = new LogiElemLabelBarDlg();
            // Uses menu() rather than ShowDialog; m_ret 1 is mapped to T and every other value to
            // nil.
            dlg.menu();

            if (dlg.m_ret == 1)
            {
                return acedRetT();
            }

            return acedRetNil();
        }

        [LispFunction("bravatec_erp_api_available")]
        [LispFunction("cpl_erp_api_available")]
        public bool HasERPInterface(ResultBuffer resBuff)
        {

            string err = "";
            // Any error text from creation is ignored here; the result is false only when no ERP
            // system could be created.
            if (_ERPSystem == null)
            {
                _ERPSystem = ERPFactory.Create(ref err);
            }

            if (_ERPSystem == null)
            {
                return false;
            }

            return true;
        }

        [LispFunction("ath_erp_order_search")]
        public string FindErpItemnumber(ResultBuffer resBuff)
        {

            string search = "";
            string customer = "";

            // The first LISP argument is the search text and the second is the customer. Missing
            // arguments leave both as "".
            if (resBuff != null)
            {
                TypedValue[] tvs = resBuff.AsArray();

               if (tvs.Length > 0)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(0);
                    search = Convert.ToString(tv.Value);
                }

                if (tvs.Length > 1)
                {
                    TypedValue tv = (TypedValue)tvs.GetValue(1);
                    customer = Convert.ToString(tv.Value);
                }
            }



            string itemNumber = "";

            string err = "";
            if (_ERPSystem == null)
            {
                _ERPSystem = ERPFactory.Create(ref err);
            }

            if (_ERPSystem == null)
            {
                System.Windows.Forms.MessageBox.Show(err);
                return itemNumber;
            }

            // Connect is only tried when the system is not already connected. A failure shows the
            // error and returns "".
            if (!_ERPSystem.IsConnected() && !(_ERPSystem.Connect(out err)))
            {
                System.Windows.Forms.MessageBox.Show(err);
                return itemNumber;
            }

            IArticelItem erpItem= _ERPSystem.FindItem(search,customer);
               
            
            // With no matching item, "" is returned.
            if (erpItem!=null)
            {
                itemNumber = erpItem.Number;
            }

            return itemNumber;
 
        }

        // ath_stik_dial()
        // return die Statik-Funktion
        [LispFunction("ath_stik_dial")]
        public int adsStatikDial(ResultBuffer lispArgs)
        {
            // The status stays -1 when the dialog does not end with m_ret 1. It becomes 1 for a
            // creation and 2 otherwise.
            int status = -1;

            Main.acad_insunit();

            StatikDlg dlg = new StatikDlg();

            dlg.SetScene(new ACADScene(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument));
            // m_create is set before getLastStatik and the dialog, so status 2 arises only if one
            // of them clears it.
            dlg.m_create = true;
            dlg.getLastStatik();
            dlg.ShowDialog();


            if (dlg.m_ret == 1)
            {
                if (dlg.m_create)
                {
                    status = 1;// create
                }
                else
                {
                    status = 2;
                }
            }

            return status;
        }

        [LispFunction("ath_project_browser_show")]
        public int adsProjectBrowserShow(ResultBuffer lispArgs)
        {
            return 0;
        }
    }
}
