/*
 * Shows and edits the "LOGI_ELEM" attribute settings of an element view: symbol display, layer,
 * dimensioning, label switches, 2D view versus solid, and the apply flags. Load only sets the
 * texts and decides which groups are visible from the type of the stored ORIG entity. Every
 * control event passes a fixed key to action, which writes the matching attribute and may raise a
 * preview event or re-run defaults. defaults reads the attributes and the entity's data back into
 * the checkboxes, enabled states and dimension display, and is the method that fills the controls.
 * While defaults runs, m_defaults_is_running makes action ignore the change events that its own
 * Checked assignments fire.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Dialoge;
using SolriNia;

namespace SolriNia.Controls
{
    /// <summary>
    /// Logikalische Schalter für Element-Ansichten
    /// </summary>
    public partial class AthLogiElemElevationSettingCtrl : CplDlgModul
    {
        /// <summary>
        /// Raised by action and defaults with the ORIG entity and a copy of the configuration item
        /// whose "MTX" entry is set to null.
        /// </summary>
        public delegate void UpdateImage3EventHandler(DalreLor.Ename e, DalreLor.DataItem parm);
        /// <summary>
        /// Raised only by defaults, when no ORIG entity is stored but an input vertex list and its
        /// offset outline both have points; it always gets an empty DataItem.
        /// </summary>
        public delegate void UpdateImage4EventHandler(DalreLor.VertexArray vl, DalreLor.VertexArray outl,
            DalreLor.DataItem parm);
        public event UpdateImage3EventHandler UpdateImage;
        public event UpdateImage4EventHandler UpdateImage2;
        /// <summary>
        /// Raised by defaults when there is neither an ORIG entity nor an outline to preview.
        /// </summary>
        public event EventHandler ClearImage;
        /// <summary>
        /// True only while defaults runs. For example, action("is_bar_label") calls defaults, which
        /// sets chk_is_bar_label.Checked; the CheckedChanged that follows reaches action, which
        /// returns here instead of writing the attribute again and recursing.
        /// </summary>
        private bool m_defaults_is_running = false;
        /// <summary>
        /// Gates every preview event; while it is false, no UpdateImage, UpdateImage2 or ClearImage
        /// is raised.
        /// </summary>
        public bool do_image = false;

        #region Konstruktoren

        public AthLogiElemElevationSettingCtrl()
            : base()
        {
            // Creates the controls and wires each control event to the handlers below.
            InitializeComponent();
        }

        #endregion

        #region Element anlegen

        /// <summary>
        /// Sets the control texts, then shows either the 2D/solid group or the apply group,
        /// depending on what kind of entity is stored as ORIG.
        /// </summary>
        private void AthLogiElemElevationSettingCtrl_Load(object sender, EventArgs e)
        {
            // Each text comes from DalreLor.Main.msgGet, called with a key and the same German
            // text that the designer file sets.
            this.gb4.Text = DalreLor.Main.msgGet("ATH_LOGI_041", "Darstellen");
                this.chk_is_symbol.Text = 
                DalreLor.Main.msgGet("ATH_LOGI_026", "Symbol");
            
            this.gb5.Text = DalreLor.Main.msgGet("ATH_LOGI_114", "Bemaßung");
                this.chk_is_dim.Text = 
                DalreLor.Main.msgGet("ATH_LOGI_085", "Element");
                this.lbl1.Text =
                DalreLor.Main.msgGet("ATH_LOGI_127", "Bemaßungsstil");
                this.lbl2.Text =
                DalreLor.Main.msgGet("ATH_LOGI_128", "Texthöhe eff.");
                this.lbl3.Text =
                DalreLor.Main.msgGet("ATH_LOGI_129", "Layer");
            
            this.gb6.Text = DalreLor.Main.msgGet("ATH_LOGI_115", "Beschriftung");
                this.chk_is_elem_label.Text = 
                DalreLor.Main.msgGet("ATH_LOGI_085", "Element");
                this.chk_is_frame_label.Text = 
                DalreLor.Main.msgGet("ATH_LOGI_116", "Einsätze");
                this.chk_is_bar_label.Text = 
                DalreLor.Main.msgGet("ATH_CS_LOGI_001", "Stäbe");
                this.chk_is_panel_label.Text =
                DalreLor.Main.msgGet("ATH_BIM_005", "Füllungen");
            
            this.gb2.Text = DalreLor.Main.msgGet("ATH_LOGI_025", "Erzeugen");
                this.radio_2D.Text =
                DalreLor.Main.msgGet("ATH_DCL_DRAW_002", "Ansicht");
                this.radio_3D.Text =
                DalreLor.Main.msgGet("ATH_DCL_ST3D_176", "Volumenkörper");
            
            this.gb3.Text = DalreLor.Main.msgGet("ATH_CS_LOGI_005", "Schalter anwenden");
                this.chk_apply_all.Text =
                DalreLor.Main.msgGet("ATH_DIM_419", "Alle");
                this.chk_apply_act.Text =
                DalreLor.Main.msgGet("ATH_DIM_420", "Aktuell");
                this.chk_apply_new.Text =
                DalreLor.Main.msgGet("ATH_DIM_421", "Neu");
            
            // Group visibility: a logical element shows gb2 and hides gb3; an elevation type or
            // elevation model shows gb3 and hides gb2. An ORIG entity that matches none of the
            // three keeps the designer state, with both groups visible. Without an ORIG entity,
            // both groups are hidden.
            AttributeMgr am = new AttributeMgr("LOGI_ELEM");
            Ename e0 = new Ename();
            if (am.att_get("ORIG", ref e0) == true)
            {
                if (ath.logiElemType(e0))
                {
                    this.gb2.Visible = true;
                    this.gb3.Visible = false;
                }
                else if (cpl.elevationType(e0))
                {
                    this.gb2.Visible = false;
                    this.gb3.Visible = true;
                }
                else if (cpl.elevationModel(e0))
                {
                    this.gb2.Visible = false;
                    this.gb3.Visible = true;
                }
            }
            else
            {
                this.gb2.Visible = false;
                this.gb3.Visible = false;
            }
        }

        /// <summary>
        /// Each handler only passes its fixed key to action; the key selects the branch there.
        /// </summary>
        private void chk_is_symbol_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_symbol");
        }

        private void btn_layer_Click(object sender, EventArgs e)
        {
            this.action("layer");
        }
        
        private void chk_is_dim_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_dim");
        }

        private void AthLogiElemSettingCtrl_chk_is_elem_label_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_elem_label");
        }

        private void AthLogiElemSettingCtrl_btn_elem_label_Click(object sender, EventArgs e)
        {
            this.action("elem_label");
        }

        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            this.action("txtgen");
        }

        private void AthLogiElemSettingCtrl_chk_is_frame_label_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_frame_label");
        }

        private void AthLogiElemSettingCtrl_btn_frame_label_Click(object sender, EventArgs e)
        {
            this.action("frame_label");
        }

        private void AthLogiElemSettingCtrl_chk_is_bar_label_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_bar_label");
        }

        private void AthLogiElemSettingCtrl_btn_elem_label_bar_Click(object sender, EventArgs e)
        {
            this.action("bar_order");
        }

        private void AthLogiElemSettingCtrl_btn_bar_label_Click(object sender, EventArgs e)
        {
            this.action("bar_label");
        }

        private void AthLogiElemSettingCtrl_chk_is_panel_label_CheckedChanged(object sender, EventArgs e)
        {
            this.action("is_panel_label");
        }

        private void AthLogiElemSettingCtrl_btn_panel_label_Click(object sender, EventArgs e)
        {
            this.action("panel_label");
        }

        private void radio_2D_CheckedChanged(object sender, EventArgs e)
        {
            this.action("2D");
        }

        private void radio_3D_CheckedChanged(object sender, EventArgs e)
        {
            this.action("3D");
        }

        private void chk_apply_all_CheckedChanged(object sender, EventArgs e)
        {
            this.action("apply_all");
        }

        private void chk_apply_act_CheckedChanged(object sender, EventArgs e)
        {
            this.action("apply_act");
        }

        private void chk_apply_new_CheckedChanged(object sender, EventArgs e)
        {
            this.action("apply_new");
        }

        /// <summary>
        /// Handles one change. It builds a new AttributeMgr on each call, loads the configuration
        /// item, the ORIG entity, the APPLY bits and, for elevation types, the entity SUBTYPE, then
        /// runs the branch for key. A key with no branch only performs these reads.
        /// </summary>
        public void action(string key)
        {
            // Drops events fired by defaults while it sets the controls.
            if (m_defaults_is_running == true)
            {
                return;
            }
            AttributeMgr am = new AttributeMgr("LOGI_ELEM");
            DataItem item = am.gen_from_cfg(true, true);
            // The empty fallback lets the is_symbol branch call item.set without a null item.
            if (item == null) item = new DataItem();

            Ename entry = new Ename();
            // ret is true when an ORIG entity is stored; only then do the symbol and layer
            // branches raise UpdateImage.
            bool ret = am.att_get("ORIG", ref entry);

            int apply = 0;
            // APPLY is a bit set that defaults maps onto the checkboxes: bit 1 is current, bit 2
            // is new and bit 4 is all.
            am.att_get("APPLY", ref apply);

            string appl = "";
            // SUBTYPE is read only for elevation types; a value of "BIM" makes the apply branches
            // re-run defaults.
            if (cpl.elevationType(entry) == true)
            {
                using (DtaFilePointer dfpl_parametric_frame = DtaFilePointer.open(
                    DtaType.ENTITYDATA, DtaFilePointer.kReadWrite, entry))
                {
                    dfpl_parametric_frame.get("SUBTYPE", ref appl);
                }
            }
            
            // LOGI_ELEM.SYMBOL -------------------------------------------------
            if (key == "is_symbol")
            {
                // The value is also set on item, so the preview shows the new symbol state at
                // once.
                am.att_set("SYMBOL", chk_is_symbol.Checked ? 1 : 0);
                item.set("SYMBOL", chk_is_symbol.Checked ? 1 : 0);
                if (ret == true && this.do_image == true)
                {
                    // The copy keeps the "MTX" change out of item itself.
                    DataItem item_image = new DataItem(item);
                    item_image.set("MTX", null);
                    if (this.UpdateImage != null) this.UpdateImage(entry, item_image);
                }
            }
            // LOGI_ELEM.LAYER --------------------------------------------------
            else if (key == "layer")
            {
                // The layer dialog works on the "*LOGI_ELEM*" data opened for read and write. When
                // it returns true, item is read again from the configuration, so the preview uses
                // the layer settings just saved.
                using (DtaFilePointer df = DtaFilePointer.open(DtaType.ACADVAR, DtaFilePointer.kReadWrite, "*LOGI_ELEM*"))
                {
                    if (btn_layer.openDlg("LOGI_ELEM", df) == true)
                    {
                        item = new DataItem();
                        item = DalreLor.Main.cfgGet("*LOGI_ELEM*");

                        if (ret == true && this.do_image == true)
                        {
                            DataItem item_image = new DataItem(item);
                            item_image.set("MTX", null);
                            if (this.UpdateImage != null) this.UpdateImage(entry, item_image);
                        }
                    }
                }
            }
            else if (key == "is_dim")
            {
                // This flag and the label flags below are only stored; they raise no preview.
                am.att_set("IS_DIM", chk_is_dim.Checked ? 1 : 0);
            }
            // LOGI_ELEM.IS_ELEM_LABEL ------------------------------------------
            else if (key == "is_elem_label")
            {
                am.att_set("IS_ELEM_LABEL", chk_is_elem_label.Checked ? 1 : 0);
            }
            // LOGI_ELEM.IS_FRAME_LABEL -----------------------------------------
            else if (key == "is_frame_label")
            {
                am.att_set("IS_FRAME_LABEL", chk_is_frame_label.Checked ? 1 : 0);
            }
            // LOGI_ELEM.IS_PANEL_LABEL -----------------------------------------
            else if (key == "is_panel_label")
            {
                am.att_set("IS_PANEL_LABEL", chk_is_panel_label.Checked ? 1 : 0);
            }
            // LOGI_ELEM.IS_BAR_LABEL -------------------------------------------
            else if (key == "is_bar_label")
            {
                am.att_set("IS_BAR_LABEL", chk_is_bar_label.Checked ? 1 : 0);
                // defaults runs again because whether btn_bar_order and btn_bar_label are enabled
                // depends on this flag.
                this.defaults();
            }
            // LOGI_ELEM.LABEL_ELEM.LDR -----------------------------------------
            else if (key == "elem_label" || key == "frame_label"
                || key == "panel_label" || key == "bar_label")
            {
                // Turns the key into the attribute part, e.g. "frame_label" becomes "FRAME" and
                // the path "LABEL_FRAME\\LDR"; "bar_label" becomes "BAR".
                string chr = key.Replace("_label", "").ToUpper();

                // The stored leader settings give their SUBTYPE in appl1. Its "SOURCE" entry in
                // ldrSubtypes gives appl2, the configuration key under which the settings are
                // handed to the leader dialog. Without stored settings, appl1 stays empty and an
                // empty DataItem is used.
                DataItem ldr_elem = am.att_get("LABEL_" + chr + "\\LDR");
                string appl1 = "";
                if (ldr_elem != null)
                {
                    ldr_elem.get("SUBTYPE", ref appl1);
                }
                if (ldr_elem == null) ldr_elem = new DataItem();
                DataItem sub_ldrs = DalreLor.Main.ldrSubtypes();
                string appl2 = "";
                sub_ldrs.get(new object[] { appl1, "SOURCE" }, ref appl2);

                using (DtaFilePointer df = DtaFilePointer.open(DtaType.ACADVAR, DtaFilePointer.kReadWrite, "*LOGI_ELEM*"))
                {
                    string[] ch = new string[] { };
                    // "TXT" is replaced only when objTxtGen returns true; otherwise the stored
                    // text stays.
                    if (DalreLor.Main.objTxtGen(ref ch, df.get(null)) == true)
                    {
                        ldr_elem.set("TXT", ch);
                    }
                }
                // The configuration must be set before LspDlg.Ldr runs: the leader settings under
                // appl2, plus APPL, SUBTYPE and RELEASE under "*LDR*".
                DalreLor.Main.cfgSet(appl2, ldr_elem);
                DalreLor.Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
                DalreLor.Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, appl1);
                DalreLor.Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });

                bool changed = false;
                // The dialog gets the parent form's handle. The result is copied back into the
                // attribute only when the dialog reports a change.
                changed = LspDlg.Ldr(true, this.ParentForm.Handle.ToInt64());
                if (changed == true)
                {
                    am.att_set("LABEL_" + chr + "\\LDR", DalreLor.Main.cfgGet(appl2));
                }
                // Returns focus to the parent form after the dialog closes.
                this.ParentForm.Focus();
            }
            // LOGI_ELEM.LABEL.BAR.ORDER
            else if (key == "bar_order")
            {
                // Opens the bar order dialog; nothing from it is read here.
                LogiElemLabelBarDlg dlg = new LogiElemLabelBarDlg();
                dlg.menu();
            }
            // LOGI_ELEM.TXTGEN
            else if (key == "txtgen")
            {
                using (DtaFilePointer df = DtaFilePointer.open(DtaType.ACADVAR, DtaFilePointer.kReadWrite, "*LOGI_ELEM*"))
                {
                    // The result of openDlg is not used, and no preview is raised.
                    btn_txtgen.openDlg("LOGI_ELEM", df);
                }
            }
            // LOGI_ELEM.2D
            else if (key == "2D")
            {
                // The 2D choice removes SOLID instead of storing 0; defaults treats a missing
                // value and 0 the same, since only a value of 1 counts as solid.
                am.att_remove("SOLID");
            }
            // LOGI_ELEM.3D
            else if (key == "3D")
            {
                am.att_set("SOLID", 1);
            }
            // LOGI_ELEM.APPLY.APPLY_ALL
            else if (key == "apply_all")
            {
                // Toggles bit 4 and keeps the others. Checked with apply 1 gives 5; unchecked with
                // apply 6 gives 2; unchecked with apply 2 leaves 2, because 4 is subtracted only
                // when the bit is set.
                int n_apply = 0;
                if (chk_apply_all.Checked == true)
                {
                    n_apply = apply | 4;
                }
                else
                {
                    n_apply = 4 == (4 & apply) ? apply - 4 : apply;
                }
                am.att_set("APPLY", n_apply);
                // For the BIM subtype, defaults re-runs, because there the dimension and label
                // checkboxes are enabled only while some apply bit is set.
                if ("BIM" == appl)
                {
                    this.defaults();
                }
            }
            else if (key == "apply_act")
            {
                // No attribute is written for the current flag here; defaults sets bit 1 from the
                // DRAW subtype and disables this checkbox for elevation types and models.
                return;
            }
            // LOGI_ELEM.APPLY.APPLY_NEW
            else if (key == "apply_new")
            {
                // Same bit logic as for "all", with bit 2: checked with apply 4 gives 6, unchecked
                // with apply 6 gives 4.
                int n_apply = 0;
                if (chk_apply_new.Checked == true)
                {
                    n_apply = apply | 2;
                }
                else
                {
                    n_apply = 2 == (2 & apply) ? apply - 2 : apply;
                }
                am.att_set("APPLY", n_apply);
                if ("BIM" == appl)
                {
                    this.defaults();
                }
            }
        }

        /// <summary>
        /// Reads the stored settings and the entity's data and writes them into every control,
        /// raising the preview event that fits. For elevation types and models it also corrects
        /// APPLY and stores the result.
        /// </summary>
        public void defaults()
        {
            // Set first, so the Checked assignments below do not reach action.
            m_defaults_is_running = true;

            AttributeMgr am = new AttributeMgr("LOGI_ELEM");
            // The "LOGI_INPUT" attributes give MODE, VL and DL for the case where no ORIG entity
            // is stored.
            AttributeMgr am_input = new AttributeMgr("LOGI_INPUT");

            DataItem item = am.gen_from_cfg(true, true);
            if (item == null) item = new DataItem();

            Ename entry = new Ename();
            bool ret = am.att_get("ORIG", ref entry);

            string appl = "";
            if (cpl.elevationType(entry) == true)
            {
                using (DtaFilePointer dfpl_parametric_frame = DtaFilePointer.open(
                       DtaType.ENTITYDATA, DtaFilePointer.kReadWrite, entry))
                {
                    dfpl_parametric_frame.get("SUBTYPE", ref appl);
                }
            }

            int n_solid = 0;
            am.att_get("SOLID", ref n_solid);
            // SOLID and SYMBOL count as on only when exactly 1.
            bool is_solid = (n_solid == 1);
            int n_symbol = 0;
            am.att_get("SYMBOL", ref n_symbol);
            bool is_symbol = (n_symbol == 1);

            // LOGI_ELEM.IS_DIM
            bool is_dim = false;
            // is_dim says whether dimension data exists. With no entity it is assumed to exist.
            // For an elevation type it follows the BIM_MODEL link and checks that model's
            // DIMENSION/DIM keys; for an elevation model it lists the entity's own DIMENSION/DIM
            // entry; otherwise it uses xrDir.
            if (ret == false)
            {
                is_dim = true;
            }
            else if (cpl.elevationType(entry) == true)
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    if (dfpl != null)
                    {
                        Ename bim = new Ename();
                        dfpl.get("BIM_MODEL", ref bim);
                        if (!Ename.isNullOrEmpty(bim))
                        {
                            using (DtaFilePointer dfpl2 = DtaFilePointer.open(
                                DtaType.XRECORD, DtaFilePointer.kReadWrite, bim))
                            {
                                DataItem item2 = dfpl2.get(new object[] { "DIMENSION", "DIM" });
                                object[] ch = new object[] { };
                                is_dim = item2.getKeyList(ref ch);
                            }
                        }
                    }
                }
            }
            else if (cpl.elevationModel(entry) == true)
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    if (dfpl != null)
                    {
                        object[] appls = new object[] { };
                        is_dim = dfpl.dir(new object[] { "DIMENSION", "DIM" }, ref appls);
                    }
                }
            }
            else
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    object[] appls = new object[] { };
                    is_dim = DalreLor.Main.xrDir(dfpl, new DataKey(new string[] { "DIMENSION", "DIM" }), ref appls);
                }
            }
            int n_is_dim = 0;
            am.att_get("IS_DIM", ref n_is_dim);
            // Any nonzero IS_DIM counts as on.
            bool is_dim_yes = (n_is_dim != 0);

            // The box is checked only if it is switched on and data exists. For example, IS_DIM 1
            // with no DIM data gives an unchecked box, and the box is also disabled further below.
            is_dim_yes = is_dim_yes && is_dim;

            // DIM --------------------------------------------------------------
            double htxt = DalreLor.Main.dim_htxt();
            // The dimension layer depends on whether "dimanno" reads 1.
            string dim_layer = DalreLor.Main.dimLayer(true, (int)DalreLor.Main.acadGetVar("dimanno") == 1);
            DalreLor.Color dim_lcolor_org = new DalreLor.Color();
            DalreLor.Main.layerColor(ref dim_lcolor_org, dim_layer);
            DalreLor.Color dim_dimclrt_org = new DalreLor.Color();

            DalreLor.Color dim_dimclrt = new DalreLor.Color();

            int dimclrt = (int)DalreLor.Main.acadGetVar("dimclrt");
            // A value of 0 or 256 takes the layer's colour; any other value is used as a colour
            // index.
            if (CplArray.Contains(new int[] { 0, 256 }, dimclrt) == true)
            {
                dim_dimclrt_org = dim_lcolor_org;
            }
            else
            {
                dim_dimclrt_org.setColorIndex(dimclrt);
            }
            bool dim_is_anno = false;
            DalreLor.Main.cfgGet(new object[] { "*DIM_LDR*", "ANNOSCALE" }, ref dim_is_anno);

            string dim_ldr_layer = "";
            DalreLor.Main.cfgGet(new object[] { "*DIM_LDR*", "LAYER" }, ref dim_ldr_layer);
            // An empty configured layer falls back to ldrLayer with the annotative flag from
            // "*DIM_LDR*".
            if (dim_ldr_layer.Length == 0) dim_ldr_layer = DalreLor.Main.ldrLayer(false, dim_is_anno);
            DalreLor.Color dim_ldr_layer_color = new DalreLor.Color();
            DalreLor.Main.layerColor(ref dim_ldr_layer_color, dim_ldr_layer);

            if (DalreLor.Main.cfgGet(new object[] { "*DIM_LDR*", "DIMCLRT" }, ref dim_dimclrt) == false)
            {
                dim_dimclrt = dim_dimclrt_org;
            }
            cpl.ldrTxtHeff(DalreLor.Main.cfgGet("*DIM_LDR*"));


            string dimstyle = (string)DalreLor.Main.acadGetVar("dimstyle");
            DalreLor.Main.cfgGet(new object[] { "*DIM_LDR*", "DIMSTYLE" }, ref dimstyle);

            // LABEL.ELEM -------------------------------------------------------
            bool frame_label = false;
            // Same availability pattern as for dimensions, but with the DIMENSION/LABEL key. For
            // elevation types, BIM_MODEL is followed only when it could be read, and lobjDir does
            // the check.
            if (ret == false)
            {
                frame_label = true;
            }
            else if (cpl.elevationType(entry) == true)
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    if (dfpl != null)
                    {
                        Ename bim = new Ename();
                        if (dfpl.get("BIM_MODEL", ref bim) == true)
                        {
                            using (DtaFilePointer dfpl2 = DtaFilePointer.open(
                                DtaType.XRECORD, DtaFilePointer.kReadWrite, bim))
                            {
                                object[] ch = new object[] { };
                                frame_label = dfpl2.lobjDir(new object[] { "DIMENSION", "LABEL" }, ref ch);
                            }
                        }
                    }
                }
            }
            else if (cpl.elevationModel(entry) == true)
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    if (dfpl != null)
                    {
                        object[] appls = new object[] { };
                        frame_label = dfpl.dir(new object[] { "DIMENSION", "LABEL" }, ref appls);
                    }
                }
            }
            else
            {
                using (DtaFilePointer dfpl = DtaFilePointer.open(
                    DtaType.XRECORD, DtaFilePointer.kReadWrite, entry))
                {
                    object[] appls = new object[] { };
                    frame_label = DalreLor.Main.xrDir(dfpl, new DataKey(new string[] { "DIMENSION", "LABEL" }), ref appls);
                }
            }

            // LOGI_ELEM.IS_ELEM_LABEL
            int n_is_elem_label = 0;
            am.att_get("IS_ELEM_LABEL", ref n_is_elem_label);
            bool is_elem_label = n_is_elem_label == 1;

            // LOGI_ELEM.IS_FRAME_LABEL
            int n_is_frame_label = 0;
            am.att_get("IS_FRAME_LABEL", ref n_is_frame_label);
            // The frame label box is checked only when it is switched on and label data exists.
            bool is_frame_label = frame_label && (n_is_frame_label == 1);

            // LOGI_ELEM.IS_PANEL_LABEL
            int n_is_panel_label = 0;
            am.att_get("IS_PANEL_LABEL", ref n_is_panel_label);
            bool is_panel_label = (n_is_panel_label == 1);

            // LOGI_ELEM.IS_BAR_LABEL
            int n_is_bar_label = 0;
            am.att_get("IS_BAR_LABEL", ref n_is_bar_label);
            bool is_bar_label = (n_is_bar_label == 1);

            int apply = 0;
            am.att_get("APPLY", ref apply);

            // Defaults to "ATH" unless "*APPL*" is configured; "SCC" disables the leader buttons
            // below.
            string appl_iarveren = "ATH";
            DalreLor.Main.cfgGet("*APPL*", ref appl_iarveren);

            // VL/OUTL
            string mode = "";
            VertexArray vl = new VertexArray();
            // The input outline is read only when no entity is stored.
            if (Ename.isNullOrEmpty(entry))
            {
                am_input.att_get("MODE", ref mode);
                am_input.att_get("VL", ref vl);
            }
            VertexArray outl = new VertexArray();
            if (mode == "OUTL" && vl.len() > 0)
            {
                double[] dl = new double[] { };
                am_input.att_get("DL", ref dl);

                // Missing offsets are padded with 0.0 up to the vertex count, e.g. three vertices
                // give {0.0, 0.0, 0.0}.
                if (dl.Length == 0 && vl.len() > 0)
                {
                    dl = new double[] { 0.0 };
                    while (dl.Length < vl.len())
                    {
                        dl = CplArray.Append(dl, dl[dl.Length - 1]);
                    }
                }

                if (vl.len() > 0 && dl.Length > 0)
                {
                    // outl is a copy of vl, offset by the per-vertex distances.
                    outl = new VertexArray(vl);
                    outl.offset(dl);
                }
            }

            // Three preview cases: a stored entity, an input outline, or nothing. Bar labels can
            // be edited only in the first.
            if (ret == true)
            {
                this.chk_is_bar_label.Enabled = true;
                // Bar order needs bar labels switched on and an elevation type.
                this.btn_bar_order.Enabled = (is_bar_label && cpl.elevationType(entry));

                if (this.do_image == true)
                {
                    DataItem item_image = new DataItem(item);
                    item_image.set("MTX", null);
                    if (this.UpdateImage != null) this.UpdateImage(entry, item_image);
                }
            }
            else if (vl.len() > 0 && outl.len() > 0)
            {
                this.chk_is_bar_label.Enabled = false;
                this.btn_bar_order.Enabled = false;
                if (this.do_image == true && this.UpdateImage2 != null)
                {
                    this.UpdateImage2(vl, outl, new DataItem());
                }
            }
            else
            {
                this.chk_is_bar_label.Enabled = false;
                this.btn_bar_order.Enabled = false;
                if (this.do_image == true && this.ClearImage != null)
                {
                    this.ClearImage(this, EventArgs.Empty);
                }
            }

            // Both buttons are cleared before one is set; the events this fires stop at the guard
            // in action.
            radio_2D.Checked = false;
            radio_3D.Checked = false;
            if (is_solid == true)
            {
                radio_3D.Checked = true;
            }
            else
            {
                radio_2D.Checked = true;
            }
            chk_is_symbol.Checked = is_symbol;

            // The dimension display uses the current text height, the "dimanno" and "dimstyle"
            // values, the layer colour and the resolved text colour.
            lbl_dim_heff.Text = htxt.ToString();
            pb_dim_annoscale.Visible = (int)DalreLor.Main.acadGetVar("dimanno") == 1;
            lbl_dimstyle.Text = (string)DalreLor.Main.acadGetVar("dimstyle");
            pb_dim_lcolor.Visible = true;
            pb_dim_lcolor.BackColor = dim_lcolor_org.asColor();
            pb_dim_dimclrt.Enabled = true;
            pb_dim_dimclrt.BackColor = dim_dimclrt_org.asColor();
            lbl_dim_layertxt.Text = dim_layer;

            chk_is_dim.Checked = is_dim_yes;
            // Without dimension data the box cannot be switched on.
            chk_is_dim.Enabled = is_dim;

            chk_is_elem_label.Checked = is_elem_label;

            chk_is_frame_label.Checked = is_frame_label;
            chk_is_frame_label.Enabled = frame_label;

            chk_is_bar_label.Checked = is_bar_label;
            chk_is_bar_label.Enabled = ret == true;

            // The element, frame and panel leader buttons share one enabled state.
            this.btn_elem_label.Enabled = this.btn_frame_label.Enabled = this.btn_panel_label.Enabled =
                appl_iarveren != "SCC";
            this.btn_bar_label.Enabled = ret == true && appl_iarveren != "SCC";
            this.btn_bar_label.Enabled = is_bar_label && appl_iarveren != "SCC";

            chk_is_panel_label.Checked = is_panel_label;

            // Re-enables all three apply boxes before the type checks below limit them.
            this.chk_apply_all.Enabled = this.chk_apply_act.Enabled = this.chk_apply_new.Enabled = true;
            if (cpl.elevationType(entry) == true)
            {
                // DRAW forces bit 1 on; BIM clears bit 1 and keeps bits 2 and 4, e.g. 7 becomes 6.
                // The corrected value is stored in both cases.
                if ("DRAW" == appl)
                {
                    apply |= 1;
                }
                else if ("BIM" == appl)
                {
                    apply &= 6;
                }
                am.att_set("APPLY", apply);
                this.chk_apply_act.Enabled = false;
                if ("BIM" == appl)
                {
                    // For BIM, the dimension and label boxes are enabled only while some apply bit
                    // is set.
                    bool is_apply = (apply != 0);
                    this.chk_is_dim.Enabled = this.chk_is_bar_label.Enabled = this.chk_is_elem_label.Enabled
                        = this.chk_is_panel_label.Enabled = this.chk_is_frame_label.Enabled = is_apply;
                }
            }
            else if (cpl.elevationModel(entry) == true)
            {
                // Elevation models keep bits 2 and 4 and force bit 2, e.g. 5 becomes 6; current
                // and new then cannot be changed.
                apply &= 6;
                apply |= 2;
                am.att_set("APPLY", apply);
                this.chk_apply_act.Enabled = this.chk_apply_new.Enabled = false;
            }
            // The three boxes mirror bits 1, 2 and 4 of the corrected value.
            this.chk_apply_act.Checked = 0x01 == (apply & 0x01);
            this.chk_apply_new.Checked = 0x02 == (apply & 0x02);
            this.chk_apply_all.Checked = 0x04 == (apply & 0x04);

            // Reset last, so every assignment above ran with the guard active.
            m_defaults_is_running = false;
        }

        #endregion
    }
}
