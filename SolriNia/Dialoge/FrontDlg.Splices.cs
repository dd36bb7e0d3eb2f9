/*
 * Keeps three lists of splice positions on the FRONT object (horizontal, head and sill) in step
 * with the dialog's three grids. Each list is stored in the object under ROUGH/SPLICE/<kind>, and
 * the value picked in each grid is stored in the *FRONT* config under SPLICE/<kind>.
 * ath_front_main_splice_action takes a key for a row pick, an edited cell or a remove request. It
 * rewrites the matching list or picked value, then calls ath_front_main_splice_defaults. That
 * method rereads both stores, refills the grids, sets enabled states and passes the object and
 * config to cpl_dcl_image_front1. The shared m_defaults_is_running flag is raised only while that
 * refill runs, and it makes the action method return at once.
 */
using System;
using DalreLor;
using static DalreLor.Main;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using static DalreLor.DtaFilePointer;
using static DalreLor.DtaType;

namespace SolriNia.Dialoge {
    public partial class FrontDlg : SolriNia.Basics.CplForm {
        /// <summary>
        /// Dispatches on key. The *_lst keys store the current row's value as the picked value, the
        /// *_height and *_dist keys merge an edited cell into a list, and the *_rem keys delete the
        /// picked value from its list. All three lists and picked values are read first, whatever
        /// the key, and any key not listed changes nothing.
        /// </summary>
        private void ath_front_main_splice_action(string key) {
            // ath_front_main_splice_defaults sets this flag for the whole refill, so a call that
            // arrives while the grids are being rebuilt does nothing.
            if (m_defaults_is_running)
                return;

            object[] obj;

            Ename ent = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            // open is reached only when editObj returns true; otherwise the default-constructed
            // dfp is used for every read and write below.
            if (editObj(ref ent, "FRONT"))
                dfp = open(kObj, kReadWrite, ent);

            // get param

            double height = double.MaxValue;       // hgth oeffnung / Hoehe 
            obj = new object[] { "ROUGH", "HEIGHT" };
            dfp.lobjGet(obj, ref height);

            double width = double.MaxValue;        // wdth oeffnung / Breite
            obj = new object[] { "ROUGH", "WIDTH" };
            dfp.lobjGet(obj, ref width);

            double[] princt_hor = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "HOR" };
            dfp.lobjGet(obj, ref princt_hor);
            // Zero entries are removed until none remain, and the list is sorted, so index i here
            // matches grid row i as filled by ath_front_main_splice_defaults. For example, {0,
            // 1000, 500, 0} becomes {500, 1000}. The head and sill lists get neither step in this
            // method.
            if (princt_hor.Length > 0)
                while (Array.IndexOf(princt_hor, 0.0) != -1)
                    princt_hor = CplArray.Remove(princt_hor, 0.0);
            Array.Sort(princt_hor);

            // double.MaxValue is the marker this code tests for as "no value picked", both here
            // and in the config reads below.
            double splice_hor = double.MaxValue;    //  Stoss an Regelfeld
            obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
            cfgGet(obj, ref splice_hor);

            double[] princt_head = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "HEAD" };
            dfp.lobjGet(obj, ref princt_head);

            double splice_head = double.MaxValue;    //  Stoss an Kämpfer
            obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
            cfgGet(obj, ref splice_head);


