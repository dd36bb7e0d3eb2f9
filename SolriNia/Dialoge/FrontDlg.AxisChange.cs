//------------------------------------------------------------------------------
//  Fichier genere par SharpDevelop.
//
//  Namespace    : SolriNia.Dialoge
//  Classe       : FrontDlg
//
//  Titre        : Allgemeine Tool-Methoden fuer die Dialogbox FRONT
//  Technologie  : WinForms 
//
//  Version      : 1.0
//  Date         : 22/02/2012
//
//------------------------------------------------------------------------------


using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using SolriNia.Basics;

using DalreLor;

using SolriNia;
using SolriNia.Dialoge;



namespace SolriNia.Dialoge
{
	/// <summary>
	/// Description of FrontDlg.
	/// </summary>
	public partial class FrontDlg : CplForm
	{
		/// <summary>
		/// Static helpers for the front dialog that edit the mullion and transom spacing lists,
		/// check user input, rebuild a front's build record and clear attached objects, all read
		/// and written through keyed paths on a DtaFilePointer. A distance edit enters at
		/// cpl_front_pick_dist, which rejects negative or zero values and runs cpl_front_chk_dist.
		/// In AXIS mode it then shifts axis positions through cpl_front_DistDlo_chg; in other modes
		/// it goes to the method declared here, which moves the difference between old and new onto
		/// the edited entry of the {typ,"INT","DIST"} list and onto its nearest previous and next
		/// bars. Other inputs go through cpl_front_pick_input, which clamps rough-opening values,
		/// validates them with cpl_front_chk_input, stores them and triggers transom or mullion
		/// recalculation. cpl_build_front_upd opens record, fix and text pointers for an entity,
		/// assembles the build data and generated text, and closes the pointers it opened.
		/// </summary>
		public static void cpl_front_axis_chg(DtaFilePointer obj, string typ, string mode, int act, double old, double _new)
		{
			if (obj == null)
				return;

			object[]		cpl0 = null;
			DataItem		axis1 = new DataItem();

			double			tdbl1 = 0;
			double			tdbl2 = 0;
			double			tdbl3 = 0;

			// Positive when the value shrinks: old 1000 and new 900 give delta 100, which later
			// moves onto the neighbouring bars.
			double			delta = old - _new;

			// prepare current dist
			var dloKey1 = new DataKey();
			dloKey1.set(new object[] { typ, "INT", "DIST" });
			DataItem dlo1 = obj.get(dloKey1);
			// With no stored list an empty item is used, so every later get fails and nothing
			// changes, yet for MULLION the empty item is still written back.
			if (dlo1 == null)
				dlo1 = new DataItem();

			// read nbr
			int nbrBar = 0;
			cpl0 = new object[] { typ, "INT", "NBR" };
			// Stays 0 if the count is missing; TRANSOM uses it as the index of the head/sill
			// entry.
			obj.lobjGet(cpl0, ref nbrBar);

			// Change axis
				// Read edit axis 
				if (typ == "MULLION")
				{
					// The returned item carries the indices of the bars before ("PREV") and after
					// ("NEXT") the edited axis.
					axis1 = cpl_front_axis_modifiable(obj, typ, act);
					// search prev bar
					var prevArr = new int[0];
					axis1.get("PREV", ref prevArr);
					int prevBar = -1;
					// The nearest previous bar is the largest PREV index, and -1 means none: {2,5}
					// gives 5.
					if (prevArr.Length == 1)
					{
						prevBar = prevArr[0];
					}
					else if (prevArr.Length == 2)
					{
						 prevBar = Math.Max(prevArr[0], prevArr[1]);
					}
					else if (prevArr.Length > 2)
					{
						prevBar = prevArr[0];
						for (int i = 1; i < prevArr.Length; i++)
						{
							prevBar = Math.Max(prevBar, prevArr[i]);
						}
					}
					// check if there are next bars existing
					var nextArr = new int[0];
					axis1.get("NEXT", ref nextArr);
					int nextBar = -1;
					// The nearest next bar is the smallest NEXT index: {7,4,9} gives 4, and an
					// empty array leaves -1.
					if (nextArr.Length == 1)
					{
						nextBar = nextArr[0];
					}
					else if (nextArr.Length == 2)
					{
						nextBar = Math.Min(nextArr[0], nextArr[1]);
					}
					else if (nextArr.Length > 0)
					{
						nextBar = nextArr[0];
						for (int i = 1; i < nextArr.Length; i++)
						{
							nextBar = Math.Min(nextBar, nextArr[i]);
						}
					}

					// Other modes change no values, but the list is still stored again below.
					if (mode == "DIST" || mode == "DLO")
					{
						// check if there are prev bars existing
						if (prevBar != -1 && nextBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							// With both neighbours the total stays constant: act 500 and delta 100
							// give act 400, and each neighbour gains 50. An entry whose get fails
							// is left as it is.
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change previous bar
							tdbl2 = 0;
							if (dlo1.get(prevBar, ref tdbl2))
							{
								tdbl2 = tdbl2 + 0.5 * delta;
								dlo1.set(prevBar, tdbl2);
							}
							// Change next bar
							tdbl3 = 0;
							if (dlo1.get(nextBar, ref tdbl3))
							{
								tdbl3 = tdbl3 + 0.5 * delta;
								dlo1.set(nextBar, tdbl3);
							}
						}
						else if (prevBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							// With only a previous bar, that bar takes the whole delta.
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change previous bar
							tdbl2 = 0;
							if (dlo1.get(prevBar, ref tdbl2))
							{
								tdbl2 = tdbl2 + delta;
								dlo1.set(prevBar, tdbl2);
							}
						}
						else if (nextBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							// With only a next bar, that bar takes the whole delta.
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change next bar
							tdbl3 = 0;
							if (dlo1.get(nextBar, ref tdbl3))
							{
								tdbl3 = tdbl3 + delta;
								dlo1.set(nextBar, tdbl3);
							}
						}
					}
					// Set dist
					cpl0 = new object[] { typ, "INT", "DIST" };
					// Stored under the same key it was read from, even when nothing changed.
					obj.lobjSet(cpl0, dlo1);
				}
				else if (typ == "TRANSOM")
				{
					// Reset dist from head and sill
					var m_dlo1 = cpl_front_dist_to_mode(obj, "TRANSOM", "DIST");
					// The entry at index nbrBar is taken from the list converted to DIST mode and
					// copied in, so it can serve as a neighbour in the updates below.
					tdbl1 = 0;
					if (m_dlo1.get(nbrBar, ref tdbl1))
						dlo1.set(nbrBar, tdbl1);
					axis1 = cpl_front_axis_modifiable(obj, typ, act);
					// search prev bar
					var m_prevArr = new int[0];
					axis1.get("PREV", ref m_prevArr);
					int m_prevBar = -1;
					if (m_prevArr.Length == 1)
					{
						m_prevBar = m_prevArr[0];
					}
					else if (m_prevArr.Length == 2)
					{
						m_prevBar = Math.Max(m_prevArr[0], m_prevArr[1]);
					}
					else if (m_prevArr.Length > 0)
					{
						m_prevBar = m_prevArr[0];
						for (int i = 1; i < m_prevArr.Length; i++)
						{
							m_prevBar = Math.Max(m_prevBar, m_prevArr[i]);
						}
					}
					// check if there are next bars existing
					var m_nextArr = new int[0];
					axis1.get("NEXT", ref m_nextArr);
					int m_nextBar = -1;
					if (m_nextArr.Length == 1)
					{
						m_nextBar = m_nextArr[0];
					}
					if (m_nextArr.Length == 2)
					{
						m_nextBar = Math.Min(m_nextArr[0], m_nextArr[1]);
					}
					else if (m_nextArr.Length > 0)
					{
						m_nextBar = m_nextArr[0];
						for (int i = 1; i < m_nextArr.Length; i++)
						{
							m_nextBar = Math.Min(m_nextBar, m_nextArr[i]);
						}
					}

					// Unlike the MULLION branch, TRANSOM stores the list only inside this mode
					// check.
					if (mode == "DIST" || mode == "DLO")
					{
						// check if there are prev bars existing
						if (m_prevBar != -1 && m_nextBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							// Same sharing as for mullions: act loses delta, and each neighbour
							// present gains half or the whole of it.
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change next bar
							tdbl2 = 0;
							if (dlo1.get(m_nextBar, ref tdbl2))
							{
								tdbl2 = tdbl2 + 0.5 * delta;
								dlo1.set(m_nextBar, tdbl2);
							}
							// Change previous bar
							tdbl3 = 0;
							if (dlo1.get(m_prevBar, ref tdbl3))
							{
								tdbl3 = tdbl3 + 0.5 * delta;
								dlo1.set(m_prevBar, tdbl3);
							}
						}
						else if (m_nextBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change next bar
							tdbl2 = 0;
							if (dlo1.get(m_nextBar, ref tdbl2))
							{
								tdbl2 = tdbl2 + delta;
								dlo1.set(m_nextBar, tdbl2);
							}
						}
						else if (m_prevBar != -1)
						{
							// Change axis
							tdbl1 = 0;
							if (dlo1.get(act, ref tdbl1))
							{
								tdbl1 -= delta;
								dlo1.set(act, tdbl1);
							}
							// Change previous bar
							tdbl2 = 0;
							if (dlo1.get(m_prevBar, ref tdbl2))
							{
								tdbl2 = tdbl2 + delta;
								dlo1.set(m_prevBar, tdbl2);
							}
						}
						// Reset dist from head and sill
						dlo1.set(nbrBar, null);
						// Set dist
						cpl0 = new object[] { typ, "INT", "DIST" };
						// The entry copied in at index nbrBar is cleared just before this write,
						// so only the interior distances are stored.
						obj.lobjSet(cpl0, dlo1);
					}
				}
		}
		
