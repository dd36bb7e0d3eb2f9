/*
 * Drives two panels of the front dialog: rasters attached to the front's bars, and panel objects
 * for the front's infill groups. Each action method opens the FRONT edit object, reads the current
 * selection from the Main config under "*FRONT*", changes the data for the given key, and then
 * calls its defaults method. The defaults method corrects the stored selection, refills the list
 * boxes and previews, and redraws the front through imageFront. The defaults methods set
 * m_defaults_is_running while they run, so selection events raised during refilling are ignored by
 * the action methods. The static helpers build key-to-label maps and prefix lists from front,
 * build or config data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class FrontPlusDlg : CplForm
	{
		#region raster action

		/// <summary>
		/// Handles the "barLst", "rst", "rem", "edit" and "add" keys. Any other key only loads the
		/// front, bar and raster state and closes the front again.
		/// </summary>
		private void rasterAction(string key)
		{
			// rasterDefaults sets this flag while it sets SelectedIndex on the list boxes. Without
			// this return, those selection events would re-enter this method halfway through the
			// refill.
			if (m_defaults_is_running)
				return;

			// front object
			Ename editObj = new Ename();

			// editing database files
			DtaFilePointer editObjFp = new DtaFilePointer();

			// If no FRONT object is being edited, editObjFp stays the default-constructed pointer
			// and is never opened.
			if (Main.editObj(ref editObj, "FRONT"))
				editObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, editObj);

			DataItem item = editObjFp.get();

			// bar keys
			Ename[] barArr = new Ename[0];
			item.get(new object[] { "ATTACH", "BAR" }, ref barArr);

			// lst bar labels
			CplMap<string, Ename> barMap = new CplMap<string, Ename>();
			// Bars are keyed by label. rasterDefaults fills barLstLb from barMap.Keys, so a
			// list-box index also indexes barMap.Values.
			foreach (var bar in barArr)
				barMap.Add(Main.lobjLabel(bar, "-1"), bar);

			Ename sbar = new Ename();
			Main.cfgGet(new object[] { "*FRONT*", "RASTER", "BAR" }, ref sbar);
			// A stored bar that is not among this front's bars is replaced by the first value of
			// barMap and saved, so later steps always use a bar of this front when one exists.
			if (!CplArray.Contains(barArr, sbar) && barArr != null && barArr.Length > 0)
			{
				sbar = barMap.Values[0];
				Main.cfgSet(new object[] { "*FRONT*", "RASTER", "BAR" }, sbar);
			}

			// rstArr holds the raster ids under the selected bar, in the order rasterDefaults
			// lists them in rstLb.
			object[] rstArr = new object[0];
			if (editObjFp != null && !Ename.isNullOrEmpty(sbar))
				editObjFp.dir(new object[] { "ATTACH", "RASTER", sbar }, ref rstArr);

			//get selected raster
			string rst = "";
			// rst is the raster id that the "rem" and "edit" branches act on.
			Main.cfgGet(new object[] { "*FRONT*", "RASTER", "RST" }, ref rst);

			if (key == "barLst")
			{
				Ename bar = new Ename();

				int ndx = barLstLb.SelectedIndex;
				if (ndx != -1 && barArr.Length > ndx)
				{
					bar = barMap.Values[ndx];
					Main.cfgSet(new object[] { "*FRONT*", "RASTER", "BAR" }, bar);


					// A bar without rasters clears the stored raster id, so no id from the
					// previous bar is carried over.
					if (!editObjFp.dir(new object[]{"ATTACH", "RASTER", bar}, ref rstArr))
						Main.cfgSet(new object[] { "*FRONT*", "RASTER", "RST" }, null);

					rasterDefaults();
				}
			}
			else if (key == "rst")
			{
				string sraster = "";

				int ndx = rstLb.SelectedIndex;
				if (ndx != -1 && rstArr.Length > ndx)
				{
					// The row index maps straight into rstArr, because rstLb was filled by
					// iterating the same directory.
					sraster = (string)rstArr[ndx];
					Main.cfgSet(new object[] { "*FRONT*", "RASTER", "RST" }, sraster);

					rasterDefaults();
				}
			}
			else if (key == "rem")
			{
				// Writes null over the selected raster's entry. rasterDefaults then re-reads the
				// list and falls back to the first remaining id, or to "" when none is left.
				editObjFp.set(new object[] { "ATTACH", "RASTER", sbar, rst }, null);
				rasterDefaults();
			}
			else if (key == "edit")
			{
				// Loads the selected raster into the RASTER edit object, runs the raster editor,
				// and on success writes the result back under the same id.
				Main.rasterInit();

				Ename rasterObj = new Ename();
				DtaFilePointer rasterObjFp = new DtaFilePointer();

				if (Main.editObj(ref rasterObj, "RASTER"))
					rasterObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, rasterObj);

				// Keeps the edit object's prior content so it can be restored whether or not the
				// edit succeeds.
				DataItem wrap = rasterObjFp.get();

				DataItem sel = editObjFp.get(new object[] { "ATTACH", "RASTER", sbar, rst });

				rasterObjFp.set(null, sel);

				// Adds the context the editor expects: the TYPE header, the current bar, and a
				// cleared AX.
				rasterObjFp.set(new object[] { "", "TYPE" }, "RASTER");
				rasterObjFp.set("BAR", sbar);
				rasterObjFp.set("AX", null);

				bool success;
				IntPtr windowHandle = Handle;
				// The editor is given this dialog's window handle as a 64-bit value. A true result
				// means the user confirmed the edit.
				success = LspDlg.rasterEdit(windowHandle.ToInt64());


				if (success)
				{
					// Strips BAR, AX and the ""/OBJ header again, so only the raster's own data is
					// stored on the front.
					sel = rasterObjFp.get();
					sel.set("BAR", null);
					sel.set("AX", null);
					sel.set(new object[] { "", "OBJ" }, null);

					// The edit object is restored before the raster is saved, leaving it as it was
					// before the edit.
					rasterObjFp.set(null, wrap);

					editObjFp.set(new object[] { "ATTACH", "RASTER", sbar, rst }, sel);
					rasterDefaults();
				}
				else
				{
					rasterObjFp.set(null, wrap);
				}

				DtaFilePointer.close(ref rasterObjFp);
			}
			else if (key == "add")
			{
				//confirm the availability
				if (Main.libDwgObjects("RASTER").Count > 0)
				{
					//enable editing
					Ename obj = SolriNia.LspDlg.ObjSelect("RASTER", null, Handle.ToInt64());
					if (!Ename.isNullOrEmpty(obj))
					{
						// The picked library object's data is stored unchanged. Unlike the edit
						// path, BAR, AX and OBJ are not stripped here.
						DtaFilePointer objFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, obj);

						DataItem objItem = objFp.get();

						string alloc = "";
						objItem.get("ALLOC", ref alloc);

						string id = "";
						// ALLOC "START" and "END" map to the fixed ids "*BGRS*" and "*BGRE*", so
						// adding a second START raster to the same bar overwrites the first. Any
						// other ALLOC value gets a new id from rasterID over the existing ids.
						switch (alloc)
						{
							case "START":
								id = "*BGRS*";
								break;
							case "END":
								id = "*BGRE*";
								break;
							default:
								id = rasterID(rstArr);
								break;
						}

						editObjFp.set(new object[] { "ATTACH", "RASTER", sbar, id }, objItem);

						rasterDefaults();

						DtaFilePointer.close(ref objFp);
					}
				}
				//create a raster object
				else
				{
					// Without library rasters, a new raster is created through the editor instead.
					// Note that editObj is reused here for the RASTER object, while editObjFp
					// stays open on the front.
					rasterEditInit();

					DtaFilePointer rasterObjFp = new DtaFilePointer();

					if (Main.editObj(ref editObj, "RASTER"))
						rasterObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, editObj);

					// Gives the editor the same bar and AX context as the edit branch.
					rasterObjFp.set("BAR", sbar);
					rasterObjFp.set("AX", null);

					if (LspDlg.rasterEdit(Handle.ToInt64()))
					{
						DataItem updItem = rasterObjFp.get();
						updItem.set("BAR", null);
						updItem.set("AX", null);
						// Removes the editor context before the result is stored on the front.
						updItem.set(new object[] { "", "OBJ" }, null);

						string alloc = "";
						updItem.get("ALLOC", ref alloc);

						string needle = "";
						switch (alloc)
						{
							case "START":
								needle = "*BGRS*";
								break;
							case "END":
								needle = "*BGRE*";
								break;
							default:
								needle = rasterID(rstArr);
								break;
						}

						if (editObjFp != null)
						{
							editObjFp.set(new object[] { "ATTACH", "RASTER", sbar, needle }, updItem);

							// The new id becomes the selected raster, so rasterDefaults selects
							// and previews it.
							Main.cfgSet(new object[] { "*FRONT*", "RASTER", "RST" }, needle);
						}

						rasterDefaults();
					}

					DtaFilePointer.close(ref rasterObjFp);
				}
			}

			DtaFilePointer.close(ref editObjFp);
		}

		/// <summary>
		/// Rebuilds the raster panel: the bar list, the raster list, both previews, the enabled
		/// state of the context menu, and the status text. It also writes the corrected bar and
		/// raster selection back to the config.
		/// </summary>
		private void rasterDefaults()
		{
			m_defaults_is_running = true;

			Ename editObj = new Ename();
			DtaFilePointer editObjFp = new DtaFilePointer();

			if (Main.editObj(ref editObj, "FRONT"))
				editObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, editObj);

			DataItem item = editObjFp.get();

			Ename[] barArr = new Ename[0];
			item.get(new object[] { "ATTACH", "BAR" }, ref barArr);

			CplMap<string, Ename> barMap = new CplMap<string, Ename>();

			foreach (var bar in barArr)
			{
				string label = Main.lobjLabel(bar, "-1");

				barMap.Add(label, bar);
			}

			Ename sbar = new Ename();
			Main.cfgGet(new object[] { "*FRONT*", "RASTER", "BAR" }, ref sbar);
			if (!CplArray.Contains(barArr, sbar) && barArr != null && barArr.Length > 0)
			{
				sbar = barMap.Values[0];
				Main.cfgSet(new object[] { "*FRONT*", "RASTER", "BAR" }, sbar);
			}


			// An empty sbar means the front has no bars, and the else branch disables the whole
			// panel.
			if (!Ename.isNullOrEmpty(sbar))
			{
				barLstLb.Enabled = true;
				barLstLb.Items.Clear();

				foreach (var bar in barMap.Keys)
					barLstLb.Items.Add(bar);

				// Items were added from barMap.Keys, so an index in barMap.Values is the matching
				// row.
				int ndx = barMap.Values.IndexOf(sbar);
				if (ndx != -1)
					barLstLb.SelectedIndex = ndx;

				object[] rstArr = new object[0];
				if (editObjFp != null)
					editObjFp.dir(new object[] { "ATTACH", "RASTER", sbar }, ref rstArr);

				string rst = "";
				Main.cfgGet(new object[] { "*FRONT*", "RASTER", "RST" }, ref rst);
				// The stored raster is normalised and always saved. For example, with ids [A1, A2]
				// and stored "Z", rst becomes "A1"; with no ids it becomes "".
				if (!CplArray.Contains(rstArr, rst) && rstArr != null && rstArr.Length > 0)
				{
					rst = (string)rstArr[0];
				}

				if (rstArr.Length == 0)
				{
					rst = "";
				}

				Main.cfgSet(new object[] { "*FRONT*", "RASTER", "RST" }, rst);

				if (rst.Length > 0)
				{
					rstImgDp.Enabled = barImgDp.Enabled = true;

					addContextMnu.Enabled = remContextMnu.Enabled = editContextMnu.Enabled = true;

					rstLb.Items.Clear();

					// Each row label is built by rasterLstLabel from the id and that raster's
					// data.
					foreach (string rstKey in rstArr)
					{
						DataItem rstItem = editObjFp.get(new object[] { "ATTACH", "RASTER", sbar, rstKey });

						rstLb.Items.Add(rasterLstLabel(rstKey, rstItem));
					}

					int selNdx = CplArray.IndexOf(rstArr, rst);
					if (selNdx != -1)
						rstLb.SelectedIndex = selNdx;

					DataItem rstItem1 = editObjFp.get(new object[] { "ATTACH", "RASTER", sbar, rst });

					// The selected raster's data is passed to the image builders through the
					// config entry "*RASTER_PARM*"/"OBJ", so it must be set before
					// gdx_image_raster is called.
					rstImgDp.gdx().clear();
					Main.cfgSet(new object[] { "*RASTER_PARM*", "OBJ" }, rstItem1);

					DataItem config = new DataItem();

					config.set("IX", rstImgDp.Size.Width);
					config.set("IY", rstImgDp.Size.Height);

					rstImgDp.gdx().AddDisplayList(Main.gdx_image_raster());

					rstImgDp.zoomExtents();

					// The bar preview is only drawn when the raster has a BGR entry. Its builder
					// also reads the bar from "*RASTER_PARM*"/"PARM".
					if (rstItem1 != null && rstItem1.get("BGR") != null)
					{
						barImgDp.Enabled = true;
						barImgDp.gdx().clear();

						Main.cfgSet(new object[] { "*RASTER_PARM*", "OBJ" }, rstItem1);

						config = new DataItem();
						config.set("BAR", sbar);

						Main.cfgSet(new object[] { "*RASTER_PARM*", "PARM" }, config);

						barImgDp.gdx().AddDisplayList(Main.gdx_image_raster_bar());

						barImgDp.zoomExtents();
					}
					else
					{
						barImgDp.Enabled = false;
					}

					rstLstLbl.Visible = true;
					errMsg.Visible = false;
				}

				else
				{
					// With no rasters on the bar, only adding stays possible.
					rstImgDp.Enabled = barImgDp.Enabled = false;
					addContextMnu.Enabled = true;
					remContextMnu.Enabled = editContextMnu.Enabled = false;
					rstLb.Items.Clear();
					rstLstLbl.Visible = false;
					errMsg.Visible = true;
					errMsg.Text = Main.msgGet("ATH_FRONT_313", "Keine Anordnungen");
				}
			}

			else
			{
				rstImgDp.Enabled = barImgDp.Enabled = false;
				barLstLb.Items.Clear();
				barLstLb.Enabled = addContextMnu.Enabled = remContextMnu.Enabled = editContextMnu.Enabled = rstLb.Enabled = false;
				rstLb.Items.Clear();
				rstLstLbl.Visible = false;
				errMsg.Visible = true;
				errMsg.Text = Main.msgGet("ATH_FRONT_314", "Keine Stabbaugruppen");
			}

			// The main front image is redrawn in every case. imageFront returns at once if the
			// pointer is null.
			imageFront(editObjFp, new DataItem());

			m_defaults_is_running = false;

			DtaFilePointer.close(ref editObjFp);
		}

		#endregion raster action

		#region panel action

		/// <summary>
		/// Handles the "infills", "isPanel" and "panEdit" keys for the infill groups that panelMap
		/// reads from the front. Each group key holds OBJ, the assigned panel object, and REF, its
		/// field references.
		/// </summary>
		private void panelAction(string key)
		{
			if (m_defaults_is_running)
				return;

			Ename editObj = new Ename();
			DtaFilePointer editObjFp = new DtaFilePointer();

			if (Main.editObj(ref editObj, "FRONT"))
				editObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, editObj);

			Ename buildObj = new Ename();
			Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);

			DtaFilePointer buildObjFp = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(buildObj))
				buildObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, buildObj);

			buildRenumberPrefix(buildObjFp);

			DataItem editMap = panelMap(editObjFp);

			DataItem infillsMap = editMap.get("INFILL");
			if (infillsMap == null)
				infillsMap = new DataItem();

			object[] infillArr = new object[0];
			infillsMap.getKeyList(ref infillArr);

			// Sorted exactly as in panelDefaults, so an infillsLb row index is an index into
			// infillArr.
			Array.Sort(infillArr);

			string actInfill = "";
			Main.cfgGet(new object[] { "*FRONT*", "ACT_INFILL" }, ref actInfill);

			Ename actInfillObj = new Ename();

			if (actInfill.Length > 0)
			{
				infillsMap.get(new object[] { actInfill, "OBJ" }, ref actInfillObj);
			}

			string[] infillRefs = new string[0];
			// Each REF is "ix iy", split on a space. For example, "2 3" addresses
			// FIELD/2/3/INFILL/OBJ. A part that is not a number makes Convert.ToInt32 throw.
			infillsMap.get(new object[] { actInfill, "REF" }, ref infillRefs);

			if (key == "infills")
			{
				int ndx = infillsLb.SelectedIndex;

				string sinfill = "";
				if (ndx != -1 && infillArr.Length > ndx)
				{
					sinfill = (string)infillArr[ndx];
				}

				Main.cfgSet(new object[] { "*FRONT*", "ACT_INFILL" }, sinfill);

				panelDefaults();
			}
			else if (key == "isPanel")
			{
				// Checking the box asks for a panel, with the current one passed to the picker.
				// Cancelling, which returns an empty name, unchecks the box again.
				if (isPanelChk.Checked)
				{
					Ename panelObj = new Ename();

					panelObj = SolriNia.LspDlg.ObjSelect("PANEL", actInfillObj, Handle.ToInt64());
					if (!Ename.isNullOrEmpty(panelObj))
					{
						foreach (string infillRef in infillRefs)
						{
							string[] indice = infillRef.Split(" ".ToCharArray());
							int ix = Convert.ToInt32(indice[0]);
							int iy = Convert.ToInt32(indice[1]);

							editObjFp.lobjSet(new object[] { "FIELD", ix, iy, "INFILL", "OBJ" }, panelObj);
						}

						panelDefaults();
					}
					else
					{
						isPanelChk.Checked = false;
					}
				}
				else
				{
					// Unchecking clears the panel object on every field of the active infill
					// group.
					foreach (string infillRef in infillRefs)
					{
						string[] indice = infillRef.Split(" ".ToCharArray());
						int ix = Convert.ToInt32(indice[0]);
						int iy = Convert.ToInt32(indice[1]);

						editObjFp.lobjSet(new object[] { "FIELD", ix, iy, "INFILL", "OBJ" }, null);
					}

					panelDefaults();
				}
			}
			else if (key == "panEdit")
			{
				// Replaces the active group's panel without going through the checkbox.
				Ename panelObj = new Ename();

				panelObj = SolriNia.LspDlg.ObjSelect("PANEL", actInfillObj, Handle.ToInt64());
				if (!Ename.isNullOrEmpty(panelObj))
				{
					foreach (string infillRef in infillRefs)
					{
						string[] indice = infillRef.Split(" ".ToCharArray());
						int ix = Convert.ToInt32(indice[0]);
						int iy = Convert.ToInt32(indice[1]);

						editObjFp.lobjSet(new object[] { "FIELD", ix, iy, "INFILL", "OBJ" }, panelObj);
					}

					panelDefaults();
				}
			}

			DtaFilePointer.close(ref buildObjFp);
			DtaFilePointer.close(ref editObjFp);
		}

		/// <summary>
		/// Rebuilds the infill list, the panel preview and the checkbox state, then redraws the
		/// front in panel mode.
		/// </summary>
		private void panelDefaults()
		{
			m_defaults_is_running = true;

			Ename editObj = new Ename();
			DtaFilePointer editObjFp = new DtaFilePointer();

			if (Main.editObj(ref editObj, "FRONT"))
				editObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, editObj);

			Ename buildObj = new Ename();
			Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);

			DtaFilePointer buildObjFp = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(buildObj))
				buildObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, buildObj);

			DataItem editMap = panelMap(editObjFp);

			DataItem infillsMap = editMap.get("INFILL");
			if (infillsMap == null)
				infillsMap = new DataItem();

			object[] infillArr = new object[0];
			infillsMap.getKeyList(ref infillArr);

			Array.Sort(infillArr);

			string actInfill = "";
			// hasAct tells whether any group was ever selected. Only then is the corrected
			// selection saved and are the controls enabled. For example, stored "B" with keys [A,
			// C] becomes "A".
			bool hasAct = Main.cfgGet(new object[] { "*FRONT*", "ACT_INFILL" }, ref actInfill);

			if (infillArr.Length > 0 && !CplArray.Contains(infillArr, actInfill))
			{
				actInfill = (string)infillArr[0];
			}

			if (hasAct)
				Main.cfgSet(new object[] { "*FRONT*", "ACT_INFILL" }, actInfill);

			auditBtn.Enabled = false;

			infillsLb.Items.Clear();

			Ename actInfillObj = new Ename();
			foreach (var infill in infillArr)
			{
				string[] infillRefs = new string[0];
				infillsMap.get(new object[] { infill, "REF" }, ref infillRefs);
				int infillRefsCount = infillRefs.Length;

				actInfillObj = new Ename();
				infillsMap.get(new object[] { infill, "OBJ" }, ref actInfillObj);

				string name = "";
				string label = "";

				if (!Ename.isNullOrEmpty(actInfillObj))
				{
					DtaFilePointer actInfillObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, actInfillObj);
					actInfillObjFp.get(new object[] { "", "NAME" }, ref name);
					actInfillObjFp.get(new object[] { "", "LABEL" }, ref label);
					label = Main.bezGet(label);

					DtaFilePointer.close(ref actInfillObjFp);
				}

				// Each row is the field count, "x", the group key, the panel name and its label,
				// separated by tabs. For example, 4 fields of group G1 start with "4\tx\tG1".
				string pretStr = infillRefsCount + "\tx\t" + infill + " \t" + name + " \t" + label;

				infillsLb.Items.Add(pretStr);
			}

			if (hasAct)
			{
				//activate button controls
				isPanelChk.Enabled = panEditBtn.Enabled = true;

				// The index into the sorted infillArr matches the list-box row.
				int ndx = CplArray.Contains(infillArr, actInfill) ? CplArray.IndexOf(infillArr, actInfill) : -1;

				if (ndx != -1)
					infillsLb.SelectedIndex = ndx;

				actInfillObj = new Ename();
				infillsMap.get(new object[] { actInfill, "OBJ" }, ref actInfillObj);

				// The checkbox mirrors whether the active group has a panel object. Changing it
				// here is ignored by panelAction because the flag is set.
				if (!Ename.isNullOrEmpty(actInfillObj))
				{
					isPanelChk.Enabled = true;
					isPanelChk.Checked = true;

					DtaFilePointer actInfillObjFp = DtaFilePointer.open(DtaType.EDITXREF, DtaFilePointer.kReadWrite, actInfillObj);

					panLabelLbl.Text = Main.lobjLabel(actInfillObj, "-1");

					panImgDp.Visible = true;
					panImgDp.gdx().clear();
					panImgDp.gdx().AddDisplayList(Main.gdx_image_panel(actInfillObjFp, null));
					panImgDp.zoomExtents();


					DtaFilePointer.close(ref actInfillObjFp);
				}
				else
				{
					isPanelChk.Checked = false;

					panLabelLbl.Text = "";

					panImgDp.Visible = false;
				}
			}
			else
			{
				isPanelChk.Checked = false;
				panLabelLbl.Text = "";
				panImgDp.Visible = false;

				isPanelChk.Enabled = false;
				panEditBtn.Enabled = false;
			}

			// Tells the front image to draw in PANEL mode, with the active group's field
			// references when they are present.
			DataItem parm = new DataItem();
			parm.set("MODE", "PANEL");

			string[] infillRefs2 = new string[0];
			if (infillsMap.get(new object[] { actInfill, "REF" }, ref infillRefs2))
			{
				parm.set("PANEL_REFS", infillRefs2);
			}

			imageFront(editObjFp, parm);

			DtaFilePointer.close(ref buildObjFp);
			DtaFilePointer.close(ref editObjFp);

			m_defaults_is_running = false;
		}

		#endregion panel action

		#region image

		/// <summary>
		/// Clears imgDp's graphics, has FrontDlg draw the front with parm, and invalidates the
		/// control so it repaints. A null pointer leaves the current image as it is.
		/// </summary>
		public void imageFront(DtaFilePointer editObj, DataItem parm)
		{
			if (editObj == null)
				return;

			imgDp.gdx().clear();
			FrontDlg.cpl_dcl_image_front(imgDp.gdx(), editObj, parm, null);

			imgDp.Invalidate();
		}

		#endregion image

		#region members

		/// <summary>
		/// Use IMPOST_TYPE / OUT /INT
		/// </summary>
		public static DataItem mullionTypes(DtaFilePointer obj)
		{
			// Builds a map from mullion type key to display text. "INT" is included only when
			// MULLION/INT/NBR is above 0, "OUT" is always included, and each sorted key under
			// MULLION/DIFFER is added as "Pfosten <key>". obj must not be null, since it is
			// dereferenced with no check.
			object[] kb;
			//test internal mullions
			int number_int = 0;
			kb = new object[] { "MULLION", "INT", "NBR" };
			obj.lobjGet(kb, ref number_int);

			DataItem map = new DataItem();

			if (0 < number_int)
				map.set("INT", Main.msgGet("ATH_FRONT_064", "Zwischenpfosten"));

			map.set("OUT", Main.msgGet("ATH_FRONT_065", "Aussenpfosten"));

			//Almost keys, accept OUT and INT
			object[] pArr = new object[0];
			obj.dir(new object[] { "MULLION", "DIFFER" }, ref pArr);

			if (pArr.Length > 0)
				Array.Sort(pArr);

			foreach (var p in pArr)
				map.set(p, Main.msgGet("ATH_FRONT_118", "Pfosten") + " " + p.ToString());

			return map;
		}

		/// <summary>
		/// Use IMPOST_TYPE / INT /HEAD/SILL
		/// </summary>
		public static DataItem transomTypes(DtaFilePointer obj)
		{
			// Like mullionTypes, but "INT", "HEAD" and "SILL" each need a count above 0, and a
			// null pointer yields an empty map.
			if (obj == null)
				return new DataItem();

			object[] kb;
			int number_int = 0;
			kb = new object[] { "TRANSOM", "INT", "NBR" };
			obj.lobjGet(kb, ref number_int);

			int number_head = 0;
			kb = new object[] { "TRANSOM", "HEAD", "NBR" };
			obj.lobjGet(kb, ref number_head);

			int number_sill = 0;
			kb = new object[] { "TRANSOM", "SILL", "NBR" };
			obj.lobjGet(kb, ref number_sill);

			DataItem map = new DataItem();

			if (0 < number_int)
				map.set("INT", Main.msgGet("ATH_FRONT_003", "Riegel"));

			if (0 < number_head)
				map.set("HEAD", Main.msgGet("ATH_FRONT_012", "Kopfpunktriegel"));

			if (0 < number_sill)
				map.set("SILL", Main.msgGet("ATH_FRONT_013", "Fusspunktriegel"));

			object[] pArr = new object[0];
			obj.dir(new object[] { "TRANSOM", "DIFFER" }, ref pArr);

			if (pArr.Length > 0)
				Array.Sort(pArr);

			foreach (var p in pArr)
				map.set(p, Main.msgGet("ATH_FRONT_003", "Riegel") + " " + p.ToString());

			return map;
		}

		/// <summary>
		/// Use NODE /T /L /I
		/// </summary>
		public static DataItem joinTypes()
		{
			DataItem map = new DataItem();

			object[] result = new object[0];
			// A join type is offered only when cfgDir finds its entry under "*FRONT_NODES*".
			if (Main.cfgDir(new object[] { "*FRONT_NODES*", "T_JOIN" }, ref result))
				map.set("T", Main.msgGet("ATH_C3D_005", "T-Stoss"));

			result = new object[0];
			if (Main.cfgDir(new object[] { "*FRONT_NODES*", "L_JOIN" }, ref result))
				map.set("L", Main.msgGet("ATH_C3D_006", "L-Stoss"));

			result = new object[0];
			if (Main.cfgDir(new object[] { "*FRONT_NODES*", "I_JOIN" }, ref result))
				map.set("I", Main.msgGet("ATH_C3D_007", "I-Stoss"));

			return map;
		}

		/// <summary>
		/// Use Bar / Glazing
		/// </summary>
		public static DataItem barTypes()
		{
			// Always returns the two entries BAR and GLAZING, with localized labels.
			DataItem typeMap = new DataItem();

			typeMap.set("BAR", Main.msgGet("ATH_FRONT_043", "Profil"));
			typeMap.set("GLAZING", Main.msgGet("ATH_FRONT_039", "Verglasung"));

			return typeMap;
		}

		/// <summary>
		/// Collects the renumber prefixes that exist, in a fixed order: panel, frame, receptor bar,
		/// mullion bar, mullion glazing, transom bar, transom glazing. A null pointer gives an
		/// empty array.
		/// </summary>
		public static string[] buildRenumberPrefix(DtaFilePointer buildFpXr)
		{
			string[] prefArr = new string[0];
			if (buildFpXr == null)
				return prefArr;

			string pref_pan = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "PANEL", "PREFIX" }, ref pref_pan))
				prefArr = CplArray.Append(prefArr, pref_pan);

			string pref_frm = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "FRAME", "PREFIX" }, ref pref_frm))
				prefArr = CplArray.Append(prefArr, pref_frm);

			string pref_prc = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref pref_prc))
				prefArr = CplArray.Append(prefArr, pref_prc);

			string pref_mpf = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref pref_mpf))
				prefArr = CplArray.Append(prefArr, pref_mpf);

			string pref_mgl = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref pref_mgl))
				prefArr = CplArray.Append(prefArr, pref_mgl);
			string pref_bar = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "TRANSOM", "BAR", "PREFIX" }, ref pref_bar))
				prefArr = CplArray.Append(prefArr, pref_bar);

			string pref_gl = "";
			if (buildFpXr.lobjGet(new object[] { "RENUMBER", "TRANSOM", "GLAZING", "PREFIX" }, ref pref_gl))
				prefArr = CplArray.Append(prefArr, pref_gl);

			return prefArr;
		}

		/// <summary>
		/// Keeps only the receptors whose NBR is exactly 1. For example, A with NBR 1 and OBJ e
		/// gives {A: {NBR: 1, OBJ: e}}, while a receptor with NBR 2 is skipped. OBJ is copied only
		/// when it is present.
		/// </summary>
		public static DataItem receptorMap(DtaFilePointer objFpXr)
		{
			DataItem retMap = new DataItem();
			if (objFpXr == null)
				return retMap;

			object[] arr = new object[0];
			if (objFpXr != null)
				objFpXr.dir("RECEPTOR", ref arr);

			foreach (string key in arr)
			{
				int nbr = 0;
				objFpXr.lobjGet(new object[] { "RECEPTOR", key, "NBR" }, ref nbr);

				if (nbr == 1)
				{
					retMap.set(new object[] { key, "NBR" }, 1);

					Ename obj = new Ename();

					if (objFpXr.get(new object[] { "RECEPTOR", key, "OBJ" }, ref obj))
					{
						retMap.set(new object[] { key, "OBJ" }, obj);
					}
				}
			}

			return retMap;

		}

		#endregion members
	}
}
