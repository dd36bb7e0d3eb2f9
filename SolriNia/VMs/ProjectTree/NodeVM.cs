/*
 * Keeps the child view-models of one model node in step with the node's Items, in the model's
 * order, so a bound tree view updates itself. The constructor fills the list, and SyncChildren
 * refills it each time the model reports a change of Items. Release walks the whole subtree, so
 * every descendant drops its model subscription.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using SolriNia.Models.AthProject;
using Node = SolriNia.Models.AthProject.Node;

namespace SolriNia.VMs.ProjectTree
{
    /// <summary>
    /// Behaelter im Projektbaum der Ansicht; seine Kinder folgen den Items des Modells.
    /// </summary>
    public class NodeVM : TreeItemVM
    {
        private readonly ObservableCollection<TreeItemVM> _Children = new ObservableCollection<TreeItemVM>();

        public NodeVM(Node node, NodeVM parent)
            : base(node, parent)
        {
            SyncChildren();
        }

        public ObservableCollection<TreeItemVM> Children
        {
            get { return _Children; }
        }

        //!< Ansicht fuer einen Eintrag des Modells
        public static TreeItemVM Create(TreeItem item, NodeVM parent)
        {
            // Project is tested before Node because a Project is also a Node (ProjectVM passes it
            // to NodeVM's constructor); testing Node first would give projects a plain NodeVM.
            if (item is Project)
                return new ProjectVM((Project)item, parent);
            if (item is Group)
                return new GroupVM((Group)item, parent);
            if (item is Node)
                return new NodeVM((Node)item, parent);
            return new PositionVM(item, parent);
        }

        //!< Kinder an die Items des Modells angleichen (Reihenfolge des Modells)
        private void SyncChildren()
        {
            // ToList collects the stale children first, because removing from _Children while
            // Where is still enumerating it would throw.
            foreach (TreeItemVM vm in _Children.Where(c => !Model.Items.Contains(c.Model)).ToList())
            {
                vm.Release();
                _Children.Remove(vm);
            }
            // Example: model [A,B,C] with children [B,A]: A moves from index 1 to 0, B stays, and
            // a new view for C is inserted at 2, so the existing views are kept.
            for (int i = 0; i < Model.Items.Count; i++)
            {
                TreeItem item = Model.Items[i];
                TreeItemVM vm = _Children.FirstOrDefault(c => c.Model == item);
                if (vm is null)
                    _Children.Insert(i, Create(item, this));
                else if (_Children.IndexOf(vm) != i)
                    _Children.Move(_Children.IndexOf(vm), i);
            }
        }

        protected override void ModelChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == TreeItem.NameOfItems)
                SyncChildren();
            base.ModelChanged(sender, e);
        }

        internal override void Release()
        {
            foreach (TreeItemVM vm in _Children)
                vm.Release();
            base.Release();
        }
    }
}
