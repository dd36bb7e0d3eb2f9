/*
 * Tree layer of the model. A TreeItem may hold child items, whose parent must be a Node, and an
 * original keeps a list of the reference items pointing at it. FindItem, FindItems, FindEntity,
 * GetEntities and Has walk the children recursively, depth first. When an item raises a property
 * change, every registered reference is re-read with Update, so references follow their original.
 * One IDBItemOperations instance is shared by all items through Init and Operations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;


namespace SolriNia.Models.AthProject
{
	public abstract class TreeItem : DBItem
	{
		public const string NameOfLabel = "Label";
		public const string NameOfReferences = "References";
		public const string NameOfItems = "Items";

		/// <summary>
		/// Returned by Items and References when no list exists yet, so callers never get null.
		/// </summary>
		static readonly ReadOnlyCollection<TreeItem> _Items_ro_empty = new ReadOnlyCollection<TreeItem> (new List<TreeItem>());

		// --- ------------------------------------------------
		private static	IDBItemOperations _ops = null;
		/// <summary>
		/// Returns null until Init has been called.
		/// </summary>
		public static	IDBItemOperations Operations()
		{
			return _ops;
		}
		
		/// <summary>
		/// Default label bits; subclasses such as Banister override this.
		/// </summary>
		protected virtual int[]	GetLabelBits()
		{
			return _LabelBitsDefault;
		}
		
		public static void Init(IDBItemOperations ops)
		{
			_ops = ops;
		}

		private Node _Parent;
		protected DataItem _LabelData;
		private IList<TreeItem>						_Items;
		private ReadOnlyCollection<TreeItem>	_Items_ro;

		private TreeItem							_ReferencedItem;
		private IList<TreeItem>						_References;
		private ReadOnlyCollection<TreeItem>	_References_ro;

		// --- ------------------------------------------------
		public abstract string Label
		{
			get;
		}

		// --- ------------------------------------------------
		protected static readonly string _CountryCodeDefault = "-1";
		
		protected static readonly DataKey	_KeyTXTGEN = new DataKey("TXTGEN");
		protected static readonly DataKey	_KeyTXTSEQU = new DataKey("TXTSEQU");
		protected static readonly	DataKey	_KeyCPOS = new DataKey("CPOS");
		protected static readonly	DataKey	_KeyNBR = new DataKey("NBR");

		private static readonly int[]	_LabelBitsDefault =
		{
			32,
			1,
			2,
			4,
			8,
			16,
			32768
		};

		// --- ------------------------------------------------
		protected TreeItem(Ename build)
			: base(build)
		{
		}

		/// <summary>
		/// Add needs this to have run first. Without it _Items stays null and Items reports empty.
		/// </summary>
		protected void InitSubItems()
		{
			_Items = new List<TreeItem>();
			_Items_ro = new ReadOnlyCollection<TreeItem>(_Items);
		}

		// --- ------------------------------------------------
		protected override void NotifyPropertyChanged(string propertyName)
		{
			// Besides raising the event, each registered reference is refreshed. Both happen only
			// when FastMode is off.
			if (FastMode)
				return;

			base.NotifyPropertyChanged(propertyName);

			foreach (TreeItem item in References)
				item.Update();
		}

		// --- ------------------------------------------------
		public virtual Node Parent
		{
			get { return _Parent; }

			set { _Parent = value; }
		}

		// --- ------------------------------------------------
		public ReadOnlyCollection<TreeItem> Items
		{
			get
			{
				if (_Items_ro is null)
					return _Items_ro_empty;
				else
					return _Items_ro;
			}
		}

		// --- ------------------------------------------------
		public TreeItem ReferencedItem
		{
			get { return _ReferencedItem; }

			set
			{
				if (IsReference)
				{
					// Only an item whose Id equals RefObjectId is accepted, and any other non-null
					// value is ignored. On a non-reference item the setter does nothing.
					if (value != null && RefObjectId.Equals(value.Id))
					{	_ReferencedItem = value;
						NotifyPropertyChanged(NameOfHasAttachment);
					}
					else
						if (value is null)
					{
						_ReferencedItem = null;
					}
				}
			}
		}

		// --- ------------------------------------------------
		public ReadOnlyCollection<TreeItem> References
		{
			get
			{
				if (_References_ro is null)
					return _Items_ro_empty;
				else
					return _References_ro;
			}
		}

		// --- ------------------------------------------------
		public new bool FastMode
		{
			// Hides the base property so setting it also reaches the children. Children are set to
			// false whatever value is given here. Each child's setter does the same, so all
			// descendants end up with FastMode false.
			get { return base.FastMode; }
			set
			{
				base.FastMode = value;

				if (_Items != null)
				{
					foreach (TreeItem item in _Items)
						item.FastMode = false; // children are always listened
				}
			}
		}

		// --- ------------------------------------------------
		public TreeItem FindItem(Ename build)
		{
			// Returns the first match, checking this item before its children. A null id returns
			// null.
			if (build != null)
			{
				if (build.Equals(Id))
				{
					return this;
				}
				else
					if (_Items != null)
				{
					TreeItem item = null;
					foreach (var itm in _Items)
					{
						item = itm.FindItem(build);
						if (item != null)
							return item;
					}

				}
			}

			return null;
		}
		
		// --- ------------------------------------------------
		public void FindItems(Ename build, ref IList<TreeItem> items)
		{
			if (build is null || items is null)
				return;

			// Unlike FindItem, every match in the subtree is collected.
			if (Equals(build, Id))
				items.Add(this);

			if (_Items != null)
			{
				foreach (TreeItem itm in _Items)
				{
					itm.FindItems(build, ref items);
				}

			}
		}

		// --- ------------------------------------------------
		public TreeItem GetChild(Ename build)
		{
			if (_Items is null)
				return null;

			foreach (var itm in _Items)
				if (Equals(itm.Id, build))
					return itm;

			return null;
		}
		
		// --- ------------------------------------------------
		public override DBItem FindEntity(Ename e)
		{
			// The base check covers only this item's own entities. Children are searched in order
			// only when that fails.
			DBItem located = base.FindEntity(e);

			if (located is null && _Items != null)
			{
				foreach (TreeItem item in _Items)
				{
					located = item.FindEntity(e);
					if (located != null)
						return located;
				}
			}

			return located;
		}

		// --- ------------------------------------------------
		public ICollection<Ename> GetEntities(ref ICollection<Ename> enames, bool withChildren)
		{
			if (enames is null)
				return null;

			base.GetEntities(ref enames);
			
			if (_Items != null)
			{
				if (withChildren)
				{
					foreach (var item in _Items)
					{
						item.GetEntities(ref enames, withChildren);
					}
				}
			}

			return enames;
		}
		
		// --- ------------------------------------------------
		protected void Add(TreeItem item)
		{
			if (item is null)
				return;

			// The as-cast yields null when this item is not a Node, which makes the call throw.
			item.Parent = this as Node;
			if (item.Parent is null)
				throw new Exception("Wrong item type");

			_Items.Add(item);
			NotifyPropertyChanged(NameOfItems);
		}

		protected void Add(ISet<TreeItem> itemsToAdd)
		{
			// The Node check runs before any item is touched. An empty or null set raises no
			// event.
			if (!(this is Node))
				throw new Exception("Wrong item type");

			if (itemsToAdd is null || itemsToAdd.Count == 0)
				return;

			foreach (var itm in itemsToAdd)
			{
				itm.Parent = (Node)this;
				_Items.Add(itm);
			}

			NotifyPropertyChanged(NameOfItems);
		}



		// --- ------------------------------------------------
		public bool ContainsAny<T>(bool includeSubTree)
		{
			foreach (TreeItem item in Items)
			{
				if (item is T)
					return true;

				// Only direct children are checked unless includeSubTree is true.
				if (includeSubTree && item.ContainsAny<T>(includeSubTree))
					return true;
			}

			return false;
		}

		// --- ------------------------------------------------
		public virtual bool Has(TreeItem item)
		{
			if (_Items is null)
				return false;

			if (_Items.Contains(item))
				return true;

			foreach (TreeItem itm in _Items)
				if (itm.Has(item))
					return true;

			return false;
		}

		// --- ------------------------------------------------
		public void RegisterReference(TreeItem reference)
		{
			// The list is created on first use, and a repeated registration raises no event.
			if (!IsIdUnique)
				throw new Exception("Referenced object is not unique.");

			if (_References is null)
			{
				_References = new List<TreeItem>();
				_References_ro = new ReadOnlyCollection<TreeItem>(_References);
			}

			if (!_References.Contains(reference))
			{
				_References.Add(reference);
				NotifyPropertyChanged(NameOfReferences);
			}
		}

		// --- ------------------------------------------------
		public void RemoveReference(TreeItem reference)
		{
			if (_References != null && _References.Remove(reference))
			{
				NotifyPropertyChanged(NameOfReferences);
			}
		}

		// --- ------------------------------------------------
		public void Remove(TreeItem item)
		{
			if (_Items is null)
				return;

			// A direct child is removed and announced here. Otherwise the call passes to the first
			// child whose subtree holds the item, and that child announces it.
			if (_Items.Remove(item))
			{
				item.Parent = null;
				NotifyPropertyChanged(NameOfItems);
				return;
			}

			foreach (TreeItem itm in _Items)
				if (itm.Has(item))
				{
					itm.Remove(item);
					item.Parent = null;
					break;
				}
		}

		// --- ------------------------------------------------
		public void Remove(ISet<TreeItem> itemsToRemove)
		{
			if (_Items is null || itemsToRemove is null)
				return;

			bool bRemoved = false;
			foreach (var itm in itemsToRemove)
			{
				if (_Items.Remove(itm))
				{
					itm.Parent = null;
					bRemoved = true;
				}
			}

			if (bRemoved)
			{
				NotifyPropertyChanged(NameOfItems);
			}
		}

		// --- ------------------------------------------------
		public void Clear()
		{
			// Uses Items, so an item without a child list counts as empty and raises no event.
			bool bNotify = Items.Count != 0;
			if (_Items != null)
			{
				foreach (TreeItem itm in _Items)
					itm.Parent = null;
				_Items.Clear();
			}

			if (bNotify)
				NotifyPropertyChanged(NameOfItems);
		}

		// --- ------------------------------------------------
		protected string CreateLabel(DataItem genOrig
			, IList<int> labelBits
			, string posNumber
			, uint count)
		{
			// Returns an empty string when no generic data is cached yet, as before the first
			// Update.
			if (genOrig is null
				|| labelBits is null)
				return "";

			// The bits are summed into one TXTGEN mask, while TXTSEQU keeps their order.
			// Banister's default list gives 32 + 16384 + 32768 = 49184.
			int txtGen = 0;
			foreach (var b in labelBits)
				txtGen += b;

			// Writes to a copy, so the cached _LabelData is not changed by label requests.
			DataItem gen = new DataItem(genOrig);

			gen.set(_KeyTXTGEN, txtGen);
			gen.set(_KeyTXTSEQU, labelBits);
			gen.set(_KeyNBR, (int)count);
			gen.set(_KeyCPOS, posNumber);

			return DalreLor.Main.objTxtString(gen, _CountryCodeDefault) ?? String.Empty;
		}

		// --- ------------------------------------------------
		public override bool UpdateFrom(DataItem xrOrig
			, DataItem genOrig
			, DataItem xrRef
			, DataItem genRef)
		{
			if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			// Keeps a copy of the original's generic data for later labels. A null input keeps the
			// previous cache.
			if (genOrig != null)
				_LabelData = new DataItem(genOrig);

			return true;
		}

	}
}
