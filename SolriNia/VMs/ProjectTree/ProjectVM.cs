using SolriNia.Models.AthProject;
using SolriNia.Tools;

namespace SolriNia.VMs.ProjectTree
{
    /// <summary>
    /// Bauvorhaben oder Teilprojekt; ohne Parent ist es die Wurzel des Baums.
    /// </summary>
    public class ProjectVM : NodeVM
    {
        public ProjectVM(Project project, NodeVM parent)
            : base(project, parent)
        {
            CurrentIcon = project is LogiProject ? TreeItemIcon.LogiProject : project.IsRoot ? TreeItemIcon.Project : TreeItemIcon.SubProject;
        }

        public new Project Model
        {
            get { return base.Model as Project; }
        }
    }
}
