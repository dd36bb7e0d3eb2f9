/*
 * Wraps one TreeItem for the tree view. The constructor subscribes to the model's PropertyChanged,
 * and ModelChanged forwards every model change under the same name. Selection, expansion, enabled
 * state and icon belong only to the view; they are held in fields whose setters notify only when
 * the value really changes. Derived classes set the icon in their constructors. Release must be
 * called when the entry leaves the tree, because until then the model's event holds a reference to
 * this object.
 */
using System.ComponentModel;
using SolriNia.BRAVATEC.VMs;
using SolriNia.Models.AthProject;
using SolriNia.Tools;

namespace SolriNia.VMs.ProjectTree
{
    /// <summary>
    /// Eintrag des Projektbaums in der Ansicht: folgt den Aenderungen seines Modells (TreeItem).
    /// </summary>
    public abstract class TreeItemVM : BaseVM
    {
        private readonly TreeItem _Model;
        private readonly NodeVM _Parent;
        private TreeItemIcon _CurrentIcon = TreeItemIcon.Item;
        private bool _IsSelected, _IsExpanded, _IsEnabled = true;

        protected TreeItemVM(TreeItem model, NodeVM parent)
        {
            _Model = model;
            _Parent = parent;
            _Model.PropertyChanged += ModelChanged;
        }

        // --- ------------------------------------------------
        public TreeItem Model
        {
            get { return _Model; }
        }

        public NodeVM Parent
        {
            get { return _Parent; }
        }

        public bool HasParent
        {
            get { return _Parent != null; }
        }

        public string Label
        {
            get { return _Model.Label; }
        }

        //!< Zusatztext (Statuszeile): bei einer Referenz das Ziel, sonst die Beschriftung
        public virtual string StatusText
        {
            // A reference whose target is missing shows its own label, like any other entry.
            get { return _Model.IsReference && _Model.ReferencedItem != null ? _Model.ReferencedItem.Label : _Model.Label; }
        }

        public TreeItemIcon CurrentIcon
        {
            get { return _CurrentIcon; }
            set { if (_CurrentIcon != value) { _CurrentIcon = value; NotifyPropertyChanged("CurrentIcon"); } }
        }

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { if (_IsSelected != value) { _IsSelected = value; NotifyPropertyChanged("IsSelected"); } }
        }

        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set { if (_IsExpanded != value) { _IsExpanded = value; NotifyPropertyChanged("IsExpanded"); } }
        }

        //!< beim Ziehen sind fremde Bauvorhaben gesperrt
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { if (_IsEnabled != value) { _IsEnabled = value; NotifyPropertyChanged("IsEnabled"); } }
        }

        // --- ------------------------------------------------
        protected virtual void ModelChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
            // Label and StatusText are raised for every model change, whatever its name, because
            // both are read straight from the model and their dependencies are not tracked.
            NotifyPropertyChanged("Label");
            NotifyPropertyChanged("StatusText");
        }

        //!< vom Modell abmelden (der Eintrag verschwindet aus dem Baum)
        internal virtual void Release()
        {
            _Model.PropertyChanged -= ModelChanged;
        }
    }
}
