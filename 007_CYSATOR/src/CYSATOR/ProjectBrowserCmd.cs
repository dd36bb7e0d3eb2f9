/*
 * Drives the project browser and item-properties palettes of one palette set, sharing a single
 * view model, cached per active document, between both views. Run and ViewCommandCall create
 * palettes on demand and show them. Visibility events from the palette set and country-code
 * changes from the application settings rebind or rebuild the WPF views. getPBrowserVM is the only
 * place the view model is built or dropped, and passing it a different document, including null,
 * discards the cached one. The host reaches RefreshData, Update and Active through the
 * IPaletteCommand contract.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using Autodesk.AutoCAD.EditorInput;
using DalreLor;
using CYSATOR;
using Autodesk.AutoCAD.ApplicationServices;

using SolriNia.VMs;
using SolriNia.Basics;
using SolriNia.BRAVATEC.VMs;


namespace CYSATOR
{
    public class ProjectBrowserCmd : BRAVATEC.IPaletteCommand
    {
        /// <summary>
        /// Cached view model shared by both palettes; it belongs to _ProjectDoc and stays
        /// subscribed to ViewCommandCall while it is cached.
        /// </summary>
        CysatorProjectBrowserVM _CurrentVM;
        Document _ProjectDoc;
        GUI.PaletteSet _ps;

        /// <summary>
        /// Returns the view model for activeDoc and rebuilds it only when the document differs from
        /// the cached one. Example: calls with doc A, A, then B build two view models; a call with
        /// null clears the cache and returns null.
        /// </summary>
        private CysatorProjectBrowserVM getPBrowserVM(Document activeDoc)
        {
            if (_ProjectDoc != activeDoc)
            {
                _ProjectDoc = activeDoc;
                // Unsubscribing before the reference is dropped stops the old view model from
                // opening the item-properties palette through this command.
                if (_CurrentVM != null)
                    _CurrentVM.OnCommandCalled -= ViewCommandCall;
                _CurrentVM = null;
            }

            if ((_CurrentVM == null) && (_ProjectDoc != null))
            {
                // Projects are read once, when the view model is built; RefreshData resynchronises
                // the cached one later.
                SolriNia.Models.CysatorProject.ProjectObserver observer = new SolriNia.Models.CysatorProject.ProjectObserver(new NetCommands.ACADScene(_ProjectDoc));
                observer.ReadProjects();
                _CurrentVM = new CysatorProjectBrowserVM(observer);
                _CurrentVM.OnCommandCalled += ViewCommandCall;
            }
            return _CurrentVM;
        }

        public ProjectBrowserCmd(GUI.PaletteSet ps)
        {
            _ps = ps;
            _ps.OnStateChanged += PaletteSetStateChanged;
            // PropertyChangedEventManager holds the handler weakly, so the settings singleton does
            // not keep this command alive.
            PropertyChangedEventManager.AddHandler(SolriNia.BRAVATEC.VMs.ApplicationSettingsVM.Instance,
                ApplicationSettings_CountryCodeChanged, "CountryCode");
        }

        ~ProjectBrowserCmd()
        {
            _ps.OnStateChanged -= PaletteSetStateChanged;
            PropertyChangedEventManager.RemoveHandler(SolriNia.BRAVATEC.VMs.ApplicationSettingsVM.Instance,
                ApplicationSettings_CountryCodeChanged, "CountryCode");
        }

        /// <summary>
        /// Creates the browser palette on first use, shows it and returns 0; the view is bound to
        /// data by PaletteSetStateChanged and Update, not here.
        /// </summary>
        public int Run()
        {
            GUI.PaletteSet.Type type = GUI.PaletteSet.Type.PBROWSER;

            if (!_ps.Has(type))
            {
                _ps.CreatePalette(type);
            }
            _ps.Show(type, false);

            return 0;
        }

        /// <summary>
        /// Handler for the view model's command event; param is ignored, and the item-properties
        /// palette is created if needed, then shown and focused.
        /// </summary>
        private void ViewCommandCall(object sender, int param)
        {
            GUI.PaletteSet.Type type = GUI.PaletteSet.Type.ITEMPROPS;

            if (!_ps.Has(type))
            {
                _ps.CreatePalette(type);
            }
            _ps.Show(type, true);
            _ps.Focus(type);
        }

        /// <summary>
        /// Rebuilds both views for the new country code; ResetView skips palettes that were never
        /// created.
        /// </summary>
        private void ApplicationSettings_CountryCodeChanged(object sender, EventArgs e)
        {
            ResetView(GUI.PaletteSet.Type.PBROWSER);
            ResetView(GUI.PaletteSet.Type.ITEMPROPS);
        }

        private void ResetView(GUI.PaletteSet.Type type)
        {
            if (!_ps.Has(type))
                return;

            // Detaches the old control from the view model before it is replaced.
            System.Windows.Controls.Control wpf = _ps.GetWpfControl(type);
            wpf.DataContext = null;
            wpf = _ps.CreateWpfControl(type);

            if( wpf != null)
            { 
                // The new control is bound to the view model for the current document, which is
                // the cached one unless the document changed.
                wpf.DataContext = getPBrowserVM(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
                _ps.UpdatePallete(type, null, wpf, GUI.PaletteSet.GetDisplayName(type));
            }
        }

        /// <summary>
        /// A palette that is shown gets bound to the shared view model. Hiding the browser also
        /// hides item properties, because item properties are only bound while the browser is
        /// visible.
        /// </summary>
        private void PaletteSetStateChanged(GUI.PaletteSet.Type t, bool NewVisibilityValue)
        {
            if (NewVisibilityValue) //show
            {
                Control wpfView = GetView(t);
                if (wpfView != null)
                {
                    _ps.UpdateDisplayName(t);

                    if (t == GUI.PaletteSet.Type.PBROWSER)
                    {
                        // If the browser was not visible, the cached view model is dropped, so
                        // opening the browser reloads the projects from scratch.
                        if (!_ps.IsVisible(t))
                            getPBrowserVM(null);
                        Document docParent = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                        CysatorProjectBrowserVM viewModel = getPBrowserVM(docParent);
                        wpfView.DataContext = viewModel;

                        // Item properties, if created, get the browser's view model so that both
                        // views show the same data.
                        Control wpfViewItemProp = GetView(GUI.PaletteSet.Type.ITEMPROPS);

                        if (wpfViewItemProp != null)
                        { 
                            wpfViewItemProp.DataContext = viewModel;
                        }
                    }
                    else if (t == GUI.PaletteSet.Type.ITEMPROPS)
                    {
                        // Item properties shown without the browser are left unbound.
                        if (!_ps.IsVisible(GUI.PaletteSet.Type.PBROWSER))
                        {
                            wpfView.DataContext = null;
                            return;
                        }
                        Document docParent = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                        CysatorProjectBrowserVM viewModel = getPBrowserVM(docParent);
                        wpfView.DataContext = viewModel;
                    }
                }
            }
            else
            {
                if (t == GUI.PaletteSet.Type.PBROWSER)
                {
                    _ps.Hide(GUI.PaletteSet.Type.ITEMPROPS);
                }
            }
        }

        /// <summary>
        /// Only the two palette types this command owns map to a control; any other type yields
        /// null, and callers then skip it.
        /// </summary>
        private Control GetView(GUI.PaletteSet.Type t)
        {
            switch (t)
            {
                case GUI.PaletteSet.Type.PBROWSER:
                case GUI.PaletteSet.Type.ITEMPROPS:
                    return _ps.GetWpfControl(t);

                default:
                    return null;
            }
        }
#region IPaletteCommand
        public void RefreshData(Document activeDoc)
        {
            CysatorProjectBrowserVM pbView = getPBrowserVM(activeDoc);
            if(pbView != null)
                pbView.SynchronizeProjectData();
        }
        
        /// <summary>
        /// The call with null clears the cache, so the next call builds a new view model even when
        /// activeDoc is unchanged. That view model is bound to every active palette this command
        /// owns; a null activeDoc unbinds them.
        /// </summary>
        public void Update(Document activeDoc)
        {
            CysatorProjectBrowserVM pbView = null;
            pbView = getPBrowserVM(null);
            pbView = getPBrowserVM(activeDoc);
            foreach (GUI.PaletteSet.Type t in _ps.GetActivePalletes())
            {
                Control wpfView = GetView(t);
                if (wpfView != null)
                    wpfView.DataContext = pbView;
            }
        }
        /// <summary>
        /// True when either of this command's palettes is among the palette set's active ones.
        /// </summary>
        public bool Active()
        {
            foreach (GUI.PaletteSet.Type t in _ps.GetActivePalletes())
            {
                switch (t)
                {
                    case GUI.PaletteSet.Type.PBROWSER:
                    case GUI.PaletteSet.Type.ITEMPROPS:
                        return true;
                }
            }
            return false;
        }
#endregion

    }

}
