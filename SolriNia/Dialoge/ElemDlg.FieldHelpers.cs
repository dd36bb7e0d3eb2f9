/// FORM element administration
using System;
using System.Collections;
using System.Collections.Generic;
using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Controls;
using SystemBuiltIn = System;

namespace SolriNia.Dialoge {
	public partial class ElemDlg : CplForm {

/// ATH_ELEM_ADMIN_ACTION Is called on click event of a button
/// to review the action needed
private void ath_elem_admin_action(string key) { //SolriNia.Dialoge.ElemDlg
	// Re-entry guard: ath_elem_admin_defaults sets this flag while it refills the controls, so
	// change events raised by that refill must not run actions again.
	if (m_defaults_is_running) return;

	Ename en = new Ename();
	DtaFilePointer data = new DtaFilePointer();
	// Without an edited ELEM object, data stays an unopened pointer; the label, order and save
	// branches still call it, so those actions rely on an object being open.
	if (Main.editObj(ref en, "ELEM")) {
		data = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite,
			en);
		}

	string country = "";
	// The element's own COUNTRY setting wins; the global _COUNTRY is only the fallback when it is
	// empty.
	Main.cfgGet(new object[]{"*ELEM*", "COUNTRY"}, ref country);
	if (country.Length == 0)
		Main.cfgGet("_COUNTRY", ref country);

//get label
	string label = "";
	data.lobjGet(new object[]{"", "LABEL"}, ref label);

