/*
 * Declares the build-tree node contract with untyped add, remove, clear and search, plus generic
 * layers that each add one typed child list: IBuildNode1 adds T1, IBuildNode2 adds T2 and
 * IBuildNode3 adds T3.
 */
using SolriNia.BuildStructure.Types;
using System.Collections.ObjectModel;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IBuildNode : IBuildItem
    {
        #region methods
        void Remove(IBuildItem Item);
        IBuildItem Add(IBuildItem Item);
        ReadOnlyCollection<IBuildItem> Items();
        void Clear();
        bool HasItem(IBuildItem item);

        IBuildItem FindItem(IVisualObject DWGObject);
        void UpdateItemNumbers(IBuildItem TriggerItem, ItemNumber Value);
        #endregion
    }

    public interface IBuildNode1<T1> : IBuildNode
    {
        /// <summary>
        /// The typed Add returns T1, so callers get the typed item back without a cast.
        /// </summary>
        T1 Add(T1 Item);
        ReadOnlyCollection<T1> Items1();
    }

    public interface IBuildNode2<T1, T2> : IBuildNode1<T1>
    {
        T2 Add(T2 Item);
        ReadOnlyCollection<T2> Items2();
    }

    public interface IBuildNode3<T1, T2, T3> : IBuildNode2<T1, T2>
    {
        T3 Add(T3 Item);
        ReadOnlyCollection<T3> Items3();
    }
}
