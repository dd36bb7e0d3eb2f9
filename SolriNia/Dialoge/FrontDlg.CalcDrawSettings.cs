/*
 * Edits the glazing, calculation, drawing, dimension and leader settings of the FRONT object that
 * is being edited, and fills the dialog's controls from them. Each method opens its own
 * DtaFilePointer on the object's row data and closes it at the end. The shared "*FRONT*" config
 * holds the active SETTING_MODE, which decides which popup is shown, plus the selected transom and
 * mullion types. The action methods write the changed value, then call a defaults method to refill
 * the controls and redraw the preview through cpl_dcl_image_front1. While a defaults method runs
 * it sets m_defaults_is_running, and any action method called during that time returns at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public partial class FrontDlg : CplForm
	{
		/// <summary>
		/// Dispatches on key for the glazing and mode controls. Glazing values go into the record,
		/// and mode buttons switch the global SETTING_MODE on or off.
		/// </summary>
		private void ath_front_setting_action0(string key)
		{
			// Returns while a defaults method is filling controls, so values pushed into the
			// controls are not written back to the record.
			if (m_defaults_is_running)
			{
				return;
			}
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			// fp is opened on the edited FRONT object only when editObj succeeds; otherwise the
			// default-constructed pointer is used for the rest of the method.
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			// The mode is read once before the branches, and each mode branch compares against
			// this value to choose between activating the mode and clearing it.
			string setting_mode = "";
			keys = new Object[] { "*FRONT*", "SETTING_MODE" };
			DalreLor.Main.cfgGet(keys, ref setting_mode);
			if (key == "is_ssglazing")
			{
				// Turning SSG glazing on also sets PANEL drawing to 1, and draw_defaults then
				// disables the field checkbox.
				if (chk_is_ssglazing.Checked)
				{
					fp.lobjSet(new Object[] { "GLAZING", "TYPE" }, "SSG");
					fp.lobjSet(new Object[] { "SETTING", "DRAW", "PANEL" }, 1);
				}
				else
				{
					// Switching to cover glazing removes every SSG entry: the interior, outer,
					// head and sill profiles first, then the per-index DIFFER entries.
					fp.lobjSet(new Object[] { "GLAZING", "TYPE" }, "COVER");
					fp.lobjSet(new Object[] { "MULLION", "INT", "SSG" }, null);
					fp.lobjSet(new Object[] { "MULLION", "OUT", "SSG" }, null);
					fp.lobjSet(new Object[] { "TRANSOM", "INT", "SSG" }, null);
					fp.lobjSet(new Object[] { "TRANSOM", "HEAD", "SSG" }, null);
					fp.lobjSet(new Object[] { "TRANSOM", "SILL", "SSG" }, null);
					// The count is incremented before an inclusive loop, so a stored NBR of 2
					// clears DIFFER indexes 0 through 3. With no stored NBR the count stays 0 and
					// indexes 0 and 1 are cleared.
					int mul_nbr = 0;
					fp.lobjGet(new Object[] { "MULLION", "INT", "NBR" }, ref mul_nbr);
					mul_nbr++;
					for (int i = 0; i <= mul_nbr; i++)
					{
						fp.lobjSet(new Object[] { "MULLION", "DIFFER", i, "SSG" }, null);
					}
					int trn_nbr = 0;
					fp.lobjGet(new Object[] { "TRANSOM", "INT", "NBR" }, ref trn_nbr);
					trn_nbr++;
					for (int i = 0; i <= trn_nbr; i++)
					{
						fp.lobjSet(new Object[] { "TRANSOM", "DIFFER", i, "SSG" }, null);
					}
				}
				// Refreshes both the glazing controls and the draw controls, because the glazing
				// type decides whether the field checkbox is enabled. The redraw here passes the
				// global FRONT config instead of null.
				ath_front_setting_defaults0();
				ath_front_setting_draw_defaults();
				cpl_dcl_image_front1(fp, DalreLor.Main.cfgGet("*FRONT*"));
			}
			else if (key == "clamp")
			{
				// val stays 0 when no clamp is stored. val1 starts from the stored value and is
				// then read from tb_dx. Only a different value is written, followed by a refresh,
				// so leaving 0 in an empty record writes nothing.
				double val1 = 0;
				double val = 0;
				if (true == fp.lobjGet(new Object[] { "GLAZING", "CLAMP" }, ref val))
				{
					val1 = val;
				}
				tb_dx.getVal(ref val1);
				if (val1 != val)
				{
					fp.lobjSet(new Object[] { "GLAZING", "CLAMP" }, val1);
					ath_front_setting_defaults0();
				}
			}
			else if (key == "cover")
			{
				// Same compare-then-write pattern as the clamp, applied to the cover value from
				// tb_cover.
				double val1 = 0;
				double val = 0;
				if (true == fp.lobjGet(new Object[] { "GLAZING", "COVER" }, ref val))
				{
					val1 = val;
				}
				tb_cover.getVal(ref val1);
				if (val1 != val)
				{
					fp.lobjSet(new Object[] { "GLAZING", "COVER" }, val1);
					ath_front_setting_defaults0();
				}
			}
			else if (key == "calc")
			{
				// Clicking the active mode's button clears SETTING_MODE, and defaults0 then closes
				// all popups. Any other current mode is replaced: with "DRAW" active, pressing
				// calc sets "CALC".
				keys = new Object[] { "*FRONT*", "SETTING_MODE" };
				if (setting_mode != "CALC")
				{
					DalreLor.Main.cfgSet(keys, "CALC");
				}
				else
				{
					DalreLor.Main.cfgSet(keys, null);
				}
				// Fills the calculation controls first. The panel defaults run last, and they open
				// the popup that matches the new SETTING_MODE.
				ath_front_setting_calc_defaults();
				ath_front_defaults0();
				ath_front_setting_defaults0();
			}
			else if (key == "draw")
			{
				keys = new Object[] { "*FRONT*", "SETTING_MODE" };
				if (setting_mode != "DRAW")
				{
					DalreLor.Main.cfgSet(keys, "DRAW");
				}
				else
				{
					DalreLor.Main.cfgSet(keys, null);
				}
				// Same toggle as calc, but the draw controls are refilled before the popup is
				// updated.
				ath_front_setting_draw_defaults();
				ath_front_defaults0();
				ath_front_setting_defaults0();
			}
			else if (key == "dim")
			{
				keys = new Object[] { "*FRONT*", "SETTING_MODE" };
				if (setting_mode != "DIM")
				{
					DalreLor.Main.cfgSet(keys, "DIM");
				}
				else
				{
					DalreLor.Main.cfgSet(keys, null);
				}
				// Same toggle for dimensions. ath_front_setting_dim_defaults fills that popup's
				// controls.
				ath_front_setting_dim_defaults();
				ath_front_defaults0();
				ath_front_setting_defaults0();
			}
			else if (key == "is_dim")
			{
				// Stores the checkbox as 1 or 0. Checking it makes DIM the active mode, while
				// unchecking clears SETTING_MODE whichever mode was active.
				keys = new Object[] { "SETTING", "DIM", "IS_DIM" };
				fp.lobjSet(keys, athModalPopup_Check4.InternalCheckBox.Checked ? 1 : 0);
				if (athModalPopup_Check4.InternalCheckBox.Checked)
				{
					if (setting_mode != "DIM")
					{
						DalreLor.Main.cfgSet(new Object[] { "*FRONT*", "SETTING_MODE" }, "DIM");
					}
				}
				else
				{
					DalreLor.Main.cfgSet(new Object[] { "*FRONT*", "SETTING_MODE" }, null);
				}
				// Here the panel defaults run before the dimension defaults, the reverse of the
				// "dim" branch.
				ath_front_setting_defaults0();
				ath_front_setting_dim_defaults();
			}
			else if (key == "ldr")
			{
				// Same toggle for leaders, which fills the leader popup through
				// ath_front_setting_ldr_defaults.
				keys = new Object[] { "*FRONT*", "SETTING_MODE" };
				if (setting_mode != "LDR")
				{
					DalreLor.Main.cfgSet(keys, "LDR");
				}
				else
				{
					DalreLor.Main.cfgSet(keys, null);
				}
				ath_front_setting_ldr_defaults();
				ath_front_defaults0();
				ath_front_setting_defaults0();
			}
			else if (key == "is_ldr")
			{
				// Mirrors is_dim for leaders: the flag is stored as 1 or 0, checking activates
				// LDR, and unchecking clears the mode.
				keys = new Object[] { "SETTING", "LDR", "IS_LDR" };
				fp.lobjSet(keys, athModalPopup_Check3.InternalCheckBox.Checked ? 1 : 0);
				if (athModalPopup_Check3.InternalCheckBox.Checked)
				{
					if (setting_mode != "LDR")
					{
						DalreLor.Main.cfgSet(new Object[] { "*FRONT*", "SETTING_MODE" }, "LDR");
					}
				}
				else
				{
					DalreLor.Main.cfgSet(new Object[] { "*FRONT*", "SETTING_MODE" }, null);
				}
				ath_front_setting_defaults0();
				ath_front_setting_ldr_defaults();
			}
			// The pointer is closed on every path through the key branches, including an unknown
			// key.
			DtaFilePointer.close(ref fp);
		}

		/// <summary>
		/// Copies the stored glazing, dimension and leader flags into the controls and shows the
		/// popup for the active mode. m_defaults_is_running stays set until the end so that the
		/// action methods ignore the changes this causes.
		/// </summary>
		private void ath_front_setting_defaults0()
		{
			m_defaults_is_running = true;
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			keys = new Object[] { "SETTING", "DIM", "IS_DIM" };
			// IS_DIM defaults to on: a missing key or any nonzero value checks the box, and only a
			// stored 0 clears it.
			int dim_mode = 1;
			bool is_dim = !fp.lobjGet(keys, ref dim_mode) || dim_mode != 0;
			// IS_LDR defaults to off: only a stored value of exactly 1 checks the box, so a
			// missing key or a 2 leaves it cleared.
			int ldr_mode = int.MaxValue;
			bool is_ldr = false;
			keys = new Object[] { "SETTING", "LDR", "IS_LDR" };
			if (fp.lobjGet(keys, ref ldr_mode) && 1 == ldr_mode)
			{
				is_ldr = true;
			}
			athModalPopup_Check4.InternalCheckBox.Checked = is_dim ? true : false;
			athModalPopup_Check3.InternalCheckBox.Checked = is_ldr ? true : false;
			string setting_mode = "";
			keys = new Object[] { "*FRONT*", "SETTING_MODE" };
			DalreLor.Main.cfgGet(keys, ref setting_mode);
			// Each mode maps to a single popup in athFlowLayoutForPopup2, and an empty or unknown
			// mode closes them all.
			switch (setting_mode)
			{
				case "CALC":
					athFlowLayoutForPopup2.UpdateView(athModalPopup6);
					break;
				case "DRAW":
					athFlowLayoutForPopup2.UpdateView(athModalPopup3);
					break;
				case "DIM":
					athFlowLayoutForPopup2.UpdateView(athModalPopup_Check4);
					break;
				case "LDR":
					athFlowLayoutForPopup2.UpdateView(athModalPopup_Check3);
					break;
				default:
					athFlowLayoutForPopup2.CloseAll();
					break;
			}
			string type = "";
			// Any type other than "SSG", including a missing one, leaves the SSG checkbox cleared.
			fp.lobjGet(new Object[] { "GLAZING", "TYPE" }, ref type);
			chk_is_ssglazing.Checked = type == "SSG" ? true : false;
			double clamp = 0;
			fp.lobjGet(new Object[] { "GLAZING", "CLAMP" }, ref clamp);
			// A missing clamp or cover is shown as 0.
			tb_dx.setVal(clamp);
			double cover = 0;
			fp.lobjGet(new Object[] { "GLAZING", "COVER" }, ref cover);
			tb_cover.setVal(cover);
			cpl_dcl_image_front1(fp, null);
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Switches the spacing calculation of mullions or transoms between DLO and DIST. When that
		/// axis is not locked, it recalculates the positions for the stored interior count and
		/// redraws.
		/// </summary>
		private void ath_front_setting_calc_action(string key)
		{
			if (m_defaults_is_running)
			{
				return;
			}
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			// A missing transom mode stays empty, so on a fresh record either transom button
			// writes its mode.
			string calc_mode_transom = "";
			keys = new Object[] { "SETTING", "CALC", "TRANSOM" };
			fp.lobjGet(keys, ref calc_mode_transom);
			string calc_mode_mullion = "";
			if (calc_mode_mullion.Length == 0)
			{
				calc_mode_mullion = "DLO";
			}
			keys = new Object[] { "SETTING", "CALC", "MULLION" };
			fp.lobjGet(keys, ref calc_mode_mullion);
			// A missing or empty mullion mode counts as DLO, so pressing is_mullion_dlo on a fresh
			// record writes and recalculates nothing.
			if (calc_mode_mullion.Length == 0)
			{
				calc_mode_mullion = "DLO";
			}
			switch (key)
			{
				case "is_mullion_dlo":
					{
						string mode_mullion = "DLO";
						// Nothing happens when the chosen mode equals the stored one.
						if (mode_mullion != calc_mode_mullion)
						{
							keys = new Object[] { "SETTING", "CALC", "MULLION" };
							fp.lobjSet(keys, mode_mullion);
							// Positions are recalculated only when cpl_front_axis_locked returns
							// an empty string. Otherwise the new mode is stored but the current
							// positions are kept.
							if (cpl_front_axis_locked(fp, "MULLION").Length == 0)
							{
								int nbr = 0;
								keys = new Object[] { "MULLION", "INT", "NBR" };
								fp.lobjGet(keys, ref nbr);
								cpl_front_recalc_mullion(fp, nbr);
								cpl_dcl_image_front1(fp, null);
							}
						}
						break;
					}
				case "is_mullion_dist":
					{
						string mode_mullion = "DIST";
						if (mode_mullion != calc_mode_mullion)
						{
							keys = new Object[] { "SETTING", "CALC", "MULLION" };
							fp.lobjSet(keys, mode_mullion);
							// Same lock check and recalculation as the DLO case, now with DIST
							// stored.
							if (cpl_front_axis_locked(fp, "MULLION").Length == 0)
							{
								int nbr = 0;
								keys = new Object[] { "MULLION", "INT", "NBR" };
								fp.lobjGet(keys, ref nbr);
								cpl_front_recalc_mullion(fp, nbr);
								cpl_dcl_image_front1(fp, null);
							}
						}
						break;
					}
				case "is_transom_dlo":
					{
						string mode_transom = "DLO";
						// Unlike mullions, an empty stored transom mode differs from both "DLO"
						// and "DIST".
						if (mode_transom != calc_mode_transom)
						{
							keys = new Object[] { "SETTING", "CALC", "TRANSOM" };
							fp.lobjSet(keys, mode_transom);
							if (cpl_front_axis_locked(fp, "TRANSOM").Length == 0)
							{
								int nbr = 0;
								keys = new Object[] { "TRANSOM", "INT", "NBR" };
								fp.lobjGet(keys, ref nbr);
								cpl_front_recalc_transom(fp, nbr);
								cpl_dcl_image_front1(fp, null);
							}
						}
						break;
					}
				case "is_transom_dist":
					{
						string mode_transom = "DIST";
						if (mode_transom != calc_mode_transom)
						{
							keys = new Object[] { "SETTING", "CALC", "TRANSOM" };
							fp.lobjSet(keys, mode_transom);
							// Checks the transom lock, then recalculates from the stored TRANSOM
							// INT NBR.
							if (cpl_front_axis_locked(fp, "TRANSOM").Length == 0)
							{
								int nbr = 0;
								keys = new Object[] { "TRANSOM", "INT", "NBR" };
								fp.lobjGet(keys, ref nbr);
								cpl_front_recalc_transom(fp, nbr);
								cpl_dcl_image_front1(fp, null);
							}
						}
						break;
					}
			}
			DtaFilePointer.close(ref fp);
		}

		/// <summary>
		/// Selects the radio buttons from the stored modes. Anything other than "DIST", including a
		/// missing mode, selects DLO, which matches the DLO fallback for mullions in the action
		/// method.
		/// </summary>
		private void ath_front_setting_calc_defaults()
		{
			m_defaults_is_running = true;
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			string calc_mode_transom = "";
			keys = new Object[] { "SETTING", "CALC", "TRANSOM" };
			fp.lobjGet(keys, ref calc_mode_transom);
			string calc_mode_mullion = "";
			keys = new Object[] { "SETTING", "CALC", "MULLION" };
			fp.lobjGet(keys, ref calc_mode_mullion);
			if (calc_mode_transom == "DIST")
			{
				radio_is_transom_dist.Checked = true;
			}
			else
			{
				radio_is_transom_dlo.Checked = true;
			}
			if (calc_mode_mullion == "DIST")
			{
				radio_is_mullion_dist.Checked = true;
			}
			else
			{
				radio_is_mullion_dlo.Checked = true;
			}
			cpl_dcl_image_front1(fp, null);
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Handles the draw-panel controls. The preamble builds the same transom and mullion type
		/// lists and current types as draw_defaults, so combo indexes and splice values refer to
		/// the same entries the user sees.
		/// </summary>
		private void ath_front_setting_draw_action(string key)
		{
			if (m_defaults_is_running)
			{
				return;
			}
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			int boo = 0;
			keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
			fp.lobjGet(keys, ref boo);
			boo = 1;
			keys = new Object[] { "SETTING", "DRAW", "AXIS" };
			fp.lobjGet(keys, ref boo);
			keys = new Object[] { "SETTING", "DIM", "IS_DIM" };
			fp.lobjGet(keys, ref boo);
			// The head transom counts only when its NBR is exactly 1. Whether its style is STORE
			// is read separately below.
			bool ihead = false;
			keys = new Object[] { "TRANSOM", "HEAD", "NBR" };
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					ihead = true;
				}
			}
			keys = new Object[] { "TRANSOM", "HEAD", "STYLE" };
			string style = "";
			fp.lobjGet(keys, ref style);
			// A missing style leaves style empty, so ihead_store is false.
			bool ihead_store = style == "STORE";
			bool isill = false;
			keys = new Object[] { "TRANSOM", "SILL", "NBR" };
			fp.lobjGet(keys, ref isill);
			keys = new Object[] { "TRANSOM", "SILL", "STYLE" };
			style = "";
			fp.lobjGet(keys, ref style);
			bool isill_store = style == "STORE";
			DataItem trn_types = null;
			trn_types = cpl_front_transom_types(fp);
			DataItem mul_types = null;
			mul_types = cpl_front_mullion_types(fp);
			// A STORE-style head or sill is moved from the transom types to the mullion types. It
			// is copied into mul_types here and removed from trn_types further down, so it appears
			// in the mullion combo and not the transom combo.
			if (true == ihead)
			{
				if (true == ihead_store)
				{
					string type = "";
					trn_types.@get("HEAD", ref type);
					mul_types.@set("HEAD", type);
				}
			}
			if (true == isill)
			{
				if (true == isill_store)
				{
					string type = "";
					trn_types.@get("SILL", ref type);
					mul_types.@set("SILL", type);
				}
			}
			// The global IJOIN type is the selected mullion type. If it is not among the keys, the
			// first key is used instead: with keys [INT, HEAD] and a stored "X", INT is chosen.
			// With no keys the stored value is kept.
			string mul_type = "";
			keys = new Object[] { "*FRONT*", "IJOIN", "TYPE" };
			DalreLor.Main.cfgGet(keys, ref mul_type);
			Object[] mul_keys = new Object[0];
			if (mul_types != null)
			{
				mul_types.getKeyList(ref mul_keys);
			}
			if (mul_keys.Length > 0)
			{
				if (false == CplArray.Contains(mul_keys, mul_type))
				{
					mul_type = (string)mul_keys[0];
				}
			}
			bool mul_equal = false;
			keys = new Object[] { "MULLION", "SPLICE_EQUAL" };
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					mul_equal = true;
				}
			}
			if (true == isill_store)
			{
				trn_types.@set("SILL", null);
			}
			if (true == ihead_store)
			{
				trn_types.@set("HEAD", null);
			}
			// The transom type is resolved the same way, after the STORE entries have been
			// removed, so it never points at a moved head or sill.
			keys = new Object[] { "*FRONT*", "TRANSOM", "TYPE" };
			string trn_type = "";
			DalreLor.Main.cfgGet(keys, ref trn_type);
			Object[] trn_keys = new Object[0];
			if (trn_types != null)
			{
				trn_types.getKeyList(ref trn_keys);
			}
			if (trn_keys.Length > 0)
			{
				if (false == CplArray.Contains(trn_keys, trn_type))
				{
					trn_type = (string)trn_keys[0];
				}
			}
			bool trn_equal = false;
			keys = new Object[] { "TRANSOM", "SPLICE_EQUAL" };
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					trn_equal = true;
				}
			}
			// Stays double.MaxValue when the current type has no stored splice.
			double trslice = double.MaxValue;
			keys = new Object[] { "TRANSOM", trn_type, "SPLICE" };
			fp.lobjGet(keys, ref trslice);
			double mullicise = double.MaxValue;
			// HEAD and SILL entries in the mullion list are transoms, so their splice is stored
			// under TRANSOM.
			if (mul_type == "HEAD" || mul_type == "SILL")
			{
				keys = new Object[] { "TRANSOM", mul_type, "SPLICE" };
				fp.lobjGet(keys, ref mullicise);
			}
			else
			{
				keys = new Object[] { "MULLION", mul_type, "SPLICE" };
				fp.lobjGet(keys, ref mullicise);
			}
			switch (key)
			{
				case "is_axis":
					// Axis and profile can never both be off: clearing one sets the other to 1.
					if (chk_is_axis.Checked)
					{
						keys = new Object[] { "SETTING", "DRAW", "AXIS" };
						fp.lobjSet(keys, 1);
					}
					else
					{
						keys = new Object[] { "SETTING", "DRAW", "AXIS" };
						fp.lobjSet(keys, 0);
						keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
						fp.lobjSet(keys, 1);
					}
					ath_front_setting_draw_defaults();
					break;
				case "is_profil":
					if (chk_is_profil.Checked)
					{
						keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
						fp.lobjSet(keys, 1);
					}
					else
					{
						keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
						fp.lobjSet(keys, 0);
						keys = new Object[] { "SETTING", "DRAW", "AXIS" };
						fp.lobjSet(keys, 1);
					}
					ath_front_setting_draw_defaults();
					break;
				case "is_field":
					// The stored panel flag drives the field checkbox, which draw_defaults
					// disables under SSG glazing.
					keys = new Object[] { "SETTING", "DRAW", "PANEL" };
					fp.lobjSet(keys, chk_is_field.Checked ? 1 : 0);
					ath_front_setting_draw_defaults();
					break;
				case "is_symbol":
					keys = new Object[] { "SETTING", "DRAW", "SYMBOL" };
					fp.set(keys, chk_is_symbol.Checked ? 1 : 0);
					ath_front_setting_draw_defaults();
					break;
				case "is_rough":
					keys = new Object[] { "SETTING", "DRAW", "ROUGH" };
					fp.lobjSet(keys, chk_is_rough.Checked ? 1 : 0);
					ath_front_setting_draw_defaults();
					break;
				case "is_profil_hide":
					keys = new Object[] { "SETTING", "DRAW", "HIDE" };
					fp.lobjSet(keys, chk_is_profil_hide.Checked ? 1 : 0);
					ath_front_setting_draw_defaults();
					break;
				case "layer":
					// The controls are refreshed only when ath_front_layer returns 1.
					if (ath_front_layer(fp) == 1)
					{
						ath_front_setting_draw_defaults();
					}
					break;
				case "transom_type":
					{
						// SelectedIndex is used as a position in the transom key list, which
						// matches the order in which draw_defaults filled the combo from the same
						// list. A changed type is saved to the global config and the controls are
						// refilled.
						int idx = cb_transom_type2.SelectedIndex;
						trn_keys = new Object[0];
						if (trn_types != null)
						{
							trn_types.getKeyList(ref trn_keys);
						}
						string type = (string)trn_keys[idx];
						if (type != trn_type)
						{
							keys = new Object[] { "*FRONT*", "TRANSOM", "TYPE" };
							DalreLor.Main.cfgSet(keys, type);
							ath_front_setting_draw_defaults();
						}
						break;
					}
				case "transom_equal":
					keys = new Object[] { "TRANSOM", "SPLICE_EQUAL" };
					fp.lobjSet(keys, chk_transom_equal2.Checked ? 1 : 0);
					// Turning "equal" on copies the current type's splice to every string-keyed
					// transom type. Turning it off only stores the flag.
					if (chk_transom_equal2.Checked)
					{
						double lam = trslice;
						trn_keys = new Object[0];
						if (trn_types != null)
						{
							trn_types.getKeyList(ref trn_keys);
						}
						for (int j = 0; j < trn_keys.Length; j++)
						{
							if (trn_keys[j].GetType() == typeof(string))
							{
								keys = new Object[] { "TRANSOM", trn_keys[j], "SPLICE" };
								fp.lobjSet(keys, lam);
							}
						}
						cpl_dcl_image_front1(fp, null);
					}
					break;
				case "transom_splice":
					// The textbox value is read and written back. When it differs from the stored
					// splice, it goes to all transom types if "equal" is set, otherwise only to
					// the current type.
					double skin = trslice;
					tb_transom_splice2.getVal(ref skin);
					tb_transom_splice2.setVal(skin);
					if (skin != trslice)
					{
						if (trn_equal)
						{
							trn_keys = new Object[0];
							if (trn_types != null)
							{
								trn_types.getKeyList(ref trn_keys);
							}
							for (int j = 0; j < trn_keys.Length; j++)
							{
								keys = new Object[] { "TRANSOM", trn_keys[j], "SPLICE" };
								fp.lobjSet(keys, skin);
							}
						}
						else
						{
							keys = new Object[] { "TRANSOM", trn_type, "SPLICE" };
							fp.lobjSet(keys, skin);
						}
						cpl_dcl_image_front1(fp, null);
					}
					break;
				case "mullion_type":
					{
						// Same index-to-key lookup as the transom combo, with the mullion type
						// saved as the global IJOIN type.
						int idx = cb_mullion_type2.SelectedIndex;
						mul_keys = new Object[0];
						if (mul_types != null)
						{
							mul_types.getKeyList(ref mul_keys);
						}
						string type = (string)mul_keys[idx];
						if (type != mul_type)
						{
							keys = new Object[] { "*FRONT*", "IJOIN", "TYPE" };
							DalreLor.Main.cfgSet(keys, type);
							ath_front_setting_draw_defaults();
						}
						break;
					}
				case "mullion_equal":
					keys = new Object[] { "MULLION", "SPLICE_EQUAL" };
					fp.lobjSet(keys, chk_mullion_equal2.Checked ? 1 : 0);
					// Copies the current mullion splice to all mullion types. HEAD and SILL
					// entries are routed to their TRANSOM splice keys.
					if (chk_mullion_equal2.Checked)
					{
						double lam = mullicise;
						mul_keys = new Object[0];
						if (mul_types != null)
						{
							mul_types.getKeyList(ref mul_keys);
						}
						for (int j = 0; j < mul_keys.Length; j++)
						{
							if (mul_keys[j].GetType() == typeof(string))
							{
								if ((string)mul_keys[j] == "HEAD" || (string)mul_keys[j] == "SILL")
								{
									keys = new Object[] { "TRANSOM", mul_keys[j], "SPLICE" };
									fp.lobjSet(keys, lam);
								}
								else
								{
									keys = new Object[] { "MULLION", mul_keys[j], "SPLICE" };
									fp.lobjSet(keys, lam);
								}
							}
						}
						cpl_dcl_image_front1(fp, null);
					}
					break;
				case "mullion_splice":
					// Mirrors the transom splice edit, including the TRANSOM routing for HEAD and
					// SILL in both the equal and single-type paths.
					double skin2 = mullicise;
					tb_mullion_splice2.getVal(ref skin2);
					tb_mullion_splice2.setVal(skin2);
					if (skin2 != mullicise)
					{
						if (mul_equal)
						{
							mul_keys = new Object[0];
							if (mul_types != null)
							{
								mul_types.getKeyList(ref mul_keys);
							}
							for (int j = 0; j < mul_keys.Length; j++)
							{
								if ((string)mul_keys[j] == "HEAD" || (string)mul_keys[j] == "SILL")
								{
									keys = new Object[] { "TRANSOM", mul_keys[j], "SPLICE" };
									fp.lobjSet(keys, skin2);
								}
								else
								{
									keys = new Object[] { "MULLION", mul_keys[j], "SPLICE" };
									fp.lobjSet(keys, skin2);
								}
							}
						}
						else
						{
							if (mul_type == "HEAD" || mul_type == "SILL")
							{
								keys = new Object[] { "TRANSOM", mul_type, "SPLICE" };
								fp.lobjSet(keys, skin2);
							}
							else
							{
								keys = new Object[] { "MULLION", mul_type, "SPLICE" };
								fp.lobjSet(keys, skin2);
							}
						}
						cpl_dcl_image_front1(fp, null);
					}
					break;
			}
			DtaFilePointer.close(ref fp);
		}

		/// <summary>
		/// Rebuilds every draw control from the record and writes the resolved transom and mullion
		/// types back to the global config, so that draw_action finds the same types and combo
		/// order.
		/// </summary>
		private void ath_front_setting_draw_defaults()
		{
			m_defaults_is_running = true;
			Object[] keys;
			Ename en = new Ename();
			DtaFilePointer fp = new DtaFilePointer();
			if (DalreLor.Main.editObj(ref en, "FRONT"))
			{
				fp = DtaFilePointer.open(DtaType.ROW_DATA, DtaFilePointer.kReadWrite, en);
			}
			int boo = 0;
			keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
			fp.lobjGet(keys, ref boo);
			boo = 1;
			keys = new Object[] { "SETTING", "DRAW", "AXIS" };
			fp.lobjGet(keys, ref boo);
			keys = new Object[] { "SETTING", "DIM", "IS_DIM" };
			fp.lobjGet(keys, ref boo);
			bool ihead = false;
			keys = new Object[] { "TRANSOM", "HEAD", "NBR" };
			// Sets ihead only when the head transom's NBR reads exactly 1.
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					ihead = true;
				}
			}
			keys = new Object[] { "TRANSOM", "HEAD", "STYLE" };
			string style = "";
			fp.lobjGet(keys, ref style);
			bool ihead_store = style == "STORE";
			bool isill = false;
			keys = new Object[] { "TRANSOM", "SILL", "NBR" };
			// The sill flag likewise requires a stored NBR of exactly 1.
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					isill = true;
				}
			}
			keys = new Object[] { "TRANSOM", "SILL", "STYLE" };
			style = "";
			fp.lobjGet(keys, ref style);
			bool isill_store = style == "STORE";
			DataItem trn_types = null;
			trn_types = cpl_front_transom_types(fp);
			DataItem mul_types = null;
			mul_types = cpl_front_mullion_types(fp);
			if (true == ihead)
			{
				if (true == ihead_store)
				{
					string type = "";
					// The head entry is copied to the mullion list only when the transom list
					// actually has one.
					if (true == trn_types.@get("HEAD", ref type))
					{
						mul_types.@set("HEAD", type);
					}
				}
			}
			if (true == isill)
			{
				if (true == isill_store)
				{
					string type = "";
					if (true == trn_types.@get("SILL", ref type))
					{
						mul_types.@set("SILL", type);
					}
				}
			}
			string mul_type = "";
			keys = new Object[] { "*FRONT*", "IJOIN", "TYPE" };
			DalreLor.Main.cfgGet(keys, ref mul_type);
			Object[] mul_keys = new Object[0];
			if (mul_types != null)
			{
				mul_types.getKeyList(ref mul_keys);
			}
			if (mul_keys.Length > 0)
			{
				if (false == CplArray.Contains(mul_keys, mul_type))
				{
					mul_type = (string)mul_keys[0];
				}
			}
			bool mul_equal = false;
			keys = new Object[] { "MULLION", "SPLICE_EQUAL" };
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					mul_equal = true;
				}
			}
			// The moved STORE entries are removed from the transom list before the transom type is
			// resolved.
			if (true == isill_store)
			{
				trn_types.@set("SILL", null);
			}
			if (true == ihead_store)
			{
				trn_types.@set("HEAD", null);
			}
			keys = new Object[] { "*FRONT*", "TRANSOM", "TYPE" };
			string trn_type = "";
			DalreLor.Main.cfgGet(keys, ref trn_type);
			Object[] trn_keys = new Object[0];
			if (trn_types != null)
			{
				trn_types.getKeyList(ref trn_keys);
			}
			if (trn_keys.Length > 0)
			{
				if (false == CplArray.Contains(trn_keys, trn_type))
				{
					trn_type = (string)trn_keys[0];
				}
			}
			bool trn_equal = false;
			keys = new Object[] { "TRANSOM", "SPLICE_EQUAL" };
			if (fp.lobjGet(keys, ref boo))
			{
				if (boo == 1)
				{
					trn_equal = true;
				}
			}
			// A missing splice is shown as 0, unlike the double.MaxValue start value used in
			// draw_action.
			double trn_splice = 0;
			keys = new Object[] { "TRANSOM", trn_type, "SPLICE" };
			fp.lobjGet(keys, ref trn_splice);
			double mul_splice = 0;
			if (mul_type == "HEAD" || mul_type == "SILL")
			{
				keys = new Object[] { "TRANSOM", mul_type, "SPLICE" };
				fp.lobjGet(keys, ref mul_splice);
			}
			else
			{
				keys = new Object[] { "MULLION", mul_type, "SPLICE" };
				fp.lobjGet(keys, ref mul_splice);
			}
			// Saving the resolved types makes the first-key fallback persistent for later actions.
			keys = new Object[] { "*FRONT*", "TRANSOM", "TYPE" };
			DalreLor.Main.cfgSet(keys, trn_type);
			keys = new Object[] { "*FRONT*", "IJOIN", "TYPE" };
			DalreLor.Main.cfgSet(keys, mul_type);
			tb_transom_splice2.setVal(trn_splice);
			tb_mullion_splice2.setVal(mul_splice);
			// Each checkbox changes only when its key exists; otherwise it keeps its current
			// state.
			boo = 0;
			keys = new Object[] { "SETTING", "DRAW", "AXIS" };
			if (fp.lobjGet(keys, ref boo))
			{
				chk_is_axis.Checked = boo == 0 ? false : true;
			}
			keys = new Object[] { "SETTING", "DRAW", "PROFIL" };
			if (fp.lobjGet(keys, ref boo))
			{
				chk_is_profil.Checked = boo == 0 ? false : true;
			}
			keys = new Object[] { "SETTING", "DRAW", "PANEL" };
			if (fp.lobjGet(keys, ref boo))
			{
				chk_is_field.Checked = boo == 0 ? false : true;
			}
			keys = new Object[] { "SETTING", "DRAW", "SYMBOL" };
			if (fp.lobjGet(keys, ref boo))
			{
				chk_is_symbol.Checked = boo == 0 ? false : true;
			}
			string glazing = "";
			fp.lobjGet(new Object[] { "GLAZING", "TYPE" }, ref glazing);
			// The field checkbox is disabled under SSG glazing, where setting_action0 forces PANEL
			// to 1.
			chk_is_field.Enabled = glazing == "SSG" ? false : true;
			keys = new Object[] { "SETTING", "DRAW", "HIDE" };
			if (fp.lobjGet(keys, ref boo))
			{
				// HIDE and ROUGH check only on exactly 1, whereas AXIS, PROFIL, PANEL and SYMBOL
				// check on any nonzero value.
				chk_is_profil_hide.Checked = boo == 1 ? true : false;
			}
			keys = new Object[] { "SETTING", "DRAW", "ROUGH" };
			if (fp.lobjGet(keys, ref boo))
			{
				chk_is_rough.Checked = boo == 1 ? true : false;
			}
			chk_transom_equal2.Checked = trn_equal ? true : false;
			int idx = -1;
			// The combo text for each key is that key's stored value. The selection is the
			// position of the current type, and if that type is not found the combo is left with
			// no selection.
			cb_transom_type2.Items.Clear();
			trn_keys = new Object[0];
			if (trn_types != null)
			{
				trn_types.getKeyList(ref trn_keys);
			}
			for (int j = 0; j < trn_keys.Length; j++)
			{
				if (trn_keys[j].GetType() == typeof(string))
				{
					string type = "";
					trn_types.@get(trn_keys[j], ref type);
					cb_transom_type2.Items.Insert(j, type);
					if (trn_type == trn_keys[j].ToString())
					{
						idx = j;
					}
				}
			}
			if (idx != -1)
			{
				cb_transom_type2.SelectedIndex = idx;
			}
			chk_mullion_equal2.Checked = mul_equal ? true : false;
			idx = -1;
			// The mullion combo is filled the same way and includes any STORE head or sill moved
			// into the list.
			cb_mullion_type2.Items.Clear();
			mul_keys = new Object[0];
			if (mul_types != null)
			{
				mul_types.getKeyList(ref mul_keys);
			}
			for (int j = 0; j < mul_keys.Length; j++)
			{
				if (mul_keys[j].GetType() == typeof(string))
				{
					string type = "";
					mul_types.@get(mul_keys[j], ref type);
					cb_mullion_type2.Items.Insert(j, type);
					if (mul_type == mul_keys[j].ToString())
					{
						idx = j;
					}
				}
			}
			if (idx != -1)
			{
				cb_mullion_type2.SelectedIndex = idx;
			}
			// The preview is redrawn before the pointer is closed and the flag released.
			cpl_dcl_image_front1(fp, null);
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = false;
		}
	}
}
