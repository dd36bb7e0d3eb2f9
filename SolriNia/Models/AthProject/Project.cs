/*
 * Keeps the project's ERPlus order list in step with its project data file. UpdateFrom first runs
 * the base node update, then rebuilds the list from the ERPLUS_ORDER entries. AddERPlusOrder
 * writes one new entry to the file and appends it to the list. Both touch the file only when the
 * project has an Id, so the tree root without an Id ends with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DalreLor;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Bauvorhaben (Wurzelprojekt im Verzeichnis BUILD_PROJECT) oder Teilprojekt. Der Projektbaum
	/// selbst ist ein Project ohne Id. Die ERPlus-Auftraege des Projekts stehen in seinen
	/// Projektdaten unter ERPLUS_ORDER (Auftragsnummer -> Datum).
	/// </summary>
	public class Project : Node
	{
		public const string NameOfERPlusOrders = "ERPlusOrders";

		private static readonly DataKey _KeyERPLUS_ORDER = new DataKey("ERPLUS_ORDER");

		protected readonly bool _IsRoot;
		private readonly List<ERPlusOrderInfo> _ERPlusOrders = new List<ERPlusOrderInfo>();

		// --- ------------------------------------------------
		public Project(Ename build, bool isRoot)
			: base(build)
		{
			_IsRoot = isRoot;
		}

		// --- ------------------------------------------------
		public bool IsRoot
		{
			get { return _IsRoot; }
		}

		// --- ------------------------------------------------
		public ReadOnlyCollection<ERPlusOrderInfo> ERPlusOrders
		{
			// Returns a read-only wrapper over the live list, so orders added later show through
			// an earlier returned collection.
			get { return _ERPlusOrders.AsReadOnly(); }
		}

		// --- ------------------------------------------------
		public void AddERPlusOrder(string orderId)
		{
			if (string.IsNullOrEmpty(orderId) || Ename.isNullOrEmpty(Id))
				return;

			DateTime now = DateTime.Now;
			DtaFilePointer fp = DtaFilePointer.open(DtaType.Project, DtaFilePointer.kReadWrite, Id);
			// The date is stored in round-trip format so that UpdateFrom can parse it back with
			// RoundtripKind.
			fp.set(new object[] { "ERPLUS_ORDER", orderId }, now.ToString("o"));
			DtaFilePointer.close(ref fp);

			_ERPlusOrders.Add(new ERPlusOrderInfo() { OrderID = orderId, Date = now });
			NotifyPropertyChanged(NameOfERPlusOrders);
		}

		// --- ------------------------------------------------
		public override bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
		{
			if (!base.UpdateFrom(xrOrig, genOrig, xrRef, genRef))
				return false;

			// Cleared before the Id check, so a project without an Id ends with no orders instead
			// of stale ones.
			_ERPlusOrders.Clear();
			if (Ename.isNullOrEmpty(Id))
				return true;

			DtaFilePointer fp = DtaFilePointer.open(DtaType.Project, DtaFilePointer.kRead, Id);
			DataItem orders = fp.get(_KeyERPLUS_ORDER);
			DtaFilePointer.close(ref fp);
			if (orders != null)
			{
				object[] keys = new object[0];
				orders.getKeyList(ref keys);
				foreach (object k in keys)
				{
					string date = "";
					orders.get(k, ref date);
					DateTime d;
					// A missing or unparsable date leaves d at DateTime.MinValue, and the order is
					// still listed.
					DateTime.TryParse(date, null, System.Globalization.DateTimeStyles.RoundtripKind, out d);
					_ERPlusOrders.Add(new ERPlusOrderInfo() { OrderID = Convert.ToString(k), Date = d });
				}
			}
			return true;
		}
	}
}
