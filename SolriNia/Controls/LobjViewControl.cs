/*
 * A WinForms user control that previews a library object and offers a column of radio buttons for
 * choosing its projection. On load, libtype decides whether the buttons are shown, which tooltips
 * they get, and which icons the extra FULL and SWITCH buttons use. Each button handler passes a
 * view code to setView, which reads and writes the per-libtype VIEW and VIEW_MODE config entries,
 * enables buttons based on the BGR restore data, and redraws through image. libtype and
 * isValidTreeObject are shared state that callers set before the control loads and before any
 * button is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Controls
{
  public class LobjViewControl : System.Windows.Forms.UserControl
    {
        #region Wrapper_Members
        /// <summary>
        /// Passed by every button handler that calls setView; when it is false, setView unchecks
        /// all buttons and hides the image instead of drawing.
        /// </summary>
        public bool _isValidTreeObject = false;
        /// <summary>
        /// Starts empty, and an empty value is not in the list checked on load, so the view buttons
        /// stay hidden until a caller sets a library type.
        /// </summary>
        public string _libtype = "";
        public LobjViewControl()
        {
            InitializeComponent();
        }

        public string libtype
        {
            get { return _libtype; }
            set { _libtype = value; }
        }

        public bool isValidTreeObject
        {
            get { return _isValidTreeObject; }
            set { _isValidTreeObject = value; }
        }
        #endregion

        #region Wrapper_Methods
        /// <summary>
        /// Runs only at runtime, so the designer never calls into Main or the resources below.
        /// </summary>
        private void LobjViewControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                imgDp.Visible = true;
                String[] lib_viewVisible = new[]{"SCORD","ESHEET","BGR","RASTER","JOIN","RAIL","STAIR","WORK","REGION"};
                // Both the outer panel and the inner button panel follow the same test, so either
                // the whole button column appears or none of it does.
                this.panel6.Visible = this.viewPanel.Visible = CplArray.Contains(lib_viewVisible, libtype);
                if (this.viewPanel.Visible == false)
                {
                    // With the buttons hidden, the image fills the group box instead: with the
                    // designer's 493x426 box at (3,0), imgDp moves to (13,15) and becomes 463x391.
                    this.imgDp.Location = new Point(this.gb1.Location.X + 10, this.gb1.Location.Y + 15);
                    this.imgDp.Width = this.gb1.Width - 30;
                    this.imgDp.Height = this.gb1.Height - 35;
                }

                //Tooltips
                this.toolTip1.SetToolTip(this.project_0, Main.msgGet("ATH_MFC_VIEW_001", "2D Draufsicht"));
                this.toolTip1.SetToolTip(this.project_U, Main.msgGet("ATH_MFC_VIEW_002", "2D Untersicht"));
                this.toolTip1.SetToolTip(this.project_W, Main.msgGet("ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
                this.toolTip1.SetToolTip(this.project_E, Main.msgGet("ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
                this.toolTip1.SetToolTip(this.project_S, Main.msgGet("ATH_MFC_VIEW_005", "2D Vorderansicht"));
                this.toolTip1.SetToolTip(this.project_N, Main.msgGet("ATH_MFC_VIEW_006", "2D Rückansicht"));
                this.toolTip1.SetToolTip(this.project_SW, Main.msgGet("ATH_CS_STAIR_008", "ISO-Ansicht SW"));
                this.toolTip1.SetToolTip(this.project_SE, Main.msgGet("ATH_CS_STAIR_009", "ISO-Ansicht SO"));
                this.toolTip1.SetToolTip(this.project_NE, Main.msgGet("ATH_CS_STAIR_010", "ISO-Ansicht NO"));
                this.toolTip1.SetToolTip(this.project_NW, Main.msgGet("ATH_CS_STAIR_011", "ISO-Ansicht NW"));

                //Button Images
                if (libtype=="JOIN")
                {
                    // JOIN is the only type that shows both FULL and SWITCH. RASTER, BGR and
                    // ESHEET show only FULL, each with its own icon. Any other type keeps the
                    // designer default, where both buttons are hidden.
                    this.project_FULL.Visible = true;
                    this.project_FULL.BackgroundImage = Properties.Resources.c3d_join_edit_01.ToBitmap();
                    this.project_SWITCH.Visible = true;
                    this.project_SWITCH.BackgroundImage = Properties.Resources.c3d_join_edit_02.ToBitmap();
                }
                else if (libtype == "RASTER")
                {
                    this.project_FULL.Visible = true;
                    this.project_FULL.BackgroundImage = Properties.Resources.raster_edit.ToBitmap();
                    this.project_SWITCH.Visible = false;
                }
                else if (libtype == "BGR")
                {
                    this.project_FULL.Visible = true;
                    this.project_FULL.BackgroundImage = Properties.Resources.bgr_edit.ToBitmap();
                    this.project_SWITCH.Visible = false;
                }
                else if (libtype == "ESHEET")
                {
                    this.project_FULL.Visible = true;
                    this.project_FULL.BackgroundImage = Properties.Resources.abwicklung2.ToBitmap();
                    this.project_SWITCH.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores the chosen view or mode in the config for libtype, updates which buttons are
        /// enabled and checked, and redraws the preview. newView is either a projection code or the
        /// pseudo-values FULL and SWITCH, which select a mode rather than a projection.
        /// </summary>
        public void setView(Boolean validTreeObject, Object newView)
        {
            //Globale Bahngestalter Einstellungen holen
            //Nachträgliche Pfadänderung der Definitionsdatei aufnehmen
            Ename restoreDtaEname = new Ename();
            // Only when this lookup returns true is the BGR data file opened below. Otherwise
            // bgrDta remains the default-constructed pointer, and the two get calls still run on
            // it.
            bool _bgR = Main.cfgGet(new object[] { "*RESTORE*", "BGR" }, ref restoreDtaEname);
            //Eingestellte Ausrichtung holen
            object curView = null;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW" }, ref curView);
            int curViewMode = -1;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, ref curViewMode);

            //DtaPointer for bgr cfg
            DtaFilePointer bgrDta = new DtaFilePointer();
            if (_bgR) {
                bgrDta = DtaFilePointer.open(DtaType.BGR, DtaFilePointer.kReadWrite, restoreDtaEname, null);
            }
            Ename restoreDtaFull = new Ename();
            // Entries "1" and "2" of the restore data decide later whether a JOIN object can use
            // FULL and SWITCH at all.
            bool _bgR_View1 = bgrDta.get(new object[] { "1", "BGR" }, ref restoreDtaFull);
            Ename restoreDtaSwitch = new Ename();
            bool _bgR_View2 = bgrDta.get(new object[] { "2", "BGR" }, ref restoreDtaSwitch);
            // The file is closed before any UI work, because only the two flags and Enames read
            // from it are needed afterward.
            DtaFilePointer.close(ref bgrDta);

            // For JOIN, and for BGR with FULL, the mode is stored in VIEW_MODE and newView is
            // swapped for the saved projection, so image still receives a real view. For example,
            // JOIN with SWITCH stores mode 2 and redraws with the saved VIEW.
            if (("JOIN" == libtype) && ("FULL" == (String)newView))
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                curViewMode = 1;
                newView = curView;
                this.project_FULL.Checked = true;
            }
            else if (("JOIN" == libtype) && ("SWITCH" == (String)newView))
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 2);
                curViewMode = 2;
                newView = curView;
                this.project_SWITCH.Checked = true;
            }
            else if (("BGR" == libtype) && ("FULL" == (String)newView))
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                curViewMode = 1;
                newView = curView;
                this.project_FULL.Checked = true;
            }
            else
            {
                // Any other value is stored as the new VIEW. For BGR, choosing a direction also
                // clears VIEW_MODE, so leaving FULL mode is recorded, while JOIN keeps its stored
                // mode.
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW" }, newView);
                if ("BGR" == libtype)
                {
                    Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, null);
                    curViewMode = -1;
                }
            }

            if (validTreeObject) {
                //Aktuell bearbeitete Treeobjekte
                this.viewPanel.Enabled = true;

                if ("JOIN" == libtype)
                {
                    // With neither restore entry present, JOIN has nothing to switch between. Both
                    // panels are disabled and the stored mode is cleared.
                    if (!_bgR_View1 && !_bgR_View2) {
                        this.viewPanel.Enabled = false;
                        this.panel6.Enabled = false;
                        Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, null);
                        curViewMode = -1;
                    } else if (_bgR_View1 || _bgR_View2) {
                        this.viewPanel.Enabled = true;
                        this.panel6.Enabled = true;
                        // Each button is enabled only when its own restore entry exists.
                        this.project_FULL.Enabled = _bgR_View1;
                        this.project_SWITCH.Enabled = _bgR_View2;
                        // The mode read from config picks the checked button. With no valid mode,
                        // FULL is checked and mode 1 is saved as the default.
                        if (curViewMode == 1)
                        {
                            this.project_FULL.Checked = true;
                        }
                        else if (curViewMode == 2)
                        {
                            this.project_SWITCH.Checked = true;
                        }
                        else
                        {
                            this.project_FULL.Checked = true;
                            Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                            curViewMode = 1;
                        }
                        if (("FULL" == (String)newView) || ("SWITCH" == (String)newView)) {
                            newView = curView;
                        }
                    }
                }

                this.imgDp.Visible = true;
                // The object drawn is the BGR restore entry read from config, together with the
                // resolved view and mode.
                image(restoreDtaEname, newView, curViewMode);

            } else {
                //Aktuell bearbeitete Treeobjekte
                this.viewPanel.Enabled = false;
                this.panel6.Enabled = false;
                // An invalid tree object leaves nothing selected and no image, and the method
                // returns before the button marking below.
                RadioButton[] optButtons = { this.project_0, this.project_U, this.project_W, this.project_E, this.project_S, this.project_N, this.project_SW, this.project_SE, this.project_NE, this.project_NW, this.project_FULL, this.project_SWITCH };
                foreach (RadioButton radioButton in optButtons)
                { radioButton.Checked = false; }
                this.imgDp.Visible = false;
                return;
            }
            {
                //Radiobuttons markieren
                object[] optValue = { "0", "U", "W", "E", "S", "N", "SW", "SE", "NE", "NW" };
                RadioButton[] optButtons = { this.project_0, this.project_U, this.project_W, this.project_E, this.project_S, this.project_N, this.project_SW, this.project_SE, this.project_NE, this.project_NW };
                int curIndex = 0;
                if (CplArray.Contains(optValue, newView))
                {
                    curIndex = CplArray.IndexOf(optValue, newView);
                    // Setting Checked on a button that is not yet checked raises its
                    // CheckedChanged handler, which calls setView again with the same code.
                    // project_0 is the exception, because it is wired to Click.
                    optButtons[curIndex].Checked = true;
                }
            }
        }

        /// <summary>
        /// This handler is wired to Click rather than CheckedChanged, so it has no Checked guard
        /// and runs on every click, even when the button is already selected.
        /// </summary>
        private void project_0_Click(object sender, EventArgs e)
        {
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "1"); return; }
            setView(isValidTreeObject, "0");
        }

        private void project_U_Click(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses its check, and this guard ignores
            // that second event.
            if (!this.project_U.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "33"); return; }
            setView(isValidTreeObject, "U");
        }

        private void project_W_Click(object sender, EventArgs e)
        {
            if (!this.project_W.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "0"); return; }
            setView(isValidTreeObject, "W");
        }

        private void project_E_Click(object sender, EventArgs e)
        {
            if (!this.project_E.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "32"); return; }
            setView(isValidTreeObject, "E");
        }

        private void project_S_Click(object sender, EventArgs e)
        {
            if (!this.project_S.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "2"); return; }
            setView(isValidTreeObject, "S");
        }

        private void project_N_Click(object sender, EventArgs e)
        {
            if (!this.project_N.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "34"); return; }
            setView(isValidTreeObject, "N");
        }

        private void project_SW_Click(object sender, EventArgs e)
        {
            if (!this.project_SW.Checked) return;
            //Sonderfall Trasseansichten
            if (this.libtype=="REGION")
            { Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "3"); return; }
            setView(isValidTreeObject, "SW");
        }

        private void project_SE_Click(object sender, EventArgs e)
        {
            // SE, NE and NW have no REGION branch, so they go through setView even for REGION.
            if (!this.project_SE.Checked) return;
            setView(isValidTreeObject, "SE");
        }

        private void project_NE_Click(object sender, EventArgs e)
        {
            if (!this.project_NE.Checked) return;
            setView(isValidTreeObject, "NE");
        }

        private void project_NW_Click(object sender, EventArgs e)
        {
            if (!this.project_NW.Checked) return;
            setView(isValidTreeObject, "NW");
        }

        private void project_FULL_Click(object sender, EventArgs e)
        {
            if (!this.project_FULL.Checked) return;
            setView(isValidTreeObject, "FULL");
        }

        private void project_SWITCH_Click(object sender, EventArgs e)
        {
            if (!this.project_SWITCH.Checked) return;
            setView(isValidTreeObject, "SWITCH");
        }
        #endregion

        #region ViewPrivateMethods
        /// <summary>
        /// Resolves the starting view for a library type. BAR and PIPE always get a fixed view.
        /// JOIN, RASTER, STAIR, BGR, SCORD, WORK and ESHEET keep a non-null view and replace null
        /// with their default. Any other type returns the input unchanged, including null. Note
        /// that some defaults are integers and others strings.
        /// </summary>
        public static Object libViewDefaults(String typ, Object view)
        {
            if ("BAR" == typ) //Sonderfall Bahngestalterbibliothek
            { view = 3; }
            else if ("PIPE" == typ) //Sonderfall Bahngestalterbibliothek
            { view = "0"; }
            else if ("JOIN" == typ)
            { view = view != null ? view : 1; }
            else if (("RASTER" == typ) || ("STAIR" == typ) || ("BGR" == typ))
            { view = view != null ? view : "0"; }
            else if (("SCORD" == typ) || ("WORK" == typ))
            { view = view != null ? view : 0; }
            else if ("ESHEET" == typ)
            { view = view != null ? view : "SE"; }
            return view;
        }

        /// <summary>
        /// Replaces the preview contents with the display list built for this object, type, view
        /// and mode, then zooms to its extents so the whole object fits the display.
        /// </summary>
        public void image(object obj, object view, int viewMode)
        {
            imgDp.gdx().clear();
            imgDp.gdx().AddDisplayList(Main.libObjGdxImage(obj, this.libtype, view, viewMode));
            imgDp.zoomExtents();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Holds toolTip1, so Dispose releases it along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton project_SWITCH;
        private System.Windows.Forms.Panel viewPanel;
        private System.Windows.Forms.RadioButton project_NW;
        private System.Windows.Forms.RadioButton project_NE;
        private System.Windows.Forms.RadioButton project_SE;
        private System.Windows.Forms.RadioButton project_SW;
        private System.Windows.Forms.RadioButton project_E;
        private System.Windows.Forms.RadioButton project_S;
        private System.Windows.Forms.RadioButton project_N;
        private System.Windows.Forms.RadioButton project_U;
        private System.Windows.Forms.RadioButton project_W;
        private System.Windows.Forms.RadioButton project_0;
        private System.Windows.Forms.RadioButton project_FULL;
        /// <summary>
        /// Public, so callers can reach the image display and group box directly.
        /// </summary>
        public CplDisplayImage imgDp;
        public System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 499x426 control. FULL, SWITCH and imgDp start hidden, and imgDp also
        /// starts disabled; Load and setView decide what is shown later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel6 = new System.Windows.Forms.Panel();
            this.project_SWITCH = new System.Windows.Forms.RadioButton();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.project_NW = new System.Windows.Forms.RadioButton();
            this.project_NE = new System.Windows.Forms.RadioButton();
            this.project_SE = new System.Windows.Forms.RadioButton();
            this.project_SW = new System.Windows.Forms.RadioButton();
            this.project_E = new System.Windows.Forms.RadioButton();
            this.project_S = new System.Windows.Forms.RadioButton();
            this.project_N = new System.Windows.Forms.RadioButton();
            this.project_U = new System.Windows.Forms.RadioButton();
            this.project_W = new System.Windows.Forms.RadioButton();
            this.project_0 = new System.Windows.Forms.RadioButton();
            this.project_FULL = new System.Windows.Forms.RadioButton();
            this.imgDp = new CplDisplayImage();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel6.SuspendLayout();
            this.viewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.project_SWITCH);
            this.panel6.Controls.Add(this.viewPanel);
            this.panel6.Controls.Add(this.project_FULL);
            this.panel6.Location = new System.Drawing.Point(9, 17);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(35, 393);
            this.panel6.TabIndex = 4;
            // 
            // project_SWITCH
            // 
            this.project_SWITCH.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SWITCH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SWITCH.Location = new System.Drawing.Point(3, 357);
            this.project_SWITCH.Margin = new System.Windows.Forms.Padding(1);
            this.project_SWITCH.Name = "project_SWITCH";
            this.project_SWITCH.Size = new System.Drawing.Size(30, 30);
            this.project_SWITCH.TabIndex = 11;
            this.project_SWITCH.UseVisualStyleBackColor = true;
            this.project_SWITCH.Visible = false;
            this.project_SWITCH.CheckedChanged += new System.EventHandler(this.project_SWITCH_Click);
            // 
            // viewPanel
            // 
            this.viewPanel.Controls.Add(this.project_NW);
            this.viewPanel.Controls.Add(this.project_NE);
            this.viewPanel.Controls.Add(this.project_SE);
            this.viewPanel.Controls.Add(this.project_SW);
            this.viewPanel.Controls.Add(this.project_E);
            this.viewPanel.Controls.Add(this.project_S);
            this.viewPanel.Controls.Add(this.project_N);
            this.viewPanel.Controls.Add(this.project_U);
            this.viewPanel.Controls.Add(this.project_W);
            this.viewPanel.Controls.Add(this.project_0);
            this.viewPanel.Location = new System.Drawing.Point(3, 4);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(33, 322);
            this.viewPanel.TabIndex = 3;
            // 
            // project_NW
            // 
            this.project_NW.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_NW.BackgroundImage = Properties.Resources.iso_nw_b_3d;
            this.project_NW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_NW.Location = new System.Drawing.Point(0, 288);
            this.project_NW.Margin = new System.Windows.Forms.Padding(1);
            this.project_NW.Name = "project_NW";
            this.project_NW.Size = new System.Drawing.Size(30, 30);
            this.project_NW.TabIndex = 9;
            this.project_NW.UseVisualStyleBackColor = true;
            this.project_NW.CheckedChanged += new System.EventHandler(this.project_NW_Click);
            // 
            // project_NE
            // 
            this.project_NE.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_NE.BackgroundImage = Properties.Resources.iso_ne_b_3d;
            this.project_NE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_NE.Location = new System.Drawing.Point(0, 256);
            this.project_NE.Margin = new System.Windows.Forms.Padding(1);
            this.project_NE.Name = "project_NE";
            this.project_NE.Size = new System.Drawing.Size(30, 30);
            this.project_NE.TabIndex = 8;
            this.project_NE.UseVisualStyleBackColor = true;
            this.project_NE.CheckedChanged += new System.EventHandler(this.project_NE_Click);
            // 
            // project_SE
            // 
            this.project_SE.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SE.BackgroundImage = Properties.Resources.iso_es_b_3d;
            this.project_SE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SE.Location = new System.Drawing.Point(0, 224);
            this.project_SE.Margin = new System.Windows.Forms.Padding(1);
            this.project_SE.Name = "project_SE";
            this.project_SE.Size = new System.Drawing.Size(30, 30);
            this.project_SE.TabIndex = 7;
            this.project_SE.UseVisualStyleBackColor = true;
            this.project_SE.CheckedChanged += new System.EventHandler(this.project_SE_Click);
            // 
            // project_SW
            // 
            this.project_SW.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_SW.BackgroundImage = Properties.Resources.iso_sw_b_3d;
            this.project_SW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_SW.Location = new System.Drawing.Point(1, 192);
            this.project_SW.Margin = new System.Windows.Forms.Padding(1);
            this.project_SW.Name = "project_SW";
            this.project_SW.Size = new System.Drawing.Size(30, 30);
            this.project_SW.TabIndex = 6;
            this.project_SW.UseVisualStyleBackColor = true;
            this.project_SW.CheckedChanged += new System.EventHandler(this.project_SW_Click);
            // 
            // project_E
            // 
            this.project_E.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_E.BackgroundImage = Properties.Resources.right_b_2d;
            this.project_E.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_E.Location = new System.Drawing.Point(1, 96);
            this.project_E.Margin = new System.Windows.Forms.Padding(1);
            this.project_E.Name = "project_E";
            this.project_E.Size = new System.Drawing.Size(30, 30);
            this.project_E.TabIndex = 3;
            this.project_E.Tag = Properties.Resources.String1;
            this.project_E.UseVisualStyleBackColor = true;
            this.project_E.CheckedChanged += new System.EventHandler(this.project_E_Click);
            // 
            // project_S
            // 
            this.project_S.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_S.BackgroundImage = Properties.Resources.front_b_2d;
            this.project_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_S.Location = new System.Drawing.Point(1, 128);
            this.project_S.Margin = new System.Windows.Forms.Padding(1);
            this.project_S.Name = "project_S";
            this.project_S.Size = new System.Drawing.Size(30, 30);
            this.project_S.TabIndex = 4;
            this.project_S.Tag = Properties.Resources.String1;
            this.project_S.UseVisualStyleBackColor = true;
            this.project_S.CheckedChanged += new System.EventHandler(this.project_S_Click);
            // 
            // project_N
            // 
            this.project_N.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_N.BackgroundImage = Properties.Resources.back_b_2d;
            this.project_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_N.Location = new System.Drawing.Point(1, 160);
            this.project_N.Margin = new System.Windows.Forms.Padding(1);
            this.project_N.Name = "project_N";
            this.project_N.Size = new System.Drawing.Size(30, 30);
            this.project_N.TabIndex = 5;
            this.project_N.Tag = Properties.Resources.String1;
            this.project_N.UseVisualStyleBackColor = true;
            this.project_N.CheckedChanged += new System.EventHandler(this.project_N_Click);
            // 
            // project_U
            // 
            this.project_U.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_U.BackgroundImage = Properties.Resources.bottom_b_2d;
            this.project_U.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_U.Location = new System.Drawing.Point(1, 32);
            this.project_U.Margin = new System.Windows.Forms.Padding(1);
            this.project_U.Name = "project_U";
            this.project_U.Size = new System.Drawing.Size(30, 30);
            this.project_U.TabIndex = 1;
            this.project_U.Tag = Properties.Resources.String1;
            this.project_U.UseVisualStyleBackColor = true;
            this.project_U.CheckedChanged += new System.EventHandler(this.project_U_Click);
            // 
            // project_W
            // 
            this.project_W.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_W.BackgroundImage = Properties.Resources.left_b_2d;
            this.project_W.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_W.Location = new System.Drawing.Point(1, 64);
            this.project_W.Margin = new System.Windows.Forms.Padding(1);
            this.project_W.Name = "project_W";
            this.project_W.Size = new System.Drawing.Size(30, 30);
            this.project_W.TabIndex = 2;
            this.project_W.Tag = Properties.Resources.String1;
            this.project_W.UseVisualStyleBackColor = true;
            this.project_W.CheckedChanged += new System.EventHandler(this.project_W_Click);
            // 
            // project_0
            // 
            this.project_0.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_0.BackgroundImage = Properties.Resources.top_b_2d;
            this.project_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_0.Location = new System.Drawing.Point(1, 0);
            this.project_0.Margin = new System.Windows.Forms.Padding(1);
            this.project_0.Name = "project_0";
            this.project_0.Size = new System.Drawing.Size(30, 30);
            this.project_0.TabIndex = 0;
            this.project_0.Tag = Properties.Resources.String1;
            this.project_0.UseVisualStyleBackColor = true;
            this.project_0.Click += new System.EventHandler(this.project_0_Click);
            // 
            // project_FULL
            // 
            this.project_FULL.Appearance = System.Windows.Forms.Appearance.Button;
            this.project_FULL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.project_FULL.Location = new System.Drawing.Point(3, 325);
            this.project_FULL.Margin = new System.Windows.Forms.Padding(1);
            this.project_FULL.Name = "project_FULL";
            this.project_FULL.Size = new System.Drawing.Size(30, 30);
            this.project_FULL.TabIndex = 10;
            this.project_FULL.UseVisualStyleBackColor = true;
            this.project_FULL.Visible = false;
            this.project_FULL.CheckedChanged += new System.EventHandler(this.project_FULL_Click);
            // 
            // imgDp
            // 
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Enabled = false;
            this.imgDp.Location = new System.Drawing.Point(51, 17);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(436, 393);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            this.imgDp.Visible = false;
            // 
            // gb1
            // 
            this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb1.Controls.Add(this.panel6);
            this.gb1.Controls.Add(this.imgDp);
            this.gb1.Location = new System.Drawing.Point(3, 0);
            this.gb1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gb1.Size = new System.Drawing.Size(493, 426);
            this.gb1.TabIndex = 4;
            this.gb1.TabStop = false;
            // 
            // LobjViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gb1);
            this.Name = "LobjViewControl";
            this.Size = new System.Drawing.Size(499, 426);
            this.Load += new System.EventHandler(this.LobjViewControl_Load);
            this.panel6.ResumeLayout(false);
            this.viewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
