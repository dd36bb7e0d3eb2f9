/*
 * Builds the vertical section that is drawn beside the front view, from rough-opening, gap,
 * receptor and transom settings in obj, and stores outlines and axes under "SECT_VERT" in erg.
 * cpl_front_calc_sect_vert moves the projection line to the right of the right-hand dimension
 * chains and the widest depth. It then outlines the mullion pieces between splices. Transom, sill
 * and head sections are handed to calc_sect_vert_transom first, because the receptor step
 * afterwards clips its outlines against the head and sill outlines stored there. erg must already
 * hold "ROUGH"/"VL" and any "MULLION", "TRANSOM", "SILL", "HEAD" and "RECEPTOR" entries it should
 * use.
 */
using System;
using DalreLor;

namespace SolriNia.Dialoge {
	/// <summary>
	/// FrontDlgを表し, FrontDlgの Calculations 系の
	/// 部分クラスを実現します.
	/// </summary>
	public partial class FrontDlg : Basics.CplForm {

		/// <summary>
		/// 正面図の垂直断面を計算し, 結果を erg の "SECT_VERT" に格納します.
		/// </summary>
		/// <param name="obj">対象データ</param>
		/// <param name="erg">計算結果</param>
		// cpl_front_calc_sect_vert
		public static void cpl_front_calc_sect_vert(DtaFilePointer obj, ref DataItem erg) {
			if (obj == null || erg == null) return;
			VertexArray bla = new VertexArray();
			Vertex vx_project;

			int nr = 0;
			DataItem erg_d;
			DataItem erg_d_r;

			double dim_dist;
			double dim_first;
			double dim_fac;
			double width_max;
			double d_x = 0;

			Vertex vl_mull_1;

			bool head;
			bool sill;
			bool store_head;

			string str;
			int index_mull = 0;
			DataKey key;
			DataItem erg_i;

			double roh;
			double gap_head;
			double gap_sill;

			bool r_flag_h;
			bool r_flag_s;
			double r_dim_h;
			double r_dim_s;

			double trans_width;
			double trans_width_store;

			double d_y;
			double d_height;

			Vertex ax_mull;
			VertexArray vl_lower_ouline;

			double[] hdim = new double[] { };
			Point3dArray splice = new Point3dArray();

			double hsplice;
			DataItem erg_s_i;

			object[] tags_2;

			int j;
			double splice_i;
			double[] adim_i;
			Vertex2Array vl_tmp;

			int i;
			Vertex vx;
			double len_i;

			VertexArray loutline;
			Point3d project_tmp;

			DataItem erg_t;
			object[] tags_nr;
			int ni;

			DataItem erg_ts_i;

			Vertex ax_rec;
			double width_rec;
			double depth_rec;
			double over_rec;
			VertexArray vl_transom;
			VertexArray loutline_rec;

			Point3d project_rec;
			Point3d axis0_rec;
			Vertex ax_rec_new;

			Point3dArray itx_rec_2;
			Vertex3Array itx_rec_3;

			// Vertex 3 of the rough outline becomes the section axis and vertex 1 becomes the
			// projection line; later points are projected onto it with lotp.
			erg.get(new object[] { "ROUGH", "VL" }, ref bla);
			vl_mull_1 = bla.getVertex(3);
			vx_project = bla.getVertex(1);
			object[] tags = new object[] { };
			erg_d = cpl_front_dim_sort(obj);
			if (erg_d != null && erg_d.isDir()) {
				erg_d_r = erg_d.get("RIGHT");
				if (erg_d_r != null && erg_d_r.isDir()) {
					erg_d_r.getKeyList(ref tags);
					nr = tags.Length;
				}
			}
			dim_dist = FrontDimControlDlg.cpl_front_dim_dist(obj);
			dim_first = 1;
			obj.lobjGet(new object[] { "SETTING", "DIM", "FIRSTFAC", "RIGHT" }, ref dim_first);
			dim_fac = 1.0;
			Main.acad_unit_cv(ref dim_fac, Main.acad_insunit(), lUnit.kInch);
			width_max = cpl_front_depth_max(obj);
			// The shift leaves room for the first-dimension factor plus one spacing per right
			// dimension chain, then the widest depth; e.g. dim_fac 1, dim_dist 10, dim_first 1, nr
			// 2, width_max 5 gives d_x = 35.
			d_x = dim_fac * dim_dist * (dim_first + nr) + width_max;
			vx_project.move(new Vector3d(d_x, 0));
			double zusatzVersatz = 0;
			VertexArray Versatz = new VertexArray();
			// The axis moves right by a third of the x start of mullion 1's axis, e.g. 30 gives
			// 10; with no such entry it stays put.
			if (erg.get(new object[] { "MULLION", 1, "AXIS" }, ref Versatz)) {
				zusatzVersatz = Versatz.getVertex(0).p1.x;
				if (zusatzVersatz != 0) zusatzVersatz /= 3;
			}
			vl_mull_1.move(new Vector3d(zusatzVersatz, 0));
			erg.set(new object[] { "SECT_VERT", "AXIS" }, vl_mull_1);
			erg.set(new object[] { "SECT_VERT", "PROJECT" }, vx_project);

			head = false;
			sill = false;
			obj.lobjGet(new object[] { "TRANSOM", "HEAD", "NBR" }, ref head);
			obj.lobjGet(new object[] { "TRANSOM", "SILL", "NBR" }, ref sill);
			store_head = false;
			// Only a head transom of style "STORE" later shortens the mullion by the head transom
			// width.
			if (head) {
				str = "";
				obj.lobjGet(new object[] { "TRANSOM", "HEAD", "STYLE" }, ref str);
				store_head = (str == "STORE");
			}
			if (sill) {
				str = "";
				obj.lobjGet(new object[] { "TRANSOM", "SILL", "STYLE" }, ref str);
			}

			key = new DataKey();
			key.set(new object[] { "MULLION" });
			erg_i = erg.get(key);
			object[] tags_mull = new object[] { };
			if (erg_i != null && erg_i.isDir()) {
				erg_i.getKeyList(ref tags_mull);
			}
			// index_mull ends as the largest integer mullion key, or 0 when there is none, and
			// picks the "DIFFER" width entry read below.
			foreach (object tk_m in tags_mull) {
				if (tk_m.GetType() == typeof(int) && index_mull < (int)tk_m) index_mull = (int)tk_m;
			}

			// rough dim
			roh = 0;
			gap_head = 0;
			gap_sill = 0;
			obj.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref roh);
			obj.lobjGet(new object[] { "GAP", "HEAD" }, ref gap_head);
			obj.lobjGet(new object[] { "GAP", "SILL" }, ref gap_sill);
			// receptor

