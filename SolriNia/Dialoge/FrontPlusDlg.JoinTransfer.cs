/*
 * Converts data between a front's stored attachment setup and an editable join object, and draws
 * the previews for the front dialog. panelMap turns a front's FIELD tree into a lookup of infills
 * and frame elements. frontToJoin and frontFromJoin copy the same ATTACH/joinKey/barType/cont/adj
 * entries in opposite directions through the "JOIN" edit object. Side 1 of that object holds the
 * adjacent bar's data and side 2 the continuous bar's data. rasterEditInit fills a "RASTER" edit
 * object with defaults, and rasterLstLabel and rasterID build list text and the next free id for
 * raster entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public partial class FrontPlusDlg: CplForm
	{
		/// <summary>
		/// Walks FIELD → field number → panel number and names each panel by the key "field panel",
		/// e.g. field 1 panel 2 gives "1 2". A panel with an INFILL branch is recorded under
		/// INFILL/&lt;name&gt;, and a FRAME branch is only used when no INFILL exists. Panels with
		/// neither are skipped. A null pointer yields an empty result.
		/// </summary>
		public static DataItem panelMap(DtaFilePointer objFpXr)
		{
			var rpd = new DataItem();
			var pKeys_4164 = new object[]{};
			if (objFpXr != null) objFpXr.dir("FIELD", ref pKeys_4164);
			// The keys are cast to int in the foreach, so every FIELD key and panel key must be an
			// integer.
			foreach (int iFld in pKeys_4164)
			{
				var pKeys_6411 = new object[]{};
				if (objFpXr != null) objFpXr.dir(new object[]{"FIELD", iFld}, ref pKeys_6411);
				foreach (int iPan in pKeys_6411)
				{
					var pan = iFld + " " + iPan;
					var pKeys_6616 = new object[]{};
					if (objFpXr != null) objFpXr.dir(new object[]{"FIELD", iFld, iPan, "INFILL"}, ref pKeys_6616);
					var pKeys_6814 = new object[]{};
					if (objFpXr != null) objFpXr.dir(new object[]{"FIELD", iFld, iPan, "FRAME"}, ref pKeys_6814);
					if (pKeys_6616.Length > 0)
					{
						var infillName = "";
						objFpXr.lobjGet(new object[]{"FIELD", iFld, iPan, "INFILL", "NAME"}, ref infillName);
						var infillObj = new Ename();
						objFpXr.get(new object[]{"FIELD", iFld, iPan, "INFILL", "OBJ"}, ref infillObj);
						// Panels sharing one infill name overwrite OBJ, so the last panel's object
						// is kept.
						rpd.set(new object[]{"INFILL", infillName, "OBJ"}, Ename.isNullOrEmpty(infillObj) ? null : infillObj);
						var infillPanels = new string[]{};
						rpd.get(new object[]{"INFILL", infillName, "REF"}, ref infillPanels);
						// REF collects every panel using this infill name. For example, "A" in
						// panels 1 2 and 3 1 gives REF ["1 2", "3 1"].
						infillPanels = CplArray.Append(infillPanels, pan);
						rpd.set(new object[]{"INFILL", infillName, "REF"}, infillPanels.Length == 0 ? null : infillPanels);
					}
					else if (pKeys_6814.Length > 0)
					{
						var frameObj = new Ename();
						objFpXr.get(new object[]{"FIELD", iFld, iPan, "FRAME", "OBJ"}, ref frameObj);
						rpd.set(new object[]{"ELEM", pan, "OBJ"}, Ename.isNullOrEmpty(frameObj) ? null : frameObj);
					}
				}
			}
			return rpd;
		}
		/// <summary>
		/// Copies the attachment chosen by join type, bar type and the cont/adj pair from obj into
		/// the "JOIN" edit object, then sets the global *C3D_JOIN* settings with adj as bar 1 and
		/// cont as bar 2. frontFromJoin writes the edited values back to the same paths.
		/// </summary>
		public static void frontToJoin(Ename obj, String jType, String barType, Ename cont, Ename adj)
		{
			var objDrw = new Ename();
			var fpDrw = new DtaFilePointer();
			if (Main.editObj(ref objDrw, "JOIN"))
			{
				fpDrw = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objDrw);
			}
			var fpCfg = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, obj);
			var joinKey = "";
			if ("T" == jType) joinKey = "T_JOIN";
			else if ("I" == jType) joinKey = "I_JOIN";
			else if ("L" == jType) joinKey = "L_JOIN";
			else joinKey = "";
			var rData = new DataItem();
			// Writes a record holding TYPE "JOIN" at the root (null path) of the edit object. The
			// object is then closed and opened again, so the attachment data below goes to a
			// freshly opened pointer.
			rData.set(new object[]{"", "TYPE"}, "JOIN");
			fpDrw.set(null, rData);
			DtaFilePointer.close(ref fpDrw);
			objDrw = new Ename();
			fpDrw = new DtaFilePointer();
			if (Main.editObj(ref objDrw, "JOIN"))
			{
				fpDrw = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objDrw);
			}
			if ("T" == jType)
			{
				var pKeys_22508 = new object[]{};
				if (fpCfg != null) fpCfg.dir(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ"}, ref pKeys_22508);
				var objBarCont = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT"}, ref objBarCont);
				var objBarContAss = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT_ASS"}, ref objBarContAss);
				var objBarAdj = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ"}, ref objBarAdj);
				var objBarAdjAss = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ_ASS"}, ref objBarAdjAss);
				// The class keys become a string array for CLASSES, or null when there are none.
				// CopyTo needs every key to be a string.
				string[] pKeysRe22508 = null;
				if (pKeys_22508.Length > 0)
				{
					pKeysRe22508 = new string[pKeys_22508.Length];
					pKeys_22508.CopyTo(pKeysRe22508, 0);
				}
				fpDrw.lobjSet("CLASSES", pKeysRe22508);
				fpDrw.lobjSet("JOIN", "T");
				// Adjacent-bar references go to side 1 and continuous-bar references to side 2.
				// Empty references are stored as null.
				fpDrw.lobjSet(new object[]{"1", "BGR"}, Ename.isNullOrEmpty(objBarAdj) ? null : objBarAdj);
				fpDrw.lobjSet(new object[]{"1", "BGR_ASS"}, Ename.isNullOrEmpty(objBarAdjAss) ? null : objBarAdjAss);
				fpDrw.lobjSet(new object[]{"2", "BGR"}, Ename.isNullOrEmpty(objBarCont) ? null : objBarCont);
				fpDrw.lobjSet(new object[]{"2", "BGR_ASS"}, Ename.isNullOrEmpty(objBarContAss) ? null : objBarContAss);
				// The T branch copies only the ADJ class data to side 1. Side 2 gets no class data
				// here.
				foreach (string pKey in pKeys_22508)
				{
					var rpMember = fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ", pKey});
					if (rpMember != null) fpDrw.set(new object[]{"1", "CLASS", pKey}, rpMember);
				}
				// Tells the join editor which axis and bar form each side, starts it in CUTTING
				// mode and clears any active class.
				Main.cfgSet(new object[]{"*C3D_JOIN*", "AX1"}, 1);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "AX2"}, 2);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "BAR1"}, Ename.isNullOrEmpty(adj) ? null : adj);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "BAR2"}, Ename.isNullOrEmpty(cont) ? null : cont);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "MODE"}, "CUTTING");
				Main.cfgSet(new object[]{"*C3D_JOIN*", "ACT_CLASS"}, null);
			}
			else
			{
				var pKeys_24297 = new object[]{};
				if (fpCfg != null) fpCfg.dir(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ"}, ref pKeys_24297);
				var objBarCont = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT"}, ref objBarCont);
				var objBarContAss = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT_ASS"}, ref objBarContAss);
				var objBarAdj = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ"}, ref objBarAdj);
				var objBarAdjAss = new Ename();
				fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ_ASS"}, ref objBarAdjAss);
				string[] pKeysRe24297 = null;
				if (pKeys_24297.Length > 0)
				{
					pKeysRe24297 = new string[pKeys_24297.Length];
					pKeys_24297.CopyTo(pKeysRe24297, 0);
				}
				fpDrw.lobjSet("CLASSES", pKeysRe24297);
				// Here the real join letter is stored, whereas the T branch writes "T" as a
				// literal.
				fpDrw.lobjSet("JOIN", jType);
				fpDrw.lobjSet(new object[]{"1", "BGR"}, Ename.isNullOrEmpty(objBarAdj) ? null : objBarAdj);
				fpDrw.lobjSet(new object[]{"1", "BGR_ASS"}, Ename.isNullOrEmpty(objBarAdjAss) ? null : objBarAdjAss);
				fpDrw.lobjSet(new object[]{"2", "BGR"}, Ename.isNullOrEmpty(objBarCont) ? null : objBarCont);
				fpDrw.lobjSet(new object[]{"2", "BGR_ASS"}, Ename.isNullOrEmpty(objBarContAss) ? null : objBarContAss);
				foreach (string pKey in pKeys_24297)
				{
					var rpMember = fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ", pKey});
					if (rpMember != null) fpDrw.set(new object[]{"1", "CLASS", pKey}, rpMember);
					rpMember = null;
					// The continuous side is looked up with the ADJ key list, so a CONT class is
					// copied only when the same key exists under ADJ.
					rpMember = fpCfg.get(new object[]{"ATTACH", joinKey, barType, cont, adj, "CONT", pKey});
					if (rpMember != null) fpDrw.set(new object[]{"2", "CLASS", pKey}, rpMember);
				}
				Main.cfgSet(new object[]{"*C3D_JOIN*", "AX1"}, 1);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "AX2"}, 2);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "BAR1"}, Ename.isNullOrEmpty(adj) ? null : adj);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "BAR2"}, Ename.isNullOrEmpty(cont) ? null : cont);
				Main.cfgSet(new object[]{"*C3D_JOIN*", "MODE"}, "CUTTING");
				Main.cfgSet(new object[]{"*C3D_JOIN*", "ACT_CLASS"}, null);
			}
			DtaFilePointer.close(ref fpCfg);
			DtaFilePointer.close(ref fpDrw);
		}
		/// <summary>
		/// Reverse of frontToJoin. It reads the bar references and classes from the JOIN edit
		/// object and stores them under the matching ATTACH path of obj. The class keys come from
		/// side 1's CLASS branch, not from CLASSES.
		/// </summary>
		public static void frontFromJoin(Ename obj, String jType, String barType, Ename cont, Ename adj)
		{
			var objDrw = new Ename();
			var fpDrw = new DtaFilePointer();
			if (Main.editObj(ref objDrw, "JOIN"))
			{
				fpDrw = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objDrw);
			}
			var fpCfg = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, obj);
			var joinKey = "";
			if ("T" == jType) joinKey = "T_JOIN";
			else if ("I" == jType) joinKey = "I_JOIN";
			else if ("L" == jType) joinKey = "L_JOIN";
			else joinKey = "";
			var pKeys_29881 = new object[]{};
			if (fpDrw != null) fpDrw.dir(new object[]{"1", "CLASS"}, ref pKeys_29881);
			var objBarCont = new Ename();
			fpDrw.get(new object[]{"2", "BGR"}, ref objBarCont);
			var objBarContAss = new Ename();
			fpDrw.get(new object[]{"2", "BGR_ASS"}, ref objBarContAss);
			var objBarAdj = new Ename();
			fpDrw.get(new object[]{"1", "BGR"}, ref objBarAdj);
			var objBarAdjAss = new Ename();
			fpDrw.get(new object[]{"1", "BGR_ASS"}, ref objBarAdjAss);
			// Both branches write the four bar references the same way. They differ only in
			// whether side-2 classes go back to CONT.
			if ("T" == jType)
			{
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT"}, Ename.isNullOrEmpty(objBarCont) ? null : objBarCont);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT_ASS"}, Ename.isNullOrEmpty(objBarContAss) ? null : objBarContAss);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ"}, Ename.isNullOrEmpty(objBarAdj) ? null : objBarAdj);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ_ASS"}, Ename.isNullOrEmpty(objBarAdjAss) ? null : objBarAdjAss);
				foreach (string pKey in pKeys_29881)
				{
					var rpMember = fpDrw.get(new object[]{"1", "CLASS", pKey});
					if (rpMember != null) fpCfg.set(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ", pKey}, rpMember);
				}
			}
			else
			{
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT"}, Ename.isNullOrEmpty(objBarCont) ? null : objBarCont);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_CONT_ASS"}, Ename.isNullOrEmpty(objBarContAss) ? null : objBarContAss);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ"}, Ename.isNullOrEmpty(objBarAdj) ? null : objBarAdj);
				fpCfg.lobjSet(new object[]{"ATTACH", joinKey, barType, cont, adj, "BGR_ADJ_ASS"}, Ename.isNullOrEmpty(objBarAdjAss) ? null : objBarAdjAss);
				foreach (string pKey in pKeys_29881)
				{
					var rpMember = fpDrw.get(new object[]{"1", "CLASS", pKey});
					if (rpMember != null) fpCfg.set(new object[]{"ATTACH", joinKey, barType, cont, adj, "ADJ", pKey}, rpMember);
					rpMember = null;
					// Side-2 classes are read with side-1 keys, so a key present only on side 2 is
					// not written back.
					rpMember = fpDrw.get(new object[]{"2", "CLASS", pKey});
					if (rpMember != null) fpCfg.set(new object[]{"ATTACH", joinKey, barType, cont, adj, "CONT", pKey}, rpMember);
				}
			}
			DtaFilePointer.close(ref fpCfg);
			DtaFilePointer.close(ref fpDrw);
		}
		public static void imageFrontJoin(SolriNia.Controls.CplDisplayImage dpImg, DtaFilePointer objFpXr, DataItem parm)
		{
			var barType = "";
			Main.cfgGet(new object[]{"*FRONT*", "ATTACH", "BAR_TYPE"}, ref barType);
			var joinType = "";
			Main.cfgGet(new object[]{"*FRONT*", "JOIN", "TYPE"}, ref joinType);
			var cont = new Ename();
			Main.cfgGet(new object[]{"*FRONT*", "JOIN", "CONT"}, ref cont);
			var adj = new Ename();
			Main.cfgGet(new object[]{"*FRONT*", "JOIN", "ADJ"}, ref adj);
			var pts = new Point3dArray();
			dpImg.gdx().clear();
			// The preview is cleared and the front drawn first, so the node markers sit on top of
			// it.
			FrontDlg.cpl_dcl_image_front(dpImg.gdx(), objFpXr, parm, null);
			if ("T" == joinType)
			{
				var pKeys_34055 = new object[]{};
				Main.cfgDir(new object[]{"*FRONT_NODES*", "T_JOIN"}, ref pKeys_34055);
				foreach (string jKey in pKeys_34055)
				{
					var pKeys_34159 = new object[]{};
					Main.cfgDir(new object[]{"*FRONT_NODES*", "T_JOIN", jKey}, ref pKeys_34159);
					foreach (string pKey in pKeys_34159)
					{
						var contK = new Ename();
						Main.cfgGet(new object[]{"*FRONT_NODES*", "T_JOIN", jKey, pKey, "CONT", barType, "OBJ"}, ref contK);
						var adjK = new Ename();
						Main.cfgGet(new object[]{"*FRONT_NODES*", "T_JOIN", jKey, pKey, "ADJ", barType, "OBJ"}, ref adjK);
						// Ename equality decides the match, so a node whose stored bar differs
						// from the selected cont or adj is not marked.
						if (cont.Equals(contK) && adj.Equals(adjK))
						{
							var pt = new Point3d();
							Main.cfgGet(new object[]{"*FRONT_NODES*", "T_JOIN", jKey, pKey, "PX"}, ref pt);
							var iVal = 0x0100;
							dpImg.gdx().imagePt(null, (uint)(iVal), pt, new Color());
						}
					}
				}
			}
			else if ("L" == joinType)
			{
				var pKeys_35546 = new object[]{};
				Main.cfgDir(new object[]{"*FRONT_NODES*", "L_JOIN"}, ref pKeys_35546);
				foreach (string jKey in pKeys_35546)
				{
					var pKeys_35650 = new object[]{};
					Main.cfgDir(new object[]{"*FRONT_NODES*", "L_JOIN", jKey}, ref pKeys_35650);
					foreach (string pKey in pKeys_35650)
					{
						var contK = new Ename();
						Main.cfgGet(new object[]{"*FRONT_NODES*", "L_JOIN", jKey, pKey, "CONT", barType, "OBJ"}, ref contK);
						var adjK = new Ename();
						Main.cfgGet(new object[]{"*FRONT_NODES*", "L_JOIN", jKey, pKey, "ADJ", barType, "OBJ"}, ref adjK);
						if (cont.Equals(contK) && adj.Equals(adjK))
						{
							var pt = new Point3d();
							Main.cfgGet(new object[]{"*FRONT_NODES*", "L_JOIN", jKey, pKey, "PX"}, ref pt);
							var iVal = 0x0100;
							dpImg.gdx().imagePt(null, (uint)(iVal), pt, new Color());
						}
					}
				}
			}
			else if ("I" == joinType)
			{
				var pKeys_36979 = new object[]{};
				Main.cfgDir(new object[]{"*FRONT_NODES*", "I_JOIN"}, ref pKeys_36979);
				foreach (string jKey in pKeys_36979)
				{
					var pKeys_37083 = new object[]{};
					Main.cfgDir(new object[]{"*FRONT_NODES*", "I_JOIN", jKey}, ref pKeys_37083);
					foreach (string pKey in pKeys_37083)
					{
						var contK = new Ename();
						Main.cfgGet(new object[]{"*FRONT_NODES*", "I_JOIN", jKey, pKey, "CONT", barType, "OBJ"}, ref contK);
						if (cont.Equals(contK))
						{
							var pt = new Point3d();
							Main.cfgGet(new object[]{"*FRONT_NODES*", "I_JOIN", jKey, pKey, "PX"}, ref pt);
							var iVal = 0x0100;
							dpImg.gdx().imagePt(null, (uint)(iVal), pt, new Color());
						}
					}
				}
			}
			// Invalidate makes the control repaint with the new markers.
			dpImg.Invalidate();
		}
		/// <summary>
		/// Draws a preview of one bar profile and an optional glazing profile from their objects
		/// and parameter lists. Each part is drawn only when its reference is not empty. An origin
		/// marker is added and the view is zoomed to fit.
		/// </summary>
		public static void imageBarFront(SolriNia.Controls.CplDisplayImage dpImg, Ename bar, DataItem barParm, Ename glazing, DataItem glazingParm)
		{
			dpImg.gdx().clear();
			if (!Ename.isNullOrEmpty(bar))
			{
				var fpBar = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, bar);
				var fpBarParm = DtaFilePointer.open(DtaType.ALST, DtaFilePointer.kReadWrite, barParm);
				dpImg.gdx().AddDisplayList(Main.gdx_image_bar(fpBar, fpBarParm));
				DtaFilePointer.close(ref fpBar);
				DtaFilePointer.close(ref fpBarParm);
			}
			if (!Ename.isNullOrEmpty(glazing))
			{
				var fpGlazing = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, glazing);
				var fpGlazingParm = DtaFilePointer.open(DtaType.ALST, DtaFilePointer.kReadWrite, glazingParm);
				dpImg.gdx().AddDisplayList(Main.gdx_image_bar(fpGlazing, fpGlazingParm));
				DtaFilePointer.close(ref fpGlazing);
				DtaFilePointer.close(ref fpGlazingParm);
			}
			var path = 4;
			// The path number is shifted into bits 8–11, so path 4 gives (4 << 8) & 0x0F00 =
			// 0x0400.
			var iPath = (uint)((path << 8) & 0x0F00);
			var color = new Color();
			color.setColorIndex(7);
			dpImg.gdx().imagePt(null, iPath, Point3d.kOrigin, color, Matrix3d.kIdentity);
			dpImg.zoomExtents();
		}
		/// <summary>
		/// Loads the settings of the "RASTER" edit object, fills each missing value with a default
		/// and writes the full set back. It then returns the object's whole data, so callers always
		/// see every key.
		/// </summary>
		public static DataItem rasterEditInit()
		{
			var obj = new Ename();
			var fp = new DtaFilePointer();
			if (Main.editObj(ref obj, "RASTER"))
			{
				fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, obj);
			}
			// Each variable is preset to its default before its get, so a stored value replaces
			// the default.
			var eUnit = Main.acadUnitGet();
			fp.get(new object[]{"", "INSUNIT"}, ref eUnit);
			var alloc = "CALC";
			fp.get("ALLOC", ref alloc);
			double dnorm = 0;
			// DNORM is the only distance with a computed default. It is the unit-scaled value from
			// acad_unit4_scale(100, 0.5).
			if (!fp.get("DNORM", ref dnorm))
			{
				Main.acad_unit4_scale(100, 0.5, ref dnorm);
			}
			// The defaults form a chain: DMIN falls back to DNORM, DEND to DMIN, and DSTART and
			// DCOLL to DEND. For example, storing only DNORM = 50 gives all five values as 50, so
			// the reads must stay in this order.
			var dMin = dnorm;
			fp.get("DMIN", ref dMin);
			var dEnd = dMin;
			fp.get("DEND", ref dEnd);
			var dStart = dEnd;
			fp.get("DSTART", ref dStart);
			var dColl = dEnd;
			fp.get("DCOLL", ref dColl);
			Point3d pt = Point3d.kOrigin;
			fp.get("ORIG", ref pt);
			string hvc = "Z";
			fp.get("HVC", ref hvc);
			Point3d movP = Point3d.kOrigin;
			fp.get("MOV", ref movP);
			double rot = 0;
			fp.get("ROT", ref rot);
			Vector3d sca = new Vector3d(1, 1, 1);
			fp.get("SCAL", ref sca);
			String ali = "";
			fp.get("ALI", ref ali);
			// ALI codes outside the listed set are replaced by "S". Empty strings are replaced as
			// well.
			var ali2 = (( new string[]{"S","E","M","C","Q","F","V"}).Contains(ali)) ? ali : "S";
			ali = ali2;
			String coll = "";
			fp.get("COLL", ref coll);
			// COLL codes outside N, M, D and P are replaced by "N".
			var coll2 = (( new string[]{"N","M","D","P"}).Contains(coll)) ? coll : "N";
			coll = coll2;
			double xLen = 0;
			if (!fp.get("XLEN", ref xLen))
			{
				Main.acad_unit4_scale(2000, 1, ref xLen);
			}
			var xNodes = 2;
			fp.get("XNODES", ref xNodes);
			// The insert unit is written both under the "" branch and as a top-level INSUNIT key.
			fp.set(new object[]{"", "INSUNIT"}, eUnit);
			fp.set("ALLOC", alloc);
			fp.set("DNORM", dnorm);
			fp.set("DMIN", dMin);
			fp.set("DSTART", dStart);
			fp.set("DEND", dEnd);
			fp.set("DCOLL", dColl);
			fp.set("ORIG", pt);
			fp.set("HVC", hvc);
			fp.set("MOV", movP);
			fp.set("ROT", rot);
			fp.set("SCAL", sca);
			fp.set("ALI", ali);
			fp.set("COLL", coll);
			fp.set("XLEN", xLen);
			fp.set("XNODES", xNodes);
			fp.set("INSUNIT", eUnit);
			var mode = "RULE";
			Main.cfgGet(new object[]{"*RASTER_EDIT*", "MODE"}, ref mode);
			// The raster edit mode is saved again, with RULE as the default, so the setting exists
			// afterwards.
			Main.cfgSet(new object[]{"*RASTER_EDIT*", "MODE"}, mode);
			// The data is taken before close because the pointer is reset by DtaFilePointer.close.
			var rData = fp.get(null);
			DtaFilePointer.close(ref fp);
			return rData;
		}
		/// <summary>
		/// Builds a tab-separated list row: icon, raster name, raster label, bar name, bar label.
		/// Without a BGR reference the last two fields stay empty, e.g. "...\tR1\tLbl\t\t".
		/// </summary>
		public static String rasterLstLabel(String id, DataItem rstData)
		{
			var alloc = "";
			rstData.get("ALLOC", ref alloc);
			var icon = "";
			// The *BGRS* and *BGRE* ids are checked before ALLOC, so those two rows get their own
			// icon whatever their allocation.
			if (id == "*BGRS*")
			{
				icon = "I---";
			}
			else if (id == "*BGRE*")
			{
				icon = "---I";
			}
			else if (alloc == "NODES")
			{
				icon = "_|_";
			}
			else
			{
				icon = "...";
			}
			var name = "";
			rstData.get(new object[]{"", "NAME"}, ref name);
			var label = "";
			rstData.get(new object[]{"", "LABEL"}, ref label);
			// Both labels are passed through Main.bezGet before display.
			label = Main.bezGet(label);
			var objBgr = new Ename();
			var bName = "";
			var bLabel = "";
			if (rstData.get("BGR", ref objBgr))
			{
				var fpBgr = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objBgr);
				fpBgr.get(new object[]{"", "NAME"}, ref bName);
				fpBgr.get(new object[]{"", "LABEL"}, ref bLabel);
				bLabel = Main.bezGet(bLabel);
				DtaFilePointer.close(ref fpBgr);
			}
			var listLab = icon + "\t" + name + "\t" + label + "\t" + bName + "\t" + bLabel;
			return listLab;
		}
		/// <summary>
		/// Returns one more than the largest numeric id in the list. Asterisks are stripped from
		/// each key and the value is truncated to an int, so "2.9" counts as 2. For example, keys
		/// "1", "*3*" and "7" give "8", and an empty list gives "1". Because maxId starts at 0,
		/// negative ids never lower the result.
		/// </summary>
		private string rasterID(object[] rstLst)
		{
			var maxId = 0;
			foreach (string pKey in rstLst)
			{
				var x = pKey.Replace("*", "");
				var id = (int)(Main.cplAtoF(x));
				maxId = Math.Max(maxId, id);
			}
			return System.Convert.ToString(maxId + 1);
		}
		/// <summary>
		/// Disposes the designer's component container along with the form when disposing is true,
		/// then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
