/*
 * Holds the part of the static-analysis dialog that turns the current model in m_current_statik
 * into what the user sees and keeps. CheckUnit sets m_dlg_darstellung, and setRscMAP, createUser
 * and the support-length column depend on it. The grid fill methods read supports and loads from
 * the model by index and write them into three grids. The popup-close handlers reselect the last
 * edited row and redraw the preview through DrawCurrentStatik. saveEditObj writes the model and
 * its result list into a selected drawing object, and isStatikvalid checks supports and beam
 * length.
 */
using DalreLor;
using System;
using System.Windows.Forms;
using System.Drawing;

using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Interfaces;

using SolriNia.Models.Static;
using SolriNia.Properties;

namespace SolriNia.Dialoge
{
    public partial class StatikDlg : CplForm
    {
        /// <summary>
        /// Scales an image to the given width and keeps the aspect ratio. For example, a 34×20
        /// source with width 17 gives a factor of 0.5 and an output of 17×10. The caller owns the
        /// returned bitmap, and the source image is left as it is.
        /// </summary>
        private static Bitmap ResizeMe(System.Drawing.Image srcImg, double dblWidth)
        {
            // The factor is derived from the width alone, so the same factor applied to the height
            // keeps the proportions.
            double sngfactor = dblWidth / (double)srcImg.Width;
            double dblHeight = sngfactor * srcImg.Height;

            // Both sizes are truncated by the int cast, so a computed height of 12.8 becomes 12
            // pixels.
            Bitmap outputImage = new Bitmap((int)dblWidth, (int)dblHeight);

            //moderne Auflösung
            using (Graphics gr = Graphics.FromImage(outputImage))
            {
                // Bicubic interpolation keeps the small icons smooth when they are scaled down;
                // DrawImage then stretches the whole source into the target rectangle.
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gr.DrawImage(srcImg, new System.Drawing.Rectangle(0, 0, (int)dblWidth, (int)dblHeight));
            }
            return outputImage;
        }

        /// <summary>
        /// Picks metric or imperial display from the drawing unit. Inch, foot, mile, microinch, mil
        /// and yard give 1. Millimeter, centimeter, meter, kilometer and any unit not listed give
        /// 0.
        /// </summary>
        private void CheckUnit(DalreLor.lUnit currentacadunit)
        {
            //m_dlg_darstellung m_dlgeinheiten_laenge m_dlgeinheiten_durchbiegung
            switch (currentacadunit)
            {
                case lUnit.kInch:
                    m_dlg_darstellung = 1;
                    break;
                case lUnit.kFoot:
                    m_dlg_darstellung = 1;
                    break;
                case lUnit.kMile:
                    m_dlg_darstellung = 1;
                    break;
                case lUnit.kMillimeter:
                    m_dlg_darstellung = 0;
                    break;
                case lUnit.kCentimeter:
                    m_dlg_darstellung = 0;
                    break;
                case lUnit.kMeter:
                    m_dlg_darstellung = 0;
                    break;
                case lUnit.kKilometer:
                    m_dlg_darstellung = 0;
                    break;
                case lUnit.kMicroinch:
                    m_dlg_darstellung = 1;
                    break;
                case lUnit.kMil:
                    m_dlg_darstellung = 1;
                    break;
                case lUnit.kYard:
                    m_dlg_darstellung = 1;
                    break;
                default:
                    m_dlg_darstellung = 0;
                    break;
            }

            // Mode 0 shows lengths in meters and deflection in millimeters. Any other mode uses
            // feet and inches.
            if (m_dlg_darstellung == 0)
            {
                //"meter"
                m_dlgeinheiten_laenge = lUnit.kMeter;
                //"millimeter"
                m_dlgeinheiten_durchbiegung = lUnit.kMillimeter;
            }
            else
            {
                //"foot" 
                m_dlgeinheiten_laenge = lUnit.kFoot;
                //"inch"
                m_dlgeinheiten_durchbiegung = lUnit.kInch;
            }
        }