            double[] princt_sill = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "SILL" };
            dfp.lobjGet(obj, ref princt_sill);

            double splice_sill = double.MaxValue;    //  Stoss an Bruestung
            obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
            cfgGet(obj, ref splice_sill);

            if (key == "splice_lst") {

                double splTxt = double.MaxValue;
                int curAtFlw = -1;

                // m_curRow is the one row index used for all three grids; -1 falls back to the
                // first list entry.
                curAtFlw = m_curRow;

                // A row at or past the list end leaves splTxt at double.MaxValue, so nothing is
                // stored. For example, with {500, 1000} and m_curRow 1, splTxt becomes 1000.
                if (princt_hor.Length > curAtFlw && princt_hor.Length > 0) {
                    splTxt = curAtFlw != -1 ? princt_hor[curAtFlw] : princt_hor[0];
                }

                // The picked horizontal value is stored only when it really changes, and only then
                // does ath_front_main_defaults0 run; the head and sill pick branches never call
                // it.
                if (splTxt != double.MaxValue && splTxt != splice_hor) {

                    obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
                    cfgSet(obj, splTxt);

                    ath_front_main_defaults0();
                }

                // m_curRow equal to the list length is the row just past the last entry, such as
                // row 2 for {500, 1000}, and the picked value is then cleared with null.
                if (curAtFlw == princt_hor.Length) {
                    obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
                    cfgSet(obj, null);
                }

                // The refill runs on every pick, even when nothing was stored.
                ath_front_main_splice_defaults();

            } else if (key == "splice_height") {

                // Starts as the picked value; getVal then reads column 0 of the grid's current row
                // into it.
                double values = splice_hor;
                dgv_splice_lst.getVal(dgv_splice_lst.CurrentRow.Index, 0, ref values);

                // If values is still double.MaxValue, the list and picked value are left untouched
                // and no refill happens.
                if (values != double.MaxValue) {
                    double[] princt_hor_ = new double[0];
                    if (values != double.MaxValue) {
                        if (princt_hor.Length > 0) {
                            int row = int.MaxValue;
                            row = dgv_splice_lst.CurrentRow.Index;
                            // If the edited row is inside the list and its number changed, there
                            // are two cases. A number not yet listed replaces that row's entry. A
                            // number already listed drops the row, so no duplicate appears. For
                            // example, with {500, 1000}, setting row 1 to 800 gives {500, 800},
                            // but setting it to 500 gives {500}.
                            if (row < princt_hor.Length && princt_hor[row] != values) {
                                princt_hor_ = new double[princt_hor.Length];
                                princt_hor.CopyTo(princt_hor_, 0);
                                if (Array.IndexOf(princt_hor, values) == -1) {
                                    princt_hor_[row] = values;
                                } else {
                                    princt_hor_ = CplArray.RemoveAt(princt_hor, row);
                                }
                            } else if (Array.IndexOf(princt_hor, values) == -1) {
                                // Reached only for a row at or past the list end. A number not yet
                                // listed is put at index 0, and the sort below puts it in place.
                                // For example, entering 700 on row 2 of {500, 1000} gives {500,
                                // 700, 1000}.
                                princt_hor_ = new double[princt_hor.Length + 1];
                                princt_hor_ = CplArray.InsertAt(princt_hor, 0, values);
                            }
                            else if (Array.IndexOf(princt_hor, values) != -1) {
                                // A number that is already listed and entered on a new row leaves
                                // the list as a plain copy.
                                princt_hor_ = new double[princt_hor.Length];
                                if (princt_hor.Length > 0) {
                                    princt_hor.CopyTo(princt_hor_, 0);
                                }
                            }
                        } else {
                            // An empty list becomes just the entered number.
                            princt_hor_ = new double[] { values };
                        }
                    } else {
                        princt_hor_ = new double[princt_hor.Length];
                        if (princt_hor.Length > 0) {
                            princt_hor.CopyTo(princt_hor_, 0);
                        }
                    }

                    // Ascending order is what the grid rows and the next/previous choice in the
                    // remove branch rely on.
                    Array.Sort(princt_hor_);

                    if (princt_hor_ != princt_hor) {
                        obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
                        // The entered number also becomes the picked value, so the refill selects
                        // its row.
                        if (values != double.MaxValue)
                            cfgSet(obj, values);

                        obj = new object[] { "ROUGH", "SPLICE", "HOR" };
                        // The list is written before the refill, so ath_front_main_splice_defaults
                        // reads the new one.
                        dfp.lobjSet(obj, princt_hor_);

                        ath_front_main_defaults0();
                        ath_front_main_splice_defaults();
                    }
                }
            } else if (key == "splice_rem") {
                // Picks the value to select after removal. It takes the next entry if one follows,
                // else the previous one, and -1.0 when the removed entry was the only one. For
                // example, in {500, 700, 1000}, removing 700 picks 1000 and removing 1000 picks
                // 700.
                double selRow = double.MaxValue;
                int curIndex = Array.IndexOf(princt_hor, splice_hor);
                if (curIndex != -1 && curIndex != princt_hor.Length - 1) {
                    selRow = princt_hor[curIndex + 1];
                } else if (curIndex == 0) {
                    selRow = -1.0;
                } else if (curIndex > 0) {
                    selRow = princt_hor[curIndex - 1];
                }
                double[] princt_hor_ = CplArray.Remove(princt_hor, splice_hor);
                Array.Sort(princt_hor_);
                obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
                // If the picked value is not in the list, selRow stays double.MaxValue and the old
                // picked value is kept.
                if (selRow != double.MaxValue)
                    cfgSet(obj, selRow);
                obj = new object[] { "ROUGH", "SPLICE", "HOR" };
                dfp.lobjSet(obj, princt_hor_);

                // Both refreshes run after a horizontal removal, as after a horizontal edit.
                ath_front_main_defaults0();
                ath_front_main_splice_defaults();

            } else if (key == "head_lst") {



                double splTxt = double.MaxValue;
                int curAtFlw = -1;
                curAtFlw = m_curRow;

                // Same row-to-value rule as the horizontal list, but on the unsorted, unfiltered
                // head list.
                if (princt_head.Length > curAtFlw && princt_head.Length > 0) {
                    splTxt = curAtFlw != -1 ? princt_head[curAtFlw] : princt_head[0];
                }

                // A double.MaxValue result is never stored here, and ath_front_main_defaults0 is
                // not called.
                if (splTxt != splice_head) {
                    obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
                    if (splTxt != double.MaxValue)
                        cfgSet(obj, splTxt);
                }
                // The row just past the last head entry clears the picked head value.
                if (curAtFlw == princt_head.Length) {
                    obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
                    cfgSet(obj, null);
                }
                ath_front_main_splice_defaults();

            } else if (key == "head_dist") {

                // Same merge as splice_height, applied to the head grid. Afterwards only the
                // splice refill runs.
                double values = splice_head;
                dgv_head_lst.getVal(dgv_head_lst.CurrentRow.Index, 0, ref values);

                if (values != double.MaxValue) {
                    double[] princt_head_ = new double[0];
                    if (values != double.MaxValue) {
                        if (princt_head.Length > 0) {
                            int row = int.MaxValue;
                            row = dgv_head_lst.CurrentRow.Index;
                            // For example, with {200, 400}, setting row 0 to 400 drops row 0 and
                            // leaves {400}.
                            if (row < princt_head.Length && princt_head[row] != values) {
                                princt_head_ = new double[princt_head.Length];
                                princt_head.CopyTo(princt_head_, 0);
                                if (Array.IndexOf(princt_head, values) == -1) {
                                    princt_head_[row] = values;
                                }
                                else {
                                    princt_head_ = CplArray.RemoveAt(princt_head, row);
                                }
                            }
                            else if (Array.IndexOf(princt_head, values) == -1) {
                                princt_head_ = new double[princt_head.Length + 1];
                                // A new head number is put at the front and then sorted into
                                // place.
                                princt_head_ = CplArray.InsertAt(princt_head, 0, values);
                            }
                            else if (Array.IndexOf(princt_head, values) != -1) {
                                princt_head_ = new double[princt_head.Length];
                                if (princt_head.Length > 0) {
                                    princt_head.CopyTo(princt_head_, 0);
                                }
                            }
                        }
                        else {
                            princt_head_ = new double[] { values };
                        }
                    }
                    else {
                        princt_head_ = new double[princt_head.Length];
                        if (princt_head.Length > 0) {
                            princt_head.CopyTo(princt_head_, 0);
                        }
                    }

                    Array.Sort(princt_head_);

                    // The new list and picked value are written only inside this block, and only
                    // then does the refill run.
                    if (princt_head_ != princt_head) {
                        obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
                        if (values != double.MaxValue)
                            cfgSet(obj, values);

                        obj = new object[] { "ROUGH", "SPLICE", "HEAD" };
                        dfp.lobjSet(obj, princt_head_);

                        ath_front_main_splice_defaults();
                    }
                }

            }
            else if (key == "head_rem") {
                double selRow = double.MaxValue;
                // Same next/previous rule as horizontal removal; for example, removing 200 from
                // {200} picks -1.0.
                int curIndex = Array.IndexOf(princt_head, splice_head);
                if (curIndex != -1 && curIndex != princt_head.Length - 1) {
                    selRow = princt_head[curIndex + 1];
                }
                else if (curIndex == 0) {
                    selRow = -1.0;
                }
                else if (curIndex > 0) {
                    selRow = princt_head[curIndex - 1];
                }
                // The remaining head entries are sorted before they are written back.
                double[] princt_head_ = CplArray.Remove(princt_head, splice_head);
                Array.Sort(princt_head_);
                obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
                if (selRow != double.MaxValue)
                    cfgSet(obj, selRow);
                obj = new object[] { "ROUGH", "SPLICE", "HEAD" };
                dfp.lobjSet(obj, princt_head_);

                ath_front_main_splice_defaults();
            } else if (key == "sill_lst") {

                double splTxt = double.MaxValue;
                int curAtFlw = -1;
                curAtFlw = m_curRow;

                // The sill branches mirror the head branches step for step, using dgv_sill_lst and
                // the SILL keys.
                if (princt_sill.Length > curAtFlw && princt_sill.Length > 0) {
                    splTxt = curAtFlw != -1 ? princt_sill[curAtFlw] : princt_sill[0];
                }


                // As with head, the picked sill value is stored only when it changed and is not
                // double.MaxValue.
                if (splTxt != splice_sill) {
                    obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
                    if (splTxt != double.MaxValue)
                        cfgSet(obj, splTxt);
                }
                if (curAtFlw == princt_sill.Length) {
                    obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
                    cfgSet(obj, null);
                }
                ath_front_main_splice_defaults();
            } else if (key == "sill_dist") {

                double values = splice_sill;
                // The edited sill cell is read from column 0 of the current row, as for the other
                // two grids.
                dgv_sill_lst.getVal(dgv_sill_lst.CurrentRow.Index, 0, ref values); 

                if (values != double.MaxValue) {
                    double[] princt_sill_ = new double[0];
                    if (values != double.MaxValue) {
                        if (princt_sill.Length > 0) {
                            int row = int.MaxValue;
                            row = dgv_sill_lst.CurrentRow.Index;
                            // For example, with {100, 300}, setting row 1 to 250 gives {100, 250},
                            // and setting it to 100 gives {100}.
                            if (row < princt_sill.Length && princt_sill[row] != values) {
                                princt_sill_ = new double[princt_sill.Length];
                                princt_sill.CopyTo(princt_sill_, 0);
                                if (Array.IndexOf(princt_sill, values) == -1) {
                                    princt_sill_[row] = values;
                                } else {
                                    princt_sill_ = CplArray.RemoveAt(princt_sill, row);
                                }
                            } else if (Array.IndexOf(princt_sill, values) == -1) {
                                princt_sill_ = new double[princt_sill.Length + 1];
                                // A number entered on a new sill row is added at the front and
                                // ordered by the sort below.
                                princt_sill_ = CplArray.InsertAt(princt_sill, 0, values);
                            } else if (Array.IndexOf(princt_sill, values) != -1) {
                                princt_sill_ = new double[princt_sill.Length];
                                if (princt_sill.Length > 0) {
                                    princt_sill.CopyTo(princt_sill_, 0);
                                }
                            }
                        } else {
                            princt_sill_ = new double[] { values };
                        }
                    } else {
                        princt_sill_ = new double[princt_sill.Length];
                        if (princt_sill.Length > 0) {
                            princt_sill.CopyTo(princt_sill_, 0);
                        }
                    }

                    Array.Sort(princt_sill_);

                    if (princt_sill_ != princt_sill) {
                        obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
                        if (values != double.MaxValue)
                            cfgSet(obj, values);

                        obj = new object[] { "ROUGH", "SPLICE", "SILL" };
                        dfp.lobjSet(obj, princt_sill_);

                        ath_front_main_splice_defaults();
                    }
                }
            } else if (key == "sill_rem") {
                double selRow = double.MaxValue;
                // Removing the last sill entry picks the previous one; for example, removing 300
                // from {100, 300} picks 100.
                int curIndex = Array.IndexOf(princt_sill, splice_sill);
                if (curIndex != -1 && curIndex != princt_sill.Length - 1) {
                    selRow = princt_sill[curIndex + 1];
                } else if (curIndex == 0) {
                    selRow = -1.0;
                } else if (curIndex > 0) {
                    selRow = princt_sill[curIndex - 1];
                }
                double[] princt_sill_ = CplArray.Remove(princt_sill, splice_sill);
                Array.Sort(princt_sill_);
                obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
                if (selRow != double.MaxValue)
                    cfgSet(obj, selRow);
                obj = new object[] { "ROUGH", "SPLICE", "SILL" };
                dfp.lobjSet(obj, princt_sill_);

                ath_front_main_splice_defaults();

            }

            // Closes the pointer opened at the top; reached for every key once the guard has
            // passed.
            close(ref dfp);
        }

        //------------------------------------------------
        private void ath_front_main_splice_defaults() {
            // This stays true until the last line, so ath_front_main_splice_action ignores any
            // call made while the grids are rebuilt.
            m_defaults_is_running = true;

            object[] obj;

            Ename ent = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            if (editObj(ref ent, "FRONT"))
                dfp = open(kObj, kReadWrite, ent);

            // get param

            double height = double.MaxValue;       // hgth oeffnung / Hoehe 
            obj = new object[] { "ROUGH", "HEIGHT" };
            dfp.lobjGet(obj, ref height);

            double width = double.MaxValue;        // wdth oeffnung / Breite
            obj = new object[] { "ROUGH", "WIDTH" };
            dfp.lobjGet(obj, ref width);

            double[] princt_hor = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "HOR" };
            dfp.lobjGet(obj, ref princt_hor);
            // The same zero removal and sort as in ath_front_main_splice_action, so row indexes
            // mean the same thing in both methods.
            if (princt_hor.Length > 0)
                while (Array.IndexOf(princt_hor, 0.0) != -1)
                    princt_hor = CplArray.Remove(princt_hor, 0.0);
            Array.Sort(princt_hor);

            double splice_hor = double.MaxValue;    //  Stoss an Regelfeld
            obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
            cfgGet(obj, ref splice_hor);

            double[] princt_head = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "HEAD" };
            dfp.lobjGet(obj, ref princt_head);

            double splice_head = double.MaxValue;    //  Stoss an Kämpfer
            obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
            cfgGet(obj, ref splice_head);


            double[] princt_sill = new double[0];
            obj = new object[] { "ROUGH", "SPLICE", "SILL" };
            dfp.lobjGet(obj, ref princt_sill);

            double splice_sill = double.MaxValue;    //  Stoss an Bruestung
            obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
            cfgGet(obj, ref splice_sill);


            // Each picked value is written back unchanged when one is set; the double.MaxValue
            // marker is never written.
            obj = new object[] { "*FRONT*", "SPLICE", "HOR" };
            if (splice_hor != double.MaxValue)
                cfgSet(obj, splice_hor);

            obj = new object[] { "*FRONT*", "SPLICE", "HEAD" };
            if (splice_head != double.MaxValue)
                cfgSet(obj, splice_head);

            obj = new object[] { "*FRONT*", "SPLICE", "SILL" };
            if (splice_sill != double.MaxValue)
                cfgSet(obj, splice_sill);

            bool head = false;
            string tra_head = "";
            dfp.lobjGet(new object[] { "TRANSOM", "HEAD", "STYLE" }, ref tra_head);
            // The head grid is enabled only when TRANSOM/HEAD/STYLE reads exactly "STORE"; an
            // empty or different string disables it.
            head = tra_head == "STORE";


            bool sill = false;
            string tra_sill = "";
            dfp.lobjGet(new object[] { "TRANSOM", "SILL", "STYLE" }, ref tra_sill);
            // The sill grid follows the same "STORE" test on TRANSOM/SILL/STYLE.
            sill = tra_sill == "STORE";


            if (princt_hor.Length > 0) {

                for (int i = 0; i < princt_hor.Length; i++)
                {
                    // Rows are overwritten in place by index, and RemoveLinesFrom then drops the
                    // rows from index princt_hor.Length on.
                    dgv_splice_lst.UpdateLine(i, new object[] { princt_hor[i] });
                }
                dgv_splice_lst.RemoveLinesFrom(princt_hor.Length);


                // The row holding the picked value becomes current and selected unless rowChanged
                // is set. A picked value that is not in the list selects nothing.
                int row = -1;
                if (princt_hor.Length > 0 && Array.IndexOf(princt_hor, splice_hor) != -1)
                    row = Array.IndexOf(princt_hor, splice_hor);
                if (row != -1 && !rowChanged) {
                    dgv_splice_lst.CurrentCell = dgv_splice_lst.Rows[row].Cells[0];
                    dgv_splice_lst.CurrentCell.Selected = true;
                }

                dgv_splice_lst.Enabled = true;

                // Removal is offered only when m_curRow is set and is not the grid's last row.
                // m_curRow is shared by all three grids, so this test uses the same index for
                // each.
                if (m_curRow != -1 && m_curRow != dgv_splice_lst.RowCount - 1)
                {
                    context_splice_rem.Enabled = true;
                }
                else {
                    context_splice_rem.Enabled = false;
                }
            }
            else {
                // With no entries, rows are dropped from index 0, any row still left at index 0 is
                // deselected, and removal is switched off.
                dgv_splice_lst.RemoveLinesFrom(princt_hor.Length);
                if (dgv_splice_lst.RowCount > 0) {
                    dgv_splice_lst.Rows[0].Selected = false;
                }
                context_splice_rem.Enabled = false;
            }

            if (princt_head.Length > 0) {

                for (int i = 0; i < princt_head.Length; i++)
                {
                    dgv_head_lst.UpdateLine(i, new object[] { princt_head[i] });
                }
                // Head rows are refilled and trimmed the same way as the horizontal rows.
                dgv_head_lst.RemoveLinesFrom(princt_head.Length);


                int row = -1;
                if (princt_head.Length > 0 && Array.IndexOf(princt_head, splice_head) != -1)
                    row = Array.IndexOf(princt_head, splice_head);
                if (row != -1 && !rowChanged) {
                    dgv_head_lst.CurrentCell = dgv_head_lst.Rows[row].Cells[0];
                    dgv_head_lst.CurrentCell.Selected = true;
                }

                dgv_head_lst.Enabled = true;

                if (m_curRow != -1 && m_curRow != dgv_head_lst.RowCount - 1) {
                    context_head_rem.Enabled = true;
                }
                else {
                    context_head_rem.Enabled = false;
                }
            }
            else {
                dgv_head_lst.RemoveLinesFrom(princt_head.Length);
                if (dgv_head_lst.RowCount > 0) {
                    dgv_head_lst.Rows[0].Selected = false;
                }
                context_head_rem.Enabled = false;
            }

            // These set Enabled from the STORE test after the list code above has enabled
            // dgv_head_lst, so the test has the final say; the loop repeats the same two
            // assignments.
            gb_splice_head.Enabled = head;
            dgv_head_lst.Enabled = head;

            foreach (Control con in new Control[]{gb_splice_head,dgv_head_lst })
            {
                con.Enabled = head;
            }

            

            if (princt_sill.Length > 0) {

                for (int i = 0; i < princt_sill.Length; i++)
                {
                    dgv_sill_lst.UpdateLine(i, new object[] { princt_sill[i] });
                }
                // Sill rows are refilled and trimmed the same way as the other two grids.
                dgv_sill_lst.RemoveLinesFrom(princt_sill.Length);


                int row = -1;
                if (princt_sill.Length > 0 && Array.IndexOf(princt_sill, splice_sill) != -1)
                    row = Array.IndexOf(princt_sill, splice_sill);
                if (row != -1 && !rowChanged) {
                    dgv_sill_lst.CurrentCell = dgv_sill_lst.Rows[row].Cells[0];
                    dgv_sill_lst.CurrentCell.Selected = true;
                }

                dgv_sill_lst.Enabled = true;

                if (m_curRow != -1 && m_curRow != dgv_sill_lst.RowCount - 1) {
                    context_sill_rem.Enabled = true;
                }
                else {
                    context_sill_rem.Enabled = false;
                }
            }
            else {
                dgv_sill_lst.RemoveLinesFrom(princt_sill.Length);
                if (dgv_sill_lst.RowCount > 0) {
                    dgv_sill_lst.Rows[0].Selected = false;
                }
                context_sill_rem.Enabled = false;
            }

            // As for head, the STORE test overrides the earlier enabling of dgv_sill_lst.
            gb_splice_sill.Enabled = sill;
            dgv_sill_lst.Enabled = sill;

            // The call comes after all picked values are written back, so cfgGet("*FRONT*") hands
            // over the current picks.
            cpl_dcl_image_front1(dfp, cfgGet("*FRONT*"));

            close(ref dfp);

            // Cleared only after the pointer is closed, which lets ath_front_main_splice_action
            // respond again.
            m_defaults_is_running = false;
        }
    }
}