		/// <summary>
		/// Moves axis positions rather than distances and returns true only when it applied the
		/// change. Positions come from the list converted to AXIS mode and are turned back into
		/// distances before being stored.
		/// </summary>
		public static bool cpl_front_DistDlo_chg(DtaFilePointer obj, string typ, int act_axis, double old, double _new)
		{
			// Supplies the PREV and NEXT indices of the edited axis, and the nearest of each is
			// chosen below as in cpl_front_axis_chg.
			DataItem edit_axis = cpl_front_DistDlo_modifiable(obj, typ, act_axis);
			DataItem m_dlo1 = cpl_front_dist_to_mode(obj, typ, "AXIS");

			int next_axis = -1;
			int prev_axis = -1;
			double tdbl = 0;

			// Search previous bar
			var prevArr = new int[0];
			edit_axis.get("PREV", ref prevArr);
			// Largest PREV index, or -1 when there is none.
			if (prevArr.Length == 1)
			{
				prev_axis = prevArr[0];
			}
			else if (prevArr.Length == 2)
			{
				prev_axis = Math.Max(prevArr[0], prevArr[1]);
			}
			else if (prevArr.Length > 2)
			{
				prev_axis = prevArr[0];
				for (int i = 1; i < prevArr.Length; i++)
				{
					prev_axis = Math.Max(prev_axis, prevArr[i]);
				}
			}

			// Search next bar
			var nextArr = new int[0];
			edit_axis.get("NEXT", ref nextArr);
			// Smallest NEXT index, or -1 when there is none.
			if (nextArr.Length == 1)
			{
				next_axis = nextArr[0];
			}
			else if (nextArr.Length == 2)
			{
				next_axis = Math.Min(nextArr[0], nextArr[1]);
			}
			else if (nextArr.Length > 0)
			{
				next_axis = nextArr[0];
				for (int i = 1; i < nextArr.Length; i++)
				{
					next_axis = Math.Min(next_axis, nextArr[i]);
				}
			}

			// Shrinking (delta > 0) needs a previous bar; growing, and also delta 0, needs a next
			// bar.
			bool allowed = false;

			double delta = old - _new;

			// Get delta and check if axis change is allowed
			if (delta > 0)
			{
				// further away, a previous bar is needed
				if (prev_axis != -1)
				{
					allowed = true;
				}
			}
			else if (next_axis != -1)
			{
				// back, a next bar is needed
				allowed = true;
			}

			// Even when allowed, both neighbours must exist; otherwise false is returned and
			// nothing is written.
			if (allowed && prev_axis != -1 && next_axis != -1)
			{
				// Change axis
				for (int i = prev_axis + 1; i <= next_axis; i++)
				{
					// Every position from prev_axis+1 up to and including next_axis is moved by
					// -delta: prev 2, next 5 and delta 100 lower positions 3, 4 and 5 by 100.
					tdbl = 0;
					if (m_dlo1.get(i, ref tdbl))
					{
						tdbl -= delta;
						m_dlo1.set(i, tdbl);
					}
				}
				// Transfer Axis into Dlo
				DataItem m_dlo2 = cpl_front_dist_from_mode(obj, typ, "AXIS", m_dlo1);
				// Set dlo
				DataKey KEY = new DataKey();
				// The converted list replaces the stored DIST list.
				KEY.set(new object[] { typ, "INT", "DIST" });
				obj.set(KEY, m_dlo2);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when neither act_axis nor act_axis-1 is locked. The locks are read from
		/// {typ,"LOCK","DIST"} and from {"MULLION","LOCK","DLO"} whatever typ is. Locks {3} give
		/// false for act 4 and true for act 5. A null obj yields no locks and so true.
		/// </summary>
		public static bool cpl_front_chk_axis_removable(DtaFilePointer obj, string typ, int act_axis)
		{
			// Check if there exist 'LOCK' axis
			var arlocks = new int[0];
			if (obj != null)
				obj.lobjGet(new object[] { typ, "LOCK", "DIST" }, ref arlocks);

			var ptlocks = new int[0];
			if (obj != null)
				obj.lobjGet(new object[] { "MULLION", "LOCK", "DLO" }, ref ptlocks);

			// Create list of locked axis
			int[] arAll = new int[0];
			// Both lock lists are merged so a single membership test covers them.
			arAll = CplArray.Append(arAll, arlocks);
			arAll = CplArray.Append(arAll, ptlocks);

			// Check 'ACT_AXIS' and 'ACT_AXIS-1'
			if (!CplArray.Contains(arAll, act_axis) && !CplArray.Contains(arAll, act_axis - 1))
				return true;

			return false;
		}
    
      		/// <summary>
      		/// Walks FIELD, then each field index, then each round index, down to its INFILL.
      		/// Returns the OBJ of the first infill whose NAME matches name_infill, or null when
      		/// none matches, the pointer is null or the match has no OBJ.
      		/// </summary>
      		private static Ename find_frontplus_infill(DtaFilePointer ob_fp_xr, string name_infill)
		{
			DataItem infill = null;

			// Search first in front plus field field
			var arField = new object[0];
			if (ob_fp_xr != null)
				infill = ob_fp_xr.get("FIELD");
			if (infill != null)
				infill.getKeyList(ref arField);

			// Field and round keys are cast to int, so the key lists must hold integers.
			foreach (int iField in arField)
			{
				infill = null;
				if (ob_fp_xr != null)
					infill = ob_fp_xr.get(new object[] { "FIELD", iField });
				var arRound = new object[0];
				if (infill != null)
					infill.getKeyList(ref arRound);

				foreach (int iRound in arRound)
				{
					infill = null;
					if (ob_fp_xr != null)
						infill = ob_fp_xr.get(new object[] { "FIELD", iField, iRound, "INFILL" });
					if (infill != null)
					{
						string name = "";
						infill.get("NAME", ref name);
						if (name_infill == name)
						{
							Ename obj = new Ename();
							if (infill.get("OBJ", ref obj))
								return obj;
						}
					}
				}
			}
			return null;
		}

		public static DataItem cpl_build_front_upd(Ename obj, Ename edit_obj)
		{
			// An entity counts as present only when both of its parts are non-zero.
			bool anz = obj != null && obj.e0 != 0 && obj.e1 != 0;
			bool neu = edit_obj != null && edit_obj.e0 != 0 && edit_obj.e1 != 0;

			DataItem build = new DataItem();
			DtaFilePointer ob_fp_xr = new DtaFilePointer();
			if (anz)
			{
				ob_fp_xr = DtaFilePointer.open(DtaType.Xrecord, DtaFilePointer.kReadWrite, obj, null);
				// The whole record becomes the build item, which keeps any stored TXTGEN, TXTLINE
				// and TXTSEQU for the checks below.
				build = ob_fp_xr.get(null);
				if (build == null)
					build = new DataItem();
			}
			DtaFilePointer ob_fp_fx = new DtaFilePointer();
			if (anz)
			{
				ob_fp_fx = DtaFilePointer.open(DtaType.Fix, DtaFilePointer.kReadWrite, obj, null);
			}

			DtaFilePointer ob_fp_edit = new DtaFilePointer();
			if (neu)
			{
				ob_fp_edit = DtaFilePointer.open(DtaType.Fix, DtaFilePointer.kReadWrite, edit_obj, null);
			}

			// Scan back, first get props from edit else from obj
			string name = "";
			string label = "";
			string order = "";
			// Name, label and order come from the edit entity when present, otherwise from the
			// FRONT section of the entity stored under MAIN.
			if (edit_obj != null && edit_obj.e0 != 0 && edit_obj.e1 != 0)
			{
				ob_fp_edit.lobjGet(new object[] { "", "NAME" }, ref name);
				ob_fp_edit.lobjGet(new object[] { "", "LABEL" }, ref label);
				ob_fp_edit.lobjGet(new object[] { "", "ORDER" }, ref order);
			}
			else
			{
				Ename mnt = new Ename();
				if (ob_fp_fx.get("MAIN", ref mnt))
				{
					// This pointer is opened only to read the three values and is closed right
					// away.
					DtaFilePointer mnt_fp = DtaFilePointer.open(DtaType.Fix, DtaFilePointer.kReadWrite, mnt, null);
					mnt_fp.lobjGet(new object[] { "FRONT", "", "NAME" }, ref name);
					mnt_fp.lobjGet(new object[] { "FRONT", "", "LABEL" }, ref label);
					mnt_fp.lobjGet(new object[] { "FRONT", "", "ORDER" }, ref order);
					DtaFilePointer.close(ref mnt_fp);
				}
			}

			// Calculate Nbr for all projects
			var arProj = new object[0];
			// Each BUILD key identifies one project entry with its own NBR and CPOS.
			if (anz)
				ob_fp_fx.dir("BUILD", ref arProj);
			Ename prj = new Ename();
			string cpos = "";
			int nbr = 1;
			if (arProj.Length > 0)
			{
				// With several projects NBR is the sum of their counts and CPOS stays empty. With
				// one project, its NBR and CPOS are used directly. With none, NBR defaults to 1.
				if (arProj.Length > 1)
				{
					prj = arProj.Length > 0 ? Main.buildObjProject((Ename)(arProj[0])) : null;
					nbr = 0;
					foreach (Ename proj in arProj)
					{
						int nbr_loc = 0;
						ob_fp_fx.lobjGet(new object[] { "BUILD", proj, "NBR" }, ref nbr_loc);
						nbr += nbr_loc;
					}
				}
				else
				{
					prj = arProj.Length > 0 ? (Ename)(arProj[0]) : null;
					ob_fp_fx.lobjGet(new object[] { "BUILD", prj, "NBR" }, ref nbr);
					ob_fp_fx.lobjGet(new object[] { "BUILD", prj, "CPOS" }, ref cpos);
				}
			}

			build.set("TYPE", "FRONT");
			build.set("NAME", name);
			build.set("LABEL", label);
			build.set("ORDER", order);
			build.set("NBR", nbr);
			// An empty position is stored as null rather than as an empty string.
			build.set("CPOS", cpos.Length > 0 ? cpos : null);
			build.set("BUILD", Ename.isNullOrEmpty(prj) ? null : prj);

			// Generate texts for front and transom
			int txt_gen = 0;
			// An existing text bit value is kept; only a missing one is taken from Main.objTxtBit.
			if (!build.get("TXTGEN", ref txt_gen))
			{
				txt_gen = Main.objTxtBit(build);
			}

			int[] txt_line = new int[0];
			if (!build.get("TXTLINE", ref txt_line))
			{
				// Backward compatibility support. 
				// Double check if the test lines have changed.
				txt_line = Main.objTxtLine("FRONT");
			}

			int[] txt_sequ = new int[0];
			if (!build.get("TXTSEQU", ref txt_sequ))
			{
				// Backward compatibility support. 
				// Double check if the test sequences have changed.
				// In this case, update text sequences using the new terminology.
				txt_sequ = Main.objTxtSequ("FRONT");
			}

			// The current default sequence for FRONT, compared below with the stored one.
			var txt_sequ_cpl = Main.objTxtSequ("FRONT");

			// Count text gen seq
			int count_gen_sequ = 0;
			int count_cpl_sequ = 0;
			// Sequences are compared by the sum of their entries: stored {1,2,3} sums to 6 and
			// default {1,2,4} to 7, so the stored one is replaced. Sequences with equal sums are
			// kept.
			foreach (var i in txt_sequ)
			{
				count_gen_sequ += i;
			}
			foreach (var i in txt_sequ_cpl)
			{
				count_cpl_sequ += i;
			}
			// Update sequence if the default sequences changed and generated sequences are unequal.
			// If sequences are equal and only the text of a single sequence has chnaged, then it won't be changed
			if (count_gen_sequ != count_cpl_sequ)
			{
				txt_sequ = Main.objTxtSequ("FRONT");
			}

			build.set("TXTGEN", txt_gen);
			build.set("TXTLINE", txt_line);
			build.set("TXTSEQU", txt_sequ);

			var txt = new string[0];
			// Fills txt from the build item, so TXTGEN, TXTLINE and TXTSEQU must be set first.
			Main.objTxtGen(ref txt, build);

			// Generate text and line one and for every part
			if (anz)
			{
				// set back old build
				ob_fp_xr.set(null, build);
				// After the build is written back to the record, the generated text goes to the
				// text pointer and each entity listed under BOT is updated with Main.objUpd.
				DtaFilePointer ob_text_fx = DtaFilePointer.open(DtaType.Text, DtaFilePointer.kReadWrite, obj, null);
				ob_text_fx.set("TXT", txt);

				Ename[] ar_bot = new Ename[0];
				ob_text_fx.get("BOT", ref ar_bot);
				foreach (Ename ob_bot in ar_bot)
				{
					Main.objUpd(ob_bot);
				}
				// All three pointers opened for obj are closed here.
				DtaFilePointer.close(ref ob_text_fx);
				DtaFilePointer.close(ref ob_fp_xr);
				DtaFilePointer.close(ref ob_fp_fx);
			}
			if (neu)
			{
				DtaFilePointer.close(ref ob_fp_edit);
			}
			// The build item is returned even when obj is absent, in which case nothing was
			// stored.
			return build;
		}
		
		/// <summary>
		/// Clears OBJ and PARM under BAR and GLAZING for every numbered MULLION, TRANSOM and
		/// RECEPTOR entry and its DIFFER entries. It also clears the OBJ of every infill by field
		/// and round, and the ATTACH entry.
		/// </summary>
		public static void attachReset(DtaFilePointer objFpXr)
		{
			// Reset object from BAR and GLAZING
			string[] arType = new string[]
			{"MULLION","TRANSOM","RECEPTOR"};
			foreach (string type in arType)
			{
				var arNbr = new object[0];
				if (objFpXr != null)
					objFpXr.dir(type, ref arNbr);
				// Numbered entries are cast to string here, while DIFFER, field and round keys are
				// cast to int below.
				foreach (string nbr in arNbr)
				{
					// BAR and GLAZING section
					string[] arSect = new string[]{"BAR","GLAZING"};
					foreach(string sect in arSect)
					{
						objFpXr.lobjSet(new object[]{type,nbr,sect,"OBJ"}, null);
						objFpXr.lobjSet(new object[]{type,nbr,sect,"PARM"}, null);
					}
				}
				// Differentiate
				var t_arNbr = new object[0];
				if (objFpXr != null)
					objFpXr.dir(new object[]{type,"DIFFER"}, ref t_arNbr);
				foreach (int nbr in t_arNbr)
				{
					// BAR and GLAZING section
					string[] arSect = new string[] {"BAR","GLAZING"};
					foreach (string sect in arSect)
					{
						objFpXr.lobjSet(new object[]{type,"DIFFER",nbr,"OBJ"}, null);
						objFpXr.lobjSet(new object[]{type,"DIFFER",nbr,sect,"PARM"},null);
					}
				}
			}
			// Reset from infills
			var arField = new object[0];
			if (objFpXr != null)
				objFpXr.dir("FIELD", ref arField);
			foreach (int iField in arField)
			{
				var arRound = new object[0];
				if (objFpXr != null)	
					objFpXr.dir(new object[]{"FIELD",iField}, ref arRound);
				foreach (int iRound in arRound)
				{
					objFpXr.lobjSet(new object[]{"FIELD",iField,iRound,"INFILL", "OBJ"}, null);
				}
			}
			// Reset clipping
			objFpXr.lobjSet("ATTACH",null);
			return;
		}
		
		/// <summary>
		/// Walks the same paths that attachReset clears and returns true at the first non-null OBJ
		/// or ATTACH entry.
		/// </summary>
		private bool hasAttach(DtaFilePointer objFpXr)
		{
			// Search in BAR
			// Search in GLAZING
			// Search in INFILLS
			string[] arType = new string[]
			{"MULLION","TRANSOM","RECEPTOR"};
			foreach (string type in arType)
			{
				var arNbr = new object[0];
				if (objFpXr != null)		  
					objFpXr.dir(type, ref arNbr);
				foreach (string nbr in arNbr)
				{
					// BAR and GLAZING section
					string[] arSect = new string[]{"BAR","GLAZING"};
					foreach(string sect in arSect)
					{
						if (objFpXr.get(new object[]{type,nbr,sect,"OBJ"}) != null)
							return true;
					}
				}
				// Differentiate
				var t_arNbr = new object[0];
				if (objFpXr != null)
					objFpXr.dir(new object[]{type,"DIFFER"}, ref t_arNbr);
				foreach (int nbr in t_arNbr)
				{
					// BAR and GLAZING section
					string[] arSect = new string[]{"BAR","GLAZING"};
					foreach (string sect in arSect)
					{
						if (objFpXr.get(new object[]{type,"DIFFER",nbr,"OBJ"}) != null)
							return true;
					}
				}
			}
			// Infills
			var arField = new object[0];
			if (objFpXr != null)
				objFpXr.dir("FIELD", ref arField);
			foreach (int iField in arField) 
			{
				var arRound = new object[0];
				if (objFpXr != null)				
					objFpXr.dir(new object[]{"FIELD",iField}, ref arRound);
				foreach (int iRound in arRound)
				{
					if (objFpXr.get(new object[]{"FIELD",iField,iRound,"INFILL", "OBJ"}) != null)
						return true;
				}
			}
			// Search clipping
			if (objFpXr.get("ATTACH") != null)
				return true;
			return false;
		}


		
		/// <summary>
		/// OK sets the front mode in the configuration back to MAIN.
		/// </summary>
		void btn_OK_Click(object sender, EventArgs e)
		{
			Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "MAIN");
		}
		
		
		/// <summary>
		/// Cancel sets the front mode back to MAIN in the same way as OK.
		/// </summary>
		void btn_Cancel_Click(object sender, EventArgs e)
		{
			Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "MAIN");
		}
		
		
		