	if (key == "restore") {
		int res = 0;
		// Only a result of 1 counts as a completed restore; any other result leaves the
		// configuration and controls untouched.
		res = LspDlg.ObjRestore("ELEM", 1, Handle.ToInt64());
		if (res == 1) {
			VertexArray vl = new VertexArray();
			// VL is read and written back unchanged before MODE is set and elemInit runs, so the
			// vertex list is stored again after the restore.
			Main.cfgGet(new object[]{"*ELEM*", "VL"}, ref vl);
			Main.cfgSet(new object[]{"*ELEM*", "VL"}, vl);
			Main.cfgSet(new object[]{"*ELEM*", "MODE"}, "ADMIN");
			Main.elemInit();
			//call affected defaults
			ath_elem_admin_defaults();
			}

	} else if (key == "save") {
//save
//	dcl save
		DataItem field = Main.cfgGet("*ELEM*");
		if (field != null) {
			AttributeMgr mgr = new AttributeMgr("ELEM");
			DtaFilePointer file = DtaFilePointer.open(DtaType.DCL,
				DtaFilePointer.kReadWrite);
			// The whole *ELEM* item is written into a DCL file so that the attribute manager can
			// rebuild it from that file; the generated item replaces field.
			file.set(null, field);

			field = mgr.gen(file);
			DtaFilePointer.close(ref file);
			}

			// This runs even when *ELEM* is missing, in which case a null field is stored under
			// DATA.
			DataKey key2 = new DataKey();
			key2.set("DATA");
			if (data != null) data.set(key2, field);

		VertexArray vl = new VertexArray();
		if (Main.cfgGet(new object[]{"*ELEM*", "VL"}, ref vl)) {
			key2 = new DataKey();
			key2.set("VL");
			if (data != null) data.set(key2, vl);
			}

		bool isSaved = false;
		// Defaults are refreshed only when the save reports success.
		isSaved = LspDlg.ObjSave("ELEM", Handle.ToInt64());
		if (isSaved)
			ath_elem_admin_defaults();

	} else if (key == "object") {
		// Return code 3 tells the caller to close the dialog and go on with object selection.
		m_ret = 3;
		Close();

	} else if (key == "preset") {
		LspFcn.elemPresetSave();
		//call affected defaults
		ath_elem_admin_defaults();

	} else if (key == "preset_rem") {
   		// The message box appears only when the removal returns 1, but the defaults below are
   		// refreshed in every case so the remove button state is current.
   		if (Ath.ObjPresetRem("ELEM") == 1) {
   			string msg = Main.msgGet("ATH_CS_ELEM_034", "Element");
			msg = msg + "\n" + Main.msgGet("ATH_ELEM_049",
				"Voreinstellungen entfernt");
			System.Windows.Forms.MessageBox.Show(msg, Main.MsgBoxTitle(),
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		//call affected defaults
		ath_elem_admin_defaults();

	} else if (key == "reset") {
		ath_elem_reset();
		//call affected defaults
		ath_elem_admin_defaults();
		// Reset changes more than the admin fields, so the main field defaults are refreshed as
		// well.
		ath_elem_main_defaults();

	} else if (key == "country") {
		//label
		string ccode = cb_country.getCountryCode(
			cb_country.SelectedIndex);
		// The label text follows the country chosen in the combo box, and that country code
		// becomes the stored COUNTRY for later actions.
		tb_label.Text = Main.bezGet(label, ccode);
		Main.cfgSet(new object[]{"*ELEM*", "COUNTRY"}, ccode);

	} else if (key == "label_edit") {
		string label0 = btn_label_edit.Clicked(label, country);
		// An empty return from the label editor leaves the stored LABEL unchanged.
		if (label0.Length > 0) { //only if LABEL not overwritten edit label data
			//save label
			data.lobjSet(new object[]{"", "LABEL"}, label0);
			tb_label.Text = Main.bezGet(label0, country);
			}

	} else if (key == "label") {
		// Validate may change label through ref; the value is stored after validation.
		tb_label.Validate(ref label, country);
		data.lobjSet(new object[]{"", "LABEL"}, label);

	} else if (key == "order") {
	//strip spaces
		string order = tb_order.Text;
		// Surrounding spaces are stripped both in the text box and in the stored ORDER, so the two
		// stay the same.
		order = order.Trim();
		tb_order.Text = order;

		data.lobjSet(new object[]{"", "ORDER"}, order);

	} else if (key == "txtgen") {
		DtaFilePointer file = DtaFilePointer.open(DtaType.TXT,
			DtaFilePointer.kReadWrite, "*ELEM*");
		// The TXT file pointer is disposed even when the text generator dialog throws.
		try {
		txtgen_btn.openDlg("ELEM", file);
		} finally { if (file != null) ((SystemBuiltIn.IDisposable) file).Dispose(); }
		}

	// Every branch falls through to here, so the object pointer opened above is closed after each
	// action.
	DtaFilePointer.close(ref data);
} //ath_elem_admin_action

/// ATH_ELEM_ADMIN_DEFAULTS This procedure sets the defaults
/// of the main fields of the ELEM dialog box
private void ath_elem_admin_defaults() { //SolriNia.Dialoge.ElemDlg
	/////////////////////////////////////
	//variables
	m_defaults_is_running = true;

	//get source
	Ename en = new Ename();
	DtaFilePointer data = new DtaFilePointer();
	if (Main.editObj(ref en, "ELEM")) {
		data = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite,
			en);
		}

//get order
	string order = "";
	data.lobjGet(new object[]{"", "ORDER"}, ref order);
	//get country
	string country = "";
	Main.cfgGet(new object[]{"*ELEM*", "COUNTRY"}, ref country);
	if (country.Length == 0)
		Main.cfgGet("_COUNTRY", ref country);
//get label
	string label = "";
	data.lobjGet(new object[]{"", "LABEL"}, ref label);

	// Writing the resolved country back means a fallback to _COUNTRY becomes the element's own
	// setting from here on.
	Main.cfgSet(new object[]{"*ELEM*", "COUNTRY"}, country);
//	defaults
	/////////////////////////////////////
	btn_object.Enabled = !isSubDlg();
	//country
	cb_country.selectCountry(country);
	//name
	lbl_name.setTxt(data);
	//prodsys
	lbl_prodsys.setTxt(data);
	//order
	tb_order.Text = order;
	//label
	tb_label.Text = Main.bezGet(label, country);
	//msg
	lbl_msg.Text = "";

	//preset rem
	DataItem preset = Main.cfgGet(new object[]{"*ATH_OBJ_PROP*", "*ELEM*"});
	Object[] keys = new Object[0];
	if (preset != null) preset.getKeyList(ref keys);
	// The preset remove button is enabled only when at least one preset key exists for ELEM.
	btn_preset_rem.Enabled = (keys.Length > 0);

	/////////////////////////////////////
	//paint
	cpl_dcl_image_elem(Main.cfgGet("*ELEM*"), null);

	// The flag is only cleared on normal completion; an exception above leaves it set and blocks
	// ath_elem_admin_action.
	DtaFilePointer.close(ref data);
	m_defaults_is_running = false;
} //ath_elem_admin_defaults

/// CPL_ELEM_FIELDS Returns a stringlist that contains
/// the path names of all items in TREE.
public static string[] cpl_elem_fields(string[] stack) { //SolriNia.Dialoge.ElemDlg
	// Recursive: each call adds the value stored under the empty key at stack, then descends into
	// every named child key.
	DataItem tree = Main.cfgGet(new object[]{"*ELEM*", "TREE"});
	int? view = null; Main.cfgGet(new object[]{"*ELEM*", "VIEW"}, ref view);

	//stack
	if (stack.Length == 0) {
		//get first tree item
		Object[] keys = new Object[0];
		if (tree != null) tree.getKeyList(ref keys);
		// With an empty stack the walk starts at the first top-level tree key; an empty tree
		// leaves the stack empty.
		if (keys.Length > 0) {
			stack = new string[1];
			stack[0] = (string) keys[0];
			}
		}

	//get config
	string lang = "";
	if (tree != null) tree.get(CplArray.Append(stack, ""), ref lang);

	// The first entry may be an empty string when no value is stored under the empty key at this
	// node.
	string[] result = new string[]{lang};

	//if lang is the stack key with the view appended, add the other view too
	if (lang == cpl.lst_key(stack, "\\") + view.ToString()) {
		// Example: with stack {"A","B"} joined as "A\B" and VIEW 0, a value "A\B0" also adds
		// "A\B1". If VIEW is unset, view is null, the compare sees "A\B" and the added name is
		// also "A\B".
		result = CplArray.Append(result, cpl.lst_key(stack, "\\") + (1 - view).ToString());
		}

	DataKey key = new DataKey();
	if (stack != null && stack.Length > 0) key.set(stack);
	DataItem item = null; if (tree != null) item = tree.get(key);
	if (item != null) {
		Object[] keys = new Object[0];
		if (item != null) item.getKeyList(ref keys);
		// The empty key holds this node's own value and is not a child, so it is excluded to avoid
		// recursing into itself.
		keys = CplArray.Remove(keys, "");
		foreach (string key2 in keys) {
			string[] stack2 = cpl_elem_fields(
				CplArray.Append(stack, key2));
			result = CplArray.Append(result, stack2);
			}
		}
	return result;
} //cpl_elem_fields

/// CPL_ELEM_VARIANTS Returns the info how to set which variant
/// must be used
public static DataItem cpl_elem_variants(string obj) { //SolriNia.Dialoge.ElemDlg
  if (obj == null || obj.Length == 0) obj = "";

  DataItem result = null;

	string obj2 = "";
	// A REF entry redirects to another object's VARIANT data instead of the object's own.
	if (Main.cfgGet(new object[]{"*ATH_ELEM*", "ELEVATION", obj, "VARIANT", "REF"}, ref obj2)) {
		result = Main.cfgGet(new object[]{"*ATH_ELEM*", "ELEVATION", obj2, "VARIANT"});

	} else {
		result = Main.cfgGet(new object[]{"*ATH_ELEM*", "ELEVATION", obj, "VARIANT"});
		}

	// Callers always get a DataItem, never null.
	if (result == null)
		return new DataItem();

	return result;
} //cpl_elem_variants

/// CPL_ELEM_FIELD_PURGE Removes unused higher level fields
public static void cpl_elem_field_purge() { //SolriNia.Dialoge.ElemDlg
	string[] tree = cpl_elem_fields(new string[]{});

	DataItem field = Main.cfgGet(new object[]{"*ELEM*", "FIELD"});
	Object[] keys = new Object[0];
	if (field != null) field.getKeyList(ref keys);

	// FIELD entries whose key is not one of the path names from the TREE walk are cleared.
	foreach (string key in keys)
		if (!CplArray.Contains(tree, key))
			Main.cfgSet(new object[]{"*ELEM*", "FIELD", key}, null);
} //cpl_elem_field_purge

/// CPL_ELEM_AXIS_PARALLEL This function returns parallel axis
/// because of the same angle and the same distance from begin/end vertex
public static string[] cpl_elem_axis_parallel(DataItem obj, string cfield, string axis) { //SolriNia.Dialoge.ElemDlg
	if (obj == null) return new string[]{};

	double? angle = null;
	obj.get(new object[]{"FIELD", cfield, "AXIS", axis, "ANGLE"}, ref angle);

	string start = "VL";
	obj.get(new object[]{"FIELD", cfield, "AXIS", axis, "START"}, ref start);
	string end = "VL";
	obj.get(new object[]{"FIELD", cfield, "AXIS", axis, "END"}, ref end);


	DataItem axis_data = null;
	DataKey key = new DataKey();
	key.set(new object[]{"FIELD", cfield, "AXIS"});

	axis_data = null; if (obj != null) axis_data = obj.get(key);
	Object[] axis_keys = new Object[0];
	if (axis_data != null) axis_data.getKeyList(ref axis_keys);
	axis_keys = CplArray.Remove(axis_keys, "");

	//add axis names to lists
	string[] result = null;
	DataItem dlist = new DataItem();
	foreach (string axis_key in axis_keys) {
		double? angle2 = null;
		obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "ANGLE"},
			ref angle2);
		string start2 = "VL";
		obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "START"}, ref start2);
		string end2 = "VL";
		obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "END"}, ref end2);

		//get divide
		Object divide = "";
		// DIVIDE is read first as a string; if that fails it is read again as a number, and it
		// becomes null when neither read works.
		if (!obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "DIVIDE"}, ref divide)) {
			divide = 0.0;
			if (!obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "DIVIDE"}, ref divide))
				divide = null;
			}

		if (divide != null) {
			//transform "CC", "CR", "CL"
			if (divide.GetType() == typeof(string) && ((string)divide) == "CC") {
				divide = 0.5;
			} else if (divide.GetType() == typeof(string) && ((string)divide) == "CL") {
				divide = 0.0;
			} else if (divide.GetType() == typeof(string) && ((string)divide) == "CR") {
				divide = 1.0;
			} else if (divide.GetType() != typeof(double)) {
				divide = 0.5;
				}
			}

		//isdiv
		bool add2 = false;
		int isdiv = 1; bool isdiv2;
		if (obj.get(new object[]{"FIELD", cfield, "AXIS", axis_key, "ISDIV"}, ref isdiv))
			isdiv2 = isdiv != 0;
		else
			isdiv2 = true;

		//Main Condition
		if (axis_key == axis || isdiv2) {
			add2 = true;
			}

		//Compare  angles
		isdiv2 = false;
		if (angle != null && angle2 != null) {
			double rnda = 0.0;
			Main.cfgGet("_RNDA", ref rnda);
			// Angles match when they differ by no more than the _RNDA tolerance, which is 0 when
			// unset.
			if (Math.Abs((double) angle2 - (double) angle) <= rnda)
				isdiv2 = true;

			//add if conditions are true
			if (add2 && isdiv2 && (string)start == (string)start2 && (string)end == (string)end2) {
				result = CplArray.InsertAt(result, 0, axis_key);
				dlist.set(axis_key, divide);
				}
			} //angles
		} //axis_key

	//sort result
	SortedList<string,double> list = new SortedList<string, double>();
	axis_keys = new object[0];
	if (dlist != null) dlist.getKeyList(ref axis_keys);
	if (axis_keys.Length > 0) {
		for (int i = 0; i < axis_keys.Length; i++) {
			double? divide0 = null;
			dlist.get(axis_keys[i], ref divide0);
			// Axes whose divide is null are dropped from the sorted output.
			if (divide0 != null)
				list.Add((string) axis_keys[i], (double) divide0);
			}
		}
	string[] h1 = new string[list.Keys.Count];
	list.Keys.CopyTo(h1, 0);
	double[] h2 = new double[list.Values.Count];
	list.Values.CopyTo(h2, 0);
	// SortedList orders by name; this sort then reorders by divide value, for example names with
	// divides 1.0, 0.0, 0.5 come out as 0.0, 0.5, 1.0.
	Array.Sort(h2, h1);

	result = new string[]{};
	for (int i = 0; i < h2.Length; i++) {
		result = CplArray.Append(result, h1[i]);
		}

	return result;
} //cpl_elem_axis_parallel

