/*
 * Abstract model item that adds position data, material, label text and a list of named properties
 * to TreeItem. UpdateFrom extends the base refresh in three steps. It copies position values
 * through Positionable, raising an event per changed field. It reads the material from generic
 * data. It rebuilds the attached entity list from xref data. Labels are built on demand by
 * CreateLabel from the cached generic data and the bit lists each subclass supplies. Setting Count
 * outside an update goes through the shared IDBItemOperations and then re-reads the item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;


namespace SolriNia.Models.AthProject
{
	public abstract class Item : TreeItem, IPositionable
	{
		private static readonly DataKey _KeyBUILDTYPE = new DataKey(new string[] { "", "TYPE" });
		private static readonly DataKey _KeyBUILDOWN = new DataKey(new string[] { "BUILD", "OWN" });

		private static readonly DataKey _KeyTYPE = new DataKey("TYPE");
		private static readonly DataKey _KeyPROJECT = new DataKey("PROJECT");
		protected static readonly DataKey _KeyMAT = new DataKey("MAT");
		private static readonly DataKey _KeyOWN = new DataKey("OWN");

		public const string NameOfMaterial = "Material";

		// --- ------------------------------------------------
		public Item(Ename build, bool solidBinding)
			: base(build)
		{
			_solidBinding = solidBinding;
		}


		// --- ------------------------------------------------
		abstract public Bitmap GetPreview(PreviewOptions options);

		/// <summary>
		/// Subclasses supply the bits whose text fills DataProps and the bit list used by
		/// LabelShort.
		/// </summary>
		protected abstract IList<int> GetTypePropBits();
		protected abstract IList<int> GetLabelBitsShort();

		/// <summary>
		/// Subclasses may override this to read the material from a different key.
		/// </summary>
		protected virtual DataKey KeyMaterial
		{
			get { return _KeyMAT; }
		}

		// --- ------------------------------------------------
		private bool _solidBinding;
		protected Positionable	_Positionable = new Positionable ();
		private IList<ItemDataProp> _DataProps = new List<ItemDataProp>();
		private string _Material = string.Empty;
		private bool _IsValid = true;

		// --- ------------------------------------------------
		public override string Label
		{
			get
			{
				return CreateLabel(_LabelData, GetLabelBits(), PosNumber, Count);
			}
		}

		// --- ------------------------------------------------
		public string LabelShort
		{
			get
			{
				return CreateLabel(_LabelData, GetLabelBitsShort(), PosNumber, Count);
			}
		}

		// --- ------------------------------------------------
		public IList<ItemDataProp> DataProps
		{
			get { return _DataProps; }
		}

		// --- ------------------------------------------------
		public bool SolidBinding
		{
			get { return _solidBinding; }
		}

		// --- ------------------------------------------------
		public string PosNumber
		{
			get { return _Positionable.PosNumber; }
			
			set
			{
				if (_Positionable.PosNumber != value)
				{
					_Positionable.PosNumber = value;
					NotifyPropertyChanged("PosNumber");
				}
			}
		}

		// --- ------------------------------------------------
		public string ItemNumber
		{
			get { return _Positionable.ItemNumber; }

			set
			{
				if (_Positionable.ItemNumber != value)
				{
					_Positionable.ItemNumber = value;
					NotifyPropertyChanged("ItemNumber");
				}
			}
		}

		// --- ------------------------------------------------
		public uint Count
		{
			get { return _Positionable.Count; }

			set
			{
				if (_Positionable.Count != value)
				{
					// Outside Update, the registered operations must first accept the new count; a
					// rejection returns before the stored value changes. Inside Update the value
					// is taken as read, and a missing Operations instance throws only outside
					// Update.
					if (!_InUpdate)
					{
						IDBItemOperations ops = Operations();
						if (ops is null)
							throw new Exception("Operations are not initialized");

						if (!ops.EditCount(this, value))
							return;
					}

					_Positionable.Count = value;
					// The item is re-read after an accepted edit. Inside Update this is skipped,
					// since it would start another Update.
					if (!_InUpdate)
						Update();

					NotifyPropertyChanged("Count");
				}
			}
		}

		// --- ------------------------------------------------
		public double Weight
		{
			get { return _Positionable.Weight; }

			set
			{
				if (_Positionable.Weight != value)
				{
					_Positionable.Weight = value;
					NotifyPropertyChanged("Weight");
				}
			}
		}

		// --- ------------------------------------------------
		public string Material
		{
			get { return _Material; }

			set
			{
				if (_Material != value)
				{
					_Material = value;
					NotifyPropertyChanged(NameOfMaterial);
				}
			}
		}

		// --- ------------------------------------------------
		public bool IsValid
		{
			get { return _IsValid; }

			protected set
			{
				if (_IsValid != value)
				{
					_IsValid = value;
					NotifyPropertyChanged("IsValid");
				}
			}
		}

		// --- ------------------------------------------------
		public virtual bool Validate()
		{
			// IsValid raises its event only when the result differs from the previous one.
			bool val = _Positionable.Validate();
			IsValid = val;
			return val;
		}
		
		// --- ------------------------------------------------
		private void ReadEntities(DataItem xrOrig)
		{
			if (xrOrig is null)
				return;

			// Raises an event only when the item switches between having and not having
			// attachments.
			bool bNotify = HasAttachment;

			_Entities.Clear();

			string strType = "";
			// With a TYPE entry, the entities are the OWN list plus each entity's own PROJECT
			// list, read from that entity's xref data. Otherwise they are the item itself (the
			// original, for a reference) plus the BUILD/OWN list.
			if (xrOrig.get(_KeyBUILDTYPE, ref strType))
			{
				Ename[] es = new Ename[0];
				xrOrig.get(_KeyOWN, ref es);
				foreach (var e in es)
				{
					_Entities.Add(e);

					DtaFilePointer pXr = DtaFilePointer.open(DtaType.kXref, DtaFilePointer.kRead, e);
					Ename[] arrProject = new Ename[0];
					if (pXr.get(_KeyPROJECT, ref arrProject))
					{
						foreach (var pe in arrProject)
							_Entities.Add(pe);
					}
					DtaFilePointer.close(ref pXr);
				}

			}
			else
			{
				_Entities.Add(RefObjectId ?? Id);

				var es = new Ename[0];
				xrOrig.get(_KeyBUILDOWN, ref es);
				foreach (var e in es)
					_Entities.Add(e);
			}

			// The item's own PROJECT entities are appended in both cases.
			Ename[] prjs = new Ename[0];
			if (xrOrig.get(_KeyPROJECT, ref prjs))
			{
					foreach (var e in prjs)
						_Entities.Add(e);
			}

			if (HasAttachment != bNotify)
				NotifyPropertyChanged(NameOfHasAttachment);
		}

		// --- ------------------------------------------------
		public override bool UpdateFrom(DataItem xrOrig
			, DataItem genOrig
			, DataItem xrRef
			, DataItem genRef)
		{
			if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;
			
			// A copy is taken first so each field can be compared afterwards and only changed ones
			// announced.
			Positionable oldPositionable = new Positionable(_Positionable);
			if (!_Positionable.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			if (oldPositionable.Count != Count)
				NotifyPropertyChanged("Count");

			if (oldPositionable.PosNumber != PosNumber)
				NotifyPropertyChanged("PosNumber");

			if (oldPositionable.ItemNumber != ItemNumber)
				NotifyPropertyChanged("ItemNumber");

			if (oldPositionable.Weight != Weight)
				NotifyPropertyChanged("Weight");

			// A missing MAT entry leaves the previous material in place.
			if (genOrig != null)
			{
				string strMat = "";
				if (genOrig.get(KeyMaterial, ref strMat))
					Material = strMat;
			}

			ReadEntities(xrOrig);

			return true;
		}

		// --- ------------------------------------------------
		protected override void UpdatePropsFrom(DataItem gen)
		{
			IList<int> propertyBits = GetTypePropBits();
			if (propertyBits is null || gen is null)
				return;

			// Works on a copy, so the TXTGEN writes below do not alter gen.
			DataItem _gen = new DataItem(gen);

			string genBuildType = "";
			_gen.get(_KeyTYPE, ref genBuildType);
			DataProps.Clear();

			foreach (var bit in propertyBits)
			{
				// Bits not defined in TxtBit are skipped, and bits with empty text add no entry.
				// Each entry pairs the name from objTxtbitStr for the item's TYPE with the text.
				if (Enum.IsDefined(typeof(TxtBit), bit))
				{
					_gen.set(_KeyTXTGEN, bit);
					string txt = DalreLor.Main.objTxtString(_gen, _CountryCodeDefault);
					if (!string.IsNullOrEmpty(txt))
					{
						string name = DalreLor.Main.objTxtbitStr((TxtBit)bit, genBuildType, _CountryCodeDefault);
						DataProps.Add(new ItemDataProp() { Name = name, Value = txt });
					}
				}
			}
		}
	}
}
