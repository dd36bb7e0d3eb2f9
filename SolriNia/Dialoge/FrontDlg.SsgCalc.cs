/*
 * Works out, for each mullion, the sill, each transom and the head, which parts of the VLL line
 * sets stored in erg are visible and which are hidden, and writes them back to erg as "VIS" and
 * "HID" entries. Flags read from obj decide which profiles are handled. For each handled profile,
 * a rectangle around the extent of its VLL lines is merged with the panel outlines of the
 * neighbouring fields into one region, and gVlHide splits every VLL polyline against that region.
 * The passes must run in the order written, because the field lists vvlb and vvlb2 carry over from
 * one column or row to the next. The head pass also reuses whatever row the earlier passes left in
 * vvlb.
 */
using System.Collections;
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;
namespace SolriNia.Dialoge {
	/// <summary>Summary description for FrontDlg.</summary>	
	public partial class FrontDlg : CplForm {
		/// <summary>
		/// Returns without changes when either argument is null. Reads settings from obj, reads
		/// field panels and VLL line sets from erg, and adds VIS/HID entries to erg. A profile
		/// whose extent does not yield exactly two points gets no entries.
		/// </summary>
		public static void cpl_front_calc_ssg(DalreLor.DtaFilePointer obj, ref DalreLor.DataItem erg) {
			if ((obj == null) || (erg == null)) {
			return;}
			int Int_Nr_Mul = 0;
			int Int_Nr_Tra = 0;
			bool Head_Nr=false;
			bool Sill_Nr=false;
			int[] Sp_mul;
			int[] Sp_tra;
			bool record;
			int n_local;
			int n_global;
			// A missing NBR entry leaves its count at 0. After the +1, Int_Nr_Mul is the number of
			// field columns and Int_Nr_Tra the number of field rows; for example, two intermediate
			// mullions give Int_Nr_Mul = 3.
			obj.lobjGet(new object[] {"MULLION","INT","NBR"},ref Int_Nr_Mul);
			Int_Nr_Mul=Int_Nr_Mul+1;
			obj.lobjGet(new object[] {"TRANSOM","INT","NBR"},ref Int_Nr_Tra);
			Int_Nr_Tra += 1;
			obj.lobjGet(new object[] {"TRANSOM","HEAD","NBR"},ref Head_Nr);
			obj.lobjGet(new object[] {"TRANSOM","SILL","NBR"},ref Sill_Nr);
			// There is one flag per vertical and per horizontal profile. Sp_mul[0] and
			// Sp_mul[Int_Nr_Mul] are the outer mullions, Sp_tra[0] is the sill and
			// Sp_tra[Int_Nr_Tra] is the head, and the indices between are intermediate profiles.
			// With Int_Nr_Mul = 3, Sp_mul has the four slots 0..3.
			Sp_mul= new int[Int_Nr_Mul + 1];
			Sp_tra= new int[Int_Nr_Tra + 1];
			record=true;
			n_local=1;
			// A missing entry counts the same as a nonzero value, so the flag defaults to on and
			// only an explicit 0 turns it off.
			if(!(obj.lobjGet(new object[] {"MULLION","OUT","SSG"},ref n_local))||(n_local!=0))
				record=true;
			else
				record=false;

			Sp_mul[0]=(record ? 1 : 0);
			Sp_mul[Int_Nr_Mul]=(record ? 1 : 0);

			if(!(obj.lobjGet(new object[] {"MULLION","INT","SSG"},ref n_local))||(n_local!=0))
				record=true;
			else
				record=false;

			// n_local is the loop counter here and the lookup target further down; the later loops
			// count with n_global so the two uses do not collide.
			for(n_local=1;n_local<Int_Nr_Mul;n_local++)
				Sp_mul[n_local]=(record ? 1 : 0);
			// A DIFFER entry can only clear a flag that is already set; it never sets one that OUT
			// or INT cleared. For example, OUT SSG = 0, no INT entry and DIFFER 1 SSG = 0 give
			// Sp_mul = [0,0,1,0] when Int_Nr_Mul = 3.
			for(n_global=0;n_global<=Int_Nr_Mul;n_global++)
			{
				if(Sp_mul[n_global]!=0)
				{
					Sp_mul[n_global]=(!(obj.lobjGet(new object[] {"MULLION","DIFFER",n_global,"SSG"},ref n_local))||(n_local!=0)) ? 1 : 0;
				}
			}
			// The head and sill flags come from their own entries only; the DIFFER loop below can
			// still clear them, since it also runs over indices 0 and Int_Nr_Tra.
			Sp_tra[Int_Nr_Tra]=(!(obj.lobjGet(new object[] {"TRANSOM","HEAD","SSG"},ref n_local))||(n_local!=0)) ? 1 : 0;
			Sp_tra[0]=(!(obj.lobjGet(new object[] {"TRANSOM","SILL","SSG"},ref n_local))||(n_local!=0)) ? 1 : 0;

			if(!(obj.lobjGet(new object[] {"TRANSOM","INT","SSG"},ref n_local))||(n_local!=0))
				record=true;
			else
				record=false;

			for(n_local=1;n_local<Int_Nr_Tra;n_local++)
				Sp_tra[n_local]=(record ? 1 : 0);
			for(n_global=0;n_global<=Int_Nr_Tra;n_global++)
			{
				if(Sp_tra[n_global]!=0)
				{
					Sp_tra[n_global]=(!(obj.lobjGet(new object[] {"TRANSOM","DIFFER",n_global,"SSG"},ref n_local))||(n_local!=0)) ? 1 : 0;
				}
			}

			int Nr;
			int ccc;
			int ccc_;
			int cc_;
			Vertex3Array vvlb;
			Vertex3Array vvlb2;
			Vertex3Array ver_3array_save_union; 
			Vertex2Array ver_2array;
			Vertex2Array ver_2array_save_union;
			Vertex2Array ver_2array_save_head;
			Vertex2Array ver_2array_save_sill;
			Vertex2Array ver_2array_save_right;
			VertexArray ver_array;
			VertexArray veraaa;
			Point3dArray point3d_farbstreifen_st_arr = new Point3dArray();
			ArrayList test1;
			Vertex2Array ver_2array_vll;
			Vertex2Array ver_2array_hide;

			// vvlb holds the panel outlines of the column to the right of mullion cc_, and vvlb2
			// those of the column to its left. vvlb starts empty, so the left outer mullion has
			// fields on one side only.
			vvlb = new Vertex3Array();
			for(cc_ = 0;cc_ <= Int_Nr_Mul; cc_++)
			{
				// A column's fields are gathered when either mullion bordering it is flagged. This
				// way, when mullion cc_+1 is handled next, vvlb2 already holds the column between
				// the two. Whenever vvlb2 is read, it holds column cc_-1.
				if(Sp_mul[cc_] != 0 || cc_ != Int_Nr_Mul && Sp_mul[cc_ + 1] != 0)
				{
					vvlb2=new Vertex3Array(vvlb);
					vvlb.setLogicalLength(0);
					// For the right outer mullion no column lies to its right, so vvlb stays empty
					// and only the left fields count.
					if(cc_ < Int_Nr_Mul)// field will be not after last column:
						{
						for(ccc = 0;ccc < Int_Nr_Tra; ccc++)
						{// 1. Fields
							ver_array = new VertexArray(); // keep it here
							// A field without its own panel falls back to the cell returned by
							// cpl_front_cell_base, used only when that result is a two-part
							// column/row index.
							if(!(erg.
								get(new object[] {"FIELD",cc_,ccc,"PANEL"},ref ver_array))){
							//if next field will be 1. field according to polygon:
							int[] fieldIndex = cpl_front_cell_base(
								obj, "FIELD", cc_, ccc);
							if (fieldIndex.Length == 2)
								erg.
									get(new object[] {"FIELD",
									fieldIndex[0], fieldIndex[1],
									"PANEL"},
									ref ver_array);
							}
							// Fields that end up with no outline are left out of the merge.
							if (ver_array.len() > 0)
								vvlb.append(new Vertex2Array(ver_array));
						}
					}
					/// jetzt die Sprossenstege
					// 2. Profil
					if(Sp_mul[cc_] != 0)
					{
						// Ausdehnung des Steges schaffen
						ver_2array = new Vertex2Array();
						if (erg.
							get(new object[] {"MULLION",cc_,"VLL"},
							ref ver_2array)
							&& ver_2array.len() != 0)
						{
							// The region is built only when gVllExtmax yields exactly two corner
							// points; otherwise this mullion gets no VIS/HID entries.
							test1 = Main.gVllExtmax(ver_2array);
							point3d_farbstreifen_st_arr = new Point3dArray();
							if(  point3d_farbstreifen_st_arr.
								fromArrayList(test1)
								&& (point3d_farbstreifen_st_arr).len()==2 )
							{// ein rechteck spannen, sonst ist der interne UNION-Algorithmus "schlechter"
								// Turns the two corners into a four-point outline in the order p0,
								// (p1.x, p0.y), p1, (p0.x, p1.y). For example, corners (0,0) and
								// (50,2000) give (0,0), (50,0), (50,2000), (0,2000).
								point3d_farbstreifen_st_arr.insertAt(1,new Point3d(((Point3d)test1[1]).x, ((Point3d)test1[0]).y));
								point3d_farbstreifen_st_arr.append(new Point3d(((Point3d)test1[0]).x, ((Point3d)test1[1]).y));
								veraaa= new VertexArray();
								veraaa.fromPoints(point3d_farbstreifen_st_arr, true);
								VertexArray veraaa_aaa = new VertexArray(veraaa);
								// The region starts as two outlines of the rectangle, one offset
								// by 10 and one by 5, held together in one Vertex2Array.
								veraaa_aaa.offset(10,true);
								veraaa.offset(5,true);
								ver_2array_save_union = new Vertex2Array(veraaa_aaa);
								ver_2array_save_union.append(veraaa);
								ver_3array_save_union = new Vertex3Array();

								// Fields to the left are merged first, then fields to the right.
								// Each successful union replaces the region with only the first
								// outline of its result. A failed union leaves the region as it
								// was.
								for (ccc_ = 0; ccc_ < vvlb2.len(); ccc_++)// Gesamtfarbstreifen bestimmen
									if (Main.gRegionUnion( ver_2array_save_union,
										vvlb2.
											getVertex2Array(ccc_),
										ref ver_3array_save_union))
										ver_2array_save_union
											= ver_3array_save_union.
											getVertex2Array(0);
								for (ccc_ = 0; ccc_ < vvlb.len(); ccc_++)
									if (Main.gRegionUnion(	ver_2array_save_union,
										vvlb.
											getVertex2Array(ccc_),
										ref ver_3array_save_union))
										ver_2array_save_union
											= ver_3array_save_union.
												getVertex2Array(0);


								// Visible and hidden pieces of all VLL polylines of this mullion
								// are collected into one array each.
								VertexArray veraaa_visible_aaa = new VertexArray(),
									veraaa_hid_aaa = new VertexArray();

								for (ccc_ = 0; ccc_ < ver_2array.len(); ccc_++)
								{
									// teste scan Segment gegen Farbstreifen:
									Vertex2Array ver_2array_visible = new
										Vertex2Array(),
										ver_2array_hid = new Vertex2Array();

									// When gVlHide returns false, that polyline adds nothing to
									// either result.
									if (Main.gVlHide(ver_2array.
										getVertexArray(ccc_),
										ver_2array_save_union,
										ref ver_2array_visible,
										ref ver_2array_hid))
									{
										for (Nr = 0;
											Nr < ver_2array_visible.len();
											Nr++)
										{
											veraaa_visible_aaa.append(
												ver_2array_visible.getVertexArray(Nr));
										}
										for (Nr = 0;
											Nr < ver_2array_hid.len();
											Nr++)
										{
											veraaa_hid_aaa.append(
												ver_2array_hid.getVertexArray(Nr));
										}
									}
								}
								// Both entries are written even when they are empty.
								erg
									.set(new object[] {"MULLION", cc_, "VIS"}, veraaa_visible_aaa);
								erg
									.set(new object[] {"MULLION", cc_, "HID"}, veraaa_hid_aaa);
							}
						}
					}
					}
			}
			// Clears the column fields before the horizontal passes, which reuse vvlb for rows.
			vvlb.setLogicalLength(0);
			// Row 0 is gathered when either the sill or the profile above it is flagged, so the
			// first internal-row pass finds it in vvlb2. When Int_Nr_Tra is 1, Sp_tra[1] is the
			// head flag.
			if(Sp_tra[0]!=0||Sp_tra[1]!=0)
			{
				for(ccc = 0;ccc < Int_Nr_Mul; ccc++)
				{// 1. Fields + SILL:
					ver_array = new VertexArray();
					if (!erg.
						get(new object[] {"FIELD",ccc,0,"PANEL"},ref ver_array)){
					//if next field will be 1. field according to polygon:
					int[] fieldIndex = cpl_front_cell_base(
						obj, "FIELD", ccc, 0);
					if (fieldIndex.Length == 2)
						erg.
							get(new object[] {"FIELD",
							fieldIndex[0], fieldIndex[1],
							"PANEL"},
							ref ver_array);
					}
					if (ver_array.len() > 0)
						vvlb.append(new Vertex2Array(ver_array));
				}
			}
			// Unlike the mullions, the sill gets one rectangle spanning the VLL lines of every
			// column, merged with the row-0 fields only.
			if(Sill_Nr!=false&&Sp_tra[0]!=0)
			{// Holldurchlaesse
				// 2. Profil
				ver_2array_save_sill = new Vertex2Array();
				for(ccc = 0;ccc < Int_Nr_Mul; ccc++)
				{
					ver_2array_vll = new Vertex2Array();
					if(erg.get(new object[] {"SILL",ccc,"VLL"},ref ver_2array_vll))
						if (ver_2array_vll.len() > 0)
							ver_2array_save_sill.append(ver_2array_vll);
				}

				// Ausdehnung des Steges schaffen
				test1 = Main.gVllExtmax(ver_2array_save_sill);
				// If the pooled extent does not give exactly two points, no SILL entries are
				// written.
				point3d_farbstreifen_st_arr = new Point3dArray();
				if (point3d_farbstreifen_st_arr.fromArrayList(test1)
					&& point3d_farbstreifen_st_arr.len() == 2)
				{
				point3d_farbstreifen_st_arr.insertAt(1,new Point3d(((Point3d)test1[1]).x, ((Point3d)test1[0]).y));
				point3d_farbstreifen_st_arr.append(new Point3d(((Point3d)test1[0]).x, ((Point3d)test1[1]).y));
				veraaa= new VertexArray();
				veraaa.fromPoints(point3d_farbstreifen_st_arr, true);
				VertexArray veraaa_aaa = new VertexArray(veraaa);
				veraaa_aaa.offset(10,true);
				veraaa.offset(5,true);
				ver_2array_save_union = new Vertex2Array(veraaa_aaa);
				ver_2array_save_union.append(veraaa);
				ver_3array_save_union = new Vertex3Array();
				// Uses the same keep-first-outline rule as the mullion merge.
				for(ccc_ = 0;ccc_ < vvlb.len(); ccc_++)
					if(Main.gRegionUnion(ver_2array_save_union,
						vvlb.getVertex2Array(ccc_),
						ref ver_3array_save_union))
						ver_2array_save_union
							= ver_3array_save_union.getVertex2Array(0);
				
				// Each column's SILL lines are split against the same full-width region and stored
				// under that column.
				for(ccc_ = 0;ccc_ < Int_Nr_Mul;ccc_++)
				{
					ver_2array_vll = new Vertex2Array();
					if(erg.get(new object[] {"SILL",ccc_,"VLL"},ref ver_2array_vll))
					if (ver_2array_vll.len() != 0)
					{
						VertexArray veraaa_visible_aaa = new VertexArray(),
							veraaa_hid_aaa = new VertexArray();
						for (ccc = 0; ccc < ver_2array_vll.len(); ccc++)
						{
							Vertex2Array ver_2array_visible = new Vertex2Array(),
								ver_2array_hid = new Vertex2Array();
							if (Main.gVlHide(ver_2array_vll.
								getVertexArray(ccc),
								ver_2array_save_union,
								ref ver_2array_visible,
								ref ver_2array_hid))
							{
								for (Nr = 0;
									Nr < ver_2array_visible.len();
									Nr++)
								{
									veraaa_visible_aaa.
										append((ver_2array_visible.
											getVertexArray(Nr)));
								}
								for (Nr = 0; Nr < ver_2array_hid.len(); Nr++)
								{
									veraaa_hid_aaa.
										append((ver_2array_hid.
											getVertexArray(Nr)));
								}
							}
						}
						erg
							.set(new object[] {"SILL", ccc_, "VIS"},veraaa_visible_aaa);
						erg
							.set(new object[] {"SILL", ccc_, "HID"}, veraaa_hid_aaa);
					}
				}
				}
			}
			/// intern rows
			for(cc_ = 0;cc_ < Int_Nr_Tra - 1; cc_++)
			{
				// Transom cc_ lies between rows cc_ and cc_+1 and uses flag Sp_tra[cc_+1]. Row
				// cc_+1 is gathered when that transom or the profile above it (the head, for the
				// last transom) is flagged, which gives the same carry-over as for the mullion
				// columns.
				if(Sp_tra[cc_ + 1] != 0 || Sp_tra[cc_ + 1 + 1] != 0)
				{
					// vvlb2 becomes the row below this transom and vvlb the row above it.
					vvlb2=new Vertex3Array(vvlb);
					vvlb.setLogicalLength(0);
					// 1. Fields
					for(ccc = 0;ccc < Int_Nr_Mul; ccc++)
					{
						ver_array = new VertexArray();
						if (!erg.get(new object[] {"FIELD",ccc,cc_ + 1,"PANEL"}, ref ver_array))
						{
						 // if next field will be 1. field according to polygon:
						int[] fieldIndex = cpl_front_cell_base(
							obj, "FIELD", ccc, cc_ + 1);
						if (fieldIndex.Length == 2)
							erg.
								get(new object[] {"FIELD",
								fieldIndex[0], fieldIndex[1],
								"PANEL"},
								ref ver_array);
						}
						if (ver_array.len() > 0)
							vvlb.append(new Vertex2Array(ver_array));
					}
					/// jetzt die Sprossenstege
					// 2. Profil
					if(Sp_tra[cc_ + 1] != 0)
					{
						Vertex2Array ver_2array_save = new Vertex2Array();
						for(ccc = 0;ccc < Int_Nr_Mul; ccc++)
						{
							ver_2array_vll = new Vertex2Array();
							// TRANSOM VLL entries are keyed by column and by transom index cc_,
							// not by the row number used for the fields.
							if(erg.
								get(new object[] {"TRANSOM",ccc,cc_,"VLL"},
								ref ver_2array_vll))
								if (ver_2array_vll.len() > 0)
									ver_2array_save.append(ver_2array_vll);
						}
						// Ausdehnung des Steges schaffen
						test1 = Main.gVllExtmax(ver_2array_save);
						point3d_farbstreifen_st_arr = new Point3dArray();
						if(point3d_farbstreifen_st_arr.fromArrayList(test1))
						if((point3d_farbstreifen_st_arr).len()==2)
						{// ein rechteck spannen, sonst ist der interne UNION-Algorithmus "schlechter"
							point3d_farbstreifen_st_arr.insertAt(1,
								new Point3d(((Point3d)test1[1]).x, ((Point3d)test1[0]).y));
							point3d_farbstreifen_st_arr.append(new Point3d(((Point3d)test1[0]).x, ((Point3d)test1[1]).y));
							veraaa= new VertexArray();
							veraaa.fromPoints(point3d_farbstreifen_st_arr, true);
							VertexArray veraaa_aaa = new VertexArray(veraaa);
							veraaa_aaa.offset(10,true);
							veraaa.offset(5,true);
							ver_2array_save_right = new Vertex2Array(veraaa_aaa);
							ver_2array_save_right.append(veraaa);
							ver_3array_save_union = new Vertex3Array();
							// Fields below are merged first, then fields above, into
							// ver_2array_save_right, keeping only the first outline of each
							// successful union.
							for (ccc_ = 0; ccc_ < vvlb2.len(); ccc_++)
							{// Gesamtfarbstreifen bestimmen
								if (Main.gRegionUnion(ver_2array_save_right,
									vvlb2.getVertex2Array(ccc_),
									ref ver_3array_save_union))
									ver_2array_save_right
										= ver_3array_save_union.getVertex2Array(0);
							}
							for (ccc_ = 0; ccc_ < vvlb.len(); ccc_++)
							{
								if (Main.gRegionUnion(ver_2array_save_right,
									vvlb.getVertex2Array(ccc_),
									ref ver_3array_save_union))
								{
									ver_2array_save_right
										= ver_3array_save_union.getVertex2Array(0);
								}
							}
							// Lines are split and stored per column under the same transom index.
							for (ccc_ = 0; ccc_ < Int_Nr_Mul; ccc_++)
							{
								ver_2array_vll = new Vertex2Array();
								if (erg.
									get(new object[] {"TRANSOM",ccc_,cc_,"VLL"},ref ver_2array_vll)
									&& ver_2array_vll.len() != 0)
								{
									VertexArray veraaa_visible_aaa = new VertexArray(),
										veraaa_hid_aaa = new VertexArray();
									for (ccc = 0; ccc < ver_2array_vll.len(); ccc++)
									{
										Vertex2Array ver_2array_visible = new Vertex2Array();
										ver_2array_hide = new Vertex2Array();
										if (Main.gVlHide(ver_2array_vll.
											getVertexArray(ccc),
											ver_2array_save_right,
											ref ver_2array_visible,
											ref ver_2array_hide))
										{
											for (Nr = 0;
												Nr < ver_2array_visible.len();
												Nr++)
											{
												veraaa_visible_aaa.append(
													ver_2array_visible.
													getVertexArray(
													Nr));
											}
											for(Nr=0;
												Nr < ver_2array_hide.len();
												Nr++)
											{
												veraaa_hid_aaa.append(
													ver_2array_hide.
													getVertexArray(
													Nr));
											}
										}
									}
									erg.set(new object[] {"TRANSOM", ccc_, cc_ , "VIS"},
										veraaa_visible_aaa);
									erg.set(new object[] {"TRANSOM", ccc_, cc_ , "HID"},
										veraaa_hid_aaa);
								}
							}
						}
					}
				}
			}

			// vvlb is not cleared here, so it still holds the top field row. That row was gathered
			// by the last internal-row pass, which ran because the head flag is set, or by the
			// sill step when there are no transoms. The cells from cpl_front_cell_touches_head are
			// added on top of it.
			if(Head_Nr!=false&&Sp_tra[Int_Nr_Tra]!=0)
			{
					// Each entry is a column/row pair used directly as a FIELD key.
					int[][] allFieldCellsTouchingHead
						= cpl_front_cell_touches_head(obj, erg);
					for(ccc_ = 0; ccc_ < allFieldCellsTouchingHead.Length;
						ccc_ ++)
					{
						 ver_array = new VertexArray();
						 // Unlike the other passes, there is no fallback through
						 // cpl_front_cell_base; a cell without a panel is dropped by the length
						 // test.
						 erg.
							get(new object[] {"FIELD",
							allFieldCellsTouchingHead[ccc_][0],
							allFieldCellsTouchingHead[ccc_][1],
							"PANEL"},
							ref ver_array);
						 if (ver_array.len() > 0)
							 vvlb.append(new Vertex2Array(ver_array));
					}
					/// jetzt die Sprossenstege
					ver_2array_save_head = new Vertex2Array();
					// HEAD lines of every column are pooled so that one rectangle spans the full
					// width.
					for(ccc = 0; ccc < Int_Nr_Mul; ccc++)
					{   // 2. Profil
						ver_2array_vll = new Vertex2Array();
						if(erg.get(new object[] {"HEAD",ccc,"VLL"},ref ver_2array_vll))
						if (ver_2array_vll.len() > 0)
							ver_2array_save_head.append(ver_2array_vll);
					} // Ausdehnung des Steges schaffen
					// Without exactly two extent points, no HEAD entries are written.
					test1 = Main.gVllExtmax(ver_2array_save_head);
					point3d_farbstreifen_st_arr = new Point3dArray();
					if (point3d_farbstreifen_st_arr
						.fromArrayList(test1)
						&& point3d_farbstreifen_st_arr.len() == 2)
					{
					point3d_farbstreifen_st_arr
						.insertAt(1,new Point3d(((Point3d)test1[1]).x, ((Point3d)test1[0]).y));
					point3d_farbstreifen_st_arr
						.append(new Point3d(((Point3d)test1[0]).x, ((Point3d)test1[1]).y));
					veraaa= new VertexArray();
					veraaa.fromPoints(point3d_farbstreifen_st_arr, true);
					VertexArray veraaa_aaa = new VertexArray(veraaa);
					veraaa_aaa.offset(10,true);
					veraaa.offset(5,true);
					ver_2array_save_union =  new Vertex2Array(veraaa_aaa);
					ver_2array_save_union.append(veraaa);
					ver_3array_save_union = new Vertex3Array();
					// Merges all collected top-row fields into the region, with the same
					// keep-first-outline rule.
					for (ccc_ = 0; ccc_ < vvlb.len(); ccc_++)
						if (Main.gRegionUnion(ver_2array_save_union,
							vvlb.
								getVertex2Array(ccc_),
							ref ver_3array_save_union))
								ver_2array_save_union
									= ver_3array_save_union.getVertex2Array(0);

					// Each column's HEAD lines are split against the shared region and stored
					// under that column.
					for (ccc_ = 0; ccc_ < Int_Nr_Mul; ccc_++)
					{
						ver_2array_vll = new Vertex2Array();
						if (erg.get(new object[] {"HEAD",ccc_,"VLL"},ref ver_2array_vll))
						if (ver_2array_vll.len() != 0)
						{
							VertexArray veraaab_visible_aaa = new VertexArray(),
								veraaab_hid_aaa = new VertexArray();
							for (ccc = 0; ccc < ver_2array_vll.len(); ccc++)
							{
								{
									Vertex2Array ver_2array_visible = new Vertex2Array();
									ver_2array_hide = new Vertex2Array();
									if(Main.gVlHide(ver_2array_vll.
										getVertexArray(ccc),
										ver_2array_save_union,
										ref ver_2array_visible,
										ref ver_2array_hide))
									{
										for(Nr = 0;
											Nr < ver_2array_visible.len();
											Nr++)
										{
											veraaab_visible_aaa.append(
												(ver_2array_visible.
												getVertexArray(Nr)));
										}
										for (Nr = 0;
											Nr < ver_2array_hide.len();
											Nr++)
										{
											veraaab_hid_aaa.append(
												(ver_2array_hide.
												getVertexArray(Nr)));
										}
									}
								}
							}
							erg
								.set(new object[] {"HEAD", ccc_, "VIS"}, veraaab_visible_aaa);
							erg
								.set(new object[] {"HEAD", ccc_, "HID"},
									veraaab_hid_aaa);
						}
					}
					}
			}

		}
	}
}
