namespace SolriNia.Dialoge
{
	using System;
	using System.Windows.Forms;
	
	using Object = System.Object;
	using DalreLor;
	using SolriNia.Basics;
	using SolriNia.Controls;
	
	public partial class StairDlg : CplForm
	{
//--------------------------------------------------------------------------------
				//! \~german Buttons needed for list or create windows   
				//
				//! \~english Buttons needed for create, list or modify windows
				//--------------------------------------------------------------------------------
				void ath_stair_main_course_action (String key)
				{
					// While the dialog is refilling its controls from the stored data, control
					// events fire back into this handler; returning here keeps that refill from
					// writing values back or recursing.
					if (m_defaults_is_running) return;
				
					//----------------------------------------------------------------------------
					//! \~german Objekt der Treppe
					//
					//! \~english Object of stair
					Ename handle = new Ename ();
					DtaFilePointer fp = new DtaFilePointer ();
					Boolean existObj = Main.editObj (ref handle, "STAIR");
					
					if (existObj)
					{
						// The data file is opened read/write only when an edited STAIR object
						// exists; otherwise fp stays the default-constructed pointer and all reads
						// and writes below go through that instead.
						fp = DtaFilePointer.open (DtaType.kFlightCourse, DtaFilePointer.kReadWrite, handle,
							null);
					}
					
					//----------------------------------------------------------------------------
					//! \~german Index
					//
					//! \~english Index
					Object [] cl = new Object [0];
					
					if (fp.dir ("C", ref cl))
					{
						// Course numbers are sorted so that the list order stays the same between
						// calls, whatever order the data file lists them in.
						Array.Sort (cl);
					}
					
					//----------------------------------------------------------------------------
					//! \~german Seitenansicht kann mehrere Laufwege aufnehmmen
					//
					//! \~english Vertical projection can have multiple defining corurses
					int actCourseNr = 0;
					Main.cfgGet (new Object [] {
						"*STAIR*", "ACT"
					}, ref actCourseNr);
					// A stored active course number that no longer exists in the object falls back
					// to course 0, so a stale configuration value cannot address a missing course.
					actCourseNr = CplArray.Contains (cl, actCourseNr) ? actCourseNr : 0;
					
					//----------------------------------------------------------------------------
					//! \~german Index Segmente im Laufweg
					//
					//! \~english Index of sub course of defining course
					Object [] segml = new Object [0];
					if (fp != null)
					{
						fp.dir (new Object [] {
							"C", actCourseNr, "SEGM"
						}, ref segml);
						if (segml.Length > 0)
						{
							Array.Sort (segml);
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german aktuelles Segment im Laufweg
					//
					//! \~english Actual sub course of defining course
					int actSegmNr = 0;
					Main.cfgGet (new Object [] {
						"*STAIR*", "SEGM"
					}, ref actSegmNr);
					// The first sorted segment is used only when the stored segment number is
					// missing and at least one segment exists; with no segments the stored number
					// is kept unchanged.
					if (!CplArray.Contains (segml, actSegmNr) && segml.Length > 0) actSegmNr = (int) segml [0];
					
					//----------------------------------------------------------------------------
					//! \~german Laufwegtyp
					//
					//! \~english Type of defining course of this object
					String courseType = "";
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "TYPE"
					}, ref courseType);
					
					//----------------------------------------------------------------------------
					//! \~german Höhe gesamter Laufweg
					//
					//! \~english Total height of defining course
					double courseHeight = 0; 
					
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "HEIGHT"
					}, ref courseHeight);
					
