/*
 * Lets the user pick one entry of the edited SURFACE object. DlgInit clears *SURFACE* BT, lists
 * each entry by its NAME (or by its key when it has none) and preselects the name set by btSearch.
 * OK stores the key of the selected row in BT. menu shows the dialog modally and returns true when
 * m_ret is 1.
 */
using System;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Oberflaechen: listet die Oberflaechen (Eintraege) des Oberflaechen-Objekts (EDIT_OBJ SURFACE).
    /// OK merkt den Schluessel der gewaehlten Oberflaeche in *SURFACE* BT, den die Aufrufer danach
    /// aus dem Objekt holen; ohne Wahl bleibt BT leer. btSearch waehlt beim naechsten Oeffnen die
    /// Oberflaeche mit diesem Namen vor.
    /// </summary>
    public class SurfaceEditDlg : CplForm
    {
        /// <summary>
        /// Kept across instances; DlgInit reads it once and then clears it.
        /// </summary>
        private static string s_search = "";

        /// <summary>
        /// Parallel to the list box: item i shows the entry with key m_keys[i].
        /// </summary>
        private object[] m_keys = new object[] { };
        private ListBox surfaceLb;

        public SurfaceEditDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_SURFACE_001", "Oberflächen");
            m_helpTopic = "~_SURFACE_EDIT";
            m_bez = "SURFACE_EDIT";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);

            // Cleared first so BT stays null when the dialog is cancelled or closed with no row
            // selected.
            Main.cfgSet(new object[] { "*SURFACE*", "BT" }, null);

            Ename obj = new Ename();
            DtaFilePointer fp = null;
            if (Main.editObj(ref obj, "SURFACE"))
                fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, obj);
            DataItem surfaces = (fp == null) ? null : fp.get(null);
            DtaFilePointer.close(ref fp);
            if (surfaces != null && surfaces.isDir())
                surfaces.getKeyList(ref m_keys);

            // m_keys stays empty unless surfaces is a directory, so surfaces is never null inside
            // the loop.
            foreach (object key in m_keys)
            {
                string name = key.ToString();
                surfaces.get(new object[] { key, "NAME" }, ref name);
                surfaceLb.Items.Add(name);
                // If several entries have the searched name, the last one is selected.
                if (name == s_search)
                    surfaceLb.SelectedIndex = surfaceLb.Items.Count - 1;
            }
            s_search = "";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (surfaceLb.SelectedIndex >= 0)
                Main.cfgSet(new object[] { "*SURFACE*", "BT" }, m_keys[surfaceLb.SelectedIndex].ToString());
        }

        //!< die Oberflaeche mit dem Namen name beim naechsten Oeffnen vorwaehlen
        public static void btSearch(string name)
        {
            s_search = name ?? "";
        }

        //!< Auswahl; true nach OK
        public static bool menu()
        {
            SurfaceEditDlg dlg = new SurfaceEditDlg();
            dlg.ShowDialog();
            return dlg.m_ret == 1;
        }

        private void InitializeComponent()
        {
            this.surfaceLb = new ListBox();
            this.SuspendLayout();
            this.surfaceLb.Name = "surfaceLb";
            this.surfaceLb.Location = new System.Drawing.Point(12, 12);
            this.surfaceLb.Size = new System.Drawing.Size(231, 160);
            this.surfaceLb.TabIndex = 0;
            this.panel4.Location = new System.Drawing.Point(12, 180);
            this.panel4.TabIndex = 1;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(255, 216);
            this.Controls.Add(this.surfaceLb);
            this.Name = "SurfaceEditDlg";
            this.ResumeLayout(false);
        }
    }
}
