/*
 * Builds a tree of build items in which each node keeps a general child list plus up to three
 * typed child lists. Each list is exposed through a read-only view over the live list. Each
 * generic layer adds one typed list, and each Clear override empties the base lists before its
 * own. CGroup keeps nested groups in the first typed list, apart from the general list, and its
 * lookups, membership tests and item-number updates recurse through those subgroups.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SolriNia.BuildData;
using SolriNia.BuildStructure.Interfaces;
using SolriNia.BuildStructure.Types;


namespace SolriNia.BuildStructure.Impl
{
    /// <summary>
    /// Base node holding untyped children; the generic subclasses below each add one typed child
    /// list on top of it.
    /// </summary>
    abstract class CBuildNodeImpl : CBuildItemImpl, IBuildNode
    {
        readonly List<IBuildItem> _Items = new List<IBuildItem>();
        /// <summary>
        /// Created once in the constructor; as a view over the list it shows later additions and
        /// removals without copying.
        /// </summary>
        readonly ReadOnlyCollection<IBuildItem> _Items_ro;
        
        public CBuildNodeImpl (string NamePrefix) : base (NamePrefix) 
        {
            _Items_ro = new ReadOnlyCollection<IBuildItem>(_Items);
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the node, so the moment of detaching from
        /// the parent is not deterministic.
        /// </summary>
        ~CBuildNodeImpl()
        {
            RemoveFromParent();
        }

        virtual public void Remove (IBuildItem Item)
        {
            _Items.Remove(Item);
        }

        virtual public void Clear()
        {
            _Items.Clear();
        }

        /// <summary>
        /// Sets the child's parent before appending it, and returns the same item so the call can
        /// be chained or assigned.
        /// </summary>
        virtual public IBuildItem Add (IBuildItem Item)
        {
            Item.SetParent(this);
            _Items.Add(Item);
            return Item;
        }
        
        public ReadOnlyCollection<IBuildItem> Items()
        {
            return _Items_ro;
        }
        
        virtual public bool HasItem(IBuildItem item)
        {
            return _Items.Contains(item);
        }
        
        /// <summary>
        /// The base call is non-virtual, so it checks only this node's own attachment and bypasses
        /// overrides such as CGroup.IsAttachedTo. Direct children are then checked in insertion
        /// order, the first match wins, and null means no match at this level.
        /// </summary>
        virtual public IBuildItem FindItem(IVisualObject aVisualObject)
        {
            if (base.IsAttachedTo(aVisualObject)) return this;
            
            foreach (IBuildItem i in _Items)
            {
                if (i.IsAttachedTo(aVisualObject)) return i;
            }
            
            return null;
        }
        
        /// <summary>
        /// Matches children by database key rather than by reference, so every direct child sharing
        /// the trigger's key gets the new number, including the trigger itself if it is present.
        /// Items in the typed lists are not visited here.
        /// </summary>
        virtual public void UpdateItemNumbers(IBuildItem aTriggerItem, ItemNumber aValue)
        {
            foreach (IBuildItem item in _Items)
            {
                if (item.GetItemDBKey() == aTriggerItem.GetItemDBKey()) item.ItemNumber = aValue;
            }
        }
    }


    abstract class CBuildNodeImpl1<T1> : CBuildNodeImpl, IBuildNode1<T1>
    {
        readonly List<T1> _T1_Items = new List<T1>();
        readonly ReadOnlyCollection<T1> _T1_Items_ro;
        
        public CBuildNodeImpl1 (string NamePrefix) : base (NamePrefix)
        {
            _T1_Items_ro = new ReadOnlyCollection<T1>(_T1_Items);
        }
        
        /// <summary>
        /// Hides the base Add. It neither sets the parent nor puts the item in the general list, so
        /// a subclass that needs parenting does it first, as CGroup does.
        /// </summary>
        public new T1 Add (T1 Item)
        {
            _T1_Items.Add(Item);
            return Item;
        }
        
        public void Remove (T1 Item)
        {
            _T1_Items.Remove(Item);
        }
        
        public ReadOnlyCollection<T1> Items1()
        {
            return _T1_Items_ro;
        }
        
        /// <summary>
        /// Empties the general list first, then the T1 list; each deeper layer repeats this, so a
        /// three-list node clears all four lists.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _T1_Items.Clear();
        }
    }


    /// <summary>
    /// Same pattern as the one-list layer, adding a second typed list.
    /// </summary>
    abstract class CBuildNodeImpl2<T1, T2> : CBuildNodeImpl1<T1>, IBuildNode2<T1, T2>
    {
        readonly List<T2> _T2_Items = new List<T2>();
        readonly ReadOnlyCollection<T2> _T2_Items_ro;
        
        public CBuildNodeImpl2 (string NamePrefix) : base (NamePrefix)
        {
            _T2_Items_ro = new ReadOnlyCollection<T2>(_T2_Items);
        }
        
        public new T2 Add (T2 Item)
        {
            _T2_Items.Add(Item);
            return Item;
        }
        
        public void Remove (T2 Item)
        {
            _T2_Items.Remove(Item);
        }
        
        public ReadOnlyCollection<T2> Items2()
        {
            return _T2_Items_ro;
        }
        
        public override void Clear()
        {
            base.Clear();
            _T2_Items.Clear();
        }
    }


    /// <summary>
    /// Same pattern again, adding a third typed list.
    /// </summary>
    abstract class CBuildNodeImpl3<T1, T2, T3> : CBuildNodeImpl2<T1, T2>, IBuildNode3<T1, T2, T3>
    {
        readonly List<T3> _T3_Items = new List<T3>();
        readonly ReadOnlyCollection<T3> _T3_Items_ro;
        
        public CBuildNodeImpl3 (string NamePrefix) : base (NamePrefix)
        {
            _T3_Items_ro = new ReadOnlyCollection<T3>(_T3_Items);
        }
        
        public new T3 Add (T3 Item)
        {
            _T3_Items.Add(Item);
            return Item;
        }
        
        public void Remove (T3 Item)
        {
            _T3_Items.Remove(Item);
        }
        
        public ReadOnlyCollection<T3> Items3()
        {
            return _T3_Items_ro;
        }
        
        public override void Clear()
        {
            base.Clear();
            _T3_Items.Clear();
        }
    }


    /// <summary>
    /// Group node whose nested groups live in the T1 list and whose other items live in the general
    /// list.
    /// </summary>
    class CGroup : CBuildNodeImpl1<IGroup>, IGroup
    {
        public CGroup() : base ("Group")
        {
        }
        
        /// <summary>
        /// The body is empty, but the base finalizer still runs afterwards, so the group is still
        /// removed from its parent.
        /// </summary>
        ~CGroup()
        {
        }
        
        public ReadOnlyCollection<IGroup> Groups()
        {
            return Items1();
        }
        
        /// <summary>
        /// Private overload chosen by the casts below; it sets the parent, then stores the group
        /// only in the T1 list.
        /// </summary>
        new IGroup Add (IGroup Group)
        {
            Group.SetParent(this);
            return base.Add(Group);
        }

        /// <summary>
        /// Routes groups to the typed list, so an added IGroup appears in Groups() but not in
        /// Items().
        /// </summary>
        public override IBuildItem Add (IBuildItem Item)
        {
            if (Item as IGroup != null) return Add(Item as IGroup);
            return base.Add(Item);
        }

        /// <summary>
        /// The IGroup cast resolves to the T1 Remove, so a group leaves the T1 list while other
        /// items leave the general list.
        /// </summary>
        public override void Remove (IBuildItem Item)
        {
            if (Item as IGroup != null) Remove(Item as IGroup);
            else base.Remove(Item);
        }        
        
        /// <summary>
        /// Depth-first: checks direct children first, then each subgroup's whole subtree.
        /// </summary>
        public override bool HasItem(IBuildItem item)
        {
            if (base.HasItem(item)) return true;
            
            foreach (IGroup group in Groups())
            {
                if (group.HasItem(item)) return true;
            }
            
            return false;
        }

        public override void InitFrom (CItemData aItemData)
        {
            base.InitFrom (aItemData);
        }
        
        /// <summary>
        /// True when this group, or any nested group at any depth, is attached.
        /// </summary>
        public override bool IsAttachedTo(IVisualObject aVisualObject)
        {
            if (base.IsAttachedTo(aVisualObject)) return true;
            
            foreach (IGroup g in Groups())
            {
                if (g.IsAttachedTo(aVisualObject)) return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Returns this group or a direct child if it matches; otherwise returns the first hit
        /// found depth-first through the subgroups in order, or null if there is none.
        /// </summary>
        public override IBuildItem FindItem(IVisualObject aVisualObject)
        {
            IBuildItem item = base.FindItem(aVisualObject);
            
            if (item == null)
            {
                foreach (IGroup g in Groups())
                {
                    item = g.FindItem(aVisualObject);
                    if (item != null) return item;
                }
            }
            
            return item;
        }
        
        /// <summary>
        /// Applies the key-based update here, then in each subgroup recursively; only the items
        /// held in the groups are renumbered, not the groups themselves.
        /// </summary>
        public override void UpdateItemNumbers(IBuildItem aTriggerItem, ItemNumber aValue)
        {
            base.UpdateItemNumbers(aTriggerItem, aValue);
            
            foreach (IGroup child in Groups())
            {
                child.UpdateItemNumbers(aTriggerItem, aValue);
            }
        }
    }
}
