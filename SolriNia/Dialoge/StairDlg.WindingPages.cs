using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The members of the stair dialog that its other pieces call: the course data
	/// helpers (ctype, side, turn, string width, course/landing add, error handling), the join
	/// styles of the beams, the images of the tab pages and the spindle and spiral pages.
	/// </summary>
	public partial class StairDlg
	{
		#region course data

		// stair type of course c (CTYPE; without one from its segments: 1 LIN, 2 P4, 3 P2)
		public static string cpl_stair_segment_ctype(DtaFilePointer obj, int c)
		{
			string ctype = "";
			if (obj.lobjGet(new object[] { "C", c, "CTYPE" }, ref ctype) && ctype != "")
				return ctype;
			object[] segm = new object[0];
			obj.dir(new object[] { "C", c, "SEGM" }, ref segm);
			return segm.Length == 3 ? "P2" : segm.Length == 2 ? "P4" : "LIN";
		}

		// side of the turns of course c (SIDE of its first segment)
		public static string cpl_stair_segment_sides(DtaFilePointer obj, int c)
		{
			string side = "";
			object[] segm = new object[0];
			if (obj.dir(new object[] { "C", c, "SEGM" }, ref segm) && segm.Length > 0)
			{
				Array.Sort(segm);
				obj.lobjGet(new object[] { "C", c, "SEGM", segm[0], "SIDE" }, ref side);
			}
			return side;
		}

		// turn of course c: the DIR of its segments but the last (P4: DIR, P2: twice DIR / 2)
		public static double cpl_stair_segment_dir(DtaFilePointer obj, int c)
		{
			double dir = 0.0;
			object[] segm = new object[0];
			if (obj.dir(new object[] { "C", c, "SEGM" }, ref segm))
			{
				Array.Sort(segm);
				for (int i = 0; i < segm.Length - 1; i++)
				{
					double d = 0.0;
					obj.lobjGet(new object[] { "C", c, "SEGM", segm[i], "DIR" }, ref d);
					dir += d;
				}
			}
			return dir;
		}

		// width of the string on "side" (LEFT, RIGHT) of course c: the default string width
		// where the course's BEAM SIDE is that side or BOTH, else 0 (also for no course c)
		public static double cpl_stair_string_width(DtaFilePointer obj, int c, string side)
		{
			string beam_side = "";
			if (!obj.lobjGet(new object[] { "C", c, "BEAM", "SIDE" }, ref beam_side) || (beam_side != side && beam_side != "BOTH"))
				return 0.0;
			double width = 0.0;
			obj.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref width);
			return width;
		}

		// takes over the values of an "ERROR" of cpl_stair_calc_course (the lengths that fit)
		public static void cpl_stair_course_error_handle(DtaFilePointer obj, DataItem err)
		{
			error_set(obj, err, new object[0]);
		}

		private static void error_set(DtaFilePointer obj, DataItem d, object[] path)
		{
			object[] keys = new object[0];
			if (d == null || !d.getKeyList(ref keys))
				return;
			foreach (object k in keys)
			{
				DataItem sub = d.get(k);
				double val = 0.0;
				if (sub != null && sub.isDir())
					error_set(obj, sub, CplArray.Append(path, k));
				else if (d.get(k, ref val))
					obj.lobjSet(CplArray.Append(path, k), val);
			}
		}

		// next free course number of the stair
		private static int course_next(DtaFilePointer obj)
		{
			object[] cl = new object[0];
			int next = 0;
			if (obj.dir("C", ref cl))
				foreach (object c in cl)
					next = Math.Max(next, (int)c + 1);
			return next;
		}

		// a flight after the last landing, as the flight before that landing; returns its number
		private int ath_stair_course_course_add(DtaFilePointer obj)
		{
			int c = course_next(obj);
			DataItem prev = obj.get(new object[] { "C", c - 2 });
			obj.set(new object[] { "C", c }, prev != null ? prev : obj.get(new object[] { "C", 0 }));
			obj.lobjSet(new object[] { "C", c, "LANDING" }, null);
			obj.lobjSet(new object[] { "C", c, "DEPART", "CONS" }, "LANDING");
			obj.lobjSet(new object[] { "C", c, "ARRIVE", "CONS" }, null);
			return c;
		}

		// a landing after the last flight, with the landing defaults; returns its number
		private int ath_stair_course_platform_add(DtaFilePointer obj)
		{
			int c = course_next(obj);
			DataItem platform = obj.get(new object[] { "DEFAULT", "PLATFORM" });
			obj.set(new object[] { "C", c }, platform != null ? platform : new DataItem());
			obj.lobjSet(new object[] { "C", c, "TYPE" }, "PLATFORM");
			obj.lobjSet(new object[] { "C", c - 1, "ARRIVE", "CONS" }, "LANDING");
			return c;
		}

		// level of each course's end: its HEIGHT and those of the courses before it
		private DataItem ath_stair_main_clst_height(DtaFilePointer obj)
		{
			DataItem res = new DataItem();
			object[] cl = new object[0];
			if (obj.dir("C", ref cl))
				Array.Sort(cl);
			double level = 0.0;
			foreach (object c in cl)
			{
				double h = 0.0;
				obj.lobjGet(new object[] { "C", c, "HEIGHT" }, ref h);
				level += h;
				res.set(c, level);
			}
			return res;
		}

		#endregion

		#region beam join styles

		// styles of *ATH_STAIR_STYLES* for the joint of a beam "type" (STRING, GIRDER, LADDER) of
		// "subtype" on "side" (DEPART, ARRIVE) at "cons" (WALL, PLATFORM, LANDING): style -> LABEL
		private static DataItem ath_stair_beam_join_styles(string type, string subtype, string side, string cons)
		{
			DataItem styles = Main.cfgGet("*ATH_STAIR_STYLES*");
			object[] keys = new object[0];
			if (styles == null || !styles.getKeyList(ref keys))
				return null;
			DataItem res = new DataItem();
			foreach (object style in keys)
			{
				string label = "";
				if (styles.get(new object[] { style, type, subtype, side, cons, "LABEL" }, ref label))
					res.set(style, label);
			}
			return res;
		}

		#endregion

		#region images

		// the view buttons show the view of "mode" (VIEW on the plan pages, else CS_VIEW)
		private void ath_stair_view_image(string mode)
		{
			bool plan = mode == "COURSE" || mode == "PLATFORM" || mode == "OUTPUT" || mode == "ADMIN";
			string view = "0";
			Main.cfgGet(new object[] { "*STAIR*", plan ? "VIEW" : "CS_VIEW" }, ref view);
			view_W_radio.Checked = view == "W";
			view_E_radio.Checked = view == "E";
			view_S_radio.Checked = view == "S";
			view_N_radio.Checked = view == "N";
			view_SW_radio.Checked = view == "SW";
			view_SE_radio.Checked = view == "SE";
			view_NE_radio.Checked = view == "NE";
			view_NW_radio.Checked = view == "NW";
			view_CS_radio.Checked = view == "CS";
		}

		// the type buttons of the flight page show its type
		private void ath_stair_course_type_image(string ctype, string side)
		{
			type_image(ctype, sym_lin_radio, sym_p4_radio, sym_p2_radio, sym_spindle_radio, sym_spiral_radio);
		}

		// the type buttons of the landing page show its type
		private void ath_stair_platform_type_image(string ctype, string side)
		{
			type_image(ctype, sym_lin_2_radio, sym_p4_2_radio, sym_p2_2_radio, sym_spindle_2_radio, sym_spiral_2_radio);
			sym_input_radio.Checked = ctype == "INPUT";
		}

		private static void type_image(string ctype, params RadioButton[] radios)
		{
			string[] types = { "LIN", "P4", "P2", "SPINDLE", "SPIRAL" };
			for (int i = 0; i < radios.Length; i++)
				radios[i].Checked = ctype == types[i];
		}

		#endregion

		#region spindle and spiral pages

		private void ath_stair_main_spindle_action(string key)
		{
			winding_action(key, "SPINDLE", dir2_tb, height3_tb, landing_lst2_dgv, landing_angle_tb, landing_dir_tb);
		}

		private void ath_stair_main_spiral_action(string key)
		{
			winding_action(key, "SPIRAL", dir3_tb, height4_tb, landing_lst3_dgv, landing_angle2_tb, landing_dir2_tb);
		}

		private void ath_stair_main_spindle_defaults()
		{
			winding_defaults("SPINDLE");
		}

		private void ath_stair_main_spiral_defaults()
		{
			winding_defaults("SPIRAL");
		}

		// the active course of the stair being edited (fp: its data, null without a stair)
		private int winding_course(ref DtaFilePointer fp)
		{
			Ename handle = new Ename();
			fp = Main.editObj(ref handle, "STAIR") ? DtaFilePointer.open(DtaType.kFlightCourse, DtaFilePointer.kReadWrite, handle, null) : new DtaFilePointer();
			object[] cl = new object[0];
			fp.dir("C", ref cl);
			int act = 0;
			Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);
			return CplArray.Contains(cl, act) ? act : 0;
		}

		// a change on the spindle (type SPINDLE) or spiral (SPIRAL) page: as on the flight page,
		// angle ANG, HEIGHT, START / END STEP, the landings (ANGLE, DIR); SPINDLE RADIUS / STEP /
		// TYPE (FIX, OV), spiral RC and width
		private void winding_action(string key, string type, cplTextBox dir_tb, cplTextBox height_tb, CplDataGridView landing_dgv, cplTextBox angle_tb, cplTextBox ldir_tb)
		{
			if (m_defaults_is_running) return;
			DtaFilePointer fp = null;
			int act = winding_course(ref fp);
			object[] c = new object[] { "C", act };
			string popup = "";
			Main.cfgGet(new object[] { "*STAIR*", "COURSE_POPUP" }, ref popup);
			object[] landings = new object[0];
			fp.dir(sub(c, "LANDING"), ref landings);
			Array.Sort(landings);
			object landing = m_curRow >= 0 && m_curRow < landings.Length ? landings[m_curRow] : null;

			if (key == "main_course_prop" || key == "main_course_landing")
			{
				string want = key == "main_course_prop" ? "PROP" : "LANDING";
				Main.cfgSet(new object[] { "*STAIR*", "COURSE_POPUP" }, popup == want ? null : want);
			}
			else if (key == "dir")
				text_set(fp, sub(c, "ANG"), dir_tb);
			else if (key == "height")
				text_set(fp, sub(c, "HEIGHT"), height_tb);
			else if (key == "radius")
				text_set(fp, sub(c, "SPINDLE", "RADIUS"), radius_tb);
			else if (key == "spd_step")
				text_set(fp, sub(c, "SPINDLE", "STEP"), spd_step_tb);
			else if (key == "rc")
				text_set(fp, sub(c, "RC"), rc2_tb);
			else if (key == "width")
				text_set(fp, sub(c, "SEGM", 0, "WIDTH"), width3_tb);
			else if (key == "is_fix" || key == "is_over")
				fp.lobjSet(sub(c, "SPINDLE", "TYPE"), key == "is_fix" ? "FIX" : "OV");
			else if (key == "start_is_s" || key == "start_is_a")
				fp.lobjSet(sub(c, "START", "STEP"), key == "start_is_s" ? "S" : "A");
			else if (key == "end_is_s" || key == "end_is_a")
				fp.lobjSet(sub(c, "END", "STEP"), key == "end_is_s" ? "S" : "A");
			else if (key == "is_landing" && !main_course_landing_chk_mp.InternalCheckBox.Checked)
				fp.lobjSet(sub(c, "LANDING"), null);
			else if (key == "is_landing" || key == "landing+")
			{
				// a new landing half way round the course
				double ang = 0.0;
				fp.lobjGet(sub(c, "ANG"), ref ang);
				int next = 0;
				foreach (object l in landings)
					next = Math.Max(next, (int)l + 1);
				fp.lobjSet(sub(c, "LANDING", next, "ANGLE"), 0.5 * ang);
				fp.lobjSet(sub(c, "LANDING", next, "DIR"), 0.0);
				Main.cfgSet(new object[] { "*STAIR*", "COURSE_POPUP" }, "LANDING");
			}
			else if (key == "landing-" && landing != null)
				fp.lobjSet(sub(c, "LANDING", landing), null);
			else if (key == "landing_angle" && landing != null)
				text_set(fp, sub(c, "LANDING", landing, "ANGLE"), angle_tb);
			else if (key == "landing_dir" && landing != null)
				text_set(fp, sub(c, "LANDING", landing, "DIR"), ldir_tb);
			DtaFilePointer.close(ref fp);
			winding_defaults(type);
		}

		// the path "c" with the keys "rest" after it
		private static object[] sub(object[] c, params object[] rest)
		{
			object[] path = new object[c.Length + rest.Length];
			c.CopyTo(path, 0);
			rest.CopyTo(path, c.Length);
			return path;
		}

		// the value of text box "tb" under "path" (a box left as it was keeps the stored value)
		private static void text_set(DtaFilePointer fp, object[] path, cplTextBox tb)
		{
			double val = 0.0;
			fp.lobjGet(path, ref val);
			if (tb.getVal(ref val))
				fp.lobjSet(path, val);
			tb.setVal(val);
		}

		// the controls of the spindle or spiral page from the active course
		private void winding_defaults(string type)
		{
			m_defaults_is_running = true;
			DtaFilePointer fp = null;
			int act = winding_course(ref fp);
			object[] c = new object[] { "C", act };
			double ang = 0.0, height = 0.0;
			fp.lobjGet(sub(c, "ANG"), ref ang);
			fp.lobjGet(sub(c, "HEIGHT"), ref height);
			string start = "", end = "";
			fp.lobjGet(sub(c, "START", "STEP"), ref start);
			fp.lobjGet(sub(c, "END", "STEP"), ref end);
			main_course_landing_chk_mp.InternalCheckBox.Checked = fp.get(sub(c, "LANDING")) != null;
			if (type == "SPINDLE")
			{
				double radius = 0.0, step = 0.0;
				string spd_type = "";
				fp.lobjGet(sub(c, "SPINDLE", "RADIUS"), ref radius);
				fp.lobjGet(sub(c, "SPINDLE", "STEP"), ref step);
				fp.lobjGet(sub(c, "SPINDLE", "TYPE"), ref spd_type);
				dir2_tb.setVal(ang);
				height3_tb.setVal(height);
				radius_tb.setVal(radius);
				spd_step_tb.setVal(step);
				is_fix_radio.Checked = spd_type == "FIX";
				is_over_radio.Checked = spd_type != "FIX";
				step_radios(start, end, start_is_s3_radio, start_is_a3_radio, end_is_s3_radio, end_is_a3_radio);
			}
			else
			{
				double rc = 0.0, width = 0.0;
				fp.lobjGet(sub(c, "RC"), ref rc);
				fp.lobjGet(sub(c, "SEGM", 0, "WIDTH"), ref width);
				dir3_tb.setVal(ang);
				height4_tb.setVal(height);
				rc2_tb.setVal(rc);
				width3_tb.setVal(width);
				step_radios(start, end, start_is_s4_radio, start_is_a4_radio, end_is_s4_radio, end_is_a4_radio);
			}
			ath_stair_landing_txt_lst(fp, act);
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = false;
			ath_stair_image();
		}

		// start and end of the course at a step (S) or a tread (A)
		private static void step_radios(string start, string end, RadioButton start_s, RadioButton start_a, RadioButton end_s, RadioButton end_a)
		{
			start_s.Checked = start == "S";
			start_a.Checked = start != "S";
			end_s.Checked = end == "S";
			end_a.Checked = end != "S";
		}

		#endregion
	}
}
