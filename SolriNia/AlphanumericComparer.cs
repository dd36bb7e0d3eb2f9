/*
 * Compares two values as text for sorting, walking both strings in step: digit runs compare by
 * numeric value, other characters by char code, and a string that runs out first sorts first.
 */
using System;
using System.Collections;

namespace SolriNia
{
	/// <summary>
	/// Sortiert Schlüssel wie "BT2" vor "BT10": Ziffernfolgen werden als Zahl verglichen,
	/// der Rest zeichenweise.
	/// </summary>
	public class AlphanumericComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			string a = Convert.ToString(x) ?? "", b = Convert.ToString(y) ?? "";
			int i = 0, j = 0;
			while (i < a.Length && j < b.Length) {
				if (char.IsDigit(a[i]) && char.IsDigit(b[j])) {
					int si = i, sj = j;
					while (i < a.Length && char.IsDigit(a[i])) i++;
					while (j < b.Length && char.IsDigit(b[j])) j++;
					string na = a.Substring(si, i - si).TrimStart('0'), nb = b.Substring(sj, j - sj).TrimStart('0');
					// With leading zeros stripped, more digits means a larger number: BT10 against
					// BT2 compares 2 digits with 1, so BT10 sorts after.
					int c = na.Length != nb.Length ? na.Length.CompareTo(nb.Length) : string.CompareOrdinal(na, nb);
					if (c != 0) return c;
				}
				else {
					int c = a[i].CompareTo(b[j]);
					if (c != 0) return c;
					i++; j++;
				}
			}
			return (a.Length - i).CompareTo(b.Length - j);
		}
	}
}
