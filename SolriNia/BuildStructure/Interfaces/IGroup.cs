/*
 * Declares a group node whose typed children are themselves groups, allowing nesting.
 */
using System.Collections.ObjectModel;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IGroup : IBuildNode1<IGroup>
    {
        ReadOnlyCollection<IGroup> Groups();
    }
}