					//----------------------------------------------------------------------------
					//! \~german Breite Teilsegment auswählen
					//
					//! \~english Actual sub course width
					double segmWidth = 0.0;
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "SEGM", actSegmNr, "WIDTH"
					}, ref segmWidth);
					
					//----------------------------------------------------------------------------
					//! \~german Richtung Teilsegment
					//
					//! \~english Actual sub course direction
					double segmDir = 0.0;
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "SEGM", actSegmNr, "DIR"
					}, ref segmDir);
					
					//----------------------------------------------------------------------------
					//! \~german Seite Teilsegment
					//
					//! \~english Actual sub course side
					String segmSide = "";
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "SEGM", actSegmNr, "SIDE"
					}, ref segmSide);
					
					//----------------------------------------------------------------------------
					//! \~german Länge definierende Seite Teilsegment
					//
					//! \~english Actual sub course defining side for length
					String segmLenSide = "";
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "SEGM", actSegmNr, "LEN", "SIDE"
					}, ref segmLenSide);
					
					//----------------------------------------------------------------------------
					//! \~german Länge Teilsegment
					//
					//! \~english Actual sub course length
					double segmLen = 0.0; 
					// The length is read under the key named by the stored defining side, so "A"
					// and "I" keep separate lengths and switching sides shows the other stored
					// value.
					fp.lobjGet (new Object [] {
						"C", actCourseNr, "SEGM", actSegmNr, "LEN", segmLenSide
					}, ref segmLen);
					
					//----------------------------------------------------------------------------
					//! \~german Treppentyp 
					//
					//! \~english Type of stair
					double courseDir = cpl_stair_segment_dir (fp, actCourseNr);
					String courseStairType = cpl_stair_segment_ctype (fp, actCourseNr);
					
					//----------------------------------------------------------------------------
					//! \~german POPUP Modus
					//
					//! \~english POPUP Mode
					String popup = "";
					Main.cfgGet (new Object [] {
						"*STAIR*", "COURSE_POPUP"
					}, ref popup);
					
					//----------------------------------------------------------------------------
					//! \~german Properties --- einblenden/ausblenden
					//
					//! \~english Properties --- popup/hide 
					if (key == "main_course_prop")
					{
						Main.cfgSet (new Object [] {
							"*STAIR*", "COURSE_POPUP"
						}, popup == "PROP" ? null : "PROP");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Treppenlaufrichtung
					//
					//! \~english Direction of stair
					else if (key == "dir")
					{
						double val = courseDir;
						dir_tb.getVal (ref val);
						// The value is written back to the text box so the field shows the value
						// as it was parsed; if parsing leaves val unchanged, the old course
						// direction is shown again.
						dir_tb.setVal (val);
						
						if (val != courseDir)
						{
							// gerade Treppe (CA) --------------------------------------------------
							if ("P4" == courseStairType)
							{
								// Prüfung auf erlaubten Wertebereich
								if (val > Math.PI / 2.0)
								{
									val = courseDir;
									dir_tb.setVal (val);
								}
								
								// alle Segmente auf Wert setzen
								foreach(int sg in segml)
								{
									fp.lobjSet (new Object [] {
										"C", actCourseNr, "SEGM", sg, "DIR"
									}, (1.0 * val));
								}
							}
							
							// Viertelkreis (CF) ---------------------------------------------------
							else if ("P2" == courseStairType)
							{
								// Prüfung auf erlaubten Wertebereich
								if (val <= Math.PI / 2.0 || val > Math.PI)
								{
									val = courseDir;
									dir_tb.setVal (val);
								}
								
								// alle Segmente auf Wert setzen
								foreach(int sg in segml)
								{
									fp.lobjSet (new Object [] {
										"C", actCourseNr, "SEGM", sg, "DIR"
									}, (0.5 * val));
								}
							}
							
							// The course is recalculated, and each reported error is passed to the
							// error handler before recalculating again. The counter stops after
							// about 100 rounds, so errors that the handler never clears cannot
							// loop forever.
							int cnt = 0;
							DataItem ca;
							DataItem cair = null;
							while((ca = cpl_stair_calc_course (fp, actCourseNr)) != null && 
							(cair = ca.get ("ERROR")) != null && cnt++ < 100)
							{
								cpl_stair_course_error_handle (fp, cair);
							}
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Höhe per Punktwahl
					//
					//! \~english Height with pick
					else if (key == "height_pick")
					{
						// These m_ret codes (10 to 14) tell the caller which value to pick in the
						// drawing after the dialog closes.
						m_ret = 10;
						Close ();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Höhe per Eingabe
					//
					//! \~english Height by typing
					else if (key == "height")
					{
						double val = courseHeight;
						height2_tb.getVal (ref val);
						height2_tb.setVal (val);
						
						// A value of -1.0 from the height box is never stored; only real changes
						// are written and trigger a refresh.
						if (val != -1.0 && val != courseHeight)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "HEIGHT"
							}, val);
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Etage definiert über Stufenzahl
					//
					//! \~english Floor height defined by number of riser
					else if (key == "start_is_s")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "START", "STEP"
						}, "S");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Etage definiert über Auftritt
					//
					//! \~english Floor height defined by tread
					else if (key == "start_is_a")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "START", "STEP"
						}, "A");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Zielgeschoß definiert über Stufenzahl
					//
					//! \~english Destination floor height defined by number of riser
					else if (key == "end_is_s")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "END", "STEP"
						}, "S");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Zielgeschoß definiert über Auftritt
					//
					//! \~english Destination floor height defined by tread
					else if (key == "end_is_a")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr , "END", "STEP"
						}, "A");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german POPUP "Laufw. / Part" ein-/ausblenden
					//
					//! \~english Popup "Laufw. / Part" popup / hide
					else if (key == "main_course_segm")
					{
						Main.cfgSet (new Object [] {
							"*STAIR*", "COURSE_POPUP"
						}, popup == "SEGM" ? null : "SEGM");
						
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german POPUP "Laufw. / Part" einblenden
					//
					//! \~english Popup "Laufw. / Part" popup
					else if (key == "segm_lst")
					{
						Object val = actSegmNr;
						if (segml.Length > 0 && m_curRow < segml.Length) val = segml [m_curRow];
						// When no row maps to a segment, val stays the current segment and
						// nothing is stored.
						if ((int) val != actSegmNr)
						{
							Main.cfgSet (new Object [] {
								"*STAIR*", "SEGM"
							}, val);
							ath_stair_main_course_defaults();
						}
					}
					//----------------------------------------------------------------------------
					//! \~german Länge definierende Seite per Punktwahl
					//
					//! \~english Defining side length with pick
					else if (key == "len_pick")
					{
						m_ret = 11;
						Close ();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Länge definierende Seite per Eingabe
					//
					//! \~english Defining side length by typing
					else if (key == "len")
					{
						double val = segmLen;
						len2_tb.getVal (ref val);
						// Unlike width and direction, the length field is not written back before
						// comparing; the refresh below shows the stored value again.
						if (val != segmLen)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "SEGM", actSegmNr, "LEN", segmLenSide
							}, val);
							
							int cnt = 0;
							DataItem ca;
							DataItem cair = null;
							while((ca = cpl_stair_calc_course (fp, actCourseNr)) != null && 
							(cair = ca.get ("ERROR")) != null && cnt++ < 100)
							{
								cpl_stair_course_error_handle (fp, cair);
							}
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Breite Teilsegment per Punktwahl
					//
					//! \~english Actual sub course width with pick
					else if (key == "width_pick")
					{
						m_ret = 12;
						Close ();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Breite Teilsegment per Eingabe
					//
					//! \~english Actual sub course width by typing
					else if (key == "width")
					{
						double val = segmWidth;
						width2_tb.getVal (ref val);
						width2_tb.setVal (val);
						if (val != segmWidth)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "SEGM", actSegmNr, "WIDTH"
							}, val);
							
							int cnt = 0;
							DataItem ca;
							DataItem cair = null;
							while((ca = cpl_stair_calc_course (fp, actCourseNr)) != null && 
							(cair = ca.get ("ERROR")) != null && cnt++ < 100)
							{
								cpl_stair_course_error_handle (fp, cair);
							}
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Treppe wird über Länge der Wangenaußenseite definiert
					//
					//! \~english Stair is defined by length of outfacing stringer side
					else if (key == "len_a")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "LEN", "SIDE"
						}, "A");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Treppe wird über Länge der Wangenauflagerseite definiert
					//
					//! \~english Stair is defined by length of infacing stringer side
					else if (key == "len_i")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "LEN", "SIDE"
						}, "I");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Handlauf links  ein-/ausblenden
					//
					//! \~english Left handrail on / off
					else if (key == "is_hr_left")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "LEFT", "IS_HR"
						}, is_hr_left_chk.Checked ? 1 : 0);
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Ursprung linker Handlauf 'frei im Raum'
					//
					//! \~english Origin of left handrail 'free in space'
					else if (key == "is_free_left")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "LEFT", "TYPE"
						}, "FREE");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Ursprung linker Handlauf 'auf Wand'
					//
					//! \~english Origin of left handrail 'on wall'
					else if (key == "is_wall_left")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "LEFT", "TYPE"
						}, "WALL");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Handlauf rechts  ein-/ausblenden
					//
					//! \~english Right handrail on / off
					else if (key == "is_hr_right")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "RIGHT", "IS_HR"
						}, is_hr_right_chk.Checked ? 1 : 0);
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Ursprung rechter Handlauf 'frei im Raum'
					//
					//! \~english Origin of right handrail 'free in space'
					else if (key == "is_free_right")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "RIGHT", "TYPE"
						}, "FREE");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Ursprung rechter Handlauf 'auf Wand'
					//
					//! \~english Origin of right handrail 'on wall'
					else if (key == "is_wall_right")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "SEGM", actSegmNr, "RAIL", "RIGHT", "TYPE"
						}, "WALL");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german POPUP "Podest" ein-/ausblenden
					//
					//! \~english Popup "Landing" popup / hide
					else if (key == "main_course_landing")
					{
						Main.cfgSet (new Object [] {
							"*STAIR*", "COURSE_POPUP"
						}, popup == "LANDING" ? null : "LANDING");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Podest wird löschen
					//
					//! \~english Landing get deleted
					else if (key == "is_landing")
					{
						// Clearing the check box deletes the whole LANDING entry by setting it to
						// null, and closes the landing popup only when that popup is the one
						// currently shown.
						if (!main_course_landing_chk_mp.InternalCheckBox.Checked)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING"
							}, null);
							
							if ("LANDING" == popup)
							Main.cfgSet (new Object [] {
								"*STAIR*", "COURSE_POPUP"
							}, null);
							
							ath_stair_main_course_defaults();
						}
						//------------------------------------------------------------------------------
						//! \~german In Mitte gerade Treppe (CA) wird Amsatzpodest eingefügt
						//
						//! \~english In middle of straight stair (CA) landing get added
						
						else if ("P4" == courseStairType)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "SIDE"
							}, "S");
							
							if ("LANDING" != popup)
							Main.cfgSet (new Object [] {
								"*STAIR*", "COURSE_POPUP"
							}, "LANDING");
							
							ath_stair_main_course_defaults();
						}
						
						//----------------------------------------------------------------------------
						//! \~german Treppe im Viertelkreis (CF) wird Antrittspodest eingefügt
						//
						//! \~english Stair in quarter circle (CF) landing get added
						
						else if ("P2" == courseStairType)
						{
							// For "P2" the new landing is stored as a full landing (FULL = 1),
							// aligned to the middle side "M".
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "FULL"
							}, 1);
							
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "SIDE"
							}, "M");
							
							if ("LANDING" != popup)
							Main.cfgSet (new Object [] {
								"*STAIR*", "COURSE_POPUP"
							}, "LANDING");
							
							ath_stair_main_course_defaults();
						}
						
						//----------------------------------------------------------------------------
						//! \~german Im obersten Segment der geraden Treppe (CA) wird Unterbrechungspodest eingefügt
						//
						//! \~english In top segment of straight stair (CA) landing get added
						else if ("LIN" == courseStairType)
						{
							// The landing is laid out from the "A" side length of segment 0, not
							// from the currently selected segment or side.
							fp.lobjGet (new Object [] {
								"C", actCourseNr, "SEGM", 0, "LEN", "A"
							}, ref segmLen);
							
							double ascendingDefaultsStep = 0;
							double landingSegmLen = 0;
                            
                            fp.lobjGet (new Object [] {
                                "DEFAULT", "STEP", "A"
                            }, ref ascendingDefaultsStep);
                            // The landing depth is three times the default tread; for example, a
                            // 0.28 tread gives 0.84.
                            landingSegmLen = 3 * ascendingDefaultsStep;
                            
                            // This centres the landing on the run: a length of 4.0 with a depth of
                            // 0.84 gives a distance of 2.0 - 0.42 = 1.58 from the start.
                            var distance = 0.5 * segmLen - 0.5 * landingSegmLen;
                            
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "SIDE"
							}, "S");
							
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "DEPTH"
							}, landingSegmLen);
							
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "DIST"
							}, distance);
							
							if ("LANDING" != popup)
							Main.cfgSet (new Object [] {
								"*STAIR*", "COURSE_POPUP"
							}, "LANDING");
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german POPUP "Podest" Liste
					//
					//! \~english Popup "Landing" lists
					else if (key == "landing_lst")
					{
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Podest unterbricht Laufweg
					//
					//! \~english Landing interrupts course
					else if (key == "is_divide")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "FULL"
						}, is_divide_chk.Checked ? 0 : 1);
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Tiefe Podest per Punktwahl
					//
					//! \~english Depth of landing with pick
					else if (key == "depth_inp")
					{
						m_ret = 13;
						Close ();
					}
					
					//----------------------------------------------------------------------------	
					//! \~german Tiefe Podest per Eingabe
					//
					//! \~english Depth of landing by typing
					else if (key == "depth")
					{
						double lastVal = 0;
						fp.lobjGet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "DEPTH"
						}, ref lastVal);
						
						double val = lastVal;
						depth_tb.getVal (ref val);
						
						// Only a changed depth is written and refreshed; entering the same value
						// does nothing.
						if (val != lastVal)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "DEPTH"
							}, val);
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Abstand Auflager-Kante per Punktwahl
					//
					//! \~english Distance of landing with pick
					else if (key == "dist_inp")
					{
						m_ret = 14;
						Close ();
					}
					
					//----------------------------------------------------------------------------	
					//! \~german Abstand Auflager-Kante per Eingabe
					//
					//! \~english Distance of landing by typing
					else if (key == "dist")
					{
						double lastVal = 0;
						fp.lobjGet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "DIST"
						}, ref lastVal);
						
						double val = lastVal;
						dist_tb.getVal (ref val);
						
						if (val != lastVal)
						{
							fp.lobjSet (new Object [] {
								"C", actCourseNr, "LANDING", 0, "DIST"
							}, val);
							
							ath_stair_main_course_defaults();
						}
					}
					
					//----------------------------------------------------------------------------
					//! \~german Seitenansicht des Podest auf gleiche Höhe wie Außenseite der Wange
					//
					//! \~english Side view of landing same height than out side of stringer
					else if (key == "landing_side_s")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "SIDE"
						}, "S");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Seitenansicht des Podest auf gleiche Höhe wie Mittellinie der Wange
					//
					//! \~english Side view of landing same height than middle of stringer
					else if (key == "landing_side_m")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "SIDE"
						}, "M");
						ath_stair_main_course_defaults();
					}
					
					//----------------------------------------------------------------------------
					//! \~german Seitenansicht des Podest auf gleiche Höhe wie Innenseite der Wange
					//
					//! \~english Side view of landing same height than in side of stringer
					else if (key == "landing_side_e")
					{
						fp.lobjSet (new Object [] {
							"C", actCourseNr, "LANDING", 0, "SIDE"
						}, "E");
						ath_stair_main_course_defaults();
						
					}
					// The pointer is closed on every path, including those that only toggle popups
					// or close the dialog for picking.
					DtaFilePointer.close (ref fp);
				}
	}
}