/// CPL_ELEM_FB_EQUAL This function answers whether
/// buldings height or foundation data are equal or not.
public static bool cpl_elem_fb_equal(string key, DataItem data) { //SolriNia.Dialoge.ElemDlg
  if (data == null) return false;

  if (key == "B") {
		//test building height
		string[] keys = new string[]{"B0","B1","B2","B3","B4"};
		double? val1 = null;
		double? val2 = null;
		for (int i = 0; i < keys.Length; i++) {
			// Each value is compared with the one before it, so true means B0 to B4 (or FB0 to
			// FB4) are all the same, including all missing.
			if (i == 0) {
				data.get(keys[i], ref val1);
			} else {
				// A missing value does not replace the one compared before it.
				if (val2 != null) val1 = val2;
				data.get(keys[i], ref val2);
				if (val1 != val2) return false;
				}
			}

	} else { //not key B
		//test foundation height
		string[] keys = new string[]{"FB0","FB1","FB2","FB3","FB4"};
		double? val1 = null;
		double? val2 = null;
		for (int i = 0; i < keys.Length; i++) {
			if (i == 0) {
				data.get(keys[i], ref val1);
			} else {
				if (val2 != null) val1 = val2;
				data.get(keys[i], ref val2);
				if (val1 != val2) return false;
				}
			}
		}
	return true;
} //cpl_elem_fb_equal