        /// <summary>
        /// Rows are overwritten in place by index rather than cleared, so selection and layout of
        /// existing rows stay put. RemoveLinesFrom then drops rows left over from a longer earlier
        /// list. For example, 3 rows before and 2 supports now removes row 2.
        /// </summary>
        private void StatikDlg_AddSupportToDatagridview()
        {
            int anzahl = m_current_statik.getSupport();

            for (int i = 0; i < anzahl; i++)
            {
                // getSupport fills the new object through ref, and support.get then overwrites the
                // local defaults below with the stored name, position and type.
                ATH_STD_Support support = new ATH_STD_Support();
                m_current_statik.getSupport(i, ref support);

                string bezeichnung = "";
                double x = 0.0;
                support_type typ = support_type.fest;
                support.get(ref bezeichnung, ref x, ref typ);

                Image img = null;
                string type = "";

                // Only support_type.fest counts as clamped; every other type is shown with the
                // localized pinned text.
                if (typ == support_type.fest)
                {
                    img = Resources.STIK_Support_fix;
                    img = ResizeMe(img, 17);

                    type = DalreLor.Main.msgGet("ATH_FS_STATIK_030", "eingespannt");
                }
                else
                {
                    img = Resources.STIK_Support_pinned;
                    img = ResizeMe(img, 17);

                    type = DalreLor.Main.msgGet("ATH_FS_STATIK_031", "gelenkig");
                }

                // The row carries name, position and the localized type text, in that column
                // order.
                cplDataGridView1_Support.UpdateLine(i, new object[] { bezeichnung, x, type});



                // Column 1 holds the position. It is made editable first so a row reused from an
                // Euler run does not stay locked, and it is then locked again when m_euler is 1.
                cplDataGridView1_Support.setReadOnly(i, 1, false);

                if (m_current_statik.m_euler == 1)
                {
                    cplDataGridView1_Support.setReadOnly(i, 1, true);
                }
            }

            cplDataGridView1_Support.RemoveLinesFrom(anzahl);
        }

