/*
 * Works out which mullion or transom axes and which DIST and DLO segments of a front object end up
 * fixed by the stored locks, groups free segments into runs between fixed axes, and lists the free
 * neighbour segments of a given segment; it also checks a proposed gap against the rough opening
 * and derives a lock size. Segment i lies between axis i and axis i+1, and every lock list is read
 * from the DtaFilePointer under keys such as MULLION LOCK AXIS. cpl_front_axis_free_areas merges
 * stored locked axes with those cpl_front_locked_second derives in AXIS mode, then cuts the sorted
 * DIST segments into runs. cpl_front_axis_modifiable takes the run holding one segment, drops
 * locked segments and splits the rest into PREV and NEXT. In DIST and DLO mode for mullions,
 * cpl_front_locked_second calls back into cpl_front_axis_modifiable, which ends because that path
 * only asks for AXIS mode. No state is shared beyond the passed object.
 */
using DalreLor;
using System;
using System.Windows.Forms;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        // returns sorted array from locked items depending on kind of Transom or Mullion
        public static int[] cpl_front_locked_second(DtaFilePointer obj, string typ, string mode)
        {
            // AXIS mode returns the axes that become fixed through locked segments, plus axis 0
            // and the last axis. DIST and DLO mode return segments that cannot change. An unknown
            // typ or mode leaves the result as the empty array created here.
            object[] key;
            int[] empty = new int[] { };
            if (obj == null) return empty;

            DataItem fix = null;
            if (typ == "MULLION")
            {
                // The keys of the AXIS distribution are scanned only to find the last axis index.
                DataItem dist_axis = cpl_front_dist_to_mode(obj, "MULLION", "AXIS");
                object[] v = new object[] { };
                dist_axis.getKeyList(ref v);
                // Each step over a key pair overwrites act_max_axis with the larger of that pair,
                // so the value comes from the last pair whose first key is an int, not from a
                // running maximum. For example, keys {0,1,2,3} end on the pair (2,3), giving 3.
                // With fewer than two keys it stays Int32.MaxValue.
                int act_max_axis = Int32.MaxValue;
                for (int n = 0; n < v.Length - 1; n++)
                {
                    if (v[n].GetType() == typeof(int)) act_max_axis = Math.Max((int)v[n], (int)v[n + 1]); // max (letzte posibble Achse)
                }

                // lock axis
                int[] lock_axis = new int[] { };
                // Locks are stored as doubles and turned into ints by Convert.ToInt32, which
                // rounds to the nearest integer and sends halves to the even one.
                key = new object[] { "MULLION", "LOCK", "AXIS" };
                double[] get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_axis = CplArray.Append(lock_axis, Convert.ToInt32(get[n]));
                }

                // lock dist
                int[] lock_dist = new int[] { };
                key = new object[] { "MULLION", "LOCK", "DIST" };
                get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_dist = CplArray.Append(lock_dist, Convert.ToInt32(get[n]));
                }

                // lock dlo
                int[] lock_dlo = new int[] { };
                key = new object[] { "MULLION", "LOCK", "DLO" };
                get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_dlo = CplArray.Append(lock_dlo, Convert.ToInt32(get[n]));
                }

                // A segment whose DIST or DLO is locked ties its two bounding axes together. If
                // one of those axes is fixed, the other becomes fixed too, and this is carried
                // across chains of locked segments in both directions.
                if (mode == "AXIS")
                {
                    // The result starts with the two outer axes, which count as fixed and stay in
                    // the returned array.
                    empty = new int[2] { 0, act_max_axis };

                    dist_axis = cpl_front_dist_to_mode(obj, "MULLION", "DIST");
                    object[] dist_sort = new object[] { };
                    if (dist_axis != null)
                    {
                        dist_axis.getKeyList(ref dist_sort);
                        // Ascending order lets an axis added for segment i count as fixed when
                        // segment i+1 is checked later in the same pass.
                        Array.Sort(dist_sort);
                    }

                    // Forward pass example: lock_dist {0,1}, no locked axes, last axis 4. At i=0,
                    // axis 0 is fixed, so axis 1 is added. At i=1, axis 1 is now fixed, so axis 2
                    // is added. The result is {0,1,2,4}.
                    foreach (int i in dist_sort)
                    {
                        int[] all_dist = CplArray.Append(lock_dist, lock_dlo);
                        if (all_dist.Length > 0 && Array.IndexOf(all_dist, i) != -1)
                        {
                            int[] all = CplArray.Append(empty, lock_axis);
                            // Axis i+1 is added only when axis i is fixed, either derived or
                            // locked directly, and axis i+1 is not itself in lock_axis, so
                            // directly locked axes are not reported again.
                            if (all.Length > 0 && Array.IndexOf(all, i) != -1 && Array.IndexOf(lock_axis, i + 1) == -1)
                            {
                                // Both branches insert i+1 at the front only when it is missing;
                                // the final sort restores the order.
                                if (empty.Length == 0)
                                    empty = CplArray.InsertAt(empty, 0, i + 1);
                                else if (empty.Length > 0 && Array.IndexOf(empty, i + 1) == -1)
                                    empty = CplArray.InsertAt(empty, 0, i + 1);
                            }
                        }
                    }
                    // The backward pass walks segments in descending order and fixes axis i when
                    // axis i+1 is fixed, carrying locks leftward from the last axis or a locked
                    // axis. For example, lock_dlo {3} with last axis 4 adds axis 3.
                    object[] rev = CplArray.Reverse(dist_sort);
                    foreach (int i in rev)
                    {
                        int[] all_dist = CplArray.Append(lock_dist, lock_dlo);
                        if (all_dist.Length > 0 && Array.IndexOf(all_dist, i) != -1)
                        {
                            int[] all = CplArray.Append(empty, lock_axis);
                            if (all.Length > 0 && Array.IndexOf(all, i + 1) != -1 && Array.IndexOf(lock_axis, i) == -1)
                            {
                                if (empty.Length == 0)
                                    empty = CplArray.InsertAt(empty, 0, i);
                                else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                    empty = CplArray.InsertAt(empty, 0, i);
                            }
                        }
                    }
                }
                else if (mode == "DLO")
                {
                    // Mullion DLO mode lists the DLO-distribution segments that cannot change, on
                    // top of the locked DIST segments.
                    DataItem dist_dlo = cpl_front_dist_to_mode(obj, "MULLION", "DLO");
                    object[] dlo_sort = new object[] { };
                    if (dist_dlo != null)
                    {
                        dist_dlo.getKeyList(ref dlo_sort);
                    }
                    // Adding the outer axes lets a segment at the frame edge count as bounded by a
                    // fixed axis, e.g. segment 0 when axis 1 is locked.
                    lock_axis = CplArray.Append(lock_axis, 0);
                    lock_axis = CplArray.Append(lock_axis, act_max_axis);
                    // The result is seeded with the locked DIST segments.
                    empty = lock_dist;
                    foreach (int i in dlo_sort)
                    {
                        // The checks run in order. Segments already in the result or locked as DLO
                        // are skipped. A segment whose two bounding axes are both locked is added.
                        // Any other segment is tested through its free neighbours.
                        if (empty.Length > 0 && Array.IndexOf(empty, i) != -1) { }
                        else if (lock_dlo.Length > 0 && Array.IndexOf(lock_dlo, i) != -1) { }
                        else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, i) != -1 && Array.IndexOf(lock_axis, i + 1) != -1)
                        {
                            if (empty.Length == 0)
                                empty = CplArray.InsertAt(empty, 0, i);
                            else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                        else
                        {
                            // This goes through cpl_front_axis_free_areas, which calls this method
                            // again only in AXIS mode, so the recursion stops there.
                            fix = cpl_front_axis_modifiable(obj, typ, i);
                            int[] prev = new int[] { };
                            fix.get("PREV", ref prev);
                            int[] next = new int[] { };
                            fix.get("NEXT", ref next);
                            int[] more = new int[] { };
                            more = CplArray.Append(more, i);
                            if (prev.Length > 0) more = CplArray.Append(more, prev);
                            if (next.Length > 0) more = CplArray.Append(more, next);
                            // more holds i plus its PREV and NEXT partners; a length of 1 means no
                            // partner can take up a change, so i counts as fixed. Example: segment
                            // 2 is in run {2,3} and lock_dist holds {3}. The modifiable lookup
                            // drops 3, sets neither key, more is {2}, and 2 is added.
                            if (more.Length == 1 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                    }
                }
                else if (mode == "DIST")
                {
                    // DIST mode mirrors DLO mode with the two lock lists swapped: it is seeded
                    // with the locked DLO segments and skips the locked DIST ones.
                    DataItem dist_dlo = cpl_front_dist_to_mode(obj, "MULLION", "DIST");
                    object[] dlo_sort = new object[] { };
                    if (dist_dlo != null)
                    {
                        dist_dlo.getKeyList(ref dlo_sort);
                    }
                    lock_axis = CplArray.Append(lock_axis, 0);
                    lock_axis = CplArray.Append(lock_axis, act_max_axis);
                    empty = lock_dlo;
                    foreach (int i in dlo_sort)
                    {
                        if (empty.Length > 0 && Array.IndexOf(empty, i) != -1) { }
                        else if (lock_dist.Length > 0 && Array.IndexOf(lock_dist, i) != -1) { }
                        else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, i) != -1 && Array.IndexOf(lock_axis, i + 1) != -1)
                        {
                            if (empty.Length == 0)
                                empty = CplArray.InsertAt(empty, 0, i);
                            else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                        else
                        {
                            fix = cpl_front_axis_modifiable(obj, typ, i);
                            int[] prev = new int[] { };
                            fix.get("PREV", ref prev);
                            int[] next = new int[] { };
                            fix.get("NEXT", ref next);
                            int[] more = new int[] { };
                            more = CplArray.Append(more, i);
                            if (prev.Length > 0) more = CplArray.Append(more, prev);
                            if (next.Length > 0) more = CplArray.Append(more, next);
                            if (more.Length == 1 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                    }
                }
            }
            else if (typ == "TRANSOM")
            {
                // The transom branch reads the same three lock lists under TRANSOM keys. If no
                // AXIS distribution is found, v stays empty and the last axis stays
                // Int32.MaxValue.
                DataItem dist_axis = cpl_front_dist_to_mode(obj, "TRANSOM", "AXIS");
                object[] v = new object[] { };
                if (dist_axis != null) dist_axis.getKeyList(ref v);
                int act_max_axis = Int32.MaxValue;
                for (int n = 0; n < v.Length - 1; n++)
                {
                    if (v[n].GetType() == typeof(int)) act_max_axis = Math.Max((int)v[n], (int)v[n + 1]); // max (letzte posibble Achse)
                }

                // lock axis
                int[] lock_axis = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "AXIS" };
                double[] get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_axis = CplArray.Append(lock_axis, Convert.ToInt32(get[n]));
                }

                // lock dist
                int[] lock_dist = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "DIST" };
                get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_dist = CplArray.Append(lock_dist, Convert.ToInt32(get[n]));
                }

                // lock dlo
                int[] lock_dlo = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "DLO" };
                get = new double[] { };
                if (obj.lobjGet(key, ref get))
                {
                    for (int n = 0; n < get.Length; n++)
                        lock_dlo = CplArray.Append(lock_dlo, Convert.ToInt32(get[n]));
                }

                // AXIS mode for transoms follows the same forward and backward passes as for
                // mullions.
                if (mode == "AXIS")
                {
                    empty = new int[2] { 0, act_max_axis };

                    dist_axis = cpl_front_dist_to_mode(obj, "TRANSOM", "DIST");
                    object[] dist_sort = new object[] { };
                    if (dist_axis != null)
                    {
                        dist_axis.getKeyList(ref dist_sort);
                        Array.Sort(dist_sort);
                    }

                    foreach (int i in dist_sort)
                    {
                        int[] all_dist = CplArray.Append(lock_dist, lock_dlo);
                        if (all_dist.Length > 0 && Array.IndexOf(all_dist, i) != -1)
                        {
                            int[] all = CplArray.Append(empty, lock_axis);
                            if (all.Length > 0 && Array.IndexOf(all, i) != -1 && Array.IndexOf(lock_axis, i + 1) == -1)
                            {
                                if (empty.Length == 0)
                                    empty = CplArray.InsertAt(empty, 0, i + 1);
                                else if (empty.Length > 0 && Array.IndexOf(empty, i + 1) == -1)
                                    empty = CplArray.InsertAt(empty, 0, i + 1);
                            }
                        }
                    }
                    object[] rev = CplArray.Reverse(dist_sort);
                    foreach (int i in rev)
                    {
                        int[] all_dist = CplArray.Append(lock_dist, lock_dlo);
                        if (all_dist.Length > 0 && Array.IndexOf(all_dist, i) != -1)
                        {
                            int[] all = CplArray.Append(empty, lock_axis);
                            if (all.Length > 0 && Array.IndexOf(all, i + 1) != -1 && Array.IndexOf(lock_axis, i) == -1)
                            {
                                if (empty.Length == 0)
                                    empty = CplArray.InsertAt(empty, 0, i);
                                else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                    empty = CplArray.InsertAt(empty, 0, i);
                            }
                        }
                    }
                }
                else if (mode == "DIST")
                {
                    // Transom DIST mode is seeded with the locked DLO segments. It adds only
                    // segments whose two bounding axes are both in lock_axis, which here includes
                    // the outer axes, and it does not consult cpl_front_axis_modifiable.
                    DataItem dist_dlo = cpl_front_dist_to_mode(obj, "TRANSOM", "DIST");
                    object[] dlo_sort = new object[] { };
                    if (dist_dlo != null)
                    {
                        dist_dlo.getKeyList(ref dlo_sort);
                    }
                    lock_axis = CplArray.Append(lock_axis, 0);
                    lock_axis = CplArray.Append(lock_axis, act_max_axis);
                    empty = lock_dlo;
                    foreach (int i in dlo_sort)
                    {
                        if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, i) != -1 && Array.IndexOf(lock_axis, i + 1) != -1)
                        {
                            if (empty.Length == 0)
                                empty = CplArray.InsertAt(empty, 0, i);
                            else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                    }
                }
                else if (mode == "DLO")
                {
                    // Transom DLO mode mirrors DIST mode and is seeded with the locked DIST
                    // segments instead.
                    DataItem dist_dlo = cpl_front_dist_to_mode(obj, "TRANSOM", "DLO");
                    object[] dlo_sort = new object[] { };
                    if (dist_dlo != null)
                    {
                        dist_dlo.getKeyList(ref dlo_sort);
                    }
                    lock_axis = CplArray.Append(lock_axis, 0);
                    lock_axis = CplArray.Append(lock_axis, act_max_axis);
                    empty = lock_dist;
                    foreach (int i in dlo_sort)
                    {
                        if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, i) != -1 && Array.IndexOf(lock_axis, i + 1) != -1)
                        {
                            if (empty.Length == 0)
                                empty = CplArray.InsertAt(empty, 0, i);
                            else if (empty.Length > 0 && Array.IndexOf(empty, i) == -1)
                                empty = CplArray.InsertAt(empty, 0, i);
                        }
                    }
                }
            }
            // Values were inserted at the front or taken over from a lock list, so this sort gives
            // the ascending order the callers see.
            Array.Sort(empty);
            return empty;
        }

        // returns sorted jagged array containing all free axis or dist/dlo segments depending on kind of Transom or Mullion given "all = true" return all
        public static int[][] cpl_front_axis_free_areas(DtaFilePointer obj, string typ, bool all)
        {
            // Each returned run is a list of consecutive DIST segments that starts after a fixed
            // axis and ends before the next fixed axis. Runs come out in ascending order. A null
            // object or unknown typ gives an empty jagged array.
            int[][] mat_free_areas = new int[][] { };
            if (obj == null) return mat_free_areas;

            object[] key;
            if (typ == "MULLION")
            {
                // lock axis
                int[] lock_axis = new int[] { };
                key = new object[] { "MULLION", "LOCK", "AXIS" };
                int[] get = new int[] { };
                // Locked axes are read here as ints and merged with the axes derived in AXIS mode.
                // The derived list always holds axis 0 and the last axis, so the first run opens
                // at segment 0 and a run can close at the final segment.
                if (obj.lobjGet(key, ref get))
                    lock_axis = get;
                int[] lock_axis_two = cpl_front_locked_second(obj, "MULLION", "AXIS");
                if (lock_axis_two.Length > 0)
                    lock_axis = CplArray.Append(lock_axis, lock_axis_two);

                // lock dist
                int[] lock_dist_dlo = new int[] { };
                key = new object[] { "MULLION", "LOCK", "DIST" };
                double[] lock_dist = new double[] { };
                if (obj.lobjGet(key, ref lock_dist))
                {
                    for (int i = 0; i < lock_dist.Length; i++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dist[i]));
                }
                key = new object[] { "MULLION", "LOCK", "DLO" };
                double[] lock_dlo = new double[] { };
                if (obj.lobjGet(key, ref lock_dlo))
                {
                    for (int i = 0; i < lock_dlo.Length; i++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dlo[i]));
                }

                int[] add = new int[] { };

                // DIST Reihenfolge festlegen (max.Achszahl) anschlissend freie Bereiche über die das m2d schieben kann
                object[] dist_sort = new object[] { };
                // Sorting the DIST keys makes neighbouring segments follow each other, so runs
                // chain correctly and come out ascending.
                if (cpl_front_dist_to_mode(obj, "MULLION", "DIST") != null)
                {
                    cpl_front_dist_to_mode(obj, "MULLION", "DIST").getKeyList(ref dist_sort);
                    Array.Sort(dist_sort);
                }
                // Trace: segments {0,1,2,3} and fixed axes {0,2,4}. Segment 0 opens a run and
                // segment 1 closes it. Segment 2 opens a run and segment 3 closes it. The result
                // is [[0,1],[2,3]].
                foreach (int i in dist_sort)
                {
                    int act = i;
                    int next = i + 1;
                    // There are four cases for segment i between axes act and next. If both are
                    // fixed, the segment belongs to no run. If only act is fixed, it opens a run.
                    // If only next is fixed, it closes and stores the run. If neither is fixed, it
                    // extends the run. A run still open when the loop ends is not stored.
                    if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, act) != -1 && Array.IndexOf(lock_axis, next) != -1)
                    {
                    }
                    else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, act) != -1)
                    {
                        add = CplArray.Append(add, i);
                    }
                    else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, next) != -1)
                    {
                        add = CplArray.Append(add, i);
                        // A closed run holding a single segment is dropped unless all is true.
                        if (all == false && add.Length <= 1) add = new int[] { };
                        if (add.Length > 0) mat_free_areas = CplArray.Append(mat_free_areas, add);
                        add = new int[] { };
                    }
                    else
                    {
                        add = CplArray.Append(add, i);
                    }
                }
            }
            else if (typ == "TRANSOM")
            {
                // lock axis
                int[] lock_axis = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "AXIS" };
                int[] get = new int[] { };
                if (obj.lobjGet(key, ref get))
                    lock_axis = get;
                int[] lock_axis_two = cpl_front_locked_second(obj, "TRANSOM", "AXIS");
                if (lock_axis_two.Length > 0)
                    lock_axis = CplArray.Append(lock_axis, lock_axis_two);

                // lock dist
                int[] lock_dist_dlo = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "DIST" };
                double[] lock_dist = new double[] { };
                if (obj.lobjGet(key, ref lock_dist))
                {
                    for (int i = 0; i < lock_dist.Length; i++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dist[i]));
                }
                key = new object[] { "TRANSOM", "LOCK", "DLO" };
                double[] lock_dlo = new double[] { };
                if (obj.lobjGet(key, ref lock_dlo))
                {
                    for (int i = 0; i < lock_dlo.Length; i++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dlo[i]));
                }

                int[] add = new int[] { };
                // DIST Reihenfolge festlegen (max.Achszahl) anschlissend freie Bereiche über die das m2d schieben kann
                object[] dist_sort = new object[] { };
                if (cpl_front_dist_to_mode(obj, "TRANSOM", "DIST") != null)
                {
                    cpl_front_dist_to_mode(obj, "TRANSOM", "DIST").getKeyList(ref dist_sort);
                    Array.Sort(dist_sort);
                }
                foreach (int i in dist_sort)
                {
                    int act = i;
                    int next = i + 1;
                    if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, act) != -1 && Array.IndexOf(lock_axis, next) != -1)
                    {
                    }
                    else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, act) != -1)
                    {
                        add = CplArray.Append(add, i);
                    }
                    else if (lock_axis.Length > 0 && Array.IndexOf(lock_axis, next) != -1)
                    {
                        add = CplArray.Append(add, i);
                        // The all flag is not consulted for transoms, so runs of one segment are
                        // always stored.
                        if (add.Length > 0) mat_free_areas = CplArray.Append(mat_free_areas, add);
                        add = new int[] { };
                    }
                    else
                    {
                        add = CplArray.Append(add, i);
                    }
                }
            }
            return mat_free_areas;
        }

        // return all axis(PREV NEXT) of actual axis, axis given by act
        public static DataItem cpl_front_axis_modifiable(DtaFilePointer obj, string typ, int act)
        {
            // The result holds PREV, the free segments of act's run that lie below act, and NEXT,
            // those above it. Each key is set only when it is non-empty, so a null object or a
            // segment in no run gives an item with neither key.
            DataItem dt = new DataItem();
            if (obj == null) return dt;

            object[] key;
            // Passing true keeps runs of a single segment, so such a segment is still found and
            // simply gets no partners.
            int[][] free_area = cpl_front_axis_free_areas(obj, typ, true);
            int[] save = new int[] { };

            // If act lies in no run, save stays empty and neither key is set.
            foreach (int[] i in free_area)
            {
                if (i.Length > 0 && Array.IndexOf(i, act) != -1)
                {
                    // Only the last assignment counts: save ends up as the run without act itself.
                    save = new int[i.Length];
                    save = i;
                    save = CplArray.Remove(i, act);
                }
            }

            if (typ == "MULLION")
            {
                // lock dist / dlo
                int[] lock_dist_dlo = new int[] { };
                key = new object[] { "MULLION", "LOCK", "DIST" };
                double[] lock_dist_ = new double[] { };
                if (obj.lobjGet(key, ref lock_dist_))
                {
                    for (int n = 0; n < lock_dist_.Length; n++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dist_[n]));
                }
                key = new object[] { "MULLION", "LOCK", "DLO" };
                double[] lock_dlo_ = new double[] { };
                if (obj.lobjGet(key, ref lock_dlo_))
                {
                    for (int n = 0; n < lock_dlo_.Length; n++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dlo_[n]));
                }
                // Drops partners whose DIST or DLO is locked. foreach keeps enumerating the array
                // it started with, so reassigning save inside the loop does not disturb the
                // iteration.
                foreach (int i in save)
                {
                    if (lock_dist_dlo.Length > 0 && Array.IndexOf(lock_dist_dlo, i) != -1)
                    {
                        save = CplArray.Remove(save, i);
                    }
                }
            }
            else if (typ == "TRANSOM")
            {
                // lock dist / dlo
                int[] lock_dist_dlo = new int[] { };
                key = new object[] { "TRANSOM", "LOCK", "DIST" };
                double[] lock_dist_ = new double[] { };
                if (obj.lobjGet(key, ref lock_dist_))
                {
                    for (int n = 0; n < lock_dist_.Length; n++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dist_[n]));
                }
                key = new object[] { "TRANSOM", "LOCK", "DLO" };
                double[] lock_dlo_ = new double[] { };
                if (obj.lobjGet(key, ref lock_dlo_))
                {
                    for (int n = 0; n < lock_dlo_.Length; n++)
                        lock_dist_dlo = CplArray.Append(lock_dist_dlo, Convert.ToInt32(lock_dlo_[n]));
                }
                foreach (int i in save)
                {
                    if (lock_dist_dlo.Length > 0 && Array.IndexOf(lock_dist_dlo, i) != -1)
                    {
                        save = CplArray.Remove(save, i);
                    }
                }
            }

            int[] prev = new int[] { };
            int[] next = new int[] { };

            // Example: run {0,1,2,3}, act 2 and lock_dist {0}. save becomes {1,3}, giving PREV {1}
            // and NEXT {3}.
            foreach (int i in save)
            {
                if (i < act)
                    prev = CplArray.Append(prev, i);
                else
                    next = CplArray.Append(next, i);
            }
            if (prev.Length > 0) { dt.set("PREV", prev); }
            if (next.Length > 0) { dt.set("NEXT", next); }

            return dt;
        }

        public static DataItem cpl_front_DistDlo_modifiable(DtaFilePointer obj, string typ, int act_axis)
        {
            // Unlike cpl_front_axis_modifiable, this ignores runs. It takes every segment from 0
            // to the stored count of typ, drops the locked DIST and DLO ones, and splits the rest
            // around act_axis. A null object gives an item with no keys.
            DataItem dt = new DataItem();
            if (obj == null) return dt;

            object[] key;

            int[] free_ = new int[] { };
            int number_dist = 0;
            // The bound is inclusive, so a count of 3 yields {0,1,2,3}, which is four entries.
            obj.lobjGet(new object[] { typ, "INT", "NBR" }, ref number_dist);
            for (int i = 0; i <= number_dist; i++)
            {
                free_ = CplArray.Append(free_, i);
            }

            int[] lock_dist_ = new int[] { };
            key = new object[] { typ, "LOCK", "DIST" };
            // Here the lock lists are read straight into int arrays.
            obj.lobjGet(key, ref lock_dist_);
            int[] lock_dlo_ = new int[] { };
            key = new object[] { typ, "LOCK", "DLO" };
            obj.lobjGet(key, ref lock_dlo_);

            int[] lock_all = new int[] { };
            foreach (int i in lock_dist_)
            {
                lock_all = CplArray.Append(lock_all, i);
            }
            foreach (int i in lock_dlo_)
            {
                lock_all = CplArray.Append(lock_all, i);
            }

            // As above, foreach walks the array captured at loop start, so removing from free_
            // inside the loop skips nothing.
            foreach (int i in free_)
            {
                if (lock_all.Length > 0 && Array.IndexOf(lock_all, i) != -1)
                {
                    free_ = CplArray.Remove(free_, i);
                }
            }

            int[] prev = new int[] { };
            int[] next = new int[] { };

            // act_axis itself is not removed, so it lands in NEXT when free. Example: count 3,
            // lock_dist {1}, act_axis 2 gives PREV {0} and NEXT {2,3}.
            foreach (int i in free_)
            {
                if (i < act_axis)
                    prev = CplArray.Append(prev, i);
                else
                    next = CplArray.Append(next, i);
            }
            if (prev.Length > 0) { dt.set("PREV", prev); }
            if (next.Length > 0) { dt.set("NEXT", next); }

            return dt;
        }

        public static double cpl_front_chk_gap_max(DtaFilePointer obj, string side, double _new)
        {
            // Returns _new unchanged when the gap fits, and also when CONS is not FRAME. When the
            // rough opening is too small, it shows a message and returns double.MaxValue. A null
            // object returns 0.0.
            if (obj == null) return 0.0;

            object[] key;

            string cons = "";
            obj.lobjGet("CONS", ref cons);

            bool equal = false;
            int bit = 0;
            key = new object[] { "GAP", "EQUAL" };
            // Only a stored value of exactly 1 makes the proposed gap apply to every side.
            if (obj.lobjGet(key, ref bit) && bit == 1)
                equal = true;

            double rough_w_max = double.MaxValue;
            key = new object[] { "ROUGH", "WIDTH" };
            obj.lobjGet(key, ref rough_w_max);
            double rough_h_max = double.MaxValue;
            key = new object[] { "ROUGH", "HEIGHT" };
            obj.lobjGet(key, ref rough_h_max);

            if (cons == "FRAME")
            {
                // fall Gap laut Definition für alle Seiten erfolgen soll
                double gap_h_max = double.MaxValue;
                // Each side uses _new when it is the side being edited or when gaps are equal;
                // otherwise it uses the stored gap for that side.
                if (side == "HEAD")
                    gap_h_max = _new;
                else if (equal)
                    gap_h_max = _new;
                else
                {
                    key = new object[] { "GAP", "HEAD" };
                    obj.lobjGet(key, ref gap_h_max);
                }
                double gap_s_max = double.MaxValue;
                if (side == "SILL")
                    gap_s_max = _new;
                else if (equal)
                    gap_s_max = _new;
                else
                {
                    key = new object[] { "GAP", "SILL" };
                    obj.lobjGet(key, ref gap_s_max);
                }
                double gap_r_max = double.MaxValue;
                if (side == "RIGHT")
                    gap_r_max = _new;
                else if (equal)
                    gap_r_max = _new;
                else
                {
                    key = new object[] { "GAP", "RIGHT" };
                    obj.lobjGet(key, ref gap_r_max);
                }
                double gap_l_max = double.MaxValue;
                if (side == "LEFT")
                    gap_l_max = _new;
                else if (equal)
                    gap_l_max = _new;
                else
                {
                    key = new object[] { "GAP", "LEFT" };
                    obj.lobjGet(key, ref gap_l_max);
                }

                double trInt_w_max = double.MaxValue;
                key = new object[] { "TRANSOM", "INT", "WIDTH" };
                obj.lobjGet(key, ref trInt_w_max);
                double head_w_max = 0.0;
                key = new object[] { "TRANSOM", "HEAD", "WIDTH" };
                obj.lobjGet(key, ref head_w_max);
                double head_i_max = 0.0;
                key = new object[] { "TRANSOM", "HEAD", "INSET" };
                obj.lobjGet(key, ref head_i_max);
                double sill_w_max = 0.0;
                key = new object[] { "TRANSOM", "SILL", "WIDTH" };
                obj.lobjGet(key, ref sill_w_max);
                double sill_i_max = 0.0;
                key = new object[] { "TRANSOM", "SILL", "INSET" };
                obj.lobjGet(key, ref sill_i_max);

                // vertikals_max_
                double _o_max = head_w_max + head_i_max + sill_w_max + sill_i_max;
                int trInt_nbr_max = 0;
                key = new object[] { "TRANSOM", "INT", "NBR" };
                obj.lobjGet(key, ref trInt_nbr_max);
                // Math.Max(1.0, …) keeps the minimum at 3 when there are no intermediate transoms,
                // since a count of 0 would otherwise give 0.
                double _min_max = 3.0 * Math.Max(1.0, trInt_w_max * trInt_nbr_max);

                double _res_h_max = gap_s_max + gap_h_max;
                // Required height is head width and inset, plus sill width and inset, plus the
                // transom minimum, plus the head and sill gaps. Example: 50+10+50+10 = 120,
                // transom width 40 with count 2 gives 3·80 = 240, gaps 20+20 = 40, so the total is
                // 400.
                double _v_max = _o_max + _min_max + _res_h_max;

                double muInt_w_max = double.MaxValue;
                key = new object[] { "MULLION", "INT", "WIDTH" };
                obj.lobjGet(key, ref muInt_w_max);
                double mu_w_max = 0.0;
                key = new object[] { "MULLION", "OUT", "WIDTH" };
                obj.lobjGet(key, ref mu_w_max);
                // _o_max is reused for the width check as twice the outer mullion width.
                _o_max = 2.0 * mu_w_max;
                int muInt_nbr = 0;
                key = new object[] { "MULLION", "INT", "NBR" };
                obj.lobjGet(key, ref muInt_nbr);
                _min_max = 3.0 * Math.Max(1.0, muInt_w_max * muInt_nbr);

                double _res_w_max = gap_l_max + gap_r_max;
                // Required width is twice the outer mullion width, plus 3·max(1, inner mullion
                // width · count), plus the left and right gaps. Example: 2·60 + 3·90 + 30 = 420.
                double _h_max = _o_max + _min_max + _res_w_max;

                // Either dimension falling short rejects the value. With the height example, a
                // rough height of 380 is below 400 and fails.
                if (rough_h_max < _v_max || rough_w_max < _h_max)
                {
                    string chck_value = Main.msgGet("ATH_FRONT_089", "Wert nicht zulässig");
                    MessageBox.Show(chck_value, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Rejection is reported by returning double.MaxValue in place of the proposed
                    // gap.
                    _new = Double.MaxValue;
                }
            }
            return _new;
        }

        public static double cpl_front_lock_size(DtaFilePointer obj)
        {
            // Returns twice the larger of MULLION INT WIDTH and MULLION OUT HEIGHT, e.g. 60 and 40
            // give 120. A null object returns 0.0.
            if (obj == null) return 0.0;

            object[] key;

            double mu_width = 0.0;
            key = new object[] { "MULLION", "INT", "WIDTH" };
            obj.lobjGet(key, ref mu_width);
            double mu_height = 0.0;
            key = new object[] { "MULLION", "OUT", "HEIGHT" };
            obj.lobjGet(key, ref mu_height);

            return Math.Max(mu_width, mu_height) * 2;
        }
    }
}
