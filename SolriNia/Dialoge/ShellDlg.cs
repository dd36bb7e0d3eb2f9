using System;
using System.Windows.Forms;
using System.ComponentModel;

using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class ShellDlg : CplForm
    {
        #region Initiators
        public ShellDlg() : base()
        {
            InitializeComponent();
            // The flag is set only after InitializeComponent has created and laid out every
            // control.
            m_isInitialized = true;
        }
        #endregion

        #region Properties

        #endregion

        #region Overrides
        /// <summary>
        /// Reads the stored unit, sets the edit behaviour of the three text boxes, fills the
        /// resource and help maps, writes MODE and CMDACTIV to the config, and then fills the
        /// display group and the shell tab.
        /// </summary>
        public override void DlgInit()
        {
            var pl = new Ename();
            var df = new DtaFilePointer();
            // editObj fills pl with the edited entity. The file is opened only when editObj
            // returns true; otherwise the reads below go to the pointer constructed on the line
            // above.
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                df = DtaFilePointer.open(DtaType.kShell, DtaFilePointer.kReadWrite, pl);
            }
            var myUnit = lUnit.LU_MILLIMETER;
            // Starts at Int32.MaxValue. If INSUNIT is not found, the millimetre default is kept.
            var Mycode = System.Int32.MaxValue;
            df.lobjGet(new object[] {"","INSUNIT"}, ref Mycode);
            if (Mycode != System.Int32.MaxValue)
            {
                // The raw stored code is cast straight to lUnit and becomes baseUnits for both
                // numeric boxes, so thickness and chamfer are entered in the shell's stored unit.
                myUnit = (lUnit)Mycode;
            }
            // This pointer is only needed for the unit. Each later method opens and closes its own
            // pointer.
            DtaFilePointer.close(ref df);

            // One cplEditProp instance is used for all three boxes. After the two float boxes are
            // set, only type and flag are changed for tb_label, so format, prec and baseUnits
            // carry over to it.
            cplEditProp myEditProp = new cplEditProp();
            myEditProp.format = (lFormat)this.getFormat();
            myEditProp.flag = 71;
            myEditProp.prec = 2;
            myEditProp.type = cplTextBox.type.kFloat;
            myEditProp.baseUnits = myUnit;
            tb_thick.setEditFlags(myEditProp);
            tb_chamfer.setEditFlags(myEditProp);

            myEditProp.type = cplTextBox.type.kString;
            myEditProp.flag = 0;
            tb_label.setEditFlags(myEditProp);

            //setting optical texts
            this.setFormText("ATH_WALL_014", "Wandschale");

            //init data

            m_helpTopic = "~_SHELL";

            m_bez = "SHELL";
            setRscMAP();
            setHelpMAP();

            
            string mode = "SHELL";
            // The designer makes tab_shell the tab at SelectedIndex 0, so MODE starts as SHELL to
            // match what is shown.
            Main.cfgSet(new object[] { "*SHELL_EDIT*", "MODE" }, mode);

            // Stores 1 when this dialog runs as a sub-dialog and 0 otherwise.
            int actv = this.isSubDlg() ? 1 : 0;
            Main.cfgSet(new object[] { "*SHELL_EDIT*", "CMDACTIV" }, actv);

            // defaults0 runs first and sets the header label, the hatch and thick boxes, and the
            // state of btn_hatch. ath_shell_edit_defaults then fills the shell tab and draws the
            // preview.
            ath_shell_defaults0();
            ath_shell_edit_defaults();
        }
        /// <summary>
        /// Each entry ties a control's Name to a resource key and a German fallback text. The
        /// button keys written as verbatim strings keep a literal backslash followed by three dots.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(this.gb_darstellung.Name, "ATH_DCL_HLBZ_041", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(this.chk_is_hatch.Name, "ATH_DCL_HLBZ_044", "Schraffiert"));
            RSC_MAP.Add(new CtrlResourceItem(this.chk_is_thick.Name, "ATH_WALL_013", "Wandstärke schließen"));

            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen")); 
            
            RSC_MAP.Add(new CtrlResourceItem(this.tab_shell.Name, "ATH_WALL_004", "Schalen"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb_properties.Name, "ATH_DCL_HLBZ_036", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_thick.Name, "ATH_WALL_010", "Dicke"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_mat_edit.Name, @"ATH_DCL_HLBZ_040\...", "Material..."));          
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_order_def.Name, "ATH_DCL_HLBZ_048", "Artikel..."));
            RSC_MAP.Add(new CtrlResourceItem(this.gb_chamfer.Name, "ATH_WALL_011", "Fase"));

            RSC_MAP.Add(new CtrlResourceItem(this.tab_admin.Name, "ATH_HLBZ_046", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb_prop.Name, "ATH_DCL_ST3D_411", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl100.Name, "ATH_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_folder.Name, "ATH_DCL_BGR_301", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_Bezeichnung.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(this.label1.Name, "ATH_DCL_BGR_008", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_restore.Name, @"ATH_DCL_BGR_003\...", "Holen"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_save.Name, @"ATH_DCL_BGR_004\...", "Speichern"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_reset.Name, "ATH_DCL_BGR_299", "Reset"));

            // Runs once, after every entry is added, so all mapped controls are updated in a
            // single pass over this.Controls.
            this.upd("RSC", this.Controls);

        }
        private void setHelpMAP()
        {
            // Help texts are mapped only for the OK, Cancel and Help buttons.
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        #endregion

        #region CplActions


        /// <summary>
        /// Each display-group handler forwards a key string to ath_shell_action0. The string must
        /// match a branch there exactly; an unmatched key only opens and closes the file.
        /// </summary>
        private void chk_is_hatch_CheckedChanged(object sender, EventArgs e)
        {
            ath_shell_action0("is_hatch");
        }
        private void chk_is_thick_CheckedChanged(object sender, EventArgs e)
        {
            ath_shell_action0("is_thick");
        }
        private void btn_layer_Click(object sender, EventArgs e)
        {
            ath_shell_action0("layer");

        }
        private void btn_hatch_Click(object sender, EventArgs e)
        {
            ath_shell_action0("hatch");
        }
        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            ath_shell_action0("txtgen");
        }
        private void tb_thick_Validating(object sender, CancelEventArgs e)
        {
            // The Modified check keeps a tab through an unchanged box from rewriting THICK and
            // redrawing the preview.
            cplTextBox cpl_tb = (sender as cplTextBox);
            if(cpl_tb.Modified==true)
            ath_shell_edit_action("thick");
        }
        /// <summary>
        /// The shell-tab handlers route through ath_shell_edit_action in the same way as the
        /// display handlers.
        /// </summary>
        private void btn_mat_edit_Click(object sender, EventArgs e)
        {
            ath_shell_edit_action("mat_edit");
        }
        private void lbl_order_def_Click(object sender, EventArgs e)
        {
            ath_shell_edit_action("order_def");

        }
        private void chk_is_chamfer_CheckedChanged(object sender, EventArgs e)
        {
            ath_shell_edit_action("is_chamfer");

        }
        private void tb_chamfer_Validating(object sender, CancelEventArgs e)
        {
            cplTextBox cpl_tb = (sender as cplTextBox);
            // As with thickness, only an edited chamfer box triggers a write.
            if (cpl_tb.Modified == true)
            ath_shell_edit_action("chamfer");

        }
        /// <summary>
        /// The admin-tab handlers route through ath_shell_admin_action with their own key set.
        /// </summary>
        private void btn_restore_Click(object sender, EventArgs e)
        {
            ath_shell_admin_action("restore");
        }
        private void btn_save_Click(object sender, EventArgs e)
        {
            ath_shell_admin_action("save");
        }
        private void btn_reset_Click(object sender, EventArgs e)
        {
            ath_shell_admin_action("reset");

        }
        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_shell_admin_action("country");
        }
        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            ath_shell_admin_action("label_edit");

        }
        private void tb_label_Leave(object sender, EventArgs e)
        {
            ath_shell_admin_action("label");

        }
        private void btn_order_Click(object sender, EventArgs e)
        {
            // The "order" branch picks an article through objOrderMenu and writes it to both
            // GEN/ORDER and the top-level ORDER.
            ath_shell_admin_action("order");

        }

        private void ath_shell_defaults0()
        {
            // Setting the guard first keeps the CheckedChanged events raised below from calling
            // ath_shell_action0 and writing back the values being loaded.
            m_defaults_is_running = true;

            //get menu page
            var dtaKey = new DataKey();
            dtaKey.set(new object[] { "*SHELL_EDIT*", "MODE" });
            string mode = "";
            Main.cfgGet(dtaKey, ref mode);

            //get display mode (hatch or filled)
                var pl = new Ename();
                var shell_df = new DtaFilePointer();
                if (Main.editObj(ref pl,"SHELL") == true)
                {
                    shell_df = DtaFilePointer.open(DtaType.kShell, DtaFilePointer.kReadWrite,pl);
                }
                dtaKey.set(new object[] { "GEN", "DRAW" });
                string mydraw = "";
                // DRAW selects hatched versus other display; the string stays empty when the key
                // is missing.
                shell_df.get(dtaKey, ref mydraw);
                dtaKey.set(new object[] { "GEN", "IS_THICK" });
                // MaxValue marks a missing IS_THICK.
                int is_thick = System.Int32.MaxValue;
                shell_df.get(dtaKey, ref is_thick);
                
            // The header text is built from the whole shell record (key "").
            this.bgr_label.Text = Main.objLabelHeader(shell_df.get(""));
            
            //hatch
            if (mydraw== "H")
            {
                chk_is_hatch.Checked = true;
                btn_hatch.Enabled = true;
            }
            else
            {
                chk_is_hatch.Checked = false;
                btn_hatch.Enabled = false;
            }

            //thick
            if (is_thick == 1)
            {
                chk_is_thick.Checked = true;
            }
            else
            {
                chk_is_thick.Checked = false;
            }

            DtaFilePointer.close(ref shell_df);


            // The guard is cleared only after the pointer is closed. The method has no exit before
            // this line, so the guard is always reset.
            m_defaults_is_running = false;
        }
        private void ath_shell_action0(string key)
        {

            // Returns while a defaults method is filling controls, so loading a checkbox state
            // does not write it straight back.
            if (m_defaults_is_running == true) return;

            //read stored attributes
            var dtaKey = new DataKey();
            dtaKey.set(new object[] { "*SHELL_EDIT*", "MODE" });
            string mode = "";
            Main.cfgGet(dtaKey, ref mode);

            //dataFilePointer
            var pl = new Ename();
            var shell_df = new DtaFilePointer();
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                shell_df = DtaFilePointer.open(DtaType.kShell, DtaFilePointer.kReadWrite, pl);
            }

            dtaKey.set(new object[] { "GEN", "LEN" });
            double length = double.MaxValue;
            shell_df.get(dtaKey, ref length);
            
            // Writes DRAW as "H" or "K" and then runs defaults0 again, which re-reads DRAW and
            // enables or disables btn_hatch to match. The shell or admin tab is then refreshed
            // according to MODE. For example, ticking the box stores "H", and defaults0 then
            // enables btn_hatch.
            if(key == "is_hatch")
            {

                // hatch                
                dtaKey.set(new object[] { "GEN", "DRAW" });
                if (chk_is_hatch.Checked == true)
                {
                    shell_df.set(dtaKey, "H");
                }
                else
                {
                    shell_df.set(dtaKey, "K");
                }

                ath_shell_defaults0();
                if (mode == "SHELL") 
                ath_shell_edit_defaults();
                else if (mode == "ADMIN")
                    ath_shell_admin_defaults();

            }
            else if (key == "is_thick")
            {
                //thick
                dtaKey.set(new object[] { "GEN", "IS_THICK" });
                if (chk_is_thick.Checked== true)
                {
                    shell_df.set(dtaKey, 1);
                }
                else
                {
                    shell_df.set(dtaKey, 0);
                }
                if (mode == "SHELL") ath_shell_edit_defaults();
                else if (mode == "ADMIN")
                    ath_shell_admin_defaults();

            }
            else if (key == "layer")
            {
                // A second pointer limited to "GEN" is opened for the layer dialog. The using
                // block disposes it at the end of the block, separately from shell_df.
                if (Main.editObj(ref pl,"SHELL") == true)
                {
                    using (DtaFilePointer df = DtaFilePointer.open(DtaType.kShell ,DtaFilePointer.kReadWrite, pl, "GEN"))
                    {
                        // The active tab is refreshed only when openDlg returns true.
                        if (this.btn_layer.openDlg("SHELL", df) == true)
                        {
                            if (mode == "SHELL")
                            {
                                ath_shell_edit_defaults();
                            }
                            else if (mode == "ADMIN")
                            {
                                ath_shell_admin_defaults();
                            }
                       }
                    }
                }
            }
            else if (key == "hatch")
            {
                if (Main.editObj(ref pl,"SHELL") == true)
                {
                    using (DtaFilePointer df = DtaFilePointer.open(DtaType.kShell ,DtaFilePointer.kReadWrite, pl, "GEN"))
                    {
                        if (this.btn_hatch.openDlg("SHELL", df) == true)
                        {
                            if (mode == "SHELL")
                            {
                                ath_shell_edit_defaults();
                            }
                            else if (mode == "ADMIN")
                            {
                                ath_shell_admin_defaults();
                            }
                        }
                    }
                }
            }
            else if (key == "txtgen")
            {
                if (Main.editObj(ref pl,"SHELL") == true)
                {
                    using (DtaFilePointer df = DtaFilePointer.open(DtaType.kShell ,DtaFilePointer.kReadWrite, pl, "GEN"))
                    {
                        this.btn_txtgen.openDlg("SHELL", df);
                    }
                }
            }
            // Closed after every branch, including when no key matched.
            DtaFilePointer.close(ref shell_df);

        }
        private void ath_shell_edit_defaults()
        {
            // The guard stops the CheckedChanged and Validating events, raised while the boxes are
            // filled, from calling ath_shell_edit_action.
            m_defaults_is_running = true;

            //read stored attributes
            var dtaKey = new DataKey();

            //get menu page
            dtaKey.set(new object[] { "*SHELL_EDIT*", "MODE" });
            string mode = "";
            Main.cfgGet(dtaKey, ref mode);

            //dataFilePointer
            var pl = new Ename();
            var shell_df = new DtaFilePointer();
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                shell_df = DtaFilePointer.open(DtaType.kShell, DtaFilePointer.kReadWrite, pl);
            }

            dtaKey.set(new object[] { "GEN", "THICK" });
            // MaxValue marks a missing THICK. tb_thick is written only when a value was found, so
            // otherwise the box keeps its previous text.
            double thick = double.MaxValue;
            shell_df.get(dtaKey, ref thick);

            dtaKey.set(new object[] { "GEN", "MAT" });
            string mat = "";
            shell_df.get(dtaKey, ref mat);

            string order = "";
            var dataItem_gen = shell_df.get("GEN");
            // Compares key 3 with key 4 of the GEN item. When they are equal, the article comes
            // from the shell's top-level ORDER; otherwise objOrderGet looks it up from the key-4
            // value.
            string key = Main.objKey(dataItem_gen, 3);
            string order_def = Main.objKey(dataItem_gen, 4);
            if (key == order_def)
            {
                shell_df.get(new object[] { "", "ORDER" }, ref order);
            }
            else
            {
                SolriNia.Ath.objOrderGet(order_def, ref order);
            }
            this.lbl_order.Text = order;

            dtaKey.set(new object[] { "GEN", "IS_CHAMFER" });
            int is_chamfer = System.Int32.MaxValue;
            shell_df.get(dtaKey, ref is_chamfer);

            dtaKey.set(new object[] { "GEN", "CHAMFER" });
            double chamfer = double.MaxValue;
            shell_df.get(dtaKey, ref chamfer);

            if (thick != System.Double.MaxValue)
            {
                this.tb_thick.setVal(thick);
            }
            this.lbl_mat.Text = Main.matBez(mat);
            // Only 1 checks the chamfer box, shows CHAMFER and enables the box. Any other value
            // unchecks it, clears the text and disables input.
            if (is_chamfer == 1)
            {
                chk_is_chamfer.Checked = true;
                tb_chamfer.setVal(chamfer);
                tb_chamfer.Enabled = true;
            }
            else
            {
                chk_is_chamfer.Checked = false;
                tb_chamfer.Text = "";
                tb_chamfer.Enabled = false;
            }

            //preview
            var plCoord = DtaFilePointer.open(DtaType.kCoord, DtaFilePointer.kReadWrite);
            dtaKey.set("COORD");
            plCoord.set(dtaKey, 1);

            var img = this.pb_img.gdx();
            // The canvas is cleared before drawing, so the old preview is not kept, and
            // zoomExtents then fits the new drawing into view.
            img.clear();
            GdxBasics.cpl_gdx_image_shell(img, shell_df, plCoord);
            this.pb_img.zoomExtents();
            DtaFilePointer.close(ref plCoord);
            // Both pointers are closed before the guard is cleared.
            DtaFilePointer.close(ref shell_df);

            m_defaults_is_running = false;
       }
        private void ath_shell_edit_action(string key)
        {

            // Returns while a defaults method is filling the shell tab.
            if (m_defaults_is_running == true) return;

            //read stored attributes
            var dtaKey = new DataKey();
            dtaKey.set(new object[] { "*SHELL_EDIT*", "MODE" });
            string mode = "";
            Main.cfgGet(dtaKey, ref mode);

            var pl = new Ename();
            var shell_df = new DtaFilePointer();
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                shell_df = DtaFilePointer.open(DtaType.kShell,DtaFilePointer.kReadWrite, pl);
            }
            
            // The stored values are read first so the branches below can compare input against
            // them.
            dtaKey.set(new object[] { "GEN", "THICK" });
            double thick = double.MaxValue;
            shell_df.get(dtaKey, ref thick);

            dtaKey.set(new object[] { "GEN", "MAT" });
            string mat = "";
            shell_df.get(dtaKey, ref mat);

            dtaKey.set(new object[] { "GEN", "ORDER" });
            string order = "";
            shell_df.get(dtaKey, ref order);

            dtaKey.set(new object[] { "GEN", "IS_CHAMFER" });
            int is_chamfer = System.Int32.MaxValue;
            shell_df.get(dtaKey, ref is_chamfer);

            dtaKey.set(new object[] { "GEN", "CHAMFER" });
            double chamfer = double.MaxValue;
            shell_df.get(dtaKey, ref chamfer);

            if(key == "thick")
            {
                double valInp = double.MaxValue;
                // getVal parses the box, and setVal writes the parsed value back to normalise the
                // displayed text. THICK is written and the tab refreshed only when the value
                // differs; for example, stored 20 and typed 20 writes nothing, while typed 25
                // writes 25 and redraws.
                this.tb_thick.getVal(ref valInp);
                this.tb_thick.setVal(valInp);
                if(valInp!=thick)
                {
                    dtaKey.set(new object[] { "GEN", "THICK" });
                    shell_df.set(dtaKey, valInp);
                    ath_shell_edit_defaults();
                }
                
            }
            else if(key == "is_chamfer")
            {
                // Stores 1 or 0. The refresh then enables or disables tb_chamfer and redraws the
                // preview.
                dtaKey.set(new object[] { "GEN", "IS_CHAMFER" });
                if (chk_is_chamfer.Checked == true)
                {
                    shell_df.set(dtaKey, 1);
                }
                else
                {
                    shell_df.set(dtaKey, 0);
                }
                ath_shell_edit_defaults();
            }
            else if(key == "chamfer")
            {
                double valInp = double.MaxValue;
                // Follows the thickness pattern: normalise the text, then write CHAMFER and
                // refresh only on change.
                this.tb_chamfer.getVal(ref valInp);
                this.tb_chamfer.setVal(valInp);
                if(valInp != chamfer)
                {
                    dtaKey.set(new object[] { "GEN", "CHAMFER" });
                    shell_df.set(dtaKey, valInp);
                    ath_shell_edit_defaults();
                }
            }
            else if(key == "mat_edit")
            {
                //mat editor
                var dlgEnvMat = new DlgEnvMatTree();
                // The material tree is filtered to "SYSTEM", and its help file is taken from
                // helpFind with "~".
                dlgEnvMat.filter = new string[] { "SYSTEM" };
                dlgEnvMat.bFull = false;
                dlgEnvMat.bAll = true;
                string tempHelpTopic = "";

                Dlg.helpFind("~", ref tempHelpTopic);
                dlgEnvMat.helpFile = tempHelpTopic;
                dlgEnvMat.helpTopic = "~_MAT_SELECT";
                string matnr = mat;
                // MatTree returning 1 together with a different number means a new material was
                // chosen. Cancelling, or choosing the same one, leaves the shell untouched.
                if (Dlg.MatTree(dlgEnvMat, ref matnr) == 1 && matnr != mat)
                {
                    dtaKey.set(new object[] { "GEN", "MAT" });
                    if (matnr != null)
                    {
                        shell_df.set(dtaKey, matnr);
                    }
                    dtaKey.set("GEN");
                    var item = shell_df.get(dtaKey);
                    // After MAT changes, the whole GEN item is passed through objGen with 2 and
                    // written back only when the result is not null. The tab is then refreshed so
                    // lbl_mat and the preview follow.
                    Main.objGen(ref item, 2);
                    if (item != null)
                    {
                        shell_df.set(dtaKey, item);
                    }
                    ath_shell_edit_defaults();
                  }
                  
            }
            else if(key == "order_def")
            {
                var dataItem_gen = new DataItem();
                dataItem_gen = shell_df.get("GEN");
                if (dataItem_gen != null)
                {
                    // The chosen article is written to both GEN/ORDER and the top-level ORDER, so
                    // either source that the defaults methods read it from shows it.
                    var myArt = Ath.objOrderMenu(dataItem_gen);
                    shell_df.set(new object[] { "GEN", "ORDER" }, myArt);
                    shell_df.set(new object[] { "", "ORDER" }, myArt);
                    this.lbl_order.Text = myArt;
                    // Only the article text and the header are updated here; no defaults method
                    // runs.
                    this.bgr_label.Text = Main.lobjLabel(pl, "-1");
                }
            }

            DtaFilePointer.close(ref shell_df);
            
        }
        private void ath_shell_admin_defaults()
        {
            // The guard stops cb_country SelectedIndexChanged and other events, raised while the
            // admin tab is filled, from calling ath_shell_admin_action.
            m_defaults_is_running = true;

            //read stored attributes
            var dtaKey = new DataKey();

            Ename pl;
            var shell_df = new DtaFilePointer();
            pl = new Ename();
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                shell_df = DtaFilePointer.open(DtaType.kShell,DtaFilePointer.kReadWrite , pl);
            }
            dtaKey.set(new object[] { "*SHELL_EDIT*", "COUNTRY" });
            string country = "";
            Main.cfgGet(dtaKey, ref country);
            // An empty dialog country falls back to the global _COUNTRY setting.
            if (country == "")
            {
                Main.cfgGet("_COUNTRY", ref country);
            }

            dtaKey.set(new object[] { "", "LABEL" });
            string labelInp = "";
            shell_df.get(dtaKey, ref labelInp);
            string art = "";
            // This uses the same article rule as the shell tab, but reads keys 3 and 4 from the
            // top-level record instead of GEN.
            string product = Main.objKey(shell_df.get(""), 3);
            string art_default = Main.objKey(shell_df.get(""), 4);
            if (product == art_default)
            {
                shell_df.get(new object[] { "", "ORDER" }, ref art);
            }
            else
            {
                Ath.objOrderGet(art_default, ref art);
            }
            this.lbl_order2.Text = art;

            this.cb_country.selectCountry(country);
            this.lbl_name.setTxt(shell_df);
            this.lbl_prodsys.setTxt(shell_df);
            // The stored label is shown translated through bezGet for the selected country.
            this.tb_label.Text = Main.bezGet(labelInp, country);

            var plCoord = DtaFilePointer.open(DtaType.kCoord, DtaFilePointer.kReadWrite);
            // The whole shell record is handed to a fresh kCoord pointer, and the preview is drawn
            // from that pointer with no coordinate pointer, unlike the shell tab's drawing call.
            plCoord.set(null, shell_df.get(null));
            var img = this.pb_img.gdx();
            img.clear();
            GdxBasics.cpl_gdx_image_shell(img, plCoord, null);
            this.pb_img.zoomExtents();
            DtaFilePointer.close(ref plCoord);

            DtaFilePointer.close(ref shell_df);

            m_defaults_is_running = false;
        }
        private void ath_shell_admin_action(string key)
        {
            // Returns while the admin tab is being filled.
            if (m_defaults_is_running == true) return;

            //read stored attributes
            DataKey dtaKey = new DataKey();

            Ename pl;
            var shell_df = new DtaFilePointer();
            pl = new Ename();
            if (Main.editObj(ref pl,"SHELL") == true)
            {
                shell_df = DtaFilePointer.open(DtaType.kShell,DtaFilePointer.kReadWrite, pl);
            }

            // Country resolution matches ath_shell_admin_defaults: the dialog value first, then
            // _COUNTRY.
            dtaKey.set(new object[] { "*SHELL_EDIT*", "COUNTRY" });
            string country = "";
            Main.cfgGet(dtaKey, ref country);
            if (country == "")
            {
                Main.cfgGet("_COUNTRY", ref country);
            }

            string name = "";
            shell_df.get(new object[]{ "", "NAME" }, ref name);

            string labelInp = "";
            shell_df.get(new object[] { "", "LABEL" }, ref labelInp);

            string art = "";
            shell_df.get(new object[] { "", "ORDER" }, ref art);
            
                if (key == "restore")
                {
                    //read
                    int stat = 0;
                    // ObjRestore receives the window handle. The tab is refreshed only when it
                    // returns 1.
                    stat = LspDlg.ObjRestore("SHELL", 1, Handle.ToInt64());
                    if (stat == 1)
                    {
                        ath_shell_admin_defaults();
                    }
                }
                else if (key == "save")
                {
                    //save
                    bool dlg_done = false;
                    // On a completed save, surfaceEditDefaults runs, the header is rebuilt from
                    // pl, and the tab is refreshed.
                    dlg_done = LspDlg.ObjSave("SHELL", Handle.ToInt64());
                    if (dlg_done == true)
                    {
                        LspFcn.surfaceEditDefaults();
                        this.bgr_label.Text = Main.lobjLabel(pl, "-1");
                        ath_shell_admin_defaults();
                    }
                }
                else if (key == "reset")
                {
                    //reset
                    //new data item and set obj = null
                    var dataItem = new DataItem();
                    // The top-level record is replaced with a fresh item: TYPE SHELL, empty NAME,
                    // LABEL and ORDER, and OBJ null.
                    dataItem.set(new object[] { "", "TYPE" }, "SHELL");
                    dataItem.set(new object[] { "", "NAME" }, "");
                    dataItem.set(new object[] { "", "LABEL" }, "");
                    dataItem.set(new object[] { "", "ORDER" }, "");
                    dataItem.set(new object[] { "", "OBJ" }, null);
                    shell_df.set(null, dataItem);

                    // GEN gets a new shellInit item. Both defaults0 and the admin refresh run, so
                    // the display checkboxes and the admin tab follow the reset data.
                    var new_gen = Main.shellInit();
                    shell_df.set("GEN", new_gen);
                    ath_shell_defaults0();
                    ath_shell_admin_defaults();
                }
                else if (key == "order")
                {
                    string myArt = Ath.objOrderMenu(shell_df.get("GEN"));
                    shell_df.set(new object[] { "GEN", "ORDER" }, myArt);
                    shell_df.set(new object[] { "", "ORDER" }, myArt);
                    this.bgr_label.Text = Main.objLabelHeader(shell_df.get(""));
                    ath_shell_admin_defaults();
                }

                else if(key=="label")
                {
                    // Validate works on labelInp by reference for the current country before the
                    // label is stored.
                    this.tb_label.Validate(ref labelInp, country);
                    dtaKey.set(new object[] { "", "LABEL" });
                    shell_df.set(dtaKey, labelInp);

                    // The top-level LABEL always takes the value, including empty. GEN/LABEL is
                    // set to null instead when the label is empty.
                    dtaKey.set(new object[] { "GEN", "LABEL" });
                    if (labelInp != "")
                    {
                        shell_df.set(dtaKey, labelInp);
                    }
                    else
                    {
                        shell_df.set(dtaKey, null);
                    }
                    this.bgr_label.Text = Main.objLabelHeader(shell_df.get(""));
                }
                else if (key == "label_edit")
                {
                    // An empty return from Clicked means nothing was chosen, so nothing is stored.
                    string val = this.btn_label_edit.Clicked(labelInp, country);
                    if (val.Length > 0)
                    {
                        this.tb_label.Text = Main.bezGet(val,country);
                        shell_df.set(new object[] { "", "LABEL" }, val);
                        shell_df.set(new object[] { "GEN", "LABEL" }, val);
                        this.bgr_label.Text = Main.objLabelHeader(shell_df.get(""));
                    }
                }
                else if (key == "country")
                {
                    // The chosen code is stored only in the dialog config, not in the shell. The
                    // current label is then shown again in that language.
                    string countryCode = this.cb_country.getCountryCode(this.cb_country.SelectedIndex);
                    Main.cfgSet(new object[] { "*SHELL_EDIT*", "COUNTRY" }, countryCode);
                    this.tb_label.Text = Main.bezGet(labelInp, countryCode);
                }
            DtaFilePointer.close(ref shell_df);

        }

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // defaults0 runs on every tab switch, so the header and the display checkboxes are
            // reloaded whichever tab opens.
            ath_shell_defaults0();
            DataKey dtaKey = new DataKey();
            
            m_lastSel = TabCtrl.SelectedIndex;

            //put menu
            dtaKey.set(new object[] { "*SHELL_EDIT*", "MODE" });

            if (TabCtrl.SelectedTab == this.tab_shell)
            {

                Main.cfgSet(dtaKey, "SHELL");
                ath_shell_edit_defaults();
            }
            else if (TabCtrl.SelectedTab == this.tab_admin)
            {
                // This is the only place MODE becomes ADMIN. ath_shell_action0 then refreshes the
                // admin tab instead of the shell tab.
                Main.cfgSet(dtaKey, "ADMIN");
                ath_shell_admin_defaults();
            }
        }
        #endregion
        #region Private Funtions

        #endregion

        #region Protected Funtions

        #endregion

        #region Ceventes
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // OK and Cancel both reset MODE to SHELL, the same value DlgInit writes.
            Main.cfgSet(new object[] { "*SHELL_EDIT*", "MODE" }, "SHELL");
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*SHELL_EDIT*", "MODE" }, "SHELL");
        }
        #endregion
    }
}