        /// <summary>
        /// Rebuilds the three load grids from scratch and sorts loads by type. Point loads go to
        /// cplDataGridView1_Load, asymmetric loads go to cplDataGridView1_Verteilte, and all other
        /// distributed types go to cplDataGridView1_Trapezlasten. Each grid has its own row
        /// counter, so a load's grid row differs from its model index.
        /// </summary>
        private void StatikDlg_AddLoadToDatagridview()
        { 
            // m_first is held at true while rows are written and is set back to its earlier value
            // at the end.
            bool lastState = m_first;
            m_first = true;
         
            int counter_punktlast = 0;
            int counter_verteilte = 0;
            int counter_trapez = 0;

            // Unlike the support grid, these grids are emptied first, because one model list is
            // spread over three grids and old rows could otherwise remain in any of them.
            cplDataGridView1_Load.Rows.Clear();
            cplDataGridView1_Verteilte.Rows.Clear();
            cplDataGridView1_Trapezlasten.Rows.Clear();

            int anzahl = m_current_statik.getLoad();

            for (int i = 0; i < anzahl; i++)
            {
                ATH_STD_Load load = new ATH_STD_Load();
                m_current_statik.getLoad(i, ref load);

                string bezeichnung = "";
                double x = 0.0;
                Lastfall typ = Lastfall.Punktlast;
                Lastart art = Lastart.Nutzlast;
                double q0 = 0.0;
                double qvorn = 0.0;
                double voffset_start = 0.0;
                double qnach = 0.0;
                double voffset_end = 0.0;
                load.getLoad(ref bezeichnung, ref typ, ref x, ref q0,
                              ref qvorn, ref art, ref voffset_start,
                              ref qnach);




                // For asymmetric loads, the value returned in qnach is the end offset. It moves to
                // voffset_end, is converted through setDistributed, and qnach is zeroed.
                if (typ == Lastfall.Asymmetrisch)
                {
                    voffset_end = qnach;
                    qnach = 0.0;
                    setDistributed(ref voffset_end);
                }


                Image img = null;
                // Picks the 17-pixel-wide icon for the load type. Only the point-load row below
                // places the icon into a grid cell.
                switch (typ)
                {
                    case Lastfall.Punktlast:
                        img = Resources.STIK_Fall_Punkt;
                        img = ResizeMe(img, 17);
                        break;
                    case Lastfall.VerteilteLast:
                        img = Resources.STIK_Fall_Verteilt;
                        img = ResizeMe(img, 17);
                        DalreLor.Main.msgGet("ATH_FS_STATIK_057", "Verteilte");
                        break;
                    case Lastfall.Dreieckslast:
                        img = Resources.STIK_Fall_Dreieck;
                        img = ResizeMe(img, 17);
                        DalreLor.Main.msgGet("ATH_FS_STATIK_058", "Dreieck");
                        break;
                    case Lastfall.Trapezlast:
                        img = Resources.STIK_Fall_Trapez;
                        img = ResizeMe(img, 17);
                        DalreLor.Main.msgGet("ATH_FS_STATIK_059", "Trapez"); 
                        break;
                    case Lastfall.Asymmetrisch:
                        img = Resources.STIK_Fall_Asymmetrisch;
                        img = ResizeMe(img, 17);
                        DalreLor.Main.msgGet("ATH_FS_STATIK_111", "Asymmetrisch");
                        break;
                }

                string nutzlast = "";
                // Dauerlast shows the text in m_loaddauer. Every other load kind shows m_loadnutz.
                if (art == Lastart.Dauerlast)
                {
                    nutzlast = m_loaddauer;
                }
                else
                {
                    nutzlast = m_loadnutz;
                }

                // A point load's magnitude in qvorn is converted with setForce before display.
                // Column 1 is the icon and always stays read-only, and column 2 is the position,
                // locked only in Euler mode.
                if (typ == Lastfall.Punktlast)
                {
                    setForce(ref qvorn);

                    cplDataGridView1_Load.UpdateLine(counter_punktlast, new object[] {  bezeichnung, img,  x, qvorn, nutzlast});
                    cplDataGridView1_Load.setReadOnly(counter_punktlast, 1, true);
                    cplDataGridView1_Load.setReadOnly(counter_punktlast, 2, false);

                    if (m_current_statik.m_euler == 1)
                    {
                        cplDataGridView1_Load.setReadOnly(counter_punktlast, 2, true);

                    }

                    counter_punktlast ++;
                }    
                else
                {
                    // Distributed loads convert their magnitude with setDistributed instead of
                    // setForce.
                    setDistributed(ref qvorn);
                    

                    if (typ == Lastfall.Asymmetrisch)
                    {
                        // The asymmetric row lists start offset, magnitude and end offset.
                        cplDataGridView1_Verteilte.UpdateLine(counter_verteilte, new object[] { bezeichnung, x, voffset_start, qvorn, voffset_end, nutzlast });
                        counter_verteilte += 1;
                    }
                    else
                    {
                        // Other distributed rows list start offset, start magnitude and end
                        // magnitude.
                        cplDataGridView1_Trapezlasten.UpdateLine(counter_trapez, new object[] { bezeichnung, x, voffset_start, qvorn, qnach, nutzlast });
                        counter_trapez += 1;                        
                    }

                    
                }

             }

            m_first = lastState;
        }
        /// <summary>
        /// Registers each control's message key and fallback text, and upd("RSC") applies them to
        /// the controls. It then places the load-case label and composes labels that carry a unit
        /// suffix. Those suffixes depend on m_dlg_darstellung and m_euler, which must be set before
        /// this runs.
        /// </summary>
        void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(label_balken_laenge.Name, "ATH_FS_STATIK_032", "Länge"));
            RSC_MAP.Add(new CtrlResourceItem("ST_PD_Balken", "ATH_FS_STATIK_033", "Balken"));
            RSC_MAP.Add(new CtrlResourceItem("ST_PD_Trapezlasten", "ATH_FS_STATIK_188", "Strecklasten (gleich / Trapez )"));
            RSC_MAP.Add(new CtrlResourceItem("btn_bst", "ATH_FS_STATIK_034", "Material..."));
            RSC_MAP.Add(new CtrlResourceItem(Label_E_modul.Name, "ATH_FS_STATIK_035", "E-Modul"));
            RSC_MAP.Add(new CtrlResourceItem(Label_B_Sigma.Name, "ATH_FS_STATIK_036", "Festigkeit(Sigma zul.)"));
            RSC_MAP.Add(new CtrlResourceItem(button_B_Querschnitt.Name, "ATH_FS_STATIK_037", "Querschnitt ..."));

