/*
 * Builds a list of profile cross-sections with their placement matrices for a preview made of a
 * window column and a door column side by side. Config values for the infill panel and per-element
 * dimensions from cpl_elem_profile_data feed one pass per column. Each pass turns those dimensions
 * into parameter sets for cpl_elem_cs_bar_data and places the results at fixed fractions of a
 * 1000-unit height. Panel pieces are placed between points derived from the same dimensions. Each
 * entry goes into one DataItem under a running integer index.
 */
namespace SolriNia.Dialoge {
  using System;

  public partial class ElemDlg : SolriNia.Basics.CplForm {
    /// <summary>
    /// Returns a DataItem whose integer keys 0, 1, 2 … each hold "OBJ" (the cross-section) and
    /// "MTX" (its placement), plus either "MODE" (FRAME or SASH, on profile pieces) or "PARM" (on
    /// panel pieces); gasket entries carry neither.
    /// </summary>
    public static DalreLor.DataItem cpl_elem_profiles_calc() {
      // These start at 0 before the config lookups below, so any of them that the lookup leaves
      // unchanged enters the geometry as 0.
      double aINFILL_PANEL_THICK = 0
           , aINFILL_PANEL_INSET = 0
           , aINFILL_PANEL_VT = 0
      ;
      // Collects the result; keys are added in pass order, so window entries come before door
      // entries.
      DalreLor.DataItem li_profile_objs = new DalreLor.DataItem();
      DalreLor.DataItem li_elem_data = SolriNia.Dialoge.ElemDlg.cpl_elem_profile_data();

      // Panel thickness feeds cpl_elem_cs_panel_data; inset shortens each panel cut at both ends;
      // VT shifts panels along X.
      DalreLor.Main.cfgGet(new Object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK"}, ref aINFILL_PANEL_THICK);
      DalreLor.Main.cfgGet(new Object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "INSET"}, ref aINFILL_PANEL_INSET);
      DalreLor.Main.cfgGet(new Object[] {"*ELEM*", "PROFILE", "INFILL", "PANEL", "VT"}, ref aINFILL_PANEL_VT);

      {
        DalreLor.DataItem li_petl;
        DalreLor.DataItem li_gasket_parm;
        DalreLor.DataItem li_panel;
        // Reference height for the layout: pieces sit at 0.3, 0.6 or 1.0 of it, and the door
        // column is shifted by half of it.
        double aINS_HEIGHT = 1000;
        int aNo = 0;
        // The same angle goes to every setToSRM call, so only the base point and the translation
        // differ between profile placements.
        double aANGLE = 4.71238898038469;
        // The two base points differ only in the sign of X; OKTANT 0 pieces use aRO_PT and OKTANT
        // 4 pieces use aLO_PT throughout.
        DalreLor.Point3d aLO_PT = new DalreLor.Point3d(1, 1, 1);
        DalreLor.Point3d aRO_PT = new DalreLor.Point3d(-1, 1, 1);
        // One matrix instance is set again before each entry is stored.
        DalreLor.Matrix3d aMTX = new DalreLor.Matrix3d();
        // The loop runs the window pass (false) first and the door pass (true) second.
        bool[] kBool = {
          false
         ,true
        };

        // Built once and stored as "OBJ" for every panel entry in both passes.
        li_panel = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_panel_data(aINFILL_PANEL_THICK);
        // "L" is written just before each panel entry is stored, so each panel entry's L is
        // computed right before that entry's store.
        li_gasket_parm = new DalreLor.DataItem();
          li_gasket_parm.@set("CNS", "V");
        foreach(bool bKT in kBool) {
          // Window pieces sit at X=0; door pieces are shifted to X=500 (0.5 × 1000), so both
          // columns have identical Y layouts.
          DalreLor.Vector3d aINS_VEC = new DalreLor.Vector3d(bKT ? 0.5 * aINS_HEIGHT : 0, 0);
          // Declared inside the loop so door values never inherit window values; any value not
          // found stays null and counts as 0 wherever ?? 0 is applied.
          double? aDOOR_B0 = null;
          double? aDOOR_B1 = null;
          double? aFRAME_DEPTH = null;
          double? aGLASS_B0 = null;
          double? aGLASS_B1 = null;
          double? aSASH_WIDTH = null;
          double? aSASH_DEPTH = null;
          double? aOVER = null;
          double? aVT = null;
          double? aJMB_B0 = null;
          double? aJMB_VT0 = null;
          double? aPNL_BAR_B0 = null;
          double? aPNL_BAR_VT0 = null;

          // Without element data, or when it is not a directory, every dimension stays null and
          // the pass still emits all its entries.
          if (li_elem_data != null && li_elem_data.isDir()) {
            DalreLor.DataItem ODW;

            // The door pass reads the "DOOR" branch and the window pass the "WINDOW" branch.
            ODW = li_elem_data.@get(bKT ? "DOOR" : "WINDOW");
            if (ODW != null && ODW.isDir()) {
              // Keys map to variables whose names differ: SASH/B1 fills aSASH_DEPTH, SASH/DEPTH
              // fills aGLASS_B0, SASH/FB0 fills aOVER and SASH/FB1 fills aGLASS_B1; later code
              // uses these variables, not the key names.
              ODW.@get(new Object[] {"FRAME",     "B0"}, ref aDOOR_B0);
              ODW.@get(new Object[] {"FRAME",     "B1"}, ref aDOOR_B1);
              ODW.@get(new Object[] {"FRAME",     "DEPTH"}, ref aFRAME_DEPTH);
              ODW.@get(new Object[] {"FRAME",     "BAR", "B0"}, ref aPNL_BAR_B0);
              ODW.@get(new Object[] {"FRAME",     "BAR", "DEPTH"}, ref aPNL_BAR_VT0);
              ODW.@get(new Object[] {"SASH",      "B0"}, ref aSASH_WIDTH);
              ODW.@get(new Object[] {"SASH",      "B1"}, ref aSASH_DEPTH);
              ODW.@get(new Object[] {"SASH",      "DEPTH"}, ref aGLASS_B0);
              ODW.@get(new Object[] {"SASH",      "FB0"}, ref aOVER);
              ODW.@get(new Object[] {"SASH",      "FB1"}, ref aGLASS_B1);
              ODW.@get(new Object[] {"SASH",      "VT"}, ref aVT);
              ODW.@get(new Object[] {"SASH",      "BAR", "B0"}, ref aJMB_B0);
              ODW.@get(new Object[] {"SASH",      "BAR", "DEPTH"}, ref aJMB_VT0);
            }
          }

          // Oberer Rahmehblendrahmen (Fenster -> Tür)
          {
            DalreLor.DataItem ePTL;

            ePTL = new DalreLor.DataItem();
              ePTL.@set("PTYPE", "FRAME");
              ePTL.@set("DOOR", bKT);
              ePTL.@set("OKTANT", 0);
              ePTL.@set("WIDTH", aDOOR_B1);
              ePTL.@set("DEPTH", aFRAME_DEPTH);
              ePTL.@set(new Object[] {"NB2", "TYPE"}, "SASH");
              ePTL.@set(new Object[] {"NB2", "DOOR"}, bKT);
              ePTL.@set("OVER", aGLASS_B1);
              ePTL.@set("VT0", aVT);
            // The parameter set (type, side via OKTANT, width, depth, neighbour NB2) is turned
            // into the cross-section object stored as "OBJ".
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(ePTL);
            // Placed at the top (Y offset 0) of the column.
            aMTX.setToSRM(aRO_PT,
                          aANGLE,
                          aINS_VEC);
            // All three keys of one entry share the index aNo.
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "FRAME");
            // Every piece advances the index by one, so each pass adds 15 entries.
            aNo += 1;
          }

          // Unterer Rahmehblendrahmen (Fenster -> Tür)
          {
            DalreLor.DataItem ePTL;

            ePTL = new DalreLor.DataItem();
              ePTL.@set("PTYPE", "FRAME");
              ePTL.@set("DOOR", bKT);
              ePTL.@set("OKTANT", 4);
              // Bottom frame uses B0 where the top frame uses B1, and its neighbour is a fixed
              // part without overlap or offset.
              ePTL.@set("WIDTH", aDOOR_B0);
              ePTL.@set("DEPTH", aFRAME_DEPTH);
              ePTL.@set(new Object[] {"NB2", "TYPE"}, "FIX");
              ePTL.@set(new Object[] {"NB2", "DOOR"}, 0);
              ePTL.@set("OVER", 0d);
              ePTL.@set("VT0", 0d);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(ePTL);
            // Placed at the full reference height, e.g. Y=1000 in the window pass.
            aMTX.setToSRM(aLO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(0, aINS_HEIGHT)));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "FRAME");
            aNo += 1;
          }
          // Unterer Gasket (-> betrifft eigentlich die Tür, könnte reduziert werden)
          {
            DalreLor.DataItem ePTL;

            ePTL = new DalreLor.DataItem();
              ePTL.@set("PTYPE", "GASKET");
              ePTL.@set("MAIN", "FRAME");
              ePTL.@set("BAS_TYPE", "BAR");
              ePTL.@set("DOOR", bKT);
              ePTL.@set("OKTANT", 4);
              ePTL.@set("WIDTH", aDOOR_B0);
              ePTL.@set("DEPTH", aFRAME_DEPTH);
              ePTL.@set("VT0", 0d);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(ePTL);
            // The gasket sits B0 above the bottom frame's base: with B0=70 it lands at Y=930.
            aMTX.setToSRM(aLO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(0, aINS_HEIGHT - (aDOOR_B0 ?? 0))));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            aNo += 1;
          }
          // Innerer Rahmehblendrahmen (Fenster -> Tür)
          {
            DalreLor.DataItem ePTL;

            ePTL = new DalreLor.DataItem();
              ePTL.@set("PTYPE", "BAR");
              ePTL.@set("MAIN", "FRAME");
              ePTL.@set("DOOR", bKT);
              ePTL.@set("OKTANT", 0);
              ePTL.@set("WIDTH", aPNL_BAR_B0);
              ePTL.@set("DEPTH", aPNL_BAR_VT0);
              ePTL.@set(new Object[] {"NB2", "TYPE"}, "SASH");
              ePTL.@set(new Object[] {"NB2", "DOOR"}, bKT);
              ePTL.@set(new Object[] {"NB2", "VT"}, aVT);
              ePTL.@set(new Object[] {"NB1", "TYPE"}, "FIX");
              ePTL.@set(new Object[] {"NB1", "DOOR"}, bKT);
              ePTL.@set(new Object[] {"NB1", "VT"}, 0d);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(ePTL);
            // The frame bar sits at 0.6 of the height, Y=600, with a sash above (NB2) and a fixed
            // part below (NB1).
            aMTX.setToSRM(aRO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(0, 0.6 * aINS_HEIGHT)));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "FRAME");
            aNo += 1;
          }
          // Innerer Gasket (-> betrifft eigentlich die Tür, könnte reduziert werden)
          {
            DalreLor.DataItem ePTL;

            ePTL = new DalreLor.DataItem();
              ePTL.@set("PTYPE", "GASKET");
              ePTL.@set("MAIN", "FRAME");
              ePTL.@set("BAS_TYPE", "AXIS");
              ePTL.@set("DOOR", bKT);
              ePTL.@set("OKTANT", 0);
              ePTL.@set("WIDTH", aPNL_BAR_B0);
              ePTL.@set("DEPTH", aPNL_BAR_VT0);
              ePTL.@set("VT", 0d);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(ePTL);
            // Offset by half the bar width from the bar: with BAR/B0=80 the gasket sits at Y=640.
            aMTX.setToSRM(aRO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(0, 0.6 * aINS_HEIGHT + 0.5 * (aPNL_BAR_B0 ?? 0))));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            aNo += 1;
          }
          // Rahmenschnitt (links/rechts)
          {
            DalreLor.Point3d aCNS_BOT_PT, aCNS_TOP_PT;

            // The lower panel runs from the bottom frame's inner edge to the bar's lower edge,
            // each shortened by the inset: B0=70, inset=5, BAR/B0=80 gives bottom
            // Y=1000-(70-5)=935 and top Y=600+(40-5)=645.
            aCNS_BOT_PT = new DalreLor.Point3d(-aINFILL_PANEL_VT, aINS_HEIGHT - ((aDOOR_B0 ?? 0)
                                                                                - aINFILL_PANEL_INSET)).move(aINS_VEC);
            aCNS_TOP_PT = new DalreLor.Point3d(-aINFILL_PANEL_VT, 0.6 * aINS_HEIGHT + (0.5 * (aPNL_BAR_B0 ?? 0)
                                                                                      - aINFILL_PANEL_INSET)).move(aINS_VEC);
            // Both points share X, so L is the vertical gap: 935-645=290 in the example; the door
            // shift moves both points equally and leaves L unchanged.
            li_gasket_parm.@set("L", aCNS_BOT_PT.distanceTo(aCNS_TOP_PT));
            // The panel's local X points along -Y from the bottom point; since the bottom point
            // has the larger Y in the example, it runs toward the top point.
            aMTX.setCoordSystem(aCNS_BOT_PT, new DalreLor.Vector3d(DalreLor.Vector3d.kYAxis).scale(-1), 
                                DalreLor.Vector3d.kXAxis, 
                                DalreLor.Vector3d.kZAxis);
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_panel);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "PARM"}, li_gasket_parm);
            aNo += 1;
          }

          // Oberes Sash
          {
            DalreLor.DataItem oPTL;

            oPTL = new DalreLor.DataItem();
              oPTL.@set("PTYPE", "SASH");
              oPTL.@set("DOOR", bKT);
              oPTL.@set("OKTANT", 0);
              oPTL.@set("WIDTH", aSASH_DEPTH);
              oPTL.@set("DEPTH", aGLASS_B0);
              oPTL.@set("OVER", aGLASS_B1);
              oPTL.@set("VT", aVT);
              oPTL.@set("VT0", aVT);
              oPTL.@set("DEPTH0", aFRAME_DEPTH);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(oPTL);
            // Shifted left by VT; Y is frame B1 minus FB1, e.g. B1=70 and FB1=20 give Y=50.
            aMTX.setToSRM(aRO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), (aDOOR_B1 ?? 0) - (aGLASS_B1 ?? 0))));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "SASH");
            aNo += 1;
          }
          // Unteres Sash
          {
            DalreLor.DataItem uPTL;

            uPTL = new DalreLor.DataItem();
              uPTL.@set("PTYPE", "SASH");
              uPTL.@set("DOOR", bKT);
              uPTL.@set("OKTANT", 4);
              uPTL.@set("WIDTH", aSASH_WIDTH);
              uPTL.@set("DEPTH", aGLASS_B0);
              uPTL.@set("OVER", aOVER);
              uPTL.@set("VT", aVT);
              uPTL.@set("VT0", aVT);
              uPTL.@set("DEPTH0", aPNL_BAR_VT0);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(uPTL);
            // Sits above the frame bar by OVER: BAR/B0=80, FB0=15 gives Y=600-(40-15)=575.
            aMTX.setToSRM(aLO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), 0.6 * aINS_HEIGHT - (0.5 * (aPNL_BAR_B0 ?? 0)
                                                                                             - (aOVER ?? 0)) )));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "SASH");
            aNo += 1;
          }
          // Obere Leiste
          {
            DalreLor.DataItem aPTL;

            aPTL = new DalreLor.DataItem();
              aPTL.@set("PTYPE", "BAR");
              aPTL.@set("MAIN", "SASH");
              aPTL.@set("DOOR", bKT);
              aPTL.@set("OKTANT", 0);
              aPTL.@set("WIDTH", aJMB_B0);
              aPTL.@set("DEPTH", aJMB_VT0);
            li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(aPTL);
            // The sash bar sits at 0.3 of the height, Y=300, shifted left by VT like the other
            // sash pieces.
            aMTX.setToSRM(aRO_PT,
                          aANGLE,
                          aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), 0.3 * aINS_HEIGHT)));
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "MODE"}, "SASH");
            aNo += 1;
          }

          {
            // Äußeres horizontales Sash 
            {
              DalreLor.DataItem bPTL;

              bPTL = new DalreLor.DataItem();
                bPTL.@set("PTYPE", "GASKET");
                bPTL.@set("MAIN", "SASH");
                bPTL.@set("BAS_TYPE", "BAR");
                bPTL.@set("DOOR", bKT);
                bPTL.@set("OKTANT", 0);
                bPTL.@set("WIDTH", aSASH_DEPTH);
                bPTL.@set("DEPTH", aGLASS_B0);
                bPTL.@set("VT0", 0d);
              li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(bPTL);
              // Placed at frame B1 plus (SASH/B1 minus FB1), i.e. the top sash's Y plus its width:
              // 70+(60-20)=110.
              aMTX.setToSRM(aRO_PT,
                            aANGLE,
                            aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), (aDOOR_B1 ?? 0) + ((aSASH_DEPTH ?? 0)
                                                                                             - (aGLASS_B1 ?? 0)) )));
              li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
              li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
              aNo += 1;
            }
            // Inneres horizontales Sash
            {
              DalreLor.DataItem bPTL;

              bPTL = new DalreLor.DataItem();
                bPTL.@set("PTYPE", "GASKET");
                bPTL.@set("MAIN", "SASH");
                bPTL.@set("BAS_TYPE", "BAR");
                bPTL.@set("DOOR", bKT);
                bPTL.@set("OKTANT", 4);
                bPTL.@set("WIDTH", aSASH_DEPTH);
                bPTL.@set("DEPTH", aGLASS_B0);
                bPTL.@set("VT0", 0d);
              li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(bPTL);
              // Placed at the bottom sash's Y minus its width SASH/B0: 575-(50-15)=540 with
              // SASH/B0=50.
              aMTX.setToSRM(aLO_PT,
                            aANGLE,
                            aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), 0.6 * aINS_HEIGHT - 0.5 * (aPNL_BAR_B0 ?? 0)
                                                                         - ((aSASH_WIDTH ?? 0) - (aOVER ?? 0)) )));
              li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
              li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
              aNo += 1;
            }

            // Inneres vertikales Sash, Striche OBEN
            {
              DalreLor.DataItem bPTL;

              bPTL = new DalreLor.DataItem();
                bPTL.@set("PTYPE", "GASKET");
                bPTL.@set("MAIN", "SASH");
                bPTL.@set("BAS_TYPE", "AXIS");
                bPTL.@set("DOOR", bKT);
                bPTL.@set("OKTANT", 4);
                bPTL.@set("WIDTH", aJMB_B0);
                bPTL.@set("DEPTH", aJMB_VT0);
                bPTL.@set("VT0", 0d);
              li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(bPTL);
              // This and the next gasket flank the sash bar at 0.3 height: JMB_B0=40 puts them at
              // Y=280 and Y=320.
              aMTX.setToSRM(aLO_PT,
                            aANGLE,
                            aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), 0.3 * aINS_HEIGHT - 0.5 * (aJMB_B0 ?? 0))));
              li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
              li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
              aNo += 1;
            }
            // Äußeres vertikales Sash, Striche OBEN
            {
              DalreLor.DataItem bPTL;

              bPTL = new DalreLor.DataItem();
                bPTL.@set("PTYPE", "GASKET");
                bPTL.@set("MAIN", "SASH");
                bPTL.@set("BAS_TYPE", "AXIS");
                bPTL.@set("DOOR", bKT);
                bPTL.@set("OKTANT", 0);
                bPTL.@set("WIDTH", aJMB_B0);
                bPTL.@set("DEPTH", aJMB_VT0);
                bPTL.@set("VT0", 0d);
              li_petl = SolriNia.Dialoge.ElemDlg.cpl_elem_cs_bar_data(bPTL);
              aMTX.setToSRM(aRO_PT,
                            aANGLE,
                            aINS_VEC.sum(new DalreLor.Vector3d(-(aVT ?? 0), 0.3 * aINS_HEIGHT + 0.5 * (aJMB_B0 ?? 0))));
              li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_petl);
              li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
              aNo += 1;
            }
          }

          // Scharniere-Griffseite
          {
            DalreLor.Point3d aCNS_BOT_PT, aCNS_TOP_PT;

            // Both sash panels are shifted left by VT beyond the panel offset, matching the sash
            // pieces.
            aCNS_BOT_PT = new DalreLor.Point3d(-(aINFILL_PANEL_VT + (aVT ?? 0)),
                                              0.3 * aINS_HEIGHT - (0.5 * (aJMB_B0 ?? 0)
                                                                   - aINFILL_PANEL_INSET)).move(aINS_VEC);
            // Top end is the upper horizontal sash gasket's Y minus inset: 110-5=105 in the
            // example, against bottom 300-(20-5)=285, so L=180.
            aCNS_TOP_PT = new DalreLor.Point3d(-(aINFILL_PANEL_VT + (aVT ?? 0)),
                                              (aDOOR_B1 ?? 0)
                                              - (aGLASS_B1 ?? 0)
                                              + (aSASH_DEPTH ?? 0) - aINFILL_PANEL_INSET).move(aINS_VEC);
            li_gasket_parm.@set("L", aCNS_BOT_PT.distanceTo(aCNS_TOP_PT));
            aMTX.setCoordSystem(aCNS_BOT_PT, new DalreLor.Vector3d(DalreLor.Vector3d.kYAxis).scale(-1), 
                                DalreLor.Vector3d.kXAxis, 
                                DalreLor.Vector3d.kZAxis);
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_panel);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "PARM"}, li_gasket_parm);
            aNo += 1;
          }
          // Scharniere-Bandseite
          {
            DalreLor.Point3d aCNS_BOT_PT, aCNS_TOP_PT;

            // Bottom end is the inner horizontal sash gasket's Y plus inset: 575-(50-5)=530; top
            // end is 300+(20-5)=315, giving L=215.
            aCNS_BOT_PT = new DalreLor.Point3d(-(aINFILL_PANEL_VT + (aVT ?? 0)),
                                              0.6 * aINS_HEIGHT - (0.5 * (aPNL_BAR_B0 ?? 0)
                                                                   - (aOVER ?? 0))
                                              - ((aSASH_WIDTH ?? 0) - aINFILL_PANEL_INSET)).move(aINS_VEC);
            aCNS_TOP_PT = new DalreLor.Point3d(-(aINFILL_PANEL_VT + (aVT ?? 0)),
                                              0.3 * aINS_HEIGHT + (0.5 * (aJMB_B0 ?? 0)
                                                                   - aINFILL_PANEL_INSET)).move(aINS_VEC);
            li_gasket_parm.@set("L", aCNS_BOT_PT.distanceTo(aCNS_TOP_PT));
            aMTX.setCoordSystem(aCNS_BOT_PT, new DalreLor.Vector3d(DalreLor.Vector3d.kYAxis).scale(-1), 
                                DalreLor.Vector3d.kXAxis, 
                                DalreLor.Vector3d.kZAxis);
            li_profile_objs.@set(new object[] {aNo, "OBJ"}, li_panel);
            li_profile_objs.@set(new object[] {aNo, "MTX"}, aMTX);
            li_profile_objs.@set(new object[] {aNo, "PARM"}, li_gasket_parm);
            aNo += 1;
          }
        }
      }

      // With both passes done the result holds 30 entries, indices 0–14 for the window and 15–29
      // for the door.
      return li_profile_objs;
    }
  }
}
