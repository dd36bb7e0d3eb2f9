/*
 * Lets the user view and change dimension settings on two tabs: text height and scale on one, and
 * unit precision, rounding, separator and zero suppression on the other. Values are read through
 * Main.acadGetVar and each change is written at once. Every control event passes a string key to
 * ath_dim_quickset_text_action or ath_dim_quickset_unit_action, which re-reads the variables,
 * applies that one change and often calls the matching _defaults method to refill its tab. While a
 * _defaults method fills controls it sets m_defaults_is_running, so the events it raises write
 * nothing. The active tab and the ignore options are kept in config under *QUICKSET*.
 */
#region USING ...

using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Properties;
using DalreLor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion USING ...

namespace SolriNia.Dialoge
{
/// <summary>
/// Dialog built on CplForm that uses inherited members such as m_ret, m_helpTopic, RSC_MAP,
/// setFormText, getFormat and upd; the designer hides the inherited OK and Cancel buttons and adds
/// btn_accept to the same panel.
/// </summary>
public class DimQuicksetDlg : CplForm
{
	#region Properties

    #region public Properties

	#endregion public Properties

    #region private Properties

    /// <summary>
    /// Holds designer components; they are released in Dispose when disposing is true.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Has two pages: tab_text for text height and scale, and tab_unit for precision, rounding,
    /// separator and zero suppression. Switching pages refills the page that is now shown.
    /// </summary>
    private TabControl TabCtrl;
    private TabPage tab_text;
    private PictureBox pb_annosymbol;
    private Label lbl_dimstyle;
    private GroupBox gb_dimstyle;
    private Label lbl_scales;
    private CheckBox chk_dimanno;
    private cplTextBox tb_scale;
    private ComboBox cb_scales;
    private GroupBox gb_dimtxt;
    private cplTextBox tb_heff;
    private CplListbox lb_height;
    private Label lbl_dimscale;
    private Label lbl_dimtxt;
    private Button btn_accept;
    private TabPage tab_unit;
    private GroupBox gb_dimazin;
    /// <summary>
    /// chk_dimazin_1 and chk_dimazin_2 mirror bits 1 and 2 of dimazin.
    /// </summary>
    private CheckBox chk_dimazin_2;
    private CheckBox chk_dimazin_1;
    private GroupBox gb_dimadec;
    private ComboBox cb_dimadec;
    private Label lbl_dimadec;
    private GroupBox gb_dimlfac;
    private Label lbl_dimlfac;
    private cplTextBox tb_dimlfac;
    private GroupBox gb_dimzin;
    /// <summary>
    /// chk_dimzin_4 and chk_dimzin_8 mirror bits 4 and 8 of dimzin, while chk_dimzin_2 and
    /// chk_dimzin_3 are driven by lookup tables over dimzin values 0 to 3 and are enabled only for
    /// angular units.
    /// </summary>
    private CheckBox chk_dimzin_2;
    private CheckBox chk_dimzin_3;
    private CheckBox chk_dimzin_8;
    private CheckBox chk_dimzin_4;
    private GroupBox gb_dimstyle2;
    private ComboBox cb_dimdec;
    private Label lbl_dimdsep;
    private Label lbl_dimrnd;
    private Label lbl_dimdec;
    private cplTextBox tb_dimrnd;
    private ComboBox cb_dimdsep;
    private Label lbl_unit_label;
    private GroupBox gb_use2;
    /// <summary>
    /// chk_ign_*1 on the text tab and chk_ign_*2 on the unit tab write the same config keys, so
    /// both pairs show the same stored state once their tab is refilled.
    /// </summary>
    private CheckBox chk_ign_scale2;
    private CheckBox chk_ign_style2;
    private Button btn_object2;
    private Button btn_object1;
    private GroupBox gb_use1;
    private CheckBox chk_ign_scale1;
    private CheckBox chk_ign_style1;
    private Button btn_scale_edit;

    #endregion private Properties

    #endregion Properties

    #region Constructor ...

    /// <summary>
    /// DimQuicksetDlg Konstruktor
    /// </summary>
    public DimQuicksetDlg()
    {
        //Required by WinForms Designer
        InitializeComponent();

        // Set only after InitializeComponent has created every control.
        this.m_isInitialized = true;
    }

    #endregion Constructor ...

    #region private Methods

    /// <summary>
    /// DlgInit
    /// </summary>
    public override void DlgInit()
    {
        // The title comes from a resource key, with the German text as fallback.
        this.setFormText("ATH_DIM_437", "Schnelleinstellung");

        this.m_helpTopic = "~_DIM_QUICKSET"; // Online help sTopic to launch; enables help.
        this.m_bez = "DIM_QUICKSET"; // Name of dialog.

        this.setRscMAP(); //MAP<control, rsc-content>.

        //////////////////////////////////////////////////////////////////////////
        // 1.) EDITBOX
        //////////////////////////////////////////////////////////////////////////

        cplEditProp ebp = new cplEditProp();
        // ebp is reused for all four edit boxes; later blocks change only flag, prec and format,
        // so type stays kFloat for each of them.
        ebp.type = cplTextBox.type.kFloat;
        ebp.flag = 7;
        // The scale and effective height boxes accept four decimals.
        ebp.prec = 4;
        // The format is the form's getFormat value, the same value the _defaults methods compare
        // with 2 to choose between plain text formatting and setVal.
        ebp.format = (lFormat)this.getFormat();

        this.tb_scale.setEditFlags(ebp);
        this.tb_heff.setEditFlags(ebp);

        //////////////////////////////////////////////////////////////////////////
        // 2.) LISTBOX
        //////////////////////////////////////////////////////////////////////////

        AthListboxProp lbp = new AthListboxProp();
        lbp.type = CplListbox.type.kFloat;
        // List entries show two decimals.
        lbp.prec = 2;
        lbp.format = (lFormat)this.getFormat();

        this.lb_height.setEditFlags(lbp);

        //////////////////////////////////////////////////////////////////////////
        // 3.) 2. EDITBOX
        //////////////////////////////////////////////////////////////////////////

        ebp.flag = 5;
        // Rounding gets three decimals and the length factor gets one.
        ebp.prec = 3;
        ebp.format = (lFormat)this.getFormat();
        this.tb_dimrnd.setEditFlags(ebp);

        ebp.flag = 7;
        ebp.prec = 1;
        ebp.format = (lFormat)this.getFormat();
        this.tb_dimlfac.setEditFlags(ebp);

        //////////////////////////////////////////////////////////////////////////
        //
        //////////////////////////////////////////////////////////////////////////

        Main.cfgSet(new object[] { "*QUICKSET*", "MODE" }, "TEXT");
        // Stores mode TEXT and selects the text page, the same pair TabCtrl_SelectedIndexChanged
        // stores for that page.
        this.TabCtrl.SelectedTab = this.tab_text;

        // The text tab is filled explicitly here, while the unit tab is filled only when the user
        // switches to it.
        this.ath_dim_quickset_text_defaults();
    }

    //--------------------------- setRscMAP -------------------------------

    /// <summary>
    /// setRscMAP
    /// </summary>
    private void setRscMAP()
    {
        // Each entry pairs a control's Name with a resource key and a fallback caption; the
        // finished map is handed to upd at the end together with the form's Controls.
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_accept.Name, "ATH_DCL_INIT_115", "Schließen"));

		//////////////////////////////////////////////////////////////////////////
		//texthöhe
		//////////////////////////////////////////////////////////////////////////

