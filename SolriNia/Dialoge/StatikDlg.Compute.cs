/*
 * Runs the beam statics calculation for the dialog and shows its results, and keeps the dialog's
 * inputs in step with the current statics object. DoAll is the hub: grid edits, support additions
 * and material picks call it with a bit mask that chooses redraw, compute-and-save, and grid
 * rebuilds. ComputeStatik fills the result grids, and saveDataItem stores the statics under the
 * "*STIK*" config key, where getLastData reads it back. Two flags guard the text and grid
 * handlers: m_update_mat and m_compute_statik. Code that writes values into controls clears them
 * first, so the writes do not start a second update.
 */
#pragma warning disable 1591
using SolriNia.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;
using SolriNia.Models.Static;
using Cpl = DalreLor.Main;

namespace SolriNia.Dialoge
{
    public partial class StatikDlg : CplForm
    {
        /// <summary>
        /// Computes the statics and fills the result grids and text boxes. When the input is
        /// invalid or the calculation fails, it disables OK instead, and the bending case also
        /// shows a message box on failure. The code has two branches on m_current_statik.m_euler: 0
        /// is the bending check and any other value is the buckling check. Each grid row holds five
        /// cells: label, input value, minimum or limit value, percentage used, and an OK/not-OK
        /// icon.
        /// </summary>
        private void ComputeStatik()
        {
            // When isStatikvalid fails, nothing is computed and control drops to the end of the
            // method, which only disables the OK button.
            if (isStatikvalid())
            {
                ATH_INT_Structool st = new ATH_INT_Structool();
                // The statics is written out as XML and handed to the tool before compute runs.
                // compute receives the same object again.
                m_current_statik.saveXMLStatik();
                st.setStatik(m_current_statik);
                if (st.compute(m_current_statik))
                {
                    // A successful calculation is what turns OK back on. The failure branch below
                    // turns it off, so the button always shows the outcome of the last
                    // calculation.
                    if (!btn_OK.Enabled)
                    {
                        btn_OK.Enabled = true;
                    }
                    // The factor 1000 is applied squared (1,000,000) or multiplied by 100 or 10 to
                    // move the tool's results into the scale the set*Unit helpers expect. For
                    // example, a stress limit of 200,000,000 becomes 200 before setSigmaUnit runs.
                    double einheit    = 1000.0;
                    double wert       = 0;
                    // m_result is filled in place. saveEditObj runs before the field check, so the
                    // edit object is saved even if no result fields come back.
                    st.getResult(ref m_result);
                    saveEditObj();
                    // Every read below indexes m_all_fields[0], so an empty result list ends here,
                    // with OK already enabled and no grids updated.
                    if (m_result.m_all_fields.Count < 1)
                    {
                        return;
                    }
                    if (m_current_statik.m_euler == 0)
                    {
                        // Bending branch. Sigma_zul is the first field's stress limit and Sigma is
                        // the computed stress. Both are divided by 1,000,000 and passed through
                        // setSigmaUnit, so the ratio further down compares like with like.
                        addResults();
                        wert = m_result.m_all_fields[0].m_stress_limit / (einheit * einheit);
                        setSigmaUnit(ref wert);
                        double Sigma_zul     = wert;
                        m_result.getResultSigma(ref wert);
                        wert                 /= einheit * einheit;
                        setSigmaUnit(ref wert);
                        double Sigma         = wert;
                        string Iy_berechnet  = "0.00%";
                        m_result.getResultIx(ref wert);
                        Image img       = Resources.Ok16x16px;
                        wert            = m_result.m_all_fields[0].m_Iy;
                        // Iy is scaled by 1000 × 1000 × 100 = 100,000,000. The same factor is
                        // applied to the minimum Iy below, so the two values in the grid row share
                        // one scale.
                        wert            *= einheit * einheit * 100.0;
                        setIxUnit(ref wert);
                        double Iy_eingabe    = wert;
                        cplTextBox_Result_Ix_eingabe.setVal(wert);
                        m_result.getResultIx(ref wert);
                        wert             *= einheit * einheit * 100;
                        setIxUnit(ref wert);
                        double Iy_mind   = wert;
                        cplTextBox_Result_Ix_mind.setVal(wert);
                        m_result.getResultIx(ref wert);
                        // The percentage is computed Iy divided by input Iy. For example, 8
                        // against 10 gives "80.00%" and the OK icon, and 12 against 10 gives
                        // "120.00%" and the not-OK icon. With a zero or negative input Iy, the row
                        // keeps "0.00%" and the OK icon.
                        if (m_result.m_all_fields[0].m_Iy > 0.0)
                        {
                            string ss = "";
                            ss = Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Iy).ToString("F2");
                            Iy_berechnet = ss + "%";
                            if (Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Iy) <= 100.0)
                            {
                                img = Resources.Ok16x16px;
                            }
                            else
                            {
                                img = Resources.nichtOk16x16px;
                            }
                        }
                        //Wx
                        wert = m_result.m_all_fields[0].m_Wx * einheit * einheit;
                        setWxUnit(ref wert);
                        double wx_eingabe = wert;
                        cplTextBox_Result_Wx_eingabe.setVal(wert);
                        m_result.getResultWx(ref wert);
                        wert = wert * einheit * einheit;
                        setWxUnit(ref wert);
                        double wx_mind = wert;
                        cplTextBox_Result_Wx_mind.setVal(wert);
                        m_result.getResultWx(ref wert);
                        string Wx_berechnet = "0.00%";
                        Image imgWX = Resources.Ok16x16px;
                        if (m_result.m_all_fields[0].m_Wx > 0.0)
                        {
                            Wx_berechnet = Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Wx).ToString("F2");
                            Wx_berechnet += "%";
                            if (Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Wx) <= 100.0)
                            {
                                imgWX = Resources.Ok16x16px;
                            }
                            else
                            {
                                imgWX = Resources.nichtOk16x16px;
                            }
                        }
                        // Row 0 of the Ix/Wx grid is Iy and row 1 is Wx. Both use the values that
                        // have already passed through the unit helpers.
                        cplDataGridView_Ix_Wx.UpdateLine(0, new object[] { label_result_Ix.Text, Iy_eingabe, Iy_mind, Iy_berechnet, img });
                        cplDataGridView_Ix_Wx.UpdateLine(1, new object[] { label_Result_wx.Text, wx_eingabe, wx_mind, Wx_berechnet, imgWX });
                        //Sigma
                        Wx_berechnet = Math.Abs(100.0 * Sigma / Sigma_zul).ToString("F2");
                        Wx_berechnet += "%";
                        if (Math.Abs(100.0 * Sigma / Sigma_zul) <= 100.0)
                        {
                            imgWX = Resources.Ok16x16px;
                        }
                        else
                        {
                            imgWX = Resources.nichtOk16x16px;
                        }
                        cplDataGridView_Stress.UpdateLine(0, new object[] { m_label_Sigma, Sigma, Sigma_zul, Wx_berechnet, imgWX });
                        // All five columns of every filled result row are locked, so the user
                        // cannot type into computed values.
                        for (int i = 0; i < 5; i++)
                        {
                            cplDataGridView_Ix_Wx.setReadOnly(0, i, true);
                            cplDataGridView_Ix_Wx.setReadOnly(1, i, true);
                            cplDataGridView_Stress.setReadOnly(0, i, true);
                        }
                    }
                    else
                    {
                        // Buckling branch. Stress and Iy are handled as in the bending branch, but
                        // the second grid row and the stress rows use different sources and
                        // factors.
                        addResultsKnickung();
                        wert = m_result.m_all_fields[0].m_stress_limit / (einheit * einheit);
                        setSigmaUnit(ref wert);
                        double Sigma_zul = wert;
                        m_result.getResultSigma(ref wert);
                        wert /= einheit * einheit;
                        setSigmaUnit(ref wert);
                        double Sigma = wert;
                        string Iy_berechnet = "0.00%";
                        m_result.getResultIx(ref wert);
                        Image img = Resources.Ok16x16px;
                        wert = m_result.m_all_fields[0].m_Iy;
                        wert *= einheit * einheit * 100.0;
                        setIxUnit(ref wert);
                        double Iy_eingabe = wert;
                        cplTextBox_Result_Ix_eingabe.setVal(wert);
                        m_result.getResultIx(ref wert);
                        wert *= einheit * einheit * 100;
                        setIxUnit(ref wert);
                        double Iy_mind = wert;
                        cplTextBox_Result_Ix_mind.setVal(wert);
                        m_result.getResultIx(ref wert);
                        if (m_result.m_all_fields[0].m_Iy > 0.0)
                        {
                            string ss = "";
                            ss = Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Iy).ToString("F2");
                            Iy_berechnet = ss + "%";
                            if (Math.Abs(100.0 * wert / m_result.m_all_fields[0].m_Iy) <= 100.0)
                            {
                                img = Resources.Ok16x16px;
                            }
                            else
                            {
                                img = Resources.nichtOk16x16px;
                            }
                        }
                        //Wx
                        double wx = 0.0;
                        // getResultArea writes into the same variable straight after getResultWx,
                        // so the buckling Wx row takes the area result. It is scaled by 1000 × 10
                        // = 10,000.
                        m_result.getResultWx(ref wx);
                        m_result.getResultArea(ref wx);
                        double wx_cad = 0.0;
                        // wx_cad is read back from the Wx text box, which setCrossSection fills
                        // from the section diameter in buckling mode. This value is the reference
                        // for the percentage in this row.
                        cplTextBox_Wx.getVal(ref wx_cad);
                        wert = wx * einheit * 10.0;
                        // wx keeps the scaled value from before setWxUnit runs, and that is the
                        // value that goes into the grid's minimum column. The text box receives
                        // the value after setWxUnit.
                        wx = wert;
                        setWxUnit(ref wert);
                        cplTextBox_Result_Wx_mind.setVal(wert);
                        string wx_berechnet = "0.00%";
                        Image imgWX = Resources.Ok16x16px;
                        if (m_result.m_all_fields[0].m_Wx > 0.0)
                        {
                            wx_berechnet = Math.Abs(100.0 * wert / wx_cad).ToString("F2");
                            wx_berechnet += "%";
                            if (Math.Abs(100.0 * wert / wx_cad) <= 100.0)
                            {
                                imgWX = Resources.Ok16x16px;
                            }
                            else
                            {
                                imgWX = Resources.nichtOk16x16px;
                            }
                        }
                        // The Iy row label in buckling mode joins the label text with its unit
                        // label text.
                        string lb = Label_B_Ix.Text;
                        lb += label_ix_einheit.Text;
                        cplDataGridView_Ix_Wx.UpdateLine(0, new object[] { lb, Iy_eingabe, Iy_mind, Iy_berechnet, img });
                        cplDataGridView_Ix_Wx.UpdateLine(1, new object[] { label_Result_wx.Text, wx_cad, wx, wx_berechnet, imgWX });
                        // The allowable stress is divided by m_euler_sicherheit. For example,
                        // Sigma_zul 200 with a factor of 2 gives 100, and Sigma 80 then shows
                        // "80.00%". A near-zero Sigma_zul shows "--" instead of a percentage.
                        if (Sigma_zul <= 0.00001)
                        {
                            wx_berechnet = "--";
                        }
                        else
                        {
                            wx_berechnet = Math.Abs(100.0 * Sigma / (Sigma_zul / m_current_statik.m_euler_sicherheit)).ToString("F2");
                            wx_berechnet += "%";
                        }
                        if (Math.Abs(100.0 * Sigma / (Sigma_zul / m_current_statik.m_euler_sicherheit)) <= 100.0)
                        {
                            imgWX = Resources.Ok16x16px;
                        }
                        else
                        {
                            imgWX = Resources.nichtOk16x16px;
                        }
                        string s = "";
                        // The force row label comes from getUnitString, which builds it from the
                        // localized "Kraft" text and the base unit "N".
                        s = Cpl.msgGet("ATH_FS_STATIK_026", "Kraft");
                        string t = "N";
                        string einh = "";
                        getUnitString(s, t, ref einh, false);
                        cplDataGridView_Stress.UpdateLine(0, new object[] { m_label_Sigma, Sigma, Sigma_zul / m_current_statik.m_euler_sicherheit, wx_berechnet, imgWX });
                        // The second stress row compares the acting force with the maximum force.
                        // For example, 4000 against 5000 gives "80.00%" and the OK icon.
                        wx_berechnet = Math.Abs(100.0 * m_result.m_all_fields[0].m_force / m_result.m_all_fields[0].m_max_force).ToString("F2");
                        wx_berechnet += "%";
                        if (Math.Abs(100.0 * m_result.m_all_fields[0].m_force / m_result.m_all_fields[0].m_max_force) <= 100.0)
                        {
                            imgWX = Resources.Ok16x16px;
                        }
                        else
                        {
                            imgWX = Resources.nichtOk16x16px;
                        }
                        cplDataGridView_Stress.UpdateLine(1, new object[] { einh, m_result.m_all_fields[0].m_force, m_result.m_all_fields[0].m_max_force, wx_berechnet, imgWX });
                        // Buckling fills two stress rows, so both rows are locked here.
                        for (int i = 0; i < 5; i++)
                        {
                            cplDataGridView_Ix_Wx.setReadOnly(0, i, true);
                            cplDataGridView_Ix_Wx.setReadOnly(1, i, true);
                            cplDataGridView_Stress.setReadOnly(0, i, true);
                            cplDataGridView_Stress.setReadOnly(1, i, true);
                        }
                        wert = m_result.m_all_fields[0].m_stress_limit / (einheit * einheit);
                        setSigmaUnit(ref wert);
                        m_result.getResultSigma(ref wert);
                        wert /= einheit * einheit;
                        setSigmaUnit(ref wert);
                        if (m_result.m_all_fields[0].m_stress_limit != 0.0)
                        {
                            m_result.getResultSigma(ref wert);
                        }
                        //Iy
                        wert = m_result.m_all_fields[0].m_Iy;
                        wert = wert * einheit * einheit * 100.0;
                        setIxUnit(ref wert);
                        cplTextBox_Result_Ix_eingabe.setVal(wert);
                        wert = m_result.m_all_fields[0].m_minIy;
                        wert = wert * einheit * einheit * 100.0;
                        setIxUnit(ref wert);
                        cplTextBox_Result_Ix_mind.setVal(wert);
                        // Wx text boxes in buckling mode use the factor 1000 × 10 = 10,000, which
                        // matches the scaling used for the diameter in setCrossSection.
                        wert = m_result.m_all_fields[0].m_Wx * einheit * 10.0;
                        setWxUnit(ref wert);
                        cplTextBox_Result_Wx_eingabe.setVal(wert);
                        wert = m_result.m_all_fields[0].m_minWx * einheit * 10.0;
                        setWxUnit(ref wert);
                        cplTextBox_Result_Wx_mind.setVal(wert);
                    }
                    // Clearing the selections stops a highlighted cell from sitting on the freshly
                    // filled result rows.
                    cplDataGridView_Results.ClearSelection();
                    cplDataGridView_Ix_Wx.ClearSelection();
                    cplDataGridView_Stress.ClearSelection();
                    return;
                }
                // Only bending reports a failed calculation with a message box. A failed buckling
                // calculation just disables OK.
                if (m_current_statik.m_euler == 0)
                {
                    MessageBox.Show("Error in Static", "NORSADEX",
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (btn_OK.Enabled)
                {
                    btn_OK.Enabled = false;
                }

                return;
            }
            if (btn_OK.Enabled)
            {
                btn_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick a material from the material tree, then pulls its properties from the
        /// material manager into the statics. After a successful pick it triggers a compute-only
        /// DoAll. The tree is filtered to physical data, with E-MODUL and STRECK listed as the
        /// properties of interest.
        /// </summary>
        private void btn_mat_tree_Click_1(object sender, EventArgs e)
        {
            DlgEnvMatTree dlg = new DlgEnvMatTree();
            dlg.filter = new string[] { "PHYS" };
            dlg.phys = new string[] { "E-MODUL", "STRECK" };
            dlg.bFull = false;
            dlg.bAll = false;
            string fil = "";
            Dlg.helpFind("ATH", ref fil);
            dlg.helpFile = fil;
            dlg.helpTopic = "~_mat_select";
            bool mat_set = false;
            string mat = lbl_mat.Text;
            // MatTree must return 1, and the chosen material must differ from the current label.
            // Picking the same material again changes nothing.
            if (Dlg.MatTree(dlg, ref mat) == 1 && mat != lbl_mat.Text)
            {
                lbl_mat.Text = mat;
                // matPath returns a list of property entries. The first entry provides the display
                // name, and the loop below searches the entries for usable data.
                string[] strs = m_matMgr.matPath(mat);
                if (strs != null && strs.Length > 0)
                {
                    m_matMgr.propGet(strs[0], ref m_matProp);
                    // If the material has no localized name, the label keeps the raw tree value
                    // and that value becomes the material name.
                    string mat_name = Cpl.bezGet(m_matProp.label);
                    if (mat_name.Length > 0)
                    {
                        lbl_mat.Text = mat_name;
                    }
                    else
                    {
                        mat_name = lbl_mat.Text;
                    }
                    double dens = 0.0;
                    double Emodule = 0.0;
                    double poisson = 0.0;
                    double sigma = 0.0;
                    // check is a two-bit flag: bit 1 means E-MODUL was found and bit 2 means
                    // STRECK was found. A value of 3 means both were found, and anything lower
                    // selects the error message after the loop.
                    int check = 0;
                    for (int i = 0; i < strs.Length; i++)
                    {
                        m_matMgr.propGet(strs[i], ref m_matProp);
                        check = 0;
                        if (m_matProp.phys != null)
                        {
                            object[] keyList = new object[0];
                            m_matProp.phys.getKeyList(ref keyList);
                            if (keyList.Length >= 1)
                            {
                                string allkeys = "";
                                for (int j = 0; j < keyList.Length; j++)
                                {
                                    allkeys = allkeys + keyList[j].ToString() + "|";
                                }
                                DataKey dk = new DataKey();
                                dk.set("DICHTE");
                                m_matProp.phys.get(dk, ref dens);
                                dk.set("E-MODUL");
                                // DICHTE and POISSON are read without affecting check, so missing
                                // density or Poisson values never block accepting the material.
                                if (m_matProp.phys.get(dk, ref Emodule))
                                {
                                    check++;
                                }

                                dk.set("POISSON");
                                m_matProp.phys.get(dk, ref poisson);
                                dk.set("STRECK");
                                if (m_matProp.phys.get(dk, ref sigma))
                                {
                                    check += 2;
                                }
                                if (check >= 3)
                                {
                                    double lambda0 = 0.0;
                                    // computeLambda receives the modulus times 1,000,000, while
                                    // the material object stores it times 1000. The get call then
                                    // divides the stored value by 1,000,000 for display. For
                                    // example, 70 becomes 70,000 in the material.
                                    computeLambda(m_matProp.label, Emodule * 1000000.0, ref lambda0);
                                    cplTextBox_lambda0.setVal(lambda0);
                                    Emodule = Emodule * 1000.0;
                                    ATH_STD_Material mat1 = new ATH_STD_Material();
                                    mat1.set(mat_name, Emodule, poisson, sigma, dens, 1000.0, lambda0);
                                    m_current_statik.setMaterial(mat1);
                                    // m_update_mat is cleared while the text boxes are written.
                                    // This stops their TextChanged handlers from pushing the
                                    // values back into the statics a second time.
                                    m_update_mat = false;
                                    mat1.get(ref mat_name, ref Emodule, ref poisson, ref sigma, ref dens, ref lambda0);
                                    Emodule = Emodule / 1000000.0;
                                    setSigmaUnit(ref Emodule);
                                    this.TextBoxMat_emodul.setVal(Emodule);
                                    sigma = sigma / 1000000.0;
                                    setSigmaUnit(ref sigma);
                                    this.TextBoxMatSigma.setVal(sigma);
                                    m_update_mat = true;
                                    // Setting i to the array length ends the loop after the first
                                    // entry that has both values.
                                    i = strs.Length;
                                    mat_set = true;
                                    cplTextBox_lambda0.setVal(lambda0);
                                    // A zero lambda0 prompts the user to enter it and moves focus
                                    // to that box. The config value *STIKMESSAGE* turns the prompt
                                    // off when it is non-zero.
                                    if (lambda0 == 0.0)
                                    {
                                        int msg = 0;
                                        Cpl.cfgGet("*STIKMESSAGE*", ref msg);
                                        if (msg == 0)
                                        {
                                            string s = Cpl.msgGet("ATH_FS_STATIK_216",
                                                    "Grenzschlankheit (Lambda0) eingeben.");
                                            MessageBox.Show(s, "NORSADEX",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            this.ActiveControl = cplTextBox_lambda0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // check is reset for each path entry, so it reaches 3 only when a single
                    // entry had both values.
                    if (check < 3)
                    {
                        string s = "";
                        // check can only be 0, 1 or 2 here, so one of the first three messages is
                        // chosen based on which value is missing.
                        switch (check)
                        {
                            case 0: s = Cpl.msgGet("ATH_FS_STATIK_135",
                                                  "E-Modul und Sigma zul.(Streckgrenze) nicht vorhanden.");
                                break;
                            case 1: s = Cpl.msgGet("ATH_FS_STATIK_136",
                                                "Sigma zul. (Streckgrenze) nicht vorhanden.");
                                break;
                            case 2: s = Cpl.msgGet("ATH_FS_STATIK_137",
                                               "E-Modul nicht vorhanden.");
                                break;
                            default: s = Cpl.msgGet("ATH_FS_STATIK_138",
                                                "Materialfehler");
                                break;
                        }
                        MessageBox.Show(s, "NORSADEX",
                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Missing values fall back to a modulus of 70000 and a stress of 95. Focus
                        // moves to the first box that needs attention, unless both are missing.
                        if (Emodule == 0.0)
                        {
                            Emodule = 70000.0;
                            this.ActiveControl = this.TextBoxMat_emodul;
                        }
                        if (sigma == 0.0)
                        {
                            sigma = 95.0;
                            if (check == 1)
                            {
                                this.ActiveControl = this.TextBoxMatSigma;
                            }
                        }
                        string hh     = "";
                        double rho    = 0.0;
                        double stress = 0.0;
                        double lambda = 0.0;
                        // Poisson and density are read from a freshly constructed material and
                        // replace the local values. The material is then rebuilt from the fallback
                        // modulus and stress and set on the statics.
                        ATH_STD_Material old_mat = new ATH_STD_Material();
                        old_mat.get(ref hh, ref rho, ref poisson, ref stress, ref dens, ref lambda);
                        if (mat_name.Length < 1)
                        {
                            // When no name was resolved, the material is named with the localized
                            // "User" text.
                            mat_name = Cpl.msgGet("ATH_FS_STATIK_213", "User");
                        }
                        old_mat.set(mat_name, Emodule, poisson, sigma, dens, 1000.0, lambda);
                        m_current_statik.setMaterial(old_mat);
                        old_mat.get(ref mat_name, ref Emodule, ref poisson, ref sigma, ref dens, ref lambda);
                        m_update_mat = false;
                        Emodule = Emodule / 1000000.0;
                        setSigmaUnit(ref Emodule);
                        this.TextBoxMat_emodul.setVal(Emodule);
                        sigma = sigma / 1000000.0;
                        setSigmaUnit(ref sigma);
                        this.TextBoxMatSigma.setVal(sigma);
                        m_update_mat = true;
                    }

                }
            }
            // DoAll(4) only runs the compute-and-save step. It does not redraw the graphic or
            // rebuild the grids.
            if (mat_set)
            {
                DoAll(4);
            }
        }

        /// <summary>
        /// Lets the user browse for a folder, starting in m_dwg_folder.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.SelectedPath = m_dwg_folder;
            DialogResult hr = folder.ShowDialog();
            if (hr == DialogResult.OK)
            {
                string ff = folder.SelectedPath;
            }
        }

        /// <summary>
        /// OK stores the current statics through saveDataItem.
        /// </summary>
        private void btn_OK_Click_1(object sender, EventArgs e)
        {
            saveDataItem();

        }

        /// <summary>
        /// Builds a data item from the current statics and stores it under the "*STIK*" config key,
        /// which is where getLastData looks later. A new tool instance runs compute first, and its
        /// boolean result is not checked before the data is generated.
        /// </summary>
        private void saveDataItem()
        {
            createOutputList();
            ATH_INT_Structool st = new ATH_INT_Structool();
            DataItem res = new DataItem();
            st.compute(m_current_statik);
            st.makeGenData(m_current_statik, ref res, 1);
            st.setStatik(m_current_statik);
            // The output list must match the mode: bending uses m_ausgabeListe and buckling uses
            // the knickung list with its own count.
            if (m_current_statik.m_euler == 0)
            {
                st.makeGenOutputData(m_ausgabeListe, m_anzahl, ref res);
            }
            else
            {
                st.makeGenOutputData(m_ausgabeListe_knickung, m_anzahl_knickung, ref res);
            }
            Cpl.cfgSet("*STIK*", res);
        }

        /// <summary>
        /// Copies the material into the E-modulus, stress and name controls. On the first run the
        /// values come from m_statik, and after that from m_current_statik.
        /// </summary>
        private void setMaterial()
        {

            ATH_STD_Material mat = new ATH_STD_Material();
            if (m_first)
            {
                m_statik.getMaterial(ref mat);
            }
            else
            {
                m_current_statik.getMaterial(ref mat);
            }
            string name   = "";
            double emodul = 0.0;
            double lambda = 0.0;
            double sigma  = 0.0;
            double poisson= 0.0;
            double dens   = 0.0;
            mat.get(ref name, ref emodul, ref poisson, ref sigma, ref dens, ref lambda);
            // Stored values are divided by 1,000,000 before setSigmaUnit. For example,
            // 70,000,000,000 is shown as 70,000 before unit conversion.
            double d = emodul / 1000000.0;
            setSigmaUnit(ref d);
            this.TextBoxMat_emodul.setVal(d);
            d = sigma / 1000000.0;
            setSigmaUnit(ref d);
            this.TextBoxMatSigma.setVal(d);
            lbl_mat.Text = name;
            // lambda0 is always read from m_current_statik, even on the first run when the other
            // values come from m_statik.
            cplTextBox_lambda0.setVal(m_current_statik.m_material.m_lambda0);
        }

        /// <summary>
        /// Fills the Ix and Wx text boxes from the cross-section. On the first run it uses
        /// m_statik, and after that m_current_statik.
        /// </summary>
        private void setCrossSection()
        {
            ATH_STD_CrossSection cs = new ATH_STD_CrossSection();
            if (m_first)
            {
                m_statik.getCrossSection(ref cs);
            }
            else
            {
                m_current_statik.getCrossSection(ref cs);
            }


            string name          = "";
            double diameter      = 0.0;
            double wdstand       = 0.0;
            double Ix            = 0.0;
            double area          = 0.0;
            double Wx            = 0.0;
            section_rotation rot = section_rotation.rotation_0;
            int spant_hoch       = 0;
            cs.get(ref name, ref diameter, ref wdstand, ref Ix, ref area, ref Wx,
                   ref rot, ref spant_hoch);
            // Ix is multiplied by 100,000,000 for display, the same factor ComputeStatik uses for
            // Iy.
            double d             = Ix * 100000000.0;
            setIxUnit(ref d);
            this.cplTextBox_Ix.setVal(d);
            // In buckling mode (m_euler == 1) the Wx box holds the diameter times 10,000.
            // Otherwise it holds the area times 1,000,000. ComputeStatik reads this box as the
            // reference value for the buckling Wx row.
            if (m_current_statik.m_euler == 1)
            {
                d = diameter * 100.0 * 100.0;
            }
            else
            {
                d = area * 1000.0* 1000.0;
            }
            setWxUnit(ref d);
            this.cplTextBox_Wx.setVal(d);
        }

        /// <summary>
        /// Pushes a typed Ix back into the statics after get*Unit has converted it. This handler
        /// has no guard flag, so programmatic writes to the box also reach setIx.
        /// </summary>
        private void cplTextBox_Ix_TextChanged(object sender, EventArgs e)
        {
            double wert = 0.0;
            cplTextBox_Ix.getVal(ref wert);
            getIxUnit(ref wert);
            setIx(wert);
        }

        /// <summary>
        /// Skipped while m_compute_statik is false, which DoAll sets during grid rebuilds.
        /// </summary>
        private void cplTextBox_Wx_TextChanged(object sender, EventArgs e)
        {
            double wert = 0.0;
            if (m_compute_statik)
            {
                cplTextBox_Wx.getVal(ref wert);
                getWxUnit(ref wert);
                setWx(wert);
            }
        }

        /// <summary>
        /// m_update_mat is false while the material picker writes this box, so those writes are not
        /// applied a second time.
        /// </summary>
        private void TextBoxMat_emodul_TextChanged(object sender, EventArgs e)
        {
            double wert = 0.0;
            if (m_update_mat)
            {
                TextBoxMat_emodul.getVal(ref wert);
                getSigmaUnit(ref wert);
                setEModul(wert);
            }
        }

        private void TextBoxMatSigma_TextChanged(object sender, EventArgs e)
        {
            double wert = 0.0;
            if (m_update_mat)
            {
                TextBoxMatSigma.getVal(ref wert);
                getSigmaUnit(ref wert);
                setSigma(wert);
            }
        }

        /// <summary>
        /// m_create is set when no previous statics could be restored, which means the dialog is
        /// building a new one.
        /// </summary>
        public void getLastStatik()
        {
            if (getLastData())
            {
                m_create = false;
            }
            else
            {
                m_create = true;
            }
        }
        /// <summary>
        /// Restores the last statics from the STIK object that the config points to. Returns true
        /// only when a GEN item was found and loaded into both m_current_statik and m_statik.
        /// </summary>
        private bool getLastData()
        {
            int anz    = 0;
            int type   = -1;
            bool found = false;
            Ename si   = new Ename();
            // Prüfen, ob letzte Statik vorhanden
            DataItem res = Cpl.cfgGet("*STIK*");
            if (res != null)
            {
                // type stays -1 when no LASTTYPE is read. Any other value is reset to -1 in the
                // else branch and nothing is loaded, so that marker is used once.
                res.get("LASTTYPE", ref type);
                if (type == -1)
                {
                    if (Cpl.editObj(ref si, "STIK"))
                    {
                        // The file pointer is closed after the GEN item is read. Everything
                        // afterwards works on first_item in memory.
                        DtaFilePointer dfp_a = DtaFilePointer.open(DtaType.STIK, DtaFilePointer.kRead, si);
                        DataItem all         = dfp_a.get();
                        DataKey dka          = new DataKey("GEN");
                        DataItem first_item  = all.get(dka);
                        DtaFilePointer.close(ref dfp_a);
                        if (first_item != null)
                        {
                            ATH_INT_Structool st = new ATH_INT_Structool();
                            ATH_STD_Statik stat = new ATH_STD_Statik();
                            st.makeObject(first_item, ref stat);
                            if (stat.m_euler == 0)
                            {
                                // The saved output presets go into the list for the stored mode.
                                // m_output_is_set becomes true only if some entry is greater than
                                // zero, so a list of all zeros counts as not set.
                                anz = st.getGenOutputDataVorgaben(first_item, ref m_ausgabeListe, ref m_anzahl);
                                if (anz == 0)
                                {
                                    m_output_is_set = false;
                                }
                                else
                                {
                                    m_output_is_set = false;
                                    for (int i = 0; i < anz; i++)
                                    {
                                        if (m_ausgabeListe[i] > 0)
                                        {
                                            m_output_is_set = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                anz = st.getGenOutputDataVorgaben(first_item, ref m_ausgabeListe_knickung, ref m_anzahl_knickung);
                                if (anz == 0)
                                {
                                    m_output_is_set = false;
                                }
                                else
                                {
                                    m_output_is_set = false;
                                    for (int i = 0; i < anz; i++)
                                    {
                                        if (m_ausgabeListe_knickung[i] > 0)
                                        {
                                            m_output_is_set = true;
                                        }
                                    }
                                }
                            }
                            string country = "";
                            // A non-empty "_COUNTRY1" config value overrides the stored country of
                            // the restored statics.
                            Cpl.cfgGet("_COUNTRY1", ref country);

                            if (country.Length < 1)
                            {
                                if (m_statik.m_country1_gen.Length < 0)
                                {
                                    Cpl.cfgGet("_COUNTRY", ref country);
                                    stat.m_country_gen = country;
                                }
                            }
                            else
                            {
                                stat.m_country_gen = country;
                            }
                            m_current_statik.set(stat);
                            m_statik.set(stat);
                            found = true;
                        }
                    }
                }
                else
                {
                    Cpl.cfgSet("*STIK*", "LASTTYPE", -1);
                }

            }
            return found;
       }

        /// <summary>
        /// Restores the last statics as a favourite and rebuilds the dialog for its mode. m_fav
        /// stays true only while the init and update calls run. The two popups are enabled only for
        /// bending.
        /// </summary>
        private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
        {
            getLastData();
            m_fav = true;
            if (m_current_statik.m_euler == 0)
            {
                InitBiegung();
                this.cplModalPopup3.Enabled = true;
                this.cplModalPopup6.Enabled = true;
            }
            else
            {
                InitKnickung();
                this.cplModalPopup3.Enabled = false;
                this.cplModalPopup6.Enabled = false;
            }
            updateStatik();
            m_fav = false;
            // DoAll(-1) runs every step: redraw, compute and save, and rebuild both grids.
            DoAll(-1);
            athFavoritCtrl1.SaveBtn.Enabled = true;
        }

        /// <summary>
        /// Applies an edited load cell to the statics. It only runs after a cell click has set
        /// m_edit_mode_load, and it clears that flag afterwards, so each click allows one applied
        /// edit.
        /// </summary>
        private void cplDataGridView1_Load_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            if (m_edit_mode_load)
            {
                double wert = 0.0;
                string ss = "";
                switch (e.ColumnIndex)
                {
                    // The column decides which load attribute changes: 0 is the name, 2 the
                    // position, 3 the force, and 4 the duration. The second argument to
                    // modifyLoad2 (0, 2, 4) picks the attribute.
                    case 0:
                        cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref ss);
                        m_current_statik.modifyLoadName(ss, e.RowIndex, 0);
                        break;
                    case 2:
                        cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref wert);
                        m_last_force_data = wert;
                        // A position beyond the beam length m_laenge is not applied.
                        // m_point_load_cancel is set instead, and DoAll still runs.
                        if (wert <= m_current_statik.m_laenge)
                        {
                            m_current_statik.modifyLoad2(wert, 0, e.RowIndex, 0);
                        }
                        else
                        {
                            m_point_load_cancel = true;
                        }
                        break;
                    case 3:
                        cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref wert);
                        m_last_force_data = wert;
                        // The typed force is converted by getForce before it is stored.
                        getForce(ref wert);
                        m_current_statik.modifyLoad2(wert, 2, e.RowIndex, 0);
                        break;
                    case 4:
                        cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref wert);
                        string selStr = "";
                        selStr = (string)cplDataGridView1_Load.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        // The duration combo stores 1.0 when the chosen text matches m_loaddauer
                        // and 0.0 for any other choice.
                        if (selStr == m_loaddauer)
                        {
                            wert = 1.0;
                        }
                        else
                        {
                            wert = 0.0;
                        }
                        m_current_statik.modifyLoad2(wert, 4, e.RowIndex, 0);
                        break;
                }
               
                DoAll(12);
                m_edit_mode_load = false;
            }
        }

        /// <summary>
        /// Clicking a load cell puts the dialog into load-edit mode and clears the other edit
        /// modes, so only the load grid's value handler applies changes.
        /// </summary>
        private void cplDataGridView1_Load_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            m_edit_mode_load = true;
            m_edit_mode_support = false;
            m_edit_mode_distributed = false;
            m_edit_mode_trapez = false;
            // Column 4 is a combo box. Starting the edit and opening the dropdown lets one click
            // show the choices.
            if (e.ColumnIndex == 4)
            {
                cplDataGridView1_Load.BeginEdit(false);
                DataGridViewComboBoxEditingControl cb = cplDataGridView1_Load.EditingControl as DataGridViewComboBoxEditingControl;

                if (cb != null)
                {
                    cb.DroppedDown = true;
                }
            }
            else
            {
                if (e.ColumnIndex == 2)
                {
                    // The position is stored before editing starts, in m_last_old_data, while
                    // m_last_force_data receives the new value on change.
                    cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                }
                m_last_load = e.RowIndex;
                // Marks the clicked load as active in the graphic (kind 2, the row index) and
                // redraws it.
                mygdx.setAktiv(2, e.RowIndex);
                DrawCurrentStatik();
            }
        }

        /// <summary>
        /// Clicking a support row puts the dialog into support-edit mode, marks that support in the
        /// graphic (kind 1) and remembers the row. Column 2 opens its combo dropdown.
        /// </summary>
        private void cplDataGridView1_Support_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            m_edit_mode_support = true;
            m_edit_mode_distributed = false;
            m_edit_mode_load = false;
            m_edit_mode_trapez = false;
            if (e.RowIndex >= 0)
            {
                m_support_row = cplDataGridView1_Support.Rows[e.RowIndex];
                m_last_support = e.RowIndex;
                mygdx.setAktiv(1, e.RowIndex);
                DrawCurrentStatik();
            }
            if (e.ColumnIndex == 2)
            {
                cplDataGridView1_Support.BeginEdit(false);
                DataGridViewComboBoxEditingControl cb = cplDataGridView1_Support.EditingControl as DataGridViewComboBoxEditingControl;

                if (cb != null)
                {

                    cb.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Applies support edits. Column 1 only checks the position against the beam length and
        /// sets m_support_cancel when it is too large. Column 2 sets the support kind: 1 when the
        /// text matches the localized "eingespannt", otherwise 0.
        /// </summary>
        private void cplDataGridView1_Support_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            double wert = 0.0;
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 1)
                {
                    cplDataGridView1_Support.getVal(e.RowIndex, e.ColumnIndex, ref wert);
                    m_last_support_data = wert;
                    if (wert > m_current_statik.m_laenge)
                    {
                        m_support_cancel = true;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    string ss = "";
                    ss = (string)cplDataGridView1_Support.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    int supp = 0;
                    Image img = null;
                    if (ss == Cpl.msgGet("ATH_FS_STATIK_030", "eingespannt"))
                    {
                        supp = 1;
                        img = Resources.STIK_Support_fix;
                        img = ResizeMe(img,17.0);
                    }
                    else
                    {
                        img = Resources.STIK_Support_pinned;
                        img = ResizeMe(img, 17.0); 
                    }
                    m_current_statik.modifySupport(supp, 4, e.RowIndex);
                }
                // While DoAll rebuilds the grids, m_compute_statik is false, so cell changes made
                // during that rebuild do not start another DoAll.
                if (m_compute_statik)
                {
                    DoAll(12);
                }
            }
        }

        /// <summary>
        /// Adds a support, makes the first support active, and then redraws, recomputes and
        /// rebuilds the support grid (14 = 8 + 4 + 2).
        /// </summary>
        private void button_stuetze_dazu_Click(object sender, EventArgs e)
        {
            m_current_statik.addSupport();
            m_last_support = 0;
            mygdx.setAktiv(1, 0);
            DoAll(14);
            // In buckling mode, adding stops once the statics has two supports.
            if (m_current_statik.m_euler == 1 && m_current_statik.getSupport() == 2)
            {
                button_stuetze_dazu.Enabled = false;
            }
        }

        /// <summary>
        /// Runs dialog update steps chosen by a bit mask: 8 redraws, 4 computes and saves, 2
        /// rebuilds the support grid, and 1 rebuilds the load grid. A negative argument keeps the
        /// default of 15, which means all steps. For example, 12 redraws and computes. While
        /// m_first is true, nothing runs.
        /// </summary>
        private void DoAll(int iwas_tun)
        {
            int um_was_geht_es = 15;
            if (!m_first)
            {
                if (iwas_tun >= 0)
                {
                    um_was_geht_es = iwas_tun;
                }
                if (um_was_geht_es > 0)
                {
                    if (um_was_geht_es >= 8)
                    {
                        if (m_draw_grafik)
                        {
                            DrawCurrentStatik();
                        }
                        // Bits 8 and 4 are subtracted once handled. Bit 2 is not, so a remaining
                        // value of 2 or 3 also runs the load-grid rebuild below.
                        um_was_geht_es = um_was_geht_es - 8;
                    }
                    if (um_was_geht_es >= 4)
                    {
                        // An unstable statics is not computed, and OK is disabled.
                        if (m_current_statik.isStable())
                        {
                            if (m_compute_statik)
                            {
                                ComputeStatik();
                                saveDataItem();
                            }
                        }
                        else
                        {
                            btn_OK.Enabled = false;
                        }
                        um_was_geht_es = um_was_geht_es - 4;
                    }
                    if (um_was_geht_es >= 2)
                    {
                        // Both flags are cleared before the grids are refilled. This keeps the
                        // grid and Wx handlers from recomputing or redrawing in the middle of the
                        // rebuild.
                        m_compute_statik = false;
                        m_draw_grafik = false;
                        StatikDlg_AddSupportToDatagridview();
                    }
                    if (um_was_geht_es >= 1)
                    {
                        m_compute_statik = false;
                        m_draw_grafik = false;
                        StatikDlg_AddLoadToDatagridview();
                    }
                }
            }
            // Both flags are always re-enabled on exit, including when m_first skipped every step.
            m_compute_statik = true;
            m_draw_grafik = true;
        }
    }
}
