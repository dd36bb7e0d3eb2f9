#region USE
using System.Windows.Forms;
using System.Collections.Generic;

using DalreLor;

using SolriNia;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
#endregion

namespace SolriNia.Dialoge
{
	#region public class FrontDlg : CplForm
	public partial class FrontDlg : CplForm
	{

		#region private void ath_front_main_receptor_action(key)
		/// <summary>
		/// ist die vorbereitung
		/// location 
		/// was wurde angeklickt 
		/// 
		/// die eigenschaften für das receptor <br />
		/// im FRONT Objekt in die <br />
		/// Eigenschaftengruppen eing<br />
		/// 
		/// * Eckrahmen<br />
		/// * Breite<br />
		/// * Abzug<br />
		/// * Balkentiefe<br />
		/// * Überzug<br />
		/// </summary>
		/// <param name="key">was alles aufgerufen wurde</param>
		private void ath_front_main_receptor_action(string key)//receptor
		{
			// ath_front_main_receptor_defaults sets m_defaults_is_running while it fills the
			// controls, so any call that arrives during that refill does nothing here.
			if (m_defaults_is_running)
				return;

			object[] args;
			Ename frontEname = new Ename();
			DtaFilePointer frontQ = new DtaFilePointer();
			// The data pointer is opened read/write only when Main.editObj finds a FRONT object;
			// otherwise frontQ stays the default-constructed pointer for every later read and
			// write.
			if (Main.editObj(ref frontEname, "FRONT"))
				frontQ = DtaFilePointer.open(DtaType.eXDATA, DtaFilePointer.kReadWrite, frontEname, null);

			DataItem curItem = new DataItem();
			curItem = cpl_front_receptor_types();
			object[] list = new object[0];
			string curReceptor = "";
			// Without a configured receptor, the first key of cpl_front_receptor_types is used;
			// with no types at all curReceptor stays empty.
			if (!Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref curReceptor))
			{
				if (curItem != null)
					curItem.getKeyList(ref list);
				if (list.Length > 0)
					curReceptor = (string)list[0];
			}

			//* zuerst alles laden

			#region lokale Variablen bestimmen

			// Eckrahmen + Einzel Nbr
			args = new object[] { "RECEPTOR", "HEAD", "NBR" };
			int nbr = 0;
			bool frameOnHead = false;
			// A side counts as having a frame only when its NBR is read and equals exactly 1; a
			// missing value or any other number means no frame.
			if (frontQ.lobjGet(args, ref nbr) && nbr == 1)
				frameOnHead = true;

			args = new object[] { "RECEPTOR", "SILL", "NBR" };
			nbr = 0;
			bool frameOnSill = false;
			if (frontQ.lobjGet(args, ref nbr) && nbr == 1)
				frameOnSill = true;

			args = new object[] { "RECEPTOR", "LEFT", "NBR" };
			nbr = 0;
			bool frameOnLeft = false;
			if (frontQ.lobjGet(args, ref nbr) && nbr == 1)
				frameOnLeft = true;

			args = new object[] { "RECEPTOR", "RIGHT", "NBR" };
			nbr = 0;
			bool frameOnRight = false;
			if (frontQ.lobjGet(args, ref nbr) && nbr == 1)
				frameOnRight = true;

			// Einstellungen laden
			double rec_width = double.MaxValue;
			// Each of the four values keeps double.MaxValue when nothing is stored; the width,
			// depth and over cases use them as the value to restore and pass all four to
			// cpl_front_chk_rec.
			args = new object[] { "RECEPTOR", curReceptor, "WIDTH" };
			frontQ.lobjGet(args, ref rec_width);

			double rec_deduction = double.MaxValue;
			args = new object[] { "RECEPTOR", curReceptor, "DEDUCTION" };
			frontQ.lobjGet(args, ref rec_deduction);

			double rec_depth = double.MaxValue;
			args = new object[] { "RECEPTOR", curReceptor, "DEPTH" };
			frontQ.lobjGet(args, ref rec_depth);

			double rec_over = double.MaxValue;
			args = new object[] { "RECEPTOR", curReceptor, "OVER" };
			frontQ.lobjGet(args, ref rec_over);

			#endregion
			#region Dialog BIETET EINSTELLUNG AN

