/*
 * Edits the list of leader annotation scales stored in the program configuration under the
 * "*LDR_ANNO*" path, using the scale list and drawing variables read through Main. The
 * configuration is the only state the handlers share: most handlers write keys such as ANNOSCALE,
 * ACT_IDX, LDR, ACT_LDR or DIMSCALE and then call defaults, which reads them all back and redraws
 * the controls. defaults0 fills the scale list and settles ACT_IDX, so it has to run before
 * defaults, which only selects within that list. Both refresh methods set m_defaults_is_running
 * while they change controls, and every handler returns at once while it is set, so a refresh
 * never re-enters a handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Properties;


namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dialog class for <see cref="CplForm"/>
    /// </summary>
    public partial class LdrAnnoSetDlg : CplForm
    {
        public LdrAnnoSetDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        override public void DlgInit()
        {
            setFormText("ATH_DCL_DIM_109", "Massstäbe Beschriftung");
            m_helpTopic = "~_LDR_SCALES";

            m_bez = "LDR_ANNO_SET";

            setRscMAP();
            setHelpMAP();

            // scaleTb is set up for floating values with two decimals and no base unit before the
            // first refresh writes a value into it.
            cplEditProp editProp = new Controls.cplEditProp();
            editProp.type = cplTextBox.type.kFloat;
            editProp.prec = 2;
            editProp.baseUnits = lUnit.lUnit_empty;
            scaleTb.setEditFlags(editProp);


            // The order matters: defaults0 fills scalesLb and stores ACT_IDX, and defaults selects
            // an index only when it lies below scalesLb.Items.Count.
            defaults0();
            defaults();

        }



        //***************************************************************************


        private void setRscMAP()
        {

            // Each entry pairs a control's Name with a resource key and German text that matches
            // the text the designer sets for that control.
            RSC_MAP.Add(new CtrlResourceItem(dimannoChk  .Name, "ATH_DCL_DIM_101", "skalierbar"));
            RSC_MAP.Add(new CtrlResourceItem(ldrLbl      .Name, "ATH_DCL_TYPE_004", "Beschriftung"));
            RSC_MAP.Add(new CtrlResourceItem(scalesLbl   .Name, "CPL_DCL_155"     , "Maßstab"));
            RSC_MAP.Add(new CtrlResourceItem(scaleLbl    .Name, "CPL_DCL_096"     , "Faktor"));
            RSC_MAP.Add(new CtrlResourceItem(gb1         .Name, "ATH_DIM_267"     , "Anwenden"));
            RSC_MAP.Add(new CtrlResourceItem(ignScaleChk .Name, "ATH_DIM_445"     , "Ignoriere Skalierbarkeit"));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK      .Name, "DLG_001"         , "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel  .Name, "DLG_002"         , "Abbrechen"));


            upd("RSC", Controls);
        }

        private void setHelpMAP()
        {
            // Only the three dialog buttons get help texts, and unlike setRscMAP no upd call
            // follows.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK      .Name, "ATH_ES_H_0017"   , "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel  .Name, "ATH_ES_H_0019"   , "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help    .Name, "ATH_ES_H_0020"   , "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }



        //***************************************************************************


        private void dimannoChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;


            // The scalable flag is stored as 1 or 0 and ACT_IDX is cleared, so defaults0 can pick
            // the scale again from the drawing's current scale, which it does only when the stored
            // index reads back as -1.
            object[] path;

            path = new object[] { "*LDR_ANNO*", "ANNOSCALE" };
            Main.cfgSet(path, dimannoChk.Checked ? 1 : 0);

            path = new object[] { "*LDR_ANNO*", "ACT_IDX" };
            Main.cfgSet(path, null);


            defaults0();
            defaults();
        }

        private void ldrLb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            // Get list of leaders
            double[] leaders = { };
            Main.cfgGet(new object[] { "*LDR_ANNO*", "LDR" }, ref leaders);

            // The list index maps straight to an element of LDR, which holds because defaults
            // builds ldrLb from LDR in the same order when ANNOSCALE is 1.
            int index = ldrLb.SelectedIndex;
            double leader = leaders[index];

            // Set current leader
            object[] path = { "*LDR_ANNO*", "ACT_LDR" };
            Main.cfgSet(path, leader);


            defaults();

        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            // Get scalability
            int xscalable = 0;
            // Adds the scale selected in scalesLb. With ANNOSCALE 1 it is merged into LDR and
            // becomes ACT_LDR, for example LDR {10, 50} plus 20 gives {10, 20, 50} with ACT_LDR
            // 20. Otherwise it replaces DIMSCALE.
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, ref xscalable);

            // Get leaders 
            double[] leaders = { };
            Main.cfgGet(new object[] { "*LDR_ANNO*", "LDR" }, ref leaders);

            double leader = -1;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ACT_LDR" }, ref leader);

            if (!leaders.Contains(leader) && leaders.Length > 0)
                leader = leaders[0];

            // Get scale index
            int scaleIdx = -1;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, ref scaleIdx);

            // Get scale list
            ScaleDefinition[] scaleDefList = Main.acadScaleList() ?? new ScaleDefinition[] { };

            // When ACT_IDX is -1 or out of range, no scale is chosen and nothing is added.
            if (scaleIdx < 0 || scaleIdx >= scaleDefList.Length)
                return;
            double newScale = scaleDefList.ElementAtOrDefault(scaleIdx).m_scale;

            if (xscalable == 1)
            {
                // lst_cons_uniq is called with 0.01 as its third argument, and Array.Sort
                // afterwards keeps LDR, and with it the order of the rows in ldrLb, ascending.
                leaders = cpl.lst_cons_uniq(newScale, leaders, 0.01);
                Array.Sort(leaders);

                Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_LDR" }, newScale);
                Main.cfgSet(new object[] { "*LDR_ANNO*", "LDR" }, leaders);
            }
            else
            {
                Main.cfgSet(new object[] { "*LDR_ANNO*", "DIMSCALE" }, newScale);
            }

            defaults();
        }

        private void remBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            double[] leaders = { };
            Main.cfgGet(new object[] { "*LDR_ANNO*", "LDR" }, ref leaders);

            double leader = -1;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ACT_LDR" }, ref leader);

            // An ACT_LDR that is not in LDR is treated as the first entry, the same rule defaults
            // applies, so the entry removed is the one ldrLb shows as selected.
            if (!leaders.Contains(leader) && leaders.Length > 0)
                leader = leaders[0];


            // The next active leader is the one after the removed one, or the last remaining one
            // when the removed one was last. For LDR {10, 20, 50}, removing 20 leaves {10, 50}
            // with ACT_LDR 50, and removing 50 leaves {10, 20} with ACT_LDR 20.
            double nextLeader = -1;
            if (leaders.Contains(leader) && leaders.Length > (CplArray.IndexOf(leaders, leader) + 1))
                nextLeader = leaders[CplArray.IndexOf(leaders, leader) + 1];

            if (nextLeader == -1)
            {
                if (leaders.Contains(leader))
                    leaders = CplArray.Remove(leaders, leader);

                if (leaders.Length > 0)
                    nextLeader = leaders[leaders.Length - 1];
            }

            // When the branch above already removed the leader this finds nothing; it does the
            // removal in the case where a following leader existed.
            if (leaders.Contains(leader)) leaders = CplArray.Remove(leaders, leader);


            // Removing the only entry leaves both keys stored as null rather than -1 or an empty
            // array.
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_LDR" },
                        nextLeader == -1 ? null : (object)(nextLeader));

            Main.cfgSet(new object[] { "*LDR_ANNO*", "LDR" },
                        leaders.Length == 0 ? null : (object)(leaders));

            defaults();
        }

        private void scalesLb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            // Get list of scales
            ScaleDefinition[] scaleDefList = Main.acadScaleList() ?? new ScaleDefinition[] { };

            // Any index outside the scale list, including -1 when nothing is selected, is stored
            // as -1.
            int newScaleIndex =
                Enumerable.Range(0, scaleDefList.Length).Contains(scalesLb.SelectedIndex)
                ? scalesLb.SelectedIndex
                : -1;

            Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, newScaleIndex);

            defaults();
        }

        private void scaleTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            // Get scale list
            ScaleDefinition[] scaleDefList = Main.acadScaleList() ?? new ScaleDefinition[] { };
            // Only the numeric scale values are compared, so the typed value must equal one
            // exactly. With values {1, 2, 5}, entering 2 stores ACT_IDX 1, while entering 3 shows
            // a warning and puts the old value back.
            double[] scale_list = scaleDefList.Select(scaleDef => scaleDef.m_scale).ToArray();

            // Get scale index
            int scaleIdx = -1;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, ref scaleIdx);


            // oldScale becomes 0 when ACT_IDX is -1 or past the end of the list.
            double oldScale = scale_list.ElementAtOrDefault(scaleIdx);
            double newScale = oldScale;

            scaleTb.getVal(ref newScale);

            // Check if new scale is in list
            if (!scale_list.Contains(newScale))
                newScale = -1;


            if (newScale != -1)
            {
                scaleIdx = CplArray.IndexOf(scale_list, newScale);
                Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, scaleIdx);

                defaults();
            }
            else
            {
                string msgScaleNotFound = Main.msgGet("ATH_DIM_451", "Kein Maßstab gefunden");
                MessageBox.Show(msgScaleNotFound, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);


                // "0.##" prints at most two decimals without trailing zeros, so 2.50 shows as 2.5,
                // with the separator of the current culture.
                if (getFormat() == 2) // Decimal comma
                    scaleTb.Text = string.Format("{0:" + "0.##" + "}", oldScale);
                else
                    scaleTb.setVal(oldScale);
            }
        }

        private void ignScaleChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            // No refresh follows, because defaults reads IGN_SCALE only to set this same checkbox.
            object[] path = new object[] { "*LDR_ANNO*", "IGN_SCALE" };
            Main.cfgSet(path, ignScaleChk.Checked ? 1 : 0);
        }

        private void defaults0()
        {
            m_defaults_is_running = true;

            // Get scalability
            int xscalable = 0;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, ref xscalable);

            ScaleDefinition[] scaleDefList = Main.acadScaleList() ?? new ScaleDefinition[] { };

            int scaleIdx = -1;

            string cannoscale_var = (string)Main.acadGetVar("cannoscale");
            double dimscale_var = (double)Main.acadGetVar("dimscale");

            // Get scale index
            Main.cfgGet((new object[] { "*LDR_ANNO*", "ACT_IDX" }), ref scaleIdx);


            scalesLb.Items.Clear();
            for (int i = 0; i < scaleDefList.Length; i++)
            {
                // The star marks the drawing's current scale. It is matched by name against
                // cannoscale when ANNOSCALE is 1, and by value against dimscale otherwise.
                string represetation = xscalable == 1
                    ? ((scaleDefList[i].m_name == cannoscale_var) ? "*" : " ")
                    : ((scaleDefList[i].m_scale == dimscale_var ) ? "*" : " ");
                represetation += "\t" + scaleDefList[i].m_name;

                scalesLb.Items.Insert(i, represetation);


                // The first starred entry becomes the index only when the stored ACT_IDX is -1. A
                // stored index is kept as it is, even when it lies past the end of the list.
                if ((xscalable == 1 && scaleIdx == -1 && scaleDefList[i].m_name == cannoscale_var) ||
                    (xscalable != 1 && scaleIdx == -1 && scaleDefList[i].m_scale == dimscale_var))
                    scaleIdx = i;
            }

            Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, scaleIdx);


            double scale = (scaleDefList.ElementAtOrDefault(scaleIdx)).m_scale;

            scaleTb.setVal(scale);
            m_defaults_is_running = false;
        }

        void defaults()
        {
            m_defaults_is_running = true;


            // Get scalability
            int xscalable = 0;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, ref xscalable);

            // Get 'Ignore scalability' value
            int ignoreScale = 0;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "IGN_SCALE" }, ref ignoreScale);


            double dimScale = 0;

            Main.cfgGet(new object[] { "*LDR_ANNO*", "DIMSCALE" }, ref dimScale);

            int structTypeFilter = 0;

            Main.cfgGet(new object[] { "*LDR_ANNO*", "INIT" }, ref structTypeFilter);




            double[] leaders = { };

            Main.cfgGet(new object[] { "*LDR_ANNO*", "LDR" }, ref leaders);

            double leader = -1;
            Main.cfgGet(new object[] { "*LDR_ANNO*", "ACT_LDR" }, ref leader);

            // In scalable mode the LDR list is shown, falling back to its first entry when ACT_LDR
            // is not in it. Otherwise DIMSCALE is the single leader shown.
            if (xscalable == 1)
            {
                if (!leaders.Contains(leader) && leaders.Length > 0)
                    leader = leaders[0];
            }
            else
            {
                leader = dimScale;
            }




            // Get scale index
            int scaleIdx = -1;
            Main.cfgGet((new object[] { "*LDR_ANNO*", "ACT_IDX" }), ref scaleIdx);

            // Get list of scales
            ScaleDefinition[] scaleDefList = Main.acadScaleList() ?? new ScaleDefinition[] { };


            // The reciprocal of cannoscalevalue, so 0.02 gives 50, is compared exactly against the
            // active leader in the remove rules below.
            double scaleOfCanno = 1.0 / (double)Main.acadGetVar("cannoscalevalue");
            double scale = scaleDefList.ElementAtOrDefault(scaleIdx).m_scale;

            // The resolved leader is written back, and -1 is stored as null.
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_LDR" }, leader == -1 ? null : (object)(leader));


            if (xscalable == 1)
            {
                dimannoChk.Checked = true;
                annoImg.Visible = true;
            }
            else
            {
                dimannoChk.Checked = false;
                annoImg.Visible = false;
            }

            ignScaleChk.Checked = ignoreScale == 1;

            if (getFormat() == 2) // Decimal comma
                scaleTb.Text = string.Format("{0:" + "0.##" + "}", scale);
            else
                scaleTb.setVal(scale);

            // Setting SelectedIndex raises SelectedIndexChanged, which returns at once because the
            // flag is still set.
            if (scaleIdx >= 0 && scaleIdx < scalesLb.Items.Count)
                scalesLb.SelectedIndex = scaleIdx;


            // Leader(s) list
            ldrLb.Items.Clear();

            foreach (double hat in ((xscalable == 1) ? leaders : new double[] { dimScale }))
            {
                double leaderScale = hat;

                // A leader shows the name acad_scale_search returns for it, or, when that is
                // empty, the text str_fromscale builds from the number. The star then marks a
                // match with cannoscale by name, or with dimscale by value.
                string leaderAnnotation = cpl.acad_scale_search(leaderScale);
                if (leaderAnnotation.Length == 0)
            		leaderAnnotation = cpl.str_fromscale(leaderScale);

                if (xscalable == 1)
                {
                    string represetation = leaderAnnotation == (string)Main.acadGetVar("cannoscale") ? "*" : " ";

                    represetation += "\t" + leaderAnnotation;

                    ldrLb.Items.Add(represetation);
                }
                else
                {
                    string represetation = leaderScale == (double)Main.acadGetVar("dimscale") ? "*" : " ";
                    represetation += "\t" + leaderAnnotation;

                    ldrLb.Items.Add(represetation);
                }
            }

            // ldrLb is disabled when the leader is still -1. In the non-scalable case its single
            // DIMSCALE row is selected.
            if (leader != -1)
            {
                if (xscalable == 1)
                {
                    if (CplArray.IndexOf(leaders, leader) != -1)
                        ldrLb.SelectedIndex = CplArray.IndexOf(leaders, leader);
                }
                else
                {
                    ldrLb.SelectedIndex = 0;
                }

                ldrLb.Enabled = true;
            }
            else
            {
                ldrLb.Enabled = false;
            }

            // Remove is disabled when not scalable, when LDR is empty, when INIT has bit 0x02 set
            // and one leader is left, or when INIT has bit 0x01 set and the leader equals
            // scaleOfCanno. The checks run in that order.
            if (xscalable == 0)
            {
                remBtn.Enabled = false;
            }
            else if (leaders.Length == 0)
            {
                remBtn.Enabled = false;
            }
            else if (leaders.Length == 1 && ((0x02 & structTypeFilter) == 0x02))
            {
                remBtn.Enabled = false;
            }
            else if (((0x01 & structTypeFilter) == 0x01) && (leader == scaleOfCanno))
            {
                remBtn.Enabled = false;
            }
            else
            {
                remBtn.Enabled = true;
            }

            // Add is disabled when the selected scale already is in LDR, or equals DIMSCALE in
            // non-scalable mode, using exact equality, so a scale cannot be added twice.
            if (xscalable == 1)
            {
                addBtn.Enabled = leaders.Contains(scale) ? false : true;
            }
            else
            {
                addBtn.Enabled = (scale == dimScale) ? false : true;
            }


            m_defaults_is_running = false;
        }
    }
}
