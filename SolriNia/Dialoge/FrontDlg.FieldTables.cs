/*
 * Reshapes and reads the keyed DataItem tables of a front made of a grid of cells, and answers
 * cursor hit-tests for the dialog. The add and rem helpers read a two-level directory through
 * Main.lobjDir: a section key, then a first index, then a second index. They copy each entry into
 * a fresh DataItem and shift the index on the mullion axis (first index) or the transom axis
 * (second index) by nbr past the index act. The img helpers map a cursor point either to the
 * nearest axis coordinate or to the cell whose VL polygon contains it. The remaining helpers read
 * counts and lock arrays stored under three-part paths such as MULLION/INT/NBR, and turn them into
 * localized label tables, overflow checks or a flat cell list. All methods are static and keep no
 * state between calls.
 */
namespace SolriNia.Dialoge
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using DalreLor;

    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
    
        /// <summary>
        /// Builds a new table from the HEADWALL section of obj. Entries are keyed {first, second}
        /// without the section prefix, and one index is moved up by nbr when it lies above act.
        /// Nothing is written back to obj here; the caller decides what to do with the returned
        /// table.
        /// </summary>
        public static DataItem cpl_front_axis_add_headwall(DtaFilePointer obj, string typ, int act, int nbr)
        {
            var list = new object[] { };
            // cpl first holds the DIST table of the given axis type; the same variable is later
            // reused to carry each entry copied into cpl_new.
            var cpl = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, typ, "DIST");
            {
                cpl.getKeyList(ref list);
                for (var i = 0; i < list.Length - 1; ++i)
                {
                    Math.Max((int)list[i], (int)list[i + 1]);
                }
            }

            var cpl_key = new DataKey();

            {
                // cpl_data is the HEADWALL subtree, so the {index, index} keys used below are
                // relative to it and carry no section name.
                cpl_key.set(new object[] { "HEADWALL" });
                var cpl_data = new DataItem();

                // With obj null, cpl_data stays the empty DataItem created above.
                if (obj != null)
                    cpl_data = obj.get(cpl_key);

                // cpl_new starts empty and only receives the entries copied in the branches below.
                var cpl_new = new DataItem();

                // A typ other than MULLION or TRANSOM matches neither branch, so the method
                // returns an empty table.
                if (typ == "MULLION")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "HEADWALL" });
                    // lobjDir lists the first-level indices under HEADWALL; the foreach casts each
                    // to int, so the directory is expected to hold integer keys.
                    var list3 = Main.lobjDir(obj, cpl_key);

                    if (list3 != null && list3.Length > 0)
                    {
                        foreach (int nIdx in list3)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "HEADWALL", nIdx });
                            // The second level is listed per first index, so each {nIdx, nSill}
                            // pair visited is one existing entry.
                            var list4 = Main.lobjDir(obj, cpl_key);

                            if (list4 != null && list4.Length > 0)
                            {
                                foreach (int nSill in list4)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nIdx, nSill });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // For MULLION the first index decides the move. Indices up to
                                    // and including act keep their key; larger ones move up by
                                    // nbr. Example with act=1 and nbr=2: {0,x} and {1,x} stay,
                                    // {2,x} becomes {4,x}, so indices 2 and 3 are left unused in
                                    // the result.
                                    if (nIdx < act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else if (nIdx == act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else
                                    {
                                        // The shifted key is built as a plain object array; set
                                        // accepts it in the same way as a DataKey.
                                        var nIndexNext = nIdx + nbr;
                                        var cpl_index = new object[] { nIndexNext, nSill };
                                        cpl_new.set(cpl_index, cpl);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (typ == "TRANSOM")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "HEADWALL" });
                    var list5 = Main.lobjDir(obj, cpl_key);

                    if (list5 != null && list5.Length > 0)
                    {
                        // For TRANSOM the first index is carried over unchanged and only the
                        // second index is tested against act.
                        foreach (int nField in list5) 
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "HEADWALL", nField });
                            var list6 = Main.lobjDir(obj, cpl_key);

                            if (list6 != null && list6.Length > 0)
                            {
                                foreach (int nHwall in list6)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nHwall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);
                                    // Example with act=0 and nbr=1: {3,0} stays while {3,1}
                                    // becomes {3,2}, leaving second index 1 unused.
                                    if (nHwall < act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else if (nHwall == act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else
                                    {
                                        var nIndexNext = nHwall + nbr;
                                        var cpl_index = new object[] { nField, nIndexNext };
                                        cpl_new.set(cpl_index, cpl);
                                    }
                                }
                            }
                        }
                    }
                }

                return cpl_new;
            }
        }

        /// <summary>
        /// Same copying and shifting scheme as cpl_front_axis_add_headwall, applied to the KNEWALL
        /// section of obj; the result is keyed {first, second} without the section name.
        /// </summary>
        public static DataItem cpl_front_axis_add_knewall(DtaFilePointer obj, string typ, int act, int nbr)
        {
            var list = new object[] { };
            var cpl = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, typ, "DIST");
            {
                cpl.getKeyList(ref list);
                for (var i = 0; i < list.Length - 1; ++i)
                {
                    Math.Max((int)list[i], (int)list[i + 1]);
                }
            }

            var cpl_key = new DataKey();

            {
                // The KNEWALL subtree supplies the values; lobjDir below supplies which keys
                // exist.
                cpl_key.set(new object[] { "KNEWALL" });
                var cpl_data = new DataItem();

                if (obj != null)
                    cpl_data = obj.get(cpl_key);

                var cpl_new = new DataItem();

                // Only MULLION and TRANSOM produce entries; any other typ yields an empty table.
                if (typ == "MULLION")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "KNEWALL" });
                    var list3 = Main.lobjDir(obj, cpl_key);

                    if (list3 != null && list3.Length > 0)
                    {
                        foreach (int nField in list3)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "KNEWALL", nField });
                            var list4 = Main.lobjDir(obj, cpl_key);

                            if (list4 != null && list4.Length > 0)
                            {
                                foreach (int nKwall in list4)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nKwall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // MULLION moves the first index: with act=2 and nbr=1, {3,y}
                                    // becomes {4,y} while {2,y} and lower keep their keys.
                                    if (nField < act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else if (nField == act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else
                                    {
                                        var nIndexNext = nField + nbr;
                                        var cpl_index = new object[] { nIndexNext, nKwall };
                                        cpl_new.set(cpl_index, cpl);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (typ == "TRANSOM")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "KNEWALL" });
                    var list5 = Main.lobjDir(obj, cpl_key);

                    if (list5 != null && list5.Length > 0)
                    {
                        foreach (int nField in list5)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "KNEWALL", nField });
                            var list6 = Main.lobjDir(obj, cpl_key);

                            if (list6 != null && list6.Length > 0)
                            {
                                foreach (int nKwall in list6)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nKwall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // TRANSOM moves the second index: with act=1 and nbr=3, {x,2}
                                    // becomes {x,5}.
                                    if (nKwall < act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else if (nKwall == act)
                                    {
                                        cpl_new.set(cpl_key, cpl);
                                    }
                                    else
                                    {
                                        var nIndexNext = nKwall + nbr;
                                        var cpl_index = new object[] { nField, nIndexNext };
                                        cpl_new.set(cpl_index, cpl);
                                    }
                                }
                            }
                        }
                    }
                }

                return cpl_new;
            }
        }

        /// <summary>
        /// Builds a new table from the FIELD section with nbr index positions taken out after act.
        /// Entries above act move down by nbr, entries beyond an upper bound taken from the DIST
        /// key list are dropped, and shifts that would go below 0 are discarded.
        /// </summary>
        public static DataItem cpl_front_axis_rem_field(DtaFilePointer obj, string typ, int act, int nbr)
        {
            var list = new object[] { };
            var cpl = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, typ, "DIST");
            {
                // When the DIST table is missing, list stays empty and the bound below stays open.
                if (cpl != null)
                    cpl.getKeyList(ref list);

                // Each loop pass overwrites nMax, so it ends as the larger of the last two keys in
                // list order; with keys 0,1,2,3,4 it ends at 4. With fewer than two keys the loop
                // does not run and nMax stays int.MaxValue.
                var nMax = int.MaxValue;
                for (int i = 0; i < list.Length - 1; ++i)
                    nMax = Math.Max((int)list[i], (int)list[i + 1]);

                var cpl_key = new DataKey();
                // cpl_data is the FIELD subtree; the {index, index} lookups below are relative to
                // it.
                cpl_key.set(new object[] { "FIELD" });
                DataItem cpl_data;
                cpl_data = new DataItem();

                if (obj != null)
                    cpl_data = obj.get(cpl_key);

                var cpl_new = new DataItem();

                // typ selects which index is tested and shifted; any other value returns the empty
                // cpl_new.
                if (typ == "MULLION")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "FIELD" });
                    // The directory under FIELD gives the first indices and, per first index, the
                    // second indices that exist.
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "FIELD", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nkWall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nkWall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // Entries whose first index exceeds nMax - nbr get no key in
                                    // the result. With nMax=4 and nbr=1, first index 4 is dropped
                                    // and 3 is the highest one still considered.
                                    if (nField <= nMax - nbr)
                                    {
                                        if (nField < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nField == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else 
                                        {
                                            // Indices above act move down by nbr; with nbr=1,
                                            // first index 3 becomes 2.
                                            var nIndexNext = nField - nbr;
                                            // A negative target index is not stored, so that entry
                                            // is left out of the result.
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nIndexNext, nkWall };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (typ == "TRANSOM")
                {
                    // TRANSOM applies the same bound and shift to the second index, keeping the
                    // first index unchanged.
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "FIELD" });
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "FIELD", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nkWall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nkWall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);
                                    // With nMax=4 and nbr=2, second indices 3 and 4 fall outside
                                    // the bound and are not copied.
                                    if (nkWall <= nMax - nbr)
                                    {
                                        if (nkWall < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nkWall == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else 
                                        {
                                            // Example with act=0 and nbr=1: {x,2} becomes {x,1}.
                                            var nIndexNext = nkWall - nbr;
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nField, nIndexNext };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return cpl_new;
            }
        }

        /// <summary>
        /// Same removal scheme as cpl_front_axis_rem_field, applied to the HEADWALL section: bound
        /// by the DIST key list, shift down by nbr above act, drop indices that would go below 0.
        /// </summary>
        public static DataItem cpl_front_axis_rem_headwall(DtaFilePointer obj, string typ, int act, int nbr)
        {
            var list = new object[] { };
            var cpl = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, typ, "DIST");
            {
                if (cpl != null)
                    cpl.getKeyList(ref list);

                // The loop overwrites nMax on every pass, leaving the larger of the final two
                // keys, or int.MaxValue when there are fewer than two.
                var nMax = int.MaxValue;
                for (var i = 0; i < list.Length - 1; ++i)
                    nMax = Math.Max((int)list[i], (int)list[i + 1]);

                var cpl_key = new DataKey();
                // Values come from the HEADWALL subtree, keys from the lobjDir listing of the same
                // section.
                cpl_key.set(new object[] { "HEADWALL" });
                DataItem cpl_data;
                cpl_data = new DataItem();

                if (obj != null)
                    cpl_data = obj.get(cpl_key);

                var cpl_new = new DataItem();

                if (typ == "MULLION")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "HEADWALL" });
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "HEADWALL", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nkWall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nkWall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // MULLION tests and shifts the first index; entries beyond
                                    // nMax - nbr are left out.
                                    if (nField <= nMax - nbr)
                                    {
                                        if (nField < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nField == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else
                                        {
                                            var nIndexNext = nField - nbr;
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nIndexNext, nkWall };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (typ == "TRANSOM")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "HEADWALL" });
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "HEADWALL", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nkWall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nkWall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // TRANSOM tests and shifts the second index; the first index
                                    // is copied unchanged.
                                    if (nkWall <= nMax - nbr)
                                    {
                                        if (nkWall < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nkWall == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else
                                        {
                                            var nIndexNext = nkWall - nbr;
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nField, nIndexNext };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return cpl_new;
            }
        }

        /// <summary>
        /// Same removal scheme as cpl_front_axis_rem_field, applied to the KNEWALL section.
        /// </summary>
        public static DataItem cpl_front_axis_rem_knewall(DtaFilePointer obj, string typ, int act, int nbr)
        {
            var list = new object[] { };
            var cpl = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, typ, "DIST");
            {
                // The key list is read only when the DIST table exists; otherwise the bound below
                // stays int.MaxValue.
                if (cpl != null)
                {
                    cpl.getKeyList(ref list);
                }

                // nMax ends as the larger of the last two DIST keys, e.g. 3 for keys 0,1,2,3.
                var nMax = int.MaxValue;

                for (var i = 0; i < list.Length - 1; ++i)
                    nMax = Math.Max((int)list[i], (int)list[i + 1]);

                var cpl_key = new DataKey();
                // cpl_data is the KNEWALL subtree that supplies each copied value.
                cpl_key.set(new object[] { "KNEWALL" });
                DataItem cpl_data;
                cpl_data = new DataItem();

                if (obj != null)
                    cpl_data = obj.get(cpl_key);

                var cpl_new = new DataItem();

                if (typ == "MULLION")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "KNEWALL" });
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "KNEWALL", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nkWall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nkWall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // MULLION: the first index must not exceed nMax - nbr; indices
                                    // above act then move down by nbr.
                                    if (nField <= nMax - nbr)
                                    {
                                        if (nField < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nField == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else
                                        {
                                            var nIndexNext = nField - nbr;
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nIndexNext, nkWall };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (typ == "TRANSOM")
                {
                    cpl_key = new DataKey();
                    cpl_key.set(new object[] { "KNEWALL" });
                    var list2 = Main.lobjDir(obj, cpl_key);

                    if (list2 != null && list2.Length > 0)
                    {
                        foreach (int nField in list2)
                        {
                            cpl_key = new DataKey();
                            cpl_key.set(new object[] { "KNEWALL", nField });
                            var list3 = Main.lobjDir(obj, cpl_key);

                            if (list3 != null && list3.Length > 0)
                            {
                                foreach (int nKwall in list3)
                                {
                                    cpl_key = new DataKey();
                                    cpl_key.set(new object[] { nField, nKwall });

                                    if (cpl_data != null)
                                        cpl = cpl_data.get(cpl_key);

                                    // TRANSOM: the same bound and shift act on the second index.
                                    if (nKwall <= nMax - nbr)
                                    {
                                        if (nKwall < act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else if (nKwall == act)
                                        {
                                            cpl_new.set(cpl_key, cpl);
                                        }
                                        else
                                        {
                                            var nIndexNext = nKwall - nbr;
                                            if (nIndexNext >= 0)
                                            {
                                                var cpl_index = new object[] { nField, nIndexNext };
                                                cpl_new.set(cpl_index, cpl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return cpl_new;
            }
        }

        /// Method: Returns ordered receptor types
        public static DataItem cpl_front_receptor_types()
        {
            // Keys are inserted in the order HEAD, SILL, LEFT, RIGHT; each value is the msgGet
            // text for its ATH_FRONT id.
            var cpl = new DataItem();

            cpl.set("HEAD", DalreLor.Main.msgGet("ATH_FRONT_171", "Oben"));
            cpl.set("SILL", DalreLor.Main.msgGet("ATH_FRONT_172", "Unten"));
            cpl.set("LEFT", DalreLor.Main.msgGet("ATH_FRONT_173", "Links"));
            cpl.set("RIGHT", DalreLor.Main.msgGet("ATH_FRONT_174", "Rechts"));

            return cpl;
        }

        /// Method: Returns closest IMAGE axis coord-axis valid for mullion, transom
        public static int cpl_front_img_get_axis(DtaFilePointer obj, string typ, Point3d px)
        {
            // cpl collects one entry per axis index, holding the distance from the cursor to that
            // axis.
            var cpl = new DataItem();
            var list = new object[] { };
            // Stays -1 when typ matches neither branch or when no axis coordinates exist.
            int nIdx = -1;

            if (typ == "MULLION")
            {
                // In AXIS mode each key of the table maps to one axis coordinate; mullions are
                // compared with the cursor x and transoms with y.
                var cpl_dist = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, "MULLION", "AXIS");
                var dX = px.x;
                list = new object[] { };
                if (cpl_dist != null)
                {
                    // With no table the key list stays empty, so the loop below does not run and
                    // the result is -1.
                    cpl_dist.getKeyList(ref list);
                }

                foreach (int nField in list)
                {
                    var dAxis = 0.0;
                    // dAxis receives the stored coordinate of this axis through the ref argument.
                    cpl_dist.get(nField, ref dAxis);
                    // Absolute difference, so the side of the axis does not matter: a cursor x of
                    // 120 against an axis at 100 gives 20, as does 80.
                    var dDelta = Math.Abs(dX - dAxis);
                    cpl.set(new object[] { nField }, dDelta);
                }
            }
            else if (typ == "TRANSOM")
            {
                var cpl_dist = SolriNia.Dialoge.FrontDlg.cpl_front_dist_to_mode(obj, "TRANSOM", "AXIS");
                // Transoms are matched on the vertical coordinate of the cursor point.
                var dX = px.y;
                list = new object[] { };

                if (cpl_dist != null)
                {
                    cpl_dist.getKeyList(ref list);
                }

                foreach (int nKwall in list)
                {
                    var dAxis = 0.0;
                    cpl_dist.get(nKwall, ref dAxis);
                    var dDelta = Math.Abs(dX - dAxis);
                    cpl.set(new object[] { nKwall }, dDelta);
                }
            }

            {
                // SortedList keeps the distances ordered by axis index, which decides ties further
                // down.
                var listKeysAndValues = new SortedList<int, double>();
                list = new object[] { };
                if (cpl != null)
                {
                    cpl.getKeyList(ref list);
                }

                if (list.Length > 0)
                {
                    for (var nIdx2 = 0; nIdx2 < list.Length; ++nIdx2)
                    {
                        var dMin = double.MaxValue;
                        // dMin is only the ref target for the stored distance of this key.
                        cpl.get(list[nIdx2], ref dMin);
                        listKeysAndValues.Add((int)list[nIdx2], dMin);
                    }
                }

                var vals = listKeysAndValues.Values;
                var valuesArray = new double[vals.Count];
                vals.CopyTo(valuesArray, 0);
                // No candidate axes means -1 is returned.
                if (valuesArray.Length == 0)
                    return nIdx;
                // Sorting a copy puts the smallest distance first. IndexOfValue then finds its
                // first position in key order, so a tie goes to the lower axis index. Example:
                // distances {0:30, 1:5, 2:5} return axis 1.
                Array.Sort(valuesArray);
                var idx = listKeysAndValues.IndexOfValue(valuesArray[0]);
                var keys = listKeysAndValues.Keys;
                nIdx = keys[idx];
                return nIdx;
            }
        }

        /// Method: Returns colum where cursor pixels is within
        public static int cpl_front_img_get_column(DataItem data, Point3d px)
        {
            // A null table returns 0, while a point that hits no cell returns -1; callers have to
            // tell the two apart.
            if (data == null)
                return 0;

            int[] axObj = null;
            var cpl = new DataKey();
            cpl.set("FIELD");
            // The FIELD subtree lists the first indices; each one has its own subtree of second
            // indices.
            var cpl_data = data.get(cpl);
            var list = new object[] { };

            if (cpl_data != null)
                cpl_data.getKeyList(ref list);

            foreach (int nField in list)
            {
                cpl = new DataKey();
                cpl.set(new object[] { "FIELD", nField });
                var cpl_data2 = new DataItem();
                cpl_data2 = data.get(cpl);
                var list2 = new object[] { };

                if (cpl_data2 != null)
                    cpl_data2.getKeyList(ref list2);

                foreach (int nKwall in list2)
                {
                    var cvl = new VertexArray();
                    // Each cell stores its outline as a VertexArray under FIELD/first/second/VL.
                    data.get(new object[] { "FIELD", nField, nKwall, "VL" }, ref cvl);
                    // There is no break, so when cells overlap the last matching cell in key order
                    // wins.
                    if (Main.gVlPtInside(cvl, px))
                    {
                        axObj = new[] { nField, nKwall };
                    }
                }
            }

            var nRet = -1;

            // The column is the first index of the hit cell.
            if (axObj != null && axObj.Length > 0)
                nRet = axObj[0];

            return nRet;
        }

        /// Method: Returns row where cursor pixels is within
        public static int cpl_front_img_get_row(DataItem data, Point3d px)
        {
            // A null table returns 0, a miss returns -1, as in cpl_front_img_get_column.
            if (data == null)
                return 0;

            int[] axObj = null;
            var cpl = new DataKey();
            cpl.set("FIELD");
            var cpl_data = data.get(cpl);
            var list = new object[] { };

            if (cpl_data != null)
                cpl_data.getKeyList(ref list);

            foreach (int nField in list)
            {
                cpl = new DataKey();
                cpl.set(new object[] { "FIELD", nField });
                var cpl_data2 = new DataItem();
                cpl_data2 = data.get(cpl);
                var list2 = new object[] { };

                if (cpl_data2 != null)
                    cpl_data2.getKeyList(ref list2);

                foreach (int nKwall in list2)
                {
                    var cvl = new VertexArray();
                    // The same cell scan as for columns; only the returned part differs.
                    data.get(new object[] { "FIELD", nField, nKwall, "VL" }, ref cvl);
                    if (Main.gVlPtInside(cvl, px))
                    {
                        axObj = new[] { nField, nKwall };
                    }
                }
            }

            var nRet = -1;
            // The row is the second index of the hit cell.
            if (axObj != null && axObj.Length > 0)
                nRet = axObj[1];

            return nRet;
        }

        /// Method: Returns field index list where px is within
        public static int[] cpl_front_img_get_field(DataItem data, Point3d px)
        {
            // Stays null for a null table or when no cell contains px; otherwise it holds {first,
            // second} of the last matching cell.
            int[] axObj = null;

            if (data == null)
                return axObj;

            var cpl = new DataKey();
            cpl.set("FIELD");
            var cpl_data = data.get(cpl);
            var list = new object[] { };

            if (cpl_data != null)
                cpl_data.getKeyList(ref list);

            foreach (int nField in list)
            {
                cpl = new DataKey();
                cpl.set(new object[] { "FIELD", nField });
                var cpl_data2 = new DataItem();
                cpl_data2 = data.get(cpl);
                var list2 = new object[] { };

                if (cpl_data2 != null)
                    cpl_data2.getKeyList(ref list2);

                foreach (int nKwall in list2)
                {
                    var cvl = new VertexArray();
                    data.get(new object[] { "FIELD", nField, nKwall, "VL" }, ref cvl);

                    // Later matches overwrite earlier ones, so overlapping outlines resolve to the
                    // last cell scanned.
                    if (Main.gVlPtInside(cvl, px))
                    {
                        axObj = new[] { nField, nKwall };
                    }
                }
            }

            return axObj;
        }

        /// Abstract: It reads inner number of mullions
        /// DLG-ATH_FRONT_065=Aussenpfosten
        public static DataItem ath_front_field_mullions(DtaFilePointer obj)
        {
            // Entry 0 always holds the ATH_FRONT_065 text, even when obj is null.
            var cpl_ret = new DataItem();
            var cpl_idx = 0;
            cpl_ret.set(cpl_idx, Main.msgGet("ATH_FRONT_065", "Aussenpfosten"));

            if (obj == null)
                return cpl_ret;

            var nMul = 0;
            {
                var cpl = new object[] { "MULLION", "INT", "NBR" };
                // The interior count is read from MULLION/INT/NBR.
                obj.lobjGet(cpl, ref nMul);
            }

            cpl_idx = 1;
            // Keys 1 to nMul inclusive follow; for nMul=3 the table holds keys 0 to 3, with
            // entries 1 to 3 carrying the ATH_FRONT_002 text plus the number. For nMul of 0 or
            // less only entry 0 exists.
            while (cpl_idx <= nMul)
            {
                var sVal = Main.msgGet("ATH_FRONT_002", "Pfosten") + " " + cpl_idx.ToString();
                cpl_ret.set(cpl_idx, sVal);

                ++cpl_idx;
            }

            return cpl_ret;
        }

        /// Method: Get number of transoms
        public static DataItem ath_front_field_transoms(DtaFilePointer obj)
        {
            var cpl_ret = new DataItem();
            var cpl_idx = 0;
            // Entry 0 holds the ATH_FRONT_013 text, the same id cpl_front_transom_types uses for
            // SILL.
            cpl_ret.set(cpl_idx, Main.msgGet("ATH_FRONT_013", "Fusspunktriegel"));

            if (obj == null)
                return cpl_ret;

            var nTran = 0;
            {
                var cpl = new object[] { "TRANSOM", "INT", "NBR" };
                obj.lobjGet(cpl, ref nTran);
            }

            cpl_idx = 1;
            // Keys 1 to nTran follow; with nTran=2 they read the ATH_FRONT_003 text followed by 1
            // and 2.
            while (cpl_idx <= nTran)
            {
                var sVal = Main.msgGet("ATH_FRONT_003", "Riegel") + " " + cpl_idx.ToString();
                cpl_ret.set(cpl_idx, sVal);

                ++cpl_idx;
            }

            return cpl_ret;
        }

        /// Method: Get number of mullion-types
        public static DataItem cpl_front_mullion_types(DtaFilePointer obj)
        {
            // Unlike the label lists above, a null obj gives a completely empty table here.
            if (obj == null)
                return new DataItem();

            var nMul = 0;
            {
                var cpl = new object[] { "MULLION", "INT", "NBR" };
                obj.lobjGet(cpl, ref nMul);
            }

            var cpl_ret = new DataItem();
            // INT is offered only when at least one interior mullion is stored; OUT is always
            // added.
            if (0 < nMul)
            {
                cpl_ret.set("INT", Main.msgGet("ATH_FRONT_064", "Zwischenpfosten"));
            }

            cpl_ret.set("OUT", Main.msgGet("ATH_FRONT_065", "Aussenpfosten"));
            return cpl_ret;
        }

        /// Method: Get number of transom-types
        public static DataItem cpl_front_transom_types(DtaFilePointer obj)
        {
            if (obj == null)
                return new DataItem();

            // Three separate counts are read, and each one enables its own entry.
            var nIn = 0;
            {
                var cpl = new object[] { "TRANSOM", "INT", "NBR" };
                obj.lobjGet(cpl, ref nIn);
            }

            var nHeadwall = 0;
            {
                var cpl = new object[] { "TRANSOM", "HEAD", "NBR" };
                obj.lobjGet(cpl, ref nHeadwall);
            }

            var nKneewall = 0;
            {
                var cpl = new object[] { "TRANSOM", "SILL", "NBR" };
                obj.lobjGet(cpl, ref nKneewall);
            }

            // The table can end up empty when all three counts are 0 or less.
            var cpl_ret = new DataItem();

            if (0 < nIn)
            {
                cpl_ret.set("INT", Main.msgGet("ATH_FRONT_003", "Riegel"));
            }

            if (0 < nHeadwall)
            {
                cpl_ret.set("HEAD", Main.msgGet("ATH_FRONT_012", "Kopfpunktriegel"));
            }

            if (0 < nKneewall)
            {
                cpl_ret.set("SILL", Main.msgGet("ATH_FRONT_013", "Fusspunktriegel"));
            }

            return cpl_ret;
        }

        /// <summary>
        /// Returns the int array stored under {typ, LOCK, AXIS}, or an empty array when obj is
        /// null.
        /// </summary>
        public static int[] cpl_front_axis_locked(DtaFilePointer obj, string typ)
        {
            var anIdx = new int[] { };
            // The path is {typ, LOCK, kind}, where kind is AXIS here and DIST or DLO in the two
            // methods below.
            var cpl = new object[] { typ, "LOCK", "AXIS" };
            if (obj != null)
            {
                obj.lobjGet(cpl, ref anIdx);
            }

            return anIdx;
        }

        /// <summary>
        /// Returns the int array stored under {typ, LOCK, DIST}, or an empty array when obj is
        /// null.
        /// </summary>
        public static int[] cpl_front_dist_locked(DtaFilePointer obj, string typ)
        {
            var anIdx = new int[] { };
            var cpl = new object[] { typ, "LOCK", "DIST" };
            if (obj != null)
            {
                obj.lobjGet(cpl, ref anIdx);
            }

            return anIdx;
        }

        /// <summary>
        /// Returns the int array stored under {typ, LOCK, DLO}, or an empty array when obj is null.
        /// </summary>
        public static int[] cpl_front_dlo_locked(DtaFilePointer obj, string typ)
        {
            var anIdx = new int[] { };
            var cpl = new object[] { typ, "LOCK", "DLO" };
            if (obj != null)
            {
                obj.lobjGet(cpl, ref anIdx);
            }

            return anIdx;
        }

        /// <summary>
        /// Reports which directions a block of cells starting at left/sill and spanning hor by vert
        /// would overrun. The result is empty when the block fits, and never null.
        /// </summary>
        public static string[] cpl_front_field_chk(DtaFilePointer obj, int left, int sill, int hor, int vert)
        {
            var nMax = 0;
            {
                var cpl = new object[] { "MULLION", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMax);
                }
            }

            // The mullion count becomes a column count: 2 interior mullions give a bound of 3.
            nMax++;

            var nMaxT = 0;
            {
                var cpl = new object[] { "TRANSOM", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMaxT);
                }
            }

            var nNewH = left + hor;
            var nNewV = sill + vert;
            var list = new ArrayList();

            // Example with nMax=3: left=2 and hor=2 give 4 > 3, so HOR is reported; left=1 and
            // hor=2 give exactly 3 and pass.
            if (nNewH > nMax)
            {
                // Insert at position 0 means that when both directions overrun, the array reads
                // VER then HOR.
                list.Insert(0, "HOR");
            }

            // Rows are allowed up to the transom count plus one; with 2 interior transoms, sill=1
            // and vert=3 give 4 > 3, so VER is reported.
            if (nNewV > (nMaxT + 1))
            {
                list.Insert(0, "VER");
            }

            var asRet = new string[list.Count];

            if (list.Count > 0)
            {
                list.CopyTo(asRet, 0);
            }

            return asRet;
        }

        /// <summary>
        /// Same check as cpl_front_field_chk, except that the vertical bound is the transom count
        /// itself, without the +1.
        /// </summary>
        public static string[] cpl_front_knewall_chk(DtaFilePointer obj, int left, int sill, int hor, int vert)
        {
            var nMax = 0;
            {
                var cpl = new object[] { "MULLION", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMax);
                }
            }

            // Columns are the interior mullion count plus one, as in cpl_front_field_chk.
            nMax++;

            var nMaxT = 0;
            {
                var cpl = new object[] { "TRANSOM", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMaxT);
                }
            }

            var nNewH = left + hor;
            var nNewV = sill + vert;
            var list = new ArrayList();

            if (nNewH > nMax)
            {
                list.Insert(0, "HOR");
            }

            // With 2 interior transoms, sill=1 and vert=2 give 3 > 2, so VER is reported here even
            // though cpl_front_field_chk would accept it.
            if (nNewV > nMaxT)
            {
                list.Insert(0, "VER");
            }

            var asRet = new string[list.Count];

            if (list.Count > 0)
            {
                list.CopyTo(asRet, 0);
            }

            return asRet;
        }

        /// <summary>
        /// Identical to cpl_front_knewall_chk: the vertical bound is the transom count without the
        /// +1.
        /// </summary>
        public static string[] cpl_front_headwall_chk(DtaFilePointer obj, int left, int sill, int hor, int vert)
        {
            var nMax = 0;
            {
                var cpl = new object[] { "MULLION", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMax);
                }
            }

            nMax++;

            var nMaxT = 0;
            {
                var cpl = new object[] { "TRANSOM", "INT", "NBR" };
                if (obj != null)
                {
                    obj.lobjGet(cpl, ref nMaxT);
                }
            }

            var nNewH = left + hor;
            var nNewV = sill + vert;
            var list = new ArrayList();

            if (nNewH > nMax)
            {
                list.Insert(0, "HOR");
            }

            // VER is reported when sill + vert exceeds the interior transom count.
            if (nNewV > nMaxT)
            {
                list.Insert(0, "VER");
            }

            var asRet = new string[list.Count];
            if (list.Count > 0)
            {
                list.CopyTo(asRet, 0);
            }

            return asRet;
        }

        /// Prepares DataItem with available field structure objects
        public static DataItem cpl_front_field_lst(DtaFilePointer obj, string _class)
        {
            /*
             * Return list !!!
             */
            var cpl_ret = new DataItem();

            // cpl_key is reused by calling set again for each level of the directory.
            var cpl_key = new DataKey();
            if (obj == null)
                return cpl_ret;

            var nIdx = 0;
            // An empty _class skips the scan and returns the empty table.
            if (_class.Length > 0)
            {

                cpl_key.set(new object[] { _class });

                // The first level under _class gives first indices; the second level under
                // {_class, first} gives second indices.
                var list = Main.lobjDir(obj, cpl_key);

                if (list != null && list.Length > 0)
                {
                    foreach (int nField in list)
                    {
                        cpl_key.set(new object[] { _class, nField });

                        var list2 = Main.lobjDir(obj, cpl_key);

                        if (list2 != null && list2.Length > 0)
                        {
                            foreach (int nkWall in list2)
                            {
                                /*
                                 * Info
                                 */
                                int nNbrVer = 0;
                                {
                                    // HOR, VER and the IS_ flags of a cell are read from paths of
                                    // the form {_class, first, second, name}.
                                    var cpl = new object[] { _class, nField, nkWall, "VER" };
                                    obj.lobjGet(cpl, ref nNbrVer);
                                }

                                int nNbrHor = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "HOR" };
                                    obj.lobjGet(cpl, ref nNbrHor);
                                }

                                {
                                    // The output is a flat list keyed by the running nIdx, with
                                    // LEFT holding the first index and SILL the second.
                                    var cpl = new object[] { nIdx, "LEFT" };
                                    cpl_ret.set(cpl, nField);
                                }

                                {
                                    var cpl = new object[] { nIdx, "SILL" };
                                    cpl_ret.set(cpl, nkWall);
                                }

                                {
                                    var cpl = new object[] { nIdx, "HOR" };
                                    cpl_ret.set(cpl, nNbrHor);
                                }

                                {
                                    var cpl = new object[] { nIdx, "VER" };
                                    cpl_ret.set(cpl, nNbrVer);
                                }

                                // The IS_ flags are copied as ints without interpretation.
                                int nHead = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "IS_HEAD" };
                                    obj.lobjGet(cpl, ref nHead);
                                }

                                {
                                    var cpl = new object[] { nIdx, "IS_HEAD" };
                                    cpl_ret.set(cpl, nHead);
                                }

                                int nSill = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "IS_SILL" };
                                    obj.lobjGet(cpl, ref nSill);
                                }

                                {
                                    var cpl = new object[] { nIdx, "IS_SILL" };
                                    cpl_ret.set(cpl, nSill);
                                }

                                var nExt = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "IS_EXTEND" };
                                    obj.lobjGet(cpl, ref nExt);
                                }

                                {
                                    var cpl = new object[] { nIdx, "IS_EXTEND" };
                                    cpl_ret.set(cpl, nExt);
                                }

                                int nExtFull = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "IS_EXTEND_FULL" };
                                    obj.lobjGet(cpl, ref nExtFull);
                                }

                                {
                                    var cpl = new object[] { nIdx, "IS_EXTEND_FULL" };
                                    cpl_ret.set(cpl, nExtFull);
                                }

                                int nCont = 0;
                                {
                                    var cpl = new object[] { _class, nField, nkWall, "IS_TRANSOM_CONT" };
                                    obj.lobjGet(cpl, ref nCont);
                                }

                                {
                                    var cpl = new object[] { nIdx, "IS_TRANSOM_CONT" };
                                    cpl_ret.set(cpl, nCont);
                                }

                                /*
                                 * Text
                                 */
                                var sTxt = nField.ToString() + "-" + nkWall.ToString() + " " + nNbrHor.ToString() + "x" +
                                           nNbrVer.ToString();
                                {
                                    // TXT combines both indices and the span, e.g. first 1, second
                                    // 0, HOR 2 and VER 3 give "1-0 2x3".
                                    var cpl = new object[] { nIdx, "TXT" };
                                    cpl_ret.set(cpl, sTxt);
                                }

                                // nIdx counts cells across all first indices, so the result keys
                                // run 0 to n-1 without gaps in scan order.
                                ++nIdx;
                            }

                        }
                    }
                }
            }

            // The returned table is empty for a null obj, an empty _class or a section without
            // cells.
            return cpl_ret;
        }
    };
}