            RSC_MAP.Add(new CtrlResourceItem(Label_B_Ix.Name, "ATH_FS_STATIK_038", "Ix"));
            RSC_MAP.Add(new CtrlResourceItem(Label_B_Wx.Name, "ATH_FS_STATIK_039", "Wx"));
          
            RSC_MAP.Add(new CtrlResourceItem("ST_PD_Lasten", "ATH_FS_STATIK_040", "Punktlasten"));
            RSC_MAP.Add(new CtrlResourceItem("ST_PD_VerteilteLasten", "ATH_FS_STATIK_139", "geneigte Strecklasten"));
         
            RSC_MAP.Add(new CtrlResourceItem("ST_PD_Parameter", "ATH_FS_STATIK_175", "Berechnungsparameter"));
            
            RSC_MAP.Add(new CtrlResourceItem(button_L_Punnktlastdazu.Name, "ATH_FS_STATIK_041", "Punktlast dazufügen"));
            // The resource entry takes the button's name before the name is blanked. Swapping
            // these two lines would register an empty name.
            button_L_Punnktlastdazu.Name = "";
            RSC_MAP.Add(new CtrlResourceItem(button_L_Verteilte_dazu.Name, "ATH_FS_STATIK_042", "Verteiltelast dazufügen"));
            button_L_Verteilte_dazu.Name = "";

            RSC_MAP.Add(new CtrlResourceItem("ST_PD_Stuetzen", "ATH_FS_STATIK_043", "Auflager"));
            RSC_MAP.Add(new CtrlResourceItem(button_stuetze_dazu.Name, "ATH_FS_STATIK_044", "Auflager dazufügen"));
            button_stuetze_dazu.Name = "";
     
            RSC_MAP.Add(new CtrlResourceItem(groupBox_Ergebnis_ix.Name, "ATH_FS_STATIK_046", "Querschnitt"));
            RSC_MAP.Add(new CtrlResourceItem(label_result_Ix.Name, "ATH_FS_STATIK_047", "Ix xx"));
            RSC_MAP.Add(new CtrlResourceItem(label_Result_wx.Name, "ATH_FS_STATIK_048", "Wx"));

            RSC_MAP.Add(new CtrlResourceItem(label_Result_Ix_mind.Name, "ATH_FS_STATIK_049", "zulässig"));
            RSC_MAP.Add(new CtrlResourceItem(label_Result_Ix_Eingabe.Name, "ATH_FS_STATIK_050", "gewählt"));


            RSC_MAP.Add(new CtrlResourceItem(tabPage_Ergebnis.Name, "ATH_FS_STATIK_056", "Ergebnisse"));
            RSC_MAP.Add(new CtrlResourceItem(tabPage_Ausgabe.Name, "ATH_FS_STATIK_060", "Ausgabe"));

            RSC_MAP.Add(new CtrlResourceItem(label1_ix_auslastung.Name, "ATH_FS_STATIK_055", "Auslastung"));

            RSC_MAP.Add(new CtrlResourceItem(label_Lastfallbezeichnung.Name, "ATH_FS_STATIK_152", "Bezeichnung ändern"));
            RSC_MAP.Add(new CtrlResourceItem(button_spaltenwechsel_ein_aus.Name, "ATH_FS_STATIK_153", "Spaltenwechsle ein/aus"));
            RSC_MAP.Add(new CtrlResourceItem(button_Vorgabe_speichern.Name, "ATH_FS_STATIK_154", "Als Vorgabe speichern"));
            RSC_MAP.Add(new CtrlResourceItem(button_Vorgabe_entfernen.Name, "ATH_FS_STATIK_155", "Vorgabe entfernen"));

            RSC_MAP.Add(new CtrlResourceItem(button_set_tragfaehigkeit.Name, "ATH_FS_STATIK_176", "Tragfähigkeit"));
            RSC_MAP.Add(new CtrlResourceItem(button_set_Gebrauchstauglichkeit.Name, "ATH_FS_STATIK_177", "Gebrauchstauglichkeit"));
            RSC_MAP.Add(new CtrlResourceItem(button_definiere_laenge.Name, "ATH_FS_STATIK_032", "Gesamtlänge <"));

