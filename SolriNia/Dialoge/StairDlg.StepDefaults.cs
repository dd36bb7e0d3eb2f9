/*
 * Fills the stair dialog's step page with the stored and computed values of one stair entry in the
 * edited stair object. It opens the stair data, picks the active entry from the "*STAIR*"
 * configuration, and reads that entry's stored values and the shared step limits. It then runs
 * cpl_stair_calc to get the computed step size, step counts and walk line, and derives further
 * measures from them. The results are written to labels as formatted text, and the code sets the
 * warning icons and the navigation buttons. The data pointer is closed at the end, and
 * m_defaults_is_running stays set for the whole run except around the platform view call.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Windows.Media.TextFormatting;
using DalreLor;
using SolriNia.Basics;
using static DalreLor.Main;

namespace SolriNia.Dialoge
{
	public partial class StairDlg : CplForm
	{
		//.....................................................................................
		private void ath_stair_step_defaults()
		{
			// The flag is raised for the whole fill and lowered again at the very end. It is
			// cleared only briefly around ath_stair_action0 below.
			m_defaults_is_running = true;
			Ename stair = new Ename();
			DtaFilePointer stair_fp = new DtaFilePointer();

			// The pointer is opened read-write only when editObj yields a stair. Otherwise every
			// later read goes through the freshly constructed, unopened pointer.
			if (editObj(ref stair, "STAIR")) {
				stair_fp = DtaFilePointer.open(DtaType.kStair, DtaFilePointer.kReadWrite, stair, null);
			}
			DataItem config = cfgGet("*STAIR*");
			int act = 0;
			// act stays 0 when no "*STAIR*" config item exists.
			if (config != null) config.get("ACT", ref act);

			// if actual step does not exist, take first 'C'
			object[] stairArray = new object[0];
			// dir lists the entry keys under "C". Sorting them lets index 0 and the last index
			// stand for the first and last stair in the navigation logic below.
			if (stair_fp.dir("C", ref stairArray))
			{
				Array.Sort(stairArray);
			}
			
			// If the remembered entry is gone, the lowest one is used: keys {2,5} with act 0 give
			// act 2. When the list is empty, act is kept unchanged.
			if (stairArray.Length > 0 && !CplArray.Contains(stairArray, act) ) act = (int)stairArray[0];

			// stair property
			string stair_type = "";
			stair_fp.lobjGet(new object[] { "C", act, "TYPE" }, ref stair_type);
			double stair_height = 0.0;
			stair_fp.lobjGet(new object[] { "C", act, "Height" }, ref stair_height);

			// step property .....................................................................
			double step_length = 0.0;
			// Values under "C"/act belong to this entry only, while the "DEFAULT"/"STEP" limits
			// below are shared by all entries. Each variable keeps its 0.0 start value if the read
			// finds nothing.
			stair_fp.lobjGet(new object[] { "C", act, "S" }, ref step_length);
			double step_s_min = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "S_MIN" }, ref step_s_min);
			double step_s_max = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "S_MAX" }, ref step_s_max);
			double step_a = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref step_a);
			double step_a_min = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "A_MIN" }, ref step_a_min);
			double step_a_max = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "A_MAX" }, ref step_a_max);
			double step_val = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "VAL" }, ref step_val);
			double step_val_max = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, ref step_val_max);
			double step_val_min = 0.0;
			stair_fp.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, ref step_val_min);

			// The view defaults to "CS" and is written back to the config below, so the config
			// holds a value after this call.
			string cs_view = "CS";
			if (config != null) config.get("CS_VIEW", ref cs_view);
			int step_nbr = 0;
			stair_fp.lobjGet(new object[] { "C", act, "STEP", "NBR" }, ref step_nbr);

			// step property for symmetry mode
			string step_mode = "";  // hole " STEP_MODE"
			cfgGet(new object[] { "*STAIR*", "STEP_MODE" }, ref step_mode);

			cfgSet(new object[] { "*STAIR*", "CS_VIEW" }, cs_view);
			// The computed item is read under the same "C"/act path with a "PROP" subkey. The
			// stored values read above are kept separately and shown beside the computed ones.
			DataItem stair_calc_itm = cpl_stair_calc(stair_fp);
			double s = 0.0;
			stair_calc_itm.get(new object[] { "C", act, "PROP", "S" }, ref s);
			double a = 0.0;
			stair_calc_itm.get(new object[] { "C", act, "PROP", "A" }, ref a);
			int nbr = 0;
			stair_calc_itm.get(new object[] { "C", act, "PROP", "N" }, ref nbr);
			int nbrA = 0;
			stair_calc_itm.get(new object[] { "C", act, "PROP", "NA" }, ref nbrA);

			// inclination angle
			double inc = Math.Atan(s / a);

			// cover property
			double bq = s + s + a;

			// min width of stair
			double mw = a - s;
			// These measures, together with inc, bq and mw above, come from the computed s and a.
			// For example, s=170 and a=280 give inc=atan(0.607)≈31.3°, bq=2·170+280=620, mw=110
			// and gs=450.
			double gs = a + s;

			// walk of stair
			double walk = 0.0;
			Vertex2Array walkArray = new Vertex2Array();
			// WALK holds several vertex arrays. The walk length is the sum of bulgLen over every
			// vertex of every array.
			stair_calc_itm.get(new object[] { "C", act, "WALK" }, ref walkArray);
			for (int i = 0; i < walkArray.len(); i++)
			{
				for (int j = 0; j < walkArray.getVertexArray(i).len(); j++)
				{
					walk += walkArray.getVertexArray(i).getVertex(j).bulgLen();
				}
			}

			// A platform has no steps, so every step label is emptied and the step groups,
			// warnings and buttons are switched off.
			if (stair_type == "PLATFORM")
			{
				// calculate only plattform .....................................................
				m_defaults_is_running = false;
				// The flag is lowered for just this call and raised again right after it.
				ath_stair_action0("view0");
				m_defaults_is_running = true;
				gb44.Enabled = false;
				lbl1.Enabled = false;
				y_lbl.Text = len_lbl2.Text = lbl13.Text = lbl14.Text = "";
				s_lbl2.Text = s0_lbl.Text = s_min_lbl.Text = s_max_lbl.Text = "";
				a_lbl2.Text = a0_lbl.Text = a_min_lbl2.Text = a_max_lbl.Text = "";
				ns_lbl.Text = na_lbl.Text = "";
				incl_lbl.Text = incl0_lbl.Text = "";
				sm_lbl.Text = sm0_lbl.Text = sm_min_lbl.Text = sm_max_lbl.Text = "";
				bq_lbl.Text = bq0_lbl.Text = "";
				gs_lbl.Text = gs0_lbl.Text = "";
				s_warn_pb.Visible = a_warn_pb.Visible = sm_warn_pb.Visible = false;
				gb45.Enabled = false;
				first_btn.Enabled = prev_btn.Enabled = next_btn.Enabled = last_btn.Enabled = false;
			}
			else
			{
				// calculate all other .........................................................
				ath_stair_view_image("STEP");
				gb44.Enabled = true;
				s_warn_pb.Visible = a_warn_pb.Visible = sm_warn_pb.Visible = true;
				// step spin control
				gb45.Enabled = true;
				first_btn.Enabled = prev_btn.Enabled = next_btn.Enabled = last_btn.Enabled = true;
				// format and show the actual and default values
				string optical;
				// stair height
				optical = "";
				// Every length is multiplied by m_scale before formatting with one decimal. Counts
				// further down use "kInt" with no decimals and no scaling.
				Methods.LabelFormatVal(ref optical, stair_height * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				y_lbl.Text = optical;
				// length
				optical = "";
				Methods.LabelFormatVal(ref optical, walk * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				len_lbl2.Text = optical;
				// step length
				optical = "";
				Methods.LabelFormatVal(ref optical, s * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				s_lbl2.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_length * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				s0_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_s_min * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				s_min_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_s_max * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				s_max_lbl.Text = optical;
				optical = "";
				// step width
				Methods.LabelFormatVal(ref optical, a * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				a_lbl2.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_a * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				a0_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_a_min * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				a_min_lbl2.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_a_max * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				a_max_lbl.Text = optical;
				optical = "";
				// number of steps
				Methods.LabelFormatVal(ref optical, nbr, "kInt", 0, (lFormat)getFormat(), true);
				ns_lbl.Text = optical;
				optical = "";
				// number of handronner steps
				Methods.LabelFormatVal(ref optical, nbrA, "kInt", 0, (lFormat)getFormat(), true);
				na_lbl.Text = optical;
				optical = "";
				// inclination angle
				Methods.LabelFormatVal(ref optical, 30.0, "kAngle", 1, (lFormat)getFormat(), true);
				incl0_lbl.Text = optical;
				optical = "";
				// Atan returns radians, and gDeg converts them for the "kAngle" format.
				Methods.LabelFormatVal(ref optical, Main.gDeg(inc), "kAngle", 1, (lFormat)getFormat(), true);
				incl_lbl.Text = optical;
				optical = "";
				// cover
				Methods.LabelFormatVal(ref optical, step_val * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				sm0_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, bq * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				sm_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_val_max * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				sm_max_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, step_val_min * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				sm_min_lbl.Text = optical;
				optical = "";
				// standard min cover
				Methods.LabelFormatVal(ref optical, 120.0 * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				bq0_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, mw * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				bq_lbl.Text = optical;
				optical = "";
				// standard min free
				Methods.LabelFormatVal(ref optical, 460.0 * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				gs0_lbl.Text = optical;
				optical = "";
				Methods.LabelFormatVal(ref optical, gs * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
				gs_lbl.Text = optical;

				// warn pb
				a_warn_pb.Visible = !((step_a_min <= a) && (a <= step_a_max));
				s_warn_pb.Visible = !((step_s_min <= s) && (s <= step_s_max));
				sm_warn_pb.Visible = !((step_val_min <= bq) && (bq <= step_val_max));
				// graphic preSelection
				is_nbr_chk.Checked = step_nbr == 0 ? false : true;
				is_nbr_chk.Enabled = step_nbr == 0 ? false : true;
				// The plus button is enabled while step_nbr is at most 4, and the minus button
				// while it is at least -4.
				step_nbr_plus_btn.Enabled = step_nbr <= 4 ? true : false;
				step_nbr_minus_btn.Enabled = step_nbr >= -4 ? true : false;

			} //.............................. ende calculate

			// This block runs after both branches and overrides their button states. With zero or
			// one entry, all four buttons are off. With sorted keys [0,1,2], act 0 disables
			// first/prev, act 2 disables next/last, and act 1 enables all four.
			if ((stairArray.Length <= 1))
			{
				first_btn.Enabled = false;
				prev_btn.Enabled = false;
				last_btn.Enabled = false;
				next_btn.Enabled = false;
			}
			else if (stairArray.Length > 0 && act == (int)stairArray[0])
			{ // first stair
				first_btn.Enabled = false;
				prev_btn.Enabled = false;
				next_btn.Enabled = stairArray.Length > 1 ? true : false;
				last_btn.Enabled = stairArray.Length > 1 ? true : false;
			}
			else if (stairArray.Length > 0 && act == (int)stairArray[stairArray.Length-1])
			{ // last stair
				last_btn.Enabled = false;
				next_btn.Enabled = false;
				prev_btn.Enabled = stairArray.Length > 1? true : false;
				first_btn.Enabled = stairArray.Length > 1 ? true : false;             
			}
			else
			{
				first_btn.Enabled = true;
				prev_btn.Enabled = true;
				last_btn.Enabled = true;
				next_btn.Enabled = true;
			}

			// Type codes are turned into display text through msgGet with a fallback text. Any
			// other value, including "PLATFORM" or an empty type, gets the ATH_STAIR_113 text.
			if ("COURSE" == stair_type)
			{
				stair_type = Main.msgGet("ATH_STAIR_129", "Lauf");
			}
			else if ("SPIRAL" == stair_type)
			{
				stair_type = Main.msgGet("ATH_STAIR_151", "Wendel");
			}
			else if ("SPINDLE" == stair_type)
			{
				stair_type = Main.msgGet("ATH_STAIR_152", "Spindel");
			}
			else
			{
				stair_type = Main.msgGet("ATH_STAIR_113", "Podest");
			}
			// The caption shows act+1, so entry 0 appears as "1" followed by the type text.
			label5.Text = "" + (act + 1) + " " + stair_type;

			ath_stair_image();
			// The pointer is closed only after the image is drawn and all reads are done.
			DtaFilePointer.close(ref stair_fp);
			m_defaults_is_running = false;

		} // ~~~ ende defaults ende default bedienen ~~~~~~~~~~~~~~~~~~~~~~~~~~~
	}
	//...................................................................................
}
