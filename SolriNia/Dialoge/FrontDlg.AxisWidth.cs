/*
 * Redistributes the distance values of one front class when the width of axis act changes from old
 * to _new. The distances are read via cpl_front_dist_to_mode and split into groups that end at a
 * locked axis or at the last axis. The free neighbours on both sides of act are then searched
 * within those groups. Depending on which of the two distances next to act appear under LOCK/DLO,
 * LOCK/DIST or LOCK/AXIS, each moves by half or all of the difference, and a free neighbour can
 * take the opposite change. The result is converted back with cpl_front_dist_from_mode and written
 * to typ/INT/DIST on obj.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using DalreLor;

namespace SolriNia.Dialoge {
  public partial class FrontDlg : SolriNia.Basics.CplForm{
    #region Frontklassen
    /// <summary>
    /// Manipulation der Achsbreite (Querverschiebung der Achse unter Beibehaltung der Längsabstände), sofern die Achse von der Längsabstandseinstellung (INT/DIST) abhängig ist.
    /// </summary>
    /// <remarks><para>Das Erstellen von Frontklasseninhalten sollte einheitlich und zentral erfolgen, damit Fahrzeugmodelle modular und übersichtlich bleiben. Hierfür stehen in diesem Header Methoden / Funktionen bereit, die die wichtigsten Frontklasseninhalte abdecken:
    /// <list type="bullet">
    /// <item><description><see cref="cpl_front_axis_width"/> regelt die Berechnungsvorschriften, die greifen, wenn Achsen verschoben werden.</description></item>
    /// </list>
    /// </para>
    /// </remarks>
    ///<list type="table">
    ///<item>
    ///<term><b>Übergaben</b></term>
    ///<description></description>
    ///</item>
    ///<item>
    ///<term>obj</term>
    ///<description>Zeiger auf das aktuelle datenbankobjekt</description>
    ///</item>
    ///<item>
    ///<term>old</term>
    ///<description>ursprünglicher Wert der Achsbreite</description>
    ///</item>
    ///<item>
    ///<term>new</term>
    ///<description>neuer Wert der Achsbreite</description>
    ///</item>
    ///<item>
    ///<term>act</term>
    ///<description>Aktuelle Achse, die nach einer Achsverschiebung betrachtet wird.</description>
    ///</item>
    ///<item>
    ///<term>typ</term>
    ///<description>Bezeichnung der Frontklasse (z. B. TRANSOM)</description>
    ///</item>
    ///</list>
    public static void cpl_front_axis_width(DtaFilePointer obj, string typ, int act, double old, double _new) {

      // Without a data object there is nothing to read or write, so the call has no effect.
      if (obj == null) return; // Fehler im Coach Datensatz

      // Positive when the axis narrows; e.g. old 800 and _new 1000 give dif = -200, so a distance
      // changed by -0.5*dif grows by 100 and one changed by +0.5*dif shrinks by 100.
      double dif = old - _new;

      // v maps distance indices to values; its sorted keys drive the grouping below, and an empty
      // key list leaves achsEbene empty.
      DataItem v = cpl_front_dist_to_mode(obj, typ, "DIST");

      Object[] keys = new Object[] { };
      if (v != null) v.getKeyList(ref keys);
      Array.Sort(keys);

      // Axes are numbered 0 to NBR + 1 and distance k lies between axes k and k + 1, so after the
      // increment max is the last axis, which has no distance after it.
      int max = int.MaxValue;
      obj.lobjGet(new Object[] { typ, "INT", "NBR" }, ref max);
      max++;

      int[] lockAxis = new int[0];
      double[] lock_axis = new double[0];
      // Lock lists are stored as doubles and turned into int indices with Convert.ToInt32, which
      // rounds to the nearest integer; if the entry is not found the list stays empty.
      if (obj.lobjGet(new Object[] { typ, "LOCK", "AXIS" }, ref lock_axis)) {
        for (int i = 0; i < lock_axis.Length; i++) {
          lockAxis = CplArray.Append(lockAxis, Convert.ToInt32(lock_axis[i]));
        }
      }

      int[] lockDLO = new int[0];
      double[] lock_dlo = new double[0];
      if (obj.lobjGet(new Object[] { typ, "LOCK", "DLO" }, ref lock_dlo)) {
        for (int i = 0; i < lock_dlo.Length; i++) {
          lockDLO = CplArray.Append(lockDLO, Convert.ToInt32(lock_dlo[i]));
        }
      }

      int[] lockDist = new int[0];
      double[] lock_dist = new double[0];
      if (obj.lobjGet(new Object[] { typ, "LOCK", "DIST" }, ref lock_dist)) {
        for (int i = 0; i < lock_dist.Length; i++) {
          lockDist = CplArray.Append(lockDist, Convert.ToInt32(lock_dist[i]));
        }
      }

      // lockAll holds every distance locked by DLO or DIST; such distances are removed from the
      // neighbour candidates below.
      int[] lockAll = new int[0];
      if (lockDLO != null && lockDLO.Length > 0) lockAll = CplArray.Append(lockAll, lockDLO);
      if (lockDist != null && lockDist.Length > 0) lockAll = CplArray.Append(lockAll, lockDist);

      int[][] achsEbene = new int[0][];
      int[] helpString = new int[0];

      // Runs of keys collect in helpString and close into achsEbene when the axis after the key is
      // the last or a locked axis; e.g. with NBR 4 and LOCK/AXIS {2}, keys 0..4 give groups {0,1}
      // and {2,3,4}.
      foreach (int key in keys) {
        int keyAct = key + 1;
        if (max == keyAct) {
          helpString = CplArray.Append(helpString, key);
          achsEbene = CplArray.Append(achsEbene, helpString);

          // Resetting starts the next group empty; without it a group would repeat the previous
          // group's keys.
          helpString = new int[0];
          continue;
        }

        if (CplArray.Contains(lockAxis, keyAct)) {
          helpString = CplArray.Append(helpString, key);
          achsEbene = CplArray.Append(achsEbene, helpString);

          helpString = new int[0];
          continue;
        }

        // A key whose following axis is free stays open and joins the group of the next closing
        // key.
        helpString = CplArray.Append(helpString, key);
      }

      // int.MaxValue marks a missing side: axis 0 has no distance before it and the last axis none
      // after it.
      int acs1 = int.MaxValue;

      if (act != 0) acs1 = act - 1;

      int acs2 = int.MaxValue;

      if (act != max) acs2 = act;

      int[] reihe1 = new int[0];
      int[] Searchedlist1 = new int[0];
      // reihe1 becomes the group holding the distance before act, Searchedlist1 the group holding
      // the distance after it.
      foreach (int[] entry in achsEbene) {
        if (	acs1 != int.MaxValue &&
          CplArray.Contains(entry, acs1)) reihe1 = entry;

        if (	acs2 != int.MaxValue &&
          CplArray.Contains(entry, acs2)) Searchedlist1 = entry;
      }

      // Keeps only unlocked distances at or before acs1; foreach walks the array it started with,
      // so reassigning reihe1 inside the loop does not skip entries.
      foreach (int entry1 in reihe1) {
        if ( acs1 != int.MaxValue &&
          entry1 > acs1) {
          reihe1 = CplArray.Remove(reihe1, entry1);
        }

        if (CplArray.Contains(lockAll, entry1)) {
          reihe1 = CplArray.Remove(reihe1, entry1);
        }
      }
      // Likewise keeps only unlocked distances at or after acs2 within its group.
      foreach (int entry2 in Searchedlist1) {
        if (acs2 != int.MaxValue && entry2 < acs2) {
          Searchedlist1 = CplArray.Remove(Searchedlist1, entry2);
        }

        if (CplArray.Contains(lockAll, entry2)) {
          Searchedlist1 = CplArray.Remove(Searchedlist1, entry2);
        }
      }

      // Int32.MinValue here and Int32.MaxValue below mean no free neighbour was found on that
      // side.
      int latIndex1 = Int32.MinValue;

      if (reihe1.Length == 1) {
        latIndex1 = reihe1[0];
      }

      else if (reihe1.Length > 1) {
        // Each pass overwrites latIndex1, so it ends as the larger of the last two entries; e.g.
        // {0, 2, 3} gives 3.
        for (int i = 0; i < reihe1.Length - 1; i++) {
          if (reihe1[i].GetType() == typeof(int)) {
            latIndex1 = Math.Max(reihe1[i], reihe1[i + 1]);
          }
        }
      }

      int latIndex2 = Int32.MaxValue;
      if (Searchedlist1.Length == 1) {
        latIndex2 = Searchedlist1[0];
      }

      if (Searchedlist1.Length > 1) {
        for (int i = 0; i < Searchedlist1.Length - 1; i++) {
          if (Searchedlist1[i].GetType() == typeof(int)) {
            // Running minimum over all entries, so the free distance with the lowest index wins;
            // e.g. {5, 6, 8} gives 5.
            latIndex2 = Math.Min(latIndex2, Math.Min(Searchedlist1[i], Searchedlist1[i + 1]));
          }
        }
      }
      old = 0.0;
      Object[] f_keys = new Object[] { };
      // An empty DataItem keeps the get and set calls below usable when no distances were read.
      if (v == null) v = new DataItem();
      v.getKeyList(ref f_keys);

      for (int i = 0; i < f_keys.Length; i++) {
        double y_val = 0.0;
        if (v.get(f_keys[i], ref y_val)) old += y_val;
      }

      // Inner axis with distances on both sides: which values move depends on which of acs1 and
      // acs2 are DLO-locked and which neighbours exist.
      if (acs1 != int.MaxValue && acs2 != int.MaxValue) {
        //beide liegen in Dlo

        if (	CplArray.Contains(lockDLO, acs1) &&
          CplArray.Contains(lockDLO, acs2) &&
          latIndex1 != int.MinValue &&
          latIndex2 != int.MaxValue) {
          // Both adjacent distances change by -dif/2 and the free neighbour on each side by
          // +dif/2, so the sum of all distances stays the same; with dif -200: +100, +100, -100,
          // -100.
          double val = 0.0;
          if (v.get(acs1, ref val)) v.set(acs1, val - 0.5*dif);
          if (v.get(acs2, ref val)) v.set(acs2, val - 0.5*dif);
          if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 0.5*dif);
          if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 0.5*dif);

        }

        // beide liegen in Dlo, nur der nachfolgende Nachbar ist frei
        else if ( CplArray.Contains(lockDLO, acs1) &&
                  CplArray.Contains(lockDLO, acs2) &&
                  latIndex2 != int.MaxValue) {
          // Only a free neighbour after act exists, so it takes the full +dif that balances the
          // two -dif/2 changes.
          double val = 0.0;
          if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
          if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
          if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 1.0 * dif);
        }

        // beide liegen in Dlo, nur der vorangehende Nachbar ist frei
        else if (
          CplArray.Contains(lockDLO, acs1) &&
          CplArray.Contains(lockDLO, acs2) &&
          latIndex1 != int.MinValue) {
          // Mirror case: the free neighbour before act absorbs the full difference.
          double val = 0.0;
          if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
          if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
          if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 1.0 * dif);
        }

        else if (CplArray.Contains(lockDLO, acs1)) {
          // Only the distance before act is DLO-locked; if act is a locked axis or acs2 is
          // DIST-locked, acs2 stays unchanged and the free neighbour before act takes the balance.
          if (CplArray.Contains(lockAxis, act)) {
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
            if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 0.5 * dif);
          }

          else if (CplArray.Contains(lockDist, acs2)) {
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
            if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 0.5 * dif);
          }

          else {
            // Otherwise acs1 takes -dif/2 and acs2 +dif/2, so the two together keep their sum.
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
            if (v.get(acs2, ref val)) v.set(acs2, val + 0.5 * dif);
          }
        }
        else if (CplArray.Contains(lockDLO, acs2)) {
          if (CplArray.Contains(lockAxis, act)) {
            double val = 0.0;
            if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
            if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 0.5 * dif);
          }

          else if (CplArray.Contains(lockDist, acs1)) {
            double val = 0.0;
            if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
            if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 0.5 * dif);
          }

          else {
            // Mirror case: acs1 takes +dif/2 and acs2 -dif/2, keeping their sum.
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val + 0.5 * dif);
            if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
          }
        }
      }

      else if (acs2 != int.MaxValue ) {
        //nur acs2 kann in DIST sein

        if (typ == "TRANSOM" && act == 0) {
          // First TRANSOM axis: a DLO-locked distance after it takes the full -dif and its free
          // neighbour +dif, while a DIST-locked one shares the change in halves.
          if (CplArray.Contains(lockDLO, acs2)) {
            double val = 0.0;
            if (v.get(acs2, ref val)) v.set(acs2, val - 1.0 * dif);
            if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 1.0 * dif);
          }

          else if (CplArray.Contains(lockDist, acs2)) {
            double val = 0.0;
            if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);
            if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 0.5 * dif);
          }
        }
        else if (CplArray.Contains(lockAll, acs2)) {
          // acs2 changes by -dif/2 while the neighbour gets +dif, so the sum of all distances
          // changes by +dif/2.
          double val = 0.0;
          if (v.get(acs2, ref val)) v.set(acs2, val - 0.5 * dif);

          val = 0.0;
          if (v.get(latIndex2, ref val)) v.set(latIndex2, val + 1.0 * dif);
        }
        else {
          // A free distance after the first axis changes by +dif/2 and no other distance
          // compensates.
          double val = 0.0;
          if (v.get(acs2, ref val)) v.set(acs2, val + 0.5 * dif);
        }
      }

      else if (acs1 != int.MaxValue) {
        //nur acs1 kann in DIST sein

        int max2 = 0;

        // max2 comes from the TRANSOM count regardless of typ; the test below applies only when
        // typ is TRANSOM and act is its last axis, NBR + 1.
        obj.lobjGet(new Object[] { "TRANSOM", "INT", "NBR" }, ref max2);

        if (typ == "TRANSOM" && max2 + 1 == act) {
          if (CplArray.Contains(lockDLO, acs1)) {
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val - 1.0 * dif);
            if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 1.0 * dif);
          }

          else if (CplArray.Contains(lockDist, acs1)) {
            double val = 0.0;
            if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);
            if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 0.5 * dif);
          }
        }
        else if (CplArray.Contains(lockAll, acs1)) {
          // Same split as on the acs2 side: -dif/2 on acs1 and +dif on the free neighbour before
          // it.
          double val = 0.0;
          if (v.get(acs1, ref val)) v.set(acs1, val - 0.5 * dif);

          val = 0.0;
          if (v.get(latIndex1, ref val)) v.set(latIndex1, val + 1.0 * dif);
        }
        else {
          // A free distance before the last axis changes by +dif/2 alone.
          double val = 0.0;
          if (v.get(acs1, ref val)) v.set(acs1, val + 0.5 * dif);
        }
      }

      _new = 0.0;
      f_keys = new Object[] { };

      if (v != null) v.getKeyList(ref f_keys);

      for (int i = 0; i < f_keys.Length; i++) {
        double y_val = 0.0;
        if (v.get(f_keys[i], ref y_val)) _new += y_val;
      }

      // Converts the adjusted distances back with cpl_front_dist_from_mode before they are stored.
      v = cpl_front_dist_from_mode(obj, typ, "DIST", v);

      DataKey key1 = new DataKey();
      key1.set(new Object[] { typ , "INT" , "DIST" });

      // Writes the result to typ/INT/DIST only when the conversion returned an item.
      if (v != null) obj.set(key1, v);
    }
    #endregion
  }
}
