/*
 * Base for model objects backed by drawing data. It holds an object id and, when that object's
 * xref data has SUBTYPE "XREF", the id of the referenced original. Update reads xref and generic
 * data for the id, and for the original when the item is a reference, then passes them to the
 * virtual UpdateFrom that subclasses extend. Attached entities live in _Entities, and changes are
 * raised through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalreLor;


namespace SolriNia.Models.AthProject
{
	public abstract class DBItem : INotifyPropertyChanged
	{
		private static readonly string _XrefSubTYPE = "XREF";

		private static readonly DataKey _KeySUBTYPE = new DataKey(new string[] { "", "SUBTYPE" });
		private static readonly DataKey _KeyXREF = new DataKey("XREF");
		protected static readonly DataKey _KeyLABEL = new DataKey("LABEL");
		protected static readonly DataKey _KeyNAME = new DataKey("NAME");

		public const string NameOfModelUpdated = "ModelUpdated";
		public const string NameOfHasAttachment = "HasAttachment";

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void NotifyPropertyChanged(string propertyName)
		{
			if (FastMode)
				return;

			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		// --- ------------------------------------------------
		protected bool _InUpdate;
		private readonly Ename _Id, _RefObjectId;
		protected readonly IList<Ename> _Entities = new List<Ename>();
		/// <summary>
		/// Starts true, so no events fire until a caller sets FastMode to false.
		/// </summary>
		private bool _fastMode = true;

		// --- ------------------------------------------------
		public DBItem(Ename Id)
		{
			if (Id != null)
			{
				_Id = Id;

				// get reference data
				DtaFilePointer pXr = DtaFilePointer.open(DtaType.kXref, DtaFilePointer.kRead, _Id);
				// Only a SUBTYPE of exactly "XREF" together with a readable XREF value sets
				// _RefObjectId; otherwise the item counts as an original.
				string strSubType = "";
				if (pXr.get(_KeySUBTYPE, ref strSubType)
					&& strSubType == _XrefSubTYPE)
				{
					Ename refId = new Ename();
					if (pXr.get(_KeyXREF, ref refId))
					{
						_RefObjectId = refId;
					}
				}
				DtaFilePointer.close(ref pXr);
			}
		}

		// --- ------------------------------------------------
		public Ename Id
		{
			get { return _Id; }
		}

		// --- ------------------------------------------------
		public virtual bool IsIdUnique
		{
			get { return true; }
		}

		// --- ------------------------------------------------
		public Ename RefObjectId
		{
			get { return _RefObjectId; }
		}

		// --- ------------------------------------------------
		public Ename OrigId
		{
			get
			{
				// For a reference this yields the original's id.
				return !IsReference ? Id : RefObjectId;
			}
		}

		// --- ------------------------------------------------
		public bool IsReference
		{
			get
			{
				return !(_RefObjectId is null);
			}
		}

		// --- ------------------------------------------------
		public bool FastMode
		{
			get { return _fastMode;}
			set { _fastMode = value; }
		}

		// --- ------------------------------------------------
		internal virtual bool HasAttachment
		{
			get { return _Entities.Count != 0; }
		}

		// --- ------------------------------------------------
		public virtual ICollection<Ename> GetEntities(ref ICollection<Ename> enames)
		{
			// Appends this item's entities to the caller's collection and returns it. A null
			// collection returns null.
			if (enames is null)
				return null;

			foreach (var e in _Entities)
				enames.Add(e);
			return enames;
		}

		// --- ------------------------------------------------
		public virtual DBItem FindEntity(Ename ename)
		{
			// References never match, even if they hold entities.
			if (IsReference)
				return null;

			foreach (var e in _Entities)
				if (Equals(e, ename))
					return this;
			return null;
		}

		// --- ------------------------------------------------
		public void Update(bool WithProps = false)
		{
			// Setters such as Item.Count check _InUpdate to skip their edit round-trip while
			// UpdateFrom assigns values.
			_InUpdate = true;
			DataItem xrOrig = null, genOrig = null, xrRef = null, genRef = null;
			// For an original, its data fills the Orig slots and the Ref slots stay null. For a
			// reference, its own data fills the Ref slots and the original's data fills the Orig
			// slots.
			if (_RefObjectId is null)
			{
				GetData(_Id, ref xrOrig, ref genOrig);
			}
			else
			{
				GetData(_Id, ref xrRef, ref genRef);
				GetData(_RefObjectId, ref xrOrig, ref genOrig);
			}

			UpdateFrom(xrOrig, genOrig, xrRef, genRef);

			// Properties come from the original's generic data, even for references.
			if (WithProps)
				UpdatePropsFrom(genOrig);
			
			NotifyPropertyChanged(NameOfModelUpdated);
			_InUpdate = false;
		}

		// --- ------------------------------------------------
		protected virtual void UpdatePropsFrom(DataItem gen) {}

		// --- ------------------------------------------------
		private bool GetData(Ename e, ref DataItem xr, ref DataItem gen)
		{
			// An empty id leaves xr and gen untouched, so they stay null in Update.
			if (Ename.isNullOrEmpty(e))
				return false;

			DtaFilePointer pXr = DtaFilePointer.open(DtaType.kXref, DtaFilePointer.kRead, e);
			xr = pXr.get();
			DtaFilePointer.close(ref pXr);

			DtaFilePointer pGen = DtaFilePointer.open(DtaType.kGeneric, DtaFilePointer.kRead, e);
			gen = pGen.get();
			DtaFilePointer.close(ref pGen);

			return true;
		}

		// --- ------------------------------------------------
		public virtual bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
		{
			return true;
		}

		// --- ------------------------------------------------
		public virtual void Attach(Ename entity)
		{
			if (entity is null)
				throw new Exception("Item::Attach: e == null");

			// Duplicates are ignored and raise no event.
			if (!_Entities.Contains(entity))
			{
				_Entities.Add(entity);
				NotifyPropertyChanged(NameOfHasAttachment);
			}
		}

		// --- ------------------------------------------------
		public virtual void Detach()
		{
			// The event fires only when something was actually removed.
			var f = _Entities.Count == 0;
			_Entities.Clear();
			
			if (!f)
				NotifyPropertyChanged(NameOfHasAttachment);
		}
	}
}
