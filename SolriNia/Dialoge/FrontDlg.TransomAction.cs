/*
 * Handles one named action on the dialog's TRANSOM page, chosen by the key string, against the
 * "FRONT" data block. It opens that block read/write, reads the shared state, then runs the one
 * branch that matches the key, and closes the pointer at the end. The state it reads is the
 * construction type, the EQUAL flag, the interior count, the active axis list and the mode, most
 * of it from the "*FRONT*" configuration entries TYPE, ACT and MODE. Branches that edit values
 * validate them through the cpl_front_chk_* helpers and write them under TRANSOM/<type>/... or
 * TRANSOM/DIFFER/<axis>/.... They then recalculate through cpl_front_recalc_* or cpl_front_axis_*
 * and refresh the page with ath_front_transom_defaults or ath_front_transom_dist_defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalreLor;
using SolriNia;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class FrontDlg : CplForm
	{
		/// <summary>
		/// Nothing happens while m_defaults_is_running or m_dist_defaults_is_running is set, so
		/// control events raised during those runs cause no writes.
		/// </summary>
		private void ath_front_transom_action (string key)
		{
			if (m_defaults_is_running ||
				m_dist_defaults_is_running)
				return;

			object[] t;
			Ename front_ent;
			DtaFilePointer front_dfp;

			front_ent = new Ename ();
			front_dfp = new DtaFilePointer ();

			// Only when Main.editObj yields the FRONT object is the block opened read/write.
			// Otherwise front_dfp stays the pointer built just above, and every later read and
			// write runs against that pointer.
			if (Main.editObj (ref front_ent, "FRONT"))
				front_dfp = DtaFilePointer.open (
					DtaType.BLK,
					DtaFilePointer.kReadWrite,
					front_ent);

			string cons;
			int equal, transom_act, nbr;
			bool is_equal;
			double d, front_nbr;

			cons = "";
			front_dfp.lobjGet ("CONS", ref cons);

			// is_equal is true only when TRANSOM/EQUAL is present and equals 1. A missing entry or
			// any other value gives false, so each edit then touches only the current type.
			equal = 0;
			t = new object[2] { "TRANSOM", "EQUAL" };
			if (front_dfp.lobjGet (t, ref equal)
				&& equal == 1)
				is_equal = true;
			else
				is_equal = false;

			// front_nbr is the stored interior count plus one, which is the index of the top axis
			// when axes are counted from 0. For example, NBR 2 gives 3, and a missing NBR gives 1.
			front_nbr = 0;
			t = new object[3] { "TRANSOM", "INT", "NBR" };
			front_dfp.lobjGet (t, ref front_nbr);
			front_nbr++;

			DataItem transom_typs;

			// The current type is the configured TYPE when it is one of the keys of transom_typs,
			// and otherwise the first key. If there are no keys, cons keeps whatever the
			// configuration held.
			transom_typs = cpl_front_transom_types (front_dfp);

			cons = "";
			t = new object[3] { "*FRONT*", "TRANSOM", "TYPE" };
			Main.cfgGet (t, ref cons);

			object[] keys;

			keys = new object[0];
			if (transom_typs != null)
				transom_typs.getKeyList (ref keys);
			if (keys.Length > 0 && Array.IndexOf (keys, cons) == -1)
				cons = keys[0].ToString ();

			DataItem posn;
			DataKey dkey;

			posn = new DataItem ();
			dkey = new DataKey ();
			dkey.set (new object[3] { "TRANSOM", "INT", "DIST" });
			if (front_dfp != null)
				posn = front_dfp.get (dkey);

			dkey = new DataKey ();
			dkey.set (new object[3] { "TRANSOM", "INT", "ANGLE" });
			if (front_dfp != null)
				front_dfp.get (dkey);

			int[] acts;
			double[] act_vals;

			// ACT is read as doubles and converted with Convert.ToInt32, which rounds to the
			// nearest integer. An absent or empty entry gives { 0 }, so acts[0] and transom_act
			// are always defined below.
			acts = new int[0];
			t = new object[3] { "*FRONT*", "TRANSOM", "ACT" };
			act_vals = new double[0];
			if (Main.cfgGet (t, ref act_vals))
			{
				for (int i = 0; i < act_vals.Length; i++)
					acts = CplArray.Append<int> (acts, System.Convert.ToInt32 (act_vals[i]));
			}
			if (acts.Length == 0)
				acts = new int[1] { 0 };
			transom_act = acts[0];

			string mode;

			mode = "";
			t = new object[3] { "*FRONT*", "TRANSOM", "MODE" };
			Main.cfgGet (t, ref mode);

			DataItem mode_posn;
			int[] axes;

			mode_posn = cpl_front_dist_to_mode (front_dfp, "TRANSOM", mode);
			keys = new object[0];
			if (mode_posn != null)
			{
				mode_posn.getKeyList (ref keys);
				Array.Sort (keys);
				keys = CplArray.Reverse<object> (keys);
			}
			axes = new int[keys.Length];
			if (keys.Length > 0)
				keys.CopyTo (axes, 0);

			// Selecting PROP while it is already the mode clears MODE by setting null, so the key
			// toggles. ath_front_defaults0 runs before the transom refresh, and the mode buttons
			// further down follow the same pattern.
			if (key == "transom_prop")
			{
				t = new object[3] { "*FRONT*", "TRANSOM", "MODE" };
				if (mode != "PROP")
					Main.cfgSet (t, "PROP");
				else
					Main.cfgSet (t, null);
				ath_front_defaults0 ();
				ath_front_transom_defaults ();
			}
			else if (key == "transom_type")
			{
				int pos;
				string str;

				// The combo box index is used directly as an index into the key list of
				// transom_typs. This relies on the combo items being in the same order as
				// getKeyList returns them.
				pos = cb_transom_type.SelectedIndex;
				keys = new object[0];
				if (transom_typs != null)
					transom_typs.getKeyList (ref keys);
				str = (string)keys[pos];
				// Selecting the type that is already current stores nothing and skips the refresh.
				if (str != cons)
				{
					t = new object[3] { "*FRONT*", "TRANSOM", "TYPE" };
					Main.cfgSet (t, str);
					ath_front_transom_defaults ();
				}
			}
			else if (key == "transom_equal")
			{
				// The checkbox state is stored first so that cpl_front_chk_input sees the new
				// EQUAL value. If the check rejects it, the flag is written back as 0.
				t = new object[2] { "TRANSOM", "EQUAL" };
				front_dfp.lobjSet (t, chk_transom_equal.Checked ? 1 : 0);

				bool is_width_bar, is_mullion_bar;

				is_width_bar = false;
				is_mullion_bar = false;
				// Validation runs only when the box is checked, so is_mullion_bar stays false when
				// it is being unchecked.
				if (
					chk_transom_equal.Checked &&
					!cpl_front_chk_input (
						front_dfp,
						t, 1,
						ref is_width_bar,
						ref is_mullion_bar))
				{
					front_dfp.lobjSet (t, 0);
				}

				ath_front_transom_defaults ();

				// Each of the four values starts from the current type's stored value, or
				// double.MaxValue if absent. The matching text box then overrides it, and the
				// result is written back to the box. These become the common values that all types
				// are aligned to below.
				if (chk_transom_equal.Checked)
				{
					double width, depth, gap, stock;
					bool transoms_are_changed;

					width = double.MaxValue;
					t = new object[3] { "TRANSOM", cons, "WIDTH" };
					front_dfp.lobjGet (t, ref width);
					d = width;
					tb_transom_width.getVal (ref d);
					tb_transom_width.setVal (d);
					width = d;

					depth = double.MaxValue;
					t = new object[3] { "TRANSOM", cons, "DEPTH" };
					front_dfp.lobjGet (t, ref depth);
					d = depth;
					tb_transom_depth.getVal (ref d);
					tb_transom_depth.setVal (d);
					depth = d;

					gap = double.MaxValue;
					t = new object[3] { "TRANSOM", cons, "GAP" };
					front_dfp.lobjGet (t, ref gap);
					d = gap;
					tb_transom_gap.getVal (ref d);
					tb_transom_gap.setVal (d);
					gap = d;

					stock = double.MaxValue;
					t = new object[3] { "TRANSOM", cons, "STOCK" };
					front_dfp.lobjGet (t, ref stock);
					d = stock;
					tb_transom_stock.getVal (ref d);
					tb_transom_stock.setVal (d);
					stock = d;

					transoms_are_changed = false;
					keys = new object[0];
					// Inside this branch the checkbox is checked, so every key of transom_typs is
					// taken unless transom_typs is null. In that case only the current type is
					// taken.
					if (chk_transom_equal.Checked && transom_typs != null)
						transom_typs.getKeyList (ref keys);
					else
						keys = new object[1] { cons };
					foreach (string transom_ky in keys)
					{
						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "WIDTH" };
						// A property is overwritten only for types that already have it and where
						// it differs, so types lacking WIDTH gain no entry.
						if (front_dfp.lobjGet (t, ref d) && d != width)
						{
							t = new object[3] { "TRANSOM", transom_ky, "WIDTH" };
							front_dfp.lobjSet (t, width);
							transoms_are_changed = true;
						}

						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "DEPTH" };
						if (front_dfp.lobjGet (t, ref d) && d != depth)
						{
							t = new object[3] { "TRANSOM", transom_ky, "DEPTH" };
							front_dfp.lobjSet (t, depth);
							transoms_are_changed = true;
						}

						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "GAP" };
						if (front_dfp.lobjGet (t, ref d) && d != gap)
						{
							t = new object[3] { "TRANSOM", transom_ky, "GAP" };
							front_dfp.lobjSet (t, gap);
							transoms_are_changed = true;
						}

						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "STOCK" };
						if (front_dfp.lobjGet (t, ref d) && d != stock)
						{
							t = new object[3] { "TRANSOM", transom_ky, "STOCK" };
							front_dfp.lobjSet (t, stock);
							transoms_are_changed = true;
						}

						int is_ssg2;

						// A missing SSG entry, or any value other than 0, counts as 1. Checked
						// means the entry is removed with null, and unchecked stores 0. For
						// example, stored 0 with the box checked removes the entry, which then
						// reads as 1.
						is_ssg2 = 1;
						t = new object[3] { "TRANSOM", transom_ky, "SSG" };
						if (front_dfp.lobjGet (t, ref is_ssg2) && is_ssg2 == 0)
							is_ssg2 = 0;
						else
							is_ssg2 = 1;
						if ((is_ssg2 == 0 && chk_is_ssg2.Checked) ||
							(is_ssg2 == 1 && !chk_is_ssg2.Checked))
						{
							t = new object[3] { "TRANSOM", transom_ky, "SSG" };
							front_dfp.lobjSet (t, chk_is_ssg2.Checked ? null : (object)0);
							transoms_are_changed = true;
						}
					}

					// The recalculation gets the raw stored NBR, not front_nbr. Mullions are
					// recalculated only when cpl_front_chk_input reported is_mullion_bar.
					if (transoms_are_changed)
					{
						nbr = 0;
						t = new object[3] { "TRANSOM", "INT", "NBR" };
						front_dfp.lobjGet (t, ref nbr);

						cpl_front_recalc_transom (
							front_dfp,
							nbr);

						if (is_mullion_bar)
							cpl_front_recalc_mullion (front_dfp);

						ath_front_transom_defaults ();
					}
				}
			}
			else if (key == "transom_width")
			{
				double width, transom_width;

				// When the current type has no WIDTH, the fallback is double.MaxValue, and the
				// text box value replaces it.
				width = double.MaxValue;
				t = new object[3] { "TRANSOM", cons, "WIDTH" };
				front_dfp.lobjGet (t, ref width);
				d = width;
				tb_transom_width.getVal (ref d);
				transom_width = d;

				bool widths_are_changed, is_width_bar, is_mullion_bar, is_valid;

				widths_are_changed = false;
				is_width_bar = false;
				is_mullion_bar = false;
				// cpl_front_chk_input runs only if cpl_front_chk_bar passes, so on a bar failure
				// is_mullion_bar stays false. A rejected value is put back into the text box as
				// the stored width.
				is_valid =
					cpl_front_chk_bar (front_dfp, t, transom_width) &&
					cpl_front_chk_input (
						front_dfp,
						t,
						transom_width,
						ref is_width_bar,
						ref is_mullion_bar);
				if (!is_valid)
					transom_width = width;
				tb_transom_width.setVal (transom_width);
				if (is_valid)
				{
					keys = new object[0];
					// With EQUAL set, the new width goes to every type that has a WIDTH entry, and
					// otherwise only to the current type. For example, stored 60, typed 80, EQUAL
					// off: only TRANSOM/<cons>/WIDTH becomes 80, followed by a recalculation.
					if (is_equal && transom_typs != null)
						transom_typs.getKeyList (ref keys);
					else
						keys = new object[1] { cons };
					foreach (string transom_ky in keys)
					{
						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "WIDTH" };
						if (front_dfp.lobjGet (t, ref d) && d != transom_width)
						{
							t = new object[3] { "TRANSOM", transom_ky, "WIDTH" };
							front_dfp.lobjSet (t, transom_width);
							widths_are_changed = true;
						}
					}

					if (widths_are_changed)
					{
						nbr = 0;
						t = new object[3] { "TRANSOM", "INT", "NBR" };
						front_dfp.lobjGet (t, ref nbr);

						cpl_front_recalc_transom (
							front_dfp,
							nbr);

						if (is_mullion_bar)
							cpl_front_recalc_mullion (front_dfp);

						ath_front_transom_defaults ();
					}
				}
			}
			else if (key == "transom_depth")
			{
				// In this branch, width holds the stored DEPTH. Depth is checked only by the
				// cpl_front_chk_input overload without bar flags, and a depth change triggers just
				// a refresh, with no recalculation.
				double width, transom_depth;

				width = double.MaxValue;
				t = new object[3] { "TRANSOM", cons, "DEPTH" };
				front_dfp.lobjGet (t, ref width);
				d = width;
				tb_transom_depth.getVal (ref d);
				transom_depth = d;

				bool depths_are_changed, is_valid;

				depths_are_changed = false;
				is_valid = cpl_front_chk_input (front_dfp, t, transom_depth);
				if (!is_valid)
					transom_depth = width;
				tb_transom_depth.setVal (transom_depth);
				if (is_valid)
				{
					keys = new object[0];
					if (is_equal && transom_typs != null)
						transom_typs.getKeyList (ref keys);
					else
						keys = new object[1] { cons };
					foreach (string transom_ky in keys)
					{
						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "DEPTH" };
						if (front_dfp.lobjGet (t, ref d) && d != transom_depth)
						{
							t = new object[3] { "TRANSOM", transom_ky, "DEPTH" };
							front_dfp.lobjSet (t, transom_depth);
							depths_are_changed = true;
						}
					}

					if (depths_are_changed)
					{
						ath_front_transom_defaults ();
					}
				}
			}
			else if (key == "transom_gap")
			{
				double width, transom_gap;

				width = double.MaxValue;
				t = new object[3] { "TRANSOM", cons, "GAP" };
				front_dfp.lobjGet (t, ref width);
				d = width;
				tb_transom_gap.getVal (ref d);
				transom_gap = d;

				bool gaps_are_changed, is_valid;

				gaps_are_changed = false;
				// Gap goes through both the bar check and the input check, like width, but a
				// change only refreshes the page.
				is_valid =
					cpl_front_chk_bar (front_dfp, t, transom_gap) &&
					cpl_front_chk_input (front_dfp, t, transom_gap);
				if (!is_valid)
					transom_gap = width;
				tb_transom_gap.setVal (transom_gap);
				if (is_valid)
				{
					keys = new object[0];
					if (is_equal && transom_typs != null)
						transom_typs.getKeyList (ref keys);
					else
						keys = new object[1] { cons };
					foreach (string transom_ky in keys)
					{
						d = 0;
						t = new object[3] { "TRANSOM", transom_ky, "GAP" };
						if (front_dfp.lobjGet (t, ref d) && d != transom_gap)
						{
							t = new object[3] { "TRANSOM", transom_ky, "GAP" };
							front_dfp.lobjSet (t, transom_gap);
							gaps_are_changed = true;
						}
					}

					if (gaps_are_changed)
					{
						ath_front_transom_defaults ();
					}
				}
			}
			else if (key == "transom_stock")
			{
				// Stock has no validation: the typed value is echoed to the text box and
				// propagated like the other values.
				double width, transom_stock;

				width = double.MaxValue;
				t = new object[3] { "TRANSOM", cons, "STOCK" };
				front_dfp.lobjGet (t, ref width);
				d = width;
				tb_transom_stock.getVal (ref d);
				transom_stock = d;

				bool stocks_are_changed;

				stocks_are_changed = false;
				tb_transom_stock.setVal (transom_stock);
				keys = new object[0];
				if (is_equal && transom_typs != null)
					transom_typs.getKeyList (ref keys);
				else
					keys = new object[1] { cons };
				foreach (string transom_ky in keys)
				{
					d = 0;
					t = new object[3] { "TRANSOM", transom_ky, "STOCK" };
					if (front_dfp.lobjGet (t, ref d) && d != transom_stock)
					{
						t = new object[3] { "TRANSOM", transom_ky, "STOCK" };
						front_dfp.lobjSet (t, transom_stock);
						stocks_are_changed = true;
					}
				}

				if (stocks_are_changed)
				{
					ath_front_transom_defaults ();
				}
			}
			else if (key == "is_ssg")
			{
				bool is_changed;

				keys = new object[0];
				is_changed = false;
				// The SSG flag is applied to all types when EQUAL is set, and otherwise to the
				// current type only. Absent means 1 and 0 means off, as in the EQUAL branch.
				if (is_equal && transom_typs != null)
					transom_typs.getKeyList (ref keys);
				else
					keys = new object[1] { cons };
				foreach (string ssg_ky in keys)
				{
					int is_ssg2;

					is_ssg2 = 1;
					t = new object[3] { "TRANSOM", ssg_ky, "SSG" };
					if (front_dfp.lobjGet (t, ref is_ssg2) && is_ssg2 == 0)
						is_ssg2 = 0;
					else
						is_ssg2 = 1;
					if ((is_ssg2 == 0 && chk_is_ssg2.Checked) ||
						(is_ssg2 == 1 && !chk_is_ssg2.Checked))
					{
						t = new object[3] { "TRANSOM", ssg_ky, "SSG" };
						front_dfp.lobjSet (t, chk_is_ssg2.Checked ? null : (object)0);
						is_changed = true;
					}
				}

				int transom_nbr;

				// After the update, the per-axis DIFFER SSG overrides for the affected axes are
				// removed, whether or not a type value changed. With stored NBR 2, transom_nbr is
				// 3: EQUAL clears axes 0 to 3, HEAD clears axis 3, SILL clears axis 0 and INT
				// clears axes 1 and 2.
				transom_nbr = 0;
				t = new object[3] { "TRANSOM", "INT", "NBR" };
				front_dfp.lobjGet (t, ref transom_nbr);
				transom_nbr += 1;

				if (is_equal)
				{
					for (int k = 0; k <= transom_nbr; k++)
					{
						t = new object[4] { "TRANSOM", "DIFFER", k, "SSG" };
						front_dfp.lobjSet (t, null);
					}
				}
				else if (cons == "HEAD")
				{
					t = new object[4] { "TRANSOM", "DIFFER", transom_nbr, "SSG" };
					front_dfp.lobjSet (t, null);
				}
				else if (cons == "SILL")
				{
					t = new object[4] { "TRANSOM", "DIFFER", 0, "SSG" };
					front_dfp.lobjSet (t, null);
				}
				else if (cons == "INT")
				{
					for (int k = 1; k < transom_nbr; k++)
					{
						t = new object[4] { "TRANSOM", "DIFFER", k, "SSG" };
						front_dfp.lobjSet (t, null);
					}
				}

				// The page is refreshed only when a type's SSG actually changed, even though
				// overrides may have been removed.
				if (is_changed)
				{
					ath_front_transom_defaults ();
				}
			}
			else if (key == "transom_axis")
			{
				t = new object[3] { "*FRONT*", "TRANSOM", "MODE" };
				if (mode != "AXIS")
					Main.cfgSet (t, "AXIS");
				else
					Main.cfgSet (t, null);
				ath_front_defaults0 ();
				ath_front_transom_defaults ();
			}
			else if (key == "transom_dist")
			{
				t = new object[3] { "*FRONT*", "TRANSOM", "MODE" };
				if (mode != "DIST")
					Main.cfgSet (t, "DIST");
				else
					Main.cfgSet (t, null);
				ath_front_defaults0 ();
				ath_front_transom_defaults ();
			}
			else if (key == "transom_dlo")
			{
				t = new object[3] { "*FRONT*", "TRANSOM", "MODE" };
				if (mode != "DLO")
					Main.cfgSet (t, "DLO");
				else
					Main.cfgSet (t, null);
				ath_front_defaults0 ();
				ath_front_transom_defaults ();
			}
			else if (key == "axis_rem")
			{
				transom_act = acts[0];

				DataItem t1, t2, t3, t4;

				// The four helpers run before cpl_front_axis_rem. Their results are then written
				// over TRANSOM/DIFFER, FIELD, HEADWALL and KNEWALL, so those subtrees end up
				// holding the helpers' results. This order must be kept.
				t1 = cpl_front_axis_rem_differ (front_dfp, "TRANSOM", transom_act, 1);
				t2 = cpl_front_axis_rem_field (front_dfp, "TRANSOM", transom_act, 1);
				t3 = cpl_front_axis_rem_headwall (front_dfp, "TRANSOM", transom_act, 1);
				t4 = cpl_front_axis_rem_knewall (front_dfp, "TRANSOM", transom_act, 1);
				cpl_front_axis_rem (front_dfp, "TRANSOM", transom_act);
				dkey = new DataKey ();
				dkey.set (new object[2] { "TRANSOM", "DIFFER" });
				front_dfp.set (dkey, t1);
				dkey = new DataKey ();
				dkey.set (new object[1] { "FIELD" });
				front_dfp.set (dkey, t2);
				dkey = new DataKey ();
				dkey.set (new object[1] { "HEADWALL" });
				front_dfp.set (dkey, t3);
				dkey = new DataKey ();
				dkey.set (new object[1] { "KNEWALL" });
				front_dfp.set (dkey, t4);

				ath_front_transom_dist_defaults ();
			}
			else if (key == "is_differ")
			{
				string of;

				// The active axis is classed by position. With stored NBR 2, front_nbr is 3: axis
				// 0 is SILL, axis 3 is HEAD, and axes 1 and 2 are INT.
				of = "INT";
				if (transom_act == 0)
					of = "SILL";
				else if (front_nbr == transom_act)
					of = "HEAD";

				// Turning the override on seeds DIFFER/<axis> with each value its group has, then
				// enables the override boxes and puts focus on the width box.
				if (chk_is_differ2.Checked)
				{
					string[] characteristics = { "WIDTH", "DEPTH", "GAP", "STOCK" };
					foreach (string characteristic in characteristics)
					{
						t = new object[3] { "TRANSOM", of, characteristic };
						d = 0;
						if (front_dfp.lobjGet (t, ref d))
						{
							t = new object[4] { "TRANSOM", "DIFFER", transom_act, characteristic };
							front_dfp.lobjSet (t, d);
						}
					}

					t = new object[3] { "TRANSOM", of, "SSG" };
					bool of_ssg;
					of_ssg = true;
					if (front_dfp.lobjGet (t, ref of_ssg))
					{
						t = new object[4] { "TRANSOM", "DIFFER", transom_act, "SSG" };
						front_dfp.lobjSet (t, of_ssg);
					}


					tb_width5.Enabled = true;
					tb_depth5.Enabled = true;
					tb_gap5.Enabled = true;
					tb_stock5.Enabled = true;

					tb_width5.Focus ();
				}
				else
				{
					t = new object[3] { "TRANSOM", "DIFFER", transom_act };
					bool is_width_bar, is_mullion_bar;

					is_width_bar = false;is_mullion_bar = false;
					// The outer mullion widths at index 0 and at NBR+1 are recorded before any
					// change. Each falls back to MULLION/OUT/WIDTH when there is no DIFFER entry.
					// For example, MULLION NBR 3 gives next_mul_nbr 4.
					int mul_nbr, next_mul_nbr;
					double mul_lft_width, mul_rgt_width;
					mul_nbr = 0;
					front_dfp.lobjGet (new object[3] { "MULLION", "INT", "NBR" }, ref mul_nbr);
					next_mul_nbr = mul_nbr + 1;
					mul_lft_width = 0;
					mul_rgt_width = 0;
					if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", 0, "WIDTH" }, ref mul_lft_width))
						front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref mul_lft_width);
					if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", next_mul_nbr, "WIDTH" }, ref mul_rgt_width))
						front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref mul_rgt_width);

					// The override is removed only if cpl_front_chk_input accepts a null value.
					// The axis width then moves from the override width back to the group width.
					if (cpl_front_chk_input (front_dfp, t, null, ref is_width_bar, ref is_mullion_bar))
					{
						t = new object[4] { "TRANSOM", "DIFFER", transom_act, "WIDTH" };
						double transom_width;
						transom_width = 0;
						front_dfp.lobjGet (t, ref transom_width);
						t = new object[3] { "TRANSOM", of, "WIDTH" };
						double src_width;
						src_width = 0;
						front_dfp.lobjGet (t, ref src_width);
						t = new object[3] { "TRANSOM", "DIFFER", transom_act };
						front_dfp.lobjSet (t, null);
						cpl_front_axis_width (front_dfp, "TRANSOM", transom_act, transom_width, src_width);

						// If a mullion bar is involved, the outer mullion widths are read again,
						// and each one that changed has its axis width adjusted from the old value
						// to the new.
						if (is_mullion_bar)
						{
							double new_mul_lft_width, new_mul_rgt_width;
							new_mul_lft_width = 0;
							new_mul_rgt_width = 0;
							if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", 0, "WIDTH" }, ref new_mul_lft_width))
								front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref new_mul_lft_width);
							if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", next_mul_nbr, "WIDTH" }, ref new_mul_rgt_width))
								front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref new_mul_rgt_width);
							if (mul_lft_width != new_mul_lft_width)
								cpl_front_axis_width (front_dfp, "MULLION", 0, mul_lft_width, new_mul_lft_width);
							if (mul_rgt_width != new_mul_rgt_width)
								cpl_front_axis_width (front_dfp, "MULLION", next_mul_nbr, mul_rgt_width, new_mul_rgt_width);
						}
					}
				}

				// Unlike the other edits, this branch refreshes the page in every case.
				ath_front_transom_defaults ();
			}
			else if (key == "width")
			{
				t = new object[4] { "TRANSOM", "DIFFER", transom_act, "WIDTH" };
				double width, transom_width;

				// A missing override width reads as double.MaxValue, so any typed value counts as
				// a change once it passes validation.
				width = double.MaxValue;
				front_dfp.lobjGet (t, ref width);
				d = width;
				tb_width5.getVal (ref d);
				transom_width = d;

				bool is_width_bar, is_mullion_bar;

				is_width_bar = false; is_mullion_bar = false;
				int mul_nbr, next_mul_nbr;
				double mul_lft_width, mul_rgt_width;
				mul_nbr = 0;
				front_dfp.lobjGet (new object[3] { "MULLION", "INT", "NBR" }, ref mul_nbr);
				next_mul_nbr = mul_nbr + 1;
				mul_lft_width = 0;
				mul_rgt_width = 0;
				if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", 0, "WIDTH" }, ref mul_lft_width))
					front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref mul_lft_width);
				if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", next_mul_nbr, "WIDTH" }, ref mul_rgt_width))
					front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref mul_rgt_width);


				// There are three checks in order: bar, axis width, and input. A later check runs
				// only if the earlier ones pass. Any failure restores the stored override in the
				// text box.
				if (
					!cpl_front_chk_bar (
						front_dfp,
						t,
						transom_width) ||
					!cpl_front_chk_width (
						front_dfp,
						"TRANSOM",
						transom_act,
						width, transom_width) ||
					!cpl_front_chk_input (
						front_dfp,
						t,
						transom_width,
						ref is_width_bar,
						ref is_mullion_bar))
				{
					transom_width = width;
					tb_width5.setVal (transom_width);
				}
				// A width change stores the override and shifts the axis. The outer mullions are
				// then adjusted in the same way as when an override is removed.
				if (width != transom_width)
				{
					front_dfp.lobjSet (t, transom_width);
					cpl_front_axis_width (
						front_dfp,
						"TRANSOM",
						transom_act,
						width,
						transom_width);

					if (is_mullion_bar)
					{
						double new_mul_lft_width, new_mul_rgt_width;
						new_mul_lft_width = 0;
						new_mul_rgt_width = 0;
						if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", 0, "WIDTH" }, ref new_mul_lft_width))
							front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref new_mul_lft_width);
						if (!front_dfp.lobjGet (new object[4] { "MULLION", "DIFFER", next_mul_nbr, "WIDTH" }, ref new_mul_rgt_width))
							front_dfp.lobjGet (new object[3] { "MULLION", "OUT", "WIDTH" }, ref new_mul_rgt_width);
						if (mul_lft_width != new_mul_lft_width)
							cpl_front_axis_width (front_dfp, "MULLION", 0, mul_lft_width, new_mul_lft_width);
						if (mul_rgt_width != new_mul_rgt_width)
							cpl_front_axis_width (front_dfp, "MULLION", next_mul_nbr, mul_rgt_width, new_mul_rgt_width);
					}

					ath_front_transom_defaults ();
				}
			}
			else if (key == "depth")
			{
				t = new object[4] { "TRANSOM", "DIFFER", transom_act, "DEPTH" };
				double depth, transom_depth;

				depth = double.MaxValue;
				front_dfp.lobjGet (t, ref depth);
				d = depth;
				tb_depth5.getVal (ref d);
				transom_depth = d;

				// An override depth is checked only by cpl_front_chk_input and is stored only when
				// it differs from the previous value.
				if (!cpl_front_chk_input (
						front_dfp,
						t,
						transom_depth))
				{
					transom_depth = depth;
					tb_depth5.setVal (transom_depth);
				}
				if (depth != transom_depth)
				{
					front_dfp.lobjSet (t, transom_depth);

					ath_front_transom_defaults ();
				}
			}
			else if (key == "gap")
			{
				t = new object[4] { "TRANSOM", "DIFFER", transom_act, "GAP" };
				double gap, transom_gap;

				gap = double.MaxValue;
				front_dfp.lobjGet (t, ref gap);
				d = gap;
				tb_gap5.getVal (ref d);
				transom_gap = d;

				// An override gap needs both the bar check and the input check. A rejected value
				// is restored in the text box.
				if (
					!cpl_front_chk_bar (
						front_dfp,
						t,
						transom_gap) ||
					!cpl_front_chk_input (
						front_dfp,
						t,
						transom_gap))
				{
					transom_gap = gap;
					tb_gap5.setVal (transom_gap);
				}
				if (gap != transom_gap)
				{
					front_dfp.lobjSet (t, transom_gap);

					ath_front_transom_defaults ();
				}
			}
			else if (key == "stock")
			{
				t = new object[4] { "TRANSOM", "DIFFER", transom_act, "STOCK" };
				double stock, transom_stock;

				stock = double.MaxValue;
				front_dfp.lobjGet (t, ref stock);
				d = stock;
				tb_stock5.getVal (ref d);
				transom_stock = d;

				// An override stock is stored whenever it differs from the previous value, with no
				// validation.
				if (stock != transom_stock)
				{
					front_dfp.lobjSet (t, transom_stock);

					ath_front_transom_defaults ();
				}
			}
			else if (key == "is_ssg2")
			{
				// The override SSG follows the same rule as the type SSG: absent or nonzero counts
				// as 1, checked removes the entry, and unchecked stores 0. This branch reads
				// chk_is_ssg4.
				t = new object[4] { "TRANSOM", "DIFFER", transom_act, "SSG" };
				int is_keepout;
				is_keepout = 1;
				if (front_dfp.lobjGet (t, ref is_keepout) && is_keepout == 0)
					is_keepout = 0;
				else
					is_keepout = 1;
				if ((is_keepout == 0 && chk_is_ssg4.Checked) ||
					(is_keepout == 1 && !chk_is_ssg4.Checked))
				{
					t = new object[4] { "TRANSOM", "DIFFER", transom_act, "SSG" };
					front_dfp.lobjSet (t, chk_is_ssg4.Checked ? null : (object)0);

					ath_front_transom_defaults ();
				}
			}

			else if (key == "is_lock")
			{
				// Each mode keeps its own lock list under TRANSOM/LOCK/<mode>. Axes returned by
				// cpl_front_locked_second are a second locked set that the double-click path never
				// changes.
				if (mode == "AXIS")
				{
					int[] axis_locked, locked_second;

					axis_locked = new int[0];
					t = new object[3] { "TRANSOM", "LOCK", "AXIS" };
					front_dfp.lobjGet (t, ref axis_locked);

					locked_second = cpl_front_locked_second (front_dfp, "TRANSOM", "AXIS");

					bool check, check_locked_second;
					int[] lock_axes;

					check = false;
					check_locked_second = false;
					lock_axes = new int[0];

					// From the context menu, the axis in acts[0] is put into the list or taken out
					// of it to match the menu check. The list is sorted before it is stored.
					if (m_trigger == "CONTEXT_MENU")
					{
						if (context_axis2_is_lock.Checked)
						{
							if (axis_locked.Length > 0 &&
								Array.IndexOf (axis_locked, transom_act) == -1)
								lock_axes = CplArray.InsertAt<int> (axis_locked, 0, acts[0]);
							else
								lock_axes = CplArray.InsertAt<int> (axis_locked, 0, acts[0]);
						}
						else
							lock_axes = CplArray.Remove<int> (axis_locked, acts[0]);

						Array.Sort (lock_axes);
						t = new object[3] { "TRANSOM", "LOCK", "AXIS" };
						front_dfp.lobjSet (t, lock_axes);
						ath_front_transom_dist_defaults ();
					}
					else if (m_trigger == "DBL_CLICK")
					{
						if (CplArray.SetSect<int> (acts, axis_locked).Length > 0)
							check = true;
						if (CplArray.SetSect<int> (acts, locked_second).Length > 0)
							check_locked_second = true;

						// If the active axis is in the second locked set, a double-click changes
						// nothing. A locked axis is unlocked; otherwise the rules below decide
						// whether it is locked.
						if (!check_locked_second)
						{
							if (check)
								lock_axes = CplArray.Remove<int> (axis_locked, transom_act);
							else
							{
								posn = cpl_front_dist_to_mode (
									front_dfp,
									"TRANSOM",
									mode);
								keys = new object[0];
								if (posn != null)
									posn.getKeyList (ref keys);
								var axis_lst = new int[keys.Length];
								if (keys.Length > 0)
									keys.CopyTo (axis_lst, 0);

								// The candidates are the mode's axis positions minus the union of
								// both locked sets. An axis is locked only if more than one
								// candidate exists and the axis is one of them, so at least one
								// position always stays free. For example, positions {1,2,3},
								// locked {1}: candidates {2,3}, so axis 2 locks and the list
								// becomes {1,2}. With locked {1,2}, only {3} remains, so nothing
								// locks.
								var set_diff = CplArray.SetDiff<int> (axis_lst, CplArray.SetUnion<int> (
									axis_locked, locked_second));

								bool check_to_lock;

								check_to_lock = false;

								int check_if_enough_to_lock;
								check_if_enough_to_lock = set_diff.Length > 1 ? 1 : 0;
								int check_if_free_to_lock;
								check_if_free_to_lock = set_diff.Length > 0 &&
									Array.IndexOf (set_diff, transom_act) != -1 ? 1 : 0;
								int check_if_lock;
								check_if_lock = axis_locked.Length > 0 &&
									Array.IndexOf (axis_locked, transom_act) != -1 ? 1 : 0;

								if (check_if_enough_to_lock > 0)
								{
									if (check_if_free_to_lock > 0 ||
										check_if_lock > 0)
									{
										check_to_lock = true;
									}
								}

								lock_axes = check_to_lock
									? CplArray.InsertAt<int> (axis_locked, 0, transom_act)
									: axis_locked;
							}

							Array.Sort (lock_axes);
							t = new object[3] { "TRANSOM", "LOCK", "AXIS" };
							front_dfp.lobjSet (t, lock_axes);
							ath_front_transom_dist_defaults ();
						}
					}
				}
				else if (mode == "DIST")
				{
					int[] dist_locked, locked_second;

					dist_locked = new int[0];
					t = new object[3] { "TRANSOM", "LOCK", "DIST" };
					front_dfp.lobjGet (t, ref dist_locked);

					locked_second = cpl_front_locked_second (front_dfp, "TRANSOM", "DIST");

					bool check, check_locked_second;
					int[] lock_axes;

					check = false;
					check_locked_second = false;
					lock_axes = new int[0];

					if (m_trigger == "CONTEXT_MENU")
					{
						if (context_dist2_is_lock.Checked)
						{
							if (dist_locked.Length > 0 &&
								Array.IndexOf (dist_locked, transom_act) == -1)
								lock_axes = CplArray.InsertAt<int> (dist_locked, 0, acts[0]);
							else
								lock_axes = CplArray.InsertAt<int> (dist_locked, 0, acts[0]);
						}
						else
							lock_axes = CplArray.Remove<int> (dist_locked, acts[0]);

						Array.Sort (lock_axes);
						t = new object[3] { "TRANSOM", "LOCK", "DIST" };
						front_dfp.lobjSet (t, lock_axes);
						ath_front_transom_dist_defaults ();
					}
					else if (m_trigger == "DBL_CLICK")
					{
						if (CplArray.SetSect<int> (acts, dist_locked).Length > 0)
							check = true;
						if (CplArray.SetSect<int> (acts, locked_second).Length > 0)
							check_locked_second = true;

						if (!check_locked_second)
						{
							if (check)
								lock_axes = CplArray.Remove<int> (dist_locked, transom_act);
							else
							{
								posn = cpl_front_dist_to_mode (
									front_dfp,
									"TRANSOM",
									mode);
								keys = new object[0];
								if (posn != null)
									posn.getKeyList (ref keys);
								var dist_lst = new int[keys.Length];
								if (keys.Length > 0)
									keys.CopyTo (dist_lst, 0);

								var set_diff = CplArray.SetDiff<int> (dist_lst, CplArray.SetUnion<int> (
									dist_locked, locked_second));
								// In DIST mode the axis must also be one of the rows returned by
								// cpl_front_axis_free_areas. Apart from that, the locking rule is
								// the same as in AXIS mode.
								var free_areas_rows = cpl_front_axis_free_areas (
									front_dfp, "TRANSOM", false);
								var free_areas = new int[0];
								for (var i = 0; i < free_areas_rows.Length; i += 1)
									free_areas = CplArray.Append<int> (free_areas, free_areas_rows[i]);

								bool is_free_area;
								is_free_area = false;
								if (free_areas.Length > 0 &&
									Array.IndexOf (free_areas, transom_act) != -1)
									is_free_area = true;

								bool check_to_lock;

								check_to_lock = false;

								int check_if_enough_to_lock;
								check_if_enough_to_lock = set_diff.Length > 1 ? 1 : 0;
								int check_if_free_to_lock;
								check_if_free_to_lock = set_diff.Length > 0 &&
									Array.IndexOf (set_diff, transom_act) != -1 ? 1 : 0;
								int check_if_lock;
								check_if_lock = dist_locked.Length > 0 &&
									Array.IndexOf (dist_locked, transom_act) != -1 ? 1 : 0;

								if (check_if_enough_to_lock > 0)
								{
									if (is_free_area)
									{
										if (check_if_free_to_lock > 0 ||
											check_if_lock > 0)
										{
											check_to_lock = true;
										}
									}
								}

								lock_axes = check_to_lock
									? CplArray.InsertAt<int> (dist_locked, 0, transom_act)
									: dist_locked;
							}

							Array.Sort (lock_axes);
							t = new object[3] { "TRANSOM", "LOCK", "DIST" };
							front_dfp.lobjSet (t, lock_axes);
							ath_front_transom_dist_defaults ();
						}
					}
				}

				else if (mode == "DLO")
				{
					int[] dist_locked, locked_second;

					dist_locked = new int[0];
					t = new object[3] { "TRANSOM", "LOCK", "DLO" };
					front_dfp.lobjGet (t, ref dist_locked);

					locked_second = cpl_front_locked_second (front_dfp, "TRANSOM", "DLO");

					bool check, check_locked_second;
					int[] lock_axes;

					check = false;
					check_locked_second = false;
					lock_axes = new int[0];

					if (m_trigger == "CONTEXT_MENU")
					{
						if (context_dlo2_is_lock.Checked)
						{
							if (dist_locked.Length > 0 &&
								Array.IndexOf (dist_locked, transom_act) == -1)
								lock_axes = CplArray.InsertAt<int> (dist_locked, 0, acts[0]);
							else
								lock_axes = CplArray.InsertAt<int> (dist_locked, 0, acts[0]);
						}
						else
							lock_axes = CplArray.Remove<int> (dist_locked, acts[0]);

						Array.Sort (lock_axes);
						t = new object[3] { "TRANSOM", "LOCK", "DLO" };
						front_dfp.lobjSet (t, lock_axes);
						ath_front_transom_dist_defaults ();
					}
					else if (m_trigger == "DBL_CLICK")
					{
						if (CplArray.SetSect<int> (acts, dist_locked).Length > 0)
							check = true;
						if (CplArray.SetSect<int> (acts, locked_second).Length > 0)
							check_locked_second = true;

						if (!check_locked_second)
						{
							if (check)
								lock_axes = CplArray.Remove<int> (dist_locked, transom_act);
							else
							{
								posn = cpl_front_dist_to_mode (
									front_dfp,
									"TRANSOM",
									mode);
								keys = new object[0];
								if (posn != null)
									posn.getKeyList (ref keys);
								var dist_lst = new int[keys.Length];
								if (keys.Length > 0)
									keys.CopyTo (dist_lst, 0);

								var set_diff = CplArray.SetDiff<int> (dist_lst, CplArray.SetUnion<int> (
									dist_locked, locked_second));
								// DLO mode applies the same free-area and candidate rules, but to
								// the list under TRANSOM/LOCK/DLO.
								var free_areas_rows = cpl_front_axis_free_areas (
									front_dfp, "TRANSOM", false);
								var free_areas = new int[0];
								for (var i = 0; i < free_areas_rows.Length; i += 1)
									free_areas = CplArray.Append<int> (free_areas, free_areas_rows[i]);

								bool is_free_area;
								is_free_area = false;
								if (free_areas.Length > 0 &&
									Array.IndexOf (free_areas, transom_act) != -1)
									is_free_area = true;

								bool check_to_lock;

								check_to_lock = false;

								int check_if_enough_to_lock;
								check_if_enough_to_lock = set_diff.Length > 1 ? 1 : 0;
								int check_if_free_to_lock;
								check_if_free_to_lock = set_diff.Length > 0 &&
									Array.IndexOf (set_diff, transom_act) != -1 ? 1 : 0;
								int check_if_lock;
								check_if_lock = dist_locked.Length > 0 &&
									Array.IndexOf (dist_locked, transom_act) != -1 ? 1 : 0;

								if (check_if_enough_to_lock > 0)
								{
									if (is_free_area)
									{
										if (check_if_free_to_lock > 0 ||
											check_if_lock > 0)
										{
											check_to_lock = true;
										}
									}
								}

								lock_axes = check_to_lock
									? CplArray.InsertAt<int> (dist_locked, 0, transom_act)
									: dist_locked;
							}

							Array.Sort (lock_axes);
							t = new object[3] { "TRANSOM", "LOCK", "DLO" };
							front_dfp.lobjSet (t, lock_axes);
							ath_front_transom_dist_defaults ();
						}
					}
				}
			}
			
			else if (key == "dist_lst_dist" ||
				key == "dist_lst_dlo" ||
				key == "dist_lst_axis")
			{
				// Selecting a row in any distance list only refreshes the page.
				ath_front_transom_defaults ();
			}
			else if (key == "dist_pick_dist" ||
				key == "dist_pick_dlo" ||
				key == "dist_pick_axis")
			{
				// A pick closes the dialog with m_ret set. Execution still continues to the close
				// of the data pointer at the end.
				m_ret = 306;
				Close ();
			}
			else if (key == "axis_add_dist" || key == "axis_add_dlo")
			{
				transom_act = acts[0];

				// Nothing is added unless cpl_front_chk_axis accepts the active axis. As with
				// removal, the four subtrees are computed before cpl_front_axis_add and written
				// back after it.
				if (cpl_front_chk_axis (front_dfp, "TRANSOM", transom_act))
				{
					DataItem t1, t2, t3, t4;

					t1 = cpl_front_axis_add_differ (
						front_dfp, "TRANSOM", transom_act, 1);
					t2 = cpl_front_axis_add_field (
						front_dfp, "TRANSOM", transom_act, 1);
					t3 = cpl_front_axis_add_headwall (
						front_dfp, "TRANSOM", transom_act, 1);
					t4 = cpl_front_axis_add_knewall (
						front_dfp, "TRANSOM", transom_act, 1);
					cpl_front_axis_add (
						front_dfp, "TRANSOM", mode,
						transom_act);

					dkey = new DataKey ();
					dkey.set (new object[2] { "TRANSOM", "DIFFER" });
					front_dfp.set (dkey, t1);
					dkey = new DataKey ();
					dkey.set (new object[1] { "FIELD" });
					front_dfp.set (dkey, t2);
					dkey = new DataKey ();
					dkey.set (new object[1] { "HEADWALL" });
					front_dfp.set (dkey, t3);
					dkey = new DataKey ();
					dkey.set (new object[1] { "KNEWALL" });
					front_dfp.set (dkey, t4);

					ath_front_transom_dist_defaults ();
				}
			}

			else if (key == "dist_dist" || key == "dist_dlo" || key == "dist_axis")
			{
				CplDataGridView dist_lst;

				dist_lst = null;
				// The grid is chosen by the key, but the later handling is chosen by the current
				// mode.
				if (key == "dist_dist")
					dist_lst = dgv_dist_lst_dist2;
				else if (key == "dist_dlo")
					dist_lst = dgv_dist_lst_dlo2;
				else if (key == "dist_axis")
					dist_lst = dgv_dist_lst_axis2;
				transom_act = acts[0];

				posn = cpl_front_dist_to_mode (
					front_dfp,
					"TRANSOM",
					mode);
				// The old position is the active axis's entry in the mode's positions, or
				// double.MaxValue if there is none. A value rejected by cpl_front_chk_dist is put
				// back into the edited cell.
				double posn_old = double.MaxValue;
				if (posn != null)
					posn.get (transom_act, ref posn_old);

				int posn_row, posn_col;
				double posn_new;

				posn_row = dist_lst.CurrentCellAddress.Y;
				posn_col = dist_lst.CurrentCellAddress.X;

				posn_new = posn_old;
				dist_lst.getVal (posn_row, posn_col, ref posn_new);
				if (!cpl_front_chk_dist (
					front_dfp,
					"TRANSOM", mode,
					transom_act, posn_old, posn_new))
				{
					posn_new = posn_old;
					dist_lst.setVal (posn_row, posn_col, posn_new);
				}


				if (posn_old != posn_new)
				{
					// In AXIS mode the change goes through cpl_front_DistDlo_chg. When that
					// returns false, a warning is shown and the distance view is not refreshed.
					if(mode == "AXIS")
					{
						if (cpl_front_DistDlo_chg (
						front_dfp,
						"TRANSOM",
						transom_act,
						posn_old,
						posn_new))
						{
							ath_front_transom_dist_defaults ();
						}
						else
						{
							MessageBox.Show (
								Main.msgGet ("ATH_FRONT_CS_005", "Unzulässig"),
								Main.MsgBoxTitle (), MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
						}
					}
					else
					{
						// In the other modes, cpl_front_axis_chg applies the move and the whole
						// transom page is refreshed.
						cpl_front_axis_chg (
							front_dfp,
							"TRANSOM", mode,
							transom_act,
							posn_old,
							posn_new);

						ath_front_transom_defaults ();
					}
				}

			}

			else if (key == "equal_all_dist" || key == "equal_all_dlo")
			{
				transom_act = acts[0];

				// Spacing is made equal for the current mode, with the active axis passed to
				// cpl_front_axis_equal.
				cpl_front_axis_equal (
					front_dfp, "TRANSOM", mode,
					transom_act);

				ath_front_transom_dist_defaults ();
			}

			else if (key == "unlock_all")
			{
				// Only the lock list of the current mode is removed. In PROP or any other mode
				// this key does nothing.
				if (mode == "AXIS")
				{
					t = new object[3] { "TRANSOM", "LOCK", "AXIS" };
					front_dfp.lobjSet (t, null);
					ath_front_transom_dist_defaults ();
				}

				else if (mode == "DIST")
				{
					t = new object[3] { "TRANSOM", "LOCK", "DIST" };
					front_dfp.lobjSet (t, null);
					ath_front_transom_dist_defaults ();
				}

				else if (mode == "DLO")
				{
					t = new object[3] { "TRANSOM", "LOCK", "DLO" };
					front_dfp.lobjSet (t, null);
					ath_front_transom_dist_defaults ();
				}
			}

			else if (key == "img")
			{
				// The click is converted to image coordinates. AXIS mode finds the axis from the
				// block data, and DIST and DLO find the row from the *FRONT_CALC* configuration.
				var pt = displayImage1.GetPoint (clickedPoint);
				var front_calc = Main.cfgGet ("*FRONT_CALC*");

				if (mode == "AXIS")
				{
					int[] act;

					act = new int[0];
					// A result of -1 means no hit, and ACT then stays unchanged. On a hit, ACT
					// becomes a one-element list and the distance view is refreshed.
					if (cpl_front_img_get_axis (
						front_dfp, "TRANSOM",
						pt) != -1)
					{
						act = new int[1] { cpl_front_img_get_axis (
						front_dfp, "TRANSOM",
						pt) };
						t = new object[3] { "*FRONT*", "TRANSOM", "ACT" };
						Main.cfgSet (t, act);
						ath_front_transom_dist_defaults ();
					}
				}
				else if (mode == "DIST" ||
					mode == "DLO")
				{
					int[] act;

					act = new int[0];
					if (cpl_front_img_get_row (
						front_calc, pt) != -1)
					{
						act = new int[1] { cpl_front_img_get_row (
						front_calc, pt) };
						t = new object[3] { "*FRONT*", "TRANSOM", "ACT" };
						Main.cfgSet (t, act);
						ath_front_transom_dist_defaults ();
					}
				}

				// The image regains focus after every click, hit or miss.
				displayImage1.Focus ();
			}

			// The pointer is closed on every path that gets past the guard at the top, including
			// after Close() in the pick branch.
			DtaFilePointer.close (ref front_dfp);
		}
	}
}
