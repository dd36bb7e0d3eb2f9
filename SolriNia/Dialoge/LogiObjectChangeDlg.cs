/*
 * Shows a small comparison dialog. The left column holds the offer and order read from the object
 * in the *LOGI_ELEM* OBJECT setting, and the right column holds those of the project being edited
 * as LOGI_JOB. DlgInit loads captions and help texts, then fills the four value labels through the
 * defaults routine. That routine sets m_defaults_is_running so the action handler ignores calls
 * while it runs. The static entry point shows the dialog modally and returns m_ret, which is 2
 * after the Neu button and otherwise the preset 99 unless something else sets it.
 */
using System;
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using DalreLor;

using static DalreLor.Main;

namespace SolriNia
{
    namespace Dialoge
    {
        public class LogiObjectChangeDlg : SolriNia.Basics.CplForm
        {
            private System.ComponentModel.IContainer components = null;

            public LogiObjectChangeDlg()
            {
                InitializeComponent();
                m_isInitialized = true;
            }

            public override void DlgInit()
            {


                setFormText("ATH_LOGI_141", "Projekt");
                // Keeps a non-empty help topic and turns a null or empty one into an empty string,
                // so later code never sees null here.
                m_helpTopic = (m_helpTopic != null) && (m_helpTopic.Length > 0) ? m_helpTopic : "";
                m_bez = "LOGI_OBJECT_CHANGE";
                setRscMAP();
                setHelpMAP();
                ath_logi_object_change_defaults();

            }



            private void setRscMAP()
            {

                // Each map entry pairs a control name with a message key and the German text used
                // when the key has no message.
                RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_LOGI_109", "Angebot"));
                RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_OBJ_113", "Auftrag"));
                RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_LOGI_149", "Bisher"));
                RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_LOGI_150", "Neu"));
                RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_LOGI_151", "Umbenennen"));
                RSC_MAP.Add(new CtrlResourceItem(btn_new.Name, "ATH_LOGI_150", "Neu"));
                RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

                // Applies all collected caption entries to the form's controls in one pass.
                upd("RSC", Controls);

            }

            private void setHelpMAP()
            {

                HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

                HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
                HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));


            }



            private void btn_new_Click(object sender, EventArgs e)
            {
                ath_logi_object_change_action("new");
            }




            private void ath_logi_object_change_action(string key)
            {
                
                // Returns at once while the defaults routine is filling the labels.
                if (m_defaults_is_running)
                {
                    return;
                }



                if (key == "new")
                {
                    // Result code 2 tells the caller of ath_logi_object_change that the Neu button
                    // ended the dialog.
                    m_ret = 2;
                    Close();
                }


            }







            private void ath_logi_object_change_defaults()
            {
                m_defaults_is_running = true;


                Ename objOld = new Ename();
                // The previous values come from the object stored under *LOGI_ELEM* OBJECT;
                // whatever lobjGet leaves in the strings is shown as is.
                cfgGet(new object[] { "*LOGI_ELEM*", "OBJECT" }, ref objOld);
                DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, objOld, null);

                string offerOld = "";
                fp.lobjGet("OFFER", ref offerOld);

                string orderOld = "";
                fp.lobjGet("JOB", ref orderOld);




                Ename objJob = new Ename();
                // Stays a fresh, unopened pointer when editObj finds no LOGI_JOB object, and the
                // two lookups below then run against it.
                DtaFilePointer fpJob = new DtaFilePointer();

                if (editObj(ref objJob, "LOGI_JOB"))
                {
                    fpJob = DtaFilePointer.open(DtaType.OBJDATA, DtaFilePointer.kReadWrite, (object)objJob, null);
                }

                string offer = "";
                fpJob.lobjGet("OFFER", ref offer);

                string order = "";
                fpJob.lobjGet("JOB", ref order);



                lbl_offer.Text = offer;
                lbl_order.Text = order;

