/*
 * Fills a stair object's parameter tree with a complete set of values and records the dialog's own
 * settings in the configuration. cpl_stair_init opens the object being edited for read-write. For
 * each group under DEFAULT it reads any stored value over a built-in default, forces selected text
 * values into an allowed set, and writes every value back, so later code can rely on each key
 * existing. It then completes course 0 and its segment 0 from the course's own entries, falling
 * back to the DEFAULT values just written, and takes whole DEFAULT branches (beam, departure and
 * arrival, spindle, step) into the course when the course lacks them. Rail entries are seeded for
 * every segment and the dialog state keys are seeded in the "*STAIR*" configuration item before
 * the pointer is closed.
 */
using System;
using System.Collections.Generic;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
	/// <summary>
	/// Works in one pass: each lobjGet either replaces a local default with the stored value or
	/// leaves it, and the paired lobjSet writes the result back. The order of sections matters,
	/// because the course part reads and takes DEFAULT entries that the earlier sections have just
	/// completed. The returned DataItem is newly constructed, so the prepared values reach callers
	/// only through the object and the "*STAIR*" configuration.
	/// </summary>
	private DataItem cpl_stair_init()
	{
		// Scratch array passed by ref to every key listing below; the later sections reset it to
		// empty before listing.
		object[] data = new object[0];
		Ename en = new Ename();
		// Stays the default-constructed pointer when editObj returns false, and every later read
		// and write then goes through that pointer.
		DtaFilePointer data_p = new DtaFilePointer();
		if (Main.editObj(ref en, "STAIR"))
			data_p = DtaFilePointer.open(DtaType.LOADED_OBJ, DtaFilePointer.kReadWrite, en);
		// Dialog state (mode, active course, segment, view) lives in this configuration item; a
		// new item is used when none is stored, and it is saved back at the end.
		DataItem data_i = Main.cfgGet("*STAIR*");
		if (data_i == null)
			data_i = new DataItem();

		// The style list is seeded with cpl_stair_styles() when this item is missing or lists no
		// keys, since data stays empty in both cases.
		DataItem styles_i = Main.cfgGet("*ATH_STAIR_STYLES*");
		if (styles_i != null)
			styles_i.getKeyList(ref data);
		if (data.Length == 0)
			Main.cfgSet("*ATH_STAIR_STYLES*", cpl_stair_styles());

// default parameters and load in obj:::::::::::::::::::::::::::::::::::::::::::

		double height = 2880;
		// Each read keeps the literal default when the key is absent, so after the matching write
		// the object holds either its old value or this default; for example a new object ends
		// with COURSE HEIGHT 2880 and LEN 3900.
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, ref height);

		double len = 3900;
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "LEN" }, ref len);

		double width = 1000;
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref width);

		double walk_d = 400;
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, ref walk_d);

		double walk_r = 300;
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_R" }, ref walk_r);

		string walk_rel = "I";
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_REL" }, ref walk_rel);

		int walk_hr = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_HR" }, ref walk_hr);

		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, height);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "LEN" }, len);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, width);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, walk_d);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_R" }, walk_r);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_REL" }, walk_rel);
		data_p.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_HR" }, walk_hr);

		double stairwell = 150;
		data_p.lobjGet(new object[] { "DEFAULT", "DISTORT", "STAIRWELL" }, ref stairwell);

		double a_min = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "DISTORT", "A_MIN" }, ref a_min);

		string method = "RADIAL";
		data_p.lobjGet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, ref method);

		double radial = 500;
		data_p.lobjGet(new object[] { "DEFAULT", "DISTORT", "RADIAL" }, ref radial);

		data_p.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, method);
		data_p.lobjSet(new object[] { "DEFAULT", "DISTORT", "STAIRWELL" }, stairwell);
		data_p.lobjSet(new object[] { "DEFAULT", "DISTORT", "RADIAL" }, radial);
		data_p.lobjSet(new object[] { "DEFAULT", "DISTORT", "A_MIN" }, a_min);

		double rcl = 300;
		data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RCL" }, ref rcl);

		double rc = 500;
		data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RC" }, ref rc);

		// a_min is shared by the DISTORT, SPIRAL and STEP groups, so it is reset before each read;
		// without the reset a stored DISTORT A_MIN would become the SPIRAL default.
		a_min = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "A_MIN" }, ref a_min);

		double ang = Main.gRad(270);
		data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, ref ang);

		string side = "R";
		data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, ref side);

		data_p.lobjSet(new object[] { "DEFAULT", "SPIRAL", "RCL" }, rcl);
		data_p.lobjSet(new object[] { "DEFAULT", "SPIRAL", "RC" }, rc);
		data_p.lobjSet(new object[] { "DEFAULT", "SPIRAL", "A_MIN" }, a_min);
		data_p.lobjSet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, ang);
		data_p.lobjSet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, side);

		string type = "";
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "TYPE" }, ref type);
		// An unset or unknown SPINDLE TYPE becomes "OV"; only "UN", "FIX" and "OV" pass, and the
		// type variable is reused for the girder type further down.
		type = CplArray.Contains(new string[] { "UN", "FIX", "OV" }, type) ? type : "OV";

		double radius = 1000;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "RADIUS" }, ref radius);

		double kern = 30;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "KERN" }, ref kern);

		double step = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "STEP" }, ref step);

		double fill = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "FILL" }, ref fill);

		// These defaults follow the STEP just read, so a stored STEP of 150 gives U 60, DEPTH 450
		// and INSIDE 150 when those keys are absent; the STEP read must stay ahead of them.
		double u = 0.4 * step;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "U" }, ref u);

		double depth = 3 * step;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "DEPTH" }, ref depth);

		double inside = step;
		data_p.lobjGet(new object[] { "DEFAULT", "SPINDLE", "INSIDE" }, ref inside);

		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "TYPE" }, type);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "RADIUS" }, radius);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "KERN" }, kern);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "STEP" }, step);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "FILL" }, fill);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "U" }, u);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "DEPTH" }, depth);
		data_p.lobjSet(new object[] { "DEFAULT", "SPINDLE", "INSIDE" }, inside);

		string cons = "";
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref cons);
		// The empty start value forces the fallback: a missing CONS fails the check and becomes
		// "PLATFORM".
		cons = CplArray.Contains(new string[] { "PLATFORM", "LANDING", "WALL" }, cons) ? cons : "PLATFORM";

		double p_stairwell = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, ref p_stairwell);

		double thick = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, ref thick);

		double dx = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "DX" }, ref dx);

		double platform = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, ref platform);

		double ceil = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, ref ceil);

		double platform_wall = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, ref platform_wall);

		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, cons);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, p_stairwell);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, thick);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "DX" }, dx);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, platform);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, ceil);
		data_p.lobjSet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, platform_wall);

		// cons is cleared so the PLATFORM value cannot satisfy the FLOOR check; the FLOOR group
		// accepts "FLOOR", "PLATFORM" or "LANDING" and defaults to "FLOOR".
		cons = "";
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref cons);
		cons = CplArray.Contains(new string[] { "FLOOR", "PLATFORM", "LANDING" }, cons) ? cons : "FLOOR";

		double f_thick = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "THICK" }, ref f_thick);

		double f_dx = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "DX" }, ref f_dx);

		double floor = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, ref floor);

		double f_ceil = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, ref f_ceil);

		double wall = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "FLOOR", "WALL" }, ref wall);

		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "THICK" }, f_thick);
		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "DX" }, f_dx);
		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "CONS" }, cons);
		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, floor);
		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, f_ceil);
		data_p.lobjSet(new object[] { "DEFAULT", "FLOOR", "WALL" }, wall);

		double s_min = 150;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "S_MIN" }, ref s_min);

		double s_max = 210;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "S_MAX" }, ref s_max);

		double s = 180;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "S" }, ref s);

		double s_thick = 10;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "S_THICK" }, ref s_thick);

		double a = 260;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref a);

		a_min = 220;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "A_MIN" }, ref a_min);

		double a_max = 300;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "A_MAX" }, ref a_max);

		double a_thick = 10;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "A_THICK" }, ref a_thick);

		// A_FIX defaults to the A_MAX value just resolved, so a stored A_MAX of 280 also becomes
		// the A_FIX default; with nothing stored both are 300.
		double a_fix = a_max;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "A_FIX" }, ref a_fix);

		int is_a_fix = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "IS_A_FIX" }, ref is_a_fix);

		double u_st = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "U" }, ref u_st);

		double val = 620;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "VAL" }, ref val);

		double val_min = 590;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, ref val_min);

		double val_max = 650;
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, ref val_max);

		string start = "S";
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "START" }, ref start);

		string end = "S";
		data_p.lobjGet(new object[] { "DEFAULT", "STEP", "END" }, ref end);

		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "S" }, s);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "S_MIN" }, s_min);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "S_MAX" }, s_max);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "S_THICK" }, s_thick);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "A" }, a);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "A_MIN" }, a_min);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "A_MAX" }, a_max);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "A_THICK" }, a_thick);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "A_FIX" }, a_fix);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "IS_A_FIX" }, is_a_fix);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "U" }, u_st);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "VAL" }, val);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, val_min);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, val_max);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "START" }, start);
		data_p.lobjSet(new object[] { "DEFAULT", "STEP", "END" }, end);

		string rel = "";
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "REL" }, ref rel);
		// REL must be one of "STAIR", "STEP" or "STRING" and falls back to "STRING"; the rail SIDE
		// below likewise falls back to "FREE".
		rel = CplArray.Contains(new string[] { "STAIR", "STEP", "STRING" }, rel) ? rel : "STRING";

		double hrd_free = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_FREE" }, ref hrd_free);

		double hrd_wall = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_WALL" }, ref hrd_wall);

		double hr_height = 900;
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "HR_HEIGHT" }, ref hr_height);

		double rail_D = 40;
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "D" }, ref rail_D);

		string rail_side = "";
		data_p.lobjGet(new object[] { "DEFAULT", "RAIL", "SIDE" }, ref rail_side);
		rail_side = CplArray.Contains(new string[] { "FREE", "WALL" }, rail_side) ? rail_side : "FREE";

		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "REL" }, rel);
		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "HRD_FREE" }, hrd_free);
		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "HRD_WALL" }, hrd_wall);
		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "HR_HEIGHT" }, hr_height);
		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, rail_side);
		data_p.lobjSet(new object[] { "DEFAULT", "RAIL", "D" }, rail_D);

		double top = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "TOP" }, ref top);

		double bot = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "BOT" }, ref bot);

		double str_width = 60;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref str_width);

		double dist = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" }, ref dist);

		double str_height = 300;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, ref str_height);

		int is_bot = 1;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, ref is_bot);

		// type is reset to "S" before the girder read, and the check then keeps only "M" or "S".
		type = "S";
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, ref type);
		type = CplArray.Contains(new string[] { "M", "S" }, type) ? type : "S";

		double b_width = 60;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, ref b_width);

		double b_bot = 100;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "BOT" }, ref b_bot);

		double b_height = 60;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, ref b_height);

		string lead = "";
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref lead);
		// An unset or unknown LEAD becomes "LIN".
		lead = CplArray.Contains(new string[] { "STEP", "LIN", "TRAV" }, lead) ? lead : "LIN";

		double left = 200;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEFT" }, ref left);

		double off = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "OFF" }, ref off);

		double right = 200;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "RIGHT" }, ref right);

		// Ladder sizes chain from the girder width: with nothing stored, l_width takes b_width
		// (60) and l_height takes that l_width, so a stored girder WIDTH of 80 makes both ladder
		// defaults 80.
		double l_width = b_width;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, ref l_width);

		double l_height = l_width;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref l_height);

		double l_dist = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, ref l_dist);

		double l_off = 0;
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" }, ref l_off);

		string mount = "";
		data_p.lobjGet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, ref mount);
		// MOUNT accepts "N", "STRING", "GIRDER" or "LADDER" and falls back to "STRING"; this
		// validated value is also what mount keeps if the course read further down fails.
		mount = CplArray.Contains(new string[] { "N", "STRING", "GIRDER", "LADDER" }, mount) ? mount : "STRING";

		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "TOP" }, top);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "BOT" }, bot);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, str_width);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" }, dist);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, str_height);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, is_bot);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, type);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, b_width);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "BOT" }, b_bot);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, b_height);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEFT" }, left);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "RIGHT" }, right);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "OFF" }, off);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, lead);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, l_width);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, l_height);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, l_dist);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" }, l_off);
		data_p.lobjSet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, mount);

		// START_DIST serves as the marker for the whole set: only when it is absent are the four
		// start and end entries written, so a beam kind that already has START_DIST keeps its
		// other entries as they are.
		foreach (string v_st in new string[] { "STRING", "GIRDER", "LADDER" })
		{
			double start_dist = 0;
			if (!data_p.lobjGet(new object[] { "DEFAULT", "BEAM", v_st, "START_DIST" }, ref start_dist))
			{
				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_st, "START_DIST" }, 0.0);
				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_st, "START_DIR" }, "HOR");

				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_st, "END_DIST" }, 0.0);
				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_st, "END_DIR" }, "VER");
			}
		}
		// For each beam kind, a DEPART or ARRIVE branch whose listing holds no keys besides empty
		// strings receives a STYLE of "STYLE_01".
		foreach (string v_pr in new string[] { "STRING", "LADDER", "GIRDER" })
		{
			if (data_p != null)
			{
				data_p.dir(new object[] { "DEFAULT", "BEAM", v_pr, "DEPART" }, ref data);
				// Empty keys are dropped before the length test, so a branch that lists only empty
				// keys still counts as empty.
				data = CplArray.Remove<object>(data, "");
			}

			if (data.Length == 0)
				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_pr, "DEPART", "STYLE" }, "STYLE_01");

			if (data_p != null)
			{
				data_p.dir(new object[] { "DEFAULT", "BEAM", v_pr, "ARRIVE" }, ref data);
				data = CplArray.Remove<object>(data, "");
			}

			if (data.Length == 0)
				data_p.lobjSet(new object[] { "DEFAULT", "BEAM", v_pr, "ARRIVE", "STYLE" }, "STYLE_01");

		}

