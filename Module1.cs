/*
 * Bridges native host data and managed dialogs: the convert and conv overloads copy strings,
 * points and vertex arrays between native CCpl structures and managed types, and the ads_ handlers
 * each open one dialog or call one static query and hand its outcome back to the host through
 * acedRet*, retValue or retDataItem. Every handler returns 5100 whatever the dialog produced, so
 * the real result travels only through the ret call made just before. The two getItem helpers look
 * up a named data item and read it into a native string or string array, reporting false when the
 * key is absent.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using SolriNia.Dialoge;
using DalreLor;

internal partial class Module1
{
	internal unsafe static void convert(ref string[] to, CCplStringArray* from)
	{
		// Replaces whatever array the caller held with a fresh one sized to the native count, so a
		// native array of length 0 yields an empty managed array rather than null.
		to = new string[(stringArrayLength(from))];
		int num = 0;
		// The guard is needed because the do-while body runs at least once; without it an empty
		// native array would index element 0 of a zero-length managed array.
		if (0u < stringArrayLength(from))
		{
			do
			{
				// Each native element's characters are turned into a new managed string, so the
				// result does not reference the native buffer.
				to[num] = new string(stringChars(stringArrayAt(from, num)));
				num = num + 1;
			}
			while ((uint)num < stringArrayLength(from));
		}
	}

	internal unsafe static void convert(CCplPoint3d* to, DalreLor.Point3d from)
	{
		// A null source leaves the native point unchanged rather than zeroing it.
		if ((object)from != null)
		{
			point3dSet(to, from.x, from.y, from.z);
		}
	}

	internal unsafe static void convert(ref VertexArray to, CCplVertexArray* from)
	{
		// This single local is passed by ref to the vertex overload on each pass, which assigns it
		// before it is appended.
		Vertex vertex = null;
		// The caller's reference is always replaced, so any vertices it held before are not kept
		// in the result.
		to = new VertexArray();
		for (int i = 0; i < arrayLength((CCplArray*)from); i++)
		{
			Module1.convert(ref vertex, vertexArrayAt(from, i));
			to.append(vertex);
		}
	}

	/// <summary>
	/// The native target is emptied first and then refilled element by element for indices 0 to
	/// len()-1, so it ends with exactly the source's entries; a null source skips both steps and
	/// leaves the target as it was.
	/// </summary>
	internal unsafe static void convert(CCplVertex2Array* to, Vertex2Array from)
	{
		if ((object)from != null)
		{
			vertex2ArraySetLength(to, 0u);
			int num = 0;
			if (0 < from.len())
			{
				do
				{
					Module1.convert(vertex2ArrayElement(to, num), from.getVertexArray(num));
					num = num + 1;
				}
				while (num < from.len());
			}
		}
	}

	internal unsafe static int ads_bar_cs_shear_dial(resbuf* rb)
	{
		// Opens the same dialog as ads_obj_shear_dial but with m_is_obj_shear set to false, so the
		// two commands share one form and differ only in this flag.
		ObjShearDlg objShearDlg = new ObjShearDlg();
		objShearDlg.m_is_obj_shear = false;
		objShearDlg.ShowDialog();
		// Whatever integer the dialog left in m_ret is returned as is, with no mapping to T or
		// nil.
		acedRetInt(objShearDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_cs_edit_dial(resbuf* rb)
	{
		BarCsEditDlg barCsEditDlg = new BarCsEditDlg();
		barCsEditDlg.ShowDialog();
		acedRetInt(barCsEditDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_cs_prop(resbuf* rb)
	{
		// The static call's boolean becomes T when true and nil when false.
		if (BarCsPropDlg.ath_bar_cs_prop())
		{
			acedRetT();
		}
		else
		{
			acedRetNil();
		}
		return 5100;
	}

	internal unsafe static int ads_bar_cutline_dial(resbuf* rb)
	{
		int num;
		BarCutlineDlg barCutlineDlg = new BarCutlineDlg();
		barCutlineDlg.ShowDialog();
		num = barCutlineDlg.m_ret;
		// Maps the dialog result onto three outcomes: 0 gives nil, 1 gives T, and any other value
		// is returned as an integer; for example m_ret of 3 returns 3.
		if (num == 0)
		{
			acedRetNil();
		}
		else if (num == 1)
		{
			acedRetT();
		}
		else
		{
			acedRetInt(num);
		}
		return 5100;
	}

	internal unsafe static int ads_bar_cut_types(resbuf* rb)
	{
		// The static call's data item is converted to a native pointer and returned without a null
		// check, unlike ads_stair_style_edit.
		retDataItem(cplDataItemToPtr(BarCutlineDlg.barCutTypes()));
		return 5100;
	}

	internal unsafe static int ads_bar_job_export_dial(resbuf* rb)
	{
		BarJobExportDlg barJobExportDlg = new BarJobExportDlg();
		barJobExportDlg.ShowDialog();
		acedRetInt(barJobExportDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_parm_dial(resbuf* rb)
	{
		BarParmDlg barParmDlg = new BarParmDlg();
		barParmDlg.ShowDialog();
		acedRetInt(barParmDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_tagging_list_dial(resbuf* rb)
	{
		BarTaggingListDlg barTaggingListDlg = new BarTaggingListDlg();
		// The same tagging-list dialog also serves the BGR and PANEL commands; only this
		// object-type string differs between them.
		barTaggingListDlg.m_obj_type = "BAR";
		barTaggingListDlg.ShowDialog();
		acedRetInt(barTaggingListDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_workshop_dial(resbuf* rb)
	{
		BarWorkshopDlg barWorkshopDlg = new BarWorkshopDlg();
		barWorkshopDlg.ShowDialog();
		acedRetInt(barWorkshopDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_workshop_att_dial(resbuf* rb)
	{
		BarWorkshopAttDlg barWorkshopAttDlg = new BarWorkshopAttDlg();
		barWorkshopAttDlg.ShowDialog();
		acedRetInt(barWorkshopAttDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bar_workshop_files_dial(resbuf* rb)
	{
		BarWorkshopFilesDlg barWorkshopFilesDlg = new BarWorkshopFilesDlg();
		barWorkshopFilesDlg.ShowDialog();
		acedRetInt(barWorkshopFilesDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_bgr_list_dial(resbuf* rb)
	{
		BarTaggingListDlg barTaggingListDlg = new BarTaggingListDlg();
		barTaggingListDlg.m_obj_type = "BGR";
		barTaggingListDlg.ShowDialog();
		acedRetInt(barTaggingListDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_dl_slide9_dial(resbuf* rb)
	{
		DlSlide9Dlg dlSlide9Dlg = new DlSlide9Dlg();
		dlSlide9Dlg.ShowDialog();
		acedRetInt(dlSlide9Dlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_build_obj_new_dial(resbuf* rb)
	{
		BuildObjNewDlg buildObjNewDlg = new BuildObjNewDlg();
		buildObjNewDlg.ShowDialog();
		acedRetInt(buildObjNewDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_build_obj_rename_dial(resbuf* rb)
	{
		BuildObjRenameDlg buildObjRenameDlg = new BuildObjRenameDlg();
		buildObjRenameDlg.ShowDialog();
		acedRetInt(buildObjRenameDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_build_import_dial(resbuf* rb)
	{
		BuildImportDlg buildImportDlg = new BuildImportDlg();
		buildImportDlg.ShowDialog();
		acedRetInt(buildImportDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_build_renumber_dial(resbuf* rb)
	{
		BuildRenumberDlg buildRenumberDlg = new BuildRenumberDlg();
		buildRenumberDlg.ShowDialog();
		acedRetInt(buildRenumberDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_coat_dial(resbuf* rb)
	{
		CoatDlg coatDlg = new CoatDlg();
		coatDlg.ShowDialog();
		acedRetInt(coatDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_c3d_join_dial(resbuf* rb)
	{
		C3dJoinDlg c3dJoinDlg = new C3dJoinDlg();
		c3dJoinDlg.ShowDialog();
		acedRetInt(c3dJoinDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_c3d_join_types(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(C3dJoinDlg.joinTypes()));
		return 5100;
	}

	internal unsafe static int ads_c3d_view_dial(resbuf* rb)
	{
		C3dViewDlg c3dViewDlg = new C3dViewDlg();
		c3dViewDlg.ShowDialog();
		acedRetInt(c3dViewDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_c3d_renumber_dial(resbuf* rb)
	{
		C3dRenumberDlg c3dRenumberDlg = new C3dRenumberDlg();
		c3dRenumberDlg.ShowDialog();
		acedRetInt(c3dRenumberDlg.m_ret);
		return 5100;
	}

	/// <summary>
	/// Uses the same three-way mapping as ads_bar_cutline_dial: 0 gives nil, 1 gives T, and
	/// anything else is returned as that integer.
	/// </summary>
	internal unsafe static int ads_c3d_renumber_list(resbuf* rb)
	{
		int num;
		C3dRenumberListDlg c3dRenumberListDlg = new C3dRenumberListDlg();
		c3dRenumberListDlg.ShowDialog();
		num = c3dRenumberListDlg.m_ret;
		if (num == 0)
		{
			acedRetNil();
		}
		else if (num == 1)
		{
			acedRetT();
		}
		else
		{
			acedRetInt(num);
		}
		return 5100;
	}

	internal unsafe static int ads_dim_quickset_dial(resbuf* rb)
	{
		DimQuicksetDlg dimQuicksetDlg = new DimQuicksetDlg();
		dimQuicksetDlg.ShowDialog();
		acedRetInt(dimQuicksetDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_extr_dial(resbuf* rb)
	{
		ExtrDlg extrDlg = new ExtrDlg();
		extrDlg.ShowDialog();
		acedRetInt(extrDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_front_dim_control_dial(resbuf* rb)
	{
		int num;
		FrontDimControlDlg frontDimControlDlg = new FrontDimControlDlg();
		frontDimControlDlg.ShowDialog();
		num = frontDimControlDlg.m_ret;
		if (num == 0)
		{
			acedRetNil();
		}
		else if (num == 1)
		{
			acedRetT();
		}
		else
		{
			acedRetInt(num);
		}
		return 5100;
	}

	internal unsafe static int ads_front_receptor_types(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(FrontDlg.cpl_front_receptor_types()));
		return 5100;
	}

	internal unsafe static int ads_front_plus_dial(resbuf* rb)
	{
		FrontPlusDlg frontPlusDlg = new FrontPlusDlg();
		frontPlusDlg.ShowDialog();
		acedRetInt(frontPlusDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_front_plus_join_types(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(FrontPlusDlg.joinTypes()));
		return 5100;
	}

	internal unsafe static int ads_front_plus_bar_types(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(FrontPlusDlg.barTypes()));
		return 5100;
	}

	internal unsafe static int ads_grid_dial(resbuf* rb)
	{
		GridDlg gridDlg = new GridDlg();
		gridDlg.ShowDialog();
		acedRetInt(gridDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_grid_init(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(GridDlg.ath_grid_init()));
		return 5100;
	}

	internal unsafe static int ads_logi_elem_dial(resbuf* rb)
	{
		LogiElemDlg logiElemDlg = new LogiElemDlg();
		logiElemDlg.ShowDialog();
		acedRetInt(logiElemDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_logi_elem_input_dial(resbuf* rb)
	{
		LogiElemInputDlg logiElemInputDlg = new LogiElemInputDlg();
		logiElemInputDlg.ShowDialog();
		acedRetInt(logiElemInputDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_logi_elem_offer(resbuf* rb)
	{
		if (LogiElemOfferDlg.ath_logi_elem_offer())
		{
			acedRetT();
		}
		else
		{
			acedRetNil();
		}
		return 5100;
	}

	internal unsafe static int ads_logi_object_change(resbuf* rb)
	{
		acedRetInt(LogiObjectChangeDlg.ath_logi_object_change());
		return 5100;
	}

	internal unsafe static int ads_logi_offer_restore(resbuf* rb)
	{
		acedRetInt(LogiOfferRestoreDlg.ath_logi_offer_restore());
		return 5100;
	}

	internal unsafe static int ads_mat_format_dial(resbuf* rb)
	{
		MatFormatDlg matFormatDlg = new MatFormatDlg();
		matFormatDlg.ShowDialog();
		acedRetInt(matFormatDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_mat_hatch_dial(resbuf* rb)
	{
		MatHatchDlg matHatchDlg = new MatHatchDlg();
		matHatchDlg.ShowDialog();
		acedRetInt(matHatchDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_mat_sys_phys_dial(resbuf* rb)
	{
		MatSysPhysDlg matSysPhysDlg = new MatSysPhysDlg();
		matSysPhysDlg.ShowDialog();
		acedRetInt(matSysPhysDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_norm_lock_dial(resbuf* rb)
	{
		NormLockDlg normLockDlg = new NormLockDlg();
		normLockDlg.ShowDialog();
		// Returns the result through retValue rather than acedRetInt, unlike the other dialog
		// handlers that read m_ret.
		retValue(normLockDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_obj_save_dial(resbuf* rb)
	{
		ObjSaveDlg objSaveDlg = new ObjSaveDlg();
		objSaveDlg.ShowDialog();
		acedRetInt(objSaveDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_obj_shear_dial(resbuf* rb)
	{
		ObjShearDlg objShearDlg = new ObjShearDlg();
		objShearDlg.ShowDialog();
		acedRetInt(objShearDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_outline_dial(resbuf* rb)
	{
		int num;
		OutlineDlg outlineDlg = new OutlineDlg();
		outlineDlg.ShowDialog();
		num = outlineDlg.m_ret;
		// Checks 1 before 0, the reverse of the other three-way handlers; since the two cases
		// cannot overlap, the mapping is the same: 1 gives T, 0 gives nil, and other values are
		// returned as integers.
		if (num == 1)
		{
			acedRetT();
		}
		else if (num == 0)
		{
			acedRetNil();
		}
		else
		{
			acedRetInt(num);
		}
		return 5100;
	}

	internal unsafe static int ads_panel_cs_prop(resbuf* rb)
	{
		if (PanelCsPropDlg.ath_panel_cs_prop())
		{
			acedRetT();
		}
		else
		{
			acedRetNil();
		}
		return 5100;
	}

	internal unsafe static int ads_panel_tagging_list_dial(resbuf* rb)
	{
		BarTaggingListDlg barTaggingListDlg = new BarTaggingListDlg();
		// Shares the tagging-list dialog with the BAR and BGR commands, selected here by the
		// string "PANEL".
		barTaggingListDlg.m_obj_type = "PANEL";
		barTaggingListDlg.ShowDialog();
		acedRetInt(barTaggingListDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_panel_cs_dim_dial(resbuf* rb)
	{
		PanelCsDimDlg panelCsDimDlg = new PanelCsDimDlg();
		panelCsDimDlg.ShowDialog();
		acedRetInt(panelCsDimDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_panel_seal_select(resbuf* rb)
	{
		if (PanelSealSelectDlg.ath_panel_seal_select())
		{
			acedRetT();
		}
		else
		{
			acedRetNil();
		}
		return 5100;
	}

	internal unsafe static int ads_panel_workshop_dial(resbuf* rb)
	{
		PanelWorkshopDlg panelWorkshopDlg = new PanelWorkshopDlg();
		panelWorkshopDlg.ShowDialog();
		acedRetInt(panelWorkshopDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_panel_workshop_parts(resbuf* rb)
	{
		// The static call's result goes straight to retValue, with no dialog shown by this
		// handler.
		retValue(PanelWorkshopDlg.ath_panel_workshop_parts());
		return 5100;
	}

	internal unsafe static int ads_panel_workshop_sym_lst(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(PanelWorkshopDlg.ath_panel_workshop_sym_lst()));
		return 5100;
	}

	internal unsafe static int ads_stair_dial(resbuf* rb)
	{
		StairDlg stairDlg = new StairDlg();
		stairDlg.ShowDialog();
		acedRetInt(stairDlg.m_ret);
		return 5100;
	}

	internal unsafe static int ads_stair_style_edit(resbuf* rb)
	{
		// Only this data-item handler checks the converted pointer; when it is null the host
		// receives nil instead of a data item.
		CCplDataItem* cCplDataItemPtr = cplDataItemToPtr(StairStyleEditDlg.ath_stair_style_edit());
		if (cCplDataItemPtr != null)
		{
			retDataItem(cCplDataItemPtr);
		}
		else
		{
			acedRetNil();
		}
		return 5100;
	}

	internal unsafe static int ads_stair_styles(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(StairDlg.cpl_stair_styles()));
		return 5100;
	}

	internal unsafe static int ads_stair_style_cs_vll(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(StairStyleEditDlg.cpl_stair_style_cs_vll()));
		return 5100;
	}

	internal unsafe static int ads_stair_calc_beam_join(resbuf* rb)
	{
		retDataItem(cplDataItemToPtr(StairStyleEditDlg.cpl_stair_calc_beam_join()));
		return 5100;
	}

	internal unsafe static int ads_st3d_bar_list_dial(resbuf* rb)
	{
		St3dBarListDlg st3dBarListDlg = new St3dBarListDlg();
		st3dBarListDlg.ShowDialog();
		acedRetInt(st3dBarListDlg.m_ret);
		return 5100;
	}

	/// <summary>
	/// Shows the form modally and passes no value back through any ret call before returning the
	/// status code.
	/// </summary>
	internal unsafe static int ads_test(resbuf* rb)
	{
		((System.Windows.Forms.Form)new TestForm()).ShowDialog();
		return 5100;
	}

	internal unsafe static void conv(CCplStringArray* to, string[] from)
	{
		if (from != null)
		{
			// Clearing happens only when the source is non-null, so a null source leaves the
			// native array's existing contents in place.
			stringArraySetLength(to, 0u);
			int num = 0;
			if (0 < from.GetLength(0))
			{
				// Copying stops at the first null element, so entries after it are dropped; for
				// example {"a", null, "b"} leaves the native array holding only "a".
				while (!(from[num] == null))
				{
					Module1.conv(stringArrayElement(to, num), from[num]);
					num = num + 1;
					// Also stops after the last element, so a source with no nulls is copied in
					// full.
					if (num >= from.GetLength(0))
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// The U1 marshalling makes the bool a single byte for native callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool getItemString(char* key, CCplString* val)
	{
		bool flag;
		// A missing key yields false without touching val; otherwise the result is whatever
		// readDataItem reports for reading the found item into the native string.
		CCplDataItem* cCplDataItemPtr = findDataItem(key);
		if (cCplDataItemPtr == null)
		{
			flag = false;
		}
		else
		{
			flag = readDataItem(cCplDataItemPtr, val, null);
		}
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool getItemStringArray(char* key, CCplStringArray* val)
	{
		bool flag;
		// Works like getItemString, but reads the found item into a native string array: a missing
		// key gives false and leaves val unchanged, otherwise readDataItem's result is returned.
		CCplDataItem* cCplDataItemPtr = findDataItem(key);
		if (cCplDataItemPtr == null)
		{
			flag = false;
		}
		else
		{
			flag = readDataItem(cCplDataItemPtr, val, null);
		}
		return flag;
	}
}
