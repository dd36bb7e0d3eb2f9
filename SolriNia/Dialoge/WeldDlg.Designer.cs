namespace SolriNia.Dialoge
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    using DalreLor;
    using SolriNia;

    using SolriNia.Basics;


    public class WeldDlg
        : CplForm
    {
        IContainer components;

        SolriNia.Controls.CplDisplayImage imgDp;


        public WeldDlg()
            : base()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_DCL_HLBZ_079", "Schweißnaht");

            m_helpTopic = "~_WELD";
            m_bez = "WELD";

            setRscMAP();
            setHelpMAP();

            bTb.setEditFlags(_weldData, "B");       // width
            bgTb.setEditFlags(_weldData, "BG");     // width_factor
            aTb.setEditFlags(_weldData, "A");       // distance_factor
            dTb.setEditFlags(_weldData, "D");       // bulge

            sTb.setEditFlags(_weldData, "S");       // size z or a
            lTb.setEditFlags(_weldData, "L");       // breaklength
            eTb.setEditFlags(_weldData, "E");       // breakdistance


            defaults0();
            defaults();
        }

        void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_DCL_HLBZ_080", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(arcRadio.Name, "ATH_DCL_HLBZ_161", "Bogen"));
            RSC_MAP.Add(new CtrlResourceItem(lineRadio.Name, "ATH_DCL_HLBZ_162", "Linie"));
            RSC_MAP.Add(new CtrlResourceItem(crossRadio.Name, "ATH_DCL_HLBZ_163", "Kreuz"));
            RSC_MAP.Add(new CtrlResourceItem(zbBtn.Name, "ATH_DCL_HLBZ_081", "Breite <"));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_DCL_HLBZ_083", "Ausbuchtung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "ATH_DCL_HLBZ_164", "Breitenfaktor"));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_DCL_HLBZ_084", "Abstandsfaktor"));

            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_HLBZ_049", "Konstruktion"));
            RSC_MAP.Add(new CtrlResourceItem(nRadio.Name, "ATH_DCL_HLBZ_050", "Normal"));
            RSC_MAP.Add(new CtrlResourceItem(pRadio.Name, "ATH_DCL_HLBZ_082", "Objektwahl"));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // -------------------------------------------------
            RSC_MAP.Add(new CtrlResourceItem(simpleTab.Name, "ATH_DCL_HLBZ_231", "Einfach"));

            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_HLBZ_160", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(orderDefBtn2.Name, "ATH_DCL_HLBZ_086", "Artikel..."));

            // -------------------------------------------------
            RSC_MAP.Add(new CtrlResourceItem(qualifiedTab.Name, "ATH_DCL_HLBZ_222", "Erweitert"));

            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_DIM_010", "Art"));

            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_DIM_005", "Abmaße"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_DCL_HLBZ_223", "Nennmaß"));
            RSC_MAP.Add(new CtrlResourceItem(breakChk.Name, "ATH_DCL_HLBZ_224", "Unterbrochen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_DCL_HLBZ_187", "Länge"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_DCL_HLBZ_225", "Abstand"));

            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_HLBZ_230", "Ausrichtung"));
            RSC_MAP.Add(new CtrlResourceItem(startRadio.Name, "ATH_DCL_HLBZ_226", "Start"));
            RSC_MAP.Add(new CtrlResourceItem(centerRadio.Name, "ATH_DCL_HLBZ_227", "Zentriert"));
            RSC_MAP.Add(new CtrlResourceItem(endRadio.Name, "ATH_DCL_HLBZ_228", "Ende"));

            RSC_MAP.Add(new CtrlResourceItem(orderDefBtn.Name, "ATH_DCL_HLBZ_086", "Artikel..."));

            // -------------------------------------------------
            RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_DCL_BGR_073", "Verwaltung"));

            RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, @"ATH_HLBZ_022\ <", "Objekt <"));

            RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "ATH_HLBZ_047", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "ATH_HLBZ_060", "Vorgabe entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_HLBZ_023", "Reset"));

            upd("RSC", Controls);
        }

        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        void defaults0()
        {
            object[] weldArr = new object[] { };

            Main.weldDir(ref weldArr, null);

            string mode = "";
            _weldData.att_get("MODE", ref mode);

            int cur_id = 0;
            bool cur_id_isset = _weldData.att_get("ID", ref cur_id);

            int old_id = 0;
            bool old_id_isset = _weldData.att_get("OLD_ID", ref old_id);

            old_id = cur_id_isset
                ? cur_id
                : old_id_isset
                    ? old_id
                    : Convert.ToInt32(weldArr[0]);       // current
            _weldData.att_set("OLD_ID", old_id);

            if (mode == "SIMPLE")
            {
                cur_id = -1;

                cur_id_isset = false;
                _weldData.att_remove("ID");
                _weldData.att_remove("SUBTYPE");
            }
            else if (mode == "QUALIFIED")
            {
                cur_id = cur_id_isset ? cur_id : old_id;
                cur_id_isset = true;

                _weldData.att_set("ID", cur_id);                // current
                _weldData.att_set("SUBTYPE", cur_id.ToString());
            }

            string _id = "";

            swArtCb.Items.Clear();
            for (int i = 0; i < weldArr.Length; ++i)
            {
                if (Main.weldGet(new object[] { weldArr[i], "LABEL" }, ref _id))
                    swArtCb.Items.Insert(i, Main.msgGet(_id, _id));
            }

            if (mode == "SIMPLE")
            {
                _weldData.att_remove("ID");
                _weldData.att_remove("SUBTYPE");

                tabControl1.SelectedTab = simpleTab;
            }
            else if (mode == "QUALIFIED")
            {
                tabControl1.SelectedTab = qualifiedTab;

                _weldData.att_set("ID", old_id);                // current
                _weldData.att_set("SUBTYPE", old_id.ToString());
            }

            if (!cur_id_isset)                          // Simple
            {
                slideDp.Enabled = false;
                txtgenBtn.Visible = true;
            }
            else                                        // Qualified
            {
                slideDp.Enabled = true;
                txtgenBtn.Visible = false;
            }

            if (Main.acad_insunit() == lUnit.Unitless)
            {
                // no unit
                mm_1.Text = mm_2.Text = mm_3.Text = mm_4.Text = "";
            }
            else
            {
                mm_1.Text = mm_2.Text = mm_3.Text = mm_4.Text = "mm";
            }
        }

        void defaults()
        {
            m_defaults_is_running = true;

            object[] weldArr = new object[] { };

            Main.weldDir(ref weldArr, null);

            double b = 0;
            double bg = 0;
            double d = 0;
            double a = 0;
            string draw = "";

            int weld_id = 0;
            bool id_isset;

            string cons = "";
            Ename exit_seg = null;


            _weldData.att_get("B", ref b);
            _weldData.att_get("BG", ref bg);
            _weldData.att_get("D", ref d);
            _weldData.att_get("A", ref a);
            _weldData.att_get("DRAW", ref draw);
            id_isset = _weldData.att_get("ID", ref weld_id);            // weld type
            _weldData.att_get("CONS", ref cons);                        // construction
            _weldData.att_get("ORIG", ref exit_seg);                    // weld created from obj


            bTb.setVal(b);
            dTb.setVal(d);


            if (draw == "A")
            {
                arcRadio.Checked = true;
                bgTb.Enabled = true;
                bgTb.setVal(bg);
                aTb.Enabled = false;
                aTb.Text = "";
            }
            else if (draw == "L")
            {
                lineRadio.Checked = true;
                bgTb.Enabled = false;
                bgTb.Text = "";
                aTb.Enabled = false;
                aTb.Text = "";
            }
            else if (draw == "C")
            {
                crossRadio.Checked = true;
                bgTb.Enabled = false;
                bgTb.Text = "";
                aTb.Enabled = true;
                aTb.setVal(a);
            }

            string order = "";

            DataItem qry = _weldData.gen_from_cfg();
            string pos = Main.objKey(qry, 3);
            string att = Main.objKey(qry, 4);

            if (pos == att)
                _weldData.att_get("ORDER", ref order);
            else
                Ath.objOrderGet(att, ref order);

            _weldData.att_set("ORDER", order);


            string labelID = "";

            if (id_isset)
            {
                Main.weldGet(new object[] { weld_id.ToString(), "LABEL" }, ref labelID);
            }

            if (string.IsNullOrEmpty(order))
                _weldData.att_remove("ORDER");

            string curTabName = "";
            _weldData.att_get("MODE", ref curTabName);

            if (curTabName == "SIMPLE")
            {
                orderLbl2.Text = order;
            }
            else if (curTabName == "QUALIFIED")
            {
                orderLbl.Text = order;
            }
            else
            {
                orderLbl2.Text = orderLbl.Text = "";
            }

            if (id_isset)
            {
                if (swArtCb.SelectedIndex != -1 || curTabName != "")
                {
                    string sldQry = "";
                    Main.weldGet(new object[] { weld_id.ToString(), "SLIDE" }, ref sldQry);


                    string[] required = new string[] { };
                    string _s = "";

                    if (Main.weldGet(new object[] { weld_id.ToString(), "REQUIRED" }, ref _s))      // only one required weldtype
                        required = new string[] { _s };
                    else
                        Main.weldGet(new object[] { weld_id.ToString(), "REQUIRED" }, ref required);


                    string[] allowed = new string[] { };
                    if (Main.weldGet(new object[] { weld_id.ToString(), "ALLOWED" }, ref _s))       // only one allowed weldtype
                        allowed = new string[] { _s };
                    else
                        Main.weldGet(new object[] { weld_id.ToString(), "ALLOWED" }, ref allowed);


                    string[] breakings = new string[] { };
                    if (Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref _s))         // only one break type
                        breakings = new string[] { _s };
                    else
                        Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref breakings);


                    double s = b;       // initialize with b
                    _weldData.att_get("S", ref s);

                    bool absolute_measures = false;
                    _weldData.att_get("SA", ref absolute_measures);
                    absolute_measures = CplArray.Contains(required, "A") && CplArray.Contains(required, "Z") ? absolute_measures : false;

                    double l = -1.0;
                    _weldData.att_get("L", ref l);

                    if (l == -1.0 && CplArray.Contains(allowed, "L"))
                        l = s;

                    else if (!CplArray.Contains(required, "L") && !CplArray.Contains(allowed, "L") && !CplArray.Contains(breakings, "L"))
                        l = -1.0;

                    double e = -1.0;
                    _weldData.att_get("E", ref e);

                    if (e == -1.0 && CplArray.Contains(required, "E"))
                        e = 10 * s;

                    else if (!CplArray.Contains(required, "E") && !CplArray.Contains(allowed, "E") && !CplArray.Contains(breakings, "E"))
                        e = -1.0;


                    bool break_chk1 = l != -1.0 && e != -1.0 && breakings.Length > 0;
                    bool break_chk2 = CplArray.Contains(required, "E") && breakings.Length == 0;

                    string align = "";
                    _weldData.att_get("ALI", ref align);

                    align = CplArray.Contains(new string[] { "S", "C", "E" }, align) ? align : "C"; // fail save

                    e = break_chk1 || break_chk2 ? e : -1.0;

                    _weldData.att_set("S", s);
                    if (!absolute_measures)
                        _weldData.att_remove("SA");
                    else _weldData.att_set("SA", true);
                    if (l == -1.0)
                        _weldData.att_remove("L");
                    else _weldData.att_set("L", l);
                    if (e == -1.0)
                        _weldData.att_remove("E");
                    else _weldData.att_set("E", e);
                    _weldData.att_set("ALI", align);


                    sTb.setVal(s);

                    breakChk.Checked = break_chk1;
                    breakChk.Enabled = breakings.Length > 0;

                    if (CplArray.Contains(required, "A") && CplArray.Contains(required, "Z") && absolute_measures != false)
                    {
                        zLbl.Text = "a";
                        saRadio.Enabled = true;
                        saRadio.Checked = true;
                        szRadio.Enabled = true;
                    }
                    else if (CplArray.Contains(required, "A") && CplArray.Contains(required, "Z"))
                    {
                        zLbl.Text = "z";
                        saRadio.Enabled = true;
                        szRadio.Enabled = true;
                        szRadio.Checked = true;
                    }
                    else if (CplArray.Contains(required, "S"))
                    {
                        zLbl.Text = "s";
                        saRadio.Enabled = false;
                        szRadio.Enabled = false;
                    }
                    else
                    {
                        zLbl.Text = "d";
                        saRadio.Enabled = false;
                        szRadio.Enabled = false;
                    }


                    if (e == -1.0 || (!break_chk1 && !break_chk2))
                    {
                        eTb.Text = "";
                        eTb.Enabled = false;
                    }
                    else
                    {
                        eTb.Enabled = true;
                        eTb.setVal(e);
                    }


                    if (l == -1.0 || (!CplArray.Contains(breakings, "L") && !CplArray.Contains(allowed, "L")))
                    {
                        lTb.Text = "";
                        lTb.Enabled = false;
                    }
                    else
                    {
                        lTb.Enabled = true;
                        lTb.setVal(l);
                    }


                    startRadio.Checked = align == "S";
                    endRadio.Checked = align == "E";
                    centerRadio.Checked = align == "C";

                    startRadio.Enabled = endRadio.Enabled = centerRadio.Enabled = break_chk1 || e != -1.0;



                    // slide dialog
                    if (weldArr.Length > 0 && CplArray.Contains<object>(weldArr, weld_id.ToString()))
                        swArtCb.SelectedIndex = CplArray.IndexOf<object>(weldArr, weld_id.ToString());


                    slideDp.gdx().clear();

                    DataItem cur_weld_item = _weldData.gen_from_cfg(true);

                    // set qry name
                    string qry_name = sldQry.Replace("(" + weld_id.ToString() + ")", "") + ".slb";
                    if (!Main.cpl_file_find(qry_name, ref qry_name))
                        Main.cpl_file_find("ath_wlds.slb", ref qry_name);

                    slideDp.gdx().AddDisplayList(Main.gdxImageSld(weld_id.ToString(), qry_name, 0, cur_weld_item));

                    slideDp.zoomExtents();
                }
            }

            if (exit_seg != null)
            {
                nRadio.Enabled = false;
                pRadio.Enabled = false;
            }
            else
            {
                nRadio.Enabled = true;
                nRadio.Checked = ("N" == cons);
                pRadio.Enabled = true;
                pRadio.Checked = ("P" == cons);
            }

            // preset remove
            object[] objArr = new object[] { };
            Main.cfgDir(new object[] { "*ATH_OBJ_PROP*", "*WELD*" }, ref objArr);

            presetRemBtn.Enabled = objArr.Length > 0;


            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);

            m_defaults_is_running = false;
        }

        void arcRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("DRAW", "A");
            defaults();
        }

        void lineRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("DRAW", "L");
            defaults();
        }

        void crossRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("DRAW", "C");
            defaults();
        }

        void zbBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            m_ret = 2;
            Close();
        }

        void bTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double b = 0;

            _weldData.att_get("B", ref b);
            bTb.getVal(ref b);
            _weldData.att_set("B", b);

            defaults();
        }

        void bgTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double old_bf = 0;
            _weldData.att_get("BG", ref old_bf);            // bf old

            double new_bf = 0;
            bgTb.getVal(ref new_bf);                        // bf new

            old_bf = new_bf > 1.0 ? old_bf : new_bf;

            _weldData.att_set("BG", old_bf);

            defaults();
        }

        void aTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double a = 0;

            _weldData.att_get("A", ref a);                  // af old
            aTb.getVal(ref a);

            _weldData.att_set("A", a);

            defaults();
        }

        void dTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double d = 0;

            _weldData.att_get("D", ref d);                  // d old
            dTb.getVal(ref d);

            _weldData.att_set("D", d);

            defaults();
        }

        void layerBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            if (layerBtn.openDlg("WELD"))
                defaults();
        }

        void txtgenBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            txtgenBtn.openDlg("WELD");
        }

        void nRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("CONS", "N");
        }

        void pRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("CONS", "P");
        }

        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == simpleTab)
                _weldData.att_set("MODE", "SIMPLE");

            else if (tabControl1.SelectedTab == qualifiedTab)
                _weldData.att_set("MODE", "QUALIFIED");

            else if (tabControl1.SelectedTab == adminTab)
                _weldData.att_set("MODE", "ADMIN");

            defaults0();
            defaults();
        }

        void orderDefBtn2_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            DataItem data_info = _weldData.gen_from_cfg();

            string article = Ath.objOrderMenu(data_info);

            _weldData.att_set("ORDER", (article.Length > 0) ? article : null);
            orderLbl2.Text = article;
        }

        void swArtCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            object[] weldArr = new object[] { };
            Main.weldDir(ref weldArr, null);

            int index = swArtCb.SelectedIndex;

            string sID = "";
            if (weldArr.Length > 0)
                sID = (string)weldArr[index];

            _weldData.att_set("ID", Convert.ToInt32(sID));
            _weldData.att_set("SUBTYPE", sID);

            defaults();
        }

        void sTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double s = 0;
            _weldData.att_get("S", ref s);          // s old

            double nVal = s;
            sTb.getVal(ref nVal);                   // s new


            _weldData.att_set("S", nVal);

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void saRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_set("SA", true);
            zLbl.Text = "a";
        }

        void szRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            _weldData.att_remove("SA");
            zLbl.Text = "z";
        }

        void breakChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int weld_id = 0;
            _weldData.att_get("ID", ref weld_id);

            double s = 0;
            _weldData.att_get("S", ref s);

            string[] breakings = new string[] { };
            string _s = "";
            if (Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref _s))
                breakings = new string[] { _s };
            else
                Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref breakings);

            foreach (string breaking in breakings)
            {
                _s = breaking;

                if (breakChk.Checked)
                    _weldData.att_set(_s, 10.0 * s);
                else _weldData.att_remove(_s);
            }

            defaults();
        }

        void lTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double l = 0;
            _weldData.att_get("L", ref l);          // l old

            double nVal = l;
            lTb.getVal(ref nVal);                   // l new

            double s = 0;
            _weldData.att_get("S", ref s);

            nVal = Math.Max(nVal, s);
            lTb.setVal(nVal);

            _weldData.att_set("L", nVal);

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void eTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            double e0 = 0;
            _weldData.att_get("E", ref e0);         // e old

            double nVal = e0;
            eTb.getVal(ref nVal);                   // e new

            double s = 0;
            _weldData.att_get("S", ref s);

            nVal = Math.Max(nVal, s);
            eTb.setVal(nVal);

            _weldData.att_set("E", nVal);

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void startRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            _weldData.att_set("ALI", "S");
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void centerRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            _weldData.att_set("ALI", "C");
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void endRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);
            _weldData.att_set("ALI", "E");
            DataItem flags = new DataItem();
            if (id_isset)
                flags.set("COORD", 1);
            image(_weldData.gen_from_cfg(true), flags);
        }

        void orderDefBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            DataItem data_info = _weldData.gen_from_cfg();

            string article = Ath.objOrderMenu(data_info);

            _weldData.att_set("ORDER", article.Length > 0 ? article : null);
            orderLbl.Text = article;
        }

        void objectBtn_Click(object sender, EventArgs e)
        {
            m_ret = 3;
            Close();
        }

        void presetBtn_Click(object sender, EventArgs e)
        {
            Ath.ObjPresetSave("WELD", _weldData.gen_from_cfg(true));
            defaults();
        }

        void presetRemBtn_Click(object sender, EventArgs e)
        {
            if (Ath.ObjPresetRem("WELD") == 1)
            {
                string title = Main.msgGet("ATH_DCL_HLBZ_079", "Schweißnaht");       // title

                // removed
                title = title + '\n' + Main.msgGet("ATH_ELEM_049", "Voreinstellungen entfernt");

                MessageBox.Show(title, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            defaults();
        }

        void resetBtn_Click(object sender, EventArgs e)
        {
            _weldData.att_reset();

            int weld_id = 0;
            bool id_isset = _weldData.att_get("ID", ref weld_id);

            _weldData.att_set("MODE", id_isset ? "QUALIFIED" : "SIMPLE");

            defaults();
        }


        void image(DataItem gen, DataItem parm)
        {
            imgDp.gdx().clear();

            int cmode = 0;
            parm.get("CMODE", ref cmode);


            // default matrix
            Matrix3d mtx = new Matrix3d();
            if (!parm.get("MTX", ref mtx))
                mtx = mtx.setToIdentity();

            double b = 0;

            gen.get("B", ref b);

            // VERTEX ARRAY
            VertexArray vl = objWeldCalcVl();

            // ORIENTATION vector
            int[] orient = new[] { 0 };

            gen.set("VL", vl);          // temporary
            gen.set("ORIENT", orient);  // temporary

            // DRAW
            string draw = "";
            if (gen.get("DRAW", ref draw))
                gen.set("CONS", draw);


            gen.set("VL", vl);          // restore
            DataItem flags1 = new DataItem();
            flags1.set("CMODE", cmode);
            flags1.set("MTX", mtx);
            imgDp.gdx().AddDisplayList(Main.gdx_image_obj(gen, flags1));
            imgDp.zoomExtents();
        }

        VertexArray objWeldCalcVl()
        {
            // Extents
            double b = 0;
            _weldData.att_get("B", ref b);
            double bf = 0;
            _weldData.att_get("BG", ref bf);
            double d = 0;
            _weldData.att_get("D", ref d);
            double af = 0;
            _weldData.att_get("A", ref af);

            string cons = "";
            _weldData.att_get("CONS", ref cons);

            int weld_id = 0;
            bool id_is_set = _weldData.att_get("ID", ref weld_id);

            double length = 0;

            if (id_is_set)
            {
                string[] required = new string[] { };

                string _s = "";
                if (Main.weldGet(new object[] { weld_id.ToString(), "REQUIRED" }, ref _s))                       // only one required weldtype
                    required = new string[] { _s };
                else
                    Main.weldGet(new object[] { weld_id.ToString(), "REQUIRED" }, ref required);


                string[] allowed = new string[] { };
                if (Main.weldGet(new object[] { weld_id.ToString(), "ALLOWED" }, ref _s))                        // only one allowed weldtype
                    allowed = new string[] { _s };
                else
                    Main.weldGet(new object[] { weld_id.ToString(), "ALLOWED" }, ref allowed);


                string[] breakings = new string[] { };
                if (Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref _s))                          // only one break type
                    breakings = new string[] { _s };
                else
                    Main.weldGet(new object[] { weld_id.ToString(), "BREAK" }, ref breakings);


                double s = 0;
                _weldData.att_get("S", ref s);

                double l = -1.0;
                _weldData.att_get("L", ref l);
                if (l == -1.0 && CplArray.Contains(allowed, "L"))
                    l = s;

                double e = -1.0;
                _weldData.att_get("E", ref e);
                if (e == -1.0 && CplArray.Contains(required, "E"))
                    e = 10 * s;


                bool break_chk1 = l != -1.0 && e != -1.0 && breakings.Length > 0;
                bool break_chk2 = CplArray.Contains(required, "E") && breakings.Length == 0;

                if (break_chk2)
                    length = 2.2 * (e + (l != -1.0 ? l : b));
                else if (break_chk1)
                    length = 2.2 * (e + l);
                else length = 8.0 * b;
            }
            else length = 8.0 * b;


            // define extents
            var vl = new VertexArray(new Vertex(new Point3d(0, 0, 0), new Point3d(length, 0, 0)));

            return vl;
        }


        void slideDp_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
                return;

            string subtype = "";     // ID
            _weldData.att_get("SUBTYPE", ref subtype);

            string caption = Main.msgGet("ATH_DCL_HLBZ_079", "Schweissnaht");
            DlSlideDlg slideDlg = new DlSlideDlg(caption, Main.weldGet(null), subtype, "ATH_WELD");

            slideDlg.ShowDialog();

            if (slideDlg.m_ret == 1)
            {
                if (subtype != slideDlg._newSubtype)
                {
                    _weldData.att_set("ID", Convert.ToInt32(slideDlg._newSubtype));
                    _weldData.att_set("SUBTYPE", slideDlg._newSubtype);

                    defaults();
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code

        TabControl tabControl1;
        TabPage simpleTab;
        TabPage qualifiedTab;
        TabPage adminTab;

        GroupBox gb1;

        GroupBox gb6;
        RadioButton crossRadio;
        RadioButton lineRadio;
        RadioButton arcRadio;
        Label lbl6;
        Label lbl5;
        Label mm_1;
        Label lbl4;
        SolriNia.Controls.cplTextBox dTb;
        SolriNia.Controls.cplTextBox aTb;
        SolriNia.Controls.cplTextBox bgTb;
        SolriNia.Controls.cplTextBox bTb;
        Button zbBtn;

        SolriNia.Controls.CplTxtgenButton txtgenBtn;
        SolriNia.Controls.CplLayerButton layerBtn;

        RadioButton pRadio;
        RadioButton nRadio;


        GroupBox gb5;
        Label orderLbl2;
        Button orderDefBtn2;


        GroupBox gb2;
        ComboBox swArtCb;
        SolriNia.Controls.CplDisplayImage slideDp;

        GroupBox gb3;
        Label mm_4;
        Label mm_3;
        Label mm_2;
        Label zLbl;
        Label lbl1;
        CheckBox breakChk;
        Label lbl3;
        Label lbl2;
        SolriNia.Controls.cplTextBox eTb;
        SolriNia.Controls.cplTextBox lTb;
        SolriNia.Controls.cplTextBox sTb;
        RadioButton szRadio;
        RadioButton saRadio;

        GroupBox gb4;
        RadioButton endRadio;
        RadioButton centerRadio;
        RadioButton startRadio;

        Label orderLbl;
        Button orderDefBtn;


        Button presetRemBtn;
        Button resetBtn;
        Button presetBtn;
        Button objectBtn;

        AttributeMgr _weldData = new AttributeMgr("WELD");

        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WeldDlg));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.tabControl1 = new TabControl();
            this.simpleTab = new TabPage();
            this.gb5 = new GroupBox();
            this.orderLbl2 = new Label();
            this.orderDefBtn2 = new Button();
            this.qualifiedTab = new TabPage();
            this.orderLbl = new Label();
            this.orderDefBtn = new Button();
            this.gb4 = new GroupBox();
            this.endRadio = new RadioButton();
            this.centerRadio = new RadioButton();
            this.startRadio = new RadioButton();
            this.gb3 = new GroupBox();
            this.mm_4 = new Label();
            this.mm_3 = new Label();
            this.mm_2 = new Label();
            this.zLbl = new Label();
            this.lbl1 = new Label();
            this.breakChk = new CheckBox();
            this.lbl3 = new Label();
            this.lbl2 = new Label();
            this.eTb = new SolriNia.Controls.cplTextBox();
            this.lTb = new SolriNia.Controls.cplTextBox();
            this.sTb = new SolriNia.Controls.cplTextBox();
            this.szRadio = new RadioButton();
            this.saRadio = new RadioButton();
            this.gb2 = new GroupBox();
            this.slideDp = new SolriNia.Controls.CplDisplayImage();
            this.swArtCb = new ComboBox();
            this.adminTab = new TabPage();
            this.presetRemBtn = new Button();
            this.resetBtn = new Button();
            this.presetBtn = new Button();
            this.objectBtn = new Button();
            this.gb1 = new GroupBox();
            this.pRadio = new RadioButton();
            this.nRadio = new RadioButton();
            this.gb6 = new GroupBox();
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.layerBtn = new SolriNia.Controls.CplLayerButton();
            this.lbl6 = new Label();
            this.lbl5 = new Label();
            this.mm_1 = new Label();
            this.lbl4 = new Label();
            this.dTb = new SolriNia.Controls.cplTextBox();
            this.aTb = new SolriNia.Controls.cplTextBox();
            this.bgTb = new SolriNia.Controls.cplTextBox();
            this.bTb = new SolriNia.Controls.cplTextBox();
            this.zbBtn = new Button();
            this.crossRadio = new RadioButton();
            this.lineRadio = new RadioButton();
            this.arcRadio = new RadioButton();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.imgDp)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.simpleTab.SuspendLayout();
            this.gb5.SuspendLayout();
            this.qualifiedTab.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            ((ISupportInitialize)(this.slideDp)).BeginInit();
            this.adminTab.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(516, 540);
            this.panel4.TabIndex = 0;
            // 
            // imgDp
            // 
            this.imgDp.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(19, 37);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(334, 257);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.simpleTab);
            this.tabControl1.Controls.Add(this.qualifiedTab);
            this.tabControl1.Controls.Add(this.adminTab);
            this.tabControl1.Location = new System.Drawing.Point(359, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(387, 454);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // simpleTab
            // 
            this.simpleTab.Controls.Add(this.gb5);
            this.simpleTab.Location = new System.Drawing.Point(4, 22);
            this.simpleTab.Name = "simpleTab";
            this.simpleTab.Padding = new Padding(3);
            this.simpleTab.Size = new System.Drawing.Size(379, 428);
            this.simpleTab.TabIndex = 0;
            this.simpleTab.Text = "Einfach";
            this.simpleTab.UseVisualStyleBackColor = true;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.orderLbl2);
            this.gb5.Controls.Add(this.orderDefBtn2);
            this.gb5.Location = new System.Drawing.Point(6, 16);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(367, 62);
            this.gb5.TabIndex = 3;
            this.gb5.TabStop = false;
            this.gb5.Text = "Eigenschaften";
            // 
            // orderLbl2
            // 
            this.orderLbl2.Location = new System.Drawing.Point(157, 27);
            this.orderLbl2.Name = "orderLbl2";
            this.orderLbl2.Size = new System.Drawing.Size(170, 13);
            this.orderLbl2.TabIndex = 1;
            this.orderLbl2.Text = "123";
            // 
            // orderDefBtn2
            // 
            this.orderDefBtn2.Location = new System.Drawing.Point(21, 22);
            this.orderDefBtn2.Name = "orderDefBtn2";
            this.orderDefBtn2.Size = new System.Drawing.Size(105, 23);
            this.orderDefBtn2.TabIndex = 0;
            this.orderDefBtn2.Tag = "";
            this.orderDefBtn2.Text = "Artikel...";
            this.orderDefBtn2.UseVisualStyleBackColor = true;
            this.orderDefBtn2.Click += new EventHandler(this.orderDefBtn2_Click);
            // 
            // qualifiedTab
            // 
            this.qualifiedTab.Controls.Add(this.orderLbl);
            this.qualifiedTab.Controls.Add(this.orderDefBtn);
            this.qualifiedTab.Controls.Add(this.gb4);
            this.qualifiedTab.Controls.Add(this.gb3);
            this.qualifiedTab.Controls.Add(this.gb2);
            this.qualifiedTab.Location = new System.Drawing.Point(4, 22);
            this.qualifiedTab.Name = "qualifiedTab";
            this.qualifiedTab.Padding = new Padding(3);
            this.qualifiedTab.Size = new System.Drawing.Size(379, 428);
            this.qualifiedTab.TabIndex = 1;
            this.qualifiedTab.Text = "Erweitert";
            this.qualifiedTab.UseVisualStyleBackColor = true;
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(144, 360);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(25, 13);
            this.orderLbl.TabIndex = 4;
            this.orderLbl.Text = "123";
            // 
            // orderDefBtn
            // 
            this.orderDefBtn.Location = new System.Drawing.Point(6, 355);
            this.orderDefBtn.Name = "orderDefBtn";
            this.orderDefBtn.Size = new System.Drawing.Size(105, 23);
            this.orderDefBtn.TabIndex = 3;
            this.orderDefBtn.Tag = "";
            this.orderDefBtn.Text = "Artikel...";
            this.orderDefBtn.UseVisualStyleBackColor = true;
            this.orderDefBtn.Click += new EventHandler(this.orderDefBtn_Click);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.endRadio);
            this.gb4.Controls.Add(this.centerRadio);
            this.gb4.Controls.Add(this.startRadio);
            this.gb4.Location = new System.Drawing.Point(6, 288);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(367, 54);
            this.gb4.TabIndex = 2;
            this.gb4.TabStop = false;
            this.gb4.Text = "Ausrichtung";
            // 
            // endRadio
            // 
            this.endRadio.AutoSize = true;
            this.endRadio.Location = new System.Drawing.Point(250, 27);
            this.endRadio.Name = "endRadio";
            this.endRadio.Size = new System.Drawing.Size(50, 17);
            this.endRadio.TabIndex = 22;
            this.endRadio.TabStop = true;
            this.endRadio.Text = "Ende";
            this.endRadio.UseVisualStyleBackColor = true;
            this.endRadio.Click += new EventHandler(this.endRadio_Click);
            // 
            // centerRadio
            // 
            this.centerRadio.AutoSize = true;
            this.centerRadio.Location = new System.Drawing.Point(121, 27);
            this.centerRadio.Name = "centerRadio";
            this.centerRadio.Size = new System.Drawing.Size(64, 17);
            this.centerRadio.TabIndex = 21;
            this.centerRadio.TabStop = true;
            this.centerRadio.Text = "Zentriert";
            this.centerRadio.UseVisualStyleBackColor = true;
            this.centerRadio.Click += new EventHandler(this.centerRadio_Click);
            // 
            // startRadio
            // 
            this.startRadio.AutoSize = true;
            this.startRadio.Location = new System.Drawing.Point(9, 27);
            this.startRadio.Name = "startRadio";
            this.startRadio.Size = new System.Drawing.Size(47, 17);
            this.startRadio.TabIndex = 20;
            this.startRadio.TabStop = true;
            this.startRadio.Text = "Start";
            this.startRadio.UseVisualStyleBackColor = true;
            this.startRadio.Click += new EventHandler(this.startRadio_Click);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.mm_4);
            this.gb3.Controls.Add(this.mm_3);
            this.gb3.Controls.Add(this.mm_2);
            this.gb3.Controls.Add(this.zLbl);
            this.gb3.Controls.Add(this.lbl1);
            this.gb3.Controls.Add(this.breakChk);
            this.gb3.Controls.Add(this.lbl3);
            this.gb3.Controls.Add(this.lbl2);
            this.gb3.Controls.Add(this.eTb);
            this.gb3.Controls.Add(this.lTb);
            this.gb3.Controls.Add(this.sTb);
            this.gb3.Controls.Add(this.szRadio);
            this.gb3.Controls.Add(this.saRadio);
            this.gb3.Location = new System.Drawing.Point(6, 125);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(367, 157);
            this.gb3.TabIndex = 1;
            this.gb3.TabStop = false;
            this.gb3.Text = "Abmaße";
            // 
            // mm_4
            // 
            this.mm_4.AutoSize = true;
            this.mm_4.Location = new System.Drawing.Point(233, 130);
            this.mm_4.Name = "mm_4";
            this.mm_4.Size = new System.Drawing.Size(23, 13);
            this.mm_4.TabIndex = 33;
            this.mm_4.Text = "mm";
            // 
            // mm_3
            // 
            this.mm_3.AutoSize = true;
            this.mm_3.Location = new System.Drawing.Point(233, 102);
            this.mm_3.Name = "mm_3";
            this.mm_3.Size = new System.Drawing.Size(23, 13);
            this.mm_3.TabIndex = 32;
            this.mm_3.Text = "mm";
            // 
            // mm_2
            // 
            this.mm_2.AutoSize = true;
            this.mm_2.Location = new System.Drawing.Point(233, 26);
            this.mm_2.Name = "mm_2";
            this.mm_2.Size = new System.Drawing.Size(23, 13);
            this.mm_2.TabIndex = 31;
            this.mm_2.Text = "mm";
            // 
            // zLbl
            // 
            this.zLbl.AutoSize = true;
            this.zLbl.Location = new System.Drawing.Point(109, 26);
            this.zLbl.Name = "zLbl";
            this.zLbl.Size = new System.Drawing.Size(12, 13);
            this.zLbl.TabIndex = 30;
            this.zLbl.Text = "s";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(6, 26);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(53, 13);
            this.lbl1.TabIndex = 29;
            this.lbl1.Text = "Nennmaß";
            // 
            // breakChk
            // 
            this.breakChk.AutoSize = true;
            this.breakChk.Location = new System.Drawing.Point(9, 72);
            this.breakChk.Name = "breakChk";
            this.breakChk.Size = new System.Drawing.Size(91, 17);
            this.breakChk.TabIndex = 28;
            this.breakChk.Text = "Unterbrochen";
            this.breakChk.UseVisualStyleBackColor = true;
            this.breakChk.CheckedChanged += new EventHandler(this.breakChk_CheckedChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(6, 130);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(46, 13);
            this.lbl3.TabIndex = 27;
            this.lbl3.Text = "Abstand";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(6, 102);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(37, 13);
            this.lbl2.TabIndex = 26;
            this.lbl2.Text = "Länge";
            // 
            // eTb
            // 
            this.eTb.Location = new System.Drawing.Point(141, 127);
            this.eTb.Name = "eTb";
            this.eTb.Size = new System.Drawing.Size(85, 20);
            this.eTb.TabIndex = 24;
            this.eTb.TextAlign = HorizontalAlignment.Center;
            this.eTb.Validating += new CancelEventHandler(this.eTb_Validating);
            // 
            // lTb
            // 
            this.lTb.Location = new System.Drawing.Point(141, 99);
            this.lTb.Name = "lTb";
            this.lTb.Size = new System.Drawing.Size(85, 20);
            this.lTb.TabIndex = 23;
            this.lTb.TextAlign = HorizontalAlignment.Center;
            this.lTb.Validating += new CancelEventHandler(this.lTb_Validating);
            // 
            // sTb
            // 
            this.sTb.Location = new System.Drawing.Point(141, 23);
            this.sTb.Name = "sTb";
            this.sTb.Size = new System.Drawing.Size(85, 20);
            this.sTb.TabIndex = 20;
            this.sTb.TextAlign = HorizontalAlignment.Center;
            this.sTb.Validating += new CancelEventHandler(this.sTb_Validating);
            // 
            // szRadio
            // 
            this.szRadio.AutoSize = true;
            this.szRadio.Location = new System.Drawing.Point(220, 49);
            this.szRadio.Name = "szRadio";
            this.szRadio.Size = new System.Drawing.Size(30, 17);
            this.szRadio.TabIndex = 19;
            this.szRadio.TabStop = true;
            this.szRadio.Text = "z";
            this.szRadio.UseVisualStyleBackColor = true;
            this.szRadio.Click += new EventHandler(this.szRadio_Click);
            // 
            // saRadio
            // 
            this.saRadio.AutoSize = true;
            this.saRadio.Location = new System.Drawing.Point(112, 49);
            this.saRadio.Name = "saRadio";
            this.saRadio.Size = new System.Drawing.Size(31, 17);
            this.saRadio.TabIndex = 18;
            this.saRadio.TabStop = true;
            this.saRadio.Text = "a";
            this.saRadio.UseVisualStyleBackColor = true;
            this.saRadio.Click += new EventHandler(this.saRadio_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.slideDp);
            this.gb2.Controls.Add(this.swArtCb);
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(367, 113);
            this.gb2.TabIndex = 0;
            this.gb2.TabStop = false;
            this.gb2.Text = "Art";
            // 
            // slideDp
            // 
            this.slideDp.BackColor = System.Drawing.SystemColors.Control;
            this.slideDp.BorderStyle = BorderStyle.FixedSingle;
            this.slideDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.slideDp.Location = new System.Drawing.Point(189, 19);
            this.slideDp.Name = "slideDp";
            this.slideDp.Size = new System.Drawing.Size(172, 81);
            this.slideDp.TabIndex = 8;
            this.slideDp.TabStop = false;
            this.slideDp.Click += new EventHandler(this.slideDp_Click);
            // 
            // swArtCb
            // 
            this.swArtCb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.swArtCb.FormattingEnabled = true;
            this.swArtCb.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.swArtCb.Location = new System.Drawing.Point(6, 19);
            this.swArtCb.Name = "swArtCb";
            this.swArtCb.Size = new System.Drawing.Size(167, 21);
            this.swArtCb.TabIndex = 7;
            this.swArtCb.SelectedIndexChanged += new EventHandler(this.swArtCb_SelectedIndexChanged);
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.presetRemBtn);
            this.adminTab.Controls.Add(this.resetBtn);
            this.adminTab.Controls.Add(this.presetBtn);
            this.adminTab.Controls.Add(this.objectBtn);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new Padding(3);
            this.adminTab.Size = new System.Drawing.Size(379, 428);
            this.adminTab.TabIndex = 2;
            this.adminTab.Text = "Verwaltung";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // presetRemBtn
            // 
            this.presetRemBtn.Location = new System.Drawing.Point(231, 211);
            this.presetRemBtn.Name = "presetRemBtn";
            this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
            this.presetRemBtn.TabIndex = 13;
            this.presetRemBtn.Text = "Vorgabe entfernen";
            this.presetRemBtn.UseVisualStyleBackColor = true;
            this.presetRemBtn.Click += new EventHandler(this.presetRemBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(231, 240);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(120, 23);
            this.resetBtn.TabIndex = 14;
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new EventHandler(this.resetBtn_Click);
            // 
            // presetBtn
            // 
            this.presetBtn.Location = new System.Drawing.Point(231, 182);
            this.presetBtn.Name = "presetBtn";
            this.presetBtn.Size = new System.Drawing.Size(120, 23);
            this.presetBtn.TabIndex = 12;
            this.presetBtn.Text = "Als Vorgabe";
            this.presetBtn.UseVisualStyleBackColor = true;
            this.presetBtn.Click += new EventHandler(this.presetBtn_Click);
            // 
            // objectBtn
            // 
            this.objectBtn.Location = new System.Drawing.Point(231, 153);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(120, 23);
            this.objectBtn.TabIndex = 11;
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.UseVisualStyleBackColor = true;
            this.objectBtn.Click += new EventHandler(this.objectBtn_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gb1.Controls.Add(this.pRadio);
            this.gb1.Controls.Add(this.nRadio);
            this.gb1.Location = new System.Drawing.Point(19, 475);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(722, 50);
            this.gb1.TabIndex = 3;
            this.gb1.TabStop = false;
            this.gb1.Text = "Konstruktion";
            // 
            // pRadio
            // 
            this.pRadio.AutoSize = true;
            this.pRadio.Location = new System.Drawing.Point(382, 19);
            this.pRadio.Name = "pRadio";
            this.pRadio.Size = new System.Drawing.Size(78, 17);
            this.pRadio.TabIndex = 3;
            this.pRadio.TabStop = true;
            this.pRadio.Text = "Objektwahl";
            this.pRadio.UseVisualStyleBackColor = true;
            this.pRadio.Click += new EventHandler(this.pRadio_Click);
            // 
            // nRadio
            // 
            this.nRadio.AutoSize = true;
            this.nRadio.Location = new System.Drawing.Point(186, 19);
            this.nRadio.Name = "nRadio";
            this.nRadio.Size = new System.Drawing.Size(58, 17);
            this.nRadio.TabIndex = 2;
            this.nRadio.TabStop = true;
            this.nRadio.Text = "Normal";
            this.nRadio.UseVisualStyleBackColor = true;
            this.nRadio.Click += new EventHandler(this.nRadio_Click);
            // 
            // gb6
            // 
            this.gb6.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gb6.Controls.Add(this.txtgenBtn);
            this.gb6.Controls.Add(this.layerBtn);
            this.gb6.Controls.Add(this.lbl6);
            this.gb6.Controls.Add(this.lbl5);
            this.gb6.Controls.Add(this.mm_1);
            this.gb6.Controls.Add(this.lbl4);
            this.gb6.Controls.Add(this.dTb);
            this.gb6.Controls.Add(this.aTb);
            this.gb6.Controls.Add(this.bgTb);
            this.gb6.Controls.Add(this.bTb);
            this.gb6.Controls.Add(this.zbBtn);
            this.gb6.Controls.Add(this.crossRadio);
            this.gb6.Controls.Add(this.lineRadio);
            this.gb6.Controls.Add(this.arcRadio);
            this.gb6.Location = new System.Drawing.Point(19, 300);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(334, 169);
            this.gb6.TabIndex = 4;
            this.gb6.TabStop = false;
            this.gb6.Text = "Darstellung";
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.txtgenBtn.Location = new System.Drawing.Point(268, 114);
            this.txtgenBtn.Margin = new Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.txtgenBtn.TabIndex = 19;
            this.txtgenBtn.Tag = "txtgenBtn";
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new EventHandler(this.txtgenBtn_Click);
            // 
            // layerBtn
            // 
            this.layerBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.layerBtn.Location = new System.Drawing.Point(268, 72);
            this.layerBtn.Margin = new Padding(1);
            this.layerBtn.Name = "layerBtn";
            this.layerBtn.Size = new System.Drawing.Size(40, 40);
            this.layerBtn.TabIndex = 18;
            this.layerBtn.Tag = "layerBtn";
            this.layerBtn.UseVisualStyleBackColor = true;
            this.layerBtn.Click += new EventHandler(this.layerBtn_Click);
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(22, 138);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(78, 13);
            this.lbl6.TabIndex = 17;
            this.lbl6.Text = "Abstandsfaktor";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(22, 110);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(67, 13);
            this.lbl5.TabIndex = 16;
            this.lbl5.Text = "Breitenfaktor";
            // 
            // mm_1
            // 
            this.mm_1.Location = new System.Drawing.Point(248, 52);
            this.mm_1.Name = "mm_1";
            this.mm_1.Size = new System.Drawing.Size(35, 13);
            this.mm_1.TabIndex = 15;
            this.mm_1.Text = "mm";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(22, 81);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(70, 13);
            this.lbl4.TabIndex = 14;
            this.lbl4.Tag = "";
            this.lbl4.Text = "Ausbuchtung";
            // 
            // dTb
            // 
            this.dTb.Location = new System.Drawing.Point(157, 135);
            this.dTb.Name = "dTb";
            this.dTb.Size = new System.Drawing.Size(85, 20);
            this.dTb.TabIndex = 13;
            this.dTb.TextAlign = HorizontalAlignment.Center;
            this.dTb.Validating += new CancelEventHandler(this.dTb_Validating);
            // 
            // aTb
            // 
            this.aTb.Location = new System.Drawing.Point(157, 107);
            this.aTb.Name = "aTb";
            this.aTb.Size = new System.Drawing.Size(85, 20);
            this.aTb.TabIndex = 12;
            this.aTb.TextAlign = HorizontalAlignment.Center;
            this.aTb.Validating += new CancelEventHandler(this.aTb_Validating);
            // 
            // bgTb
            // 
            this.bgTb.Location = new System.Drawing.Point(157, 78);
            this.bgTb.Name = "bgTb";
            this.bgTb.Size = new System.Drawing.Size(85, 20);
            this.bgTb.TabIndex = 11;
            this.bgTb.TextAlign = HorizontalAlignment.Center;
            this.bgTb.Validating += new CancelEventHandler(this.bgTb_Validating);
            // 
            // bTb
            // 
            this.bTb.Location = new System.Drawing.Point(157, 49);
            this.bTb.Name = "bTb";
            this.bTb.Size = new System.Drawing.Size(85, 20);
            this.bTb.TabIndex = 9;
            this.bTb.TextAlign = HorizontalAlignment.Center;
            this.bTb.Validating += new CancelEventHandler(this.bTb_Validating);
            // 
            // zbBtn
            // 
            this.zbBtn.Location = new System.Drawing.Point(25, 47);
            this.zbBtn.Name = "zbBtn";
            this.zbBtn.Size = new System.Drawing.Size(105, 23);
            this.zbBtn.TabIndex = 10;
            this.zbBtn.Tag = "";
            this.zbBtn.Text = "Breite <";
            this.zbBtn.UseVisualStyleBackColor = true;
            this.zbBtn.Click += new EventHandler(this.zbBtn_Click);
            // 
            // crossRadio
            // 
            this.crossRadio.AutoSize = true;
            this.crossRadio.Location = new System.Drawing.Point(247, 19);
            this.crossRadio.Name = "crossRadio";
            this.crossRadio.Size = new System.Drawing.Size(52, 17);
            this.crossRadio.TabIndex = 2;
            this.crossRadio.TabStop = true;
            this.crossRadio.Text = "Kreuz";
            this.crossRadio.UseVisualStyleBackColor = true;
            this.crossRadio.Click += new EventHandler(this.crossRadio_Click);
            // 
            // lineRadio
            // 
            this.lineRadio.AutoSize = true;
            this.lineRadio.Location = new System.Drawing.Point(133, 19);
            this.lineRadio.Name = "lineRadio";
            this.lineRadio.Size = new System.Drawing.Size(47, 17);
            this.lineRadio.TabIndex = 1;
            this.lineRadio.TabStop = true;
            this.lineRadio.Text = "Linie";
            this.lineRadio.UseVisualStyleBackColor = true;
            this.lineRadio.Click += new EventHandler(this.lineRadio_Click);
            // 
            // arcRadio
            // 
            this.arcRadio.AutoSize = true;
            this.arcRadio.Location = new System.Drawing.Point(25, 19);
            this.arcRadio.Name = "arcRadio";
            this.arcRadio.Size = new System.Drawing.Size(56, 17);
            this.arcRadio.TabIndex = 0;
            this.arcRadio.TabStop = true;
            this.arcRadio.Text = "Bogen";
            this.arcRadio.UseVisualStyleBackColor = true;
            this.arcRadio.Click += new EventHandler(this.arcRadio_Click);
            // 
            // WeldDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 572);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gb6);
            this.Controls.Add(this.gb1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(769, 610);
            this.Name = "WeldDlg";
            this.Text = "Schweißnaht";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.gb6, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((ISupportInitialize)(this.imgDp)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.simpleTab.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.qualifiedTab.ResumeLayout(false);
            this.qualifiedTab.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            ((ISupportInitialize)(this.slideDp)).EndInit();
            this.adminTab.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