			// Any key not listed below changes nothing, and the pointer is still closed at the
			// end.
			switch (key)
			{

				#region is_head // =====================

				case "is_head":
					{
						//********
						//* curReceptor ist bereits gesetzt
						// aber mitr curRow könnte man es auch ermitteln

						int curRow = m_curRow;
						list = new object[0];
						curItem.getKeyList(ref list);
						// m_curRow is used directly as an index into the key list, so the grid row
						// order must match the key order and the row must exist.
						string curReceptorStr = (string)list[curRow];

						// The selected row goes to the configuration, while the map below is still
						// keyed by curReceptor as read at entry.
						Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptorStr);

						// Work is done only when the checkbox state differs from the stored HEAD
						// flag.
						if (frameOnHead != m_chkState)
						{
							#region change receptor

							// verändern receptor
							CplMap<string, double> recMap = new CplMap<string, double>();
							// Checking the box puts the current deduction into the map, e.g. 20;
							// unchecking puts 0.
							recMap[curReceptor] = (m_chkState) ? rec_deduction : 0;


							VertexArray onL = cpl_front_calc_outl(frontQ, false);//false
							// Both tests need a non-empty outline, so an empty outline leaves tang
							// and top false and no neighbour entries are added.
							bool tang = onL.len() > 0 && Main.gVxIsTang(onL.getVertex(2), onL.getVertex(3), onL.getVertex(2).p2);
							bool top = onL.len() > 0 && Main.gVxIsTang(onL.getVertex(1), onL.getVertex(2), onL.getVertex(1).p2);

							// When the outline test holds, the neighbouring side gets the same
							// entry so cpl_front_chk_receptor checks it together with the current
							// receptor.
							if (tang)
								recMap["LEFT"] = recMap[curReceptor];
							if (top)
								recMap["RIGHT"] = recMap[curReceptor];

							//* prueft auch auf schraege Ecken
							bool checkrec = cpl_front_chk_receptor(frontQ, recMap, true);

							if (checkrec)
							{
								args = new object[] { "RECEPTOR", "HEAD", "NBR" };

								// cpl_front_chk_input validates the new NBR value (1 or 0) before
								// anything is written.
								if (cpl_front_chk_input(frontQ, args, (m_chkState) ? 1 : 0))
								{
									if (tang)
									{
										// Neighbours are shifted by the deduction: with 20,
										// checking turns LEFT from 20 into 40, and unchecking
										// turns it from 0 into -20.
										recMap["LEFT"] = recMap["LEFT"] + ((m_chkState) ? rec_deduction : -rec_deduction);
									}
									if (top)
									{
										recMap["RIGHT"] = recMap["RIGHT"] + ((m_chkState) ? rec_deduction : -rec_deduction);
									}

									// The second call with false runs with the adjusted neighbour
									// entries, after both checks have passed.
									cpl_front_chk_receptor(frontQ, recMap, false); //*chkonly

									args = new object[] { "RECEPTOR", "HEAD", "NBR" };

									// The HEAD flag is written last, so a rejected check leaves
									// the stored flag as it was.
									frontQ.lobjSet(args, (m_chkState) ? 1 : 0);
								}

							}

							#endregion

							// The dialog is refilled after any attempted change; if the change was
							// rejected, this shows the old state again.
							ath_front_main_receptor_defaults();
						} // frame not changed
					}
					break;

				#endregion // =====================
				#region is_sill // =====================

				case "is_sill":
					{
						//********
						//* curReceptor ist bereits gesetzt
						// aber mitr curRow könnte man es auch ermitteln

						int curRow = m_curRow;
						list = new object[0];
						curItem.getKeyList(ref list);
						string curReceptorStr = (string)list[curRow];

						Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptorStr);

						if (frameOnSill != m_chkState)
						{
							#region change receptor

							// verändern receptor
							CplMap<string, double> recMap = new CplMap<string, double>();
							recMap[curReceptor] = (m_chkState) ? rec_deduction : 0;
							// The sill checks only its own entry; no outline neighbours are added.
							bool checkrec = cpl_front_chk_receptor(frontQ, recMap, true);

							if (checkrec)
							{
								args = new object[] { "RECEPTOR", "SILL", "NBR" };

								if (cpl_front_chk_input(frontQ, args, (m_chkState) ? 1 : 0))
								{
									cpl_front_chk_receptor(frontQ, recMap, false); //*chkonly 

									// The SILL flag is written before the transom style is read.
									frontQ.lobjSet(args, (m_chkState) ? 1 : 0);

									//* aber nur wenn es ein UG ist
									string transomStyle = "";
									args = new object[] { "TRANSOM", "SILL", "STYLE" };
									frontQ.lobjGet(args, ref transomStyle);

									// Only a sill transom with style STORE has its INSET cleared,
									// by writing null.
									bool is_paramTransom = (transomStyle == "STORE"); //* im Multi = PARAM

									if (is_paramTransom)
									{

										args = new object[] { "TRANSOM", "SILL", "INSET" };
										frontQ.lobjSet(args, null);
									}

								}

							}

							#endregion //// change recewptor

							ath_front_main_receptor_defaults();
						} // frame not changed
					}
					break;

				#endregion // =====================
                #region is_left // =====================

                case "is_left":
					{
						int curRow = m_curRow;
						list = new object[0];
						curItem.getKeyList(ref list);
						string curReceptorStr = (string)list[curRow];
						Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptorStr);

