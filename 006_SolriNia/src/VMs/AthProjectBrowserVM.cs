using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NetBase.ExtendedData;
using SolriNia.BRAVATEC.VMs;
using SolriNia.Models.AthProject;
using Node = SolriNia.Models.AthProject.Node;
using SolriNia.VMs.ProjectTree;

namespace SolriNia.VMs
{
    /// <summary>
    /// View-Model des Projektbrowsers (Paletten PBROWSER und ITEMPROPS): der Projektbaum des
    /// ProjectObserver, die Auswahl darin und das Verschieben per Ziehen.
    /// </summary>
    public class AthProjectBrowserVM : BaseVM
    {
        public const string NameOfActiveItem = "ActiveItem";

        //!< Kennung der Eigenschaften-Palette fuer OnCommandCalled
        public const int ItemPropsView = 1;

        private readonly ProjectObserver _Observer;
        private readonly ProjectVM _Root;
        private readonly RangeObservableCollection<object> _SelectedItems = new RangeObservableCollection<object>();
        private TreeItemVM _ActiveItem;
        private ICommand _CmdPalette, _CmdDisableForeignProjects, _CmdEnableAllProjects;

        //!< ein Befehl der Ansicht verlangt eine andere Ansicht (Parameter: ihre Kennung)
        public event EventHandler<int> OnCommandCalled;

        public AthProjectBrowserVM(ProjectObserver observer)
        {
            _Observer = observer;
            // Die Eintraege des Baums aendern Anzahl und Laenge ueber den Observer.
            TreeItem.Init(observer);
            _Root = new ProjectVM(observer.GetProject(), null) { IsExpanded = true };
            _SelectedItems.CollectionChanged += (s, e) => ActiveItem = _SelectedItems.OfType<TreeItemVM>().LastOrDefault();
        }

        // --- ------------------------------------------------
        public ReadOnlyCollection<TreeItemVM> Tree
        {
            get { return new ReadOnlyCollection<TreeItemVM>(new TreeItemVM[] { _Root }); }
        }

        public RangeObservableCollection<object> SelectedItems
        {
            get { return _SelectedItems; }
        }

        public TreeItemVM ActiveItem
        {
            get { return _ActiveItem; }
            set
            {
                if (_ActiveItem != value)
                {
                    _ActiveItem = value;
                    NotifyPropertyChanged(NameOfActiveItem);
                }
            }
        }

        // --- ------------------------------------------------
        //!< Eigenschaften des aktiven Eintrags zeigen
        public ICommand CmdPalette
        {
            get
            {
                return _CmdPalette ?? (_CmdPalette = new RelayCommand(
                    o => OnCommandCalled?.Invoke(this, ItemPropsView),
                    o => ActiveItem != null));
            }
        }

        //!< waehrend des Ziehens nur das Bauvorhaben der gezogenen Eintraege offen lassen
        public ICommand CmdDisableForeignProjects
        {
            get
            {
                return _CmdDisableForeignProjects ?? (_CmdDisableForeignProjects = new RelayCommand(o =>
                {
                    Project own = ActiveItem is null ? null : Model.Requester.GetRootProject(ActiveItem.Model);
                    foreach (TreeItemVM p in _Root.Children)
                        p.IsEnabled = own is null || p.Model == own;
                }));
            }
        }

        public ICommand CmdEnableAllProjects
        {
            get
            {
                return _CmdEnableAllProjects ?? (_CmdEnableAllProjects = new RelayCommand(o =>
                {
                    foreach (TreeItemVM p in _Root.Children)
                        p.IsEnabled = true;
                }));
            }
        }

        // --- ------------------------------------------------
        public ISet<TreeItemVM> GetSelectedItemsAsTreeItemVMs()
        {
            return new HashSet<TreeItemVM>(_SelectedItems.OfType<TreeItemVM>());
        }

        static ISet<TreeItem> Models(ISet<TreeItemVM> vms)
        {
            return new HashSet<TreeItem>(vms.Select(v => v.Model));
        }

        public bool CanMoveTo(ISet<TreeItemVM> what, TreeItemVM target)
        {
            Node node = target?.Model as Node;
            return what != null && node != null && Model.Requester.CanMoveTo(Models(what), node) == 0;
        }

        //!< ein Behaelter nimmt Eintraege auf, die nicht er selbst sind und ihn nicht enthalten
        public bool CanContain(TreeItemVM target, ISet<TreeItemVM> what)
        {
            Node node = target?.Model as Node;
            return what != null && node != null && !what.Any(w => w.Model == node || w.Model.Has(node));
        }

        public bool MoveTo(ISet<TreeItemVM> what, TreeItemVM target)
        {
            if (!CanMoveTo(what, target))
                return false;
            return _Observer.MoveTo(Models(what), (Node)target.Model);
        }

        //!< Aenderungen der Zeichnung in den Baum uebernehmen
        public void SynchronizeProjectData()
        {
            _Observer.SynchronizeProjectData();
            _Observer.SynchronizeLogiProject();
        }
    }
}
