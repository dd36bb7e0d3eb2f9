/*
 * Lets the user pick columns and rows of a front's field grid, previews them, and copies the
 * active field's infill or frame into every chosen cell. defaults() opens the front being edited
 * and finds the active field. It fills the horizontal and vertical lists from the stored mullion
 * and transom counts, restores the remembered selections and redraws the preview. The list
 * handlers store the selections in m_horIndizes and m_verIndizes, then call defaults() again;
 * m_defaults_is_running stops the refill from re-entering that cycle. The OK handler writes to the
 * cells formed by crossing both selections, and only when the configured field class is "FIELD".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia;


namespace SolriNia.Dialoge
{
    public partial class FrontInfillDlg : CplForm
    {
        /// <summary>
        /// Selected column indices, zero-based. They equal list positions in lb_hor because that
        /// list is built in ascending order. While empty, defaults() fills this with every column,
        /// so on first display all entries are selected.
        /// </summary>
        int[] m_horIndizes = new int[0];
        /// <summary>
        /// Selected row indices, zero-based, stored as transom indices rather than lb_ver
        /// positions, because lb_ver lists rows in descending order. Empty is treated like
        /// m_horIndizes: every row is taken.
        /// </summary>
        int[] m_verIndizes = new int[0];

        public FrontInfillDlg()
        {
            InitializeComponent();
        
            // Set only after InitializeComponent has built every control the form's other methods
            // use.
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_FRONT_CS_014", "Füllung");
            m_helpTopic = "~_FRONT_INFILL";
            m_bez = "FRONT_INFILL";

            setRscMAP();
            setHelpMAP();

            // Fills both lists and draws the preview before the view is fitted below, so
            // zoomExtents sees the drawn content.
            defaults();

            displayImage1.zoomExtents();
        }

        void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(gb_infill.Name, "ATH_FRONT_CS_016", "Position"));

            RSC_MAP.Add(new CtrlResourceItem(lbl_hor.Name, "ATH_FRONT_CS_017", "Horizontal"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_ver.Name, "ATH_FRONT_CS_018", "Vertikal"));

            RSC_MAP.Add(new CtrlResourceItem(lbl_mode.Name, "ATH_FRONT_CS_013", "Auffüllungsmodus"));

            // The entries above are only registered; this call applies the mapped texts to the
            // form's controls.
            upd("RSC", this.Controls);
        }

        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void lb_hor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both handlers share one path; the key tells action which list changed.
            action("hor");
        }

        private void lb_ver_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("ver");
        }

        private void action(string key)
        {
            // defaults() clears and reselects list items, which raises SelectedIndexChanged again;
            // this early return keeps that refill from overwriting the stored selections or
            // recursing into defaults().
            if (m_defaults_is_running)
                return;

            string field_class = "";
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_class);

            // The selection is stored only for the "FIELD" class, yet the preview below is redrawn
            // in every case.
            if (field_class == "FIELD")
            {
                // With no items selected the previous array is kept, so the dialog never works
                // with an empty selection once it has been filled.
                if (key == "hor" && lb_hor.SelectedIndices.Count > 0)
                {

                    m_horIndizes = new int[lb_hor.SelectedIndices.Count];
                    lb_hor.SelectedIndices.CopyTo(m_horIndizes, 0);
                }
                else if (key == "ver" && lb_ver.SelectedIndices.Count > 0)
                {
                    m_verIndizes = new int[lb_ver.SelectedIndices.Count];

                    for (int i = 0; i < lb_ver.SelectedIndices.Count; i++)
                    {
                        // Converts a list position into a transom index by mirroring it. Example:
                        // with 3 rows the list shows "3","2","1"; selecting position 0 ("3") gives
                        // (3 - 1) - 0 = 2, the index whose label is 3.
                        m_verIndizes[i] = (lb_ver.Items.Count - 1) - (int)lb_ver.SelectedIndices[i];
                    }
                }
            }

            defaults();
        }

        void defaults()
        {
            // Raised for the whole refill so the SelectedIndexChanged events fired by Clear and
            // SetSelected are ignored by action().
            m_defaults_is_running = true;

            DalreLor.Ename ename = new DalreLor.Ename();
            DalreLor.DtaFilePointer fp = new DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ename, "FRONT"))
            {
                // Opened read-write on the front that editObj chose; it is closed at the end of
                // this method, whichever branch runs.
                fp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.AthFront, DalreLor.DtaFilePointer.kReadWrite, ename, null);
            }

            string field_class = "";
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_class);

            if (field_class == "FIELD")
            {
                DalreLor.DataItem fields = FrontDlg.cpl_front_field_lst(fp, field_class); 

                // Int32.MaxValue is only a starting value; when the configured field is not one of
                // the field keys, the first key is used instead.
                int act_field = Int32.MaxValue;
                DalreLor.Main.cfgGet(new object[] { "*FRONT*", "ACT_FIELD" }, ref act_field);

                object[] keys_0 = new object[0];
                if (fields != null)
                {
                    fields.getKeyList(ref keys_0);
                }
                if (keys_0.Length > 0 && !CplArray.Contains<object>(keys_0, act_field))
                {
                    act_field = (int)keys_0[0];
                }

                DalreLor.DataKey key = new DalreLor.DataKey();
                key.set(act_field);

                // A missing field becomes an empty item, so LEFT and SILL stay 0 and the lookups
                // below use cell (0, 0).
                DalreLor.DataItem field_item = fields.get(key);
                if (field_item == null)
                    field_item = new DalreLor.DataItem();

                int left = 0;
                field_item.get("LEFT", ref left);

                int sill = 0;
                field_item.get("SILL", ref sill);

                key = new DalreLor.DataKey();
                // The infill and frame of the active field are stored as sub-entries under the
                // field's cell key (LEFT, SILL).
                key.set(new object[] { "FIELD", left, sill, "INFILL" });
                DalreLor.DataItem infill_item = null;
                if (fp != null)
                    infill_item = fp.get(key);

                key = new DalreLor.DataKey();
                key.set(new object[] { "FIELD", left, sill, "FRAME" });
                DalreLor.DataItem frame_item = null;
                if (fp != null)
                    frame_item = fp.get(key);

                bool exists_infill = infill_item != null;
                bool exists_frame = frame_item != null;

                string modus = DalreLor.Main.msgGet("ATH_FRONT_CS_013", "Auffüllungsmodus");

                // Infill wins over frame; when the field has neither, lbl_mode keeps its current
                // text.
                if (exists_infill)
                {
                    string infill_label = "";
                    fp.lobjGet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, ref infill_label);
                    lbl_mode.Text = modus + ": " + DalreLor.Main.msgGet("ATH_FRONT_CS_002", "Füllung") + "/ " + infill_label;
                }
                else if (exists_frame)
                {
                    string nameLabel = "";
                    DalreLor.Ename ename_frame = new DalreLor.Ename();
                    // When the frame item holds an element name, the label is built from that
                    // element's own file. Otherwise a label is derived directly from the frame
                    // item.
                    if (frame_item.get("NAME", ref ename_frame))
                    {
                        DalreLor.DtaFilePointer fp_frame = DalreLor.DtaFilePointer.open(DalreLor.DtaType.AthFront, DalreLor.DtaFilePointer.kReadWrite, ename_frame, null);

                        string name = "";
                        fp_frame.get(new object[] { "", "NAME" }, ref name);

                        string order = "";
                        fp_frame.get(new object[] { "", "ORDER" }, ref order);

                        string label = "";
                        fp_frame.get(new object[] { "", "LABEL" }, ref label);
                        // The stored LABEL value is passed through bezGet before display, so the
                        // text shown is what bezGet returns for that value.
                        label = DalreLor.Main.bezGet(label, "-1");

                        DalreLor.DtaFilePointer.close(ref fp_frame);

                        // Only non-empty parts are joined, each followed by one space. Example:
                        // name "F1", empty order, label "Door" gives "F1 Door ".
                        nameLabel = (name.Length > 0 ? name + " " : "") +
                                    (order.Length > 0 ? order + " " : "") +
                                    (label.Length > 0 ? label + " " : "");
                    }
                    else
                        nameLabel = SolriNia.Ath.ObjLabel(frame_item);

                    lbl_mode.Text = modus + ": " + DalreLor.Main.msgGet("ATH_FRONT_CS_006", "Element") + "/ " + nameLabel;
                }


                int mullion = 0;
                fp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mullion);
                // The stored count plus one gives the number of list entries. Example: NBR 2 gives
                // indices 0..2, shown as "1".."3".
                mullion = mullion + 1;
                int[] mullion_indizes = new int[mullion];
                for (int i = 0; i < mullion; i++)
                {
                    mullion_indizes[i] = i;
                }
                Array.Sort(mullion_indizes);

                int transom = 0;
                fp.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref transom);
                transom = transom + 1;
                int[] transom_indizes = new int[transom];
                for (int i = 0; i < transom; i++)
                {
                    transom_indizes[i] = i;
                }
                Array.Sort(transom_indizes);
                // Rows are held in descending order, so lb_ver shows the highest number first and
                // action() must mirror its positions.
                transom_indizes = CplArray.Reverse(transom_indizes);


                int[] m_horIndizes_exist = new int[0];
                // The _exist copies are what this pass selects and draws. When nothing is
                // remembered, every index is both used now and stored as the selection from then
                // on.
                if (this.m_horIndizes.Length > 0)
                {
                    m_horIndizes_exist = new int[m_horIndizes.Length];
                    m_horIndizes.CopyTo(m_horIndizes_exist, 0);
                }
                else
                {
                    m_horIndizes_exist = new int[mullion_indizes.Length];
                    mullion_indizes.CopyTo(m_horIndizes_exist, 0);

                    this.m_horIndizes = new int[mullion_indizes.Length];
                    mullion_indizes.CopyTo(this.m_horIndizes, 0);
                }

                int[] m_verIndizes_exist = new int[0];
                if (this.m_verIndizes.Length > 0)
                {
                    m_verIndizes_exist = new int[m_verIndizes.Length];
                    m_verIndizes.CopyTo(m_verIndizes_exist, 0);
                }
                else
                {
                    m_verIndizes_exist = new int[transom_indizes.Length];
                    transom_indizes.CopyTo(m_verIndizes_exist, 0);

                    this.m_verIndizes = new int[transom_indizes.Length];
                    transom_indizes.CopyTo(this.m_verIndizes, 0);
                }

                lb_hor.Items.Clear();
                for (int i = 0; i < mullion_indizes.Length; i++)
                {
                    // Items are shown one-based: index i appears as the text (i + 1).
                    lb_hor.Items.Insert(i, (mullion_indizes[i] + 1).ToString());
                }
                if (m_horIndizes_exist.Length > 0)
                {
                    foreach (int index in m_horIndizes_exist)
                    {
                        // Looks each index up by its displayed text, so it also works for the
                        // descending vertical list. Indices that no longer exist, after the grid
                        // shrank, are skipped.
                        int pos = lb_hor.Items.IndexOf((index + 1).ToString());
                        if (lb_hor.Items.IndexOf((index + 1).ToString()) != -1)
                            lb_hor.SetSelected(pos, true);
                    }
                }

                
                lb_ver.Items.Clear();
                for (int i = 0; i < transom_indizes.Length; i++)
                {
                    lb_ver.Items.Insert(i, (transom_indizes[i] + 1).ToString());
                }
                if (m_verIndizes_exist.Length > 0)
                {
                    foreach (int index in m_verIndizes_exist)
                    {
                        int pos = lb_ver.Items.IndexOf((index + 1).ToString());
                        if (lb_ver.Items.IndexOf((index + 1).ToString()) != -1)
                            lb_ver.SetSelected(pos, true);
                    }
                }


               DalreLor.DataItem field_data = new DalreLor.DataItem();

                // This item only drives the preview; the selection is passed as strings of
                // zero-based indices under PAN_HOR and PAN_VER.
                field_data.set("MODE", "INFILL");
                field_data.set("ACT_FIELD", act_field);
                {
                    {
                        if (m_horIndizes_exist.Length > 0)
                        {
                            string[] hor = new string[m_horIndizes_exist.Length];
                            for (int i = 0; i < m_horIndizes_exist.Length; i++)
                            {
                                hor[i] = m_horIndizes_exist[i].ToString();
                            }
                            field_data.set("PAN_HOR", hor);
                        }

                        {
                            {
                                if (m_verIndizes_exist.Length > 0)
                                {
                                    string[] ver = new string[m_verIndizes_exist.Length];
                                    for (int i = 0; i < m_verIndizes_exist.Length; i++)
                                    {
                                        ver[i] = m_verIndizes_exist[i].ToString();
                                    }

                                    field_data.set("PAN_VER", ver);
                                }

                                // The drawing surface is cleared first so the new preview does not
                                // overlay the previous one.
                                displayImage1.gdx().clear();
                                FrontDlg.cpl_dcl_image_front(displayImage1.gdx(), fp, field_data, null);

                                displayImage1.Invalidate();
                            }
                        }
                    }
                }


            }

            DalreLor.DtaFilePointer.close(ref fp);

            m_defaults_is_running = false;

        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Opens the front again rather than reusing the pointer from defaults(), which was
            // closed at the end of that method.
            DalreLor.Ename ename = new DalreLor.Ename();
            DalreLor.DtaFilePointer fp = new DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ename, "FRONT"))
            {
                fp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.AthFront, DalreLor.DtaFilePointer.kReadWrite, ename, null);
            }

            string field_class = "";
            DalreLor.Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_class);

            if (field_class == "FIELD")
            {
                // The active field is resolved the same way as in defaults(), so the copied data
                // matches what the preview showed.
                DalreLor.DataItem fields = FrontDlg.cpl_front_field_lst(fp, field_class);

                int act_field = Int32.MaxValue;
                DalreLor.Main.cfgGet(new object[] { "*FRONT*", "ACT_FIELD" }, ref act_field);

                object[] keys_0 = new object[0];
                if (fields != null)
                {
                    fields.getKeyList(ref keys_0);
                }
                if (keys_0.Length > 0 && !CplArray.Contains<object>(keys_0, act_field))
                {
                    act_field = (int)keys_0[0];
                }

                DalreLor.DataKey key = new DalreLor.DataKey();
                key.set(act_field);

                DalreLor.DataItem field_item = fields.get(key);
                if (field_item == null)
                    field_item = new DalreLor.DataItem();

                int left = 0;
                field_item.get("LEFT", ref left);

                int sill = 0;
                field_item.get("SILL", ref sill);

                key = new DalreLor.DataKey();
                key.set(new object[] { "FIELD", left, sill});
                // The active field's whole record, read here, is copied into each target cell
                // below.
                DalreLor.DataItem field_data = fp.get(key);
                if (field_data == null)
                    field_data = new DalreLor.DataItem();

                key = new DalreLor.DataKey();
                key.set(new object[] { "FIELD", left, sill, "INFILL" });
                DalreLor.DataItem infill_data = null;
                if (fp != null)
                    infill_data = fp.get(key);
                    
                key = new DalreLor.DataKey();
                key.set(new object[] { "FIELD", left, sill, "FRAME" });
                DalreLor.DataItem frame_data = null;
                if (fp != null)
                    frame_data = fp.get(key);

                bool exists_infill = infill_data != null;
                bool exists_frame = frame_data != null;

                // True when the active field has neither infill nor frame. The second pass then
                // clears both entries in the matching cells.
                bool exists_no_element = infill_data == null && frame_data == null;


                // Crosses both selections into [column, row] pairs. Example: columns {0, 1} and
                // rows {2} give [0, 2] and [1, 2].
                int[][] indizes = new int[][]{};
                for (int i = 0; i < m_horIndizes.Length; i++)
                {
                    for (int j = 0; j < m_verIndizes.Length; j++)
                    {
                        indizes = CplArray.Append(indizes, new int[] { m_horIndizes[i], m_verIndizes[j]});
                    }
                }

                int[][] locked = FrontDlg.cpl_front_cell_locked(fp);   
 
                int[][] all_fields = FrontDlg.cpl_front_elem_lst(fp, "FIELD");
                int[][] infill_fields = FrontDlg.cpl_front_infill_frame_lst(fp, "INFILL");
                int[][] frame_fields = FrontDlg.cpl_front_infill_frame_lst(fp, "FRAME");
                // Cells that already hold an infill or frame are removed from the list of existing
                // field cells; each removal is skipped when its list is null.
                all_fields = infill_fields != null ? CplArray.SetDiff<int>(all_fields, infill_fields) : all_fields;
                all_fields = frame_fields != null ? CplArray.SetDiff<int>(all_fields, frame_fields) : all_fields;

                // Locked cells are left out of the first pass.
                int[][] unlocked_indizes = CplArray.SetDiff<int>(indizes, locked);                
				
				// For each unlocked cell: copy the field record, set HOR and VER to 1, then copy
				// the infill or, failing that, the frame. The other sub-entry is not touched here.
				for (int i = 0; i < unlocked_indizes.Length; i++)
				{
                    key = new DalreLor.DataKey();
                    key.set(new object[] { "FIELD", unlocked_indizes[i][0], unlocked_indizes[i][1] });
                    if (fp != null && field_data != null)
                        fp.set(key, field_data);

                    fp.lobjSet(new object[] { "FIELD", unlocked_indizes[i][0], unlocked_indizes[i][1], "HOR" }, 1);
                    fp.lobjSet(new object[] { "FIELD", unlocked_indizes[i][0], unlocked_indizes[i][1], "VER" }, 1);

                    if (exists_infill)
                    {
                        key = new DalreLor.DataKey();
                        key.set(new object[] { "FIELD", unlocked_indizes[i][0], unlocked_indizes[i][1], "INFILL" });
                        if (fp != null && infill_data != null)
                            fp.set(key, infill_data);
                    }
                    else if(exists_frame)
                    {
                        key = new DalreLor.DataKey();
                        key.set(new object[] { "FIELD", unlocked_indizes[i][0], unlocked_indizes[i][1], "FRAME" });
                        if (fp != null && frame_data != null)
                            fp.set(key, frame_data);
                    }
				}

                // Despite the name, this intersects the full selection, locked cells included,
                // with the existing field cells that have no infill or frame.
                int[][] unlocked_and_exist_indizes = CplArray.SetSect<int>(indizes, all_fields);

                for (int i = 0; i< unlocked_and_exist_indizes.Length; i++)
                {
                    int[] pos = FrontDlg.cpl_front_cell_base(fp, "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1]);

                    // Only cells whose base cell is itself are updated; cells whose base lies
                    // elsewhere are left alone.
                    if (CplArray.Contains<int>(unlocked_and_exist_indizes, pos))
                    {
                        if (CplArray.Equals<int>(pos, new int[] { unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1]}))
                        {
                            int is_head = 0;
                            // The head, sill and transom-continuation flags come from the active
                            // field and default to 0 when it lacks them.
                            field_data.get("IS_HEAD", ref is_head);
                            fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0],unlocked_and_exist_indizes[i][1], "IS_HEAD" }, is_head);

                            int is_sill = 0;
                            field_data.get("IS_SILL", ref is_sill);
                            fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "IS_SILL" }, is_sill);

                            int is_transom_cont = 0;
                            field_data.get("IS_TRANSOM_CONT", ref is_transom_cont);
                            fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "IS_TRANSOM_CONT" }, is_transom_cont);

                            // Whichever element is copied, the other one is cleared, so each
                            // processed cell ends with at most one of infill and frame.
                            if (exists_no_element)
                            {
                                fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "INFILL" }, null);
                                fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "FRAME" }, null);
                            }
                            else if (exists_infill)
                            {
                                key = new DalreLor.DataKey();
                                key.set(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "INFILL" });
                                if (fp != null && infill_data != null)
                                    fp.set(key, infill_data);
                                fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "FRAME" }, null);
                            }
                            else if (exists_frame)
                            {
                                key = new DalreLor.DataKey();
                                key.set(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "FRAME" });
                                if (fp != null && frame_data != null)
                                    fp.set(key, frame_data);
                                fp.lobjSet(new object[] { "FIELD", unlocked_and_exist_indizes[i][0], unlocked_and_exist_indizes[i][1], "INFILL" }, null);
                            }
                            
                        }
                    }
                    
                }

            }

            // Closed for both outcomes of the field class check.
            DalreLor.DtaFilePointer.close(ref fp);
        }
    }
}