// mod parameters to fit with course::::::::::::::::::::::::::::::::::::::::::::

		int c = 0;
		// Only course 0 and its segment 0 are completed here; each value is read from the course
		// first and, when missing, from the DEFAULT entry written above.
		string type_cs = "COURSE";
		data_p.lobjGet(new object[] { "C", c, "TYPE" }, ref type_cs);
		if (!data_p.lobjGet(new object[] { "C", c, "HEIGHT" }, ref height))
			data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, ref height);

		int segm = 0;
		double len_c = 0;
		if (!data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "LEN", "I" }, ref len_c))
			data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "LEN" }, ref len_c);

		double a_cs = 0;
		if (!data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "LEN", "A" }, ref a_cs))
			data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "LEN" }, ref a_cs);

		string side_cs = "A";
		data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "LEN", "SIDE" }, ref side_cs);

		if (!data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "WIDTH" }, ref width))
			data_p.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref width);

		double ang2 = Math.PI / 2;
		data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "DIR" }, ref ang2);

		// side, rc, ang and s already hold DEFAULT values from above; the fallback reads assign
		// the stored DEFAULT entries again when the course lacks its own.
		if (!data_p.lobjGet(new object[] { "C", c, "SEGM", segm, "SIDE" }, ref side))
			data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, ref side);

		if (!data_p.lobjGet(new object[] { "C", c, "RC" }, ref rc))
			data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RC" }, ref rc);

		if (!data_p.lobjGet(new object[] { "C", c, "ANG" }, ref ang))
			data_p.lobjGet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, ref ang);

		if (!data_p.lobjGet(new object[] { "C", c, "S" }, ref s))
			data_p.lobjGet(new object[] { "DEFAULT", "STEP", "S" }, ref s);
		string ctype = "";
		data_p.lobjGet(new object[] { "C", c, "CTYPE" }, ref ctype);
		// The test is made on the stored CTYPE. When it is neither "LIN" nor "SP", for example
		// when it is missing, CTYPE is set to "LIN".
		ctype = CplArray.Contains(new string[] { "LIN", "SP" }, ctype) ? ctype : "LIN";

		// START and END STEP fall back to DEFAULT STEP START and END, both "S" when nothing is
		// stored.
		if (!data_p.lobjGet(new object[] { "C", c, "START", "STEP" }, ref start))
			data_p.lobjGet(new object[] { "DEFAULT", "STEP", "START" }, ref start);

		// Start and end angles have no DEFAULT entry and start at 0.
		double ang_F_start = 0;
		data_p.lobjGet(new object[] { "C", c, "START", "ANGLE" }, ref ang_F_start);
		if (!data_p.lobjGet(new object[] { "C", c, "END", "STEP" }, ref end))
			data_p.lobjGet(new object[] { "DEFAULT", "STEP", "END" }, ref end);

		double ang_F_end = 0;
		data_p.lobjGet(new object[] { "C", c, "END", "ANGLE" }, ref ang_F_end);

		// The resolved values are written back so course 0 ends with every one of these keys.
		data_p.lobjSet(new object[] { "C", c, "TYPE" }, type_cs);
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "LEN", "I" }, len_c);
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "LEN", "A" }, a_cs);
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "LEN", "SIDE" }, side_cs);
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "SIDE" }, side);
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "WIDTH" }, width);
		// The angle is read from and written to "DIR". A segment that has no DIR is
		// seeded with π/2.
		data_p.lobjSet(new object[] { "C", c, "SEGM", segm, "DIR" }, ang2);
		data_p.lobjSet(new object[] { "C", c, "HEIGHT" }, height);
		data_p.lobjSet(new object[] { "C", c, "RC" }, rc);
		data_p.lobjSet(new object[] { "C", c, "S" }, s);
		data_p.lobjSet(new object[] { "C", c, "CTYPE" }, ctype);
		data_p.lobjSet(new object[] { "C", c, "ANG" }, ang);
		data_p.lobjSet(new object[] { "C", c, "START", "STEP" }, start);
		data_p.lobjSet(new object[] { "C", c, "END", "STEP" }, end);
		data_p.lobjSet(new object[] { "C", c, "START", "ANGLE" }, ang_F_start);
		data_p.lobjSet(new object[] { "C", c, "END", "ANGLE" }, ang_F_end);

		data = new object[0];
		if (data_p != null)
			data_p.dir(new object[] { "C", c, "BEAM" }, ref data);
		// A course with no BEAM keys receives the DEFAULT BEAM branch as returned by get,
		// including the start/end entries and the DEPART and ARRIVE styles seeded above.
		if (data.Length == 0)
		{
			data_p.@set(new object[] { "C", c, "BEAM" }, data_p.get(new object[] { "DEFAULT", "BEAM" }));
			data_p.lobjGet(new object[] { "C", c, "BEAM", "MOUNT" }, ref mount);
			// is_ladder holds for a "STRING" or "LADDER" mount; for those, a course without its
			// own BEAM SIDE gets "BOTH".
			bool is_ladder = CplArray.Contains(new string[] { "STRING", "LADDER" }, mount);
			// When the course already has a BEAM SIDE, this read also overwrites the local side,
			// which was already written to the segment above and is not written again.
			bool is_side_def = data_p.lobjGet(new object[] { "C", c, "BEAM", "SIDE" }, ref side);
			if (is_ladder && ! is_side_def)
				data_p.lobjSet(new object[] { "C", c, "BEAM", "SIDE" }, "BOTH");
		}

		data = new object[0];
		if (data_p != null)
			data_p.dir(new object[] { "C", c, "STEP" }, ref data);
		// Only U, A_THICK and S_THICK are set in a course without STEP keys; unlike the beam
		// listings, this listing does not drop empty keys first.
		if (data.Length == 0)
		{
			foreach (string v_st in new string[] { "U", "A_THICK", "S_THICK" })
			{
				double val_st = 0;
				if (data_p.lobjGet(new object[] { "DEFAULT", "STEP", v_st }, ref val_st))
					data_p.lobjSet(new object[] { "C", c, "STEP", v_st }, val_st);
			}
		}
		// Repeats the per-kind check at course level: a course whose BEAM existed before this call
		// but lacks DEPART or ARRIVE keys gets the DEFAULT branch for that kind.
		foreach (string v_pr in new string[] { "STRING", "LADDER", "GIRDER" })
		{
			data = new object[0];
			if (data_p != null)
			{
				data_p.dir(new object[] { "C", c, "BEAM", v_pr, "DEPART" }, ref data);
				data = CplArray.Remove<object>(data, "");
			}
			if (data.Length == 0)
			{
				DataItem e_i = data_p.get(new object[] { "DEFAULT", "BEAM", v_pr, "DEPART" });
				data_p.set(new object[] { "C", c, "BEAM", v_pr, "DEPART" }, e_i);
			}
			data = new object[0];
			if (data_p != null)
			{
				data_p.dir(new object[] { "C", c, "BEAM", v_pr, "ARRIVE" }, ref data);
				data = CplArray.Remove<object>(data, "");
			}
			
			if (data.Length == 0)
			{
				DataItem e_i = data_p.get(new object[] { "DEFAULT", "BEAM", v_pr, "ARRIVE" });
				data_p.set(new object[] { "C", c, "BEAM", v_pr, "ARRIVE" }, e_i);
			}
		}

		// The SPINDLE branch is taken from DEFAULT only when the course lists no non-empty spindle
		// keys.
		data = new object[0];
		if (data_p != null)
			data_p.dir(new object[] { "C", c, "SPINDLE" }, ref data);
		data = CplArray.Remove<object>(data, "");
		if (data.Length == 0)
		{
			DataItem e_i = data_p.get(new object[] { "DEFAULT", "SPINDLE" });
			data_p.set(new object[] { "C", c, "SPINDLE" }, e_i);
		}

