using SolriNia.Models.AthProject;
using SolriNia.Tools;

namespace SolriNia.VMs.ProjectTree
{
    /// <summary>
    /// Position (Item) oder Referenz im Projektbaum.
    /// </summary>
    public class PositionVM : TreeItemVM
    {
        public PositionVM(TreeItem item, NodeVM parent)
            : base(item, parent)
        {
            CurrentIcon = item.IsReference ? TreeItemIcon.Reference : TreeItemIcon.Item;
        }
    }
}