/// CPL_ELEM_CUT_EQUAL This function answers whether cut data are equal or not.
public static bool cpl_elem_cut_equal(DataItem data) { //SolriNia.Dialoge.ElemDlg
	DataKey key = new DataKey();
	key.set("CUT");
	DataItem cut_data = null; if (data != null) cut_data = data.get(key);
	// With a CUT sub-item present, the string under CUT joins TL, TR, BL and BR in the comparison;
	// otherwise only the four corners are compared.
	if (cut_data != null) {

	//test cut mode
	string[] keys = new string[]{"CUT", "TL", "TR", "BL", "BR"};
	string mode1 = "";
	string mode2 = "";
	for (int i = 0; i < keys.Length; i++) {
		if (i == 0) {
			cut_data.get(keys[i], ref mode1);
		} else {
			// An empty mode is not carried forward, so the next corner is compared with the last
			// non-empty mode.
			if (mode2.Length > 0) mode1 = mode2;
			cut_data.get(keys[i], ref mode2);
			if (mode1 != mode2) return false;
			}
		}

	} else { //no numeric data
	//test cut mode
	string[] keys = new string[]{"TL", "TR", "BL", "BR"};
	string mode1 = "";
	string mode2 = "";
	for (int i = 0; i < keys.Length; i++) {
		if (i == 0) {
			if (data != null) data.get(keys[i], ref mode1);
		} else {
			if (mode2.Length > 0) mode1 = mode2;
			if (data != null) data.get(keys[i], ref mode2);
			if (mode1 != mode2) return false;
			}
		}
		}
	return true;
} //cpl_elem_cut_equal

