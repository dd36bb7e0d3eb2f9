using System;
using System.ComponentModel;
using System.Windows.Controls;
using SolriNia.Interfaces;
using SolriNia.Models.AthProject;
using SolriNia.VMs;
using Autodesk.AutoCAD.ApplicationServices;
using SolriNia.BRAVATEC.VMs;
using CYSATOR.GUI;
using NetCommands;

namespace CYSATOR
{
    /// <summary>
    /// Shows the project browser and item property palettes and keeps their data contexts bound to
    /// one view model per active document.
    /// </summary>
    public class ProjectBrowserCmd : BRAVATEC.IPaletteCommand
    {
        private AthProjectBrowserVM _CurrentVM = null;
        private Document _ProjectDoc = null;
        private PaletteSet _ps = null;

        /// <summary>
        /// Caches one view model for _ProjectDoc. Passing a different document, or null, drops the
        /// cache and unhooks its event, so a null argument works as a reset.
        /// </summary>
        private AthProjectBrowserVM getPBrowserVM ( Document activeDoc )
        {
            if (_ProjectDoc != activeDoc)
            {
                _ProjectDoc = activeDoc;

                if (_CurrentVM != null)
                {
                    // Unhooks the old view model so it no longer opens the property palette for a
                    // document that is not active.
                    _CurrentVM.OnCommandCalled -= ViewCommandCall;
                }

                _CurrentVM = null;
            }

            if (_CurrentVM == null && _ProjectDoc != null)
            {
                var projObs = new ProjectObserver(new ACADScene(_ProjectDoc));
                projObs.ReadProjects();

                _CurrentVM = new AthProjectBrowserVM(projObs);
                _CurrentVM.OnCommandCalled += ViewCommandCall;
            }

            return _CurrentVM;
        }

        public ProjectBrowserCmd (PaletteSet ps)
        {
            _ps = ps;
            _ps.OnStateChanged += PaletteSetStateChanged;

            // Uses a weak event manager, so the settings singleton does not keep this command
            // alive.
            PropertyChangedEventManager.AddHandler(ApplicationSettingsVM.Instance, ApplicationSettings_CountryCodeChanged, nameof(ApplicationSettingsVM.CountryCode));
        }

        ~ProjectBrowserCmd ()
        {
            // Finalizers run on the GC thread in no fixed order, so _ps may already have been
            // finalized when this runs.
            _ps.OnStateChanged -= PaletteSetStateChanged;

            PropertyChangedEventManager.RemoveHandler(ApplicationSettingsVM.Instance, ApplicationSettings_CountryCodeChanged, nameof(ApplicationSettingsVM.CountryCode));
        }

        #region IPaletteCommand Overrides

        public int Run ()
        {
            var type = PaletteSet.Type.PBROWSER;

            if (!_ps.Has(type))
            {
                _ps.CreatePalette(type);
            }

            // Shown without focus, whereas the property palette opened from the browser does take
            // focus.
            _ps.Show(type, false);

            return 0;
        }

        #endregion IPaletteCommand Overrides

        #region Event Callbacks

        /// <summary>
        /// An ViewCommand method of the VM was called, because a user interaction
        /// requests showing another view or viewmodel. The other view should be
        /// shown and the passed view model binded
        /// </summary>
        /// <param name="sender">PBrowserVM, sender instance</param>
        /// <param name="param">Int, Identifier for the viewmodel to show</param>
        private void ViewCommandCall (object sender, int param)
        {
            var type = PaletteSet.Type.ITEMPROPS;

            if (!_ps.Has(type))
            {
                _ps.CreatePalette(type);
            }

            _ps.Show(type, true);
            _ps.Focus(type);
        }

        /// <summary>
        /// Called whenever current country code has changed. Resets the views,
        /// so the ui is rebuilt.
        /// </summary>
        /// <param name="sender">VR_APPLICATIONSETTINGSVM, sender instance</param>
        /// <param name="e">EVENTARGS, Not used</param>
        private void ApplicationSettings_CountryCodeChanged(object sender, EventArgs e)
        {
            ResetView(PaletteSet.Type.PBROWSER);
            ResetView(PaletteSet.Type.ITEMPROPS);
        }

