/*
 * A dialog for one bar object, whose handle is kept in the config entry "*CS_EDIT*"/"OBJ": it
 * shows a preview drawing, the saw and tilt angles of any shear, and whether the bar is attached,
 * with buttons for editing, parameters, shear, cross section, info and detaching. Each button
 * handler passes a fixed key to action, which opens the matching dialog and, when that dialog
 * reports a change, calls defaults to read the config again and refill every control. defaults
 * sets m_defaults_is_running while it works so that action ignores requests during a refresh, and
 * it ends by calling image to redraw the preview. The static ath_bar_cs_detach copies the data of
 * the source object onto a newly created object and clears the attachment data on the sub entity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalreLor;

using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;


namespace SolriNia.Dialoge
{
    #region Class BarCsEditDlg

    /// <summary>
    /// All displayed state comes from config entries, so a refresh means running defaults again.
    /// </summary>
    public class BarCsEditDlg : CplForm
    {
        #region Fields

        /// <summary>
        /// Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each of these buttons sends a fixed key to action, and that key must match one of
        /// action's branches.
        /// </summary>
        private Button btn_parm;
        private Button btn_shear;
        private Button btn_edit;
        private Button btn_cs_prop;
        private Button btn_pieces;

        /// <summary>
        /// The two caption labels and the two value labels are shown or hidden together by
        /// defaults, depending on whether shear data exists.
        /// </summary>
        private Label lbl_rot_txt;
        private Label lbl_tilt_txt;
        private Label lbl_rot;
        private Label lbl_tilt;

        private GroupBox gb_attach;

        /// <summary>
        /// defaults enables the detach button only while the bar counts as attached.
        /// </summary>
        private Button btn_detach;
        /// <summary>
        /// The designer disables this box, so it only displays the state that defaults sets.
        /// </summary>
        private CheckBox chk_is_attach;
        private Label lbl_label;
        private Label lbl_name;
        private CplDisplayImage dp_img;
        /// <summary>
        /// The message label and the warning icon are shown together, only when the shear comes
        /// from a matrix.
        /// </summary>
        private Label lbl_msg;
        private PictureBox pb_error;

        #endregion

        #region Initialization

        ///////////////////////////////////////////////////////////
        public BarCsEditDlg()
        {
            // The designer controls must exist before the form is marked initialized.
            InitializeComponent();

            m_isInitialized = true;
        }

        ///////////////////////////////////////////////////////////
        public override void DlgInit()
        {
            // The resource and help maps are filled before defaults runs, so control texts are
            // already set when the values are loaded.
            setFormText("ATH_DCL_ST3D_566", "Stab");

            m_helpTopic = "~_BAR_CS_EDIT";
            m_bez = "BAR_CS_EDIT";

            setRscMAP();
            setHelpMAP();

            defaults();
        }

        #endregion

        #region Update

        ///////////////////////////////////////////////////////////
        private void setRscMAP()
        {
            // Each entry pairs a control's Name with a resource key and a German text.
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "OK"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

            //Parameter,...
            RSC_MAP.Add(new CtrlResourceItem(this.btn_parm.Name, "ATH_DCL_ST3D_347\\...", "Parameter"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_shear.Name, "ATH_BAR_079\\...", "Scheren"));

            RSC_MAP.Add(new CtrlResourceItem(this.btn_edit.Name, "ATH_DCL_ST3D_563\\...", "Bearbeiten"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_cs_prop.Name, "ATH_DCL_ST3D_422\\...", "Schnitt"));

            RSC_MAP.Add(new CtrlResourceItem(this.btn_pieces.Name, "ATH_DCL_ST3D_097\\...", "Info"));

            RSC_MAP.Add(new CtrlResourceItem(this.lbl_rot_txt.Name, "ATH_BAR_080", "Sägewinkel"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_tilt_txt.Name, "ATH_BAR_081", "Neigungswinkel"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_msg.Name, "ATH_BAR_082", "Scherung aus Baugruppe"));

            RSC_MAP.Add(new CtrlResourceItem(this.gb_attach.Name, "ATH_DCL_ST3D_564", "Zuordnung"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_detach.Name, "ATH_DCL_ST3D_565", "Lösen"));

            // Runs after every RSC_MAP entry is added, so the map is complete when upd walks
            // this.Controls.
            upd("RSC", this.Controls);
        }

        ///////////////////////////////////////////////////////////
        private void setHelpMAP()
        {
            // Only OK, Cancel and Help get help texts, and no upd call follows here.
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funktion beendet das Programm. " +
                                "Alle Änderungen werden temporär in der Zeichnung gehalten."));

            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funktion beendet das Programm. " +
                                            "Alle Änderungen werden bis zur letzten Speicherung verworfen."));

            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        #endregion

        #region Event Handler

        ///////////////////////////////////////////////////////////
        private void btn_parm_Click(object sender, EventArgs e)
        {
            // The handlers hold no logic of their own; all behaviour sits in action.
            action("parm");
        }

        ///////////////////////////////////////////////////////////
        private void btn_shear_Click(object sender, EventArgs e)
        {
            action("shear");
        }

        ///////////////////////////////////////////////////////////
        private void btn_edit_Click(object sender, EventArgs e)
        {
            action("edit");
        }

        ///////////////////////////////////////////////////////////
        private void btn_cs_prop_Click(object sender, EventArgs e)
        {
            action("cs_prop");
        }

        ///////////////////////////////////////////////////////////
        private void btn_pieces_Click(object sender, EventArgs e)
        {
            action("pieces");
        }

        ///////////////////////////////////////////////////////////
        private void btn_detach_Click(object sender, EventArgs e)
        {
            action("detach");
        }

        #endregion

        #region Utility method

        ///////////////////////////////////////////////////////////
        private void image(DataItem parm)
        {
            // Clearing first keeps the previous drawing from staying in the view when an action
            // triggers a redraw.
            dp_img.gdx().clear();

            DtaFilePointer id1;
            id1 = open_obj();

            // A read-only tree pointer wraps parm, so image_bar sees the SHEAR and drawing flags
            // that defaults merged in.
            DtaFilePointer id2 = DtaFilePointer.open(DtaType.kTree, DtaFilePointer.kRead);
            id2.set(null, parm);

            BarAttachDlg.image_bar(dp_img.gdx(), id1, id2);
            DtaFilePointer.close(ref id1);
            DtaFilePointer.close(ref id2);


            // Zooming runs after both pointers are closed and the drawing is complete, so the
            // extents cover the whole bar.
            dp_img.zoomExtents();
        }

        ///////////////////////////////////////////////////////////
        private void action(string key)
        {
            // Requests that arrive while defaults is refilling controls are dropped, so action
            // never starts a second refresh inside one already running.
            if (m_defaults_is_running)
                return;


            // Only a BAR object opens the bar editor, with this form's native handle passed as a
            // 64-bit value. For any other type this branch does nothing.
            if (key == "edit")
            {
                DtaFilePointer id;
                id = open_obj();
                string ty = "";
                id.get(new Object[] { "", "TYPE" }, ref ty);
                DtaFilePointer.close(ref id);


                //OBJ: BAR...
                if (ty == "BAR")
                {
                    LspDlg.BarEdit(true, this.Handle.ToInt64());
                    defaults();
                    return;
                }
            }

            else if (key == "parm")
            {
                DtaFilePointer id;
                id = open_obj();
                string ty = "";
                id.get(new Object[] { "", "TYPE" }, ref ty);
                DtaFilePointer.close(ref id);


                //OBJ: BAR...
                if (ty == "BAR")
                {
                    Ename e = new Ename();
                    string s = "";

                    Object obj = null;
                    // OBJ may be stored as an Ename or as a string. The Ename form is tried first,
                    // and obj stays null if neither read succeeds.
                    if (Main.cfgGet(new Object[] { "*CS_EDIT*", "OBJ" }, ref e))
                        obj = e;
                    else if (Main.cfgGet(new Object[] { "*CS_EDIT*", "OBJ" }, ref s))
                        obj = s;


                    if (BarParmDlg.ath_bar_parm(obj))
                    {
                        defaults();
                        return;
                    }
                }
            }

            else if (key == "shear")
            {
                // This branch and the cs_prop branch refresh only when the called dialog returns
                // true. On false the current display stays unchanged.
                if (ObjShearDlg.ath_bar_cs_shear_menu())
                {
                    defaults();
                    return;
                }
            }

            else if (key == "cs_prop")
            {
                if (BarCsPropDlg.ath_bar_cs_prop())
                {
                    defaults();
                    return;
                }
            }

            //INFO...
            else if (key == "pieces")
            {
                // The type and the OBJ Ename are passed to a modal info dialog. No refresh follows
                // it.
                DtaFilePointer id;
                id = open_obj();
                string ty = "";
                id.get(new Object[] { "", "TYPE" }, ref ty);
                DtaFilePointer.close(ref id);

                Ename e = new Ename();
                Main.cfgGet(new Object[] { "*CS_EDIT*", "OBJ" }, ref e);


                ObjLibPieces dlg = new ObjLibPieces(ty, e, true, "ATH_BAR_CS_PROP");
                dlg.ShowDialog();
            }

            //LÖSEN/detach
            else if (key == "detach")
            {
                // E names the attached sub entity and OBJ names the source object.
                Ename obj = new Ename();
                Ename b = new Ename();
                Main.cfgGet(new Object[] { "*CS_EDIT*", "OBJ" }, ref obj);
                Main.cfgGet(new Object[] { "*CS_EDIT*", "E" }, ref b);

                // The result is written back to OBJ even when it is null, and defaults then shows
                // whatever object OBJ now names.
                Ename e1 = ath_bar_cs_detach(b, obj);

                //Dialog-Content aktualisieren!!!
                Main.cfgSet(new Object[] { "*CS_EDIT*", "OBJ" }, e1);
                defaults();
                return;
            }
        }

        ///////////////////////////////////////////////////////////
        private void defaults()
        {
            m_defaults_is_running = true;

            DtaFilePointer id;
            id = open_obj();

            string obj_ty = "";
            string obj_bez = "";
            id.get(new Object[] { "", "TYPE" }, ref obj_ty);
            id.get(new Object[] { "", "NAME" }, ref obj_bez);

            //OBJ...
            btn_parm.Enabled = (obj_ty != "BAR") || ath.bar_parmp(id);


            // A missing or non-directory entry is replaced by an empty DataItem, so the set calls
            // below always have a container.
            DataItem parm = Main.cfgGet(new Object[] { "*BAR_PARM*", "PARM" });
            if (parm == null || !parm.isDir())
                parm = new DataItem();


            //Sonderfall: aus "*CS_EDIT*" zugreifen, 
            //            denn "*BAR_PARM*" kann stehen bleiben!!!
            parm.set("SHEAR", Main.cfgGet(new Object[] { "*CS_EDIT*", "SHEAR" }));


            // Copies the three flags from "*ATH_OBJ_PROP*"/"*BAR*" under the same key names, so
            // image draws with the current object settings.
            string[] x = new string[3] { "DRAW", "IS_LAY", "IS_HATCH" };
            foreach (string s in x)
                parm.set(s, Main.cfgGet(new Object[] { "*ATH_OBJ_PROP*", "*BAR*", s }));


            // MTX is checked before ROT, so when both exist the matrix wins, the angles are
            // derived from it, and the shear button is disabled.
            Matrix3d shear_mtx = new Matrix3d();
            double rot = 0.0;

            //MTX...
            if (parm.get(new Object[] { "SHEAR", "MTX" }, ref shear_mtx))
            {
                lbl_rot_txt.Visible = lbl_tilt_txt.Visible =
                    lbl_rot.Visible = lbl_tilt.Visible = true;

                lbl_msg.Visible = pb_error.Visible = true;

                btn_shear.Enabled = false;

                DataItem p = ObjShearDlg.cpl_g_shear_mtx(shear_mtx);

                double tilt = 0.0;

                // If the matrix yields no result, rot and tilt stay 0.0 and both labels read
                // "0.0°".
                if (p != null)
                {
                    p.get("ROT", ref rot);
                    p.get("TILT", ref tilt);
                }

                // The format keeps one decimal digit plus a literal degree sign, for example 12.34
                // becomes "12.3°". The decimal separator follows the current culture.
                lbl_rot.Text = Main.gDeg(rot).ToString("0.0°");
                lbl_tilt.Text = Main.gDeg(tilt).ToString("0.0°");
            }

            //ROT...
            else if (parm.get(new Object[] { "SHEAR", "ROT" }, ref rot))
            {
                lbl_rot_txt.Visible = lbl_tilt_txt.Visible =
                    lbl_rot.Visible = lbl_tilt.Visible = true;

                lbl_msg.Visible = pb_error.Visible = false;

                btn_shear.Enabled = true;

                double tilt = 0.0;
                // TILT is optional. When it is absent the label shows 0.0°.
                parm.get(new Object[] { "SHEAR", "TILT" }, ref tilt);

                lbl_rot.Text = Main.gDeg(rot).ToString("0.0°");
                lbl_tilt.Text = Main.gDeg(tilt).ToString("0.0°");
            }

            else
            {
                lbl_rot_txt.Visible = lbl_tilt_txt.Visible =
                    lbl_rot.Visible = lbl_tilt.Visible = false;

                lbl_msg.Visible = pb_error.Visible = false;

                btn_shear.Enabled = true;
            }


            // b1 is the object in the dialog and b2 is the one Main.editObj yields for the type.
            // Any differing part means attached, for example (5,7) against (5,8).
            Ename b1 = new Ename();
            Ename b2 = new Ename();
            Main.cfgGet(new Object[] { "*CS_EDIT*", "OBJ" }, ref b1);
            Main.editObj(ref b2, obj_ty);

            bool isAttach = (b1.e0 != b2.e0) || (b1.e1 != b2.e1);

            btn_edit.Enabled = !isAttach;

            chk_is_attach.Checked =
            btn_detach.Enabled = isAttach;

            lbl_name.Text = isAttach ? obj_bez : "";

            // id is still open here because id.get(null) reads through it. It is closed only after
            // this line.
            lbl_label.Text = Main.lobjLabel0(id.get(null), "-1");

            DtaFilePointer.close(ref id);


            // image opens its own pointer to the object, so closing id first does not affect the
            // drawing.
            image(parm);


            m_defaults_is_running = false;
        }

        ///////////////////////////////////////////////////////////
        private void btn_OK_Click(object sender, EventArgs e)
        {

        }

        ///////////////////////////////////////////////////////////
        private void btn_Cancel_Click(object sender, EventArgs e)
        {

        }

        ///////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////
        /// <summary>
        /// Stab aus "*CS_EDIT*"
        /// </summary>
        private DtaFilePointer open_obj()
        {
            // When lobjOpen returns null, a fresh pointer is returned so callers can call get
            // without a null check. Every caller closes the pointer it gets.
            DataItem a = Main.cfgGet(new object[] { "*CS_EDIT*", "OBJ" });

            DtaFilePointer id2 = DtaFilePointer.lobjOpen(a);
            if (id2 == null)
                id2 = new DtaFilePointer();

            return id2;
        }

        ///////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////
        /// <summary>
        /// Create LOBJ of detached BAR (from attach-sub-e).
        /// </summary>
        /// <param name="e"></param>
        /// <param name="obj">obj aus "*CS_EDIT*"</param>
        public static Ename ath_bar_cs_detach(Ename e, Ename obj)
        {
            // An Ename that is null or has both parts zero ends the call with null before anything
            // is opened.
            if (e == null || (e.e0 == 0 && e.e1 == 0))
                return null;

            if (obj == null || (obj.e0 == 0 && obj.e1 == 0))
                return null;


            //OBJ: from BAR/SPLINE...
            string ty = "";
            DataItem a = null;

            DtaFilePointer id1;
            id1 = DtaFilePointer.open(DtaType.kLOBJECT, DtaFilePointer.kReadWrite, obj, null);

            // If the source cannot be opened, ty stays "" and a stays null, and editObj is then
            // called with the empty type.
            if (id1 != null)
            {
                id1.get(new object[] { "", "TYPE" }, ref ty);
                a = id1.get(null);
                DtaFilePointer.close(ref id1);
            }


            //Generate new LOBJ...
            Ename e1 = new Ename();
            // The source data is read before anything is written, so the copy taken into a is not
            // affected by the resets below.
            if (!Main.editObj(ref e1, ty))
                return null;



            DtaFilePointer id2;
            id2 = DtaFilePointer.open(DtaType.kLOBJECT, DtaFilePointer.kReadWrite, e, null);

            // The sub entity receives the source data under the "XR" key, then its NAME entry and
            // its "CPL_BAR" hardpointer are cleared.
            id2.set(new DataKey("XR"), a);
            DtaFilePointer.close(ref id2);

            //Reset "NAME"...
            DtaFilePointer id4;
            id4 = DtaFilePointer.open(DtaType.kXDATA, DtaFilePointer.kReadWrite, e, null);
            id4.set("NAME", null);
            DtaFilePointer.close(ref id4);

            //Reset BARPARM...
            Main.dHardpointer(e, "CPL_BAR", null);

            //New LOBJ: from old LOBJ...
            DtaFilePointer id3;
            id3 = DtaFilePointer.open(DtaType.kLOBJECT, DtaFilePointer.kReadWrite, e1, null);

            if (id3 != null)
            {
                // The new object receives the same data that was read from the source.
                id3.set(null, a);
                DtaFilePointer.close(ref id3);
            }


            return e1;
        }


        #endregion

        #region Dispose, Windows Form-Designer


        ///////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        ///////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCsEditDlg));
            this.btn_parm = new System.Windows.Forms.Button();
            this.btn_shear = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.btn_cs_prop = new System.Windows.Forms.Button();
            this.btn_pieces = new System.Windows.Forms.Button();
            this.lbl_rot_txt = new System.Windows.Forms.Label();
            this.lbl_tilt_txt = new System.Windows.Forms.Label();
            this.lbl_rot = new System.Windows.Forms.Label();
            this.lbl_tilt = new System.Windows.Forms.Label();
            this.gb_attach = new System.Windows.Forms.GroupBox();
            this.btn_detach = new System.Windows.Forms.Button();
            this.chk_is_attach = new System.Windows.Forms.CheckBox();
            this.lbl_label = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.pb_error = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            this.gb_attach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(377, 363);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_parm
            // 
            this.btn_parm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_parm.Location = new System.Drawing.Point(475, 12);
            this.btn_parm.Name = "btn_parm";
            this.btn_parm.Size = new System.Drawing.Size(125, 23);
            this.btn_parm.TabIndex = 1;
            this.btn_parm.Text = "Parameter...";
            this.btn_parm.UseVisualStyleBackColor = true;
            this.btn_parm.Click += new System.EventHandler(this.btn_parm_Click);
            // 
            // btn_shear
            // 
            this.btn_shear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_shear.Location = new System.Drawing.Point(475, 41);
            this.btn_shear.Name = "btn_shear";
            this.btn_shear.Size = new System.Drawing.Size(125, 23);
            this.btn_shear.TabIndex = 2;
            this.btn_shear.Text = "Scheren...";
            this.btn_shear.UseVisualStyleBackColor = true;
            this.btn_shear.Click += new System.EventHandler(this.btn_shear_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_edit.Location = new System.Drawing.Point(475, 70);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(125, 23);
            this.btn_edit.TabIndex = 3;
            this.btn_edit.Text = "Bearbeiten...";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btn_cs_prop
            // 
            this.btn_cs_prop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cs_prop.Location = new System.Drawing.Point(475, 99);
            this.btn_cs_prop.Name = "btn_cs_prop";
            this.btn_cs_prop.Size = new System.Drawing.Size(125, 23);
            this.btn_cs_prop.TabIndex = 4;
            this.btn_cs_prop.Text = "Schnitt...";
            this.btn_cs_prop.UseVisualStyleBackColor = true;
            this.btn_cs_prop.Click += new System.EventHandler(this.btn_cs_prop_Click);
            // 
            // btn_pieces
            // 
            this.btn_pieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_pieces.Location = new System.Drawing.Point(475, 128);
            this.btn_pieces.Name = "btn_pieces";
            this.btn_pieces.Size = new System.Drawing.Size(125, 23);
            this.btn_pieces.TabIndex = 5;
            this.btn_pieces.Text = "Info...";
            this.btn_pieces.UseVisualStyleBackColor = true;
            this.btn_pieces.Click += new System.EventHandler(this.btn_pieces_Click);
            // 
            // lbl_rot_txt
            // 
            this.lbl_rot_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_rot_txt.AutoSize = true;
            this.lbl_rot_txt.Location = new System.Drawing.Point(388, 170);
            this.lbl_rot_txt.Name = "lbl_rot_txt";
            this.lbl_rot_txt.Size = new System.Drawing.Size(62, 13);
            this.lbl_rot_txt.TabIndex = 6;
            this.lbl_rot_txt.Text = "Sägewinkel";
            // 
            // lbl_tilt_txt
            // 
            this.lbl_tilt_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tilt_txt.AutoSize = true;
            this.lbl_tilt_txt.Location = new System.Drawing.Point(388, 192);
            this.lbl_tilt_txt.Name = "lbl_tilt_txt";
            this.lbl_tilt_txt.Size = new System.Drawing.Size(82, 13);
            this.lbl_tilt_txt.TabIndex = 8;
            this.lbl_tilt_txt.Text = "Neigungswinkel";
            // 
            // lbl_rot
            // 
            this.lbl_rot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_rot.Location = new System.Drawing.Point(525, 170);
            this.lbl_rot.Name = "lbl_rot";
            this.lbl_rot.Size = new System.Drawing.Size(70, 13);
            this.lbl_rot.TabIndex = 7;
            this.lbl_rot.Text = "0.0°";
            this.lbl_rot.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_tilt
            // 
            this.lbl_tilt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_tilt.Location = new System.Drawing.Point(525, 192);
            this.lbl_tilt.Name = "lbl_tilt";
            this.lbl_tilt.Size = new System.Drawing.Size(70, 13);
            this.lbl_tilt.TabIndex = 9;
            this.lbl_tilt.Text = "0.0°";
            this.lbl_tilt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gb_attach
            // 
            this.gb_attach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.gb_attach.Controls.Add(this.btn_detach);
            this.gb_attach.Controls.Add(this.chk_is_attach);
            this.gb_attach.Controls.Add(this.lbl_label);
            this.gb_attach.Controls.Add(this.lbl_name);
            this.gb_attach.Location = new System.Drawing.Point(378, 255);
            this.gb_attach.Name = "gb_attach";
            this.gb_attach.Size = new System.Drawing.Size(229, 96);
            this.gb_attach.TabIndex = 11;
            this.gb_attach.TabStop = false;
            this.gb_attach.Text = "Zuordnung";
            // 
            // btn_detach
            // 
            this.btn_detach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_detach.Location = new System.Drawing.Point(97, 63);
            this.btn_detach.Name = "btn_detach";
            this.btn_detach.Size = new System.Drawing.Size(125, 23);
            this.btn_detach.TabIndex = 3;
            this.btn_detach.Text = "Lösen";
            this.btn_detach.UseVisualStyleBackColor = true;
            this.btn_detach.Click += new System.EventHandler(this.btn_detach_Click);
            // 
            // chk_is_attach
            // 
            this.chk_is_attach.AutoSize = true;
            this.chk_is_attach.Enabled = false;
            this.chk_is_attach.Location = new System.Drawing.Point(15, 68);
            this.chk_is_attach.Name = "chk_is_attach";
            this.chk_is_attach.Size = new System.Drawing.Size(15, 14);
            this.chk_is_attach.TabIndex = 2;
            this.chk_is_attach.UseVisualStyleBackColor = true;
            // 
            // lbl_label
            // 
            this.lbl_label.AutoSize = true;
            this.lbl_label.Location = new System.Drawing.Point(10, 44);
            this.lbl_label.Name = "lbl_label";
            this.lbl_label.Size = new System.Drawing.Size(29, 13);
            this.lbl_label.TabIndex = 1;
            this.lbl_label.Text = "label";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(10, 22);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(33, 13);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "name";
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(8, 12);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(358, 339);
            this.dp_img.TabIndex = 11;
            this.dp_img.TabStop = false;
            // 
            // lbl_msg
            // 
            this.lbl_msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(414, 222);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(26, 13);
            this.lbl_msg.TabIndex = 10;
            this.lbl_msg.Tag = "";
            this.lbl_msg.Text = "msg";
            // 
            // pb_error
            // 
            this.pb_error.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_error.BackColor = System.Drawing.Color.Transparent;
            this.pb_error.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pb_error.Image = global::SolriNia.Properties.Resources.attention;
            this.pb_error.Location = new System.Drawing.Point(391, 222);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(14, 14);
            this.pb_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_error.TabIndex = 20;
            this.pb_error.TabStop = false;
            // 
            // BarCsEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 395);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.pb_error);
            this.Controls.Add(this.dp_img);
            this.Controls.Add(this.gb_attach);
            this.Controls.Add(this.lbl_tilt);
            this.Controls.Add(this.lbl_rot);
            this.Controls.Add(this.lbl_tilt_txt);
            this.Controls.Add(this.lbl_rot_txt);
            this.Controls.Add(this.btn_pieces);
            this.Controls.Add(this.btn_cs_prop);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.btn_shear);
            this.Controls.Add(this.btn_parm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(630, 430);
            this.Name = "AthBarCsEditDlg";
            this.Text = "Stab";
            this.Controls.SetChildIndex(this.btn_parm, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btn_shear, 0);
            this.Controls.SetChildIndex(this.btn_edit, 0);
            this.Controls.SetChildIndex(this.btn_cs_prop, 0);
            this.Controls.SetChildIndex(this.btn_pieces, 0);
            this.Controls.SetChildIndex(this.lbl_rot_txt, 0);
            this.Controls.SetChildIndex(this.lbl_tilt_txt, 0);
            this.Controls.SetChildIndex(this.lbl_rot, 0);
            this.Controls.SetChildIndex(this.lbl_tilt, 0);
            this.Controls.SetChildIndex(this.gb_attach, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.pb_error, 0);
            this.Controls.SetChildIndex(this.lbl_msg, 0);
            this.panel4.ResumeLayout(false);
            this.gb_attach.ResumeLayout(false);
            this.gb_attach.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    #endregion
}
