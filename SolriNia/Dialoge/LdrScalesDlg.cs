/*
 * Lets the user build a sorted list of scale values, stored as the LDR config entry, by copying
 * entries from the drawing's scale list, and hands that list back. All state lives in the config
 * section "*LDR_SCALES*" under the keys LDR, ACT_LDR, ACT_IDX and INIT; the static menu method
 * seeds it before showing the dialog and reads LDR back after OK. DlgInit runs defaults0 to fill
 * the right-hand list and settle ACT_IDX, then defaults to redraw the left list, the text box and
 * the button states. Every control event goes through action, which reloads the config, applies
 * one change, writes it back and calls defaults. m_defaults_is_running stops the events fired
 * during these redraws from re-entering action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
    public class LdrScalesDlg : SolriNia.Basics.CplForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rows are inserted in the same order as acadScaleList, so a row index is also an index
        /// into that list and into ACT_IDX.
        /// </summary>
        private System.Windows.Forms.ListBox lb_scales;
        private System.Windows.Forms.Label lbl_scale;
        /// <summary>
        /// Shows the factor of the scale at ACT_IDX; typing a factor here selects the matching
        /// scale on validation.
        /// </summary>
        private SolriNia.Controls.cplTextBox tb_scale;
        private System.Windows.Forms.Button btn_rem;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Label lbl_scales;
        private System.Windows.Forms.Label lbl_ldr;
        /// <summary>
        /// Rows mirror the LDR config array one to one by index, which lets action map
        /// SelectedIndex straight back to an LDR value.
        /// </summary>
        private System.Windows.Forms.ListBox lb_ldr;

        public LdrScalesDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_DCL_DIM_109", "Beschriftungsmaßstäbe");

            m_helpTopic = "~_LDR_SCALES";
            m_bez = "LDR_SCALES";

            setRscMAP();
            setHelpMAP();

            // Sets tb_scale up as a float field with two decimals, so getVal and setVal in action
            // and defaults handle numbers, not raw text.
            var editFlags = new SolriNia.Controls.cplEditProp();
            editFlags.type = SolriNia.Controls.cplTextBox.type.kFloat;
            editFlags.prec = 2;
            editFlags.baseUnits = DalreLor.lUnit.kActive;
            tb_scale.setEditFlags(editFlags);

            // defaults0 must run first: it fills lb_scales and stores ACT_IDX, and defaults only
            // selects ACT_IDX when it is within lb_scales.Items.Count.
            defaults0();
            defaults();
        }

        private void setRscMAP()
        {
            // Each entry pairs a control name with a message key and a fallback text; upd then
            // applies the map to the form's controls.
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl_ldr.Name, "ATH_DCL_TYPE_004", "Beschriftung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl_scales.Name, "ATH_DCL_DRAW_115", "Maßstab"));

            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl_scale.Name, "CPL_DCL_096", "Faktor"));

            upd("RSC", this.Controls);
        }

        private void setHelpMAP()
        {
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void lb_ldr_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("ldr");
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            action("add");
        }

        private void btn_rem_Click(object sender, EventArgs e)
        {
            action("rem");
        }

        private void lb_scales_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("scales");
        }

        private void tb_scale_Validating(object sender, CancelEventArgs e)
        {
            action("scale");
        }

        private void action(string key)
        {
            // Filling or reselecting the list boxes inside defaults0 and defaults raises
            // SelectedIndexChanged; without this guard each redraw would start another action and
            // overwrite the config mid-update.
            if (m_defaults_is_running)
                return;

            double[] LDR = new double[] { };
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "LDR" }, ref LDR);

            double ACT_LDR = -1.0;
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, ref ACT_LDR);

            // A stale or missing ACT_LDR falls back to the first, smallest, entry, so "rem" and
            // "ldr" always act on a listed value while LDR is not empty.
            if (!CplArray.Contains(LDR, ACT_LDR)&& LDR.Length>0)
                ACT_LDR = LDR[0];


            var scaleList = DalreLor.Main.acadScaleList();
            var scales = scaleList.Select(scaleDef => scaleDef.m_scale).ToArray();

            int ACT_IDX = -1;
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, ref ACT_IDX);
            // For a double array, ElementAtOrDefault yields 0.0 when ACT_IDX is -1 or out of
            // range, so ACT_SCALE is 0.0 when no scale is chosen.
            double ACT_SCALE = scales.ElementAtOrDefault(ACT_IDX);


            //**** select ldr from list
            if (key == "ldr")
            {
                int selidx = lb_ldr.SelectedIndex;
                // Relies on lb_ldr rows matching LDR by index, as built in defaults.
                double selldr = LDR[selidx];

                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, selldr);
                defaults();

                return;
            }


            //**** add ldr
            if (key == "add")
            {
                // With ACT_IDX -1 or past the end no scale is chosen, so nothing is added.
                if (ACT_IDX < 0 || ACT_IDX >= scales.Length)
                    return;
                // Sorting keeps LDR ascending, which both the list display and the "rem" rule of
                // taking the next entry depend on. The newly added value becomes ACT_LDR, so
                // defaults selects it.
                LDR = cpl.lst_cons_uniq(ACT_SCALE, LDR, 0.01);
                Array.Sort(LDR);

                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, ACT_SCALE);
                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "LDR" }, LDR);
                defaults();

                return;
            }


            //**** rem ldr
            if (key == "rem")
            {
                // Picks the entry after ACT_LDR as the next selection. Example: LDR {0.5, 1, 2}
                // with ACT_LDR 1 gives ldrRem 2 and leaves {0.5, 2}. With ACT_LDR 2 there is no
                // next entry, so the block below removes 2 first and takes the new last entry, 1.
                double ldrRem = -1.0;
                if (CplArray.Contains(LDR,ACT_LDR) && LDR.Length > CplArray.IndexOf(LDR, ACT_LDR) + 1)
                    ldrRem = LDR[CplArray.IndexOf(LDR, ACT_LDR) + 1];

                // -1.0 acts as the "nothing found" marker here, as in ACT_LDR's initial value.
                if (ldrRem == -1.0)
                {
                    if (CplArray.Contains(LDR, ACT_LDR))
                        LDR = CplArray.Remove(LDR, ACT_LDR);

                    if (LDR.Length > 0)
                        ldrRem = LDR[LDR.Length - 1];
                }

                if (CplArray.Contains(LDR, ACT_LDR))
                    LDR = CplArray.Remove(LDR, ACT_LDR);

                // When the list ends up empty, both keys are written as null. defaults then reads
                // ACT_LDR as -1.0, which disables lb_ldr and btn_rem.
                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, ldrRem == -1.0 ? null : (object)ldrRem);
                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "LDR" }, LDR.Length == 0 ? null : (object)LDR);
                defaults();

                return;
            }


            //**** select scale from list
            if (key == "scales")
            {
                // Any SelectedIndex outside the scale list, including -1 when nothing is selected,
                // is stored as ACT_IDX -1.
                int sel = Enumerable.Range(0, scaleList.Length).Contains(lb_scales.SelectedIndex) 
                        ? lb_scales.SelectedIndex 
                        : -1;

                ACT_SCALE = scaleList.ElementAtOrDefault(sel).m_scale;
                DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, sel);

                var form = getFormat();
                // The text box is filled the same way in defaults0 and defaults: with format 2 the
                // text is written directly with up to two decimals (2.5 shows "2.5", 100 shows
                // "100"); otherwise setVal formats it.
                if (form == 2)
                    tb_scale.Text = string.Format("{0:0.##}", ACT_SCALE);
                else
                    tb_scale.setVal(ACT_SCALE);

                // A scale already in LDR cannot be added twice, so the add button is disabled for
                // it.
                btn_add.Enabled = CplArray.Contains(LDR, ACT_SCALE) ? false : true;
                return;
            }


            //**** manual set new scale via text
            if (key == "scale")
            {
                // Starts from ACT_SCALE, so the current value stays in place if getVal leaves the
                // variable unchanged.
                double newScale = ACT_SCALE;
                tb_scale.getVal(ref newScale);

                // Only a factor found in the drawing's scale list is accepted; any other typed
                // value is replaced by the -1.0 marker, and the user is warned.
                if (!CplArray.Contains(scales, newScale))
                    newScale = -1.0;

                if (newScale != -1)
                {
                    ACT_IDX = CplArray.IndexOf(scales, newScale);
                    DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, ACT_IDX);
                    defaults();
                }
                else
                {
                    string msg = DalreLor.Main.msgGet("ATH_CS_LDR_001", "Kein Maßstab gefunden");
                    MessageBox.Show(msg, DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Puts the previous factor back into the box after a rejected entry.
                    var form = getFormat();
                    if (form == 2)
                        tb_scale.Text = string.Format("{0:0.##}", ACT_SCALE);
                    else
                        tb_scale.setVal(ACT_SCALE);
                }
            }
        }

        private void defaults0()
        {
            m_defaults_is_running = true;

            // Scale definitions are read afresh on each call, so ACT_IDX indexes this list as it
            // is now.
            var scaleList = DalreLor.Main.acadScaleList();                 // ModelScaleList

            int ACT_IDX = -1;
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, ref ACT_IDX);  // LDR-Maßstab ist aktiv

            lb_scales.Items.Clear();

            for (int i = 0; i < scaleList.Length; ++i)
            {
                var scaleName = scaleList[i].m_name ?? "";

                // Marks with "*" the scale whose name equals the drawing variable cannoscale, the
                // current annotation scale; a tab separates the marker from the name.
                string displayStr1 = scaleName == (string)DalreLor.Main.acadGetVar("cannoscale") ? "*" : " ";
                string displayStr = displayStr1 + "\t" + scaleName;

                lb_scales.Items.Insert(i, displayStr);

                // When no index is stored yet, the current annotation scale becomes the
                // preselected entry. The value is written back below so action and defaults see
                // the same index.
                if (ACT_IDX == -1 && scaleName == (string)DalreLor.Main.acadGetVar("cannoscale")) // falls ACT_IDX nicht von LDR Maßstab stammt
                {
                    ACT_IDX = i;
                }

            }
            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, ACT_IDX);

            // Falls back to a factor of 1.0 for the text box when ACT_IDX is not a valid row.
            double ACT_SCALE = Enumerable.Contains(Enumerable.Range(0, scaleList.Length), ACT_IDX)
                             ? scaleList[ACT_IDX].m_scale
                             : 1.0;


            var form = getFormat();
            if (form == 2)
                tb_scale.Text = string.Format("{0:0.##}", ACT_SCALE);
            else
                tb_scale.setVal(ACT_SCALE);

            m_defaults_is_running = false;
        }

        private void defaults()
        {
            m_defaults_is_running = true;

            int INIT = 0;
            // INIT holds the MAP_LDR_SCALES flag bits passed to menu; they decide below when
            // removal is blocked.
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "INIT" }, ref INIT);

            double[] LDR = new double[] { };
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "LDR" }, ref LDR);

            double ACT_LDR = -1.0;
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, ref ACT_LDR);

            if (!CplArray.Contains(LDR, ACT_LDR) && LDR.Length>0)
                ACT_LDR = LDR[0];

            int ACT_IDX = -1;
            DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, ref ACT_IDX);

            var scaleList = DalreLor.Main.acadScaleList() ?? new ScaleDefinition[] { };
            var ACT_SCALE = scaleList.ElementAtOrDefault(ACT_IDX).m_scale;

            // Factor of the current annotation scale: a cannoscalevalue of 0.02 gives 50. Compared
            // exactly with ACT_LDR below.
            double SCALE_PAP = 1.0 / (double)DalreLor.Main.acadGetVar("cannoscalevalue");


            // Writes back the ACT_LDR fallback chosen above, or null when LDR is empty, so later
            // reads agree with the selection shown.
            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, ACT_LDR == -1.0 ? null : (object)ACT_LDR);

            var form = getFormat();
            if (form == 2)
                tb_scale.Text = string.Format("{0:0.##}", ACT_SCALE);
            else
                tb_scale.setVal(ACT_SCALE);

            if (ACT_IDX >= 0 && ACT_IDX < lb_scales.Items.Count) lb_scales.SelectedIndex = ACT_IDX; 

            lb_ldr.Items.Clear();

            for (int i = 0; i < LDR.Length; ++i)                    // ldr scale list
            {
                // The label is the name returned by cpl.acad_scale_search for the value, or the
                // cpl.str_fromscale text when that name is empty.
                string ldr = cpl.acad_scale_search(LDR[i]);
                if (ldr.Length == 0)
                    ldr = cpl.str_fromscale(LDR[i]);

                string displayStr1 = (ldr == (string)DalreLor.Main.acadGetVar("cannoscale")) ? "*" : " ";
                string displayStr = displayStr1 + "\t" + ldr;

                lb_ldr.Items.Insert(i, displayStr);
            }

            if (ACT_LDR != -1.0)
            {
                if (CplArray.IndexOf(LDR, ACT_LDR) != -1)
                    lb_ldr.SelectedIndex = CplArray.IndexOf(LDR, ACT_LDR);

                lb_ldr.Enabled = true;
            }
            else
            {
                lb_ldr.Enabled = false;
            }

            // Removal is blocked when the list is empty, when the kOne flag is set and only one
            // entry is left, or when the kIncludePaperspace flag is set and the active entry is
            // the annotation-scale factor menu added.
            if (LDR.Length == 0)
            {
                btn_rem.Enabled = false;
            }
            else if (LDR.Length == 1 && ((int)(MAP_LDR_SCALES.kOne)) == (((int)(MAP_LDR_SCALES.kOne)) & INIT))
            {
                btn_rem.Enabled = false;
            }
            else if (((int)(MAP_LDR_SCALES.kIncludePaperspace)) == (((int)(MAP_LDR_SCALES.kIncludePaperspace)) & INIT) && ACT_LDR == SCALE_PAP)
            {
                btn_rem.Enabled = false;
            }
            else
            {
                btn_rem.Enabled = true;
            }

            btn_add.Enabled = CplArray.Contains(LDR, ACT_SCALE) ? false : true;

            m_defaults_is_running = false;
        }


        /// <summary>
        /// Seeds the config from scales and the flags in init, shows the dialog modally and returns
        /// the edited, sorted LDR array on OK, or null otherwise. With kIncludePaperspace the
        /// annotation-scale factor is added up front; with kOne it is added only when the list
        /// would otherwise be empty. Example: empty scales with init kOne and cannoscalevalue 0.02
        /// start the dialog with {50}.
        /// </summary>
        public static double[]
        menu(double[] scales, int init, string _hlp)
        {
            // An init of -1 is treated as no flags.
            if (init == -1)
                init = 0;

            double SCALE_PAP = 1.0 / (double)DalreLor.Main.acadGetVar("cannoscalevalue");

            if (((int)MAP_LDR_SCALES.kIncludePaperspace) == (((int)MAP_LDR_SCALES.kIncludePaperspace) & init))
                scales = cpl.lst_cons_uniq(SCALE_PAP, scales, 1.0E-04);

            if (scales.Length == 0 && ((int)MAP_LDR_SCALES.kOne) == (((int)MAP_LDR_SCALES.kOne) & init))
                scales = cpl.lst_cons_uniq(SCALE_PAP, scales, 1.0E-04);

            Array.Sort(scales);

            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "LDR" }, scales);
            // Clears the selection keys left over from any earlier run, so defaults0 picks the
            // current annotation scale and defaults picks the first LDR entry.
            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_SCALE" }, null);
            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_LDR" }, null);
            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "ACT_IDX" }, null);

            DalreLor.Main.cfgSet(new object[] { "*LDR_SCALES*", "INIT" }, init);


            double[] LDR_OUT = null;

            LdrScalesDlg dlg = new LdrScalesDlg();
            if ((dlg.ShowDialog()) == System.Windows.Forms.DialogResult.OK)
            {
                DalreLor.Main.cfgGet(new object[] { "*LDR_SCALES*", "LDR" }, ref LDR_OUT);
            }

            return LDR_OUT;
        }
        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LdrScalesDlg));
            this.lb_scales = new System.Windows.Forms.ListBox();
            this.lbl_scale = new System.Windows.Forms.Label();
            this.tb_scale = new SolriNia.Controls.cplTextBox();
            this.btn_rem = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.lbl_scales = new System.Windows.Forms.Label();
            this.lbl_ldr = new System.Windows.Forms.Label();
            this.lb_ldr = new System.Windows.Forms.ListBox();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(135, 322);
            this.panel4.TabIndex = 0;
            // 
            // lb_scales
            // 
            this.lb_scales.FormattingEnabled = true;
            this.lb_scales.Location = new System.Drawing.Point(214, 35);
            this.lb_scales.Name = "lb_scales";
            this.lb_scales.Size = new System.Drawing.Size(150, 251);
            this.lb_scales.TabIndex = 18;
            this.lb_scales.SelectedIndexChanged += new System.EventHandler(this.lb_scales_SelectedIndexChanged);
            // 
            // lbl_scale
            // 
            this.lbl_scale.AutoSize = true;
            this.lbl_scale.Location = new System.Drawing.Point(211, 295);
            this.lbl_scale.Name = "lbl_scale";
            this.lbl_scale.Size = new System.Drawing.Size(37, 13);
            this.lbl_scale.TabIndex = 20;
            this.lbl_scale.Tag = "";
            this.lbl_scale.Text = "Faktor";
            // 
            // tb_scale
            // 
            this.tb_scale.Location = new System.Drawing.Point(283, 292);
            this.tb_scale.Name = "tb_scale";
            this.tb_scale.Size = new System.Drawing.Size(81, 20);
            this.tb_scale.TabIndex = 19;
            this.tb_scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_scale.Validating += new System.ComponentModel.CancelEventHandler(this.tb_scale_Validating);
            // 
            // btn_rem
            // 
            this.btn_rem.Location = new System.Drawing.Point(168, 64);
            this.btn_rem.Name = "btn_rem";
            this.btn_rem.Size = new System.Drawing.Size(40, 23);
            this.btn_rem.TabIndex = 16;
            this.btn_rem.Text = ">";
            this.btn_rem.UseVisualStyleBackColor = true;
            this.btn_rem.Click += new System.EventHandler(this.btn_rem_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(168, 35);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(40, 23);
            this.btn_add.TabIndex = 15;
            this.btn_add.Text = "<";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // lbl_scales
            // 
            this.lbl_scales.AutoSize = true;
            this.lbl_scales.Location = new System.Drawing.Point(211, 12);
            this.lbl_scales.Name = "lbl_scales";
            this.lbl_scales.Size = new System.Drawing.Size(48, 13);
            this.lbl_scales.TabIndex = 17;
            this.lbl_scales.Text = "Maßstab";
            // 
            // lbl_ldr
            // 
            this.lbl_ldr.AutoSize = true;
            this.lbl_ldr.Location = new System.Drawing.Point(9, 11);
            this.lbl_ldr.Name = "lbl_ldr";
            this.lbl_ldr.Size = new System.Drawing.Size(66, 13);
            this.lbl_ldr.TabIndex = 13;
            this.lbl_ldr.Text = "Beschriftung";
            // 
            // lb_ldr
            // 
            this.lb_ldr.FormattingEnabled = true;
            this.lb_ldr.Location = new System.Drawing.Point(12, 35);
            this.lb_ldr.Name = "lb_ldr";
            this.lb_ldr.Size = new System.Drawing.Size(150, 251);
            this.lb_ldr.TabIndex = 21;
            this.lb_ldr.SelectedIndexChanged += new System.EventHandler(this.lb_ldr_SelectedIndexChanged);
            // 
            // LdrScalesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 354);
            this.Controls.Add(this.lb_ldr);
            this.Controls.Add(this.lb_scales);
            this.Controls.Add(this.lbl_scale);
            this.Controls.Add(this.tb_scale);
            this.Controls.Add(this.btn_rem);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.lbl_scales);
            this.Controls.Add(this.lbl_ldr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(378, 380);
            this.Name = "AthLdrScalesDlg";
            this.Text = "Beschriftungsmaßstäbe";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.lbl_ldr, 0);
            this.Controls.SetChildIndex(this.lbl_scales, 0);
            this.Controls.SetChildIndex(this.btn_add, 0);
            this.Controls.SetChildIndex(this.btn_rem, 0);
            this.Controls.SetChildIndex(this.tb_scale, 0);
            this.Controls.SetChildIndex(this.lbl_scale, 0);
            this.Controls.SetChildIndex(this.lb_scales, 0);
            this.Controls.SetChildIndex(this.lb_ldr, 0);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
