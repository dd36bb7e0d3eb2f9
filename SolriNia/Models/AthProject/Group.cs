/*
 * Tree group that is also a position: it extends Node and keeps its position number, item number,
 * count and weight in a private Positionable. A count change made outside an update pass must
 * first be accepted by EditCount on the operations object and then triggers Update. UpdateFrom
 * refreshes the node part first, then the position part, and notifies only the values that
 * changed.
 */
using System;
using DalreLor;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Gruppe im Projektbaum; sie ist selbst eine Position (Positionsnummer, Anzahl, Gewicht).
	/// </summary>
	public class Group : Node, IPositionable
	{
		private Positionable _Positionable = new Positionable();

		public Group(Ename build)
			: base(build)
		{
		}

		// --- ------------------------------------------------
		public string PosNumber
		{
			get { return _Positionable.PosNumber; }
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
				if (_Positionable.Count == value)
					return;

				// Wie Item.Count: ausserhalb von Update muss EditCount die Aenderung annehmen.
				if (!_InUpdate)
				{
					// A refused edit returns here and leaves the stored count and listeners
					// untouched; missing operations throw instead.
					IDBItemOperations ops = Operations();
					if (ops is null)
						throw new Exception("Operations are not initialized");

					if (!ops.EditCount(this, value))
						return;
				}

				_Positionable.Count = value;
				if (!_InUpdate)
					Update();

				NotifyPropertyChanged("Count");
			}
		}

		// --- ------------------------------------------------
		public double Weight
		{
			get { return _Positionable.Weight; }
		}

		// --- ------------------------------------------------
		public override bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
		{
			if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			// The copy is taken before the refresh so the comparison below raises notifications
			// only for changed values; a count going from 2 to 3 fires just Count.
			Positionable old = new Positionable(_Positionable);
			if (!_Positionable.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			if (old.Count != Count)
				NotifyPropertyChanged("Count");
			if (old.PosNumber != PosNumber)
				NotifyPropertyChanged("PosNumber");
			if (old.Weight != Weight)
				NotifyPropertyChanged("Weight");
			return true;
		}
	}
}