			r_flag_h = false;
			r_flag_s = false;
			r_dim_h = 0;
			r_dim_s = 0;

			obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "NBR" }, ref r_flag_h);
			if (r_flag_h) {
				obj.lobjGet(new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, ref r_dim_h);
			}
			obj.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref r_flag_s);
			if (r_flag_s) {
				obj.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref r_dim_s);
			}

			trans_width = 0;
			trans_width_store = 0;
			key.set(new object[] { "TRANSOM", "DIFFER", 0 });
			if (obj.get(key) != null) {
				obj.lobjGet(new object[] { "TRANSOM", "DIFFER", 0, "WIDTH" }, ref trans_width_store);
			} else {
				obj.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref trans_width_store);
			}
			// trans_width comes from the per-mullion "DIFFER" entry when it exists, otherwise from
			// the head transom width.
			key.set(new object[] { "TRANSOM", "DIFFER", index_mull });
			if (obj.get(key) != null) {
				obj.lobjGet(new object[] { "TRANSOM", "DIFFER", index_mull, "WIDTH" }, ref trans_width);
			} else {
				obj.lobjGet(new object[] { "TRANSOM", "HEAD", "WIDTH" }, ref trans_width);
			}
			// The mullion runs from sill gap plus sill receptor deduction up to rough height minus
			// head gap and head receptor deduction; e.g. roh 2000, gap_head 10, r_dim_h 20,
			// gap_sill 5, r_dim_s 15 gives 20 to 1970, or 1920 with a store head of width 50.
			d_y = gap_sill + r_dim_s;
			d_height = roh - gap_head - r_dim_h;
			if (head) {
				if (store_head) d_height -= trans_width;
			}
			ax_mull = new Vertex(new Point3d(0, d_y), new Point3d(0, d_height));
			vl_lower_ouline = new VertexArray(ax_mull);
			// MULLION SPLICE

			obj.lobjGet(new object[] { "ROUGH", "SPLICE", "HOR" }, ref hdim);
			// Horizontal splice heights cut the mullion axis into several segments, one per piece.
			if (hdim.Length > 0) {
				foreach (double hsplice_l in hdim) {
					hsplice = (double)hsplice_l;
					splice.append(new Point3d(0, hsplice));
				}
				vl_lower_ouline = Main.gVlSplit(vl_lower_ouline, splice);
			}
			erg_s_i = cpl_front_depth_splice(obj, "MULLION");
			if (erg_s_i != null && erg_s_i.isDir()) {
				j = 0;
				tags_2 = new object[] { };
				erg_s_i.getKeyList(ref tags_2);
				// Keys of the splice result are read as strings; j counts across all keys and
				// depths so stored mullion indices run on without gaps.
				foreach (string tk_j in tags_2) {
					splice_i = 0;
					adim_i = new double[] { };
					erg_s_i.get(new object[] { tk_j, "SPLICE" }, ref splice_i);
					erg_s_i.get(new object[] { tk_j, "DEPTH" }, ref adim_i);
					for (int n = 0; n < adim_i.Length; n++) {
						vl_tmp = new Vertex2Array();
						for (i = 0; i < vl_lower_ouline.len(); i++) {
							vx = vl_lower_ouline.getVertex(i);
							len_i = vx.bulgLen();
							// With several segments, each end segment loses half a splice and each
							// inner one a full splice; e.g. splice 10 on three 500-long segments
							// gives 495, 490 and 495, while a single segment keeps its full
							// length.
							if (vl_lower_ouline.len() != 1) {
								if (i == 0 || i == vl_lower_ouline.len() - 1) {
									len_i -= 0.5 * splice_i;
								} else {
									len_i -= splice_i;
								}
							}
							loutline = Main.gOutline(1, new Vector3d(-adim_i[n], 0), new double[] { adim_i[n], len_i });
							project_tmp = new Point3d(vx.p1);
							if (vl_lower_ouline.len() != 1) {
								// Every segment but the first starts half a splice higher, so the
								// gaps sit centred on the split points.
								if (i != 0) project_tmp.y += 0.5 * splice_i;
							}
							project_tmp = vx_project.lotp(project_tmp);
							loutline.move(project_tmp.asVector());
							vl_tmp.append(loutline);
						}
						if (vl_tmp.len() > 0) {
							erg.set(new object[] { "SECT_VERT", "MULLION", j++,
							"VLL" }, vl_tmp);
						}
					}
				}
			}

			key.set(new object[] { "TRANSOM", 0 });
			erg_t = erg.get(key);
			tags_nr = new object[] { };
			if (erg_t != null && erg_t.isDir()) {
				erg_t.getKeyList(ref tags_nr);
			}
			// Each transom entry is sectioned under its own integer key; when erg_t is missing
			// tags_nr stays empty and the loop is skipped.
			for (ni = 0; ni < tags_nr.Length; ni++) {
				key.set(tags_nr[ni]);
				erg_ts_i = erg_t.get(key);
				if (erg_ts_i != null && erg_ts_i.isDir()) {
					calc_sect_vert_transom(ref erg, vx_project, erg_ts_i, "TRANSOM",
						(int)tags_nr[ni]);
				}
			}
			if (sill) {
				key.set(new object[] { "SILL", 0 });
				erg_ts_i = erg.get(key);
				if (erg_ts_i != null && erg_ts_i.isDir()) {
					calc_sect_vert_transom(ref erg, vx_project, erg_ts_i, "SILL", 0);
				}
			}
			if (head) {
				key.set(new object[] { "HEAD", 0 });
				erg_ts_i = erg.get(key);
				if (erg_ts_i != null && erg_ts_i.isDir()) {
					calc_sect_vert_transom(ref erg, vx_project, erg_ts_i, "HEAD", 0);
				}
			}
			// Receptors come after head and sill because they read "SECT_VERT"/tk/0/"VL"; if that
			// is absent vl_transom stays empty and no clipping happens.
			foreach (string tk in new string[] { "HEAD", "SILL" }) {
				key.set(new object[] { "RECEPTOR", tk });
				erg_t = erg.get(key);
				if (erg_t != null && erg_t.isDir()) {
					ax_rec = new Vertex();
					if (erg_t.get("AXIS0", ref ax_rec)) {
						width_rec = 0;
						depth_rec = 0;
						over_rec = 0;
						erg_t.get("WIDTH", ref width_rec);
						erg_t.get("DEPTH", ref depth_rec);
						erg_t.get("OVER", ref over_rec);
						vl_transom = new VertexArray();
						erg.get(new object[] { "SECT_VERT", tk, 0, "VL" }, ref vl_transom);
						loutline_rec = Main.gOutline(1, new Vector3d(0, 0),
							new double[] { depth_rec, width_rec });
						// The head receptor is turned half a turn and the sill receptor mirrored,
						// so the two face opposite ways along the section.
						if (tk == "HEAD") {
							loutline_rec.rotate(Math.PI);
						} else {
							loutline_rec.mirror(0.5 * Math.PI);
						}
						project_rec = vx_project.lotp(ax_rec.p1);
						loutline_rec.move(project_rec.asVector());
						// Both the outline and the new axis are shifted by the overhang, keeping
						// them aligned.
						loutline_rec.move(new Vector3d(over_rec, 0));
						axis0_rec = project_rec.move(new Vector3d(-depth_rec, 0));
						ax_rec_new = new Vertex(project_rec, axis0_rec);
						ax_rec_new.move(new Vector3d(over_rec, 0));
						// When the receptor outline crosses the transom outline, it is replaced by
						// the first region of their difference; if gRegionDiff fails the unclipped
						// outline is stored.
						if (vl_transom.len() > 0) {
							itx_rec_2 = loutline_rec.intersectWith(vl_transom,
								VertexIntFlag.kAll);
							if (itx_rec_2.len() > 0) {
								itx_rec_3 = new Vertex3Array();
								if (Main.gRegionDiff(new Vertex2Array(loutline_rec),
									new Vertex2Array(vl_transom), ref itx_rec_3)) {
									loutline_rec = itx_rec_3.getVertex2Array(0)
										.getVertexArray(0);
								}
							}
						}
						erg.set(new object[] { "SECT_VERT", "RECEPTOR", tk, "VL" },
							loutline_rec);
						erg.set(new object[] { "SECT_VERT", "RECEPTOR", tk, "AXIS" },
							ax_rec_new);
					}
				}
			}
		}
		/// <summary>
		/// Stores one transom, sill or head section as a depth-by-width rectangle centred
		/// vertically on the projected start of AXIS0 and reaching depth to its left; e.g. width 60
		/// spans 30 below to 30 above, and the stored axis runs from that point to depth further
		/// left.
		/// </summary>
		private static void calc_sect_vert_transom(ref DataItem erg,
			Vertex vx_project, DataItem erg_t_i, string type, int nr) {

			if (erg_t_i == null || erg == null) return;

			Vertex vx_axis = new Vertex();
			double width = 0;
			double depth = 0;
			erg_t_i.get("AXIS0", ref vx_axis);
			erg_t_i.get("WIDTH", ref width);
			erg_t_i.get("DEPTH", ref depth);

			VertexArray loutline = Main.gOutline(1, new Vector3d(-depth,
				-0.5 * width), new double[] { depth, width });

			Point3d p_float = vx_project.lotp(vx_axis.p1);

			loutline.move(p_float.asVector());

			Vertex axis = new Vertex(p_float, p_float.move(new Vector3d(-depth, 0)));
			erg.set(new object[] { "SECT_VERT", type, nr, "VL" }, loutline);
			erg.set(new object[] { "SECT_VERT", type, nr, "AXIS" }, axis);
		}
	}
}
