/*
 * Fills and reacts to the axis tab and the settings buttons of the elevation element dialog,
 * keeping every edit in the shared DataItems _elemData, _fieldData, _axisData and _treeData.
 * axis_defaults0 calculates the element for the current object stack and stores the matching
 * vertex list under VL0 in _axisData. axis_defaults then reads that list and the active axis
 * record from _fieldData to fill list boxes, text boxes, radio buttons and check boxes, and to
 * redraw the preview. axis_action writes one edited value, chosen by a key string, back into
 * _fieldData or the element attributes, then calls axis_defaults so the controls show the stored
 * state. setting_action0 toggles the PR_MODE attribute and related flags and reruns the settings
 * defaults. While a defaults method runs, m_defaults_is_running makes both action methods return
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;

namespace SolriNia.Dialoge
{
	public partial class ElemDlg_Elevation : CplForm
	{

		/// <summary>
		/// Must run before axis_defaults whenever the stack changes, because axis_defaults reads
		/// the VL0 vertex list stored here. The element is calculated with the adjusted view, and
		/// the vertex list whose key string equals the key built from "FIELD" plus the stack path
		/// is kept.
		/// </summary>
		private void axis_defaults0()
		{
			// Set for the whole method so that axis_action and setting_action0 return without
			// acting if they are reached while the dialog is being filled; it is cleared again at
			// the end.
			this.m_defaults_is_running = true;
			// stack
			string[] stack = new string[0];
			_elemData.att_get("STACK", ref stack);
			DataItem ax_lst = new DataItem();
			Vertex3ArrayEx lst0 = new Vertex3ArrayEx();
			// orig
			Ename orig = new Ename();
			_elemData.att_get("ORIG", ref orig);
			// view
			int? view = null;
			_elemData.att_get("VIEW", ref view);
			// fXSXF comes from the ORIG element when one is set, otherwise from the ELEVATIONTYPE
			// setting, where only the value 1 counts as true.
			bool fXSXF = false;
			if (!Ename.isNullOrEmpty(orig)) {
				fXSXF = (cpl.elevationType(orig) || cpl.elevationModel(orig));
			} else {
				int eltype = 0;
				Main.cfgGet(@"ELEVATIONTYPE", ref eltype);
				fXSXF = (eltype == 1);
			}
			// When fXSXF holds, views 0 and 1 swap (view 0 gives lstView 1, view 1 gives 0);
			// otherwise the view passes through unchanged.
			int lstView = (fXSXF ? (1 - view.Value) : view.Value);
			// VIEW is set on the DataItem returned by gen_from_cfg, not on _elemData itself.
			DataItem _elemData_temp1 = _elemData.gen_from_cfg(true);
			_elemData_temp1.set(@"VIEW", lstView);
			Main.elemCalc(_elemData_temp1, ref ax_lst, ref lst0);
			string vtlst_Alst = cpl.lst_key(CplArray.InsertAt(stack, 0, "FIELD"), "\\");
			// actId
			string actId = "";
			// With an empty stack actId stays empty, and the OBJ lookup below then uses an empty
			// id.
			if (stack != null && stack.Length > 0) {
				_treeData.get(CplArray.Append(stack, ""), ref actId);
			}
			// objName
			string objName = "";
			_fieldData.get(new object[]{ actId, "OBJ" }, ref objName);
			// actlabel
			string actlabel = "";
			Main.elemGet(new object[]{ @"ELEVATION", objName, "", "LABEL" }, ref actlabel);
			VertexArray grpVl0 = new VertexArray();
			// Scans every entry of every group without stopping at a match, so if several entries
			// carry the key the last one wins; with no match grpVl0 stays an empty VertexArray.
			for (int j = 0; j < lst0.len(); j++ )
			{
				Vertex2ArrayEx vl = lst0.getVertex2ArrayEx(j);
				for (int i = 0; i < vl.len(); i++ )
				{
					if (vl.getVertexArrayEx(i).getStr().GetType() == typeof(string) && vl.getVertexArrayEx(i).getStr() == vtlst_Alst)
					{
						grpVl0 = vl.getVertexArrayEx(i).getVl();
					}
				}
			}
			setFormText("DURL_EDIT_300_axisTitle", Main.msgGet("ATH_ELEM_024", "Achsen") + " " + Main.msgGet(actlabel, actlabel));
			// _axisData is written back into the AXIS attribute after each change so the element
			// holds the same values the dialog shows.
			_axisData.set("VL0", grpVl0);
			_elemData.att_set("AXIS", _axisData);
			this.m_defaults_is_running = false;
		}

		private void axis_defaults()
		{
			this.m_defaults_is_running = true;
			// get view
			int? view = null;
			_elemData.att_get("VIEW", ref view);
			// get stack
			string[] stack = new string[0];
			_elemData.att_get("STACK", ref stack);
			// actId
			string actId = "";
			if (stack != null && stack.Length > 0) {
				_treeData.get(CplArray.Append(stack, ""), ref actId);
			}
			// Keys are stack paths, compared with STACK further down; values are object ids used
			// as the first key into _fieldData.
			CplMap_Unsorted<string[], string> oIdLst = cpl_elem_tree_obj(_treeData, new string[0], new CplMap_Unsorted<string[], string>());
			object[] axisLst_O = new object[0];
			_fieldData.getKeyList(ref axisLst_O, new object[]{ actId, "AXIS" });
			string[] axisLst = new string[axisLst_O.Length];
			if (axisLst_O.Length > 0) axisLst_O.CopyTo(axisLst, 0);
			string axisAct = "";
			_axisData.get("ACT", ref axisAct);
			// An ACT key no longer among the object's axes falls back to the first axis; with no
			// axes the stored ACT key stays as it is.
			if (!CplArray.Contains(axisLst, axisAct) && axisLst != null && axisLst.Length > 0) {
				axisAct = axisLst[0];
			}
			Ename orig = new Ename();
			_elemData.att_get("ORIG", ref orig);
			bool ___fXSXF = false;
			if (!Ename.isNullOrEmpty(orig)) {
				___fXSXF = (cpl.elevationType(orig) || cpl.elevationModel(orig));
			} else {
				int __fXSXF = 0;
				Main.cfgGet(@"ELEVATIONTYPE", ref __fXSXF);
				___fXSXF = (__fXSXF == 1);
			}
			// Same view swap as in axis_defaults0, so the preview below matches the calculated
			// vertex list.
			int lstView = (___fXSXF ? (1 - view.Value) : view.Value);
			double refLength = 0d;
			double vlLength = 0d;
			double rel = 0d;
			double offset = 0d;
			double angle = 0d;
			double b0 = 0d;
			double depth = 0d;
			double vt = 0d;
			bool ov_equal = false;
			bool divChanged = false;
			bool b0_equal = false;
			bool dlo = false;
			int isDiv = 1;
			object[] keyVlBase = new object[0];
			object divData = "";
			System.Collections.ArrayList ovLst = null;
			VertexArray vlAxis = new VertexArray();
			string[] strLst = new string[0];
			DataItem dpdatai = new DataItem();
			bool hasDepth = false;
			string objName = "";
			// Everything read in this block feeds the control updates further down; with no active
			// axis these values keep their zero or false defaults.
			if (axisAct.Length > 0) {
				DataItem ax_data = _fieldData.get(new object[]{ actId, "AXIS", axisAct });
				if (ax_data == null) {
					ax_data = new DataItem();
				}
				ax_data.get("ANGLE", ref angle);
				ax_data.get("B0", ref b0);
				// hasDepth records whether the axis record has a DEPTH entry at all; it decides
				// below whether the B0, VT and depth boxes are usable.
				hasDepth = ax_data.get("DEPTH", ref depth);
				ax_data.get("VT", ref vt);
				// DIVIDE is first read into a general object; if that fails it is retried with a
				// double target, and if both fail divData becomes null. It may end up as a
				// reference point name, a fraction such as 0.4, or a text such as "CR" or "CL".
				if (!ax_data.get("DIVIDE", ref divData))
				{
					divData = 0d;
					if (!ax_data.get("DIVIDE", ref divData)) divData = null;
				}
				ax_data.get("OFFSET", ref offset);
				DataItem vlbase2 = cpl.dl_vl_base();
				if (vlbase2 == null) {
					vlbase2 = new DataItem();
				}
				// Adds a "00" entry before the key list is taken, so "00" is among the reference
				// point names matched against DIVIDE.
				vlbase2.set("00", null);
				if (vlbase2 != null) {
					vlbase2.getKeyList(ref keyVlBase);
				}
				_axisData.get("VL0", ref vlAxis);
				ovLst = Main.gVlExtmax(vlAxis);
				// vlLength is measured with the axis angle plus π/2, a quarter turn; it stays 0
				// unless gVlExtmax returns exactly two points.
				if (ovLst.Count == 2)
				{
					vlLength = Main.gPDistW((Point3d)ovLst[0], (Point3d)ovLst[1], angle + 1.5707963267948966d);
				}
				objName = "";
				_fieldData.get(new object[]{ actId, "OBJ" }, ref objName);
				isDiv = 1;
				// IS_DIV starts at 1 in case the element definition has none; any non-zero value
				// sets divChanged, which blanks VT and allows the all-equal box.
				Main.elemGet(new object[]{ @"ELEVATION", objName, "AXIS", axisAct, "IS_DIV" }, ref isDiv);
				divChanged = (!(isDiv == 0));
				Main.elemAxisColinear(ref strLst, _elemData.gen_from_cfg(true), actId, axisAct);
				string[] axisOVLst = cpl_elem_axis_parallel(_elemData.gen_from_cfg(true), actId, axisAct);
				if (axisOVLst.Length > 0) {
					_fieldData.get(new object[]{ actId, "AXIS", axisOVLst[0], "DLO" }, ref dlo);
				}
				// isDiv is reused as scratch here, after its IS_DIV value went into divChanged. An
				// absent AXIS_COLIN or AXIS_ALL attribute counts as on; only a stored 0 turns the
				// option off, matching axis_action, which removes the attribute when the box is
				// checked.
				ov_equal = !_elemData.att_get("AXIS_COLIN", ref isDiv) || isDiv != 0;
				b0_equal = !_elemData.att_get("AXIS_ALL", ref isDiv) || isDiv != 0;
			}
			_axisData.set("ACT", axisAct);
			_elemData.att_set("AXIS", _axisData);
			int[] axisLstId = new int[0];
			if (lb_obj_tab_axis.Items.Count > 0)
			{
				lb_obj_tab_axis.Items.Clear();
			}
			string[] lst_O = cpl_elem_tree_txt(_elemData.gen_from_cfg(true), oIdLst);
			int ai;
			string a;
			for (ai = 0; ai < lst_O.Length; ai++)
			{
				a = lst_O[ai];
				lb_obj_tab_axis.Add(a);
				// Entries whose text contains the literal "Nicht zugeordnet" are collected for
				// disabling; the test is on displayed text, so it depends on that exact wording.
				if (a.Contains("Nicht zugeordnet"))
				{
					axisLstId = CplArray.Append(axisLstId, ai);
				}
			}
			int idx;
			string idObj;
			object[] vrlst;
			// An object counts as having no axes only when neither the element definition nor its
			// field data lists any; Contains keeps each index in the list once.
			for (idx = 0; idx < oIdLst.Count; idx++)
			{
				idObj = "";
				_fieldData.get(new object[]{ oIdLst.Values[idx], "OBJ" }, ref idObj);
				vrlst = Main.elemDir(new string[]{ "ELEVATION", idObj, "AXIS" });
				if (vrlst == null || vrlst.Length == 0)
				{
					vrlst = new object[0];
					_fieldData.getKeyList(ref vrlst, new object[]{ oIdLst.Values[idx], "AXIS" });
				}
				if (vrlst == null || vrlst.Length == 0)
				{
					if (!CplArray.Contains(axisLstId, idx)) {
						axisLstId = CplArray.Append(axisLstId, idx);
					}
				}
			}
			if (axisLstId.Length > 0) {
				Array.Sort(axisLstId);
			}
			lb_obj_tab_axis.Enable(axisLstId, false);
			int visibility = 1;
			Main.elemGet(new object[]{ @"ELEVATION", objName, "", "PARM_EDIT" }, ref visibility);
			// PARM_EDIT starts at 1; the parameter tab is usable only with a non-zero value and a
			// non-empty object id.
			tab_param.Enabled = (visibility != 0 && actId != "" ? 1 : 0) != 0;
			TabCtrl.Refresh();
			int? actIndex = null;
			// Selects the row of the current STACK; a stack missing from oIdLst gives -1 and
			// leaves the selection alone, as does an index above the row count.
			actIndex = CplArray.IndexOf<string>(oIdLst.Keys, stack);
			if (lb_obj_tab_elem.Items.Count > 0 && actIndex != null && actIndex != -1)
			{
				int? _c_x_select_ = actIndex;
				if (_c_x_select_ > lb_obj_tab_axis.Items.Count ? false : _c_x_select_ != null)
				{
					lb_obj_tab_axis.SelectedIndex = (int)actIndex;
				}
			}
			// Axis controls are filled only with an active axis key and at least one axis;
			// otherwise the else branch clears and disables all of them.
			if (axisAct.Length > 0 && axisLst.Length > 0) {
				lb_ax_lst.Enabled = true;
				lb_ax_lst.Items.Clear();
				for (int _c_x_lb_init_idx2_ = 0; _c_x_lb_init_idx2_ < axisLst.Length; _c_x_lb_init_idx2_++ )
				{
					lb_ax_lst.Items.Insert(_c_x_lb_init_idx2_, axisLst[_c_x_lb_init_idx2_]);
				}
				if (CplArray.IndexOf(axisLst, axisAct) != -1)
				{
					lb_ax_lst.SelectedIndex = CplArray.IndexOf(axisLst, axisAct);
				}
				// Without a DEPTH entry, B0, VT and depth are cleared and locked. With one, VT is
				// shown and editable only when IS_DIV is 0, since divChanged blanks it.
				if (hasDepth) {
					tb_b0.setVal(b0);
					tb_b0.Enabled = true;
					if (divChanged) {
						tb_vt_2.Text = "";
					} else {
						tb_vt_2.setVal(vt);
					}
					tb_vt_2.Enabled = (divChanged ? 0 : 1) != 0;
					if (hasDepth) {
						tb_depth_2.setVal(depth);
					}
					tb_depth_2.Enabled = true;
				} else {
					tb_b0.Text = "";
					tb_b0.Enabled = false;
					tb_vt_2.Text = "";
					tb_vt_2.Enabled = false;
					tb_depth_2.Text = "";
					tb_depth_2.Enabled = false;
				}
				tb_offset.setVal(offset);
				refLength = 0d;
				rel = 0d;
				// A reference point name gives refLength from its point on the axis rectangle, and
				// rel = refLength / vlLength, e.g. 600 / 2400 = 0.25; a zero vlLength leaves rel
				// at 0. A double is the fraction itself, e.g. 0.25 with vlLength 2000 gives
				// refLength 500. Anything else leaves both at 0.
				if (keyVlBase.Length > 0 && System.Array.IndexOf(keyVlBase, divData) != -1)
				{
					Point3d lp = Main.gVlPoint(Main.gVlExtrect(vlAxis, 0d), (string)divData);
					// relative distance of the divider to the reference point
					if (ovLst.Count == 2)
					{
						refLength = Main.gPDistW((Point3d)ovLst[0], lp, angle + 1.5707963267948966d);
					}
					if (vlLength != 0)
					{
						rel = refLength / vlLength;
					}
				}
				else if (divData != null && divData.GetType() == typeof(double))
				{
					rel = (double)divData;
					refLength = rel * vlLength;
				}
				// REL, LEN and LEN0 are stored so axis_action can start from the shown values when
				// rel or abs is edited.
				_axisData.set("REL", rel);
				_axisData.set("LEN", refLength);
				_axisData.set("LEN0", vlLength);
				_elemData.att_set("AXIS", _axisData);
				tb_rel.setVal(rel);
				tb_abs.setVal(refLength);
				// A parallel axis with DLO set locks rel, abs and offset. The dividers "CR" and
				// "CL" lock rel, abs and both radios but leave offset editable. Any other divider
				// leaves everything editable.
				if (dlo)
				{
					radio_is_dlo.Checked = true;
					radio_div_mod.Enabled = true;
					radio_is_dlo.Enabled = true;
					tb_rel.Enabled = false;
					tb_abs.Enabled = false;
					tb_offset.Enabled = false;
				}
				else
				{
					if (divData != null && divData.GetType() == typeof(string) && ((string)divData == "CR" || (string)divData == "CL"))
					{
						radio_div_mod.Checked = true;
						radio_div_mod.Enabled = false;
						radio_is_dlo.Enabled = false;
						tb_rel.Enabled = false;
						tb_abs.Enabled = false;
						tb_offset.Enabled = true;
					}
					else
					{
						// check relative measure
						radio_div_mod.Checked = true;
						radio_div_mod.Enabled = true;
						radio_is_dlo.Enabled = true;
						tb_rel.Enabled = true;
						tb_abs.Enabled = true;
						tb_offset.Enabled = true;
					}
				}
				// The colinear box needs at least two axes and at least two colinear ones;
				// otherwise it is unchecked and locked, else it follows ov_equal.
				if (axisLst.Length < 2)
				{
					chk_colin_equal.Checked = false;
					chk_colin_equal.Enabled = false;
				} else if (strLst.Length < 2)
				{
					chk_colin_equal.Checked = false;
					chk_colin_equal.Enabled = false;
				} else if (ov_equal)
				{
					chk_colin_equal.Checked = true;
					chk_colin_equal.Enabled = true;
				}
				else
				{
					chk_colin_equal.Checked = false;
					chk_colin_equal.Enabled = true;
				}
				// The all-equal box needs at least two axes and a non-zero IS_DIV; otherwise it is
				// unchecked and locked, else it follows b0_equal.
				if (axisLst.Length < 2)
				{
					chk_all_equal.Checked = false;
					chk_all_equal.Enabled = false;
				} else if (!(divChanged))
				{
					chk_all_equal.Checked = false;
					chk_all_equal.Enabled = false;
				} else if (b0_equal)
				{
					chk_all_equal.Checked = true;
					chk_all_equal.Enabled = true;
				}
				else
				{
					chk_all_equal.Checked = false;
					chk_all_equal.Enabled = true;
				}
				lbl_msg.Text = "";
				if (axisAct != "")
				{
					// The preview receives the axis as an integer, so the axis key must be numeric
					// text such as "2"; AXIS_COLIN passes the colinear keys only when that option
					// is on.
					dpdatai.set("AXIS", System.Convert.ToInt32(axisAct));
				}
				dpdatai.set("ACT", stack);
				if (ov_equal)
				{
					dpdatai.set("AXIS_COLIN", strLst);
				}
			}
			else
			{
				lb_ax_lst.Items.Clear();
				lb_ax_lst.Enabled = false;
				chk_all_equal.Checked = chk_colin_equal.Checked = false;
				chk_all_equal.Enabled = chk_colin_equal.Enabled = false;
				radio_div_mod.Enabled = radio_is_dlo.Enabled = false;
				tb_rel.Text = tb_abs.Text = tb_offset.Text = tb_b0.Text = tb_vt_2.Text = tb_depth_2.Text = "";
				tb_rel.Enabled = tb_abs.Enabled = tb_offset.Enabled = tb_b0.Enabled = tb_vt_2.Enabled = tb_depth_2.Enabled = false;
			}
			// The preview uses the same swapped lstView as the calculation in axis_defaults0.
			DataItem _elemData_temp2 = _elemData.gen_from_cfg(true);
			_elemData_temp2.set("VIEW", lstView);
			cpl_dcl_image_elem(dp_img, _elemData_temp2, dpdatai);
			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Reads the active axis and its stored values as axis_defaults does, writes the one value
		/// named by key, and ends with axis_defaults so the controls show the stored result. An
		/// unknown key changes nothing but still refreshes.
		/// </summary>
		private void axis_action(string key)
		{
			if (this.m_defaults_is_running) {
				return;
			}
			// get stack
			string[] stack = new string[0];
			_elemData.att_get("STACK", ref stack);
			// actId
			string actId = "";
			if (stack != null && stack.Length > 0) {
				_treeData.get(CplArray.Append(stack, ""), ref actId);
			}
			// oIdLst
			CplMap_Unsorted<string[], string> oIdLst = cpl_elem_tree_obj(_treeData, new string[0], new CplMap_Unsorted<string[], string>());
			object[] axisLst_O = new object[0];
			_fieldData.getKeyList(ref axisLst_O, new object[]{ actId, "AXIS" });
			string[] axisLst = new string[axisLst_O.Length];
			if (axisLst_O.Length > 0) axisLst_O.CopyTo(axisLst, 0);
			string axisAct = "";
			_axisData.get("ACT", ref axisAct);
			if (!CplArray.Contains(axisLst, axisAct) && axisLst != null && axisLst.Length > 0) {
				axisAct = axisLst[0];
			}
			double shLength = 0.0d;
			double vlLength = 0.0d;
			double rel = 0.0d;
			double vlOffset = 0.0d;
			double vlB0 = 0.0d;
			double vlDepth = 0.0d;
			double vlVt = 0.0d;
			bool colin = false;
			bool division_equal = false;
			bool all = false;
			int ci = 1;
			DataItem itm = new DataItem();
			// Values read here are those before the edit; each branch compares the control value
			// with them to decide whether to write anything.
			if (axisAct.Length > 0) {
				itm = _fieldData.get(new object[]{ actId, "AXIS", axisAct });
				if (itm == null) {
					itm = new DataItem();
				}
				itm.get("B0", ref vlB0);
				itm.get("DEPTH", ref vlDepth);
				itm.get("VT", ref vlVt);
				itm.get("OFFSET", ref vlOffset);
				// LEN0, LEN and REL are the values axis_defaults last stored in _axisData.
				_axisData.get("LEN0", ref vlLength);
				_axisData.get("LEN", ref shLength);
				_axisData.get("REL", ref rel);
				ci = 1;
				itm.get("IS_DIV", ref ci);
				division_equal = !(ci == 0);
				colin = !_elemData.att_get("AXIS_COLIN", ref ci) || ci != 0;
				all = !_elemData.att_get("AXIS_ALL", ref ci) || ci != 0;
			}
			if (key == "obj")
			{
				int? actIndex = null;
				actIndex = lb_obj_tab_axis.SelectedIndex;
				string[] stackNew = new string[0];
				// With no selection, SelectedIndex is -1 and stackNew stays empty.
				if (actIndex >= 0) stackNew = oIdLst.Keys[(int)actIndex];
				// Picking the same object does nothing. A new stack is stored and axis_defaults0
				// runs first so VL0 matches the new object; axis_defaults runs again at the end of
				// this method.
				if (actIndex != null && stackNew.Length > 0 && !CplArray.Equals<string>(stack, stackNew))
				{
					_elemData.att_set("STACK", stackNew);
					axis_defaults0();
					axis_defaults();
				}
			}
			else if (key == "ax_lst")
			{
				// Only ACT changes here; the refresh at the end loads the chosen axis.
				string axId = "";
				int axIndex = lb_ax_lst.SelectedIndex;
				if (axisLst != null) {
					axId = axisLst[axIndex];
				}
				_axisData.set("ACT", axId);
				_elemData.att_set("AXIS", _axisData);
			}
			else if (key == "colin_equal")
			{
				// Copies DIVIDE, B0 and OFFSET of the active axis onto each colinear axis; DIVIDE
				// falls back in the same way as in axis_defaults.
				if (chk_colin_equal.Checked)
				{
					string[] strLst = new string[0];
					Main.elemAxisColinear(ref strLst, _elemData.gen_from_cfg(true), actId, axisAct);
					foreach (string aa in strLst)
					{
						object divData = "";
						if (!itm.get("DIVIDE", ref divData))
						{
							divData = 0d;
							if (!itm.get("DIVIDE", ref divData)) divData = null;
						}
						_fieldData.set(new object[]{ actId, "AXIS", aa, "DIVIDE" }, divData);
						itm.get("B0", ref vlB0);
						_fieldData.set(new object[]{ actId, "AXIS", aa, "B0" }, vlB0);
						itm.get("OFFSET", ref vlOffset);
						_fieldData.set(new object[]{ actId, "AXIS", aa, "OFFSET" }, vlOffset);
					}
					_elemData.att_set("FIELD", _fieldData);
				}
				// Storing 0 when unchecked and removing the attribute when checked keeps the rule
				// that absence means on.
				if (!(chk_colin_equal.Checked))
				{
					_elemData.att_set("AXIS_COLIN", 0);
				} else {
					_elemData.att_remove("AXIS_COLIN");
				}
			}
			else if (key == "div_mod")
			{
				// Clears the DLO flag on the first parallel axis only; with no parallel axis
				// nothing changes.
				DataItem ac = _elemData.gen_from_cfg(true);
				string[] axisOObj = cpl_elem_axis_parallel(ac, actId, axisAct);
				if (axisOObj.Length > 0)
				{
					_fieldData.set(new object[]{ actId, "AXIS", axisOObj[0], "DLO" }, null);
					_elemData.att_set("FIELD", _fieldData);
				}
			} else if (key == "is_dlo")
			{
				// Sets DLO to 1 on the first parallel axis and calls elemAxisDloSet with the axis
				// length and colinear flag; _fieldData is then re-read from FIELD so later writes
				// start from what that call left.
				DataItem ac = _elemData.gen_from_cfg(true);
				string[] axisOObj = cpl_elem_axis_parallel(ac, actId, axisAct);
				if (axisOObj.Length > 0)
				{
					if (axisOObj.Length > 0)
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisOObj[0], "DLO" }, 1);
						_elemData.att_set("FIELD", _fieldData);
					}
					Main.elemAxisDloSet(ac, actId, vlLength, axisOObj, colin);
					_fieldData = _elemData.att_get("FIELD");
				}
			}
			else if (key == "rel")
			{
				// An unchanged value is only shown again. Values strictly between 0.1 and 0.9 are
				// written, to every colinear axis when colin is on; 0.1, 0.9 and values outside
				// bring up a message box and nothing is stored.
				double relNew = rel;
				tb_rel.getVal(ref relNew);
				if (relNew == rel)
				{
					tb_rel.setVal(relNew);
				}
				else if (0.1 < relNew && relNew < 0.9)
				{
					if (colin)
					{
						string[] whilstIdL = new string[0];
						Main.elemAxisColinear(ref whilstIdL, _elemData.gen_from_cfg(true), actId, axisAct);
						foreach (string ir in whilstIdL)
						{
							_fieldData.set(new object[]{ actId, "AXIS", ir, "DIVIDE" }, relNew);
						}
					}
					else
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisAct, "DIVIDE" }, relNew);
					}
					_elemData.att_set("FIELD", _fieldData);
				}
				else if (!(0.1 < relNew) || !(relNew < 0.9))
				{
					string msg = Main.msgGet("ATH_DRAW_018", "Wert nicht zulässig");
					System.Windows.Forms.MessageBox.Show(msg, Main.MsgBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			else if (key == "abs")
			{
				// The length becomes a fraction, and a negative one is counted from the other end
				// by adding 1: -300 / 1000 = -0.3 becomes 0.7, which is stored. With vlLength 0
				// the quotient is infinite or NaN, fails the test and gives the message.
				double abs_ = shLength;
				tb_abs.getVal(ref abs_);
				rel = abs_ / vlLength;
				rel = (rel < 0 ? rel + 1d : rel);
				if (0.1 < rel && rel < 0.9)
				{
					if (colin)
					{
						string[] whilstIdL = new string[0];
						Main.elemAxisColinear(ref whilstIdL, _elemData.gen_from_cfg(true), actId, axisAct);
						foreach (string ir in whilstIdL)
						{
							_fieldData.set(new object[]{ actId, "AXIS", ir, "DIVIDE" }, rel);
						}
					}
					else
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisAct, "DIVIDE" }, rel);
					}
					_elemData.att_set("FIELD", _fieldData);
				}
				else
				{
					string msg = Main.msgGet("ATH_DRAW_018", "Wert nicht zulässig");
					System.Windows.Forms.MessageBox.Show(msg, Main.MsgBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			else if (key == "offset")
			{
				// The box is rewritten with the value read; a changed offset goes to all colinear
				// axes when colin is on, otherwise only to the active axis.
				double offset = vlOffset;
				tb_offset.getVal(ref offset);
				tb_offset.setVal(offset);
				if (offset != vlOffset)
				{
					if (colin)
					{
						string[] whilstIdL = new string[0];
						Main.elemAxisColinear(ref whilstIdL, _elemData.gen_from_cfg(true), actId, axisAct);
						foreach (string ir in whilstIdL)
						{
							_fieldData.set(new object[]{ actId, "AXIS", ir, "OFFSET" }, offset);
						}
					}
					else
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisAct, "OFFSET" }, offset);
					}
					_elemData.att_set("FIELD", _fieldData);
				}
			}
			else if (key == "b0")
			{
				double b = vlB0;
				tb_b0.getVal(ref b);
				tb_b0.setVal(b);
				// The order of tests matters: an axis with IS_DIV 0 changes only itself; otherwise
				// all-equal takes precedence over colinear, and with neither only the active axis
				// changes.
				if (b != vlB0)
				{
					if (!(division_equal))
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisAct, "B0" }, b);
					}
					else if (all)
					{
						// Under all-equal only axes whose own IS_DIV is non-zero, defaulting to 1,
						// receive the value.
						foreach (string oId in axisLst)
						{
							ci = 1;
							_fieldData.get(new object[]{ actId, "AXIS", oId, "IS_DIV" }, ref ci);
							division_equal = !(ci == 0);
							if (division_equal)
							{
								_fieldData.set(new object[]{ actId, "AXIS", oId, "B0" }, b);
							}
						}
					}
					else if (colin)
					{
						string[] whilstIdL = new string[0];
						Main.elemAxisColinear(ref whilstIdL, _elemData.gen_from_cfg(true), actId, axisAct);
						foreach (string ir in whilstIdL)
						{
							_fieldData.set(new object[]{ actId, "AXIS", ir, "B0" }, b);
						}
					}
					else
					{
						_fieldData.set(new object[]{ actId, "AXIS", axisAct, "B0" }, b);
					}
					_elemData.att_set("FIELD", _fieldData);
				}
			}
			else if (key == "depth")
			{
				double refWdh = vlDepth;
				tb_depth_2.getVal(ref refWdh);
				tb_depth_2.setVal(refWdh);
				// Depth and VT below are always written to the active axis only.
				if (refWdh != vlDepth)
				{
					_fieldData.set(new object[]{ actId, "AXIS", axisAct, "DEPTH" }, refWdh);
					_elemData.att_set("FIELD", _fieldData);
				}
			}
			else if (key == "vt")
			{
				double ADivType = vlVt;
				tb_vt_2.getVal(ref ADivType);
				tb_vt_2.setVal(ADivType);
				if (ADivType != vlVt)
				{
					_fieldData.set(new object[]{ actId, "AXIS", axisAct, "VT" }, ADivType);
					_elemData.att_set("FIELD", _fieldData);
				}
			}
			else if (key == "all_equal")
			{
				// Checking the box copies the active axis's B0 to every axis of the object.
				if (chk_all_equal.Checked)
				{
					foreach (string ir in axisLst)
					{
						_fieldData.set(new object[]{ actId, "AXIS", ir, "B0" }, vlB0);
					}

					_elemData.att_set("FIELD", _fieldData);
				}
				if (!(chk_all_equal.Checked))
				{
					_elemData.att_set("AXIS_ALL", 0);
				} else {
					_elemData.att_remove("AXIS_ALL");
				}
			}
			axis_defaults();
		}

		/// <summary>
		/// Switches the settings mode stored in PR_MODE. The mode is read once before any change,
		/// so each button toggles: pressing "setting_label" while PR_MODE is "DIM" sets "LABEL",
		/// pressing it again removes PR_MODE. The settings controls are then rebuilt through
		/// setting_defaults0 and the matching defaults method.
		/// </summary>
		private void setting_action0(string key)
		{
			if (this.m_defaults_is_running) {
				return;
			}
			// get mode
			string mode = "";
			_elemData.att_get("PR_MODE", ref mode);
			if (key == "setting_draw")
			{
				if (mode != "DRAW")
				{
					_elemData.att_set("PR_MODE", "DRAW");
				}
				else
				{
					_elemData.att_remove("PR_MODE");
				}
				// setting_defaults
				setting_defaults0();
				setting_defaults();
			}
			else if (key == "is_label")
			{
				// IS_LABEL follows the check box as 1 or 0; unchecking clears PR_MODE only when
				// LABEL is the active mode, so another open mode stays.
				if (mp_label.InternalCheckBox.Checked)
				{
					_elemData.att_set("IS_LABEL", 1);
					if (mode != "LABEL")
					{
						_elemData.att_set("PR_MODE", "LABEL");
					}
				}
				else
				{
					_elemData.att_set("IS_LABEL", 0);
					if (mode == "LABEL")
					{
						_elemData.att_remove("PR_MODE");
					}
				}
				// setting_defaults
				setting_defaults0();
				setting_defaults();
			}
			else if (key == "setting_label")
			{
				if (mode != "LABEL")
				{
					_elemData.att_set("PR_MODE", "LABEL");
				}
				else
				{
					_elemData.att_remove("PR_MODE");
				}
				// setting_defaults
				setting_defaults0();
				setting_defaults();
			}
			else if (key == "is_dim")
			{
				// Same pattern as is_label, for IS_DIM and the DIM mode.
				if (mp_dim.InternalCheckBox.Checked)
				{
					_elemData.att_set("IS_DIM", 1);
					if (mode != "DIM")
					{
						_elemData.att_set("PR_MODE", "DIM");
					}
				}
				else
				{
					_elemData.att_set("IS_DIM", 0);
					if (mode == "DIM")
					{
						_elemData.att_remove("PR_MODE");
					}
				}
				// setting_defaults
				setting_defaults0();
				setting_defaults();
			}
			else if (key == "setting_dim")
			{
				if (mode != "DIM")
				{
					_elemData.att_set("PR_MODE", "DIM");
				}
				else
				{
					_elemData.att_remove("PR_MODE");
				}
				// setting_defaults
				setting_defaults0();
				setting_defaults();
			}
			else if (key == "profile_frame")
			{
				// For the profile modes, leaving the mode redraws the preview with no extra
				// overlay data instead of running the profile defaults.
				if (mode != "FRAME")
				{
					_elemData.att_set("PR_MODE", "FRAME");
					setting_defaults0();
					profile_frame_defaults();
				}
				else
				{
					_elemData.att_remove("PR_MODE");
					setting_defaults0();
					cpl_dcl_image_elem(dp_img, _elemData.gen_from_cfg(true), null);
				}
			}
			else if (key == "profile_sash")
			{
				if (mode != "SASH")
				{
					_elemData.att_set("PR_MODE", "SASH");
					setting_defaults0();
					profile_sash_defaults();
				}
				else
				{
					_elemData.att_remove("PR_MODE");
					setting_defaults0();
					cpl_dcl_image_elem(dp_img, _elemData.gen_from_cfg(true), null);
				}
			}
			else if (key == "profile_infill")
			{
				if (mode != "INFILL")
				{
					_elemData.att_set("PR_MODE", "INFILL");
					setting_defaults0();
					profile_infill_defaults();
				}
				else
				{
					_elemData.att_remove("PR_MODE");
					setting_defaults0();
					cpl_dcl_image_elem(dp_img, _elemData.gen_from_cfg(true), null);
				}
			}
		}
	}

}