/// CPL_ELEM_FIELD_DATA This function returns the item data of a FIELD.
public static DataItem cpl_elem_field_data(string field) { //SolriNia.Dialoge.ElemDlg
  string vtabfam = "ELEVATION";
  string obj = "";
  Main.cfgGet(new object[]{"*ELEM*", "FIELD", field, "OBJ"}, ref obj);

  //test if object is compound item
  bool result = false;
  int compound = 0; Main.cfgGet(new object[]{"*ATH_ELEM*", vtabfam, obj, "", "COMPOUND"},
  	ref compound);
  // Compound objects are built from their SUB sections; other objects return their FIELD item as
  // it stands.
  if (compound == 1) result = true;

	DataItem data = new DataItem();
	if (result) {
		DataItem subs = Main.cfgGet(new object[]{"*ELEM*", "FIELD", field, "SUB"});
		Object[] keys = new Object[0];
		if (subs != null) subs.getKeyList(ref keys);
		foreach (string key in keys) {
			string subsection = field + @"\" + key;
			string obj2 = "";
			Main.cfgGet(new object[]{"*ELEM*", "FIELD",
				subsection, "OBJ"}, ref obj2);

			//get not to edit properties
			string[] item_names = new string[]{};
			Main.cfgGet(new object[]{"*ATH_ELEM*", vtabfam, obj2, "", "NOT_EDIT"},
			ref item_names);

			//get elevation item data
			string[] item_names2 = new string[]{"VT", "DEPTH", "B0", "B1", "B2", "B3", "B4",
				"FB0", "FB1", "FB2", "FB3", "FB4"};
			foreach (string item_key in item_names2) {
				//test if editable
				if (!CplArray.Contains(item_names, item_key)) {
					double val1 = 0.0;
					if (Main.cfgGet(new object[]{"*ELEM*", "FIELD", subsection,
						item_key}, ref val1)) {
						data.set(item_key, val1);
						}
					}
				}
			//get cut data
			if (!CplArray.Contains(item_names, "CUT")) {
				subs = null;
				subs = Main.cfgGet(new object[]{"*ELEM*", "FIELD", subsection, "CUT"});
				if (subs != null) {
					data.set("CUT", subs);
					}
				}

			//get is symbol
			if (!CplArray.Contains(item_names, "IS_SYMBOL")) {
				int val2 = 0;
				if (Main.cfgGet(new object[]{"*ELEM*", "FIELD", subsection,
					"IS_SYMBOL"}, ref val2)) {
					data.set("IS_SYMBOL", val2);
					}
				}

			//get symbol
			if (!CplArray.Contains(item_names, "SYMBOL")) {
				string val3 = "";
				if (Main.cfgGet(new object[]{"*ELEM*", "FIELD", subsection,
					"SYMBOL"}, ref val3)) {
					data.set("SYMBOL", val3);
					}
				}

			//get is frame
			if (!CplArray.Contains(item_names, "IS_FRAME")) {
				int val4 = 0;
				if (Main.cfgGet(new object[]{"*ELEM*", "FIELD", subsection,
					"IS_FRAME"}, ref val4)) {
					data.set("IS_FRAME", val4);
					}
				}
			}

	} else {
		//not compound item
		data = Main.cfgGet(new object[]{"*ELEM*", "FIELD", field});
		}

	return data;
} //cpl_elem_field_data

