/*
 * Rebuilds the "ATTACH" subtree of a data-file object for one join type, using the node list held
 * in configuration under "*FRONT_NODES*". It also writes single node entries into configuration.
 * The write overloads store a node's position and preset, plus the data found at chosen mullion
 * and transom paths of the object, as its CONT and ADJ parts. The update method reads CONT/ADJ
 * objects per node, keeps per-pair settings that were already attached, and fills gaps with cut
 * data built from the node's preset. Bars and glazing go through identical steps under separate
 * "BAR" and "GLAZING" branches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SolriNia;
using SolriNia.Basics;

using DalreLor;
using DalreLor.Extensions;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        /// <summary>
        /// For every configured node of the given join, makes sure a settings entry exists for its
        /// pair of contact and adjacent objects. Old values are snapshotted into tmp and the branch
        /// is cleared, so pairs no longer in the node list drop out while surviving pairs keep
        /// their values.
        /// </summary>
        static void cpl_front_calc_nodes_upd_attach(DtaFilePointer obj, string join)
        {		
            // The snapshot must be taken before the clear on the next line. All later reads of old
            // settings go through tmp, which is null when nothing was attached yet.
            DataItem tmp = obj.get(new string[] { "ATTACH", join });
            obj.set(new string[] { "ATTACH", join }, null);

            // I_JOIN nodes have only a contact object, so their pair key becomes (bar1, bar1) and
            // no ADJ object is read. L_JOIN also gets reversed contact cut data further down.
            bool is_i = (join == "I_JOIN");
            bool is_l = (join == "L_JOIN");

            object[] keys1 = new object[0];
            // Node keys come in two levels, key1 then key2. Both arrays start empty, so a missing
            // branch just skips its loop.
            Main.cfgDir(new string[] { "*FRONT_NODES*", join }, ref keys1);
            foreach (object key1 in keys1)
            {
                object[] keys2 = new object[0];
                Main.cfgDir(new object[] { "*FRONT_NODES*", join, key1 }, ref keys2);
                foreach (object key2 in keys2)
                {
                    Ename bar1 = new Ename(), bar2 = new Ename();
                    // A node is handled only if its contact object can be read, and for joins
                    // other than I_JOIN also its adjacent object. The || short-circuits, so I_JOIN
                    // never reads the ADJ path.
                    if (Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "CONT", "BAR", "OBJ" }, ref bar1) && (is_i || Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "ADJ", "BAR", "OBJ" }, ref bar2)))
                    {
                        // Skips pairs already filled in this pass. When two nodes share the same
                        // pair, only the first one met sets the entry, so that node's preset and
                        // classes win.
                        if (obj.get(new object[] { "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2 }) == null)
                        {
                            // The four background values are copied from the snapshot at the same
                            // pair path, or set to null when there was no snapshot.
                            obj.set(new object[] { "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "BGR_ADJ" }, tmp != null ? tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "BGR_ADJ" }) : null);
                            obj.set(new object[] { "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "BGR_CONT" }, tmp != null ? tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "BGR_CONT" }) : null);
                            obj.set(new object[]{ "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "BGR_ADJ_ASS"}, tmp != null ? tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "BGR_ADJ_ASS" }) : null);
                            obj.set(new object[]{ "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "BGR_CONT_ASS"}, tmp != null ? tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "BGR_CONT_ASS" }) : null);

                            // Cut classes are the union of both objects' classes without
                            // duplicates. For example, bar1 giving [A, B] and bar2 giving [B, C]
                            // yields [A, B, C].
                            List<string> classes = cpl.bar_cut_classes(bar1, false);
                            if (!is_i)
                            {
                                foreach (string cut_class in cpl.bar_cut_classes(bar2, false))
                                    if (!classes.Contains(cut_class))
                                        classes.Add(cut_class);
                            }

                            string preset = "";
                            // The preset is read per node, so it belongs to the node that first
                            // created this pair.
                            Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "PRESET" }, ref preset);

                            foreach (string cut_class in classes)
                            {
                                DataItem DataItem1 = null;
                                if (is_i || is_l)
                                {
                                    if (tmp != null)
                                        DataItem1 = tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "CONT", cut_class });
                                    if (DataItem1 == null)
                                    {
                                        string preset1 = preset;
                                        // For L_JOIN the contact side uses a reversed copy of the
                                        // preset. The ADJ side below still uses the unreversed
                                        // preset.
                                        if (is_l)
                                            Main.matCutRevers(ref preset1);
                                        DataItem1 = cpl.bar_cut_data_set(preset1);
                                    }
                                    // An entry is written only when the snapshot or the preset
                                    // produced data; otherwise that class stays absent.
                                    if (DataItem1 != null)
                                        obj.set(new object[] { "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "CONT", cut_class }, DataItem1);
                                }

                                // Reset so the ADJ lookup cannot reuse the contact result from
                                // above.
                                DataItem1 = null;
                                if (tmp != null)
                                    DataItem1 = tmp.get(new object[] { "BAR", bar1, is_i ? bar1 : bar2, "ADJ", cut_class });
                                if (DataItem1 == null)
                                    DataItem1 = cpl.bar_cut_data_set(preset);
                                if (DataItem1 != null)
                                    obj.set(new object[] { "ATTACH", join, "BAR", bar1, is_i ? bar1 : bar2, "ADJ", cut_class }, DataItem1);
                            }
                        }
                    }

                    Ename fst1 = new Ename(), fst2 = new Ename();
                    if (Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "CONT", "GLAZING", "OBJ" }, ref fst1) && (is_i || Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "ADJ", "GLAZING", "OBJ" }, ref fst2)))
                    {
                        // Same duplicate guard as for bars, but under the separate GLAZING branch.
                        // A node can therefore add a glazing entry even when its bar pair already
                        // existed.
                        if (obj.get(new object[] { "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2 }) == null)
                        {
                            obj.set(new object[] { "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_ADJ" }, tmp != null ? tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_ADJ" }) : null);
                            obj.set(new object[] { "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_CONT" }, tmp != null ? tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_CONT" }) : null);
                            obj.set(new object[]{ "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_ADJ_ASS"}, tmp != null ? tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_ADJ_ASS" }) : null);
                            obj.set(new object[]{ "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_CONT_ASS"}, tmp != null ? tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "BGR_CONT_ASS" }) : null);

                            List<string> classes = cpl.bar_cut_classes(fst1, false);
                            if (!is_i)
                            {
                                List<string> classes1 = cpl.bar_cut_classes(fst2, false);
                                foreach (string cut_class in classes1)
                                    if (!classes.Contains(cut_class))
                                        classes.Add(cut_class);
                            }

                            string preset = "";
                            Main.cfgGet(new object[] { "*FRONT_NODES*", join, key1, key2, "PRESET" }, ref preset);

                            foreach (string cut_class in classes)
                            {
                                DataItem DataItem1 = null;
                                if (is_i || is_l)
                                {
                                    if (tmp != null)
                                        DataItem1 = tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "CONT", cut_class });
                                    if (DataItem1 == null)
                                    {
                                        string preset1 = preset;
                                        if (is_l)
                                            Main.matCutRevers(ref preset1);
                                        DataItem1 = cpl.bar_cut_data_set(preset1);
                                    }
                                    if (DataItem1 != null)
                                        obj.set(new object[] { "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "CONT", cut_class }, DataItem1);
                                }

                                DataItem1 = null;
                                if (tmp != null)
                                    DataItem1 = tmp.get(new object[] { "GLAZING", fst1, is_i ? fst1 : fst2, "ADJ", cut_class });
                                if (DataItem1 == null)
                                    DataItem1 = cpl.bar_cut_data_set(preset);
                                if (DataItem1 != null)
                                    obj.set(new object[] { "ATTACH", join, "GLAZING", fst1, is_i ? fst1 : fst2, "ADJ", cut_class }, DataItem1);
                            }
                        }
                    }
                }
            }
        }
        									
        /// <summary>
        /// Chooses which object paths become a node's contact and adjacent parts, then delegates to
        /// the overload below. With reverse false, the transom of the given type is the contact and
        /// the mullion the adjacent side; reverse swaps them.
        /// </summary>
        static void cpl_front_calc_nodes_write(Point3d px, string[] key, string preset, DtaFilePointer obj, string type, object nr, object[] diffs, bool reverse)
        {
            // Mullions whose number is in diffs use their own entry under MULLION/DIFFER/nr; all
            // others share MULLION/OUT. For example, nr 3 with diffs {3} reads
            // MULLION/DIFFER/3/BAR, while nr 2 reads MULLION/OUT/BAR.
            bool differ = diffs.Contains(nr);
            if (reverse)
                cpl_front_calc_nodes_write(px, key, preset, obj, differ ? new object[] { "MULLION", "DIFFER", nr, "BAR" } : new string[] { "MULLION", "OUT", "BAR" }, differ ? new object[] { "MULLION", "DIFFER", nr, "GLAZING" } : new string[] { "MULLION", "OUT", "GLAZING" }, new string[] { "TRANSOM", type, "BAR" }, new string[] { "TRANSOM", type, "GLAZING" });
            else
                cpl_front_calc_nodes_write(px, key, preset, obj, new string[] { "TRANSOM", type, "BAR" }, new string[] { "TRANSOM", type, "GLAZING" }, differ ? new object[] { "MULLION", "DIFFER", nr, "BAR" } : new string[] { "MULLION", "OUT", "BAR" }, differ ? new object[] { "MULLION", "DIFFER", nr, "GLAZING" } : new string[] { "MULLION", "OUT", "GLAZING" });
        }
        /// <summary>
        /// Writes one node record under key: its position, its preset, and the values found in obj
        /// at the four given paths. They are stored in the CONT/ADJ, BAR/GLAZING layout that the
        /// update method reads node entries from.
        /// </summary>
        static void cpl_front_calc_nodes_write(Point3d px, string[] key, string preset, DtaFilePointer obj, object cont_bar, object cont_glaz, object adj_bar, object adj_glaz)
        {
            Main.cfgSet(key.Append("PX"), px);
            Main.cfgSet(key.Append("PRESET"), preset);

            Main.cfgSet(key.Append("CONT", "BAR"), obj.get(cont_bar));
            Main.cfgSet(key.Append("CONT", "GLAZING"), obj.get(cont_glaz));
            // Adjacent parts are written only when a path is given. A null path leaves any
            // existing ADJ entry under key untouched.
            if (adj_bar != null) Main.cfgSet(key.Append("ADJ", "BAR"), obj.get(adj_bar));
            if (adj_glaz != null) Main.cfgSet(key.Append("ADJ", "GLAZING"), obj.get(adj_glaz));
        }
    }
}
