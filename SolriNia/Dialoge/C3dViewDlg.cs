using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SolriNia.Basics;

namespace SolriNia.Dialoge
    {
    public class C3dViewDlg : CplForm
        {
        //*********************************************************************
        //            constructor
        //*********************************************************************
        #region                    /*  constructor        */

        public C3dViewDlg()
            {
            InitializeComponent();

            m_isInitialized = true;
            return;
            } //end constructor

        #endregion                /*  constructor        */

        //*********************************************************************
        /// <summary>
        /// inits this class
        /// </summary>
        //*********************************************************************
        #region                    /*  DlgInit

        public override void DlgInit()
            {
            setFormText("ATH_DCL_ST3D_152", "Darstellungsmodi");
            m_helpTopic = "~_ST3D_VIEW";
            m_bez       = "C3D_VIEW";
            setRscMAP();
            setHelpMAP();

            /*  Active tab setzen in FRM_PROP */
            string xparam = "";
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "MODE" }, ref xparam);
            if(xparam == "BAR")
                {
                TabCtrl.SelectedTab = tab_bar;
                bar_defaults();
                return;
                }
            if (xparam == "PANEL")
                {
                TabCtrl.SelectedTab = tab_panel;
                panel_defaults();
                return;
                }

            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*","MODE"},"BAR");
            bar_defaults();
            return;
            }       //end method DlgInit

        #endregion                 /*  DlgInit        */

        #region resource and help


        private void setRscMAP()
            {
            RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name, "CPL_DCL_149", "Einstellungen speichern"));
            RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "CPL_DCL_148", "Rücksetzen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_apply.Name, "ATH_DCL_ST3D_177", "Anwenden"));
            RSC_MAP.Add(new CtrlResourceItem(btn_apply_all.Name, "ATH_DCL_ST3D_178", "Anwenden alle"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(tab_bar.Name, "ATH_DCL_ST3D_164", "Profil"));
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_ST3D_165", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_axis.Name, "ATH_DCL_ST3D_166", "Achse"));
            RSC_MAP.Add(new CtrlResourceItem(radio_rect.Name, "ATH_BAR_089", "Einfach"));
            RSC_MAP.Add(new CtrlResourceItem(radio_cut.Name, "ATH_BAR_090", "Konstruktion"));
            RSC_MAP.Add(new CtrlResourceItem(radio_full.Name, "ATH_DCL_ST3D_169", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_ST3D_170", "Objektfang"));
            RSC_MAP.Add(new CtrlResourceItem(radio_bar_ax.Name, "ATH_DCL_ST3D_171", "Achsen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_bar_solid.Name, "ATH_DCL_ST3D_172", "Solid"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_BAR_091", "Bearbeitungen/ Baugruppen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_vmode0.Name, "ATH_BAR_092", "Ausblenden"));
            RSC_MAP.Add(new CtrlResourceItem(radio_vmode2.Name, "ATH_BAR_093", "Symbolisch"));
            RSC_MAP.Add(new CtrlResourceItem(radio_vmode4.Name, "ATH_DCL_ST3D_169", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_ST3D_174", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(radio_bar_lcon.Name, "ATH_DCL_ST3D_175", "Ausgezogen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_bar_lsol.Name, "ATH_DCL_ST3D_176", "Volumenkörper"));
            RSC_MAP.Add(new CtrlResourceItem(radio_bar_lbar.Name, "ATH_DCL_ST3D_530", "Von Stab"));

            RSC_MAP.Add(new CtrlResourceItem(tab_panel.Name, "ATH_DCL_ST3D_153", "Füllung"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_ST3D_154", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(chk_symbol.Name, "ATH_DCL_ST3D_155", "Symbol"));
            RSC_MAP.Add(new CtrlResourceItem(chk_solid.Name, "ATH_DCL_ST3D_156", "Volumen"));
            RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_BAR_227", "Details"));
            RSC_MAP.Add(new CtrlResourceItem(radio_off.Name, "ATH_BAR_092", "Ausblenden"));
            RSC_MAP.Add(new CtrlResourceItem(radio_full2.Name, "ATH_DCL_ST3D_169", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_DCL_ST3D_157", "Objektfang"));
            RSC_MAP.Add(new CtrlResourceItem(radio_panel_ax.Name, "ATH_DCL_ST3D_158", "Achsen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_panel_solid.Name, "ATH_DCL_ST3D_159", "Solid"));
            RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "ATH_DCL_ST3D_173", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(radio_panel_lcon.Name, "ATH_DCL_ST3D_160", "Ausgezogen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_panel_lsol.Name, "ATH_DCL_ST3D_161", "Volumenkörper"));
            RSC_MAP.Add(new CtrlResourceItem(radio_panel_lpan.Name, "ATH_DCL_ST3D_529", "Von Füllung"));

            RSC_MAP.Add(new CtrlResourceItem(tab_elevation.Name, "ATH_CS_ST3D_006", "Einsatzelement"));
            RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "ATH_DCL_ST3D_154", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_elevation_2d.Name, "ATH_CS_ST3D_007", "Ansicht"));
            RSC_MAP.Add(new CtrlResourceItem(radio_elevation_3d.Name, "ATH_CS_ST3D_008", "Volumenkörper"));

            upd("RSC", this.Controls);
            }       //end method setRscMAP

        private void setHelpMAP()
            {
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019",
                "Diese Funtkion beendet das Programm. " +
                "Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020",
                "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
            return;
            }
        #endregion resource and help


        //*********************************************************************
        //            events
        //*********************************************************************
        #region                    /*  events     */

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
            {
            if (TabCtrl.SelectedTab == tab_bar)
                action0("bar");
            else
                if (TabCtrl.SelectedTab == tab_panel)
                action0("panel");
            else
                    if (TabCtrl.SelectedTab == tab_elevation)
                action0("elevation");
            }

        private void btn_preset_Click(object sender, EventArgs e)
            {
            action0("preset");
            }

        private void btn_reset_Click(object sender, EventArgs e)
            {
            action0("reset");
            }

        private void btn_apply_Click(object sender, EventArgs e)
            {
            action0("apply");
            }

        private void btn_apply_all_Click(object sender, EventArgs e)
            {
            action0("apply_all");
            }

        private void radio_axis_Click(object sender, EventArgs e)
            {
            bar_action("axis");
            }

        private void radio_rect_Click(object sender, EventArgs e)
            {
            bar_action("rect");
            }

        private void radio_cut_Click(object sender, EventArgs e)
            {
            bar_action("cut");
            }

        private void radio_full_Click(object sender, EventArgs e)
            {
            bar_action("full");
            }

        private void radio_bar_ax_Click(object sender, EventArgs e)
            {
            bar_action("bar_ax");
            }

        private void radio_bar_solid_Click(object sender, EventArgs e)
            {
            bar_action("bar_solid");
            }

        private void radio_vmode0_Click(object sender, EventArgs e)
            {
            bar_action("vmode0");
            }

        private void radio_vmode2_Click(object sender, EventArgs e)
            {
            bar_action("vmode2");
            }

        private void radio_vmode4_Click(object sender, EventArgs e)
            {
            bar_action("vmode4");
            }

        private void radio_bar_lcon_Click(object sender, EventArgs e)
            {
            bar_action("bar_lcon");
            }

        private void radio_bar_lsol_Click(object sender, EventArgs e)
            {
            bar_action("bar_lsol");
            }

        private void radio_bar_lbar_Click(object sender, EventArgs e)
            {
            bar_action("bar_lbar");
            }

        private void chk_symbol_CheckedChanged(object sender, EventArgs e)
            {
            panel_action("symbol");
            }

        private void chk_solid_CheckedChanged(object sender, EventArgs e)
            {
            panel_action("solid");
            }

        private void radio_panel_ax_Click(object sender, EventArgs e)
            {
            panel_action("panel_ax");
            }

        private void radio_panel_solid_Click(object sender, EventArgs e)
            {
            panel_action("panel_solid");
            }

        private void radio_off_Click(object sender, EventArgs e)
            {
            panel_action("off");
            }

        private void radio_full2_Click(object sender, EventArgs e)
            {
            panel_action("full");
            }

        private void radio_panel_lcon_Click(object sender, EventArgs e)
            {
            panel_action("panel_lcon");
            }

        private void radio_panel_lsol_Click(object sender, EventArgs e)
            {
            panel_action("panel_lsol");
            }

        private void radio_panel_lpan_Click(object sender, EventArgs e)
            {
            panel_action("panel_lpan");
            }

        private void radio_elevation_2d_Click(object sender, EventArgs e)
            {
            elevation_action("elevation_2d");
            }

        private void radio_elevation_3d_Click(object sender, EventArgs e)
            {
            elevation_action("elevation_3d");
            }
        #endregion                 /*  events       */


        //*********************************************************************
        //            methods
        //*********************************************************************
        #region                    /*  methods     */

        private void action0(string key)
            {
            if (m_defaults_is_running) return;

            /*  Zuerst die alten Einstellungen erfassen 
             *  Dies wird ben\"otigt bei Anwenden alle
             */
            string xmode = "";
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "MODE" }, ref xmode);

            if(key == "bar")
                {
                /*  Fall Profileinstellungen wurden gezeichnet
                 *  -> Voreinstellungen holen
                 */
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "MODE" }, "BAR");
                bar_defaults();
                return;
                }

            if (key == "panel")
                {
                /*  Fall Bahneinstellungen wurden gezeichnet
                 *  -> Voreinstellungen holen
                 */
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "MODE" }, "PANEL");
                panel_defaults();
                return;
                }

            if (key == "elevation")
                {
                /*  Fall Einsatzelementeinstellungen wurden gezeichnet
                 *  -> Voreinstellungen holen
                 */
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "MODE" }, "ELEVATION");
                elevation_defaults();
                return;
                }

            if (key == "preset")
                {
                if(xmode == "BAR")
                    {
                    /*  Fall: Stab Voreinstellung anwenden
                     */
                    DalreLor.DataItem xdata = DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*","BAR" });
                    DalreLor.Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*BAR*"}, xdata);
                    save("*BAR*");
                    return;
                    }
                    
                if(xmode == "PANEL")
                    {
                    /*  Fall: Fuellung Voreinstellung anwenden
                     */
                    DalreLor.DataItem xdata = DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "PANEL" });
                    DalreLor.Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*" }, xdata);
                    save("*PANEL*");
                    return;
                    }

                if (xmode == "ELEVATION")
                    {
                    int xdata = 0;
                    if(DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "ELEVATION", "BIM_SOLID" }, ref xdata))
                        DalreLor.Main.cfgSet(new object[] { "C3D", "ELEVATION", "BIM_SOLID" }, xdata);

                    string xmsg = DalreLor.Main.msgGet("ATH_DCL_ST3D_152", "Darstellungsmodi");
                    xmsg += " " + DalreLor.Main.msgGet("ATH_CS_ST3D_006", "Einsatzelement") + "\n";
                    xmsg += DalreLor.Main.msgGet("PANE42", "Einstellungen gespeichert");
                    MessageBox.Show(xmsg, DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    return;
                    }

                }       //Ende key == preset

            if (key == "reset")
                {
                if (xmode == "BAR")
                    {
                    DalreLor.DataItem xdata = DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*" });
                    DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR" }, xdata);
                    bar_defaults();
                    return;
                    }

                if (xmode == "PANEL")
                    {
                    DalreLor.DataItem xdata = DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*" });
                    DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL" }, xdata);
                    panel_defaults();
                    return;
                    }

                if (xmode == "ELEVATION")
                    {
                    int xdata = 0;
                    if(DalreLor.Main.cfgGet(new object[] { "C3D", "ELEVATION", "BIM_SOLID" }, ref xdata))
                        {
                        DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "ELEVATION", "BIM_SOLID" }, xdata);
                        elevation_defaults();
                        }
                    return;
                    }
                
                }   //end key == reset

            /*  Daten speichern RC
             */
            if (key == "apply")
                {
                if (xmode == "BAR")
                    m_ret = 1;
                if (xmode == "PANEL")
                    m_ret = 2;
                if (xmode == "ELEVATION")
                    m_ret = 5;

                Close();
                return;
                }

            if(key == "apply_all")
                {
                if (xmode == "BAR")
                    m_ret = 3;
                if (xmode == "PANEL")
                    m_ret = 4;
                if (xmode == "ELEVATION")
                    m_ret = 6;

                Close();
                return;
                }
            }       //end method action0


        private void bar_action(string key)
            {
            if (m_defaults_is_running) return;

            int xvmode = 0;
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "BAR","VMODE"}, ref xvmode);

            if(key == "axis")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" }, 0);
                bar_defaults();
                return;
                }

            if(key == "rect")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" }, 1);
                bar_defaults();
                return;
                }

            if (key == "cut")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" }, 2);
                bar_defaults();
                return;
                }

            if (key == "full")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" }, 3);
                bar_defaults();
                return;
                }

            if (key == "bar_ax")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "OSNAP" }, 0);
                return;
                }

            if (key == "bar_solid")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "OSNAP" }, 1);
                return;
                }

            if (key == "vmode0")
                {
                /*  remove 2 und 4
                 */
                int xvmode0 = ((4 & xvmode) == 4) ? xvmode - 4 : xvmode;
                xvmode0     = ((2 & xvmode0) == 2) ? xvmode0 - 2 : xvmode0;
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VMODE" },xvmode0);
                return;
                }

            if (key == "vmode2")
                {
                /*  remove 4, set 2
                 */
                int xvmode0 = ((4 & xvmode) == 4) ? xvmode - 4 : xvmode;
                xvmode0 = (2 | xvmode0);
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VMODE" }, xvmode0);
                return;
                }

            if (key == "vmode4")
                {
                /*  remove 2, set 4
                 */
                int xvmode0 = ((2 & xvmode) == 2) ? xvmode - 2 : xvmode;
                xvmode0     = (4 | xvmode0);
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VMODE" }, xvmode0);
                return;
                }

            if (key == "bar_lcon")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "LAYMOD" }, 0);
                return;
                }

            if (key == "bar_lsol")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "LAYMOD" }, 1);
                return;
                }

            if (key == "bar_lbar")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "LAYMOD" }, -1);
                return;
                }
            }       //end method bar_action


        private void bar_defaults()
            {
            /*  Flag m_defaults_is_running setzen
             *  damit radioButtons und Checkbox ggf. gesetzt werden können,
             *  ohne dass dadurch ein Event ausgelöst wird. 
             */
            m_defaults_is_running = true;

            /*  eigene Daten am Pfad "*C3D_VIEW*-BAR" holen.
             *  Falls view, vmode bzw. laymod ungültig, diese im  
             *  Pfad "*ATH_OBJ_PROP*-*BAR*" suchen
             */
            int xvmode = int.MaxValue;
            int xview   = int.MaxValue;
            int xosnap  = int.MaxValue;
            int xlaymod = int.MaxValue;
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" }, ref xview);
            if (CplArray.Contains(new int[] { 0, 1, 2, 3 }, xview) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*", "VIEW" }, ref xview);

            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "BAR", "OSNAP" }, ref xosnap);
            if (CplArray.Contains(new int[] { 0, 1 }, xosnap) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*", "OSNAP" }, ref xosnap);

            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "BAR", "LAYMOD" }, ref xlaymod);
            if (CplArray.Contains(new int[] { -1, 0, 1 }, xlaymod) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*", "LAYMOD" }, ref xlaymod);

            if (DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "BAR", "VMODE" }, ref xvmode) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*BAR*", "VMODE" }, ref xvmode);

            /*  speichern als *C3D_VIEW*-BAR
             */
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VIEW" },(xview != int.MaxValue) ? xview : (int?)null);
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "VMODE" }, (xvmode != int.MaxValue) ? xvmode : (int?)null );
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "OSNAP" }, (xosnap != int.MaxValue) ? xosnap : (int?)null);
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "BAR", "LAYMOD" }, (xlaymod != int.MaxValue) ? xlaymod : (int?)null);

            /*  Radio Buttons setzen
             */
            if(xview == 0)
                {
                radio_axis.Checked = true;
                radio_vmode0.Checked = true;
                radio_vmode0.Enabled = false;
                radio_vmode2.Enabled = false;
                radio_vmode4.Enabled = false;
                }
            if (xview == 1)
                {
                radio_rect.Checked = true;
                radio_vmode0.Enabled = true;
                radio_vmode2.Enabled = true;
                radio_vmode4.Enabled = false;
                if ((4 == (4 & xvmode)) || (2 == (2 & xvmode)))
                    radio_vmode2.Checked = true;
                else
                    radio_vmode0.Checked = true;
                }
            if (xview == 2)
                {
                radio_cut.Checked = true;
                radio_vmode0.Enabled = true;
                radio_vmode2.Enabled = true;
                radio_vmode4.Enabled = false;
                if((4 == (4 & xvmode)) || (2 == (2 & xvmode)))
                    radio_vmode2.Checked = true;
                else
                    radio_vmode0.Checked = true;
                }
            if (xview == 3)
                {
                radio_full.Checked = true;
                radio_vmode0.Enabled = true;
                radio_vmode2.Enabled = true;
                radio_vmode4.Enabled = true;
                if (4 == (4 & xvmode))
                    radio_vmode4.Checked = true;
                else
                    if (2 == (2 & xvmode))
                    radio_vmode2.Checked = true;
                else
                    radio_vmode0.Checked = true;
                }

            if (xosnap == 0)
                radio_bar_ax.Checked = true;
            else
                radio_bar_solid.Checked = true;

            if (xlaymod == 0)
                radio_bar_lcon.Checked = true;
            else
                if (xlaymod == 1)
                radio_bar_lsol.Checked = true;
            else
                radio_bar_lbar.Checked = true;

            m_defaults_is_running = false;
            }       //end method bar_defaults


        private void panel_action(string key)
            {
            if (m_defaults_is_running) return;
            int xview = 0;
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, ref xview);

            if(key == "symbol")
                {
                if (chk_symbol.Checked)
                    xview = xview | 1;
                else
                    xview = (1 == (1 & xview)) ? xview - 1 : xview;

                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, xview);
                return;
                }

            if (key == "solid")
                {
                if (chk_solid.Checked)
                    xview = xview | 2;
                else
                    xview = (2 == (2 & xview)) ? xview - 2 : xview;

                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, xview);
                panel_defaults();
                return;
                }

            if(key == "off")
                {
                xview = xview | 32;
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, xview);
                return;
                }

            if (key == "full")
                {
                xview = (32 == (32 & xview)) ? xview - 32 : xview;
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, xview);
                return;
                }

            if (key == "panel_ax")
                { DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "OSNAP" }, 0);return;}

            if(key == "panel_solid")
                {DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "OSNAP" }, 1);return;}

            if (key == "panel_lcon")
                {DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "LAYMOD" }, 0);return;}

            if (key == "panel_lsol")
                {DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "LAYMOD" }, 1);return;}

            if (key == "panel_lpan")
                {DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "LAYMOD" }, -1);return;}
            }   //end method panel_action


        private void panel_defaults()
            {
            /*  Flag m_defaults_is_running setzen
             *  damit radioButtons und Checkbox ggf. gesetzt werden können,
             *  ohne dass dadurch ein Event ausgelöst wird. 
             */
            m_defaults_is_running = true;

            /*  eigene Daten am Pfad "*C3D_VIEW*-PANEL" holen.
             *  Falls view, osnap bzw. laymod ungültig, diese im  
             *  Pfad "*ATH_OBJ_PROP*-*PANEL*" suchen
             */
            int xview   = int.MaxValue;
            int xosnap  = int.MaxValue;
            int xlaymod = int.MaxValue;
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, ref xview);
            if (CplArray.Contains(new int[] { 0, 1,2,3,32,33,34,35 }, xview) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*", "VIEW" }, ref xview);
            bool xsymbol    = (1 == (1 & xview));
            bool xsolid     = (2 == (2 & xview));
            bool xoff       = (0 == (32 & xview));

            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "PANEL", "OSNAP" }, ref xosnap);
            if (CplArray.Contains(new int[] { 0, 1 }, xosnap) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*", "OSNAP" }, ref xosnap);

            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*", "PANEL", "LAYMOD" }, ref xlaymod);
            if (CplArray.Contains(new int[] { -1, 0, 1 }, xlaymod) == false)
                DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*PANEL*", "LAYMOD" }, ref xlaymod);

            /*  speichern als *C3D_VIEW*-PANEL
             */
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "VIEW" }, 
                (xview != int.MaxValue) ?       xview : (int?)null);
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "OSNAP" }, 
                (xosnap != int.MaxValue) ?      xosnap : (int?)null);
            DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*", "PANEL", "LAYMOD" }, 
                (xlaymod != int.MaxValue) ?     xlaymod : (int?)null);

            chk_symbol.Checked  = (xsymbol) ? true : false;
            if(xsolid)
                {
                chk_solid.Checked = true;
                radio_off.Enabled       = true;
                radio_full2.Enabled     = true;
                if (xoff)
                    radio_full2.Checked = true;
                else
                    radio_off.Checked = true;
                }
            else
                {
                chk_solid.Checked   = false;
                radio_off.Enabled   = false;
                radio_full2.Enabled = false;
                }

            if (xosnap == 0)
                radio_panel_ax.Checked = true;
            else
                radio_panel_solid.Checked = true;

            if (xlaymod == 0)
                radio_panel_lcon.Checked = true;
            else
                if (xlaymod == 1)
                radio_panel_lsol.Checked = true;
            else
                radio_panel_lpan.Checked = true;

            m_defaults_is_running = false;
            }       //end method panel_defaults

        private void elevation_action(string key)
            {
            if (m_defaults_is_running) return;

            if (key == "elevation_2d") 
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*",
                    "ELEVATION",
                    "BIM_SOLID" }, 0);
                return;
                }

            if (key == "elevation_3d")
                {
                DalreLor.Main.cfgSet(new object[] { "*C3D_VIEW*",
                    "ELEVATION",
                    "BIM_SOLID" }, 1);
                return;
                }
            }

        private void elevation_defaults()
            {
            /*  Flag m_defaults_is_running setzen
             *  damit radioButtons und Checkbox ggf. gesetzt werden können,
             *  ohne dass dadurch ein Event ausgelöst wird. 
             */
            m_defaults_is_running = true;

            int xdata = 0;
            DalreLor.Main.cfgGet(new object[] { "*C3D_VIEW*",
                "ELEVATION",
                "BIM_SOLID" }, ref xdata);

            radio_elevation_2d.Checked = (xdata == 0) ? true : false;
            radio_elevation_3d.Checked = (xdata == 1) ? true : false;

            m_defaults_is_running = false;
            }


        private bool save(string item)
            {
            /*  Ziel-Datei bestimmen: suche ob die Datei ath_obj_prop.dex bereits existiert
             *  d.h. finden -> ihre Daten in einer DataItem lesen, diese aktualisieren
             *  und als DEX Datei speichern. Falls nicht: Datei neu im lokalen Daten-Verzeichnis
             *  anlegen.
             */
            string xfile = "";
            DalreLor.Main.cpl_file_find("ath_obj_prop.dex", ref xfile);

            DalreLor.DataItem xout = new DalreLor.DataItem();
            if (xfile.Length > 0)
                xout = DalreLor.Main.d_bread(null, xfile);
            if (xout == null)
                xout = new DalreLor.DataItem();
            if (xfile.Length == 0)
                xfile = DalreLor.Main.regRead("ATH", "DataLocal") + "ath_obj_prop.dex";

            string[] xitem = new string[] { "VIEW", "OSNAP", "LAYMOD" };
            foreach (string key in xitem)
                {
                int xval = 0;
                if (DalreLor.Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", item, key }, ref xval))
                    xout.set(new object[] { item, key }, xval);
                }

            DalreLor.Main.d_bwrite(null, xfile, xout);

            string xmsg = DalreLor.Main.msgGet("ATH_DCL_ST3D_152", "Darstellungsmodi");
            if (item == "*BAR*")
                xmsg += " " + DalreLor.Main.msgGet("ATH_DCL_ST3D_164", "Stab") + "\n";
            else
                xmsg += " " + DalreLor.Main.msgGet("ATH_DCL_ST3D_153", "Fuellung") + "\n";

            xmsg += DalreLor.Main.msgGet("PANE42", "Einstellungen gespeichert");

            MessageBox.Show(xmsg, DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            if (DialogResult != DialogResult.OK) return false;

            return true;
            }       //end action save


        #endregion                 /*  methods     */

        //*********************************************************************
        //            Hilfsfunktionen und Deklarationen
        //*********************************************************************
        #region                    /*    work    */

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_bar;
        private System.Windows.Forms.TabPage tab_panel;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton radio_full;
        private System.Windows.Forms.RadioButton radio_cut;
        private System.Windows.Forms.RadioButton radio_rect;
        private System.Windows.Forms.RadioButton radio_axis;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.RadioButton radio_vmode4;
        private System.Windows.Forms.RadioButton radio_vmode2;
        private System.Windows.Forms.RadioButton radio_vmode0;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.RadioButton radio_bar_solid;
        private System.Windows.Forms.RadioButton radio_bar_ax;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.RadioButton radio_bar_lbar;
        private System.Windows.Forms.RadioButton radio_bar_lsol;
        private System.Windows.Forms.RadioButton radio_bar_lcon;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.RadioButton radio_panel_solid;
        private System.Windows.Forms.RadioButton radio_panel_ax;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.RadioButton radio_panel_lpan;
        private System.Windows.Forms.RadioButton radio_panel_lsol;
        private System.Windows.Forms.RadioButton radio_panel_lcon;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.RadioButton radio_full2;
        private System.Windows.Forms.RadioButton radio_off;
        private System.Windows.Forms.CheckBox chk_solid;
        private System.Windows.Forms.CheckBox chk_symbol;
        private System.Windows.Forms.Button btn_preset;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.Button btn_apply_all;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.TabPage tab_elevation;
        private System.Windows.Forms.GroupBox gb9;
        private System.Windows.Forms.RadioButton radio_elevation_3d;
        private System.Windows.Forms.RadioButton radio_elevation_2d;

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C3dViewDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_bar = new System.Windows.Forms.TabPage();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.radio_bar_solid = new System.Windows.Forms.RadioButton();
            this.radio_bar_ax = new System.Windows.Forms.RadioButton();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.radio_bar_lbar = new System.Windows.Forms.RadioButton();
            this.radio_bar_lsol = new System.Windows.Forms.RadioButton();
            this.radio_bar_lcon = new System.Windows.Forms.RadioButton();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.radio_vmode4 = new System.Windows.Forms.RadioButton();
            this.radio_vmode2 = new System.Windows.Forms.RadioButton();
            this.radio_vmode0 = new System.Windows.Forms.RadioButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.radio_full = new System.Windows.Forms.RadioButton();
            this.radio_cut = new System.Windows.Forms.RadioButton();
            this.radio_rect = new System.Windows.Forms.RadioButton();
            this.radio_axis = new System.Windows.Forms.RadioButton();
            this.tab_panel = new System.Windows.Forms.TabPage();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.radio_panel_solid = new System.Windows.Forms.RadioButton();
            this.radio_panel_ax = new System.Windows.Forms.RadioButton();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.radio_panel_lpan = new System.Windows.Forms.RadioButton();
            this.radio_panel_lsol = new System.Windows.Forms.RadioButton();
            this.radio_panel_lcon = new System.Windows.Forms.RadioButton();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.chk_solid = new System.Windows.Forms.CheckBox();
            this.chk_symbol = new System.Windows.Forms.CheckBox();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.radio_full2 = new System.Windows.Forms.RadioButton();
            this.radio_off = new System.Windows.Forms.RadioButton();
            this.tab_elevation = new System.Windows.Forms.TabPage();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.radio_elevation_3d = new System.Windows.Forms.RadioButton();
            this.radio_elevation_2d = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.btn_preset = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_apply_all = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_bar.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb1.SuspendLayout();
            this.tab_panel.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb8.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb7.SuspendLayout();
            this.tab_elevation.SuspendLayout();
            this.gb9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_apply_all);
            this.panel4.Controls.Add(this.btn_apply);
            this.panel4.Location = new System.Drawing.Point(20, 305);
            this.panel4.Size = new System.Drawing.Size(346, 24);
            this.panel4.TabIndex = 2;
            this.panel4.Controls.SetChildIndex(this.btn_Help, 0);
            this.panel4.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.panel4.Controls.SetChildIndex(this.btn_OK, 0);
            this.panel4.Controls.SetChildIndex(this.btn_apply, 0);
            this.panel4.Controls.SetChildIndex(this.btn_apply_all, 0);
            // 
            // btn_OK
            // 
            this.btn_OK.Visible = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(193, 1);
            this.btn_Cancel.TabIndex = 2;
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(272, 1);
            this.btn_Help.TabIndex = 3;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.tab_bar);
            this.TabCtrl.Controls.Add(this.tab_panel);
            this.TabCtrl.Controls.Add(this.tab_elevation);
            this.TabCtrl.Location = new System.Drawing.Point(9, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(383, 257);
            this.TabCtrl.TabIndex = 3;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_bar
            // 
            this.tab_bar.Controls.Add(this.gb2);
            this.tab_bar.Controls.Add(this.gb4);
            this.tab_bar.Controls.Add(this.gb3);
            this.tab_bar.Controls.Add(this.gb1);
            this.tab_bar.Location = new System.Drawing.Point(4, 22);
            this.tab_bar.Name = "tab_bar";
            this.tab_bar.Padding = new System.Windows.Forms.Padding(3);
            this.tab_bar.Size = new System.Drawing.Size(375, 231);
            this.tab_bar.TabIndex = 0;
            this.tab_bar.Text = "Profil";
            this.tab_bar.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.radio_bar_solid);
            this.gb2.Controls.Add(this.radio_bar_ax);
            this.gb2.Location = new System.Drawing.Point(222, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(147, 118);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Objektfang";
            // 
            // radio_bar_solid
            // 
            this.radio_bar_solid.AutoSize = true;
            this.radio_bar_solid.Location = new System.Drawing.Point(6, 42);
            this.radio_bar_solid.Name = "radio_bar_solid";
            this.radio_bar_solid.Size = new System.Drawing.Size(48, 17);
            this.radio_bar_solid.TabIndex = 1;
            this.radio_bar_solid.TabStop = true;
            this.radio_bar_solid.Text = "Solid";
            this.radio_bar_solid.UseVisualStyleBackColor = true;
            this.radio_bar_solid.Click += new System.EventHandler(this.radio_bar_solid_Click);
            // 
            // radio_bar_ax
            // 
            this.radio_bar_ax.AutoSize = true;
            this.radio_bar_ax.Location = new System.Drawing.Point(6, 19);
            this.radio_bar_ax.Name = "radio_bar_ax";
            this.radio_bar_ax.Size = new System.Drawing.Size(61, 17);
            this.radio_bar_ax.TabIndex = 0;
            this.radio_bar_ax.TabStop = true;
            this.radio_bar_ax.Text = "Achsen";
            this.radio_bar_ax.UseVisualStyleBackColor = true;
            this.radio_bar_ax.Click += new System.EventHandler(this.radio_bar_ax_Click);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.radio_bar_lbar);
            this.gb4.Controls.Add(this.radio_bar_lsol);
            this.gb4.Controls.Add(this.radio_bar_lcon);
            this.gb4.Location = new System.Drawing.Point(222, 130);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(147, 95);
            this.gb4.TabIndex = 3;
            this.gb4.TabStop = false;
            this.gb4.Text = "Layer";
            // 
            // radio_bar_lbar
            // 
            this.radio_bar_lbar.AutoSize = true;
            this.radio_bar_lbar.Location = new System.Drawing.Point(6, 65);
            this.radio_bar_lbar.Name = "radio_bar_lbar";
            this.radio_bar_lbar.Size = new System.Drawing.Size(69, 17);
            this.radio_bar_lbar.TabIndex = 2;
            this.radio_bar_lbar.TabStop = true;
            this.radio_bar_lbar.Text = "Von Stab";
            this.radio_bar_lbar.UseVisualStyleBackColor = true;
            this.radio_bar_lbar.Click += new System.EventHandler(this.radio_bar_lbar_Click);
            // 
            // radio_bar_lsol
            // 
            this.radio_bar_lsol.AutoSize = true;
            this.radio_bar_lsol.Location = new System.Drawing.Point(6, 42);
            this.radio_bar_lsol.Name = "radio_bar_lsol";
            this.radio_bar_lsol.Size = new System.Drawing.Size(96, 17);
            this.radio_bar_lsol.TabIndex = 1;
            this.radio_bar_lsol.TabStop = true;
            this.radio_bar_lsol.Text = "Volumenkörper";
            this.radio_bar_lsol.UseVisualStyleBackColor = true;
            this.radio_bar_lsol.Click += new System.EventHandler(this.radio_bar_lsol_Click);
            // 
            // radio_bar_lcon
            // 
            this.radio_bar_lcon.AutoSize = true;
            this.radio_bar_lcon.Location = new System.Drawing.Point(6, 19);
            this.radio_bar_lcon.Name = "radio_bar_lcon";
            this.radio_bar_lcon.Size = new System.Drawing.Size(84, 17);
            this.radio_bar_lcon.TabIndex = 0;
            this.radio_bar_lcon.TabStop = true;
            this.radio_bar_lcon.Text = "Ausgezogen";
            this.radio_bar_lcon.UseVisualStyleBackColor = true;
            this.radio_bar_lcon.Click += new System.EventHandler(this.radio_bar_lcon_Click);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.radio_vmode4);
            this.gb3.Controls.Add(this.radio_vmode2);
            this.gb3.Controls.Add(this.radio_vmode0);
            this.gb3.Location = new System.Drawing.Point(6, 130);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(210, 95);
            this.gb3.TabIndex = 1;
            this.gb3.TabStop = false;
            this.gb3.Text = "Bearbeitungen/ Baugruppen";
            // 
            // radio_vmode4
            // 
            this.radio_vmode4.AutoSize = true;
            this.radio_vmode4.Location = new System.Drawing.Point(6, 65);
            this.radio_vmode4.Name = "radio_vmode4";
            this.radio_vmode4.Size = new System.Drawing.Size(42, 17);
            this.radio_vmode4.TabIndex = 2;
            this.radio_vmode4.TabStop = true;
            this.radio_vmode4.Text = "Voll";
            this.radio_vmode4.UseVisualStyleBackColor = true;
            this.radio_vmode4.Click += new System.EventHandler(this.radio_vmode4_Click);
            // 
            // radio_vmode2
            // 
            this.radio_vmode2.AutoSize = true;
            this.radio_vmode2.Location = new System.Drawing.Point(6, 42);
            this.radio_vmode2.Name = "radio_vmode2";
            this.radio_vmode2.Size = new System.Drawing.Size(78, 17);
            this.radio_vmode2.TabIndex = 1;
            this.radio_vmode2.TabStop = true;
            this.radio_vmode2.Text = "Symbolisch";
            this.radio_vmode2.UseVisualStyleBackColor = true;
            this.radio_vmode2.Click += new System.EventHandler(this.radio_vmode2_Click);
            // 
            // radio_vmode0
            // 
            this.radio_vmode0.AutoSize = true;
            this.radio_vmode0.Location = new System.Drawing.Point(6, 19);
            this.radio_vmode0.Name = "radio_vmode0";
            this.radio_vmode0.Size = new System.Drawing.Size(81, 17);
            this.radio_vmode0.TabIndex = 0;
            this.radio_vmode0.TabStop = true;
            this.radio_vmode0.Text = "Ausblenden";
            this.radio_vmode0.UseVisualStyleBackColor = true;
            this.radio_vmode0.Click += new System.EventHandler(this.radio_vmode0_Click);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.radio_full);
            this.gb1.Controls.Add(this.radio_cut);
            this.gb1.Controls.Add(this.radio_rect);
            this.gb1.Controls.Add(this.radio_axis);
            this.gb1.Location = new System.Drawing.Point(6, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(210, 118);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Darstellung";
            // 
            // radio_full
            // 
            this.radio_full.AutoSize = true;
            this.radio_full.Location = new System.Drawing.Point(6, 88);
            this.radio_full.Name = "radio_full";
            this.radio_full.Size = new System.Drawing.Size(42, 17);
            this.radio_full.TabIndex = 3;
            this.radio_full.TabStop = true;
            this.radio_full.Text = "Voll";
            this.radio_full.UseVisualStyleBackColor = true;
            this.radio_full.Click += new System.EventHandler(this.radio_full_Click);
            // 
            // radio_cut
            // 
            this.radio_cut.AutoSize = true;
            this.radio_cut.Location = new System.Drawing.Point(6, 65);
            this.radio_cut.Name = "radio_cut";
            this.radio_cut.Size = new System.Drawing.Size(84, 17);
            this.radio_cut.TabIndex = 2;
            this.radio_cut.TabStop = true;
            this.radio_cut.Text = "Konstruktion";
            this.radio_cut.UseVisualStyleBackColor = true;
            this.radio_cut.Click += new System.EventHandler(this.radio_cut_Click);
            // 
            // radio_rect
            // 
            this.radio_rect.AutoSize = true;
            this.radio_rect.Location = new System.Drawing.Point(6, 42);
            this.radio_rect.Name = "radio_rect";
            this.radio_rect.Size = new System.Drawing.Size(61, 17);
            this.radio_rect.TabIndex = 1;
            this.radio_rect.TabStop = true;
            this.radio_rect.Text = "Einfach";
            this.radio_rect.UseVisualStyleBackColor = true;
            this.radio_rect.Click += new System.EventHandler(this.radio_rect_Click);
            // 
            // radio_axis
            // 
            this.radio_axis.AutoSize = true;
            this.radio_axis.Location = new System.Drawing.Point(6, 19);
            this.radio_axis.Name = "radio_axis";
            this.radio_axis.Size = new System.Drawing.Size(55, 17);
            this.radio_axis.TabIndex = 0;
            this.radio_axis.TabStop = true;
            this.radio_axis.Text = "Achse";
            this.radio_axis.UseVisualStyleBackColor = true;
            this.radio_axis.Click += new System.EventHandler(this.radio_axis_Click);
            // 
            // tab_panel
            // 
            this.tab_panel.Controls.Add(this.gb6);
            this.tab_panel.Controls.Add(this.gb8);
            this.tab_panel.Controls.Add(this.gb5);
            this.tab_panel.Location = new System.Drawing.Point(4, 22);
            this.tab_panel.Name = "tab_panel";
            this.tab_panel.Padding = new System.Windows.Forms.Padding(3);
            this.tab_panel.Size = new System.Drawing.Size(375, 231);
            this.tab_panel.TabIndex = 1;
            this.tab_panel.Text = "Füllung";
            this.tab_panel.UseVisualStyleBackColor = true;
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.radio_panel_solid);
            this.gb6.Controls.Add(this.radio_panel_ax);
            this.gb6.Location = new System.Drawing.Point(187, 6);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(182, 72);
            this.gb6.TabIndex = 1;
            this.gb6.TabStop = false;
            this.gb6.Text = "Objektfang";
            // 
            // radio_panel_solid
            // 
            this.radio_panel_solid.AutoSize = true;
            this.radio_panel_solid.Location = new System.Drawing.Point(6, 42);
            this.radio_panel_solid.Name = "radio_panel_solid";
            this.radio_panel_solid.Size = new System.Drawing.Size(48, 17);
            this.radio_panel_solid.TabIndex = 1;
            this.radio_panel_solid.TabStop = true;
            this.radio_panel_solid.Text = "Solid";
            this.radio_panel_solid.UseVisualStyleBackColor = true;
            this.radio_panel_solid.Click += new System.EventHandler(this.radio_panel_solid_Click);
            // 
            // radio_panel_ax
            // 
            this.radio_panel_ax.AutoSize = true;
            this.radio_panel_ax.Location = new System.Drawing.Point(6, 19);
            this.radio_panel_ax.Name = "radio_panel_ax";
            this.radio_panel_ax.Size = new System.Drawing.Size(61, 17);
            this.radio_panel_ax.TabIndex = 0;
            this.radio_panel_ax.TabStop = true;
            this.radio_panel_ax.Text = "Achsen";
            this.radio_panel_ax.UseVisualStyleBackColor = true;
            this.radio_panel_ax.Click += new System.EventHandler(this.radio_panel_ax_Click);
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.radio_panel_lpan);
            this.gb8.Controls.Add(this.radio_panel_lsol);
            this.gb8.Controls.Add(this.radio_panel_lcon);
            this.gb8.Location = new System.Drawing.Point(187, 84);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(182, 95);
            this.gb8.TabIndex = 2;
            this.gb8.TabStop = false;
            this.gb8.Text = "Layer";
            // 
            // radio_panel_lpan
            // 
            this.radio_panel_lpan.AutoSize = true;
            this.radio_panel_lpan.Location = new System.Drawing.Point(6, 65);
            this.radio_panel_lpan.Name = "radio_panel_lpan";
            this.radio_panel_lpan.Size = new System.Drawing.Size(81, 17);
            this.radio_panel_lpan.TabIndex = 2;
            this.radio_panel_lpan.TabStop = true;
            this.radio_panel_lpan.Text = "Von Füllung";
            this.radio_panel_lpan.UseVisualStyleBackColor = true;
            this.radio_panel_lpan.Click += new System.EventHandler(this.radio_panel_lpan_Click);
            // 
            // radio_panel_lsol
            // 
            this.radio_panel_lsol.AutoSize = true;
            this.radio_panel_lsol.Location = new System.Drawing.Point(6, 42);
            this.radio_panel_lsol.Name = "radio_panel_lsol";
            this.radio_panel_lsol.Size = new System.Drawing.Size(96, 17);
            this.radio_panel_lsol.TabIndex = 1;
            this.radio_panel_lsol.TabStop = true;
            this.radio_panel_lsol.Text = "Volumenkörper";
            this.radio_panel_lsol.UseVisualStyleBackColor = true;
            this.radio_panel_lsol.Click += new System.EventHandler(this.radio_panel_lsol_Click);
            // 
            // radio_panel_lcon
            // 
            this.radio_panel_lcon.AutoSize = true;
            this.radio_panel_lcon.Location = new System.Drawing.Point(6, 19);
            this.radio_panel_lcon.Name = "radio_panel_lcon";
            this.radio_panel_lcon.Size = new System.Drawing.Size(84, 17);
            this.radio_panel_lcon.TabIndex = 0;
            this.radio_panel_lcon.TabStop = true;
            this.radio_panel_lcon.Text = "Ausgezogen";
            this.radio_panel_lcon.UseVisualStyleBackColor = true;
            this.radio_panel_lcon.Click += new System.EventHandler(this.radio_panel_lcon_Click);
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.chk_solid);
            this.gb5.Controls.Add(this.chk_symbol);
            this.gb5.Controls.Add(this.gb7);
            this.gb5.Location = new System.Drawing.Point(6, 6);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(175, 173);
            this.gb5.TabIndex = 0;
            this.gb5.TabStop = false;
            this.gb5.Text = "Darstellung";
            // 
            // chk_solid
            // 
            this.chk_solid.AutoSize = true;
            this.chk_solid.Location = new System.Drawing.Point(13, 43);
            this.chk_solid.Name = "chk_solid";
            this.chk_solid.Size = new System.Drawing.Size(67, 17);
            this.chk_solid.TabIndex = 1;
            this.chk_solid.Text = "Volumen";
            this.chk_solid.UseVisualStyleBackColor = true;
            this.chk_solid.CheckedChanged += new System.EventHandler(this.chk_solid_CheckedChanged);
            // 
            // chk_symbol
            // 
            this.chk_symbol.AutoSize = true;
            this.chk_symbol.Location = new System.Drawing.Point(13, 20);
            this.chk_symbol.Name = "chk_symbol";
            this.chk_symbol.Size = new System.Drawing.Size(60, 17);
            this.chk_symbol.TabIndex = 0;
            this.chk_symbol.Text = "Symbol";
            this.chk_symbol.UseVisualStyleBackColor = true;
            this.chk_symbol.CheckedChanged += new System.EventHandler(this.chk_symbol_CheckedChanged);
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.radio_full2);
            this.gb7.Controls.Add(this.radio_off);
            this.gb7.Location = new System.Drawing.Point(6, 78);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(163, 82);
            this.gb7.TabIndex = 2;
            this.gb7.TabStop = false;
            this.gb7.Text = "Details";
            // 
            // radio_full2
            // 
            this.radio_full2.AutoSize = true;
            this.radio_full2.Location = new System.Drawing.Point(6, 42);
            this.radio_full2.Name = "radio_full2";
            this.radio_full2.Size = new System.Drawing.Size(42, 17);
            this.radio_full2.TabIndex = 1;
            this.radio_full2.TabStop = true;
            this.radio_full2.Text = "Voll";
            this.radio_full2.UseVisualStyleBackColor = true;
            this.radio_full2.Click += new System.EventHandler(this.radio_full2_Click);
            // 
            // radio_off
            // 
            this.radio_off.AutoSize = true;
            this.radio_off.Location = new System.Drawing.Point(6, 19);
            this.radio_off.Name = "radio_off";
            this.radio_off.Size = new System.Drawing.Size(81, 17);
            this.radio_off.TabIndex = 0;
            this.radio_off.TabStop = true;
            this.radio_off.Text = "Ausblenden";
            this.radio_off.UseVisualStyleBackColor = true;
            this.radio_off.Click += new System.EventHandler(this.radio_off_Click);
            // 
            // tab_elevation
            // 
            this.tab_elevation.Controls.Add(this.gb9);
            this.tab_elevation.Location = new System.Drawing.Point(4, 22);
            this.tab_elevation.Name = "tab_elevation";
            this.tab_elevation.Padding = new System.Windows.Forms.Padding(3);
            this.tab_elevation.Size = new System.Drawing.Size(375, 231);
            this.tab_elevation.TabIndex = 2;
            this.tab_elevation.Text = "Einsatzelement";
            this.tab_elevation.UseVisualStyleBackColor = true;
            // 
            // gb9
            // 
            this.gb9.Controls.Add(this.radio_elevation_3d);
            this.gb9.Controls.Add(this.radio_elevation_2d);
            this.gb9.Location = new System.Drawing.Point(6, 6);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(163, 77);
            this.gb9.TabIndex = 1;
            this.gb9.TabStop = false;
            this.gb9.Text = "Darstellung";
            // 
            // radio_elevation_3d
            // 
            this.radio_elevation_3d.AutoSize = true;
            this.radio_elevation_3d.Location = new System.Drawing.Point(6, 42);
            this.radio_elevation_3d.Name = "radio_elevation_3d";
            this.radio_elevation_3d.Size = new System.Drawing.Size(96, 17);
            this.radio_elevation_3d.TabIndex = 1;
            this.radio_elevation_3d.TabStop = true;
            this.radio_elevation_3d.Text = "Volumenkörper";
            this.radio_elevation_3d.UseVisualStyleBackColor = true;
            this.radio_elevation_3d.Click += new System.EventHandler(this.radio_elevation_3d_Click);
            // 
            // radio_elevation_2d
            // 
            this.radio_elevation_2d.AutoSize = true;
            this.radio_elevation_2d.Location = new System.Drawing.Point(6, 19);
            this.radio_elevation_2d.Name = "radio_elevation_2d";
            this.radio_elevation_2d.Size = new System.Drawing.Size(60, 17);
            this.radio_elevation_2d.TabIndex = 0;
            this.radio_elevation_2d.TabStop = true;
            this.radio_elevation_2d.Text = "Ansicht";
            this.radio_elevation_2d.UseVisualStyleBackColor = true;
            this.radio_elevation_2d.Click += new System.EventHandler(this.radio_elevation_2d_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton7);
            this.groupBox2.Controls.Add(this.radioButton8);
            this.groupBox2.Location = new System.Drawing.Point(6, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(175, 95);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bearbeitungen/ Baugruppen";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(6, 65);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(42, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Voll";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(6, 42);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(78, 17);
            this.radioButton7.TabIndex = 1;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Symbolisch";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(6, 19);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(81, 17);
            this.radioButton8.TabIndex = 0;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "Ausblenden";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton9);
            this.groupBox3.Controls.Add(this.radioButton10);
            this.groupBox3.Controls.Add(this.radioButton11);
            this.groupBox3.Controls.Add(this.radioButton12);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(115, 118);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Darstellung";
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(6, 88);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(42, 17);
            this.radioButton9.TabIndex = 3;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "Voll";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(6, 65);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(84, 17);
            this.radioButton10.TabIndex = 2;
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "Konstruktion";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(6, 42);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(61, 17);
            this.radioButton11.TabIndex = 1;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "Einfach";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(6, 19);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(55, 17);
            this.radioButton12.TabIndex = 0;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "Achse";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // btn_preset
            // 
            this.btn_preset.Location = new System.Drawing.Point(30, 275);
            this.btn_preset.Name = "btn_preset";
            this.btn_preset.Size = new System.Drawing.Size(166, 23);
            this.btn_preset.TabIndex = 0;
            this.btn_preset.Text = "Einstellungen speichern";
            this.btn_preset.UseVisualStyleBackColor = true;
            this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(201, 275);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(166, 23);
            this.btn_reset.TabIndex = 1;
            this.btn_reset.Text = "Rücksetzen";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.Location = new System.Drawing.Point(10, 1);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.Size = new System.Drawing.Size(75, 23);
            this.btn_apply.TabIndex = 0;
            this.btn_apply.Text = "Anwenden";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_apply_all
            // 
            this.btn_apply_all.Location = new System.Drawing.Point(89, 1);
            this.btn_apply_all.Name = "btn_apply_all";
            this.btn_apply_all.Size = new System.Drawing.Size(100, 23);
            this.btn_apply_all.TabIndex = 1;
            this.btn_apply_all.Text = "Anwenden alle";
            this.btn_apply_all.UseVisualStyleBackColor = true;
            this.btn_apply_all.Click += new System.EventHandler(this.btn_apply_all_Click);
            // 
            // C3dViewDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 335);
            this.Controls.Add(this.btn_reset);
            this.Controls.Add(this.btn_preset);
            this.Controls.Add(this.TabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "C3dViewDlg";
            this.Text = "Darstellungsmodi";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.btn_preset, 0);
            this.Controls.SetChildIndex(this.btn_reset, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_bar.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.tab_panel.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.gb8.ResumeLayout(false);
            this.gb8.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            this.tab_elevation.ResumeLayout(false);
            this.gb9.ResumeLayout(false);
            this.gb9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion                 /*   work     */

        } //end class C3dViewDlg
    }       //end namespace SolriNia.Dialoge