// rail:::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		data = new object[0];
		// Unlike the course section, this loop walks every segment key the course lists and seeds
		// TYPE "FREE", IS_HR 0 and OFF 0.0 on both sides only where each key is missing, leaving
		// stored rail values alone.
		data_p.dir(new object[] { "C", c, "SEGM" }, ref data);
		for (int i = 0; i < data.Length; i++)
		{
			foreach (string d in new string[] { "RIGHT", "LEFT" })
			{
				string rs = "";
				if (! data_p.lobjGet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "TYPE" }, ref rs))
					data_p.lobjSet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "TYPE" }, "FREE");

				int hr = 0;
				if (!data_p.lobjGet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "IS_HR" }, ref hr))
					data_p.lobjSet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "IS_HR" }, 0);

				double rail_off = 0;
				if (!data_p.lobjGet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "OFF" }, ref rail_off))
					data_p.lobjSet(new object[] { "C", c, "SEGM", data[i], "RAIL", d, "OFF" }, 0.0);
			}
		}

// common parameters::::::::::::::::::::::::::::::::::::::::::::::::::::::::::::

		string mod = "COURSE";
		// These dialog-state keys are only added when missing; a fresh configuration ends with
		// MODE and COURSE_MODE "COURSE", ACT and SEGM 0 and VIEW "0".
		if (!data_i.get("MODE", ref mod))
			data_i.set("MODE", "COURSE");

		string cnsp_mod = "COURSE";
		if (!data_i.get("COURSE_MODE", ref cnsp_mod))
			data_i.set("COURSE_MODE", "COURSE");

		int act = 0;
		if (!data_i.get("ACT", ref act))
			data_i.set("ACT", 0);
		if (!data_i.get("SEGM", ref segm))
			data_i.set("SEGM", 0);

		string view = "0";
		if (!data_i.get("VIEW", ref view))
			data_i.set("VIEW", "0");
		// The configuration is saved before the pointer is closed, and every object read and write
		// above must happen before the close.
		Main.cfgSet("*STAIR*", data_i);
		DtaFilePointer.close(ref data_p);
		return new DataItem();
	}
    }
}