            RSC_MAP.Add(new CtrlResourceItem(groupBox_Durchbiegung_Parameter.Name, "ATH_FS_STATIK_183", "Erlaubte Durchbiegung"));
            RSC_MAP.Add(new CtrlResourceItem(label_Balken_durchbiegung.Name, "ATH_FS_STATIK_184", "Balken"));
            RSC_MAP.Add(new CtrlResourceItem(label_Durchbiegung_Konsole.Name, "ATH_FS_STATIK_185", "Konsole"));
            RSC_MAP.Add(new CtrlResourceItem(groupBox_Sicherheitsfaktoren.Name, "ATH_FS_STATIK_186", "Sicherheitsfaktoren"));
            RSC_MAP.Add(new CtrlResourceItem(label_material_sicherheit.Name, "ATH_FS_STATIK_187", "Material"));
            RSC_MAP.Add(new CtrlResourceItem(label_Deadload_safety.Name, "ATH_FS_STATIK_085", "Dauerlast"));
            RSC_MAP.Add(new CtrlResourceItem(label_Live_load_safety.Name, "ATH_FS_STATIK_086", "Nutzlast"));
            RSC_MAP.Add(new CtrlResourceItem(label_Knick_safety.Name, "ATH_FS_STATIK_192", "Sicherheit Knickung"));

            RSC_MAP.Add(new CtrlResourceItem(groupBox1_Berechne.Name, "ATH_FS_STATIK_189", "Berechne"));
            RSC_MAP.Add(new CtrlResourceItem(radioButton1_statik.Name, "ATH_FS_STATIK_190", "Durchbiegung"));
            RSC_MAP.Add(new CtrlResourceItem(radioButton2_statik.Name, "ATH_FS_STATIK_191", "Knickung (nach Euler)"));
            RSC_MAP.Add(new CtrlResourceItem(label_Querschnitt.Name, "ATH_FS_STATIK_202", "Werte aus Tabelle Schwerpunkt und Momente übernehmen"));
            RSC_MAP.Add(new CtrlResourceItem(label_lambda0.Name, "ATH_FS_STATIK_212", "Grenzschlankheit (Lambda0)"));

            RSC_MAP.Add(new CtrlResourceItem(button3.Name, "ATH_FS_STATIK_214", "Reset"));
            RSC_MAP.Add(new CtrlResourceItem(btn_label_edit.Name, "ATH_FS_STATIK_217", "..."));

            // The texts are applied before the placement below, which reads
            // label_Lastfallbezeichnung.Width.
            upd("RSC", this.Controls);

            // Aligns the label with label_lastfall and puts the edit button 5 pixels after the
            // label's end. For example, X = 100 and width 120 put the button at 225.
            label_Lastfallbezeichnung.Location = new System.Drawing.Point(label_lastfall.Location.X, label_Lastfallbezeichnung.Location.Y);
            btn_label_edit.Location = new System.Drawing.Point(label_lastfall.Location.X + label_Lastfallbezeichnung.Width + 5, btn_label_edit.Location.Y);
            


            label1.Text = DalreLor.Main.msgGet("ATH_FS_STATIK_193", "L / ");
            label_durchbiegung_l.Text = DalreLor.Main.msgGet("ATH_FS_STATIK_193", "L / ");
          

            //ebene label Balken
            string balkenlaenge = DalreLor.Main.msgGet("ATH_FS_STATIK_032", "Länge");
            string einheit = "m";
            string einheit_string = "";

            // In imperial mode the length label shows no unit. In metric mode the "m" key is
            // passed through getUnit, which returns the display text by ref.
            if (m_dlg_darstellung == 1)
            {
                label_balken_laenge.Text = balkenlaenge;
            }
            else
            {
                getUnit(einheit, ref einheit_string);

            balkenlaenge = balkenlaenge + " [" + einheit_string + "]";
            label_balken_laenge.Text = balkenlaenge;
            }

       
            //ebene emodul
            string emodul = DalreLor.Main.msgGet("ATH_FS_STATIK_035", "E-Modul");
            einheit = "N/mm²";
            // einheit_string is reused for each label, and every getUnit call overwrites it before
            // it is used.
            getUnit(einheit, ref einheit_string);
            Label_E_modul.Text = emodul;
            label_emodul_einheit.Text = "[" + einheit_string + "]";
          



