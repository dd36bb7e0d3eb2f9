using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DalreLor;
using NetBase.ExtendedData;
using SolriNia.BRAVATEC.VMs;
using SolriNia.Models.AthProject;
using SolriNia.Models.AthProject.Implementations;
using Node = SolriNia.Models.AthProject.Node;
using SolriNia.VMs.ProjectTree;

namespace SolriNia.VMs
{
    /// <summary>
    /// View-Model des Projektbrowsers (Paletten PBROWSER und ITEMPROPS): der Projektbaum des
    /// ProjectObserver, die Auswahl darin, das Verschieben per Ziehen und die Befehle der
    /// Kontextmenues (Operationen des ProjectObserver auf dem gewaehlten Eintrag).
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
        private ICommand _CmdCreateProject, _CmdCreateSubProject, _CmdCreateGroup, _CmdAddItems,
            _CmdCreateReferences, _CmdRemove, _CmdEdit, _CmdExport;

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
        // Befehle der Kontextmenues (TreeRootMenu, ProjectMenu, GroupMenu, Menue der Schaltflaeche
        // "..."): der gewaehlte Eintrag ist ActiveItem, bei Referenzen und Entfernen die Auswahl.

        //!< gewaehlter Behaelter mit Zeichnungsobjekt; eine Referenz liest ihre Kinder nicht (ReadItem)
        Node ActiveNode
        {
            get
            {
                Node node = ActiveItem?.Model as Node;
                return node != null && !Ename.isNullOrEmpty(node.Id) && !node.IsReference ? node : null;
            }
        }

        //!< die uebrigen gewaehlten Eintraege (Positionen, auf die Referenzen im ActiveItem entstehen)
        ISet<TreeItem> OtherSelected
        {
            get { return new HashSet<TreeItem>(GetSelectedItemsAsTreeItemVMs().Where(v => v != ActiveItem).Select(v => v.Model)); }
        }

        //!< Bauvorhaben nur unter der Wurzel des Baums
        public ICommand CmdCreateProject
        {
            get { return _CmdCreateProject ?? (_CmdCreateProject = new RelayCommand(o => _Observer.CreateProject(_Observer.GetProject()), o => ActiveItem == _Root)); }
        }

        public ICommand CmdCreateSubProject
        {
            get { return _CmdCreateSubProject ?? (_CmdCreateSubProject = new RelayCommand(o => _Observer.CreateSubProject((Project)ActiveNode), o => ActiveNode is Project)); }
        }

        public ICommand CmdCreateGroup
        {
            get { return _CmdCreateGroup ?? (_CmdCreateGroup = new RelayCommand(o => _Observer.CreateGroup(ActiveNode), o => ActiveNode != null)); }
        }

        //!< Objekte der Zeichnung waehlen und als Positionen hinzufuegen
        public ICommand CmdAddItems
        {
            get { return _CmdAddItems ?? (_CmdAddItems = new RelayCommand(o => _Observer.Select_and_AddItems(ActiveNode, null), o => ActiveNode != null)); }
        }

        public ICommand CmdCreateReferences
        {
            get
            {
                return _CmdCreateReferences ?? (_CmdCreateReferences = new RelayCommand(
                    o => _Observer.CreateReferences(OtherSelected, ActiveNode),
                    o => ActiveNode != null && Model.Requester.CanCreateReferences(OtherSelected, ActiveNode) == RequesterImpl.Allowed));
            }
        }

        public ICommand CmdRemove
        {
            get
            {
                return _CmdRemove ?? (_CmdRemove = new RelayCommand(
                    o => _Observer.Remove(Models(GetSelectedItemsAsTreeItemVMs())),
                    o => Model.Requester.CanRemove(Models(GetSelectedItemsAsTreeItemVMs())) == RequesterImpl.Allowed));
            }
        }

        public ICommand CmdEdit
        {
            get { return _CmdEdit ?? (_CmdEdit = new RelayCommand(o => _Observer.Edit(ActiveItem.Model), o => ActiveItem != null && !Ename.isNullOrEmpty(ActiveItem.Model.Id))); }
        }

        //!< Ausgabe des gewaehlten Behaelters (Parameter: ExportType)
        public ICommand CmdExport
        {
            get { return _CmdExport ?? (_CmdExport = new RelayCommand(o => _Observer.ExportNodeAsync(ActiveNode, (ExportType)o), o => ActiveNode != null && o is ExportType)); }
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
            return what != null && node != null && Model.Requester.CanMoveTo(Models(what), node) == RequesterImpl.Allowed;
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