						if (frameOnLeft != m_chkState)
						{
							#region change receptor

							// verändern receptor
							CplMap<string, double> recMap = new CplMap<string, double>();
							recMap[curReceptor] = (m_chkState) ? rec_deduction : 0;

							// Same outline tests as for the head: tang uses vertices 2 and 3,
							// right uses vertices 1 and 2.
							VertexArray onBottomL = cpl_front_calc_outl(frontQ, false);;//false
							bool tang = onBottomL.len() > 0 && Main.gVxIsTang(onBottomL.getVertex(2), onBottomL.getVertex(3), onBottomL.getVertex(2).p2);
							bool right = onBottomL.len() > 0 && Main.gVxIsTang(onBottomL.getVertex(1), onBottomL.getVertex(2), onBottomL.getVertex(1).p2);

							// RIGHT is added only when both tests hold, because it is nested
							// inside the tang test.
							if (tang)
							{
								recMap["HEAD"] = recMap[curReceptor];
								if (right)
									recMap["RIGHT"] = recMap[curReceptor];
							}


							bool checkrec = cpl_front_chk_receptor(frontQ, recMap, true);

							if (checkrec)
							{
								args = new object[] { "RECEPTOR", "LEFT", "NBR" };

								if (cpl_front_chk_input(frontQ, args, (m_chkState) ? 1 : 0))
								{
									if (tang)
									{
										// Same shift as for the head: the neighbour entries move
										// by plus or minus the deduction before the final call.
										recMap["HEAD"] = recMap["HEAD"] + ((m_chkState) ? rec_deduction : -rec_deduction);
										if (right)
											recMap["RIGHT"] = recMap["RIGHT"] + ((m_chkState) ? rec_deduction : -rec_deduction);
									}


									cpl_front_chk_receptor(frontQ, recMap, false); //*chkonly

									args = new object[] { "RECEPTOR", "LEFT", "NBR" };

									frontQ.lobjSet(args, (m_chkState) ? 1 : 0);
								}
							}
							#endregion //// change receptor

							ath_front_main_receptor_defaults();
						} // frame not changed
					}
					break;

				#endregion // =====================
				#region is_right // =====================

				case "is_right":
					{
						int curRow = m_curRow;
						list = new object[0];
						curItem.getKeyList(ref list);
						string curReceptorStr = (string)list[curRow];
						Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptorStr);

						if (frameOnRight != m_chkState)
						{
							#region change receptor

							// verändern receptor
							CplMap<string, double> recMap = new CplMap<string, double>();
							recMap[curReceptor] = (m_chkState) ? rec_deduction : 0;

							VertexArray onTopL = cpl_front_calc_outl(frontQ, false);
							bool tang = onTopL.len() > 0 && Main.gVxIsTang(onTopL.getVertex(2), onTopL.getVertex(3), onTopL.getVertex(2).p2);
							bool left = onTopL.len() > 0 && Main.gVxIsTang(onTopL.getVertex(1), onTopL.getVertex(2), onTopL.getVertex(1).p2);

							// Mirrors the left case: HEAD follows the left test, and LEFT is added
							// only when tang also holds.
							if (left)
							{
								recMap["HEAD"] = recMap[curReceptor];
								if (tang)
									recMap["LEFT"] = recMap[curReceptor];
							}


							bool checkrec = cpl_front_chk_receptor(frontQ, recMap, true);

							if (checkrec)
							{
								args = new object[] { "RECEPTOR", "RIGHT", "NBR" };

								if (cpl_front_chk_input(frontQ, args, (m_chkState) ? 1 : 0))
								{
									if (left)
									{
										recMap["HEAD"] = recMap["HEAD"] + ((m_chkState) ? rec_deduction : -rec_deduction);
										if (tang)
											recMap["LEFT"] = recMap["LEFT"] + ((m_chkState) ? rec_deduction : -rec_deduction);
									}


									cpl_front_chk_receptor(frontQ, recMap, false); //*chkonly

									args = new object[] { "RECEPTOR", "RIGHT", "NBR" };

									frontQ.lobjSet(args, (m_chkState) ? 1 : 0);
								}
							}
							#endregion //// change receptor

							ath_front_main_receptor_defaults();
						} // frame not changed
					}
					break;

				#endregion // =====================
                #region types // =====================

                case "types":
					{
						//**** current Receptor
						string curReceptorStr = "";
						int curRow = -1;


						curRow = m_curRow;

						list = new object[0];
						curItem.getKeyList(ref list);
						// The range check and the -1 case let this event run with no selected row:
						// row -1 picks the first key, and a row past the list leaves the name
						// empty.
						if (list.Length > curRow)
						{
							curReceptorStr = (curRow != -1) ? (string)list[curRow] : (string)list[0];
						}

						// The name is stored even when it is empty.
						Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptorStr);

						ath_front_main_receptor_defaults();
					}
					break;

				#endregion // =====================
				#region main_equal // =====================

				case "main_equal":
					{

						// args still holds RECEPTOR/EQUAL at the later check and reset, so
						// cpl_front_chk_input and lobjSet there act on the EQUAL flag.
						args = new object[] { "RECEPTOR", "EQUAL" };

						frontQ.lobjSet(args, (chk_main_equal.Checked) ? 1 : 0); //* angeklickt oder nicht


						#region wenn angeklickt
						if (chk_main_equal.Checked)
						{

							#region aufbereiten und updaten on off
							//** aufbereiten und prüfen

							#region bestehende rahmen in ein MAP speichern
							CplMap<string, double> recMap = new CplMap<string, double>();

							//* bestehende Rahmen prüfen ob sicher deduction
							if (frameOnHead)
							{
								// Every side that has a frame is put in the map with the current
								// receptor's deduction.
								recMap["HEAD"] = rec_deduction;
							}

							if (frameOnSill)
							{
								recMap["SILL"] = rec_deduction;
							}

							if (frameOnLeft)
							{
								recMap["LEFT"] = rec_deduction;
							}

							if (frameOnRight)
							{
								recMap["RIGHT"] = rec_deduction;
							}
							// The current receptor itself is taken out, so only the other framed
							// sides are checked.
							recMap.Remove(curReceptor);
							#endregion

							#region rechecken ob auch passt?
							bool passt = cpl_front_chk_receptor(frontQ, recMap, true);

							// If either check fails, the checkbox is cleared and EQUAL is written
							// back as 0, undoing the write above.
							if (!passt || !cpl_front_chk_input(frontQ, args, 1))
							{
								chk_main_equal.Checked = false;
								frontQ.lobjSet(args, 0);
							}

							#endregion
							#region //* werte einstellen HIER EIGENTLICH NUR FÜR DIE UPDATE ABFRAGE
							// After a failed check the box is unchecked, so this block runs only
							// when equalising was accepted.
							if (chk_main_equal.Checked) //***MUSS auf true sein
							{

								#region Bestehende Rahmen je max einstellen

								// The framed sides other than the current one are applied with the
								// current deduction before the values are copied.
								cpl_front_chk_receptor(frontQ, recMap, false);

								#region	//** die eingestellten Werte übernehmen

								double recWidthOld = double.MaxValue;
								args = new object[] { "RECEPTOR", curReceptor, "WIDTH" };
								frontQ.lobjGet(args, ref recWidthOld);

								double recWidth = recWidthOld;
								// The stored value is the start value; the box value may replace
								// it, and the result is written back to the box.
								tb_width.getVal(ref recWidth);
								tb_width.setVal(recWidth);// gleich einstellen


								double recDeductionOld = double.MaxValue;
								args = new object[] { "RECEPTOR", curReceptor, "DEDUCTION" };
								frontQ.lobjGet(args, ref recDeductionOld);

								double recDeduction = recDeductionOld;
								tb_deduction.getVal(ref recDeduction);
								tb_deduction.setVal(recDeduction);

								double recDepthOld = double.MaxValue;
								args = new object[] { "RECEPTOR", curReceptor, "DEPTH" };
								frontQ.lobjGet(args, ref recDepthOld);

								double recDepth = recDepthOld;
								tb_depth.getVal(ref recDepth);
								tb_depth.setVal(recDepth);

								double recOverOld = double.MaxValue;
								args = new object[] { "RECEPTOR", curReceptor, "OVER" };
								frontQ.lobjGet(args, ref recOverOld);

								double recOver = recOverOld;
								tb_over.getVal(ref recOver);
								tb_over.setVal(recOver);

								#endregion

								#region //* curReceptor in all receptors - oder curReceptor
								//*-------------------
								list = new object[0];
								// With a null curItem only the current receptor is updated.
								if (chk_main_equal.Checked && curItem != null)
								{
									curItem.getKeyList(ref list);
								}
								else
								{
									list = new object[] { curReceptor };
								}

								foreach (string receptorkey in list)
								{

									#region width  
									double oldd = 0.0;
									args = new object[] { "RECEPTOR", receptorkey, "WIDTH" };
									// Only keys that already have a stored value are updated, and
									// only when it differs; a key with no value is skipped.
									if (frontQ.lobjGet(args, ref oldd))
									{
										if (oldd != recWidth)
										{
											args = new object[] { "RECEPTOR", receptorkey, "WIDTH" };
											frontQ.lobjSet(args, recWidth);
										}
									}
									#endregion
									#region deduction
									oldd = 0.0;
									args = new object[] { "RECEPTOR", receptorkey, "DEDUCTION" };
									if (frontQ.lobjGet(args, ref oldd))
									{
										if (oldd != recDeduction)
										{
											args = new object[] { "RECEPTOR", receptorkey, "DEDUCTION" };
											frontQ.lobjSet(args, recDeduction);
										}
									}
									#endregion
									#region depth
									oldd = 0.0;
									args = new object[] { "RECEPTOR", receptorkey, "DEPTH" };
									if (frontQ.lobjGet(args, ref oldd))
									{
										if (oldd != recDepth)
										{
											args = new object[] { "RECEPTOR", receptorkey, "DEPTH" };
											frontQ.lobjSet(args, recDepth);
										}
									}
									#endregion
									#region over
									oldd = 0.0;
									args = new object[] { "RECEPTOR", receptorkey, "OVER" };
									if (frontQ.lobjGet(args, ref oldd))
									{
										if (oldd != recOver)
										{
											args = new object[] { "RECEPTOR", receptorkey, "OVER" };
											frontQ.lobjSet(args, recOver);
										}
									}
									#endregion
								}
								//*-------------------
								#endregion
								#endregion
							}
							#endregion
							#endregion
						}
						#endregion

						ath_front_main_receptor_defaults();

					}
					break;

				#endregion // =====================
                #region width // =====================

                case "width":
					{
						#region wert bestimmen

						// The stored value is kept as the fallback in case the box value is
						// rejected.
						double recwidth = rec_width; // savity value
						tb_width.getVal(ref recwidth);							//* check value
						args = new object[] { "RECEPTOR", curReceptor, "WIDTH" };

						// A rejection by either cpl_front_chk_rec, which checks all four values
						// together, or cpl_front_chk_input restores the stored width.
						if (!cpl_front_chk_rec(recwidth, rec_deduction, rec_depth, rec_over) || !cpl_front_chk_input(frontQ, args, recwidth))
						{
							recwidth = rec_width;
						}

						// Writing back makes the box show the value actually kept.
						tb_width.setVal(recwidth);


						if (recwidth != rec_width)
						{
							#region apply specific width to all other receptors

							list = new object[0];
							// With equalising on, the width goes to every receptor key; otherwise
							// only the current receptor gets it.
							if (chk_main_equal.Checked && curItem != null)
							{
								curItem.getKeyList(ref list);
							}
							else
							{
								list = new object[] { curReceptor };
							}

							foreach (string receptorkey in list)
							{
								frontQ.lobjSet(new object[] { "RECEPTOR", receptorkey, "WIDTH" }, recwidth);
							}
							#endregion

							ath_front_main_receptor_defaults();
						}

						#endregion
					}
					break;

				#endregion
                #region deduction // =====================

                case "deduction":
					{
						#region wert bestimmen
						double recdeduction = rec_deduction; // savity value
						tb_deduction.getVal(ref recdeduction);


						#region outline & rectang
						// The outline tests decide which neighbouring sides share the deduction.
						VertexArray onL = cpl_front_calc_outl(frontQ, false);

						bool tangLeft = (onL.len() > 0 && Main.gVxIsTang(onL.getVertex(2), onL.getVertex(3), onL.getVertex(2).p2));
						bool tangRight = (onL.len() > 0 && Main.gVxIsTang(onL.getVertex(1), onL.getVertex(2), onL.getVertex(1).p2));
						#endregion

						CplMap<string, double> recMap = new CplMap<string, double>();

						// A deduction rejected by cpl_front_chk_rec falls back to the stored
						// value, and no receptor check is run.
						if (!cpl_front_chk_rec(rec_width, recdeduction, rec_depth, rec_over))
						{
							recdeduction = rec_deduction;

						}
						else
						{
							#region finish

							// Equalising gives all four sides the new value.
							if (chk_main_equal.Checked)
							{
								recMap["HEAD"] = recMap["SILL"] = recMap["LEFT"] = recMap["RIGHT"] = recdeduction;

							}
							else
							{
								// When both tests hold, HEAD, LEFT and RIGHT are changed together
								// for any receptor except the sill.
								if (tangLeft && tangRight != false && curReceptor != "SILL")
								{
									recMap["HEAD"] = recMap["LEFT"] = recMap["RIGHT"] = recdeduction;
								}
								else
								{
									// With only the left test, HEAD or LEFT pairs HEAD with LEFT;
									// with only the right test, HEAD or RIGHT pairs HEAD with
									// RIGHT; any other case sets just the current receptor.
									bool passthrough1 = false;
									if (tangLeft)
									{
										if (curReceptor == "HEAD" || curReceptor == "LEFT")
										{
											recMap["HEAD"] = recMap["LEFT"] = recdeduction;
											passthrough1 = true;
										}
									}
									if (tangRight)
									{
										if (passthrough1)
										{
											passthrough1 = false;
										}
										else
										{
											if (curReceptor == "HEAD" || curReceptor == "RIGHT")
											{
												recMap["HEAD"] = recMap["RIGHT"] = recdeduction;
												passthrough1 = true;
											}
										}
									}
									if (passthrough1)
									{
										passthrough1 = false;
									}
									else
									{
										recMap[curReceptor] = recdeduction;
									}

								}

							}

							// Sides without a frame are removed, so only existing frames are
							// checked and applied.
							if (!frameOnHead)
								recMap.Remove("HEAD");
							if (!frameOnSill)
								recMap.Remove("SILL");
							if (!frameOnLeft)
								recMap.Remove("LEFT");
							if (!frameOnRight)
								recMap.Remove("RIGHT");
							bool passt = cpl_front_chk_receptor(frontQ, recMap, true);

							if (!passt) //** neue Einstellungen passen nicht
							{
								recdeduction = rec_deduction;
							}
							else
							{
								args = new object[] { "RECEPTOR", curReceptor, "DEDUCTION" };
								bool ask_width = false, ask_deduction = false;

								// Only the returned flag is used; ask_width and ask_deduction are
								// not read afterwards.
								bool ed = cpl_front_chk_input(frontQ, args, recdeduction, ref ask_width, ref ask_deduction);

								if (!ed) //** bestehende Einstellungen passen nicht
								{
									recdeduction = rec_deduction;
								}
							}
							#endregion

						}
						// The box shows the accepted deduction, or the stored one after a
						// rejection.
						tb_deduction.setVal(recdeduction);
						#endregion

						// Neighbour entries are moved by the change, not set to it. Old 20 and new
						// 30 add 10; old 30 and new 20 subtract 10.
						if (recdeduction != rec_deduction)
						{
							#region     wenn angepasst 
							/* am schluss einstellen mit stylingbeachtung */

							if (curReceptor != "SILL" && (!chk_main_equal.Checked))
							{
								#region Trennung Abzug zu Laibung

								// The map already holds the new value for these sides, so e.g.
								// changing 20 to 30 leaves each neighbour at 30 plus 10, that is
								// 40.
								if (tangLeft && tangRight != false && frameOnLeft != false)
								{

									if (curReceptor != "LEFT")
										recMap["LEFT"] = recMap["LEFT"] + (recdeduction - rec_deduction);

									if (curReceptor != "HEAD")
										recMap["HEAD"] = recMap["HEAD"] + (recdeduction - rec_deduction);

									if (curReceptor != "RIGHT")
										recMap["RIGHT"] = recMap["RIGHT"] + (recdeduction - rec_deduction);

								}
								else
								{
									// With only the left test, a HEAD change moves LEFT and a LEFT
									// change moves HEAD.
									if (tangLeft && frameOnLeft != false && curReceptor != "RIGHT")
									{
										recMap[(curReceptor == "LEFT")
										? "HEAD"
										: "LEFT"] = recMap[(curReceptor == "LEFT") ? "HEAD" : "LEFT"] + (recdeduction - rec_deduction);
									}
									else
									{
										// With only the right test, a HEAD change moves RIGHT and
										// a RIGHT change moves HEAD; a LEFT change moves nothing
										// here.
										if (tangRight == true && frameOnRight != false)
										{
											if (curReceptor != "LEFT")
											{
												recMap[(curReceptor == "RIGHT")
												? "HEAD"
												: "RIGHT"] = recMap[(curReceptor == "RIGHT") ? "HEAD" : "RIGHT"] + (recdeduction - rec_deduction);
											}
										}
									}
								}
								#endregion
							}

							//** include rec latest changes zB Rueckdeckung abziehen
							cpl_front_chk_receptor(frontQ, recMap, false);


							//*-------------------------------
							#region //* curReceptor in all receptors - oder curReceptor

							list = new object[0];
							// The stored DEDUCTION goes to every key only when equalising is on;
							// otherwise only the current receptor gets it.
							if (chk_main_equal.Checked && curItem != null)
							{
								curItem.getKeyList(ref list);
							}
							else
							{
								list = new object[] { curReceptor };
							}

							foreach (string receptorkey in list)
							{

								args = new object[] { "RECEPTOR", receptorkey, "DEDUCTION" };
								// The map call above has already run, so the stored value is
								// written after the neighbours were applied.
								frontQ.lobjSet(args, recdeduction);

							}
							#endregion
							#endregion

							// The dialog is refilled only when the deduction actually changed.
							ath_front_main_receptor_defaults();
						}

					}
					break;

				#endregion
                #region depth // =====================

                case "depth":
					{
						#region wert bestimmen

						double recdepth = rec_depth; // savity value
						tb_depth.getVal(ref recdepth);							//* check value
						args = new object[] { "RECEPTOR", curReceptor, "DEPTH" };

						// Same pattern as width: the new depth is checked with the other three
						// stored values and restored on any rejection.
						if (!cpl_front_chk_rec(rec_width, rec_deduction, recdepth, rec_over) || !cpl_front_chk_input(frontQ, args, recdepth))
						{
							recdepth = rec_depth;

						}

						tb_depth.setVal(recdepth);


						if (recdepth != rec_depth)
						{
							#region apply specific depth to all other receptors

							list = new object[0];
							if (chk_main_equal.Checked && curItem != null)
							{
								curItem.getKeyList(ref list);
							}
							else
							{
								list = new object[] { curReceptor };
							}

							foreach (string receptorkey in list)
							{
								// Keys are written without reading them first, unlike the
								// equalising loop.
								frontQ.lobjSet(new object[] { "RECEPTOR", receptorkey, "DEPTH" }, recdepth);
							}
							#endregion

							ath_front_main_receptor_defaults();
						}

						#endregion

					}
					break;

				#endregion
                #region over // =====================

                case "over":
					{
						#region wert bestimmen

						double recover = rec_over; // savity value
						tb_over.getVal(ref recover);							//* check value
						args = new object[] { "RECEPTOR", curReceptor, "OVER" };

						// Same pattern for the over value: it is checked together with the stored
						// width, deduction and depth.
						if (!cpl_front_chk_rec(rec_width, rec_deduction, rec_depth, recover) || !cpl_front_chk_input(frontQ, args, recover))
						{
							recover = rec_over;

						}

						tb_over.setVal(recover);


						if (recover != rec_over)
						{
							#region apply specific over to all other receptors

							list = new object[0];
							if (chk_main_equal.Checked && curItem != null)
							{
								curItem.getKeyList(ref list);
							}
							else
							{
								list = new object[] { curReceptor };
							}

							foreach (string receptorkey in list)
							{
								frontQ.lobjSet(new object[] { "RECEPTOR", receptorkey, "OVER" }, recover);
							}
							#endregion

							ath_front_main_receptor_defaults();
						}

						#endregion
					}
					break;

				#endregion

			}
			#endregion

			// The pointer is closed after every case, including keys that matched nothing.
			DalreLor.DtaFilePointer.close(ref frontQ);

		}
		#endregion

		#region private void ath_front_main_receptor_defaults()
		/// <summary>
		/// ath_front_main_receptor 
		/// 
		/// DIE DIALOG EINSTELLUNGEN <br />
		/// <br />
		/// -------------------<br />
		/// XDATA selektiert im FRONT  Objekt<br />
		/// <br />
		/// Eckrahmen = HEAD = OBEN<br />
		/// Eckrahmen = SILL = Unten <br />
		/// Eckrahmen = LEFT = Links<br />
		/// Eckrahmen = RIGHT = Rechts <br />
		/// -----------------<br />
		/// <br />
		/// Eigenschaften aka Dimension<br />
		/// --------------<br />
		/// Breite = WIDTH<br />
		/// Abzug = DEDUCTION<br />
		/// Balkentiefe = DEPTH <br />
		/// Überzug = OVER<br />
		/// --------------<br />
		/// *</summary>
		private void ath_front_main_receptor_defaults() //receptor heißt die frameart
		{
			// While this flag is set, ath_front_main_receptor_action returns at once.
			m_defaults_is_running = true;

			object[] args;
			Ename frontEname = new Ename();
			DtaFilePointer frontQ = new DtaFilePointer();
			if (Main.editObj(ref frontEname, "FRONT"))
				frontQ = DtaFilePointer.open(DtaType.eXDATA, DtaFilePointer.kReadWrite, frontEname, null);

			// A missing type list becomes an empty DataItem, so the later getKeyList and get calls
			// run without a null check.
			DataItem curItem = cpl_front_receptor_types();
			if (curItem == null)
				curItem = new DataItem();

			#region update frame settings

			object[] list = new object[0];
			string curReceptor = "";
			// Same fallback as in the action method: the configured receptor, or else the first
			// type key.
			if (!Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref curReceptor))
			{
				if (curItem != null)
					curItem.getKeyList(ref list);
				if (list.Length > 0)
					curReceptor = (string)list[0];
			}

			args = new object[] { "RECEPTOR", "HEAD", "NBR" };
			int nbr = 0;
			bool existingOnHead = false;
			if (frontQ.lobjGet(args, ref nbr))
			{
				if (nbr == 1)
				{
					existingOnHead = true;
				}
			}

			args = new object[] { "RECEPTOR", "SILL", "NBR" };
			nbr = 0;
			bool existingOnSill = false;
			if (frontQ.lobjGet(args, ref nbr))
			{
				if (nbr == 1)
				{
					existingOnSill = true;
				}
			}

			args = new object[] { "RECEPTOR", "LEFT", "NBR" };
			nbr = 0;
			bool existingOnLeft = false;
			if (frontQ.lobjGet(args, ref nbr))
			{
				if (nbr == 1)
				{
					existingOnLeft = true;
				}
			}

			args = new object[] { "RECEPTOR", "RIGHT", "NBR" };
			nbr = 0;
			bool existingOnRight = false;
			if (frontQ.lobjGet(args, ref nbr))
			{
				if (nbr == 1)
				{
					existingOnRight = true;
				}
			}


			// The frame checkbox is shown as on if any of the four sides has NBR 1.
			bool frameOn = false;
			if (existingOnHead || existingOnSill || existingOnLeft || existingOnRight)
			{
				frameOn = true;
			}


			#endregion

			#region WERTE bestimmen und anzeigen
			// Here a missing value shows as 0.0, unlike the double.MaxValue fallback in the action
			// method.
			double rec_width = 0.0;
			args = new object[] { "RECEPTOR", curReceptor, "WIDTH" };
			frontQ.lobjGet(args, ref rec_width);

			double rec_deduction = 0.0;
			args = new object[] { "RECEPTOR", curReceptor, "DEDUCTION" };
			frontQ.lobjGet(args, ref rec_deduction);

			double rec_depth = 0.0;
			args = new object[] { "RECEPTOR", curReceptor, "DEPTH" };
			frontQ.lobjGet(args, ref rec_depth);

			double rec_over = 0.0;
			args = new object[] { "RECEPTOR", curReceptor, "OVER" };
			frontQ.lobjGet(args, ref rec_over);



			// The receptor that was used, including a fallback one, is stored so the next action
			// reads the same one.
			Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, curReceptor);


			bool main_eq_chk = false;
			// The group title gets the receptor's display name only when EQUAL is off; when all
			// sides share values it shows the plain title.
			frontQ.lobjGet(new object[] { "RECEPTOR", "EQUAL" }, ref main_eq_chk); //* Equal vordefiniert Hintergrund
			if (!main_eq_chk)
			{
				string eigenschaft = "";
				if (curReceptor == "HEAD")
					curItem.get("HEAD", ref eigenschaft);
				else if (curReceptor == "SILL")
					curItem.get("SILL", ref eigenschaft);
				else if (curReceptor == "LEFT")
					curItem.get("LEFT", ref eigenschaft);
				else if (curReceptor == "RIGHT")
					curItem.get("RIGHT", ref eigenschaft);
				gb_prop2.Text = Main.msgGet("ATH_FRONT_178", "Eigenschaten") + " " + eigenschaft;
			}
			else
			{
				gb_prop2.Text = Main.msgGet("ATH_FRONT_178", "Eigenschaten");
			}

			int curReceptorIndex = -1;
			list = new object[0];
			curItem.getKeyList(ref list);
			// Row ix is filled from key ix and gets its flag by position: 0 HEAD, 1 SILL, 2 LEFT,
			// 3 RIGHT, so the key list must be in that order; later rows keep only their old
			// content.
			for (int ix = 0; ix < list.Length; ix++)
			{
				if (list[ix].GetType() == typeof(string))
				{
					string name = "";
					curItem.get(list[ix], ref name);
					switch (ix)
					{
						case 0:
							dgv_types.UpdateLine(ix, new object[] { name, existingOnHead });
							break;
						case 1:
							dgv_types.UpdateLine(ix, new object[] { name, existingOnSill });
							break;
						case 2:
							dgv_types.UpdateLine(ix, new object[] { name, existingOnLeft });
							break;
						case 3:
							dgv_types.UpdateLine(ix, new object[] { name, existingOnRight });
							break;
						default:
							break;
					}
					// The row of the current receptor is remembered so it can be selected below;
					// if it is not found the index stays -1.
					if ((string)curReceptor == (string)list[ix])
						curReceptorIndex = ix;
				}
			}

			// The current cell moves to the receptor's checkbox column only when rowChanged is
			// false; the row is selected in either case.
			if (!rowChanged && curReceptorIndex != -1)
				dgv_types.CurrentCell = dgv_types.Rows[curReceptorIndex].Cells[1];
			// markieren
			if (curReceptorIndex != -1)
				dgv_types.Rows[curReceptorIndex].Selected = true;

			dgv_types.Focus();

			// The frame checkbox mirrors frameOn.
			athModalPopup_Check8.InternalCheckBox.Checked = (frameOn) ? true : false;

			tb_width.setVal(rec_width);
			tb_deduction.setVal(rec_deduction);
			tb_depth.setVal(rec_depth);
			tb_over.setVal(rec_over);

			// The preview is redrawn from the open data and the *FRONT* configuration before the
			// pointer is closed.
			cpl_dcl_image_front1(frontQ, Main.cfgGet("*FRONT*"));
			DalreLor.DtaFilePointer.close(ref frontQ);

			#endregion

			// The flag is cleared only at the very end, after all controls have been set.
			m_defaults_is_running = false;
		}
		#endregion


	}
	#endregion

}
