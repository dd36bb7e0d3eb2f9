using DalreLor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;



namespace SolriNia
{
	namespace Dialoge
	{
		public partial class ElemDlg : SolriNia.Basics.CplForm
		{
			public static bool cpl_elem_init_field_value(string[] key, ref object val)
			{
				DalreLor.Main.acadUnitGet();

				// Anzeigen/Bearbeiten der Elementkriterieneinstellungen des Elev Plugin
				string type = "ELEVATION";

				// Spezielle Einstellungen des Applicationen
				string key_t = "";
				// Only the last key part picks the default, so {"X","B0"} gets 0d before reading,
				// and that default stays in val when the lookup fails.
				if (key.Length > 0) key_t = key[key.Length - 1];

				// falscher typ der Einstellung
				if (key_t == "TYPE" || key_t == "SYMBOL")
					val = "";
				else if (
					key_t == "VT" ||
					key_t == "FB0" || key_t == "FB1" || key_t == "FB2" || key_t == "FB3" || key_t == "FB4" ||
					key_t == "B0" || key_t == "B1" || key_t == "B2" || key_t == "B3" || key_t == "B4" ||
					key_t == "LENGTH")
					val = 0d;

				// Stack Einstellungen
				object[] stack0 = {"*ATH_ELEM*", type};
				object[] stack1 = new object[key.Length];
				key.CopyTo(stack1, 0);
				stack0 = CplArray.Append(stack0, stack1);

				// Einstellungen lesen
				if (Main.cfgGet(stack0, ref val))
				{
					// ANGLE doubles go through Main.gRad, and all other doubles go through
					// cpl_elem_init_value. Non-double results are returned unchanged.
					if (key_t == "ANGLE" && val.GetType() == typeof(double))
						val = Main.gRad((double)val);
					else if (val.GetType() == typeof(double))
						val = cpl_elem_init_value((double)val);

					return true;
				}
				else
					return false;
			}
			/// <summary>
			/// Reads the same path as the object overload but returns the whole DataItem. On a miss
			/// it returns false and leaves val untouched.
			/// </summary>
			public static bool cpl_elem_init_field_value(string[] key, ref DalreLor.DataItem val)
			{
				object[] stack0 = {"*ATH_ELEM*", "ELEVATION"};
				object[] stack1 = new object[key.Length];
				key.CopyTo(stack1, 0);
				stack0 = CplArray.Append(stack0, stack1);

				DataItem dit = Main.cfgGet(new object[] {"*FRONT*", "MODE"});
				if (Main.cfgGet(stack0) != null)
				{
					val = Main.cfgGet(stack0);
					return true;
				}
				else
					return false;
			}
			/// <summary>
			/// Resolves the node's element key, then its object, and reports true only when that
			/// object's COMPOUND setting reads 1. A missing node, object or flag yields false.
			/// </summary>
			public static bool cpl_elem_field_compoundp(string[] stack)
			{
				string key = "";
				object[] stack0 = {"*ELEM*", "TREE"};
				foreach (object obj in stack)
					stack0 = CplArray.Append(stack0, obj);
				stack0 = CplArray.Append(stack0, "");
				Main.cfgGet(stack0, ref key);

				string cfield = "";
				Main.cfgGet(new object[] {"*ELEM*", "FIELD", key, "OBJ"}, ref cfield);

				int? val = null;
				Main.cfgGet(new object[] {"*ATH_ELEM*", "ELEVATION", cfield, "", "COMPOUND"}, ref val);

				return val == 1 && val != null;
			}
			// haengt den Baum an den ersten Ast
			public static void cpl_elem_tree_set(string[] stack, int view)
			{
				// Auslesen des Baumes
				object[] tkey = new object[0];
				DataItem tree = Main.cfgGet(new object[] { "*ELEM*", "TREE" });
				if (tree == null)
					tree = new DataItem();

				// Start
				if (stack.Length == 0) 	// wurde nichts übergeben, hole den ersten Ast
				{
					tkey = new object[0];
					if (tree != null) tree.getKeyList(ref tkey);
					if (tkey.Length > 0) stack = CplArray.Append(stack, (string)tkey[0]);
				}
				// Ist-Stand
				string text = "";
				// A node's own value is stored under the empty-string key, so the stack is
				// extended by "" to read it.
				tree.get(CplArray.Append(stack, ""), ref text);

				// Zuweisung
				if (text != "" && text != cpl.lst_key(stack, "\\"))
				{
					tkey = new object[] {"*ELEM*", "TREE"};
					tkey = CplArray.Append(tkey, stack);
					tkey = CplArray.Append(tkey, "");
					Main.cfgSet(tkey, cpl.lst_key(stack, "\\") + view.ToString());
				}

				// Rekursiver Abstieg
				DataKey dkey = new DataKey();
				dkey.set(stack);
				DataItem dit = null;
				if (tree != null) dit = tree.get(dkey);
				tkey = new object[0];
				if (dit != null) dit.getKeyList(ref tkey);
				// Removing "" leaves only child keys, so the node's own value is not treated as a
				// child to recurse into.
				tkey = CplArray.Remove(tkey, "");
				foreach (string key in tkey)
					cpl_elem_tree_set(CplArray.Append(stack, key), view);
			}
			// setzt für Sub-Elemente den gleichen Wert
			public static object cpl_elem_field_set(string[] stack, string[] key, object val)
			{
				// Wert setzen
				string cel = "";
				object[] stack0 = {"*ELEM*", "TREE"};
				foreach (object obj in stack)
					stack0 = CplArray.Append(stack0, obj);
				stack0 = CplArray.Append(stack0, "");
				Main.cfgGet(stack0, ref cel);
				{
					string type = "ELEVATION";
					string cfield = "";
					Main.cfgGet(new object[] { "*ELEM*", "FIELD", cel, "OBJ" }, ref cfield);

					bool val0 = false;
					int? val1 = null;
					Main.cfgGet(new object[] { "*ATH_ELEM*", type, cfield, "", "COMPOUND" }, ref val1);
					val0 = val1 == 1 && val1 != null;
					// zusätzlich für sub-Elemente;
					if (val0)
					{
						// Next-level
						DataItem ctree = null;
						stack0 = new object[] { "*ELEM*", "TREE" };
						stack0 = CplArray.Append(stack0, stack);
						ctree = Main.cfgGet(stack0);
						object[] ikey = new object[0];
						if (ctree != null) ctree.getKeyList(ref ikey);
						ikey = CplArray.Remove(ikey, "");
						foreach (string nxt in ikey)
						{
							string r1;
							r1 = "";
							stack0 = new object[] { "*ELEM*", "TREE" };
							stack0 = CplArray.Append(stack0, stack);
							stack0 = CplArray.Append(stack0, new object[] { nxt, "" });
							Main.cfgGet(stack0, ref r1);

							string r2;
							r2 = "";
							Main.cfgGet(new object[] { "*ELEM*", "FIELD", r1, "OBJ" }, ref r2);
							string[] ninget = new string[0];
							Main.cfgGet(new object[] { "*ATH_ELEM*", type, r2, "", "NOT_EDIT" }, ref ninget);

							string tkey = "";
							if (key.Length > 0)
							{
								tkey = key[key.Length - 1];
								// A sub-element takes the value unless the edited key is listed
								// in its NOT_EDIT list; an empty or missing list excludes nothing.
								if(ninget.Length == 0 || !CplArray.Contains(ninget, tkey))
								{
									stack0 = new object[] {"*ELEM*", "FIELD", r1};
									stack0 = CplArray.Append(stack0, key);
									Main.cfgSet(stack0, val);

									stack0 = new object[] {"*ELEM*", "FIELD0", r2};
									stack0 = CplArray.Append(stack0, key);
									Main.cfgSet(stack0, val);
								}
							}
						}
					}
					// normales Element
					else
					{
						stack0 = new object[] {"*ELEM*", "FIELD", cel};
						stack0 = CplArray.Append(stack0, key);
						Main.cfgSet(stack0, val);

						stack0 = new object[] {"*ELEM*", "FIELD0", cfield};
						stack0 = CplArray.Append(stack0, key);
						Main.cfgSet(stack0, val);
					}
				}
				return val;
			}
			// gruppiert Elemente, die das gleiche Objekt nutzen
			public static string[] cpl_elem_field_view_assoc(string[] stack, string cfield)
			{
				string[] cfield_s = new string[0];

				// When cfield equals the stack's own lst_key form, no association is searched and
				// the empty array is returned.
				if (cfield != cpl.lst_key(stack, "\\"))
				{
					string cfield_o = "";
					Main.cfgGet(new object[] { "*ELEM*", "FIELD", cfield, "OBJ" }, ref cfield_o);
					string tag = cpl.lst_key(stack, "\\");
					DataItem fld = null;
					fld = Main.cfgGet(new object[] { "*ELEM*", "FIELD" });
					object[] fld_key = new object[0];
					if (fld != null) fld.getKeyList(ref fld_key);
					foreach (string key in fld_key)
					{
						string[] key_parts = key.Split("\\".ToCharArray());

						string r;
						r = "";
						Main.cfgGet(new object[] { "*ELEM*", "FIELD", key, "OBJ" }, ref r);
						if (cfield != key && stack.Length == key_parts.Length && cfield_o == r)
							cfield_s = CplArray.InsertAt(cfield_s, 0, key);
					}
				}
				return cfield_s;
			}
			/// <summary>
			/// Builds a depth-first, pre-order list of (node path, element key) pairs by adding the
			/// current node before recursing. It does not descend below a node whose object is
			/// compound, so that node stands for its whole subtree.
			/// </summary>
			public static CplMap_Unsorted<string[], string> cpl_elem_tree_obj(DataItem tree, string[] stack, CplMap_Unsorted<string[], string> lst)
			{
				// Einstellungen
				DataItem ele = Main.cfgGet("*ELEM*");
				// A missing *ELEM* section or tree returns a fresh empty map, not the list passed
				// in.
				if (ele == null || tree == null) return new CplMap_Unsorted<string[], string>();

				// Start-Stack
				if (stack.Length == 0)
					stack = CplArray.Append(stack, "0");

				// Ist-Stand
				string field = "";
				if (stack != null && stack.Length > 0)
					tree.get(CplArray.Append(stack, ""), ref field);

				// Liste
				lst.Add(stack, field);

				// Compometz Abfrage
				string cfield = "";
				ele.get(new object[] { "FIELD", field, "OBJ" }, ref cfield);
				string type = "ELEVATION";

				bool val0 = false;
				int? val2 = null;
				Main.cfgGet(new object[] { "*ATH_ELEM*", type, cfield, "", "COMPOUND" }, ref val2);
				val0 = val2 == 1 && val2 != null;

				// Rekursiver Abstieg
				DataKey dkey = new DataKey();
				dkey.set(stack);
				DataItem dit = null;
				if (tree != null)
					dit = tree.get(dkey);
				object[] tkey = new object[0];
				if (!val0)
				{
					if (dit != null)
						dit.getKeyList(ref tkey);
					tkey = CplArray.Remove(tkey, "");
				}
				foreach (string key in tkey)
					lst = cpl_elem_tree_obj(tree, CplArray.Append(stack, key), lst);
				return lst;
			}
			/// <summary>
			/// Turns the node list into display lines, one per node, in list order.
			/// </summary>
			public static string[] cpl_elem_tree_txt(DataItem gen, CplMap_Unsorted<string[], string> obj_lst)
			{
				string[] lst = new string[0];
				if (gen == null) return lst;
				string type = "ELEVATION";
				int? view_ = null;
				gen.get("VIEW", ref view_);
				foreach (KeyValuePair<string[], string> item in obj_lst)
				{
					// Schlüssel maxAlt aktueller Stack
					string[] key = item.Key;
					string field = item.Value;

					// kompondierte Schlüssel maxAlt übergeordneter Stack
					DataKey dkey = new DataKey();
					dkey.set(new object[] { "FIELD", field, "SUB" });
					DataItem dit = null;
					if (gen != null) dit = gen.get(dkey);
					bool isc = !(dit == null);

					// abgebildeter Compometz
					string cfield = "";
					gen.get(new object[] { "FIELD", field, "OBJ" }, ref cfield);
					int? val1 = null;
					Main.cfgGet(new object[] { "*ATH_ELEM*", type, cfield, "", "COMPOUND" }, ref val1);
					// A node gets the "-" marker when its element has a FIELD/SUB entry and its
					// object is not compound, meaning COMPOUND is missing or other than 1.
					isc = isc && (val1 != 1 || !(val1 != null));

					// Beschreibung des Compometz
					string label = "";
					if (cfield.Length == 0)
						label = Main.msgGet("ATH_DRAW_014", "nicht zugeordnet");
					else
						Main.cfgGet(new object[] { "*ATH_ELEM*", type, cfield, "", "LABEL" }, ref label);

					// String ausgeben
					string val;
					val = "";
					int i;
					// Indentation is one tab per level below the top, so a node path {"0","2","1"}
					// gets two tabs.
					for (i = 0; i < key.Length - 1; i++)
						val += "\t";
					val += isc ? "-" : "";
					// The label is also used as its own message key, with the label itself as the
					// fallback text.
					val += Main.msgGet(label, label);
					bool nolist = false;
					int? val2 = null;
					Main.cfgGet(new object[] { "*ATH_ELEM*", type, cfield, "", "LIST" }, ref val2);
					// Only an explicit LIST value of 0 hides a line. A missing LIST setting keeps
					// it.
					nolist = val2 == 0 && val2 != null;
					if (!nolist)
						lst = CplArray.Append(lst, val);
				}
				return lst;
			}
		}
	}
}
