/*
 * Edits the coating settings kept under the "*COAT*" configuration key and shows a preview of
 * them. Each control handler passes a short key string to ath_coat_action, which reads the stored
 * settings, writes the one that changed and usually calls ath_coat_defaults. ath_coat_defaults
 * copies the stored values back into the controls, enables or disables them, redraws the preview
 * through cpl_dcl_image_coat and expands the popup named by MODE1. The configuration store is the
 * shared state, and the controls are repainted from it. A flag raised inside ath_coat_defaults
 * makes ath_coat_action ignore the change events that repainting fires. The static ath_coat_init
 * fills missing settings from presets and defaults, and the reset action also uses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia;
using DalreLor;
using Color = DalreLor.Color;

namespace SolriNia.Dialoge
{
  /// <summary>
  /// Dialog with a settings tab and an admin tab beside a preview image. The selected tab is stored
  /// as MODE and the expanded popup as MODE1, so DlgInit can reopen the dialog in the same state.
  /// </summary>
  public class CoatDlg : CplForm
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl TabCtrl;
    private System.Windows.Forms.TabPage tab_main;
    /// <summary>
    /// Holds gb1 and both expanding popups. ath_coat_defaults tells it, from MODE1, which popup to
    /// show.
    /// </summary>
    private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
    /// <summary>
    /// Text popup: its check box maps to IS_TXT, and being expanded corresponds to MODE1 "TXT".
    /// </summary>
    private SolriNia.Controls.CplModalPopup_Check athModalPopup_Check1;
    /// <summary>
    /// Line popup: its check box maps to IS_COAT, and being expanded corresponds to MODE1 "LINE".
    /// </summary>
    private SolriNia.Controls.CplModalPopup_Check athModalPopup_Check2;
    private System.Windows.Forms.TabPage tab_admin;
    private SolriNia.Controls.CplDisplayImage dp_img;
    private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.Label lbl_tot;
    private System.Windows.Forms.Label lbl_len;
    private System.Windows.Forms.Label lbl2;
    private System.Windows.Forms.Label lbl1;
    private SolriNia.Controls.CplCountryComboBox cb_country;
    private System.Windows.Forms.Label lbl3;
    private System.Windows.Forms.Label lbl_htxt;
    /// <summary>
    /// Text height as a multiple of the DIMTXT drawing variable. Only the product is stored, as
    /// HTXT.
    /// </summary>
    private SolriNia.Controls.cplTextBox tb_scale;
    private System.Windows.Forms.CheckBox chk_is_scale;
    private System.Windows.Forms.GroupBox gb2;
    private SolriNia.Controls.CplLabelEditButton btn_label_edit;
    private System.Windows.Forms.GroupBox gb4;
    private SolriNia.Controls.CplLabelTextBox tb_tot_label;
    private System.Windows.Forms.Label lbl6;
    private System.Windows.Forms.CheckBox chk_is_tot;
    private System.Windows.Forms.Button btn_tot_label_edit;
    private System.Windows.Forms.GroupBox gb3;
    private SolriNia.Controls.CplLabelTextBox tb_len_label;
    private System.Windows.Forms.Label lbl5;
    private System.Windows.Forms.Button btn_len_label_edit;
    private SolriNia.Controls.CplLabelTextBox tb_label;
    private System.Windows.Forms.Label lbl4;
    private System.Windows.Forms.CheckBox chk_is_label;
    private System.Windows.Forms.Label lbl7;
    /// <summary>
    /// Offset distance stored as OFF and used to shift VLW in the preview.
    /// </summary>
    private SolriNia.Controls.cplTextBox tb_off;
    private System.Windows.Forms.Button btn_preset_rem;
    private System.Windows.Forms.Button btn_reset;
    private System.Windows.Forms.Button btn_preset;
    private SolriNia.Controls.CplLayerButton btn_layer;

    public CoatDlg()
    {
      InitializeComponent();
      m_isInitialized = true;
    }

#region APP_INTERFACE
    /// <summary>
    /// Sets texts and edit formats, restores the tab and popup from MODE and MODE1, then fills
    /// every control from the stored settings and fits the preview.
    /// </summary>
    public override void DlgInit()
    {
      
      setFormText("ATH_COAT_001", "Beschichtungsumfang");
      m_helpTopic = "~_COAT";
      m_bez = "COAT";

      setRscMAP();
      setHelpMAP();

      cplEditProp prop = new cplEditProp();
      prop.format = (lFormat)getFormat();
      prop.type = cplTextBox.type.kFloat;
      prop.flag = 71;
      prop.prec = 1;
      tb_scale.setEditFlags(prop);
      
      // prop is reused for tb_off, so format and float type carry over and only flag and prec are
      // set again.
      prop.flag = 69;
      prop.prec = 1;
      tb_off.setEditFlags(prop);
      
      string mode="";
      Main.cfgGet(new object[]{"*COAT*", "MODE"}, ref mode);
     
      // MAIN restores the settings tab and re-expands the popup recorded in MODE1. ADMIN restores
      // the admin tab. Any other value, including the empty string left by Cancel, is replaced by
      // MAIN.
      if(mode=="MAIN")
      {
        TabCtrl.SelectedTab = tab_main;
        string mode1="";Main.cfgGet(new object[]{"*COAT*", "MODE1"}, ref mode1);
        if(mode1=="TXT")
        {
           athModalPopup_Check1.Expand();
        }
        else if(mode1=="LINE")
        {
          athModalPopup_Check2.Expand();
        }
      }
      else if(mode=="ADMIN") TabCtrl.SelectedTab=tab_admin;
      else Main.cfgSet(new object[]{"*COAT*","MODE"},"MAIN");
      
      // Runs after the tab and popup choice so the controls and preview show the stored settings.
      ath_coat_defaults();
      dp_img.zoomExtents();
    }
    
#endregion
    
    /// <summary>
    /// Registers a resource key and a German fallback text for each control, then applies them
    /// through upd. String names such as "btn_txt", "gb_txt", "btn_line" and "gb_create" match the
    /// Tag values given to the popups' internal buttons and group boxes in InitializeComponent.
    /// </summary>
    private void setRscMAP()
    {
      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,"DLG_001","Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));

      RSC_MAP.Add(new CtrlResourceItem(tab_main.Name,"ATH_CS_COAT_001","Beschichtung"));
      
      RSC_MAP.Add(new CtrlResourceItem(gb1.Name,"ATH_COAT_002","Abwicklung"));
      RSC_MAP.Add(new CtrlResourceItem(lbl1.Name,"ATH_COAT_003","Abwicklung selektiert"));
      RSC_MAP.Add(new CtrlResourceItem(lbl2.Name,"ATH_COAT_004","Abwicklung umlaufend"));
      
      RSC_MAP.Add(new CtrlResourceItem("btn_txt" ,"ATH_COAT_013","Beschichtungslinie"));
      RSC_MAP.Add(new CtrlResourceItem("gb_txt" ,"ATH_COAT_005","Text"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_scale.Name ,"ATH_COAT_006","Skalierung"));
      RSC_MAP.Add(new CtrlResourceItem(lbl3.Name,"ATH_COAT_007","Texthöhe eff."));
      RSC_MAP.Add(new CtrlResourceItem(gb2.Name,"ATH_COAT_008","Titelzeile"));
      RSC_MAP.Add(new CtrlResourceItem(lbl4.Name,"ATH_COAT_005","Text"));
      RSC_MAP.Add(new CtrlResourceItem(gb3.Name,"ATH_COAT_003","Abwicklung selektiert"));
      RSC_MAP.Add(new CtrlResourceItem(lbl5.Name,"ATH_COAT_009","Bezeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(gb4.Name,"ATH_COAT_004","Abwicklung umlaufend"));
      RSC_MAP.Add(new CtrlResourceItem(lbl6.Name,"ATH_COAT_009","Bezeichnung"));
      
      RSC_MAP.Add(new CtrlResourceItem("btn_line","ATH_COAT_014","Beschichtungslinie"));
      RSC_MAP.Add(new CtrlResourceItem("gb_create","ATH_COAT_010","Erzeugen"));
      RSC_MAP.Add(new CtrlResourceItem(lbl7.Name,"ATH_COAT_011","Abstand"));
      
      RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name,"ATH_DCL_BGR_073","Verwaltung"));
      RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name,"ATH_COAT_023","Als Vorgabe"));
      RSC_MAP.Add(new CtrlResourceItem(btn_preset_rem.Name,"ATH_CS_COAT_002","Vorgabe entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name,"ATH_COAT_018","Reset"));
      
      upd("RSC", this.Controls);
    }
    
    /// <summary>
    /// Help texts for the OK, Cancel and Help buttons, keyed by control name.
    /// </summary>
    private void setHelpMAP()
    {
      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"ATH_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"ATH_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"ATH_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }
    
    private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Records the chosen tab in MODE through the "main" and "admin" keys, then refits the
      // preview.
      if(TabCtrl.SelectedTab==tab_main) ath_coat_action("main");
      else if(TabCtrl.SelectedTab==tab_admin) ath_coat_action("admin");
      
      dp_img.zoomExtents();
    }

    private void athModalPopup_Check1_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      ath_coat_action("is_txt");
    }

    private void athModalPopup_Check1_InternalButton_Click(object sender, EventArgs e)
    {
      ath_coat_action("txt");
    }

    private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_coat_action("country");
    }

    private void chk_is_scale_CheckedChanged(object sender, EventArgs e)
    {
      ath_coat_action("is_scale");
    }

    private void tb_scale_Validating(object sender, CancelEventArgs e)
    {
      // Without this check, tabbing through an unchanged box would still rewrite HTXT. The label
      // boxes below use the same guard.
      if(((cplTextBox)sender).Modified==false) return;
      
      ath_coat_action("scale");
    }

    private void chk_is_label_CheckedChanged(object sender, EventArgs e)
    {
      ath_coat_action("is_label");
    }

    private void btn_label_edit_Click(object sender, EventArgs e)
    {
      ath_coat_action("label_edit");
    }

    private void tb_label_Validating(object sender, CancelEventArgs e)
    {
      if(((cplTextBox)sender).Modified==false) return;
      
      ath_coat_action("label");
    }

    private void btn_len_label_edit_Click(object sender, EventArgs e)
    {
      ath_coat_action("len_label_edit");
    }

    private void tb_len_label_Validating(object sender, CancelEventArgs e)
    {
      if(((cplTextBox)sender).Modified==false) return;
      
      ath_coat_action("len_label");
    }

    private void chk_is_tot_CheckedChanged(object sender, EventArgs e)
    {
      ath_coat_action("is_tot");
    }

    private void btn_tot_label_edit_Click(object sender, EventArgs e)
    {
      ath_coat_action("tot_label_edit");
    }

    private void tb_tot_label_Validating(object sender, CancelEventArgs e)
    {
      if(((cplTextBox)sender).Modified==false) return;
      
      ath_coat_action("tot_label");
    }

    private void athModalPopup_Check2_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      ath_coat_action("is_coat");
    }

    private void athModalPopup_Check2_InternalButton_Click(object sender, EventArgs e)
    {
      ath_coat_action("line");
    }

    private void tb_off_Validating(object sender, CancelEventArgs e)
    {
      // No Modified check here; the "off" branch compares the parsed value with the stored one
      // itself.
      ath_coat_action("off");
    }

    private void btn_layer_Click(object sender, EventArgs e)
    {
      ath_coat_action("layer");
    }

    private void btn_preset_Click(object sender, EventArgs e)
    {
      ath_coat_action("preset");
    }

    private void btn_preset_rem_Click(object sender, EventArgs e)
    {
      ath_coat_action("preset_rem");
    }

    private void btn_reset_Click(object sender, EventArgs e)
    {
      ath_coat_action("reset");
    }

  //////////////////////////////////////////////////////////////////////////////
  private void ath_coat_action(string key)
  {
    // Ignored while ath_coat_defaults repaints the controls. Otherwise each Checked or Text
    // assignment there would come back here and write values back into the settings.
    if(m_defaults_is_running) return;

    // All settings are read up front for every key, although each branch uses only a few of them.
    string countryKey="";
    double lenNomDbl=0.0;
    double totNomDbl=0.0;
    double htxtDbl=0.0;
    int    is_txt=0;
    string lenLabel="";
    int    is_tot=0;
    string totLabel="";
    int    is_coat=0;
    double offDbl=0.0;
    string partCon="";
    string mode="";
    string mode1="";
    string label="";

    Main.cfgGet(new object[]{"*COAT*", "COUNTRY"}, ref countryKey);
    Main.cfgGet(new object[]{"*COAT*", "LEN"}, ref lenNomDbl);
    Main.cfgGet(new object[]{"*COAT*", "TOT"}, ref totNomDbl);
    Main.cfgGet(new object[]{"*COAT*", "HTXT"}, ref htxtDbl);
    Main.cfgGet(new object[]{"*COAT*", "IS_TXT"}, ref is_txt);
    Main.cfgGet(new object[]{"*COAT*", "LEN_LABEL"}, ref lenLabel);
    Main.cfgGet(new object[]{"*COAT*", "IS_TOT"}, ref is_tot);
    Main.cfgGet(new object[]{"*COAT*", "TOT_LABEL"}, ref totLabel);
    Main.cfgGet(new object[]{"*COAT*", "IS_COAT"}, ref is_coat);
    Main.cfgGet(new object[]{"*COAT*", "OFF"}, ref offDbl);
    Main.cfgGet(new object[]{"*COAT*", "PART_CON"}, ref partCon);
    Color color=new Color();Main.layerColor(ref color,partCon);Main.matLayerAll();
    Main.cfgGet(new object[]{"*COAT*", "MODE"}, ref mode);
    Main.cfgGet(new object[]{"*COAT*", "MODE1"}, ref mode1);
    Main.cfgGet(new object[]{"*COAT*", "LABEL"}, ref label);

    if(key=="main")
    {
      // Only records the tab; the handler that called this refits the preview.
      Main.cfgSet(new object[]{"*COAT*", "MODE"}, "MAIN");
      return;
    }
    else if(key=="is_txt")
    {
      // IS_TXT is stored as 1 or 0.
      Main.cfgSet(new object[]{"*COAT*", "IS_TXT"}, athModalPopup_Check1.InternalCheckBox.Checked ? 1 : 0);
      
      // Checking also expands this popup by setting MODE1 to TXT. Unchecking clears MODE1 only
      // when this popup was the expanded one, so an open line popup stays open.
      if(athModalPopup_Check1.InternalCheckBox.Checked && mode1!="TXT")
      {
        Main.cfgSet(new object[]{"*COAT*", "MODE1"},"TXT");  
      }
      else if(athModalPopup_Check1.InternalCheckBox.Checked==false && mode1=="TXT")
      {
        Main.cfgSet(new object[]{"*COAT*", "MODE1"}, null);  
      }
      
      ath_coat_defaults();
      return;
    }
    else if(key=="txt")
    {
      // Header click toggles. MODE1 becomes TXT unless it already is, in which case it becomes
      // null, and the refresh then expands or collapses the popup.
      Main.cfgSet(new object[]{"*COAT*", "MODE1"},mode1!="TXT" ? "TXT" : null);
      ath_coat_defaults();
      return;
    }
    else if(key=="country")
    {string country=cb_country.getCountryCode(cb_country.SelectedIndex);
      // Only a real change is stored. The three label boxes are then re-read in the new country
      // from their stored keys, without a full refresh.
      if(country!=countryKey)
      {
        Main.cfgSet(new object[]{"*COAT*", "COUNTRY"},country);
        
        tb_len_label.Text=Main.bezGet(lenLabel,country);
        tb_tot_label.Text=Main.bezGet(totLabel,country);
        tb_label.Text=Main.bezGet(label,country);
      }
      return;
    }
    else if(key=="is_scale")
    {
      // Checking only unlocks the box; nothing is stored until tb_scale validates. Unchecking
      // resets HTXT to Main.dim_htxt() and refreshes.
      if(chk_is_scale.Checked)
      {
        tb_scale.Enabled=true;
        tb_scale.Focus();
      }
      else
      {
        Main.cfgSet(new object[]{"*COAT*", "HTXT"},Main.dim_htxt());
        ath_coat_defaults();
      }
      return;
    }
    else if(key=="scale")
    {double scale=htxtDbl;tb_scale.getVal(ref scale);
      // HTXT holds the effective height. For example, scale 2 with dimtxt 2.5 stores 5.0, and
      // ath_coat_defaults divides by DIMTXT to show 2 again.
      Main.cfgSet(new object[]{"*COAT*", "HTXT"},scale*(double)Main.acadGetVar("dimtxt"));
      ath_coat_defaults();
      return;
    }
    else if(key=="is_label")
    {
      Main.cfgSet(new object[]{"*COAT*", "IS_LABEL"},chk_is_label.Checked ? 1 : 0);
      ath_coat_defaults();
      return;
    }
    else if(key=="label_edit")
    {string bez=btn_label_edit.Clicked(label,countryKey);
      // An empty result leaves LABEL unchanged. A non-empty key is stored and shown in the current
      // country.
      if(bez.Length>0)
      {
        Main.cfgSet(new object[]{"*COAT*", "LABEL"},bez);
        tb_label.Text=Main.bezGet(bez,countryKey);
      }
      return;
    }      
    else if(key=="label")
    {
      // The stored key and the country go to the text box by ref, and whatever it holds afterwards
      // is written back to LABEL. No refresh follows.
      tb_label.Validate(ref label,countryKey);
      Main.cfgSet(new object[]{"*COAT*", "LABEL"},label);
      return;
    } 
    else if(key=="len_label_edit")
    {string bez=btn_label_edit.Clicked(lenLabel,countryKey);
      // Uses btn_label_edit's Clicked logic, which btn_len_label_edit, a plain Button, lacks. An
      // empty result changes nothing.
      if(bez.Length>0)
      {
        Main.cfgSet(new object[]{"*COAT*", "LEN_LABEL"},bez);
        tb_len_label.Text=Main.bezGet(bez,countryKey);
      }
      return;
    }      
    else if(key=="len_label")
    {
      // Same by-ref round trip as for LABEL, applied to LEN_LABEL.
      tb_len_label.Validate(ref lenLabel,countryKey);
      Main.cfgSet(new object[]{"*COAT*", "LEN_LABEL"},lenLabel);
      return;
    } 
    else if(key=="is_tot")
    {
      // IS_TOT is stored as 1 or 0. The refresh enables or disables the total-label box and its
      // button.
      Main.cfgSet(new object[]{"*COAT*", "IS_TOT"},chk_is_tot.Checked ? 1 : 0);
      ath_coat_defaults();
      return;
    }
    else if(key=="tot_label_edit")
    {string bez=btn_label_edit.Clicked(totLabel,countryKey);
      // Also routed through btn_label_edit.Clicked. The stored TOT_LABEL and the box change only
      // for a non-empty key.
      if(bez.Length>0)
      {
        Main.cfgSet(new object[]{"*COAT*", "TOT_LABEL"},bez);
        tb_tot_label.Text=Main.bezGet(bez,countryKey);
      }
      return;
    }      
    else if(key=="tot_label")
    {
      tb_tot_label.Validate(ref totLabel,countryKey);
      Main.cfgSet(new object[]{"*COAT*", "TOT_LABEL"},totLabel);
      return;
    } 
    else if(key=="is_coat")
    {
      // Mirrors "is_txt" for the line popup: IS_COAT is stored as 1 or 0, and MODE1 switches to
      // LINE or is cleared when it was LINE.
      Main.cfgSet(new object[]{"*COAT*", "IS_COAT"},athModalPopup_Check2.InternalCheckBox.Checked ? 1 : 0);
      
      if(athModalPopup_Check2.InternalCheckBox.Checked && mode1!="LINE")
      {
        Main.cfgSet(new object[]{"*COAT*", "MODE1"},"LINE");  
      }
      else if(athModalPopup_Check2.InternalCheckBox.Checked==false && mode1=="LINE")
      {
        Main.cfgSet(new object[]{"*COAT*", "MODE1"}, null);  
      }
      
      ath_coat_defaults();
      return;
    }
    else if(key=="line")
    {
      // Toggles MODE1 between LINE and null, like "txt".
      Main.cfgSet(new object[]{"*COAT*", "MODE1"}, mode1!="LINE" ? "LINE" : null);
      ath_coat_defaults();
      return;
    }
    else if(key=="off")
    {double off1=offDbl;tb_off.getVal(ref off1);tb_off.setVal(off1);
      // tb_off was already rewritten with the parsed value. OFF and the preview change only when
      // the number differs, so retyping 0.2 as 0.20 writes nothing.
      if(off1!=offDbl)
      {
        Main.cfgSet(new object[]{"*COAT*", "OFF"},off1);
        ath_coat_defaults();
      }
      return;
    }
    else if(key=="layer")
    {
      // The layer dialog edits *COAT* through a rewrite data pointer that is disposed at the end
      // of the block. The controls are refreshed only when openDlg returns true.
      using (DtaFilePointer dta = DtaFilePointer.open(DtaType.kRewrite, DtaFilePointer.kReadWrite, "*COAT*"))
      {
        if(btn_layer.openDlg("COAT",dta)) ath_coat_defaults();
      }
      return;
    }
    else if(key=="admin")
    {
      // Only records the tab, like "main".
      Main.cfgSet(new object[]{"*COAT*", "MODE"}, "ADMIN");
      return;
    }
    else if(key=="preset")
    {
      // Clears LEN, TOT, MODE, MODE1, VL and VLW in the *COAT* item before saving it as the COAT
      // preset. The preset then keeps the options but not the lengths, vertex lists or dialog
      // state.
      DataItem obj = Main.cfgGet("*COAT*");

      obj.set("LEN",null);
      obj.set("TOT",null);
      obj.set("MODE",null);
      obj.set("MODE1",null);
      obj.set("VL",null);
      obj.set("VLW",null);
      
      Ath.ObjPresetSave("COAT", obj);

      // The refresh also re-evaluates whether btn_preset_rem can be enabled.
      ath_coat_defaults();
      return;
    }
    else if(key=="preset_rem")
    {
      // Only a return of 1 shows a message. The refresh runs in every case and disables the remove
      // button once no preset keys remain.
      int rc = Ath.ObjPresetRem("COAT");
      if(rc==1)
      {
        string msg=Main.objTypeLabel("COAT");
        msg+="\n"+Main.msgGet("ATH_COAT_021","Vorgabe entfernt");
        System.Windows.Forms.MessageBox.Show(msg,Main.MsgBoxTitle(),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);   
      }
      ath_coat_defaults();
      return;
    }
    else if(key=="reset")
    {
      // Keeps the old item so that LEN, TOT, MODE, VL and VLW survive the reset. A null section
      // becomes an empty item, so none of the get calls below succeed and nothing is restored.
      DataItem obj0 = Main.cfgGet("*COAT*");
      if(obj0==null) obj0= new DataItem();

      // Clearing must come first. ath_coat_init copies a preset in only when the section has no
      // keys, and it sets only keys that are missing.
      Main.cfgSet("*COAT*", null);
      ath_coat_init();

      double lenNom0=0.0;
      if(obj0.get("LEN",ref lenNom0))
      {
        Main.cfgSet(new object[]{"*COAT*", "LEN"},lenNom0);
      }

      double totNom0=0.0;
      if(obj0.get("TOT",ref totNom0))
      {
        Main.cfgSet(new object[]{"*COAT*", "TOT"},totNom0);
      }

      // MODE1 is not carried over, so no popup is expanded afterwards unless the rebuilt settings
      // supply MODE1.
      string mode0="";
      if(obj0.get("MODE",ref mode0))
      {
        Main.cfgSet(new object[]{"*COAT*", "MODE"},mode0);
      }

      VertexArray vl=new VertexArray();
      if(obj0.get("VL",ref vl))
      {
        Main.cfgSet(new object[]{"*COAT*", "VL"},vl);
      }
      
      VertexArray vlw=new VertexArray();
      if(obj0.get("VLW",ref vlw))
      {
        Main.cfgSet(new object[]{"*COAT*", "VLW"},vlw);
      }
      
      ath_coat_defaults();
      return;
    }
  }
  //////////////////////////////////////////////////////////////////////////////
  //////////////////////////////////////////////////////////////////////////////
  //////////////////////////////////////////////////////////////////////////////
  void ath_coat_defaults()
  {m_defaults_is_running=true;
    // Repaints the whole dialog from the stored settings: values, enabled states, the preset
    // button, the preview and the expanded popup. m_defaults_is_running stays true until the end,
    // so the CheckedChanged and SelectedIndexChanged events fired here do not reach
    // ath_coat_action.
    string countryKey="";Main.cfgGet(new object[]{"*COAT*", "COUNTRY"}, ref countryKey);
    double lenNomDbl=0.0;Main.cfgGet(new object[]{"*COAT*", "LEN"}, ref lenNomDbl);
    double totNomDbl=0.0;Main.cfgGet(new object[]{"*COAT*", "TOT"}, ref totNomDbl);
    double htxtDbl=0.0;Main.cfgGet(new object[]{"*COAT*", "HTXT"}, ref htxtDbl);
    // Derived scale for tb_scale. For example, HTXT 5.0 with DIMTXT 2.5 gives 2.0.
    double scale=htxtDbl/(double)Main.acadGetVar("DIMTXT");
    int    is_txt=0;bool chk_is_txt=false;
      // Only a stored value of exactly 1 checks the box. A missing key or any other number counts
      // as off. IS_TOT, IS_COAT and IS_LABEL follow the same rule.
      if(Main.cfgGet(new object[]{"*COAT*", "IS_TXT"}, ref is_txt) && is_txt==1) chk_is_txt=true;
    string lenLabel="";Main.cfgGet(new object[]{"*COAT*", "LEN_LABEL"}, ref lenLabel);
    int    is_tot=0;bool isTot=false;
      if(Main.cfgGet(new object[]{"*COAT*", "IS_TOT"}, ref is_tot) && is_tot==1) isTot=true;
    string totLabel="";Main.cfgGet(new object[]{"*COAT*", "TOT_LABEL"}, ref totLabel);
    int    is_coat=0;bool chk_is_coat=false;
      if(Main.cfgGet(new object[]{"*COAT*", "IS_COAT"}, ref is_coat) && is_coat==1) chk_is_coat=true;
    double offDbl=0.0;Main.cfgGet(new object[]{"*COAT*", "OFF"}, ref offDbl);
    string partCon="";Main.cfgGet(new object[]{"*COAT*", "PART_CON"}, ref partCon);
      string partHid="";
      Main.matLayer("SYSTEM","PART_HID",ref partHid);
    int    is_label=0;bool isLabel=false;
      if(Main.cfgGet(new object[]{"*COAT*", "IS_LABEL"}, ref is_label) && is_label==1) isLabel=true;
    string label="";Main.cfgGet(new object[]{"*COAT*", "LABEL"}, ref label);
    string mode="";Main.cfgGet(new object[]{"*COAT*", "MODE"}, ref mode);
    
    // matLayerMake receives the PART_CON layer name only when one is set.
    if(partCon.Length>0) Main.matLayerMake(partCon);
    Color color = new Color();Main.layerColor(ref color,partCon);Main.matLayerAll();

    cb_country.selectCountry(countryKey);
    
    string val="";
    // The lengths and the effective text height go to read-only labels as floats with precision 1
    // in the dialog's format.
    Methods.LabelFormatVal(ref val, lenNomDbl, "kFloat", 1, (lFormat)getFormat());
    lbl_len.Text = val;
    
    val = "";
    Methods.LabelFormatVal(ref val, totNomDbl, "kFloat", 1, (lFormat)getFormat());
    lbl_tot.Text = val;
    
    val = "";
    Methods.LabelFormatVal(ref val, htxtDbl, "kFloat", 1, (lFormat)getFormat());
    lbl_htxt.Text = val;
    tb_scale.setVal(scale);
    
    tb_len_label.Text=Main.bezGet(lenLabel,countryKey);
    tb_tot_label.Text=Main.bezGet(totLabel,countryKey);
    chk_is_tot.Checked = isTot ? true : false;
    
    tb_label.Text=Main.bezGet(label,countryKey);
    chk_is_label.Checked = isLabel ? true : false;

    tb_off.setVal(offDbl);
    // With text off, every text control is disabled. With text on, the scale box follows the rule
    // below and the label boxes follow IS_LABEL and IS_TOT.
    if(chk_is_txt==true)
    {
      athModalPopup_Check1.InternalCheckBox.Checked = true;
      
      
      cb_country.Enabled = true;
        chk_is_scale.Enabled = true;
        chk_is_label.Enabled = true;
        chk_is_tot.Enabled   = true;
      
      // A scale equal to DIMSCALE counts as unscaled. For example, with DIMSCALE 1 and HTXT equal
      // to DIMTXT, the check box is cleared and the box locked. The comparison is exact.
      if(scale==(double)Main.acadGetVar("dimscale"))
      {
        chk_is_scale.Checked = false;
        tb_scale.Enabled = false;
      }
      else
      {
        chk_is_scale.Checked = true;
        tb_scale.Enabled = true;
      }

      tb_len_label.Enabled = true;
        btn_len_label_edit.Enabled = true;
        
      chk_is_tot.Enabled = true;
      if(isLabel)
      {
        tb_label.Enabled = true;
          btn_label_edit.Enabled = true;
      }
      else
      {
        tb_label.Enabled = false;
          btn_label_edit.Enabled = false;
      }

      if(isTot)
      {
        tb_tot_label.Enabled = true;
          btn_tot_label_edit.Enabled = true;
      }
      else
      {
        tb_tot_label.Enabled = false;
          btn_tot_label_edit.Enabled = false;
      }
    }
    else
    {
      athModalPopup_Check1.InternalCheckBox.Checked = false;
      
      cb_country.Enabled = false;
      chk_is_scale.Enabled = false;
      tb_scale.Enabled = false;
      
      tb_len_label.Enabled = false;
        btn_len_label_edit.Enabled = false;
      
      chk_is_label.Enabled = false;
      tb_label.Enabled = false;
        btn_label_edit.Enabled = false;
      
      chk_is_tot.Enabled = false;
      tb_tot_label.Enabled = false;
        btn_tot_label_edit.Enabled = false;
    }

    // The offset box and the layer button are usable only when the coating line is on.
    if(chk_is_coat==true)
    {
      athModalPopup_Check2.InternalCheckBox.Checked = true;

      tb_off.Enabled = true;
      
      btn_layer.Enabled = true;
    }
    else
    {
      athModalPopup_Check2.InternalCheckBox.Checked = false;
      
      tb_off.Enabled = false;

      btn_layer.Enabled = false;
    }

    DataItem dta_preset=null;
      dta_preset = Main.cfgGet(new object[]{"*ATH_OBJ_PROP*","*COAT*"});
    object[] keyList=new object[0];
    if(dta_preset!=null) dta_preset.getKeyList(ref keyList);
    btn_preset_rem.Enabled = keyList.Length>0 ? true : false;
    
    // The preview is redrawn from the full section. A null section leaves the old picture in
    // place.
    cpl_dcl_image_coat(Main.cfgGet("*COAT*"),null);
    
    string mode1="";Main.cfgGet(new object[]{"*COAT*", "MODE1"}, ref mode1);
    // MODE1 selects the expanded popup. Any other value, including null after a toggle-off,
    // collapses both.
    switch (mode1)
    {
      case "TXT":     athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1); break;
      case "LINE":    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2); break;
      default:        athFlowLayoutForPopup1.CloseAll(); break;
    }
    
  m_defaults_is_running=false;}
  //////////////////////////////////////////////////////////////////////////////
  //////////////////////////////////////////////////////////////////////////////
  //////////////////////////////////////////////////////////////////////////////
    
    private void btn_OK_Click(object sender, EventArgs e)
    {
      // Makes the next DlgInit reopen on the settings tab with the recorded popup.
      Main.cfgSet(new object[]{"*COAT*", "MODE"}, "MAIN");
    }

    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      // An empty MODE makes the next DlgInit skip restoring the tab and popup and store MAIN
      // instead.
      Main.cfgSet(new object[]{"*COAT*", "MODE"}, "");
    }
    
    //////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////
    void cpl_dcl_image_coat(DataItem obj,DataItem parm)
    { if(obj==null) return;
    
      // Draws VL in a default colour, then VLW shifted by OFF in the PART_CON layer's colour. The
      // old drawing is cleared first.
      dp_img.gdx().clear();
      
      VertexArray vl=new VertexArray();obj.get("VL",ref vl);
      VertexArray vlw=new VertexArray();obj.get("VLW",ref vlw);
      
      // One offset per VLW vertex: the single OFF value is repeated until the array is as long as
      // vlw.len(). For example, OFF 0.2 with 4 vertices gives {0.2, 0.2, 0.2, 0.2}.
      double offDbl=0.0;obj.get("OFF",ref offDbl);double[] off = new double[1]{offDbl};
      while(off.Length<vlw.len()) off=CplArray.Append(off,off[off.Length-1]);
      // With an empty VLW, no offset line is built and vlc stays empty.
      VertexArray vlc=new VertexArray();if(vlw.len()>0) {vlc = new VertexArray(vlw);vlc.offset(off);}
      
      string partCon="";obj.get("PART_CON",ref partCon);Color color=new Color();Main.layerColor(ref color,partCon);
      // The preview keeps its default background. The offset line is then drawn in the coating
      // layer's colour over it.
      dp_img.BackColor=System.Drawing.SystemColors.Control;
      uint opt = 1280;
      dp_img.gdx().imageVl(null, opt, vl, new Color());
      // Drawn after VL, so the offset line lies on top.
      dp_img.gdx().imageVl(null, 0, vlc, color);
      // Schedules a repaint so the new geometry appears.
      dp_img.Invalidate();
    }    
    //////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////
    public static DataItem ath_coat_init()
    { 
      // Makes sure *COAT* holds every setting and returns it. The layer entry is migrated, an
      // empty section is seeded from presets, and each missing key gets a default.
      DataItem obj=null;object[] keyList=new object[0];
      
      //EDGE_COAT in COAT ändern:
      obj = Main.cfgGet(new object[]{"*CPL_LAYER*","SYSTEM","COAT"});
      if(obj!=null) obj.getKeyList(ref keyList);
      // The copy happens only when the COAT layer entry is absent or has no keys; an existing
      // entry is kept.
      if(keyList.Length==0)
      {
        obj = Main.cfgGet(new object[]{"*CPL_LAYER*","SYSTEM","EDGE_COAT"});
        Main.cfgSet(new object[]{"*CPL_LAYER*","SYSTEM","COAT"},obj);
      }
      string partHid="";Main.matLayer("SYSTEM","COAT",ref partHid);
      lUnit unit = lUnit.kMillimeter;unit = Main.acadUnitGet();
      // The default offset is 0.2 mm converted to the drawing unit; in inches that is about
      // 0.0079.
      double offRef = 0.2;Main.acad_unit_cv(ref offRef, lUnit.kMillimeter, unit);
      double htxtDbl = Main.dim_htxt();
      
      // Default label texts are looked up under the fixed country key "49".
      string bezEa5 = Main.bezGet("Ea/V","49");
      string bezEa  = Main.bezGet("Ea","49");
      string bezEloxal  = Main.bezGet("Eloxal","49");
      
      obj=null;obj=Main.cfgGet("*COAT*");
        keyList=new object[0];if(obj!=null) obj.getKeyList(ref keyList);
        if(keyList.Length==0)
        {
          obj = Main.cfgGet(new object[]{"*ATH_OBJ_PROP*","*COAT*"});
          Main.cfgSet("*COAT*",obj);
        }
      
      obj=null;obj=Main.cfgGet("*COAT*");
        keyList=new object[0];if(obj!=null) obj.getKeyList(ref keyList);
        if(keyList.Length==0)
        {
          obj = Main.cfgGet(new object[]{"*ATH_OBJ_PROP*","COAT"});
          Main.cfgSet("*COAT*",obj);
        }

      // Each default is written only when cfgGet reports the key missing, so stored or preset
      // values win. The defaults are OFF 0.2 mm, HTXT from dim_htxt and 1 for the IS_ flags.
      double off=0.0;if(!Main.cfgGet(new object[]{"*COAT*", "OFF"}, ref off)) Main.cfgSet(new object[]{"*COAT*", "OFF"},offRef);
      double htxt=0.0;if(!Main.cfgGet(new object[]{"*COAT*", "HTXT"}, ref htxt)) Main.cfgSet(new object[]{"*COAT*", "HTXT"},htxtDbl);

      int is_coat=1;if(!Main.cfgGet(new object[]{"*COAT*", "IS_COAT"},  ref is_coat)) Main.cfgSet(new object[]{"*COAT*", "IS_COAT"},1);

      int is_txt=1;if(!Main.cfgGet(new object[]{"*COAT*", "IS_TXT"},  ref is_txt)) Main.cfgSet(new object[]{"*COAT*", "IS_TXT"},1);
      
      int is_tot=1;if(!Main.cfgGet(new object[]{"*COAT*", "IS_TOT"},  ref is_tot)) Main.cfgSet(new object[]{"*COAT*", "IS_TOT"},1);
      
      // PART_CON defaults to the COAT system layer looked up above. The two length labels default
      // to the texts found above.
      string partCon="";if(!Main.cfgGet(new object[]{"*COAT*", "PART_CON"},  ref partCon)) Main.cfgSet(new object[]{"*COAT*", "PART_CON"},partHid);
      string lenLabel="";if(!Main.cfgGet(new object[]{"*COAT*", "LEN_LABEL"},  ref lenLabel)) Main.cfgSet(new object[]{"*COAT*", "LEN_LABEL"},bezEa5);
      string totLabel="";if(!Main.cfgGet(new object[]{"*COAT*", "TOT_LABEL"},  ref totLabel)) Main.cfgSet(new object[]{"*COAT*", "TOT_LABEL"},bezEa);
      
      // A missing country falls back to the global _COUNTRY1 setting.
      string countryKey="";if(!Main.cfgGet(new object[]{"*COAT*", "COUNTRY"},  ref countryKey)) {string cobCC="";Main.cfgGet("_COUNTRY1",ref cobCC);Main.cfgSet(new object[]{"*COAT*", "COUNTRY"},cobCC);}
      string label="";if(!Main.cfgGet(new object[]{"*COAT*", "LABEL"},  ref label)) Main.cfgSet(new object[]{"*COAT*", "LABEL"},bezEloxal);
      int is_label=1;if(!Main.cfgGet(new object[]{"*COAT*", "IS_LABEL"},  ref is_label)) Main.cfgSet(new object[]{"*COAT*", "IS_LABEL"},1);
      
      string pc="";Main.cfgGet(new object[]{"*COAT*", "PART_CON"},  ref pc);
      // A missing IS_LAY becomes 0 when PART_CON is the COAT system layer and 2 otherwise. The
      // cfgSet that follows runs in every case.
      int is_lay=0;if(!Main.cfgGet(new object[]{"*COAT*", "IS_LAY"},  ref is_lay)) is_lay = pc==partHid ? 0 : 2;Main.cfgSet(new object[]{"*COAT*", "IS_LAY"},is_lay);
      
      // TYPE is set to COAT unconditionally.
      Main.cfgSet(new object[]{"*COAT*", "TYPE"}, "COAT");
      
      // Returns the section as stored after all defaults are in place.
      return Main.cfgGet("*COAT*");  
    }  

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the settings tab holds gb1 and the two expanding popups, the admin tab
    /// holds the preset buttons, and the preview sits on the left. panel4, btn_OK and btn_Cancel
    /// are inherited from CplForm and only positioned or wired here.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoatDlg));
      this.TabCtrl = new System.Windows.Forms.TabControl();
      this.tab_main = new System.Windows.Forms.TabPage();
      this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.lbl_tot = new System.Windows.Forms.Label();
      this.lbl_len = new System.Windows.Forms.Label();
      this.lbl2 = new System.Windows.Forms.Label();
      this.lbl1 = new System.Windows.Forms.Label();
      this.athModalPopup_Check1 = new SolriNia.Controls.CplModalPopup_Check();
      this.gb4 = new System.Windows.Forms.GroupBox();
      this.tb_tot_label = new SolriNia.Controls.CplLabelTextBox();
      this.lbl6 = new System.Windows.Forms.Label();
      this.chk_is_tot = new System.Windows.Forms.CheckBox();
      this.btn_tot_label_edit = new System.Windows.Forms.Button();
      this.gb3 = new System.Windows.Forms.GroupBox();
      this.tb_len_label = new SolriNia.Controls.CplLabelTextBox();
      this.lbl5 = new System.Windows.Forms.Label();
      this.btn_len_label_edit = new System.Windows.Forms.Button();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.tb_label = new SolriNia.Controls.CplLabelTextBox();
      this.lbl4 = new System.Windows.Forms.Label();
      this.chk_is_label = new System.Windows.Forms.CheckBox();
      this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
      this.lbl3 = new System.Windows.Forms.Label();
      this.lbl_htxt = new System.Windows.Forms.Label();
      this.tb_scale = new SolriNia.Controls.cplTextBox();
      this.chk_is_scale = new System.Windows.Forms.CheckBox();
      this.cb_country = new SolriNia.Controls.CplCountryComboBox();
      this.athModalPopup_Check2 = new SolriNia.Controls.CplModalPopup_Check();
      this.btn_layer = new SolriNia.Controls.CplLayerButton();
      this.lbl7 = new System.Windows.Forms.Label();
      this.tb_off = new SolriNia.Controls.cplTextBox();
      this.tab_admin = new System.Windows.Forms.TabPage();
      this.btn_preset_rem = new System.Windows.Forms.Button();
      this.btn_reset = new System.Windows.Forms.Button();
      this.btn_preset = new System.Windows.Forms.Button();
      this.dp_img = new SolriNia.Controls.CplDisplayImage();
      this.panel4.SuspendLayout();
      this.TabCtrl.SuspendLayout();
      this.tab_main.SuspendLayout();
      this.athFlowLayoutForPopup1.SuspendLayout();
      this.gb1.SuspendLayout();
      this.athModalPopup_Check1.InternalGroupBox.SuspendLayout();
      this.athModalPopup_Check1.SuspendLayout();
      this.gb4.SuspendLayout();
      this.gb3.SuspendLayout();
      this.gb2.SuspendLayout();
      this.athModalPopup_Check2.InternalGroupBox.SuspendLayout();
      this.athModalPopup_Check2.SuspendLayout();
      this.tab_admin.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(490, 633);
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
      // TabCtrl
      // 
      this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.TabCtrl.Controls.Add(this.tab_main);
      this.TabCtrl.Controls.Add(this.tab_admin);
      this.TabCtrl.Location = new System.Drawing.Point(373, 12);
      this.TabCtrl.Name = "TabCtrl";
      this.TabCtrl.SelectedIndex = 0;
      this.TabCtrl.Size = new System.Drawing.Size(349, 615);
      this.TabCtrl.TabIndex = 1;
      this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
      // 
      // tab_main
      // 
      this.tab_main.Controls.Add(this.athFlowLayoutForPopup1);
      this.tab_main.Location = new System.Drawing.Point(4, 22);
      this.tab_main.Name = "tab_main";
      this.tab_main.Padding = new System.Windows.Forms.Padding(3);
      this.tab_main.Size = new System.Drawing.Size(341, 589);
      this.tab_main.TabIndex = 0;
      this.tab_main.Text = "Beschichtung";
      this.tab_main.UseVisualStyleBackColor = true;
      // 
      // athFlowLayoutForPopup1
      // 
      this.athFlowLayoutForPopup1.Controls.Add(this.gb1);
      this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check1);
      this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check2);
      this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 10);
      this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
      this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(331, 573);
      this.athFlowLayoutForPopup1.TabIndex = 0;
      // 
      // gb1
      // 
      this.gb1.Controls.Add(this.lbl_tot);
      this.gb1.Controls.Add(this.lbl_len);
      this.gb1.Controls.Add(this.lbl2);
      this.gb1.Controls.Add(this.lbl1);
      this.gb1.Location = new System.Drawing.Point(3, 3);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(320, 77);
      this.gb1.TabIndex = 0;
      this.gb1.TabStop = false;
      this.gb1.Text = "Abwicklung";
      // 
      // lbl_tot
      // 
      this.lbl_tot.AutoSize = true;
      this.lbl_tot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_tot.Location = new System.Drawing.Point(217, 47);
      this.lbl_tot.Name = "lbl_tot";
      this.lbl_tot.Size = new System.Drawing.Size(31, 13);
      this.lbl_tot.TabIndex = 11;
      this.lbl_tot.Tag = "";
      this.lbl_tot.Text = "YYY";
      // 
      // lbl_len
      // 
      this.lbl_len.AutoSize = true;
      this.lbl_len.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_len.Location = new System.Drawing.Point(217, 21);
      this.lbl_len.Name = "lbl_len";
      this.lbl_len.Size = new System.Drawing.Size(31, 13);
      this.lbl_len.TabIndex = 10;
      this.lbl_len.Tag = "";
      this.lbl_len.Text = "XXX";
      // 
      // lbl2
      // 
      this.lbl2.AutoSize = true;
      this.lbl2.Location = new System.Drawing.Point(16, 47);
      this.lbl2.Name = "lbl2";
      this.lbl2.Size = new System.Drawing.Size(114, 13);
      this.lbl2.TabIndex = 8;
      this.lbl2.Tag = "";
      this.lbl2.Text = "Abwicklung umlaufend";
      // 
      // lbl1
      // 
      this.lbl1.AutoSize = true;
      this.lbl1.Location = new System.Drawing.Point(16, 21);
      this.lbl1.Name = "lbl1";
      this.lbl1.Size = new System.Drawing.Size(107, 13);
      this.lbl1.TabIndex = 6;
      this.lbl1.Tag = "";
      this.lbl1.Text = "Abwicklung selektiert";
      // 
      // athModalPopup_Check1
      // 
      this.athModalPopup_Check1.AutoSize = true;
      this.athModalPopup_Check1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.athModalPopup_Check1.BackColor = System.Drawing.Color.Transparent;
      this.athModalPopup_Check1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.athModalPopup_Check1.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("athModalPopup_Check1.InternalButton.Image")));
      this.athModalPopup_Check1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.athModalPopup_Check1.InternalButton.Location = new System.Drawing.Point(24, 0);
      this.athModalPopup_Check1.InternalButton.Name = "InternalButton";
      this.athModalPopup_Check1.InternalButton.Size = new System.Drawing.Size(297, 23);
      this.athModalPopup_Check1.InternalButton.TabIndex = 0;
      this.athModalPopup_Check1.InternalButton.Tag = "btn_txt";
      this.athModalPopup_Check1.InternalButton.Text = "Beschichtungslinie";
      this.athModalPopup_Check1.InternalButton.UseVisualStyleBackColor = true;
      this.athModalPopup_Check1.InternalButton.Click += new System.EventHandler(this.athModalPopup_Check1_InternalButton_Click);
      this.athModalPopup_Check1.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
      this.athModalPopup_Check1.InternalCheckBox.Name = "InternalCheckBox";
      this.athModalPopup_Check1.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
      this.athModalPopup_Check1.InternalCheckBox.TabIndex = 2;
      this.athModalPopup_Check1.InternalCheckBox.Tag = "mode2";
      this.athModalPopup_Check1.InternalCheckBox.UseVisualStyleBackColor = true;
      this.athModalPopup_Check1.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check1_InternalCheckBox_CheckedChanged);
      this.athModalPopup_Check1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.gb4);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.gb3);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.gb2);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl3);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_htxt);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_scale);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.chk_is_scale);
      this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.cb_country);
      this.athModalPopup_Check1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
      this.athModalPopup_Check1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.athModalPopup_Check1.InternalGroupBox.Name = "InternalGroupBox";
      this.athModalPopup_Check1.InternalGroupBox.Size = new System.Drawing.Size(318, 406);
      this.athModalPopup_Check1.InternalGroupBox.TabIndex = 1;
      this.athModalPopup_Check1.InternalGroupBox.TabStop = false;
      this.athModalPopup_Check1.InternalGroupBox.Tag = "gb_txt";
      this.athModalPopup_Check1.InternalGroupBox.Text = "Text";
      this.athModalPopup_Check1.InternalGroupBox.Visible = false;
      this.athModalPopup_Check1.Location = new System.Drawing.Point(3, 86);
      this.athModalPopup_Check1.Name = "athModalPopup_Check1";
      this.athModalPopup_Check1.Size = new System.Drawing.Size(328, 435);
      this.athModalPopup_Check1.TabIndex = 1;
      // 
      // gb4
      // 
      this.gb4.Controls.Add(this.tb_tot_label);
      this.gb4.Controls.Add(this.lbl6);
      this.gb4.Controls.Add(this.chk_is_tot);
      this.gb4.Controls.Add(this.btn_tot_label_edit);
      this.gb4.Location = new System.Drawing.Point(16, 299);
      this.gb4.Name = "gb4";
      this.gb4.Size = new System.Drawing.Size(291, 99);
      this.gb4.TabIndex = 17;
      this.gb4.TabStop = false;
      this.gb4.Text = "Abwicklung umlaufend";
      // 
      // tb_tot_label
      // 
      this.tb_tot_label.Location = new System.Drawing.Point(16, 69);
      this.tb_tot_label.Name = "tb_tot_label";
      this.tb_tot_label.Size = new System.Drawing.Size(262, 20);
      this.tb_tot_label.TabIndex = 16;
      this.tb_tot_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_tot_label_Validating);
      // 
      // lbl6
      // 
      this.lbl6.AutoSize = true;
      this.lbl6.Location = new System.Drawing.Point(13, 45);
      this.lbl6.Name = "lbl6";
      this.lbl6.Size = new System.Drawing.Size(69, 13);
      this.lbl6.TabIndex = 15;
      this.lbl6.Tag = "";
      this.lbl6.Text = "Bezeichnung";
      // 
      // chk_is_tot
      // 
      this.chk_is_tot.AutoSize = true;
      this.chk_is_tot.Location = new System.Drawing.Point(16, 24);
      this.chk_is_tot.Name = "chk_is_tot";
      this.chk_is_tot.Size = new System.Drawing.Size(15, 14);
      this.chk_is_tot.TabIndex = 7;
      this.chk_is_tot.Tag = "";
      this.chk_is_tot.UseVisualStyleBackColor = true;
      this.chk_is_tot.CheckedChanged += new System.EventHandler(this.chk_is_tot_CheckedChanged);
      // 
      // btn_tot_label_edit
      // 
      this.btn_tot_label_edit.Location = new System.Drawing.Point(242, 40);
      this.btn_tot_label_edit.Name = "btn_tot_label_edit";
      this.btn_tot_label_edit.Size = new System.Drawing.Size(36, 23);
      this.btn_tot_label_edit.TabIndex = 2;
      this.btn_tot_label_edit.Text = "...";
      this.btn_tot_label_edit.UseVisualStyleBackColor = true;
      this.btn_tot_label_edit.Click += new System.EventHandler(this.btn_tot_label_edit_Click);
      // 
      // gb3
      // 
      this.gb3.Controls.Add(this.tb_len_label);
      this.gb3.Controls.Add(this.lbl5);
      this.gb3.Controls.Add(this.btn_len_label_edit);
      this.gb3.Location = new System.Drawing.Point(16, 212);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(291, 81);
      this.gb3.TabIndex = 16;
      this.gb3.TabStop = false;
      this.gb3.Text = "Abwicklung selektiert";
      // 
      // tb_len_label
      // 
      this.tb_len_label.Location = new System.Drawing.Point(16, 48);
      this.tb_len_label.Name = "tb_len_label";
      this.tb_len_label.Size = new System.Drawing.Size(262, 20);
      this.tb_len_label.TabIndex = 16;
      this.tb_len_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_len_label_Validating);
      // 
      // lbl5
      // 
      this.lbl5.AutoSize = true;
      this.lbl5.Location = new System.Drawing.Point(13, 24);
      this.lbl5.Name = "lbl5";
      this.lbl5.Size = new System.Drawing.Size(69, 13);
      this.lbl5.TabIndex = 15;
      this.lbl5.Tag = "";
      this.lbl5.Text = "Bezeichnung";
      // 
      // btn_len_label_edit
      // 
      this.btn_len_label_edit.Location = new System.Drawing.Point(242, 19);
      this.btn_len_label_edit.Name = "btn_len_label_edit";
      this.btn_len_label_edit.Size = new System.Drawing.Size(36, 23);
      this.btn_len_label_edit.TabIndex = 2;
      this.btn_len_label_edit.Text = "...";
      this.btn_len_label_edit.UseVisualStyleBackColor = true;
      this.btn_len_label_edit.Click += new System.EventHandler(this.btn_len_label_edit_Click);
      // 
      // gb2
      // 
      this.gb2.Controls.Add(this.tb_label);
      this.gb2.Controls.Add(this.lbl4);
      this.gb2.Controls.Add(this.chk_is_label);
      this.gb2.Controls.Add(this.btn_label_edit);
      this.gb2.Location = new System.Drawing.Point(16, 107);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(291, 99);
      this.gb2.TabIndex = 15;
      this.gb2.TabStop = false;
      this.gb2.Text = "Titelzeile";
      // 
      // tb_label
      // 
      this.tb_label.Location = new System.Drawing.Point(16, 69);
      this.tb_label.Name = "tb_label";
      this.tb_label.Size = new System.Drawing.Size(262, 20);
      this.tb_label.TabIndex = 16;
      this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
      // 
      // lbl4
      // 
      this.lbl4.AutoSize = true;
      this.lbl4.Location = new System.Drawing.Point(13, 45);
      this.lbl4.Name = "lbl4";
      this.lbl4.Size = new System.Drawing.Size(28, 13);
      this.lbl4.TabIndex = 15;
      this.lbl4.Tag = "";
      this.lbl4.Text = "Text";
      // 
      // chk_is_label
      // 
      this.chk_is_label.AutoSize = true;
      this.chk_is_label.Location = new System.Drawing.Point(16, 24);
      this.chk_is_label.Name = "chk_is_label";
      this.chk_is_label.Size = new System.Drawing.Size(15, 14);
      this.chk_is_label.TabIndex = 7;
      this.chk_is_label.Tag = "";
      this.chk_is_label.UseVisualStyleBackColor = true;
      this.chk_is_label.CheckedChanged += new System.EventHandler(this.chk_is_label_CheckedChanged);
      // 
      // btn_label_edit
      // 
      this.btn_label_edit.Location = new System.Drawing.Point(242, 40);
      this.btn_label_edit.Name = "btn_label_edit";
      this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
      this.btn_label_edit.TabIndex = 2;
      this.btn_label_edit.Text = "...";
      this.btn_label_edit.UseVisualStyleBackColor = true;
      this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
      // 
      // lbl3
      // 
      this.lbl3.AutoSize = true;
      this.lbl3.Location = new System.Drawing.Point(13, 77);
      this.lbl3.Name = "lbl3";
      this.lbl3.Size = new System.Drawing.Size(70, 13);
      this.lbl3.TabIndex = 14;
      this.lbl3.Tag = "";
      this.lbl3.Text = "Texthöhe eff.";
      // 
      // lbl_htxt
      // 
      this.lbl_htxt.AutoSize = true;
      this.lbl_htxt.Location = new System.Drawing.Point(124, 77);
      this.lbl_htxt.Name = "lbl_htxt";
      this.lbl_htxt.Size = new System.Drawing.Size(22, 13);
      this.lbl_htxt.TabIndex = 13;
      this.lbl_htxt.Tag = "";
      this.lbl_htxt.Text = "xxx";
      // 
      // tb_scale
      // 
      this.tb_scale.Location = new System.Drawing.Point(122, 50);
      this.tb_scale.Name = "tb_scale";
      this.tb_scale.Size = new System.Drawing.Size(86, 20);
      this.tb_scale.TabIndex = 12;
      this.tb_scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_scale.Validating += new System.ComponentModel.CancelEventHandler(this.tb_scale_Validating);
      // 
      // chk_is_scale
      // 
      this.chk_is_scale.AutoSize = true;
      this.chk_is_scale.Location = new System.Drawing.Point(16, 52);
      this.chk_is_scale.Name = "chk_is_scale";
      this.chk_is_scale.Size = new System.Drawing.Size(76, 17);
      this.chk_is_scale.TabIndex = 11;
      this.chk_is_scale.Tag = "";
      this.chk_is_scale.Text = "Skalierung";
      this.chk_is_scale.UseVisualStyleBackColor = true;
      this.chk_is_scale.CheckedChanged += new System.EventHandler(this.chk_is_scale_CheckedChanged);
      // 
      // cb_country
      // 
      this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_country.FormattingEnabled = true;
      this.cb_country.Location = new System.Drawing.Point(16, 23);
      this.cb_country.Name = "cb_country";
      this.cb_country.Size = new System.Drawing.Size(142, 21);
      this.cb_country.TabIndex = 10;
      this.cb_country.Tag = "";
      this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
      // 
      // athModalPopup_Check2
      // 
      this.athModalPopup_Check2.AutoSize = true;
      this.athModalPopup_Check2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.athModalPopup_Check2.BackColor = System.Drawing.Color.Transparent;
      this.athModalPopup_Check2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.athModalPopup_Check2.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("athModalPopup_Check2.InternalButton.Image")));
      this.athModalPopup_Check2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.athModalPopup_Check2.InternalButton.Location = new System.Drawing.Point(24, 0);
      this.athModalPopup_Check2.InternalButton.Name = "InternalButton";
      this.athModalPopup_Check2.InternalButton.Size = new System.Drawing.Size(300, 23);
      this.athModalPopup_Check2.InternalButton.TabIndex = 0;
      this.athModalPopup_Check2.InternalButton.Tag = "btn_line";
      this.athModalPopup_Check2.InternalButton.Text = "Beschriftung";
      this.athModalPopup_Check2.InternalButton.UseVisualStyleBackColor = true;
      this.athModalPopup_Check2.InternalButton.Click += new System.EventHandler(this.athModalPopup_Check2_InternalButton_Click);
      this.athModalPopup_Check2.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
      this.athModalPopup_Check2.InternalCheckBox.Name = "InternalCheckBox";
      this.athModalPopup_Check2.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
      this.athModalPopup_Check2.InternalCheckBox.TabIndex = 2;
      this.athModalPopup_Check2.InternalCheckBox.Tag = "mode2";
      this.athModalPopup_Check2.InternalCheckBox.UseVisualStyleBackColor = true;
      this.athModalPopup_Check2.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check2_InternalCheckBox_CheckedChanged);
      this.athModalPopup_Check2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_layer);
      this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl7);
      this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_off);
      this.athModalPopup_Check2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
      this.athModalPopup_Check2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.athModalPopup_Check2.InternalGroupBox.Name = "InternalGroupBox";
      this.athModalPopup_Check2.InternalGroupBox.Size = new System.Drawing.Size(321, 76);
      this.athModalPopup_Check2.InternalGroupBox.TabIndex = 1;
      this.athModalPopup_Check2.InternalGroupBox.TabStop = false;
      this.athModalPopup_Check2.InternalGroupBox.Tag = "gb_create";
      this.athModalPopup_Check2.InternalGroupBox.Text = "Erzeugen";
      this.athModalPopup_Check2.InternalGroupBox.Visible = false;
      this.athModalPopup_Check2.Location = new System.Drawing.Point(337, 3);
      this.athModalPopup_Check2.Name = "athModalPopup_Check2";
      this.athModalPopup_Check2.Size = new System.Drawing.Size(325, 105);
      this.athModalPopup_Check2.TabIndex = 0;
      // 
      // btn_layer
      // 
      this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
      this.btn_layer.Location = new System.Drawing.Point(264, 21);
      this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
      this.btn_layer.Name = "btn_layer";
      this.btn_layer.Size = new System.Drawing.Size(40, 40);
      this.btn_layer.TabIndex = 17;
      this.btn_layer.Tag = "btn_layer";
      this.btn_layer.UseVisualStyleBackColor = true;
      this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
      // 
      // lbl7
      // 
      this.lbl7.AutoSize = true;
      this.lbl7.Location = new System.Drawing.Point(17, 18);
      this.lbl7.Name = "lbl7";
      this.lbl7.Size = new System.Drawing.Size(46, 13);
      this.lbl7.TabIndex = 16;
      this.lbl7.Tag = "";
      this.lbl7.Text = "Abstand";
      // 
      // tb_off
      // 
      this.tb_off.Location = new System.Drawing.Point(120, 14);
      this.tb_off.Name = "tb_off";
      this.tb_off.Size = new System.Drawing.Size(86, 20);
      this.tb_off.TabIndex = 15;
      this.tb_off.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tb_off.Validating += new System.ComponentModel.CancelEventHandler(this.tb_off_Validating);
      // 
      // tab_admin
      // 
      this.tab_admin.Controls.Add(this.btn_preset_rem);
      this.tab_admin.Controls.Add(this.btn_reset);
      this.tab_admin.Controls.Add(this.btn_preset);
      this.tab_admin.Location = new System.Drawing.Point(4, 22);
      this.tab_admin.Name = "tab_admin";
      this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
      this.tab_admin.Size = new System.Drawing.Size(341, 589);
      this.tab_admin.TabIndex = 1;
      this.tab_admin.Text = "Verwaltung";
      this.tab_admin.UseVisualStyleBackColor = true;
      // 
      // btn_preset_rem
      // 
      this.btn_preset_rem.Location = new System.Drawing.Point(204, 283);
      this.btn_preset_rem.Name = "btn_preset_rem";
      this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
      this.btn_preset_rem.TabIndex = 1;
      this.btn_preset_rem.Tag = "";
      this.btn_preset_rem.Text = "Vorgabe entfernen";
      this.btn_preset_rem.UseVisualStyleBackColor = true;
      this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
      // 
      // btn_reset
      // 
      this.btn_reset.Location = new System.Drawing.Point(204, 312);
      this.btn_reset.Name = "btn_reset";
      this.btn_reset.Size = new System.Drawing.Size(120, 23);
      this.btn_reset.TabIndex = 2;
      this.btn_reset.Tag = "";
      this.btn_reset.Text = "Reset";
      this.btn_reset.UseVisualStyleBackColor = true;
      this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
      // 
      // btn_preset
      // 
      this.btn_preset.Location = new System.Drawing.Point(204, 254);
      this.btn_preset.Name = "btn_preset";
      this.btn_preset.Size = new System.Drawing.Size(120, 23);
      this.btn_preset.TabIndex = 0;
      this.btn_preset.Tag = "";
      this.btn_preset.Text = "Als Vorgabe";
      this.btn_preset.UseVisualStyleBackColor = true;
      this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
      // 
      // dp_img
      // 
      this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dp_img.BackColor = System.Drawing.SystemColors.Control;
      this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
      this.dp_img.Location = new System.Drawing.Point(12, 34);
      this.dp_img.Name = "dp_img";
      this.dp_img.Size = new System.Drawing.Size(355, 593);
      this.dp_img.TabIndex = 2;
      this.dp_img.TabStop = false;
      // 
      // CoatDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(727, 665);
      this.Controls.Add(this.dp_img);
      this.Controls.Add(this.TabCtrl);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(743, 701);
      this.Name = "AthCoatDlg";
      this.Text = "Beschichtungsumfang";
      this.Controls.SetChildIndex(this.TabCtrl, 0);
      this.Controls.SetChildIndex(this.dp_img, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.panel4.ResumeLayout(false);
      this.TabCtrl.ResumeLayout(false);
      this.tab_main.ResumeLayout(false);
      this.athFlowLayoutForPopup1.ResumeLayout(false);
      this.athFlowLayoutForPopup1.PerformLayout();
      this.gb1.ResumeLayout(false);
      this.gb1.PerformLayout();
      this.athModalPopup_Check1.InternalGroupBox.ResumeLayout(false);
      this.athModalPopup_Check1.InternalGroupBox.PerformLayout();
      this.athModalPopup_Check1.ResumeLayout(false);
      this.gb4.ResumeLayout(false);
      this.gb4.PerformLayout();
      this.gb3.ResumeLayout(false);
      this.gb3.PerformLayout();
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      this.athModalPopup_Check2.InternalGroupBox.ResumeLayout(false);
      this.athModalPopup_Check2.InternalGroupBox.PerformLayout();
      this.athModalPopup_Check2.ResumeLayout(false);
      this.tab_admin.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
