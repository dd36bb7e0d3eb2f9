/*
 * Fills the stair dialog's support beam controls for the active flight, using the stair's data
 * file and the "*STAIR*" configuration. It reads the flight number, flight type and beam mount,
 * and a platform connected as LANDING inherits the mount and string heights from the previous
 * flight. It then sets the three beam-type checkboxes and fills the panel chosen by BEAM_MODE.
 * After that it loads the depart and arrive style dropdowns, the navigation buttons and the
 * section label. Several values are written back to the file before it recalculates, redraws and
 * closes it, with m_defaults_is_running set only while this runs.
 */
using System;
using System.Windows;
using System.Windows.Forms;

using SolriNia.Controls;
using DalreLor;


namespace SolriNia.Dialoge
{
	public partial class StairDlg : SolriNia.Basics.CplForm
	{
		//----------------------------------------------------------------------
		// Vorbelegung der Auflagerbalken
		//----------------------------------------------------------------------
		private void ath_stair_beam_defaults() {
			// Anfangsstatus setzen
			m_defaults_is_running = true;

			// Datenfile-Zeiger der Treppe holen
			Ename to_ColBlockFrame = new Ename();
			// If Main.editObj returns false, this freshly constructed pointer is used unopened for
			// every later lookup.
			DtaFilePointer p_ColBlockFrameData = new DtaFilePointer();
			// The file is opened read-write because later steps write mount, side, string heights
			// and join styles back into it.
			if (Main.editObj(ref to_ColBlockFrame, "STAIR"))
				p_ColBlockFrameData = DtaFilePointer.open(DtaType.STAIR, DtaFilePointer.kReadWrite, to_ColBlockFrame, null);

			// Konfigurationsdaten der Treppe
			DataItem p_StairBase = Main.cfgGet("*STAIR*");

			// Eintraege der Laeufe ermitteln
			object[] ao_ChannelNrs = new object[] { };
			// The flight keys under "C" are sorted so the navigation buttons can compare the
			// active flight with the first and last key. If dir fails, the array stays empty and
			// all four navigation buttons are disabled.
			if (p_ColBlockFrameData.dir("C", ref ao_ChannelNrs))
				Array.Sort(ao_ChannelNrs);

			// Parameter ermitteln
			int i_GoingNr = 0;
			// Without a "*STAIR*" configuration entry, the active flight number stays 0.
			if (p_StairBase != null)
				p_StairBase.get("ACT", ref i_GoingNr);

			string s_ColGoingType = "COURSE";
			// Only "PLATFORM", "COURSE", "SPIRAL" and "SPINDLE" are told apart further on. Any
			// other type is labelled as a platform.
			p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "TYPE" }, ref s_ColGoingType);

