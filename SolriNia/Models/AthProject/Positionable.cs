using DalreLor;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject
{
	/// <summary>
	/// Positionsdaten eines Eintrags: Positionsnummer (CPOS), Artikelnummer (ORDER) und Gewicht
	/// (WEIGHT) aus den Objektdaten des Originals, Anzahl (NBR) aus den Projektdaten des Eintrags
	/// selbst, bei einer Referenz also aus denen der Referenz.
	/// </summary>
	public class Positionable : IPositionable
	{
		private static readonly DataKey _KeyCPOS = new DataKey("CPOS");
		private static readonly DataKey _KeyNBR = new DataKey("NBR");
		private static readonly DataKey _KeyORDER = new DataKey("ORDER");
		private static readonly DataKey _KeyWEIGHT = new DataKey("WEIGHT");

		public Positionable()
		{
			PosNumber = "";
			ItemNumber = "";
			Count = 1;
		}

		public Positionable(Positionable other)
		{
			PosNumber = other.PosNumber;
			ItemNumber = other.ItemNumber;
			Count = other.Count;
			Weight = other.Weight;
		}

		public string PosNumber { get; set; }
		public string ItemNumber { get; set; }
		public uint Count { get; set; }
		public double Weight { get; set; }

		//!< gueltig mit Positionsnummer und mindestens einem Stueck
		public bool Validate()
		{
			return !string.IsNullOrEmpty(PosNumber) && Count > 0;
		}

		public bool UpdateFrom(DataItem xrOrig, DataItem genOrig, DataItem xrRef, DataItem genRef)
		{
			if (genOrig != null)
			{
				string s = "";
				if (genOrig.get(_KeyCPOS, ref s))
					PosNumber = s;
				s = "";
				if (genOrig.get(_KeyORDER, ref s))
					ItemNumber = s;
				double w = 0.0;
				if (genOrig.get(_KeyWEIGHT, ref w))
					Weight = w;
			}

			DataItem xr = xrRef ?? xrOrig;
			int nbr = 0;
			if (xr != null && xr.get(_KeyNBR, ref nbr) && nbr >= 0)
				Count = (uint)nbr;

			return true;
		}
	}
}
