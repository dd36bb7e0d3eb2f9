/*
 * Computes, for flight c of a stair record, a walking line and the handrail axis tracks by
 * offsetting the flight's left and right boundary lines. Both static methods read the same rail
 * defaults from obj and walk the flight's segment keys in sorted order, pairing the i-th sorted
 * segment with the i-th vertex of a boundary line, so those lines need a vertex for each segment.
 * The walkline method returns one offset line, or for a centred course the midline of two offset
 * lines. The handrail method returns, for each side, chains of joined offset edges plus the
 * gVlThick results for them.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
  public partial class StairDlg: CplForm
  {
    /// <summary>
    /// Returns an empty VertexArray for a null obj; a side that is neither LEFT nor RIGHT after
    /// swapping leads to a midline built from both boundary lines.
    /// </summary>
    public static VertexArray cpl_stair_calc_course_walkline (DtaFilePointer obj,
      int c, string side, VertexArray vl_left, VertexArray vl_right)
    {
    if (obj == null)
      return new VertexArray ();

    VertexArray vl = null;

    // ## Lesen Daten

    double d = 0.0;
    string rel = "";
    bool hf = false;
    obj.lobjGet (new string [] {"DEFAULT", "COURSE", "WALK_D"}, ref d);
    obj.lobjGet (new string [] {"DEFAULT", "COURSE", "WALK_REL"}, ref rel);
    obj.lobjGet (new string [] {"DEFAULT", "COURSE", "WALK_HR"}, ref hf);

    // ## Seitenzuweisung

    string se = side;
    // Unless WALK_REL is "I", LEFT and RIGHT are swapped, so a LEFT request is then measured from
    // vl_right; any other side value passes through unchanged and selects the midline branches.
    if (rel != "I" && side == "LEFT")
      se = "RIGHT";
    else if (rel != "I" && side == "RIGHT")
      se = "LEFT";

    // ## Berechnung nach Handläufen

    if (hf)
    {
      // ### Lesen Daten
      
      double sw = 0.0;
      string m = "";
      obj.lobjGet (new object [] {"C", c, "BEAM", "MOUNT"}, ref m);
      // The beam width sw is read only for STRING or LADDER mounts; otherwise it stays 0 and the
      // STRING rule below adds nothing for the beam.
      if (m == "STRING" || m == "LADDER")
        obj.lobjGet (new string [] {"DEFAULT", "BEAM", m, "WIDTH"}, ref sw);

      double hd = 0.0;
      double hrdf = 0.0;
      double hrdw = 0.0;
      string hrel = "";
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "D"}, ref hd);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "REL"}, ref hrel);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "HRD_FREE"}, ref hrdf);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "HRD_WALL"}, ref hrdw);
        
      // ### Handlaufdifferenz und Objektliste Segmente

      if (se == "RIGHT" || se == "LEFT")
      {
        // #### Faktische Lauflinienverschiebung
        double ffs = SolriNia.Dialoge.StairDlg.cpl_stair_string_width (
          obj, c, se);

        // #### Objektliste
        object [] oseg = new object [0];
        // If SEGM is missing or not a directory, oseg stays empty, the loop never runs, si is
        // never used and offset gets an empty distance array.
        DataItem si = obj.get (new object [] {"C", c, "SEGM"});
        if (si != null && si.isDir ())
        {
          si.getKeyList (ref oseg);
          // Sorting fixes the segment order that is matched index by index with the boundary
          // line's vertices.
          Array.Sort (oseg);
        }

        // #### Zuweisung Abstand
        double[] de = new double [oseg.Length];

        // Each segment starts at walk distance d; a rail on that side pushes the line further by
        // the rail clearance plus half of hd. Example: d=300, WALL rail, hrdw=50, hd=40 gives
        // 300+50+20=370, stored as -370 on the right.
        for (int i = 0; i < oseg.Length; i++)
        {
          // ##### Ausgangsdaten
          double ob = d;
          bool uh = false;
          si.get (new object [] {oseg [i], "RAIL", se, "IS_HR"}, ref uh);
           
          if (uh)
          {
            string ty = "";
            si.get (new object [] {oseg [i], "RAIL", se, "TYPE"}, ref ty);

          // Order matters: WALL wins over every REL rule, a zero string width or REL "STAIR"
          // ignores ffs, and a rail under any other REL adds nothing beyond d.
          if (ty == "WALL")
            ob +=     hrdw    +     0.5 * hd;
          else if (ffs == 0.0 || hrel == "STAIR")
            ob +=     hrdf    +     0.5 * hd;
          else if (hrel == "STEP")
            ob += ffs + hrdf    +     0.5 * hd;
          else if (hrel == "STRING")
            ob +=      (ffs == 0.0 ? 0.0 : 0.5 * sw) +    hrdf + 0.5 * hd;
          }
          // Right-side distances are negated so that both sides can be passed to offset the same
          // way.
          de [i] = (se == "RIGHT" ? - ob : ob);
        }
        vl = new VertexArray (se == "RIGHT" ? vl_right : vl_left);
        vl.offset (de);
      }

      // ### Handlaufdifferenz und Objektliste Lauftreppe

      else
      {
        // #### Allg. Handlaufdifferenz LEFT    
        string ffre = "LEFT";
      
        // #### Faktische Lauflinienverschiebung
        double ffs = SolriNia.Dialoge.StairDlg.cpl_stair_string_width (
          obj, c, ffre);

        // #### Objektliste
        object [] gs = new object [0];
        // With no side given, both rail sides are evaluated over the same segment list and
        // distance rules, and the two shifted lines are then averaged.
        DataItem os = obj.get (new object [] {"C", c, "SEGM"});
        if (os != null && os.isDir ())
        {
          os.getKeyList (ref gs);
          Array.Sort (gs);
        }

        // ##### Fernelemente LEFT sonst nicht ensteheden.
        double [] ab = new double [gs.Length];

        for (int i = 0; i < gs.Length; i++)
        {
          // ##### Ausgangsdaten
          double abs = d;
          bool uh = false;
          os.get (new object [] {gs [i], "RAIL", ffre, "IS_HR"}, ref uh);
           
          if (uh)
          {
            string ty = "";
            os.get (new object [] {gs [i], "RAIL", ffre, "TYPE"}, ref ty);

            if (ty == "WALL")
              abs +=     hrdw    +     0.5 * hd;
            else if (ffs == 0.0 || hrel == "STAIR")
              abs +=     hrdf    +     0.5 * hd;
            else if (hrel == "STEP")
              abs += ffs + hrdf    +     0.5 * hd;
            else if (hrel == "STRING")
              abs +=      (ffs == 0.0 ? 0.0 : 0.5 * sw) +    hrdf + 0.5 * hd;
          }
          // ffre is fixed per pass, so this sign is positive in the LEFT pass and negative in the
          // RIGHT pass.
          ab [i] = (ffre == "RIGHT" ? - abs : abs);
        }
        // #### Lauflinienverschiebung LEFT
        VertexArray le = new VertexArray (ffre == "RIGHT" ? vl_right : vl_left);
        le.offset (ab);

        // #### Allg. Handlaufdifferenz RIGHT    
        ffre = "RIGHT";
      
        // #### Faktische Lauflinienverschiebung
        ffs = SolriNia.Dialoge.StairDlg.cpl_stair_string_width (
          obj, c, ffre);

        // ##### Fernelemente RIGHT sonst nicht ensteheden.
        ab = new double [gs.Length];

        for (int i = 0; i < gs.Length; i++)
        {
          // ##### Ausgangsdaten
          double abs = d;
          bool uh = false;
          os.get (new object [] {gs [i], "RAIL", ffre, "IS_HR"}, ref uh);
           
          if (uh)
          {
            string ty = "";
            os.get (new object [] {gs [i], "RAIL", ffre, "TYPE"}, ref ty);

            if (ty == "WALL")
              abs +=     hrdw    +     0.5 * hd;
            else if (ffs == 0.0 || hrel == "STAIR")
              abs +=     hrdf    +     0.5 * hd;
            else if (hrel == "STEP")
              abs += ffs + hrdf    +     0.5 * hd;
            else if (hrel == "STRING")
              abs +=      (ffs == 0.0 ? 0.0 : 0.5 * sw) +    hrdf + 0.5 * hd;
          }
          ab [i] = (ffre == "RIGHT" ? - abs : abs);
        }
        // #### Lauflinienverschiebung RIGHT
        VertexArray ri = new VertexArray (ffre == "RIGHT" ? vl_right : vl_left);
        ri.offset (ab);

        // #### Ausgleichslauflinie.
        Point3dArray pa = new Point3dArray ();
       
        // The midline takes the start point of the first vertex pair, then the end point of every
        // pair, so n vertices give n+1 points; ri must have at least as many vertices as le.
        pa.append (new Vertex (le.getVertex (0).p1,
          ri.getVertex (0).p1).mid ());
        for (int i = 0; i < le.len (); ++i)
          pa.append (new Vertex (le.getVertex (i).p2,
            ri.getVertex (i).p2).mid ());

        vl = new VertexArray ();
        vl.fromPoints (pa);
      }
    }

    // ## Berechnung mit D/2

    else
    {
      // ### Berechnung nach Seiten
      
      if (se == "RIGHT" || se == "LEFT")
      {
        // Without handrail rules the line is the chosen boundary shifted by WALK_D alone, negated
        // on the right.
        vl = new VertexArray (se == "RIGHT" ? vl_right : vl_left);
        vl.offset (se == "RIGHT" ? -d : d);
      }

      // ### Berechnung als Mittellinie
      
      else
      { 
        // Same midline construction as above, but from the unshifted boundary lines.
        Point3dArray pa = new Point3dArray ();

        pa.append (new Vertex (vl_left.getVertex (0).p1,
          vl_right.getVertex (0).p1).mid ());
        for (int i = 0; i < vl_left.len (); ++i)
          pa.append (new Vertex (vl_left.getVertex (i).p2,
            vl_right.getVertex (i).p2).mid ());

        vl = new VertexArray ();
        vl.fromPoints (pa);	
      }
    }
      return vl;
    } 
    /// <summary>
    /// Builds a DataItem keyed by side with AXIS and VLL entries; a side with no rail segment gets
    /// no keys, and a null obj yields an empty DataItem.
    /// </summary>
    public static DataItem cpl_stair_calc_course_handrail (DtaFilePointer obj,
      int c,  VertexArray vl_left, VertexArray vl_right)
    {
      if (obj == null)
        return new DataItem ();

      // ## Lesen Daten
      double sw = 0.0;
      string m = "";
      obj.lobjGet (new object [] {"C", c, "BEAM", "MOUNT"}, ref m);
      if (m == "STRING" || m == "LADDER")
        obj.lobjGet (new string [] {"DEFAULT", "BEAM", m, "WIDTH"}, ref sw);

      double hd = 0.0;
      double hrdf = 0.0;
      double hrdw = 0.0;
      string hrel = "";
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "D"}, ref hd);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "REL"}, ref hrel);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "HRD_FREE"}, ref hrdf);
      obj.lobjGet (new string [] {"DEFAULT", "RAIL", "HRD_WALL"}, ref hrdw);

      // ## Objektliste Segmente
      object [] oseg = new object [0];
      // The same sorted key list as in the walkline; segment j is paired with vertex j of each
      // side's line.
      DataItem si = obj.get (new object [] {"C", c, "SEGM"});
      if (si != null && si.isDir ())
      {
        si.getKeyList (ref oseg);
        Array.Sort (oseg);
      }

      // ## Liste der Segmente, die in einem Handlauf liegen.
      DataItem lis = new DataItem ();
      // Each side is handled on its own, with its own string width ffs.
      foreach (string side in new string [] {"LEFT", "RIGHT"})
      {
        // ### Ausgleichsdifferenzen für dieses Handlaufgelände
        double ffs = SolriNia.Dialoge.StairDlg.cpl_stair_string_width (
          obj, c, side);
        
        // ### Lauflinien-Eckpunkteliste
        VertexArray vl =
          new VertexArray (side == "RIGHT" ? vl_right : vl_left);
      
        VertexArray vlw = new VertexArray ();
        
        // vlo holds the previous rail edge that is not yet appended, vln the current one, and vlf
        // whether the segment just before had a rail, so that neighbouring rail edges can be
        // joined.
        Vertex vlo = null;
        Vertex vln = null;
        bool vlf = false;

        for (int j = 0; j < oseg.Length; ++j)
        {
          // #### Handlaufkennzeichen
          bool uh = false;
          si.get (new object [] {oseg [j], "RAIL", side, "IS_HR"}, ref uh);

          // A segment without a rail breaks the chain, so the next rail edge is not intersected
          // with the last one.
          if (!uh)
          {
            vlf = false;
            continue;
          }
          // #### Daten
          string ty = "";
          double of = 0.0;
          si.get (new object [] {oseg [j], "RAIL", side, "TYPE"}, ref ty);
          si.get (new object [] {oseg [j], "RAIL", side, "OFF"}, ref of);
        
          // ##### Entscheidung abhängig von Kennzeichnung
          double ab = 0.0;
          // Unlike the walkline, this distance leaves out d and half of hd and adds the segment's
          // own OFF; e.g. STEP with hrdf=40, OFF=10, ffs=25 gives 75, negated on the right. A rail
          // under any other REL keeps ab at 0.
          if (ty == "WALL")
            ab =     hrdw    + of;
          else if (hrel == "STAIR")
            ab =     hrdf    + of;
          else if (hrel == "STEP")
            ab = hrdf + of + ffs;
          else if (hrel == "STRING")
            ab =  (ffs == 0.0 ? 0.0 : sw / 2) +
              hrdf + of;
          
          vln = vl.getVertex (j);
          vln.offset (side == "RIGHT" ? - ab : ab);

          // Neighbouring rail edges are both cut to the intersection point nearest the previous
          // edge's end, so they share that corner.
          if (vlf)
          {
            // ##### Verschneidung und ggf. Angleichung.
            Point3d in1 = DalreLor.Main.gVxIntNear (vlo, vln, vlo.p2);
            vlo.setEndPoint (in1, false);
            vln.setStartPoint (in1, false);
          }
          // Appending lags one segment behind, so each edge is added only after its end point may
          // have been moved to the corner with the next one.
          if (vlo != null)
            vlw.append (vlo);

          vlo = new Vertex (vln);
          vlf = true;
        }
        // The last rail edge is still pending after the loop and is appended here.
        if (vln != null)
          vlw.append (vln);

        // ### Wichtig: Wenn kein Handlaufgelände
        if (vlw.len () == 0)
          continue;

        // The collected edges are turned into a Vertex2Array and stored as AXIS; each of its lines
        // is then passed with hd to gVlThick, and the results are stored as VLL.
        Vertex2Array vlwa =
          DalreLor.Main.gVlToVll (vlw);

        // ### Ausgabeliste: Eckunk. Lauflinie für zusammenhd. HL-Geländetrack
        lis.set (new string [] {side, "AXIS"}, vlwa);  
    
        // ### Ausgabeliste: Linietten Lauflinie/Geländetrack-Verschiebung
        Vertex2Array vw = new Vertex2Array ();
        for (int i = 0; i < vlwa.len (); ++i)
        {  
          VertexArray vwa = vlwa.getVertexArray (i);

          vw.append (DalreLor.Main.gVlThick (vwa, hd));
        }
        lis.set (new string [] {side, "VLL"}, vw);
      }
      return lis;
    }
  }
}
