/*
 * Lists the stored offers of the LOGI_OFFER dictionary so that one can be picked, removed or
 * restored into the project being edited. The selected offer is tracked in the *LOGI_ELEM*
 * ACT_OFFER setting. Clicking a row writes that setting and rebuilds the list, and removal deletes
 * the current offer and moves the setting to a neighbour. The defaults routine rebuilds the list
 * from the dictionary and the setting, counts the current offer's ELEVATION entries and enables
 * removal only when there are none, while m_defaults_is_running blocks the action handler. The
 * static entry point seeds ACT_OFFER from the OBJECT setting, shows the dialog, and after a
 * double-click copies the chosen offer back into OBJECT and into the project data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using DalreLor;

using static DalreLor.Main;

namespace SolriNia
{
    namespace Dialoge
    {
        public class LogiOfferRestoreDlg : SolriNia.Basics.CplForm
        {
            private System.ComponentModel.IContainer components = null;

            public LogiOfferRestoreDlg()
            {
                InitializeComponent();
                m_isInitialized = true;
            }

            public override void DlgInit()
            {
                setFormText("ATH_LOGI_147", "Projekte");
                m_helpTopic = "";
                m_bez = "LOGI_OFFER_RESTORE";
                setRscMAP();
                setHelpMAP();
                ath_logi_offer_restore_defaults();
            }

            private void setRscMAP()
            {
                RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
                RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
                RSC_MAP.Add(new CtrlResourceItem(btn_rem.Name, "ATH_LOGI_148", "Entf"));

                upd("RSC", Controls);

            }

            private void setHelpMAP()
            {

                HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
                
                HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            }

            /// <summary>
            /// Every selection change comes through here, including those caused by the list being
            /// refilled; the guard in the action method filters out the latter.
            /// </summary>
            private void lb_offers_SelectedIndexChanged(object sender, EventArgs e)
            {
                ath_logi_offer_restore_action("offers");
            }

            private void lb_offers_DoubleClick(object sender, EventArgs e)
            {
                // Result 1 makes ath_logi_offer_restore apply the selected offer to the project.
                m_ret = 1;
                Close();
            }

            private void btn_rem_Click(object sender, EventArgs e)
            {
                ath_logi_offer_restore_action("rem");
            }

            private void ath_logi_offer_restore_action(string key)
            {
                
                // Clearing the list and setting SelectedIndex in the defaults routine raise
                // SelectedIndexChanged; returning here keeps those events from writing ACT_OFFER
                // again and recursing into the defaults routine.
                if (m_defaults_is_running)
                {
                    return;
                }

                // The dictionary and current offer are read fresh on each action, so the row index
                // is checked against the array's current length.
                Ename[] objDict = objDictDir("LOGI_OFFER");

                Ename objAct = new Ename();// *LOGI_ELEM* ACT_OFFER
                cfgGet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, ref objAct);

                if (key == "offers")
                {
                    Ename obj = new Ename();
                    int index = -1;
                    index = lb_offers.SelectedIndex;
                    if ((index != (-1)) && (index < objDict.Length))
                    {
                        obj = objDict[index];

                        // Stores the clicked offer as current, then rebuilds the list so the
                        // elevation count and the remove button follow it.
                        cfgSet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, (object)obj);
                        ath_logi_offer_restore_defaults();

                    }

                }
                else if (key == "rem")
                {

                    Ename obj = null;
                    int p = new int();

                    // Picks the offer to select after removal. If the current offer has a next
                    // entry, that entry is chosen; otherwise the choice is the last offer left
                    // once the current one is dropped from the local array. With offers A, B, C
                    // and B current, C is chosen. With C current, C is dropped and B is chosen.
                    // With A as the only offer nothing is left, and obj stays null.
                    if (CplArray.Contains<Ename>(objDict, objAct))
                    {
                        p = -1;
                        p = CplArray.IndexOf<Ename>(objDict, objAct);
                        if (p + 1 < objDict.Length)
                        {
                            obj = new Ename();
                            obj = objDict[p + 1];

                        }

                    }
                    if (obj == null)
                    {
                        if (CplArray.Contains<Ename>(objDict, objAct))
                        {

                            // Changes only the local array used to pick the successor; the stored
                            // entry is deleted through objFp below.
                            objDict = CplArray.Remove<Ename>(objDict, objAct);

                        }
                        //schwanz
                        if (objDict.Length > 0)
                        {
                            obj = new Ename();
                            obj = objDict[objDict.Length - 1];

                        }
                    }

                    // The entry deleted is always the old current offer, never the successor
                    // chosen above.
                    DtaFilePointer objFp = DtaFilePointer.open(DtaType.OBJDICT, DtaFilePointer.kReadWrite, (object)objAct, null);

                    if (objFp != null)
                    {
                        objFp.set(null, null);// key leer setzen = object löschen
                    }

                    DtaFilePointer.close(ref objFp);

                    // obj may be null here, which clears ACT_OFFER when no offer remains.
                    cfgSet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, (object)obj);

                    ath_logi_offer_restore_defaults();

                }
            }

            private void ath_logi_offer_restore_defaults()
            {
                m_defaults_is_running = true;

                
                Ename objJob = new Ename();
                DtaFilePointer fpJob = new DtaFilePointer();

                if (editObj(ref objJob, "LOGI_JOB"))
                {
                    fpJob = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)objJob, null);
                }


                //lb_offers machen ------------
                Ename[] objDict = objDictDir("LOGI_OFFER");



                Ename objAct = new Ename();// *LOGI_ELEM* ACT_OFFER
                cfgGet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, ref objAct);




                int allElevations = 0;
                //-----elevations

                DtaFilePointer fp1 = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)objAct, null);
                // Counts the keys under ELEVATION in the current offer's data after dropping the
                // empty key, so keys "", "1", "2" give a count of 2.
                DataKey key1 = new DataKey();
                key1.set("ELEVATION");

                DataItem di;
                object[] ks;
                // When the open yields null, no keys are read and the count stays 0.
                if (fp1 != null)
                {

                    di = fp1.get(key1);
                    ks = new object[] { };
                    if (di != null)
                    {
                        di.getKeyList(ref ks);

                    }

                    ks = CplArray.Remove <object> (ks, "");

                    if (ks.Length > 0)
                    {
                        allElevations = ks.Length;
                    }
                        

                }



                DtaFilePointer.close(ref fp1);


                //--------------


                int actIndex = -1;
                // Rows are added in dictionary order, so a row index matches the position in
                // objDictDir's array while the dictionary is unchanged; the row equal to ACT_OFFER
                // is selected, and none is when nothing matches.
                lb_offers.Items.Clear();
                for (int i = 0; i < objDict.Length; i++)
                {

                    
                    lb_offers.Items.Add(ath_logi_object_txt(objDict[i]));
                    if (objAct.Equals(objDict[i]))
                    {
                        actIndex = i;
                    }
                }
                if (actIndex != -1)
                {
                    lb_offers.SelectedIndex = actIndex;
                }


                lbl_elevations.Text = allElevations.ToString() + " " + DalreLor.Main.msgGet("ATH_LOGI_152", "Position");

                // Removal is offered only for an offer without elevations.
                btn_rem.Enabled = (allElevations == 0) ? true : false;

                DtaFilePointer.close(ref fpJob);
                
                m_defaults_is_running = false;

            }


            public static int ath_logi_offer_restore()
            {

                //project
                Ename objJob = new Ename();
                DtaFilePointer fpJob = new DtaFilePointer();

                if (editObj(ref objJob, "LOGI_JOB"))
                {
                    fpJob = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)objJob, null);
                }



                //offers
                Ename[] objOfferDict = objDictDir("LOGI_OFFER");


                Ename objAct = new Ename();// *LOGI_ELEM* OBJECT
                // okGetAct records whether the OBJECT setting could be read; ACT_OFFER is seeded
                // below only in that case.
                bool okGetAct = cfgGet(new object[] { "*LOGI_ELEM*", "OBJECT" }, ref objAct);
                // If OBJECT names no listed offer, the first offer is used instead: with offers A
                // and B and OBJECT naming X, ACT_OFFER starts as A.
                if ((objOfferDict != null) && (objOfferDict.Length > 0) && (CplArray.Contains<Ename>(objOfferDict, objAct) == false))
                {
                    objAct = objOfferDict[0];
                }


                
               if (okGetAct)
                {
                    cfgSet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, (object)objAct);
                }



                LogiOfferRestoreDlg dialog = new LogiOfferRestoreDlg();
                dialog.m_ret = 99;
                dialog.ShowDialog();

              

                // Only result 1 applies the choice; any other result leaves OBJECT and the project
                // data as they were.
                if (dialog.m_ret == 1)
                {
                    //offer aus act holen und in objobj eintragen

                    objAct = new Ename();// *LOGI_ELEM* ACT_OFFER

                    okGetAct = cfgGet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, ref objAct);

                    if (okGetAct)
                    {
                        cfgSet(new object[] { "*LOGI_ELEM*", "OBJECT" }, (object)objAct);
                    }



                    DtaFilePointer fpAct = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)objAct, null);


                    // With a null key, get and set address the whole record, as in the removal
                    // path, so the chosen offer's data is written into the project's record.
                    fpJob.set(null, fpAct.get(null));

                    DtaFilePointer.close(ref fpAct);



                }



                // The project pointer is closed on every path, whatever the dialog result.
                DtaFilePointer.close(ref fpJob);
                
                return dialog.m_ret;
                
            }

            /// <summary>
            /// Builds one list row from the JOB, OFFER and OBJECT values of the given object,
            /// joined by tabs: J1, tab, A2, tab, O3.
            /// </summary>
            public static string ath_logi_object_txt(Ename ename_obj)
            {

                DtaFilePointer dta_fp = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)ename_obj, null);


                //JOB
                string v_job = "";
                dta_fp.lobjGet("JOB", ref v_job);


                //OFFER
                string v_offer = "";
                dta_fp.lobjGet("OFFER", ref v_offer);


                //OBJECT
                string v_lojc = "";
                dta_fp.lobjGet("OBJECT", ref v_lojc);




                DtaFilePointer.close(ref dta_fp);



                string txt =  v_job + "\t" + v_offer + "\t" + v_lojc;
                
                if (txt.Length > 0)
                {
                    return txt;
                }

                return "";
                

            }

           

            protected override void Dispose(bool disposing)
            {
                
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Vom Windows Form-Designer generierter Code

            /// <summary>
            /// Places the list over most of the form, with the remove button and the elevation
            /// label anchored below it; the help button is hidden.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiOfferRestoreDlg));
                this.lb_offers = new System.Windows.Forms.ListBox();
                this.btn_rem = new System.Windows.Forms.Button();
                this.lbl_elevations = new System.Windows.Forms.Label();
                this.panel4.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel4
                // 
                this.panel4.Location = new System.Drawing.Point(207, 278);
                this.panel4.TabIndex = 0;
                // 
                // btn_Help
                // 
                this.btn_Help.Visible = false;
                // 
                // lb_offers
                // 
                this.lb_offers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
                this.lb_offers.FormattingEnabled = true;
                this.lb_offers.Location = new System.Drawing.Point(12, 12);
                this.lb_offers.Name = "lb_offers";
                this.lb_offers.Size = new System.Drawing.Size(346, 225);
                this.lb_offers.TabIndex = 1;
                this.lb_offers.SelectedIndexChanged += new System.EventHandler(this.lb_offers_SelectedIndexChanged);
                this.lb_offers.DoubleClick += new System.EventHandler(this.lb_offers_DoubleClick);
                // 
                // btn_rem
                // 
                this.btn_rem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
                this.btn_rem.Location = new System.Drawing.Point(308, 249);
                this.btn_rem.Name = "btn_rem";
                this.btn_rem.Size = new System.Drawing.Size(50, 23);
                this.btn_rem.TabIndex = 3;
                this.btn_rem.Tag = "";
                this.btn_rem.Text = "Entf";
                this.btn_rem.UseVisualStyleBackColor = true;
                this.btn_rem.Click += new System.EventHandler(this.btn_rem_Click);
                // 
                // lbl_elevations
                // 
                this.lbl_elevations.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
                this.lbl_elevations.AutoSize = true;
                this.lbl_elevations.Location = new System.Drawing.Point(12, 254);
                this.lbl_elevations.Name = "lbl_elevations";
                this.lbl_elevations.Size = new System.Drawing.Size(55, 13);
                this.lbl_elevations.TabIndex = 2;
                this.lbl_elevations.Text = "elevations";
                // 
                // LogiOfferRestoreDlg
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(364, 309);
                this.Controls.Add(this.lbl_elevations);
                this.Controls.Add(this.btn_rem);
                this.Controls.Add(this.lb_offers);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MinimumSize = new System.Drawing.Size(380, 345);
                this.Name = "AthLogiOfferRestoreDlg";
                this.Text = "Aufträge";
                this.Controls.SetChildIndex(this.panel4, 0);
                this.Controls.SetChildIndex(this.lb_offers, 0);
                this.Controls.SetChildIndex(this.btn_rem, 0);
                this.Controls.SetChildIndex(this.lbl_elevations, 0);
                this.panel4.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.ListBox lb_offers;
            private System.Windows.Forms.Button btn_rem;
            private System.Windows.Forms.Label lbl_elevations;
        }
    }
}