                lbl_old_offer.Text = offerOld;
                lbl_old_order.Text = orderOld;


                // Both pointers are closed only after the labels are set, job pointer first; the
                // flag is cleared last so the action handler responds again.
                DtaFilePointer.close(ref fpJob);
                DtaFilePointer.close(ref fp); 
                m_defaults_is_running = false;

            }






            public static int ath_logi_object_change()
            {




                LogiObjectChangeDlg dialog = new LogiObjectChangeDlg();
                // Preset before showing; if nothing changes it while the dialog is open, 99 is
                // what the caller receives.
                dialog.m_ret = 99;
                dialog.ShowDialog();




                return dialog.m_ret;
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
            /// Lays out the labels as a grid inside groupBox1: row captions at x 25, old values
            /// under Bisher at x 131 and new values under Neu at x 226, with Auftrag on the row at
            /// y 50 and Angebot at y 75; btn_new sits in panel4 between OK and Cancel.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiObjectChangeDlg));
                this.btn_new = new System.Windows.Forms.Button();
                this.lbl2 = new System.Windows.Forms.Label();
                this.lbl1 = new System.Windows.Forms.Label();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.lbl4 = new System.Windows.Forms.Label();
                this.lbl_order = new System.Windows.Forms.Label();
                this.lbl_offer = new System.Windows.Forms.Label();
                this.lbl3 = new System.Windows.Forms.Label();
                this.lbl_old_order = new System.Windows.Forms.Label();
                this.lbl_old_offer = new System.Windows.Forms.Label();
                this.panel4.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel4
                // 
                this.panel4.Controls.Add(this.btn_new);
                this.panel4.Location = new System.Drawing.Point(23, 141);
                this.panel4.Size = new System.Drawing.Size(340, 24);
                this.panel4.TabIndex = 0;
                this.panel4.Controls.SetChildIndex(this.btn_Cancel, 0);
                this.panel4.Controls.SetChildIndex(this.btn_new, 0);
                this.panel4.Controls.SetChildIndex(this.btn_OK, 0);
                this.panel4.Controls.SetChildIndex(this.btn_Help, 0);
                // 
                // btn_OK
                // 
                this.btn_OK.Location = new System.Drawing.Point(0, 1);
                this.btn_OK.Size = new System.Drawing.Size(107, 23);
                this.btn_OK.Text = "Umbenennen";
                // 
                // btn_Cancel
                // 
                this.btn_Cancel.Location = new System.Drawing.Point(188, 1);
                this.btn_Cancel.TabIndex = 2;
                // 
                // btn_Help
                // 
                this.btn_Help.Location = new System.Drawing.Point(265, 1);
                this.btn_Help.TabIndex = 3;
                // 
                // btn_new
                // 
                this.btn_new.Location = new System.Drawing.Point(110, 1);
                this.btn_new.Name = "btn_new";
                this.btn_new.Size = new System.Drawing.Size(75, 23);
                this.btn_new.TabIndex = 1;
                this.btn_new.Text = "Neu";
                this.btn_new.UseVisualStyleBackColor = true;
                this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
                // 
                // lbl2
                // 
                this.lbl2.AutoSize = true;
                this.lbl2.Location = new System.Drawing.Point(25, 50);
                this.lbl2.Name = "lbl2";
                this.lbl2.Size = new System.Drawing.Size(41, 13);
                this.lbl2.TabIndex = 2;
                this.lbl2.Text = "Auftrag";
                // 
                // lbl1
                // 
                this.lbl1.AutoSize = true;
                this.lbl1.Location = new System.Drawing.Point(25, 75);
                this.lbl1.Name = "lbl1";
                this.lbl1.Size = new System.Drawing.Size(47, 13);
                this.lbl1.TabIndex = 5;
                this.lbl1.Text = "Angebot";
                // 
                // groupBox1
                // 
                this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.groupBox1.Controls.Add(this.lbl4);
                this.groupBox1.Controls.Add(this.lbl_order);
                this.groupBox1.Controls.Add(this.lbl_offer);
                this.groupBox1.Controls.Add(this.lbl3);
                this.groupBox1.Controls.Add(this.lbl_old_order);
                this.groupBox1.Controls.Add(this.lbl_old_offer);
                this.groupBox1.Controls.Add(this.lbl2);
                this.groupBox1.Controls.Add(this.lbl1);
                this.groupBox1.Location = new System.Drawing.Point(12, 12);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(351, 119);
                this.groupBox1.TabIndex = 1;
                this.groupBox1.TabStop = false;
                // 
                // lbl4
                // 
                this.lbl4.AutoSize = true;
                this.lbl4.Location = new System.Drawing.Point(226, 25);
                this.lbl4.Name = "lbl4";
                this.lbl4.Size = new System.Drawing.Size(27, 13);
                this.lbl4.TabIndex = 1;
                this.lbl4.Text = "Neu";
                // 
                // lbl_order
                // 
                this.lbl_order.AutoSize = true;
                this.lbl_order.Location = new System.Drawing.Point(226, 50);
                this.lbl_order.Name = "lbl_order";
                this.lbl_order.Size = new System.Drawing.Size(31, 13);
                this.lbl_order.TabIndex = 4;
                this.lbl_order.Text = "order";
                // 
                // lbl_offer
                // 
                this.lbl_offer.AutoSize = true;
                this.lbl_offer.Location = new System.Drawing.Point(226, 75);
                this.lbl_offer.Name = "lbl_offer";
                this.lbl_offer.Size = new System.Drawing.Size(28, 13);
                this.lbl_offer.TabIndex = 7;
                this.lbl_offer.Text = "offer";
                // 
                // lbl3
                // 
                this.lbl3.AutoSize = true;
                this.lbl3.Location = new System.Drawing.Point(131, 25);
                this.lbl3.Name = "lbl3";
                this.lbl3.Size = new System.Drawing.Size(36, 13);
                this.lbl3.TabIndex = 0;
                this.lbl3.Text = "Bisher";
                // 
                // lbl_old_order
                // 
                this.lbl_old_order.AutoSize = true;
                this.lbl_old_order.Location = new System.Drawing.Point(131, 50);
                this.lbl_old_order.Name = "lbl_old_order";
                this.lbl_old_order.Size = new System.Drawing.Size(51, 13);
                this.lbl_old_order.TabIndex = 3;
                this.lbl_old_order.Text = "old_order";
                // 
                // lbl_old_offer
                // 
                this.lbl_old_offer.AutoSize = true;
                this.lbl_old_offer.Location = new System.Drawing.Point(131, 75);
                this.lbl_old_offer.Name = "lbl_old_offer";
                this.lbl_old_offer.Size = new System.Drawing.Size(48, 13);
                this.lbl_old_offer.TabIndex = 6;
                this.lbl_old_offer.Text = "old_offer";
                // 
                // LogiObjectChangeDlg
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(360, 163);
                this.Controls.Add(this.groupBox1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MinimumSize = new System.Drawing.Size(376, 199);
                this.Name = "AthLogiObjectChangeDlg";
                this.Text = "Projekt";
                this.Controls.SetChildIndex(this.panel4, 0);
                this.Controls.SetChildIndex(this.groupBox1, 0);
                this.panel4.ResumeLayout(false);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);

            }

            #endregion

            private System.Windows.Forms.Button btn_new;
            private System.Windows.Forms.Label lbl2;
            private System.Windows.Forms.Label lbl1;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.Label lbl4;
            private System.Windows.Forms.Label lbl_order;
            private System.Windows.Forms.Label lbl_offer;
            private System.Windows.Forms.Label lbl3;
            private System.Windows.Forms.Label lbl_old_order;
            private System.Windows.Forms.Label lbl_old_offer;
        }
    }
}