/// CPL_ELEM_INIT_VALUE This function calculates a specified initial value
/// to a new value respecting the paper unit system.
public static double cpl_elem_init_value(double val) { //SolriNia.Dialoge.ElemDlg
		//in first step val in mm of a 1:1 scaled paper
		//we show m for architecture
		lUnit unit = Main.acadUnitGet();
		if (unit == lUnit.UNIT_1_1 || unit == lUnit.UNIT_1_100) {

			// Only these exact preset values are mapped. Example: 80 becomes 3.0 and is converted
			// from 1:1 to the drawing unit and then to metres. Other values, and other drawing
			// units, are returned unchanged.
			if (val == 80.0) {
				val = 3.0;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 70.0) {
				val = 2.5;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 60.0) {
				val = 2.25;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 50.0) {
				val = 2.0;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 40.0) {
				val = 1.5;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 30.0) {
				val = 1.25;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 26.0) {
				val = 1.0;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 20.0) {
				val = 0.75;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 15.0) {
				val = 0.5;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 13.0) {
				val = 0.5;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 10.0) {
				val = 0.5;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == 5.0) {
				val = 0.25;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
			} else if (val == -5.0) {
				val = -0.25;
				Main.acad_unit_cv(ref val, lUnit.UNIT_1_1, unit);
				Main.acad_unit_cv(ref val, unit, lUnit.UNIT_M);
				}

			return val;
			}

		return val;
} //cpl_elem_init_value

