/*
 * Handles one edit action of the panel dialog, named by a key string, and writes the result into
 * the panel's data. Each call opens the edited panel object's data file and its per-section file,
 * and reads the section number currently being edited from the "*PANEL_EDIT*"/"SNR" setting. It
 * then loads that section's stored values and runs the branch for the key. Most branches write
 * either single paths under "SN"/panel_sn or the whole modified "SN" item, then call
 * extend_defaults to refresh the dialog. The helper dialogs for items and seals exchange values
 * through "*PANEL_EDIT*" settings that are filled before and read after they run. Both file
 * pointers are closed at the end of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DalreLor;
using SolriNia;

namespace SolriNia.Dialoge {
    public partial class PanelEditDlg : Basics.CplForm {
        /// <summary>
        /// The key chooses exactly one branch of the if/else chain. A key that matches no branch
        /// only opens and then closes the files, and changes nothing.
        /// </summary>
        void extend_action(string key) {
            // Returns at once while m_defaults_is_running is set, so no file is opened and nothing
            // is written during that time.
            if (m_defaults_is_running) return;

            // obj is filled by Main.editObj. fp is opened read-write on the panel data only when
            // that call succeeds; otherwise fp stays the empty pointer created here.
            Ename obj = new Ename();
            DtaFilePointer fp = new DtaFilePointer();
            if (Main.editObj(ref obj, "PANEL")) {
                fp = DtaFilePointer.open(DtaType.PANEL, DtaFilePointer.kReadWrite, obj);
            }

            // define an unit
            int insunit = 0;
            // The unit comes from the object's "INSUNIT" value when that value exists, and
            // otherwise from Main.acadUnitGet().
            if (!fp.lobjGet("", "INSUNIT", ref insunit)) {
                insunit = (int)Main.acadUnitGet();
            }

            // current panel sn handle file D	MAT EDGE COAT_W COAT_R FILL SEAL RESIN GEN

            DtaFilePointer fpsn = DtaFilePointer.open(DtaType.PANEL_SN, DtaFilePointer.kReadWrite, obj);
            // sns receives the keys found under "SN" in the per-section file. They are sorted so
            // that a list row index maps to the same key each time; the sn_lst and is_easy
            // branches depend on this.
            Object[] sns = new Object[] { };
            fpsn.dir("SN", ref sns);
            Array.Sort(sns);

            // panel_sn stays -1 when the configuration holds no "SNR", and every sn.get/set below
            // then uses -1 as the section key.
            int panel_sn = -1;
            Main.cfgGet("*PANEL_EDIT*", "SNR", ref panel_sn);
            DataItem sn = null;
            // When the file yields no "SN" item, an empty DataItem is used instead, so each get
            // below keeps its initial default.
            if (fpsn != null) {
                sn = fpsn.get("SN");
            }
            if (sn == null) {
                sn = new DataItem();
            }
            String mat = "";
            sn.get(panel_sn, "MAT", ref mat);

            Double d = 0.0;
            sn.get(panel_sn, "D", ref d);

            // A stored EDGE_ANG overwrites this default; when nothing is stored, edge_ang stays
            // π/2.
            Double edge_ang = (Double)(Math.PI / 2);
            sn.get(panel_sn, "EDGE_ANG", ref edge_ang);

            Double chamfer = 0.0;
            sn.get(panel_sn, "CHAMFER", ref chamfer);
            // CHAMFER_FLAG is a bit set. Bit 1 is toggled by is_chamfer1 and bit 2 by is_chamfer2,
            // so a flag of 3 means both are on.
            int chamfer_flag = 0;
            sn.get(panel_sn, "CHAMFER_FLAG", ref chamfer_flag);

            // Switches the edited section to the row selected in the list. Example: with sns
            // [2,5,7] and m_curRow 1, the new section is 5. With m_curRow -1 it is sns[0], which
            // is 2. With an empty list, or a row index past the end, panel_sn is kept and nothing
            // happens.
            if (key == "sn_lst") {
                int new_panel_sn = panel_sn;
                int cur_row = this.m_curRow;
                if (sns.Length > cur_row && sns.Length > 0) {
                    new_panel_sn = cur_row != -1 ? (int)sns[cur_row] : (int)sns[0];
                }
                // SNR is written and the dialog refreshed only when the section actually changes.
                if (new_panel_sn != panel_sn) {
                    Main.cfgSet("*PANEL_EDIT*", "SNR", (Object)new_panel_sn);
                    extend_defaults();
                }
            }
            else if (key == "is_edge") {
                // Ticking the box stores the first key of the configured EDGE list, or "" if the
                // list is empty, together with an angle of π/2. The whole modified sn item is then
                // written back under "SN".
                if (is_edge_chk.Checked) {
                    String str = "";
                    DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "EDGE");
                    Object[] keys = new Object[] { };
                    if (di != null) di.getKeyList(ref keys);
                    if (keys.Length > 0) str = (string)keys[0];

                    sn.set(panel_sn, "EDGE", str);
                    sn.set(panel_sn, "EDGE_ANG", Math.PI / 2);

                    fpsn.set("SN", sn);
                    extend_defaults();
                }
                else {
                    // Unticking sets EDGE, EDGE_ANG and CHAMFER of this section to null and writes
                    // the sn item back. CHAMFER_FLAG is not touched here.
                    string[] keys = new string[] {"EDGE", "EDGE_ANG", "CHAMFER"};
                    foreach (string key1 in keys) {
                        sn.set(panel_sn, key1, null);
                    }

                    fpsn.set("SN", sn);
                    extend_defaults();
                }
            }
            else if (key == "edge") {
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "EDGE");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);

                String str = "";
                int sel = -1;
                sel = edge_cb.SelectedIndex;
                // The combo index is used directly as an index into the EDGE key list, so the
                // combo entries must follow that list's order. A selection of -1, or an index past
                // the end, yields "".
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }
                String str0 = "";
                sn.get(panel_sn, "EDGE", ref str0);

                // Only a value that differs from the stored EDGE is written, by path, so unchanged
                // selections cause no refresh.
                if (str != str0) {
                    fpsn.set(new Object[] {"SN", panel_sn, "EDGE"}, str);
                    extend_defaults();
                }
            }
            else if (key == "edge_edit") {
                // Puts the current edge name into "*PANEL_EDIT*"/"ITEM"/"NAME" so that the item
                // dialog can start from it. When no EDGE is stored, that setting is left as it
                // was.
                string str0 = "";
                if (sn.get(panel_sn, "EDGE", ref str0)) {
                    Main.cfgSet("*PANEL_EDIT*", "ITEM", "NAME", str0);
                }
                
                // After the dialog confirms, the name is read back from the same setting. str
                // starts as the old name, so if the setting cannot be read, no change is seen and
                // nothing is written.
                if (PanelItemEditDlg.ath_panel_item_edit("EDGE")) {
                    String str = str0;
                    Main.cfgGet("*PANEL_EDIT*", "ITEM", "NAME", ref str);
                    if (str != str0) {
                        fpsn.set(new Object[] {"SN", panel_sn, "EDGE"}, str);
                        extend_defaults();
                    }
                }
            }
            else if (key == "edge_ang") {
                // The text box value is read starting from the stored angle and then written back
                // to the box. The new angle is stored only when it differs exactly from edge_ang.
                Double ang = edge_ang;
                edge_ang_tb.getVal(ref ang);
                edge_ang_tb.setVal(ang);
                if (ang != edge_ang)         {
                    fpsn.set(new Object[]  {"SN", panel_sn, "EDGE_ANG"}, ang);                    
                    extend_defaults();
                }
            }
            else if (key == "is_chamfer1") {
                // Toggles bit 1 of the flag. Example: 3 has bit 1 set and becomes 3-1 = 2; 2
                // becomes 2|1 = 3; 0 becomes 1. This uses fp, the panel data pointer, and not
                // fpsn.
                int cha = (1 == (1 & chamfer_flag)) ? (int)(chamfer_flag - 1) : (int) (chamfer_flag | 1);
                // A flag of 0 stores null for both CHAMFER_FLAG and CHAMFER. Any other flag stores
                // the flag and the current chamfer value.
                fp.set(new Object[] { "SN", panel_sn, "CHAMFER_FLAG" }, cha != 0 ? (Object)cha : null);
                fp.set(new Object[] { "SN", panel_sn, "CHAMFER" }, cha != 0 ? (Object)chamfer : null);
                extend_defaults();
            }
            else if (key == "is_chamfer2") {
                // Same toggle for bit 2. Example: 2 becomes 0, which clears both keys; 1 becomes
                // 1|2 = 3.
                int cha = (2 == (2 & chamfer_flag)) ? (int)(chamfer_flag - 2) : (int) (chamfer_flag | 2);
                fp.set(new Object[] { "SN", panel_sn, "CHAMFER_FLAG" }, cha != 0 ? (Object)cha : null);
                fp.set(new Object[] { "SN", panel_sn, "CHAMFER" }, cha != 0 ? (Object)chamfer : null);
                extend_defaults();
            }
            else if (key == "chamfer") {
                // Reads the stored chamfer, lets the text box update it, and echoes the result
                // back to the box. The value is written by path only when it differs.
                Double cha = 0.0;
                sn.get(panel_sn, "CHAMFER", ref cha);
                Double cha1 = cha;
                chamfer_tb.getVal(ref cha1);
                chamfer_tb.setVal(cha1);
                if (cha1 != cha) {
                    fpsn.set(new Object[] {"SN", panel_sn, "CHAMFER"}, cha1);
                    extend_defaults();
                }
            }
            else if (key == "is_coat_w") {
                // Works like is_edge for the outside coat. Ticking stores the first key of the
                // configured COAT list, or "" if there is none. Unticking stores null, and both
                // cases write the whole sn item back.
                if (is_coat_w_chk.Checked) {
                    String str = "";
                    DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT");
                    Object[] keys = new Object[] { };
                    if (di != null) di.getKeyList(ref keys);
                    if (keys.Length > 0) str = (string)keys[0];
                    
                    sn.set(panel_sn, "COAT_W", str);
                    fpsn.set("SN", sn);
                    extend_defaults();
                }
                else {
                    sn.set(panel_sn, "COAT_W", null);
                    fpsn.set("SN", sn);
                    extend_defaults();
                }
            }
            else if (key == "coat_w") {
                // The COAT_W combo index maps into the COAT key list by position. A new value is
                // stored by path only when it differs from the stored COAT_W.
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);

                String str = "";
                int sel = -1;
                sel = coat_w_cb.SelectedIndex;
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }

                String str0 = "";
                sn.get(panel_sn, "COAT_W", ref str0);

                if (str != str0) {
                    fpsn.set(new Object[] {"SN", panel_sn, "COAT_W"}, str);
                    extend_defaults();
                }
            }
            else if (key == "coat_w_edit") {
                // Same round trip through "*PANEL_EDIT*"/"ITEM"/"NAME" as edge_edit. The dialog is
                // opened with the "COAT" category, and the result is stored under COAT_W.
                string str0 = "";
                if (sn.get(panel_sn, "COAT_W", ref str0)) {
                    Main.cfgSet("*PANEL_EDIT*", "ITEM", "NAME", str0);
                }
                
                if (PanelItemEditDlg.ath_panel_item_edit("COAT")) {
                    String str = str0;
                    Main.cfgGet("*PANEL_EDIT*", "ITEM", "NAME", ref str);
                    if (str != str0) {
                        fpsn.set(new Object[] {"SN", panel_sn, "COAT_W"}, str);
                        extend_defaults();
                    }
                }
            }
            else if (key == "is_coat_r") {
                // Same as is_coat_w, but for COAT_R. It uses the same COAT list.
                if (is_coat_r_chk.Checked) {
                    String str = "";
                    DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT");
                    Object[] keys = new Object[] { };
                    if (di != null) di.getKeyList(ref keys);
                    if (keys.Length > 0) str = (string)keys[0];
                    
                    sn.set(panel_sn, "COAT_R", str);
                    fpsn.set("SN", sn);
                    extend_defaults();
                }
                else {
                    sn.set(panel_sn, "COAT_R", null);                    
                    fpsn.set("SN", sn);
                    extend_defaults();
                }
            }
            else if (key == "coat_r") {
                // Same as coat_w, but it reads coat_r_cb and stores COAT_R.
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "COAT");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);
                String str = "";
                int sel = -1;
                sel = coat_r_cb.SelectedIndex;
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }
                String str0 = "";
                sn.get(panel_sn, "COAT_R", ref str0);
                if (str != str0) {
                    fpsn.set(new Object[] {"SN", panel_sn, "COAT_R"}, str);
                    extend_defaults();
                }
            }
            else if (key == "coat_r_edit") {
                // Same as coat_w_edit, but the result is stored under COAT_R.
                string str0 = "";
                if (sn.get(panel_sn, "COAT_R", ref str0)) {
                    Main.cfgSet("*PANEL_EDIT*", "ITEM", "NAME", str0);
                }
                
                if (PanelItemEditDlg.ath_panel_item_edit("COAT")) {
                    String str = str0;
                    Main.cfgGet("*PANEL_EDIT*", "ITEM", "NAME", ref str);
                    if (str != str0) {
                        fpsn.set(new Object[] {"SN", panel_sn, "COAT_R"}, str);
                        extend_defaults();
                    }
                }
            }
            else if (key == "is_fill") {
                // Ticking selects the first configured FILL key. Its LABEL, looked up under
                // FILL/<key>, is passed through Main.bezGet to form the suffix. The file then gets
                // FILL and GEN/SUFFIX for this section by path.
                if (is_fill_chk.Checked) {
                    String str = "";
                    DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL");
                    Object[] keys = new Object[] { };
                    if (di != null) di.getKeyList(ref keys);
                    if (keys.Length > 0) str = (string)keys[0];

                    string str1 = "";
                    Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL", str, "LABEL", ref str1);
                    String suf = Main.bezGet(str1);

                    sn.set(panel_sn, "GEN", Main.panelFoGen(mat, d, str1));
                    sn.set(panel_sn, "FILL", str);

                    fpsn.set(new Object[] {"SN", panel_sn, "FILL"}, str);
                    fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, suf);
                    extend_defaults();
                }
                else {
                    // Unticking sets FILL and GEN/SUFFIX to null by path.
                    fpsn.set(new Object[] {"SN", panel_sn, "FILL"}, null);
                    fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, null);
                    extend_defaults();
                }
            }
            else if (key == "fill") {
                // The suffix is derived from the LABEL of the selected key, not of the stored one.
                // Both FILL and GEN/SUFFIX are written only when the selected key differs from the
                // stored FILL.
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);
                String str = "";
                int sel = -1;
                sel = fill_cb.SelectedIndex;
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }
                String str0 = "";
                Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL", str, "LABEL", ref str0);
                String str1 = Main.bezGet(str0);
                String str2 = "";
                sn.get(panel_sn, "FILL", ref str2);

                if (str != str2) {
                    fpsn.set(new Object[] {"SN", panel_sn, "FILL"}, str);
                    fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, str1);
                    extend_defaults();
                }
            }
            else if (key == "fill_edit") {
                // After the FILL item dialog confirms, the suffix is taken from the LABEL of the
                // returned name. FILL and GEN/SUFFIX are written only when that name differs from
                // the previous one.
                string str0 = "";
                if (sn.get(panel_sn, "FILL", ref str0)) {
                    Main.cfgSet("*PANEL_EDIT*", "ITEM", "NAME", str0);
                }
                
                if (PanelItemEditDlg.ath_panel_item_edit("FILL")) {
                    String str = str0;
                    Main.cfgGet("*PANEL_EDIT*", "ITEM", "NAME", ref str);
                    String str1 = "";
                    Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "FILL", str, "LABEL", ref str1);
                    String str11 = Main.bezGet(str1);
                    if (str != str0) {
                        fpsn.set(new Object[] {"SN", panel_sn, "FILL"}, str);
                        fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, str11);
                        extend_defaults();
                    }
                }
            }
            else if (key == "is_ins") {
                // Ticked: GEN is rebuilt with Main.panelDmGen from the thickness d. Unticked: GEN
                // is rebuilt with ath_panel_klotz_gen. Both cases clear FILL and write the whole
                // sn item back.
                if (is_ins_chk.Checked) {
                    sn.set(panel_sn, "GEN", Main.panelDmGen(d, "-1"));
                    sn.set(panel_sn, "FILL", null);

                    fpsn.set("SN", sn);
                    extend_defaults();
                }
                else {
                    DataItem gen = ath_panel_klotz_gen(d, null);
                    sn.set(panel_sn, "GEN", gen);
                    sn.set(panel_sn, "FILL", null);

                    fpsn.set("SN", sn);
                    extend_defaults();
                }
            }
            else if (key == "insulation") {
                // Reads the GEN item of this section through the key path [panel_sn, "GEN"] and
                // passes it to LspFcn.athObjEdit. A null result stores nothing and skips the
                // refresh.
                DataKey key0 = new DataKey();
                key0.set(new Object[] { panel_sn, "GEN" });

                DataItem ath_value = null;
                if (sn != null) {
                    ath_value = sn.get(key0);
                }

                DataItem item2 = LspFcn.athObjEdit(ath_value, 1);
                if (item2 != null) {
                    sn.set(panel_sn, "GEN", item2);
                    fpsn.set("SN", sn);
                    extend_defaults();
                }
            }
            else if (key == "is_seal") {
                // The seal kind depends on the material. For "SPACE" it is a selectable SEAL; for
                // any other material, including "", it is a KLOTZ item generated from d and stored
                // directly.
                if (is_seal_chk.Checked) {
                    String seal_type = mat == "SPACE" ? "SEAL" : "KLOTZ";
                    if (seal_type == "KLOTZ") {
                        DataItem gen = ath_panel_klotz_gen(d, null);
                        fpsn.set(new object[] { "SN", panel_sn, "SEAL" }, gen);
                            extend_defaults();
                    }
                    else if (seal_type == "SEAL") {
                        // panelSealInit prepares the sn item for this section. Its SEAL/NAME, when
                        // not empty, preselects the seal dialog through
                        // "*PANEL_EDIT*"/"SEAL"/"NAME"; otherwise that setting is cleared.
                        SolriNia.Ath.panelSealInit(panel_sn, sn);
                        String str = "";
                        sn.get(panel_sn, "SEAL", "NAME", ref str);
                        Main.cfgSet("*PANEL_EDIT*", "SEAL", "NAME", str.Length > 0 ? (Object)str : null);
                        // On confirmation a new SEAL item is built with TYPE "SEAL", VIEW 1 and
                        // the current version. NAME, NBR, SZR, GE1, GD1 and SZR2 are each copied
                        // from the dialog settings only when present. double_value is reused, but
                        // it is set on the item only after a successful read.
                        if (PanelSealSelectDlg.ath_panel_seal_select()) {
                            DataItem di = new DataItem();
                            di.set("TYPE", "SEAL");
                            di.set("VIEW", 1);
                            di.set("VERS", cpl.version());
                            String str1 = "";
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NAME", ref str1)) {
                                di.set("NAME", str1);
                            }
                            int int_value = 0;
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NBR", ref int_value)) {
                                di.set( "NBR", int_value );
                            }
                            double double_value = 0.0;
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR", ref double_value)) {
                                di.set("SZR", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GE1", ref double_value)) {
                                di.set("GE1", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GD1", ref double_value)) {
                                di.set("GD1", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR2", ref double_value)) {
                                di.set("SZR2", double_value);
                            }
                            
                            fpsn.set(new Object[] {"SN", panel_sn, "SEAL"}, di);
                            extend_defaults();
                        }
                        else {
                            extend_defaults();
                        }
                    }
                        
                }
                else
                 {
                    // Unticking marks a "SPACE" panel's seal with TYPE "NUL" and keeps the rest of
                    // the SEAL item. For other materials the whole SEAL entry is set to null.
                    if (mat == "SPACE") fpsn.set(new object[] {"SN", panel_sn, "SEAL", "TYPE"}, "NUL");
                    else fpsn.set(new object[] {"SN", panel_sn, "SEAL"}, null);
                    extend_defaults();
                }
                
            }
            else if (key == "seal") {
                // For any material other than "SPACE", the "SEAL" choice is removed from the key
                // list, which shifts the combo positions. Example: keys [KLOTZ, SEAL, BAR] become
                // [KLOTZ, BAR], so combo index 1 selects BAR.
                String seal_obj_typ = "";
                sn.get(panel_sn, "SEAL", "TYPE", ref seal_obj_typ);
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "SEAL");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);
                if (mat != "SPACE" && CplArray.Contains(keys, "SEAL")) keys = CplArray.Remove(keys, "SEAL");

                // von combobox karteireiter auswahl
                String str = "";
                int sel = -1;
                sel = seal_cb.SelectedIndex;
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }

                // Acts only when the chosen type differs from the stored SEAL/TYPE. A type other
                // than SEAL, KLOTZ or BAR does nothing.
                if (str != seal_obj_typ) {
                    // Same seal dialog flow as is_seal. Here a cancelled dialog neither writes nor
                    // refreshes.
                    if (str == "SEAL")         {
                        SolriNia.Ath.panelSealInit(panel_sn, sn);
                        String str1 = "";
                        sn.get(panel_sn, "SEAL", "NAME", ref str1);
                        Main.cfgSet("*PANEL_EDIT*", "SEAL", "NAME", str1.Length > 0 ? (Object)str1 : null);
                        if (PanelSealSelectDlg.ath_panel_seal_select()) {
                            DataItem di1 = new DataItem();
                            di1.set("TYPE", "SEAL");
                            di1.set("VIEW", 1);
                            di1.set("VERS", cpl.version());
                            String str2 = "";
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NAME", ref str2)) {
                                di1.set("NAME", str2);
                            }
                            int int_value = 0;
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NBR", ref int_value)) {
                                di1.set("NBR", int_value);
                            }
                            double double_value = 0.0;
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR", ref double_value)) {
                                di1.set("SZR", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GE1", ref double_value)) {
                                di1.set("GE1", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GD1", ref double_value)) {
                                di1.set("GD1", double_value);
                            }
                            if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR2", ref double_value)) {
                                di1.set("SZR2", double_value);
                            }
                            fpsn.set(new Object[] {"SN", panel_sn, "SEAL"}, di1);
                            extend_defaults();
                        }
                    }
                    else if (str == "KLOTZ") {
                        di = ath_panel_klotz_gen(d, null);
                        fpsn.set(new object[] { "SN", panel_sn, "SEAL" }, di);
                            extend_defaults();
                    }
                    else if (str == "BAR") {
                        Ename ename = new Ename();
                        ename = LspDlg.ObjSelect("BAR", null, this.Handle.ToInt64());
                        if (ename != null) {
                            DataItem item2 = new DataItem();
                            item2.set("TYPE", "BAR");
                            item2.set("VIEW", 3);
                            item2.set("VERS", cpl.version());
                            item2.set("NAME", ename);
                            fpsn.set(new Object[]
                            {
                                "SN", panel_sn, "SEAL"
                            }, item2);
                        }
                        extend_defaults();
                    }
                }
            }
            else if (key == "seal_edit") {
                // Editing depends on the stored SEAL/TYPE. Any other type, including none, does
                // nothing.
                String type = "";
                sn.get(panel_sn, "SEAL", "TYPE", ref type);
                if ("SEAL" == type) {
                    // Runs the same SEAL dialog flow as is_seal. The new item replaces SEAL only
                    // on confirmation.
                    SolriNia.Ath.panelSealInit(panel_sn, sn);
                    String str = "";
                    sn.get(panel_sn, "SEAL", "NAME", ref str);
                    Main.cfgSet("*PANEL_EDIT*", "SEAL", "NAME", str.Length > 0 ? (Object)str : null);
                    if (PanelSealSelectDlg.ath_panel_seal_select()) {
                        DataItem di = new DataItem();
                        di.set("TYPE", "SEAL");
                        di.set("VIEW", 1);
                        di.set("VERS", cpl.version());
                        String str1 = "";
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NAME", ref str1)) {
                            di.set("NAME", str1);
                        }
                        int int_value = 0;
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "NBR", ref int_value)) {
                            di.set("NBR", int_value);
                        }
                        double double_value = 0.0;
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR", ref double_value)) {
                            di.set("SZR", double_value);
                        }
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GE1", ref double_value)) {
                            di.set("GE1", double_value);
                        }
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "GD1", ref double_value)) {
                            di.set("GD1", double_value);
                        }
                        if (Main.cfgGet("*PANEL_EDIT*", "SEAL", "SZR2", ref double_value)) {
                            di.set("SZR2", double_value);
                        }
                        fpsn.set(new Object[] {"SN", panel_sn, "SEAL"}, di);
                        extend_defaults();
                    }
                }
                else if ("KLOTZ" == type) {
                    DataItem seal = fp.get(new object[] { "SN", panel_sn, "SEAL" });
                    DataItem item2 = LspFcn.athObjEdit(seal, 1);
                    if (item2 != null) {
                        fp.set(new object[] { "SN", panel_sn, "SEAL" }, item2);
                        extend_defaults();
                    }
                }
                else if ("BAR" == type) {
                    Ename name = new Ename();
                    fpsn.get(new Object[] {"SN", panel_sn, "SEAL", "NAME"}, ref name);
                    Ename ename = new Ename();
                    ename = LspDlg.ObjSelect("BAR", name, this.Handle.ToInt64());
                    if (ename != null) {
                        DataItem item2 = new DataItem();
                        item2.set("TYPE", "BAR");
                        item2.set("VIEW", 3);
                        item2.set("VERS", cpl.version());
                        item2.set("NAME", ename);
                        fpsn.set(new Object[]
                        {
                            "SN", panel_sn, "SEAL"
                        }, item2);
                        extend_defaults();
                    }
                }
            }
            else if (key == "is_resin") {
                // Ticking resin sets SEAL, both coats, FILL, EDGE, EDGE_ANG and CHAMFER of this
                // section to null. It then rebuilds GEN with MAT "SYSTEM", the resin label's
                // suffix and a TXTGEN code, and regenerates it through Main.objGen.
                if (is_resin_chk.Checked) {
                    string str = "";
                    DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN");
                    Object[] keys = new Object[] { };
                    if (di != null) di.getKeyList(ref keys);
                    if (keys.Length > 0) str = (string)keys[0];

                    string str1 = "";
                    Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN", str, "LABEL", ref str1);
                    String str11 = Main.bezGet(str1);
                    
                    fpsn.set(new object[] { "SN", panel_sn, "SEAL" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "COAT_W" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "COAT_R" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "FILL" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "EDGE" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "EDGE_ANG" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "CHAMFER" }, null);

                    DataItem di0 = fpsn.get(new object[] { "SN", panel_sn, "GEN" });
                    string type = "";
                    di0.get("TYPE", ref type);
                    di0.set("MAT", "SYSTEM");
                    di0.set("SUFFIX", str11);
                    di0.set("TXTGEN", 0x1a04);
                    Main.objGen(ref di0);
                    
                    // The regenerated GEN is stored together with MAT "SYSTEM" and the chosen
                    // RESIN key, so later reads of this section see "SYSTEM" as its material.
                    fpsn.set(new object[] { "SN", panel_sn, "MAT" }, "SYSTEM");
                    fpsn.set(new object[] { "SN", panel_sn, "RESIN" }, str);
                    fpsn.set(new object[] {"SN", panel_sn, "GEN"}, di0);
                    
                    extend_defaults();
                }
                else {
                    // Unticking sets RESIN and GEN/SUFFIX to null and writes a different TXTGEN
                    // code into GEN.
                    fpsn.set(new object[] { "SN", panel_sn, "RESIN" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "GEN", "SUFFIX" }, null);
                    fpsn.set(new object[] { "SN", panel_sn, "GEN", "TXTGEN" }, 0x1206);
                    extend_defaults();
                }
            }
            else if (key == "resin") {
                // Same pattern as fill: the suffix comes from the selected key's LABEL, and RESIN
                // and GEN/SUFFIX are written only when the key changes.
                DataItem di = Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN");
                Object[] keys = new Object[] { };
                if (di != null) di.getKeyList(ref keys);
                String str = "";
                int sel = -1;
                sel = resin_cb.SelectedIndex;
                if (keys.Length > 0 && sel != -1 && sel < keys.Length) {
                    str = (string)keys[sel];
                }
                String str0 = "";
                Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN", str, "LABEL", ref str0);
                String str1 = Main.bezGet(str0);
                String str2 = "";
                sn.get(panel_sn, "RESIN", ref str2);

                if (str != str2) {
                    fpsn.set(new Object[] {"SN", panel_sn, "RESIN"}, str);
                    fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, str1);
                    extend_defaults();
                }
            }
            else if (key == "resin_edit") {
                // Same as fill_edit, using the "RESIN" item dialog and the RESIN key.
                string str0 = "";
                if (sn.get(panel_sn, "RESIN", ref str0)) {
                    Main.cfgSet("*PANEL_EDIT*", "ITEM", "NAME", str0);
                }
                
                if (PanelItemEditDlg.ath_panel_item_edit("RESIN")) {
                    String str = str0;
                    Main.cfgGet("*PANEL_EDIT*", "ITEM", "NAME", ref str);
                    String str1 = "";
                    Main.cfgGet("*ATH_OBJ_PROP*", "*ATH_PANEL*", "RESIN", str, "LABEL", ref str1);
                    String str11 = Main.bezGet(str1);
                    
                    if (str != str0) {
                        fpsn.set(new Object[] {"SN", panel_sn, "RESIN"}, str);
                        fpsn.set(new Object[] {"SN", panel_sn, "GEN", "SUFFIX"}, str11);
                        extend_defaults();
                    }
                }
            }
            else if (key == "is_easy") {
                // The last picked EDGE object, remembered in "*PANEL_EDIT*"/"EDGE_OBJ", preselects
                // the picker. When no such value is stored, the picker gets null.
                Ename ename = new Ename();
                if (!Main.cfgGet("*PANEL_EDIT*", "EDGE_OBJ", ref ename))
                    ename = null;
                
                // A picked object is remembered in the settings, and its panel data is opened to
                // copy its "EDGE" item into SN/panel_sn/EASY/EDGE. If it has no EDGE item, EASY is
                // left unchanged but the dialog is still refreshed.
                if (is_easy_chk.Checked) {
                    Ename ename2 = new Ename();
                    ename2 = LspDlg.ObjSelect("EDGE", ename, this.Handle.ToInt64());
                    if (ename2 != null) {
                        Main.cfgSet("*PANEL_EDIT*", "EDGE_OBJ", ename2);
                        DtaFilePointer fp2 = DtaFilePointer.open(DtaType.PANEL, DtaFilePointer.kReadWrite, ename2);
                        DataItem di = fp2.get(new DataKey("EDGE"));
                        if (di != null) {
                            fp.set(new object[] { "SN", panel_sn, "EASY", "EDGE" }, di);
                            // SIDE is set to null for section 0 and to 1 for the section numbered
                            // sns.Length-1. Example: with 3 sections that is section 2. Any other
                            // section keeps its SIDE.
                            if (panel_sn == 0) {
                                fp.set(new object[] { "SN", panel_sn, "EASY", "SIDE" }, null);
                            }
                            else if (panel_sn == (sns.Length - 1)) {
                                fp.set(new object[] { "SN", panel_sn, "EASY", "SIDE" }, 1);
                            }
                        }
                        // The second pointer is closed before the refresh.
                        DtaFilePointer.close(ref fp2);
                        extend_defaults();
                    }
                    else
                    {
                        fp.set(new object[] { "SN", panel_sn, "EASY" }, null);
                        extend_defaults();
                    }
                }
                else
                {
                    fp.set(new object[] { "SN", panel_sn, "EASY" }, null);
                    extend_defaults();
                }
            }
            else if (key == "easy_side") {
                // Stores SIDE as 1 or null through lobjSet and only redraws the image, without
                // calling extend_defaults.
                fp.lobjSet(new object[] {"SN", panel_sn, "EASY", "SIDE" },easy_side_chk.Checked ? (object)1 : null);
                image();
            }
            else if (key == "easy_obj") {
                // Re-picks the EDGE object and copies its EDGE item in the same way as is_easy,
                // but SIDE is not changed. Cancelling leaves everything as it was.
                Ename ename = new Ename();
                Main.cfgGet("*PANEL_EDIT*", "EDGE_OBJ", ref ename);

                Ename ename2 = new Ename();
                ename2 = LspDlg.ObjSelect("EDGE", ename, this.Handle.ToInt64());
                if (ename2 != null) {
                    Main.cfgSet("*PANEL_EDIT*", "EDGE_OBJ", ename2);
                    DtaFilePointer fp2 = DtaFilePointer.open(DtaType.PANEL, DtaFilePointer.kReadWrite, ename2);
                    DataItem di = fp2.get(new DataKey("EDGE"));
                    if (di != null) {
                        fp.set(new object[] { "SN", panel_sn, "EASY", "EDGE" }, di);
                    }
                    DtaFilePointer.close(ref fp2);
                    extend_defaults();
                }
            }
            // Closing happens for every key, including keys that wrote nothing. fpsn is closed
            // first, then fp.
            DtaFilePointer.close(ref fpsn);
            DtaFilePointer.close(ref fp);
        }
    }
}
