/*
 * Opens the bar definition editor as a modal view, preloaded with the bar the user picks, and
 * Active reports true while it runs.
 */
using Microsoft.Win32;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsSystem;

using BRAVATEC;
using DalreLor;
using System.Windows;
using RalvoNor.VMs;
using SolriNia.Interfaces;
using NetBase.Model.Bar;
using static CYSATOR.GUI.PaletteSet;
using SolriNia.Models.AthProject;
using RalvoNor;
using SolriNia;
using SolriNia.BRAVATEC.VMs;
using SolriNia.Views;
using System.Windows.Forms;
using SolriNia.Dialoge;
using Autodesk.AutoCAD.EditorInput;

namespace CYSATOR
{
    public partial class BarDefEditorCmd : ICommand
    {
        private bool _Active = false;
        public bool Active()
        {
            return _Active;
        }
        
        public int Run()
        {
            _Active = true;
            SolriNia.Views.BarDefEditorView view = new SolriNia.Views.BarDefEditorView();
            var reader = new NetBase.Model.Bar.BarDefReader();
            Ename en = new Ename();
            RalvoNor.VMs.BarDefEditorVM vm = null;
            // When Main.editObj yields a BAR object, its definition is read through ReadFromXR.
            // Otherwise the editor starts on an empty definition, because the view model replaces
            // null with a new BarDef.
            if (Main.editObj(ref en, "BAR"))
            {
                vm = new RalvoNor.VMs.BarDefEditorVM(reader.ReadFromXR(en));

                string tmp = "";
                int tmp2 = 0;
                // The stored "BT" value is 1-based, so "3" selects part index 2. A missing or
                // non-numeric value leaves the default index.
                if (Main.cfgGet(new object[] { "*BAR_EDIT*", "BT" }, ref tmp) && int.TryParse(tmp, out tmp2))
                {
                    vm.CurrentPartIndex = tmp2 - 1;
                }
            }
            else
            {
                vm = new RalvoNor.VMs.BarDefEditorVM(null);
            }
            view.DataContext = vm;
            // Run returns whatever ShowModalView returns.
            var ret = NetCommands.AthCommands.ShowModalView(view, true, true);
            _Active = false;

            return ret;
        }
    }
}
