/*
 * Helpers for the elevation element dialog that walk a tree of nested nodes and keep per-field
 * data in step with it. Shared static fields carry the state: _treeData holds the nodes, each with
 * its object name under an empty-string child key; _fieldData holds values per object name;
 * _field0Data holds values per element type; _elemData holds attributes such as VIEW, STACK, TREE,
 * FIELD and FIELD0. The methods that edit _fieldData or _field0Data end by storing them back into
 * _elemData as FIELD and FIELD0, so later attribute reads see the edits. Element-type settings
 * come from Main.elemGet under "ELEVATION", and configured defaults come from Main.cfgGet.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using DalreLor;
using System.Windows;
using SolriNia;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg_Elevation : SolriNia.Basics.CplForm
    {

        /// <summary>
        /// Collects, depth first, the object names of the node at stack and of every node below it
        /// in _treeData, so the result lists the current node before its descendants. Called with
        /// an empty stack, it starts from the first root key of the tree. The VIEW attribute
        /// decides which paired name is also added (see below), so the list covers both views of a
        /// node's name.
        /// </summary>
        public static string[] cpl_elem_dlg_fields(string[] stack)
        {
            // stack(0) ElevationName
            int? view = null;
            _elemData.att_get("VIEW", ref view);

            // With an empty stack and an empty or null tree, stack stays empty and the lookups
            // below run against the tree root.
            if (stack.Length == 0)
            {
                object[] treeKeys = new object[] { };
                if(_treeData != null)
                {
                    _treeData.getKeyList(ref treeKeys);
                }
                if (treeKeys.Length > 0)
                {
                    stack = new string[] { (string)treeKeys[0] };
                }
            }

            string obj = "";
            if (_treeData != null) {
                // The node's object name sits under an empty-string child key, so the lookup path
                // is the stack plus "". If nothing is found, obj stays "" and "" becomes the first
                // entry.
                _treeData.get(CplArray.Append(stack, ""), ref obj); }
            string[] fields = new string[] { obj };

            // P is the path key cpl.lst_key builds from stack with a backslash separator. With
            // view 0, an obj of P + "0" adds P + "1", and an obj of P + "1" adds P + "0". Either
            // way both view variants of the name end up in the list.
            if (obj == cpl.lst_key(stack, "\\") + view)
            {
                fields = CplArray.Append(fields, cpl.lst_key(stack, "\\") + (1 - view));
            }
            if (obj == cpl.lst_key(stack, "\\") + (1 - view))
            {
                fields = CplArray.Append(fields, cpl.lst_key(stack, "\\") + view);
            }

            // STACK
            DataKey stackDataKey = new DataKey();
            // An empty stack leaves the DataKey unset, so the get below addresses whatever that
            // default key selects in _treeData.
            if (stack != null && stack.Length > 0) {
                stackDataKey.set(stack);
            }
            // STACK DataItem
            DataItem stackData = null;
            if (_treeData != null) {
                stackData = _treeData.get(stackDataKey);
            }

            if (stackData != null)
            {
                object[] stackKeys = null;
                if (stackData != null) {
                    stackData.getKeyList(ref stackKeys);
                }
                // The "" child holds the node's own object name, not a sub-node, so it is dropped
                // before recursing.
                stackKeys = CplArray.Remove(stackKeys, "");
                foreach (string item in stackKeys)
                {
                    // Each child is visited with its key appended to the stack, and its whole
                    // subtree list is appended in order after the entries gathered so far.
                    var newArray = cpl_elem_dlg_fields(CplArray.Append(stack, item));
                    fields = CplArray.Append(fields, newArray);
                }
            }

            return fields;
        }

        /// <summary>
        /// Does the same walk as cpl_elem_dlg_fields, but over a tree and view passed in by the
        /// caller rather than the shared fields. It only adds the opposite-view name when obj ends
        /// in the given view, for example view 1 and obj P + "1" adds P + "0". An obj of P + "0"
        /// adds nothing extra here.
        /// </summary>
        public static string[] cpl_elem_fields(DataItem tree, int view, string[] stack)
        {
            if(stack.Length == 0)
            {
                object[] treeKeys = new object[] { };
                if (tree != null)
                {
                    tree.getKeyList(ref treeKeys);
                }
                if (treeKeys.Length > 0)
                {
                    stack = new string[] { (string)treeKeys[0] };
                }
            }

            string obj = "";
            if (tree != null) {
                tree.get(CplArray.Append(stack, ""), ref obj); }
            string[] fields = new string[] { obj };

            if (obj == cpl.lst_key(stack, "\\") + view)
            {
                fields = CplArray.Append(fields, cpl.lst_key(stack, "\\") + (1-view));
            }

            DataKey dataKey = new DataKey();
            if (stack != null && stack.Length > 0)
            {
                dataKey.set(stack);
            }
            DataItem data = null;
            if(tree != null)
            {
                data = tree.get(dataKey);
            }

            if (data != null)
            {
                object[] keys = null;
                if(data != null)
                {
                    data.getKeyList(ref keys);
                }
                keys = CplArray.Remove(keys, "");
                foreach (string key in keys)
                {
                    // The same tree and view are passed down, so every level compares against the
                    // same view number.
                    var newArray = cpl_elem_fields(tree, view, CplArray.Append(stack, key));
                    fields = CplArray.Append(fields, newArray);
                }
            }

            return fields;
        }

        /// <summary>
        /// Returns the VARIANT subtree for an elevation element type. If the type has a VARIANT REF
        /// entry, the variants of the referenced type are used instead of its own. A null or empty
        /// obj is looked up as "".
        /// </summary>
        public static DataItem cpl_elem_variants(string obj)
        {
            if (obj == null || obj.Length == 0) { obj = ""; }
            DataItem item = new DataItem();
            string variant_ref = "";
            if (Main.elemGet(new object[] { "ELEVATION", obj, "VARIANT", "REF" }, ref variant_ref))
            {
                item = Main.elemGet(new object[] { "ELEVATION", variant_ref, "VARIANT" });
            }
            else {
                item = Main.elemGet(new object[] { "ELEVATION", obj, "VARIANT" });
            }
            return item;
        }

        /// <summary>
        /// Drops every _fieldData entry whose key is not among the object names currently reachable
        /// in _treeData, so fields of removed tree nodes disappear. It then stores _fieldData back
        /// as the FIELD attribute.
        /// </summary>
        public static void cpl_elem_dlg_field_purge()
        {
            string[] fields = cpl_elem_dlg_fields(new string[] { });
            object[] _fieldKeys = new object[] { };
            if(_fieldData!=null)
            {
                _fieldData.getKeyList(ref _fieldKeys);
            }
            // When _fieldData is null, _fieldKeys stays empty and this loop never touches it.
            foreach (string field in _fieldKeys)
            {
                if (!CplArray.Contains(fields, field))
                {
                    // Setting an entry to null is how this code removes a field from _fieldData.
                    _fieldData.set(field, null);
                }
            }
            if(_fieldData != null)
            {
                // The FIELD attribute is only written while _fieldData still holds a directory of
                // entries.
                if (_fieldData.isDir())
                {
                    _elemData.att_set("FIELD", _fieldData);
                }
            }
        }

        /// <summary>
        /// Returns the names of the axes of field cfield in obj that run parallel to the given
        /// axis, ordered by their DIVIDE position. An axis qualifies when it is the given axis
        /// itself or its ISDIV is non-zero. Its ANGLE must also be within the configured _RNDA
        /// tolerance of the given axis's angle, and its START and END must match. An obj of null
        /// yields an empty array.
        /// </summary>
        public static string[] cpl_elem_axis_parallel(DataItem obj, string cfield, string axis)
        {
            if (obj == null) { return new string[] { }; }
            double? axisAngle = null;
            obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "ANGLE" }, ref axisAngle);
            // START and END default to "VL" on both sides, so an axis missing them matches another
            // axis missing them, or one set explicitly to "VL".
            string axisStart = "VL";
            obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "START" }, ref axisStart);
            string axisEnd = "VL";
            obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "END" }, ref axisEnd);

            // Axes. FIELD cfield AXIS
            DataItem axisItem = null;
            DataKey skey = new DataKey();
            skey.set(new object[] { "FIELD", cfield, "AXIS" });
            axisItem = null;
            if(obj != null) {
                axisItem = obj.get(skey);
            }
            object[] axes = new object[] { };
            if (axisItem != null) {
                axisItem.getKeyList(ref axes); }
            axes = CplArray.Remove(axes, "");

            string[] axs = null;
            DataItem axs_item = new DataItem();
            // Each candidate axis is read the same way as the reference axis. Qualifying ones are
            // recorded in axs_item with their normalised divide value.
            foreach (string ax in axes)
            {
                // Axes. Angle, Start/End
                double? angle = null;
                obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "ANGLE" }, ref angle);
                string start = "VL";
                obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "START" }, ref start);
                string end = "VL";
                obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "END" }, ref end);
                object divide = "";
                // DIVIDE is read first with a string-typed holder. If that fails it is retried
                // with a double-typed holder, and if both fail divide becomes null.
                if (!obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "DIVIDE" }, ref divide))
                {
                    divide = 0d;
                    if (!obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "DIVIDE" }, ref divide))
                    {
                        divide = null;
                    }
                }
                if (divide != null)
                {
                    // Named positions map to fractions along the axis: "CL" becomes 0, "CC"
                    // becomes 0.5 and "CR" becomes 1. Any other value that is not a double also
                    // falls back to 0.5.
                    if (divide.GetType() == typeof(string) && (string)divide == "CC")
                    {
                        divide = 0.5;
                    }
                    else if (divide.GetType() == typeof(string) && (string)divide == "CL")
                    {
                        divide = 0d;
                    }
                    else if (divide.GetType() == typeof(string) && (string)divide == "CR")
                    {
                        divide = 1d;
                    }
                    else if (divide.GetType() != typeof(double))
                    {
                        divide = 0.5;
                    }
                }
                bool isParallel = false;
                int intAXIS = 1;
                // ISDIV defaults to 1 when absent, so an axis without that entry counts as a
                // candidate.
                obj.get(new object[] { "FIELD", cfield, "AXIS", ax, "ISDIV" }, ref intAXIS);
                bool isAXIS = !(intAXIS == 0);
                if (ax == axis || isAXIS) { isParallel = true; }
                bool isEqual = false;
                // If either angle is missing, the axis is never selected, even when it is the
                // requested axis itself.
                if (axisAngle != null && angle != null)
                {
                    double RNDA = 0.0d;
                    // _RNDA is the angle tolerance and defaults to 0 when unset. For example,
                    // angles 1.5708 and 1.5709 match only if _RNDA is at least 0.0001.
                    Main.cfgGet("_RNDA", ref RNDA);
                    if (Math.Abs(angle.Value - axisAngle.Value) <= RNDA)
                    { isEqual = true; }

                    if (isParallel)
                    {
                        if (isEqual && axisStart == start && axisEnd == end)
                        {
                            axs = CplArray.InsertAt(axs, 0, ax);
                            axs_item.set(ax, divide);
                        }
                    }
                }
            }

            // Only axes whose stored divide reads back as a double go into the sorted list, so an
            // axis whose DIVIDE was absent (null) is left out of the result.
            SortedList<string, double> axSort = new SortedList<string, double>();
            axes = new object[] { };
            if (axs_item != null) {
                axs_item.getKeyList(ref axes); }
            if (axes.Length > 0)
            {
                for (int axt=0;axt< axes.Length;axt++)
                {
                    double? value = null;
                    axs_item.get(axes[axt], ref value);
                    if(value != null)
                    {
                        axSort.Add((string) axes[axt], (double)value);
                    }
                }
            }
            var axSortKeys = axSort.Keys;

            var axSortKeyArray = new string[axSortKeys.Count];
            axSortKeys.CopyTo(axSortKeyArray, 0);

            var axSortValues = axSort.Values;

            var axSortValueArray = new double[axSortValues.Count];
            axSortValues.CopyTo(axSortValueArray, 0);
            // The divide values are sorted together with their keys, so axes that share the same
            // divide are each listed once.
            Array.Sort(axSortValueArray, axSortKeyArray);
            axs = new string[] { };
            for (int vt=0; vt< axSortValueArray.Length; vt++)
            {
                int axkt = vt;
                axs = CplArray.Append(axs, axSortKeyArray[axkt]);
            }

            return axs;
        }

        /// <summary>
        /// Returns true when the five values B0–B4 (key "B") or FB0–FB4 (any other key) all read
        /// the same from data. A null data gives false.
        /// </summary>
        public static bool ath_elem_fb_equal(string key, DataItem data)
        {
            if (data == null) { return false; }

            if (key == "B")
            {
                string[] keys = new string[] { "B0", "B1", "B2", "B3", "B4" };
                double? kB = null;
                double? kBn = null;
                for (int ikB = 0; ikB < keys.Length; ikB++)
                {
                    // The first key seeds kB. Each later step compares the previous value with the
                    // newly read one. Example: B0=5, B1=5 and B2=6 pass at B1 and return false at
                    // B2.
                    if (ikB == 0)
                    {
                        data.get(keys[ikB], ref kB);
                    }
                    else
                    {
                        // kB only advances when the previous read produced a value, so a missing
                        // entry does not replace the last value that was seen.
                        if (kBn != null)
                        {
                            kB = kBn;
                        }
                        data.get(keys[ikB], ref kBn);
                        // Nullable comparison: two missing values count as equal, but a missing
                        // value against a present one is a mismatch.
                        if (kB != kBn) { return false; }
                    }
                }
            }
            else
            {
                string[] keys = new string[] { "FB0", "FB1", "FB2", "FB3", "FB4" };
                double? kB = null;
                double? kBn = null;
                for (int ikB = 0; ikB < keys.Length; ikB++)
                {
                    if (ikB == 0)
                    {
                        data.get(keys[ikB], ref kB);
                    }
                    else
                    {
                        if (kBn != null)
                        {
                            kB = kBn;
                        }
                        data.get(keys[ikB], ref kBn);
                        if (kB != kBn) { return false; }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the corner cut values TL, TR, BL and BR all agree. When data has a
        /// "CUT" subtree, the "CUT" value is also included in the comparison. The values are read
        /// from data by those key names, and a null data gives true because nothing is read.
        /// </summary>
        public static bool ath_elem_cut_equal(DataItem data)
        {
            DataKey keys = new DataKey();
            keys.set("CUT");

            DataItem item = null;
            if(data != null)
            {
                item = data.get(keys);
            }
            if (item != null)
            {
                // CUT
                string[] cuts = new string[] { "CUT", "TL", "TR", "BL", "BR" };
                string V = "";
                string Vn = "";
                for (int icut = 0; icut < cuts.Length; icut++)
                {
                    if (icut == 0 && data != null)
                    {
                        data.get(cuts[icut], ref V);
                    }
                    else
                    {
                        // V advances to the previous reading only when it was non-empty, so an
                        // empty reading never replaces the value that is being compared.
                        if (Vn.Length > 0)
                        {
                            V = Vn;
                        }
                        if(data != null)
                        { data.get(cuts[icut], ref Vn); }
                        // Example: TL="G", TR="G", BL="X" returns false at BL. Four matching
                        // non-empty values fall through to true.
                        if (V != Vn) { return false; }
                    }
                }
            }
            else
            {
                // CUT
                string[] cuts = new string[] { "TL", "TR", "BL", "BR" };
                string V = "";
                string Vn = "";
                for (int icut = 0; icut < cuts.Length; icut++)
                {
                    if (icut == 0 && data!= null)
                    {
                        data.get(cuts[icut], ref V);
                    }
                    else
                    {
                        if (Vn.Length > 0)
                        {
                            V = Vn;
                        }
                        if (data != null)
                        { data.get(cuts[icut], ref Vn); }
                        if (V != Vn) { return false; }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the value set for one field. For a compound element type, values are gathered
        /// from its SUB children. Otherwise the field's own subtree in _fieldData is returned, or
        /// an empty item if _fieldData is null.
        /// </summary>
        public static DataItem ath_elem_field_data(string field)
        {
            string ELEVATION_NAME = "ELEVATION";

            string fobj = "";
            if(_fieldData != null) {
                _fieldData.get(new object[] { field, "OBJ" }, ref fobj); }
            bool isCompound = false;
            int? compound_int = null;
            // The element type is the OBJ stored on the field. COMPOUND equal to 1 marks it
            // compound, and a missing or other value means plain.
            Main.elemGet(new object[] { ELEVATION_NAME, fobj, "", "COMPOUND" }, ref compound_int);
            if (compound_int == 1) { isCompound = true; }

            DataItem item = new DataItem();
            // SETS mayority of field data
            if (isCompound)
            {

                object[] subKeys = new object[] { };
                if(_fieldData != null) {
                    _fieldData.getKeyList(ref subKeys, new object[] { field, "SUB" }); }
                foreach (string key in subKeys)
                {
                    // A sub field is stored in _fieldData under the parent field name and the SUB
                    // key joined by a backslash.
                    string sub = field + "\\" + key;
                    string sobj = "";
                    _fieldData.get(new object[] { sub, "OBJ" }, ref sobj);
                    string[] varkeys = new string[] { };
                    // NOT_EDIT lists the keys the sub's element type does not take over. Those
                    // keys are skipped for that sub.
                    Main.elemGet(new object[] { ELEVATION_NAME, sobj, "", "NOT_EDIT" }, ref varkeys);

                    string[] vkeys = new string[] { "VT", "DEPTH",
                        "B0", "B1", "B2", "B3", "B4",
                        "FB0", "FB1", "FB2", "FB3", "FB4" };
                    foreach (string vkey in vkeys)
                    {
                        if (!CplArray.Contains(varkeys, vkey))
                        {
                            double val = 0.0d;
                            if (_fieldData.get(new object[] { sub, vkey }, ref val))
                            {
                                // Subs are merged into one item in key order, so when several subs
                                // carry the same key, the later sub's value wins.
                                item.set(vkey, val);
                            }
                        }
                    }
                    if (!CplArray.Contains(varkeys, "CUT"))
                    {
                        DataItem cutItem = _fieldData.get(new object[] { sub, "CUT" });
                        if (cutItem != null)
                            item.set("CUT", cutItem);
                    }
                    if (!CplArray.Contains(varkeys, "IS_SYMBOL"))
                    {
                        // compound_int is reused as a scratch holder here. It is reset before each
                        // read so an earlier value cannot leak through.
                        compound_int = null;
                        if (_fieldData.get(new object[] { sub, "IS_SYMBOL" }, ref compound_int))
                        {
                            item.set("IS_SYMBOL", compound_int);
                        }
                    }
                    if (!CplArray.Contains(varkeys, "SYMBOL"))
                    {
                        string val = "";
                        if (_fieldData.get(new object[] { sub, "SYMBOL" }, ref val))
                        {
                            item.set("SYMBOL", val);
                        }
                    }
                    if (!CplArray.Contains(varkeys, "IS_FRAME"))
                    {
                        compound_int = null;
                        if (_fieldData.get(new object[] { sub, "IS_FRAME" }, ref compound_int))
                        {
                            item.set("IS_FRAME", compound_int);
                        }
                    }
                }
            }
            else
            {
                if(_fieldData != null) {
                    item = _fieldData.get(field); }
            }
            return item;
        }

        /// <summary>
        /// For inch or foot drawing units, replaces a fixed set of metric values with set inch
        /// amounts. Each inch amount is converted inches→current unit→millimetres, so the result
        /// stays in millimetres. Other values, and all values under other units, are returned
        /// unchanged. Example: with feet, 40 becomes 1.5 inches converted to millimetres.
        /// </summary>
        public static double cpl_elem_init_value(double val)
        {
            lUnit lType = Main.acadUnitGet();
            if (lType == lUnit.Inches || lType == lUnit.Feet)
            {
                if (val == 80)
                {
                    val = 3.0;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 70)
                {
                    val = 2.5;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 60)
                {
                    val = 2.25;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 50)
                {
                    val = 2.0;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 40)
                {
                    val = 1.50;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 30)
                {
                    val = 1.25;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 26)
                {
                    val = 1.0;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 20)
                {
                    val = 750e-3;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 15)
                {
                    val = 0.5;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 13)
                {
                    // 13 and 10 share 15's inch amount of 0.5.
                    val = 0.5;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 10)
                {
                    val = 0.5;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == 5)
                {
                    val = 250e-3;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
                else if (val == -5)
                {
                    // The negative entry mirrors 5 with the sign kept.
                    val = -250e-3;
                    Main.acad_unit_cv(ref val, lUnit.Inches, lType);
                    Main.acad_unit_cv(ref val, lType, lUnit.Millimeters);
                }
            }
            return val;
        }

        /// <summary>
        /// Reads the CONGENIAL setting of an elevation element type. A list is returned as is and a
        /// single string is wrapped in a one-element array. When neither is present, the result is
        /// an empty array.
        /// </summary>
        public static string[] cpl_elem_cogenial(string obj)
        {
            string ELEVATION_NAME = "ELEVATION";
            string[] congenialKeys = new string[] { };
            if (!Main.elemGet(new object[] { ELEVATION_NAME, obj, "", "CONGENIAL" }, ref congenialKeys))
            {
                string congeniallocal = "";
                if (Main.elemGet(new object[] { ELEVATION_NAME, obj, "", "CONGENIAL" }, ref congeniallocal))
                {
                    congenialKeys = new string[] { congeniallocal };
                }
            }
            return congenialKeys;
        }

        /// <summary>
        /// Copies the current node's field values onto every congenial element type, both as type
        /// defaults in _field0Data and into every field in _fieldData of that type. Types first get
        /// defaults from their FIELD 0 settings if _field0Data has none yet. It then stores FIELD
        /// and FIELD0 back into _elemData. The second loop reads from field, so the STACK node's
        /// object must have an entry in _fieldData whenever there are congenial types.
        /// </summary>
        public static void cpl_elem_dlg_param_congenial_set()
        {
            string ELEVATION_NAME = "ELEVATION";
            // The element data is regenerated from configuration before any attributes are read.
            _elemData.gen_from_cfg(true);

            int? view = null;
            _elemData.att_get("VIEW", ref view);
            string[] stack = new string[] { };
            _elemData.att_get("STACK", ref stack);
            string cobj = "";
            if (stack != null && stack.Length > 0)
            {
                // The current node is taken from the STACK attribute; its "" child gives the
                // object name that keys _fieldData.
                _treeData.get(CplArray.Append(stack, ""), ref cobj);
            }
            string fobj = "";
            _fieldData.get(new object[] { cobj, "OBJ" }, ref fobj);
            DataItem field = _fieldData.get(cobj);

            // The CONGENIAL attribute gives the list when it is set, else the element type does.
            string[] congenialKeys = null;
            _elemData.att_get("CONGENIAL", ref congenialKeys);
            if (congenialKeys == null) { congenialKeys = cpl_elem_cogenial(fobj); }

            // Element
            DataItem elemItem = new DataItem();
            // elemDir fieldItem
            object[] fieldKeys = new object[] { };
            if (field != null) {
                field.getKeyList(ref fieldKeys); }
            fieldKeys = CplArray.Remove(fieldKeys, "");
            // Only entries that read as numbers are collected here. A subtree such as FRAME or CUT
            // is not expected to read as a double.
            foreach (string fieldKey in fieldKeys)
            {
                double? val = null;
                if (field.get(fieldKey, ref val))
                {
                    elemItem.set(fieldKey, val);
                }
            }

            // _field0Data Initializer
            foreach (string oKey in congenialKeys)
            {
                // sets missing values VT, CUT, DEPTH, FB0, B0, LENGTH
                // OBJ
                if(_field0Data.get(oKey) == null)
                {
                    _field0Data.set(new object[] { oKey, "OBJ" }, oKey);

                    fieldKeys = Main.elemDir(
                        new string[] { ELEVATION_NAME, oKey, "FIELD", "0" });
                    if(fieldKeys == null) { fieldKeys = new object[] { }; }
                    if(fieldKeys.Length > 0)
                    {
                        // FRAME is removed here because its nested values are handled by the
                        // separate FRAME loop below.
                        fieldKeys = CplArray.Remove(fieldKeys, "FRAME");
                    }
                    foreach (string fieldKey in fieldKeys)
                    {
                        double? val = null;
                        Main.elemGet(
                            new object[] { ELEVATION_NAME, oKey, "FIELD", "0", fieldKey }, ref val);
                        // ANGLE values go through Main.gRad, and other numbers through
                        // cpl_elem_init_value so imperial drawings get the inch-based amounts.
                        if(fieldKey == "ANGLE" && val != null)
                        {
                            val = Main.gRad((double)val);
                        }
                        else if(val != null)
                        {
                            val = cpl_elem_init_value((double)val);
                        }
                        _field0Data.set(new object[] { oKey, fieldKey }, val);
                    }
                    fieldKeys = new object[] { };
                    fieldKeys = Main.elemDir(
                        new string[] { ELEVATION_NAME, oKey, "FIELD", "0", "FRAME" });
                    if(fieldKeys == null) { fieldKeys = new object[] { }; }
                    foreach (string fieldKey in fieldKeys)
                    {
                        object[] flkeys = Main.elemDir(new string[] {
                            ELEVATION_NAME, oKey, "FIELD", "0", "FRAME", fieldKey });
                        foreach (string flkey in flkeys)
                        {
                            double? val = null;
                            Main.elemGet(
                                new object[] { ELEVATION_NAME, oKey, "FIELD", "0", "FRAME", fieldKey, flkey }, ref val);
                            if (flkey == "ANGLE" && val != null)
                            {
                                val = Main.gRad((double)val);
                            }
                            else if (val != null)
                            {
                                val = cpl_elem_init_value((double)val);
                            }
                            _field0Data.set(new object[] { oKey, "FRAME", fieldKey, flkey }, val);
                        }
                    }
                    var cut = "";
                    // The type's own CUT/CUT value, if present, is the default for every cut slot.
                    // Otherwise "G" is used, and only slots that are still empty are filled.
                    if(!_field0Data.get(new object[] { oKey, "CUT", "CUT" }, ref cut))
                    {
                        cut = "G";
                    }
                    var cuts = new string[] { "CUT", "TL", "TR", "BL", "BR" };
                    foreach (string c in cuts)
                    {
                        var lcut = "";
                        if(!_field0Data.get(new object[] { oKey, "CUT", c }, ref lcut))
                        {
                            _field0Data.set(new object[] { oKey, "CUT", c }, cut);
                        }
                    }
                }
            }

            // OF VARIABLE_NAME
            foreach(string oKey in congenialKeys)
            {
                // fieldKey VT, DEPTH, FB0-4, B0-4, CUT
                fieldKeys = new object[] { };
                elemItem.getKeyList(ref fieldKeys);
                // elemItem holds only the numeric values of the current field, so non-numeric
                // entries of the type defaults are left alone.
                foreach(string fieldKey in fieldKeys)
                {
                    _field0Data.set(new object[] { oKey, fieldKey }, elemItem.get(fieldKey));
                }

                // FRAME
                fieldKeys = new object[] { };
                field.getKeyList(ref fieldKeys, "FRAME");
                foreach (string fieldKey in fieldKeys)
                {
                    // flFieldKey LINK, SYMBOL, FLIP, COLOR, ...
                    var fkeys = new object[] { };
                    field.getKeyList(ref fkeys, new object[] { "FRAME", fieldKey });
                    foreach (string flFieldKey in fkeys)
                    {
                        _field0Data.set(new object[] { oKey, "FRAME", fieldKey, flFieldKey },
                            field.get(new object[] { "FRAME", fieldKey, flFieldKey }));
                    }
                }
                // SUB
                fieldKeys = new object[] { };
                if(_fieldData != null)
                {
                    _fieldData.getKeyList(ref fieldKeys);
                }
                foreach (string fieldKey in fieldKeys)
                {
                    string fobj0 = "";
                    // Every field whose element type is this congenial type receives the same
                    // numbers and FRAME entries, keeping fields of one type in step.
                    if(_fieldData.get(new object[] { fieldKey, "OBJ" }, ref fobj0) && fobj0 == oKey)
                    {
                        // fieldKey VT, DEPTH, FB0-4, B0-4, CUT
                        var fkeys = new object[] { };
                        elemItem.getKeyList(ref fkeys);
                        foreach (string flFieldKey in fkeys)
                        {
                            _fieldData.set(new object[] { fieldKey, flFieldKey }, elemItem.get(flFieldKey));
                        }

                        // FRAME
                        fkeys = new object[] { };
                        field.getKeyList(ref fkeys, "FRAME");
                        foreach (string flFieldKey in fkeys)
                        {
                            // flFieldKey LINK, SYMBOL, FLIP, COLOR, ...
                            var fkeys0 = new object[] { };
                            field.getKeyList(ref fkeys0, new object[] { "FRAME", flFieldKey });
                            foreach (string flFkey in fkeys0)
                            {
                                _fieldData.set(new object[] { fieldKey, "FRAME", flFieldKey, flFkey },
                                    field.get(new object[] { "FRAME", flFieldKey, flFkey }));
                            }
                        }
                    }
                }
            }

            if (_fieldData.isDir())
            {
                _elemData.att_set("FIELD", _fieldData);
            }
            if (_field0Data.isDir())
            {
                _elemData.att_set("FIELD0", _field0Data);
            }
        }

        /// <summary>
        /// Returns true when the key has the same value in all frames of field cfield. Frames
        /// without the key are ignored, and the test checks that the list built by
        /// cpl.lst_cons_uniq ends up with exactly one entry. No frames, or none carrying the key,
        /// gives false.
        /// </summary>
        public static bool cpl_elem_dlg_frame_param_equal(string cfield, string key)
        {
            // FRAMES
            object[] frames = new object[] { };
            _fieldData.getKeyList(ref frames, new object[] { cfield, "FRAME" });
            double[] axs = new double[] { };
            foreach (string frame in frames)
            {
                double val;
                val = 0d;
                if (_fieldData.get(new object[] { cfield, "FRAME", frame, key }, ref val))
                {
                    axs = cpl.lst_cons_uniq(val, axs, 0d);
                }
            }
            return (axs.Length == 1) ? true : false;
        }

        /// <summary>
        /// Looks up a configured default for a field path under "*ATH_ELEM*" / "ELEVATION" followed
        /// by key. Before the lookup, val is preset by the last key segment: "" for TYPE and
        /// SYMBOL, and 0.0 for VT, FB0–FB4, B0–B4 and LENGTH. Other segments keep the caller's val.
        /// Returns true only when the configuration has the entry.
        /// </summary>
        public static bool cpl_elem_init_field_value(string[] key, ref object val)
        {
            Main.acadUnitGet();
            string ELEVATION_NAME = "ELEVATION";
            string lastElement = "";
            if(key.Length > 0)
            {
                lastElement = key[key.Length -1];
            }
            if(lastElement == "TYPE" || lastElement == "SYMBOL")
            {
                val = "";
            }
            else if (lastElement == "VT" ||
                    lastElement == "FB0" || lastElement == "FB1" || lastElement == "FB2" || lastElement == "FB3" || lastElement == "FB4" ||
                    lastElement == "B0" || lastElement == "B1" || lastElement == "B2" || lastElement == "B3" || lastElement == "B4" ||
                    lastElement == "LENGTH")
            {
                val = 0.0;
            }

            object[] l_key = new object[] {
                        "*ATH_ELEM*",
                        ELEVATION_NAME,
                        };
            object[] m_key = new object[key.Length];
            key.CopyTo(m_key, 0);
            l_key = CplArray.Append(l_key, m_key);
            if (Main.cfgGet(l_key, ref val))
            {
                // A double found for ANGLE goes through Main.gRad, and any other double through
                // cpl_elem_init_value. Example: key {"FIELD","0","ANGLE"} reads
                // "*ATH_ELEM*","ELEVATION","FIELD","0","ANGLE" and converts it with gRad.
                if (lastElement == "ANGLE" && val.GetType() == typeof(double))
                {
                    val = Main.gRad((double)val);
                }
                else if (val.GetType() == typeof(double))
                {
                    val = cpl_elem_init_value((double)val);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Subtree form of the lookup above: returns the whole configured DataItem at "*ATH_ELEM*"
        /// / "ELEVATION" / key, with no value conversion.
        /// </summary>
        public static bool cpl_elem_init_field_value(string[] key, ref DataItem val)
        {
            object[] l_key = new object[] {
                        "*ATH_ELEM*",
                        "ELEVATION",
                        };
            object[] m_key = new object[key.Length];
            key.CopyTo(m_key, 0);
            l_key = CplArray.Append(l_key, m_key);
            Main.cfgGet(new object[] { "*FRONT*", "MODE" });
            // The configuration is queried twice, once to test for presence and once to fetch the
            // item into val.
            if (Main.cfgGet(l_key) != null)
            {
                val = Main.cfgGet(l_key);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the tree below stack and, on each node, rewrites a non-empty object name so it
        /// carries the given view number. After each rewrite the TREE attribute is updated. An
        /// empty stack starts at the first root key.
        /// </summary>
        public static void cpl_elem_tree_set(string[] stack, int view)
        {
            object[] stackParents = new object[] { };
            if(stack.Length == 0)
            {
                stackParents = new object[] { };
                if (_treeData != null)
                {
                    _treeData.getKeyList(ref stackParents);
                }
                if (stackParents.Length > 0)
                {
                    stack = CplArray.Append(stack, (string)stackParents[0]);
                }
            }

            string obj = "";
            _treeData.get(CplArray.Append(stack, ""), ref obj);
            // Names equal to the bare path key P are left alone, as are empty names. Example: with
            // view 0, a node whose name is P + "1" is set to P + "0".
            if(obj != "" && obj != cpl.lst_key(stack, "\\"))
            {
                stackParents = new object[] { };
                stackParents = CplArray.Append<object>(stackParents, stack);
                stackParents = CplArray.Append<object>(stackParents, "");
                // The path is assembled as an object array with a trailing "" so the value lands
                // on the node's name entry rather than replacing the node.
                _treeData.set(stackParents, cpl.lst_key(stack, "\\") + view);

                _elemData.att_set("TREE", _treeData);
            }
            
            DataKey treeKeys = new DataKey();
            treeKeys.set(stack);
            DataItem treeData = null;
            if(_treeData != null)
            {
                treeData = _treeData.get(treeKeys);
            }
            stackParents = new object[] { };
            if(treeData != null)
            {
                treeData.getKeyList(ref stackParents);
            }
            // The "" child is the node's name, not a sub-node, so it is excluded before recursing
            // into the children.
            stackParents = CplArray.Remove(stackParents, "");
            foreach (string stackParent in stackParents)
            {
                var newArray = CplArray.Append(stack, stackParent);
                cpl_elem_tree_set(newArray, view);
            }
        }

        /// <summary>
        /// Writes val at the key path for the field of the node at stack, in both _fieldData (by
        /// object name) and _field0Data (by element type). For a compound type, the write goes to
        /// each child node's object and type instead. The method then stores FIELD and FIELD0 back
        /// and returns val unchanged.
        /// </summary>
        public static object ath_elem_field_set(string[] stack, string[] key, object val)
        {
            string ELEVATION_NAME = "ELEVATION";
            string obj = "";
            // With a null or empty stack, obj stays "" and the write targets the "" entries.
            if(stack != null && stack.Length > 0)
            {
                _treeData.get(CplArray.Append(stack, ""), ref obj);
            }
            string fobj = "";
            _fieldData.get(new object[] { obj, "OBJ" }, ref fobj);
            bool isCompound = false;
            int? compound_int = null;
            // The same compound test as ath_elem_field_data: COMPOUND equal to 1 on the element
            // type.
            Main.elemGet(new object[] { ELEVATION_NAME, fobj, "", "COMPOUND" }, ref compound_int);
            if (compound_int == 1) { isCompound = true; }

            if (isCompound)
            {
                var treeKeys = new object[] { };
                object[] keys = CplArray.Append<object>(new object[] { }, stack);
                if(_treeData != null)
                {
                    _treeData.getKeyList(ref treeKeys, keys);
                }
                // The "" child is the compound node's own name, so only the real child nodes are
                // targeted.
                treeKeys = CplArray.Remove(treeKeys, "");

                string obj2 = "";
                // Each child key's object takes the value.
                foreach (string treeKey in treeKeys)
                {
                    keys = CplArray.Append(stack, treeKey);
                    keys = CplArray.Append<object>(keys, "");
                    _treeData.get(keys, ref obj2);
                    string fobj2 = "";
                    _fieldData.get(new object[] { obj2, "OBJ" }, ref fobj2);
                    string[] varkeys = new string[] { };
                    Main.elemGet(new object[] { ELEVATION_NAME, fobj2, "", "NOT_EDIT" }, ref varkeys);

                    string ltKey = key[key.Length - 1];
                    // Nothing is written when NOT_EDIT lists the last key segment.
                    if(!CplArray.Contains(varkeys, ltKey))
                    {
                        _fieldData.set(CFG.Path(new object[] { obj2, key }), val);
                        _field0Data.set(CFG.Path(new object[] { fobj2, key }), val);
                    }
                }
            }
            else
            {
                // A plain field updates its own entry and its type's defaults, so later fields of
                // that type start from the new value.
                _fieldData.set(CFG.Path(new object[] { obj, key }), val);
                _field0Data.set(CFG.Path(new object[] { fobj, key }), val);
            }

            if (_fieldData.isDir())
            {
                _elemData.att_set("FIELD", _fieldData);
            }
            if (_field0Data.isDir())
            {
                _elemData.att_set("FIELD0", _field0Data);
            }

            return val;
        }
    }
}