		/// <summary>
		/// Disposes the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns true when the value is accepted or unchanged and false when it is rejected.
		/// Rejections show a message box first, and a rejected arch change has its ROUGH values
		/// restored.
		/// </summary>
		public static bool cpl_front_pick_input(DtaFilePointer obj, string[] key, double val)
		{
			if (obj == null)
				return false;

			// Check if value is modified from original, if no jump out
			double tval = 0;
			// An unchanged value returns true before any check or recalculation.
			if (obj.lobjGet(key, ref tval) && tval == val)
				return true;

			string msg;
			// Check if value is negative
			if (val < 0)
			{
				// Display Error message
				msg = Main.msgGet("CPL024", "Wert darf nicht negativ sein");
				MessageBox.Show(msg, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Check if value is zero and input ir rough width height
			if (val == 0 && key.Length == 2)
			{
				// Zero is refused only for the rough width, height, left and right; other keys
				// move on to the remaining checks.
				if (key[0] == "ROUGH" && (key[1] == "WIDTH" || key[1] == "HEIGHT"
					                          || key[1] == "LEFT" || key[1] == "RIGHT"))
				{
					// Display Error message
					msg = Main.msgGet("CPL023", "Wert darf nicht Null sein");
					MessageBox.Show(msg, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			// Save old values
			DataItem rough_dta_bak = null;

			// Rough left or right has changed, ensure that arch guaranty is kept
			if (key.Length == 2)
			{
				// A rough side height above the total height is clamped: height 2000 and left 2500
				// store 2000.
				if (key[0] == "ROUGH" && (key[1] == "LEFT" || key[1] == "RIGHT"))
				{
					// closed shape
					double height = 0;
					if (obj.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref height))
					{
						// Check if value is arch
						if (val > height)
						{
							val = height;
						}
					}
				}
			}

			// Check if input is arch
			if (key.Length == 2 && key[0] == "ROUGH" && key[1] == "ARCH")
			{
				// Check what kind of shape we have
				double height = 0;
				double width = 0;
				double left = 0;
				double right = 0;
				double arch = 0;
				obj.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref height);
				obj.lobjGet(new object[] { "ROUGH", "WIDTH" }, ref width);
				// A missing side defaults to the full height, and one above the height is clamped
				// to it.
				if (!obj.lobjGet(new object[] { "ROUGH", "LEFT" }, ref left))
					left = height;
				else if (left > height)
					left = height;
				if (!obj.lobjGet(new object[] { "ROUGH", "RIGHT" }, ref right))
					right = height;
				else if (right > height)
					right = height;
				obj.lobjGet(new object[] { "ROUGH", "ARCH" }, ref arch);

				bool closed = false;
				bool sideL = false;
				bool sideR = false;
				// The shape counts as closed when exactly one side reaches the full height: left
				// 2000, right 1500 and height 2000 make it closed on the left.
				if (left == height && right != height)
					sideL = true;
				if (right == height && left != height)
					sideR = true;
				if (sideL || sideR)
					closed = true;

				// Equal sides make a symmetric shape, whose limit is half the width or the height,
				// whichever is smaller: width 1200 and height 2000 give 600. Shapes that are
				// neither keep a limit of 0, so any positive arch is cut to 0.
				bool shape = (right == left);
				double val_min = 0;

				if (closed)
					val_min = cpl_front_calc_arch(obj, true);
				else if (shape)
					val_min = Math.Min(0.5 * width, height);

				// Compensate arch for min height
				if (val > val_min)
					val = val_min;

				// Save rough values
				rough_dta_bak = obj.get(new DataKey("ROUGH"));

				if (closed)
				{
					double old = 0;
					obj.lobjGet(new object[] { "ROUGH", "ARCH" }, ref old);
					// An unchanged arch returns true without validation.
					if (val == old)
					{
						return true;
					}
					obj.lobjSet(new object[] { "ROUGH", "ARCH" }, val);
					obj.lobjSet(new object[] { "ROUGH", "ORTHO" }, null);
				}
				else if (shape)
				{
					// For a symmetric shape the arch is stored by lowering both sides: height 2000
					// and arch 600 set left and right to 1400, while arch 0 removes both sides.
					if (val == height - left)
					{
						return true;
					}
					obj.lobjSet(new object[] { "ROUGH", "LEFT" }, val != 0 ? (object)(height - val) : null);
					obj.lobjSet(new object[] { "ROUGH", "RIGHT" }, val != 0 ? (object)(height - val) : null);
				}
				// Continue checking corresponding to key for setting on and checking
			}

			// Check if input is valid
			bool re_transom = false;
			bool re_mullion = false;
			// Validation may also set the recalculation flags, which the key checks below then
			// raise or clear.
			bool erg = cpl_front_chk_input(obj, key, val, ref re_transom, ref re_mullion);
			if (erg == false)
			{
				// Restore rough value
				if (rough_dta_bak != null)
					obj.set(new DataKey("ROUGH"), rough_dta_bak);
				// No modification allowed we're out
				return erg;
			}
			// Update dtafilepointer
			obj.set(new DataKey(key), val);

			// Rough width changed
			if (key.Length == 2 && key[0] == "ROUGH" && key[1] == "WIDTH")
			{
				// The value has already been stored under its key path. A width change needs
				// mullions recalculated, and a height change needs transoms recalculated.
				re_mullion = true;
			}
			else if (key.Length == 2 && key[0] == "ROUGH" && key[1] == "HEIGHT")
			{
				re_transom = true;
			}
			else if (key.Length == 3 && key[0] == "TRANSOM" && (key[1] == "HEAD" || key[1] == "SILL") && key[2] == "INSET")
			{
				// A head or sill inset change clears both flags, overriding what validation set.
				re_mullion = false;
				re_transom = false;
			}
			else if (key.Length == 2 && key[0] == "GAP" && key[1] == "HEAD")
			{
				re_transom = true;
				bool equal = false;
				// With EQUAL gaps, the head gap is also copied to the sill, left and right gaps,
				// so mullions need recalculation too.
				obj.lobjGet(new object[] { "GAP", "EQUAL" }, ref equal);
				if (equal)
				{
					re_mullion = true;
					string[] sect = new string[] { "SILL", "LEFT", "RIGHT" };
					foreach (string s in sect)
						obj.lobjSet(new object[] { "GAP", s }, val);
				}
			}
			else if (key.Length == 2 && key[0] == "GAP" && key[1] == "SILL")
			{
				// A sill gap change needs transoms recalculated and clears the mullion flag.
				re_transom = true;
				re_mullion = false;
			}
			else if (key.Length == 2 && key[0] == "GAP" && key[1] == "LEFT")
				re_mullion = true;
			else if (key.Length == 2 && key[0] == "GAP" && key[1] == "RIGHT")
				re_mullion = true;
			// Transoms are recalculated before mullions when both flags are set.
			if (re_transom)
				cpl_front_recalc_transom(obj);
			if (re_mullion)
				cpl_front_recalc_mullion(obj);

			return erg;
		}

		/// <summary>
		/// Returns true without checks when old equals val. Negative and zero values are refused
		/// with a message.
		/// </summary>
		public static bool cpl_front_pick_dist(DtaFilePointer obj, string type, string mode, int act, double old, double val)
		{
			// Check if value is modified from original, if no jump out
			if (old == val)
				return true;

			string msg;
			// Check if value is negative
			if (val < 0)
			{
				// Error message
				msg = Main.msgGet("CPL024", "Wert darf nicht negativ sein");
				MessageBox.Show(msg, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Check if value is zero
			if (val == 0)
			{
				// Error message
				msg = Main.msgGet("CPL023","Wert darf nicht Null sein");
				MessageBox.Show(msg,Main.MsgBoxTitle(),MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			// Check if dist change is allowed
			bool erg = cpl_front_chk_dist(obj, type, mode, act, old, val);
			// The method stops here when cpl_front_chk_dist refuses the change, and nothing is
			// modified.
			if (erg == false)
				return erg;

			// Change axis 'act'+-1
			if (mode == "AXIS")
			{
				// Calculate new delta dtl
				erg = cpl_front_DistDlo_chg(obj, type, act, old, val);
				// In AXIS mode a refused shift shows a warning, and false is returned.
				if (erg == false)
				{
					MessageBox.Show(
						Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"),
						Main.MsgBoxTitle(),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
						);
				}
			}
			else
			{
				// Change axis first
				cpl_front_axis_chg(obj, type, mode, act, old, val);
			}	

			return erg;
		}

		/// <summary>
		/// Fills width with nbr+2 bar widths: index 0 and nbr+1 are the outer bars and 1..nbr the
		/// interior ones. A DIFFER entry for an index overrides the default width. For two mullions
		/// with interior 50 and outer 60 the result is {60,50,50,60}, sum 220 and max 60. A null
		/// obj returns false and leaves the outputs untouched.
		/// </summary>
		public static bool cpl_front_get_width(DtaFilePointer obj, string type, ref double[] width,
			                       ref double max, ref double sum)
		{
			if (obj == null)
				return false;

			sum = 0;
			max = 0;
			int nbr = 0;
			obj.lobjGet(new object[] { type, "INT", "NBR" }, ref nbr);
			// The array is reallocated on each call, so any array passed in is replaced.
			width = new double[nbr + 2];
			if (type == "MULLION")
			{
				double m_int_width = 0;
				double m_out_width = 0;
				obj.lobjGet(new object[] { "MULLION", "INT", "WIDTH" }, ref m_int_width);
				obj.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref m_out_width);

				for (int i = 0; i < nbr + 2; i++)
				{
					double tdbl = 0;
					DataKey key = new DataKey();
					key.set(new object[] { "MULLION", "DIFFER", i });
					if (obj.get(key) != null)
					{
						obj.lobjGet(new object[] { "MULLION", "DIFFER", i, "WIDTH" }, ref tdbl);
					}
					else if (i == 0 || i == nbr + 1)
					{
						tdbl = m_out_width;
					}
					else
					{
						tdbl = m_int_width;
					}
					width.SetValue(tdbl, i);
					sum = sum + tdbl;
					if (max < tdbl)
						max = tdbl;
				}
			}
			else if (type == "TRANSOM")
			{
				// For transoms, index 0 is the sill and nbr+1 the head. Each takes its width only
				// when its NBR flag is set and 0 otherwise.
				bool head = false;
				bool sill = false;
				double m_int_width = 0;
				double m_head_width = 0;
				double m_sill_width = 0;

				obj.lobjGet(new object[] { "TRANSOM", "INT", "WIDTH" }, ref m_int_width);
				obj.lobjGet(new object[] { "TRANSOM", "HEAD", "NBR" }, ref head);
				if (head)
					obj.lobjGet(new object[] { "TRANSOM", "HEAD", "WIDTH" }, ref m_head_width);
				obj.lobjGet(new object[] { "TRANSOM", "SILL", "NBR" }, ref sill);
				if (sill)
					obj.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref m_sill_width);

				// Any other type leaves every width 0 and still returns true.
				for (int i = 0; i < nbr + 2; i++)
				{
					double tdbl = 0;
					DataKey key = new DataKey();
					key.set(new object[] { "TRANSOM", "DIFFER", i });
					if (obj.get(key) != null)
					{
						obj.lobjGet(new object[] { "TRANSOM", "DIFFER", i, "WIDTH" }, ref tdbl);
					}
					else if (i == 0)
					{
						tdbl = m_sill_width;
					}
					else if (i == (nbr + 1))
					{
						tdbl = m_head_width;
					}
					else
					{
						tdbl = m_int_width;
					}
					width.SetValue(tdbl, i);
					sum = sum + tdbl;
					if (max < tdbl)
						max = tdbl;
				}
			}
			return true;
		}

		/// <summary>
		/// For callers that only need the verdict; the recalculation flags are discarded.
		/// </summary>
		public static bool cpl_front_chk_input(DtaFilePointer obj, object[] key, object val)
		{
			bool bVal = false;
			bool bVal2 = false;
			return cpl_front_chk_input(obj, key, val, ref bVal, ref bVal2);
		}
	}
}