            //ebene sigma zul
            string sigma_zul = DalreLor.Main.msgGet("ATH_FS_STATIK_036", "Sigma zul.");
            einheit = "N/mm²";
            getUnit(einheit, ref einheit_string);
            Label_B_Sigma.Text = sigma_zul;
            label_sigma_einheit.Text = "[" + einheit_string + "]";
            

            //ebene Ix
            string Ix = DalreLor.Main.msgGet("ATH_FS_STATIK_038", "Ix");
            einheit = "cm4";
            einheit = "cm⁴";
            getUnit(einheit, ref einheit_string);
            Label_B_Ix.Text = Ix;
            label_ix_einheit.Text = "[" + einheit_string + "]";
            

            //ebene Wx
            string Wx;
       
            // In beam mode (m_euler 0) this label shows the section modulus in cm³. In Euler mode
            // the same label shows the cross-section area in cm².
            if (m_current_statik.m_euler == 0)
            {
                //Balken
                Wx = DalreLor.Main.msgGet("ATH_FS_STATIK_039", "Wx");

                einheit = "cm³";
                getUnit(einheit, ref einheit_string);
                Label_B_Wx.Text = Wx;
                label_wx_einheit.Text = "[" + einheit_string + "]";
            }
            else
            {
                //Euler
                string area_end = DalreLor.Main.msgGet("ATH_FS_STATIK_148", "Fläche");
                einheit = "cm²";
                getUnit(einheit, ref einheit_string);
                Label_B_Wx.Text = area_end;
                label_wx_einheit.Text = "[" + einheit_string + "]";
            }


            //ebene ausgabe result Ix
            string result_IX = DalreLor.Main.msgGet("ATH_FS_STATIK_047", "Ix");
            einheit = "cm4";
            einheit = "cm⁴";
            getUnit(einheit, ref einheit_string);
            result_IX = result_IX + " [" + einheit_string + "]";
            label_result_Ix.Text = result_IX;

            //ebene ausgabe result Wx
            string result_WX = DalreLor.Main.msgGet("ATH_FS_STATIK_048", "Wx");
            einheit = "cm³";
            getUnit(einheit, ref einheit_string);
            result_WX = result_WX + " [" + einheit_string + "]";
            label_Result_wx.Text = result_WX;

            //ebene ausgabe result durchbiegung
            string result_durchbieg = DalreLor.Main.msgGet("ATH_FS_STATIK_051", "Durchbiegung");
            einheit = "mm";

            // The deflection label gets a unit suffix only when the display is not imperial.
            if (m_dlg_darstellung != 1)
            {
                getUnit(einheit, ref einheit_string);
                result_durchbieg = result_durchbieg + " [" + einheit_string + "]";
            }

