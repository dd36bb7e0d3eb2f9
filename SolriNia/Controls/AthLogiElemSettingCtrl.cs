/*
 * A WinForms user control that edits the "*LOGI_ELEM*" configuration node and can preview the
 * result. Every control's handler forwards a fixed key string to ath_logi_elem_setting_action,
 * which writes the matching config value and, for the symbol and layer keys, raises UpdateImage
 * with a copy of the node. ath_logi_elem_setting_defaults works the other way: it reads the
 * config, the leader source settings and, when the node carries ORIG, the entity's DIMENSION
 * directories back into the controls, then raises exactly one of UpdateImage, UpdateImage2 or
 * ClearImage. While it assigns Checked values, m_defaults_is_running is true, so the
 * CheckedChanged handlers it triggers return without writing anything back. The public do_image
 * flag gates every event raise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Dialoge;


namespace SolriNia.Controls
{
    /// <summary>
    /// Raised with the entity read from the node's ORIG entry and a copy of the "*LOGI_ELEM*" node
    /// whose MTX entry is set to null.
    /// </summary>
    public delegate void UpdateImageEventHandler(object sender, DalreLor.Ename e, DalreLor.DataItem parm);
    /// <summary>
    /// Raised when no ORIG exists, with the "*LOGI_INPUT*" VL vertex array, its offset copy and an
    /// empty DataItem.
    /// </summary>
    public delegate void UpdateImage2EventHandler(object sender, DalreLor.VertexArray vl, DalreLor.VertexArray outl, DalreLor.DataItem parm);

    public class AthLogiElemSettingCtrl : SolriNia.Basics.CplDlgModul
    {
        /// <summary>
        /// True only while ath_logi_elem_setting_defaults fills the controls;
        /// ath_logi_elem_setting_action returns at once while it is set, so programmatic Checked
        /// changes are not written to the config.
        /// </summary>
        private bool m_defaults_is_running = false;

        /// <summary>
        /// Runs whenever Checked changes, including when the button is unchecked; the key is fixed
        /// and Checked is not read.
        /// </summary>
        private void radio_2D2_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("2D");
        }

        private void radio_3D2_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("3D");
        }

        public event UpdateImageEventHandler UpdateImage;
        public event UpdateImage2EventHandler UpdateImage2;
        public event EventHandler ClearImage;

        /// <summary>
        /// Must be set to true by the owner for any of the three image events to be raised; it is
        /// false by default.
        /// </summary>
        public bool do_image = false;

        private void chk_is_symbol_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("is_symbol");
        }

        private void btn_layer_Click(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("layer");
        }

        private void chk_is_dim_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("is_dim");
        }

        private void chk_is_elem_label_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("is_elem_label");
        }

        private void chk_is_panel_label_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("is_panel_label");
        }

        private void AthLogiElemSettingCtrl_chk_is_bar_label_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("is_bar_label");
        }

        private void AthLogiElemSettingCtrl_btn_elem_label_bar_Click(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("bar_label");
        }

        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            ath_logi_elem_setting_action("txtgen");
        }

        public AthLogiElemSettingCtrl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispatches on key to one config write or dialog; an unknown key only performs the
        /// initial reads and then does nothing.
        /// </summary>
        public void ath_logi_elem_setting_action(string key)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            // Falls back to an empty item so the ORIG lookup below still runs when the node is
            // absent; has_orig is then false and no preview is raised.
            DalreLor.DataItem node = DalreLor.Main.cfgGet("*LOGI_ELEM*") ?? new DalreLor.DataItem();

            DalreLor.Ename ent = new DalreLor.Ename();
            bool has_orig = node.get("ORIG", ref ent);

            if (key == "2D")
            {
                // 2D stores null and 3D stores 1 under SOLID; ath_logi_elem_setting_defaults reads
                // SOLID as a bool to decide which radio is checked.
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "SOLID" }, null);
            }
            else if (key == "3D")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "SOLID" }, 1);
            }
            else if (key == "is_symbol")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "SYMBOL" }, AthLogiElemSettingCtrl_chk_is_symbol.Checked ? 1 : 0);
                // The value is also put on node because node2, the item the preview receives, is
                // copied from node.
                node.set("SYMBOL", AthLogiElemSettingCtrl_chk_is_symbol.Checked ? 1 : 0);

                if (has_orig && do_image)
                {
                    // The copy's MTX is set to null before the copy is handed to the listener;
                    // node itself keeps its MTX entry.
                    DalreLor.DataItem node2 = new DalreLor.DataItem(node);
                    node2.set("MTX", null);

                    if (UpdateImage != null)
                    {
                        UpdateImage(this, ent, node2);
                    }
                }
            }
            else if (key == "layer")
            {
                // The pointer is opened read-write on the setting and is disposed by the using
                // block once the layer dialog returns.
                using (DalreLor.DtaFilePointer ptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.Setting, DalreLor.DtaFilePointer.kReadWrite, "*LOGI_ELEM*"))
                {
                    if (AthLogiElemSettingCtrl_btn_layer.openDlg("LOGI_ELEM", ptr))
                    {
                        node = new DalreLor.DataItem();
                        // Re-reads the node only when the dialog reports true, so the preview
                        // reflects what the dialog changed.
                        node = DalreLor.Main.cfgGet("*LOGI_ELEM*");

                        if (has_orig && do_image)
                        {
                            DalreLor.DataItem node2 = new DalreLor.DataItem(node);
                            node2.set("MTX", null);

                            if (UpdateImage != null)
                            {
                                UpdateImage(this, ent, node2);
                            }
                        }
                    }
                }
            }
            else if (key == "is_dim")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_DIM" }, AthLogiElemSettingCtrl_chk_is_dim.Checked ? 1 : 0);
            }
            else if (key == "is_elem_label")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_ELEM_LABEL" }, AthLogiElemSettingCtrl_chk_is_elem_label.Checked ? 1 : 0);
            }
            else if (key == "is_panel_label")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_PANEL_LABEL" }, AthLogiElemSettingCtrl_chk_is_panel_label.Checked ? 1 : 0);
            }
            else if (key == "is_bar_label")
            {
                DalreLor.Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_BAR_LABEL" }, AthLogiElemSettingCtrl_chk_is_bar_label.Checked ? 1 : 0);
                // Re-running the defaults refreshes the controls, among them the bar label button,
                // whose Enabled state follows is_bar_label when ORIG exists.
                ath_logi_elem_setting_defaults();
            }
            else if (key == "bar_label")
            {
                // The label bar dialog is opened without a file pointer, and the controls are not
                // refreshed afterwards.
                LogiElemLabelBarDlg dlg = new LogiElemLabelBarDlg();
                dlg.menu();

            }
            else if (key == "txtgen")
            {
                using (DalreLor.DtaFilePointer ptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.Setting, DalreLor.DtaFilePointer.kReadWrite, "*LOGI_ELEM*"))
                {
                    // The dialog's return value is ignored, and nothing is refreshed afterwards.
                    AthLogiElemSettingCtrl_btn_txtgen.openDlg("LOGI_ELEM", ptr);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole control state from the stored settings; call it to load values into
        /// the controls, since the constructor does not.
        /// </summary>
        public void ath_logi_elem_setting_defaults()
        {
            m_defaults_is_running = true;

            DalreLor.DataItem node = DalreLor.Main.cfgGet("*LOGI_ELEM*") ?? new DalreLor.DataItem();

            DalreLor.Ename ent = new DalreLor.Ename();
            bool has_orig = node.get("ORIG", ref ent);

            bool is_3d = false;
            DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "SOLID" }, ref is_3d);

            bool is_symbol = false;
            DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "SYMBOL" }, ref is_symbol);

            // Stays an unopened pointer when there is no ORIG; xrDir below is then skipped by the
            // short-circuit.
            DalreLor.DtaFilePointer ptr = new DalreLor.DtaFilePointer();

            if (has_orig)
            {
                ptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.System, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            object[] dir = new object[0];
            // tmp_bret is true when there is no entity; otherwise it is true only if xrDir finds
            // the DIMENSION/DIM directory on the entity.
            bool tmp_bret = !has_orig || DalreLor.Main.xrDir(ptr, new DalreLor.DataKey(new string[] { "DIMENSION", "DIM" }), ref dir);

            DalreLor.DtaFilePointer.close(ref ptr);

            bool is_dim;

            int tmp = 1;
            // tmp starts at 1 and a missing IS_DIM counts as true. Example: a stored 0 gives
            // false, and no entry gives true; the result is then ANDed with tmp_bret, so an entity
            // without DIMENSION/DIM always shows the box unchecked.
            is_dim = DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_DIM" }, ref tmp) ? (tmp != 0) : true;
            is_dim = is_dim && tmp_bret;

            double dim_htxt = DalreLor.Main.dim_htxt();

            // The second argument is true only when the dimanno system variable equals 1.
            string dim_layer = DalreLor.Main.dimLayer(true, (int)DalreLor.Main.acadGetVar("dimanno") == 1);

            DalreLor.Color dim_layer_clr = new DalreLor.Color();

            DalreLor.Main.layerColor(ref dim_layer_clr, dim_layer);

            DalreLor.Color dim_color = new DalreLor.Color();

            DalreLor.Color ldr_color = new DalreLor.Color();

            int index = (int)DalreLor.Main.acadGetVar("dimclrt");

            int[] ci = new int[] { 0, 256 };

            // An index of 0 or 256 shows the dimension layer's colour; any other index, e.g. 1, is
            // passed to setColorIndex.
            if (CplArray.Contains(ci, index) )
            {
                dim_color = dim_layer_clr;
            }
            else
            {
                dim_color.setColorIndex(index);
            }

            string source = "";

            // source names the config node from which the leader's annoscale, layer, colour, text
            // height and dimstyle are read.
            DalreLor.Main.ldrSubtypes().get(new object[] { "LDR", "SOURCE" }, ref source);

            bool ldr_annoscale = false;
            DalreLor.Main.cfgGet(new object[] { source, "ANNOSCALE" }, ref ldr_annoscale);

            string ldr_layer = "";
            DalreLor.Main.cfgGet(new object[] { source, "LAYER" }, ref ldr_layer);

            if(ldr_layer.Length == 0)
            {
                // An empty layer string means the source node has none, so the default leader
                // layer is used, chosen by the annoscale flag.
                ldr_layer = DalreLor.Main.ldrLayer(false, ldr_annoscale);
            }

            DalreLor.Color ldr_layer_clr = new DalreLor.Color();

            DalreLor.Main.layerColor(ref ldr_layer_clr, ldr_layer);

            if (!DalreLor.Main.cfgGet(new object[] { source, "DIMCLRT" }, ref ldr_color))
            {
                // Without a DIMCLRT entry on the source, the leader colour shown is the same one
                // used for dimensions.
                ldr_color = dim_color;
            }

            double ldr_htff = cpl.ldrTxtHeff(DalreLor.Main.cfgGet(source));

            string dim_style = (string)DalreLor.Main.acadGetVar("dimstyle");

            // dim_style is seeded with the drawing's dimstyle variable before cfgGet reads the
            // source's DIMSTYLE into it.
            DalreLor.Main.cfgGet(new object[] { source, "DIMSTYLE" }, ref dim_style);

            if (has_orig)
            {
                ptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.System, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            dir = new object[0];
            // Same pattern as tmp_bret: true without an entity, otherwise true only if
            // DIMENSION/LABEL exists.
            bool has_label_dir = !has_orig || DalreLor.Main.xrDir(ptr, new DalreLor.DataKey(new string[] { "DIMENSION", "LABEL" }), ref dir);

            if (has_orig)
            {
                DalreLor.DtaFilePointer.close(ref ptr);
            }

            // tmp is reused for each flag; when cfgGet fails the ternary yields true, so whatever
            // tmp held before has no effect.
            bool is_elem_label = DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_ELEM_LABEL" }, ref tmp) ? (tmp != 0) : true;

            bool is_panel_label = DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_PANEL_LABEL" }, ref tmp) ? (tmp != 0) : true;
            // Panel labels are shown as checked only when the entity, if any, has the
            // DIMENSION/LABEL directory.
            is_panel_label = is_panel_label && has_label_dir;

            bool is_bar_label = DalreLor.Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_BAR_LABEL" }, ref tmp) ? (tmp != 0) : true;

            DalreLor.VertexArray vla = new DalreLor.VertexArray();

            DalreLor.Main.cfgGet(new object[] { "*LOGI_INPUT*", "VL" }, ref vla);

            DalreLor.VertexArray vlaV = new DalreLor.VertexArray();

            // The offset outline is built only for input without an entity and with at least two
            // vertices.
            if (vla != null && vla.len() > 1 && !has_orig)
            {
                double[] dl = new double[0];
                DalreLor.Main.cfgGet(new object[] { "*LOGI_INPUT*", "DL" }, ref dl);

                if (dl.Length == 0 && vla.len() > 0)
                {
                    // A missing DL list is padded with zeros until it has one entry per vertex.
                    // Example: 4 vertices give {0, 0, 0, 0}.
                    dl = new double[] { 0 };
                    while (dl.Length < vla.len())
                    {
                        dl = CplArray.Append(dl, dl[dl.Length - 1]);
                    }
                }

                if (vla.len() > 0 && dl.Length > 0)
                {
                    vlaV = new DalreLor.VertexArray(vla);
                    // The copy is offset by the per-vertex distances in dl, while vla stays
                    // unchanged for the event.
                    vlaV.offset(dl);
                }
            }

            // Three cases: with an entity, the bar label checkbox is enabled and the entity is
            // previewed; with input vertices, the bar label controls are disabled and both
            // outlines are sent; otherwise the bar label controls are disabled and the preview is
            // cleared.
            if (has_orig)
            {
                AthLogiElemSettingCtrl_chk_is_bar_label.Enabled = true;
                AthLogiElemSettingCtrl_btn_elem_label_bar.Enabled = is_bar_label;
                if (do_image)
                {
                    DalreLor.DataItem node2 = new DalreLor.DataItem(node);
                    node2.set("MTX", null);
                    if (UpdateImage != null)
                    {
                        UpdateImage(this, ent, node2);
                    }
                }
            }
            else if (vla.len() > 0 && vlaV.len() > 0)
            {
                // Reached only when there is no ORIG and the offset outline was built.
                AthLogiElemSettingCtrl_chk_is_bar_label.Enabled = false;
                AthLogiElemSettingCtrl_btn_elem_label_bar.Enabled = false;
                if (do_image && UpdateImage2 != null)
                {
                    UpdateImage2(this, vla, vlaV, new DalreLor.DataItem());
                }
            }
            else
            {
                AthLogiElemSettingCtrl_chk_is_bar_label.Enabled = false;
                AthLogiElemSettingCtrl_btn_elem_label_bar.Enabled = false;
                if (do_image && ClearImage != null)
                {
                    ClearImage(this, EventArgs.Empty);
                }
            }

            // Both radios are cleared first, and exactly one is then set; the guard flag keeps the
            // resulting CheckedChanged calls from writing SOLID.
            AthLogiElemSettingCtrl_radio_2D.Checked = false;
            AthLogiElemSettingCtrl_radio_3D.Checked = false;

            if (is_3d)
            {
                AthLogiElemSettingCtrl_radio_3D.Checked = true;
            }
            else
            {
                AthLogiElemSettingCtrl_radio_2D.Checked = true;
            }

            AthLogiElemSettingCtrl_chk_is_symbol.Checked = is_symbol;

            AthLogiElemSettingCtrl_lbl_dim_heff.Text = dim_htxt.ToString();
            // The annoscale icon is shown only when dimanno equals 1.
            AthLogiElemSettingCtrl_pb_dim_annoscale.Visible = (int)DalreLor.Main.acadGetVar("dimanno") == 1 ? true : false ;
            // This label shows the drawing's dimstyle variable; the source-specific dim_style goes
            // only to the leader label below.
            AthLogiElemSettingCtrl_lbl_dimstyle.Text = (string)DalreLor.Main.acadGetVar("dimstyle");
            AthLogiElemSettingCtrl_pb_dim_lcolor.Visible = true;
            AthLogiElemSettingCtrl_pb_dim_lcolor.BackColor = (Color)dim_layer_clr.asColor();
            AthLogiElemSettingCtrl_pb_dim_dimclrt.Enabled = true;
            AthLogiElemSettingCtrl_pb_dim_dimclrt.BackColor = (Color)dim_color.asColor();
            AthLogiElemSettingCtrl_lbl_dim_layertxt.Text = dim_layer;
            AthLogiElemSettingCtrl_chk_is_dim.Checked = is_dim;
            // Disabled when an entity lacks the DIMENSION/DIM directory, so the user cannot turn
            // on what the entity cannot show.
            AthLogiElemSettingCtrl_chk_is_dim.Enabled = tmp_bret;

            AthLogiElemSettingCtrl_pb_ldr_annoscale.Visible = ldr_annoscale ? true : false;
            AthLogiElemSettingCtrl_lbl_ldr_heff.Text = ldr_htff.ToString();
            AthLogiElemSettingCtrl_lbl_ldr_dimstyle.Text = dim_style;
            AthLogiElemSettingCtrl_pb_ldr_lcolor.Visible = true;
            AthLogiElemSettingCtrl_pb_ldr_lcolor.BackColor = (Color)ldr_layer_clr.asColor();
            AthLogiElemSettingCtrl_pb_ldr_dimclrt.Visible = true;
            AthLogiElemSettingCtrl_pb_ldr_dimclrt.BackColor = (Color)ldr_color.asColor();
            AthLogiElemSettingCtrl_lbl_ldr_layertxt.Text = ldr_layer;
            AthLogiElemSettingCtrl_chk_is_elem_label.Checked = is_elem_label;
            AthLogiElemSettingCtrl_chk_is_panel_label.Checked = is_panel_label;
            AthLogiElemSettingCtrl_chk_is_bar_label.Checked = is_bar_label;
            // Enabled follows has_label_dir, matching the AND applied to is_panel_label above.
            AthLogiElemSettingCtrl_chk_is_panel_label.Enabled = has_label_dir;
            // Only after this reset do user clicks reach ath_logi_elem_setting_action again.
            m_defaults_is_running = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four group boxes and attaches every click and CheckedChanged handler, so from
        /// this point on a change to any of those controls calls ath_logi_elem_setting_action.
        /// </summary>
        private void InitializeComponent()
        {
            this.AthLogiElemSettingCtrl_gb6 = new System.Windows.Forms.GroupBox();
            this.AthLogiElemSettingCtrl_btn_elem_label_bar = new SolriNia.Controls.CplLabelEditButton();
            this.AthLogiElemSettingCtrl_chk_is_bar_label = new System.Windows.Forms.CheckBox();
            this.AthLogiElemSettingCtrl_btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.AthLogiElemSettingCtrl_chk_is_panel_label = new System.Windows.Forms.CheckBox();
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_chk_is_elem_label = new System.Windows.Forms.CheckBox();
            this.AthLogiElemSettingCtrl_lbl4 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl5 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_lbl_ldr_heff = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl6 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_gb3 = new System.Windows.Forms.GroupBox();
            this.AthLogiElemSettingCtrl_radio_3D = new System.Windows.Forms.RadioButton();
            this.AthLogiElemSettingCtrl_radio_2D = new System.Windows.Forms.RadioButton();
            this.AthLogiElemSettingCtrl_gb5 = new System.Windows.Forms.GroupBox();
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_chk_is_dim = new System.Windows.Forms.CheckBox();
            this.AthLogiElemSettingCtrl_lbl1 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_pb_dim_annoscale = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_lbl_dimstyle = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl2 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_pb_dim_lcolor = new System.Windows.Forms.PictureBox();
            this.AthLogiElemSettingCtrl_lbl_dim_heff = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_lbl3 = new System.Windows.Forms.Label();
            this.AthLogiElemSettingCtrl_gb4 = new System.Windows.Forms.GroupBox();
            this.AthLogiElemSettingCtrl_btn_layer = new SolriNia.Controls.CplLayerButton();
            this.AthLogiElemSettingCtrl_chk_is_symbol = new System.Windows.Forms.CheckBox();
            this.AthLogiElemSettingCtrl_gb6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_dimclrt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_annoscale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_lcolor)).BeginInit();
            this.AthLogiElemSettingCtrl_gb3.SuspendLayout();
            this.AthLogiElemSettingCtrl_gb5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_dimclrt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_annoscale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_lcolor)).BeginInit();
            this.AthLogiElemSettingCtrl_gb4.SuspendLayout();
            this.SuspendLayout();
            // 
            // AthLogiElemSettingCtrl_gb6
            // 
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_btn_elem_label_bar);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_chk_is_bar_label);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_btn_txtgen);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_chk_is_panel_label);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_pb_ldr_dimclrt);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_chk_is_elem_label);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl4);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_pb_ldr_annoscale);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl_ldr_layertxt);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl5);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_pb_ldr_lcolor);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl_ldr_heff);
            this.AthLogiElemSettingCtrl_gb6.Controls.Add(this.AthLogiElemSettingCtrl_lbl6);
            this.AthLogiElemSettingCtrl_gb6.Location = new System.Drawing.Point(3, 228);
            this.AthLogiElemSettingCtrl_gb6.Name = "AthLogiElemSettingCtrl_gb6";
            this.AthLogiElemSettingCtrl_gb6.Size = new System.Drawing.Size(387, 149);
            this.AthLogiElemSettingCtrl_gb6.TabIndex = 3;
            this.AthLogiElemSettingCtrl_gb6.TabStop = false;
            this.AthLogiElemSettingCtrl_gb6.Text = "Beschriftung";
            // 
            // AthLogiElemSettingCtrl_btn_elem_label_bar
            // 
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Location = new System.Drawing.Point(90, 114);
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Name = "AthLogiElemSettingCtrl_btn_elem_label_bar";
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Size = new System.Drawing.Size(36, 23);
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.TabIndex = 47;
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Tag = "";
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Text = "...";
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_btn_elem_label_bar.Click += new System.EventHandler(this.AthLogiElemSettingCtrl_btn_elem_label_bar_Click);
            // 
            // AthLogiElemSettingCtrl_chk_is_bar_label
            // 
            this.AthLogiElemSettingCtrl_chk_is_bar_label.AutoSize = true;
            this.AthLogiElemSettingCtrl_chk_is_bar_label.Location = new System.Drawing.Point(19, 118);
            this.AthLogiElemSettingCtrl_chk_is_bar_label.Name = "AthLogiElemSettingCtrl_chk_is_bar_label";
            this.AthLogiElemSettingCtrl_chk_is_bar_label.Size = new System.Drawing.Size(54, 17);
            this.AthLogiElemSettingCtrl_chk_is_bar_label.TabIndex = 46;
            this.AthLogiElemSettingCtrl_chk_is_bar_label.Text = "Stäbe";
            this.AthLogiElemSettingCtrl_chk_is_bar_label.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_chk_is_bar_label.CheckedChanged += new System.EventHandler(this.AthLogiElemSettingCtrl_chk_is_bar_label_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_btn_txtgen
            // 
            this.AthLogiElemSettingCtrl_btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AthLogiElemSettingCtrl_btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
            this.AthLogiElemSettingCtrl_btn_txtgen.Location = new System.Drawing.Point(254, 17);
            this.AthLogiElemSettingCtrl_btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.AthLogiElemSettingCtrl_btn_txtgen.Name = "AthLogiElemSettingCtrl_btn_txtgen";
            this.AthLogiElemSettingCtrl_btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.AthLogiElemSettingCtrl_btn_txtgen.TabIndex = 1;
            this.AthLogiElemSettingCtrl_btn_txtgen.Tag = "btn_txtgen";
            this.AthLogiElemSettingCtrl_btn_txtgen.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // AthLogiElemSettingCtrl_chk_is_panel_label
            // 
            this.AthLogiElemSettingCtrl_chk_is_panel_label.AutoSize = true;
            this.AthLogiElemSettingCtrl_chk_is_panel_label.Location = new System.Drawing.Point(19, 74);
            this.AthLogiElemSettingCtrl_chk_is_panel_label.Name = "AthLogiElemSettingCtrl_chk_is_panel_label";
            this.AthLogiElemSettingCtrl_chk_is_panel_label.Size = new System.Drawing.Size(66, 17);
            this.AthLogiElemSettingCtrl_chk_is_panel_label.TabIndex = 2;
            this.AthLogiElemSettingCtrl_chk_is_panel_label.Text = "Einsätze";
            this.AthLogiElemSettingCtrl_chk_is_panel_label.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_chk_is_panel_label.CheckedChanged += new System.EventHandler(this.chk_is_panel_label_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_pb_ldr_dimclrt
            // 
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.BackColor = System.Drawing.Color.OrangeRed;
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.Location = new System.Drawing.Point(254, 94);
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.Name = "AthLogiElemSettingCtrl_pb_ldr_dimclrt";
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.Size = new System.Drawing.Size(14, 14);
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.TabIndex = 45;
            this.AthLogiElemSettingCtrl_pb_ldr_dimclrt.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_chk_is_elem_label
            // 
            this.AthLogiElemSettingCtrl_chk_is_elem_label.AutoSize = true;
            this.AthLogiElemSettingCtrl_chk_is_elem_label.Location = new System.Drawing.Point(19, 30);
            this.AthLogiElemSettingCtrl_chk_is_elem_label.Name = "AthLogiElemSettingCtrl_chk_is_elem_label";
            this.AthLogiElemSettingCtrl_chk_is_elem_label.Size = new System.Drawing.Size(64, 17);
            this.AthLogiElemSettingCtrl_chk_is_elem_label.TabIndex = 0;
            this.AthLogiElemSettingCtrl_chk_is_elem_label.Text = "Element";
            this.AthLogiElemSettingCtrl_chk_is_elem_label.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_chk_is_elem_label.CheckedChanged += new System.EventHandler(this.chk_is_elem_label_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_lbl4
            // 
            this.AthLogiElemSettingCtrl_lbl4.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl4.Location = new System.Drawing.Point(152, 75);
            this.AthLogiElemSettingCtrl_lbl4.Name = "AthLogiElemSettingCtrl_lbl4";
            this.AthLogiElemSettingCtrl_lbl4.Size = new System.Drawing.Size(75, 13);
            this.AthLogiElemSettingCtrl_lbl4.TabIndex = 3;
            this.AthLogiElemSettingCtrl_lbl4.Text = "Bemaßungsstil";
            // 
            // AthLogiElemSettingCtrl_pb_ldr_annoscale
            // 
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.BackColor = System.Drawing.Color.Transparent;
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.Location = new System.Drawing.Point(254, 73);
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.Name = "AthLogiElemSettingCtrl_pb_ldr_annoscale";
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.Size = new System.Drawing.Size(17, 17);
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.TabIndex = 44;
            this.AthLogiElemSettingCtrl_pb_ldr_annoscale.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_lbl_ldr_dimstyle
            // 
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.Location = new System.Drawing.Point(277, 75);
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.Name = "AthLogiElemSettingCtrl_lbl_ldr_dimstyle";
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.Size = new System.Drawing.Size(44, 13);
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.TabIndex = 4;
            this.AthLogiElemSettingCtrl_lbl_ldr_dimstyle.Text = "dimstyle";
            // 
            // AthLogiElemSettingCtrl_lbl_ldr_layertxt
            // 
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.Location = new System.Drawing.Point(277, 115);
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.Name = "AthLogiElemSettingCtrl_lbl_ldr_layertxt";
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.Size = new System.Drawing.Size(29, 13);
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.TabIndex = 8;
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.Tag = "";
            this.AthLogiElemSettingCtrl_lbl_ldr_layertxt.Text = "layer";
            // 
            // AthLogiElemSettingCtrl_lbl5
            // 
            this.AthLogiElemSettingCtrl_lbl5.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl5.Location = new System.Drawing.Point(152, 95);
            this.AthLogiElemSettingCtrl_lbl5.Name = "AthLogiElemSettingCtrl_lbl5";
            this.AthLogiElemSettingCtrl_lbl5.Size = new System.Drawing.Size(70, 13);
            this.AthLogiElemSettingCtrl_lbl5.TabIndex = 5;
            this.AthLogiElemSettingCtrl_lbl5.Text = "Texthöhe eff.";
            // 
            // AthLogiElemSettingCtrl_pb_ldr_lcolor
            // 
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.BackColor = System.Drawing.Color.OrangeRed;
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.Location = new System.Drawing.Point(254, 115);
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.Name = "AthLogiElemSettingCtrl_pb_ldr_lcolor";
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.Size = new System.Drawing.Size(14, 14);
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.TabIndex = 43;
            this.AthLogiElemSettingCtrl_pb_ldr_lcolor.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_lbl_ldr_heff
            // 
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.Location = new System.Drawing.Point(277, 95);
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.Name = "AthLogiElemSettingCtrl_lbl_ldr_heff";
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.Size = new System.Drawing.Size(25, 13);
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.TabIndex = 6;
            this.AthLogiElemSettingCtrl_lbl_ldr_heff.Text = "heff";
            // 
            // AthLogiElemSettingCtrl_lbl6
            // 
            this.AthLogiElemSettingCtrl_lbl6.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl6.Location = new System.Drawing.Point(152, 115);
            this.AthLogiElemSettingCtrl_lbl6.Name = "AthLogiElemSettingCtrl_lbl6";
            this.AthLogiElemSettingCtrl_lbl6.Size = new System.Drawing.Size(33, 13);
            this.AthLogiElemSettingCtrl_lbl6.TabIndex = 7;
            this.AthLogiElemSettingCtrl_lbl6.Text = "Layer";
            // 
            // AthLogiElemSettingCtrl_gb3
            // 
            this.AthLogiElemSettingCtrl_gb3.Controls.Add(this.AthLogiElemSettingCtrl_radio_3D);
            this.AthLogiElemSettingCtrl_gb3.Controls.Add(this.AthLogiElemSettingCtrl_radio_2D);
            this.AthLogiElemSettingCtrl_gb3.Location = new System.Drawing.Point(3, 3);
            this.AthLogiElemSettingCtrl_gb3.Name = "AthLogiElemSettingCtrl_gb3";
            this.AthLogiElemSettingCtrl_gb3.Size = new System.Drawing.Size(387, 52);
            this.AthLogiElemSettingCtrl_gb3.TabIndex = 0;
            this.AthLogiElemSettingCtrl_gb3.TabStop = false;
            this.AthLogiElemSettingCtrl_gb3.Text = "Erzeugen";
            // 
            // AthLogiElemSettingCtrl_radio_3D
            // 
            this.AthLogiElemSettingCtrl_radio_3D.AutoSize = true;
            this.AthLogiElemSettingCtrl_radio_3D.Location = new System.Drawing.Point(155, 19);
            this.AthLogiElemSettingCtrl_radio_3D.Name = "AthLogiElemSettingCtrl_radio_3D";
            this.AthLogiElemSettingCtrl_radio_3D.Size = new System.Drawing.Size(96, 17);
            this.AthLogiElemSettingCtrl_radio_3D.TabIndex = 1;
            this.AthLogiElemSettingCtrl_radio_3D.TabStop = true;
            this.AthLogiElemSettingCtrl_radio_3D.Text = "Volumenkörper";
            this.AthLogiElemSettingCtrl_radio_3D.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_radio_3D.CheckedChanged += new System.EventHandler(this.radio_3D2_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_radio_2D
            // 
            this.AthLogiElemSettingCtrl_radio_2D.AutoSize = true;
            this.AthLogiElemSettingCtrl_radio_2D.Location = new System.Drawing.Point(19, 19);
            this.AthLogiElemSettingCtrl_radio_2D.Name = "AthLogiElemSettingCtrl_radio_2D";
            this.AthLogiElemSettingCtrl_radio_2D.Size = new System.Drawing.Size(60, 17);
            this.AthLogiElemSettingCtrl_radio_2D.TabIndex = 0;
            this.AthLogiElemSettingCtrl_radio_2D.TabStop = true;
            this.AthLogiElemSettingCtrl_radio_2D.Text = "Ansicht";
            this.AthLogiElemSettingCtrl_radio_2D.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_radio_2D.CheckedChanged += new System.EventHandler(this.radio_2D2_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_gb5
            // 
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_pb_dim_dimclrt);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_chk_is_dim);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl1);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_pb_dim_annoscale);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl_dimstyle);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl_dim_layertxt);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl2);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_pb_dim_lcolor);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl_dim_heff);
            this.AthLogiElemSettingCtrl_gb5.Controls.Add(this.AthLogiElemSettingCtrl_lbl3);
            this.AthLogiElemSettingCtrl_gb5.Location = new System.Drawing.Point(3, 134);
            this.AthLogiElemSettingCtrl_gb5.Name = "AthLogiElemSettingCtrl_gb5";
            this.AthLogiElemSettingCtrl_gb5.Size = new System.Drawing.Size(387, 88);
            this.AthLogiElemSettingCtrl_gb5.TabIndex = 2;
            this.AthLogiElemSettingCtrl_gb5.TabStop = false;
            this.AthLogiElemSettingCtrl_gb5.Text = "Bemaßung";
            // 
            // AthLogiElemSettingCtrl_pb_dim_dimclrt
            // 
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.BackColor = System.Drawing.Color.OrangeRed;
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.Location = new System.Drawing.Point(254, 39);
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.Name = "AthLogiElemSettingCtrl_pb_dim_dimclrt";
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.Size = new System.Drawing.Size(14, 14);
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.TabIndex = 45;
            this.AthLogiElemSettingCtrl_pb_dim_dimclrt.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_chk_is_dim
            // 
            this.AthLogiElemSettingCtrl_chk_is_dim.AutoSize = true;
            this.AthLogiElemSettingCtrl_chk_is_dim.Location = new System.Drawing.Point(19, 20);
            this.AthLogiElemSettingCtrl_chk_is_dim.Name = "AthLogiElemSettingCtrl_chk_is_dim";
            this.AthLogiElemSettingCtrl_chk_is_dim.Size = new System.Drawing.Size(64, 17);
            this.AthLogiElemSettingCtrl_chk_is_dim.TabIndex = 0;
            this.AthLogiElemSettingCtrl_chk_is_dim.Text = "Element";
            this.AthLogiElemSettingCtrl_chk_is_dim.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_chk_is_dim.CheckedChanged += new System.EventHandler(this.chk_is_dim_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl_lbl1
            // 
            this.AthLogiElemSettingCtrl_lbl1.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl1.Location = new System.Drawing.Point(152, 20);
            this.AthLogiElemSettingCtrl_lbl1.Name = "AthLogiElemSettingCtrl_lbl1";
            this.AthLogiElemSettingCtrl_lbl1.Size = new System.Drawing.Size(75, 13);
            this.AthLogiElemSettingCtrl_lbl1.TabIndex = 1;
            this.AthLogiElemSettingCtrl_lbl1.Text = "Bemaßungsstil";
            // 
            // AthLogiElemSettingCtrl_pb_dim_annoscale
            // 
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.BackColor = System.Drawing.Color.Transparent;
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.Location = new System.Drawing.Point(254, 18);
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.Name = "AthLogiElemSettingCtrl_pb_dim_annoscale";
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.Size = new System.Drawing.Size(17, 17);
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.TabIndex = 44;
            this.AthLogiElemSettingCtrl_pb_dim_annoscale.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_lbl_dimstyle
            // 
            this.AthLogiElemSettingCtrl_lbl_dimstyle.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_dimstyle.Location = new System.Drawing.Point(277, 20);
            this.AthLogiElemSettingCtrl_lbl_dimstyle.Name = "AthLogiElemSettingCtrl_lbl_dimstyle";
            this.AthLogiElemSettingCtrl_lbl_dimstyle.Size = new System.Drawing.Size(44, 13);
            this.AthLogiElemSettingCtrl_lbl_dimstyle.TabIndex = 2;
            this.AthLogiElemSettingCtrl_lbl_dimstyle.Text = "dimstyle";
            // 
            // AthLogiElemSettingCtrl_lbl_dim_layertxt
            // 
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.Location = new System.Drawing.Point(277, 60);
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.Name = "AthLogiElemSettingCtrl_lbl_dim_layertxt";
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.Size = new System.Drawing.Size(29, 13);
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.TabIndex = 6;
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.Tag = "";
            this.AthLogiElemSettingCtrl_lbl_dim_layertxt.Text = "layer";
            // 
            // AthLogiElemSettingCtrl_lbl2
            // 
            this.AthLogiElemSettingCtrl_lbl2.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl2.Location = new System.Drawing.Point(152, 40);
            this.AthLogiElemSettingCtrl_lbl2.Name = "AthLogiElemSettingCtrl_lbl2";
            this.AthLogiElemSettingCtrl_lbl2.Size = new System.Drawing.Size(70, 13);
            this.AthLogiElemSettingCtrl_lbl2.TabIndex = 3;
            this.AthLogiElemSettingCtrl_lbl2.Text = "Texthöhe eff.";
            // 
            // AthLogiElemSettingCtrl_pb_dim_lcolor
            // 
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.BackColor = System.Drawing.Color.OrangeRed;
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.Location = new System.Drawing.Point(254, 60);
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.Name = "AthLogiElemSettingCtrl_pb_dim_lcolor";
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.Size = new System.Drawing.Size(14, 14);
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.TabIndex = 43;
            this.AthLogiElemSettingCtrl_pb_dim_lcolor.TabStop = false;
            // 
            // AthLogiElemSettingCtrl_lbl_dim_heff
            // 
            this.AthLogiElemSettingCtrl_lbl_dim_heff.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl_dim_heff.Location = new System.Drawing.Point(277, 40);
            this.AthLogiElemSettingCtrl_lbl_dim_heff.Name = "AthLogiElemSettingCtrl_lbl_dim_heff";
            this.AthLogiElemSettingCtrl_lbl_dim_heff.Size = new System.Drawing.Size(25, 13);
            this.AthLogiElemSettingCtrl_lbl_dim_heff.TabIndex = 4;
            this.AthLogiElemSettingCtrl_lbl_dim_heff.Text = "heff";
            // 
            // AthLogiElemSettingCtrl_lbl3
            // 
            this.AthLogiElemSettingCtrl_lbl3.AutoSize = true;
            this.AthLogiElemSettingCtrl_lbl3.Location = new System.Drawing.Point(152, 60);
            this.AthLogiElemSettingCtrl_lbl3.Name = "AthLogiElemSettingCtrl_lbl3";
            this.AthLogiElemSettingCtrl_lbl3.Size = new System.Drawing.Size(33, 13);
            this.AthLogiElemSettingCtrl_lbl3.TabIndex = 5;
            this.AthLogiElemSettingCtrl_lbl3.Text = "Layer";
            // 
            // AthLogiElemSettingCtrl_gb4
            // 
            this.AthLogiElemSettingCtrl_gb4.Controls.Add(this.AthLogiElemSettingCtrl_btn_layer);
            this.AthLogiElemSettingCtrl_gb4.Controls.Add(this.AthLogiElemSettingCtrl_chk_is_symbol);
            this.AthLogiElemSettingCtrl_gb4.Location = new System.Drawing.Point(3, 61);
            this.AthLogiElemSettingCtrl_gb4.Name = "AthLogiElemSettingCtrl_gb4";
            this.AthLogiElemSettingCtrl_gb4.Size = new System.Drawing.Size(387, 67);
            this.AthLogiElemSettingCtrl_gb4.TabIndex = 1;
            this.AthLogiElemSettingCtrl_gb4.TabStop = false;
            this.AthLogiElemSettingCtrl_gb4.Text = "Darstellen";
            // 
            // AthLogiElemSettingCtrl_btn_layer
            // 
            this.AthLogiElemSettingCtrl_btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AthLogiElemSettingCtrl_btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.AthLogiElemSettingCtrl_btn_layer.Location = new System.Drawing.Point(254, 17);
            this.AthLogiElemSettingCtrl_btn_layer.Margin = new System.Windows.Forms.Padding(1);
            this.AthLogiElemSettingCtrl_btn_layer.Name = "AthLogiElemSettingCtrl_btn_layer";
            this.AthLogiElemSettingCtrl_btn_layer.Size = new System.Drawing.Size(40, 40);
            this.AthLogiElemSettingCtrl_btn_layer.TabIndex = 1;
            this.AthLogiElemSettingCtrl_btn_layer.Tag = "btn_layer";
            this.AthLogiElemSettingCtrl_btn_layer.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
            // 
            // AthLogiElemSettingCtrl_chk_is_symbol
            // 
            this.AthLogiElemSettingCtrl_chk_is_symbol.AutoSize = true;
            this.AthLogiElemSettingCtrl_chk_is_symbol.Location = new System.Drawing.Point(19, 30);
            this.AthLogiElemSettingCtrl_chk_is_symbol.Name = "AthLogiElemSettingCtrl_chk_is_symbol";
            this.AthLogiElemSettingCtrl_chk_is_symbol.Size = new System.Drawing.Size(60, 17);
            this.AthLogiElemSettingCtrl_chk_is_symbol.TabIndex = 0;
            this.AthLogiElemSettingCtrl_chk_is_symbol.Text = "Symbol";
            this.AthLogiElemSettingCtrl_chk_is_symbol.UseVisualStyleBackColor = true;
            this.AthLogiElemSettingCtrl_chk_is_symbol.CheckedChanged += new System.EventHandler(this.chk_is_symbol_CheckedChanged);
            // 
            // AthLogiElemSettingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AthLogiElemSettingCtrl_gb6);
            this.Controls.Add(this.AthLogiElemSettingCtrl_gb3);
            this.Controls.Add(this.AthLogiElemSettingCtrl_gb5);
            this.Controls.Add(this.AthLogiElemSettingCtrl_gb4);
            this.Name = "AthLogiElemSettingCtrl";
            this.Size = new System.Drawing.Size(399, 385);
            this.AthLogiElemSettingCtrl_gb6.ResumeLayout(false);
            this.AthLogiElemSettingCtrl_gb6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_dimclrt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_annoscale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_ldr_lcolor)).EndInit();
            this.AthLogiElemSettingCtrl_gb3.ResumeLayout(false);
            this.AthLogiElemSettingCtrl_gb3.PerformLayout();
            this.AthLogiElemSettingCtrl_gb5.ResumeLayout(false);
            this.AthLogiElemSettingCtrl_gb5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_dimclrt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_annoscale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AthLogiElemSettingCtrl_pb_dim_lcolor)).EndInit();
            this.AthLogiElemSettingCtrl_gb4.ResumeLayout(false);
            this.AthLogiElemSettingCtrl_gb4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The group boxes are labelled "Erzeugen" (gb3), "Darstellen" (gb4), "Bemaßung" (gb5) and
        /// "Beschriftung" (gb6).
        /// </summary>
        private GroupBox AthLogiElemSettingCtrl_gb6;
        private CplTxtgenButton AthLogiElemSettingCtrl_btn_txtgen;
        private CheckBox AthLogiElemSettingCtrl_chk_is_panel_label;
        private PictureBox AthLogiElemSettingCtrl_pb_ldr_dimclrt;
        private CheckBox AthLogiElemSettingCtrl_chk_is_elem_label;
        private Label AthLogiElemSettingCtrl_lbl4;
        private PictureBox AthLogiElemSettingCtrl_pb_ldr_annoscale;
        private Label AthLogiElemSettingCtrl_lbl_ldr_dimstyle;
        private Label AthLogiElemSettingCtrl_lbl_ldr_layertxt;
        private Label AthLogiElemSettingCtrl_lbl5;
        private PictureBox AthLogiElemSettingCtrl_pb_ldr_lcolor;
        private Label AthLogiElemSettingCtrl_lbl_ldr_heff;
        private Label AthLogiElemSettingCtrl_lbl6;
        private GroupBox AthLogiElemSettingCtrl_gb3;
        private RadioButton AthLogiElemSettingCtrl_radio_3D;
        private RadioButton AthLogiElemSettingCtrl_radio_2D;
        private GroupBox AthLogiElemSettingCtrl_gb5;
        private PictureBox AthLogiElemSettingCtrl_pb_dim_dimclrt;
        private CheckBox AthLogiElemSettingCtrl_chk_is_dim;
        private Label AthLogiElemSettingCtrl_lbl1;
        private PictureBox AthLogiElemSettingCtrl_pb_dim_annoscale;
        private Label AthLogiElemSettingCtrl_lbl_dimstyle;
        private Label AthLogiElemSettingCtrl_lbl_dim_layertxt;
        private Label AthLogiElemSettingCtrl_lbl2;
        private PictureBox AthLogiElemSettingCtrl_pb_dim_lcolor;
        private Label AthLogiElemSettingCtrl_lbl_dim_heff;
        private Label AthLogiElemSettingCtrl_lbl3;
        private GroupBox AthLogiElemSettingCtrl_gb4;
        /// <summary>
        /// Its openDlg result decides whether the layer branch re-reads the node and raises a
        /// preview.
        /// </summary>
        private CplLayerButton AthLogiElemSettingCtrl_btn_layer;
        private CheckBox AthLogiElemSettingCtrl_chk_is_symbol;
        private CheckBox AthLogiElemSettingCtrl_chk_is_bar_label;
        /// <summary>
        /// Enabled only when an entity exists and bar labels are on; its click opens
        /// LogiElemLabelBarDlg.
        /// </summary>
        private CplLabelEditButton AthLogiElemSettingCtrl_btn_elem_label_bar;
    }
}
