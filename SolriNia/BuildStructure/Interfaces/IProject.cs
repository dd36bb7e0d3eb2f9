/*
 * Declares a project node whose two typed child lists hold nested sub-projects and groups, exposed
 * through SubProjects and Groups.
 */
using SolriNia.BuildData;
using DalreLor;
using System.Collections.ObjectModel;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IProject : IBuildNode2<IProject, IGroup>
    {
        #region methods
        ReadOnlyCollection<IProject> SubProjects();
        ReadOnlyCollection<IGroup> Groups();
        #endregion
    }
}
