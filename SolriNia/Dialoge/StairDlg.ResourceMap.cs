/*
 * Fills RSC_MAP for the stair dialog with one CplForm.CtrlResourceItem per control, then calls upd
 * with the tag "RSC" and the form's Controls collection. Each item pairs a control name with a
 * resource key and a German text. Most names are read from a control field's Name property, while
 * some are given as literal strings ending in ".InternalButton". The entries run in source order
 * through the preset, course, distortion, step, beam, output and admin pages. The method only
 * appends to RSC_MAP, and upd comes after the last Add, so every entry is in the map when upd
 * runs.
 */
using System.Windows.Forms;


using SolriNia.Basics;
using SolriNia.Controls;





namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {

        /******************
         * 
         *  setRscMAP()
         * 
         ******************/
        private void setRscMAP()
        {
            /* Buttons */
            RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            // Only these two buttons use keys from the DLG_ range; every other entry in this
            // method uses a key starting with ATH_STAIR_ or ATH_CS_STAIR_. Their names come from
            // btn_OK.Name and btn_Cancel.Name, so renaming the controls in the designer keeps
            // these entries in step.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));



            #region Preset-Page Controls
            // The preset page opens with its tab page entry. The course, distortion, step, beam,
            // output and admin pages below are introduced the same way, so a tab page's caption is
            // added with the same item type as a label or group box.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(preset_tab.Name, "ATH_STAIR_128", "Vorgaben"));

            //Treppenlauf
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_course_mp.InternalButton", "ATH_STAIR_111", "Treppenlauf"));
            // Group box gb1 is added first and its labels and radio buttons follow. Later groups
            // keep this order of box, then contents. That order is the only grouping the list has,
            // because each item receives only a name and two strings and holds no link to its
            // container.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb1.Name, "ATH_STAIR_169", "Grunddaten"));
            // ATH_STAIR_007 also labels lbl1 on the step page. With a backslash, space and <
            // appended, it labels height_btn, height2_btn and height3_btn on the course page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height_lbl.Name, "ATH_STAIR_007", "Höhendifferenz"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(len_lbl.Name, "ATH_STAIR_170", "Treppenlänge"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width_lbl.Name, "ATH_STAIR_171", "Treppenbreite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_lbl.Name, "ATH_STAIR_141", "Antritt"));
            // Start and end each get a pair of radios, and both pairs reuse ATH_STAIR_125 and
            // ATH_STAIR_126. The course page repeats the same keys for its 2, 3 and 4 numbered
            // radio sets, so sixteen radio entries in this method draw on just these two keys. One
            // radio cannot get a different text through this table without a new key.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_s_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_a_radio.Name, "ATH_STAIR_126", "Auftritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_lbl.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_s_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_a_radio.Name, "ATH_STAIR_126", "Auftritt"));


            // Lauflinie group: the inner and outer radios use ATH_STAIR_157 and ATH_STAIR_156.
            // These are the same keys that len_i_radio and len_a_radio use in the segment section
            // of the course page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb2.Name, "ATH_STAIR_112", "Lauflinie"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(d_lbl.Name, "ATH_STAIR_172", "Abstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_rel_i_radio.Name, "ATH_STAIR_157", "Innen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_rel_a_radio.Name, "ATH_STAIR_156", "Außen"));
            // ATH_STAIR_231 is reused by radius_txt_lbl in the distortion group below. Keys are
            // not unique per entry, so searching this method for a key can find several controls.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(r_lbl.Name, "ATH_STAIR_231", "Radius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_rel_hr_chk.Name, "ATH_STAIR_173", "Handlauf einbeziehen"));


            // Unlike the entries around it, this name is a literal string rather than a field's
            // Name, so the compiler does not check it. If the control behind
            // "preset_step_mp.InternalButton" is renamed, this string has to be edited by hand.
            // The same holds for every other entry ending in .InternalButton.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_step_mp.InternalButton", "ATH_STAIR_107", "Stufen"));
            // Group gb3 holds four labels with their own keys. ATH_STAIR_175 returns on lbl13 and
            // ATH_STAIR_178 on lbl8 in the step page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb3.Name, "ATH_STAIR_174", "Steigungsverhältnis"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(v_lbl.Name, "ATH_STAIR_175", "Vorgabe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(min_lbl.Name, "ATH_STAIR_176", "Minimum"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(max_lbl.Name, "ATH_STAIR_177", "Maximum"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(val_lbl.Name, "ATH_STAIR_178", "Schrittmaß"));


            // ATH_STAIR_167 on a_thick_lbl is shared by eight more entries: is_thick_chk,
            // f_thick_lbl, p_thick_lbl, height_girder_lbl, height_ladder_lbl, thick_lbl, lbl18 and
            // lbl20. All of them carry the text Dicke.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb4.Name, "ATH_STAIR_179", "Trittstufe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(a_lbl.Name, "ATH_STAIR_126", "Auftritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_a_fix_chk.Name, "ATH_STAIR_180", "Stufenbreite fix"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(u_lbl.Name, "ATH_STAIR_181", "Untertritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(a_thick_lbl.Name, "ATH_STAIR_167", "Dicke"));

            // Group gb5: s_lbl reuses ATH_STAIR_125, and the two radios is_s_back_radio and
            // is_s_inter_radio have their own keys, 182 and 183.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb5.Name, "ATH_STAIR_117", "Setzstufe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(s_lbl.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_thick_chk.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_s_back_radio.Name, "ATH_STAIR_182", "Gegengesetzt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_s_inter_radio.Name, "ATH_STAIR_183", "Zwischengesetzt"));

            // ATH_STAIR_130 is used three times: for this literal button name, for gb6 on the next
            // line, and for distort_tab further down. The button, its group and the tab therefore
            // share one text.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_distort_mp.InternalButton", "ATH_STAIR_130", "Verziehung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb6.Name, "ATH_STAIR_130", "Verziehung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(radius_txt_lbl.Name, "ATH_STAIR_231", "Radius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(a_min_distort_lbl.Name, "ATH_STAIR_198", "Auftritt min."));


            // Method group gb7 holds six radios with the consecutive keys ATH_STAIR_225 through
            // ATH_STAIR_230, one key each. None of these keys is used elsewhere in this method.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb7.Name, "ATH_STAIR_224", "Methode"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_radial_radio.Name, "ATH_STAIR_225", "Radial"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_evolute_radio.Name, "ATH_STAIR_226", "Fluchtlinienmethode"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_arc_radio.Name, "ATH_STAIR_227", "Kreisbogenmethode"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_angle_radio.Name, "ATH_STAIR_228", "Winkelmethode"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_trapez_radio.Name, "ATH_STAIR_229", "Trapezmethode"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(method_batch_radio.Name, "ATH_STAIR_230", "Rechenmethode"));

            // right_radio and left_radio take ATH_STAIR_154 and ATH_STAIR_153. These keys also
            // title gb23 and gb22 on the course page and serve right_chk and left_chk on the beam
            // page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_spiral_mp.InternalButton", "ATH_STAIR_194", "Gewendelt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb8.Name, "ATH_STAIR_151", "Wendel"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(direction_lbl.Name, "ATH_STAIR_195", "Richtung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(right_radio.Name, "ATH_STAIR_154", "Rechts"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(left_radio.Name, "ATH_STAIR_153", "Links"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rc_lbl.Name, "ATH_STAIR_196", "Innenradius"));
            // ATH_STAIR_198 is shared by a_min_spiral_lbl, by a_min_distort_lbl above and by
            // a_min_lbl on the distortion page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(a_min_spiral_lbl.Name, "ATH_STAIR_198", "Auftritt min."));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(ang_lbl.Name, "ATH_STAIR_199", "Winkel Wendeltreppe"));

            // ATH_STAIR_113 appears only on this literal button, and gb9 under it takes
            // ATH_STAIR_116. In the distortion, string, girder, ladder and rail sections, by
            // contrast, the button and its group share one key.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_platform_mp.InternalButton", "ATH_STAIR_113", "Podest"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb9.Name, "ATH_STAIR_116", "Treppenauge"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_line_radio.Name, "ATH_STAIR_150", "Gerade"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_arch_radio.Name, "ATH_STAIR_200", "Gekrümmt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(stairwell_txt_lbl.Name, "ATH_STAIR_138", "Breite"));

            // gb10 and gb11 below are built the same way. Each has an overall box and a build-up
            // box (gb10_1/gb10_2 and gb11_1/gb11_2), with labels prefixed f_ here and p_ there. Of
            // their eleven entries each, only the group title and the first radio differ in key:
            // 141 and 201 here, 142 and 204 there.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb10.Name, "ATH_STAIR_141", "Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_floor_radio.Name, "ATH_STAIR_201", "Fussboden"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_platform_radio.Name, "ATH_STAIR_202", "Geschossdecke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_stair_radio.Name, "ATH_STAIR_143", "Zwischenpodest"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb10_1.Name, "ATH_CS_STAIR_002", "Gesamt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(f_thick_lbl.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(f_dx_lbl.Name, "ATH_STAIR_203", "Einstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb10_2.Name, "ATH_CS_STAIR_003", "Aufbau"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(f_floor_lbl.Name, "ATH_STAIR_201", "Fussboden"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(f_ceil_lbl.Name, "ATH_CS_STAIR_004", "Decke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(f_wall_lbl.Name, "ATH_STAIR_251", "Wand"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb11.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_wall_radio.Name, "ATH_STAIR_204", "Geschosswand"));
            // is_ceiling_radio uses ATH_STAIR_202 like is_platform_radio in gb10, and
            // is_landing_radio uses ATH_STAIR_143 like is_stair_radio. The radios differ in name
            // but not in key.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_ceiling_radio.Name, "ATH_STAIR_202", "Geschossdecke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_landing_radio.Name, "ATH_STAIR_143", "Zwischenpodest"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb11_1.Name, "ATH_CS_STAIR_002", "Gesamt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(p_thick_lbl.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(p_dx_lbl.Name, "ATH_STAIR_203", "Einstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb11_2.Name, "ATH_CS_STAIR_003", "Aufbau"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(p_floor_lbl.Name, "ATH_STAIR_201", "Fussboden"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(p_ceil_lbl.Name, "ATH_CS_STAIR_004", "Decke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(p_wall_lbl.Name, "ATH_STAIR_251", "Wand"));

            // gb12 is followed by two sub-boxes, gb12_1 and gb12_2, each holding one label keyed
            // ATH_CS_STAIR_001. The girder and ladder sections here and the three beam-page
            // sections repeat this pair, giving twelve labels on that key in this method.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_string_chk_mp.InternalButton", "ATH_STAIR_122", "Wange"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb12.Name, "ATH_STAIR_122", "Wange"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width_string_lbl.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_string_lbl.Name, "ATH_STAIR_172", "Abstand"));
            // top_string_lbl is a label, but the entry that follows on ATH_STAIR_212, is_bot_chk,
            // is a check box. ATH_STAIR_213 reappears on c_top_lbl, and ATH_STAIR_212 on
            // bot_txt_lbl, bot_girder_lbl and b_bot_lbl.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(top_string_lbl.Name, "ATH_STAIR_213", "Oberer Besteck"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_bot_chk.Name, "ATH_STAIR_212", "Unterer Besteck"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb12_1.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart_lbl.Name, "ATH_CS_STAIR_001", "Stil"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb12_2.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive_lbl.Name, "ATH_CS_STAIR_001", "Stil"));

            // The side/middle radios (214, 215), the two distance labels (216, 217) and the three
            // layout radios (237 to 239) use the same keys as the girder group on the beam page.
            // Both groups add them in the same order.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_girder_chk_mp.InternalButton", "ATH_STAIR_205", "Holm/ Unterzug"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb13.Name, "ATH_STAIR_205", "Holm/ Unterzug"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_side_radio.Name, "ATH_STAIR_214", "Beidseitig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_mid_radio.Name, "ATH_STAIR_215", "Mittig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_left_txt_lbl.Name, "ATH_STAIR_216", "Abstand links"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_right_txt_lbl.Name, "ATH_STAIR_217", "Abstand rechts"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width_girder_lbl.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_lin_radio.Name, "ATH_STAIR_237", "Kompakt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_trav_radio.Name, "ATH_STAIR_238", "Traversen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_step_radio.Name, "ATH_STAIR_239", "Stufenweise"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(bot_girder_lbl.Name, "ATH_STAIR_212", "Unterer Besteck"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height_girder_lbl.Name, "ATH_STAIR_167", "Dicke"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb13_1.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart_lbl2.Name, "ATH_CS_STAIR_001", "Stil"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb13_2.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive_lbl2.Name, "ATH_CS_STAIR_001", "Stil"));

            // width_ladder_lbl, dist_ladder_lbl, height_ladder_lbl and off_ladder_lbl use 138,
            // 172, 167 and 240. These are matched one for one by label1, lbl19_1, lbl20 and
            // off_lbl on the beam page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_ladder_chk_mp.InternalButton", "ATH_STAIR_206", "Leiterholm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb14.Name, "ATH_STAIR_206", "Leiterholm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width_ladder_lbl.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_ladder_lbl.Name, "ATH_STAIR_172", "Abstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height_ladder_lbl.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(off_ladder_lbl.Name, "ATH_STAIR_240", "Verschiebung"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb14_1.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart_lbl3.Name, "ATH_CS_STAIR_001", "Stil"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb14_2.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive_lbl3.Name, "ATH_CS_STAIR_001", "Stil"));

            // gb15 holds height and diameter, then gb16 and gb17 each hold one distance label
            // keyed ATH_STAIR_172, the key of d_lbl and the other plain distance labels.
            // dist_inp_btn on the course page uses a different key, ATH_STAIR_160.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("preset_rail_mp.InternalButton", "ATH_STAIR_121", "Handlauf"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb15.Name, "ATH_STAIR_121", "Handlauf"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(hr_height_lbl.Name, "ATH_STAIR_207", "Höhe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rail_d_lbl.Name, "ATH_STAIR_208", "Durchmesser"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb16.Name, "ATH_STAIR_242", "Wand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(hrd_wall_lbl.Name, "ATH_STAIR_172", "Abstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb17.Name, "ATH_STAIR_241", "Frei"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(hrd_free_lbl.Name, "ATH_STAIR_172", "Abstand"));
            // ATH_STAIR_161 on rel_lbl is shared with landing_lbl on the course page. The three
            // radios mix ranges: ATH_CS_STAIR_005 and 006, plus ATH_STAIR_114, which is also the
            // key of step2_lbl.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rel_lbl.Name, "ATH_STAIR_161", "Bezug"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rel_stair_radio.Name, "ATH_CS_STAIR_005", "Treppe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rel_step_radio.Name, "ATH_STAIR_114", "Stufe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rel_string_radio.Name, "ATH_CS_STAIR_006", "Wangenmitte"));
            #endregion 




            #region Course-Page Controls
            // The course tab and gb19 share ATH_STAIR_129, and gb18 uses its own key, 133. The
            // entries after this follow the three layouts commented Eigenschaften, Kurve-Linie and
            // Gerade. Each layout has an angle label, a height button, an absolute label and
            // start/end controls.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(course_tab.Name, "ATH_STAIR_129", "Lauf"));

            // Layout
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb18.Name, "ATH_STAIR_133", "Läufe"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb19.Name, "ATH_STAIR_129", "Lauf"));

            //Lauf/ Eigenschaften
            RSC_MAP.Add(new CplForm.CtrlResourceItem("main_course_prop_mp.InternalButton", "ATH_STAIR_136", "Eigenschaften"));
            // ATH_STAIR_137 labels six angle controls in this method: dir_lbl, dir2_lbl, dir3_lbl,
            // dir4_lbl, landing_dir_lbl and landing_dir2_lbl.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dir_lbl.Name, "ATH_STAIR_137", "Winkel"));
            // The key is ATH_STAIR_007 followed by a backslash, a space and <, because \\ in a C#
            // literal stands for one backslash. The key is 16 characters long, and the German text
            // ends in the same space and <. The plain ATH_STAIR_007 on height_lbl and lbl1 is a
            // different string.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height_btn.Name, "ATH_STAIR_007\\ <", "Höhendifferenz <"));
            // abs_lbl, abs2_lbl and abs3_lbl all use ATH_STAIR_140.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(abs_lbl.Name, "ATH_STAIR_140", "absolut"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start2_lbl.Name, "ATH_STAIR_141", "Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end2_lbl.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_s2_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_a2_radio.Name, "ATH_STAIR_126", "Auftritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_s2_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_a2_radio.Name, "ATH_STAIR_126", "Auftritt"));

            //Lauf/ Kurve-Linie
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dir2_lbl.Name, "ATH_STAIR_137", "Winkel"));
            // radius_lbl and spd_step_lbl use keys 146 and 147, which no other entry uses.
            // step_lbl reuses ATH_STAIR_107, the key of step_tab and of the preset and output step
            // buttons.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(radius_lbl.Name, "ATH_STAIR_146", "Aussenradius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(spd_step_lbl.Name, "ATH_STAIR_147", "Spindelradius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height2_btn.Name, "ATH_STAIR_007\\ <", "Höhendifferenz <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(abs2_lbl.Name, "ATH_STAIR_140", "absolut"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(step_lbl.Name, "ATH_STAIR_107", "Stufen"));
            // is_fix_radio and is_over_radio are the only entries keyed 148 and 149.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_fix_radio.Name, "ATH_STAIR_148", "Eingespannt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_over_radio.Name, "ATH_STAIR_149", "Kragarm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start3_lbl.Name, "ATH_STAIR_141", "Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end3_lbl.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_s3_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_a3_radio.Name, "ATH_STAIR_126", "Auftritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_s3_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_a3_radio.Name, "ATH_STAIR_126", "Auftritt"));

            //Lauf/ Gerade
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dir3_lbl.Name, "ATH_STAIR_137", "Winkel"));
            // width3_lbl reuses 138. rc2_lbl uses ATH_STAIR_139, while rc_lbl in the preset spiral
            // group uses ATH_STAIR_196 for the same German text, so the two labels take their
            // texts through separate keys.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width3_lbl.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(rc2_lbl.Name, "ATH_STAIR_139", "Innenradius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(height3_btn.Name, "ATH_STAIR_007\\ <", "Höhendifferenz <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(abs3_lbl.Name, "ATH_STAIR_140", "absolut"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start4_lbl.Name, "ATH_STAIR_141", "Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end4_lbl.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_s4_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(start_is_a4_radio.Name, "ATH_STAIR_126", "Auftritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_s4_radio.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(end_is_a4_radio.Name, "ATH_STAIR_126", "Auftritt"));


            #region Lauf/ Kurve/Gerade/ Segmente / Abschnitte
            // len_btn and width_btn use suffixed keys built on ATH_STAIR_155 and ATH_STAIR_138.
            // The plain ATH_STAIR_155 appears in no entry here, while the plain 138 labels
            // width3_lbl and several others.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("main_course_segm_mp.InternalButton", "ATH_STAIR_145", "Abschnitte"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(len_btn.Name, "ATH_STAIR_155\\ <", "Länge <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width_btn.Name, "ATH_STAIR_138\\ <", "Breite <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(len_a_radio.Name, "ATH_STAIR_156", "Aussen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(len_i_radio.Name, "ATH_STAIR_157", "Innen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(step2_lbl.Name, "ATH_STAIR_114", "Stufe"));
            #endregion



            // gb22 and gb23 mirror each other. Each holds an is_hr_*_chk keyed ATH_STAIR_121 and a
            // free/wall radio pair keyed 241 and 251, so only their titles, 153 and 154, tell the
            // sides apart.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb21.Name, "ATH_STAIR_121", "Handlauf"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb22.Name, "ATH_STAIR_153", "Links"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_hr_left_chk.Name, "ATH_STAIR_121", "Handlauf"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_free_left_radio.Name, "ATH_STAIR_241", "Frei"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_wall_left_radio.Name, "ATH_STAIR_251", "Wand"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb23.Name, "ATH_STAIR_154", "Rechts"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_hr_right_chk.Name, "ATH_STAIR_121", "Handlauf"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_free_right_radio.Name, "ATH_STAIR_241", "Frei"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_wall_right_radio.Name, "ATH_STAIR_251", "Wand"));

            #region Lauf/ Zwischenpodest

            // depth_inp_btn and dist_inp_btn use keys with the \ < suffix, built on ATH_STAIR_159
            // and 160. The plain 159 labels depth4_lbl further down, while the plain 160 appears
            // in no entry here.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("main_course_landing_chk_mp.InternalButton", "ATH_STAIR_143", "Zwischenpodest"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_divide_chk.Name, "ATH_STAIR_158", "Dreiläufig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depth_inp_btn.Name, "ATH_STAIR_159\\ <", "Tiefe <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_inp_btn.Name, "ATH_STAIR_160\\ <", "Abstand <"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_lbl.Name, "ATH_STAIR_161", "Bezug"));
            // The three side radios use 162, 215 and 163. Keys 162 and 163 are shared with
            // lbl_start, lbl_end, lbl_start2 and lbl_end2 on the distortion page, and 215 with
            // is_mid_radio and b_mid_radio.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_side_s_radio.Name, "ATH_STAIR_162", "Start"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_side_m_radio.Name, "ATH_STAIR_215", "Mittig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_side_e_radio.Name, "ATH_STAIR_163", "Ende"));
            // Two angle rows follow, each made of a label keyed ATH_STAIR_144 and an angle label
            // keyed 137. landing_angle2_lbl and landing_dir2_lbl repeat the first pair.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_angle_lbl.Name, "ATH_STAIR_144", "Start bei"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_dir_lbl.Name, "ATH_STAIR_137", "Winkel"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_angle2_lbl.Name, "ATH_STAIR_144", "Start bei"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(landing_dir2_lbl.Name, "ATH_STAIR_137", "Winkel"));


            // gb20 has two rows of three radios, introduced by label2 and label3. Both rows use
            // 232, 202 and 143 in that order, so only the radio names separate them.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb20.Name, "ATH_STAIR_164", "Art"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(label2.Name, "ATH_STAIR_141", "Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_wall2_radio.Name, "ATH_STAIR_232", "Baukörper"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_platform2_radio.Name, "ATH_STAIR_202", "Geschossdecke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_landing2_radio.Name, "ATH_STAIR_143", "Zwischenpodest"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(label3.Name, "ATH_STAIR_142", "Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arr_wall_radio.Name, "ATH_STAIR_232", "Baukörper"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arr_platform_radio.Name, "ATH_STAIR_202", "Geschossdecke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arr_landing_radio.Name, "ATH_STAIR_143", "Zwischenpodest"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb24.Name, "ATH_STAIR_166", "Abmaße"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dir4_lbl.Name, "ATH_STAIR_137", "Winkel"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(width4_lbl.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depth4_lbl.Name, "ATH_STAIR_159", "Tiefe"));


            // thick_lbl and dx_depart_lbl use ATH_STAIR_167 and 203, shared with the gb10_1 and
            // gb11_1 boxes. dx_arrive_lbl has the separate key ATH_CS_STAIR_007.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb26.Name, "ATH_CS_STAIR_002", "Gesamt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(thick_lbl.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dx_depart_lbl.Name, "ATH_STAIR_203", "Einstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dx_arrive_lbl.Name, "ATH_CS_STAIR_007", "Einstand Austritt"));


            // gb27 and its three labels use exactly the keys of gb10_2 and gb11_2 on the preset
            // page: ATH_CS_STAIR_003, ATH_STAIR_201, ATH_CS_STAIR_004 and ATH_STAIR_251.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb27.Name, "ATH_CS_STAIR_003", "Aufbau"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(floor_lbl.Name, "ATH_STAIR_201", "Fussboden"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(ceil_lbl.Name, "ATH_CS_STAIR_004", "Decke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(wall_lbl.Name, "ATH_STAIR_251", "Wand"));
            #endregion 



            // gb28 and its two radios repeat the keys 116, 150 and 200 of gb9 and its radios on
            // the preset page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb28.Name, "ATH_STAIR_116", "Treppenauge"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(stairwell_txt_lbl.Name, "ATH_STAIR_231", "Radius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_lin2_radio.Name, "ATH_STAIR_150", "Gerade"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_arch2_radio.Name, "ATH_STAIR_200", "Gekrümmt"));
            #endregion 



            // The distortion tab entry sits outside both regions. #region markers only fold the
            // source and have no effect on what is added or in what order.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(distort_tab.Name, "ATH_STAIR_130", "Verziehung"));


            #region Verziehung Spickeltreppe


            // Keys ATH_STAIR_243 to 248 appear only in this section, used for the four group
            // titles and for radial_lbl and is_2p4_chk. a_min_lbl reuses ATH_STAIR_198.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb40.Name, "ATH_STAIR_243", "Spickelstufe verziehen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(radial_lbl.Name, "ATH_STAIR_244", "mit Radius"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(a_min_lbl.Name, "ATH_STAIR_198", "Auftritt min."));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb41.Name, "ATH_STAIR_245", "Stufen einbeziehen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_incision_start_chk.Name, "ATH_STAIR_141", "Antritt"));


            // gb42 and gb43 each pair a start label and an end label on keys 162 and 163.
            // is_2p4_chk, added with gb42, is the only entry keyed ATH_STAIR_247.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb42.Name, "ATH_STAIR_246", "1. Bereich"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_start.Name, "ATH_STAIR_162", "Start"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_end.Name, "ATH_STAIR_163", "Ende"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_2p4_chk.Name, "ATH_STAIR_247", "Bereiche trennen"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb43.Name, "ATH_STAIR_248", "2. Bereich"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_start2.Name, "ATH_STAIR_162", "Start"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_end2.Name, "ATH_STAIR_163", "Ende"));
            // is_incision_end_chk takes ATH_STAIR_142, the key that pairs with 141 on
            // is_incision_start_chk, as Austritt pairs with Antritt throughout this method.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_incision_end_chk.Name, "ATH_STAIR_142", "Austritt"));
            #endregion 


            #region Step-Page Controls
            // Stufenkette

            RSC_MAP.Add(new CplForm.CtrlResourceItem(step_tab.Name, "ATH_STAIR_107", "Stufen"));

            // Stufenkette/ Eigenschaften

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb44.Name, "ATH_STAIR_136", "Eigenschaften"));
            // The step page labels carry numbered names, so the key and German text in each entry
            // are the only link between a label and its meaning. Keys 008 and 013 to 015 appear
            // only in this group.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl1.Name, "ATH_STAIR_007", "Höhendifferenz"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl2.Name, "ATH_STAIR_008", "Lauflänge"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl3.Name, "ATH_STAIR_125", "Steigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl4.Name, "ATH_STAIR_126", "Auftritt"));
            // lbl5 and lbl6 use keys 210 and 211, which are separate from the 125 and 126 on lbl3
            // and lbl4.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl5.Name, "ATH_STAIR_210", "Steigungen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl6.Name, "ATH_STAIR_211", "Auftritte"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl7.Name, "ATH_STAIR_013", "Neigung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl8.Name, "ATH_STAIR_178", "Schrittmaß"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl9.Name, "ATH_STAIR_014", "Bequemlichkeit"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl12.Name, "ATH_STAIR_015", "Gehsicherheit"));

            // gb45 reuses ATH_STAIR_175 for lbl13, the key of v_lbl in the preset step group. It
            // adds ATH_STAIR_209 for lbl14, which is used nowhere else.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb45.Name, "ATH_STAIR_233", "Stufenzahl"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl13.Name, "ATH_STAIR_175", "Vorgabe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl14.Name, "ATH_STAIR_209", "Bereich"));

            #endregion 



            #region Beam-Page Controls
            // ATH_STAIR_124 titles the beam tab and is_beam_chk on the output page. The three
            // sections below each start with a literal button name and a box keyed ATH_STAIR_166.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(beam_tab.Name, "ATH_STAIR_124", "Wange/ Holm"));

            // Layout
            RSC_MAP.Add(new CplForm.CtrlResourceItem("beam_cheek_chk_mp.InternalButton", "ATH_STAIR_122", "Wange"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb46.Name, "ATH_STAIR_166", "Abmaße"));
            // left_chk, counter_chk and right_chk use 153, 249 and 154. Of these, only 249 is
            // found nowhere else in this method.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(left_chk.Name, "ATH_STAIR_153", "links"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(counter_chk.Name, "ATH_STAIR_249", "Gegenseite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(right_chk.Name, "ATH_STAIR_154", "rechts"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl15.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl16.Name, "ATH_STAIR_172", "Abstand"));
            // c_top_lbl and bot_txt_lbl take keys 213 and 212, the same as top_string_lbl and
            // is_bot_chk in the preset string group.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(c_top_lbl.Name, "ATH_STAIR_213", "Oberer Besteck"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(bot_txt_lbl.Name, "ATH_STAIR_212", "Unterer Besteck"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb47.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart6_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb48.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive6_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            // This section matches the preset girder section key for key and in the same order,
            // from the side/middle radios through lbl18.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("beam_girder_chk_mp.InternalButton", "ATH_STAIR_205", "Holm/ Unterzug"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb49.Name, "ATH_STAIR_166", "Abmaße"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(b_side_radio.Name, "ATH_STAIR_214", "beidseitig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(b_mid_radio.Name, "ATH_STAIR_215", "mittig"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_left_txt_lbl2.Name, "ATH_STAIR_216", "Abstand links"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dist_right_txt_lbl2.Name, "ATH_STAIR_217", "Abstand rechts"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl17.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_lin3_radio.Name, "ATH_STAIR_237", "Kompakt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_trav3_radio.Name, "ATH_STAIR_238", "Traversen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_step3_radio.Name, "ATH_STAIR_239", "Stufenweise"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(b_bot_lbl.Name, "ATH_STAIR_212", "Unterer Besteck"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl18.Name, "ATH_STAIR_167", "Dicke"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb50.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart5_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb51.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive5_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem("beam_ladder_chk_mp.InternalButton", "ATH_STAIR_206", "Leiterholm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb52.Name, "ATH_STAIR_166", "Abmaße"));
            // label1 and lbl19_1 carry designer-style names, so only their keys, 138 and 172, tell
            // the width label from the distance label.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(label1.Name, "ATH_STAIR_138", "Breite"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl19_1.Name, "ATH_STAIR_172", "Abstand"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl20.Name, "ATH_STAIR_167", "Dicke"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(off_lbl.Name, "ATH_STAIR_240", "Verschiebung"));


            // gb53 and gb54 close the beam page with the same 218/219 titles and ATH_CS_STAIR_001
            // labels as every other connection pair in this method.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb53.Name, "ATH_STAIR_218", "Anschluss Antritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(depart4_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb54.Name, "ATH_STAIR_219", "Anschluss Austritt"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(arrive4_lbl.Name, "ATH_CS_STAIR_001", "Stil"));


            #endregion 


            #region Output-Page Controls
            // ATH_STAIR_102 on output_tab appears only here. Each output section below starts with
            // a literal button name.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(output_tab.Name, "ATH_STAIR_102", "Ausgabe"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_display_mp.InternalButton", "ATH_STAIR_103", "Anzeige"));

            // Layout
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb55.Name, "ATH_STAIR_101", "Grundriss"));
            // gb55's check boxes reuse 112, 124 and 121, the keys of gb2, beam_tab and the
            // handrail groups.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_course_chk.Name, "ATH_STAIR_112", "Lauflinie"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_beam_chk.Name, "ATH_STAIR_124", "Wange/ Holm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_rail_chk.Name, "ATH_STAIR_121", "Handlauf"));


            // ATH_STAIR_101 appears three ways: on this literal button, on gb55, and with \ > on
            // ground_btn. gb57 and is_step_label_chk bring in 257 and 255, which recur in the step
            // and beam output sections.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_ground_mp.InternalButton", "ATH_STAIR_101", "Grundriss"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb56.Name, "ATH_STAIR_256", "Darstellen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_course2_chk.Name, "ATH_STAIR_112", "Lauflinie"));
            // is_beam2_chk uses ATH_STAIR_123, while is_beam_chk in gb55 uses 124, so the two
            // check boxes draw on different keys.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_beam2_chk.Name, "ATH_STAIR_123", "Holm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_rail2_chk.Name, "ATH_STAIR_121", "Handlauf"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb57.Name, "ATH_STAIR_257", "Beschriftung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_step_label_chk.Name, "ATH_STAIR_255", "Stufen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(ground_btn.Name, "ATH_STAIR_101\\ >", "Grundriss >"));


            // Here, as in the projection and step diagram sections, the action button's key is the
            // section key with a backslash, space and > appended. ATH_STAIR_104 becomes
            // ATH_STAIR_104\ >, matching 3D-Modell and 3D-Modell >.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_3d_mp.InternalButton", "ATH_STAIR_104", "3D-Modell"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(dreiD_btn.Name, "ATH_STAIR_104\\ >", "3D-Modell >"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_proj_mp.InternalButton", "ATH_STAIR_105", "Projektion"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(proj_btn.Name, "ATH_STAIR_105\\ >", "Projektion >"));


            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_stepdia_mp.InternalButton", "ATH_STAIR_106", "Stufendiagramm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(stepdia_btn.Name, "ATH_STAIR_106\\ >", "Stufendiagramm >"));


            // Both check boxes in this section use ATH_STAIR_255 though they sit in different
            // boxes, groupBox1 and groupBox2. The two action buttons use their own suffixed keys,
            // 253 and 254, instead of a suffixed 107.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_steps_mp.InternalButton", "ATH_STAIR_107", "Stufen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(groupBox1.Name, "ATH_STAIR_257", "Beschriftung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_steps_label_chk.Name, "ATH_STAIR_255", "Stufen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(groupBox2.Name, "ATH_CS_STAIR_054", "Bemaßung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_steps_dim_chk.Name, "ATH_STAIR_255", "Stufen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(steps_btn.Name, "ATH_STAIR_253\\ >", "Trittstufen >"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(riser_btn.Name, "ATH_STAIR_254\\ >", "Setzstufen >"));
            // The suffix pattern returns here: ATH_STAIR_108 on the literal name and
            // ATH_STAIR_108\ > on beams_btn. gb58 and is_step_label_chk2 reuse 257 and 255.
            RSC_MAP.Add(new CplForm.CtrlResourceItem("output_beams_mp.InternalButton", "ATH_STAIR_108", "Wange/ Holm"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb58.Name, "ATH_STAIR_257", "Beschriftung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(is_step_label_chk2.Name, "ATH_STAIR_255", "Stufen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(beams_btn.Name, "ATH_STAIR_108\\ >", "Wange/Holm >"));
            #endregion


            #region Admin-Page Controls
            // restore_btn, save_btn and reset_btn use plain keys, while orderBtn and object_btn
            // carry suffixes.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(admin_tab.Name, "ATH_STAIR_131", "Verwaltung"));


            // Artikel
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb_prop.Name, "ATH_STAIR_136", "Eigenschaften"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl100.Name, "ATH_STAIR_184", "Name"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(folder_lbl.Name, "ATH_STAIR_193", "Ordner"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(label_lbl.Name, "ATH_STAIR_192", "Bezeichnung"));
            // The key ends in a backslash and three dots, ATH_STAIR_191\..., matching the German
            // text Artikel.... This suffix differs from the \ < and \ > used elsewhere.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(orderBtn.Name, "ATH_STAIR_191\\...", "Artikel..."));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(restore_btn.Name, "ATH_STAIR_185", "Holen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(save_btn.Name, "ATH_STAIR_186", "Speichern"));
            // object_btn uses the \ < suffix, like the input buttons on the course page.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(object_btn.Name, "ATH_STAIR_187\\ <", "Objekt <"));
            // ATH_STAIR_190 is used only here. New entries belong above the upd call that follows,
            // so that they are already in RSC_MAP when it runs.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(reset_btn.Name, "ATH_STAIR_190", "Reset"));
            #endregion 


            /* setze Werte*/
            upd("RSC", Controls);



        }//eof: setRscMAP()


    }//eoc: StairDlg
}
