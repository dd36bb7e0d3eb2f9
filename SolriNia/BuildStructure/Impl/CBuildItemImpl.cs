/*
 * Holds the state each build tree item shares: a generated name, label, parent link, database key,
 * item number, count and attached drawing objects. Names come from a counter per prefix shared by
 * all instances. RemoveFromParent notifies listeners before asking the parent to drop the item,
 * then clears the link; ItemNumber and Count raise PropertyChanged when set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SolriNia.BuildData;
using SolriNia.BuildStructure.Interfaces;
using SolriNia.BuildStructure.Types;

namespace SolriNia.BuildStructure.Impl
{
    /// <summary>
    /// Base of every tree item: its name, label, parent link, item number, count and the drawing
    /// objects attached to it.
    /// </summary>
    abstract class CBuildItemImpl : IBuildItem
    {
        /// <summary>
        /// Shared by all instances and keyed by prefix; the lock in the constructor keeps two items
        /// created at the same time from getting the same number.
        /// </summary>
        private static readonly Dictionary<string, int> _NameCounters = new Dictionary<string, int>();

        private readonly string _Name;
        protected string _Label = "";
        private string _DBKey = "";
        private IBuildNode _Parent;
        private ItemNumber _ItemNumber = new ItemNumber("");
        private uint _Count = 1;
        private readonly List<IVisualObject> _VisualObjects = new List<IVisualObject>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<EventArgs> BeforeDeleted;

        /// <summary>
        /// The name is the prefix followed by a running number per prefix (Group1, Group2 ...).
        /// </summary>
        protected CBuildItemImpl(string NamePrefix)
        {
            lock (_NameCounters)
            {
                int n;
                // An unseen prefix leaves n at 0, so the first item gets number 1, e.g. Group1.
                _NameCounters.TryGetValue(NamePrefix, out n);
                _NameCounters[NamePrefix] = ++n;
                _Name = NamePrefix + n;
            }
        }

        public string Name() { return _Name; }

        public string Label() { return _Label; }

        public IBuildNode Parent() { return _Parent; }

        public void SetParent(IBuildNode newParent) { _Parent = newParent; }

        /// <summary>
        /// The top-most project above this item (the item itself where it is that project).
        /// </summary>
        public IProject MainProject()
        {
            // Starts with the item itself when it is a project; each project found walking up
            // replaces it, so the outermost one wins, and the result is null if there is none.
            IProject project = this as IProject;
            for (IBuildItem item = _Parent; item != null; item = item.Parent())
            {
                if (item is IProject) project = (IProject)item;
            }
            return project;
        }

        public void RemoveFromParent()
        {
            if (_Parent == null) return;
            // Listeners run while the item is still in its parent.
            BeforeDeleted?.Invoke(this, EventArgs.Empty);
            _Parent.Remove(this);
            _Parent = null;
        }

        public virtual void InitFrom(CItemData ItemData)
        {
            _DBKey = ItemData.DBKey;
        }

        public ItemNumber ItemNumber
        {
            get { return _ItemNumber; }
            set
            {
                _ItemNumber = value;
                // Raised on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemNumber"));
            }
        }

        public uint Count() { return _Count; }

        public void SetCount(uint Value)
        {
            _Count = Value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
        }

        public bool HasAttachedVisualObjects() { return _VisualObjects.Count > 0; }

        public void DetachVisualObjects() { _VisualObjects.Clear(); }

        public virtual bool IsAttachedTo(IVisualObject obj) { return _VisualObjects.Contains(obj); }

        public void AttachVisualObject(IVisualObject obj)
        {
            // Attaching the same object twice keeps a single entry.
            if (!_VisualObjects.Contains(obj)) _VisualObjects.Add(obj);
        }

        public void DetachVisualObject(IVisualObject obj) { _VisualObjects.Remove(obj); }

        /// <summary>
        /// A read-only view over the live list, so later attach and detach calls show through it.
        /// </summary>
        public ReadOnlyCollection<IVisualObject> VisualObjects() { return _VisualObjects.AsReadOnly(); }

        public string GetItemDBKey() { return _DBKey; }
    }
}
