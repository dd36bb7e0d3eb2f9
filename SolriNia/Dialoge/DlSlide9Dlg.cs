/*
 * Lets the user pick one entry from a list of symbols, shown both as a text list and as a paged
 * grid of up to nine preview tiles. DlgInit first loads the symbols and the starting position
 * through ath_dim_pos_sld_defaults0, then draws the current page with ath_dim_pos_sld_defaults.
 * The list, tile and prev/next handlers all pass through ath_dim_pos_sld_action. The shared state
 * (symbol array, selected index N, PAGE, tiles per page M and the SOURCE key) is kept in the
 * program configuration under "*DL_SLD*" rather than in fields, so each of these methods reads it
 * again before use. Each tile is drawn by ath_dim_pos_sld_image, which builds a property set and
 * label text and hands them to BarWorkshopDlg.ldr_image, while the two static init methods prepare
 * the POS and panel property sets in configuration.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia;
using DalreLor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Interop;
using Cpl = DalreLor.Main;
namespace SolriNia.Dialoge
{
    /// <summary>
    /// Inherits from CplForm the members used here but not declared: DlgInit, RSC_MAP, HLP_MAP,
    /// setFormText, upd, the OK/Cancel/Help buttons, panel4 and the m_defaults_is_running guard.
    /// </summary>
    public class DlSlide9Dlg : CplForm
    {
        #region Felder und Eigenschaften
        /// <summary>
        /// Constructor inputs kept until DlgInit: the title (empty selects the default form text),
        /// the configuration key of the previewed object, the bit mask and use code for the symbol
        /// lookup, the initial selection index (also updated on list selection) and the help topic.
        /// </summary>
        public string m_titel = "";
        public string m_source = "";
        public int m_bit;
        public string m_use = "";
        public int m_pos;
        public string m_hlp = "";
        /// <summary>
        /// Tile index 0..8 of the last clicked tile, -1 until any tile is clicked; each tile
        /// handler sets it just before ath_dim_pos_sld_action reads it.
        /// </summary>
        private int m_picID = -1;
        private int m_lastPicID = -1;
        /// <summary>
        /// True when the last clicked tile shows an existing symbol; the tile double-click handlers
        /// confirm the dialog only in that case.
        /// </summary>
        private bool m_guiltyID = false;
        #endregion
        #region Initialisierung

        /// <summary>
        /// Only stores the values; nothing is loaded or drawn until DlgInit runs.
        /// </summary>
        public DlSlide9Dlg(string titel, string source, int bit, string use, int pos, string _hlp)
        : base()
        {
            m_titel = titel;
            m_source = source;
            m_bit = bit;
            m_use = use;          
            m_pos = pos;
            m_hlp = _hlp;
            InitializeComponent();
            m_isInitialized = true;
        }
        /// <summary>
        /// Leaves title and use empty, bit and position 0, so DlgInit shows the default form text
        /// and builds the list from ath.dim_pos_sym_lst(0, "").
        /// </summary>
        public DlSlide9Dlg()
            : base()
        {
            InitializeComponent();
            m_isInitialized = true;
        }
        /// <summary>
        /// The maps are filled before the symbol setup, and ath_dim_pos_sld_defaults0 must run
        /// before ath_dim_pos_sld_defaults because the latter reads the "*DL_SLD*" entries the
        /// former writes.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("CPL030", "Auswahl");
            m_helpTopic = m_hlp;
            m_bez = "DL_SLIDE9";
            setRscMAP();
            setHelpMAP();
            ath_dim_pos_sld_defaults0(m_titel, m_source, m_bit, m_use, m_pos);
            ath_dim_pos_sld_defaults();
        }
        #endregion
        #region RSC und Help
        /// <summary>
        /// Each entry pairs a control name with a resource key and German fallback text; upd then
        /// applies the mapped texts to the form's controls.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_prev.Name, "CPL_DCL_001", "Vorher"));
            RSC_MAP.Add(new CtrlResourceItem(btn_next.Name, "CPL_DCL_002", "Nächster"));
            upd("RSC", Controls);
        }
        /// <summary>
        /// Same pairing of control name, resource key and fallback text, here for the help texts of
        /// the three base buttons.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion
        #region Events:Objekte
        #endregion
        #region Events:Funktionen

        /// <summary>
        /// Also fires when code assigns SelectedIndex; while ath_dim_pos_sld_defaults runs, the
        /// guard turns the call into a no-op.
        /// </summary>
        private void lb_txt_lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_dim_pos_sld_action("txt_lst");
        }

        /// <summary>
        /// Syncs tiles and label with the list selection first, then confirms with OK whatever
        /// entry is selected.
        /// </summary>
        private void lb_txt_lst_DoubleClick(object sender, EventArgs e)
        {
            ath_dim_pos_sld_action("txt_lst");
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The tile index is stored in m_picID before the shared action runs, because the action
        /// decides m_guiltyID from it; img1 to img8 follow the same pattern.
        /// </summary>
        private void img0_Click(object sender, EventArgs e)
        {
            m_picID = 0;
            ath_dim_pos_sld_action("0");
        }

        private void img1_Click(object sender, EventArgs e)
        {
            m_picID = 1;
            ath_dim_pos_sld_action("1");
        }

        private void img2_Click(object sender, EventArgs e)
        {
            m_picID = 2;
            ath_dim_pos_sld_action("2");
        }

        private void img3_Click(object sender, EventArgs e)
        {
            m_picID = 3;
            ath_dim_pos_sld_action("3");
        }

        private void img4_Click(object sender, EventArgs e)
        {
            m_picID = 4;
            ath_dim_pos_sld_action("4");
        }

        private void img5_Click(object sender, EventArgs e)
        {
            m_picID = 5;
            ath_dim_pos_sld_action("5");
        }

        private void img6_Click(object sender, EventArgs e)
        {
            m_picID = 6;
            ath_dim_pos_sld_action("6");
        }

        private void img7_Click(object sender, EventArgs e)
        {
            m_picID = 7;
            ath_dim_pos_sld_action("7");
        }

        private void img8_Click(object sender, EventArgs e)
        {
            m_picID = 8;
            ath_dim_pos_sld_action("8");
        }

        /// <summary>
        /// Repeats the click logic, then closes with OK only when the tile holds a symbol, so
        /// double-clicking an empty tile leaves the dialog open; the other tiles behave alike.
        /// </summary>
        private void img0_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 0;
            ath_dim_pos_sld_action("0");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img1_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 1;
            ath_dim_pos_sld_action("1");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img2_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 2;
            ath_dim_pos_sld_action("2");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img3_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 3;
            ath_dim_pos_sld_action("3");
            if (m_guiltyID) DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void img4_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 4;
            ath_dim_pos_sld_action("4");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img5_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 5;
            ath_dim_pos_sld_action("5");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img6_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 6;
            ath_dim_pos_sld_action("6");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img7_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 7;
            ath_dim_pos_sld_action("7");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void img8_DoubleClick(object sender, EventArgs e)
        {
            m_picID = 8;
            ath_dim_pos_sld_action("8");
            if (m_guiltyID) 
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Moves to the last entry of the previous page; the button is disabled on the first page.
        /// </summary>
        private void btn_prev_Click(object sender, EventArgs e)
        {
            ath_dim_pos_sld_action("prev");
        }

        /// <summary>
        /// Moves to the first entry of the next page; the button is disabled when no entry follows
        /// the current page.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            ath_dim_pos_sld_action("next");
        }
        #endregion
        #region Methode
        /// <summary>
        /// Central handler for list, tile and paging input. It reads the "*DL_SLD*" state, updates
        /// N, and either redraws just the old and new tiles or redraws the whole page through
        /// ath_dim_pos_sld_defaults.
        /// </summary>
        private void ath_dim_pos_sld_action(string key)
        {
            // Prevents re-entry while ath_dim_pos_sld_defaults0 or ath_dim_pos_sld_defaults is
            // running and setting the list selection.
            if (m_defaults_is_running) return;
            DataItem[] syms = new DataItem[0];
            Cpl.cfgGet(new object[] { "*DL_SLD*", "SYM_LST" }, ref syms);
            int m=0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "M" }, ref m);
            int n = 0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "N" }, ref n);
            int page = 0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "PAGE" }, ref page);
            // Absolute index of the first tile on the current page, e.g. page 1 with M 9 gives
            // offs 9.
            int offs = page * m;
            if (key == "txt_lst")
            {
                int n0 = 0;
                if (lb_txt_lst.Items.Count > 0)
                {
                    // SelectedIndex is -1 when nothing is selected, which then yields a negative
                    // n2 and the full redraw below.
                    n0 = lb_txt_lst.SelectedIndex;
                    // n2 is the new selection's tile position on the current page and n3 the
                    // previous selection's, e.g. offs 9, new index 12, old N 10 gives n2 3 and n3
                    // 1.
                    int n2 = n0 - offs;
                    int n3 = n - offs;

                    // N is updated before any drawing so later actions see the new selection.
                    Cpl.cfgSet(new object[] { "*DL_SLD*", "N" }, n0);
                    m_pos = n0;

                    // A selection on the visible page redraws only two tiles: the old one as
                    // inactive and the new one as active.
                    if (0 <= n2 && n2 <= m - 1)
                    {
                        //vorher
                        if (syms.Length > 0)
                        {
                            DataItem dat = new DataItem();
                            if ((offs + n3) < syms.Length)
                            {
                                dat = syms[offs + n3];
                                ath_dim_pos_sld_image(n3, dat, false);
                            }
                            // Zeige Textbild
                            dat = new DataItem();
                            if ((offs + n2) <= syms.Length)
                            {
                                dat = syms[offs + n2];
                                ath_dim_pos_sld_image(n2, dat, true);
                            }
                            // Zeige label für Block
                            DataItem item=syms[n0];
                            // The label is read from the symbol array by list index, so list and
                            // array positions correspond only while every symbol has a LABEL
                            // entry.
                            string str = "";
                            item.get("LABEL",ref str);
                            lbl_text.Text =str;
                        }
                    }
                    else
                    {
                        // A selection off the visible page triggers a full redraw, which derives
                        // the page from N, e.g. index 4 with M 9 gives page 0.
                        ath_dim_pos_sld_defaults();
                    }
                }
            }
            else if (key == "0" || key == "1" || key == "2" || key == "3" || key == "4" || key == "5"
                  || key == "6" || key == "7" || key == "8" )
            {
                // Tile number from the key plus the page offset gives the absolute index, e.g.
                // tile 2 on page 1 with M 9 gives 11.
                int n0 = System.Convert.ToInt32(key);
                int offs1 = offs + n0;
                // Position of the previously selected entry on this page, used to redraw that tile
                // as inactive.
                int n3 = n-offs;
                // Löschen
                Cpl.cfgSet(new object[] { "*DL_SLD*", "N" }, offs1);

                DataItem dat = new DataItem();
                if ((offs + n3) < syms.Length)
                {
                    dat = syms[offs + n3];
                    ath_dim_pos_sld_image(n3, dat, false);
                }
                // Zeige Textbild
                dat = new DataItem();
                if ((offs + n0) < syms.Length)
                {
                    dat = syms[offs + n0];
                    ath_dim_pos_sld_image(n0, dat, true);
                }

                // This raises SelectedIndexChanged, which returns at once only while the guard
                // flag is set. A tile past the end of the list selects nothing.
                if (offs1 < syms.Length)
                {
                    lb_txt_lst.SelectedIndex = offs1;

                    // Zeige label für Block
                    dat = syms[offs1];
                    string str = "";
                    dat.get("LABEL", ref str);
                    lbl_text.Text = str;
                }

                // Both other branches clear the flag, so it is true exactly when the clicked tile
                // maps to an index inside the symbol array.
                if (offs + this.m_picID < syms.Length)
                {
                    m_guiltyID = true;
                }
                else if (n < (m - 1))
                {
                    m_guiltyID = false;
                }
                else
                {
                    m_guiltyID = false;
                }
            }
            else if (key == "prev")
            {
                // Sets N to the last index of the previous page, e.g. offs 9 gives N 8, from which
                // ath_dim_pos_sld_defaults computes page 0.
                int page1 = offs - 1;
                Cpl.cfgSet(new object[] { "*DL_SLD*", "N" }, page1);
                ath_dim_pos_sld_defaults();
            }
            else if (key == "next")
            {
                // Sets N to the first index of the next page, e.g. offs 0 and M 9 gives N 9, which
                // ath_dim_pos_sld_defaults turns into page 1.
                int page1 = offs + m;
                Cpl.cfgSet(new object[] { "*DL_SLD*", "N" }, page1);
                ath_dim_pos_sld_defaults();
            }
        }

        /// <summary>
        /// Builds the symbol array, picks the tile count and stores the whole "*DL_SLD*" state,
        /// prepares the POS or panel settings for use "P" or "G", and fills the text list; runs
        /// under the guard so list changes do not trigger the action handler.
        /// </summary>
        private void ath_dim_pos_sld_defaults0(string titel, string source, int bit, string use, int pos)
        {
            // ermittele Symbole
            DataItem t;
            m_defaults_is_running = true;
            // A non-empty title replaces the form text, otherwise the resource text is used.
            if (titel.Length > 0) setFormText("", titel); else   setFormText("CPL030", "Auswahl");
            string appl = "";
            Cpl.cfgGet(new object[] { "*LDR*", "APPL" }, ref appl);
            // Without a configured application name "ATH" is passed to the init methods.
            if (appl.Length == 0) appl = "ATH";
            if (use == "PANEL")
            {
                t = PanelWorkshopDlg.ath_panel_workshop_sym_lst();
            }
            else
            {
                t = ath.dim_pos_sym_lst(bit, use);
            }
            object[] k = new object[0];
            t.getKeyList(ref k);
            // The array has one slot per key in key order; keys without an item leave null slots.
            DataItem[] sym_lst = new DataItem[k.Length];
            if (k != null && k.Length > 0) // lade Blöcke
            {
                for (int i = 0; i < k.Length; i++)
                {
                    DataKey key = new DataKey();
                    key.set(k[i]);
                    DataItem item = t.get(key);
                    if (item != null)
                    {
                        sym_lst[i] = item;
                    }
                }
            }

            // Tile count per page from the number of symbols: up to 4 gives 4, up to 6 gives 6,
            // anything larger gives 9.
            int n = sym_lst.Length;
            int m = 0;
            if (n <= 4) m = 4;
            else if (n <= 6) m = 6;
            else if (n <= 9) m = 9;
            else m = 9;
            // The start position is clamped to 0..n, and PAGE is computed as (pos - 1) / m, e.g.
            // pos 10 with m 9 gives page 1; ath_dim_pos_sld_defaults later recomputes PAGE from N.
            pos = Math.Min(Math.Max(pos, 0), n);
            int page = (pos - 1) / m;
            Cpl.cfgSet(new object[] { "*DL_SLD*", "SYM_LST" }, sym_lst);
            Cpl.cfgSet(new object[] { "*DL_SLD*", "N" }, pos);
            Cpl.cfgSet(new object[] { "*DL_SLD*", "PAGE" }, page);
            Cpl.cfgSet(new object[] { "*DL_SLD*", "M" }, m);
            Cpl.cfgSet(new object[] { "*DL_SLD*", "SOURCE" }, source);

            if (use == "P")
            {
                cpl_dim_pos_init0(appl);
            }
            else if (use == "G")
            {
                cpl_dim_bgla_init0(appl);
            }
            // Only entries that exist and have a LABEL are listed, in array order.
            lb_txt_lst.Items.Clear();
            for (int i = 0; i < sym_lst.Length; i++)
            {
                string str = "";
                if (sym_lst[i] != null && sym_lst[i].get("LABEL",ref str)) lb_txt_lst.Items.Add(str);
            }

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Redraws the whole current page from the stored state: selects N in the list, draws the
        /// first M tiles, shows the selected label and sets the paging buttons. Example with 14
        /// symbols, M 9 and N 11: page 1, offs 9, tiles 0 to 4 show entries 9 to 13 with tile 2
        /// active, tiles 5 to 8 are cleared, prev is enabled and next is disabled.
        /// </summary>
        private void ath_dim_pos_sld_defaults()
        {
            m_defaults_is_running = true;
            DataItem[] sym_lst=new DataItem[0];
            Cpl.cfgGet(new object[] { "*DL_SLD*", "SYM_LST" }, ref sym_lst);
            int m=0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "M" }, ref m);
            int n = 0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "N" }, ref n);
            int page = 0;
            Cpl.cfgGet(new object[] { "*DL_SLD*", "PAGE" }, ref page);

            // PAGE is always derived again from N, so callers only need to set N; M is never zero
            // here because ath_dim_pos_sld_defaults0 stores 4, 6 or 9.
            page = n / m;
            int offs = page * m;
            Cpl.cfgSet(new object[] { "*DL_SLD*", "PAGE" }, page);

            if (lb_txt_lst.Items.Count > 0)
            {
                // Setting the selection raises SelectedIndexChanged, which the guard set above
                // turns into a no-op.
                lb_txt_lst.SelectedIndex = n;
            }
            if (sym_lst.Length > 0)
            {
                // Array order matches the grid order, so index i is row i / 3 and column i % 3.
                CplDisplayImage[] tiles = new CplDisplayImage[] { img0, img1, img2, img3, img4, img5, img6, img7, img8 };
                // Only the first M tiles are touched; with M 4 or 6 the remaining tiles keep their
                // designer state.
                for (int i = 0; i < m; i++)
                {
                    DataItem dat = new DataItem();
                    if ( (offs + i) < sym_lst.Length)
                    {
                        tiles[i].Visible = true;
                        dat = sym_lst[offs + i];
                        bool act = (n == offs + i) ? true : false;
                        ath_dim_pos_sld_image(i, dat, act);
                        tiles[i].zoomExtents();
                        tiles[i].m_transparent = false;
                        tiles[i].Enabled = true;
                    }
                    else
                    {
                        // Tiles past the end of the array are cleared, made transparent and
                        // disabled, so they do not respond to clicks.
                        tiles[i].gdx().clear();
                        tiles[i].zoomExtents();
                        tiles[i].m_transparent = true;
                        tiles[i].Enabled = false;
                    }

                    // Zeige description für block
                    if (n == offs + i)
                    {
                        dat = sym_lst[offs + i];
                        string str = "";
                        dat.get("LABEL",ref str);
                        if (n == offs + i) lbl_text.Text = str;
                    }
                }
            }
            // Prev is enabled once N is at least M, i.e. from the second page on.
            btn_prev.Enabled = (n + 1) > m ? true : false;
            btn_next.Enabled = (offs + m) < sym_lst.Length ? true : false;
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Renders one symbol into the given tile, active or inactive, and always returns true. It
        /// merges the symbol's GEN properties into the previewed object's configured property set,
        /// adds frame and label text, and draws the result with BarWorkshopDlg.ldr_image.
        /// </summary>
        private bool ath_dim_pos_sld_image(int tile, DataItem data, bool act)
        {
            string source = "";
            Cpl.cfgGet(new object[] { "*DL_SLD*", "SOURCE" }, ref source);
            DataItem source_lst = Cpl.ldrSubtypes();
            string source_pos = "";
            source_lst.get(new object[]{"POS", "SOURCE"}, ref source_pos);
            string source_panel = "";
            source_lst.get(new object[] { "PANEL", "SOURCE" }, ref source_panel);
            string source_bar = "";
            source_lst.get(new object[] { "BAR", "SOURCE" }, ref source_bar);
            string type = "";
            // The stored SOURCE key is compared with the SOURCE entry of each loader subtype to
            // find the type; with no match the type stays empty.
            if (source == source_pos)
            {
                type = "POS";
            }
            else if (source == source_panel)
            {
                type = "PANEL";
            }
            else if (source == source_bar)
            {
                type = "BAR";
            }
            
            string source1 = "";
            source_lst.get(new object[] { type, "SOURCE1" }, ref source1);

            DataItem pr = Cpl.cfgGet(source);
            if (pr == null)
            {
               pr = new DataItem();
            }
            DataItem ldr = Cpl.cfgGet("*LDR*");
            if (ldr == null)
            {
                ldr = new DataItem();
            }
            // CMODE 0 marks the active tile and 5 the inactive ones.
            ldr.set("CMODE", act ? 0 : 5);
            // Reciprocal of the drawing's cannoscalevalue, e.g. 0.02 gives 50.
            double scale = 1 / (double)Cpl.acadGetVar("cannoscalevalue");
            ldr.set("CANNOSCALEVALUE", scale);
            VertexArray va = new VertexArray();
            // For the "*DIM_POS*" source the preview gets a one-vertex list from (-5,-5,0) to the
            // origin as its geometry.
            if (source == "*DIM_POS*")
            {
                va.append(new Vertex(new Point3d(-5, -5, 0), new Point3d(0, 0, 0)));
            }
            if (va.len() > 0)
            {
                pr.set("VL", va);
            }
            Cpl.cfgGet(source);
            int s = 0;
            bool isDim = false;
            // An IS_DIM value of 1 on the property set turns on the dimension line in the text.
            if (pr.get("IS_DIM", ref s))
            {
                if (s == 1) isDim = true;
            }
            if (isDim)
            {
                pr.set("IS_DIM", isDim);
            }
            int rows = 0;
            if (data.get("ROWS", ref rows))
            {
                ldr.set("ROWS", rows);
            }
            // setze Attribute
            DataKey key = new DataKey();
            key.set("GEN");
            DataItem gen = data.get(key);
            pr.mergeFrom(gen, true);      
            int opt = 0;
            pr.get("FRAME", ref opt);
            if (source == "*DIM_BGLA*")
            {
                // For the "*DIM_BGLA*" source bit 128 is added to FRAME, the same bit
                // cpl_dim_bgla_init0 sets on the stored FRAME.
                opt |= 128;
            }
            pr.set("FRAME", opt);

            s = 0;
            Cpl.cfgGet(new object[] { source1, "IS_INCR" }, ref s);
            // Panel types always use the start number; other types only when the subtype's IS_INCR
            // is 1.
            bool incr = ("PANEL" == type) || s==1;
            string bez = "";
            Cpl.cfgGet(new object[] { source1, "BEZ" }, ref bez);
            string start = "";
            if (incr)
            {
                Cpl.cfgGet(new object[] { source1, "START" }, ref start);
            }      
            if (!isDim)
            {
                Cpl.cfgGet(new object[] { source1, "IS_DIM" }, ref isDim);
            }     
            // b1 is true when any of the four low FRAME bits is set, b2 when bit 16 or 32 is set.
            bool b1 = (opt & 15) != 0;
            bool b2 = (opt & 48) != 0;
            string str_x = "";
            Cpl.cfgGet(new object[] { "FORMAT", "LABEL", "EXTENSION" }, ref str_x);
            // The dimension line is "X", the configured label extension and "Y".
            string str_num = "X" + str_x + "Y";
            data.get("ROWS", ref rows);
            string[] txt = new string[0];
            if (!b1)
            {
                // Without frame bits the line count follows ROWS, e.g. BEZ "POS-", START "001",
                // ROWS 2 and no dimension gives two lines "POS-" and "001"; a ROWS value outside 1
                // to 3 gives no text.
                if (rows == 1) txt = new string[] { bez + start + (isDim ? " " + str_num : "") };
                else if (rows == 2 && isDim) txt = new string[] { bez + start, str_num };
                else if (rows == 2) txt = new string[] { bez, start };
                else if (rows == 3) txt = new string[] { bez, start, str_num };
            }

            else if (b2)
            {
                // With frame bits, BEZ and START form one line, with a space between them only
                // when bit 16 or 32 is set, and a dimension adds a second line.
                txt = new string[] { bez + " " + start };
                if (isDim) txt = CplArray.Append<string>(txt,str_num);
            }
            else
            {
                txt = new string[] { bez + start };
                if (isDim) txt = CplArray.Append<string>(txt, str_num);
            }
            pr.set("TXT", txt);

            CplDisplayImage[] tiles = new CplDisplayImage[] { img0, img1, img2, img3, img4, img5, img6, img7, img8 };
            // The tile is cleared before drawing so the previous image is not kept.
            tiles[tile].gdx().clear();
            BarWorkshopDlg.ldr_image(tiles[tile], pr, ldr);
            tiles[tile].zoomExtents();

            return true;
        }

        /// <summary>
        /// Prepares position-number settings: sets the "*LDR*" application, source "*DIM_POS*",
        /// type POS and TXTGEN 0, fills "*POS*" with defaults, and merges the chosen symbol's GEN
        /// properties into "*DIM_POS*". Returns the property set stored as "*POS*".
        /// </summary>
        public static DataItem cpl_dim_pos_init0(string _appl)
        {
            AttributeMgr attr_mgr = new AttributeMgr("LDR", "POS");
            attr_mgr.init();
            Cpl.cfgSet(new object[] { "*LDR*", "APPL" }, _appl);
            Cpl.cfgSet(new object[] { "*LDR*", "SOURCE" }, "*DIM_POS*");
            Cpl.cfgSet(new object[] { "*LDR*", "TYPE" }, "POS");
            Cpl.cfgSet(new object[] { "*LDR*", "TXTGEN" }, 0);

            DataItem syms = ath.dim_pos_sym_lst(3, "P");

            // The stored "*POS*" entry wins over the one under "*ATH_OBJ_PROP*"; without either,
            // an empty set is used.
            DataItem pr = Cpl.cfgGet("*POS*");
            if (pr == null)
            {
                pr = Cpl.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*POS*" });
            }
            if (pr == null)
            {
                pr = new DataItem();
            }
            pr.set("LAYER", null);

            string sym = "";
            pr.get("SYM", ref sym);
            object[] ks = new object[0];
            if (syms != null)
            {
                syms.getKeyList(ref ks);
            }
            // A symbol that is not in the list is replaced by the first key; with an empty list
            // the stored name is kept.
            if (ks.Length > 0 && Array.IndexOf(ks, sym) == -1)
            {
                sym = (string)ks[0];
            }
            string bez = "";
            pr.get("BEZ", ref bez);
            if (bez.Length == 0)
            {
                bez = Cpl.msgGet("BGLA41", "POS-");
            }       
            
            string start = "";
            pr.get("START", ref start);
            if (start.Length == 0)
            {
                start = "001";
            }
            // INCR defaults to 1 only when the entry is missing, while IS_INCR is always forced to
            // 1.
            int iINCR = 0;
            if (!pr.get("INCR", ref iINCR))
            {
                iINCR = 1;
            }

            pr.set("SYM", sym);
            pr.set("BEZ", bez);
            pr.set("START", start);
            pr.set("INCR", iINCR);
            pr.set("IS_INCR", 1);

            DataKey key = new DataKey();
            key.set(new object[] { sym, "GEN" });
            DataItem gen = syms.get(key);
            DataItem ext = Cpl.cfgGet("*DIM_POS*");
            // Existing "*DIM_POS*" settings are merged with the symbol's GEN properties; otherwise
            // GEN is stored as the new entry.
            if (ext != null)
            {
                ext.mergeFrom(gen, true);
                Cpl.cfgSet("*DIM_POS*", ext);
            }
            else
            {
                Cpl.cfgSet("*DIM_POS*", gen);
            }
            
            Cpl.cfgSet("*POS*", pr);

            return pr;
        }
        /// <summary>
        /// Prepares panel settings: looks up the PANEL subtype's source and property keys, sets up
        /// "*LDR*", normalizes every property of the set stored under SOURCE1 to a valid value,
        /// merges the chosen symbol's GEN properties into the SOURCE entry and stores the property
        /// set again under SOURCE1.
        /// </summary>
        public static DataItem cpl_dim_bgla_init0(string _appl)
        {
            string type = "PANEL";
            DataItem source_lst = Cpl.ldrSubtypes();
            string source = "";
            source_lst.get(new object[] { type, "SOURCE" }, ref source);
            string source1 = "";
            source_lst.get(new object[] { type, "SOURCE1" }, ref source1);

            AttributeMgr attr_mgr = new AttributeMgr("LDR", "PANEL");
            attr_mgr.init();
            Cpl.cfgSet(new object[] { "*LDR*", "APPL" }, _appl);
            Cpl.cfgSet(new object[] { "*LDR*", "SOURCE" }, source);
            Cpl.cfgSet(new object[] { "*LDR*", "TYPE" }, type);
            Cpl.cfgSet(new object[] { "*LDR*", "TXTGEN" }, 0);
            
            DataItem pr = Cpl.cfgGet(source1);
            if (pr == null)
            {
                pr = Cpl.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BGLA*" });
            }
            if (pr == null)
            {
                pr = new DataItem();
            }
            string[] layer = ath.dim_pos_layer();
            string type0 = "";
            pr.get("TYPE", ref type0);
            if (type0 != "G" && type0 != "P") type0 = "G";
            string layer0 = "";
            pr.get("VL_LAY", ref layer0);
            // An unknown layer falls back to "1-0" and, if that layer is not offered either, to
            // the first one; with an empty layer list the stored name is kept.
            if (layer.Length > 0 && Array.IndexOf(layer, layer0) == -1)
            {
                layer0 = "1-0";
            }
            if (layer.Length > 0 && Array.IndexOf(layer, layer0) == -1)
            {
                layer0 = layer[0];
            }
            string bez = "";
            pr.get("BEZ", ref bez);
            if (bez.Length == 0)
            {
                bez = Cpl.msgGet("BGLA21", "IG-");
            }                 
            string start = "";
            pr.get("START", ref start);
            if (start.Length == 0)
            {
                start = "001";
            }   
            int iIsIncr = -1;
            pr.get("IS_INCR", ref iIsIncr);
            // Each flag read below accepts only 0 or 1; any other or missing value gets the
            // default shown in its branch.
            if (iIsIncr != 0 && iIsIncr != 1)
            {
                iIsIncr = 1;
            }

            double dDe = 0;
            // DE is computed through Cpl.acad_unit4_scale only when the property set has no DE
            // value.
            if (!pr.get("DE", ref dDe))
            {
                Cpl.acad_unit4_scale(15.0, 0.25, ref dDe);
            }
            int iVar = -1;
            pr.get("IS_VAR", ref iVar);
            if (iVar != 0 && iVar != 1)
            {
                iVar = 0;
            }
            int iDim = -1;
            pr.get("IS_DIM", ref iDim);
            if (iDim != 0 && iDim != 1)
            {
                iDim = 1;
            }
            int iDimens = -1;
            pr.get("DIM", ref iDimens);
            if (iDimens != 0 && iDimens != 1)
            {
                iDimens = 1;
            }
            int iTxt = -1;
            pr.get("TXT", ref iTxt);
            if (iTxt != 0 && iTxt != 1)
            {
                iTxt = 1;
            }

            // Symbol bit mask 1 + 2·IS_INCR + 4·IS_DIM, e.g. IS_INCR 1 and IS_DIM 1 give 7,
            // IS_INCR 0 and IS_DIM 1 give 5.
            DataItem syms = ath.dim_pos_sym_lst(1 + 2 * iIsIncr + 4 * iDim, "G");

            string sym="";
            pr.get("SYM", ref sym);
            object[] ks = new object[0];
            if (syms != null)
            {
                syms.getKeyList(ref ks);
            }
            if (ks.Length > 0 && Array.IndexOf(ks, sym) == -1)
            {
                sym = (string)ks[0];
            }
            string _side = "";
            pr.get("SIDE", ref _side);
            // Any side other than WEATHER or ROOM becomes WEATHER.
            _side = (_side != "WEATHER") && (_side != "ROOM") ? "WEATHER" : _side;

            // Entferne "statische" Definitionen
            pr.set("LAYER", null);
            // LAYER, TYPE and INCR are removed from the stored set and the normalized values are
            // written back.
            pr.set("TYPE", null);
            pr.set("INCR", null);
            pr.set("DE", dDe);
            pr.set("IS_VAR", iVar);
            pr.set("VL_LAY", layer0);
            pr.set("SYM", sym);
            pr.set("TXT", iTxt);
            pr.set("BEZ",bez);
            pr.set("START", start);
            pr.set("IS_INCR", iIsIncr);
            pr.set("IS_DIM", iDim);
            pr.set("DIM", iDimens);
            pr.set("SIDE", _side);

            DataKey key = new DataKey();
            key.set(new object[] { sym, "GEN" });
            DataItem gen = syms.get(key);

            // Erglänze|Setze Defaults 
            DataItem ext = Cpl.cfgGet(source);
            if (ext != null)
            {
                ext.mergeFrom(gen, true); // setze|revidiere
                Cpl.cfgSet(source, ext);
            }
            else
            {
                Cpl.cfgSet(source, gen);
            }

            int iFrame = 0;
            // If the SOURCE entry has a FRAME value, bit 128 is added to it.
            if (Cpl.cfgGet(new object[] { source, "FRAME" }, ref iFrame))
            {
                Cpl.cfgSet(new object[] { source, "FRAME" }, 128 | iFrame);
            }

            // The chosen layer is created through Cpl.matLayerMake before the property set is
            // stored.
            if (layer0.Length > 0)
            {
                Cpl.matLayerMake(layer0);
            }
            Cpl.cfgSet(source1, pr);
            return pr;
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list, paging buttons, label box and a 3 by 3 grid of 150 by 100 tiles at x
        /// 232, 388, 544 and y 17, 122, 227, and wires each tile's Click and DoubleClick handler;
        /// it runs in both constructors before DlgInit uses the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlSlide9Dlg));
            this.lb_txt_lst = new System.Windows.Forms.ListBox();
            this.btn_prev = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lbl_text = new System.Windows.Forms.Label();
            this.img0 = new SolriNia.Controls.CplDisplayImage();
            this.img8 = new SolriNia.Controls.CplDisplayImage();
            this.img1 = new SolriNia.Controls.CplDisplayImage();
            this.img7 = new SolriNia.Controls.CplDisplayImage();
            this.img3 = new SolriNia.Controls.CplDisplayImage();
            this.img6 = new SolriNia.Controls.CplDisplayImage();
            this.img2 = new SolriNia.Controls.CplDisplayImage();
            this.img5 = new SolriNia.Controls.CplDisplayImage();
            this.img4 = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(465, 388);
            this.panel4.TabIndex = 0;
            // 
            // lb_txt_lst
            // 
            this.lb_txt_lst.FormattingEnabled = true;
            this.lb_txt_lst.Location = new System.Drawing.Point(12, 17);
            this.lb_txt_lst.Name = "lb_txt_lst";
            this.lb_txt_lst.Size = new System.Drawing.Size(214, 355);
            this.lb_txt_lst.TabIndex = 1;
            this.lb_txt_lst.SelectedIndexChanged += new System.EventHandler(this.lb_txt_lst_SelectedIndexChanged);
            this.lb_txt_lst.DoubleClick += new System.EventHandler(this.lb_txt_lst_DoubleClick);
            // 
            // btn_prev
            // 
            this.btn_prev.Location = new System.Drawing.Point(40, 386);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.Size = new System.Drawing.Size(75, 23);
            this.btn_prev.TabIndex = 2;
            this.btn_prev.Text = "&Vorher";
            this.btn_prev.UseVisualStyleBackColor = true;
            this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // btn_next
            // 
            this.btn_next.Location = new System.Drawing.Point(121, 386);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(75, 23);
            this.btn_next.TabIndex = 3;
            this.btn_next.Text = "&Nächster";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lbl_text);
            this.gb1.Location = new System.Drawing.Point(232, 328);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(461, 46);
            this.gb1.TabIndex = 4;
            this.gb1.TabStop = false;
            // 
            // lbl_text
            // 
            this.lbl_text.AutoSize = true;
            this.lbl_text.Location = new System.Drawing.Point(16, 16);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(35, 13);
            this.lbl_text.TabIndex = 0;
            this.lbl_text.Text = "label1";
            // 
            // img0
            // 
            this.img0.BackColor = System.Drawing.Color.Transparent;
            this.img0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img0.Cursor = System.Windows.Forms.Cursors.Default;
            this.img0.Location = new System.Drawing.Point(232, 17);
            this.img0.Name = "img0";
            this.img0.Size = new System.Drawing.Size(150, 100);
            this.img0.TabIndex = 59;
            this.img0.TabStop = false;
            this.img0.DoubleClick += new System.EventHandler(this.img0_DoubleClick);
            this.img0.Click += new System.EventHandler(this.img0_Click);
            // 
            // img8
            // 
            this.img8.BackColor = System.Drawing.Color.Transparent;
            this.img8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img8.Cursor = System.Windows.Forms.Cursors.Default;
            this.img8.Location = new System.Drawing.Point(544, 227);
            this.img8.Name = "img8";
            this.img8.Size = new System.Drawing.Size(150, 100);
            this.img8.TabIndex = 67;
            this.img8.TabStop = false;
            this.img8.DoubleClick += new System.EventHandler(this.img8_DoubleClick);
            this.img8.Click += new System.EventHandler(this.img8_Click);
            // 
            // img1
            // 
            this.img1.BackColor = System.Drawing.Color.Transparent;
            this.img1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img1.Cursor = System.Windows.Forms.Cursors.Default;
            this.img1.Location = new System.Drawing.Point(388, 17);
            this.img1.Name = "img1";
            this.img1.Size = new System.Drawing.Size(150, 100);
            this.img1.TabIndex = 60;
            this.img1.TabStop = false;
            this.img1.DoubleClick += new System.EventHandler(this.img1_DoubleClick);
            this.img1.Click += new System.EventHandler(this.img1_Click);
            // 
            // img7
            // 
            this.img7.BackColor = System.Drawing.Color.Transparent;
            this.img7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img7.Cursor = System.Windows.Forms.Cursors.Default;
            this.img7.Location = new System.Drawing.Point(388, 227);
            this.img7.Name = "img7";
            this.img7.Size = new System.Drawing.Size(150, 100);
            this.img7.TabIndex = 66;
            this.img7.TabStop = false;
            this.img7.DoubleClick += new System.EventHandler(this.img7_DoubleClick);
            this.img7.Click += new System.EventHandler(this.img7_Click);
            // 
            // img3
            // 
            this.img3.BackColor = System.Drawing.Color.Transparent;
            this.img3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img3.Cursor = System.Windows.Forms.Cursors.Default;
            this.img3.Location = new System.Drawing.Point(232, 122);
            this.img3.Name = "img3";
            this.img3.Size = new System.Drawing.Size(150, 100);
            this.img3.TabIndex = 61;
            this.img3.TabStop = false;
            this.img3.DoubleClick += new System.EventHandler(this.img3_DoubleClick);
            this.img3.Click += new System.EventHandler(this.img3_Click);
            // 
            // img6
            // 
            this.img6.BackColor = System.Drawing.Color.Transparent;
            this.img6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img6.Cursor = System.Windows.Forms.Cursors.Default;
            this.img6.Location = new System.Drawing.Point(232, 227);
            this.img6.Name = "img6";
            this.img6.Size = new System.Drawing.Size(150, 100);
            this.img6.TabIndex = 65;
            this.img6.TabStop = false;
            this.img6.DoubleClick += new System.EventHandler(this.img6_DoubleClick);
            this.img6.Click += new System.EventHandler(this.img6_Click);
            // 
            // img2
            // 
            this.img2.BackColor = System.Drawing.Color.Transparent;
            this.img2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img2.Cursor = System.Windows.Forms.Cursors.Default;
            this.img2.Location = new System.Drawing.Point(544, 17);
            this.img2.Name = "img2";
            this.img2.Size = new System.Drawing.Size(150, 100);
            this.img2.TabIndex = 62;
            this.img2.TabStop = false;
            this.img2.DoubleClick += new System.EventHandler(this.img2_DoubleClick);
            this.img2.Click += new System.EventHandler(this.img2_Click);
            // 
            // img5
            // 
            this.img5.BackColor = System.Drawing.Color.Transparent;
            this.img5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img5.Cursor = System.Windows.Forms.Cursors.Default;
            this.img5.Location = new System.Drawing.Point(544, 122);
            this.img5.Name = "img5";
            this.img5.Size = new System.Drawing.Size(150, 100);
            this.img5.TabIndex = 64;
            this.img5.TabStop = false;
            this.img5.DoubleClick += new System.EventHandler(this.img5_DoubleClick);
            this.img5.Click += new System.EventHandler(this.img5_Click);
            // 
            // img4
            // 
            this.img4.BackColor = System.Drawing.Color.Transparent;
            this.img4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.img4.Cursor = System.Windows.Forms.Cursors.Default;
            this.img4.Location = new System.Drawing.Point(388, 122);
            this.img4.Name = "img4";
            this.img4.Size = new System.Drawing.Size(150, 100);
            this.img4.TabIndex = 63;
            this.img4.TabStop = false;
            this.img4.DoubleClick += new System.EventHandler(this.img4_DoubleClick);
            this.img4.Click += new System.EventHandler(this.img4_Click);
            // 
            // DlSlide9Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(702, 420);
            this.Controls.Add(this.img0);
            this.Controls.Add(this.img8);
            this.Controls.Add(this.img1);
            this.Controls.Add(this.img7);
            this.Controls.Add(this.img3);
            this.Controls.Add(this.img6);
            this.Controls.Add(this.img2);
            this.Controls.Add(this.img5);
            this.Controls.Add(this.img4);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.btn_next);
            this.Controls.Add(this.lb_txt_lst);
            this.Controls.Add(this.btn_prev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = false;
            this.MinimumSize = new System.Drawing.Size(708, 446);
            this.Name = "CplDlSlide9Dlg";
            this.Text = "DL_SLIDE9";
            this.Controls.SetChildIndex(this.btn_prev, 0);
            this.Controls.SetChildIndex(this.lb_txt_lst, 0);
            this.Controls.SetChildIndex(this.btn_next, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.img4, 0);
            this.Controls.SetChildIndex(this.img5, 0);
            this.Controls.SetChildIndex(this.img2, 0);
            this.Controls.SetChildIndex(this.img6, 0);
            this.Controls.SetChildIndex(this.img3, 0);
            this.Controls.SetChildIndex(this.img7, 0);
            this.Controls.SetChildIndex(this.img1, 0);
            this.Controls.SetChildIndex(this.img8, 0);
            this.Controls.SetChildIndex(this.img0, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img4)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_txt_lst;
        private System.Windows.Forms.Button btn_prev;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lbl_text;
        /// <summary>
        /// Tiles are declared out of order, but their positions put img0 to img8 row by row into
        /// the grid, matching the tile arrays.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage img0;
        private SolriNia.Controls.CplDisplayImage img8;
        private SolriNia.Controls.CplDisplayImage img1;
        private SolriNia.Controls.CplDisplayImage img7;
        private SolriNia.Controls.CplDisplayImage img3;
        private SolriNia.Controls.CplDisplayImage img6;
        private SolriNia.Controls.CplDisplayImage img2;
        private SolriNia.Controls.CplDisplayImage img5;
        private SolriNia.Controls.CplDisplayImage img4;
        #endregion

    }
}
