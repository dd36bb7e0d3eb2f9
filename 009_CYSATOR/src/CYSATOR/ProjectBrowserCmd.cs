/*
 * Keeps the project-browser and item-properties palettes of a shared PaletteSet bound to one
 * AthProjectBrowserVM per active document. getPBrowserVM caches that view model for a document,
 * building it from a ProjectObserver that reads the document's projects, and drops it when asked
 * for a different document; passing null just discards the cache. Palette visibility events, a
 * country-code change in the application settings, and the Update and RefreshData calls all go
 * through that cache to set the controls' DataContext. The view model's OnCommandCalled event
 * opens and focuses the item-properties palette.
 */
using System;

using BRAVATEC;
using CYSATOR.GUI;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows;
using DalreLor;
using System.ComponentModel;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.GraphicsSystem;
using System.Windows.Controls;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;
using Autodesk.AutoCAD.EditorInput;
using SolriNia.Models.AthProject;
using SolriNia.Models.AthProject.Items;
using SolriNia;
using SolriNia.Dialoge;
using SolriNia.VMs.AthProject;
using SolriNia.VMs;

namespace CYSATOR
{
    public class ProjectBrowserCmd : IPaletteCommand
    {
        private AthProjectBrowserVM _CurrentVM;
        private PaletteSet _ps;
        private Document _ProjectDoc;

        private AthProjectBrowserVM getPBrowserVM(Document activeDoc)
        {
            // Switching documents, including to null, unhooks the old view model's event and
            // clears it, so getPBrowserVM(null) works as a reset; a later call with a document
            // then builds a fresh view model.
            if (_ProjectDoc != activeDoc)
            {
                _ProjectDoc = activeDoc;
                if (_CurrentVM != null)
                    _CurrentVM.OnCommandCalled -= ViewCommandCall;
                _CurrentVM = null;
            }

            if ((_CurrentVM == null)
                && (_ProjectDoc != null)
               )
            {
                // Projects are read once for each new view model; RefreshData later calls
                // SynchronizeProjectData on the cached one.
                var pdb = new SolriNia.Models.AthProject.ProjectObserver(new NetCommands.ACADScene(_ProjectDoc));
                pdb.ReadProjects();
                _CurrentVM = new AthProjectBrowserVM(pdb);
                _CurrentVM.OnCommandCalled += ViewCommandCall;
            }
            return _CurrentVM;
        }

        public ProjectBrowserCmd(PaletteSet ps)
        {
            _ps = ps;

            _ps.OnStateChanged += PaletteSetStateChanged;
            // PropertyChangedEventManager is WPF's weak event manager, so the settings singleton
            // does not keep this command alive through the handler. The finalizer removes both
            // this handler and the palette-state handler.
            PropertyChangedEventManager.AddHandler(SolriNia.BRAVATEC.VMs.ApplicationSettingsVM.Instance, ApplicationSettings_CountryCodeChanged, "CountryCode");
        }
        ~ProjectBrowserCmd()
        {
            _ps.OnStateChanged -= PaletteSetStateChanged;
            PropertyChangedEventManager.RemoveHandler(SolriNia.BRAVATEC.VMs.ApplicationSettingsVM.Instance, ApplicationSettings_CountryCodeChanged, "CountryCode");
        }



        public int Run()
        {
            var paletteType = PaletteSet.Type.PBROWSER;
            if (!_ps.Has(paletteType))
            {
                _ps.CreatePalette(paletteType);
            }
            _ps.Show(paletteType, false);

            return 0;
        }

        private void ViewCommandCall(object sender, int param)
        {
            var paletteType = PaletteSet.Type.ITEMPROPS;
            if (!_ps.Has(paletteType))
            {
                _ps.CreatePalette(paletteType);
            }
            _ps.Show(paletteType, true);
            _ps.Focus(paletteType);
        }

        private void ApplicationSettings_CountryCodeChanged(object sender, EventArgs e)
        {
            ResetView(PaletteSet.Type.PBROWSER);
            ResetView(PaletteSet.Type.ITEMPROPS);
        }

        /// <summary>
        /// Does nothing for a palette that was never created. Otherwise the old control is detached
        /// from its view model, and a new control is built, bound to the active document's view
        /// model and swapped into the palette with its display name.
        /// </summary>
        private void ResetView(PaletteSet.Type type)
        {
            if (!_ps.Has(type))
                return;
            var control = _ps.GetWpfControl(type);
            control.DataContext = null;
            control = _ps.CreateWpfControl(type);
            if (control != null)
            {
                control.DataContext = getPBrowserVM(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
                _ps.UpdatePallete(type, null, control, PaletteSet.GetDisplayName(type));
            }
        }

        private void PaletteSetStateChanged(PaletteSet.Type t, bool NewVisibilityValue)
        {
            if (NewVisibilityValue)
            {
                var view = GetView(t);
                if (view != null)
                {
                    _ps.UpdateDisplayName(t);
                    if (t == PaletteSet.Type.PBROWSER)
                    {
                        // When the browser is not yet visible the cache is reset first, so showing
                        // it again rebuilds the view model and rereads the projects.
                        if (!_ps.IsVisible(t))
                        {
                            getPBrowserVM(null);
                        }

                        var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                        var pbrowser = getPBrowserVM(doc);
                        view.DataContext = pbrowser;
                        // Item properties shares the browser's view model.
                        var cmdview = GetView(PaletteSet.Type.ITEMPROPS);
                        if (cmdview != null)
                            cmdview.DataContext = pbrowser;
                    }
                    else if (t == PaletteSet.Type.ITEMPROPS)
                    {
                        // Item properties has no data of its own, so it stays unbound while the
                        // browser is hidden.
                        if (!_ps.IsVisible(PaletteSet.Type.PBROWSER))
                        {
                            view.DataContext = null;
                            return;
                        }
                        var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                        view.DataContext = getPBrowserVM(doc);
                    }
                }
            }
            else
            {
                // Hiding the browser also hides item properties.
                if (t == PaletteSet.Type.PBROWSER)
                {
                    _ps.Hide(PaletteSet.Type.ITEMPROPS);
                }
            }

        }

        private System.Windows.Controls.Control GetView(PaletteSet.Type t)
        {
            switch (t)
            {
                case PaletteSet.Type.PBROWSER:
                case PaletteSet.Type.ITEMPROPS:
                    return _ps.GetWpfControl(t);
            }
            return null;
        }

        public void RefreshData(Document activeDoc)
        {
            var f = getPBrowserVM(activeDoc);
            f?.SynchronizeProjectData();
        }

        public void Update(Document activeDoc)
        {
            // Resetting with null first forces a new view model even when activeDoc is the same
            // document as before.
            var tmp = getPBrowserVM(null);
            tmp = getPBrowserVM(activeDoc);
            foreach (var type in _ps.GetActivePalletes())
            {
                var ctrl = GetView(type);
                if (ctrl != null)
                {
                    ctrl.DataContext = tmp;
                }
            }
        }

        /// <summary>
        /// True when either palette type handled by this command is among the active palettes.
        /// </summary>
        public bool Active()
        {
            foreach (var type in _ps.GetActivePalletes())
            {
                switch (type)
                {
                    case PaletteSet.Type.PBROWSER:
                    case PaletteSet.Type.ITEMPROPS:
                        return true;
                }
            }
            return false;
        }
    }
}
