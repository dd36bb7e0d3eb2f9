/*
 * Static helpers that keep a front object's axis data consistent when a mullion or transom axis is
 * inserted or removed. cpl_front_axis_add splits one field in two and cpl_front_axis_rem merges
 * one field into the one before it. Each reads typ/INT/DIST and typ/INT/NBR, rebuilds the distance
 * list with fresh consecutive indices from 0, renumbers the LOCK AXIS, DLO and DIST index arrays
 * the same way, and writes the arrays, the new count and the new list back through lobjSet. The
 * DIFFER and FIELD helpers never call lobjSet; they return re-keyed DataItems whose indices above
 * act are shifted by nbr. Every renumbering pass walks keys in the order getKeyList or lobjDir
 * returns them and unboxes each key as int.
 */
using System;

using System.Linq;
using System.Windows.Threading;

using System.Windows.Controls;

using DalreLor;

using SolriNia.Basics;


namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        #region LOCAL NON GUI FUNKTIONEN
        /// <summary>
        /// Inserts one axis of kind typ inside field act. That field's distance becomes two
        /// entries, every later field moves up one index, the three LOCK index arrays are
        /// renumbered to match, and typ/INT/NBR goes up by one. With mode "DLO" the split gives
        /// both new fields the same clear opening between member widths; any other mode halves the
        /// distance. Nothing is written unless typ is exactly "MULLION" or "TRANSOM". The distance
        /// keys must be boxed ints, because the foreach loops unbox them and any other type throws
        /// InvalidCastException.
        /// </summary>
        public static void cpl_front_axis_add(DtaFilePointer obj, string typ, string mode, int act)
        {
            if (obj == null)
            {
                return;
            }

            object[] keys;

            DataItem distniu = new DataItem();
            DataKey key = new DataKey();

            key.set(new object[] { typ, "INT", "DIST" });

            // A missing distance item is replaced by an empty one. In the mullion branch the loops
            // then produce an empty list, but NBR is still raised and the lock arrays are still
            // rewritten.
            DataItem distold = obj.get(key);
            if (distold == null)
            {
                distold = new DataItem();
            }

            int old_nbr = 0;
            keys = new object[] { typ, "INT", "NBR" };
            // old_nbr is the current axis count. Below, act equal to old_nbr is treated as the
            // last field, the one bounded by the outer frame on its far side.
            obj.lobjGet(keys, ref old_nbr);

            if (typ == "MULLION")
            {
                if (mode == "DLO")
                {
                    double dw0 = 0;

                    // dw0 is the width of the member on the near side of field act: the outer
                    // frame width for field 0, otherwise an intermediate mullion width.
                    if (act == 0)
                    {
                        keys = new object[] { "MULLION", "OUT", "WIDTH" };
                        obj.lobjGet(keys, ref dw0);
                    }
                    else
                    {
                        keys = new object[] { "MULLION", "INT", "WIDTH" };
                        obj.lobjGet(keys, ref dw0);
                    }

                    double dw1 = 0;

                    // dw1 is the width on the far side: the outer frame width when act is the last
                    // field, otherwise an intermediate mullion.
                    if (old_nbr == act)
                    {
                        keys = new object[] { "MULLION", "OUT", "WIDTH" };
                        obj.lobjGet(keys, ref dw1);
                    }
                    else
                    {
                        keys = new object[] { "MULLION", "INT", "WIDTH" };
                        obj.lobjGet(keys, ref dw1);
                    }

                    double dw2 = 0;

                    // dw2 is the width of the new mullion that sits in the middle of the split
                    // field.
                    keys = new object[] { "MULLION", "INT", "WIDTH" };
                    obj.lobjGet(keys, ref dw2);

                    double act_dist = 0;
                    distold.get(act, ref act_dist);

                    // dlo is half of the clear opening left after subtracting half of each
                    // bounding member and the full new member. Example: act_dist 1000, dw0 60, dw2
                    // 50, dw1 50 gives dlo = 0.5 * (1000 - 30 - 50 - 25) = 447.5. The two new axis
                    // distances are then 447.5 + 30 + 25 = 502.5 and 447.5 + 25 + 25 = 497.5, and
                    // their sum is still 1000.
                    double dlo = 0.5 * (act_dist - 0.5 * dw0 - dw2 - 0.5 * dw1);

                    int indx = 0;

                    keys = new object[0];
                    distold.getKeyList(ref keys);

                    distniu = new DataItem();

                    // indx is counted separately from the source keys. The split field writes two
                    // entries, so every entry after act is stored one index higher than its old
                    // key, and the new list is numbered 0..n regardless of the source keys.
                    foreach (int key1 in keys)
                    {
                        act_dist = 0;
                        distold.get(key1, ref act_dist);

                        if (act == key1)
                        {
                            // The first half takes half of the near member plus half of the new
                            // mullion, and the second half takes half of the new mullion plus half
                            // of the far member. Both contain the same dlo, so the two clear
                            // openings are equal.
                            distniu.set(indx, dlo + 0.5 * dw0 + 0.5 * dw2);
                            indx ++;

                            distniu.set(indx, dlo + 0.5 * dw2 + 0.5 * dw1);
                        }
                        else
                        {
                            distniu.set(indx, act_dist);
                        }
                     
                        indx ++;
                    }
                }
                else
                {
                    int indx = 0;

                    keys = new object[0];
                    distold.getKeyList(ref keys);

                    distniu = new DataItem();

                    foreach (int key1 in keys)
                    {
                        double act_dist = 0;
                        distold.get(key1, ref act_dist);

                        if (act == key1)
                        {
                            // In even mode the field is halved, with no member widths involved:
                            // 1000 becomes 500 and 500.
                            distniu.set(indx, 0.5 * act_dist);
                            indx ++;
                            distniu.set(indx, 0.5 * act_dist);
                        }
                        else
                        {
                            distniu.set(indx, act_dist);
                        }
                        indx ++;
                    }
                }

                // AXIS

                int[] data_in, data_ou;

                // Lock lists are stored as doubles and converted to int indices; Convert.ToInt32
                // rounds to the nearest integer. Every index greater than act is raised by one so
                // it still names the same field after the insert. Indices up to and including act
                // are kept, so a lock on the split field stays on its first half. Example with act
                // 2: {1, 2, 4} becomes {1, 2, 5}.
                data_in = new int[0];
                keys = new object[] { "MULLION", "LOCK", "AXIS" };

                double[] data_do = new double[0];

                // When the key is absent, data_in stays empty and an empty array is written back
                // under the same key.
                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "AXIS" };
                obj.lobjSet(keys, data_ou);

                // DLO

                data_in = new int[0];
                // The LOCK DLO indices are renumbered exactly like the AXIS list above.
                keys = new object[] { "MULLION", "LOCK", "DLO" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "DLO" };
                obj.lobjSet(keys, data_ou);

                // DIST

                data_in = new int[0];
                // The LOCK DIST indices follow the same rule.
                keys = new object[] { "MULLION", "LOCK", "DIST" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "DIST" };
                obj.lobjSet(keys, data_ou);

                // SET

                keys = new object[] { "MULLION", "INT", "NBR" };
                // The count and the new distance list are written only after every value has been
                // read from obj. No read above sees the new count.
                obj.lobjSet(keys, old_nbr + 1);

                keys = new object[] { "MULLION", "INT", "DIST" };
                obj.lobjSet(keys, distniu);
            }

            if (typ == "TRANSOM")
            {
                // A sill counts as present only when SILL NBR is exactly 1. Any other value, or a
                // missing key, leaves sill false.
                bool sill = false;
                int i_data = 0;

                keys = new object[] { "TRANSOM", "SILL", "NBR" };

                if (obj.lobjGet(keys, ref i_data))
                {
                    if (i_data == 1)
                    {
                        sill = true;
                    }
                }

                keys = new object[] { "TRANSOM", "SILL", "STYLE" };
                string s_data = "";

                obj.lobjGet(keys, ref s_data);

                bool sill_store = false;

                if (s_data == "STORE")
                {
                    sill_store = true;
                }

                double dsi = double.MaxValue;

                keys = new object[] { "TRANSOM", "SILL", "INSET" };

                obj.lobjGet(keys, ref dsi);

                double dws = 0;

                keys = new object[] { "TRANSOM", "SILL", "WIDTH" };

                if (sill)
                {
                    obj.lobjGet(keys, ref dws);
                }

                double ddis = 0;

                // ddis is the part of field 0's distance that lies below the first transom axis
                // and is kept out of the split. It is 0 without a sill or with a "STORE" sill
                // style, and otherwise the sill inset plus half the sill width. Example: inset 20
                // and sill width 40 give ddis = 40.
                if (sill && sill_store != false)
                {
                    ddis = 0;
                }
                else if (sill)
                {
                    ddis = dsi + 0.5 * dws;
                }
                else
                {
                    ddis = 0;
                }

                bool head = false;

                keys = new object[] { "TRANSOM", "HEAD", "NBR" };

                if (obj.lobjGet(keys, ref i_data))
                {
                    if (i_data == 1)
                    {
                        head = true;
                    }
                }

                keys = new object[] { "TRANSOM", "HEAD", "STYLE" };
                s_data = "";

                obj.lobjGet(keys, ref s_data);

                bool head_store = false;

                if (s_data == "STORE")
                {
                    head_store = true;
                }

                double dww = 0;

                // Without a head member the head width counts as 0, so the last field is bounded
                // by no member width on its upper side.
                if (head)
                {
                    keys = new object[] { "TRANSOM", "HEAD", "WIDTH" };
                    obj.lobjGet(keys, ref dww);
                }
                else
                {
                    dww = 0;
                }

                double dwi = double.MaxValue;
                keys = new object[] { "TRANSOM", "HEAD", "INSET" };

                obj.lobjGet(keys, ref dwi);

                // dti, the intermediate transom width, is used both for the new member and for any
                // inner neighbour of the split field.
                double dti = 0;
                keys = new object[] { "TRANSOM", "INT", "WIDTH" };

                obj.lobjGet(keys, ref dti);


                // ACHSEN ABSTÄNDE

                DataItem distol = cpl_front_dist_to_mode(obj, "TRANSOM", "DIST");

                double dou = 0;

                // If cpl_front_dist_to_mode returns a value at key old_nbr, it replaces the last
                // field's stored distance. When keys run 0..old_nbr, this value only feeds a split
                // when act equals old_nbr, because otherwise that field moves to index old_nbr +
                // 1, which is set to null further down.
                if (distol.get(old_nbr, ref dou))
                {
                    distold.set(old_nbr, dou);
                }

                if (mode == "DLO")
                {
                    double dwy = 0;

                    // dwy is the lower neighbour width: the sill width for field 0 (0 when there
                    // is no sill), otherwise an intermediate transom.
                    if (act == 0)
                    {
                        dwy = dws;
                    }
                    else
                    {
                        dwy = dti;
                    }
                    double dwz = 0;

                    // dwz is the upper neighbour width: the head width for the last field,
                    // otherwise an intermediate transom.
                    if (old_nbr == act)
                    {
                        dwz = dww;
                    }
                    else
                    {
                        dwz = dti;
                    }
                    double dwt1 = 0;

                    distold.get(act, ref dwt1);

                    // Field 0's distance contains the sill offset ddis. It is taken out before
                    // computing the opening and added back only to the lower half of the split.
                    if (act == 0)
                    {
                        dwt1 = dwt1 - ddis;
                    }

                    // Worked example: field 0 has distance 1200, ddis 40, dwy 40, dti 50 and dwz
                    // 50, so dwt1 = 1160 and dlo = 0.5 * (1160 - 20 - 50 - 25) = 532.5. The lower
                    // entry is 40 + 532.5 + 20 + 25 = 617.5 and the upper entry is 532.5 + 25 + 25
                    // = 582.5, which together give back 1200.
                    double dlo = 0.5 * (dwt1 - 0.5 * dwy - dti - 0.5 * dwz);

                    int indx = 0;

                    keys = new object[0];
                    distold.getKeyList(ref keys);

                    distniu = new DataItem();

                    foreach (int key1 in keys)
                    {
                        // dwt1 is reused here as the per-key distance. Entries other than act are
                        // copied unchanged under their shifted index.
                        distold.get(key1, ref dwt1);

                        if (act == key1)
                        {
                            if (key1 == 0)
                            {
                                // Only a split of field 0 adds ddis back. A split of any higher
                                // field stores just the opening plus the half member widths.
                                distniu.set(indx, ddis + (dlo + 0.5 * dwy + 0.5 * dti));
                            }
                            else
                            {
                                distniu.set(indx, dlo + 0.5 * dwy + 0.5 * dti);
                            }
                            indx++;

                            distniu.set(indx, dlo + 0.5 * dti + 0.5 * dwz);
                        }
                        else
                        {
                            distniu.set(indx, dwt1);
                        }
                        indx++;
                    }
                }
                else
                {
                    int indx = 0;

                    keys = new object[0];
                    distold.getKeyList(ref keys);

                    distniu = new DataItem();

                    foreach (int key1 in keys)
                    {
                        double act_dist = 0;
                        distold.get(key1, ref act_dist);

                        // In even mode the sill offset is removed from field 0 only when that
                        // field is the one being split, and added back to its lower half below.
                        if (key1 == 0 && act == 0)
                        {
                            act_dist -= ddis;
                        }

                        if (act == key1)
                        {
                            if (key1 == 0)
                            {
                                distniu.set(indx, ddis + 0.5 * act_dist);
                            }
                            else
                            {
                                distniu.set(indx, 0.5 * act_dist);
                            }
                            
                            indx++;
                            distniu.set(indx, 0.5 * act_dist);
                        }
                        else
                        {
                            distniu.set(indx, act_dist);
                        }
                        indx++;
                    }
                }

                // After the insert the highest field index is old_nbr + 1, and its entry is set to
                // null. The remove routine does the same at old_nbr - 1, so in both paths the
                // topmost transom field is stored as null.
                distniu.set(old_nbr + 1, null);

                // AXIS

                int[] data_in, data_ou;

                // The transom lock lists are renumbered with the same rule as the mullion ones:
                // indices above act go up by one, and the rest are kept.
                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "AXIS" };

                double[] data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "AXIS" };
                obj.lobjSet(keys, data_ou);

                // DLO

                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "DLO" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "DLO" };
                obj.lobjSet(keys, data_ou);

                // DIST

                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "DIST" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki + 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "DIST" };
                obj.lobjSet(keys, data_ou);

                // SET
                keys = new object[] { "TRANSOM", "INT", "NBR" };
                // The new count and the distance list are written last, after all lock arrays have
                // been updated.
                obj.lobjSet(keys, old_nbr + 1);

                keys = new object[] { "TRANSOM", "INT", "DIST" };
                obj.lobjSet(keys, distniu);
            }
        }

        //------------------------------------- REM

        public static void cpl_front_axis_rem(DtaFilePointer obj, string typ, int act)
        {
            // Removes axis act of kind typ by merging field act into field act - 1. The distances
            // are added together, later fields move down one index, lock indices above act go down
            // by one, and typ/INT/NBR drops by one. A null obj returns without changes, and typ
            // values other than "MULLION" or "TRANSOM" write nothing.
            if (obj == null)
            {
                return;
            }

            object[] keys;

            DataItem distniu = new DataItem();
            DataKey key = new DataKey();

            key.set(new object[] { typ, "INT", "DIST" });

            DataItem distold = obj.get(key);
            if (distold == null)
            {
                distold = new DataItem();
            }

            int old_nbr = 0;
            keys = new object[] { typ, "INT", "NBR" };
            obj.lobjGet(keys, ref old_nbr);

            if (typ == "MULLION")
            {
                int indx = 0;

                keys = new object[0];
                distold.getKeyList(ref keys);

                distniu = new DataItem();

                // Example with distances {0: 500, 1: 400, 2: 600} and act 1: field 0 gets 500 +
                // 400 = 900, and the old field 2 is stored at index 1, giving {0: 900, 1: 600}.
                foreach (int key1 in keys)
                {
                    double act_dist = 0;
                    distold.get(key1, ref act_dist);

                    if (act == key1)
                    {
                        double olddist = 0;

                        // The merge target is read from the list being built, so it already holds
                        // the preceding field's value. For act 0 there is no entry at index -1, so
                        // field 0's distance is dropped without being added anywhere.
                        if (distniu.get(act - 1, ref olddist))
                        {
                            distniu.set(act - 1, act_dist + olddist);
                        }
                    }
                    else
                    {
                        distniu.set(indx, act_dist);
                        indx++;
                    }
                }

                // AXIS

                int[] data_in, data_ou;

                data_in = new int[0];

                keys = new object[] { "MULLION", "LOCK", "AXIS" };

                double[] data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                // Lock indices above act are lowered by one to follow the shifted fields. An index
                // equal to act is kept, so it now names the field that moved down into that slot.
                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "AXIS" };
                obj.lobjSet(keys, data_ou);

                // DLO

                data_in = new int[0];
                keys = new object[] { "MULLION", "LOCK", "DLO" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "DLO" };
                obj.lobjSet(keys, data_ou);

                // DIST

                data_in = new int[0];
                keys = new object[] { "MULLION", "LOCK", "DIST" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "MULLION", "LOCK", "DIST" };
                obj.lobjSet(keys, data_ou);

                // SET

                keys = new object[] { "MULLION", "INT", "NBR" };
                // The count is lowered by one and written together with the merged list after all
                // lock arrays are rewritten.
                obj.lobjSet(keys, old_nbr - 1);

                keys = new object[] { "MULLION", "INT", "DIST" };
                obj.lobjSet(keys, distniu);
            }

            if (typ == "TRANSOM")
            {
                int indx = 0;

                keys = new object[0];
                distold.getKeyList(ref keys);

                distniu = new DataItem();

                foreach (int key1 in keys)
                {
                    double act_dist = 0;
                    distold.get(key1, ref act_dist);

                    if (act == key1)
                    {
                        double olddist = 0;

                        if (distniu.get(act - 1, ref olddist))
                        {
                            distniu.set(act - 1, act_dist + olddist);
                        }
                    }
                    else
                    {
                        distniu.set(indx, act_dist);
                        indx++;
                    }
                }

                // The highest field index left after the merge, old_nbr - 1, is set to null,
                // matching the insert routine's handling of the topmost transom field.
                distniu.set(old_nbr - 1, null);

                // AXIS

                int[] data_in, data_ou;

                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "AXIS" };

                double[] data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "AXIS" };
                obj.lobjSet(keys, data_ou);

                // DLO

                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "DLO" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "DLO" };
                obj.lobjSet(keys, data_ou);

                // DIST

                data_in = new int[0];
                keys = new object[] { "TRANSOM", "LOCK", "DIST" };

                data_do = new double[0];

                if (obj.lobjGet(keys, ref data_do))
                {
                    for (int ki = 0; ki < data_do.Length; ki++)
                    {
                        data_in = (int[])CplArray.Append<int>(data_in, Convert.ToInt32(data_do[ki]));
                    }
                }

                data_ou = new int[0];

                foreach (int ki in data_in)
                {
                    if (ki > act)
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki - 1);
                    }
                    else
                    {
                        data_ou = (int[])CplArray.Append<int>(data_ou, ki);
                    }
                }

                keys = new object[] { "TRANSOM", "LOCK", "DIST" };
                obj.lobjSet(keys, data_ou);

                // SET

                keys = new object[] { "TRANSOM", "INT", "NBR" };
                obj.lobjSet(keys, old_nbr - 1);

                keys = new object[] { "TRANSOM", "INT", "DIST" };
                obj.lobjSet(keys, distniu);
            }
        }

        //------------------------------------- DIFFER

        public static DataItem cpl_front_axis_add_differ(DtaFilePointer obj, string typ, int act, int nbr)
        {
            // Builds a copy of the typ/DIFFER item with every entry above act moved up by nbr,
            // leaving room for nbr new axes after act. Entries at or below act keep their keys.
            // The result is only returned; a null obj yields an empty item.
            if (obj == null)
            {
                return new DataItem();
            }

            // The keys that drive the copy come from cpl_front_dist_to_mode in "AXIS" mode, not
            // from the DIFFER item itself. A DIFFER entry whose key is not in that list is not
            // copied.
            DataItem distol = cpl_front_dist_to_mode(obj, typ, "AXIS");

            object[] keys = new object[0];
            distol.getKeyList(ref keys);

            // Each loop pass overwrites maxKey with the larger of one neighbouring key pair, so it
            // ends as the larger of the last two keys, which is the last key when the keys ascend.
            // With fewer than two keys the loop does not run and maxKey stays int.MaxValue.
            int maxKey = int.MaxValue;

            for (int ki = 0; ki < keys.Length - 1; ki++)
            {
                if (keys[ki].GetType() == typeof(int))
                {
                    maxKey = Math.Max((int)keys[ki], (int)keys[ki + 1]);
                }
            }

            DataKey key = new DataKey();
            key.set(new object[] { typ, "DIFFER" });

            DataItem odata = obj.get(key);
            if (odata == null)
            {
                odata = new DataItem();
            }

            key = new DataKey();
            // oldfield is read from the DIFFER item at key maxKey, and is put again at
            // maxKey + nbr.
            key.set(new object[] { maxKey });

            DataItem oldfield = new DataItem();

            if (obj != null)
            {
                oldfield = odata.get(key);
            }

            // The maxKey entry is cleared in odata before the loop, so the copy loop does not
            // carry the saved oldfield. The final set puts oldfield at its shifted key.
            odata.set(maxKey, null);

            DataItem newdata = new DataItem();

            foreach (int key1 in keys)
            {
                key = new DataKey();
                key.set(new object[] { key1 });

                if (odata != null)
                {
                    distol = new DataItem();
                    distol = odata.get(key);

                    // Example with keys 0..3, act 1 and nbr 1: entries 0 and 1 keep their keys,
                    // entry 2 moves to 3, and maxKey 3 moves to 4. Index 2 receives no entry for
                    // the new axis.
                    if (key1 < act)
                    {
                        newdata.set(key1, distol);
                    }
                    else
                    {
                        if (act == key1)
                        {
                            newdata.set(act, distol);
                        }
                        else
                        {
                            newdata.set(key1 + nbr, distol);
                        }
                    }
                }
            }

            newdata.set(maxKey + nbr, oldfield);

            return newdata;
        }

        //------------------------------------

        public static DataItem cpl_front_axis_rem_differ(DtaFilePointer obj, string typ, int act, int nbr)
        {
            // Mirror of the add routine. It builds a copy of typ/DIFFER with the entry at act
            // dropped and every entry above act moved down by nbr, and the saved maxKey entry is
            // stored at maxKey - nbr. The result is only returned.
            DataItem newdata = new DataItem();

            if (obj == null)
            {
                return newdata;
            }

            DataItem distol = cpl_front_dist_to_mode(obj, typ, "AXIS");

            object[] keys = new object[0];
            distol.getKeyList(ref keys);

            int maxKey = int.MaxValue;

            for (int ki = 0; ki < keys.Length - 1; ki++)
            {
                if (keys[ki].GetType() == typeof(int))
                {
                    maxKey = Math.Max((int)keys[ki], (int)keys[ki + 1]);
                }
            }

            DataKey key = new DataKey();
            key.set(new object[] { typ, "DIFFER" });

            DataItem odata = obj.get(key);
            if (odata == null)
            {
                odata = new DataItem();
            }

            key = new DataKey();
            key.set(new object[] { maxKey });

            DataItem oldfield = new DataItem();

            if (obj != null)
            {
                oldfield = odata.get(key);
            }

            // The maxKey entry is cleared in odata before the loop, just as in the add routine,
            // and its saved value is placed last at the lowered key.
            odata.set(maxKey, null);

            newdata = new DataItem();

            foreach (int key1 in keys)
            {
                key = new DataKey();
                key.set(new object[] { key1 });

                if (odata != null)
                {
                    distol = new DataItem();
                    distol = odata.get(key);

                    // Example with keys 0..3, act 1 and nbr 1: entry 0 stays, entry 1 is dropped,
                    // entry 2 moves to 1, and maxKey 3 moves to 2, where it is overwritten by
                    // oldfield.
                    if (key1 < act)
                    {
                        newdata.set(key1, distol);
                    }
                    else
                    {
                        if (act != key1)
                        {
                            newdata.set(key1 - nbr, distol);
                        }
                    }
                }
            }

            newdata.set(maxKey - nbr, oldfield);

            return newdata;
        }

        //------------------------------------ FIELD

        public static DataItem cpl_front_axis_add_field(DtaFilePointer obj, string typ, int act, int nbr)
        {
            // Builds a copy of the two-level FIELD item in which the index that the axis kind
            // controls is raised by nbr for entries beyond act. Mullions shift the first index and
            // transoms the second. The result is only returned, and typ values other than the two
            // kinds give an empty item.
            DataItem distol = cpl_front_dist_to_mode(obj, typ, "DIST");

            object[] keys = new object[0];
            distol.getKeyList(ref keys);

            int maxKey = int.MaxValue;

            for (int ki = 0; ki < keys.Length - 1; ki++)
            {
                maxKey = Math.Max((int)keys[ki], (int)keys[ki + 1]);
            }

            DataKey key = new DataKey();
            key.set(new object[] { "FIELD" });

            // odata starts empty and is read from obj only when obj is not null.
            DataItem odata = new DataItem();
            if (obj != null)
            {
                odata = obj.get(key);
            }

            DataItem newdata = new DataItem();

            object[] old1keys, old2keys;

            if (typ == "MULLION")
            {
                key = new DataKey();
                key.set(new object[] { "FIELD" });

                // lobjDir lists the first-level keys under FIELD. For each of them a second call
                // lists the second-level keys, so every stored [key1, key2] pair is visited once.
                old1keys = DalreLor.Main.lobjDir(obj, key);

                if ((old1keys != null) && (old1keys.Length > 0))
                {
                    foreach (int key1 in old1keys)
                    {
                        key = new DataKey();
                        key.set(new object[] { "FIELD", key1 });

                        old2keys = DalreLor.Main.lobjDir(obj, key);

                        if ((old2keys != null) && (old2keys.Length > 0))
                        {
                            foreach (int key2 in old2keys)
                            {
                                key = new DataKey();
                                key.set(new object[] { key1, key2 });

                                if (odata != null)
                                {
                                    distol = odata.get(key);
                                }

                                // Example with act 1 and nbr 2: [0, k] and [1, k] keep their keys
                                // and [2, k] becomes [4, k]. The new first indices 2 and 3 get no
                                // entries.
                                if (key1 < act)
                                {
                                    newdata.set(key, distol);
                                }
                                else if (key1 == act)
                                {
                                    newdata.set(key, distol);
                                }
                                else
                                {
                                    keys = new object[] { key1 + nbr, key2 };
                                    newdata.set(keys, distol);
                                }
                            }
                        }
                    }
                }
            }
            else if (typ == "TRANSOM")
            {
                key = new DataKey();
                key.set(new object[] { "FIELD" });

                old1keys = DalreLor.Main.lobjDir(obj, key);

                if ((old1keys != null) && (old1keys.Length > 0))
                {
                    foreach (int key1 in old1keys)
                    {
                        key = new DataKey();
                        key.set(new object[] { "FIELD", key1 });

                        old2keys = DalreLor.Main.lobjDir(obj, key);

                        if ((old2keys != null) && (old2keys.Length > 0))
                        {
                            foreach (int key2 in old2keys)
                            {
                                key = new DataKey();
                                key.set(new object[] { key1, key2 });

                                if (odata != null)
                                {
                                    distol = odata.get(key);
                                }

                                // For transoms the second index is compared with act and shifted,
                                // and the first index is kept unchanged.
                                if (key2 < act)
                                {
                                    newdata.set(key, distol);
                                }
                                else if (key2 == act)
                                {
                                    newdata.set(key, distol);
                                }
                                else
                                {
                                    keys = new object[] { key1, key2 + nbr };
                                    newdata.set(keys, distol);
                                }
                            }
                        }
                    }
                }
            }

            // Pairs that lobjDir does not list are not copied, so the returned item contains only
            // the remapped existing entries.
            return newdata;
        }
        #endregion
    }
}
