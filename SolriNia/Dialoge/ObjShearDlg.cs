/*
 * Edits a shear given by two angles, ROT and TILT, which are kept as one config entry. key() picks
 * that entry from m_is_obj_shear; DlgInit loads both angles into angle text boxes, and
 * btn_OK_Click writes them back under the same key. m_is_obj_shear must therefore be set before
 * the dialog runs. cpl_g_shear_mtx works the other way round: it takes a matrix and recovers the
 * two angles from where the matrix sends the axes.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Scheren: Saegewinkel (ROT) und Neigungswinkel (TILT) im Bogenmass. Fuer den Querschnitt
    /// eines Stabes (m_is_obj_shear false, BarCsEditDlg / ads_bar_cs_shear_dial) unter
    /// *CS_EDIT* SHEAR, fuer ein Objekt (ads_obj_shear_dial) unter *SHEAR*. OK mit beiden
    /// Winkeln 0 loescht die Scherung.
    /// </summary>
    public class ObjShearDlg : CplForm
    {
        //!< true: Objekt scheren (*SHEAR*), false: Stabquerschnitt (*CS_EDIT* SHEAR)
        public bool m_is_obj_shear = true;

        private Label rotLbl;
        private cplTextBox rotTb;
        private Label tiltLbl;
        private cplTextBox tiltTb;

        public ObjShearDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        private object[] key()
        {
            // Building the key in one place keeps loading and saving on the same entry. With
            // m_is_obj_shear false, both use the two-level path *CS_EDIT*, SHEAR.
            return m_is_obj_shear ? new object[] { "*SHEAR*" } : new object[] { "*CS_EDIT*", "SHEAR" };
        }

        public override void DlgInit()
        {
            setFormText("ATH_BAR_079", "Scheren");
            m_helpTopic = "~_OBJ_SHEAR";
            m_bez = "OBJ_SHEAR";

            RSC_MAP.Add(new CtrlResourceItem(rotLbl.Name, "ATH_BAR_080", "Sägewinkel"));
            RSC_MAP.Add(new CtrlResourceItem(tiltLbl.Name, "ATH_BAR_081", "Neigungswinkel"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            cplEditProp edit_prop = new cplEditProp();
            edit_prop.type = cplTextBox.type.kAngle;
            // Both boxes share one property set, so they take the same angle input type and the
            // same NO_EMPTY flag.
            edit_prop.flag = cplTextBox.NO_EMPTY;
            rotTb.setEditFlags(edit_prop);
            tiltTb.setEditFlags(edit_prop);

            DataItem shear = Main.cfgGet(key());
            double rot = 0.0, tilt = 0.0;
            // A missing entry means no shear, so both boxes start at 0.
            if (shear != null)
            {
                shear.get("ROT", ref rot);
                shear.get("TILT", ref tilt);
            }
            rotTb.setVal(rot);
            tiltTb.setVal(tilt);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            double rot = 0.0, tilt = 0.0;
            rotTb.getVal(ref rot);
            tiltTb.getVal(ref tilt);
            DataItem shear = null;
            // An entry is built only if at least one angle differs from 0. For example, ROT 0 and
            // TILT 0.1 stores both values, while 0 and 0 passes null to cfgSet.
            if (rot != 0.0 || tilt != 0.0)
            {
                shear = new DataItem();
                shear.set("ROT", rot);
                shear.set("TILT", tilt);
            }
            Main.cfgSet(key(), shear);
        }

        //!< Scherung des Stabquerschnitts; true nach OK
        public static bool ath_bar_cs_shear_menu()
        {
            ObjShearDlg dlg = new ObjShearDlg();
            // Set before ShowDialog so that key() resolves to *CS_EDIT* SHEAR for both loading and
            // saving.
            dlg.m_is_obj_shear = false;
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        //!< Winkel ROT und TILT der Schermatrix mtx (die Stabachse Z geht nach (tan ROT, tan TILT, 1),
        //!< X und Y bleiben); null, wenn mtx keine solche Scherung ist
        public static DataItem cpl_g_shear_mtx(Matrix3d mtx)
        {
            Vector3d x = new Vector3d(1.0, 0.0, 0.0).transformBy(mtx);
            Vector3d y = new Vector3d(0.0, 1.0, 0.0).transformBy(mtx);
            Vector3d z = new Vector3d(0.0, 0.0, 1.0).transformBy(mtx);
            // The matrix qualifies only if X and Y map to themselves and Z keeps a z component of
            // 1 within 1e-9. Any change to the X or Y axis, or to the height of Z, returns null.
            if (!x.isEqualTo(Vector3d.kXAxis) || !y.isEqualTo(Vector3d.kYAxis) || Math.Abs(z.z - 1.0) > 1e-9)
                return null;
            DataItem p = new DataItem();
            // Z maps to (tan ROT, tan TILT, 1), so atan undoes it. For example, z = (1, 0, 1)
            // gives ROT = atan 1 ≈ 0.785 (45°) and TILT 0.
            p.set("ROT", Math.Atan(z.x));
            p.set("TILT", Math.Atan(z.y));
            return p;
        }

        /// <summary>
        /// The labels get no text here; their texts come from RSC_MAP in DlgInit. The OK click is
        /// wired to btn_OK_Click, and panel4 sits below the two input rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.rotLbl = new Label();
            this.rotTb = new cplTextBox();
            this.tiltLbl = new Label();
            this.tiltTb = new cplTextBox();
            this.SuspendLayout();
            this.rotLbl.AutoSize = true;
            this.rotLbl.Name = "rotLbl";
            this.rotLbl.Location = new System.Drawing.Point(12, 15);
            this.rotLbl.Size = new System.Drawing.Size(100, 13);
            this.rotTb.Name = "rotTb";
            this.rotTb.Location = new System.Drawing.Point(120, 12);
            this.rotTb.Size = new System.Drawing.Size(123, 20);
            this.rotTb.TabIndex = 0;
            this.tiltLbl.AutoSize = true;
            this.tiltLbl.Name = "tiltLbl";
            this.tiltLbl.Location = new System.Drawing.Point(12, 41);
            this.tiltLbl.Size = new System.Drawing.Size(100, 13);
            this.tiltTb.Name = "tiltTb";
            this.tiltTb.Location = new System.Drawing.Point(120, 38);
            this.tiltTb.Size = new System.Drawing.Size(123, 20);
            this.tiltTb.TabIndex = 1;
            this.panel4.Location = new System.Drawing.Point(12, 70);
            this.panel4.TabIndex = 2;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(255, 106);
            this.Controls.Add(this.rotLbl);
            this.Controls.Add(this.rotTb);
            this.Controls.Add(this.tiltLbl);
            this.Controls.Add(this.tiltTb);
            this.Name = "ObjShearDlg";
            this.ResumeLayout(false);
        }
    }
}
