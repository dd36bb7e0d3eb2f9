/*
 * Base of the tree containers: it keeps a name and a label read from the object data and shows the
 * label, falling back to the name when the label is empty.
 */
using System.Collections.Generic;
using DalreLor;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Behaelter im Projektbaum (Projekt, Teilprojekt, Gruppe): Name aus den Objektdaten (NAME),
	/// Beschriftung aus LABEL, sonst der Name.
	/// </summary>
	public abstract class Node : TreeItem
	{
		public const string NameOfName = "Name";

		private string _Name = string.Empty;
		private string _LabelText = string.Empty;

		protected Node(Ename build)
			: base(build)
		{
			InitSubItems();
		}

		// --- ------------------------------------------------
		public string Name
		{
			get { return _Name; }

			set
			{
				if (_Name != value)
				{
					// Null is stored as empty text, and setting null on an empty name still
					// notifies, since an empty string differs from null.
					_Name = value ?? string.Empty;
					NotifyPropertyChanged(NameOfName);
				}
			}
		}

		// --- ------------------------------------------------
		public override string Label
		{
			get { return string.IsNullOrEmpty(_LabelText) ? _Name : _LabelText; }
		}

		// --- ------------------------------------------------
		public new void Add(TreeItem item)
		{
			base.Add(item);
		}

		public void Add(ISet<Item> items)
		{
			// A null set is passed on as null; otherwise the items are copied into a set of tree
			// entries.
			base.Add(items is null ? null : new HashSet<TreeItem>(items));
		}

		// --- ------------------------------------------------
		public override bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
		{
			if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			if (genOrig != null)
			{
				string s = "";
				if (genOrig.get(_KeyNAME, ref s))
					Name = s;
				// Reset so that a missing LABEL clears the old label and Label falls back to Name.
				s = "";
				genOrig.get(_KeyLABEL, ref s);
				_LabelText = s;
			}
			return true;
		}
	}
}
