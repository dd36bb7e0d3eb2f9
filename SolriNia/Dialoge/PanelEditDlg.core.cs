/*
 * Reads and writes a panel's layer block, the numbered keys under "SN", through DtaFilePointer and
 * DataItem trees addressed by object-array paths. Several helpers compare neighbouring layer
 * numbers: to find "SPACE" layers at the edges or in pairs, to decide whether a layer may keep
 * "RESIN", or to find a seal layer two numbers lower. init and image both get the edited entity
 * from Main.editObj, open it read-write and close it before returning. image reads the
 * "*PANEL_EDIT*" config section, whose "SNR" entry ath_panel_sandwich_sn_init writes.
 * ath_panel_sn_lst first regenerates the layer block, then builds one display row per layer with
 * DIMZIN set to 0 for the duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DalreLor;
using SolriNia;

namespace SolriNia.Dialoge
{
    public partial class PanelEditDlg : Basics.CplForm
    {
        #region Methoden

        #region ath_panel_space_chk
        /// <summary>
        /// Returns a bit mask. Value 1 is set when a "SPACE" layer is the lowest or highest layer
        /// number; value 2 is set when a "SPACE" layer is directly followed, in sorted order, by
        /// another "SPACE" layer. Example: layers 0, 1, 2 with MAT SPACE, SPACE, GLASS give 1 | 2 =
        /// 3. A null obj leaves the list empty and yields 0.
        /// </summary>
        int ath_panel_space_chk(DtaFilePointer obj)
        {
            // SN-Block holen
            object[] sn_list = new object[0];
            if (obj != null) obj.dir("SN", ref sn_list);
            // After sorting, index 0 and the last index are the outer layers, and index ii + 1 is
            // the next higher layer number.
            Array.Sort(sn_list);

            int code = 0;
            foreach (int snr in sn_list)
            {
                string mat = "";
                obj.get(new object[] { "SN", snr, "MAT" }, ref mat);
                if (mat == "SPACE")
                {
                    // The first and the last layer set the same bit, so the mask cannot tell which
                    // edge matched.
                    code = (snr == (int)sn_list[0]) ? (code | 1) : code;
                    code = (snr == (int)sn_list[sn_list.Length - 1]) ? (code | 1) : code;

                    int ii = -1;
                    int mat_p1 = -1;
                    if (CplArray.Contains(sn_list, snr))
                    {
                        ii = CplArray.IndexOf(sn_list, snr);
                        // For the highest layer there is no next entry, so mat_p1 stays -1 and no
                        // neighbour is read.
                        if (ii != -1 && sn_list.Length > ii + 1) mat_p1 = (int)sn_list[ii + 1];
                        if (mat_p1 != -1)
                        {
                            if (obj.get(new object[] { "SN", mat_p1, "MAT" }, ref mat) && (mat == "SPACE"))
                                code |= 2;
                        }
                    }
                }
            }

            return code;
        }
        #endregion ath_panel_space_chk

        #region ath_panel_sandwich_sn_init()
        /// <summary>
        /// Fills the sandwich values SW_D, SW_T and SW_ANG of layer snr. If Main.panelSandwichGet
        /// reports no sandwich layers yet, SW_D comes from a neighbour's D, SW_T from the top-level
        /// "D", and SW_ANG is set to 0. Otherwise the three values, the GEN block, D and MAT are
        /// copied from the first reported sandwich layer. Both branches store snr as
        /// "*PANEL_EDIT*"/"SNR", and snr is returned unchanged.
        /// </summary>
        int ath_panel_sandwich_sn_init(Ename obj_ename, int snr)
        {
            DtaFilePointer obj = DtaFilePointer.open(DtaType.ATH_ST3D, DtaFilePointer.kReadWrite, obj_ename);
            DtaFilePointer sn_obj = DtaFilePointer.open(DtaType.ATH_ST3D_DICT, DtaFilePointer.kReadWrite, obj_ename);

            int[] pan_snr = Main.panelSandwichGet(obj_ename);
            if (pan_snr.Length == 0)
            {
                // SN-Block holen
                object[] sn_list = new object[0];
                sn_obj.dir("SN", ref sn_list);

                double par_d = 0.0;
                // Example with layers 0..4: snr 0 takes D from layer 1, and any other snr takes D
                // from layer 3, the second-to-last.
                if (sn_list.Length > 0 && snr == (int)sn_list[0]) sn_obj.get(new object[] { "SN", sn_list[1], "D" }, ref par_d);
                else sn_obj.get(new object[] { "SN", sn_list[sn_list.Length - 2], "D" }, ref par_d);
                double par_t = 0.0;
                sn_obj.get("D", ref par_t);

                double sandwichd = 0.0;
                sn_obj.set(new object[] { "SN", snr, "SW_D" }, par_d);
                sn_obj.set(new object[] { "SN", snr, "SW_T" }, par_t);
                sn_obj.set(new object[] { "SN", snr, "SW_ANG" }, sandwichd);

                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);
            }
            else
            {
                // Eigenschaften initialisieren
                foreach (string key in new string[] { "SW_D", "SW_T", "SW_ANG" })
                {
                    double val = 0.0;
                    // Only keys present on the template layer are copied; missing ones leave layer
                    // snr as it was.
                    if (sn_obj.get(new object[] { "SN", pan_snr[0], key }, ref val))
                    {
                        sn_obj.set(new object[] { "SN", snr, key }, val);
                    }
                }

                // The whole GEN subtree is copied first, so that the D and MAT reads below find it
                // under snr.
                DataItem gen = sn_obj.get(new object[] { "SN", pan_snr[0], "GEN" });
                if (gen != null) sn_obj.set(new object[] { "SN", snr, "GEN" }, gen);

                double d = 0.0;
                // D and MAT come from the copied GEN block, so layer snr takes the template's
                // thickness and material.
                if (sn_obj.get(new object[] { "SN", snr, "GEN", "D" }, ref d)) sn_obj.set(new object[] { "SN", snr, "D" }, d);

                string mat = "";
                if (sn_obj.get(new object[] { "SN", snr, "GEN", "MAT" }, ref mat)) sn_obj.set(new object[] { "SN", snr, "MAT" }, mat);

                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);
            }

            // Both pointers on the same entity are closed in reverse order of opening.
            DtaFilePointer.close(ref sn_obj);
            DtaFilePointer.close(ref obj);

            return snr;
        }
        #endregion ath_panel_sandwich_sn_init

        #region ath_panel_seal_upd()
        /// <summary>
        /// Acts only on a "SPACE" layer whose seal has TYPE "SEAL" and a NAME. It looks that name
        /// up in the seal list from PanelSealSelectDlg and recomputes the seal values with
        /// Ath.panelSealInit. If the list gives an ASSOC name and the first computed value is below
        /// the list's SZR, the layer switches to the associated name and takes the computed values.
        /// Otherwise the values are rewritten only when the stored SZR differs from the second
        /// computed value, or when the list SZR is 2 and the stored SZR, GD1, GE1 and SZR2 differ
        /// from the computed values after the first.
        /// </summary>
        void ath_panel_seal_upd(DtaFilePointer obj, int snr)
        {
            if (obj == null) return;
            lUnit units = Main.acadUnitGet();
            obj.get(new object[] { "", "INSUNIT" }, ref units);

            // Luftschicht-Paket
            string mat_snr = "";
            bool is_space = obj.get(new object[] { "SN", snr, "MAT" }, ref mat_snr) && mat_snr == "SPACE";
            string type = "";
            bool is_seal = obj.get(new object[] { "SN", snr, "SEAL", "TYPE" }, ref type) && type == "SEAL";
            string snam = "";
            bool is_snam = obj.get(new object[] { "SN", snr, "SEAL", "NAME" }, ref snam);

            if (is_space && is_seal && is_snam)
            {
                DataItem seal_lst = PanelSealSelectDlg.ath_panel_seal_lst(2, "-1");
                int szr = -1;
                if (seal_lst != null) seal_lst.get(new object[] { snam, "SZR" },ref szr);

                string name = "";
                if (seal_lst != null) seal_lst.get(new object[] { snam, "ASSOC" }, ref name);

                double szr_snr = 0.0;
                obj.get(new object[] { "SN", snr, "SEAL", "SZR" }, ref szr_snr);

                double ge1_snr = 0.0;
                obj.get(new object[] { "SN", snr, "SEAL", "GE1" }, ref ge1_snr);

                double gd1_snr = 0.0;
                obj.get(new object[] { "SN", snr, "SEAL", "GD1" }, ref gd1_snr);

                double szr2_snr = 0.0;
                obj.get(new object[] { "SN", snr, "SEAL", "SZR2" }, ref szr2_snr);

                DataItem units_dta = null;
                if (obj != null) units_dta = obj.get("SN");
                double[] qsum = Ath.panelSealInit(snr,units_dta);
                // Missing trailing entries of qsum become null; a null szr_qsum fails the first
                // branch, because a lifted < comparison with null is false.
                double? szr_qsum = qsum.Length > 0 ? qsum[0] : (double?)null;
                double? sd0_qsum = qsum.Length > 1 ? qsum[1] : (double?)null;
                double? eg1_qsum = qsum.Length > 2 ? qsum[2] : (double?)null;
                double? ge2_qsum = qsum.Length > 3 ? qsum[3] : (double?)null;
                double? szr2_qsum = qsum.Length > 4 ? qsum[4] : (double?)null;

                DataItem ns_seal = new DataItem();
                if (name.Length > 0 && szr_qsum.HasValue && szr_qsum < szr && szr_qsum.HasValue)
                {
                    ns_seal.set("NAME", name);
                    obj.set(new object[] { "SN", snr, "SEAL", "NAME" }, name);
                    // The mapping is crosswise: SZR takes qsum[1], GE1 takes qsum[3] and GD1 takes
                    // qsum[2]. The second branch uses the same mapping.
                    ns_seal.set("SZR", sd0_qsum);
                    ns_seal.set("GE1", ge2_qsum);
                    ns_seal.set("GD1", eg1_qsum);
                    ns_seal.set("SZR2", szr2_qsum);

                    foreach (string key in new string[] { "SZR", "GD1", "GE1", "SZR2" })
                    {
                        double val = 0.0;
                        // A key is written back to the layer only when reading it from ns_seal
                        // succeeds.
                        if (ns_seal.get(key, ref val))
                        {
                            obj.set(new object[] { "SN", snr, "SEAL", key }, val);
                        }
                    }
                }
                else if (szr_snr != sd0_qsum || (2 == szr && !CplArray.Equals(CplArray.RemoveAt(qsum, 0), new double[] { szr_snr, gd1_snr, ge1_snr, szr2_snr })))
                {
                    // This branch keeps the existing seal name and only refreshes the four values.
                    ns_seal.set("NAME", snam);
                    ns_seal.set("SZR", sd0_qsum);
                    ns_seal.set("GE1", ge2_qsum);
                    ns_seal.set("GD1", eg1_qsum);
                    ns_seal.set("SZR2", szr2_qsum);

                    foreach (string key in new string[] { "SZR", "GD1", "GE1", "SZR2" })
                    {
                        double val = 0.0;
                        if (ns_seal.get(key, ref val))
                        {
                            obj.set(new object[] { "SN", snr, "SEAL", key }, val);
                        }
                    }
                }
            }
        }
        #endregion ath_panel_seal_upd

        #region ath_panel_seal_top()
        /// <summary>
        /// Returns snr - 2 when layers snr and snr - 2 are both "SPACE" and layer snr - 2 has a
        /// named seal of TYPE "SEAL" whose seal-list entry has SZR 2. It returns -1 in every other
        /// case, including a null obj. Example: snr 5 checks layer 3 and returns 3 when all the
        /// conditions hold.
        /// </summary>
        int ath_panel_seal_top(DtaFilePointer obj, int snr)
        {
            if (obj == null) return -1;
            int v = snr - 2;
            // Luftschicht-Paket
            string mat_snr = "";
            bool is_space = obj.get(new object[] { "SN", snr, "MAT" }, ref mat_snr) && mat_snr == "SPACE";
            string mat_v = "";
            bool is_space1 = obj.get(new object[] { "SN", v, "MAT" }, ref mat_v) && mat_v == "SPACE";
            string type = "";
            bool is_seal = obj.get(new object[] { "SN", v, "SEAL", "TYPE" }, ref type) && type == "SEAL";
            string snam = "";
            bool is_snam = obj.get(new object[] { "SN", v, "SEAL", "NAME" }, ref snam);
            int szr = -1;
            DataItem seal_lst = PanelSealSelectDlg.ath_panel_seal_lst(2, "-1");
            // snam can be empty when no NAME exists, but is_snam already forces the result to -1
            // in that case.
            bool wiglorz = seal_lst != null && seal_lst.get(new object[] { snam, "SZR" }, ref szr) && szr == 2;

            if (!is_space || !is_space1 || !is_seal || !is_snam || !wiglorz) return -1;
            return v;
        }
        #endregion ath_panel_seal_top

        #region ath_st3d_panel_dict_data
        /// <summary>
        /// Loads the full dictionary data of a panel, either by entity or by name under the key
        /// "ATH_PANEL"/name. The runtime type must match Ename or string exactly; any other type
        /// returns an empty DataItem, and null returns null.
        /// </summary>
        DataItem ath_st3d_panel_dict_data(object nam)
        {
            if (nam == null) return null;

            DataItem sn_data = new DataItem();
            if (nam.GetType() == typeof(Ename))
            {
                DtaFilePointer odbx_ptr = DtaFilePointer.open(DtaType.ATH_ST3D_DICT, DtaFilePointer.kRead, (Ename)nam);
                // Passing a null path to get returns the whole tree, not a single entry.
                sn_data = odbx_ptr.get(null);
                DtaFilePointer.close(ref odbx_ptr);
            }
            else if (nam.GetType() == typeof(string))
            {
                DataKey objkey = new DataKey();
                objkey.set(new object[] { "ATH_PANEL", (string)nam });
                DtaFilePointer odbx_ptr = DtaFilePointer.open(DtaType.ATH_ST3D_DICT, DtaFilePointer.kRead, objkey);
                sn_data = odbx_ptr.get(null);
                DtaFilePointer.close(ref odbx_ptr);
            }

            return sn_data;
        }
        #endregion ath_st3d_panel_dict_data

        #region ath_panel_resin_enable()
        /// <summary>
        /// Layer snr may carry RESIN only when it is not "SPACE", snr is above 0, and both
        /// neighbours snr - 1 and snr + 1 exist and are not "SPACE". sn_data is keyed directly by
        /// layer number. Example: with layers 0, 1, 2 all GLASS, only layer 1 qualifies; 0 fails
        /// snr &gt; 0, and 2 has no layer 3.
        /// </summary>
        bool ath_panel_resin_enable(int snr, DataItem sn_data)
        {
            if (sn_data == null) return false;

            string mat = "";
            bool snr_ilorz = sn_data.get(new object[] { snr, "MAT" }, ref mat) && "SPACE" != mat;
            bool b_snr_mi = 0 < snr;
            // mat is reused here, but a failed get makes the flag false whatever mat still holds.
            bool snr_m1 = sn_data.get(new object[] { snr - 1, "MAT" }, ref mat) && "SPACE" != mat;

            if (snr_ilorz && b_snr_mi && snr_m1 )
            {
                bool b_snr_pl = sn_data != null && sn_data.get(snr + 1) != null;
                bool snr_p1 = sn_data.get(new object[] { snr + 1, "MAT" }, ref mat) && "SPACE" != mat;

                if (b_snr_pl && snr_p1) return true;
                else return false;
            }
            else return false;
        }
        #endregion ath_panel_resin_enable

        #region ath_panel_resin_enable_chk()
        /// <summary>
        /// Changes sn_data in place. It clears RESIN and GEN/SUFFIX on every layer that has RESIN
        /// but no longer passes ath_panel_resin_enable.
        /// </summary>
        void ath_panel_resin_enable_chk(DataItem sn_data)
        {
            if (sn_data == null) return;

            object[] snr_lst = new object[0];
            sn_data.getKeyList(ref snr_lst);
            // Each key is cast to int, so sn_data must hold only numeric layer keys here.
            foreach (int snr in snr_lst)
            {
                string resin = "";
                if (sn_data.get(new object[] { snr, "RESIN" }, ref resin) && !ath_panel_resin_enable(snr, sn_data))
                {
                    sn_data.set(new object[] { snr, "RESIN" }, null);
                    sn_data.set(new object[] { snr, "GEN", "SUFFIX" }, null);
                }
            }
        }
        #endregion ath_panel_resin_enable_chk

        #region - init()
        /// <summary>
        /// Rebuilds the header under the "" key of the edited panel. NAME and ORDER fall back to
        /// top-level entries, INSUNIT falls back to the current unit, and VERS is set to
        /// cpl.version(). Then the top-level copies of the header keys are removed and the header
        /// is passed through Main.objGen. Returns the edited entity.
        /// </summary>
        Ename init()
        {
            Ename e = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            // If editObj fails, obj stays the default-constructed pointer, and the reads and
            // writes below go to it.
            if (Main.editObj(ref e, "PANEL"))
                obj = DtaFilePointer.open(DtaType.ATH_ST3D, DtaFilePointer.kReadWrite, e);

            string nam = "";
            if (!obj.get(new object[] { "", "NAME" }, ref nam)) obj.get("NAME", ref nam);
            string lab = "";
            obj.get(new object[] { "", "LABEL" }, ref lab);
            string order = "";
            if (!obj.get(new object[] { "", "ORDER" }, ref order)) obj.get("ORDER", ref order);
            lUnit units = lUnit.MM;
            if (!obj.get(new object[] { "", "INSUNIT" }, ref units)) units = Main.acadUnitGet();
            // The header is written before the top-level keys are cleared, so the fallback values
            // read above survive.
            obj.set(new object[] { "", "NAME" }, nam);
            obj.set(new object[] { "", "ORDER" }, order);
            obj.set(new object[] { "", "LABEL" }, lab);
            obj.set(new object[] { "", "VERS" }, cpl.version());
            obj.set(new object[] { "", "INSUNIT" }, units);
            foreach (string key in new string[] { "NAME", "ORDER", "BST", "LABEL", "SYS", "PROD", "VERS" })
            {
                obj.set(key, null);
            }
            // objGen receives the header by ref, and whatever item it leaves is written back.
            DataItem dta = obj.get("");
            Main.objGen(ref dta);
            obj.set("", dta);

            DtaFilePointer.close(ref obj);

            return e;
        }
        #endregion - init

        #region - image()
        /// <summary>
        /// Redraws the preview control. It collects parameters from the "*PANEL_EDIT*" config,
        /// marks the active layer as ACT in PART or EXTEND mode, writes the parameters into the
        /// ATH_ST3D_DEFIS data and draws the panel with Main.gdx_image_panel. A panel without
        /// layers disables the preview instead.
        /// </summary>
        void image()
        {
            Ename e = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref e, "PANEL"))
                obj = DtaFilePointer.open(DtaType.ATH_ST3D, DtaFilePointer.kReadWrite, e);

            string mode = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);

            bool is_glpk = false;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            Ename en = new Ename();
            // A stored "E" entity turns on is_glpk even when IS_GLPK is false.
            if (Main.cfgGet(new object[] { "*PANEL_EDIT*", "E" }, ref en)) is_glpk = true;

            DataItem parm = new DataItem();
            // Without is_glpk, parm stays an empty item, and ACT is the only value it can receive.
            if (is_glpk) parm = Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM" });
            int snr = -1;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            if (snr != -1)
            {
                if (mode == "PART") parm.set("ACT", snr);
                else if (mode == "EXTEND") parm.set("ACT", snr);
            }

            object[] sn = new object[0];
            if (obj != null) obj.dir("SN", ref sn);
            if (sn.Length > 0)
            {
                img_dp.Enabled = true;
                DtaFilePointer st3d_defis_ptr = DtaFilePointer.open(DtaType.ATH_ST3D_DEFIS, DtaFilePointer.kReadWrite);
                st3d_defis_ptr.set(null, parm);

                en = new Ename();
                bool on = Main.cfgGet(new object[] { "*PANEL_EDIT*", "E" }, ref en);
                // When an E entity is configured, V and E are removed after parm has been written.
                if (on)
                {
                    st3d_defis_ptr.set("V", null);
                    st3d_defis_ptr.set("E", null);
                }

                DataItem bar = Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*" });
                DataItem obj_prop = Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*" });
                // The panel display settings DRAW, IS_HATCH and IS_LAY are copied into the "*BAR*"
                // section for drawing, and the saved "*BAR*" item is written back right after
                // zoomExtents.
                foreach (string pro in new string[] { "DRAW", "IS_HATCH", "IS_LAY" })
                {
                    Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*BAR*", pro }, Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*", pro }));
                }
                img_dp.gdx().clear();
                img_dp.gdx().AddDisplayList(Main.gdx_image_panel(obj, st3d_defis_ptr));
                img_dp.zoomExtents();
                Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*BAR*" }, bar);
                DtaFilePointer.close(ref st3d_defis_ptr);
            }
            else
                img_dp.Enabled = false;

            DtaFilePointer.close(ref obj);
        }
        #endregion - image

        #region - ath_panel_edit_defaults_txt()
        /// <summary>
        /// Assigns the two side labels. Normally w_txt_lbl gets message ATH_DCL_ST3D_079 and
        /// r_txt_lbl gets ATH_DCL_ST3D_080; a mirrored panel swaps them. The second argument of
        /// msgGet is the fallback text.
        /// </summary>
        void ath_panel_edit_defaults_txt(bool is_mir)
        {
            if (is_mir)
            {
                r_txt_lbl.Text = Main.msgGet("ATH_DCL_ST3D_079", "Wetter");
                w_txt_lbl.Text = Main.msgGet("ATH_DCL_ST3D_080", "Raum");
            }
            else
            { 
                w_txt_lbl.Text = Main.msgGet("ATH_DCL_ST3D_079", "Wetter");
                r_txt_lbl.Text = Main.msgGet("ATH_DCL_ST3D_080", "Raum");
            }
        }
        #endregion - ath_panel_edit_defaults_txt

        #region ath_panel_sn_renumber()
        /// <summary>
        /// Returns a new item whose layers are numbered 0..n-1 in sorted key order, with the "" key
        /// dropped. Example: keys 2, 5, 9 become 0, 1, 2. A null input gives an empty item.
        /// </summary>
        public static DataItem ath_panel_sn_renumber(DataItem sn_data)
        {
            DataItem new_sn = new DataItem();
            int index = 0;
            object[] snr_lst = new object[0];
            if (sn_data != null) sn_data.getKeyList(ref snr_lst);
            // "" is removed before sorting, because Array.Sort throws when it compares an int with
            // a string, and the loop casts every key to int.
            snr_lst = CplArray.Remove(snr_lst, "");
            Array.Sort(snr_lst);
            foreach (int snr in snr_lst)
            {
                DataItem item = new DataItem();
                if (sn_data != null) item = sn_data.get(snr);
                new_sn.set(index, item);
                index++;
            }
            return new_sn;
        }
        #endregion - ath_panel_sn_renumber

        #region ath_panel_sn_lst()
        /// <summary>
        /// Builds one row per layer: an object[] holding the thickness d, then the optional DX text
        /// and DXE value, then a label text. Flag bits are 1 for the hatch marker, 2 for the eval
        /// marker, 4 for the DX column, 8 for the DXE column and 16 for reading EFIX from config.
        /// With ges a total row is appended. The method first replaces data's "SN" with the output
        /// of ath_panel_sn_gen, so the caller's data changes too.
        /// </summary>
        public static System.Collections.ArrayList ath_panel_sn_lst(DataItem data, bool ges, int flag)
        {
            if (data == null) return null;
            data.set("SN", ath_panel_sn_gen(data.get("SN")));

            lUnit displayUnits = Main.acadUnitGet();
            lUnit inputUnits = displayUnits;
            data.get(new object[] { "", "INSUNIT" }, ref inputUnits);

            DataItem dim_data = new DataItem();
            dim_data.set("TYPE", "F");
            dim_data.set("WIDTH", 8);
            dim_data.set("EDITDEC", 2);
            dim_data.set("DEFUNIT", inputUnits);
            dim_data.set("INSUNIT", displayUnits);
            dim_data.set("DIMZIN", 0b0000_1000);

            object[] snr_lst = new object[0];
            if (data.get("SN") != null) data.get("SN").getKeyList(ref snr_lst);
            snr_lst = CplArray.Remove(snr_lst, "");
            Array.Sort(snr_lst);

            // DIMZIN holen
            int dimzin = (int)Main.acadGetVar("DIMZIN");
            double d_gesamt = 0.0;

            // -1 is treated as "no flag bits".
            flag = flag == -1 ? 0b0000_0000_0000_0000 : flag;
            bool b_fd = 0b0000_0000_0000_0001 == (0b0000_0000_0000_0001 & flag);
            bool b_fevl = 0b0000_0000_0000_0010 == (0b0000_0000_0000_0010 & flag);
            bool b_fdxe = 0b0000_0000_0000_0100 == (0b0000_0000_0000_0100 & flag);
            bool b_fdxf = 0b0000_0000_0000_1000 == (0b0000_0000_0000_1000 & flag);
            int b_id_fmb = 0;
            // With bit 16 set, EFIX decides b_fmb; without it b_fmb is true. When b_fmb is false,
            // DX is shown in brackets, so dx 12.5 gives "[12.5]".
            if (0b0000_0000_0001_0000 == (0b0000_0000_0001_0000 & flag))
            {
                Main.cfgGet(new object[] { "*PANEL_EDIT*", "EFIX" }, ref b_id_fmb);
            }
            else
            {
                b_id_fmb = 1;
            }
            bool b_fmb = 1 == b_id_fmb;

            // DIMZIN is set to 0 for the loop, and the saved value is restored before returning.
            Main.acadSetVar("DIMZIN", 0);
            System.Collections.ArrayList ng_lst = new System.Collections.ArrayList();
            foreach (int snr in snr_lst)
            {
                DataItem sn_item = data.get(new object[] { "SN", snr, "GEN" });

                int txtgen = 0;
                data.get(new object[] { "SN", snr, "GEN", "TXTGEN" }, ref txtgen);

                string prefix = "";
                if ((WM_USER == (WM_USER & txtgen)) && data.get(new object[] { "SN", snr, "GEN", "PREFIX" }, ref prefix))
                {
                    prefix = Main.dLabel(prefix);
                }

                string suffix = "";
                if ((2048 == (2048 & txtgen)) && data.get(new object[] { "SN", snr, "GEN", "SUFFIX" }, ref suffix))
                {
                    suffix = Main.dLabel(suffix);
                }

                string fnam = ""; if (8192 == (8192 & txtgen)) data.get(new object[] { "SN", snr, "GEN", "BST" }, ref fnam);
                int eval = 1; data.get(new object[] { "SN", snr, "EVAL" }, ref eval);
                int fa1 = 0; bool fpb1 = data.get(new object[] { "SN", snr, "HATCH" }, ref fa1) && 1 == fa1;

                double d = 0;
                // When a layer has no stored D, Main.sheetCsD0 derives it from the GEN item;
                // either way the value is added to the total.
                if (!data.get(new object[] { "SN", snr, "D" }, ref d)) Main.sheetCsD0(ref d, sn_item);
                d_gesamt += d;

                double dx = 0; data.get(new object[] { "SN", snr, "DX" }, ref dx);
                // DXE defaults to DX when it is not stored.
                double dxe = dx; data.get(new object[] { "SN", snr, "DXE" }, ref dxe);

                string mat = ""; data.get(new object[] { "SN", snr, "MAT" }, ref mat);
                // Material "SYSTEM" is treated as no material, so it gets no material label.
                mat = mat == "SYSTEM" ? "" : mat;

                string fmat = "";
                // For a "BOND" construction, the label is read from "*ATH_COMPOSITE*", the STACK
                // path, "", "LABEL", and translated through msgGet. It then takes precedence over
                // the material label.
                string scons = ""; if (sn_item.get("SCONS", ref scons) && scons == "BOND")
                {
                    string[] stack = new string[0];
                    sn_item.get("STACK", ref stack);
                    stack = CplArray.InsertAt(stack, 0, "*ATH_COMPOSITE*");
                    stack = CplArray.Append(stack, new string[] { "", "LABEL" });
                    if (Main.cfgGet(stack, ref fmat)) fmat = Main.msgGet(fmat, fmat);
                }
                object[] ng = new object[] { d };
                string txt = "";
                if (b_fdxe)
                {
                    txt = "";
                    txt += b_fmb ? "" : "[";
                    txt += System.Convert.ToString(dx);
                    txt += b_fmb ? "" : "]";
                    ng = CplArray.Append(ng, txt);
                }
                if (b_fdxf)
                {
                    ng = CplArray.Append(ng, dxe);
                }
                txt = "";
                // Example: with flag 3, an eval of 1, a hatched layer, label "X" and prefix "P",
                // the text is "* #X P".
                txt += b_fevl ? (1 == eval ? "* " : "- ") : "";
                txt += b_fd ? (fpb1 ? "#" : "-") : "";
                if (fmat.Length > 0) txt += fmat;
                else if (fmat.Length == 0 && mat != "")
                {
                    MatMgr matmgr = new MatMgr();
                    txt += matmgr.matLabel(mat, "-1");
                }
                txt += prefix.Length > 0 ? " " + prefix : "";
                txt += fnam.Length > 0 ? " " + fnam : "";
                txt += suffix.Length > 0 ? " " + suffix : "";
                ng = CplArray.Append(ng, txt);
                ng_lst.Add(ng);
            }

            if (ges)
            {
                // The total row holds a single string: a separator, the summed thickness of all
                // layers, a tab and the "gesamt" message.
                ng_lst.Add(new object[] { "\"---------------\"" + d_gesamt.ToString() + "\t" + Main.msgGet("ST3D111", "gesamt") });
            }

            // Dimzin zurücksetzen
            Main.acadSetVar("DIMZIN", dimzin);

            return ng_lst;
        }
        #endregion ath_panel_sn_lst
        #endregion Methoden
    }
}
