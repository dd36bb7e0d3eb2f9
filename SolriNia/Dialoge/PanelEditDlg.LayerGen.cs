/*
 * Normalises the panel layer list ("SN") of a panel and writes it back to where it came from. The
 * panel can be given as an entity or dictionary name, a string key, or a DataItem.
 * ath_panel_sn_gen opens a DtaFilePointer for the source, renumbers the layers, and then repairs
 * each layer's MAT, GEN, FILL, SEAL and side-wall keys so that GEN matches the layer's MAT and D.
 * Several steps run a Main init routine on a global configuration slot (*HZ_BLECH*, *HZ_FOLIE*,
 * *HZ_KLOTZ*). Each one saves the slot's value, fills it, runs the init, reads the result back and
 * then restores the saved value. The dialog's OK and Cancel handlers and Dispose follow.
 */
using System;
using System.Collections.Generic;
using DalreLor;
using System.Runtime.CompilerServices;
using SolriNia.Basics;
namespace SolriNia.Dialoge
{
	public partial class PanelEditDlg : SolriNia.Basics.CplForm
	{
		/// <summary>
		/// Returns the repaired layer list, or null when obj is null. The type of obj decides the
		/// source. The first matching case wins, so a string that passes lobjRefp and ateRefp opens
		/// as an Entity even though it is also a non-empty string. Any other type leaves both the
		/// pointer and the list null. The loop then does nothing, and the result is whatever
		/// ath_panel_sn_renumber returns for null.
		/// </summary>
		public static DataItem ath_panel_sn_gen(object obj)
		{
			bool flag = obj == null;
			checked
			{
				DataItem result;
				if (flag)
				{
					result = null;
				}
				else
				{
					DtaFilePointer dtaFilePointer = null;
					DataItem dataItem2 = null;
					// An Ename is opened as an object dictionary only when Main.lobjRefp accepts
					// it. Otherwise it falls through to the Xdata branch below.
					bool flag3 = obj.GetType() == typeof(Ename) && Main.lobjRefp((Ename)obj);
					if (flag3)
					{
						dtaFilePointer = DtaFilePointer.open(DtaType.ObjectDictionary, DtaFilePointer.kReadWrite, (Ename)obj, null);
					}
					else
					{
						bool flag4 = obj.GetType() == typeof(string) && Main.lobjRefp((string)obj) && Main.ateRefp((string)obj);
						if (flag4)
						{
							dtaFilePointer = DtaFilePointer.open(DtaType.Entity, DtaFilePointer.kReadWrite, (string)obj);
						}
						else
						{
							bool flag5 = obj.GetType() == typeof(string) && Main.lobjRefp((string)obj) && Main.libRefp((string)obj);
							if (flag5)
							{
								dtaFilePointer = DtaFilePointer.open(DtaType.LispItem, DtaFilePointer.kReadWrite, (string)obj);
							}
							else
							{
								// A plain non-empty string is taken as a panel name under the
								// ATH_PANEL dictionary. An empty string matches no branch.
								bool flag6 = obj.GetType() == typeof(string) && (string)obj != "";
								if (flag6)
								{
									Ename nam = Main.dictObj(new string[]
									{
										"ATH_PANEL",
										(string)obj
									});
									dtaFilePointer = DtaFilePointer.open(DtaType.ObjectDictionary, DtaFilePointer.kReadWrite, nam, null);
								}
								else
								{
									bool flag7 = obj.GetType() == typeof(Ename);
									if (flag7)
									{
										dtaFilePointer = DtaFilePointer.open(DtaType.Xdata, DtaFilePointer.kReadWrite, (Ename)obj);
									}
									else
									{
										bool flag8 = obj.GetType() == typeof(DataItem);
										if (flag8)
										{
											// A DataItem argument is copied, so the caller's item
											// is not changed. No pointer is opened, so nothing is
											// written back at the end and the copy is only
											// returned.
											dataItem2 = new DataItem((DataItem)obj);
											obj = null;
										}
									}
								}
							}
						}
					}
					// SN is read from the opened source only when no DataItem was supplied as
					// input.
					bool flag9 = dtaFilePointer != null && dataItem2 == null;
					if (flag9)
					{
						dataItem2 = dtaFilePointer.get("SN");
					}
					dataItem2 = ath_panel_sn_renumber(dataItem2);
					// The array size -1 + 1 is 0, so the key list starts empty. If the list is
					// null, getKeyList is never called and the loop does not run.
					object[] array = new object[-1 + 1];
					bool flag10 = dataItem2 != null;
					if (flag10)
					{
						dataItem2.getKeyList(ref array);
					}
					// Empty-string keys are removed so that only named layers are processed.
					array = CplArray.Remove(array, "");
					object[] array2 = array;
					for (int i = 0; i < array2.Length; i++)
					{
						object obj2 = array2[i];
						string text = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"MAT"
						}), ref text);
						double num = 0.0;
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"D"
						}), ref num);
						MatMgr matMgr = new MatMgr();
						MatProp matProp = new MatProp();
						// Tries each path from matPath in order and keeps the first property set
						// that propGet loads. If no path loads, matProp stays a fresh MatProp, and
						// its edge list is what the BLECH branch uses later.
						string[] array3 = matMgr.matPath(text);
						bool flag11 = array3 != null && array3.Length > 0;
						if (flag11)
						{
							for (int j = 0; j < array3.Length; j++)
							{
								bool flag12 = matMgr.propGet(array3[j], ref matProp);
								if (flag12)
								{
									break;
								}
							}
						}
						string[] edge = matProp.edge;
						string text2 = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN",
							"SUFFIX"
						}), ref text2);
						// A layer with no MAT defaults to "AL" and is written back. This runs
						// before every later test, so those tests always see a non-empty material.
						bool flag13 = text.Length == 0;
						if (flag13)
						{
							text = "AL";
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"MAT"
							}, text);
						}
						// For a missing GEN on an edge-capable material, the foil generator's
						// result is replaced at once by the sheet generator's. Either way, flag24
						// below regenerates GEN if its MAT or D does not match.
						bool flag14 = dataItem2 != null && dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN"
						})) == null && Main.matEdgeEnable(text);
						if (flag14)
						{
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"GEN"
							}, Main.panelFoGen(text, num, ""));
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"GEN"
							}, Main.panelBlechGen(text, num, ""));
						}
						string text3 = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"FILL"
						}), ref text3);
						// FILL is kept only on SPACE layers. On any other material, both FILL and
						// GEN SUFFIX are cleared.
						bool flag15 = text != "SPACE" && text3.Length > 0;
						if (flag15)
						{
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"FILL"
							}, null);
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"GEN",
								"SUFFIX"
							}, null);
						}
						string textA = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN",
							"TYPE"
						}), ref textA);
						// A SPACE layer whose GEN TYPE is KLOTZ has its GEN replaced by
						// panelFoGen. textA still holds the old type, so the tests below see
						// "KLOTZ".
						bool flag16 = text == "SPACE" && textA == "KLOTZ";
						if (flag16)
						{
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"GEN"
							}, Main.panelFoGen(text, num, ""));
						}
						string textB = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"SEAL",
							"TYPE"
						}), ref textB);
						double num4 = 0.0;
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"SEAL",
							"SZR"
						}), ref num4);
						// A SPACE layer with a SEAL of type SEAL is rebuilt only when its stored
						// SZR differs from the layer D. For example, SZR 20 with D 24 triggers a
						// rebuild. Writing SZR = D afterwards stops the next call from rebuilding
						// it again.
						bool flag17 = text == "SPACE" && textB == "SEAL" && num4 != num;
						if (flag17)
						{
							Ename ename = new Ename();
							bool flag18 = dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"SEAL",
								"NAME"
							}), ref ename);
							if (flag18)
							{
								DtaFilePointer dtaFilePointer2 = DtaFilePointer.open(DtaType.ObjectDictionary, DtaFilePointer.kReadWrite, ename, null);
								string text4 = "";
								// The seal source name is taken from the "" entry's SOURCE, then
								// from its NAME. The top-level NAME is used only when both of
								// those are missing.
								bool flag19 = !dtaFilePointer2.get(new object[]
								{
									"",
									"SOURCE"
								}, ref text4) && !dtaFilePointer2.get(new object[]
								{
									"",
									"NAME"
								}, ref text4);
								if (flag19)
								{
									dtaFilePointer2.get("NAME", ref text4);
								}
								Ename nam2 = null;
								// Gets a record name under ATH_SEAL/"*U" and sets its "" TYPE to
								// "BAR" before the seal is generated.
								Main.dictXRec(ref nam2, new string[]
								{
									"ATH_SEAL",
									"*U"
								}, true);
								DtaFilePointer dtaFilePointer3 = DtaFilePointer.open(DtaType.Xdata, DtaFilePointer.kReadWrite, nam2);
								dtaFilePointer3.set(new object[]
								{
									"",
									"TYPE"
								}, "BAR");
								DtaFilePointer.close(ref dtaFilePointer3);
								double val = 0.0;
								dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL",
									"GE1"
								}), ref val);
								double val2 = 0.0;
								dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL",
									"GD1"
								}), ref val2);
								double val3 = 0.0;
								dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL",
									"SZR2"
								}), ref val3);
								DataItem dataItem3 = Main.panelSeal(ref text4, num, val, val2, val3).get(null);
								dataItem2.set(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL",
									"SZR"
								}, num);
								dataItem2.set(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL",
									"NAME"
								}, RuntimeHelpers.GetObjectValue(ename));
								dtaFilePointer2.set(null, dataItem3);
								DtaFilePointer.close(ref dtaFilePointer2);
							}
						}
						double num5 = 0.0;
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"SEAL",
							"H"
						}), ref num5);
						// For a KLOTZ seal, the seal height H follows the layer D. num5 is updated
						// as well, so the GEN regeneration test below compares against the new
						// height.
						bool flag20 = text == "SPACE" && textB == "KLOTZ" && num5 != num;
						if (flag20)
						{
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"SEAL",
								"H"
							}, RuntimeHelpers.GetObjectValue(num));
							num5 = num;
						}
						bool flag21 = text == "SPACE" && dataItem2 != null;
						if (flag21)
						{
							// A SPACE layer with no SEAL at all gets a default KLOTZ seal sized to
							// D. This is skipped when GEN TYPE is "DM".
							bool flag22 = dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"SEAL"
							})) == null && textA != "DM";
							if (flag22)
							{
								DataItem dataItem4 = ath_panel_klotz_gen(num, "");
								dataItem2.set(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									"SEAL"
								}, dataItem4);
							}
						}
						string cod = "";
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN",
							"MAT"
						}), ref cod);
						// GEN is regenerated when any of these is true: its MAT differs from the
						// layer MAT; a SPACE FOLIE GEN has a D different from the layer's; a SPACE
						// non-FOLIE GEN has an H different from the seal height; or a non-SPACE
						// GEN has a D different from the layer's. For example, MAT "AL", D 2 and
						// GEN D 1.5 make cnd3 true.
						bool flag23 = text != cod;
						double num6 = 0.0;
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN",
							"D"
						}), ref num6);
						bool cnd = text == "SPACE" && textA == "FOLIE" && num != num6;
						double num7 = 0.0;
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"GEN",
							"H"
						}), ref num7);
						// num5 is the SEAL H, kept in step with the update above, so it holds the
						// current height.
						bool cnd2 = text == "SPACE" && textA != "FOLIE" && num5 != num7;
						bool cnd3 = text != "SPACE" && num != num6;
						bool flag24 = flag23 || cnd || cnd2 || cnd3;
						if (flag24)
						{
							// SPACE layers with GEN TYPE "DM" are never regenerated, even when the
							// tests above fire.
							bool flag25 = text == "SPACE" && textA == "DM";
							if (!flag25)
							{
								bool flag26 = text == "SPACE";
								if (flag26)
								{
									bool flag27 = textA != "FOLIE";
									if (flag27)
									{
										dataItem2.set(new object[]
										{
											RuntimeHelpers.GetObjectValue(obj2),
											"GEN"
										}, Main.panelFoGen(text, num, ""));
									}
									else
									{
										DataItem dataItem5 = new DataItem();
										bool flag28 = dataItem2 != null;
										if (flag28)
										{
											// A SPACE FOLIE GEN is not rebuilt. Only its MAT and D
											// are overwritten in place, so its other settings stay
											// as they are.
											dataItem5 = dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN"
											}));
										}
										dataItem5.set("MAT", text);
										dataItem5.set("D", RuntimeHelpers.GetObjectValue(num));
										dataItem2.set(new object[]
										{
											RuntimeHelpers.GetObjectValue(obj2),
											"GEN"
										}, RuntimeHelpers.GetObjectValue(dataItem5));
									}
								}
								else
								{
									bool flag29 = Main.matEdgeEnable(text);
									if (flag29)
									{
										bool flag30 = textA != "BLECH";
										if (flag30)
										{
											// A non-BLECH GEN on an edge-capable material is
											// replaced by a panelBlechGen result. The layer's
											// previous SUFFIX is carried over, or removed if it
											// was empty. The layer-level EDGE_ANG, EDGE and
											// CHAMFER keys are cleared.
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN"
											}, Main.panelBlechGen(text, num, ""));
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN",
												"SUFFIX"
											}, RuntimeHelpers.GetObjectValue((text2.Length > 0) ? text2 : null));
											array3 = new string[]
											{
												"EDGE_ANG",
												"EDGE",
												"CHAMFER"
											};
											string[] array4 = array3;
											for (int k = 0; k < array4.Length; k++)
											{
												string key = array4[k];
												dataItem2.set(new object[]
												{
													RuntimeHelpers.GetObjectValue(obj2),
													key
												}, null);
											}
										}
										else
										{
											DataItem dataItem6 = Main.cfgGet("*HZ_BLECH*");
											DataItem dataItem7 = new DataItem();
											bool flag31 = dataItem2 != null;
											if (flag31)
											{
												dataItem7 = dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
												{
													RuntimeHelpers.GetObjectValue(obj2),
													"GEN"
												}));
												bool flag32 = dataItem7 == null;
												if (flag32)
												{
													dataItem7 = new DataItem();
												}
											}
											string edge2 = "";
											dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN",
												"EDGE"
											}), ref edge2);
											// If the material defines edges and the current GEN
											// EDGE is not among them, the first defined edge is
											// used. With edge {"R1","R2"} and GEN EDGE "X", the
											// result is "R1". With no defined edges, the current
											// value is kept.
											edge2 = ((edge.Length > 0 && !CplArray.Contains(edge, edge2)) ? edge[0] : edge2);
											Main.cfgSet("*HZ_BLECH*", null);
											dataItem7.set("MAT", text);
											dataItem7.set("D", RuntimeHelpers.GetObjectValue(num));
											dataItem7.set("EDGE", RuntimeHelpers.GetObjectValue((edge2.Length > 0) ? edge2 : null));
											dataItem7.set("SUFFIX", RuntimeHelpers.GetObjectValue((text2.Length > 0) ? text2 : null));
											Main.cfgSet("*HZ_BLECH*", RuntimeHelpers.GetObjectValue(dataItem7));
											Main.hzBlInit();
											dataItem7 = Main.cfgGet("*HZ_BLECH*");
											Main.sheetCsGenRed(ref dataItem7);
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN"
											}, RuntimeHelpers.GetObjectValue(dataItem7));
											// The D starts at double.MaxValue, and the layer D is
											// overwritten only when sheetCsD0 reports success. The
											// layer MAT is always replaced by sheetCsMat0's
											// result.
											double num8 = 1.7976931348623157E+308;
											bool flag33 = Main.sheetCsD0(ref num8, dataItem7);
											if (flag33)
											{
												dataItem2.set(new object[]
												{
													RuntimeHelpers.GetObjectValue(obj2),
													"D"
												}, RuntimeHelpers.GetObjectValue(num8));
											}
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"MAT"
											}, Main.sheetCsMat0(dataItem7));
											Main.cfgSet("*HZ_BLECH*", RuntimeHelpers.GetObjectValue(dataItem6));
										}
									}
									else
									{
										bool flag34 = textA != "FOLIE";
										if (flag34)
										{
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN"
											}, Main.panelFoGen(text, num, ""));
											// Unlike the BLECH branch, the SUFFIX here is written
											// even when empty.
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN",
												"SUFFIX"
											}, text2);
										}
										else
										{
											// *HZ_FOLIE* is saved, cleared and seeded with the
											// existing GEN plus the layer MAT and D. After
											// hzFoInit runs, the result is read back and given SN
											// 1, and then the saved slot is restored.
											DataItem dataItem8 = Main.cfgGet("*HZ_FOLIE*");
											Main.cfgSet("*HZ_FOLIE*", null);
											DataItem dataItem9 = new DataItem();
											bool flag35 = dataItem2 != null;
											if (flag35)
											{
												dataItem9 = dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
												{
													RuntimeHelpers.GetObjectValue(obj2),
													"GEN"
												}));
											}
											dataItem9.set("MAT", text);
											dataItem9.set("D", RuntimeHelpers.GetObjectValue(num));
											Main.cfgSet("*HZ_FOLIE*", RuntimeHelpers.GetObjectValue(dataItem9));
											Main.hzFoInit();
											dataItem9 = Main.cfgGet("*HZ_FOLIE*");
											dataItem9.set("SN", 1);
											Main.cfgSet("*HZ_FOLIE*", RuntimeHelpers.GetObjectValue(dataItem8));
											dataItem2.set(new object[]
											{
												RuntimeHelpers.GetObjectValue(obj2),
												"GEN"
											}, RuntimeHelpers.GetObjectValue(dataItem9));
										}
									}
								}
							}
						}
						// Uses the GEN TYPE read before regeneration. A layer that was KLOTZ at
						// the start is therefore not treated as FOLIE here.
						bool flag36 = text == "SPACE" && textA == "FOLIE";
						if (flag36)
						{
							dataItem2.set(new object[]
							{
								RuntimeHelpers.GetObjectValue(obj2),
								"GEN",
								"DRAW"
							}, "K");
						}
						// Side-wall keys SW_D, SW_T and SW_ANG are removed from every layer whose
						// material is not edge-capable.
						bool flag37 = !Main.matEdgeEnable(text);
						if (flag37)
						{
							string[] array5 = new string[]
							{
								"SW_D",
								"SW_T",
								"SW_ANG"
							};
							string[] array4 = array5;
							for (int l = 0; l < array4.Length; l++)
							{
								string key2 = array4[l];
								dataItem2.set(new object[]
								{
									RuntimeHelpers.GetObjectValue(obj2),
									key2
								}, null);
							}
						}
						dataItem2.get(RuntimeHelpers.GetObjectValue(new object[]
						{
							RuntimeHelpers.GetObjectValue(obj2),
							"MAT"
						}), ref text);
					}
					// Only sources opened from the input get the repaired list written back as SN.
					// The pointer is closed afterwards.
					bool flag38 = dtaFilePointer != null;
					if (flag38)
					{
						dtaFilePointer.set("SN", dataItem2);
						DtaFilePointer.close(ref dtaFilePointer);
					}
					result = dataItem2;
				}
				return result;
			}
		}
		/// <summary>
		/// Builds a KLOTZ seal item of height szr through the *HZ_KLOTZ* slot. The slot's previous
		/// content is restored before returning. flag is false only when the unit is Feet or Inch
		/// and lunits is 3. flag2 additionally requires that lunits is not 4, and it selects the
		/// TXTGEN value.
		/// </summary>
		public static DataItem ath_panel_klotz_gen(double szr, string label)
		{
			lUnit lUnit = Main.acadUnitGet();
			bool flag = (lUnit != lUnit.Feet && lUnit != lUnit.Inch) || (int)Main.acadGetVar("lunits") != 3;
			bool flag2 = flag && (int)Main.acadGetVar("lunits") != 4;
			DataItem dataItem = Main.cfgGet("*HZ_KLOTZ*");
			string material = "SPACE";
			Main.cfgSet("*HZ_KLOTZ*", null);
			DataItem dataItem2 = new DataItem();
			dataItem2.set("MAT", material);
			// In Meter units the width B is capped at 7. For example, szr 10 gives B 7 and H 10,
			// while szr 5 gives B 5.
			dataItem2.set("B", (lUnit == lUnit.Meter) ? Math.Min(szr, 7.0) : szr);
			dataItem2.set("H", szr);
			dataItem2.set("HATCH", "N");
			dataItem2.set("TXTGEN", 7690);
			dataItem2.set("TXTGEN", flag2 ? 4618 : 4106);
			Main.cfgSet("*HZ_KLOTZ*", dataItem2);
			Main.hzKlInit();
			dataItem2 = Main.cfgGet("*HZ_KLOTZ*");
			// B and H are set again after hzKlInit, so the returned item keeps the requested size
			// whatever the init wrote.
			dataItem2.set("B", (lUnit == lUnit.Meter) ? Math.Min(szr, 7.0) : szr);
			dataItem2.set("H", szr);
			Main.cfgSet("*HZ_KLOTZ*", dataItem);
			bool flag3 = label != null && label.Length > 0;
			if (flag3)
			{
				// A SUFFIX is added only for a non-empty label. Callers in this file pass "", so
				// no suffix is set.
				dataItem2.set("SUFFIX", label);
			}
			return dataItem2;
		}
		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Both OK and Cancel set *PANEL_EDIT* MODE to "PART".
			Main.cfgSet(new object[]
			{
				"*PANEL_EDIT*",
				"MODE"
			}, "PART");
		}
		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			Main.cfgSet(new object[]
			{
				"*PANEL_EDIT*",
				"MODE"
			}, "PART");
		}
		protected override void Dispose(bool disposing)
		{
			checked
			{
				// Frees the designer's components only when disposing is true and they exist. Then
				// the base form is disposed.
				bool flag = disposing && this.components != null;
				if (flag)
				{
					this.components.Dispose();
				}
				base.Dispose(disposing);
			}
		}
	}
}
