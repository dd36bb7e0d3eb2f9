/*
 * Static helpers that read and build keyed data trees (DataItem, DtaFilePointer) for bar, plan and
 * symbol settings. bar_bt_label picks one of five sources for a tab-separated label, order and
 * material row. bar_parmp is the shared test behind barParmGet, which may open a parameter dialog,
 * and behind bar_prop_parm_mode. dim_pos_sym_lst builds a fixed catalogue of 30 symbol entries and
 * keeps those matching a code and an application letter. The other methods filter layer names,
 * test element types, map plan caption tags and renumber the keys of an item; pointers opened with
 * DtaFilePointer.open are closed before the method returns.
 */
using System;

namespace SolriNia {
 /// <summary>
 /// The class has no fields, so its methods share no state and can be called in any order.
 /// </summary>
 public class ath {
  
  /*F Zeichnung barimport.dpr
  */
  public static string bar_bt_label (DalreLor.DtaFilePointer obj,
    string grp, string bt, string country)
  {
    // A null pointer gives an empty string rather than the three-field form built at the end.
    if (obj == null) return "";
    string st1 = "", st2 = "", order = "";
    // The material found here fills the third field, passed through matBez with the country. Only
    // the XREF branch clears it again.
    if (obj.lobjGet(new object[]{grp, bt, "MAT"}, ref order))
      order = DalreLor.Main.matBez (order, country);
    // The sources are tested in a fixed order: TOP, FROMGRP, XREF, FROMOBJ, then direct keys, and
    // the first one present wins. The TOP, FROMGRP and FROMOBJ tests put an empty segment before
    // the marker key, while the XREF test does not.
    if (obj.get (new object[]{grp, bt, "", "TOP"}) != null) {
      string toppers = "";
      // The toppers value is read from the same path whose presence was just tested. If that read
      // fails, label and order stay empty.
      if (obj.lobjGet(new object[]{grp, bt, "", "TOP"}, ref toppers)) {
        st1 = cpl.bar_bt_label0 (obj, grp, toppers, country);
        st2 = DalreLor.Main.barBtOrder0 (obj.get(null), grp, toppers);
      }
    } else if (obj.get(new object[]{grp, bt, "", "FROMGRP"}) != null) {
      // In the FROMGRP case the keys do not include grp or bt. The label is read from {"",
      // "LABEL"} first and then from a plain top-level "LABEL". The order uses the same two-step
      // fallback below.
      if (!obj.lobjGet (new object[]{"", "LABEL"}, ref st1)) obj.lobjGet ("LABEL", ref st1);
      st1 = DalreLor.Main.bezGet (st1, country);
      if (!obj.lobjGet (new object[]{"", "ORDER"}, ref st2)) obj.lobjGet ("ORDER", ref st2);
    } else if (obj.get (new object[]{grp, bt, "XREF"}) != null) {
      // The XREF item is opened as a separate pointer, and the using block disposes it when the
      // branch ends. If lobjOpen returns null, label and order stay empty and the material is
      // kept.
      using (DalreLor.DtaFilePointer xref =
        DalreLor.DtaFilePointer.lobjOpen (obj.get (new object[]{grp, bt, "XREF"}))) {
        if (xref != null) {
          xref.lobjGet (new object[]{"", "LABEL"}, ref st1);
          st1 = DalreLor.Main.bezGet (st1, country);
          // An empty referenced label becomes "???", and every referenced label gets a "> "
          // prefix. For example, an empty label yields "> ???".
          if (st1.Length == 0) st1 = "???";
          st1 = "> " + st1;
          xref.lobjGet (new object[]{"", "ORDER"}, ref st2);
          // Rows that come from a cross-reference always end with an empty material field.
          order = "";
        }
      }
    } else if (obj.get(new object[]{grp, bt, "", "FROMOBJ"}) != null) {
      // The FROMOBJ label is used only when the GEN entry exists and is a directory. The order
      // falls back from GEN/ORDER to GEN/BST when the first read returns false.
      DalreLor.DataItem dp = obj.get (new object[]{grp, bt, "GEN"});
      if (dp != null && dp.isDir()) {
        st1 = DalreLor.Main.objLabel (dp, country);
        if (!obj.lobjGet(new object[]{grp, bt, "GEN", "ORDER"}, ref st2))
          obj.lobjGet(new object[]{grp, bt, "GEN", "BST"}, ref st2);
      }
    } else {
      // Default case: the label and order are read directly under grp/bt, and the label is
      // translated for the country.
      obj.lobjGet(new object[]{grp, bt, "LABEL"}, ref st1);
      st1 = DalreLor.Main.bezGet (st1, country);
      obj.lobjGet(new object[]{grp, bt, "ORDER"}, ref st2);
    }
    // Each field is followed by a space before the tab. For example, label "A", order "12" and
    // material "" give "A \t12 \t".
    return st1 + " \t" + st2 + " \t" + order;
  }
  /*F Zeichnung barimport.dpr
  */
  public static DalreLor.DataItem barParmGet(DalreLor.Ename obj) {
    // The global config is opened read-write for obj and closed at the end. barParmGet has no
    // early return, so the close call is always reached unless something throws.
    DalreLor.DtaFilePointer dta = DalreLor.DtaFilePointer.open(
        DalreLor.DtaType.CONFIG_GLOBAL,
        DalreLor.DtaFilePointer.kReadWrite, obj, null);
    DalreLor.DataItem parm = null;
    // The default result is the whole item under barParm0. It stays null when barParm0 returns
    // null.
    if (DalreLor.Main.barParm0(dta) != null)
        parm = DalreLor.Main.barParm0(dta).get(null);
    // The dialog path runs only when the config shows bar parameters (bar_parmp) and a non-empty
    // object name was given.
    if (bar_parmp(dta) && !DalreLor.Ename.isNullOrEmpty(obj)) {
      DalreLor.Ename en1 = new DalreLor.Ename();
      // The cached *BAR_PARM* entry records which object it was made for. When that object differs
      // from obj, the whole entry is set to null so that another object's values are not offered.
      DalreLor.Main.cfgGet(new object[]{"*BAR_PARM*", "OBJ"}, ref en1);
      if (!obj.Equals(en1))
        DalreLor.Main.cfgSet("*BAR_PARM*", null);
      // The dialog result replaces the default only when ath_bar_parm returns true. Otherwise the
      // barParm0 value is returned.
      if (SolriNia.Dialoge.BarParmDlg.ath_bar_parm(obj))
        parm = DalreLor.Main.cfgGet(new object[]{"*BAR_PARM*", "PARM"});
    }
    DalreLor.DtaFilePointer.close(ref dta);
    return parm; 
  }
  /*F Eigene Unterlagen generieren
  */
  public static bool bar_parmp (DalreLor.DtaFilePointer obj)
  {
    // Returns false for a null pointer, or when the sub-pointer from lobjGet(null, false) is null.
    if (obj == null) return false;
    DalreLor.DtaFilePointer bar = obj.lobjGet (null, false);
    if (bar == null) return false;
    // The six key checks run first. barSurfacep is called only when none of those keys is present.
    return bar.get ("PLANANG") != null ||
           bar.get ("PA") != null ||
           bar.get ("GLAZING") != null ||
           bar.get ("EXCHG") != null ||
           bar.get ("STRUT") != null ||
           bar.get ("STRETCH") != null ||
           DalreLor.Main.barSurfacep (bar);
  }
  /*F Layoutobjekte bearbeiten
  */
  public static string bar_prop_parm_mode (
    DalreLor.DtaFilePointer obj)
  {
      // Returns null when bar_parmp fails. Otherwise the first true predicate decides the mode, in
      // the order GLAZING, PLANANG, STRETCH, STRUT, EXCHG, SURFACE, and null is returned when none
      // holds. The predicates get obj itself, not the sub-pointer that bar_parmp inspected.
      if (bar_parmp(obj)) {
          if (DalreLor.Main.barGlazingp(obj))
              return "GLAZING";
          if (DalreLor.Main.barPlanangp(obj))
              return "PLANANG";
          if (DalreLor.Main.barStretchp(obj))
              return "STRETCH";
          if (DalreLor.Main.barStrutp(obj))
              return "STRUT";
          if (DalreLor.Main.barExchgp(obj))
              return "EXCHG";
          if (DalreLor.Main.barSurfacep(obj))
              return "SURFACE";
      }
      return null;
  }
  /*F Zeichnung dim_positionslisten_korr
  */
  public static DalreLor.DataItem dim_pos_sym_lst(
    int n,
    string app)
  {
    // The catalogue has 30 entries, each a separate DataItem with a single top-level key. The
    // leader entries come in pairs that share a key and differ in USE ("G" or "P"), SLIDE and
    // LABEL. The POS_SYM entries come in plain and M pairs with different keys.
    DalreLor.DataItem[] f = new DalreLor.DataItem [30];
    for (int d=0;d<f.Length;++d) f[d]=new DalreLor.DataItem();
    // nw refers to the same object as f[0], so both names write into one entry.
    DalreLor.DataItem nw = f[0];
    nw.set(new object[]{"ATH_LDR_1","LABEL"},DalreLor.Main.msgGet("BGLA48","Einzeilig"));
    f[0].set(new object[]{"ATH_LDR_1","SLIDE"},"ATH_POS(ATH_LDR_1G)");
    // CODE lists the values of n this entry applies to, and USE lists the values of app. Both are
    // checked in the filter loop below.
    f[0].set(new object[]{"ATH_LDR_1","CODE"},new int[]{7,5,3,1});
    f[0].set(new object[]{"ATH_LDR_1","GRP"},"ATH_LDR");
    f[0].set(new object[]{"ATH_LDR_1","USE"},new String[]{"G"});
    f[0].set(new object[]{"ATH_LDR_1","ROWS"},1);
    // ROWS holds the number of text rows (1 to 3). The U variants set GEN/BASELINE to 1 and the
    // others set it to 0.
    f[0].set(new object[]{"ATH_LDR_1","GEN","FRAME"},0);
    f[0].set(new object[]{"ATH_LDR_1","GEN","BASELINE"},0);
    f[1].set(new object[]{"ATH_LDR_1","LABEL"},DalreLor.Main.msgGet("BGLA31","Fuehrung einzeilig"));
    f[1].set(new object[]{"ATH_LDR_1","SLIDE"},"ATH_POS(ATH_LDR_1)");
    f[1].set(new object[]{"ATH_LDR_1","CODE"},new int[]{7,5,3,1});
    f[1].set(new object[]{"ATH_LDR_1","GRP"},"ATH_LDR");
    f[1].set(new object[]{"ATH_LDR_1","USE"},new String[]{"P"});
    f[1].set(new object[]{"ATH_LDR_1","ROWS"},1);
    f[1].set(new object[]{"ATH_LDR_1","GEN","FRAME"},0);
    f[1].set(new object[]{"ATH_LDR_1","GEN","BASELINE"},0);
    f[2].set(new object[]{"ATH_LDR_1U","LABEL"},DalreLor.Main.msgGet("BGLA49","Einzeilig, unterstrichen"));
    f[2].set(new object[]{"ATH_LDR_1U","SLIDE"},"ATH_POS(ATH_LDR_1GU)");
    f[2].set(new object[]{"ATH_LDR_1U","CODE"},new int[]{7,5,3,1});
    f[2].set(new object[]{"ATH_LDR_1U","GRP"},"ATH_LDR_U");
    f[2].set(new object[]{"ATH_LDR_1U","USE"},new String[]{"G"});
    f[2].set(new object[]{"ATH_LDR_1U","ROWS"},1);
    f[2].set(new object[]{"ATH_LDR_1U","GEN","FRAME"},0);
    f[2].set(new object[]{"ATH_LDR_1U","GEN","BASELINE"},1);
    f[3].set(new object[]{"ATH_LDR_1U","LABEL"},DalreLor.Main.msgGet("BGLA50","Fuehrung einzeilig, unterstrichen"));
    f[3].set(new object[]{"ATH_LDR_1U","SLIDE"},"ATH_POS(ATH_LDR_1U)");
    f[3].set(new object[]{"ATH_LDR_1U","CODE"},new int[] {7,5,3,1});
    f[3].set(new object[]{"ATH_LDR_1U","GRP"},"ATH_LDR_U");
    f[3].set(new object[]{"ATH_LDR_1U","USE"},new String[] {"P"});
    f[3].set(new object[]{"ATH_LDR_1U","ROWS"},1);
    f[3].set(new object[]{"ATH_LDR_1U","GEN","FRAME"},0);
    f[3].set(new object[]{"ATH_LDR_1U","GEN","BASELINE"},1);
    f[4].set(new object[]{"ATH_LDR_2","LABEL"},DalreLor.Main.msgGet("BGLA51","Zweizeilig"));
    f[4].set(new object[]{"ATH_LDR_2","SLIDE"},"ATH_POS(ATH_LDR_2G)");
    f[4].set(new object[]{"ATH_LDR_2","CODE"},new int[]{7,5,3});
    f[4].set(new object[]{"ATH_LDR_2","GRP"},"ATH_LDR");
    f[4].set(new object[]{"ATH_LDR_2","USE"},new String[]{"G"});
    f[4].set(new object[]{"ATH_LDR_2","ROWS"},2);
    f[4].set(new object[]{"ATH_LDR_2","GEN","FRAME"},0);
    f[4].set(new object[]{"ATH_LDR_2","GEN","BASELINE"},0);
    f[5].set(new object[]{"ATH_LDR_2","LABEL"},DalreLor.Main.msgGet("BGLA32","Fuehrung zweizeilig"));
    f[5].set(new object[]{"ATH_LDR_2","SLIDE"},"ATH_POS(ATH_LDR_2)");
    f[5].set(new object[]{"ATH_LDR_2","CODE"},new int[]{7,5,3});
    f[5].set(new object[]{"ATH_LDR_2","GRP"},"ATH_LDR");
    f[5].set(new object[]{"ATH_LDR_2","USE"},new String[]{"P"});
    f[5].set(new object[]{"ATH_LDR_2","ROWS"},2);
    f[5].set(new object[]{"ATH_LDR_2","GEN","FRAME"},0);
    f[5].set(new object[]{"ATH_LDR_2","GEN","BASELINE"},0);
    f[6].set(new object[]{"ATH_LDR_2U","LABEL"},DalreLor.Main.msgGet("BGLA52","Zweizeilig, unterstrichen"));
    f[6].set(new object[]{"ATH_LDR_2U","SLIDE"},"ATH_POS(ATH_LDR_2GU)");
    f[6].set(new object[]{"ATH_LDR_2U","CODE"},new int []{7,5,3});
    f[6].set(new object[]{"ATH_LDR_2U","GRP"},"ATH_LDR_U");
    f[6].set(new object[]{"ATH_LDR_2U","USE"},new String[]{"G"});
    f[6].set(new object[]{"ATH_LDR_2U","ROWS"},2);
    f[6].set(new object[]{"ATH_LDR_2U","GEN","FRAME"},0);
    f[6].set(new object[]{"ATH_LDR_2U","GEN","BASELINE"},1);
    f[7].set(new object[]{"ATH_LDR_2U","LABEL"},DalreLor.Main.msgGet("BGLA53","Fuehrung zweizeilig, unterstrichen"));
    f[7].set(new object[]{"ATH_LDR_2U","SLIDE"},"ATH_POS(ATH_LDR_2U)");
    f[7].set(new object[]{"ATH_LDR_2U","CODE"},new int[]{7,5,3});
    f[7].set(new object[]{"ATH_LDR_2U","GRP"},"ATH_LDR_U");
    f[7].set(new object[]{"ATH_LDR_2U","USE"},new String[]{"P"});
    f[7].set(new object[]{"ATH_LDR_2U","ROWS"},2);
    f[7].set(new object[]{"ATH_LDR_2U","GEN","FRAME"},0);
    f[7].set(new object[]{"ATH_LDR_2U","GEN","BASELINE"},1);
    f[8].set(new object[]{"ATH_LDR_3","LABEL"},DalreLor.Main.msgGet("BGLA54","Dreizeilig"));
    f[8].set(new object[]{"ATH_LDR_3","SLIDE"},"ATH_POS(ATH_LDR_3G)");
    f[8].set(new object[]{"ATH_LDR_3","CODE"},new int[]{7});
    f[8].set(new object[]{"ATH_LDR_3","GRP"},"ATH_LDR");
    f[8].set(new object[]{"ATH_LDR_3","USE"},new String[]{"G"});
    f[8].set(new object[]{"ATH_LDR_3","ROWS"},3);
    f[8].set(new object[]{"ATH_LDR_3","GEN","FRAME"},0);
    f[8].set(new object[]{"ATH_LDR_3","GEN","BASELINE"},0);
    f[9].set(new object[]{"ATH_LDR_3","LABEL"},DalreLor.Main.msgGet("BGLA33","Fuehrung dreizeilig"));
    f[9].set(new object[]{"ATH_LDR_3","SLIDE"},"ATH_POS(ATH_LDR_3)");
    f[9].set(new object[]{"ATH_LDR_3","CODE"},new int[]{7});
    f[9].set(new object[]{"ATH_LDR_3","GRP"},"ATH_LDR");
    f[9].set(new object[]{"ATH_LDR_3","USE"},new String[]{"P"});
    f[9].set(new object[]{"ATH_LDR_3","ROWS"},3);
    f[9].set(new object[]{"ATH_LDR_3","GEN","FRAME"},0);
    f[9].set(new object[]{"ATH_LDR_3","GEN","BASELINE"},0);
    f[10].set(new object[]{"ATH_LDR_3U","LABEL"},DalreLor.Main.msgGet("BGLA55","Dreizeilig, unterstrichen"));
    f[10].set(new object[]{"ATH_LDR_3U","SLIDE"},"ATH_POS(ATH_LDR_3GU)");
    f[10].set(new object[]{"ATH_LDR_3U","CODE"},new int[]{7});
    f[10].set(new object[]{"ATH_LDR_3U","GRP"},"ATH_LDR_U");
    f[10].set(new object[]{"ATH_LDR_3U","USE"},new String[]{"G"});
    f[10].set(new object[]{"ATH_LDR_3U","ROWS"},3);
    f[10].set(new object[]{"ATH_LDR_3U","GEN","FRAME"},0);
    f[10].set(new object[]{"ATH_LDR_3U","GEN","BASELINE"},1);
    f[11].set(new object[]{"ATH_LDR_3U","LABEL"},DalreLor.Main.msgGet("BGLA56","Fuehrung dreizeilig, unterstrichen"));
    f[11].set(new object[]{"ATH_LDR_3U","SLIDE"},"ATH_POS(ATH_LDR_3U)");
    f[11].set(new object[]{"ATH_LDR_3U","CODE"},new int[]{7});
    f[11].set(new object[]{"ATH_LDR_3U","GRP"},"ATH_LDR_U");
    f[11].set(new object[]{"ATH_LDR_3U","USE"},new String[]{"P"});
    f[11].set(new object[]{"ATH_LDR_3U","ROWS"},3);
    f[11].set(new object[]{"ATH_LDR_3U","GEN","FRAME"},0);
    f[11].set(new object[]{"ATH_LDR_3U","GEN","BASELINE"},1);
    // POS_SYM entries set neither ROWS nor BASELINE. USE holds both "G" and "P", and GEN/FRAME is
    // shared by the plain and M variant of a pair.
    f[12].set(new object[]{"POS_SYM_2","LABEL"},DalreLor.Main.msgGet("BGLA40","Abgerundet"));
    f[12].set(new object[]{"POS_SYM_2","SLIDE"},"ATH_POS(POS_SYM_2)");
    // Plain variants list 3, with 1 on some. M variants list 7, with 5 on some. For any n, at most
    // one variant of each pair can match.
    f[12].set(new object[]{"POS_SYM_2","CODE"},new int[]{3,1});
    f[12].set(new object[]{"POS_SYM_2","GRP"},"POS_SYM_A");
    f[12].set(new object[]{"POS_SYM_2","USE"},new String[]{"G","P"});
    f[12].set(new object[]{"POS_SYM_2","GEN","FRAME"},6);
    f[13].set(new object[]{"POS_SYM_2M","LABEL"},DalreLor.Main.msgGet("BGLA40","Abgerundet"));
    f[13].set(new object[]{"POS_SYM_2M","SLIDE"},"ATH_POS(POS_SYM_2M)");
    f[13].set(new object[]{"POS_SYM_2M","CODE"},new int[]{7,5});
    f[13].set(new object[]{"POS_SYM_2M","GRP"},"POS_SYM_A");
    f[13].set(new object[]{"POS_SYM_2M","USE"},new String[]{"G","P"});
    f[13].set(new object[]{"POS_SYM_2M","GEN","FRAME"},6);
    f[14].set(new object[]{"POS_SYM_1","LABEL"},DalreLor.Main.msgGet("BGLA34","Abgerundet, geteilt"));
    f[14].set(new object[]{"POS_SYM_1","SLIDE"},"ATH_POS(POS_SYM_1)");
    f[14].set(new object[]{"POS_SYM_1","CODE"},new int[]{3});
    f[14].set(new object[]{"POS_SYM_1","GRP"},"POS_SYM_AT");
    f[14].set(new object[]{"POS_SYM_1","USE"},new String[]{"G","P"});
    f[14].set(new object[]{"POS_SYM_1","GEN","FRAME"},38);
    f[15].set(new object[]{"POS_SYM_1M","LABEL"},DalreLor.Main.msgGet("BGLA34","Abgerundet, geteilt"));
    f[15].set(new object[]{"POS_SYM_1M","SLIDE"},"ATH_POS(POS_SYM_1M)");
    f[15].set(new object[]{"POS_SYM_1M","CODE"},new int[]{7});
    f[15].set(new object[]{"POS_SYM_1M","GRP"},"POS_SYM_AT");
    f[15].set(new object[]{"POS_SYM_1M","USE"},new String[]{"G","P"});
    f[15].set(new object[]{"POS_SYM_1M","GEN","FRAME"},38);
    f[16].set(new object[]{"POS_SYM_4","LABEL"},DalreLor.Main.msgGet("BGLA35","Rechteck"));
    f[16].set(new object[]{"POS_SYM_4","SLIDE"},"ATH_POS(POS_SYM_4)");
    f[16].set(new object[]{"POS_SYM_4","CODE"},new int[]{3,1});
    f[16].set(new object[]{"POS_SYM_4","GRP"},"POS_SYM_R");
    f[16].set(new object[]{"POS_SYM_4","USE"},new String[]{"G","P"});
    f[16].set(new object[]{"POS_SYM_4","GEN","FRAME"},5);
    f[17].set(new object[]{"POS_SYM_4M","LABEL"},DalreLor.Main.msgGet("BGLA35","Rechteck"));
    f[17].set(new object[]{"POS_SYM_4M","SLIDE"},"ATH_POS(POS_SYM_4M)");
    f[17].set(new object[]{"POS_SYM_4M","CODE"},new int[]{7,5});
    f[17].set(new object[]{"POS_SYM_4M","GRP"},"POS_SYM_R");
    f[17].set(new object[]{"POS_SYM_4M","USE"},new String[]{"G","P"});
    f[17].set(new object[]{"POS_SYM_4M","GEN","FRAME"},5);
    f[18].set(new object[]{"POS_SYM_3","LABEL"},DalreLor.Main.msgGet("BGLA36","Rechteck, vertikal geteilt"));
    f[18].set(new object[]{"POS_SYM_3","SLIDE"},"ATH_POS(POS_SYM_3)");
    f[18].set(new object[]{"POS_SYM_3","CODE"},new int[]{3});
    f[18].set(new object[]{"POS_SYM_3","GRP"},"POS_SYM_RV");
    f[18].set(new object[]{"POS_SYM_3","USE"},new String[]{"G","P"});
    f[18].set(new object[]{"POS_SYM_3","GEN","FRAME"},37);
    f[19].set(new object[]{"POS_SYM_3M","LABEL"},DalreLor.Main.msgGet("BGLA36","Rechteck, vertikal geteilt"));
    f[19].set(new object[]{"POS_SYM_3M","SLIDE"},"ATH_POS(POS_SYM_3M)");
    f[19].set(new object[]{"POS_SYM_3M","CODE"},new int[]{7});
    f[19].set(new object[]{"POS_SYM_3M","GRP"},"POS_SYM_RV");
    f[19].set(new object[]{"POS_SYM_3M","USE"},new String[]{"G","P"});
    f[19].set(new object[]{"POS_SYM_3M","GEN","FRAME"},37);
    f[20].set(new object[]{"POS_SYM_5","LABEL"},DalreLor.Main.msgGet("BGLA37","Rechteck, horizontal geteilt"));
    f[20].set(new object[]{"POS_SYM_5","SLIDE"},"ATH_POS(POS_SYM_5)");
    f[20].set(new object[]{"POS_SYM_5","CODE"},new int[]{3});
    f[20].set(new object[]{"POS_SYM_5","GRP"},"POS_SYM_RH");
    f[20].set(new object[]{"POS_SYM_5","USE"},new String[]{"G","P"});
    f[20].set(new object[]{"POS_SYM_5","GEN","FRAME"},21);
    f[21].set(new object[]{"POS_SYM_5M","LABEL"},DalreLor.Main.msgGet("BGLA37","Rechteck, horizontal geteilt"));
    f[21].set(new object[]{"POS_SYM_5M","SLIDE"},"ATH_POS(POS_SYM_5M)");
    f[21].set(new object[]{"POS_SYM_5M","CODE"},new int[]{7});
    f[21].set(new object[]{"POS_SYM_5M","GRP"},"POS_SYM_RH");
    f[21].set(new object[]{"POS_SYM_5M","USE"},new String[]{"G","P"});
    f[21].set(new object[]{"POS_SYM_5M","GEN","FRAME"},21);
    f[22].set(new object[]{"POS_SYM_6","LABEL"},DalreLor.Main.msgGet("BGLA38","Kreis"));
    f[22].set(new object[]{"POS_SYM_6","SLIDE"},"ATH_POS(POS_SYM_6)");
    f[22].set(new object[]{"POS_SYM_6","CODE"},new int[]{3,1});
    f[22].set(new object[]{"POS_SYM_6","GRP"},"POS_SYM_K");
    f[22].set(new object[]{"POS_SYM_6","USE"},new String[]{"G","P"});
    f[22].set(new object[]{"POS_SYM_6","GEN","FRAME"},2);
    f[23].set(new object[]{"POS_SYM_6M","LABEL"},DalreLor.Main.msgGet("BGLA38","Kreis"));
    f[23].set(new object[]{"POS_SYM_6M","SLIDE"},"ATH_POS(POS_SYM_6M)");
    f[23].set(new object[]{"POS_SYM_6M","CODE"},new int[]{7,5});
    f[23].set(new object[]{"POS_SYM_6M","GRP"},"POS_SYM_K");
    f[23].set(new object[]{"POS_SYM_6M","USE"},new String[]{"G","P"});
    f[23].set(new object[]{"POS_SYM_6M","GEN","FRAME"},2);
    f[24].set(new object[]{"POS_SYM_7","LABEL"},DalreLor.Main.msgGet("BGLA39","Kreis, geteilt"));
    f[24].set(new object[]{"POS_SYM_7","SLIDE"},"ATH_POS(POS_SYM_7)");
    f[24].set(new object[]{"POS_SYM_7","CODE"},new int[]{3});
    f[24].set(new object[]{"POS_SYM_7","GRP"},"POS_SYM_KH");
    f[24].set(new object[]{"POS_SYM_7","USE"},new String[]{"G","P"});
    f[24].set(new object[]{"POS_SYM_7","GEN","FRAME"},18);
    f[25].set(new object[]{"POS_SYM_7M","LABEL"},DalreLor.Main.msgGet("BGLA39","Kreis, geteilt"));
    f[25].set(new object[]{"POS_SYM_7M","SLIDE"},"ATH_POS(POS_SYM_7M)");
    f[25].set(new object[]{"POS_SYM_7M","CODE"},new int[]{7});
    f[25].set(new object[]{"POS_SYM_7M","GRP"},"POS_SYM_KH");
    f[25].set(new object[]{"POS_SYM_7M","USE"},new String[]{"G","P"});
    f[25].set(new object[]{"POS_SYM_7M","GEN","FRAME"},18);
    f[26].set(new object[]{"POS_SYM_8","LABEL"},DalreLor.Main.msgGet("BGLA57","Rhombus"));
    f[26].set(new object[]{"POS_SYM_8","SLIDE"},"ATH_POS(POS_SYM_8)");
    f[26].set(new object[]{"POS_SYM_8","CODE"},new int[]{3,1});
    f[26].set(new object[]{"POS_SYM_8","GRP"},"POS_SYM_T");
    f[26].set(new object[]{"POS_SYM_8","USE"},new String[]{"G","P"});
    f[26].set(new object[]{"POS_SYM_8","GEN","FRAME"},3);
    f[27].set(new object[]{"POS_SYM_8M","LABEL"},DalreLor.Main.msgGet("BGLA57","Rhombus"));
    f[27].set(new object[]{"POS_SYM_8M","SLIDE"},"ATH_POS(POS_SYM_8M)");
    f[27].set(new object[]{"POS_SYM_8M","CODE"},new int[]{7,5});
    f[27].set(new object[]{"POS_SYM_8M","GRP"},"POS_SYM_T");
    f[27].set(new object[]{"POS_SYM_8M","USE"},new String[]{"G","P"});
    f[27].set(new object[]{"POS_SYM_8M","GEN","FRAME"},3);
    f[28].set(new object[]{"POS_SYM_9","LABEL"},DalreLor.Main.msgGet("BGLA58","Rhombus, geteilt"));
    f[28].set(new object[]{"POS_SYM_9","SLIDE"},"ATH_POS(POS_SYM_9)");
    f[28].set(new object[]{"POS_SYM_9","CODE"},new int[]{3});
    f[28].set(new object[]{"POS_SYM_9","GRP"},"POS_SYM_TH");
    f[28].set(new object[]{"POS_SYM_9","USE"},new String[]{"G","P"});
    f[28].set(new object[]{"POS_SYM_9","GEN","FRAME"},19);
    f[29].set(new object[]{"POS_SYM_9M","LABEL"},DalreLor.Main.msgGet("BGLA58","Rhombus, geteilt"));
    f[29].set(new object[]{"POS_SYM_9M","SLIDE"},"ATH_POS(POS_SYM_9M)");
    f[29].set(new object[]{"POS_SYM_9M","CODE"},new int[]{7});
    f[29].set(new object[]{"POS_SYM_9M","GRP"},"POS_SYM_TH");
    f[29].set(new object[]{"POS_SYM_9M","USE"},new String[]{"G","P"});
    f[29].set(new object[]{"POS_SYM_9M","GEN","FRAME"},19);

    /* Ausschneiden */
    DalreLor.DataItem i2 = new DalreLor.DataItem();
    // The leader pairs share a top key but have disjoint USE lists, so for a given app at most one
    // of them is copied. i2.set is therefore never overwritten by the other half of a pair.
    for (int d=0; d<f.Length; ++d) {
      object[] outer = {};
      // Each entry has exactly one top-level key, so outer[0] is that entry's symbol name.
      if (f[d] != null) f[d].getKeyList (ref outer);
      string[] u = {};
      f[d].get(new object[]{outer[0], "USE"}, ref u);
      int[] c = {};
      f[d].get(new object[]{outer[0], "CODE"}, ref c);
      // An entry is copied only when both its USE and CODE arrays contain the inputs. For n=3 and
      // app="G" the result holds ATH_LDR_1, 1U, 2 and 2U from the G entries, plus every plain
      // POS_SYM variant. For n=7 and app="P" it holds all six P leader entries and every M
      // variant.
      if (u.Length > 0 && Array.IndexOf (u, app) != -1 &&
          c.Length > 0 && Array.IndexOf(c, n) != -1) {
        DalreLor.DataKey i1 = new DalreLor.DataKey();
        i1.set(new object[]{outer[0]});
        // The subtree under the symbol name is fetched through a DataKey and stored in i2 under
        // the same name.
        DalreLor.DataItem itd = f[d].get(i1);
        i2.set(outer[0], itd);
      }
    }
    return i2;
  }
  /*F Zeichnung dim_sonst_korr 
  */
  public static string[] dim_pos_layer()
  {
    // An upper-cased copy runs in parallel so that the three excluded names can be matched
    // regardless of the layer names' case.
    string[] llist = DalreLor.Main.matLayerAll();
    string[] llist1 = new string[llist.Length];
    for (int d = 0; d < llist.Length; ++d) llist1[d] = llist[d].ToUpper();
 
    string afenster = "";
    // The third excluded name is whatever matLayer returns for SYSTEM/AFENSTER.
    DalreLor.Main.matLayer("SYSTEM", "AFENSTER", ref afenster);
    string [] klist = { "DEFPOINTS", "ASHADE", afenster };
    for (int k = 0; k < klist.Length; k++)
    {
        // Each excluded name is removed at most once. The match is found in the upper-cased copy,
        // and llist then loses the entry at that index with its original case, while llist1 loses
        // the upper-cased name.
        if (llist1.Length > 0 && Array.IndexOf(llist1, klist[k]) != -1)
         {
          int index = Array.IndexOf(llist1, klist[k]);
          llist = CplArray.Remove(llist, llist[index]);
          llist1 = CplArray.Remove(llist1, klist[k]);
        }
    }
    // Array.Sort on strings uses the default, culture-sensitive comparer.
    Array.Sort(llist);
    return llist;
  }
  /*F Aktuelles Element testen
  */
  public static bool elemTyp (DalreLor.Ename e)
  {
    string elem_ty = "";
    // Returns true only when TYPE equals "ELEM" and the SUBTYPE read returns false. The &&
    // operator means SUBTYPE is read only for ELEM objects, and elem_ty is reused as its output.
    DalreLor.DtaFilePointer dta = DalreLor.DtaFilePointer.open(
        DalreLor.DtaType.OBJECT_PROPERTY,
        DalreLor.DtaFilePointer.kReadWrite,
        e, null);
    dta.get ("TYPE", ref elem_ty);
    bool rv = elem_ty.Equals("ELEM") && !dta.get("SUBTYPE", ref elem_ty);
    DalreLor.DtaFilePointer.close(ref dta);
    return rv; 
  }
  /*F Aktuelles Element testen
  */
  public static bool logiElemType (DalreLor.Ename e)
  {
    string typ = "";
    // Both conditions must hold: objectType returns "ATH_POLY" and the property TYPE equals
    // "LOGI_ELEM". The property file is opened and closed even when the first test already failed,
    // and typ is reused for the second read.
    DalreLor.Main.objectType (e, ref typ);
    bool polyfl = typ.Equals("ATH_POLY");
    DalreLor.DtaFilePointer dta = DalreLor.DtaFilePointer.open(
        DalreLor.DtaType.OBJECT_PROPERTY,
        DalreLor.DtaFilePointer.kReadWrite, 
        e, null);
    dta.get ("TYPE", ref typ);
    bool logielemfl = typ.Equals("LOGI_ELEM");
    DalreLor.DtaFilePointer.close(ref dta);
    if (polyfl)
        return logielemfl;
    return false;
  }
  /*F Zeichnung dim_objnammer
  */
  public static bool objLibPiecesp (string typ)
  {
    // Membership test against a fixed list of 14 type names, done through CplArray.Contains.
    string[] list = {"BAR","SCORD","BGR","PANEL","JOIN","CSHEET",
      "ESHEET","SECTION","SURFACE","FRAME","RASTER",
      "EDGE","WALL","FRONT"};
    return CplArray.Contains (list, typ);
  }
  /*F Zeichnung diver_plan_korr 
  */
  public static string[,] plan_caption_att ()
  {
    // The table has 18 rows, with the English tag in column 0 and the German counterpart in column
    // 1. LAYOUT, PATH and TIME are the same in both columns. Column 0 uses the same keys as
    // plan_att_label0.
    return
    new string [,]{{"ORDER","AUFTR"},
                   {"PART","TA"},
                   {"KIND","AUSZ"},
                   {"OBJECT","OBJEKT"},
                   {"ARCHITECT","ARCHITEKT"},
                   {"CONTENT1","INHALT1"},
                   {"CONTENT2","INHALT2"},
                   {"CONTENT3","INHALT3"},
                   {"CONTENT4","INHALT4"},
                   {"CREAT","ERST_DATUM"},
                   {"DRAW","GEZ"},
                   {"SCALE","MASST"},
                   {"CHECK","GEPR"},
                   {"FILE","DATEI"},
                   {"DATE_TIME","DATUM_ZEIT"},
                   {"LAYOUT","LAYOUT"},
                   {"PATH","PATH"},
                   {"TIME","TIME"}};
  }
  /*F Zeichnung diver_plan_korr 
  */
  public static string plan_caption_att_name (string tag)
  {
    string s = "";
    string[,] q = plan_caption_att ();
    string[] c0 = new string[q.GetLength(0)];
    string[] c1 = new string[q.GetLength(0)];
    // The two columns are copied into separate arrays so that Array.IndexOf can search each one.
    // For example, "auftr" is found in column 1 at index 0 and returns "ORDER", "Order" returns
    // "ORDER", and "xyz" returns "XYZ".
    for (int d=0; d<q.GetLength(0); ++d) { c0[d]=q[d,0]; c1[d]=q[d,1]; }
    // Matching is done in upper case. A German tag maps to its English pair,
    // and an unknown tag comes back upper-cased. A null tag throws.
    if (c0.Length > 0 && Array.IndexOf (c0, tag.ToUpper()) != -1)
      s = c0[Array.IndexOf (c0, tag.ToUpper())];
    else if (c1.Length > 0 && Array.IndexOf (c1, tag.ToUpper()) != -1)
      s = c0[Array.IndexOf (c1, tag.ToUpper())];
    else s = tag.ToUpper();
    return s;
  }
  /*F Zeichnung dim_plankopf_text_korr 
  */
  public static DalreLor.DataItem plan_att_label0()
  {
    // Builds one label per caption tag, using the 18 column-0 keys of plan_caption_att. Each
    // msgGet call gets a message id and a German text.
    DalreLor.DataItem i = new DalreLor.DataItem();
    i.set ("ORDER",DalreLor.Main.msgGet("PLKO09","Auftrag"));
    i.set ("PART",DalreLor.Main.msgGet("PLKO10","Teilauftrag"));
    i.set ("KIND",DalreLor.Main.msgGet("PLKO11","Auszug"));
    i.set ("OBJECT",DalreLor.Main.msgGet("PLKO13","Objekt"));
    i.set ("ARCHITECT",DalreLor.Main.msgGet("PLKO12","Architekt"));
    i.set ("CONTENT1",DalreLor.Main.msgGet("PLKO14","Inhalt Zeile 1"));
    i.set ("CONTENT2",DalreLor.Main.msgGet("PLKO15","Inhalt Zeile 2"));
    i.set ("CONTENT3",DalreLor.Main.msgGet("PLKO16","Inhalt Zeile 3"));
    i.set ("CONTENT4",DalreLor.Main.msgGet("PLKO17","Inhalt Zeile 4"));
    i.set ("CREAT",DalreLor.Main.msgGet("PLKO18","Erstellungsdatum"));
    i.set ("DRAW",DalreLor.Main.msgGet("PLKO19","Gezeichnet"));
    i.set ("SCALE",DalreLor.Main.msgGet("PLKO20","Massstab/Format"));
    i.set ("CHECK",DalreLor.Main.msgGet("PLKO21","Geprueft"));
    i.set ("FILE",DalreLor.Main.msgGet("PLKO22","Datei"));
    i.set ("DATE_TIME",DalreLor.Main.msgGet("PLKO23","Datum, Zeit"));
    i.set ("LAYOUT",DalreLor.Main.msgGet("PLKO24","Layout"));
    i.set ("PATH",DalreLor.Main.msgGet("PLKO25","Zeichnungspfad"));
    i.set ("TIME",DalreLor.Main.msgGet("PLKO26","Zeit"));
    return i;
  }
  /*F Zeichnung dim_positionslisten_korr
  */
  public static DalreLor.DataItem sn_renumber (DalreLor.DataItem sn_data)
  {
    // The result is keyed 1..N in the order returned by getKeyList. The counter advances even when
    // a value is null, so a missing value leaves a gap. For example, keys A, B and C with B null
    // give 1→A and 3→C. A null input returns null.
    if (sn_data == null) return null;

    DalreLor.DataItem sn_item_new = new DalreLor.DataItem();

    int sn_counter = 1;
    DalreLor.DataKey key =new DalreLor.DataKey();

    object[] list = {};
    sn_data.getKeyList (ref list);

    for (int i=0; i<list.Length; ++i)
    {
      // A new DataKey is built for each key so that each lookup uses exactly one segment.
      key = new DalreLor.DataKey();
      key.set (list[i]);
      DalreLor.DataItem neu = sn_data.get(key);
      if (neu != null)
        sn_item_new.set (sn_counter, neu);
      ++sn_counter;
    }
    return sn_item_new;
  }
 }
}