        /// <summary>
        /// Resets the views ui, so the view is rebuilt with the current country code
        /// </summary>
        /// <param name="type">Type, type of the dispatcher to reset</param>
        private void ResetView(PaletteSet.Type type)
        {
            if (!_ps.Has(type)) return;

            // Clears the old view's binding before replacing it, so the discarded control no
            // longer holds on to the view model.
            var control = _ps.GetWpfControl(type);
            control.DataContext = null;

            control = _ps.CreateWpfControl(type);
            
            if (control != null)
            {
                // Both palette types are bound to the same browser view model.
                control.DataContext = getPBrowserVM(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument);
                _ps.UpdatePallete(type, null, control, PaletteSet.GetDisplayName(type));
            }
        }

        /// <summary>
        /// A palette state got changed. Set the datacontext of the views to the new
        /// state.
        /// </summary>
        /// <param name="t">Pallete Type, Type of the palette that was changed</param>
        /// <param name="NewVisibilityValue">Bool, New visibility state of the pallete</param>
        private void PaletteSetStateChanged (PaletteSet.Type t, bool NewVisibilityValue)
        {
            if (NewVisibilityValue)
            {
                var view = GetView(t);
                if (view == null) return;

                _ps.UpdateDisplayName(t);

                if (t == PaletteSet.Type.PBROWSER)
                {
                    // If the browser is not yet visible, the cached view model is dropped so that
                    // project data is read fresh.
                    if(!_ps.IsVisible(t))
                    {
                        getPBrowserVM(null);
                    }

                    var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    var vm = getPBrowserVM(doc);
                    view.DataContext = vm;

                    var propsView = GetView(PaletteSet.Type.ITEMPROPS);
                    if (propsView != null)
                    {
                        propsView.DataContext = vm;
                    }
                }
                else if (t == PaletteSet.Type.ITEMPROPS)
                {
                    // Item properties are only meaningful with the browser open, so they are left
                    // unbound otherwise.
                    if (!_ps.IsVisible(PaletteSet.Type.PBROWSER))
                    {
                        view.DataContext = null;
                        return;
                    }
                    view.DataContext = getPBrowserVM(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument);
                }
            }
            else
            {
                if (t == PaletteSet.Type.PBROWSER)
                {
                    // Hiding the browser also hides its item properties.
                    _ps.Hide(PaletteSet.Type.ITEMPROPS);
                }
            }
        }

        #endregion Event Callbacks

        #region Public Methods

        /// <summary>
        /// Gets the WPF Control of the given palette type
        /// </summary>
        /// <param name="t">Type, Type of palette to get the control</param>
        /// <returns>System.Windows.Controls.Control, WPF Control</returns>
        private System.Windows.Controls.Control GetView(PaletteSet.Type t)
        {
            switch (t)
            {
                case PaletteSet.Type.PBROWSER:
                    return _ps.GetWpfControl(PaletteSet.Type.PBROWSER);

                case PaletteSet.Type.ITEMPROPS:
                    return _ps.GetWpfControl(PaletteSet.Type.ITEMPROPS);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Refreshs projects project data by reading it again from the
        /// ATH database file
        /// </summary>
        /// <param name="activeDoc">Document, current active document</param>
        public void RefreshData(Document activeDoc)
        {
            var vm = getPBrowserVM(activeDoc);
            if (vm != null)
            {
                vm.SynchronizeProjectData();
            }
        }

        /// <summary>
        /// Update the view of the viewmodel, if no view available, it will be created
        /// and set to show.
        /// </summary>
        /// <param name="activeDoc"></param>
        public void Update(Document activeDoc)
        {
            // Drops the cache first, so the view model is always rebuilt even when the document is
            // unchanged.
            getPBrowserVM(null);

            var vm = getPBrowserVM(activeDoc);
            foreach (var panel in _ps.GetActivePalletes())
            {
                var view = GetView(panel);
                if (view != null)
                {
                    view.DataContext = vm;
                }
            }
        }

        /// <summary>
        /// Returns the current state, if the guis are active or not
        /// </summary>
        /// <returns>Bool, true if aactive, else false</returns>
        public bool Active()
        {
            // Returns true as soon as either managed palette type is active.
            foreach (var type in _ps.GetActivePalletes())
            {
                switch (type)
                {
                    case PaletteSet.Type.PBROWSER:
                        return true;

                    case PaletteSet.Type.ITEMPROPS:
                        return true;

                    default:
                        break;
                }
            }

            return false;
        }

        #endregion Public Methods

    }
}