            //ebene ausgabe result sigma
            m_label_Sigma = DalreLor.Main.msgGet("ATH_FS_STATIK_052", "Sigma");
            einheit = "N/mm²";
            getUnit(einheit, ref einheit_string);
            m_label_Sigma = m_label_Sigma + " [" + einheit_string + "]";




        }







        /// <summary>
        /// Tooltips are looked up by fixed control-name strings and then applied through upd("TT").
        /// </summary>
        void setTooltipMAP()
        {
            TT_MAP.Add(new CtrlResourceItem("btn_layer", "ATH_MFC_MAT_009", "Layer"));
            TT_MAP.Add(new CtrlResourceItem("btn_hatch", "ATH_MFC_MAT_010", "Schraffur"));
            TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "ATH_MFC_MAT_011", "Beschriftung"));
   
            upd("TT", this.Controls);
        }

        /// <summary>
        /// Help texts are keyed by the OK, Cancel and Help button names.
        /// </summary>
        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void StatikDlg_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the current model with a new user-defined one (type 2, named "User") that uses
        /// the unit of the current display mode. The old model is removed before createTyp fills
        /// m_current_statik by ref.
        /// </summary>
        void createUser() {

            ATH_Statik_Basistypen basis = new ATH_Statik_Basistypen();
            //Erstelle neues Objekt (type=2  USER defined) 
            string bezeichnung = "User";

          basis.setDefaultUnit(m_dlg_darstellung);
          m_current_statik.remove();
            basis.createTyp(2, bezeichnung, ref m_current_statik);
            // m_update_mat is false while setMaterial and setCrossSection fill the fields and is
            // set back to true afterwards.
            m_update_mat = false;

            double length = m_current_statik.m_laenge;
            TextBox_Bar_Laenge.setVal(length);
            setMaterial();
            setCrossSection();


            m_update_mat = true;
        }//------------ende createUser



        /// <summary>
        /// Clears the preview before drawing, so leftovers from the previous model do not remain,
        /// then zooms to fit the new drawing.
        /// </summary>
        void DrawCurrentStatik() {

            //-----------Vor dem Zeichen, die Box des GDX-Bildes frisch machen, jetzt auch Zoomextend einstellen.
            cplDisplayImage1.gdx().clear();
            mygdx.DrawGdxStatik(cplDisplayImage1.gdx(), m_current_statik);
            cplDisplayImage1.zoomExtents();
         
            }

        void activateModalPopup(string key) {

        }
        
        void cplModalPopup1_InternalButton_Click(object sender, EventArgs e)
        {
            // The bounds check keeps a stale m_last_support, for example after supports were
            // removed, from indexing past the grid. The row is selected and also marked active in
            // the preview as category 1.
            if (cplDataGridView1_Support.Rows.Count > m_last_support)
            {
                cplDataGridView1_Support.Rows[m_last_support].Selected = true;
                mygdx.setAktiv(1, m_last_support);
            }

            // All popups are closed before this popup's view is refreshed, and the preview is
            // redrawn so the active marking shows.
            cplFlowLayoutForPopup1.CloseAll();
            cplFlowLayoutForPopup1.UpdateView(cplModalPopup1);

            DrawCurrentStatik();

        }

        /// <summary>
        /// This popup closes without reselecting a row or redrawing.
        /// </summary>
        void cplModalPopup5_InternalButton_Click(object sender, EventArgs e)
        {
            cplFlowLayoutForPopup1.CloseAll();
            cplFlowLayoutForPopup1.UpdateView(cplModalPopup5);


        }

        void cplModalPopup2_InternalButton_Click(object sender, EventArgs e)
        {
            // Same as the support popup but for loads, with m_last_load and preview category 2.
            if (cplDataGridView1_Load.Rows.Count > m_last_load)
            {
                cplDataGridView1_Load.Rows[m_last_load].Selected = true;
                mygdx.setAktiv(2, m_last_load);
            }

           
            cplFlowLayoutForPopup1.CloseAll();
            cplFlowLayoutForPopup1.UpdateView(cplModalPopup2);

            DrawCurrentStatik();


        }

        void cplModalPopup4_InternalButton_Click(object sender, EventArgs e)
        {
            // Passes 0, 0 to setAktiv rather than a stored row index before the redraw.
            mygdx.setAktiv(0, 0);

            cplFlowLayoutForPopup1.CloseAll();
            cplFlowLayoutForPopup1.UpdateView(cplModalPopup4);

            DrawCurrentStatik();
        }


        /// <summary>
        /// Builds the output list first, because the output data below reads it. The list chosen
        /// depends on m_euler: the beam list for 0 and the buckling list otherwise. Nothing is
        /// written unless Main.editObj returns true for a "STIK" object.
        /// </summary>
        public void saveEditObj()
        {
            createOutputList();//erzeuge Ausgabeliste

            ATH_INT_Structool tool = new ATH_INT_Structool();
            DataItem data = new DataItem();

            tool.makeGenData(m_current_statik, ref data, 1);

            if (m_current_statik.m_euler == 0)
            {
                tool.makeGenOutputData(m_ausgabeListe, m_anzahl, ref data);
            }
            else
            {
                tool.makeGenOutputData(m_ausgabeListe_knickung, m_anzahl_knickung, ref data);
            }


            Ename ename = new Ename();
            DtaFilePointer fp = new DtaFilePointer();
            if (Main.editObj(ref ename, "STIK"))
            {
                DataKey key1 = new DataKey();
                key1.set("GEN");

                DataItem lex = new DataItem();

                // Only the "GEN" entry of the generated data is stored in the object.
                lex = data.get(key1);

                // The object's database is opened read-write. TYPE and LABEL are written at the
                // top level and the GEN block under "GEN", and then the database is closed again.
                fp = DtaFilePointer.open(DtaType.kDataBase, DtaFilePointer.kReadWrite, ename);

                // save "TYPE"
                fp.set(new object[] { "", "TYPE" }, "STIK");
                fp.set(new object[] { "", "LABEL" }, m_current_statik.m_lastfall_label);

                // save "GEN"
                fp.set(new object[] { "GEN" }, lex);
                DtaFilePointer.close(ref fp);

            }



        }



        /// <summary>
        /// Hides the dialog while the user picks two points in the scene. If m_Scene3D is null or
        /// the picked distance is not positive, the model stays unchanged.
        /// </summary>
        private void button_definiere_laenge_Click(object sender, EventArgs e)
        {
            Scene3DErrorCode m_status = Scene3DErrorCode.Unknown;
            double laenge = 0.0;


            //bis zum Ende ausblenden
            this.Hide();

            //frage erstes Nullpunkt ab
            if (m_Scene3D != null)
            {
                string Eingabeaufforderung = "\n";
                string Eingabetext = DalreLor.Main.msgGet("ATH_FS_STATIK_178", "Definiere Länge: Erster Punkt:");

                string p2_msg = Eingabeaufforderung + Eingabetext;
                laenge = m_Scene3D.SelectDistance(p2_msg, out m_status);

            }

            this.Show();

            //bestimme beliebige Länge
            if (laenge > 0.0)
            {
                double db = laenge;
                // The picked distance is in drawing units and is converted into the database units
                // before it becomes the beam length.
                DalreLor.Main.acad_unit_cv(ref db, m_zeichnungseinheiten, m_db_einheiten);

                m_current_statik.modifyBeam(db, 0, 0);
                TextBox_Bar_Laenge.setVal(db);

                // DoAll(-1) runs after the beam changes. The last-used load and support indices
                // are reset to 0 because the old rows may no longer exist.
                DoAll(-1);

                m_last_load = 0;
                m_last_support = 0;
                m_last_trapez_load = 0;
            }

            this.Show();
        }

        /// <summary>
        /// Returns false and shows a message on the first failed rule. There must be at least one
        /// support, and a single support must not be gelenk. For example, one pinned support fails
        /// with message 142, and the beam length is then not checked.
        /// </summary>
        private bool isStatikvalid()
        {
            bool ret = true;
            string messageoutput = "";

            if (m_current_statik.getSupport() < 1)
            {
                ret = false;
                messageoutput = DalreLor.Main.msgGet("ATH_FS_STATIK_141", "Anzahl der Auflager muß mindestens 1 sein.");
            }
            else if (m_current_statik.getSupport() == 1)
            {
                ATH_STD_Support support = new ATH_STD_Support();
                m_current_statik.getSupport(0, ref support);

                string support_name = "";
                double position = 0.0;
                support_type typ = support_type.fest;
                support.get(ref support_name, ref position, ref typ);

                if (typ == support_type.gelenk)
                {
                    ret = false;
                    messageoutput = DalreLor.Main.msgGet("ATH_FS_STATIK_142", "Auflagertyp muß fest sein.");
                }
            }

            if (ret)
            {
                ATH_STD_Beam balken = new ATH_STD_Beam();
                m_current_statik.getBeam(ref balken);
                // Lengths below 1e-6 count as no length, which catches a zero beam and rounding
                // leftovers.
                if (balken.get() < 1e-6)
                {
                    ret = false;
                    messageoutput = DalreLor.Main.msgGet("ATH_FS_STATIK_143", "Keine Länge vorhanden.");
                    MessageBox.Show(messageoutput, "NORSADEX",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                MessageBox.Show(messageoutput, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            return ret;
        }


    }
}
