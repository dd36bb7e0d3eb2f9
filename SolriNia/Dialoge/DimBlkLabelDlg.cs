/*
 * Edits the block-label settings kept in the configuration section "*BLK_LDR*": order, label and
 * country, up to eight property rows described by the "CPL_ATE_DB"/"ITEM" definitions, weight,
 * area, coating and an optional surface. DlgInit localises the controls, sets number formats and
 * ends by calling defaults, which reads the section and fills the controls from it. Each event
 * handler writes its own value straight back into "*BLK_LDR*", and the surface handlers call
 * defaults again to redraw the form. The shared flag m_defaults_is_running is set while defaults
 * runs, so events raised by its own control updates return at once instead of writing back or
 * opening dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalreLor;

using SolriNia;

using SolriNia;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class DimBlkLabelDlg: CplForm
    {
        #region create

        public DimBlkLabelDlg()
        {
            // The flag is set only after InitializeComponent, so it is true only once every
            // designer control exists.
            InitializeComponent(); m_isInitialized = true;
        }

        /// <summary>
        /// voreinstellungen laden
        /// achtung: komponenten in der form nicht mit zusatztexten überladen (auch nicht im designer), da die Resourcen - Texte in die Textfelder kopiert werden
        /// </summary>
        public override void DlgInit()
        {
            // Resource key for the title plus the German text, which matches the designer's title.
            setFormText("ATH_DCL_DIM_110", "Blockbeschriftung zuweisen");
            m_helpTopic = "~_BLK_LDR";
            m_bez = "DIM_BLK_LABEL";

            //--- 2.tooltip
            setRscMAP();
            // Tooltips use the same key-plus-text scheme as the resource map, applied through upd
            // with "TT".
            setTooltipMAP();
            setHelpMAP();

            //--- Labeltext
            cplEditProp editprop = new cplEditProp();
            // The label box is a plain string field shown in the dialog's current format.
            editprop.type = cplTextBox.type.kString;
            labelTb.setEditFlags(editprop);
            labelTb.setFormat((lFormat)getFormat());

            // The same cplEditProp instance is switched to a float with three decimals and flag 68
            // for weight, area and coating. All three then use kFormat3f, which is also the format
            // their handlers use when they redisplay values.
            editprop.type = cplTextBox.type.kFloat; editprop.prec = 3; editprop.flag = 68; editprop.dispUnits = lUnit.kArea;
            weightTb.setEditFlags(editprop);
            areaTb.setEditFlags(editprop);
            coatTb.setEditFlags(editprop);
            // defaults runs after this line, so the boxes are filled only once their edit flags
            // and formats are set.
            foreach (cplTextBox textbox in new cplTextBox[] { weightTb, areaTb, coatTb }) textbox.setFormat(lFormat.kFormat3f);
            //--- cfg in saetze
            defaults();
        }

        #endregion create

        #region Controls

        /// <summary>
        /// Each entry pairs a control name with a resource key and a German fallback. upd("RSC",
        /// Controls) then writes the texts into the controls, which is why the summary above warns
        /// against extra designer texts.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_CS_BUILD_002", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(orderEditBtn.Name, "ATH_DCL_0000_110", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_DCL_0000_062", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(txt32768Lbl.Name, "ATH_OBJ_091", "Kurz/Artikel2"));
            RSC_MAP.Add(new CtrlResourceItem(txt128Lbl.Name, "ATH_DCL_0000_003", "Norm"));
            RSC_MAP.Add(new CtrlResourceItem(txt2Lbl.Name, "ATH_OBJ_100", "Material"));
            RSC_MAP.Add(new CtrlResourceItem(txt4Lbl.Name, "ATH_DCL_0000_009", "Nennmass"));
            RSC_MAP.Add(new CtrlResourceItem(txt8Lbl.Name, "ATH_DCL_BGR_168", "Länge"));
            RSC_MAP.Add(new CtrlResourceItem(txt16Lbl.Name, "ATH_DCL_BGR_109", "Dicke"));
            RSC_MAP.Add(new CtrlResourceItem(txt256Lbl.Name, "ATH_DCL_0000_004", "Variante"));
            RSC_MAP.Add(new CtrlResourceItem(txt16384Lbl.Name, "ATH_DCL_BGLA_038", "Radius"));
            RSC_MAP.Add(new CtrlResourceItem(label3.Name, "ATH_TABLE_008", "Gewicht"));
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_TABLE_007", "Fläche"));
            RSC_MAP.Add(new CtrlResourceItem(surfaceBtn.Name, "ATH_TABLE_010", "Oberfläche"));
            RSC_MAP.Add(new CtrlResourceItem(lbl31.Name, "ATH_CS_BUILD_013", "Beschichtung"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            upd("RSC", Controls);
        }

        private void setTooltipMAP()
        {
            // Keyed by the literal "txtgenBtn", which is both the button's Name and its Tag in the
            // designer.
            TT_MAP.Add(new CtrlResourceItem("txtgenBtn", "ATH_MFC_MAT_011", "Beschriftung"));
            upd("TT", Controls);
        }

        private void setHelpMAP()
        {
            // Help texts for the OK, Cancel and Help buttons, keyed by the buttons' names like the
            // other maps.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens the order menu on the current "*BLK_LDR*" item, or on an empty DataItem if the
        /// section does not exist yet. The returned string is stored under ORDER and shown in
        /// orderLbl, so an empty result clears both.
        /// </summary>
        private void orderEditBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();
            string bt = Ath.objOrderMenu(obj);

            Main.cfgSet(new object[] { "*BLK_LDR*", "ORDER" }, (bt.Length > 0) ? bt : "");
            orderLbl.Text = bt;
        }

        /// <summary>
        /// Stores the chosen country code, then resolves the stored LABEL key again in that
        /// country. The shown text follows the country, while the stored key stays the same.
        /// </summary>
        private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            string sCountry = countryCb.getCountryCode(countryCb.SelectedIndex);

            //--- das dokument setzen
            Main.cfgSet(new object[] { "*BLK_LDR*", "COUNTRY" }, sCountry);

            string sLabel = ""; Main.cfgGet(new object[] { "*BLK_LDR*", "LABEL" }, ref sLabel);
            labelTb.Text = Main.bezGet(sLabel, sCountry);
        }

        /// <summary>
        /// The label editor gets the global "_COUNTRY" value here, not the section's COUNTRY. An
        /// empty string from Clicked means nothing was chosen, so the box and the stored LABEL stay
        /// unchanged.
        /// </summary>
        private void labelEditBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            string ddlabel = ""; obj.get("LABEL", ref ddlabel);
            string country = "-1";
            Main.cfgGet("_COUNTRY", ref country);

            string newlabel = labelEditBtn.Clicked(ddlabel, country);
            if (newlabel.Length > 0)
            {
                labelTb.Text = Main.bezGet(newlabel, country);
                Main.cfgSet(new object[] { "*BLK_LDR*", "LABEL" }, newlabel);
            }
        }

        private void labelTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running) return;
            string label = "";
            Main.cfgGet(new object[] { "*BLK_LDR*", "LABEL" }, ref label);

            string country = "-1";
            // The country falls back to the global "_COUNTRY" when the section has none, and stays
            // "-1" if neither is set.
            if (!Main.cfgGet(new object[] { "*BLK_LDR*", "COUNTRY" }, ref country)) Main.cfgGet("_COUNTRY", ref country);

            // Validate receives the stored label by ref. Whatever it leaves there is written back,
            // even when it is unchanged.
            labelTb.Validate(ref label, country);
            Main.cfgSet(new object[] { "*BLK_LDR*", "LABEL" }, label);
        }

        /// <summary>
        /// Each property row pairs a Validating handler that calls val with a button that calls
        /// edit, both using the row's key. Removing the 9s from the key gives the number in the
        /// control names, e.g. "99932768" gives 32768.
        /// </summary>
        private void val32768Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99932768");
        }
        private void edit32768Btn_Click(object sender, EventArgs e)
        {
            edit("99932768");
        }
        private void val128Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99999128");
        }
        private void edit128Btn_Click(object sender, EventArgs e)
        {
            edit("99999128");
        }


        private void val2Tb_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Material row: defaults disables its text box when the row is released, so this button is
        /// the way its value changes.
        /// </summary>
        private void edit2Btn_Click(object sender, EventArgs e)
        {
            edit("99999992");
        }

        private void val4Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99999994");
        }
        private void edit4Btn_Click(object sender, EventArgs e)
        {
            edit("99999994");
        }

        private void val8Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99999998");
        }
        private void edit8Btn_Click(object sender, EventArgs e)
        {
            edit("99999998");
        }

        private void val16Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99999916");
        }
        private void edit16Btn_Click(object sender, EventArgs e)
        {
            edit("99999916");
        }

        private void val256Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99999256");
        }
        private void edit256Btn_Click(object sender, EventArgs e)
        {
            edit("99999256");
        }

        private void val16384Tb_Validating(object sender, CancelEventArgs e)
        {
            val("99916384");
        }
        private void edit16384Btn_Click(object sender, EventArgs e)
        {
            edit("99916384");
        }
        
        /// <summary>
        /// Reads the row definition from "CPL_ATE_DB"/"ITEM"/key, applies its type, precision and
        /// flags to the matching box, and stores the box's value under the same key in "*BLK_LDR*".
        /// The lookup table is rebuilt on every call and holds the seven rows that call val.
        /// </summary>
        private void val(string key)
        {
            if (m_defaults_is_running) return;

            //dokumenteigenschaft ermitteln
            Dictionary<string, cplTextBox> key_textbox = new Dictionary<string, cplTextBox>();
            key_textbox.Add("99932768", val32768Tb);
            key_textbox.Add("99999128", val128Tb);
            key_textbox.Add("99999994", val4Tb);
            key_textbox.Add("99999998", val8Tb);
            key_textbox.Add("99999916", val16Tb);
            key_textbox.Add("99999256", val256Tb);
            key_textbox.Add("99916384", val16384Tb);

            DataItem def = Main.cfgGet(new object[] { "CPL_ATE_DB", "ITEM", key });
            string type = "";
            def.get("TYPE", ref type);
            cplEditProp editprop = new cplEditProp();
            // TYPE "S", "F" and "I" select string, float and int. Any other TYPE leaves
            // editprop.type unset, and further down newval stays null, so null is stored.
            if (type == "S") editprop.type = cplTextBox.type.kString;
            else if (type == "F") editprop.type = cplTextBox.type.kFloat;
            else if (type == "I") editprop.type = cplTextBox.type.kInt;
            // A missing EDIT_DEC gives one decimal, and a missing EDIT_VAL gives flag 0.
            int prec = 1; def.get("EDIT_DEC", ref prec); editprop.prec = prec;
            int flag = 0; def.get("EDIT_VAL", ref flag); editprop.flag = flag;

            cplTextBox textbox = key_textbox[key];
            textbox.setEditFlags(editprop);
            textbox.setFormat((lFormat)getFormat());

            object newval = null;
            // Strings are stored trimmed. Floats and ints come from the box's getVal into a fresh
            // local, so they are stored as double or int.
            if (type == "S") newval = textbox.Text.Trim();
            else if (type == "F") { double val = 0; textbox.getVal(ref val); newval = val; }
            else if (type == "I") { int val = 0; textbox.getVal(ref val); newval = val; }

            Main.cfgSet(new object[] { "*BLK_LDR*", key }, newval);
        }

        /// <summary>
        /// Only the material row does any work here; every other key reaches the empty default
        /// branch.
        /// </summary>
        private void edit(string key)
        {
            if (m_defaults_is_running) return;

            //dokumenteigenschaft ermitteln
            Dictionary<string, cplTextBox> key_textbox = new Dictionary<string, cplTextBox>();
            key_textbox.Add("99932768", val32768Tb);
            key_textbox.Add("99999128", val128Tb);
            key_textbox.Add("99999992", val2Tb);
            key_textbox.Add("99999994", val4Tb);
            key_textbox.Add("99999998", val8Tb);
            key_textbox.Add("99999916", val16Tb);
            key_textbox.Add("99999256", val256Tb);
            key_textbox.Add("99916384", val16384Tb);

            DataItem def = Main.cfgGet(new object[] { "CPL_ATE_DB", "ITEM", key });
            string type = "";
            def.get("TYPE", ref type);
            cplTextBox textbox = key_textbox[key];
            // Deleting every '9' turns the key into the row number: "99999992" becomes 2 and
            // "99916384" becomes 16384.
            int intkey = Convert.ToInt32(key.Replace("9", "")); 
            switch (intkey)
            {
                case 2:
                    //material
                    
                    DlgEnvMatTree dlg = new DlgEnvMatTree();
                    // The material tree is limited to the "SYSTEM" filter. The material stored in
                    // the section is passed by ref as the preselection and receives the user's
                    // choice.
                    dlg.filter = new string[] { "SYSTEM"};
                    dlg.bFull = false; dlg.bAll = true;
                    string mat = "";
                    Main.cfgGet(new object[] { "*BLK_LDR*", key }, ref mat);
                    int menu = Dlg.MatTree(dlg, ref mat);
                    // Result 1 accepts the choice. The box shows the material's label from MatMgr,
                    // while the section stores the material key itself.
                    if (menu == 1)
                    {
                        MatMgr mat_mgr = new MatMgr();
                        textbox.Text = mat_mgr.matLabel(mat);
                        Main.cfgSet(new object[] { "*BLK_LDR*", key }, mat);
                    }
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Weight is stored in kg as entered, with no conversion. The value is written and the box
        /// reformatted to three decimals only if getVal succeeds and the box's Modified flag is
        /// set, so tabbing through an untouched box changes nothing.
        /// </summary>
        private void weightTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            double dKg = 0; obj.get("WEIGHT", ref dKg);
            double kg = dKg;
            if (weightTb.getVal(ref kg) && weightTb.Modified)
            {
                Main.cfgSet(new object[] { "*BLK_LDR*", "WEIGHT" }, kg);

                string lbl = "";
                Methods.LabelFormatVal(ref lbl, kg, "kFloat", 3, lFormat.kFormat3f, true);
                weightTb.Text = lbl;
            }
        }

        private void areaTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            // AREA is stored at 1e6 times the shown value, so the stored value is divided by 1e6
            // to seed the parse. Example: entering 2.5 stores 2,500,000, which is shown again as
            // 2.500. If AREA is missing, the seed is 0.
            double dMm = 0; bool bOk = obj.get("AREA", ref dMm); if (bOk) dMm = 1e-6 * dMm;
            double mm = dMm;
            if (areaTb.getVal(ref mm) && areaTb.Modified)
            {
                mm = 1e6 * mm;
                Main.cfgSet(new object[] { "*BLK_LDR*", "AREA" }, mm);

                string lbl = "";
                Methods.LabelFormatVal(ref lbl, 1e-6 * mm, "kFloat", 3, lFormat.kFormat3f, true);
                areaTb.Text = lbl;
            }
        }

        /// <summary>
        /// obj gets TYPE "BLK_LDR" before it goes to the label dialog.
        /// </summary>
        private void txtgenBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            obj.set("TYPE", "BLK_LDR");
            AthDlgEnv dlgenv = new AthDlgEnv(); dlgenv.typ = "BLK_LDR";
            int menu = MfcDlg.Label(dlgenv, obj);
            // On result 1, the nine text-generation keys are copied from "*ATH_OBJ_TXT*"/"GEN"
            // into the section, not read from obj.
            if (menu == 1)
            {
                //--- übernehmen
                string[] setkeys = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };
                foreach (string setkey in setkeys)
                {
                    Main.cfgSet(new object[] { "*BLK_LDR*", setkey }, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", setkey }));
                }
            }
        }

        /// <summary>
        /// Checking starts a surface pick: "*SURFACE*"/"CALL" is set to "SELECT", the user picks an
        /// object through Main.editObj, and that object's data is opened read-write. After
        /// SurfaceEditDlg.menu, the chosen key is read from "*SURFACE*"/"BT".
        /// </summary>
        private void isSurfaceChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            if (isSurfaceChk.Checked)
            {
                //surface for selection
                Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
                Ename objSel = new Ename();
                DtaFilePointer dta_objSel = null;
                if (Main.editObj(ref objSel, "SURFACE"))
                {
                    dta_objSel = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objSel);
                }

                //surface selection
                bool ok = SurfaceEditDlg.menu();
                string surfaceBt = "";
                Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref surfaceBt);

                // The surface is stored, and the form redrawn, only if the dialog returned true, a
                // key came back and an object was opened.
                if (ok && surfaceBt.Length > 0 && dta_objSel != null)
                {
                    DataItem surface = dta_objSel.get(surfaceBt);
                    Main.cfgSet(new object[] { "*BLK_LDR*", "SURFACE", "1" }, surface);
                    // defaults sets isSurfaceChk.Checked again, which raises this handler once
                    // more. The running flag makes that call return at once.
                    defaults();
                }
            }
            else
            {
                // Unchecking removes SURFACE. defaults then hides the colour swatch, clears the
                // surface name, and empties and disables the coating box.
                Main.cfgSet(new object[] { "*BLK_LDR*", "SURFACE" }, null);
                defaults();
            }
        }

        /// <summary>
        /// Same pick as the checkbox path. If a surface NAME is already stored, the surface dialog
        /// is first searched to it, so it opens on the current surface.
        /// </summary>
        private void surfaceBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            //surface for selection
            Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            Ename objSel = new Ename();
            DtaFilePointer dta_objSel = null;
            if (Main.editObj(ref objSel, "SURFACE"))
            {
                dta_objSel = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, objSel);
            }
            //surface search
            string surfaceNam = ""; obj.get(new object[] { "SURFACE", "1", "NAME" }, ref surfaceNam);
            if (surfaceNam.Length > 0)
            {
                SurfaceEditDlg.btSearch(surfaceNam);
            }
            bool ok = SurfaceEditDlg.menu();
            string surfaceBt = "";
            Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref surfaceBt);

            if (ok && surfaceBt.Length > 0 && dta_objSel != null)
            {
                DataItem surface = dta_objSel.get(surfaceBt);
                Main.cfgSet(new object[] { "*BLK_LDR*", "SURFACE", "1" }, surface);
                defaults();
            }
        }

        private void coatTb_Validating(object sender, CancelEventArgs e)
        {
            if (m_defaults_is_running) return;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();

            // COAT uses the same 1e6 scaling as AREA. The only difference is the last
            // LabelFormatVal argument, false here and true for area.
            double dMm = 0; bool bOk = obj.get("COAT", ref dMm); if (bOk) dMm = 1e-6 * dMm;
            double mm = dMm;
            if (coatTb.getVal(ref mm) && coatTb.Modified)
            {
                mm = 1e6 * mm;
                Main.cfgSet(new object[] { "*BLK_LDR*", "COAT" }, mm);

                string lbl = "";
                Methods.LabelFormatVal(ref lbl, 1e-6 * mm, "kFloat", 3, lFormat.kFormat3f, false);
                coatTb.Text = lbl;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Initialisieren des Dialogs mit Vorgabewerten
        /// </summary>
        private void defaults()
        {
            // The flag is set first, so the selectCountry, Text and Checked assignments below do
            // not start handlers that write back or open dialogs.
            m_defaults_is_running = true;
            DataItem obj = Main.cfgGet("*BLK_LDR*");
            if (obj == null) obj = new DataItem();
            string country = "-1";
            // The country comes from the section, otherwise from the global "_COUNTRY", otherwise
            // it stays "-1".
            if (!obj.get("COUNTRY", ref country)) Main.cfgGet("_COUNTRY", ref country);
            countryCb.selectCountry(country);
            DataItem db_ebene = Main.cfgGet(new object[] { "CPL_ATE_DB", "ITEM" });
            if (db_ebene == null) db_ebene = new DataItem();

            //label
            string sOrder = ""; obj.get("ORDER", ref sOrder);
            string sLabel = "";  obj.get("LABEL", ref sLabel);

            //weight, area and surface key
            string lbl = "";
            // Weight is shown as stored, while area and coating are divided by 1e6. A missing
            // WEIGHT or AREA leaves its box as it was; a missing COAT empties and disables the
            // coating box.
            double kg = 0; bool kgOk = obj.get("WEIGHT", ref kg);
            if (kgOk) { weightTb.setVal(kg); Methods.LabelFormatVal(ref lbl, kg, "kFloat", 3, lFormat.kFormat3f, true); weightTb.Text = lbl; }
            double mm = 0; bool mmOk = obj.get("AREA", ref mm);
            if (mmOk) { areaTb.setVal(1e-6 * mm); Methods.LabelFormatVal(ref lbl, 1e-6 * mm, "kFloat", 3, lFormat.kFormat3f, true); areaTb.Text = lbl; }
            double coatMm = 0; bool coatMmOk = obj.get("COAT", ref coatMm);
            if (coatMmOk) { coatTb.setVal(1e-6 * coatMm); Methods.LabelFormatVal(ref lbl, 1e-6 * coatMm, "kFloat", 3, lFormat.kFormat3f, false); coatTb.Text = lbl; }
            else { coatTb.Text = ""; coatTb.Enabled = false; }
            // The surface sits under SURFACE/"1", the slot both surface handlers write.
            DataItem surfaceObj = obj.get(new object[]{ "SURFACE", "1" });
            

            orderLbl.Text = sOrder;
            // The label is resolved here without a country, unlike in the country handler.
            labelTb.Text = Main.bezGet(sLabel);

            // For each of the eight keys: label, value box and edit button. The casts below depend
            // on this order.
            Dictionary<string, System.Windows.Forms.Control[]> key_ctrl = new Dictionary<string, System.Windows.Forms.Control[]>();
            key_ctrl.Add("99932768", new Control[] { txt32768Lbl, val32768Tb, edit32768Btn });
            key_ctrl.Add("99999128", new Control[] { txt128Lbl, val128Tb, edit128Btn });
            key_ctrl.Add("99999992", new Control[] { txt2Lbl, val2Tb, edit2Btn });
            key_ctrl.Add("99999994", new Control[] { txt4Lbl, val4Tb, edit4Btn });
            key_ctrl.Add("99999998", new Control[] { txt8Lbl, val8Tb, edit8Btn });
            key_ctrl.Add("99999916", new Control[] { txt16Lbl, val16Tb, edit16Btn });
            key_ctrl.Add("99999256", new Control[] { txt256Lbl, val256Tb, edit256Btn });
            key_ctrl.Add("99916384", new Control[] { txt16384Lbl, val16384Tb, edit16384Btn });

            object[] obj_keys = new object[0]; db_ebene.getKeyList(ref obj_keys);
            // Walks the keys of the definition table. Keys without a row here are ignored, and
            // rows whose key is missing from the table keep their designer state.
            foreach (string key in obj_keys)
            {
                if (key_ctrl.ContainsKey(key))
                {
                    int intkey = Convert.ToInt32(key.Replace("9", "")); 
                    // RELEASE defaults to -1, so a missing RELEASE counts as released. Only an
                    // explicit 0 hides a row.
                    int release = -1; db_ebene.get(new object[] { key, "RELEASE" }, ref release); bool isRelease = release != 0;
                    string type = ""; db_ebene.get(new object[] { key, "TYPE" }, ref type);
                    int flag = 0; db_ebene.get(new object[] { key, "EDIT_VAL" }, ref flag);
                    // preck records whether EDIT_DEC exists; if it does not, precision 1 is used
                    // below.
                    int prec = 0; bool preck = db_ebene.get(new object[] { key, "EDIT_DEC" }, ref prec);
                    string ebene_lbl = ""; db_ebene.get(new object[] { key, "LABEL" }, ref ebene_lbl);
                    // Labels containing a backslash go through bezSet. Others go through msgGet,
                    // with the label passed as both arguments.
                    if (ebene_lbl.Length > 0 && ebene_lbl.IndexOf("\\") != -1) { Main.bezSet(ref ebene_lbl, ebene_lbl); }
                    else ebene_lbl = Main.msgGet(ebene_lbl, ebene_lbl);

                    object val = null;
                    // val stays null when the section lacks the key or TYPE is not S, F or I.
                    if (type == "S") { string v = ""; if (obj.get(key, ref v)) val = v; }
                    else if (type == "F") { double v = 0; if (obj.get(key, ref v)) val = v; }
                    else if (type == "I") { int v = 0; if (obj.get(key, ref v)) val = v; }

                    System.Windows.Forms.Control[] ctrls = key_ctrl[key];
                    Label lblCtrl = (Label)ctrls[0]; cplTextBox textbox = (cplTextBox)ctrls[1];
                    System.Windows.Forms.Button editBtn = (System.Windows.Forms.Button)ctrls[2];

                    cplEditProp editprop = new cplEditProp();
                    if (type == "S") editprop.type = cplTextBox.type.kString;
                    else if (type == "F") editprop.type = cplTextBox.type.kFloat;
                    else if (type == "I") editprop.type = cplTextBox.type.kInt;
                    editprop.prec = (preck) ? prec : 1;
                    editprop.flag = flag;
                    textbox.setEditFlags(editprop);
                    textbox.setFormat((lFormat)getFormat());
                    if (isRelease)
                    {
                        lblCtrl.Text = ebene_lbl;
                        // In a released row, the material row (intkey 2) gets a read-only box and
                        // an active edit button. Every other row gets an editable box and a
                        // disabled button.
                        textbox.Enabled = intkey != 2;
                        editBtn.Enabled = intkey == 2;
                        if (intkey == 2)
                        {
                            // The stored material key is turned into its display label.
                            MatMgr mat_mgr = new MatMgr(); textbox.Text = mat_mgr.matLabel((string)val);
                        }
                        else
                        {
                            if(val != null)
                            {
                                if (type == "S") textbox.Text = (string)val;
                                else if (type == "F") textbox.setVal((double)val);
                                else if (type == "I") textbox.setVal((int)val);
                            }
                            else
                            {
                                // A row with no stored value is cleared, so text from an earlier
                                // fill does not remain.
                                textbox.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // An unreleased row loses its caption and has both its box and button
                        // disabled.
                        lblCtrl.Text = "";
                        textbox.Enabled = false;
                        editBtn.Enabled = false;
                    }
                }
            }
            if (surfaceObj != null)
            {
                surfaceClrPb.Visible = true;
                DalreLor.Color color = new DalreLor.Color();
                // The colour swatch stays visible only if colorFromData can read a colour from the
                // surface data.
                if (Main.colorFromData(ref color, surfaceObj)) surfaceClrPb.BackColor = color.asColor(); else surfaceClrPb.Visible = false;
                string surfaceNam = "";
                surfaceObj.get("NAME", ref surfaceNam);
                // sLabel is reused for the surface's LABEL. This is safe because labelTb was
                // already filled from it above.
                surfaceObj.get("LABEL", ref sLabel);
                surfaceLbl.Text =  surfaceNam + " " + Main.bezGet(sLabel);

                isSurfaceChk.Checked = true;
                // This overrides the disable done above when no COAT is stored, so the coating box
                // is editable whenever a surface is set.
                coatTb.Enabled = true;
            }
            else
            {
                isSurfaceChk.Checked = false;
                surfaceClrPb.Visible = false;
                surfaceLbl.Text = "";

                // Without a surface, the coating box is emptied and disabled even if a COAT value
                // is stored.
                coatTb.Text = "";
                coatTb.Enabled = false;
            }
            // Cleared only at the end, so handlers ignore the events raised by every assignment
            // above.
            m_defaults_is_running = false;
        }

        #endregion

    }
}