/// ath_elem_cogenial_list Tests whether the object is symbol and returns the associated
/// FRAME if cogenial, frame data are one object
public static string[] ath_elem_cogenial_lst(string field) { //SolriNia.Dialoge.ElemDlg
	//at the moment only set for symbols
  DataItem data = Main.cfgGet("*ATH_ELEM*");
  Object[] vtabfam = new Object[0];
  if (data != null) data.getKeyList(ref vtabfam);

  string vtab = "";
  // Only the first family key under *ATH_ELEM* is consulted.
  if (vtabfam.Length > 0) vtab = (string) vtabfam[0];

	//STANDARD procedure
	string[] result = new string[]{};
	// CONGENIAL may be stored as a list or as a single string; a single string is wrapped into a
	// one-item list.
	if (!Main.cfgGet(new object[]{"*ATH_ELEM*", vtab, field, "", "CONGENIAL"}, ref result)) {
		string result2 = "";
		if (Main.cfgGet(new object[]{"*ATH_ELEM*", vtab, field, "", "CONGENIAL"}, ref result2))
			result = new string[]{result2};
		}

	return result;
} //ath_elem_cogenial_lst

/// ATH_ELEM_PARAM_CONGENIAL Compares the congenital fields
public static void ath_elem_param_congenial() { //SolriNia.Dialoge.ElemDlg
  //Elevation(s) name
  string vtabfam = "ELEVATION";
  //get view direction
  DataItem data = Main.cfgGet("*ELEM*");
  if (data == null) data = new DataItem();
  int viewdir = 0; data.get("VIEW", ref viewdir);

  DataKey key = new DataKey();
  key.set("TREE");
  DataItem tree = null;
  if (data != null) tree = data.get(key);
  	if (tree == null) tree = new DataItem();

  string[] stack = new string[]{};
  data.get("STACK", ref stack);
  string field = "";
  if (stack.Length == 0) {
	tree.get("", ref field);
  } else {
	tree.get(CplArray.Append(stack, ""), ref field);
  }

  //get active field
  string obj = "";
  data.get(new object[]{"FIELD", field, "OBJ"}, ref obj);
  DataItem data2 = Main.cfgGet(new object[]{"*ELEM*", "FIELD", field});

  string[] congen_fields0 = ath_elem_cogenial_lst(obj);
  string[] congen_fields = null;
  Main.cfgGet(new object[]{"*ELEM*", "CONGENIAL"},
  	ref congen_fields);
  if (congen_fields == null) congen_fields = congen_fields0;

	//save field data
	DataItem data_org = new DataItem();
	Object[] org_keys = new Object[]{}; if (data2 != null)
		data2.getKeyList(ref org_keys);
		org_keys = CplArray.Remove(org_keys, "");
int i = 0;
// Only entries that read as numbers are copied into the snapshot that is later merged into the
// congenial fields.
for (i = 0; i < org_keys.Length; i++) {
	double? org_val = null;
	if (data2.get(org_keys[i], ref org_val)) data_org.set(org_keys[i], org_val);
		} //for get i

	//check if VT and DEPTH can be set ///////////////////////////////////
	foreach (string field2 in congen_fields) {
		//check if vtab is set
		DataItem vtab = Main.cfgGet(new object[]{"*ELEM*", "FIELD0", field2});
		Object[] keys = new Object[]{}; if (vtab != null) vtab.getKeyList(ref keys);
		// FIELD0 for a congenial field is seeded from the standard data only when it has no keys
		// yet, so existing values are kept.
		if (keys.Length == 0) {
			//recent not set, set to standard data
			Main.cfgSet(new object[]{"*ELEM*", "FIELD0", field2, "OBJ"}, field2);

			vtab = new DataItem();
			vtab = Main.cfgGet(new object[]{"*ATH_ELEM*", vtabfam, field2,
				"FIELD", "0"});

			keys = new Object[]{}; if (vtab != null)
				vtab.getKeyList(ref keys);
			keys = CplArray.Remove(keys, "");
			/////////////////////////
			foreach (string key2 in keys) {
				double? val = null;
				Main.cfgGet(new object[]{"*ATH_ELEM*", vtabfam, field2,
					"FIELD", "0", key2}, ref val);
				//convert to metric
				if (key2 == "ANGLE" && val != null) {
					// ANGLE is converted with gRad; all other numeric defaults go through the
					// drawing-unit conversion.
					val = Main.gRad((double) val);
				} else if (val != null) {
					val = cpl_elem_init_value((double) val);
				}

				Main.cfgSet(new object[]{"*ELEM*", "FIELD0", field2,
					key2}, val);
				}

			//set cut
			string cmode = "";
			if (!Main.cfgGet(new object[]{"*ELEM*", "FIELD0", field2,
				"CUT", "CUT"}, ref cmode)) {
				// Corners without a cut mode take the CUT mode, or "G" when none is set.
				cmode = "G";
				}

			string[] cut_keys = new string[]{"CUT", "TL", "TR", "BL", "BR"};
			foreach (string cut_key in cut_keys) {
				string cmode2 = "";
				if (!Main.cfgGet(new object[]{"*ELEM*", "FIELD0", field2,
					"CUT", cut_key}, ref cmode2)) {
					Main.cfgSet(new object[]{"*ELEM*", "FIELD0", field2,
						"CUT", cut_key}, cmode);
					}
				}
			} //if relate not set get standard data
		} //foreach field2

	//store field with key FIELD0 as key OBJ
	/////////////////
	foreach (string field2 in congen_fields) {
		//store property dictionary
		DataItem data0 = Main.cfgGet(new object[]{"*ELEM*", "FIELD0", field2});
		// The active field's numbers overwrite the FIELD0 entry and every FIELD whose OBJ equals
		// this congenial name.
		data0.mergeFrom(data_org, true);
		Main.cfgSet(new object[]{"*ELEM*", "FIELD0", field2}, data0);

		//check all fields and compare with FIELD0 key if OBJ is not equal, change it
		DataItem field_data = Main.cfgGet(new object[]{"*ELEM*", "FIELD"});
		Object[] field_keys = new Object[]{}; if (field_data != null)
			field_data.getKeyList(ref field_keys);
			field_keys = CplArray.Remove(field_keys, "");
		foreach (string field3 in field_keys) {
			string field4 = "";
			if (Main.cfgGet(new object[]{"*ELEM*", "FIELD", field3, "OBJ"},
				ref field4) && (string) field4 == field2) {

				DataItem data_org2 = Main.cfgGet(new object[]{"*ELEM*",
					"FIELD", field3});
					data_org2.mergeFrom(data_org, true);
				Main.cfgSet(new object[]{"*ELEM*", "FIELD", field3}, data_org2);
				}
			} //foreach field3
		} //foreach field2
} //ath_elem_param_congenial
	} //ElemDlg
}
