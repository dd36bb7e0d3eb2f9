/*
 * Builds the caption and help tables for the facade dialog and handles a few of its mouse and
 * button events. setRscMAP pairs each control name, given either through a field's Name or as a
 * literal string, with a key string and a German default text, adds every pair to RSC_MAP, and
 * then calls upd once with "RSC" and the form's Controls. setHelpMAP fills HLP_MAP the same way
 * but makes no upd call. A left click on the display image stores the click point and then routes
 * the click by a configured mode value. The remaining handlers either set m_ret and close the form
 * or pass a fixed word to ath_front_main_action0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        /// <summary>
        /// Each entry holds a control name, a key string and a German default text, added in the
        /// order of the dialog's tabs and groups. Keys may repeat across entries: ATH_FRONT_019
        /// ("Alle gleich") serves six different check boxes. Where the name is a literal string
        /// rather than a field's Name, the compiler cannot catch a renamed control, so such
        /// literals must be kept in step with the real control names by hand.
        /// </summary>
        private void setRscMAP()
        {
    // btn_OK and btn_Cancel use the DLG_ keys, while the other entries use ATH_-prefixed keys.
    RSC_MAP.Add(new CtrlResourceItem (btn_OK.Name, "DLG_001", "Ok"));
    RSC_MAP.Add(new CtrlResourceItem (btn_Cancel.Name, "DLG_002", "Abbrechen"));
    RSC_MAP.Add(new CtrlResourceItem (tab_main.Name, "ATH_FRONT_001", "Fassade"));
    // "btn_rough" is given as a literal, like "btn_div", "btn_gap" and the other btn_ names
    // further down, instead of through a field's Name as most entries are.
    RSC_MAP.Add(new CtrlResourceItem ("btn_rough", "ATH_FRONT_015", "Rohbau"));
    // Pick buttons carry a backslash plus " <" after the key, and their default text ends in the
    // same " <". The key string therefore differs from the plain key used for the label with the
    // same word (ATH_FRONT_016 for lbl_width).
    RSC_MAP.Add(new CtrlResourceItem (btn_width_pick.Name, "ATH_FRONT_016\\ <", "Breite <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_height_pick.Name, "ATH_FRONT_017\\ <", "Höhe <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_left_pick.Name, "ATH_FRONT_137\\ <", "Höhe links <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_right_pick.Name, "ATH_FRONT_138\\ <", "Höhe rechts <"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ortho.Name, "ATH_FRONT_139", "Bogen ausgerichtet"));
    RSC_MAP.Add(new CtrlResourceItem (btn_arch_pick.Name, "ATH_FRONT_140\\ <", "Stichhöhe <"));
    // The literal "btn_div" and the group box gb_div both map to ATH_FRONT_009 with the same
    // default text.
    RSC_MAP.Add(new CtrlResourceItem ("btn_div", "ATH_FRONT_009", "Teilung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_div.Name, "ATH_FRONT_009", "Teilung"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_hor_nbr.Name, "ATH_FRONT_134", "Anzahl horizontal"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_ver_nbr.Name, "ATH_FRONT_135", "Anzahl vertikal"));
    RSC_MAP.Add(new CtrlResourceItem (gb_head.Name, "ATH_FRONT_012", "Kopfpunktriegel"));
    RSC_MAP.Add(new CtrlResourceItem (chk_head_continuous.Name, "ATH_FRONT_014", "Durchlaufend"));
    RSC_MAP.Add(new CtrlResourceItem (btn_head_inset_pick.Name, "ATH_FRONT_030\\ <", "Einstand außen <"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_head_mitre.Name, "ATH_FRONT_136", "Gehrung"));
    // ATH_FRONT_022 and ATH_FRONT_023 appear here as plain keys for the head mitre boxes, and
    // again for the sill mitre boxes. They also appear with the " <" tail for btn_left_pick2 and
    // btn_right_pick2.
    RSC_MAP.Add(new CtrlResourceItem (chk_head_mitre_left.Name, "ATH_FRONT_022", "Links"));
    RSC_MAP.Add(new CtrlResourceItem (chk_head_mitre_right.Name, "ATH_FRONT_023", "Rechts"));
    RSC_MAP.Add(new CtrlResourceItem (gb_sill.Name, "ATH_FRONT_013", "Fußpunktriegel"));
    RSC_MAP.Add(new CtrlResourceItem (chk_sill_continuous.Name, "ATH_FRONT_014", "Durchlaufend"));
    RSC_MAP.Add(new CtrlResourceItem (btn_sill_inset_pick.Name, "ATH_FRONT_030\\ <", "Einstand außen <"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_sill_mitre.Name, "ATH_FRONT_136", "Gehrung"));
    RSC_MAP.Add(new CtrlResourceItem (chk_sill_mitre_left.Name, "ATH_FRONT_022", "Links"));
    RSC_MAP.Add(new CtrlResourceItem (chk_sill_mitre_right.Name, "ATH_FRONT_023", "Rechts"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_gap", "ATH_FRONT_018", "Abstand"));
    RSC_MAP.Add(new CtrlResourceItem (chk_gap_equal.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (btn_head_pick.Name, "ATH_FRONT_020\\ <", "Oben <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_sill_pick.Name, "ATH_FRONT_021\\ <", "Unten <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_left_pick2.Name, "ATH_FRONT_022\\ <", "Links <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_right_pick2.Name, "ATH_FRONT_023\\ <", "Rechts <"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_receptor", "ATH_FRONT_177", "Wandanschlußprofil"));
    RSC_MAP.Add(new CtrlResourceItem (chk_main_equal.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (gb_prop2.Name, "ATH_FRONT_178", "Eigenschaften"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_width3.Name, "ATH_FRONT_179", "Breite"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_deduction.Name, "ATH_FRONT_180", "Abzug Rahmen"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_depth3.Name, "ATH_FRONT_181", "Tiefe"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_over.Name, "ATH_FRONT_182", "Überstand Wetterseite"));
    // Keys with the ATH_FRONT_CS_ prefix are mixed in with the plain ATH_FRONT_ keys within the
    // same group.
    RSC_MAP.Add(new CtrlResourceItem (btn_splice.Name, "ATH_FRONT_CS_026", "Profilstoß"));
    RSC_MAP.Add(new CtrlResourceItem (gb_splice_splice.Name, "ATH_FRONT_128", "Horizontal"));
    RSC_MAP.Add(new CtrlResourceItem (gb_splice_head.Name, "ATH_FRONT_101", "Kopfpunkt"));
    RSC_MAP.Add(new CtrlResourceItem (gb_splice_sill.Name, "ATH_FRONT_102", "Fußpunkt"));
    RSC_MAP.Add(new CtrlResourceItem (tab_mullion.Name, "ATH_FRONT_002", "Pfosten"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_mullion_prop", "ATH_FRONT_062", "Eigenschaften"));
    RSC_MAP.Add(new CtrlResourceItem (gb_mullion.Name, "ATH_FRONT_002", "Pfosten"));
    RSC_MAP.Add(new CtrlResourceItem (chk_mullion_equal.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (gb_mullion2.Name, "ATH_FRONT_025", "Abmaße"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_width.Name, "ATH_FRONT_016", "Breite"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_depth.Name, "ATH_FRONT_026", "Tiefe"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_gap.Name, "ATH_FRONT_027", "Glaseinstand"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_stock.Name, "ATH_FRONT_037", "Lieferlänge"));
    // The same Structural Sealant Glazing entry is used four times, for chk_is_ssg1 to
    // chk_is_ssg4, and once more for chk_is_ssglazing on the settings tab.
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ssg1.Name, "ATH_FRONT_CS_001", "Structural Sealant Glazing"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_mullion_axis", "ATH_FRONT_169", "Achsen"));
    RSC_MAP.Add(new CtrlResourceItem (gb1.Name, "ATH_FRONT_025", "Abmaße"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_differ.Name, "ATH_FRONT_170", "Abweichend"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_width4.Name, "ATH_FRONT_016", "Breite"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_depth4.Name, "ATH_FRONT_026", "Tiefe"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_gap4.Name, "ATH_FRONT_027", "Glaseinstand"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_stock4.Name, "ATH_FRONT_037", "Lieferlänge"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ssg3.Name, "ATH_FRONT_CS_001", "Structural Sealant Glazing"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_mullion_dlo", "ATH_FRONT_113", "Lichte"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_mullion_dist", "ATH_FRONT_112", "Achsabstand"));
    RSC_MAP.Add(new CtrlResourceItem (tab_transom.Name, "ATH_FRONT_003", "Riegel"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_transom_prop", "ATH_FRONT_062", "Eigenschaften"));
    RSC_MAP.Add(new CtrlResourceItem (gb_transom.Name, "ATH_FRONT_024", "Riegel"));
    RSC_MAP.Add(new CtrlResourceItem (chk_transom_equal.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (gb_transom2.Name, "ATH_FRONT_025", "Abmaße"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_width2.Name, "ATH_FRONT_016", "Breite"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_depth2.Name, "ATH_FRONT_026", "Tiefe"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_gap2.Name, "ATH_FRONT_027", "Glaseinstand"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_stock2.Name, "ATH_FRONT_037", "Lieferlänge"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ssg2.Name, "ATH_FRONT_CS_001", "Structural Sealant Glazing"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_transom_axis", "ATH_FRONT_169", "Achsen"));
    RSC_MAP.Add(new CtrlResourceItem (gb2.Name, "ATH_FRONT_025", "Abmaße"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_differ2.Name, "ATH_FRONT_170", "Abweichend"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_width5.Name, "ATH_FRONT_016", "Breite"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_depth5.Name, "ATH_FRONT_026", "Tiefe"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_gap5.Name, "ATH_FRONT_027", "Glaseinstand"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_stock5.Name, "ATH_FRONT_037", "Lieferlänge"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ssg4.Name, "ATH_FRONT_CS_001", "Structural Sealant Glazing"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_transom_dlo", "ATH_FRONT_113", "Lichte"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_transom_dist", "ATH_FRONT_112", "Achsabstand"));
    RSC_MAP.Add(new CtrlResourceItem (tab_field.Name, "ATH_FRONT_111", "Felder"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_field", "ATH_FRONT_CS_007", "Einsatz"));
    // "gb_field1" is passed as a literal with key ATH_FRONT_158. "gb_field3" and "gb_field2"
    // further down use ATH_FRONT_111 instead, though all three default texts read "Felder".
    RSC_MAP.Add(new CtrlResourceItem ("gb_field1", "ATH_FRONT_158", "Felder"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_hor.Name, "ATH_FRONT_159", "Horizontal verbinden (nach rechts)"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_ver.Name, "ATH_FRONT_160", "Vertikal verbinden (nach oben)"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_head.Name, "ATH_FRONT_161", "Kopfpunktriegel"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_sill.Name, "ATH_FRONT_162", "Fusspunktriegel"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_mullion.Name, "ATH_FRONT_CS_019", "Türpfosten"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_transom.Name, "ATH_FRONT_163", "Riegel durchlaufend"));
    RSC_MAP.Add(new CtrlResourceItem (gb_infill.Name, "ATH_FRONT_CS_002", "Füllung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_frame.Name, "ATH_FRONT_CS_006", "Element"));
    // A backslash plus "..." after the key matches a default text ending in "...". The same
    // pattern appears on the save, restore, order and dimension-settings buttons.
    RSC_MAP.Add(new CtrlResourceItem (btn_multiple.Name, "ATH_FRONT_CS_008\\...", "mehrfach"));
    RSC_MAP.Add(new CtrlResourceItem (btn_rem_field.Name, "ATH_FRONT_120", "Entfernen"));
    RSC_MAP.Add(new CtrlResourceItem (btn_rem_group.Name, "ATH_FRONT_CS_009", "Alle rücksetzen"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_field_msg_field.Name, "ATH_FRONT_164", "Feld in Ansicht wählen"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_knewall", "ATH_FRONT_125", "Brüstung"));
    RSC_MAP.Add(new CtrlResourceItem ("gb_field3", "ATH_FRONT_111", "Felder"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_hor3.Name, "ATH_FRONT_159", "Horizontal verbinden (nach rechts)"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_ver3.Name, "ATH_FRONT_160", "Vertikal verbinden (nach oben)"));
    RSC_MAP.Add(new CtrlResourceItem (btn_rem_knewall.Name, "ATH_FRONT_120", "Entfernen"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_field_msg_knewall.Name, "ATH_FRONT_164", "Feld in Ansicht wählen"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_headwall", "ATH_FRONT_126", "Kopfmauerwerk"));
    RSC_MAP.Add(new CtrlResourceItem ("gb_field2", "ATH_FRONT_111", "Felder"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_hor2.Name, "ATH_FRONT_159", "Horizontal verbinden (nach rechts)"));
    // lbl_ver2 uses ATH_FRONT_129 with "nach unten". Its counterparts lbl_ver and lbl_ver3 use
    // ATH_FRONT_160 with "nach oben".
    RSC_MAP.Add(new CtrlResourceItem (lbl_ver2.Name, "ATH_FRONT_129", "Vertikal verbinden (nach unten)"));
    RSC_MAP.Add(new CtrlResourceItem (btn_rem_headwall.Name, "ATH_FRONT_120", "Entfernen"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_field_msg_headwall.Name, "ATH_FRONT_164", "Feld in Ansicht wählen"));
    RSC_MAP.Add(new CtrlResourceItem (tab_setting.Name, "ATH_FRONT_004", "Einstellungen"));
    RSC_MAP.Add(new CtrlResourceItem (gb_ssg.Name, "ATH_FRONT_CS_010", "Verglasung"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_dx.Name, "ATH_FRONT_CS_011", "Einspannung"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_cover.Name, "ATH_FRONT_CS_012", "Höhe Deckschale"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_ssglazing.Name, "ATH_FRONT_CS_001", "Structural Sealant Glazing"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_calc", "ATH_FRONT_130", "Berechnung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_mullion3.Name, "ATH_FRONT_175", "Verteilung Pfosten"));
    RSC_MAP.Add(new CtrlResourceItem (radio_is_mullion_dlo.Name, "ATH_FRONT_167", "Lichte"));
    RSC_MAP.Add(new CtrlResourceItem (radio_is_mullion_dist.Name, "ATH_FRONT_168", "Achsabstand"));
    RSC_MAP.Add(new CtrlResourceItem (gb_transom4.Name, "ATH_FRONT_176", "Verteilung Riegel"));
    RSC_MAP.Add(new CtrlResourceItem (radio_is_transom_dlo.Name, "ATH_FRONT_167", "Lichte"));
    RSC_MAP.Add(new CtrlResourceItem (radio_is_transom_dist.Name, "ATH_FRONT_168", "Achsabstand"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_draw", "ATH_FRONT_042", "Darstellung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_draw.Name, "ATH_FRONT_131", "Ansicht"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_axis.Name, "ATH_FRONT_031", "Achsen"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_profil.Name, "ATH_FRONT_043", "Profil"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_field.Name, "ATH_FRONT_044", "Füllung"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_symbol.Name, "ATH_FRONT_CS_030", "Füllungssymbol"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_rough.Name, "ATH_FRONT_015", "Rohbau"));
    RSC_MAP.Add(new CtrlResourceItem (chk_is_profil_hide.Name, "ATH_FRONT_CS_003", "Profile verdeckt"));
    RSC_MAP.Add(new CtrlResourceItem (gb_transom5.Name, "ATH_FRONT_132", "T-Stoß"));
    RSC_MAP.Add(new CtrlResourceItem (chk_transom_equal2.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_transom2.Name, "ATH_FRONT_038", "Stoßfuge"));
    RSC_MAP.Add(new CtrlResourceItem (gb_mullion4.Name, "ATH_FRONT_133", "I-Stoß"));
    RSC_MAP.Add(new CtrlResourceItem (chk_mullion_equal2.Name, "ATH_FRONT_019", "Alle gleich"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_mullion2.Name, "ATH_FRONT_038", "Stoßfuge"));
    RSC_MAP.Add(new CtrlResourceItem ("btn_dim", "ATH_FRONT_049", "Bemaßung"));
    // This entry and the next use keys from the ATH_DIM and ATH_DCL_INIT families rather than
    // ATH_FRONT.
    RSC_MAP.Add(new CtrlResourceItem (lbl_dimtxt.Name, "ATH_DIM_256", "Texthöhe eff."));
    RSC_MAP.Add(new CtrlResourceItem (lbl_style.Name, "ATH_DCL_INIT_111", "Bemaßungsstil"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_axis.Name, "ATH_FRONT_031", "Achsen"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_width.Name, "ATH_FRONT_051", "Profilbreite"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_dlo.Name, "ATH_FRONT_052", "Lichtmaß"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_ro.Name, "ATH_FRONT_053", "Rohmaß"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_frame.Name, "ATH_FRONT_054", "Aussenmaß"));
    RSC_MAP.Add(new CtrlResourceItem (chk_dim_axro.Name, "ATH_FRONT_055", "Achse --> Rohmaß"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_suff.Name, "ATH_FRONT_056", "Suffix"));
    RSC_MAP.Add(new CtrlResourceItem (btn_dim_prop.Name, "ATH_FRONT_CS_025\\...", "Einstellungen..."));
    RSC_MAP.Add(new CtrlResourceItem ("btn_ldr", "ATH_FRONT_057", "Beschriftung"));
    RSC_MAP.Add(new CtrlResourceItem (chk_ldr_panel.Name, "ATH_FRONT_044", "Füllung"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_tag.Name, "ATH_FRONT_CS_020", "Kennung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_range.Name, "ATH_FRONT_CS_022", "Bereich"));
    RSC_MAP.Add(new CtrlResourceItem (radio_infill.Name, "ATH_FRONT_CS_023", "Füllung"));
    RSC_MAP.Add(new CtrlResourceItem (radio_elev.Name, "ATH_FRONT_CS_024", "Fassade"));
    RSC_MAP.Add(new CtrlResourceItem (chk_ldr_splice.Name, "ATH_FRONT_059", "Pfostenstoß"));
    RSC_MAP.Add(new CtrlResourceItem (tab_admin.Name, "ATH_FRONT_005", "Verwaltung"));
    RSC_MAP.Add(new CtrlResourceItem (gb_prop.Name, "ATH_FRONT_062", "Eigenschaften"));
    RSC_MAP.Add(new CtrlResourceItem (lbl100.Name, "ATH_FRONT_060", "Name"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_folder.Name, "ATH_FRONT_063", "Ordner"));
    RSC_MAP.Add(new CtrlResourceItem (lbl_label.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
    // Keys from the ATH_DCL_BGR family are used for the storage buttons on the admin tab, and they
    // follow the same "..." and " <" tail pattern.
    RSC_MAP.Add(new CtrlResourceItem (orderBtn.Name, "ATH_DCL_BGR_008\\...", "Artikel..."));
    RSC_MAP.Add(new CtrlResourceItem (btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen..."));
    RSC_MAP.Add(new CtrlResourceItem (btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern..."));
    RSC_MAP.Add(new CtrlResourceItem (btn_object.Name, "ATH_DCL_BGR_297\\ <", "Objekt <"));
    RSC_MAP.Add(new CtrlResourceItem (btn_preset.Name, "ATH_FRONT_061", "Als Vorgabe"));
    RSC_MAP.Add(new CtrlResourceItem (btn_preset_rem.Name, "ATH_FRONT_CS_021", "Vorgabe entfernen"));
    // btn_reset is the last entry, and its key comes from the ATH_DCL_BLCH family.
    RSC_MAP.Add(new CtrlResourceItem (btn_reset.Name, "ATH_DCL_BLCH_156", "Reset"));

        // upd runs only after every entry above has been added, so it receives the complete map in
        // a single call together with the form's top-level Controls collection.
        upd("RSC", Controls);

        }
        /// <summary>
        /// Only three entries are added, covering OK, Cancel and Help. Unlike setRscMAP, this
        /// method ends without an upd call, so any use of HLP_MAP happens elsewhere.
        /// </summary>
        private void setHelpMAP()
        {

    // The OK and Cancel help texts differ in what they say happens to changes. OK keeps changes
    // temporarily in the drawing, while Cancel discards them back to the last save.
    HLP_MAP.Add(new CtrlResourceItem (btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
    HLP_MAP.Add(new CtrlResourceItem (btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
    HLP_MAP.Add(new CtrlResourceItem (btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

        }
        /// <summary>
        /// Right, middle and other buttons fall through with no effect, so neither clickedPoint nor
        /// any action changes for them.
        /// </summary>
        private void displayImage1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The point is stored before the mode dispatch. Any action called below that reads
                // clickedPoint therefore sees this click rather than the previous one.
                this.clickedPoint = new Point(e.X, e.Y);

                // mode starts as an empty string. If cfgGet leaves it unchanged, none of the
                // branches match, and only clickedPoint is updated.
                string mode = "";
                // The mode is read fresh on every click from the "*FRONT*" section under the
                // "MODE" key. Changing that setting between clicks changes how the next click is
                // routed.
                DalreLor.Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);
                // The comparisons are exact and case-sensitive. Each of the three actions receives
                // "img" as its argument, and any other mode value runs no action.
                if (mode == "MULLION")
                    ath_front_mullion_action("img");
                else if (mode == "TRANSOM")
                    ath_front_transom_action("img");
                else if (mode == "FIELD")
                    ath_front_field_action("img");
            }
        }
        /// <summary>
        /// The form closes with m_ret set to 2 instead of going through the OK or Cancel path.
        /// </summary>
        private void frontPlusBtn_Click(object sender, EventArgs e)
        {
            // m_ret is assigned before Close, so the value is already in place while the closing
            // sequence runs and when the caller reads it afterwards.
            this.m_ret = 2;
            this.Close();
        }

        /// <summary>
        /// The second popup's internal button passes "rough" to ath_front_main_action0.
        /// </summary>
        private void athModalPopup2_InternalButton_Click(object sender, EventArgs e)
        {
            this.ath_front_main_action0("rough");
        }

        /// <summary>
        /// The first popup's internal button reaches the same method as the handler above, but
        /// passes "div" instead of "rough".
        /// </summary>
        private void athModalPopup1_InternalButton_Click(object sender, EventArgs e)
        {
            this.ath_front_main_action0("div");
        }
    }
}
