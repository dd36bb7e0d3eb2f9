/*
 * Drives a settings dialog for front dimension lines: each checkbox, combo box and factor box
 * writes its value into the SETTING DIM tree of the FRONT object that Main.editObj returns.
 * ath_front_dim_control_defaults then reads that tree back to refresh every control, enable or
 * disable the side boxes and redraw the preview. The shared flag m_defaults_is_running is raised
 * during the refresh. Setting Checked, SelectedIndex or combo items fires change events, and the
 * flag makes those events return early instead of re-entering the action routine. The preview
 * draws the outline and frame plus dimension strings whose point pairs come from
 * cpl_front_dim_points. Each string is offset from its edge by a base distance that
 * cpl_front_dim_dist derives from the active dimension styles.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    // Dialog fuer Bemaasungseinstellungen
  public partial class FrontDimControlDlg : CplForm
  {
    
    /// <summary>
    /// Sets m_isInitialized only after InitializeComponent has built and wired all controls;
    /// filling them from the drawing is left to DlgInit.
    /// </summary>
    public FrontDimControlDlg()
    {
      InitializeComponent();
      m_isInitialized = true;
    }
    
    // Dialog-Initialisierung
    public override void DlgInit()
    {
      // Title, help topic and m_bez are set before the resource and help maps are filled; the
      // controls are filled from the drawing only at the end, by ath_front_dim_control_defaults.
      setFormText(@"ATH_FRONT_193", @"Bemaßungseinstellungen");
      m_helpTopic = @"~_FRONT_DIM_CONTROL";
      m_bez = @"FRONT_DIM_CONTROL";
      setRscMAP();
      setHelpMAP();

      // One cplEditProp instance is shared by all four factor boxes, so they take float input with
      // the same flag, prec and unit settings; kGeEins is both base and display unit, so the
      // factor is shown as stored.
      var edp1 = new cplEditProp();
      edp1.type = cplTextBox.type.kFloat;
      edp1.flag = 7;
      edp1.prec = 3;
      edp1.baseUnits = lUnit.kGeEins;
      edp1.dispUnits = lUnit.kGeEins;
      tb_fac_right.setEditFlags(edp1);
      tb_fac_right.setFormat(lFormat.kDec);
      tb_fac_left.setEditFlags(edp1);
      tb_fac_left.setFormat(lFormat.kDec);
      tb_fac_top.setEditFlags(edp1);
      tb_fac_top.setFormat(lFormat.kDec);
      tb_fac_bot.setEditFlags(edp1);
      tb_fac_bot.setFormat(lFormat.kDec);
      // Runs last, once the edit flags are set, because it pushes the stored factors into the
      // boxes with setVal and fills the text-position combos.
      ath_front_dim_control_defaults();
    }
    
    /// <summary>
    /// Each entry pairs a control name with a message key and a fallback text; lbl_side and gb1
    /// share ATH_FRONT_194, and the second row of side labels reuses the keys of the first row.
    /// </summary>
    private void setRscMAP()
    {
      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,"DLG_001","Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));
      RSC_MAP.Add(new CtrlResourceItem(gb1.Name,"ATH_FRONT_194","Seite"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_right1.Name,"ATH_FRONT_196","Rechts"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_left1.Name,"ATH_FRONT_197","Links"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_top1.Name,"ATH_FRONT_198","Oben"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_bot1.Name,"ATH_FRONT_199","Unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_loc1.Name,"ATH_FRONT_200","Textposition"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_width.Name,"ATH_FRONT_051","Profilbreite"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_dlo.Name,"ATH_FRONT_052","Lichtmaß"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_axis.Name,"ATH_FRONT_195","Achsen"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_axro.Name,"ATH_FRONT_055","Achse --> Rohmaß"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_frame.Name,"ATH_FRONT_054","Außenmaß"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_ro.Name,"ATH_FRONT_053","Rohmaß"));
      RSC_MAP.Add(new CtrlResourceItem(gb2.Name,"ATH_FRONT_201","Erster Bemaßungsabstand"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_side.Name,"ATH_FRONT_194","Seite"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_fac.Name,"ATH_FRONT_202","Faktor"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_eff.Name,"ATH_FRONT_203","Effektiv"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_right2.Name,"ATH_FRONT_196","Rechts"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_left2.Name,"ATH_FRONT_197","Links"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_top2.Name,"ATH_FRONT_198","Oben"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_bot2.Name,"ATH_FRONT_199","Unten"));

      upd("RSC",Controls);
    }
    
    /// <summary>
    /// Only the three buttons get help texts, and HLP_MAP is filled without the upd call that
    /// follows the RSC_MAP entries.
    /// </summary>
    private void setHelpMAP()
    {
      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"ATH_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"ATH_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"ATH_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }
    
    /// <summary>
    /// The checkbox and combo handlers below only forward a fixed key to
    /// ath_front_dim_control_action; that key picks both the SETTING DIM path to write and the
    /// control whose state is read, so a new control needs a matching branch there.
    /// </summary>
    private void chk_is_width_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_width");
    }

    private void chk_is_dlo_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_dlo");
    }

    private void chk_is_axis_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_axis");
    }

    private void chk_is_axro_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_axro");
    }

    private void chk_is_frame_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_frame");
    }

    private void chk_is_ro_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("is_ro");
    }

    /// <summary>
    /// Side checkboxes use keys of the form type_side; the matching branch writes SETTING DIM type
    /// SIDE side as 1 or 0 and then checks that the type still has at least one side set.
    /// </summary>
    private void chk_width_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("width_right");
    }

    private void chk_dlo_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("dlo_right");
    }

    private void chk_axis_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axis_right");
    }

    private void chk_axro_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axro_right");
    }

    private void chk_frame_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("frame_right");
    }

    private void chk_ro_right_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("ro_right");
    }

    private void chk_width_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("width_left");
    }

    private void chk_dlo_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("dlo_left");
    }

    private void chk_axis_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axis_left");
    }

    private void chk_axro_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axro_left");
    }

    private void chk_frame_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("frame_left");
    }

    private void chk_ro_left_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("ro_left");
    }

    private void chk_width_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("width_top");
    }

    private void chk_dlo_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("dlo_top");
    }

    private void chk_axis_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axis_top");
    }

    private void chk_axro_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axro_top");
    }

    private void chk_frame_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("frame_top");
    }

    private void chk_ro_top_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("ro_top");
    }

    private void chk_width_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("width_bot");
    }

    private void chk_dlo_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("dlo_bot");
    }

    private void chk_axis_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axis_bot");
    }

    private void chk_axro_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axro_bot");
    }

    private void chk_frame_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("frame_bot");
    }

    private void chk_ro_bot_CheckedChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("ro_bot");
    }

    /// <summary>
    /// Combo handlers store the chosen text-position key; SelectedIndex is translated through the
    /// key list of ath_front_dim_txt_locations, so the combo items must stay in that list's order.
    /// </summary>
    private void cb_width_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("width_loc");
    }

    private void cb_dlo_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("dlo_loc");
    }

    private void cb_axis_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axis_loc");
    }

    private void cb_axro_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("axro_loc");
    }

    private void cb_frame_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("frame_loc");
    }

    private void cb_ro_loc_SelectedIndexChanged(object sender, EventArgs e)
    {
      ath_front_dim_control_action("ro_loc");
    }

    /// <summary>
    /// Factor boxes commit on Validating, when focus leaves the box; e.Cancel is never set, so
    /// leaving the box is never blocked, and an unchanged value writes nothing.
    /// </summary>
    private void tb_fac_right_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ath_front_dim_control_action("fac_right");
    }

    private void tb_fac_left_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ath_front_dim_control_action("fac_left");
    }

    private void tb_fac_top_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ath_front_dim_control_action("fac_top");
    }

    private void tb_fac_bot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ath_front_dim_control_action("fac_bot");
    }


    /// <summary>
    /// Writes one control's value into the FRONT object's SETTING DIM tree and, for most keys,
    /// refreshes the whole dialog through ath_front_dim_control_defaults. The key decides the path:
    /// is_* keys write MAKE, type_side keys write SIDE, *_loc keys write TXTLOC and fac_* keys
    /// write FIRSTFAC. The pointer opened here is closed at the end of every call, after the
    /// refresh has run with its own pointer.
    /// </summary>
    private void ath_front_dim_control_action(String key)
    {
      // ATH_FRONT_DIM_CONTROL_ACTION - dlgFront _DIM_CONTROL Actionroutine launches on control changed
      if(m_defaults_is_running) {
        // Returns at once while the refresh runs: setting Checked or SelectedIndex there raises
        // these same change events, and without this guard each refresh would write back the
        // values it is loading and call itself again.
        return;
        }
      // setting starts as an empty DtaFilePointer and is replaced by the opened FRONT object only
      // when Main.editObj reports one; read-write mode lets the branches below change it.
      Ename obj= new Ename();
      DtaFilePointer setting= new DtaFilePointer();
      if(Main.editObj(ref obj,@"FRONT")) {
        setting= DtaFilePointer.open(DtaType.kObjPtr,DtaFilePointer.kReadWrite,obj,null);
        }
      // Built the same way as the combo contents, so a combo index maps to lst_loc_keyList at that
      // index; index 1, for example, stores whichever key getKeyList returned second.
      DataItem lst_loc= ath_front_dim_txt_locations();
      Object[] lst_loc_keyList= {};
      if(lst_loc != null) {
          lst_loc.getKeyList(ref lst_loc_keyList);
          }
      // get factors
      Double fac_r= 1.0;
      Double fac_l= 1.0;
      Double fac_t= 1.0;
      Double fac_b= 1.0;
      // Each factor starts at 1.0 before lobjGet reads FIRSTFAC; these stored values are what the
      // fac_* branches compare the edited box value against.
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"RIGHT"},ref fac_r);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"LEFT"},ref fac_l);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"TOP"},ref fac_t);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"BOT"},ref fac_b);
      // set new key-value
      if(key== "is_width") {
        // Checked maps to 1 and unchecked to 0; the refresh then enables or disables the four
        // width side boxes to match.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"MAKE"},chk_is_width.Checked? 1: 0);
        ath_front_dim_control_defaults();
        }
      else if(key== "is_dlo") {
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"MAKE"},chk_is_dlo.Checked? 1: 0);
        ath_front_dim_control_defaults();
        }
      else if(key== "is_axis") {
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"MAKE"},chk_is_axis.Checked? 1: 0);
        // Turning axes off also writes AXRO MAKE as 0, the value of the now unchecked box; turning
        // axes on leaves AXRO MAKE as it was. The refresh disables chk_is_axro whenever AXIS MAKE
        // is not 1.
        if(!chk_is_axis.Checked) {
          setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"MAKE"},chk_is_axis.Checked? 1: 0);
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "is_axro") {
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"MAKE"},chk_is_axro.Checked? 1: 0);
        ath_front_dim_control_defaults();
        }
      else if(key== "is_frame") {
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"MAKE"},chk_is_frame.Checked? 1: 0);
        ath_front_dim_control_defaults();
        }
      else if(key== "is_ro") {
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"MAKE"},chk_is_ro.Checked? 1: 0);
        ath_front_dim_control_defaults();
        }
      else if(key== "width_right") {
        // parm receives the SIDE item fetched before the write; it is used only to be stored back
        // when the check below finds no side set.
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        // Writes only the RIGHT entry under WIDTH SIDE; the other three sides keep their stored
        // values.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"RIGHT"},chk_width_right.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        // cpl_front_dim_control_pos_chk sums the four side values; if unchecking RIGHT left RIGHT,
        // LEFT, TOP and BOT all at 0, the earlier SIDE item is set back under WIDTH SIDE. The
        // refresh then shows the checkboxes from whatever SIDE holds afterwards.
        if(!cpl_front_dim_control_pos_chk(setting,@"WIDTH")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        // Called in every side branch, whether or not the earlier item was set back, so each
        // checkbox is re-read from the stored values.
        ath_front_dim_control_defaults();
        }
      else if(key== "dlo_right") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"RIGHT"},chk_dlo_right.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"DLO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axis_right") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        // An axis side also writes the same side for AXRO, so the AXRO sides follow the axis
        // sides; the refresh keeps the AXRO side boxes disabled.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"RIGHT"},chk_axis_right.Checked? 1: 0);
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"RIGHT"},chk_axis_right.Checked? 1: 0);
        // Only the AXIS sides are checked here; when none is left, AXIS SIDE and AXRO SIDE both
        // receive the same earlier AXIS SIDE item.
        if(!cpl_front_dim_control_pos_chk(setting,@"AXIS")) {
          DataKey tmpKey2= new DataKey();
          tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          DataKey tmpKey3= new DataKey();
          tmpKey3.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey3,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axro_right") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        // Writes and checks AXRO alone, without touching the AXIS sides.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"RIGHT"},chk_axro_right.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"AXRO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "frame_right") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"RIGHT"},chk_frame_right.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"FRAME")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "ro_right") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"RIGHT"},chk_ro_right.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"RO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "width_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        // Same sequence as width_right, but for the LEFT entry; the TOP and BOT branches below
        // differ from it only in the side name.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"LEFT"},chk_width_left.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"WIDTH")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "dlo_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"LEFT"},chk_dlo_left.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"DLO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axis_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"LEFT"},chk_axis_left.Checked? 1: 0);
        // Like axis_right, the LEFT axis value is mirrored into AXRO SIDE LEFT before the check.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"LEFT"},chk_axis_left.Checked? 1: 0);
        if(!cpl_front_dim_control_pos_chk(setting,@"AXIS")) {
          DataKey tmpKey2= new DataKey();
          tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          DataKey tmpKey3= new DataKey();
          tmpKey3.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey3,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axro_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"LEFT"},chk_axro_left.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"AXRO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "frame_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"LEFT"},chk_frame_left.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"FRAME")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "ro_left") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"LEFT"},chk_ro_left.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"RO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "width_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"TOP"},chk_width_top.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"WIDTH")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "dlo_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"TOP"},chk_dlo_top.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"DLO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axis_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"TOP"},chk_axis_top.Checked? 1: 0);
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"TOP"},chk_axis_top.Checked? 1: 0);
        if(!cpl_front_dim_control_pos_chk(setting,@"AXIS")) {
          DataKey tmpKey2= new DataKey();
          tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          DataKey tmpKey3= new DataKey();
          tmpKey3.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey3,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axro_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"TOP"},chk_axro_top.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"AXRO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "frame_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"TOP"},chk_frame_top.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"FRAME")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "ro_top") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"TOP"},chk_ro_top.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"RO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "width_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"BOT"},chk_width_bot.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"WIDTH")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "dlo_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"BOT"},chk_dlo_bot.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"DLO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axis_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"BOT"},chk_axis_bot.Checked? 1: 0);
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"BOT"},chk_axis_bot.Checked? 1: 0);
        if(!cpl_front_dim_control_pos_chk(setting,@"AXIS")) {
          DataKey tmpKey2= new DataKey();
          tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          DataKey tmpKey3= new DataKey();
          tmpKey3.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
          if(setting != null) {
            setting.set(tmpKey3,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "axro_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"BOT"},chk_axro_bot.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"AXRO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "frame_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"BOT"},chk_frame_bot.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"FRAME")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "ro_bot") {
        DataItem parm= null;
        DataKey tmpKey1= new DataKey();
        tmpKey1.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(setting != null) {
          parm= setting.get(tmpKey1);
          }
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"BOT"},chk_ro_bot.Checked? 1: 0);
        DataKey tmpKey2= new DataKey();
        tmpKey2.set(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE"});
        if(!cpl_front_dim_control_pos_chk(setting,@"RO")) {
          if(setting != null) {
            setting.set(tmpKey2,parm);
            }
          }
        ath_front_dim_control_defaults();
        }
      else if(key== "width_loc") {
        // SelectedIndex is used directly as an index into lst_loc_keyList; the refresh inserted
        // each combo's items in that list's order, so the stored value is the key, such as PREFIX,
        // not the shown text.
        Int32 idx= cb_width_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        // Text-position branches do not call the refresh: the combo already shows the chosen item,
        // and the preview does not read TXTLOC.
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"TXTLOC"},txt_loc);
        }
      else if(key== "dlo_loc") {
        Int32 idx= cb_dlo_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"DLO",@"TXTLOC"},txt_loc);
        }
      else if(key== "axis_loc") {
        Int32 idx= cb_axis_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"TXTLOC"},txt_loc);
        }
      else if(key== "axro_loc") {
        Int32 idx= cb_axro_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"TXTLOC"},txt_loc);
        }
      else if(key== "frame_loc") {
        Int32 idx= cb_frame_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"TXTLOC"},txt_loc);
        }
      else if(key== "ro_loc") {
        Int32 idx= cb_ro_loc.SelectedIndex;
        String txt_loc= (String)lst_loc_keyList[idx];
        setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"RO",@"TXTLOC"},txt_loc);
        }
      else if(key== "fac_right") {
        // val starts at the stored factor before getVal reads the box into it.
        Double val= fac_r;
        tb_fac_right.getVal(ref val);
        // Writing the value back through setVal shows it in the box's own format even when nothing
        // changed.
        tb_fac_right.setVal(val);
        // Only a changed factor is stored and triggers the refresh, which recomputes the effective
        // label; with stored 1.0, typed 1.5 and a base distance of 3.6, 1.5 is written and the
        // label becomes 5.4.
        if(val != fac_r) {
          setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"RIGHT"},val);
          ath_front_dim_control_defaults();
          }
        }
      else if(key== "fac_left") {
        Double val= fac_l;
        tb_fac_left.getVal(ref val);
        tb_fac_left.setVal(val);
        if(val != fac_l) {
          setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"LEFT"},val);
          ath_front_dim_control_defaults();
          }
        }
      else if(key== "fac_top") {
        Double val= fac_t;
        tb_fac_top.getVal(ref val);
        tb_fac_top.setVal(val);
        if(val != fac_t) {
          setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"TOP"},val);
          ath_front_dim_control_defaults();
          }
        }
      else if(key== "fac_bot") {
        Double val= fac_b;
        tb_fac_bot.getVal(ref val);
        tb_fac_bot.setVal(val);
        if(val != fac_b) {
          setting.lobjSet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"BOT"},val);
          ath_front_dim_control_defaults();
          }
        }
      // The pointer is closed in every branch, including those that changed nothing; close takes a
      // ref, so a separate local is handed over.
      DtaFilePointer dum_setting= setting;
      DtaFilePointer.close(ref dum_setting);
      }
    /// <summary>
    /// Rebuilds every control from the stored settings. It fills the text-position texts into all
    /// six combos and reads the MAKE flags, side values, text positions and factors. It then sets
    /// Checked, SelectedIndex and Enabled to match, shows each effective first distance and redraws
    /// the preview. It runs at dialog start and after each stored change.
    /// </summary>
    private void ath_front_dim_control_defaults()
    {
      // Raised before any control is touched, so the change events fired below return early in
      // ath_front_dim_control_action; it is lowered only after the pointer is closed.
      m_defaults_is_running= true;
      DataItem lst_loc= ath_front_dim_txt_locations();
      Object[] lst_loc_keyList= {};
      if(lst_loc != null) {
        lst_loc.getKeyList(ref lst_loc_keyList);
        }
      // All six combos are emptied and refilled on every refresh, which drops their selection; the
      // TXTLOC reads further down select an item again only when the stored key is in the list.
      cb_width_loc.Items.Clear();
      cb_dlo_loc.Items.Clear();
      cb_axis_loc.Items.Clear();
      cb_axro_loc.Items.Clear();
      cb_frame_loc.Items.Clear();
      cb_ro_loc.Items.Clear();
      Int32 l_i;
      // Item l_i of each combo is the text of key l_i, so a combo index equals a key index;
      // lst_loc.get fetches the message text stored for that key by ath_front_dim_txt_locations.
      for(l_i= 0;l_i < lst_loc_keyList.Length;l_i++) {
        String temp_string= "";
        if(lst_loc.get(lst_loc_keyList[l_i],ref temp_string)) {
          cb_width_loc.Items.Insert(l_i,temp_string);
          cb_dlo_loc.Items.Insert(l_i,temp_string);
          cb_axis_loc.Items.Insert(l_i,temp_string);
          cb_axro_loc.Items.Insert(l_i,temp_string);
          cb_frame_loc.Items.Insert(l_i,temp_string);
          cb_ro_loc.Items.Insert(l_i,temp_string);
          }
        }
      Ename obj= new Ename();
      DtaFilePointer setting= new DtaFilePointer();
      if(Main.editObj(ref obj,@"FRONT")) {
        setting= DtaFilePointer.open(DtaType.kObjPtr,DtaFilePointer.kReadWrite,obj,null);
        }
      // get mode
      Int32 temp_int= 0;
      Boolean make_axis= false;
      // A type counts as made only when MAKE is present and exactly 1; a missing entry or any
      // other value, for example 2, leaves make_axis false.
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_axis= true;
        }
      temp_int= 0;
      Boolean make_width= false;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_width= true;
        }
      temp_int= 0;
      Boolean make_dlo= false;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_dlo= true;
        }
      temp_int= 0;
      Boolean make_ro= false;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_ro= true;
        }
      temp_int= 0;
      Boolean make_frame= false;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_frame= true;
        }
      temp_int= 0;
      Boolean make_axro= false;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"MAKE"},ref temp_int) && (temp_int == 1)) {
        make_axro= true;
        }
      // get dimstyle
      Double char_height= cpl_front_dim_dist(setting);
      // char_height is the base distance from cpl_front_dim_dist; each factor multiplies it to
      // give the effective distance shown beside its box.
      Double fac_r= 1.0;
      Double fac_l= 1.0;
      Double fac_t= 1.0;
      Double fac_b= 1.0;
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"RIGHT"},ref fac_r);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"LEFT"},ref fac_l);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"TOP"},ref fac_t);
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",@"BOT"},ref fac_b);
      // init chk boxes, cb box and cpl txt boxes by "obj" values
      String tmp_string1= "";
      // position text
      tmp_string1= "";
      // A stored TXTLOC key that is not in the list, including an empty or missing one, leaves the
      // combo without a selection, since the combo was just cleared.
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_width_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      tmp_string1= "";
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_dlo_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      tmp_string1= "";
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_axis_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      tmp_string1= "";
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_axro_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      tmp_string1= "";
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_frame_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      tmp_string1= "";
      setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"TXTLOC"},ref tmp_string1);
      if(CplArray.Contains(lst_loc_keyList,tmp_string1)) {
        cb_ro_loc.SelectedIndex= CplArray.IndexOf(lst_loc_keyList,tmp_string1);
        }
      // chk boxes
      temp_int= 0;
      // A side box is set only when its entry exists: exactly 1 checks it, any other stored value
      // unchecks it, and a missing entry leaves the box as it was.
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_axis_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_axis_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"TOP"},ref temp_int)) {
        chk_axis_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXIS",@"SIDE",@"BOT"},ref temp_int)) {
        chk_axis_bot.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_width_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_width_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"TOP"},ref temp_int)) {
        chk_width_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"WIDTH",@"SIDE",@"BOT"},ref temp_int)) {
        chk_width_bot.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_dlo_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_dlo_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"TOP"},ref temp_int)) {
        chk_dlo_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"DLO",@"SIDE",@"BOT"},ref temp_int)) {
        chk_dlo_bot.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_ro_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_ro_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"TOP"},ref temp_int)) {
        chk_ro_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"RO",@"SIDE",@"BOT"},ref temp_int)) {
        chk_ro_bot.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_frame_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_frame_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"TOP"},ref temp_int)) {
        chk_frame_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"FRAME",@"SIDE",@"BOT"},ref temp_int)) {
        chk_frame_bot.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"RIGHT"},ref temp_int)) {
        chk_axro_right.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"LEFT"},ref temp_int)) {
        chk_axro_left.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"TOP"},ref temp_int)) {
        chk_axro_top.Checked= (temp_int == 1)? true: false;
        }
      temp_int= 0;
      if(setting.lobjGet(new Object[]{@"SETTING",@"DIM",@"AXRO",@"SIDE",@"BOT"},ref temp_int)) {
        chk_axro_bot.Checked= (temp_int == 1)? true: false;
        }
      // Each type's side boxes are enabled only while its MAKE flag is set; for axes chk_is_axro
      // is enabled too, so AXRO can only be switched while axes are on.
      if(make_axis) {
        chk_is_axis.Checked= true;
        chk_axis_right.Enabled= true;
        chk_axis_left.Enabled= true;
        chk_axis_top.Enabled= true;
        chk_axis_bot.Enabled= true;
        chk_is_axro.Enabled= true;
        }
      else {
        chk_is_axis.Checked= false;
        chk_axis_right.Enabled= false;
        chk_axis_left.Enabled= false;
        chk_axis_top.Enabled= false;
        chk_axis_bot.Enabled= false;
        chk_is_axro.Enabled= false;
        }
      if(make_width) {
        chk_is_width.Checked= true;
        chk_width_right.Enabled= true;
        chk_width_left.Enabled= true;
        chk_width_top.Enabled= true;
        chk_width_bot.Enabled= true;
        }
      else {
        chk_is_width.Checked= false;
        chk_width_right.Enabled= false;
        chk_width_left.Enabled= false;
        chk_width_top.Enabled= false;
        chk_width_bot.Enabled= false;
        }
      if(make_dlo) {
        chk_is_dlo.Checked= true;
        chk_dlo_right.Enabled= true;
        chk_dlo_left.Enabled= true;
        chk_dlo_top.Enabled= true;
        chk_dlo_bot.Enabled= true;
        }
      else {
        chk_is_dlo.Checked= false;
        chk_dlo_right.Enabled= false;
        chk_dlo_left.Enabled= false;
        chk_dlo_top.Enabled= false;
        chk_dlo_bot.Enabled= false;
        }
      if(make_ro) {
        chk_is_ro.Checked= true;
        chk_ro_right.Enabled= true;
        chk_ro_left.Enabled= true;
        chk_ro_top.Enabled= true;
        chk_ro_bot.Enabled= true;
        }
      else {
        chk_is_ro.Checked= false;
        chk_ro_right.Enabled= false;
        chk_ro_left.Enabled= false;
        chk_ro_top.Enabled= false;
        chk_ro_bot.Enabled= false;
        }
      if(make_frame) {
        chk_is_frame.Checked= true;
        chk_frame_right.Enabled= true;
        chk_frame_left.Enabled= true;
        chk_frame_top.Enabled= true;
        chk_frame_bot.Enabled= true;
        }
      else {
        chk_is_frame.Checked= false;
        chk_frame_right.Enabled= false;
        chk_frame_left.Enabled= false;
        chk_frame_top.Enabled= false;
        chk_frame_bot.Enabled= false;
        }
      // In both branches the four AXRO side boxes are disabled; their values come from the AXIS
      // side branches, which write the AXRO sides along with the AXIS sides.
      if(make_axro) {
        chk_is_axro.Checked= true;
        chk_axro_right.Enabled= false;
        chk_axro_left.Enabled= false;
        chk_axro_top.Enabled= false;
        chk_axro_bot.Enabled= false;
        }
      else {
        chk_is_axro.Checked= false;
        chk_axro_right.Enabled= false;
        chk_axro_left.Enabled= false;
        chk_axro_top.Enabled= false;
        chk_axro_bot.Enabled= false;
        }
      // factor values
      String tmp_str= "";
      // Each factor is shown in its box and multiplied by char_height for the effective label,
      // formatted as kFloat with precision 3 in the form's format; char_height 3.6 with factor 2.0
      // shows 7.2.
      tb_fac_right.setVal(fac_r);
      tmp_str= "";
      Methods.LabelFormatVal(ref tmp_str,char_height * fac_r,"kFloat",3,(lFormat)getFormat(),false);
      lbl_eff_right.Text= tmp_str;
      tb_fac_left.setVal(fac_l);
      tmp_str= "";
      Methods.LabelFormatVal(ref tmp_str,char_height * fac_l,"kFloat",3,(lFormat)getFormat(),false);
      lbl_eff_left.Text= tmp_str;
      tb_fac_top.setVal(fac_t);
      tmp_str= "";
      Methods.LabelFormatVal(ref tmp_str,char_height * fac_t,"kFloat",3,(lFormat)getFormat(),false);
      lbl_eff_top.Text= tmp_str;
      tb_fac_bot.setVal(fac_b);
      tmp_str= "";
      Methods.LabelFormatVal(ref tmp_str,char_height * fac_b,"kFloat",3,(lFormat)getFormat(),false);
      lbl_eff_bot.Text= tmp_str;
      // The preview is redrawn from the same open pointer before it is closed.
      cpl_dcl_image_front_dim(setting,new DataItem());
      DtaFilePointer dum_obj= setting;
      DtaFilePointer.close(ref dum_obj);
      // Lowered last, after the preview and the close, so no event raised during the refresh
      // reaches the action routine.
      m_defaults_is_running= false;
      }

    /// <summary>
    /// Draws the preview. For each side in the dimension sort, every sort row becomes a dimension
    /// line offset outward from the outline edge, with two helper lines per point pair. The outline
    /// and frame are then drawn on top, and the view zooms to fit. When obj is null the method
    /// returns before clearing, so the old image stays.
    /// </summary>
    private void cpl_dcl_image_front_dim(DtaFilePointer obj,DataItem parm)
    {
      // is object exist
      if(obj== null) {
        return;
        }
      // clear Image
      displayImage1.gdx().clear();
      // extract open solid
      VertexArray outl= FrontDlg.cpl_front_calc_outl(obj,false);
      // outl_gVl holds the edge vertices of the outline; the side keys below pick edge 0 for BOT,
      // 1 for RIGHT, 2 for TOP and 3 for LEFT.
      VertexArray outl_gVl= Main.gVlExtrect(outl,0);
      // framelines
      VertexArray frame= FrontDlg.cpl_front_calc_frame(obj,outl);
      // calc distances
      Double char_height= cpl_front_dim_dist(obj);
      // load sort
      DataItem dim_sort= FrontDlg.cpl_front_dim_sort(obj);
      // load points
      DataItem dim_points= cpl_front_dim_points(obj,outl,frame);
      // A missing point table becomes an empty item, so the per-type lookups below find nothing
      // instead of failing on null.
      if(dim_points== null) {
        dim_points= new DataItem();
        }
      // outline color
      String temp_string= "";
      obj.lobjGet(new Object[]{@"SETTING",@"LAYER",@"PART_CON"},ref temp_string);
      Color con_color= new Color();
      Main.layerColor(ref con_color,temp_string);
      temp_string= "";
      obj.lobjGet(new Object[]{@"SETTING",@"LAYER",@"PART_ROUGH"},ref temp_string);
      Color frame_color= new Color();
      Main.layerColor(ref frame_color,temp_string);
      // convert in acad dimunits
      Double cv= 1.0;
      // cv converts from kGeEins into the drawing's unit and scales every offset below.
      Main.acad_unit_cv(ref cv,Main.acadUnitGet(),lUnit.kGeEins);
      // get size of dim_exe
      Double dim_exe_int= (Double)(Object)Main.acadGetVar(@"dimexe");
      // The extension beyond the dimension line is dimexe scaled like the style distance: divided
      // by cannoscalevalue when dimanno is 1, otherwise multiplied by dimscale; dimexe 0.18 with
      // dimscale 10 gives 1.8.
      Int32 temp_int= (Int32)(Object)Main.acadGetVar(@"dimanno");
      if(temp_int == 1) {
        dim_exe_int= dim_exe_int * (1.0 / (Double)(Object)Main.acadGetVar(@"cannoscalevalue"));
        }
      else {
        dim_exe_int= dim_exe_int * (Double)(Object)Main.acadGetVar(@"dimscale");
        }
      // create image
      Object[] template1= {};
      // Sides are drawn in the key order of the sort item; a side absent from it gets no dimension
      // lines.
      if(dim_sort != null) {
        dim_sort.getKeyList(ref template1);
        }
      foreach(String key_1 in template1) {
        Vertex dim_start= new Vertex();
        // A key other than the four side names keeps an empty Vertex as its start.
        if(key_1== "BOT") {
          dim_start= outl_gVl.getVertex(0);
          }
        else if(key_1== "LEFT") {
          dim_start= outl_gVl.getVertex(3);
          }
        else if(key_1== "TOP") {
          dim_start= outl_gVl.getVertex(2);
          }
        else if(key_1== "RIGHT") {
          dim_start= outl_gVl.getVertex(1);
          }
        // change dim_start
        Double fac_1= 1.0;
        obj.lobjGet(new Object[]{@"SETTING",@"DIM",@"FIRSTFAC",key_1},ref fac_1);
        // The first row sits FIRSTFAC times char_height from the edge, starting from 1.0 before
        // the read; char_height 3.6 with factor 1.5 gives 5.4.
        Double dist= fac_1 * char_height;
        DataItem parm_1= null;
        DataKey parm_key_1= new DataKey();
        parm_key_1.set(key_1);
        if(dim_sort != null) {
          parm_1= dim_sort.get(parm_key_1);
          }
        Object[] template2= {};
        if(parm_1 != null) {
          parm_1.getKeyList(ref template2);
          }
        // Each row of a side gets its own offset line; after each row dist grows by char_height,
        // so with the numbers above the rows sit at 5.4, 9.0 and 12.6.
        foreach(Int32 key_2 in template2) {
          // make dim_string
          Vertex dim_int_a= new Vertex(dim_start);
          // Both offsets are multiplied by cv; dim_int_b lies dim_exe_int further out than
          // dim_int_a and is where the helper lines end.
          dim_int_a.offset(dist * cv);
          Vertex dim_int_b= new Vertex(dim_int_a);
          dim_int_b.offset(dim_exe_int * cv);
          String[] template3= {};
          // Entry key_1, key_2 of the sort lists the dimension types drawn in that row, and each
          // type's point pairs come from dim_points under key_1, key_3.
          dim_sort.get(new Object[]{key_1,key_2},ref template3);
          foreach(String key_3 in template3) {
            Point3dArray[] parm_3= {};
            dim_points.get(new Object[]{key_1,key_3},ref parm_3);
            foreach(Point3dArray key_4 in parm_3) {
              // Both points of the pair go through lotp of dim_int_a to give the ends of the
              // dimension line, drawn with flag 256 and a default Color.
              Point3d pt_a= dim_int_a.lotp(key_4.getPt(0));
              Point3d pt_b= dim_int_a.lotp(key_4.getPt(1));
              VertexArray vArray_1= new VertexArray();
              Point3dArray pArray_1= new Point3dArray();
              pArray_1.append(pt_a);
              pArray_1.append(pt_b);
              vArray_1.fromPoints(pArray_1,true);
              UInt32 flag= 256;
              displayImage1.gdx().imageVl(null,flag,vArray_1,new Color());
              // start-helper-line
              pt_a= dim_int_b.lotp(key_4.getPt(0));
              // Each helper line runs from the pair point taken through lotp of dim_start to the
              // same point taken through lotp of dim_int_b.
              Point3d pt_start_a= dim_start.lotp(key_4.getPt(0));
              pt_b= dim_int_b.lotp(key_4.getPt(1));
              Point3d pt_start_b= dim_start.lotp(key_4.getPt(1));
              vArray_1= new VertexArray();
              pArray_1= new Point3dArray();
              pArray_1.append(pt_a);
              pArray_1.append(pt_start_a);
              vArray_1.fromPoints(pArray_1,true);
              displayImage1.gdx().imageVl(null,flag,vArray_1,new Color());
              vArray_1= new VertexArray();
              pArray_1= new Point3dArray();
              pArray_1.append(pt_b);
              pArray_1.append(pt_start_b);
              vArray_1.fromPoints(pArray_1,true);
              displayImage1.gdx().imageVl(null,flag,vArray_1,new Color());
              }
            }
          // loop
          dist+= char_height;
          }
        }
      // solid and frame
      displayImage1.gdx().imageVl(null,0u,outl,frame_color);
      // Outline and frame are drawn after all dimension lines with flag 0, the outline in the
      // PART_ROUGH layer color and the frame in the PART_CON layer color; zoomExtents then fits
      // everything into the view.
      displayImage1.gdx().imageVl(null,0u,frame,con_color);
      // create image
      displayImage1.zoomExtents();
      }
      
    /// <summary>
    /// Builds point pairs for every dimension type on every side, keyed side then type (RO, FRAME,
    /// AXIS, AXRO, WIDTH, DLO); each value is an array of two-point Point3dArray items. It reads
    /// the FRONT object, the FRONT_CALC configuration item and the outline and frame arrays, and
    /// returns null only when obj is null. Several segment kinds are left out when no longer than
    /// the _RNDL tolerance a.
    /// </summary>
    public static DataItem cpl_front_dim_points(DtaFilePointer obj,VertexArray outl,VertexArray frame)
    {
      // check obj
      if(obj== null) {
        return null;
        }
      Double a= 0.0;
      // a is the comparison tolerance: coordinate or length differences up to a count as equal in
      // the checks below.
      Main.cfgGet(@"_RNDL",ref a);
      // load calc
      DataItem dim_calc= Main.cfgGet(@"*FRONT_CALC*");
      // append solids
      // direkt gVl
      VertexArray con_points= Main.gVlExtrect(outl,0);
      // con_points and frame_points are the edge vertices of the outline and frame, indexed 0 BOT,
      // 1 RIGHT, 2 TOP, 3 LEFT as in the side loop below.
      VertexArray frame_points= Main.gVlExtrect(frame,0);
      // if there is head or sill
      Int32 temp_int= 0;
      Boolean has_head= false;
      // A head or sill counts only when its TRANSOM NBR is exactly 1.
      if(obj.lobjGet(new Object[]{@"TRANSOM",@"HEAD",@"NBR"},ref temp_int) && (temp_int == 1)) {
        has_head= true;
        }
      temp_int= 0;
      Boolean has_sill= false;
      if(obj.lobjGet(new Object[]{@"TRANSOM",@"SILL",@"NBR"},ref temp_int) && (temp_int == 1)) {
        has_sill= true;
        }
      // arrayList rendel_mode
      Double[] axis_mullion_modes= new Double[]{};
      // The mullion axis distances from cpl_front_dist_to_mode are collected into an array and
      // sorted ascending; only entries that get can read are kept.
      DataItem rendel_mode00= FrontDlg.cpl_front_dist_to_mode(obj,@"MULLION",@"AXIS");
      Object[] empty= {};
      if(rendel_mode00 != null) {
        rendel_mode00.getKeyList(ref empty);
        }
      // foreach casts every key to Int32, so this item must hold only integer keys.
      foreach(Int32 key in empty) {
        Double mode= 0.0;
        if(rendel_mode00.get(key,ref mode)) {
          axis_mullion_modes= CplArray.Append(axis_mullion_modes,mode);
          }
        }
      Array.Sort(axis_mullion_modes);
      // AXIS_TRANSOM_MODES
      Double[] axis_transom_modes= new Double[]{};
      DataItem rendel_mode01= FrontDlg.cpl_front_dist_to_mode(obj,@"TRANSOM",@"AXIS");
      empty= new Object[]{};
      if(rendel_mode01 != null) {
        rendel_mode01.getKeyList(ref empty);
        }
      foreach(Int32 key in empty) {
        Double mode= 0.0;
        if(rendel_mode01.get(key,ref mode)) {
          axis_transom_modes= CplArray.Append(axis_transom_modes,mode);
          }
        }
      Array.Sort(axis_transom_modes);
      // AXIS_ALL without head
      Double[] sill_axis_modes= new Double[]{};
      // Transom distances for the RIGHT and LEFT sides: with a head all are kept, without one the
      // last is dropped; for [0, 1200, 2400] a head keeps all three and no head gives [0, 1200].
      if(has_head) {
        if(axis_transom_modes.Length > 0) {
          sill_axis_modes= new Double[axis_transom_modes.Length];
          axis_transom_modes.CopyTo(sill_axis_modes,0);
          }
        }
      else if(axis_transom_modes.Length > 0) {
        sill_axis_modes= CplArray.RemoveAt(axis_transom_modes,axis_transom_modes.Length - 1);
        }
      // Without a sill, the first entry of the result of the head branch above is dropped as
      // well.
      if(!has_sill && (sill_axis_modes.Length > 0)) {
        sill_axis_modes= CplArray.RemoveAt(sill_axis_modes,0);
        }
      // load dim_points
      DataItem ptsUp= new DataItem();
      // Sides are processed in this fixed order, and each adds six type entries to ptsUp.
      String[] template= {"BOT","RIGHT","TOP","LEFT"};
      foreach(String akt_side in template) {
        // new Vertices
        Vertex tmp_con_v= new Vertex();
        // TOP and LEFT edges are reversed in all four vertex sets, which swaps p1 and p2 for those
        // sides before the shared logic below.
        if(akt_side== "BOT") {
          tmp_con_v= con_points.getVertex(0);
          }
        else if(akt_side== "RIGHT") {
          tmp_con_v= con_points.getVertex(1);
          }
        else if(akt_side== "TOP") {
          tmp_con_v= con_points.getVertex(2).reverse();
          }
        else if(akt_side== "LEFT") {
          tmp_con_v= con_points.getVertex(3).reverse();
          }
        // int_v is the edge from outl itself, frame_v from frame and orig_v from frame_points;
        // tmp_con_v, from the outline's edge vertices, is the base line for every mapped point.
        Vertex int_v= new Vertex();
        if(akt_side== "BOT") {
          int_v= outl.getVertex(0);
          }
        else if(akt_side== "RIGHT") {
          int_v= outl.getVertex(1);
          }
        else if(akt_side== "TOP") {
          int_v= outl.getVertex(2).reverse();
          }
        else if(akt_side== "LEFT") {
          int_v= outl.getVertex(3).reverse();
          }
        Vertex frame_v= new Vertex();
        if(akt_side== "BOT") {
          frame_v= frame.getVertex(0);
          }
        else if(akt_side== "RIGHT") {
          frame_v= frame.getVertex(1);
          }
        else if(akt_side== "TOP") {
          frame_v= frame.getVertex(2).reverse();
          }
        else if(akt_side== "LEFT") {
          frame_v= frame.getVertex(3).reverse();
          }
        Vertex orig_v= new Vertex();
        if(akt_side== "BOT") {
          orig_v= frame_points.getVertex(0);
          }
        else if(akt_side== "RIGHT") {
          orig_v= frame_points.getVertex(1);
          }
        else if(akt_side== "TOP") {
          orig_v= frame_points.getVertex(2).reverse();
          }
        else if(akt_side== "LEFT") {
          orig_v= frame_points.getVertex(3).reverse();
          }
        // RO
        Point3dArray dim_points_axro= new Point3dArray();
        // RO is the outl edge from p1 to p2, plus a second pair from its p2 to the base line's p2
        // when they differ in x or y by more than a.
        dim_points_axro.append(int_v.p1);
        dim_points_axro.append(int_v.p2);
        Point3dArray[] axro_pt= {dim_points_axro};
        if((Math.Abs(int_v.p2.x - tmp_con_v.p2.x) > a) || (Math.Abs(int_v.p2.y - tmp_con_v.p2.y) > a)) {
          dim_points_axro= new Point3dArray();
          dim_points_axro.append(int_v.p2);
          dim_points_axro.append(tmp_con_v.p2);
          axro_pt= CplArray.Append(axro_pt,dim_points_axro);
          }
        ptsUp.set(new Object[]{akt_side,@"RO"},axro_pt);
        // FRAME
        Point3d int1= tmp_con_v.lotp(frame_v.p1);
        // FRAME maps both frame edge ends and orig_v.p2 onto the base line with lotp; a second
        // pair from int2 to int3 is added only when they differ by more than a.
        Point3d int2= tmp_con_v.lotp(frame_v.p2);
        Point3d int3= tmp_con_v.lotp(orig_v.p2);
        dim_points_axro= new Point3dArray();
        dim_points_axro.append(int1);
        dim_points_axro.append(int2);
        Point3dArray[] axro_pt2= {dim_points_axro};
        if((Math.Abs(int2.x - int3.x) > a) || (Math.Abs(int2.y - int3.y) > a)) {
          dim_points_axro= new Point3dArray();
          dim_points_axro.append(int2);
          dim_points_axro.append(int3);
          axro_pt2= CplArray.Append(axro_pt2,dim_points_axro);
          }
        ptsUp.set(new Object[]{akt_side,@"FRAME"},axro_pt2);
        // Axis
        Double[] axis_modes= new Double[]{};
        // RIGHT and LEFT use the transom-based distances, BOT and TOP the mullion distances; each
        // side gets a fresh copy because the loop below removes entries.
        if((akt_side== "RIGHT") || (akt_side== "LEFT")) {
          if(sill_axis_modes.Length > 0) {
            axis_modes= new Double[sill_axis_modes.Length];
            sill_axis_modes.CopyTo(axis_modes,0);
            }
          }
        else {
          if(axis_mullion_modes.Length > 0) {
            axis_modes= new Double[axis_mullion_modes.Length];
            axis_mullion_modes.CopyTo(axis_modes,0);
            }
          }
        // vtmp1, from wTan at p1, is passed with each distance to Main.polar to place the axis
        // points along the base line, measured from its p1.
        Double vtmp1= tmp_con_v.wTan(tmp_con_v.p1);
        Point3dArray[] tmpAxpoints= {};
        // Consecutive distances form one segment each, kept when longer than a; [0, 1000, 2500]
        // gives 0 to 1000 and 1000 to 2500, and one or no distance gives no AXIS pair.
        while(axis_modes.Length > 1) {
          dim_points_axro= new Point3dArray();
          Point3d int_1= Main.polar(tmp_con_v.p1,vtmp1,axis_modes[0]);
          Point3d int_2= Main.polar(tmp_con_v.p1,vtmp1,axis_modes[1]);
          if(Math.Abs(int_1.distanceTo(int_2)) > a) {
            dim_points_axro.append(int_1);
            dim_points_axro.append(int_2);
            tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
            }
          axis_modes= CplArray.RemoveAt(axis_modes,0);
          }
        ptsUp.set(new Object[]{akt_side,@"AXIS"},tmpAxpoints);
        // AXRO
        axis_modes= new Double[]{};
        if((akt_side== "RIGHT") || (akt_side== "LEFT")) {
          if(sill_axis_modes.Length > 0) {
            axis_modes= new Double[sill_axis_modes.Length];
            sill_axis_modes.CopyTo(axis_modes,0);
            }
          }
        else {
          if(axis_mullion_modes.Length > 0) {
            axis_modes= new Double[axis_mullion_modes.Length];
            axis_mullion_modes.CopyTo(axis_modes,0);
            }
          }
        dim_points_axro= new Point3dArray();
        tmpAxpoints= new Point3dArray[]{};
        Point3d pt1= new Point3d(tmp_con_v.p1);
        Point3d pt2= new Point3d(tmp_con_v.p1);
        // AXRO adds the piece from the edge start to the first axis and the piece from the last
        // axis to the edge end, each kept when its length is not 0; with no distances pt2 stays at
        // p1, so only the full edge from p1 to p2 is added.
        if(axis_modes.Length > 0) {
          pt2= Main.polar(tmp_con_v.p1,vtmp1,axis_modes[0]);
          }
        if(Math.Abs(pt1.distanceTo(pt2)) != 0.0) {
          dim_points_axro= new Point3dArray();
          dim_points_axro.append(pt1);
          dim_points_axro.append(pt2);
          tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
          }
        if(axis_modes.Length > 0) {
          pt1= Main.polar(tmp_con_v.p1,vtmp1,axis_modes[axis_modes.Length - 1]);
          }
        pt2= new Point3d(tmp_con_v.p2);
        if(Math.Abs(pt1.distanceTo(pt2)) != 0.0) {
          dim_points_axro= new Point3dArray();
          dim_points_axro.append(pt1);
          dim_points_axro.append(pt2);
          tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
          }
        ptsUp.set(new Object[]{akt_side,@"AXRO"},tmpAxpoints);
        // WIDTH
        dim_points_axro= new Point3dArray();
        tmpAxpoints= new Point3dArray[]{};
        // WIDTH on BOT and TOP: for each mullion in FRONT_CALC, in key order, the axis point is
        // mapped onto the base line and widened by half the profile width to each side.
        if((akt_side== "BOT") || (akt_side== "TOP")) {
          DataKey rm_key00= new DataKey();
          rm_key00.set(@"MULLION");
          DataItem rm_l00= null;
          if(dim_calc != null) {
            rm_l00= dim_calc.get(rm_key00);
            }
          empty= new Object[]{};
          if(rm_l00 != null) {
            rm_l00.getKeyList(ref empty);
            }
          // The empty key is removed before Array.Sort and the Int32 loop; any other non-integer
          // key would fail the cast.
          empty= CplArray.Remove(empty,"");
          Array.Sort(empty);
          foreach(Int32 key in empty) {
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"MULLION",key,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"MULLION",key,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            // pt11 and pt12 lie half the width before and after the mapped axis point along vtmp1;
            // width 80 at distance 1000 gives 960 and 1040.
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            if(tmp_width != 0) {
              dim_points_axro= new Point3dArray();
              dim_points_axro.append(pt11);
              dim_points_axro.append(pt12);
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            else {
              tmpAxpoints= new Point3dArray[]{};
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            }
          }
        else {
          // On RIGHT and LEFT the order is sill 0 when present, then every member of transom row
          // 0, then head 0 when present.
          if(has_sill) {
            // sill0.mid
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"SILL",0,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"SILL",0,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            if(tmp_width != 0) {
              dim_points_axro= new Point3dArray();
              dim_points_axro.append(pt11);
              dim_points_axro.append(pt12);
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            else {
              tmpAxpoints= new Point3dArray[]{};
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            }
          DataKey rm_key01= new DataKey();
          rm_key01.set(new Object[]{@"TRANSOM",0});
          DataItem rm_l01= null;
          if(dim_calc != null) {
            rm_l01= dim_calc.get(rm_key01);
            }
          empty= new Object[]{};
          if(rm_l01 != null) {
            rm_l01.getKeyList(ref empty);
            }
          empty= CplArray.Remove(empty,"");
          Array.Sort(empty);
          foreach(Int32 key in empty) {
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"TRANSOM",0,key,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"TRANSOM",0,key,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            if(tmp_width != 0) {
              dim_points_axro= new Point3dArray();
              dim_points_axro.append(pt11);
              dim_points_axro.append(pt12);
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            else {
              tmpAxpoints= new Point3dArray[]{};
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            }
          if(has_head) {
            // head0.mid
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"HEAD",0,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"HEAD",0,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            if(tmp_width != 0) {
              dim_points_axro= new Point3dArray();
              dim_points_axro.append(pt11);
              dim_points_axro.append(pt12);
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            else {
              tmpAxpoints= new Point3dArray[]{};
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            }
          }
        ptsUp.set(new Object[]{akt_side,@"WIDTH"},tmpAxpoints);
        // DLO
        dim_points_axro= new Point3dArray();
        tmpAxpoints= new Point3dArray[]{};
        // pt22 and pt21 are the frame_points edge ends mapped onto the base line; they close the
        // first and last openings on RIGHT and LEFT.
        Point3d pt22= tmp_con_v.lotp(orig_v.p1);
        Point3d pt21= tmp_con_v.lotp(orig_v.p2);
        if((akt_side== "BOT") || (akt_side== "TOP")) {
          DataKey rm_key02= new DataKey();
          rm_key02.set(@"MULLION");
          DataItem rm_l02= null;
          if(dim_calc != null) {
            rm_l02= dim_calc.get(rm_key02);
            }
          empty= new Object[]{};
          if(rm_l02 != null) {
            rm_l02.getKeyList(ref empty);
            }
          empty= CplArray.Remove(empty,"");
          Array.Sort(empty);
          foreach(Int32 key in empty) {
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"MULLION",key,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"MULLION",key,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            Vertex next_vNd= new Vertex();
            // A mullion's opening runs from its pt12 to the pt11 of mullion key + 1, and is added
            // only when that mullion exists and the gap exceeds a; the last mullion adds nothing,
            // and the next member is looked up strictly as key + 1.
            if(dim_calc.get(new Object[]{@"MULLION",key + 1,@"AXIS0"},ref next_vNd)) {
              Double next_width= 0;
              dim_calc.get(new Object[]{@"MULLION",key + 1,@"WIDTH"},ref next_width);
              Point3d next_pt1= tmp_con_v.lotp(next_vNd.p1);
              Point3d next_pt11= Main.polar(next_pt1,vtmp1,-0.5 * next_width);
              if(Math.Abs(pt12.distanceTo(next_pt11)) > a) {
                dim_points_axro= new Point3dArray();
                dim_points_axro.append(pt12);
                dim_points_axro.append(next_pt11);
                tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
                }
              }
            }
          }
        else {
          DataKey rm_key03= new DataKey();
          rm_key03.set(new Object[]{@"TRANSOM",0});
          DataItem rm_l03= null;
          if(dim_calc != null) {
            rm_l03= dim_calc.get(rm_key03);
            }
          empty= new Object[]{};
          if(rm_l03 != null) {
            rm_l03.getKeyList(ref empty);
            }
          empty= CplArray.Remove(empty,"");
          Array.Sort(empty);
          foreach(Int32 key in empty) {
            Vertex tmp_axis= new Vertex();
            dim_calc.get(new Object[]{@"TRANSOM",0,key,@"AXIS0"},ref tmp_axis);
            Double tmp_width= 0;
            dim_calc.get(new Object[]{@"TRANSOM",0,key,@"WIDTH"},ref tmp_width);
            Point3d tmp_pt1= tmp_con_v.lotp(tmp_axis.p1);
            Point3d pt11= Main.polar(tmp_pt1,vtmp1,-0.5 * tmp_width);
            Point3d pt12= Main.polar(tmp_pt1,vtmp1,0.5 * tmp_width);
            // For the first transom a pair from pt22 to its pt11 is added, for the last one from
            // its pt12 to pt21, each only when the points differ by more than a; a single transom
            // gets both.
            if(key == (Int32)empty[0]) {
              if((Math.Abs(pt11.x - pt22.x) > a) || (Math.Abs(pt11.y - pt22.y) > a)) {
                dim_points_axro= new Point3dArray();
                dim_points_axro.append(pt22);
                dim_points_axro.append(pt11);
                tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
                }
              }
            if(key == (Int32)empty[empty.Length - 1]) {
              if((Math.Abs(pt12.x - pt21.x) > a) || (Math.Abs(pt12.y - pt21.y) > a)) {
                dim_points_axro= new Point3dArray();
                dim_points_axro.append(pt12);
                dim_points_axro.append(pt21);
                tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
                }
              // The last transom skips the key + 1 lookup; every other transom adds the gap from
              // its pt12 to the next one's pt11 when they differ by more than a.
              continue;
              }
            Vertex next_vNd= new Vertex();
            dim_calc.get(new Object[]{@"TRANSOM",0,key + 1,@"AXIS0"},ref next_vNd);
            Double next_width= 0;
            dim_calc.get(new Object[]{@"TRANSOM",0,key + 1,@"WIDTH"},ref next_width);
            Point3d next_pt1= tmp_con_v.lotp(next_vNd.p1);
            Point3d next_pt11= Main.polar(next_pt1,vtmp1,-0.5 * next_width);
            if((Math.Abs(pt12.x - next_pt11.x) > a) || (Math.Abs(pt12.y - next_pt11.y) > a)) {
              dim_points_axro= new Point3dArray();
              dim_points_axro.append(pt12);
              dim_points_axro.append(next_pt11);
              tmpAxpoints= CplArray.Append(tmpAxpoints,dim_points_axro);
              }
            }
          }
        ptsUp.set(new Object[]{akt_side,@"DLO"},tmpAxpoints);
        }
      return ptsUp;
      }

    /// <summary>
    /// Returns false when the four SIDE values of typ sum to 0 or less, and true otherwise; each
    /// value starts at 0 before lobjGet reads it, so RIGHT 1 with the others 0 sums to 1 and gives
    /// true.
    /// </summary>
    private Boolean cpl_front_dim_control_pos_chk(DtaFilePointer obj,String typ)
    {
      // check all dim_sides of typ
      // return false if all are zero
      Int32 temp_int= 0;
      obj.lobjGet(new Object[]{@"SETTING",@"DIM",typ,@"SIDE",@"RIGHT"},ref temp_int);
      Int32 temp_int2= 0;
      obj.lobjGet(new Object[]{@"SETTING",@"DIM",typ,@"SIDE",@"LEFT"},ref temp_int2);
      Int32 temp_int3= 0;
      obj.lobjGet(new Object[]{@"SETTING",@"DIM",typ,@"SIDE",@"TOP"},ref temp_int3);
      Int32 temp_int4= 0;
      obj.lobjGet(new Object[]{@"SETTING",@"DIM",typ,@"SIDE",@"BOT"},ref temp_int4);
      if(((temp_int + temp_int2) + temp_int3) + temp_int4 <= 0) {
        return false;
        }
      return true;
      }
      
    /// <summary>
    /// Builds the fixed list of text positions keyed PREFIX, SUFFIX and UNDER, with texts from
    /// Main.msgGet; it is rebuilt on each call, and both the action routine and the refresh index
    /// into its key list.
    /// </summary>
    private DataItem ath_front_dim_txt_locations()
    {
      // load positions
      DataItem items= new DataItem();
      items.set(@"PREFIX",Main.msgGet(@"ATH_FRONT_204",@"Prefix"));
      items.set(@"SUFFIX",Main.msgGet(@"ATH_FRONT_205",@"Suffix"));
      items.set(@"UNDER",Main.msgGet(@"ATH_FRONT_206",@"Under text"));
      return items;
      }

    /// <summary>
    /// Collects the dimension style names stored under SETTING DIM, one per child key except the
    /// empty key and IS_DIM. Names come out newest first, because each new name is inserted at
    /// index 0. With all set, a child without a style contributes the current dimstyle variable;
    /// otherwise it contributes an empty name.
    /// </summary>
    public static String[] cpl_front_dimstyles(DtaFilePointer obj,Boolean all)
    {
      // first array-value is last dimstyle
      DataItem setting= null;
      DataKey tmpKey= new DataKey();
      tmpKey.set(new Object[]{@"SETTING",@"DIM"});
      if(obj != null) {
        setting= obj.get(tmpKey);
        }
      Object[] template= {};
      if(setting != null) {
        setting.getKeyList(ref template);
        }
      template= CplArray.Remove(template,"");
      template= CplArray.Remove(template,"IS_DIM");
      String[] dim_styles= new String[]{};
      foreach(String key in template) {
        String temp_string= "";
        obj.lobjGet(new Object[]{@"SETTING",@"DIM",key,@"DIMSTYLE"},ref temp_string);
        // A stored name that does not resolve as a dimension style, judged by its DIMGAP lookup
        // returning null, is read instead as the name of a drawing variable through acadGetVar.
        if((temp_string.Length > 0) && ((Object)Main.acadDimstyleGet(temp_string,@"DIMGAP",true) == null)) {
          temp_string= (String)(Object)Main.acadGetVar(temp_string);
          }
        if(temp_string.Length == 0) {
          if(all) {
            temp_string= (String)(Object)Main.acadGetVar(@"dimstyle");
            }
          }
        // A name already in the array is not inserted again; the length test only matters for the
        // very first name.
        if(!CplArray.Contains(dim_styles,temp_string) || (dim_styles.Length == 0)) {
          dim_styles= CplArray.InsertAt(dim_styles,0,temp_string);
          }
        }
      return dim_styles;
      }

    /// <summary>
    /// Computes the spacing between dimension lines as DIM_DIST times the scale factor times DIMGAP
    /// + DIMTXT + DIMGAP, taking the largest DIMTXT and the largest DIMGAP over the styles from
    /// cpl_front_dimstyles. With DIM_DIST 1, dimscale 10, DIMTXT 0.18 and DIMGAP 0.09 the result is
    /// 10 × 0.36 = 3.6.
    /// </summary>
    public static Double cpl_front_dim_dist(DtaFilePointer obj)
    {
      // calc distance between front dimension lines
      String[] items= cpl_front_dimstyles(obj,true);
      Double text_height= 0;
      Double offset= 0;
      Double[] tmpADbl= new Double[]{};
      Double[] tmpBDbl= new Double[]{};
      foreach(String dim_style in items) {
        text_height= (Double)(Object)Main.acadDimstyleGet(dim_style,@"DIMTXT",true);
        tmpADbl= CplArray.InsertAt(tmpADbl,0,text_height);
        offset= (Double)(Object)Main.acadDimstyleGet(dim_style,@"DIMGAP",true);
        tmpBDbl= CplArray.InsertAt(tmpBDbl,0,offset);
        }
      // With several styles, the pairwise Math.Max over neighbours, started from the value of the
      // last style read, yields the largest entry; with no styles text_height and offset stay 0.
      if(tmpADbl.Length == 1) {
        text_height= tmpADbl[0];
        }
      else if(tmpADbl.Length > 1) {
        Int32 def_l;
        for(def_l= 0;def_l < tmpADbl.Length - 1;def_l++) {
          text_height= Math.Max(text_height,Math.Max(tmpADbl[def_l],tmpADbl[def_l + 1]));
          }
        }
      if(tmpBDbl.Length == 1) {
        offset= tmpBDbl[0];
        }
      else if(tmpBDbl.Length > 1) {
        Int32 def_l;
        for(def_l= 0;def_l < tmpBDbl.Length - 1;def_l++) {
          offset= Math.Max(offset,Math.Max(tmpBDbl[def_l],tmpBDbl[def_l + 1]));
          }
        }
      // check annotation scale
      Boolean annotScale= false;
      if(((Int32)(Object)Main.acadGetVar(@"dimanno")) == 1) {
        annotScale= true;
        }
      // Annotative dimensions divide by the current annotation scale instead of multiplying by
      // dimscale; cannoscalevalue 0.02 gives a factor of 50.
      Double fac= annotScale? (1.0 / (Double)(Object)Main.acadGetVar(@"cannoscalevalue")): (Double)(Object)Main.acadGetVar(@"dimscale");
      Double dist= 0;
      // DIM_DIST from the configuration multiplies the result; a DIM_DIST of 0 gives spacing 0,
      // and every preview row then sits on its outline edge.
      Main.cfgGet(@"DIM_DIST",ref dist);
      dist= (dist * fac) * (offset + text_height + offset);
      return dist;
      }
    }
}
