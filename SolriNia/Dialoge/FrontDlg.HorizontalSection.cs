/*
 * Builds the horizontal section of a front view: it reads profile sizes from the view definition
 * `obj`, takes computed geometry from `erg` and stores the section outlines back in `erg` under
 * "SECT_HOR". Profile sizes are looked up per record, with a "DIFFER" entry taking precedence over
 * the "OUT", "INT", "SILL" or "HEAD" defaults. cpl_front_calc_sect_hor moves a projection line
 * below the view by a distance from cpl_front_depth_max and the dimension settings. It then
 * projects mullions, receptors and transom pieces onto that line, drawing transoms per distinct
 * depth from cpl_front_depth_splice through calc_sect_hor_other or calc_sect_hor_cont.
 */
using System;
using System.Collections;
using System.Linq;
using SolriNia.Basics;
using DalreLor;


namespace SolriNia.Dialoge
{
   public partial class FrontDlg : CplForm 
   {
    /// <summary>
    /// Is there a mullion mitre cutting above an OUT mullion ?
    /// </summary>
    /// <param name="obj">Die Ansichtsdefinition</param>
    /// <param name="vl_frame">Die Kontur der Ansicht</param>
    /// <param name="side">Auf welcher Seite des Rahmens</param>
    /// <param name="slice">Contour of the cutting element</param>
    /// <returns>True/False</returns>
    public static bool cpl_front_sill_mitre(
      DtaFilePointer obj, VertexArray vl_frame, 
      string side, ref Vertex slice)
    {
      // Returns false and leaves `slice` unchanged when there is no definition or the side is
      // unknown; at least four frame edges are required because edges 0, 1 and 3 are read.
      if (obj == null || vl_frame.len() < 4 || 
        side != "LEFT" && side != "RIGHT")
        return false;

      bool nbr_sill = false;
      string style = "";
      double inset = 0.0;

      // NBR is read as a flag for whether a sill exists; a mitre is only possible with a sill that
      // is either of style STORE or has zero inset.
      obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"NBR") }, ref nbr_sill);
      obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"STYLE") }, ref style);
      obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"INSET") }, ref inset);
      bool shop_store = style == "STORE";
      if (!nbr_sill)
        return false;

      if (!shop_store && inset != 0.0)
        return false;

      double sill_width = 0.0;
      DataKey adr = new DataKey();
      // Record 0 of TRANSOM DIFFER is the sill record, so its own width overrides the general sill
      // width.
      adr.@set(new object[] { "TRANSOM", "DIFFER", 0 });
      if (obj.@get(adr) != null)
        obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"DIFFER", 0, (object)"WIDTH" }, ref sill_width);
      else
        obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"WIDTH") }, ref sill_width);

      int nbr_mullion = 0;
      obj.lobjGet((object)new object[] { (object)"MULLION", (object)"INT", ((object)"NBR") }, ref nbr_mullion);
      // The count gains two for the outer mullions on both ends, so records run from 0 to NBR+1;
      // with NBR = 3 the right outer mullion is record 4.
      nbr_mullion += 2;

      double mullion_width = 0.0;
      int recno = side == "LEFT" ? 0 : nbr_mullion - 1;
      adr.@set(new object[] { "MULLION", "DIFFER", recno });
      if (obj.@get(adr) != null)
        obj.lobjGet((object)new object[] { (object)"MULLION", (object)"DIFFER", recno, (object)"WIDTH" }, ref mullion_width);
      else
        obj.lobjGet((object)new object[] { (object)"MULLION", (object)"OUT", ((object)"WIDTH") }, ref mullion_width);

      // Edge 0 is the one offset by the sill width; the left corner is where edge 3 ends, the
      // right corner where edge 1 starts.
      Vertex vx = vl_frame.getVertex(0);
      if (side == "LEFT")
      {
        Vertex t = vl_frame.getVertex(3);
        Point3d org = new Point3d(t.p2);

        // Both edges are offset by minus their profile width, and p0, where the offset edges meet,
        // is the far end of the mitre.
        Vertex vxr = new Vertex(vx);
        vxr.offset(-sill_width);

        Vertex vxl = new Vertex(t);
        vxl.offset(-mullion_width);

        Point3dArray erg = vxr.intersectWith(vxl, 0);
        if (erg.len() > 0)
        {
          Point3d p0 = erg.getPt(0);

          // Both points lie mullion_width from the corner along the two edges, so the direction
          // from the corner to their midpoint halves the corner angle.
          Point3d pml = Main.gMidp3d(
            Main.polar(org, vx.wTan(org), -mullion_width),
            Main.polar(org, t.wTan(org), mullion_width));
          double angle = Main.angle(org, pml);
          VertexArray vl1 = new VertexArray();
          vl1.append(vx); vl1.append(t);

          // A line through p0 in that direction, extended five times the summed widths each way
          // (550 for widths 50 and 60), so it reaches the frame edges.
          VertexArray vl2 = new VertexArray();
          vl2.append(new Vertex(
            Main.polar(p0, angle, 5.0 * (mullion_width + sill_width)),
            Main.polar(p0, angle, -5.0 * (mullion_width + sill_width))));

          // The cut line is intersected with the two unshifted frame edges; the first hit p1 is
          // the corner end of the mitre.
          erg = vl1.intersectWith(vl2, 0);
          if (erg.len() > 0)
          {
            Point3d p1 = erg.getPt(0);
            slice = new Vertex(p0, p1);
            return true;
          }
        }
      }
      else if (side == "RIGHT")
      {
        // Mirror of the left case: edge 1 starts at the corner, the tangent signs are swapped and
        // the slice runs from p1 to p0.
        Vertex t = vl_frame.getVertex(1);
        Point3d org = new Point3d(t.p1);

        Vertex vxl = new Vertex(vx);
        vxl.offset(-sill_width);

        Vertex vxr = new Vertex(t);
        vxr.offset(-mullion_width);

        Point3dArray erg = vxl.intersectWith(vxr, 0);
        if (erg.len() > 0)
        {
          Point3d p0 = erg.getPt(0);

          Point3d pmr = Main.gMidp3d(
            Main.polar(org, vx.wTan(org), mullion_width),
            Main.polar(org, t.wTan(org), -mullion_width));
          double angle = Main.angle(org, pmr);
          VertexArray vl1 = new VertexArray();
          vl1.append(t); vl1.append(vx);

          VertexArray vl2 = new VertexArray();
          vl2.append(new Vertex(
            Main.polar(p0, angle, 5.0 * (mullion_width + sill_width)),
            Main.polar(p0, angle, -5.0 * (mullion_width + sill_width))));

          erg = vl1.intersectWith(vl2, 0);
          if (erg.len() > 0)
          {
            Point3d p1 = erg.getPt(0);
            slice = new Vertex(p1, p0);
            return true;
          }
        }
      }

      // Reached when the offset edges or the cut line find no intersection.
      return false;
    }

    /// <summary>
    /// Welche Profilhöhen gibt es für diesen Profiltyp ?
    /// </summary>
    /// <param name="obj">Die Ansichtsdefinition</param>
    /// <param name="typ">MULLION oder TRANSOM</param>
    /// <returns>Tabelle Splice (rekNo) und Depth (z.B. IN/OUT)</returns>
    public static DataItem cpl_front_depth_splice(DtaFilePointer obj, string typ)
    {
      // The result maps a group (INT/OUT for mullions, SILL/INT/HEAD for transoms) to DEPTH, the
      // distinct depths found in that group, and SPLICE, the splice value of the group; it stays
      // empty on null input or when no axis directory exists.
      DataItem erg = new DataItem();
      if (obj == null)
        return erg;

      int[] rek_nos = new int[] { };
      int max_axis = 0;
      // The integer keys of the axis directory are the record numbers; other keys are skipped, and
      // the highest number is taken as the last outer record.
      DataItem rek_adrs = cpl_front_dist_to_mode(obj, typ, "AXIS");
      if (rek_adrs == null || !rek_adrs.isDir())
        return erg;

      object[] arr_keys = new object[0];
      rek_adrs.getKeyList(ref arr_keys);
      foreach (object key in arr_keys)
      {
        if (key.GetType() != typeof(int))
          continue;

        int rekNo = (int)key;
        rek_nos = CplArray.Append<int>(rek_nos, rekNo);
        if (rekNo > max_axis)
          max_axis = rekNo;
      }

      if (typ == "MULLION")
      {
        double splice_int = 0.0;
        double splice_out = 0.0;
        double depth_spl = 0.0;
        double depth_loc = 0.0;

        obj.lobjGet((object)new object[] { (object)"MULLION", (object)"INT", ((object)"SPLICE") }, ref splice_int);
        obj.lobjGet((object)new object[] { (object)"MULLION", (object)"OUT", ((object)"SPLICE") }, ref splice_out);

        foreach (int rekNo in rek_nos)
        {
          // When INT and OUT splices are equal every mullion falls into the INT group; otherwise
          // records 0 and max_axis go to OUT.
          string typ_loc = splice_int == splice_out ? "INT" :
            rekNo == 0 || rekNo == max_axis ? "OUT" : "INT";

          depth_loc = 0.0;
          // The depth source is chosen separately from the group, so with equal splices an outer
          // mullion still contributes its OUT depth to the INT group.
          DataKey adr = new DataKey();
          adr.@set(new object[] { "MULLION", "DIFFER", rekNo });
          if (obj.@get(adr) != null)
            obj.lobjGet((object)new object[] { (object)"MULLION", (object)"DIFFER", rekNo, (object)"DEPTH" }, ref depth_loc);
          else if (rekNo == 0 || rekNo == max_axis)
            obj.lobjGet((object)new object[] { (object)"MULLION", (object)"OUT", ((object)"DEPTH") }, ref depth_loc);
          else
            obj.lobjGet((object)new object[] { (object)"MULLION", (object)"INT", ((object)"DEPTH") }, ref depth_loc);

          depth_spl = 0.0;
          obj.lobjGet((object)new object[] { (object)"MULLION", (object)typ_loc, (object)"SPLICE" }, ref depth_spl);

          double[] depths = new double[] { };
          erg.@get(new object[] { typ_loc, "DEPTH" }, ref depths);
          // A depth is appended only if not yet present, so depths 100, 100, 120 give [100, 120].
          if (!CplArray.Contains<double>(depths, depth_loc) || depths.Length == 0)
          {
            depths = CplArray.Append<double>(depths, depth_loc);
            erg.@set(new object[] { typ_loc, "DEPTH" }, depths);
          }
          // The splice is read by group key, so every record of a group writes the same value.
          erg.@set(new object[] { typ_loc, "SPLICE" }, depth_spl);
        }
      }

      else if (typ == "TRANSOM")
      {
        foreach (int rekNo in rek_nos)
        {
          // Record 0 is the sill and the highest record the head; with a single record 0 it counts
          // as sill.
          string typ_loc = rekNo == 0 ? "SILL" : rekNo == max_axis ? "HEAD" : "INT";

          double depth_loc = 0.0;
          DataKey adr = new DataKey();
          adr.@set(new object[] { "TRANSOM", "DIFFER", rekNo });
          if (obj.@get(adr) != null)
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"DIFFER", rekNo, (object)"DEPTH" }, ref depth_loc);
          else if (rekNo == 0)
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"DEPTH") }, ref depth_loc);
          else if (rekNo == max_axis)
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"HEAD", ((object)"DEPTH") }, ref depth_loc);
          else
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"INT", ((object)"DEPTH") }, ref depth_loc);

          double depth_spl = 0.0;
          obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)typ_loc, (object)"SPLICE" }, ref depth_spl);

          double[] depths = new double[] { };
          erg.@get(new object[] { typ_loc, "DEPTH" }, ref depths);

          if (!CplArray.Contains<double>(depths, depth_loc) || depths.Length == 0)
          {
            depths = CplArray.Append<double>(depths, depth_loc);
            erg.@set(new object[] { typ_loc, "DEPTH" }, depths);
          }
          erg.@set(new object[] { typ_loc, "SPLICE" }, depth_spl);
        }
      }
      return erg;
    }
    
    /// <summary>
    /// foreach Element des Vertikalschnitts aussen stellt einen Innenprofilausschnitt zur Verfügung
    /// </summary>
    /// <param name="axis">Achse des Innenausschnitts</param>
    /// <param name="width">Wandbreite</param>
    /// <param name="vx">Kontur des Vertikalschnitts (Aussenansicht)</param>
    /// <returns>Umformulierte Kontur (Ausschnitt)</returns>
    public static Vertex cpl_front_mullion_slice_vx(Vertex axis, double width, Vertex vx)
    {
      // The mullion band is the first contour that Main.gVlThick builds around the axis with the
      // given width.
      VertexArray vl_mullion = Main.gVlThick(new VertexArray(axis), width).getVertexArray(0);
      Vertex vx_cut = new Vertex(vx);
      // A straight edge is lengthened by five widths at each end along its tangent so that it
      // fully crosses the band.
      if(vx.bulg == 0.0)
      {
        Point3d p1 = Main.polar(vx.p1, vx.wTan(vx.p1), -5.0 * width);

        vx_cut.setStartPoint(p1);
        Point3d p2 = Main.polar(vx.p2, vx.wTan(vx.p2), 5.0 * width);
        vx_cut.setEndPoint(p2);

      }
      else
      {
        // An arc is replaced by a half circle (bulge 1.0) of the same radius between the points
        // one radius left and right of its centre.
        Point3d organs = vx.center();

        Point3d l = new Point3d(organs);
        Point3d r = new Point3d(organs);

        double radius = vx.radius();
        l.x += radius;
        r.x -= radius;

        vx_cut = new Vertex(l, r, 1.0);
      }

      Point3dArray erg = vl_mullion.intersectWith(new VertexArray(vx_cut), 0);

      erg.sort(0.0);

      // The slice runs from the first to the last of the sorted intersection points of the band
      // with the cut edge.
      return new Vertex(
        erg.getPt(0),
        erg.getPt(erg.len() > 0 ? erg.len() - 1 : 0));
    }

    /// <summary>
    /// Fügt die Zellen der Fensterprofile in eine Liste, mit zusammenhängende Ziffern in unterschiedlichen Teillisten
    /// </summary>
    /// <param name="fields">Ziffern 0,1,2 oder 10, 11</param>
    /// <param name="locked">Die Axe 0 und danach die die Teilungssprossen stehen fest</param>
    /// <returns>Eine Liste mit Integers Arrays</returns>
    public static ArrayList cpl_front_cell_segm(object[] fields, ArrayList locked)
    {
      // A null lock list is treated as empty.
      if (locked == null)
        locked = new ArrayList();

      // Locked values are removed via CplArray.SetNot, then the rest is sorted so that consecutive
      // numbers are adjacent; every element must be an int for the loop below.
      fields = CplArray.SetNot<object>(fields, locked.ToArray());
      Array.Sort(fields);

      ArrayList erg = new ArrayList();

      // A value one above the last of the current run extends it, any other starts a new run;
      // fields 0,1,2,10,11 with 0 locked give [1,2] and [10,11].
      foreach (int n in fields)
        if (erg.Count == 0)
          erg.Add(new int[] { n });
        else
        {
          int[] last = (int[])(erg)[erg.Count - 1];
          if (n == last[last.Length - 1] + 1)
            erg[erg.Count - 1] = CplArray.Append<int>(last, n);
          else
            erg.Add(new int[] { n });
      }
      return erg;
    }

    /// <summary>
    /// Bestimmung der maximalen Profilansichtbreite
    /// </summary>
    /// <param name="obj">Die Ansichtsdefinition</param>
    /// <returns>Die maximale Profilansichtbreite</returns>
    public static double cpl_front_depth_max(DtaFilePointer obj)
    {
      // Returns 0 for no definition; otherwise the largest depth over all mullion and transom
      // records.
      if (obj == null)
        return 0.0;

      double erg = 0.0;

      int nbr_mullion = 0;
      obj.lobjGet((object)new object[] { (object)"MULLION", (object)"INT", ((object)"NBR") }, ref nbr_mullion);

      double depth_int = 0.0;
      double depth_out = 0.0;
      obj.lobjGet((object)new object[] { (object)"MULLION", (object)"INT", ((object)"DEPTH") }, ref depth_int);
      obj.lobjGet((object)new object[] { (object)"MULLION", (object)"OUT", ((object)"DEPTH") }, ref depth_out);

      int recno;
      double depth_loc;
      // Mullion records run from 0 to NBR+1; where no DIFFER depth can be read the two outer
      // records use the OUT depth and the others the INT depth.
      for (recno = 0; recno < nbr_mullion + 2; recno++)
      {
        depth_loc = 0.0;
        if (!obj.lobjGet((object)new object[] { (object)"MULLION", (object)"DIFFER", recno, (object)"DEPTH" }, ref depth_loc))
        {
          if (recno == 0 || recno == nbr_mullion + 1)
            depth_loc = depth_out;
          else
            depth_loc = depth_int;
        }
        if (erg < depth_loc)
          erg = depth_loc;
      }

      // The mullion counter is reused for the number of inner transoms.
      obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"INT", ((object)"NBR") }, ref nbr_mullion);

      double depth_trans = 0.0;
      obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"INT", ((object)"DEPTH") }, ref depth_trans);

      for (recno = 0; recno < nbr_mullion + 2; recno++)
      {
        depth_loc = 0.0;
        if (!obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"DIFFER", recno, (object)"DEPTH" }, ref depth_loc))
        {
          // Sill and head only count when their NBR flag is set; otherwise their depth stays 0 and
          // cannot raise the maximum.
          if (recno == 0)
          {
            bool nbr_sill = false;
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"NBR") }, ref nbr_sill);
            if (nbr_sill)
              obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"DEPTH") }, ref depth_loc);
          }
          else if (recno == nbr_mullion + 1)
          {
            bool nbr_head = false;
            obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"HEAD", ((object)"NBR") }, ref nbr_head);
            if (nbr_head)
              obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"HEAD", ((object)"DEPTH") }, ref depth_loc);
          }
          else
            depth_loc = depth_trans;
        }
        if (erg < depth_loc)
          erg = depth_loc;
      }
      
      return erg;
    }

    public static void cpl_front_calc_sect_hor(DtaFilePointer obj, ref DataItem erg)
    {
      if (obj == null || erg == null)
        return;

      VertexArray vl_inner = new VertexArray();
      // The first edge of the rough opening contour is both the base of the cut line and, after
      // copying, of the projection line.
      erg.@get(new object[] { "ROUGH", "VL" }, ref vl_inner);
      Vertex vx_project = vl_inner.getVertex(0);
      Vertex axis_project = new Vertex(vx_project);

      int axis_max = 0;
      // axis_max is the number of bottom dimension entries from cpl_front_dim_sort, used as the
      // count of dimension rows to clear.
      DataItem rek_front = cpl_front_dim_sort(obj);
      if (rek_front != null && rek_front.isDir())
      {
        DataItem front_bot = rek_front.@get("BOT");
        if (front_bot != null && front_bot.isDir())
        {
          object[] keys = new object[]{};
          front_bot.getKeyList(ref keys);
          axis_max = keys.Length;
        }
      }

      double dist = FrontDimControlDlg.cpl_front_dim_dist(obj);

      double firstFac = 1.0;
      obj.lobjGet((object)new object[] { (object)"SETTING", (object)"DIM", (object)"FIRSTFAC", (object) "BOT" }, ref firstFac);

      double no1_dist = 1.0;
      // no1_dist is 1 mm expressed in drawing units.
      Main.acad_unit_cv(ref no1_dist, Main.acad_insunit(), lUnit.UNIT_MM);

      double depth_max = cpl_front_depth_max(obj);

      // For example dist 10, FIRSTFAC 1, two rows, depth 150 and unit factor 1 give 10 × 3 + 150 =
      // 180, moved in negative Y.
      double adjust_dist =
        no1_dist * dist * (firstFac + axis_max) +
        depth_max;
      axis_project.move(new Vector3d(0.0, -adjust_dist));


      double dist_y = 0.0;
      VertexArray vl_hor = new VertexArray();
      // The cut height is the Y of the first transom axis start, or the DIST0 setting when no axis
      // is stored, and the cut line is raised by 0.66 of it.
      if (erg.@get(new object[] { "TRANSOM", 0, 0, "AXIS" }, ref vl_hor))
        dist_y = vl_hor.getVertex(0).p1.y;
      else
        obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"INT", ((object)"DIST0") }, ref dist_y);
      dist_y *= 0.66;

      vx_project.move(new Vector3d(0.0, dist_y));



      // The raised cut edge is stored as AXIS and the lowered projection edge as PROJECT.
      erg.@set(new object[] { "SECT_HOR", "AXIS" }, vx_project);
      erg.@set(new object[] { "SECT_HOR", "PROJECT" }, axis_project);

      int recno_max = 0;

      DataKey key1 = new DataKey();
      key1.set("MULLION");
      
      DataItem mullion_adr = erg.get(key1);
      
      object[] mullion_keys = new object[0];
      if (mullion_adr != null && mullion_adr.isDir())
        mullion_adr.getKeyList(ref mullion_keys);

      // Each mullion key is cast to int; recno_max records the highest one for placing the right
      // receptor.
      for (int i = 0; i < mullion_keys.Length; i++)
      {
        key1.set(mullion_keys[i]);
        DataItem di_item = mullion_adr.get(key1);

        if (di_item != null && di_item.isDir())
        {
          int recno = (int)mullion_keys[i];
          if (recno > recno_max)
            recno_max = recno;

          Vertex axis = new Vertex();
          double width = 0.0;
          double depth = 0.0;

          di_item.get("AXIS0", ref axis);
          di_item.get("WIDTH", ref width);
          di_item.get("DEPTH", ref depth);

          // The outline is width by depth, shifted by half the width so that it is centred on the
          // axis.
          VertexArray vl = Main.gOutline(1, new Vector3d(-0.5 * width, 0.0), new double[] { width, depth });

          // The mullion is placed at the point axis_project.lotp returns for its axis start, and
          // its section axis rises by the depth from there.
          Point3d pt = axis_project.lotp(axis.p1);
          vl.move(pt.asVector());

          Vertex axis_move = new Vertex(pt, pt.move(new DalreLor.Vector3d(0.0, depth)));

          erg.set(new object[] { "SECT_HOR", "MULLION", recno, "VL" }, vl);
          erg.set(new object[] { "SECT_HOR", "MULLION", recno, "AXIS" }, axis_move);
        }
      }


      // Each receptor is drawn next to the outer mullion on its side, record 0 on the left and
      // recno_max on the right.
      string[] vitres = new string[] { "LEFT", "RIGHT" };
      foreach (string vitre in vitres)
      {
        DataKey key3 = key1;
        key3.set(new object[] { "RECEPTOR", vitre });
        DataItem receptor = erg.get(key3);

        if (receptor != null && receptor.isDir())
        {
          Vertex r_axis = new Vertex();

          if (receptor.get("AXIS0", ref r_axis))
          {
            double r_width = 0.0;
            double r_depth = 0.0;
            double r_over = 0.0;

            VertexArray other_vl = new VertexArray();

            receptor.get("WIDTH", ref r_width);
            receptor.get("DEPTH", ref r_depth);
            receptor.get("OVER", ref r_over);

            erg.get(new object[] { "SECT_HOR", "MULLION", (vitre == "LEFT" ? 0 : recno_max), "VL" }, ref other_vl);

            VertexArray vl = Main.gOutline(1, new Vector3d(), new double[] { r_width, r_depth });
            // The right receptor outline is mirrored by mirror(0.5π) before placing, and both
            // sides are shifted down by OVER.
            if (vitre != "LEFT")
              vl.mirror(0.5 * Math.PI);

            Point3d pt_left = axis_project.lotp(r_axis.p1);
            vl.move(pt_left.asVector());
            vl.move(new Vector3d(0.0, -r_over));

            Vertex axis_move = new Vertex(pt_left, pt_left.move(new Vector3d(0.0, r_depth)));
            axis_move.move(new Vector3d(0.0, -r_over));

            if (other_vl.len() > 0)
            {
              // Only when the receptor outline crosses the mullion outline is the mullion region
              // subtracted; if Main.gRegionDiff fails the outline stays unclipped.
              Point3dArray statusInt = vl.intersectWith(other_vl, 0);
              if (statusInt.len() > 0)
              {
                Vertex3Array vl_diff = new Vertex3Array();
                if (Main.gRegionDiff(new Vertex2Array(vl), new Vertex2Array(other_vl), ref vl_diff))
                  vl = vl_diff.getVertex2Array(0).getVertexArray(0);
              }
            }

            erg.set(new object[] { "SECT_HOR", "RECEPTOR", vitre, "VL" }, vl);
            erg.set(new object[] { "SECT_HOR", "RECEPTOR", vitre, "AXIS" }, axis_move);
          }
        }
      }

      // Transom pieces are drawn per group: first one pass per distinct inner depth, then sill and
      // head.
      DataItem splices = cpl_front_depth_splice(obj, "TRANSOM");
      if (splices != null && splices.isDir())
      {
        bool nbr_head = false;
        bool nbr_sill = false;
        bool shop_head_store = false;
        bool shop_sill_store = false;

        
        obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"HEAD", ((object)"NBR") }, ref nbr_head);
        obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"NBR") }, ref nbr_sill);
        if (nbr_head)
        {
          string shop="";
          obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"HEAD", ((object)"STYLE") }, ref shop);
          shop_head_store = shop == "STORE";
        }
        if (nbr_sill)
        {
          string shop ="";
          obj.lobjGet((object)new object[] { (object)"TRANSOM", (object)"SILL", ((object)"STYLE") }, ref shop);
          shop_sill_store = shop == "STORE";
        }

        double spl_loc = 0.0;
        double spl_end = 0.0;
        double dpt_loc = 0.0;

        double[] depths_open = new double[] { };
        double[] depths_spl = new double[] { };

        // Each distinct inner transom depth draws the inner transom pieces, each depth adding
        // its own SECT_HOR entries.
        splices.get(new object[] { "INT", "DEPTH" }, ref depths_open);
        splices.get(new object[] { "INT", "SPLICE" }, ref spl_loc);
        foreach (double dpt in depths_open)
        {
          dpt_loc = dpt;
          calc_sect_hor_other(ref erg, axis_project, "TRANSOM", dpt_loc, spl_loc);
        }

        // A STORE sill is drawn continuously; otherwise it is drawn only if its first depth is not
        // among the inner depths or its splice differs, so depth 120 against inner [120] with
        // equal splices is skipped.
        if (nbr_sill)
        {
          splices.get(new object[] { "SILL", "DEPTH" }, ref depths_spl);
          splices.get(new object[] { "SILL", "SPLICE" }, ref spl_end);
          if (shop_sill_store)
            calc_sect_hor_cont(ref erg, axis_project, "SILL", depths_spl[0], spl_end);
          else
          {
            if (!CplArray.Contains<double>(depths_open, depths_spl[0]) || spl_end != spl_loc)
              calc_sect_hor_other(ref erg, axis_project, "SILL", depths_spl[0], spl_end);
          }

        }

        if(nbr_head)
        {
          splices.get(new object[] { "HEAD", "DEPTH" }, ref depths_spl);
          splices.get(new object[] { "HEAD", "SPLICE" }, ref spl_end);
          if (shop_head_store)
          {
            calc_sect_hor_cont(ref erg, axis_project, "HEAD", depths_spl[0], spl_end);
            // A STORE head ends the method after its continuous pieces.
            return;
          }
          else
          {
            if (!CplArray.Contains<double>(depths_open, depths_spl[0]) || spl_end != spl_loc)
              calc_sect_hor_other(ref erg, axis_project, "HEAD", depths_spl[0], spl_end);
          }
        }
      }

    }

    /// <summary>
    /// Walks the records of `type` in erg and turns each segment of a record's AXIS list into one
    /// rectangular piece of the given depth, placed on the projection line.
    /// </summary>
    private static void calc_sect_hor_cont(ref DataItem erg, Vertex vx_project, string type, double depth, double splice)
    {
      if (erg == null)
        return;

      DataKey key1 = new DataKey();
      key1.set(type);
      DataItem di_item = erg.get(key1);

      object[] keys = new object[]{};
      if (di_item != null && di_item.isDir())
        di_item.getKeyList(ref keys);

      for (int i = 0; i < keys.Length; i++)
      {
        key1.set(keys[i]);
        
        DataItem tr_item = di_item.get(key1);
        if (tr_item != null && tr_item.isDir())
        {
          int recno = (int)keys[i];

          VertexArray axis = new VertexArray();
          tr_item.get("AXIS", ref axis);

          for (int j = 0; j < axis.len(); j++)
          {
            Vertex ax = axis.getVertex(j);

            // A head piece's length is the maximum X from Main.gVlExtmaxX of its segment; other
            // types use the segment's length along the arc.
            double width = type == "HEAD" ? Main.gVlExtmaxX(new VertexArray(ax)) : ax.bulgLen();

            // With several segments the end pieces lose half a splice and the middle pieces a
            // whole one; three segments of 1000 with splice 10 give 995, 990 and 995.
            if (axis.len() != 1)
            {
              if (j == 0 || j == axis.len() - 1)
                width -= 0.5 * splice;
              else
                width -= splice;
            }

            VertexArray vl = Main.gOutline(1, new Vector3d(), new double[] { width, depth });

            Point3d p = vx_project.lotp(ax.p1);
            // Every piece after the first starts half a splice further along X, leaving a gap of
            // one splice between pieces.
            if(axis.len() != 1)
              if (j != 0)
                p.x += 0.5 * splice;

            vl.move(p.asVector());

            // Pieces are keyed by segment index j, not by record number.
            erg.set(new object[] { "SECT_HOR" , type, j, "VL"}, vl);
          }
        }
      }
    }

    /// <summary>
    /// Draws one piece per record of `type`, reduced at both ends by half the width of the
    /// neighbouring mullions and by the splice.
    /// </summary>
    private static void calc_sect_hor_other(ref DataItem erg, Vertex vx_project, string type, double depth, double splice)
    {
      if (erg == null)
        return;

      DataKey key1 = new DataKey();
      key1.set(type);
      DataItem di_item = erg.get(key1);

      object[] keys = new object[]{};
      if (di_item != null && di_item.isDir())
        di_item.getKeyList(ref keys);
      // The pieces go after those already stored (an earlier depth), so each depth keeps its own.
      object[] drawn = new object[]{};
      erg.getKeyList(ref drawn, new object[] { "SECT_HOR", type });

      for (int i = 0; i < keys.Length; i++)
      {
        key1.set(keys[i]);
        DataItem other_item = di_item.get(key1);

        if (other_item != null && other_item.isDir())
        {
          int recno = (int)keys[i];

          Vertex axis = new Vertex();
          VertexArray axi = new VertexArray();

          // Transom records carry their axis as AXIS0 under record entry 0; sill and head use the
          // first edge of their AXIS list.
          if (type == "TRANSOM")
            erg.get(new object[] { type, recno, 0, "AXIS0" }, ref axis);
          else if (erg.get(new object[] { type, recno, "AXIS" }, ref axi))
            axis = axi.getVertex(0);

          double width1 = 0.0;
          double width2 = 0.0;
          // Record recno is placed between mullions recno and recno+1; a missing width reads as 0.
          erg.get(new object[] { "MULLION", recno, "WIDTH" }, ref width1);
          erg.get(new object[] { "MULLION", recno + 1, "WIDTH" }, ref width2);
          width1 *= 0.5; width2 *= 0.5;

          // Axis 1200, mullion widths 50 and 60 and splice 5 give 1200 − 25 − 30 − 10 = 1135,
          // starting 25 + 5 = 30 after the projected axis start.
          double width = axis.bulgLen() - width1 - width2 - 2.0 * splice;
          VertexArray vl = Main.gOutline(1, new Vector3d(), new double[] { width, depth });

          Point3d pt = vx_project.lotp(axis.p1);
          pt.x += width1 + splice;
          vl.move(pt.asVector());

          // The result is stored by loop position i after the pieces already stored, not by
          // record number.
          erg.set(new object[] { "SECT_HOR", type, drawn.Length + i, "VL" }, vl);
        }

      }

    }

    }
}
