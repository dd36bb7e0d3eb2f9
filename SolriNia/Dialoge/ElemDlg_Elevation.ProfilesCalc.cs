/*
 * Builds a table of cross-section entries for two side-by-side elevation profiles, a window and
 * then a door, from profile dimensions and panel settings in the configuration. Each pass reads
 * the frame and sash dimensions for its element type and fills parameter items. Each item goes
 * through cpl_elem_cs_bar_data to produce a section object, which is stored under a running index
 * with a placement matrix. Panel entries reuse one panel section and carry a length parameter
 * computed from the neighbouring pieces. Missing dimensions count as zero in placement arithmetic
 * but are stored unchanged in the parameter items.
 */
using System;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public partial class ElemDlg_Elevation : CplForm
	{
		/// <summary>
		/// Returns a DataItem keyed by consecutive indices from 0, each holding OBJ and MTX, plus
		/// MODE ("FRAME" or "SASH") for frame and sash pieces, or PARM for panels; gaskets get
		/// neither. Each pass adds 15 entries, so the window uses 0–14 and the door 15–29.
		/// </summary>
		public static DataItem cpl_elem_profiles_calc()
		{
			DataItem cs = new DataItem();
			// Profile data is the only source of frame and sash sizes; if it is null or not a
			// directory, every dimension below stays null.
			DataItem profile = cpl_elem_profile_data();

			// These stay 0 unless cfgGet assigns them; the panel thickness sizes the shared panel
			// section, while inset and VT shift panel end points.
			double pWidth = 0;
			double pDepth = 0;
			double pVT = 0;
			Main.cfgGet(new string[] { "*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK" }, ref pWidth);
			Main.cfgGet(new string[] { "*ELEM*", "PROFILE", "INFILL", "PANEL", "INSET" }, ref pDepth);
			Main.cfgGet(new string[] { "*ELEM*", "PROFILE", "INFILL", "PANEL", "VT" }, ref pVT);

			DataItem csp = cpl_elem_cs_panel_data(pWidth);
			DataItem panelParm = new DataItem();
			panelParm.set("CNS", "V");

			// Reference span for the elevation: the fixed frame sits at 1000, the middle bar at
			// 0.60 × 1000 = 600 and the sash bar at 0.30 × 1000 = 300.
			double d = 1000;
			int idx = 0;
			// 270 degrees in radians (3π/2), used as the rotation for every setToSRM placement.
			double ang = (270 * Math.PI / 180);
			// The two points differ only in the sign of X; pieces with OKTANT 0 are placed with
			// p3d1 and pieces with OKTANT 4 with p3d0.
			Point3d p3d0 = new Point3d(1, 1, 1);
			Point3d p3d1 = new Point3d(-1, 1, 1);
			Matrix3d m = new Matrix3d();

			// The window pass runs first, then the door pass, which fixes the index order of the
			// entries.
			foreach (bool door in new bool[]{ false, true })
			{
				// Shifts the door pass along X by 0.50 × 1000 = 500, so the door profile sits
				// beside the window at X 500.
				Vector3d v3d = new Vector3d((door ? 0.50 : 0.00) * d, 0.00);

				double?
					b0 = null, b1 = null,
					w = null,
					stubWidth = null,
					stubDepth = null,
					sashB0 = null,
					sashB1 = null,
					sashDepth = null,
					overFix = null,
					over = null,
					vt_s = null,
					primWidth = null,
					primDepth = null;

				DataItem elemDef = null;
				// The DOOR or WINDOW subtree supplies the frame, bar and sash widths, depths,
				// overlaps and VT offset for this pass.
				if (profile != null && profile.isDir())
				{
					elemDef = profile.get(door ? "DOOR" : "WINDOW");
					if (elemDef != null && elemDef.isDir())
					{
						elemDef.get(new string[] { "FRAME", "B0" }, ref b0);
						elemDef.get(new string[] { "FRAME", "B1" }, ref b1);
						elemDef.get(new string[] { "FRAME", "DEPTH" }, ref w);

						elemDef.get(new string[] { "FRAME", "BAR", "B0" }, ref stubWidth);
						elemDef.get(new string[] { "FRAME", "BAR", "DEPTH" }, ref stubDepth);

						elemDef.get(new string[] { "SASH", "B0" }, ref sashB0);
						elemDef.get(new string[] { "SASH", "B1" }, ref sashB1);

						elemDef.get(new string[] { "SASH", "DEPTH" }, ref sashDepth);

						elemDef.get(new string[] { "SASH", "FB0" }, ref overFix);
						elemDef.get(new string[] { "SASH", "FB1" }, ref over);
						elemDef.get(new string[] { "SASH", "VT" }, ref vt_s);

						elemDef.get(new string[] { "SASH", "BAR", "B0" }, ref primWidth);
						elemDef.get(new string[] { "SASH", "BAR", "DEPTH" }, ref primDepth);
					}
				}

				DataItem frame = new DataItem();
				frame.set("PTYPE", "FRAME");
				frame.set("DOOR", door);
				frame.set("OKTANT", 0);
				frame.set("WIDTH", b1);
				frame.set("DEPTH", w);
				frame.set(new string[] { "NB2", "TYPE" }, "SASH");
				frame.set(new string[] { "NB2", "DOOR" }, door);
				frame.set("OVER", over);
				frame.set("VT0", vt_s);

				// The resulting section object and the current matrix are stored together under
				// the same index.
				DataItem obj = cpl_elem_cs_bar_data(frame);

				m.setToSRM(p3d1, ang, v3d);
				cs.set(new object[] { idx, "OBJ" }, obj);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "FRAME");
				idx++;

				// The fixed-side frame uses the B0 width, with no overlap, no VT and a FIX
				// neighbour, placed at the far end of the span.
				DataItem fix = new DataItem();
				fix.set("PTYPE", "FRAME");
				fix.set("DOOR", door);
				fix.set("OKTANT", 4);
				fix.set("WIDTH", b0);
				fix.set("DEPTH", w);
				fix.set(new string[] { "NB2", "TYPE" }, "FIX");
				fix.set(new string[] { "NB2", "DOOR" }, 0);
				fix.set("OVER", 0d);
				fix.set("VT0", 0d);
				DataItem obj2 = cpl_elem_cs_bar_data(fix);

				m.setToSRM(p3d0, ang, v3d.sum(new Vector3d(0, d)));
				cs.set(new object[] { idx, "OBJ" }, obj2);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "FRAME");
				idx++;

				DataItem gasket1 = new DataItem();
				gasket1.set("PTYPE", "GASKET");
				gasket1.set("MAIN", "FRAME");
				gasket1.set("BAS_TYPE", "BAR");
				gasket1.set("DOOR", door);
				gasket1.set("OKTANT", 4);
				gasket1.set("WIDTH", b0);
				gasket1.set("DEPTH", w);
				gasket1.set("VT0", 0d);

				DataItem obj3 = cpl_elem_cs_bar_data(gasket1);

				// Seats this gasket inside the fixed frame; for example, with B0 = 60 it sits at Y
				// 1000 − 60 = 940.
				m.setToSRM(p3d0, ang, v3d.sum(new Vector3d(0, d - (b0 ?? 0))));
				cs.set(new object[] { idx, "OBJ" }, obj3);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				// Middle frame bar between the sash side (NB2, carrying the sash VT) and the fixed
				// side (NB1, VT 0), centred at Y 600.
				DataItem stub1 = new DataItem();
				stub1.set("PTYPE", "BAR");
				stub1.set("MAIN", "FRAME");
				stub1.set("DOOR", door);
				stub1.set("OKTANT", 0);
				stub1.set("WIDTH", stubWidth);
				stub1.set("DEPTH", stubDepth);
				stub1.set(new string[] { "NB2", "TYPE" }, "SASH");
				stub1.set(new string[] { "NB2", "DOOR" }, door);
				stub1.set(new string[] { "NB2", "VT" }, vt_s);
				stub1.set(new string[] { "NB1", "TYPE" }, "FIX");
				stub1.set(new string[] { "NB1", "DOOR" }, door);
				stub1.set(new string[] { "NB1", "VT" }, 0d);
				DataItem obj4 = cpl_elem_cs_bar_data(stub1);

				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(0, (0.60 * d))));
				cs.set(new object[] { idx, "OBJ" }, obj4);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "FRAME");
				idx++;

				DataItem gasket2 = new DataItem();
				gasket2.set("PTYPE", "GASKET");
				gasket2.set("MAIN", "FRAME");
				gasket2.set("BAS_TYPE", "AXIS");
				gasket2.set("DOOR", door);
				gasket2.set("OKTANT", 0);
				gasket2.set("WIDTH", stubWidth);
				gasket2.set("DEPTH", stubDepth);
				gasket2.set("VT", 0d);

				DataItem obj5 = cpl_elem_cs_bar_data(gasket2);

				// Offset by half the bar width, for example 600 + 80/2 = 640 for an 80-wide bar.
				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(0, (0.60 * d) + (0.5 * (stubWidth ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, obj5);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				// Panel end points run from the fixed frame edge to the middle bar edge, each
				// pushed inward by the inset. With B0 60, inset 15 and bar width 80, the Y values
				// are 1000 − 45 = 955 and 600 + 25 = 625. Both points share X and the same door
				// shift, so the length is 330.
				Point3d p3d2 = new Point3d(-pVT, d - ((b0 ?? 0) - pDepth)).move(v3d);
				Point3d p3d3 = new Point3d(-pVT, (0.60 * d) + ((0.5 * (stubWidth ?? 0)) - pDepth)).move(v3d);

				panelParm.set("L", p3d2.distanceTo(p3d3));
				// Panel axes are set to negative global Y, global X and global Z, with the origin
				// at the fixed-frame end.
				m.setCoordSystem(p3d2, new Vector3d(Vector3d.kYAxis).scale(-1.0), Vector3d.kXAxis, Vector3d.kZAxis);
				cs.set(new object[] { idx, "OBJ" }, csp);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "PARM" }, panelParm);
				idx++;

				// The outer sash is placed at the frame width minus its overlap, so B1 70 and
				// overlap 8 give Y 62, shifted along X by the negated sash VT.
				DataItem sashExt = new DataItem();
				sashExt.set("PTYPE", "SASH");
				sashExt.set("DOOR", door);
				sashExt.set("OKTANT", 0);
				sashExt.set("WIDTH", sashB1);
				sashExt.set("DEPTH", sashDepth);
				sashExt.set("OVER", over);
				sashExt.set("VT", vt_s);
				sashExt.set("VT0", vt_s);
				sashExt.set("DEPTH0", w);

				DataItem sash1 = cpl_elem_cs_bar_data(sashExt);

				// Unary minus binds before ??, so a missing VT gives a null negation and falls
				// back to 0.
				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (b1 ?? 0) - (over ?? 0))));
				cs.set(new object[] { idx, "OBJ" }, sash1);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "SASH");
				idx++;

				DataItem sashInt = new DataItem();
				sashInt.set("PTYPE", "SASH");
				sashInt.set("DOOR", door);
				sashInt.set("OKTANT", 4);
				sashInt.set("WIDTH", sashB0);
				sashInt.set("DEPTH", sashDepth);
				sashInt.set("OVER", overFix);
				sashInt.set("VT", vt_s);
				sashInt.set("VT0", vt_s);
				sashInt.set("DEPTH0", stubDepth);

				DataItem sash2 = cpl_elem_cs_bar_data(sashInt);

				// The inner sash starts at the middle bar edge, less its own overlap: 600 − (40 −
				// 5) = 565 for bar width 80 and FB0 5.
				m.setToSRM(p3d0, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (0.60 * d) - ((0.5 * (stubWidth ?? 0)) - (overFix ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, sash2);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "SASH");
				idx++;

				// Sash bar centred at Y 300, sharing the sash VT offset in X.
				DataItem bar1 = new DataItem();
				bar1.set("PTYPE", "BAR");
				bar1.set("MAIN", "SASH");
				bar1.set("DOOR", door);
				bar1.set("OKTANT", 0);
				bar1.set("WIDTH", primWidth);
				bar1.set("DEPTH", primDepth);

				DataItem obj6 = cpl_elem_cs_bar_data(bar1);

				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (0.30 * d))));
				cs.set(new object[] { idx, "OBJ" }, obj6);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "MODE" }, "SASH");
				idx++;

				DataItem gasket3 = new DataItem();
				gasket3.set("PTYPE", "GASKET");
				gasket3.set("MAIN", "SASH");
				gasket3.set("BAS_TYPE", "BAR");
				gasket3.set("DOOR", door);
				gasket3.set("OKTANT", 0);
				gasket3.set("WIDTH", sashB1);
				gasket3.set("DEPTH", sashDepth);
				gasket3.set("VT0", 0d);

				DataItem obj7 = cpl_elem_cs_bar_data(gasket3);

				// Sits past the outer sash face: B1 + (sash B1 − overlap), for example 70 + (80 −
				// 8) = 142.
				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (b1 ?? 0) + ((sashB1 ?? 0) - (over ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, obj7);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				DataItem gasket4 = new DataItem();
				gasket4.set("PTYPE", "GASKET");
				gasket4.set("MAIN", "SASH");
				gasket4.set("BAS_TYPE", "BAR");
				gasket4.set("DOOR", door);
				gasket4.set("OKTANT", 4);
				gasket4.set("WIDTH", sashB0);
				gasket4.set("DEPTH", sashDepth);
				gasket4.set("VT0", 0d);

				DataItem obj8 = cpl_elem_cs_bar_data(gasket4);

				// Mirrors the previous gasket on the inner sash, measured back from the inner sash
				// start by sash B0 less FB0.
				m.setToSRM(p3d0, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (0.60 * d) - (0.5 * (stubWidth ?? 0)) - ((sashB0 ?? 0) - (overFix ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, obj8);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				DataItem gasket5 = new DataItem();
				gasket5.set("PTYPE", "GASKET");
				gasket5.set("MAIN", "SASH");
				gasket5.set("BAS_TYPE", "AXIS");
				gasket5.set("DOOR", door);
				gasket5.set("OKTANT", 4);
				gasket5.set("WIDTH", primWidth);
				gasket5.set("DEPTH", primDepth);
				gasket5.set("VT0", 0d);

				DataItem obj9 = cpl_elem_cs_bar_data(gasket5);

				m.setToSRM(p3d0, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (0.30 * d) - (0.5 * (primWidth ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, obj9);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				DataItem gasket6 = new DataItem();
				gasket6.set("PTYPE", "GASKET");
				gasket6.set("MAIN", "SASH");
				gasket6.set("BAS_TYPE", "AXIS");
				gasket6.set("DOOR", door);
				gasket6.set("OKTANT", 0);
				gasket6.set("WIDTH", primWidth);
				gasket6.set("DEPTH", primDepth);
				gasket6.set("VT0", 0d);

				DataItem obj10 = cpl_elem_cs_bar_data(gasket6);

				m.setToSRM(p3d1, ang, v3d.sum(new Vector3d(-vt_s ?? 0, (0.30 * d) + (0.5 * (primWidth ?? 0)))));
				cs.set(new object[] { idx, "OBJ" }, obj10);
				cs.set(new object[] { idx, "MTX" }, m);
				idx++;

				// The sash panels sit further out in X by pVT plus the sash VT. This first one
				// spans from the sash bar edge to the outer sash gasket face, each end moved by
				// the inset.
				Point3d p3d4 = new Point3d(-(pVT + (vt_s ?? 0)), (0.30 * d) - ((0.5 * (primWidth ?? 0)) - pDepth)).move(v3d);
				Point3d p3d5 = new Point3d(-(pVT + (vt_s ?? 0)), (b1 ?? 0) - (over ?? 0) + (sashB1 ?? 0) - pDepth).move(v3d);

				panelParm.set("L", p3d4.distanceTo(p3d5));
				m.setCoordSystem(p3d4, new Vector3d(Vector3d.kYAxis).scale(-1.0), Vector3d.kXAxis, Vector3d.kZAxis);
				cs.set(new object[] { idx, "OBJ" }, csp);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "PARM" }, panelParm);
				idx++;

				// The second sash panel spans from the inner sash face to the opposite edge of the
				// sash bar.
				Point3d p3d6 = new Point3d(-(pVT + (vt_s ?? 0)), (0.60 * d) - ((0.5 * (stubWidth ?? 0)) - (overFix ?? 0)) - ((sashB0 ?? 0) - pDepth)).move(v3d);
				Point3d p3d7 = new Point3d(-(pVT + (vt_s ?? 0)), (0.30 * d) + ((0.5 * (primWidth ?? 0)) - pDepth)).move(v3d);

				panelParm.set("L", p3d6.distanceTo(p3d7));
				m.setCoordSystem(p3d6, new Vector3d(Vector3d.kYAxis).scale(-1.0), Vector3d.kXAxis, Vector3d.kZAxis);
				cs.set(new object[] { idx, "OBJ" }, csp);
				cs.set(new object[] { idx, "MTX" }, m);
				cs.set(new object[] { idx, "PARM" }, panelParm);
				idx++;
			}

			// Both passes share one index counter, so door entries continue after the window's
			// last index.
			return cs;
		}
	}
}
