/*
 * Edits a stair object's steps and distortion from two pages of the stair dialog and redraws the
 * distort page from the stored data. Each handler opens the stair being edited read-write, reads
 * the sorted segment keys under "C", and finds the active segment in the "*STAIR*" config item. It
 * then writes the change for the pressed control and calls the page's refill method before closing
 * the file pointer. The distort refill sets m_defaults_is_running while it works, so handler calls
 * made during the refill return at once. The segment index under "ACT" and the "COURSE_MODE" entry
 * are the state shared between calls.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia;

using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;



namespace SolriNia.Dialoge {
  public partial class StairDlg : CplForm {

    /// <summary>
    /// Event Handler for the step page
    /// </summary>
    private void ath_stair_step_action(string key) {

      // m_defaults_is_running is true while a refill method writes to the page's controls. This
      // check makes any handler call made during that time return without writing to the file, so
      // a refill cannot start further edits.
      if (m_defaults_is_running) return;

      // If Main.editObj returns false, f stays a fresh, unopened DtaFilePointer, and the reads and
      // writes below still go through it.
      Ename    obj     = new Ename();
      DtaFilePointer f = new DtaFilePointer();
      if (Main.editObj(ref obj, "STAIR")) {
        f = DtaFilePointer.open(DtaType.kObj,
                                DtaFilePointer.kReadWrite,obj,null);
      }

      DataItem   cfg = Main.cfgGet("*STAIR*");
      object[]   cs  = new object[0];
      // The segment keys are sorted so cs[0] and cs[cs.Length-1] are the lowest and highest
      // segment keys for the first, last and fallback choices below.
      if (f.dir("C",ref cs))
        System.Array.Sort(cs);

      int   act = 0;
      if (cfg != null) cfg.get("ACT",ref act);
      // A stored index that is not among the current keys falls back to the first sorted key; with
      // keys {0,1,2} and a stored ACT of 5, act becomes 0. The (int) cast expects the keys to be
      // boxed ints.
      if (cs.Length > 0 && !CplArray.Contains(cs,(object)act))
        act = (int)cs[0];

// get params

      double   a_min = 0;          f.lobjGet(new object[]{"DEFAULT","STEP","A_MIN"},ref a_min);
      // Per-segment values are read from the path "C", act, name.
      double   s     = 0;          f.lobjGet(new object[]{"C",act,"S"},ref s);
      double   y     = 0;          f.lobjGet(new object[]{"C",act,"Y"},ref y);
      int      nbr   = 0;          f.lobjGet(new object[]{"C",act,"STEP","NBR"},ref nbr);

// get dialog mode

      string        mode = "";
      Main.cfgGet(new object[]{"*STAIR*","STEP_MODE"}, ref mode);

// action

      if (key == "is_nbr") {
        // "is_nbr" stores 0 as the step count of the active segment, and the page is then refilled
        // from the file.
        f.@set(new object[]{"C",act,"STEP","NBR"},0);
        ath_stair_step_defaults();
        }
      else if (key == "step_nbr_plus") {
        // Adds one step to the value just read, for example 3 becomes 4, and refills the page so
        // the result shows at once.
        int      number = nbr + 1;
        f.@set(new object[]{"C",act,"STEP","NBR"},number);
        ath_stair_step_defaults();
}

      else if (key == "step_nbr_minus") {
        // Removes one step from the value just read, for example 3 becomes 2.
        int      number = nbr - 1;
        f.@set(new object[]{"C",act,"STEP","NBR"},number);
        ath_stair_step_defaults();
         }

      else if (key == "first") {
        // The guard keeps an empty segment list from indexing cs[0]. "COURSE_MODE" is cleared on
        // every segment change, so the refill reads it as an empty string.
        if (cs != null && cs.Length > 0)
          Main.cfgSet(new object[]{"*STAIR*","ACT"},cs[0]);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        this.ath_stair_step_defaults();
      }
      else if (key == "prev") {
         // Previous and next change the stored index by one without checking it against cs.
         Main.cfgSet(new object[]{"*STAIR*","ACT"},act-1);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        this.ath_stair_step_defaults();
      }
      else if (key == "next") {
       Main.cfgSet(new object[]{"*STAIR*","ACT"},act+1);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        this.ath_stair_step_defaults();
      }
      else if (key == "last") {
        if (cs != null && cs.Length > 0)
          Main.cfgSet(new object[]{"*STAIR*","ACT"},cs[cs.Length-1]);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        ath_stair_step_defaults();
      }
      // The pointer is closed on every path, whichever key was handled.
      DtaFilePointer.close(ref f);
    }

    /// <summary>
    /// Event Handler for the distort page
    /// </summary>
    private void ath_stair_distort_action(string key) {

      // Same re-entry guard as the step page, so refilling this page cannot write to the file.
      if (m_defaults_is_running) return;

      Ename    obj     = new Ename();
      DtaFilePointer f = new DtaFilePointer();
      if (Main.editObj(ref obj, "STAIR")) {
        f = DtaFilePointer.open(DtaType.kObj,
                                DtaFilePointer.kReadWrite,obj,null);
      }
      object[] cs = new object[0];
      if (f.dir("C",ref cs))
              System.Array.Sort(cs);

      string type = "";
      // The segment type is read from the first sorted segment, not the active one, and stays ""
      // when there are no segments.
      if (f != null && cs.Length > 0)  f.lobjGet(new object[]{"C",cs[0],"TYPE"}, ref type);

// get incision
      double incision_start = 0; f.lobjGet(new object[]{"DEFAULT","INCISION","START"},ref incision_start);
      // Both incision values sit under "DEFAULT", so they are shared by the whole stair rather
      // than stored per segment.
      double incision_end   = 0; f.lobjGet(new object[]{"DEFAULT","INCISION","END"},  ref incision_end);

      // Unlike the step handler, this takes "ACT" from the config without checking it against cs.
      int act = 0; Main.cfgGet(new object[]{"*STAIR*","ACT"},ref act);
        cpl_stair_segment_ctype(f, act);

// get distort

      double radial = 0;
               // A per-segment radial value wins; only when the segment has none is the "DEFAULT"
               // value used. For example, with a stored segment value of 0.3 and a default of 0.5,
               // radial is 0.3.
               bool is_radial = f.lobjGet(new object[]{"C",act,"DISTORT","RADIAL"},ref radial);
               if (!is_radial)
                    f.lobjGet(new object[]{"DEFAULT","DISTORT","RADIAL"},ref radial);

      int idx0_start_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","SET"},ref idx0_start_set);
      int idx0_start_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","NRM"},ref idx0_start_nrm);
      int idx0_end_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","SET"},ref idx0_end_set);
      int idx0_end_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","NRM"},ref idx0_end_nrm);

      int idx1_start_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","SET"},ref idx1_start_set);
      int idx1_start_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","NRM"},ref idx1_start_nrm);
      int idx1_end_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","SET"},ref idx1_end_set);
      int idx1_end_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","NRM"},ref idx1_end_nrm);

      bool is_2p4 = false; f.lobjGet(new object[]{"C",act, "DISTORT","IS_2P4"},    ref is_2p4);

// action

      if (key == "radial") {
        // The box is read with the current value as fallback, then written back so it shows the
        // value in its own format. The file is written and the page refilled only when the value
        // really changed.
        double val = radial;
        radial_tb.getVal(ref val);
        radial_tb.setVal(val);
        if (val != radial) {
          f.@set(new object[]{"C",act,"DISTORT","RADIAL"},val);
          ath_stair_distort_defaults();
        }
      }
      else if (key == "is_incision_start") {
        // Checking the box stores Main.gRad(80) as a starting value, and unchecking stores null.
        // The refill then sets the text box from whether the key can be read.
        if (is_incision_start_chk.Checked) {
          f.@set(new object[]{"DEFAULT","INCISION","START"},Main.gRad(80));
          ath_stair_distort_defaults();
        }
        else {
          f.@set(new object[]{"DEFAULT","INCISION","START"},null);
          ath_stair_distort_defaults();
        }
      }
      else if (key == "incision_start") {
        double val = incision_start;
        incision_start_tb.getVal(ref val);
        // Input at or above Math.PI is rejected, and the old value is put back in the box. For
        // example, 3.5 keeps the previous value, while 1.2 is stored.
        val = val >= Math.PI ? incision_start : val;
        incision_start_tb.setVal(val);
        if (val != incision_start) {
          f.@set(new object[]{"DEFAULT","INCISION","START"},val);
          ath_stair_distort_defaults();
        }
      }
      else if (key == "idx0_start_nrm") {
        // The "_nrm" keys clear the SET override by writing null. The refill compares SET with NRM
        // to decide whether this reset button stays enabled.
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"START","SET"},null);
        ath_stair_distort_defaults();
      }
      else if (key == "idx0_start+") {
        // For the start of an IDX entry, "+" lowers SET by one and "-" raises it. The refill
        // enables "+" only while SET > MIN and "-" only while SET < MAX.
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"START","SET"},idx0_start_set - 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx0_start-") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"START","SET"},idx0_start_set + 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx0_end_nrm") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"END","SET"},null);
        ath_stair_distort_defaults();
      }
      else if (key == "idx0_end+") {
        // For the end of an IDX entry, "+" raises SET by one and "-" lowers it, the opposite of
        // the start buttons.
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"END","SET"},idx0_end_set + 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx0_end-") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",0,"END","SET"},idx0_end_set - 1);
        ath_stair_distort_defaults();
      }
      else if (key == "is_2p4") {
        // IS_2P4 is stored as 1 when checked and as null when unchecked.
        f.@set(new object[]{"C",act,"DISTORT","IS_2P4"},is_2p4_chk.Checked ? (object)1 : null);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_start_nrm") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"START","SET"},null);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_start+") {
        // Second IDX entry; its buttons follow the same direction rules as the first.
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"START","SET"},idx1_start_set - 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_start-") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"START","SET"},idx1_start_set + 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_end_nrm") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"END","SET"},null);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_end+") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"END","SET"},idx1_end_set + 1);
        ath_stair_distort_defaults();
      }
      else if (key == "idx1_end-") {
        f.@set(new object[]{"C",act,"DISTORT","IDX",1,"END","SET"},idx1_end_set - 1);
        ath_stair_distort_defaults();
      }
      else if (key == "is_incision_end") {
        if (is_incision_end_chk.Checked) {
          f.@set(new object[]{"DEFAULT","INCISION","END"},Main.gRad(80));
          ath_stair_distort_defaults();
        }
        else {
          f.@set(new object[]{"DEFAULT","INCISION","END"},null);
          ath_stair_distort_defaults();
        }
      }
      else if (key == "incision_end") {
        double val = incision_end;
        incision_end_tb.getVal(ref val);
        // Same Math.PI limit as the start incision.
        val = val >= Math.PI ? incision_end : val;
        incision_end_tb.setVal(val);
        if (val != incision_end) {
          f.@set(new object[]{"DEFAULT","INCISION","END"},val);
          ath_stair_distort_defaults();
        }
      }
      else if (key == "first") {
        // Navigation matches the step page: first and last take sorted keys, prev and next use
        // act±1. The refill disables first and prev on the first segment, and next and last on the
        // last, so the moves stay on the first and last keys.
        if (cs != null && cs.Length > 0)
          Main.cfgSet(new object[]{"*STAIR*","ACT"},cs[0]);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        ath_stair_distort_defaults();
      }
      else if (key == "prev") {
        Main.cfgSet(new object[]{"*STAIR*","ACT"},act-1);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        ath_stair_distort_defaults();
      }
      else if (key == "next") {
        Main.cfgSet(new object[]{"*STAIR*","ACT"},act+1);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        ath_stair_distort_defaults();
      }
      else if (key == "last") {
        if (cs != null && cs.Length > 0)
          Main.cfgSet(new object[]{"*STAIR*","ACT"},cs[cs.Length-1]);
        Main.cfgSet(new object[]{"*STAIR*", "COURSE_MODE"}, null);
        ath_stair_distort_defaults();
      }
      DtaFilePointer.close(ref f);
    }

    /// <summary>
    /// Fills the distort page from the stair object
    /// </summary>
    private void ath_stair_distort_defaults() {

      // Set before any control is touched and cleared only at the end, so handler calls made by
      // the control changes below are ignored.
      m_defaults_is_running = true;

      Ename    obj     = new Ename();
      DtaFilePointer f = new DtaFilePointer();
      if (Main.editObj(ref obj, "STAIR")) {
        f = DtaFilePointer.open(DtaType.kObj,
                                DtaFilePointer.kReadWrite,obj,null);
      }
      // cs_act is the DataItem returned by cpl_stair_calc. The PROP and STEP values are read from
      // it, not from f.
      DataItem cs_act = cpl_stair_calc(f);
      object[] cs = new object[0];
      if (f.dir("C",ref cs))
              System.Array.Sort(cs);

      string type = "";
      if (f != null && cs.Length > 0)  f.lobjGet(new object[]{"C",cs[0],"TYPE"}, ref type);
      // The incision controls depend on the type of the first sorted segment, as in the handler.
      bool   is_course       = (type == "COURSE");
// get incision
      double incision_start = 0; bool    is_incision_start;
               // The bool result of lobjGet tells whether the incision key can be read, and that
               // decides whether the checkbox is checked.
               is_incision_start = f.lobjGet(new object[]{"DEFAULT","INCISION","START"},ref incision_start);
      double incision_end   = 0; bool    is_incision_end;
               is_incision_end = f.lobjGet(new object[]{"DEFAULT","INCISION","END"},  ref incision_end);

      string course_mode = "";
               Main.cfgGet(new object[]{"*STAIR*","COURSE_MODE"},ref course_mode);

      // For a course, the checkbox is enabled, and the text box is enabled and filled only when a
      // start incision exists. For any other type, both are cleared and disabled.
      if (is_course){
        if (is_incision_start) {
          is_incision_start_chk.Checked = true;
          is_incision_start_chk.Enabled = true;
          incision_start_tb.setVal(incision_start);
          incision_start_tb.Enabled = true;
                    }
        else {
          is_incision_start_chk.Checked = false;
          is_incision_start_chk.Enabled = true;
          incision_start_tb.Text        = "";
          incision_start_tb.Enabled = false;
                    }
              }
      else {
        is_incision_start_chk.Checked = false;
        is_incision_start_chk.Enabled = false;
        incision_start_tb.Text = "";
        incision_start_tb.Enabled = false;
            }

      if (is_course) {
        if (is_incision_end) {
          is_incision_end_chk.Checked = true;
          is_incision_end_chk.Enabled = true;
          incision_end_tb.setVal(incision_end);
          incision_end_tb.Enabled = true;
                  }
        else {
          is_incision_end_chk.Checked = false;
          is_incision_end_chk.Enabled = true;
          incision_end_tb.Text = "";
          incision_end_tb.Enabled = false;
                    }
              }
      else {
        is_incision_end_chk.Checked = false;
        is_incision_end_chk.Enabled = false;
        incision_end_tb.Text = "";
        incision_end_tb.Enabled = false;
      }

      // The same "ACT" read as in the handler, with no fallback to a valid key.
      int act = 0; Main.cfgGet(new object[]{"*STAIR*","ACT"},ref act);
        cpl_stair_segment_ctype(f, act);

// get distort

      double radial = 0;
               bool is_radial = f.lobjGet(new object[]{"C",act,"DISTORT","RADIAL"},ref radial);
               if (!is_radial)
                    f.lobjGet(new object[]{"DEFAULT","DISTORT","RADIAL"},ref radial);

      // Besides SET and NRM, the refill reads MIN and MAX; they bound the "+" and "-" buttons
      // further down.
      int idx0_start_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","SET"},ref idx0_start_set);
      int idx0_start_min = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","MIN"},ref idx0_start_min);
      int idx0_start_max = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","MAX"},ref idx0_start_max);
      int idx0_start_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"START","NRM"},ref idx0_start_nrm);
      int idx0_end_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","SET"},ref idx0_end_set);
      int idx0_end_min = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","MIN"},ref idx0_end_min);
      int idx0_end_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","NRM"},ref idx0_end_nrm);
      int idx0_end_max = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",0,"END","MAX"},ref idx0_end_max);


      int idx1_start_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","SET"},ref idx1_start_set);
      int idx1_start_min = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","MIN"},ref idx1_start_min);
      int idx1_start_max = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","MAX"},ref idx1_start_max);
      int idx1_start_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"START","NRM"},ref idx1_start_nrm);
      int idx1_end_set = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","SET"},ref idx1_end_set);
      int idx1_end_min = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","MIN"},ref idx1_end_min);
      int idx1_end_nrm = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","NRM"},ref idx1_end_nrm);
      int idx1_end_max = 0; f.lobjGet(new object[]{"C",act,"DISTORT","IDX",1,"END","MAX"},ref idx1_end_max);

      bool is_2p4 = false; f.lobjGet(new object[]{"C",act, "DISTORT","IS_2P4"},    ref is_2p4);
      bool is_2p4_enable = false; f.lobjGet(new object[]{"C",act, "DISTORT","2P4_ENABLE"},    ref is_2p4_enable);

// get values
      double a     = 0;   cs_act.@get(new object[]{"C",act,"PROP","A"},ref a);
      double a_min_distort = a;
      object[] steps = new object[0];
      DataItem  steps_dataitem = cs_act.@get(new object[]{"C",act,"STEP"});
      if (steps_dataitem != null)
        steps_dataitem.getKeyList(ref steps);
    // The foreach casts each step key to int.
    foreach (int step in steps) {
      double alpha1 = 0;
      if (cs_act.@get(new object[]{"C",act,"STEP",step,"A1"},ref alpha1))
        a_min_distort = Math.Min(a_min_distort,alpha1);

      double alpha2 = 0;
      if (cs_act.@get(new object[]{"C",act,"STEP",step,"A2"},ref alpha2))
        a_min_distort = Math.Min(a_min_distort,alpha2);
  }

      // The 2P4 checkbox can only be used when the segment stores 2P4_ENABLE. Otherwise it is
      // forced unchecked, so the page never shows an IS_2P4 that cannot be edited.
      if (is_2p4_enable) {
        is_2p4_chk.Enabled = true;
        is_2p4_chk.Checked = is_2p4;
            }
        else {
        is_2p4_chk.Enabled = false;
        is_2p4_chk.Checked = false;
      }

        // set input

            if (course_mode == "PLATFORM") {
          radial_tb.Text     = "";  radial_tb.Enabled = false;
          a_min_distort_lbl2.Text = "";
        }
      else {
        radial_tb.setVal(radial); radial_tb.Enabled = true;
        string text1 = "";
        Methods.LabelFormatVal(ref text1, a_min_distort * m_scale, "kFloat", 1, Main.lunits(), true);
        a_min_distort_lbl2.Text  = text1;
      }


          object[] data;
          data = new object[0];
          // The IDX buttons are enabled only when the IDX node has entries; otherwise all six are
          // disabled. For example, start SET=0 and MIN=0 disable "+"; end SET=4 and MAX=5 disable
          // end "+", because the test is SET < MAX-1.
          if (f.dir(new object[]{"C",act,"DISTORT","IDX",0},ref data)) {
            idx0_start_plus_btn.Enabled  = idx0_start_set > idx0_start_min;
            idx0_start_minus_btn.Enabled = idx0_start_set < idx0_start_max;
            idx0_start_nrm_btn.Enabled   = idx0_start_set != idx0_start_nrm;

            idx0_end_plus_btn.Enabled    =  idx0_end_set < idx0_end_max - 1;
            idx0_end_minus_btn.Enabled   =  idx0_end_set > idx0_end_min;
            idx0_end_nrm_btn.Enabled     =  idx0_end_set != idx0_end_nrm;
                          }
          else {
            System.Windows.Forms.Button[] btns =
            new System.Windows.Forms.Button[6]
            {idx0_start_nrm_btn,idx0_start_plus_btn,idx0_start_minus_btn,idx0_end_nrm_btn,idx0_end_plus_btn,idx0_end_minus_btn} ;
            foreach (System.Windows.Forms.Button b in btns) b.Enabled = false;
          }

          data = new object[0];
               if (f.dir(new object[]{"C",act,"DISTORT","IDX",1},ref data)) {
            idx1_start_plus_btn.Enabled  = idx1_start_set > idx1_start_min;
            idx1_start_minus_btn.Enabled = idx1_start_set < idx1_start_max;
            idx1_start_nrm_btn.Enabled   = idx1_start_set != idx1_start_nrm;

            idx1_end_plus_btn.Enabled    =  idx1_end_set < idx1_end_max - 1;
            idx1_end_minus_btn.Enabled   =  idx1_end_set > idx1_end_min;
            idx1_end_nrm_btn.Enabled     =  idx1_end_set != idx1_end_nrm;
                          }
          else {
            System.Windows.Forms.Button[] btns =
            new System.Windows.Forms.Button[6]
            {idx1_start_nrm_btn,idx1_start_plus_btn,idx1_start_minus_btn,idx1_end_nrm_btn,idx1_end_plus_btn,idx1_end_minus_btn} ;
            foreach (System.Windows.Forms.Button b in btns) b.Enabled = false;
          }

        // With zero or one segment, all four navigation buttons are off. In the later branches cs
        // has at least two keys, so the cs.Length > 1 tests there are true.
        if (cs.Length <= 1) {
          first5_btn.Enabled = false;
          prev5_btn.Enabled  = false;
          last5_btn.Enabled  = false;
          next5_btn.Enabled  = false;
        }
        else if (cs.Length > 0 && act == (int)cs[0]) {
          first5_btn.Enabled  = false;
          prev5_btn.Enabled = false;
          next5_btn.Enabled = cs.Length > 1;
          last5_btn.Enabled = cs.Length > 1;
        }
        else if (cs.Length > 0 && act == (int)cs[cs.Length-1]) {
          last5_btn.Enabled  = false;
          next5_btn.Enabled = false;
          prev5_btn.Enabled = cs.Length > 1;
          first5_btn.Enabled = cs.Length > 1;
        }
        else {
          first5_btn.Enabled = true;
          prev5_btn.Enabled = true;
          last5_btn.Enabled = true;
          next5_btn.Enabled = true;
        }
        int     ii = 0;
              // The index is read again from the config; it is the same value as act.
              Main.cfgGet(new object[]{"*STAIR*","ACT"},ref ii);

    string   typ="";
              f.lobjGet(new object[]{"C",ii,"TYPE"}, ref typ);
              // The segment type is turned into display text through Main.msgGet; any type other
              // than COURSE, SPIRAL or SPINDLE gets the ATH_STAIR_113 text.
              if ("COURSE"==typ) typ= Main.msgGet("ATH_STAIR_129","Lauf");
             else if ("SPIRAL" == typ)  typ =  Main.msgGet("ATH_STAIR_151","Wendel");
             else if ("SPINDLE" == typ)  typ = Main.msgGet("ATH_STAIR_152","Spindel");
             else typ= Main.msgGet("ATH_STAIR_113","Podest");

        // The label shows the index plus one, for example index 2 of type COURSE shows "3 "
        // followed by the ATH_STAIR_129 text.
        label4.Text = (ii + 1).ToString() + " " + typ;


        // ath_stair_image is called after all controls are set and before the pointer is closed.
        ath_stair_image();

      DtaFilePointer.close(ref f);

        // Cleared last, so handlers act again only after the whole page has been filled.
        m_defaults_is_running = false;
  }

}


}
