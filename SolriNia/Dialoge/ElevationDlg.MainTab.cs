/*
 * Handles the main tab of the elevation dialog: copying, moving, retagging, purging, renumbering
 * and inserting elevations, and rebuilding the tab's controls in mainDefaults. The handlers share
 * state through the "*ELEVATION*" configuration keys OBJ, ACT, INS_MODE, INSERT and ACT_LOT, which
 * they read and write with Main.cfgGet and Main.cfgSet. They also share the m_defaults_is_running
 * flag: every handler returns at once while mainDefaults is updating the controls. Most handlers
 * change the data, rebuild lstTv where the tree may differ, and then call mainDefaults so the
 * controls match the new state. The edit and multi-insert handlers instead set m_ret and close the
 * dialog.
 */
#region Using directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace SolriNia.Dialoge
{
	using Basics;
	using Controls;

	using SolriNia;
	using DalreLor;

	public partial class ElevationDlg : CplForm
	{
		/// <summary>
		/// Copies the current elevation (OBJ) into the project picked in the build selection menu.
		/// When the source is of subtype LOGI_ELEM, the copy is also linked through
		/// logi2ElevationNew with the source's GUID. The tree is then rebuilt, and ACT is set to
		/// the copy's position in the tree so that mainDefaults selects the copy.
		/// </summary>
		private void copyMnu_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename projectE = BuildSelectDlg.ath_build_select_menu();

			Ename elevationCollE = new Ename();
			Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationCollE);

			Ename elevationE = Main.elevationCopy(elevationCollE, projectE);

			DtaFilePointer elevationCollFp = new DtaFilePointer();
			// An empty OBJ leaves the pointer unopened, so the subtype check below does not match
			// and no link is made.
			if (!Ename.isNullOrEmpty(elevationCollE))
			{
				elevationCollFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationCollE, null);
			}

			string subtype = "";
			elevationCollFp.get(new object[] { "", "SUBTYPE" }, ref subtype);

			if (subtype == "LOGI_ELEM")
			{
				string _object = "";
				elevationCollFp.get("GUID", ref _object);

				DtaFilePointer.close(ref elevationCollFp);

				Main.logi2ElevationNew(elevationE, _object);
			}

			DtaFilePointer.close(ref elevationCollFp);

			lstTv.createTree();
			lstTv.selectItem(elevationE);

			// ACT holds an index, not an Ename. If the copy is the third key, act is 2.
			// mainDefaults clamps any stored value into the range 0 to count-1.
			Ename[] elevations = new Ename[lstTv._treeMap.Keys.Count];
			lstTv._treeMapInvers.Keys.CopyTo(elevations, 0);
			int act = CplArray.IndexOf(elevations, elevationE);

			Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, act);

			mainDefaults();
		}

		/// <summary>
		/// Works like copyMnu_Click but moves the current elevation into the chosen project. The
		/// Ename returned by elevationMove is what the tree selects and what ACT is computed from.
		/// </summary>
		private void moveMnu_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename projectE = BuildSelectDlg.ath_build_select_menu();

			Ename elevationE = new Ename();
			Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE);

			elevationE = Main.elevationMove(elevationE, projectE);

			lstTv.createTree();
			lstTv.selectItem(elevationE);

			Ename[] elevations = new Ename[lstTv._treeMap.Keys.Count];
			lstTv._treeMapInvers.Keys.CopyTo(elevations, 0);
			int act = CplArray.IndexOf(elevations, elevationE);

			Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, act);

			mainDefaults();
		}

		/// <summary>
		/// Result code 4 is left in m_ret for the code that opened the dialog. editBtn_Click does
		/// exactly the same.
		/// </summary>
		private void editMnu_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			m_ret = 4;
			Close();
		}

		/// <summary>
		/// Lets the user edit the elevation tag in LspDlg, then pushes a changed tag to the
		/// elevation record and to every object in its DRAW and BIM collections. The tree and
		/// defaults are refreshed only when the tag really changed.
		/// </summary>
		private void tagMnu_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			bool success = Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE);

			DtaFilePointer elevationFp = new DtaFilePointer();
			if (success)
			{
				elevationFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationE, null);
			}

			bool tag_is_update = false;
			// The dialog receives this window's handle and reports whether a new tag was
			// confirmed. The new tag itself is read back from the *ELEVATION* TAG configuration
			// key.
			tag_is_update = LspDlg.elevationTag(Handle.ToInt64());

			if (tag_is_update)
			{
				string elevationTag = "";
				elevationFp.get("TAG", ref elevationTag);

				string newTag = "";
				Main.cfgGet(new object[] { "*ELEVATION*", "TAG" }, ref newTag);

				Ename projectE = new Ename();
				elevationFp.get("PROJECT", ref projectE);

				// Comparing with the stored tag avoids rewriting every drawn and BIM object when
				// the user confirmed the same tag.
				if (elevationTag != newTag)
				{
					elevationFp.set("TAG", newTag);

					Ename[] drawColl = new Ename[] { };
					elevationFp.get("DRAW", ref drawColl);
					foreach (Ename deckE in drawColl)
					{
						DataItem itemDi = new DataItem();
						itemDi.set(null, newTag);

						// The tag goes into the object's TAG extended record as its first item,
						// using the same DataItem form as the BIM loop below.
						Main.xrMod(deckE, new object[] { "TAG", 1 }, itemDi);

						if (!Ename.isNullOrEmpty(deckE))
						{
							// Drawn objects also carry the tag as CPOS in their insertion data,
							// which the BIM loop does not write.
							DtaFilePointer deckFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, deckE, null);
							deckFp.set("CPOS", newTag);
							DtaFilePointer.close(ref deckFp);
						}

						Ath.taggingLabelUpd(deckE);

						if (!Ename.isNullOrEmpty(deckE))
						{
							// The same object is reopened as polyline data to reach its BOT
							// entries. Each of these is updated with objUpd after the tag change.
							DtaFilePointer deckFp = DtaFilePointer.open(DtaType.Poly, DtaFilePointer.kReadWrite, deckE, null);

							Ename[] botColl = new Ename[] { };
							deckFp.get("BOT", ref botColl);
							foreach (Ename botE in botColl)
							{
								Main.objUpd(botE);
							}

							DtaFilePointer.close(ref deckFp);
						}
					}

					Ename[] bimColl = new Ename[] { };
					elevationFp.get("BIM", ref bimColl);
					foreach (Ename elemE in bimColl)
					{
						DataItem itemDi = new DataItem();
						itemDi.set(null, newTag);

						Main.xrMod(elemE, new object[] { "TAG", 1 }, itemDi);

						Ath.taggingLabelUpd(elemE);

						if (!Ename.isNullOrEmpty(elemE))
						{
							DtaFilePointer elemFp = DtaFilePointer.open(DtaType.Poly, DtaFilePointer.kReadWrite, elemE, null);

							Ename[] botColl = new Ename[] { };
							elemFp.get("BOT", ref botColl);
							foreach (Ename botE in botColl)
							{
								Main.objUpd(botE);
							}

							DtaFilePointer.close(ref elemFp);
						}
					}

					lstTv.createTree();

					mainDefaults();
				}
			}

			// Closed on every path, including when the tag dialog reports no update.
			DtaFilePointer.close(ref elevationFp);
		}

		private void purgeBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			// purgeBtn is enabled by mainDefaults only when some ELEVATION node has neither BIM
			// nor DRAW entries.
			Main.elevationPurge();

			lstTv.createTree();

			mainDefaults();
		}

		private void editBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			m_ret = 4;
			Close();
		}

		private void drawRadio_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			// Only the mode is stored here. mainDefaults reads it back and sets the radio buttons,
			// view options and insert button to match.
			Main.cfgSet(new object[] { "*ELEVATION*", "INS_MODE" }, "DRAW");

			mainDefaults();
		}

		private void bimRadio_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			// Besides the mode, the current elevation's VIEW is forced to 1. mainDefaults likewise
			// locks the view radios to view 1 in BIM mode.
			Main.cfgSet(new object[] { "*ELEVATION*", "INS_MODE" }, "BIM");
			
			Ename elevationE = new Ename();
			if (Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE))
			{
				DtaFilePointer elevationFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, elevationE, null);
				elevationFp.set("VIEW", 1);
				DtaFilePointer.close(ref elevationFp);
			}

			mainDefaults();
		}

		/// <summary>
		/// Resets the elevation's build through elevationBuildReset, then reports how many BIM
		/// objects it holds to logi2ElevationSetNbr, keyed by the project GUID and the elevation
		/// GUID. mainDefaults enables this button only for plain elevations whose project passes
		/// logi2ProjectAvailable.
		/// </summary>
		private void nbrBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			Main.cfgGet(new object[] { "*ELEVATION*", "OBJ"}, ref elevationE);

			Main.elevationBuildReset(elevationE);

			DtaFilePointer elevationFp = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(elevationE))
			{
				elevationFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationE, null);
			}

			Ename[] bimElements = new Ename[] { };
			elevationFp.get("BIM", ref bimElements);
			int bimObjects = bimElements.Length;

			Ename projectE = new Ename();
			elevationFp.get("PROJECT", ref projectE);

			// Without a PROJECT link nothing is reported, and no VERSIONGUID is copied.
			if (!Ename.isNullOrEmpty(projectE))
			{
				DtaFilePointer projectFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, projectE, null);

				string projectGuid = "";
				projectFp.get("GUID", ref projectGuid);

				DtaFilePointer.close(ref projectFp);

				string elevationLoti = "";
				elevationFp.get("GUID", ref elevationLoti);

				Main.logi2ElevationSetNbr(projectGuid, elevationLoti, bimObjects);

				string versionGuid = "";
				// A VERSIONGUID is copied onto the elevation only if the configuration holds one
				// under *LOGI_PROJECT*, the project GUID and the elevation GUID.
				if (Main.cfgGet(new object[] { "*LOGI_PROJECT*", projectGuid, elevationLoti, "VERSIONGUID" }, ref versionGuid))
				{
					elevationFp.set("VERSIONGUID", versionGuid);
				}
			}

			DtaFilePointer.close(ref elevationFp);

			mainDefaults();
		}

		private void view0Radio_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			if (Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE))
			{
				DtaFilePointer elevationFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, elevationE, null);
				elevationFp.set("VIEW", 0);
				DtaFilePointer.close(ref elevationFp);
			}

			mainDefaults();
		}

		private void view1Radio_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			if (Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE))
			{
				DtaFilePointer elevationFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, elevationE, null);
				elevationFp.set("VIEW", 1);
				DtaFilePointer.close(ref elevationFp);
			}

			mainDefaults();
		}

		/// <summary>
		/// Copies the current elevation's VIEW to every other elevation draw object of the same
		/// project, stores all of them under INSERT, and closes with m_ret 1. Example: three draw
		/// objects, one of subtype FRONT, current VIEW 0. The two non-FRONT ones get VIEW 0, and
		/// all three go into INSERT.
		/// </summary>
		private void mInsertBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			bool success = Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE);

			DtaFilePointer elevationFp = new DtaFilePointer();
			DtaFilePointer elevationImgFp = new DtaFilePointer();
			if (success)
			{
				elevationFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationE, null);
				elevationImgFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, elevationE, null);
			}

			Ename projectE = new Ename();
			elevationFp.get("PROJECT", ref projectE);

			int view = 0;
			elevationImgFp.get("VIEW", ref view);

			Ename[] elevations = Main.elevationDrawObjects(projectE);
			foreach (Ename otherE in elevations)
			{
				DtaFilePointer otherFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, otherE, null);

				string otherSubtype = "";
				otherFp.get(new object[] { "", "SUBTYPE" }, ref otherSubtype);
				// FRONT elevations are skipped because mainDefaults always keeps their VIEW at 1.
				if (otherSubtype != "FRONT")
				{
					DtaFilePointer otherImgFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, otherE, null);
					otherImgFp.set("VIEW", view);
					DtaFilePointer.close(ref otherImgFp);
				}

				DtaFilePointer.close(ref otherFp);
			}

			Main.cfgSet(new object[] { "*ELEVATION*", "INSERT" }, elevations);

			DtaFilePointer.close(ref elevationFp);
			DtaFilePointer.close(ref elevationImgFp);

			m_ret = 1;
			Close();
		}

		/// <summary>
		/// Rebuilds the whole tab from configuration and the selected tree node. The node's TYPE
		/// picks one of three layouts: PROJECT, ELEVATION, or neither, which disables the tab and
		/// shows an error. The normalised ACT, OBJ and INS_MODE values are written back to
		/// configuration.
		/// </summary>
		private void mainDefaults()
		{
			m_defaults_is_running = true;

			int act = 0;
			Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

			Ename[] elevations = new Ename[lstTv._treeMap.Values.Count];
			// Example: with 5 nodes, act 7 becomes 4 and act -1 becomes 0. With an empty tree the
			// result is 0, and the length check below leaves elevationE empty.
			act = Math.Max(0, Math.Min(act, elevations.Length - 1));

			string ins_mode = "DRAW";
			Main.cfgGet(new object[] { "*ELEVATION*", "INS_MODE" }, ref ins_mode);

			lstTv._treeMap.Values.CopyTo(elevations, 0);

			Ename elevationE = new Ename();
			if (elevations != null && elevations.Length > act)
			{
				elevationE = elevations[act];
			}

			DtaFilePointer elevationFp = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(elevationE))
			{
				elevationFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationE, null);
			}

			string type = "";
			elevationFp.get(new object[] { "", "TYPE" }, ref type);

			bool is_elevation = ("ELEVATION" == type);

			Ename projectE = new Ename();
			if (is_elevation)
			{
				elevationFp.get("PROJECT", ref projectE);
			}

			// INSERT is cleared here. For an elevation it is set again below to a one-element
			// array holding that elevation.
			Main.cfgSet(new object[] { "*ELEVATION*", "INS_MODE" }, ins_mode);
			Main.cfgSet(new object[] { "*ELEVATION*", "OBJ" }, elevationE);
			Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, act);
			Main.cfgSet(new object[] { "*ELEVATION*", "INSERT" }, null);

			bimRadio.Checked = ("BIM" == ins_mode);
			drawRadio.Checked = ("DRAW" == ins_mode);

			bool purge_en = false;
			// purge_en becomes true if at least one ELEVATION node in the tree has empty BIM and
			// DRAW collections.
			foreach (Ename otherE in elevations)
			{
				DtaFilePointer otherFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, otherE, null);

				string otherType = "";
				otherFp.get(new object[] { "", "TYPE" }, ref otherType);

				Ename[] bimColl = new Ename[] { };
				otherFp.get("BIM", ref bimColl);

				Ename[] drawColl = new Ename[] { };
				otherFp.get("DRAW", ref drawColl);

				if (otherType == "ELEVATION" && bimColl.Length == 0 && drawColl.Length == 0)
				{
					purge_en = true;
				}

				DtaFilePointer.close(ref otherFp);
			}

			Ename[] elevationDrawColl = new Ename[] { };
			if (!Ename.isNullOrEmpty(projectE))
			{
				elevationDrawColl = Main.elevationDrawObjects(projectE);
			}

			// Everything is enabled first, so each branch below only has to switch off what does
			// not apply.
			Control[] allControls = { bimRadio, drawRadio, editBtn, btn_OK, mInsertBtn, nbrBtn, view0Radio, view1Radio };
			foreach (Control ctrl in allControls)
			{
				ctrl.Enabled = true;
			}

			// A project node can be selected but not inserted, edited or renumbered. Only purging
			// stays possible.
			if (type == "PROJECT")
			{
				lstTv.Enabled = true;
				lstTv.selectItem(act);

				errorMsg.Visible = false;
				errorMsg.Text = "";

				Control[] controls = { bimRadio, drawRadio, editBtn, btn_OK, mInsertBtn, nbrBtn, view0Radio, view1Radio };
				foreach (Control ctrl in controls)
				{
					ctrl.Enabled = false;
				}

				purgeBtn.Enabled = purge_en;

				bimObjectsLbl.Text = "";
				drawObjectsLbl.Text = "";

				imgDp.Enabled = false;
			}
			else if (is_elevation)
			{
				object[] paras = { "*ELEVATION*", "INSERT" };
				Main.cfgSet(paras, new Ename[] { elevationE });

				btn_OK.Enabled = true;
				lstTv.Enabled = true;
				bimRadio.Enabled = drawRadio.Enabled = true;

				lstTv.selectItem(act);

				string subtype = "";
				elevationFp.get(new object[] { "", "SUBTYPE" }, ref subtype);

				DtaFilePointer elevationImgFp = new DtaFilePointer();
				if (!Ename.isNullOrEmpty(elevationE))
				{
					elevationImgFp = DtaFilePointer.open(DtaType.Insertion, DtaFilePointer.kReadWrite, elevationE, null);
				}

				int view = 0;
				elevationImgFp.get("VIEW", ref view);

				int nbr = 0;
				elevationImgFp.get("NBR", ref nbr);

				Ename[] bimColl = new Ename[] { };
				elevationFp.get("BIM", ref bimColl);
				int bimObjects = bimColl.Length;

				purgeBtn.Enabled = purge_en;

				// Example: with 3 BIM objects and NBR 5, the label shows 3, the ATH_CS_BIM_005
				// text, the ATH_CS_BIM_006 text, and 5.
				bimObjectsLbl.Text = bimObjects.ToString() + " " + Main.msgGet("ATH_CS_BIM_005", "Objekt(e)") + " " + Main.msgGet("ATH_CS_BIM_006", "von") + " " + nbr.ToString();

				Ename[] drawColl = new Ename[] { };
				elevationFp.get("DRAW", ref drawColl);
				int drawObjects = drawColl.Length;

				drawObjectsLbl.Text = drawObjects.ToString() + " " + Main.msgGet("ATH_CS_BIM_005", "Objekt(e)");

				// Multi-insert needs DRAW mode and at least two draw objects in the project.
				mInsertBtn.Enabled = ("DRAW" == ins_mode) && (elevationDrawColl.Length > 1);

				imgDp.Enabled = true;

				// Front elevations are drawn from their FRONT data. They are always shown with
				// VIEW 1, and the view radios are locked.
				if (subtype == "FRONT")
				{
					DtaFilePointer frontFp = DtaFilePointer.open(DtaType.Front, DtaFilePointer.kRead);
					frontFp.set(null, elevationFp.get("FRONT"));

					imgDp.gdx().clear();
					FrontDlg.cpl_dcl_image_front(imgDp.gdx(), frontFp, null, null);
					imgDp.zoomExtents();

					DtaFilePointer.close(ref frontFp);

					elevationImgFp.set("VIEW", 1);
					view0Radio.Enabled = false;
					view1Radio.Enabled = false;
					view1Radio.Checked = true;
				}
				else if (subtype == "ELEM")
				{
					// In BIM mode an element elevation is forced to view 1. In DRAW mode the
					// radios show the stored VIEW, where 0 checks view0 and any other value checks
					// view1.
					if (ins_mode == "BIM")
					{
						view0Radio.Enabled = false;
						view1Radio.Enabled = false;
						view1Radio.Checked = true;
						elevationImgFp.set("VIEW", 1);
					}
					else
					{
						view0Radio.Enabled = true;
						view1Radio.Enabled = true;
						if (view == 0)
						{
							view0Radio.Checked = true;
						}
						else
						{
							view1Radio.Checked = true;
						}
					}

					imgDp.gdx().clear();

					{
						// The element image is built from the elevation's own data record, with
						// the elevation itself added under ELEVATION.
						DataItem imgDi = elevationFp.get(null);
						imgDi.set("ELEVATION", elevationE);

						ElemDlg_Elevation.cpl_dcl_image_elem(imgDp, imgDi, new DataItem());
					}

					imgDp.zoomExtents();
				}
				else
				{
					if (ins_mode == "BIM")
					{
						view0Radio.Enabled = false;
						view1Radio.Enabled = false;
						view1Radio.Checked = true;
						// In BIM mode OK stays enabled only while BIM objects are fewer than NBR.
						// 3 of 5 enables it, and 5 of 5 disables it.
						btn_OK.Enabled = (bimObjects < nbr);
					}
					else
					{
						view0Radio.Enabled = true;
						view1Radio.Enabled = true;
						if (view == 0)
						{
							view0Radio.Checked = true;
						}
						else
						{
							view1Radio.Checked = true;
						}
					}

					nbrBtn.Enabled = cpl.logi2ProjectAvailable(projectE);

					{
						DataItem imgDi = elevationImgFp.get(null);
						// MTX is cleared in the data passed to gdx_image_logi before the image is
						// built.
						imgDi.set("MTX", null);

						imgDp.gdx().clear();
						imgDp.gdx().AddDisplayList(Main.gdx_image_logi(elevationE, imgDi));
					}

					imgDp.zoomExtents();
				}

				DtaFilePointer projectFp = new DtaFilePointer();
				// The selected tree node is read as Logi data, and each of its BUILD entries that
				// is an Ename is collected into the *BUILD* FILTER BUILD configuration key.
				if (!Ename.isNullOrEmpty(lstTv.getSelectedItem()))
				{
					projectFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, lstTv.getSelectedItem(), null);
				}

				object[] builds = new object[] { };
				if (projectFp != null && projectFp.dir("BUILD", ref builds))
				{
					Ename[] lots = new Ename[] { };
					for (int i = 0; i < builds.Length; i++)
					{
						if (builds[i].GetType() == typeof(Ename))
						{
							lots = CplArray.Append(lots, (Ename)builds[i]);
						}
					}

					Main.cfgSet(new object[] { "*BUILD*", "FILTER","BUILD" }, lots);
				}

				DtaFilePointer.close(ref projectFp);

				// The warning and nbrTb are shown only for a partly filled elevation. With NBR 5,
				// counts 1 to 4 show it, while 0 or 5 hide it.
				if (0 < bimObjects && bimObjects < nbr)
				{
					errorMsg.Visible = true;
					errorMsg.Text = nbr.ToString() + " " + Main.msgGet("ATH_CS_BIM_003", "Objekte gesamt");
					nbrTb.Enabled = true;
				}
				else
				{
					errorMsg.Visible = false;
					errorMsg.Text = "";
					nbrTb.Enabled = false;
				}

				DtaFilePointer.close(ref elevationImgFp);
			}
			else
			{
				// A node that is neither project nor elevation, including an empty tree, disables
				// every control and shows the ATH_CS_BIM_004 message.
				imgDp.Enabled = false;

				lstTv.Enabled = bimRadio.Enabled = drawRadio.Enabled = false;
				purgeBtn.Enabled = editBtn.Enabled = mInsertBtn.Enabled = btn_OK.Enabled = nbrBtn.Enabled = view0Radio.Enabled = view1Radio.Enabled = false;
				bimObjectsLbl.Text = "";
				drawObjectsLbl.Text = "";

				errorMsg.Visible = true;
				errorMsg.Text = Main.msgGet("ATH_CS_BIM_004", "Keine Elemente");
			}

			DtaFilePointer.close(ref elevationFp);

			// Reset last, so that handlers triggered while the controls were being updated have
			// all returned early.
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Maps the selected list index to an Ename in the current elevation's BUILD list. It
		/// stores that Ename as ACT_LOT and calls projectDefaults, but only when the value differs
		/// from the stored lot.
		/// </summary>
		private void bindsLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			Ename elevationE = new Ename();
			Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevationE);

			DtaFilePointer elevationFp = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(elevationE))
			{
				elevationFp = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, elevationE, null);
			}

			Ename lotE = new Ename();
			Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref lotE);

			object[] builds = new object[] { };
			if (elevationFp != null)
				elevationFp.dir("BUILD", ref builds);

			DtaFilePointer.close(ref elevationFp);

			int bind = bindsLb.SelectedIndex;
			Ename projectLot = new Ename();
			// The selected entry's type is checked before the cast. The index must lie within
			// the BUILD list.
			if (builds.Length > 0 && bind >= 0 && bind < builds.Length && builds[bind].GetType() == typeof(Ename))
				projectLot = (Ename)builds[bind];


			// An index outside the list or an entry that is not an Ename yields an empty Ename.
			// That Ename is stored only if it differs from the current lot.
			if (!Equals(projectLot, lotE))
			{
				Main.cfgSet(new object[] { "*ELEVATION*", "ACT_LOT" }, projectLot);

				projectDefaults();
			}
		}
	}
}