			string s_ColBeamType = "N";
			// A mount of "N", or any value other than GIRDER, STRING or LADDER, falls to the
			// branch that unchecks all three beam checkboxes.
			p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "MOUNT" }, ref s_ColBeamType);

			string s_ColSuitableView = "CS";
			if (p_StairBase != null)
				p_StairBase.get("CS_VIEW", ref s_ColSuitableView);

			string s_ColStairMode = "";
			// BEAM_MODE picks which panel (STRING, GIRDER or LADDER) is filled below. Any other
			// value, including empty, fills no panel, routes the dropdown code to throwaway
			// controls and closes all popups.
			Main.cfgGet(new object[] { "*STAIR*", "BEAM_MODE" }, ref s_ColStairMode);

			// Bei Podesten mit Anschluss LANDING wird die Auflagerbalkenart
			// vom vorherigen Lauf uebernommen.
			bool is_ColStringActive = true;
			// Only platforms take this path. A platform whose CONS is anything other than LANDING
			// has its mount forced to "N" and its beam checkboxes disabled.
			if ("PLATFORM" == s_ColGoingType) {
				string s_ColStairModeLast = "";
				p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "CONS" }, ref s_ColStairModeLast);
				if ("LANDING" == s_ColStairModeLast) {
					string s_ColBeamTypeLast = "";
					// The mount is copied from flight i_GoingNr - 1 only when that flight has one
					// stored.
					if (p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr - 1, "BEAM", "MOUNT" }, ref s_ColBeamTypeLast))
						p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", "MOUNT" }, s_ColBeamTypeLast);
					// The mount is read again so s_ColBeamType holds what is now stored, whether
					// it was just copied or was already present.
					p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "MOUNT" }, ref s_ColBeamType);

					if ("STRING" == s_ColBeamType) {
						foreach (string s_Area in new string[] { "TOP", "BOT" }) {
							double d_Height = 0.0;
							// Each height is inherited only where the platform has none. For
							// example, if the platform has no TOP and flight 1 has TOP 250, it
							// gets 250, while an existing BOT is kept.
							if (!p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "STRING", s_Area }, ref d_Height)) {
								if (p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr - 1, "BEAM", "STRING", s_Area }, ref d_Height))
									p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", "STRING", s_Area }, d_Height);
							}
						}
					}
				}
				else {
					// This flag disables all three beam checkboxes further down.
					is_ColStringActive = false;
					s_ColBeamType = "N";
				}
			}

			// Setzen der gefundenen Balkentypen
			if ("GIRDER" == s_ColBeamType) {
				// Exactly one checkbox is checked to match the mount, and all three stay unchecked
				// for any other value.
				beam_girder_chk_mp.InternalCheckBox.Checked = true;
				beam_cheek_chk_mp.InternalCheckBox.Checked = false;
				beam_ladder_chk_mp.InternalCheckBox.Checked = false;
			}
			else if ("STRING" == s_ColBeamType) {
				beam_girder_chk_mp.InternalCheckBox.Checked = false;
				beam_cheek_chk_mp.InternalCheckBox.Checked = true;
				beam_ladder_chk_mp.InternalCheckBox.Checked = false;
			}
			else if ("LADDER" == s_ColBeamType) {
				beam_girder_chk_mp.InternalCheckBox.Checked = false;
				beam_cheek_chk_mp.InternalCheckBox.Checked = false;
				beam_ladder_chk_mp.InternalCheckBox.Checked = true;
			}
			else {
				beam_girder_chk_mp.InternalCheckBox.Checked = false;
				beam_cheek_chk_mp.InternalCheckBox.Checked = false;
				beam_ladder_chk_mp.InternalCheckBox.Checked = false;
			}

			// The enabled state is set for all three boxes at once, whatever mount was found.
			beam_girder_chk_mp.InternalCheckBox.Enabled = is_ColStringActive;
			beam_cheek_chk_mp.InternalCheckBox.Enabled = is_ColStringActive;
			beam_ladder_chk_mp.InternalCheckBox.Enabled = is_ColStringActive;

			// Graphikansicht-Attribut setzen
			Main.cfgSet(new object[] { "*STAIR*", "CS_VIEW" }, s_ColSuitableView);

				// The shared values are read from the "DEFAULT" branch of the file, and the
				// per-flight values from "C" with the flight number.
				switch (s_ColStairMode) {
					// Stringer
				case "STRING": {
						// Parameter ermitteln
						double d_Width = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref d_Width);

						double d_Dist = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" }, ref d_Dist);

						bool is_Below = false;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, ref is_Below);

						double d_HeightDefault = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, ref d_HeightDefault);

						double d_HeightBelow = 0.0;
						// The per-flight string heights go to the text boxes unscaled. Widths and
						// distances are multiplied by m_scale before formatting.
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "STRING", "BOT" }, ref d_HeightBelow);

						double d_HeightTop = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "STRING", "TOP" }, ref d_HeightTop);

						string s_Side = "";
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "SIDE" }, ref s_Side);

						// Eingabefelder freigeben
						c_top_tb.Enabled = left_chk.Enabled = right_chk.Enabled = counter_chk.Enabled = c_bot_tb.Enabled = true;

						// Wangen an Podesten aus den angrenzenden Laeufen ableiten
						if ("STRING" == s_ColBeamType && "PLATFORM" == s_ColGoingType) {
							// On a string-mounted platform, the side checkboxes are derived from
							// the adjacent flights and are shown but not editable.
							c_bot_tb.Enabled = c_top_tb.Enabled = true;

							string s_ConnectionType = "";
							p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "CONS" }, ref s_ConnectionType);

							// Only the result "P2" is treated specially below. It makes the
							// counter checkbox usable and drives the side correction.
							string s_SegmentType = cpl_stair_segment_ctype(p_ColBlockFrameData, i_GoingNr);

							double d_WidthLastRight = cpl_stair_string_width(p_ColBlockFrameData, i_GoingNr - 1, "RIGHT");
							double d_WidthNextRight = cpl_stair_string_width(p_ColBlockFrameData, i_GoingNr + 1, "RIGHT");
							double d_WidthLastLeft = cpl_stair_string_width(p_ColBlockFrameData, i_GoingNr - 1, "LEFT");
							double d_WidthNextLeft = cpl_stair_string_width(p_ColBlockFrameData, i_GoingNr + 1, "LEFT");
							// A side counts as present when either neighbouring flight has a
							// nonzero string width there. Example: previous LEFT 40 and next LEFT
							// 0 gives true.
							bool b_LeftSide = 0.0 != d_WidthLastLeft || 0.0 != d_WidthNextLeft;
							bool b_RightSide = 0.0 != d_WidthLastRight || 0.0 != d_WidthNextRight;

							int i_CounterChecked = 1;
							// The counter is checked when no COUNTER value is stored or when the
							// stored value is nonzero. Only an explicit 0 unchecks it.
							bool b_CounterChecked = !p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "COUNTER" }, ref i_CounterChecked) || i_CounterChecked != 0;

							string s_SidePartsLaying = "";
							p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "SIDE" }, ref s_SidePartsLaying);

							// For P2 segments whose SIDE is "R", the beam side is forced to LEFT
							// unless it is already LEFT or BOTH. The right checkbox is then set
							// only when the next flight has a right string and the side read
							// before the write was BOTH.
							if ("P2" == s_SegmentType) {
								if ("R" == s_SidePartsLaying) {
									string s_BeamSide = "";
									p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "SIDE" }, ref s_BeamSide);
									if (s_BeamSide != "LEFT" && s_BeamSide != "BOTH") {
										p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", "SIDE" }, "LEFT");
									}
									b_RightSide = 0.0 != d_WidthNextRight && "BOTH" == s_BeamSide;
								}
								else if ("L" == s_SidePartsLaying) {
									string s_BeamSide = "";
									p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "SIDE" }, ref s_BeamSide);
									// This mirrors the "R" case: a SIDE of "L" forces RIGHT unless
									// the side is already RIGHT or BOTH.
									if (s_BeamSide != "RIGHT" && s_BeamSide != "BOTH") {
										p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", "SIDE" }, "RIGHT");
									}
									// The stored side read before any write is used here. A side
									// that was just rewritten to RIGHT is not BOTH, so left stays
									// unchecked.
									b_LeftSide = 0.0 != d_WidthNextLeft && "BOTH" == s_BeamSide;
								}
							}

							// The counter is editable and keeps its stored state only for P2
							// segments, and is cleared otherwise.
							counter_chk.Enabled = "P2" == s_SegmentType ? true : false;
							counter_chk.Checked = "P2" == s_SegmentType ? b_CounterChecked : false;
							left_chk.Checked = b_LeftSide;
							left_chk.Enabled = false;
							right_chk.Checked = b_RightSide;
							right_chk.Enabled = false;

							string s_ColWert = "";
							// The width and distance are formatted with one decimal into read-only
							// labels. The heights go into editable boxes.
							Methods.LabelFormatVal(ref s_ColWert, d_Width * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
							c_width_lbl.Text = s_ColWert;
							s_ColWert = "";
							Methods.LabelFormatVal(ref s_ColWert, d_Dist * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
							c_dist_lbl.Text = s_ColWert;
							c_bot_tb.setVal(d_HeightBelow);
							c_top_tb.setVal(d_HeightTop);
						}
						else if ("STRING" == s_ColBeamType) {
							// On a normal flight with a string mount, the side checkboxes are
							// editable and come from SIDE. An unknown or missing side unchecks
							// both.
							left_chk.Enabled = right_chk.Enabled = true;
							if ("BOTH" == s_Side) {
								left_chk.Checked = true;
								right_chk.Checked = true;
							}
							else if ("RIGHT" == s_Side) {
								left_chk.Checked = false;
								right_chk.Checked = true;
							}
							else if ("LEFT" == s_Side) {
								left_chk.Checked = true;
								right_chk.Checked = false;
							}
							else {
								left_chk.Checked = false;
								right_chk.Checked = false;
							}
							c_bot_tb.Enabled = c_top_tb.Enabled = true;

							string s_ColWert = "";
							Methods.LabelFormatVal(ref s_ColWert, d_Width * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
							c_width_lbl.Text = s_ColWert;
							s_ColWert = "";
							Methods.LabelFormatVal(ref s_ColWert, d_Dist * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
							c_dist_lbl.Text = s_ColWert;
							c_top_tb.setVal(d_HeightTop);
							// With IS_BOT set, the bottom box shows the flight's own BOT value, is
							// editable and is labelled as the lower setting. Otherwise it shows
							// the shared default height, locked and labelled as height.
							c_bot_tb.setVal(is_Below ? d_HeightBelow : d_HeightDefault);
							bot_txt_lbl.Text = is_Below ? Main.msgGet("ATH_STAIR_212", "Unterer Besteck") : Main.msgGet("ATH_STAIR_207", "Höhe");

							c_bot_tb.Enabled = is_Below ? true : false;
							counter_chk.Checked = false;
							counter_chk.Enabled = false;
						}
						else {
							// Any other mount clears and locks every string field.
							c_width_lbl.Text = c_dist_lbl.Text = c_bot_tb.Text = c_top_tb.Text = "";
							left_chk.Checked = right_chk.Checked = counter_chk.Checked = false;
							counter_chk.Enabled = c_top_tb.Enabled = c_bot_tb.Enabled = left_chk.Enabled = right_chk.Enabled = false;
						}
					}
					break;

					// Case GIRDER
					// S = Seitlich, sonst mittig
				case "GIRDER": {
						// Parameter ermitteln
						double d_Width = 0.0;
						// Width, height, lead and type are shared defaults. The distances, offset
						// and bottom value belong to the flight.
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, ref d_Width);

						double d_Height = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, ref d_Height);

						string s_Lead = "";
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref s_Lead);

						string s_Type = "";
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, ref s_Type);

						double d_Left = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "GIRDER", "LEFT" }, ref d_Left);

						double d_Right = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "GIRDER", "RIGHT" }, ref d_Right);

						double d_Off = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "GIRDER", "OFF" }, ref d_Off);

						double d_Below = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "GIRDER", "BOT" }, ref d_Below);

						// Auswahlfelder sperren
						Control[] p4_InputFrames = {
							b_side_radio, b_mid_radio, is_step3_radio, is_lin3_radio, is_trav3_radio
						};
						// These five radio buttons only display the defaults and are always
						// disabled here.
						foreach (Control p_InputFrame in p4_InputFrames)
							p_InputFrame.Enabled = false;

						// Pflichtfelder ausfuellen
						string s_ColWert = "";
						Methods.LabelFormatVal(ref s_ColWert, d_Width * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
						b_width_lbl.Text = s_ColWert;
						// TYPE "S" shows separate left and right distances. Any other type uses
						// centred mode, where the left box holds the OFF shift and the right box
						// is cleared and locked.
						if ("S" == s_Type) {
							b_side_radio.Checked = true;
							b_left_tb.setVal(d_Left);
							b_right_tb.setVal(d_Right);
							dist_left_txt_lbl2.Text = Main.msgGet("ATH_STAIR_216", "Abstand links");
							dist_right_txt_lbl2.Text = Main.msgGet("ATH_STAIR_217", "Abstand rechts");
							b_left_tb.Enabled = b_right_tb.Enabled = true;
						}
						else {
							b_mid_radio.Checked = true;
							b_left_tb.setVal(d_Off);
							dist_left_txt_lbl2.Text = Main.msgGet("ATH_STAIR_240", "Verschiebung");
							dist_right_txt_lbl2.Text = b_right_tb.Text = "";
							b_left_tb.Enabled = true;
							b_right_tb.Enabled = false;
						}
						// LEAD "STEP" shows the scaled default height and locks the bottom box.
						// "LIN" uses the flight's BOT value with the height label disabled. Any
						// other value selects the third option with both enabled.
						if ("STEP" == s_Lead) {
							is_step3_radio.Checked = true;
							b_bot_tb.Text = "";
							s_ColWert = "";
							Methods.LabelFormatVal(ref s_ColWert, d_Height * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
							b_height_lbl.Text = s_ColWert;
							b_bot_tb.Enabled = false;
							b_height_lbl.Enabled = true;
						}
						else if ("LIN" == s_Lead) {
							is_lin3_radio.Checked = true;
							b_height_lbl.Text = "";
							b_bot_tb.setVal(d_Below);
							b_bot_tb.Enabled = true;
							b_height_lbl.Enabled = false;
						}
						else {
							is_trav3_radio.Checked = true;
							b_height_lbl.Text = "";
							b_bot_tb.setVal(d_Below);
							b_bot_tb.Enabled = true;
							b_height_lbl.Enabled = true;
						}

						// Bei Podesten und nicht aktiven Stoßholmen alles defaulten und Felder sperren
						if ("PLATFORM" == s_ColGoingType || "GIRDER" != s_ColBeamType) {
							// This overrides the settings above: on a platform or without a girder
							// mount, the editable girder fields are emptied and locked.
							b_bot_tb.Enabled = b_left_tb.Enabled = b_right_tb.Enabled = false;
							b_width_lbl.Text = b_bot_tb.Text = b_left_tb.Text = b_right_tb.Text = "";
						}
					}
					break;

					// Case LADDER
				case "LADDER": {
						// Parameter ermitteln
						double d_Width = 0.0;
						// The width, distance and height are shared defaults shown as scaled
						// labels. Only the offset belongs to the flight and is editable.
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, ref d_Width);

						double d_Dist = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, ref d_Dist);

						double d_Height = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref d_Height);

						double d_Off = 0.0;
						p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", "LADDER", "OFF" }, ref d_Off);

						// Textfelder definitiv ausfuellbar machen
						l_width_lbl.Enabled = l_height_lbl.Enabled = off_tb.Enabled = true;

						// Pflichtfelder ausfuellen
						string s_ColWert = "";
						Methods.LabelFormatVal(ref s_ColWert, d_Width * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
						l_width_lbl.Text = s_ColWert;
						s_ColWert = "";
						Methods.LabelFormatVal(ref s_ColWert, d_Dist * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
						l_dist_lbl.Text = s_ColWert;
						s_ColWert = "";
						Methods.LabelFormatVal(ref s_ColWert, d_Height * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
						l_height_lbl.Text = s_ColWert;
						off_tb.setVal(d_Off);

						// Bei Podesten und nicht aktiven Steigeisen alles defaulten und Felder sperren
						if ("PLATFORM" == s_ColGoingType || "LADDER" != s_ColBeamType) {
							// On a platform or without a ladder mount, the ladder fields are
							// cleared and the offset box is locked. The labels are left enabled.
							l_width_lbl.Text = l_dist_lbl.Text = l_height_lbl.Text = off_tb.Text = "";
							off_tb.Enabled = false;
						}
					}
					break;
				}

			////////////////////////////////////////////////////////////////////////
			// Dropdowns mit Anschlussmoeglichkeiten bestuecken
			////////////////////////////////////////////////////////////////////////

			System.Windows.Forms.ComboBox p_depart;
			// Each mode maps to its own control set (6 for STRING, 5 for GIRDER, 4 for LADDER). An
			// unknown mode gets new unattached controls, so the code below runs without touching
			// the visible dialog.
			if ("STRING" == s_ColStairMode) { p_depart = depart_style6_cb; }
			else if ("GIRDER" == s_ColStairMode) { p_depart = depart_style5_cb; }
			else if ("LADDER" == s_ColStairMode) { p_depart = depart_style4_cb; }
			else { p_depart = new System.Windows.Forms.ComboBox(); }

			Button p_btn_depart;
			if ("STRING" == s_ColStairMode) { p_btn_depart = depart_edit6_btn; }
			else if ("GIRDER" == s_ColStairMode) { p_btn_depart = depart_edit5_btn; }
			else if ("LADDER" == s_ColStairMode) { p_btn_depart = depart_edit4_btn; }
			else { p_btn_depart = new Button(); }

			System.Windows.Forms.ComboBox p_arrive;
			if ("STRING" == s_ColStairMode) { p_arrive = arrive_style6_cb; }
			else if ("GIRDER" == s_ColStairMode) { p_arrive = arrive_style5_cb; }
			else if ("LADDER" == s_ColStairMode) { p_arrive = arrive_style4_cb; }
			else { p_arrive = new System.Windows.Forms.ComboBox(); }

			Button p_btn_arrive;
			if ("STRING" == s_ColStairMode) { p_btn_arrive = arrive_edit6_btn; }
			else if ("GIRDER" == s_ColStairMode) { p_btn_arrive = arrive_edit5_btn; }
			else if ("LADDER" == s_ColStairMode) { p_btn_arrive = arrive_edit4_btn; }
			else { p_btn_arrive = new Button(); }

			// The style dropdowns are active only on a non-platform flight whose mount matches the
			// configured mode.
			bool is_Active6Mode = "PLATFORM" != s_ColGoingType && "STRING" == s_ColStairMode &&
								  "STRING" == s_ColBeamType;

			bool is_Active5Mode = "PLATFORM" != s_ColGoingType && "GIRDER" == s_ColStairMode &&
								  "GIRDER" == s_ColBeamType;

			bool is_Active4Mode = "PLATFORM" != s_ColGoingType && "LADDER" == s_ColStairMode &&
								  "LADDER" == s_ColBeamType;

			if (is_Active6Mode || is_Active5Mode || is_Active4Mode) {
				p_depart.Enabled = p_btn_depart.Enabled = p_arrive.Enabled = p_btn_arrive.Enabled = true;

				// Departure
				string s_Lead = "0";
				// LEAD is read under the mount type's default branch and is passed on to select
				// the join styles.
				p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "BEAM", s_ColBeamType, "LEAD" }, ref s_Lead);

				object[] ao_ChannelNr = new object[] { };
				// The previous flight counts as existing when dir finds entries under it. In that
				// case its CONS is used, otherwise the default FLOOR connection is used.
				if ((p_ColBlockFrameData != null))
					p_ColBlockFrameData.dir(new object[] { "C", i_GoingNr - 1 }, ref ao_ChannelNr);

				string s_GoingType = "";
				if (0 < ao_ChannelNr.Length)
					p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr - 1, "CONS" }, ref s_GoingType);
				else
					p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref s_GoingType);

				// A FLOOR connection is mapped to WALL before the departure styles are looked up.
				// The arrival lookup does no such mapping.
				s_GoingType = "FLOOR" == s_GoingType ? "WALL" : s_GoingType;

				// Each key of the returned item is a style id, and its value is the text shown in
				// the dropdown.
				DataItem to_Departure = ath_stair_beam_join_styles(s_ColBeamType, s_Lead, "DEPART", s_GoingType);

				string s_StyleDepart = "";
				p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", s_ColBeamType, "DEPART", "STYLE" }, ref s_StyleDepart);

				// Arrival;
				ao_ChannelNr = new object[] { };
				if ((p_ColBlockFrameData != null))
					p_ColBlockFrameData.dir(new object[] { "C", i_GoingNr + 1 }, ref ao_ChannelNr);

				string s_GoingTypeA = "";
				// For arrival, the next flight's CONS is used when that flight exists, otherwise
				// the default PLATFORM connection.
				if (0 < ao_ChannelNr.Length)
					p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr + 1, "CONS" }, ref s_GoingTypeA);
				else
					p_ColBlockFrameData.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref s_GoingTypeA);

				DataItem to_Arrive = ath_stair_beam_join_styles(s_ColBeamType, s_Lead, "ARRIVE", s_GoingTypeA);

				string s_StyleArrive = "";
				p_ColBlockFrameData.lobjGet(new object[] { "C", i_GoingNr, "BEAM", s_ColBeamType, "ARRIVE", "STYLE" }, ref s_StyleArrive);

				// Stile einlesen...
				ao_ChannelNr = new object[] { };

				if ((to_Departure != null))
					to_Departure.getKeyList(ref ao_ChannelNr);

				// If the stored style is not among the offered keys, the first key is taken and
				// written back. Example: keys {"A","B"} and stored "" store "A". Without any keys,
				// nothing is written.
				if (ao_ChannelNr != null && 0 < ao_ChannelNr.Length && !CplArray.Contains(ao_ChannelNr, s_StyleDepart)) {
					ao_ChannelNr = new object[] { };

					if ((to_Departure != null))
						to_Departure.getKeyList(ref ao_ChannelNr);

					if (0 < ao_ChannelNr.Length)
						s_StyleDepart = (string)ao_ChannelNr[0];

					p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", s_ColBeamType, "DEPART", "STYLE" }, s_StyleDepart);
				}

				ao_ChannelNr = new object[] { };

				if ((to_Arrive != null))
					to_Arrive.getKeyList(ref ao_ChannelNr);

				// The same correction applies to the arrival style, using the arrival key list.
				if (ao_ChannelNr != null && 0 < ao_ChannelNr.Length && !CplArray.Contains(ao_ChannelNr, s_StyleArrive)) {
					ao_ChannelNr = new object[] { };

					if ((to_Arrive != null))
						to_Arrive.getKeyList(ref ao_ChannelNr);

					if (0 < ao_ChannelNr.Length)
						s_StyleArrive = (string)ao_ChannelNr[0];

					p_ColBlockFrameData.lobjSet(new object[] { "C", i_GoingNr, "BEAM", s_ColBeamType, "ARRIVE", "STYLE" }, s_StyleArrive);
				}

				// Stile Abgang
				int i4_StyleIndex = -1;
				p_depart.Items.Clear();

				ao_ChannelNr = new object[] { };

				if ((to_Departure != null))
					to_Departure.getKeyList(ref ao_ChannelNr);

				// Non-string keys are skipped without inserting an item. Items are appended and
				// the chosen SelectedIndex follows the position of the item actually added.
				for (int i = 0; i < ao_ChannelNr.Length; i++) {
					if (ao_ChannelNr[i].GetType() == typeof(string)) {
						string s_StyleStringValue = "";
						to_Departure.get(ao_ChannelNr[i], ref s_StyleStringValue);

						p_depart.Items.Add(s_StyleStringValue);

						// The stored style is matched against the key, not the displayed text. The
						// index is taken after Add, so skipped non-string keys do not shift it.
						if (s_StyleDepart == ao_ChannelNr[i].ToString()) {
							i4_StyleIndex = p_depart.Items.Count - 1;
						}
					}
				}

				if (-1 != i4_StyleIndex)
					p_depart.SelectedIndex = i4_StyleIndex;

				// Stile Ankunft
				int i_ArriveStyleIndex = -1;
				p_arrive.Items.Clear();

				ao_ChannelNr = new object[] { };

				if ((to_Arrive != null))
					to_Arrive.getKeyList(ref ao_ChannelNr);

				// The arrival dropdown is filled the same way as the departure one, with the same
				// key matching.
				for (int i = 0; i < ao_ChannelNr.Length; i++) {
					if (ao_ChannelNr[i].GetType() == typeof(string)) {
						string s_StyleStringValue = "";
						to_Arrive.get(ao_ChannelNr[i], ref s_StyleStringValue);

						p_arrive.Items.Add(s_StyleStringValue);

						if (s_StyleArrive == ao_ChannelNr[i].ToString())
							i_ArriveStyleIndex = p_arrive.Items.Count - 1;
					}
				}

				if (-1 != i_ArriveStyleIndex)
					p_arrive.SelectedIndex = i_ArriveStyleIndex;
			}
			else {
				// In inactive modes the selection is cleared and all four controls are disabled.
				// Existing items are left in place.
				p_arrive.SelectedIndex = p_depart.SelectedIndex = -1;
				p_depart.Enabled = p_btn_depart.Enabled = p_arrive.Enabled = p_btn_arrive.Enabled = false;
			}

			////////////////////////////////////////////////////////////////////////
			// Buttons in Propertiesbox anpassen.
			////////////////////////////////////////////////////////////////////////

			if (1 >= ao_ChannelNrs.Length) {
				// Hoechstens ein Eintrag
				first_btn2.Enabled = prev_btn2.Enabled = last_btn2.Enabled = next_btn2.Enabled = false;
			}
			else if (0 < ao_ChannelNrs.Length && i_GoingNr == (int)ao_ChannelNrs[0]) {
				// Erster Eintrag
				first_btn2.Enabled = prev_btn2.Enabled = false;
				// This branch is reached only with at least two flights, so next and last are
				// enabled. The (int) cast expects the flight keys to be boxed ints.
				last_btn2.Enabled = next_btn2.Enabled = (1 < ao_ChannelNrs.Length ? true : false);
			}
			else if (0 < ao_ChannelNrs.Length && i_GoingNr == (int)ao_ChannelNrs[ao_ChannelNrs.Length - 1]) {
				// Letzter Eintrag
				last_btn2.Enabled = next_btn2.Enabled = false;
				// For the last flight only backward navigation is possible, and it is enabled on
				// the same terms.
				prev_btn2.Enabled = first_btn2.Enabled = (1 < ao_ChannelNrs.Length ? true : false);
			}
			else {
				// Irgendein Eintrag
				first_btn2.Enabled = prev_btn2.Enabled = last_btn2.Enabled = next_btn2.Enabled = true;
			}

			////////////////////////////////////////////////////////////////////////
			// Bezeichnung des Abschnitts setzen
			////////////////////////////////////////////////////////////////////////

			// __Bez Stufentyp___________________________________________________
			if ("COURSE" == s_ColGoingType)
				s_ColGoingType = Main.msgGet("ATH_STAIR_129", "Lauf");
			else if ("SPIRAL" == s_ColGoingType)
				s_ColGoingType = Main.msgGet("ATH_STAIR_151", "Wendel");
			else if ("SPINDLE" == s_ColGoingType)
				s_ColGoingType = Main.msgGet("ATH_STAIR_152", "Spindel");
			else
				s_ColGoingType = Main.msgGet("ATH_STAIR_113", "Podest");

			// The label shows the flight number 1-based with the localised type name, for example
			// flight 0 of type COURSE becomes "1 Lauf".
			label6.Text = (i_GoingNr + 1) + " " + s_ColGoingType;

			////////////////////////////////////////////////////////////////////////
			// Bild neu malen
			////////////////////////////////////////////////////////////////////////

			cpl_stair_calc(p_ColBlockFrameData);
			// The stair is recalculated from the data just written before the image is redrawn.
			// The file is closed only afterwards.
			this.ath_stair_image();

			// Grafik der Auswahl entsprechend laden
			switch (s_ColStairMode) {
			case "STRING":
				// The popup view follows the configured mode, not the mount found for this flight.
				cplFlowLayoutForPopup3.UpdateView(beam_cheek_chk_mp);
				break;
			case "GIRDER":
				cplFlowLayoutForPopup3.UpdateView(beam_girder_chk_mp);
				break;
			case "LADDER":
				cplFlowLayoutForPopup3.UpdateView(beam_ladder_chk_mp);
				break;
			default:
				// An unknown mode, including an empty one, closes all popups instead of showing a
				// panel.
				cplFlowLayoutForPopup3.CloseAll();
				break;
			}

			// Datei schliessen
			DtaFilePointer.close(ref p_ColBlockFrameData);

			// Endestatus setzen
			m_defaults_is_running = false;
		}

	}
}
