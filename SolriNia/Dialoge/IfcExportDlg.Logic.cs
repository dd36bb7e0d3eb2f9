/*
 * Drives a dialog that prepares an IFC export from values kept under the "*IFC_EXPORT*"
 * configuration: the selected orders, the target file, the current labeling mode and the label
 * settings for each type. Every control event goes into action, which writes the user's choice
 * back to the configuration and usually calls defaults. defaults then rereads the configuration
 * and repaints every control from it, so the configuration, not the controls, holds the state.
 * While defaults runs it raises m_defaults_is_running, so action ignores the selection events
 * caused by the repainting. Both methods sort the ORDER entries with orderSort, which keeps grid
 * row i and order key i aligned.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using NetBase.Ifc;
using System.Linq;
using System.Collections.Generic;

namespace SolriNia.Dialoge {
    public partial class IfcExportDlg : CplForm {
        /// <summary>
        /// Only creates the controls and marks the form initialized; columns, texts and data come
        /// later from DlgInit.
        /// </summary>
        public IfcExportDlg()
            : base()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Sets the window title, help topic and resource key, applies the text, tooltip and help
        /// maps, gives each of the six grids two text columns and finally fills everything through
        /// defaults.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("CYSATOR_C3D_172", "Export IFC");
            m_helpTopic = "CYSATOR_IFC_EXPORT";
            m_bez = "EXPORT_IFC";

            setRscMAP();
            setTooltipMAP();
            setHelpMAP();

            // One column description, a string column in the form's format, is shared by all
            // twelve inserted columns.
            var props = new CplColumnProp() { type = CplDataGridView.DataType.kString, format = (lFormat)getFormat(), flag = 0 };

            solidDgv.Clear();
            solidDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            solidDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            buildLabelDgv.Clear();
            buildLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            buildLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            frontLabelDgv.Clear();
            frontLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            frontLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            frameLabelDgv.Clear();
            frameLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            frameLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            barLabelDgv.Clear();
            barLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            barLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            panelLabelDgv.Clear();
            panelLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);
            panelLabelDgv.InsertColumn(Main.msgGet("CYSATOR_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, props);

            // Runs after the columns exist, since defaults writes rows into these grids.
            defaults();
        }

        /// <summary>
        /// Pairs each control with a message key and a fallback text, then hands the map to upd for
        /// the form's controls.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "CYSATOR_DCL_ST3D_314", "Artikel"));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(mainTab.Name, "CYSATOR_C3D_101", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CYSATOR_C3D_101", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "CYSATOR_DCL_ST3D_181", "Auftrag"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "CYSATOR_C3D_082", "Angebot"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "CYSATOR_C3D_083", "Teilauftrag/Los"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "CYSATOR_JOB_020", "Datei"));

            RSC_MAP.Add(new CtrlResourceItem(labelingTab.Name, "CYSATOR_C3D_102", "Beschriftung"));

            // These five keys are not control names but the Tag values of the popups' internal
            // buttons, whose Name is "InternalButton" for all five.
            RSC_MAP.Add(new CtrlResourceItem("buildBtn", "CYSATOR_DCL_ST3D_532", "Auftrag/Teilauftrag"));
            RSC_MAP.Add(new CtrlResourceItem("frontBtn", "CYSATOR_BUILD_048", "Fassadenansichten"));
            RSC_MAP.Add(new CtrlResourceItem("frameBtn", "CYSATOR_BUILD_045", "Einsatzelemente"));
            RSC_MAP.Add(new CtrlResourceItem("barBtn", "CYSATOR_C3D_103", "Stäbe"));
            RSC_MAP.Add(new CtrlResourceItem("panelBtn", "CYSATOR_C3D_104", "Füllungen"));

            upd("RSC", this.Controls);
        }
        private void setTooltipMAP()
        {
            // All five label-settings buttons get the same tooltip key.
            TT_MAP.Add(new CtrlResourceItem(buildTxtgenBtn.Name, "CYSATOR_C3D_102", "Beschriftung"));
            TT_MAP.Add(new CtrlResourceItem(frontTxtgenBtn.Name, "CYSATOR_C3D_102", "Beschriftung"));
            TT_MAP.Add(new CtrlResourceItem(frameTxtgenBtn.Name, "CYSATOR_C3D_102", "Beschriftung"));
            TT_MAP.Add(new CtrlResourceItem(barTxtgenBtn.Name, "CYSATOR_C3D_102", "Beschriftung"));
            TT_MAP.Add(new CtrlResourceItem(panelTxtgenBtn.Name, "CYSATOR_C3D_102", "Beschriftung"));

            upd("TT", this.Controls);
        }
        private void setHelpMAP()
        {
            // Help texts for the OK, Cancel and Help buttons, each with a message key and a
            // fallback text.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void solidDgv_Click(object sender, EventArgs e)
        {
            action("solid");
        }

        /// <summary>
        /// Also fires when defaults changes row selection in code; action returns early for those
        /// calls through m_defaults_is_running.
        /// </summary>
        private void solidDgv_SelectionChanged(object sender, EventArgs e)
        {
            action("solid");
        }

        private void getfiledBtn_Click(object sender, EventArgs e)
        {
            action("getfiled");
        }

        private void buildMP_InternalButton_Click(object sender, EventArgs e)
        {
            action("BUILD");
        }

        /// <summary>
        /// Every label-settings button sends the same key; action picks the type from the stored
        /// mode, not from which button was pressed.
        /// </summary>
        private void buildTxtgenBtn_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        private void frontMP_InternalButton_Click(object sender, EventArgs e)
        {
            action("FRONT");
        }

        private void frontTxtgenBtn_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        private void frameMP_InternalButton_Click(object sender, EventArgs e)
        {
            action("LOGI_ELEM");
        }

        private void frameTxtgenBtn_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        private void barMP_InternalButton_Click(object sender, EventArgs e)
        {
            action("BAR");
        }

        private void barTxtgenBtn_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        private void panelMP_InternalButton_Click(object sender, EventArgs e)
        {
            action("PANEL");
        }

        private void panelTxtgenBtn_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        /// <summary>
        /// Central dispatcher: "solid" stores the selected orders, "getfiled" picks the target
        /// file, a mode name opens or closes a labeling section, and "txtgen" edits the current
        /// mode's label settings. Most branches end by calling defaults to repaint from the
        /// configuration.
        /// </summary>
        private void action(string key)
        {
            // Ignores events raised while defaults is repainting; otherwise they would store a
            // half-restored selection and call defaults again from inside itself.
            if (m_defaults_is_running == true) return;

            string m = "";
            // m is the mode stored before this event; the mode branch compares against it and
            // txtgen uses it.
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "MODE" }, ref m);

            string[] modes = { "BUILD", "FRONT", "LOGI_ELEM", "BAR", "PANEL" };

            object[] os = new object[] { };
            Main.cfgDir(new object[] { "*IFC_EXPORT*" , "ORDER" }, ref os);
            string[] otherOrder = new string[os.Length];
            for (int i = 0; i < os.Length; i += 1) otherOrder[i] = (string)os[i];
            // Sorted exactly as in defaults, so otherOrder[i] is the key shown in solidDgv row i.
            Array.Sort(otherOrder, orderSort);

            object[] ts = new object[] { };
            Main.cfgDir(new object[] { "*IFC_EXPORT*" , "TYPE" }, ref ts);

            string file = "";
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "TARGET" }, ref file);

            if (key == "solid") {
                string[] keys = { };
                int[] idxs = new int[solidDgv.SelectedRows.Count];
                for (int i = 0; i < solidDgv.SelectedRows.Count; i += 1) idxs[i] = solidDgv.SelectedRows[i].Index;

                for (int i = 0; i < idxs.Length; i += 1) {
                    keys = CplArray.Append(keys, otherOrder[idxs[i]]);
                }

                // An empty selection is stored as null; when the list defaults ends up with is
                // empty, it selects every order again.
                Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDERS" }, keys.Length > 0 ? keys : null);

                defaults();
                return;
            } else if (key == "getfiled") {
                // The form is disabled while the file chooser is open and gets focus again
                // afterwards.
                Enabled = false;
                var names = Main.dlFileSelect(Main.msgGet("", "Speichern"), "ifc", file, 1729);
                Enabled = true;
                Focus();
                // A cancelled choice returns no names and leaves TARGET and fileLbl unchanged.
                if (names.Length > 0) {
                    Main.cfgSet(new object[] { "*IFC_EXPORT*", "TARGET" }, names[0]);
                    fileLbl.Text = names[0];
                    return;
                }
            } else if (CplArray.Contains(modes, key.ToUpper())) {
                key = key.ToUpper();
                // Clicking the section that is already the current mode clears it. With MODE
                // "BAR", a click on the bar header stores null and closes all sections, while a
                // click on the front header stores "FRONT" and opens frontMP.
                key = m != key ? key : null;
                Main.cfgSet(new object[] { "*IFC_EXPORT*", "MODE" }, key);
                // A null key matches no case, so the default branch closes every section.
                switch (key) {
                    case "BUILD":
                        cplFlowLayoutForPopup1.UpdateView(buildMP);
                        break;
                    case "FRONT":
                        cplFlowLayoutForPopup1.UpdateView(frontMP);
                        break;
                    case "LOGI_ELEM":
                        cplFlowLayoutForPopup1.UpdateView(frameMP);
                        break;
                    case "BAR":
                        cplFlowLayoutForPopup1.UpdateView(barMP);
                        break;
                    case "PANEL":
                        cplFlowLayoutForPopup1.UpdateView(panelMP);
                        break;
                    default:
                        cplFlowLayoutForPopup1.CloseAll();
                        break;
                }

                // Refreshes so that the label grid of the newly chosen mode is filled.
                defaults();
                return;
            } else if (key == "txtgen") {
                // The pointer addresses the GEN entry under the current mode's TYPE and is
                // disposed when the block ends.
                using (DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)(new object[] { "*IFC_EXPORT*", "TYPE", m.ToUpper(), "GEN" }))) {
                    fp.set("PARENT_DLG", "IFC_EXPORT");
                    // buildTxtgenBtn opens the settings for every mode, because the mode string
                    // decides what is edited; a true result repaints the label grid.
                    if (buildTxtgenBtn.openDlg(m.ToUpper(), fp) == true) defaults();
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole dialog from the configuration: target file, order list and selection,
        /// object count, project and lot labels, which popups are usable, and the current mode's
        /// label grid. It also writes back TARGET and a cleaned ORDERS list.
        /// </summary>
        private void defaults()
        {
            // Set first so that SelectionChanged events raised below are ignored by action.
            m_defaults_is_running = true;

            string m = "";
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "MODE" }, ref m);

            object[] ts = new object[] { };
            Main.cfgDir(new object[] { "*IFC_EXPORT*", "TYPE" }, ref ts);

            Ename build = new Ename();
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "BUILD" }, ref build);
            DtaFilePointer buildfp = new DtaFilePointer();
            // Opened only for a non-empty build; otherwise the default-constructed pointer is kept
            // and read from below.
            if (Ename.isNullOrEmpty(build) == false) buildfp = DtaFilePointer.open(DtaType.LISP, DtaFilePointer.kReadWrite, build, null);

            // The project is derived from the build; both may be the same object, which is checked
            // further down.
            Ename project = Main.buildObjProject(build);
            DtaFilePointer projectfp = new DtaFilePointer();
            if (Ename.isNullOrEmpty(project) == false) projectfp = DtaFilePointer.open(DtaType.LISP, DtaFilePointer.kReadWrite, project, null);

            string file = "";
            // Without a stored target the dwgprefix value is used, and it is written back so later
            // calls and action find a stored value.
            if (Main.cfgGet(new object[] { "*IFC_EXPORT*", "TARGET" }, ref file) == false) {
                file = (string)(object)Main.acadGetVar("dwgprefix");
            }
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TARGET" }, file);

            object[] os = new object[] { };
            Main.cfgDir(new object[] { "*IFC_EXPORT*", "ORDER" }, ref os);
            string[] otherOrder = new string[os.Length];
            for (int i = 0; i < os.Length; i += 1) otherOrder[i] = (string)os[i];
            Array.Sort(otherOrder, orderSort);
            string[] otherOrders = { };
            Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDERS" }, ref otherOrders);

            foreach (string key in otherOrders) {
                // Drops selected keys that are no longer listed under ORDER. Reassigning
                // otherOrders inside the loop works because foreach keeps walking the array it
                // started with.
                if (CplArray.Contains(otherOrder, key) == false) otherOrders = CplArray.Remove(otherOrders, key);
            }

            // An empty selection means all orders: with ORDER entries A and B and none selected,
            // both are stored and shown selected.
            if (otherOrders.Length == 0) otherOrders = otherOrder;

            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDERS" }, otherOrders);

            int[] idxs = new int[] { };
            for (int i = 0; i < otherOrders.Length; i += 1) {
                if (CplArray.Contains(otherOrder, otherOrders[i]) == true) idxs = CplArray.Append(idxs, CplArray.IndexOf(otherOrder, otherOrders[i]));
            }

            // Row i shows otherOrder[i] as the text after the last backslash plus the configured
            // LABEL; for example, a key P\S1@2 shows S1@2.
            for (int i = 0; i < otherOrder.Length; i += 1) {
                string o = otherOrder[i];
                string[] os1 = o.Split("\\".ToCharArray());
                string styp = os1.Length > 0 ? os1[os1.Length - 1] : "";

                string tit = "";
                Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDER", o, "LABEL" }, ref tit);

                solidDgv.UpdateLine(i, new object[] { styp, tit });

                // Setting Selected raises SelectionChanged, which is why the flag is up.
                solidDgv.Rows[i].Selected = CplArray.Contains(otherOrders, o);
            }
            // Removes rows left over from a longer previous list.
            solidDgv.RemoveLinesFrom(otherOrder.Length);

            int refs = 0;
            // Counts the SOLIDS of the selected orders only: selections with 3 and 5 solids show 8
            // followed by the Objekt(e) text.
            foreach (string key in otherOrders) {
                Ename[] es1 = { };
                Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDER", key, "SOLIDS" }, ref es1);
                refs += es1.Length;
            }
            refsLbl.Text = refs.ToString() + " " + Main.msgGet("", "Objekt(e)");

            string prjName = "";
            projectfp.lobjGet("NAME", ref prjName);
            projectLbl.Text = prjName;
            
            string prjLabel = "";
            projectfp.lobjGet("LABEL", ref prjLabel);
            projectLabelLbl.Text = Main.bezGet(prjLabel);

            string prjOffer = "";
            projectfp.lobjGet("OFFER", ref prjOffer);
            offerLbl.Text = prjOffer;

            // When the build is the project itself there is no separate lot, so both lot fields
            // are blanked.
            if (build.Equals(project) == true) {
                lotLbl.Text = "";
                lotLabelLbl.Text = "";
            } else {
                string lotName = "";
                buildfp.lobjGet("NAME", ref lotName);
                lotLbl.Text = lotName;

                string lotLabel = "";
                buildfp.lobjGet("LABEL", ref lotLabel);
                lotLabelLbl.Text = Main.bezGet(lotLabel);
            }

            fileLbl.Text = file;

            // The whole labeling area is disabled when no TYPE entries exist.
            cplFlowLayoutForPopup1.Enabled = ts.Length > 0;

            // Each popup whose type is not configured is collapsed and disabled; BUILD has no such
            // check here.
            if (CplArray.Contains(ts, (object)"BAR") == false) {
                barMP.Collapse();
                barMP.Enabled = false;
            }

            if (CplArray.Contains(ts, (object)"PANEL") == false) {
                panelMP.Collapse();
                panelMP.Enabled = false;
            }

            if (CplArray.Contains(ts, (object)"LOGI_ELEM") == false) {
                frameMP.Collapse();
                frameMP.Enabled = false;
            }

            if (CplArray.Contains(ts, (object)"FRONT") == false) {
                frontMP.Collapse();
                frontMP.Enabled = false;
            }

            // Only the grid for the current mode is refreshed, from the rows labelTab builds out
            // of that mode's GEN entry; the other four keep their earlier rows.
            if ("BAR" == m) {
                string[][] labels = IfcTools.labelTab(Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE" , "BAR", "GEN" }));

                for (int i = 0; i < labels.Length; i += 1) barLabelDgv.UpdateLine(i, labels[i]);
                barLabelDgv.RemoveLinesFrom(labels.Length);
            } else if ("PANEL" == m) {
                string[][] labels = IfcTools.labelTab(Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE" , "PANEL", "GEN" }));

                for (int i = 0; i < labels.Length; i += 1) panelLabelDgv.UpdateLine(i, labels[i]);
                panelLabelDgv.RemoveLinesFrom(labels.Length);
            } else if ("BUILD" == m) {
                string[][] labels = IfcTools.labelTab(Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE" , "BUILD", "GEN" }));

                for (int i = 0; i < labels.Length; i += 1) buildLabelDgv.UpdateLine(i, labels[i]);
                buildLabelDgv.RemoveLinesFrom(labels.Length);
            } else if ("FRONT" == m) {
                string[][] labels = IfcTools.labelTab(Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE" , "FRONT", "GEN" }));

                for (int i = 0; i < labels.Length; i += 1) frontLabelDgv.UpdateLine(i, labels[i]);
                frontLabelDgv.RemoveLinesFrom(labels.Length);
            } else if ("LOGI_ELEM" == m) {
                string[][] labels = IfcTools.labelTab(Main.cfgGet(new object[] { "*IFC_EXPORT*", "TYPE" , "LOGI_ELEM", "GEN" }));

                for (int i = 0; i < labels.Length; i += 1) frameLabelDgv.UpdateLine(i, labels[i]);
                frameLabelDgv.RemoveLinesFrom(labels.Length);
            }

            DtaFilePointer.close(ref buildfp);
            DtaFilePointer.close(ref projectfp);

            // Cleared last, after all selection events raised during the repaint have been
            // ignored.
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Compares order keys first by the text between the first and second '@' (empty if there
        /// is none), then by the text after the last backslash, both with string.CompareTo.
        /// </summary>
        private int orderSort(string a, string b)
        {
            string[] oa1 = a.Split("@".ToCharArray());
            string aext = oa1.Length > 1 ? oa1[1] : "";
            string[] oa = a.Split("\\".ToCharArray());
            string asolid = oa.Length > 0 ? oa[oa.Length - 1] : "";

            string[] ob1 = b.Split("@".ToCharArray());
            string bext = ob1.Length > 1 ? ob1[1] : "";
            string[] ob = b.Split("\\".ToCharArray());
            string bsolid = ob.Length > 0 ? ob[ob.Length - 1] : "";

            // Example: X\B@2 against Y\A@1 compares "2" with "1", so Y\A@1 comes first; keys
            // without '@' have an empty part and sort before keys with one.
            if (aext != bext) return aext.CompareTo(bext);
            return asolid.CompareTo(bsolid);
        }
    }
}