		this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.tab_text.Name, "ATH_DCL_DIM_051", "Texthöhe"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimstyle.Name, "ATH_DIM_259", "Bemaßungsstil"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimanno.Name, "ATH_CS_DIM_001", "skalierbar"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_scales.Name, "ATH_DIM_440", "Maßstab"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimtxt.Name, "ATH_DIM_256", "Texthöhe eff."));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_use1.Name, "ATH_DIM_267", "Anwenden"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_ign_style1.Name, "ATH_DIM_444", "Ignoriere Bemaßungsstil"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_ign_scale1.Name, "ATH_DIM_445", "Ignoriere Skallierbarkeit"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_object1.Name, "ATH_DIM_285\\ <", "Object"));

		//////////////////////////////////////////////////////////////////////////
		//primäreinheit
		//////////////////////////////////////////////////////////////////////////

		this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.tab_unit.Name, "ATH_DIM_407", "Primäreinheit"));

		//////////////////////////////////////////////////////////////////////////
		//lineare bemaßungen
		//////////////////////////////////////////////////////////////////////////

		this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimstyle2.Name, "ATH_DIM_438", "Lineare Bemaßungen"));
        // lbl_unit_label gets a resource caption here, but ath_dim_quickset_unit_defaults
        // overwrites its Text with the current unit label whenever the unit tab is filled.
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_unit_label.Name, "ATH_CS_DIM_002", "Millimeter"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_dimdec.Name, "ATH_DIM_264", "Genauigkeit"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_dimrnd.Name, "ATH_DIM_409", "Rundung"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_dimdsep.Name, "ATH_DIM_410", "Dezimaltrennzeichen"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimzin.Name, "ATH_DIM_412", "Null unterdrücken"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimzin_4.Name, "ATH_DIM_413", "Vorkomma"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimzin_8.Name, "ATH_DIM_414", "Nachkomma"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimzin_3.Name, "ATH_DIM_415", "0 Fuß"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimzin_2.Name, "ATH_DIM_416", "0 Zoll"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimlfac.Name, "ATH_DIM_411", "Bemaßungsskalierung"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_dimlfac.Name, "ATH_DIM_262", "Skalierungsfaktor"));

		//////////////////////////////////////////////////////////////////////////
		//winkelbemaßungen
		//////////////////////////////////////////////////////////////////////////

		this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimadec.Name, "ATH_DIM_439", "Winkelbemaßungen"));
        // The angular group reuses the keys of the linear group (ATH_DIM_264, 412, 413, 414) for
        // its matching captions.
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_dimadec.Name, "ATH_DIM_264", "Genauigkeit"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_dimazin.Name, "ATH_DIM_412", "Null unterdrücken"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimazin_1.Name, "ATH_DIM_413", "Vorkomma"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_dimazin_2.Name, "ATH_DIM_414", "Nachkomma"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_use2.Name, "ATH_DIM_267", "Anwenden"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_ign_style2.Name, "ATH_DIM_444", "Ignoriere Bemaßungsstil"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.chk_ign_scale2.Name, "ATH_DIM_445", "Ignoriere Skallierbarkeit"));
        this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_object2.Name, "ATH_DIM_285\\ <", "Object"));

        // Called once, after every entry has been added, so the whole map is covered.
        this.upd("RSC", this.Controls);
    }

    #region Form-Events

    private void btn_accept_Click(object sender, EventArgs e)
    {
        // m_ret 1 marks a plain close; the two Object buttons set 4 instead.
        this.m_ret = 1;
        this.Close();
    }

    private void chk_dimanno_CheckedChanged(object sender, EventArgs e)
    {
        // Every toggle lands here, including one made by a defaults refill; the action method
        // ignores it while m_defaults_is_running is set.
        this.ath_dim_quickset_text_action("dimanno");
    }

    private void cb_scales_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("scales");
    }

    private void btn_scale_edit_Click(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("scale_edit");
    }

    private void tb_scale_Validating(object sender, CancelEventArgs e)
    {
    	// Writes only when the text was edited, so moving focus through an untouched box does not
    	// reset the scale.
    	if(((cplTextBox)sender).Modified){

        this.ath_dim_quickset_text_action("scale");
    	}
    }

    private void lb_height_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("height");
    }

    private void tb_heff_Validating(object sender, CancelEventArgs e)
    {
    	// Uses the same Modified check as tb_scale, so focus changes alone do not rescale.
    	if(((cplTextBox)sender).Modified){

        this.ath_dim_quickset_text_action("heff");
    	}
    }

    private void chk_ign_style1_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("ign_style");
    }

    private void chk_ign_scale1_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("ign_scale");
    }

    private void btn_object1_Click(object sender, EventArgs e)
    {
        this.ath_dim_quickset_text_action("object");
    }

    private void cb_dimdec_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimdec");
    }

    private void tb_dimrnd_Validating(object sender, CancelEventArgs e)
    {
    	// Writes dimrnd only after the text was edited.
    	if(((cplTextBox)sender).Modified){

        this.ath_dim_quickset_unit_action("dimrnd");
    	}
    }

    private void cb_dimdsep_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimdsep");
    }

    /// <summary>
    /// Each zero-suppression box sends its own key, so the action method can pick the bit or table
    /// that belongs to it.
    /// </summary>
    private void chk_dimzin_4_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimzin_4");
    }

    private void chk_dimzin_8_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimzin_8");
    }

    private void chk_dimzin_3_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimzin_3");
    }

    private void chk_dimzin_2_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimzin_2");
    }

    private void tb_dimlfac_Validating(object sender, CancelEventArgs e)
    {
    	if(((cplTextBox)sender).Modified){

        this.ath_dim_quickset_unit_action("dimlfac");
    	}
    }

    private void cb_dimadec_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimadec");
    }

    private void chk_dimazin_1_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimazin_1");
    }

    private void chk_dimazin_2_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("dimazin_2");
    }

    /// <summary>
    /// The unit-tab ignore boxes reuse the keys ign_style and ign_scale, but the unit action reads
    /// chk_ign_*2.
    /// </summary>
    private void chk_ign_style2_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("ign_style");
    }

    private void chk_ign_scale2_CheckedChanged(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("ign_scale");
    }

    /// <summary>
    /// Uses the same result code 4 as btn_object1.
    /// </summary>
    private void btn_object2_Click(object sender, EventArgs e)
    {
        this.ath_dim_quickset_unit_action("object");
    }

    private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
    {
        string quickset_mode = "";

        Main.cfgGet(new object[] { "*QUICKSET*", "MODE" }, ref quickset_mode);

        // Each page stores its mode and refills itself from the current variables, so changes made
        // on the other page show up when switching.
        if (this.TabCtrl.SelectedTab == this.tab_text)
        {
            Main.cfgSet(new object[] { "*QUICKSET*", "MODE" }, "TEXT");
            this.ath_dim_quickset_text_defaults();
            return;
        }

        if (this.TabCtrl.SelectedTab == this.tab_unit)
        {
            Main.cfgSet(new object[] { "*QUICKSET*", "MODE" }, "UNIT");
            this.ath_dim_quickset_unit_defaults();
            return;
        }
    }
    #endregion Form-Events

    #region TEXT

    //--------------------------- ath_dim_quickset_text_action -------------------------------

    /// <summary>
    /// ath_dim_quickset_text_action.
    /// </summary>
    private void ath_dim_quickset_text_action(string key)
    {
        // Refills from ath_dim_quickset_text_defaults change control values and raise events that
        // end here; returning keeps those events from writing variables back.
        if (this.m_defaults_is_running == true)
        {
            return;
        }

        Main.acadUnitGet();

        //********************************
        // 1.) Ermitteln der Bemaßungsvariablen
        bool isAnno = false;

        if ((int)Main.acadGetVar("dimanno") == 1)
        {
            isAnno = true;
        }

        double heff = (double)Main.acadGetVar("dimtxt");

        // Gets the effective scale: for annotative styles the inverse of cannoscalevalue,
        // otherwise dimscale. Example: cannoscalevalue 0.01 gives 100, the same as dimscale 100.
        double dim_scale = isAnno ? 1 / (double)Main.acadGetVar("cannoscalevalue") :
                                         (double)Main.acadGetVar("dimscale");

        // Gets the effective text height: dimtxt 2.5 at scale 100 gives 250.
        double curr_heff = heff * dim_scale;

        // Rebuilt from the same inputs ath_dim_quickset_text_defaults used, so an index taken from
        // lb_height points into the list that is shown.
        double[] curr_list = this.ath_dim_quickset_lst(curr_heff);

        double[] scales_lst = new double[0];
        // Only the scale_edit branch uses scales_lst and hlp.
        Main.cfgGet(new object[] { "*QUICKSET*", "SCALES" }, ref scales_lst);

        string hlp = "";
        Main.cfgGet(new object[] { "*QUICKSET*", "HLP" }, ref hlp);

        //********************************

        if (key == "dimanno")
        {
            // Toggles the annotative flag of the current dimension style, found by name in the
            // DIMSTYLE table, then refills, because the scale, the height list and the enabled
            // controls all depend on it.
            Main.dimAnnotativeSet(
                Main.tblObjName("DIMSTYLE",
                    (string)Main.acadGetVar("dimstyle")),
                this.chk_dimanno.Checked);

            this.ath_dim_quickset_text_defaults();
            return;
        }

        #region Menu: Maßstab ...

        if (key == "scales")
        {
            // The combo was filled from the same acad_scales1 key list, so its index maps to a key
            // here.
            DataItem scales = cpl.acad_scales1();

            int index = this.cb_scales.SelectedIndex;

            object[] scales_keys = new object[0];

            if (scales != null)
            {
                scales.getKeyList(ref scales_keys);
            }

            string key_scale = (string)scales_keys[index];

            if (isAnno)
            {
                // For annotative styles the key itself names the scale, and the resulting inverse
                // value is stored as a one-entry SCALES list.
                Main.acadSetVar("cannoscale", key_scale);

                Main.cfgSet(new object[] { "*QUICKSET*", "SCALES" },
                    new double[] { 1 / (double)Main.acadGetVar("cannoscalevalue") });

                this.ath_dim_quickset_text_defaults();
                return;
            }

            double value = 0;

            // For non-annotative styles the key's value is inverted into dimscale, e.g. 0.02 gives
            // 50. If get fails, no later branch matches scales and nothing changes.
            if (scales != null && scales.get(key_scale, ref value) == true)
            {
                double dim_scale_new = 1 / value;

                Main.dDimscale(dim_scale_new);

                this.ath_dim_quickset_text_defaults();
                return;
            }
        }

        #endregion Menu: Maßstab ...

        #region Menu: Maßstab-Edit ...

        if (key == "scale_edit")
        {
            double[] new_lst = null;

            // Stage is 1 when config has no E entry and 2 otherwise; it goes to LdrScalesDlg.menu
            // together with the current list and help text.
            int stage = (Main.cfgGet(new object[] { "*QUICKSET*", "E" }) == null) ? 1 : 2;

            new_lst = LdrScalesDlg.menu(scales_lst, stage, hlp);

            // Only a non-empty result replaces the stored list. No refill follows, because the tab
            // does not read SCALES.
            if (new_lst != null && new_lst.Length > 0)
            {
				Main.cfgSet(new object[] { "*QUICKSET*", "SCALES" }, new_lst);
				return;
            }
        }

        #endregion Menu: Maßstab ...

        #region Maßstab direkt ...

        if (key == "scale")
        {
            // Seeded with the current scale before getVal fills it by reference.
            double dim_scale_new = dim_scale;
            tb_scale.getVal(ref dim_scale_new);
            // tb_scale is disabled for annotative styles by the refill, so this path writes
            // dimscale only.
            Main.dDimscale(dim_scale_new);
            this.ath_dim_quickset_text_defaults();
            return;
        }

		#endregion Maßstab ...

		#region Texthöhe auswählen aus UI - LISTBOX ...

		if (key == "height")
        {
            int index = this.lb_height.SelectedIndex;

            // val is an effective height, and dividing it by dimtxt gives the scale that produces
            // it. Example: 350 with dimtxt 3.5 gives 100.
            double val = curr_list[index];

			dim_scale = val / heff;

            if (isAnno)
            {
                // For annotative styles the ratio is passed to cpl.acad_scale_search, and its
                // result is written as cannoscale instead of dimscale.
                Main.acadSetVar("cannoscale", cpl.acad_scale_search(dim_scale));
                this.ath_dim_quickset_text_defaults();
                return;
            }

            Main.dDimscale(dim_scale);
            this.ath_dim_quickset_text_defaults();
            return;
        }

		#endregion Texthöhe auswählen aus UI - LISTBOX ...

        #region Texthöhe auswählen aus UI - EDITBOX ...

        if (key == "heff")
        {
			double heff_new = curr_heff;
			tb_heff.getVal(ref heff_new);

			// Computes the same ratio as the list branch, here from the typed height; the refill
			// disables tb_heff for annotative styles.
			dim_scale = heff_new / heff;

			if (isAnno)
			{
				Main.acadSetVar("cannoscale", cpl.acad_scale_search(dim_scale));
                this.ath_dim_quickset_text_defaults();
				return;
			}

            Main.dDimscale(dim_scale);
            this.ath_dim_quickset_text_defaults();
            return;
		}

		#endregion Texthöhe auswählen aus UI - EDITBOX ...

		if (key == "ign_style")
        {
            // Stores 1 when checked and null when not; the refills read the key as int and treat
            // only 1 as checked.
            Main.cfgSet(new object[] { "*QUICKSET*", "IGNORE", "STYLE" }, this.chk_ign_style1.Checked ? (object)1 : null);
			return;
        }

        if (key == "ign_scale")
        {
            Main.cfgSet(new object[] { "*QUICKSET*", "IGNORE", "SCALE" },
                        this.chk_ign_scale1.Checked ? (object)1 : null);
			return;
        }

        if (key == "object")
        {
            // Closes with m_ret 4, which differs from the 1 used by btn_accept.
            this.m_ret = 4;
            this.Close();
            return;
        }
    }

    //--------------------------- ath_dim_quickset_text_defaults -------------------------------

    /// <summary>
    /// ath_dim_quickset_text_defaults.
    /// </summary>
    private void ath_dim_quickset_text_defaults()
    {
        // Set first and cleared last, so the action methods ignore every event raised while
        // controls are filled.
        this.m_defaults_is_running = true;

        Main.acadUnitGet();

        //********************************
        bool isAnno = false;

        if ((int)Main.acadGetVar("dimanno") == 1)
        {
            isAnno = true;
        }

        double heff = (double)Main.acadGetVar("dimtxt");

        double dim_scale = isAnno ? 1 / (double)Main.acadGetVar("cannoscalevalue") :
                                         (double)Main.acadGetVar("dimscale");

        double curr_heff = heff * dim_scale;

        double[] curr_list = this.ath_dim_quickset_lst(curr_heff);

        DataItem scales = cpl.acad_scales1();

        //********************************
        this.pb_annosymbol.Visible = isAnno;
        // Setting Checked raises chk_dimanno_CheckedChanged, which the flag turns into a no-op.
        this.chk_dimanno.Checked = isAnno;
        this.lbl_dimstyle.Text = (string)Main.acadGetVar("dimstyle");

        if (isAnno)
        {
            object[] scales_keys = new object[0];

            if (scales != null)
            {
                scales.getKeyList(ref scales_keys);
            }

            int index = -1;

            string anno_scale =  (string)Main.acadGetVar("cannoscale");

            this.cb_scales.Items.Clear();

            // Adds only string keys, each at its own index i. The first key equal to cannoscale is
            // selected; with no match the index stays -1.
            for (int i = 0; i < scales_keys.Length; i++)
            {
                if (scales_keys[i].GetType() == typeof(string))
                {
                    this.cb_scales.Items.Insert(i, (string)scales_keys[i]);

                    if (anno_scale == scales_keys[i].ToString() && index == -1)
                    {
                        index = i;
                    }
                }
            }

            this.cb_scales.SelectedIndex = index;

            // Format 2 writes the text directly with up to four decimals, so 100 shows as 100 and
            // 12.5 as 12.5; other formats go through setVal.
            if (this.getFormat() == 2)
            {
                this.tb_scale.Text = string.Format("{0:0.####}", dim_scale);
            }
            else
            {
                this.tb_scale.setVal(dim_scale);
            }

            // For annotative styles the scale follows the chosen scale name and cannot be typed.
            this.tb_scale.Enabled = false;

        }
        else
        {
            double tol = 0;

            // _RNDL supplies the tolerance used to match the current scale against the list.
            Main.cfgGet((object)"_RNDL", ref tol);

            double[] vals = new double[0];

            object[] keys = new object[0];

            if (scales != null)
                scales.getKeyList(ref keys);

            // vals holds each scale value in key order and skips keys whose value cannot be read.
            for (int i = 0; i < keys.Length; i++)
            {
                double x = 0;

                if (scales.get(keys[i], ref x) == true)
                {
                    vals = CplArray.Append(vals, x);
                }
            }

            // Looks for the inverse of dimscale among the values, so dimscale 50 looks for 0.02.
            // equal is null when no value lies within tol.
            double? equal = CplArray.IsMember(vals, 1.0 / dim_scale, tol);

            scales = cpl.acad_scales1();
            keys = new object[0];
            if (scales != null)
            {
                scales.getKeyList(ref keys);
            }

            int index = -1;

            this.cb_scales.Items.Clear();

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i].GetType() == typeof(string))
                {
                    this.cb_scales.Items.Insert(i, (string)keys[i]);

                    // Picks the first key whose value is the matched one.
                    if (equal.HasValue && equal.Value == vals[i] && index == -1)
                    {
                        index = i;
                    }
                }
            }

            // With no match, the empty selection left by Items.Clear stays, so the combo shows
            // nothing while tb_scale still shows the scale.
            if (equal != null)
            this.cb_scales.SelectedIndex = index;

            if (this.getFormat() == 2)
            {
                this.tb_scale.Text = string.Format("{0:0.####}", dim_scale);
            }
            else
            {
                this.tb_scale.setVal(dim_scale);
            }

            // Free scale entry is allowed only for non-annotative styles.
            this.tb_scale.Enabled = true;
        }

        if (this.getFormat() == 2)
        {
            this.tb_heff.Text = string.Format("{0:0.####}", curr_heff);
        }
        else
        {
            this.tb_heff.setVal(curr_heff);
        }

        // Typing a height is blocked for annotative styles, where the list is used instead.
        this.tb_heff.Enabled = !isAnno;

        this.lb_height.Items.Clear();

        // Each entry is inserted with false, and AlignmentPoint runs once afterwards.
        for (int i = 0; i < curr_list.Length; ++i)
        {
            this.lb_height.Insert(i, curr_list[i], false);
        }
        this.lb_height.AlignmentPoint();

        // Selects the current height when the list holds it. The non-annotative branches of
        // ath_dim_quickset_lst add it when it is missing; the annotative branch only has it if it
        // matches a scale entry.
        if (CplArray.Contains(curr_list, curr_heff))
        {
            int pos = CplArray.IndexOf(curr_list, curr_heff);

            if (pos != -1 && this.lb_height.Items.Count > pos)
            {
                this.lb_height.SelectedIndex = pos;
            }
        }

        string lbl = "";
        Methods.LabelFormatVal(ref lbl, heff, "kFloat", 2, (lFormat)this.getFormat(), false);
        // Shows dimtxt with two decimals in the form's format.
        this.lbl_dimtxt.Text = "DIMTXT = " + lbl;

        if (isAnno)
        {
            // The second label names the active scale: cannoscale by name when annotative,
            // otherwise dimscale as a number.
            this.lbl_dimscale.Text = "CANNOSCALE = " + (string)Main.acadGetVar("cannoscale");
        }
        else
        {
            lbl = "";
            Methods.LabelFormatVal(ref lbl, dim_scale, "kFloat", 2, (lFormat)this.getFormat(), false);
            this.lbl_dimscale.Text = "DIMSCALE = " + lbl;
        }

        int chk = 0;

        Main.cfgGet(new object[] { "*QUICKSET*", "IGNORE", "STYLE" }, ref chk);

        // Reads back the 1 or null stored by the action methods.
        this.chk_ign_style1.Checked = (chk == 1) ? true : false;

        int chk_scale = 0;

        Main.cfgGet(new object[] { "*QUICKSET*", "IGNORE", "SCALE" }, ref chk_scale);

        this.chk_ign_scale1.Checked = (chk_scale == 1) ? true : false;

        // The scale editor is offered only for annotative styles.
        this.btn_scale_edit.Enabled = isAnno;

        this.m_defaults_is_running = false;
    }
    #endregion TEXT

	#region UNIT

	//--------------------------- ath_dim_quickset_unit_action -------------------------------

	/// <summary>
	/// ath_dim_quickset_unit_action
	/// </summary>
	private void ath_dim_quickset_unit_action(string key)
    {
        // Same guard as in the text action, here against events raised by
        // ath_dim_quickset_unit_defaults.
        if (this.m_defaults_is_running == true)
            return;

        Main.acadUnitGet();


        //********************************
        // Ermittlung der Bemaßungsvariablen
        int dimdec = (int)Main.acadGetVar("dimdec");
        double dimrnd = (double)Main.acadGetVar("dimrnd");
        string dimdsep = (string)Main.acadGetVar("dimdsep");
        int dimzin = (int)Main.acadGetVar("dimzin");

        int dimadec = (int)Main.acadGetVar("dimadec");
        int dimazin = (int)Main.acadGetVar("dimazin");

        double dimlfac = (double)Main.acadGetVar("dimlfac");

        if (key == "dimdec")
        {
            int index = this.cb_dimdec.SelectedIndex;

            // The combo index is written as the precision value, so item i of dim_dec_lst stands
            // for dimdec i.
            Main.acadSetVar("dimdec", index);

            return;
        }

        if (key == "dimrnd")
        {
            double new_dimrnd = dimrnd;
            this.tb_dimrnd.getVal(ref new_dimrnd);

            // Writes the parsed value back to the box before storing it, then refills the tab.
            this.tb_dimrnd.setVal(new_dimrnd);

            Main.acadSetVar("dimrnd", new_dimrnd);

            this.ath_dim_quickset_unit_defaults();
            return;
        }

        if (key == "dimdsep")
        {
            int index = this.cb_dimdsep.SelectedIndex;

            // The combo shows the list's values, but dimdsep stores the key at the same index.
            DataItem lst = cpl.dim_dsep_lst();

            object[] l_keys = new object[0];

            if (lst != null)
                lst.getKeyList(ref l_keys);

            string value = (string)l_keys[index];

            Main.acadSetVar("dimdsep", value);

            return;
        }

        if (key == "dimzin_4")
        {
            int val = 0;

            if (this.chk_dimzin_4.Checked == true)
            {
                // Sets bit 4. Clearing subtracts 4 only when the bit is set, so other bits stay:
                // dimzin 12 unchecked gives 8, and checked again gives 12.
                val = 4 | dimzin;
            }
            else
            {
                val = (4 == (4 & dimzin)) ? dimzin - 4 : dimzin;
            }

            Main.acadSetVar("dimzin", val);

            return;
        }

        if (key == "dimzin_8")
        {
            int val = 0;

            if (this.chk_dimzin_8.Checked == true)
            {
                // Same for bit 8: dimzin 4 checked gives 12, and 12 unchecked gives 4.
                val = 8 | dimzin;
            }
            else
            {
                val = (8 == (8 & dimzin)) ? dimzin - 8 : dimzin;
            }

            Main.acadSetVar("dimzin", val);

            return;
        }

        if (key == "dimzin_3")
        {
            int val = 0;

            if (this.chk_dimzin_3.Checked == true)
            {
                // Checked maps 0→0, 1→3, 2→0, 3→3; unchecked maps 0→2, 1→1, 2→2, 3→1. With the
                // dimzin_2 table, chk_dimzin_3 stands for 0 and 3 and chk_dimzin_2 for 0 and 2,
                // matching ath_dim_quickset_unit_defaults. Values outside 0 to 3 write 0.
                switch (dimzin)
                {
                    case 0:
                        val = 0;
                        break;

                    case 1:
                        val = 3;
                        break;

                    case 2:
                        val = 0;
                        break;

                    case 3:
                        val = 3;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                switch (dimzin)
                {
                    case 0:
                        val = 2;
                        break;

                    case 1:
                        val = 1;
                        break;

                    case 2:
                        val = 2;
                        break;

                    case 3:
                        val = 1;
                        break;

                    default:
                        break;
                }
            }

            Main.acadSetVar("dimzin", val);

            return;
        }

        if (key == "dimzin_2")
        {
            int val = 0;

            if (this.chk_dimzin_2.Checked == true)
            {
                // Checked maps 0→0, 1→2, 2→2, 3→0. Values outside 0 to 3 write 0.
                switch (dimzin)
                {
                    case 0:
                        val = 0;
                        break;

                    case 1:
                        val = 2;
                        break;

                    case 2:
                        val = 2;
                        break;

                    case 3:
                        val = 0;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Unchecked maps 0→3, 1→1, 2→1, 3→3, which drops the 0 and 2 that stand for a
                // checked chk_dimzin_2. Values outside 0 to 3 write 0.
                switch (dimzin)
                {
                    case 0:
                        val = 3;
                        break;

                    case 1:
                        val = 1;
                        break;

                    case 2:
                        val = 1;
                        break;

                    case 3:
                        val = 3;
                        break;

                    default:
                        break;
                }
            }

            Main.acadSetVar("dimzin", val);
            return;
        }

        if (key == "dimlfac")
        {
            double new_dimlfac = dimlfac;
            this.tb_dimlfac.getVal(ref new_dimlfac);

            this.tb_dimlfac.setVal(new_dimlfac);

            // Works like dimrnd: the box is rewritten with the parsed value, the variable is set
            // and the tab is refilled.
            Main.acadSetVar("dimlfac", new_dimlfac);

            this.ath_dim_quickset_unit_defaults();
            return;
        }

        if (key == "dimadec")
        {
            int index = this.cb_dimadec.SelectedIndex;

            // The index is written as angular precision; its list comes from dim_dec_lst(false)
            // whatever the unit.
            Main.acadSetVar("dimadec", index);
            return;
        }

        if (key == "dimazin_1")
        {
            int val = 0;

            // Sets or removes bit 1, so dimazin 3 unchecked gives 2.
            if (this.chk_dimazin_1.Checked == true)
                val = 1 | dimazin;
            else
                val = (1 == (1 & dimazin)) ? dimazin - 1 : dimazin;

            Main.acadSetVar("dimazin", val);
            return;
        }

        if (key == "dimazin_2")
        {
            int val = 0;

            // Sets or removes bit 2, so dimazin 1 checked gives 3.
            if (this.chk_dimazin_2.Checked == true)
                val = 2 | dimazin;
            else
                val = (2 == (2 & dimazin)) ? dimazin - 2 : dimazin;

            Main.acadSetVar("dimazin", val);
            return;
        }

        if (key == "ign_style")
        {
            // Uses the same config key as chk_ign_style1, so the text tab shows this state after
            // its next refill.
            Main.cfgSet(new object[] { "*QUICKSET*", "IGNORE", "STYLE" }, this.chk_ign_style2.Checked ? (object)1 : null);
		    return;
        }

        if (key == "ign_scale")
        {
            Main.cfgSet(new object[] { "*QUICKSET*", "IGNORE", "SCALE" },
                        this.chk_ign_scale2.Checked ? (object)1 : null);

			return;
        }

        if (key == "object")
        {
            // Uses the same result 4 as the text tab's Object button.
            this.m_ret = 4;
            this.Close();
            return;
        }
    }

    //--------------------------- ath_dim_quickset_unit_defaults -------------------------------

    /// <summary>
    /// ath_dim_quickset_unit_defaults
    /// </summary>
    private void ath_dim_quickset_unit_defaults()
    {
        this.m_defaults_is_running = true;

        lUnit unit = lUnit.l_meter;

        unit = Main.acadUnitGet();

        // Degrees and grads count as angular units; they switch the precision list and decide
        // which zero-suppression boxes are active.
        bool IS_UNIT_ARC = (CplArray.IndexOf(new lUnit[] { lUnit.pt_deg, lUnit.pt_grad },
                    unit) == -1) ? false : true;

        //********************************
        // Ermittlung der Bemaßungsvariablen
        int dimdec = (int)Main.acadGetVar("dimdec");
        double dimrnd = (double)Main.acadGetVar("dimrnd");
        string dimdsep = (string)Main.acadGetVar("dimdsep");
        int dimzin = (int)Main.acadGetVar("dimzin");

        int dimadec = (int)Main.acadGetVar("dimadec");
        int dimazin = (int)Main.acadGetVar("dimazin");

        string unit_label = "";

        string[] l_keys = System.Enum.GetNames(typeof(lUnit));
        // The label is taken from Main.acadUnits() at the position of the unit's name among the
        // lUnit names, so both must list units in the same order. An unknown name leaves the label
        // empty.
        int index = CplArray.IndexOf(l_keys, unit.ToString());

        if (index != -1)
        {
            unit_label = Main.acadUnits()[index];
        }

        //********************************
        this.lbl_unit_label.Text = unit_label;

        //********************************
        // Genauigkeit ...
        this.cb_dimdec.Items.Clear();

        // Precision texts depend on the unit kind, and dimdec is used directly as the index, so it
        // must lie within the list length.
        string[] dimdec_labels = cpl.dim_dec_lst(IS_UNIT_ARC);

        for (int i = 0; i < dimdec_labels.Length; i++)
        {
            this.cb_dimdec.Items.Insert(i, dimdec_labels[i]);
        }

        this.cb_dimdec.SelectedIndex = dimdec;

        //********************************
        if (this.getFormat() == 2)
        {
            this.tb_dimrnd.Text = string.Format("{0:0.####}", dimrnd);
        }
        else
        {
            this.tb_dimrnd.setVal(dimrnd);
        }

        //********************************
        if (IS_UNIT_ARC == true)
        {
            // Angular units get no decimal separator choice and no bit-4 or bit-8 boxes. The
            // table-driven boxes show dimzin 0 as both checked, 2 as chk_dimzin_2 only, 3 as
            // chk_dimzin_3 only, and anything else as neither.
            this.cb_dimdsep.Items.Clear();
            this.cb_dimdsep.Enabled = false;

            this.chk_dimzin_4.Checked = false;
            this.chk_dimzin_4.Enabled = false;
            this.chk_dimzin_8.Checked = false;
            this.chk_dimzin_8.Enabled = false;
            this.chk_dimzin_2.Enabled = true;
            this.chk_dimzin_3.Enabled = true;

            if (dimzin == 0)
            {
                this.chk_dimzin_3.Checked = true;
                this.chk_dimzin_2.Checked = true;
            }
            else if (dimzin == 2)
            {
                this.chk_dimzin_3.Checked = false;
                this.chk_dimzin_2.Checked = true;
            }
            else if (dimzin == 3)
            {
                this.chk_dimzin_3.Checked = true;
                this.chk_dimzin_2.Checked = false;
            }
            else
            {
                this.chk_dimzin_3.Checked = false;
                this.chk_dimzin_2.Checked = false;
            }
        }
        else
        {
            index = -1;

            this.cb_dimdsep.Items.Clear();

            // Fills the separator combo with display values and selects the first item whose key
            // equals dimdsep; without a match no item is selected.
            DataItem dimdsepLst = cpl.dim_dsep_lst();

            object[] keys = new object[0];

            if (dimdsepLst != null)
            {
                dimdsepLst.getKeyList(ref keys);
            }

            for (int i = 0; i < keys.Length; i++)
            {
                string val = "";
                if (dimdsepLst.get(keys[i], ref val) == true)
                {
                    this.cb_dimdsep.Items.Insert(i, val);

                    if (dimdsep == keys[i].ToString() && index == -1)
                    {
                        index = i;
                    }
                }
            }

            if (index != -1)
            this.cb_dimdsep.SelectedIndex = index;

            this.cb_dimdsep.Enabled = true;

            // Linear units disable the table-driven boxes and show bits 4 and 8 of dimzin; dimzin
            // 8 checks only chk_dimzin_8.
            this.chk_dimzin_2.Checked = false;
            this.chk_dimzin_2.Enabled = false;
            this.chk_dimzin_3.Checked = false;
            this.chk_dimzin_3.Enabled = false;

            this.chk_dimzin_4.Checked = (4 == (4 & dimzin)) ? true : false;
            this.chk_dimzin_4.Enabled = true;
            this.chk_dimzin_8.Checked = (8 == (8 & dimzin)) ? true : false;
            this.chk_dimzin_8.Enabled = true;
        }

        //********************************
        this.tb_dimlfac.setVal((double)Main.acadGetVar("dimlfac"));

        //********************************
        this.cb_dimadec.Items.Clear();

        // The angular precision list always uses the non-angular labels.
        dimdec_labels = new string[0];

        dimdec_labels = cpl.dim_dec_lst(false);

        for (int i = 0; i < dimdec_labels.Length; i++)
        {
            this.cb_dimadec.Items.Insert(i, dimdec_labels[i]);
        }

        this.cb_dimadec.SelectedIndex = dimadec;

        //***
        this.chk_dimazin_1.Checked = (1 == (1 & dimazin)) ? true : false;
        // Shows bits 1 and 2 of dimazin, so dimazin 3 checks both boxes.
        this.chk_dimazin_2.Checked = (2 == (2 & dimazin)) ? true : false;

        int chk = 0;

        Main.cfgGet(new object[] { "*QUICKSET*", "IGNORE", "STYLE" }, ref chk);

        // The ignore options are read from the same keys the text tab uses.
        this.chk_ign_style2.Checked = (chk == 1) ? true : false;

        int chk_scale = 0;

        Main.cfgGet(new object[] { "*QUICKSET*", "IGNORE", "SCALE" }, ref chk_scale);

        this.chk_ign_scale2.Checked = (chk_scale == 1) ? true : false;

        // Cleared last so that later user changes are written again.
        this.m_defaults_is_running = false;
    }
    #endregion UNIT

    //--------------------------- ath_dim_quickset_lst -------------------------------

    /// <summary>
    /// ath_dim_quickset_lst
    /// </summary>
    private double[] ath_dim_quickset_lst(double heff)
    {
        // Builds the height choices for lb_height from dimtxt; heff, the current effective height,
        // is added only in the non-annotative branches.
        double dimtxt = (double)Main.acadGetVar("dimtxt");

        bool isAnno = false;

        if ((int)Main.acadGetVar("dimanno") == 1)
        {
            isAnno = true;
        }

        lUnit unit = lUnit.l_meter;
        unit = Main.acadUnitGet();

        double[] curr_list = new double[0];

        // For annotative styles there is one entry per readable scale, dimtxt divided by the scale
        // value, kept in key order and unsorted. Example: dimtxt 2.5 with 0.01 gives 250.
        if (isAnno == true)
        {
            DataItem scales = cpl.acad_scales1();

            object[] scales_keys = new object[0];

            if (scales != null)
            {
                scales.getKeyList(ref scales_keys);
            }

            for (int i = 0; i < scales_keys.Length; i++)
            {
                double scale_value = 0;

                if (scales.get(scales_keys[i], ref scale_value) == true)
                {
                    curr_list = CplArray.Append(curr_list, ((1 / scale_value) * dimtxt));
                }
            }
        }
        else if (unit == lUnit.l_meter)
        {
            // Metric multiples of dimtxt, some cut to whole numbers by the int cast: with dimtxt
            // 2.5 the list starts 2.5, 3, 5, 7, 10 and later holds 187 for 75 times.
            curr_list = CplArray.Append(curr_list, 1.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, (double)(int)(1.5 * dimtxt));
            curr_list = CplArray.Append(curr_list, 2.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, (double)(int)(3.0 * dimtxt));
            curr_list = CplArray.Append(curr_list, 4.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 5.0 * dimtxt);
            // For dimtxt 3.5, five entries are replaced by the fixed values 20, 50, 100, 250 and
            // 500, giving 3.5, 5, 7, 10, 14, 17.5, 20, 28, 35, 50, 70, 100, 140, 175, 250, 350,
            // 500, 700.
            curr_list = (dimtxt == 3.5) ? CplArray.Append(curr_list, 20.0) :
                                         CplArray.Append(curr_list, (double)(int)(6.0 * dimtxt));
            curr_list = CplArray.Append(curr_list, 8.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 10.0 * dimtxt);
            curr_list = (dimtxt == 3.5) ? CplArray.Append(curr_list, 50.0) :
                                         CplArray.Append(curr_list, (double)(int)(16.0 * dimtxt));
            curr_list = CplArray.Append(curr_list, 20.0 * dimtxt);
            curr_list = (dimtxt == 3.5) ? CplArray.Append(curr_list, 100.0) :
                                         CplArray.Append(curr_list, 30.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 40.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 50.0 * dimtxt);
            curr_list = (dimtxt == 3.5) ? CplArray.Append(curr_list, 250.0) :
                                         CplArray.Append(curr_list, (double)(int)(75.0 * dimtxt));

            curr_list = CplArray.Append(curr_list, 100.0 * dimtxt);
            curr_list = (dimtxt == 3.5) ? CplArray.Append(curr_list, 500.0) :
                                         CplArray.Append(curr_list, (double)(int)(150.0 * dimtxt));

            //*** INSERTION ***
            curr_list = CplArray.Append(curr_list, 200.0 * dimtxt);

            // Adds the current effective height when it is missing, and sorting then puts it in
            // place; 300 with dimtxt 3.5 lands between 250 and 350.
            if (!CplArray.Contains(curr_list, heff))
            {
                curr_list = CplArray.InsertAt(curr_list, 0, heff);

            }

			Array.Sort(curr_list);
		}
        else
        {
            // Other linear units get eleven plain multiples of dimtxt: 1, 2, 4, 5, 8, 10, 20, 40,
            // 50, 100 and 200 times.
            curr_list = CplArray.Append(curr_list, 1.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 2.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 4.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 5.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 8.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 10.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 20.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 40.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 50.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 100.0 * dimtxt);
            curr_list = CplArray.Append(curr_list, 200.0 * dimtxt);

            //**************************************************************

            if (!CplArray.Contains(curr_list, heff))
            {
                // Same insertion and sort as the metric branch.
                curr_list = CplArray.InsertAt(curr_list, 0, heff);

            }

			Array.Sort(curr_list);
		}

        return curr_list;
    }

    #endregion private Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Releases designer components only on explicit disposal, and the base class is called in
        // both cases.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimQuicksetDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_text = new System.Windows.Forms.TabPage();
            this.btn_scale_edit = new System.Windows.Forms.Button();
            this.btn_object1 = new System.Windows.Forms.Button();
            this.gb_use1 = new System.Windows.Forms.GroupBox();
            this.chk_ign_scale1 = new System.Windows.Forms.CheckBox();
            this.chk_ign_style1 = new System.Windows.Forms.CheckBox();
            this.gb_dimtxt = new System.Windows.Forms.GroupBox();
            this.tb_heff = new SolriNia.Controls.cplTextBox();
            this.lb_height = new SolriNia.Controls.CplListbox();
            this.lbl_dimscale = new System.Windows.Forms.Label();
            this.lbl_dimtxt = new System.Windows.Forms.Label();
            this.gb_dimstyle = new System.Windows.Forms.GroupBox();
            this.tb_scale = new SolriNia.Controls.cplTextBox();
            this.cb_scales = new System.Windows.Forms.ComboBox();
            this.lbl_scales = new System.Windows.Forms.Label();
            this.chk_dimanno = new System.Windows.Forms.CheckBox();
            this.pb_annosymbol = new System.Windows.Forms.PictureBox();
            this.lbl_dimstyle = new System.Windows.Forms.Label();
            this.tab_unit = new System.Windows.Forms.TabPage();
            this.btn_object2 = new System.Windows.Forms.Button();
            this.gb_use2 = new System.Windows.Forms.GroupBox();
            this.chk_ign_scale2 = new System.Windows.Forms.CheckBox();
            this.chk_ign_style2 = new System.Windows.Forms.CheckBox();
            this.gb_dimadec = new System.Windows.Forms.GroupBox();
            this.cb_dimadec = new System.Windows.Forms.ComboBox();
            this.lbl_dimadec = new System.Windows.Forms.Label();
            this.gb_dimazin = new System.Windows.Forms.GroupBox();
            this.chk_dimazin_2 = new System.Windows.Forms.CheckBox();
            this.chk_dimazin_1 = new System.Windows.Forms.CheckBox();
            this.gb_dimstyle2 = new System.Windows.Forms.GroupBox();
            this.cb_dimdec = new System.Windows.Forms.ComboBox();
            this.lbl_dimdsep = new System.Windows.Forms.Label();
            this.lbl_dimrnd = new System.Windows.Forms.Label();
            this.lbl_dimdec = new System.Windows.Forms.Label();
            this.gb_dimlfac = new System.Windows.Forms.GroupBox();
            this.lbl_dimlfac = new System.Windows.Forms.Label();
            this.tb_dimlfac = new SolriNia.Controls.cplTextBox();
            this.tb_dimrnd = new SolriNia.Controls.cplTextBox();
            this.gb_dimzin = new System.Windows.Forms.GroupBox();
            this.chk_dimzin_2 = new System.Windows.Forms.CheckBox();
            this.chk_dimzin_3 = new System.Windows.Forms.CheckBox();
            this.chk_dimzin_8 = new System.Windows.Forms.CheckBox();
            this.chk_dimzin_4 = new System.Windows.Forms.CheckBox();
            this.cb_dimdsep = new System.Windows.Forms.ComboBox();
            this.lbl_unit_label = new System.Windows.Forms.Label();
            this.btn_accept = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_text.SuspendLayout();
            this.gb_use1.SuspendLayout();
            this.gb_dimtxt.SuspendLayout();
            this.gb_dimstyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annosymbol)).BeginInit();
            this.tab_unit.SuspendLayout();
            this.gb_use2.SuspendLayout();
            this.gb_dimadec.SuspendLayout();
            this.gb_dimazin.SuspendLayout();
            this.gb_dimstyle2.SuspendLayout();
            this.gb_dimlfac.SuspendLayout();
            this.gb_dimzin.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_accept);
            this.panel4.Location = new System.Drawing.Point(89, 576);
            this.panel4.TabIndex = 0;
            this.panel4.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.panel4.Controls.SetChildIndex(this.btn_accept, 0);
            this.panel4.Controls.SetChildIndex(this.btn_Help, 0);
            this.panel4.Controls.SetChildIndex(this.btn_OK, 0);
            // 
            // btn_OK
            // 
            this.btn_OK.Visible = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Visible = false;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.tab_text);
            this.TabCtrl.Controls.Add(this.tab_unit);
            this.TabCtrl.Location = new System.Drawing.Point(12, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(308, 558);
            this.TabCtrl.TabIndex = 1;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_text
            // 
            this.tab_text.Controls.Add(this.btn_object1);
            this.tab_text.Controls.Add(this.gb_use1);
            this.tab_text.Controls.Add(this.gb_dimtxt);
            this.tab_text.Controls.Add(this.gb_dimstyle);
            this.tab_text.Location = new System.Drawing.Point(4, 22);
            this.tab_text.Name = "tab_text";
            this.tab_text.Padding = new System.Windows.Forms.Padding(3);
            this.tab_text.Size = new System.Drawing.Size(300, 532);
            this.tab_text.TabIndex = 0;
            this.tab_text.Text = "Texthöhe";
            this.tab_text.UseVisualStyleBackColor = true;
            // 
            // btn_scale_edit
            // 
            this.btn_scale_edit.Location = new System.Drawing.Point(154, 41);
            this.btn_scale_edit.Name = "btn_scale_edit";
            this.btn_scale_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_scale_edit.TabIndex = 40;
            this.btn_scale_edit.Text = "...";
            this.btn_scale_edit.UseVisualStyleBackColor = true;
            this.btn_scale_edit.Click += new System.EventHandler(this.btn_scale_edit_Click);
            // 
            // btn_object1
            // 
            this.btn_object1.Location = new System.Drawing.Point(173, 503);
            this.btn_object1.Name = "btn_object1";
            this.btn_object1.Size = new System.Drawing.Size(120, 23);
            this.btn_object1.TabIndex = 8;
            this.btn_object1.Text = "Object <";
            this.btn_object1.UseVisualStyleBackColor = true;
            this.btn_object1.Click += new System.EventHandler(this.btn_object1_Click);
            // 
            // gb_use1
            // 
            this.gb_use1.Controls.Add(this.chk_ign_scale1);
            this.gb_use1.Controls.Add(this.chk_ign_style1);
            this.gb_use1.Location = new System.Drawing.Point(6, 427);
            this.gb_use1.Name = "gb_use1";
            this.gb_use1.Size = new System.Drawing.Size(287, 70);
            this.gb_use1.TabIndex = 7;
            this.gb_use1.TabStop = false;
            this.gb_use1.Text = "Anwenden";
            // 
            // chk_ign_scale1
            // 
            this.chk_ign_scale1.AutoSize = true;
            this.chk_ign_scale1.Location = new System.Drawing.Point(20, 42);
            this.chk_ign_scale1.Name = "chk_ign_scale1";
            this.chk_ign_scale1.Size = new System.Drawing.Size(134, 17);
            this.chk_ign_scale1.TabIndex = 1;
            this.chk_ign_scale1.Text = "Ignoriere Skalierbarkeit";
            this.chk_ign_scale1.UseVisualStyleBackColor = true;
            this.chk_ign_scale1.CheckedChanged += new System.EventHandler(this.chk_ign_scale1_CheckedChanged);
            // 
            // chk_ign_style1
            // 
            this.chk_ign_style1.AutoSize = true;
            this.chk_ign_style1.Location = new System.Drawing.Point(20, 19);
            this.chk_ign_style1.Name = "chk_ign_style1";
            this.chk_ign_style1.Size = new System.Drawing.Size(138, 17);
            this.chk_ign_style1.TabIndex = 0;
            this.chk_ign_style1.Text = "Ignoriere Bemaßungsstil";
            this.chk_ign_style1.UseVisualStyleBackColor = true;
            this.chk_ign_style1.CheckedChanged += new System.EventHandler(this.chk_ign_style1_CheckedChanged);
            // 
            // gb_dimtxt
            // 
            this.gb_dimtxt.Controls.Add(this.tb_heff);
            this.gb_dimtxt.Controls.Add(this.lb_height);
            this.gb_dimtxt.Controls.Add(this.lbl_dimscale);
            this.gb_dimtxt.Controls.Add(this.lbl_dimtxt);
            this.gb_dimtxt.Location = new System.Drawing.Point(6, 88);
            this.gb_dimtxt.Name = "gb_dimtxt";
            this.gb_dimtxt.Size = new System.Drawing.Size(287, 333);
            this.gb_dimtxt.TabIndex = 1;
            this.gb_dimtxt.TabStop = false;
            this.gb_dimtxt.Text = "Texthöhe eff.";
            // 
            // tb_heff
            // 
            this.tb_heff.Location = new System.Drawing.Point(141, 304);
            this.tb_heff.Name = "tb_heff";
            this.tb_heff.Size = new System.Drawing.Size(81, 20);
            this.tb_heff.TabIndex = 3;
            this.tb_heff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_heff.Validating += new System.ComponentModel.CancelEventHandler(this.tb_heff_Validating);
            // 
            // lb_height
            // 
            this.lb_height.FormattingEnabled = true;
            this.lb_height.Location = new System.Drawing.Point(141, 19);
            this.lb_height.Name = "lb_height";
            this.lb_height.Size = new System.Drawing.Size(81, 277);
            this.lb_height.TabIndex = 2;
            this.lb_height.SelectedIndexChanged += new System.EventHandler(this.lb_height_SelectedIndexChanged);
            // 
            // lbl_dimscale
            // 
            this.lbl_dimscale.AutoSize = true;
            this.lbl_dimscale.Location = new System.Drawing.Point(16, 163);
            this.lbl_dimscale.Name = "lbl_dimscale";
            this.lbl_dimscale.Size = new System.Drawing.Size(61, 13);
            this.lbl_dimscale.TabIndex = 1;
            this.lbl_dimscale.Text = "DIMSCALE";
            // 
            // lbl_dimtxt
            // 
            this.lbl_dimtxt.AutoSize = true;
            this.lbl_dimtxt.Location = new System.Drawing.Point(16, 139);
            this.lbl_dimtxt.Name = "lbl_dimtxt";
            this.lbl_dimtxt.Size = new System.Drawing.Size(48, 13);
            this.lbl_dimtxt.TabIndex = 0;
            this.lbl_dimtxt.Text = "DIMTXT";
            // 
            // gb_dimstyle
            // 
            this.gb_dimstyle.Controls.Add(this.btn_scale_edit);
            this.gb_dimstyle.Controls.Add(this.tb_scale);
            this.gb_dimstyle.Controls.Add(this.cb_scales);
            this.gb_dimstyle.Controls.Add(this.lbl_scales);
            this.gb_dimstyle.Controls.Add(this.chk_dimanno);
            this.gb_dimstyle.Controls.Add(this.pb_annosymbol);
            this.gb_dimstyle.Controls.Add(this.lbl_dimstyle);
            this.gb_dimstyle.Location = new System.Drawing.Point(6, 6);
            this.gb_dimstyle.Name = "gb_dimstyle";
            this.gb_dimstyle.Size = new System.Drawing.Size(287, 76);
            this.gb_dimstyle.TabIndex = 0;
            this.gb_dimstyle.TabStop = false;
            this.gb_dimstyle.Text = "Bemaßungsstil";
            // 
            // tb_scale
            // 
            this.tb_scale.Location = new System.Drawing.Point(196, 43);
            this.tb_scale.Name = "tb_scale";
            this.tb_scale.Size = new System.Drawing.Size(81, 20);
            this.tb_scale.TabIndex = 4;
            this.tb_scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_scale.Validating += new System.ComponentModel.CancelEventHandler(this.tb_scale_Validating);
            // 
            // cb_scales
            // 
            this.cb_scales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_scales.FormattingEnabled = true;
            this.cb_scales.Location = new System.Drawing.Point(60, 42);
            this.cb_scales.Name = "cb_scales";
            this.cb_scales.Size = new System.Drawing.Size(88, 21);
            this.cb_scales.TabIndex = 3;
            this.cb_scales.SelectedIndexChanged += new System.EventHandler(this.cb_scales_SelectedIndexChanged);
            // 
            // lbl_scales
            // 
            this.lbl_scales.AutoSize = true;
            this.lbl_scales.Location = new System.Drawing.Point(6, 46);
            this.lbl_scales.Name = "lbl_scales";
            this.lbl_scales.Size = new System.Drawing.Size(48, 13);
            this.lbl_scales.TabIndex = 2;
            this.lbl_scales.Text = "Maßstab";
            // 
            // chk_dimanno
            // 
            this.chk_dimanno.AutoSize = true;
            this.chk_dimanno.Location = new System.Drawing.Point(6, 19);
            this.chk_dimanno.Name = "chk_dimanno";
            this.chk_dimanno.Size = new System.Drawing.Size(71, 17);
            this.chk_dimanno.TabIndex = 0;
            this.chk_dimanno.Text = "skalierbar";
            this.chk_dimanno.UseVisualStyleBackColor = true;
            this.chk_dimanno.CheckedChanged += new System.EventHandler(this.chk_dimanno_CheckedChanged);
            // 
            // pb_annosymbol
            // 
            this.pb_annosymbol.BackColor = System.Drawing.Color.Transparent;
            this.pb_annosymbol.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
            this.pb_annosymbol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_annosymbol.Location = new System.Drawing.Point(96, 19);
            this.pb_annosymbol.Name = "pb_annosymbol";
            this.pb_annosymbol.Size = new System.Drawing.Size(17, 17);
            this.pb_annosymbol.TabIndex = 39;
            this.pb_annosymbol.TabStop = false;
            this.pb_annosymbol.Visible = false;
            // 
            // lbl_dimstyle
            // 
            this.lbl_dimstyle.AutoSize = true;
            this.lbl_dimstyle.Location = new System.Drawing.Point(119, 21);
            this.lbl_dimstyle.Name = "lbl_dimstyle";
            this.lbl_dimstyle.Size = new System.Drawing.Size(51, 13);
            this.lbl_dimstyle.TabIndex = 1;
            this.lbl_dimstyle.Text = "ATHENA";
            // 
            // tab_unit
            // 
            this.tab_unit.Controls.Add(this.btn_object2);
            this.tab_unit.Controls.Add(this.gb_use2);
            this.tab_unit.Controls.Add(this.gb_dimadec);
            this.tab_unit.Controls.Add(this.gb_dimstyle2);
            this.tab_unit.Location = new System.Drawing.Point(4, 22);
            this.tab_unit.Name = "tab_unit";
            this.tab_unit.Padding = new System.Windows.Forms.Padding(3);
            this.tab_unit.Size = new System.Drawing.Size(300, 532);
            this.tab_unit.TabIndex = 1;
            this.tab_unit.Text = "Primäreinheit";
            this.tab_unit.UseVisualStyleBackColor = true;
            // 
            // btn_object2
            // 
            this.btn_object2.Location = new System.Drawing.Point(174, 501);
            this.btn_object2.Name = "btn_object2";
            this.btn_object2.Size = new System.Drawing.Size(120, 23);
            this.btn_object2.TabIndex = 6;
            this.btn_object2.Text = "Object <";
            this.btn_object2.UseVisualStyleBackColor = true;
            this.btn_object2.Click += new System.EventHandler(this.btn_object2_Click);
            // 
            // gb_use2
            // 
            this.gb_use2.Controls.Add(this.chk_ign_scale2);
            this.gb_use2.Controls.Add(this.chk_ign_style2);
            this.gb_use2.Location = new System.Drawing.Point(7, 425);
            this.gb_use2.Name = "gb_use2";
            this.gb_use2.Size = new System.Drawing.Size(287, 70);
            this.gb_use2.TabIndex = 3;
            this.gb_use2.TabStop = false;
            this.gb_use2.Text = "Anwenden";
            // 
            // chk_ign_scale2
            // 
            this.chk_ign_scale2.AutoSize = true;
            this.chk_ign_scale2.Location = new System.Drawing.Point(20, 42);
            this.chk_ign_scale2.Name = "chk_ign_scale2";
            this.chk_ign_scale2.Size = new System.Drawing.Size(134, 17);
            this.chk_ign_scale2.TabIndex = 1;
            this.chk_ign_scale2.Text = "Ignoriere Skalierbarkeit";
            this.chk_ign_scale2.UseVisualStyleBackColor = true;
            this.chk_ign_scale2.CheckedChanged += new System.EventHandler(this.chk_ign_scale2_CheckedChanged);
            // 
            // chk_ign_style2
            // 
            this.chk_ign_style2.AutoSize = true;
            this.chk_ign_style2.Location = new System.Drawing.Point(20, 19);
            this.chk_ign_style2.Name = "chk_ign_style2";
            this.chk_ign_style2.Size = new System.Drawing.Size(138, 17);
            this.chk_ign_style2.TabIndex = 0;
            this.chk_ign_style2.Text = "Ignoriere Bemaßungsstil";
            this.chk_ign_style2.UseVisualStyleBackColor = true;
            this.chk_ign_style2.CheckedChanged += new System.EventHandler(this.chk_ign_style2_CheckedChanged);
            // 
            // gb_dimadec
            // 
            this.gb_dimadec.Controls.Add(this.cb_dimadec);
            this.gb_dimadec.Controls.Add(this.lbl_dimadec);
            this.gb_dimadec.Controls.Add(this.gb_dimazin);
            this.gb_dimadec.Location = new System.Drawing.Point(6, 285);
            this.gb_dimadec.Name = "gb_dimadec";
            this.gb_dimadec.Size = new System.Drawing.Size(287, 134);
            this.gb_dimadec.TabIndex = 1;
            this.gb_dimadec.TabStop = false;
            this.gb_dimadec.Text = "Winkelbemaßungen";
            // 
            // cb_dimadec
            // 
            this.cb_dimadec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dimadec.FormattingEnabled = true;
            this.cb_dimadec.Location = new System.Drawing.Point(144, 21);
            this.cb_dimadec.Name = "cb_dimadec";
            this.cb_dimadec.Size = new System.Drawing.Size(127, 21);
            this.cb_dimadec.TabIndex = 1;
            this.cb_dimadec.SelectedIndexChanged += new System.EventHandler(this.cb_dimadec_SelectedIndexChanged);
            // 
            // lbl_dimadec
            // 
            this.lbl_dimadec.AutoSize = true;
            this.lbl_dimadec.Location = new System.Drawing.Point(17, 25);
            this.lbl_dimadec.Name = "lbl_dimadec";
            this.lbl_dimadec.Size = new System.Drawing.Size(64, 13);
            this.lbl_dimadec.TabIndex = 0;
            this.lbl_dimadec.Text = "Genauigkeit";
            // 
            // gb_dimazin
            // 
            this.gb_dimazin.Controls.Add(this.chk_dimazin_2);
            this.gb_dimazin.Controls.Add(this.chk_dimazin_1);
            this.gb_dimazin.Location = new System.Drawing.Point(10, 52);
            this.gb_dimazin.Name = "gb_dimazin";
            this.gb_dimazin.Size = new System.Drawing.Size(269, 70);
            this.gb_dimazin.TabIndex = 2;
            this.gb_dimazin.TabStop = false;
            this.gb_dimazin.Text = "Null unterdrücken";
            // 
            // chk_dimazin_2
            // 
            this.chk_dimazin_2.AutoSize = true;
            this.chk_dimazin_2.Location = new System.Drawing.Point(20, 42);
            this.chk_dimazin_2.Name = "chk_dimazin_2";
            this.chk_dimazin_2.Size = new System.Drawing.Size(86, 17);
            this.chk_dimazin_2.TabIndex = 1;
            this.chk_dimazin_2.Text = "Nachkomma";
            this.chk_dimazin_2.UseVisualStyleBackColor = true;
            this.chk_dimazin_2.CheckedChanged += new System.EventHandler(this.chk_dimazin_2_CheckedChanged);
            // 
            // chk_dimazin_1
            // 
            this.chk_dimazin_1.AutoSize = true;
            this.chk_dimazin_1.Location = new System.Drawing.Point(20, 19);
            this.chk_dimazin_1.Name = "chk_dimazin_1";
            this.chk_dimazin_1.Size = new System.Drawing.Size(76, 17);
            this.chk_dimazin_1.TabIndex = 0;
            this.chk_dimazin_1.Text = "Vorkomma";
            this.chk_dimazin_1.UseVisualStyleBackColor = true;
            this.chk_dimazin_1.CheckedChanged += new System.EventHandler(this.chk_dimazin_1_CheckedChanged);
            // 
            // gb_dimstyle2
            // 
            this.gb_dimstyle2.Controls.Add(this.cb_dimdec);
            this.gb_dimstyle2.Controls.Add(this.lbl_dimdsep);
            this.gb_dimstyle2.Controls.Add(this.lbl_dimrnd);
            this.gb_dimstyle2.Controls.Add(this.lbl_dimdec);
            this.gb_dimstyle2.Controls.Add(this.gb_dimlfac);
            this.gb_dimstyle2.Controls.Add(this.tb_dimrnd);
            this.gb_dimstyle2.Controls.Add(this.gb_dimzin);
            this.gb_dimstyle2.Controls.Add(this.cb_dimdsep);
            this.gb_dimstyle2.Controls.Add(this.lbl_unit_label);
            this.gb_dimstyle2.Location = new System.Drawing.Point(7, 6);
            this.gb_dimstyle2.Name = "gb_dimstyle2";
            this.gb_dimstyle2.Size = new System.Drawing.Size(287, 273);
            this.gb_dimstyle2.TabIndex = 0;
            this.gb_dimstyle2.TabStop = false;
            this.gb_dimstyle2.Text = "Lineare Bemaßungen";
            // 
            // cb_dimdec
            // 
            this.cb_dimdec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dimdec.FormattingEnabled = true;
            this.cb_dimdec.Location = new System.Drawing.Point(144, 46);
            this.cb_dimdec.Name = "cb_dimdec";
            this.cb_dimdec.Size = new System.Drawing.Size(127, 21);
            this.cb_dimdec.TabIndex = 2;
            this.cb_dimdec.SelectedIndexChanged += new System.EventHandler(this.cb_dimdec_SelectedIndexChanged);
            // 
            // lbl_dimdsep
            // 
            this.lbl_dimdsep.AutoSize = true;
            this.lbl_dimdsep.Location = new System.Drawing.Point(17, 102);
            this.lbl_dimdsep.Name = "lbl_dimdsep";
            this.lbl_dimdsep.Size = new System.Drawing.Size(105, 13);
            this.lbl_dimdsep.TabIndex = 5;
            this.lbl_dimdsep.Text = "Dezimaltrennzeichen";
            // 
            // lbl_dimrnd
            // 
            this.lbl_dimrnd.AutoSize = true;
            this.lbl_dimrnd.Location = new System.Drawing.Point(17, 76);
            this.lbl_dimrnd.Name = "lbl_dimrnd";
            this.lbl_dimrnd.Size = new System.Drawing.Size(51, 13);
            this.lbl_dimrnd.TabIndex = 3;
            this.lbl_dimrnd.Text = "Rundung";
            // 
            // lbl_dimdec
            // 
            this.lbl_dimdec.AutoSize = true;
            this.lbl_dimdec.Location = new System.Drawing.Point(17, 49);
            this.lbl_dimdec.Name = "lbl_dimdec";
            this.lbl_dimdec.Size = new System.Drawing.Size(64, 13);
            this.lbl_dimdec.TabIndex = 1;
            this.lbl_dimdec.Text = "Genauigkeit";
            // 
            // gb_dimlfac
            // 
            this.gb_dimlfac.Controls.Add(this.lbl_dimlfac);
            this.gb_dimlfac.Controls.Add(this.tb_dimlfac);
            this.gb_dimlfac.Location = new System.Drawing.Point(10, 204);
            this.gb_dimlfac.Name = "gb_dimlfac";
            this.gb_dimlfac.Size = new System.Drawing.Size(269, 59);
            this.gb_dimlfac.TabIndex = 8;
            this.gb_dimlfac.TabStop = false;
            this.gb_dimlfac.Text = "Bemaßungsskalierung";
            // 
            // lbl_dimlfac
            // 
            this.lbl_dimlfac.AutoSize = true;
            this.lbl_dimlfac.Location = new System.Drawing.Point(17, 25);
            this.lbl_dimlfac.Name = "lbl_dimlfac";
            this.lbl_dimlfac.Size = new System.Drawing.Size(89, 13);
            this.lbl_dimlfac.TabIndex = 0;
            this.lbl_dimlfac.Text = "Skalierungsfaktor";
            // 
            // tb_dimlfac
            // 
            this.tb_dimlfac.Location = new System.Drawing.Point(134, 22);
            this.tb_dimlfac.Name = "tb_dimlfac";
            this.tb_dimlfac.Size = new System.Drawing.Size(127, 20);
            this.tb_dimlfac.TabIndex = 1;
            this.tb_dimlfac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_dimlfac.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dimlfac_Validating);
            // 
            // tb_dimrnd
            // 
            this.tb_dimrnd.Location = new System.Drawing.Point(144, 73);
            this.tb_dimrnd.Name = "tb_dimrnd";
            this.tb_dimrnd.Size = new System.Drawing.Size(127, 20);
            this.tb_dimrnd.TabIndex = 4;
            this.tb_dimrnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_dimrnd.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dimrnd_Validating);
            // 
            // gb_dimzin
            // 
            this.gb_dimzin.Controls.Add(this.chk_dimzin_2);
            this.gb_dimzin.Controls.Add(this.chk_dimzin_3);
            this.gb_dimzin.Controls.Add(this.chk_dimzin_8);
            this.gb_dimzin.Controls.Add(this.chk_dimzin_4);
            this.gb_dimzin.Location = new System.Drawing.Point(10, 128);
            this.gb_dimzin.Name = "gb_dimzin";
            this.gb_dimzin.Size = new System.Drawing.Size(269, 70);
            this.gb_dimzin.TabIndex = 7;
            this.gb_dimzin.TabStop = false;
            this.gb_dimzin.Text = "Null unterdrücken";
            // 
            // chk_dimzin_2
            // 
            this.chk_dimzin_2.AutoSize = true;
            this.chk_dimzin_2.Location = new System.Drawing.Point(174, 42);
            this.chk_dimzin_2.Name = "chk_dimzin_2";
            this.chk_dimzin_2.Size = new System.Drawing.Size(52, 17);
            this.chk_dimzin_2.TabIndex = 3;
            this.chk_dimzin_2.Text = "0 Zoll";
            this.chk_dimzin_2.UseVisualStyleBackColor = true;
            this.chk_dimzin_2.CheckedChanged += new System.EventHandler(this.chk_dimzin_2_CheckedChanged);
            // 
            // chk_dimzin_3
            // 
            this.chk_dimzin_3.AutoSize = true;
            this.chk_dimzin_3.Location = new System.Drawing.Point(174, 19);
            this.chk_dimzin_3.Name = "chk_dimzin_3";
            this.chk_dimzin_3.Size = new System.Drawing.Size(53, 17);
            this.chk_dimzin_3.TabIndex = 1;
            this.chk_dimzin_3.Text = "0 Fuß";
            this.chk_dimzin_3.UseVisualStyleBackColor = true;
            this.chk_dimzin_3.CheckedChanged += new System.EventHandler(this.chk_dimzin_3_CheckedChanged);
            // 
            // chk_dimzin_8
            // 
            this.chk_dimzin_8.AutoSize = true;
            this.chk_dimzin_8.Location = new System.Drawing.Point(20, 42);
            this.chk_dimzin_8.Name = "chk_dimzin_8";
            this.chk_dimzin_8.Size = new System.Drawing.Size(86, 17);
            this.chk_dimzin_8.TabIndex = 2;
            this.chk_dimzin_8.Text = "Nachkomma";
            this.chk_dimzin_8.UseVisualStyleBackColor = true;
            this.chk_dimzin_8.CheckedChanged += new System.EventHandler(this.chk_dimzin_8_CheckedChanged);
            // 
            // chk_dimzin_4
            // 
            this.chk_dimzin_4.AutoSize = true;
            this.chk_dimzin_4.Location = new System.Drawing.Point(20, 19);
            this.chk_dimzin_4.Name = "chk_dimzin_4";
            this.chk_dimzin_4.Size = new System.Drawing.Size(76, 17);
            this.chk_dimzin_4.TabIndex = 0;
            this.chk_dimzin_4.Text = "Vorkomma";
            this.chk_dimzin_4.UseVisualStyleBackColor = true;
            this.chk_dimzin_4.CheckedChanged += new System.EventHandler(this.chk_dimzin_4_CheckedChanged);
            // 
            // cb_dimdsep
            // 
            this.cb_dimdsep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dimdsep.FormattingEnabled = true;
            this.cb_dimdsep.Location = new System.Drawing.Point(144, 99);
            this.cb_dimdsep.Name = "cb_dimdsep";
            this.cb_dimdsep.Size = new System.Drawing.Size(127, 21);
            this.cb_dimdsep.TabIndex = 6;
            this.cb_dimdsep.SelectedIndexChanged += new System.EventHandler(this.cb_dimdsep_SelectedIndexChanged);
            // 
            // lbl_unit_label
            // 
            this.lbl_unit_label.AutoSize = true;
            this.lbl_unit_label.Location = new System.Drawing.Point(17, 26);
            this.lbl_unit_label.Name = "lbl_unit_label";
            this.lbl_unit_label.Size = new System.Drawing.Size(50, 13);
            this.lbl_unit_label.TabIndex = 0;
            this.lbl_unit_label.Text = "Millimeter";
            // 
            // btn_accept
            // 
            this.btn_accept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_accept.Location = new System.Drawing.Point(78, 1);
            this.btn_accept.Name = "btn_accept";
            this.btn_accept.Size = new System.Drawing.Size(75, 23);
            this.btn_accept.TabIndex = 1;
            this.btn_accept.Text = "Schließen";
            this.btn_accept.UseVisualStyleBackColor = true;
            this.btn_accept.Click += new System.EventHandler(this.btn_accept_Click);
            // 
            // DimQuicksetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_accept;
            this.ClientSize = new System.Drawing.Size(326, 608);
            this.Controls.Add(this.TabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(332, 634);
            this.Name = "DimQuicksetDlg";
            this.Text = "Schnelleinstellung";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_text.ResumeLayout(false);
            this.gb_use1.ResumeLayout(false);
            this.gb_use1.PerformLayout();
            this.gb_dimtxt.ResumeLayout(false);
            this.gb_dimtxt.PerformLayout();
            this.gb_dimstyle.ResumeLayout(false);
            this.gb_dimstyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annosymbol)).EndInit();
            this.tab_unit.ResumeLayout(false);
            this.gb_use2.ResumeLayout(false);
            this.gb_use2.PerformLayout();
            this.gb_dimadec.ResumeLayout(false);
            this.gb_dimadec.PerformLayout();
            this.gb_dimazin.ResumeLayout(false);
            this.gb_dimazin.PerformLayout();
            this.gb_dimstyle2.ResumeLayout(false);
            this.gb_dimstyle2.PerformLayout();
            this.gb_dimlfac.ResumeLayout(false);
            this.gb_dimlfac.PerformLayout();
            this.gb_dimzin.ResumeLayout(false);
            this.gb_dimzin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion Windows Form Designer generated code
}
}
