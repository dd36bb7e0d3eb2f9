/*
 * Turns the frame data behind a DtaFilePointer into mullion and transom position lists, and tracks
 * which grid cells the FIELD, KNEWALL and HEADWALL entries occupy. Every method is static and
 * reads the data fresh through lobjGet, lobjDir or get, using key paths such as MULLION INT DIST,
 * so no state is kept between calls. Cells are [column, row] pairs, and the column count is
 * MULLION INT NBR + 1. cpl_front_cell_own lays out one frame's cells, and cpl_front_cell_locked
 * gathers the cells of every frame. cpl_front_cell_islocked and the *_full checks use these lists
 * to test a frame's old and new cells against the rest of the grid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using DalreLor;
using static DalreLor.Main;

namespace SolriNia.Dialoge
{
	public partial class FrontDlg : SolriNia.Basics.CplForm
	{
		/// <summary>
		/// Builds an item keyed by integer index for typ MULLION or TRANSOM: AXIS gives bar centre
		/// positions, DIST gives spacings and DLO gives clear openings (spacing minus half of each
		/// bounding bar). A null obj or any other typ returns an empty item.
		/// </summary>
		public static DataItem cpl_front_dist_to_mode(DtaFilePointer obj,
													  string typ,
													  string mode)
		{
			object[] drc;
			DataItem dst = new DataItem();
			DataItem erg = new DataItem();
			DataItem pos = new DataItem();

			if (obj == null)
			{
				return erg;
			}

			// Any mode that is not AXIS, DIST or DLO is treated as AXIS.
			if (mode != "AXIS" &&
				mode != "DIST" &&
				mode != "DLO")
			{
				mode = "AXIS";
			}

			if (typ == "MULLION")
			{
				// The stored spacings are read here, and a missing entry becomes an empty item, so
				// every mode then yields an empty result.
				DataKey key = new DataKey();
				key.set(new object[]{"MULLION", "INT", "DIST"});
				dst = obj.get(key);
				if (dst == null)
				{
					dst = new DataItem();
				}
				int diflst = 0;
				object[] diff = new object[0];
				if (dst != null)
				{
					dst.getKeyList(ref diff);
				}
				// diflst marks the last opening, whose right-hand bar defaults to the outer
				// mullion width in DLO. With integer keys it ends as the larger key of the last
				// adjacent pair.
				if (diff.Length == 1)
				{
					diflst = (int)diff[0];
				}
				else if (diff.Length > 1)
				{
					for (int diffn = 0;
						 diffn < diff.Length - 1;
						 diffn++)
					{
						if (diff[diffn].GetType() == typeof(int))
						{
							diflst = (int)Math.Max((int)diff[diffn],
												   (int)diff[diffn + 1]);
						}
					}
				}
				// wido is the outer mullion width, used at the edges, and widr is the intermediate
				// width, used between openings.
				double wido = 0;
				obj.lobjGet(new object[]{"MULLION",
										 "OUT",
										 "WIDTH"}, ref wido);
				double widr = 0;
				obj.lobjGet(new object[]{"MULLION",
										 "INT",
										 "WIDTH"}, ref widr);
				double wop = 0;
				obj.lobjGet(new object[]{"GAP",
										 "LEFT"}, ref wop);
				if (mode == "DIST")
				{
					erg = dst;
				}
				else if (mode == "DLO")
				{
					diff = new object[0];
					if (dst != null)
					{
						dst.getKeyList(ref diff);
					}
					// The DLO values are written into pos, a new item, so
					// each opening is the spacing minus half of each bounding mullion.
					for (int diffn = 0; diffn < diff.Length; diffn++)
					{
						DataKey diffkey = new DataKey();
						diffkey.set(new object[]{"MULLION", "DIFFER", diffn});
						drc = lobjDir(obj, diffkey);
						// Each opening's left bar is its DIFFER entry when that directory exists.
						// Without one, index 0 is an outer mullion and every other index is
						// intermediate.
						double wir = 0;
						if ((drc != null) && (drc.Length > 0))
						{
							obj.lobjGet(new object[]{"MULLION",
													 "DIFFER",
													 diffn,
													 "WIDTH"}, ref wir);
						}
						else
						{
							if (diffn == 0)
							{
								wir = wido;
							}
							else
							{
								wir = widr;
							}
						}
						diffkey = new DataKey();
						diffkey.set(new object[]{"MULLION", "DIFFER", diffn + 1});
						drc = lobjDir(obj, diffkey);
						double wil = 0;
						if ((drc != null) && (drc.Length > 0))
						{
							obj.lobjGet(new object[]{"MULLION",
													 "DIFFER",
													 diffn + 1,
													 "WIDTH"}, ref wil);
						}
						else
						{
							// The right bar is DIFFER diffn + 1 if present, otherwise outer for
							// the last opening and intermediate elsewhere.
							if (diflst == diffn)
							{
								wil = wido;
							}
							else
							{
								wil = widr;
							}
						}
						double dis = 0;
						// Spacings are read by position diffn, so the DIST keys are expected to
						// run 0..n-1. For example, spacing 1000 between an outer bar of 50 and an
						// intermediate bar of 60 gives 1000 - 25 - 30 = 945.
						dst.get(diffn, ref dis);
						dis = dis - 0.5 * wir - 0.5 * wil;
						pos.set(diffn, dis);
					}
					erg = pos;
				}
				else if (mode == "AXIS" ||
						 mode == "PROP")
				{
					DataKey diffkey = new DataKey();
					diffkey.set(new object[]{"MULLION", "DIFFER", 0});
					drc = lobjDir(obj, diffkey);
					// wfe is the width of the first, leftmost bar: DIFFER 0 if it exists, else the
					// outer width.
					double wfe = double.MaxValue;
					if ((drc != null) && (drc.Length > 0))
					{
						obj.lobjGet(new object[]{"MULLION",
												 "DIFFER", 0,
												 "WIDTH"}, ref wfe);
					}
					else
					{
						wfe = wido;
					}
					double wri = double.MaxValue;
					bool rnl = false;
					// The left receptor deduction counts only when RECEPTOR LEFT NBR reads true,
					// otherwise it is zero.
					obj.lobjGet(new object[]{"RECEPTOR",
											 "LEFT",
											 "NBR"}, ref rnl);
					if (rnl)
					{
						obj.lobjGet(new object[]{"RECEPTOR",
												 "LEFT",
												 "DEDUCTION"}, ref wri);
					}
					else
					{
						wri = 0;
					}
					// The first axis sits past the gap, the receptor and half the first bar. For
					// example, gap 10, receptor 20 and width 50 give 55.
					double cur = wop + wri + 0.5 * wfe;
					pos = new DataItem();
					pos.set((int)0, cur);

					diff = new object[0];
					if (dst != null)
					{
						dst.getKeyList(ref diff);
					}
					// Each later axis adds one spacing. Spacings 1000 and 900 after 55 give axes
					// 55, 1055 and 1955 at keys 0, 1 and 2.
					for (int diffn = 0; diffn < diff.Length; diffn++)
					{
						double cst = 0;
						dst.get(diffn, ref cst);
						cur += cst;
						pos.set((int)diffn + 1, cur);
					}
					erg = pos;
				}
			}
			else if (typ == "TRANSOM")
			{
				// nbr becomes the intermediate transom count plus one, which is the index of the
				// head bar's DIFFER entry.
				double nbr = 0;
				obj.lobjGet(new object[]{"TRANSOM",
										 "INT",
										 "NBR"}, ref nbr);
				nbr++;

				DataKey key = new DataKey();
				key.set(new object[]{"TRANSOM", "INT", "DIST"});
				if (obj != null)
				{
					dst = obj.get(key);
				}

				// wsr is the sill bar width, from DIFFER 0 or else SILL WIDTH.
				double wsr = double.MaxValue;
				DataKey diffkey = new DataKey();
				diffkey.set(new object[]{"TRANSOM",
							"DIFFER", 0});
				drc = lobjDir(obj, diffkey);
				if ((drc != null) &&
					(drc.Length > 0))
				{
					obj.lobjGet(new object[]{"TRANSOM",
											 "DIFFER", 0,
											 "WIDTH" }, ref wsr);
				}
				else
				{
					obj.lobjGet(new object[]{"TRANSOM",
											 "SILL",
											 "WIDTH" }, ref wsr);
				}
				// The same key object is reused to look up the head bar at index nbr, and SILL and
				// HEAD WIDTH act as fallbacks.
				diffkey.set(new object[]{"TRANSOM",
							"DIFFER", nbr});
				drc = lobjDir(obj, diffkey);
				double whr = 0;
				if ((drc != null) &&
					(drc.Length > 0))
				{
					obj.lobjGet(new object[]{"TRANSOM",
											 "DIFFER",
											 nbr,
											 "WIDTH" }, ref whr);
				}
				else
				{
					obj.lobjGet(new object[]{"TRANSOM",
											 "HEAD",
											 "WIDTH"}, ref whr);
				}
				double wri = 0;
				obj.lobjGet(new object[]{"TRANSOM",
										 "INT",
										 "WIDTH"}, ref wri);
				// A sill counts as present only when SILL NBR can be read and equals 1. The head
				// below follows the same rule.
				bool sln = false;
				int ssn = 0;
				if (obj.lobjGet(new object[]{"TRANSOM",
											 "SILL",
											 "NBR"}, ref ssn) &&
					(ssn == 1))
				{
					sln = true;
				}
				string sst = "";
				obj.lobjGet(new object[]{"TRANSOM",
										 "SILL",
										 "STYLE"}, ref sst);
				// A STORE style sill or head leaves out its inset in the positions below.
				bool ssg = sst == "STORE";
				double ssr = 0;
				obj.lobjGet(new object[]{"GAP",
										 "SILL" }, ref ssr);
				double ssi = 0;
				obj.lobjGet(new object[]{"TRANSOM",
										 "SILL",
										 "INSET" }, ref ssi);
				bool hdn = false;
				int hdr = 0;
				if (obj.lobjGet(new object[]{"TRANSOM",
											 "HEAD",
											 "NBR"}, ref hdr) &&
					(hdr == 1))
				{
					hdn = true;
				}
				string hst = "";
				obj.lobjGet(new object[]{"TRANSOM",
										 "HEAD",
										 "STYLE"}, ref hst);
				bool hdg = hst == "STORE";
				double hdp = 0;
				obj.lobjGet(new object[]{"GAP",
										 "HEAD" }, ref hdp);
				double hdi = 0;
				obj.lobjGet(new object[]{"TRANSOM",
										 "HEAD",
										 "INSET" }, ref hdi);
				double rgh = 0;
				obj.lobjGet(new object[]{"ROUGH",
										 "HEIGHT" }, ref rgh);
				double rfh = 0;
				hdr = 0;
				obj.lobjGet(new object[]{"RECEPTOR",
										 "HEAD",
										 "NBR" }, ref hdr);
				// Receptor deductions apply only when their NBR equals 1, otherwise they are zero.
				if (hdr == 1)
				{
					obj.lobjGet(new object[]{"RECEPTOR",
											 "HEAD",
											 "DEDUCTION" }, ref rfh);
				}
				else
				{
					rfh = 0;
				}
				double rfs = 0;
				hdr = 0;
				obj.lobjGet(new object[]{"RECEPTOR",
										 "SILL",
										 "NBR" }, ref hdr);
				if (hdr == 1)
				{
					obj.lobjGet(new object[]{"RECEPTOR",
											 "SILL",
											 "DEDUCTION" }, ref rfs);
				}
				else
				{
					rfs = 0;
				}

				object[] diff = new object[0];
				if (dst != null)
				{
					dst.getKeyList(ref diff);
				}
				int diflst = 0;
				for (int diffn = 0;
					 diffn < diff.Length - 1;
					 diffn++)
				{
					if (diff[diffn].GetType() == typeof(int))
					{
						diflst = (int)Math.Max((int)diff[diffn],
											   (int)diff[diffn + 1]);
					}
				}
				double fis = ssr + rfs;
				if (sln)
				{
					fis += wsr;
				}

				double dst2 = 0;
				for (int diffn = 0; diffn < diff.Length; diffn++)
				{
					double dst1 = 0;
					if (dst.get(diff[diffn], ref dst1))
					{
						dst2 += dst1;
					}
				}
				fis += dst2;
				double fos = 0;
				// fos is the sill axis: gap plus receptor plus half the sill width, plus the inset
				// for a non-STORE sill. Without a sill it is just gap plus receptor.
				if (sln && (ssg != false))
				{
					fos = ssr + rfs + 0.5 * wsr;
				}
				else if (sln)
				{
					fos = ssr + rfs + ssi + 0.5 * wsr;
				}
				else
				{
					fos = ssr + rfs;
				}
				double fon = 0;
				// fon is the head axis measured down from the rough height, mirroring fos. For
				// example, rough height 2500, gap 10, no receptor and a STORE head of width 40
				// give 2470.
				if (hdn && (hdg != false))
				{
					fon = rgh - hdp - rfh - 0.5 * whr;
				}
				else if (hdn)
				{
					fon = rgh - hdp - rfh - hdi - 0.5 * whr;
				}
				else
				{
					fon = rgh - hdp - rfh;
				}
				// fps collects the axes in order: key 0 is the sill, keys 1..n are the running
				// sums of the transom spacings, and the last key is the head.
				DataItem fps = new DataItem();
				int diffs = 0;
				fps.set(diffs, fos);

				double fds = 0;
				// The running sum starts at the STORE sill axis, or at gap plus receptor
				// otherwise. For example, gap 10 and a STORE sill of 40 give 30, and spacings 800
				// and 700 then give 830 and 1530.
				if (sln && (ssg != false))
				{
					fds = ssr + rfs + 0.5 * wsr;
				}
				else
				{
					fds = ssr + rfs;
				}
				for (diffs = 0;
					 diffs < diff.Length;
					 diffs++)
				{
					double tst = 0;
					if (dst.get(diffs, ref tst))
					{
						fds += tst;
					}
					fps.set(diffs + 1, fds);
				}
				// After the loop diffs equals the spacing count, so the head axis lands one key
				// past the last transom.
				diffs++;
				fps.set(diffs, fon);

				diff = new object[0];
				if (fps != null)
				{
					fps.getKeyList(ref diff);
				}
				// With fps holding the integer keys 0..k, this leaves nbr at k, the head key,
				// which the DLO branch uses to recognise the top opening.
				for (int diffn = 0; diffn < diff.Length - 1; diffn++)
				{
					if (diff[diffs].GetType() == typeof(int))
					{
						nbr = Math.Max((int)diff[diffn],
									   (int)diff[diffn + 1]);
					}
				}

				// Each pair of neighbouring axes gives one opening. Its lower and upper bar widths
				// are subtracted by half each.
				if (mode == "DLO")
				{
					diffs = 0;
					for (int diffn = 0;
						 diffn < diff.Length - 1;
						 diffn++)
					{
						double cs1 = 0;
						fps.get(diffs + 1, ref cs1);
						double cs2 = 0;
						fps.get(diffs, ref cs2);
						double cs3 = cs1 - cs2;

						bool trn = false;
						diffkey = new DataKey();
						diffkey.set(new object[]{"TRANSOM",
									"DIFFER",
									diffs});
						if (lobjDir(obj, diffkey) != null
							&& (lobjDir(obj, diffkey).Length > 0))
						{
							trn = true;
						}
						double wtl = 0;
						// The bottom opening is bounded by the sill bar, or by nothing when there
						// is no sill. Higher openings use their DIFFER width or the intermediate
						// width.
						if (diffs == 0)
						{
							if (sln)
							{
								wtl = wsr;
							}
							else
							{
								wtl = 0;
							}
						}
						else if (trn)
						{
							obj.lobjGet(new object[]{"TRANSOM",
													 "DIFFER",
													 diffs,
													 "WIDTH"}, ref wtl);
						}
						else
						{
							wtl = wri;
						}

						trn = false;
						diffkey = new DataKey();
						diffkey.set(new object[]{"TRANSOM",
									"DIFFER",
									diffs + 1});
						if (lobjDir(obj, diffkey) != null
							&& (lobjDir(obj, diffkey).Length > 0))
						{
							trn = true;
						}
						double wtr = 0;
						// The top opening, whose upper key equals nbr, is bounded by the head bar,
						// or by nothing without a head.
						if (nbr == diffs + 1)
						{
							if (hdn)
							{
								wtr = whr;
							}
							else
							{
								wtr = 0;
							}
						}
						else if (trn)
						{
							obj.lobjGet(new object[]{"TRANSOM",
													 "DIFFER",
													 diffs + 1,
													 "WIDTH"}, ref wtr);
						}
						else
						{
							wtr = wri;
						}

						// For example, axes 30 and 830 with a sill of 40 and an intermediate
						// transom of 50 give 800 - 20 - 25 = 755.
						cs3 = cs3 - 0.5 * wtl - 0.5 * wtr;
						pos.set((int)diffs, cs3);
						diffs++;
					}
					erg = pos;
				}
				else if (mode == "DIST")
				{
					// DIST gives the differences between neighbouring fps axes, so it includes the
					// sill-to-first and last-to-head spans.
					diffs = 0;
					for (int diffn = 0;
						diffn < diff.Length - 1;
						diffn++)
					{
						double u = 0;
						fps.get(diffs + 1, ref u);
						double v = 0;
						fps.get(diffs, ref v);
						double w = u - v;
						pos.set((int)diffs, w);
						diffs++;
					}
					erg = pos;
				}
				else if (mode == "AXIS" ||
						 mode == "PROP")
				{
					// AXIS returns the full fps list: sill, transoms and head.
					erg = fps;
				}
			}
			return erg;
		}

		/// <summary>
		/// Lists the [column, row] cells covered by a frame spanning hor columns from left and vert
		/// rows, ordered column by column.
		/// </summary>
		public static int[][] cpl_front_cell_own(
			DtaFilePointer obj,
			string _class,
			int left,
			int sill,
			int hor,
			int vert)
		{
			// int.MaxValue in any position argument returns null, and so does a null obj.
			if ((obj == null) ||
				(left == int.MaxValue) ||
				(sill == int.MaxValue) ||
				(hor == int.MaxValue) ||
				(vert == int.MaxValue))
			{
				return null;
			}
			int cur;
			int[][] drc = new int[0][];
			int wrk = left;

			int nbr = 0;
			obj.lobjGet(new object[]{"TRANSOM",
									 "INT",
									 "NBR"}, ref nbr);
			// HEADWALL rows start at the top index TRANSOM INT NBR and count down, and sill is not
			// used. For example, nbr 3, left 2, hor 2 and vert 2 give [2,3],[2,2],[3,3],[3,2].
			if (_class == "HEADWALL")
			{
				for (int horn = 0;
					 horn < hor;
					 horn++, wrk++)
				{
					cur = nbr;
					for (int vern = 0;
						 vern < vert;
						 vern++, cur--)
					{
						int[] own = new int[] { wrk, cur };
						drc = CplArray.Append<int>(drc, own);
					}
				}
			}
			else
			{
				// Other classes count rows up from sill. For example, left 2, sill 1 and 2x2 give
				// [2,1],[2,2],[3,1],[3,2].
				for (int horn = 0;
					 horn < hor;
					 horn++, wrk++)
				{
					cur = sill;
					for (int vern = 0;
						 vern < vert;
						 vern++, cur++)
					{
						int[] own = new int[]{ wrk, cur };
						drc = CplArray.Append<int>(drc, own);
					}
				}
			}
			return drc;
		}

		/// <summary>
		/// Gathers the cells of every FIELD, KNEWALL and HEADWALL entry, read as class, then left
		/// index, then location, then HOR and VER counts. The cells are laid out as in
		/// cpl_front_cell_own.
		/// </summary>
		public static int[][] cpl_front_cell_locked(
			DtaFilePointer obj)
		{
			if (obj == null)
			{
				return null;
			}
			int nbr = 0;
			obj.lobjGet(new object[]{"TRANSOM", "INT", "NBR"}, ref nbr);
			int[][] drc = new int[0][];
			string[] cls = new string[]{ "FIELD", "KNEWALL", "HEADWALL" };
			foreach (string itrcls in cls)
			{
				DataKey key = new DataKey();
				key.set(new object[]{itrcls});
				object[] ind = lobjDir(obj, key);
				if ((ind != null) && (ind.Length > 0))
				{
					// Directory keys are unboxed straight to int, so they must be stored as boxed
					// ints.
					foreach (int itrind in ind)
					{
						if (itrcls == "HEADWALL")
						{
							key = new DataKey();
							key.set(new object[]{itrcls,
									itrind});
							object[] loc = lobjDir(obj, key);
							if ((loc != null) && (loc.Length > 0))
							{
								foreach (int itrloc in loc)
								{
									// For HEADWALL the location key only selects the entry, and
									// rows always start at the top transom index.
									int lst = nbr;
									int hor = 0;
									int ver = 0;
									obj.lobjGet(new object[]{itrcls,
															 itrind,
															 itrloc,
															 "HOR"},
												ref hor);
									obj.lobjGet(new object[]{itrcls,
															 itrind,
															 itrloc,
															 "VER"},
												ref ver);
									int lef = (int)itrind;
									for (int hn = 0; hn < hor; hn++)
									{
										int sil = (int)lst;
										for (int vn = 0; vn < ver; vn++)
										{
											drc = CplArray.Append<int>(drc,
																	   new int[] { lef,
																				   sil });
											sil--;
										}
										lef++;
									}
								}
							}
						}
						else
						{
							key = new DataKey();
							key.set(new object[]{itrcls,
									itrind});
							object[] loc = lobjDir(obj, key);
							if ((loc != null) && (loc.Length > 0))
							{
								foreach (int itrloc in loc)
								{
									int hor = 0;
									int ver = 0;
									obj.lobjGet(new object[]{itrcls,
															 itrind,
															 itrloc,
															 "HOR" },
												ref hor);
									obj.lobjGet(new object[]{itrcls,
															 itrind,
															 itrloc,
															 "VER" },
												ref ver);
									int lef = (int)itrind;
									for (int hn = 0; hn < hor; hn++)
									{
										// For FIELD and KNEWALL the location key is itself the
										// starting row.
										int sil = (int)itrloc;
										for (int vn = 0; vn < ver; vn++)
										{
											drc = CplArray.Append<int>(drc,
																	   new int[] { lef,
																				   sil });
											sil++;
										}
										lef++;
									}
								}
							}
						}
					}
				}
			}
			return drc;
		}

		/// <summary>
		/// Returns the index whose LEFT and SILL equal the given position, or -1 when none does or
		/// the list is null. If several match, the last one wins.
		/// </summary>
		public static int cpl_front_field_act(
			DtaFilePointer obj,
			string _class,
			int left,
			int sill)
		{
			int drc = -1;
			DataItem inds = cpl_front_field_lst(obj, _class);
			object[] ind = new object[0];
			if (inds != null)
			{
				inds.getKeyList(ref ind);
			}
			foreach (int itrind in ind)
			{
				// A missing LEFT or SILL stays int.MaxValue, so it matches only a caller that
				// passes int.MaxValue.
				int lef = int.MaxValue;
				inds.get(new object[]{itrind, "LEFT"}, ref lef);
				int sil = int.MaxValue;
				inds.get(new object[]{itrind, "SILL"}, ref sil);
				if ((left == lef) && (sill == sil))
				{
					drc = itrind;
				}
			}
			return drc;
		}


		//
		// cpl_front_cell_islocked(DtaFilePointer obj,
		//					   int[][] old,
		//					   int[][] _new,
		//					   int[][] erg)
		// kennzeichnet in old und new die Indexpaare der Quadranten mit verriegelten Rahmenpositionen,
		// in erg stehen die Indexpaare der Quadranten, welche als neues
		// Indexpaar bei den verriegelten auftreten.
		// Als return wird true dann, wenn erg Indexpaare enthält.
		// Benötigte globale Größen:
		// Tabellenobjekt
		//
		public static bool cpl_front_cell_islocked(
			DtaFilePointer obj,
			int[][] old,
			int[][] _new,
			ref int[][] erg)
		{
			// On a null argument erg keeps the caller's value.
			if ((obj == null) || (old == null) || (_new == null))
			{
				return false;
			}

			// The frame's own old cells are removed from the locked cells first, so a frame never
			// blocks itself. Whatever remains and also appears in _new is a conflict.
			erg = CplArray.SetSect<int>(CplArray.SetDiff<int>(
											cpl_front_cell_locked(obj), old),
										_new);
			return (erg.Length > 0);
		}

		/// <summary>
		/// True when the HOR spans of the KNEWALL entries add up to at least the column count. For
		/// example, 2 intermediate mullions give 3 columns, which spans 1 and 2 cover.
		/// </summary>
		public static bool isKnewallContinuous(DtaFilePointer obj)
		{
			if (obj == null)
			{
				return false;
			}

			int nbr = 0;
			obj.lobjGet(new object[]{"MULLION", "INT", "NBR"}, ref nbr);
			nbr++;
			int amt = 0;

			object[] kinds = lobjDir(obj, new DataKey("KNEWALL"));
			if ((kinds != null) && (kinds.Length > 0))
			{
				foreach (int itrkind in kinds)
				{
					int hor = 0;
					// Only location 0 of each kind is counted, and kinds without it add nothing.
					if (obj.lobjGet(new object[]{"KNEWALL",
												 itrkind,
												 0,
												 "HOR"},
									ref hor))
					{
						amt += hor;
					}
				}
			}
			return (amt >= nbr);
		}

		/// <summary>
		/// Same test as isKnewallContinuous, applied to the HEADWALL entries.
		/// </summary>
		public static bool isHeadwallContinuous(DtaFilePointer obj)
		{
			if (obj == null)
			{
				return false;
			}

			int nbr = 0;
			obj.lobjGet(new object[]{"MULLION", "INT", "NBR"}, ref nbr);
			nbr++;
			int amt = 0;

			object[] kinds = lobjDir(obj, new DataKey("HEADWALL"));
			if ((kinds != null) && (kinds.Length > 0))
			{
				foreach (int itrkind in kinds)
				{
					int hor = 0;
					if (obj.lobjGet(new object[]{"HEADWALL",
												 itrkind,
												 0,
												 "HOR"},
									ref hor))
					{
						amt += hor;
					}
				}
			}
			return (amt >= nbr);
		}

		/// <summary>
		/// Checks whether the knewall columns, after swapping a frame's old cells for its new ones,
		/// reach the column count.
		/// </summary>
		public static bool cpl_front_knewall_full(
			DtaFilePointer obj,
			int[][] old,
			int[][] _new)
		{
			if ((obj == null) || (old == null) || (_new == null))
			{
				return false;
			}

			int[] cur = new int[0];
			int nbr = 0;
			obj.lobjGet(new object[]{"MULLION", "INT", "NBR"}, ref nbr);
			nbr++;

			DataKey key = new DataKey();
			key.set(new object[]{"KNEWALL"});
			object[] kinds = lobjDir(obj, key);
			if ((kinds != null) && (kinds.Length > 0))
			{
				foreach (int itrkind in kinds)
				{
					key = new DataKey();
					key.set(new object[]{"KNEWALL", itrkind});
					object[] locs = lobjDir(obj, key);
					if ((locs != null) && (locs.Length > 0))
					{
						foreach (int itrloc in locs)
						{
							// ver receives the HOR count and is passed as the column span, while
							// hor = 1 is passed as the row span. Each entry therefore adds one
							// cell per column it covers, and only the column indices are kept.
							int ver = 0;
							obj.lobjGet(new object[]{"KNEWALL",
													 itrkind,
													 itrloc,
													 "HOR"}, ref ver);
							int hor = 1;
							int[][] own = cpl_front_cell_own(obj,
															 "KNEWALL",
															 (int)itrkind,
															 (int)itrloc,
															 ver,
															 hor);
							int[] ownleft = new int[own.GetLength(0)];
							for (int drc = 0;
								 drc < own.GetLength(0);
								 drc++)
							{
								ownleft[drc] = own[drc][0];
							}
							cur = CplArray.Append<int>(cur, ownleft);
						}
					}
				}
			}

			// The columns of old are removed and those of _new are added. The result is true when
			// the remaining list has at least MULLION INT NBR + 1 entries.
			int[] lef = new int[old.GetLength(0)];
			for (int drcold = 0;
				 drcold < old.GetLength(0);
				 drcold++)
			{
				lef[drcold] = old[drcold][0];
			}
			cur = CplArray.SetDiff<int>(cur, lef);
			lef = new int[_new.GetLength(0)];
			for (int drcnew = 0;
				 drcnew < _new.GetLength(0);
				 drcnew++)
			{
				lef[drcnew] = _new[drcnew][0];
			}
			cur = CplArray.SetUnion<int>(cur, lef);
			if (cur.GetLength(0) >= nbr)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same steps as cpl_front_knewall_full over the HEADWALL entries, whose cells start at the
		/// top row. Only the column indices take part in the count.
		/// </summary>
		public static bool cpl_front_headwall_full(
			DtaFilePointer obj,
			int[][] old,
			int[][] _new)
		{
			if ((obj == null) || (old == null) || (_new == null))
			{
				return false;
			}

			int[] cur = new int[0];
			int nbr = 0;
			obj.lobjGet(new object[]{"MULLION", "INT", "NBR"}, ref nbr);
			nbr++;

			DataKey key = new DataKey();
			key.set(new object[]{"HEADWALL"});
			object[] kinds = lobjDir(obj, key);
			if ((kinds != null) && (kinds.Length > 0))
			{
				foreach (int itrkind in kinds)
				{
					key = new DataKey();
					key.set(new object[]{"HEADWALL", itrkind});
					object[] locs = lobjDir(obj, key);
					if ((locs != null) && (locs.Length > 0))
					{
						foreach (int itrloc in locs)
						{
							int ver = 0;
							obj.lobjGet(new object[]{"HEADWALL",
													 itrkind,
													 itrloc,
													 "HOR"}, ref ver);
							int hor = 1;
							int[][] own = cpl_front_cell_own(obj,
															 "HEADWALL",
															 (int)itrkind,
															 (int)itrloc,
															 ver,
															 hor);
							int[] ownleft = new int[own.GetLength(0)];
							for (int drc = 0;
								 drc < own.GetLength(0);
								 drc++)
							{
								ownleft[drc] = own[drc][0];
							}
							cur = CplArray.Append<int>(cur, ownleft);
						}
					}
				}
			}

			int[] lef = new int[old.GetLength(0)];
			for (int drcold = 0;
				 drcold < old.GetLength(0);
				 drcold++)
			{
				lef[drcold] = old[drcold][0];
			}
			cur = CplArray.SetDiff<int>(cur, lef);
			lef = new int[_new.GetLength(0)];
			for (int drcnew = 0;
				 drcnew < _new.GetLength(0);
				 drcnew++)
			{
				lef[drcnew] = _new[drcnew][0];
			}
			cur = CplArray.SetUnion<int>(cur, lef);
			if (cur.GetLength(0) >= nbr)
			{
				return true;
			}
			return false;
		}
	}

	//
	// Mit cpl_front_field_act wurde die Funktion geschaffen, die den Bezugsindex
	// eines andernfalls nur mittels der beigebenden Positionsargumente $left
	// und $int($sill) gegebenen Rahmens $class bestimmt.
	//

}
