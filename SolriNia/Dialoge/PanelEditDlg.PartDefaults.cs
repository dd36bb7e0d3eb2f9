/*
 * Refreshes the panel edit dialog from the stored part data of the panel being edited. It opens
 * the part and document records, picks the current layer number, and reads that layer's material,
 * thickness and sandwich values. It then refills the layer grid and sums the thicknesses into the
 * two total labels. It enables or locks the controls depending on whether any layers exist, and
 * shows the first matching error message. m_defaults_is_running stays true from the start of
 * part_defaults until its last line.
 */
using System;
using System.Collections;

using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
public partial class PanelEditDlg : CplForm
{
  //*******************************************************************
  // Standard-Parameterwerte einstellen
  public void part_defaults(bool dgv_updated)
  {
    m_defaults_is_running = true;
 //
    Ename elem = new Ename();
    DtaFilePointer prt = new DtaFilePointer();
    // prt stays the default-constructed pointer unless editObj finds a "PANEL" element; doc is
    // opened with elem either way.
    if (Main.editObj(ref elem,"PANEL"))
      prt = DtaFilePointer.open(DtaType.kPrt,
        DtaFilePointer.kReadWrite, elem, null);
 //
    DtaFilePointer doc = DtaFilePointer.open(
      DtaType.kDoc, DtaFilePointer.kReadWrite, elem);
 //
    ath_panel_sn_gen(elem);
    // A missing "SN" entry becomes an empty item, so the resin check and the write-back below
    // always work on an item.
    DataItem sheet_item = prt.get("SN");
    if (sheet_item == null)
      sheet_item = new DataItem();
    ath_panel_resin_enable_chk(sheet_item);
    prt.set("SN", sheet_item);
 // SN-Keys aufsteigend sortieren und Defaultschicht vorsetzen
    object[] SN_keys = new object[0];
    if (sheet_item != null)
      sheet_item.getKeyList(ref SN_keys);
    // Sorting ascending matters because the position of SNr in this array is used further down as
    // the grid row to select.
    SN_keys = CplArray.Remove(SN_keys, "");
    Array.Sort(SN_keys);
 // Parameter
    int SNr = -1;
    Main.cfgGet(new object[]{"*PANEL_EDIT*","SNR"}, ref SNr);
    // A saved layer number that no longer exists falls back to the lowest key, e.g. saved 7 with
    // keys {1,2,3} gives 1. With no keys SNr keeps whatever the config returned.
    if (SN_keys.Length > 0 && !CplArray.Contains(SN_keys,(object)SNr))
      SNr = (int)SN_keys[0];
 //
    string MAT = "AL";
    if (SNr != -1)
      sheet_item.get(new object[]{SNr,"MAT"}, ref MAT);
    double REF = 0;
    if (prt != null)
      prt.get("REF", ref REF);
    // DX
    double DX = 0.0;
    bool dx_stat = false;
    if (SNr != -1)
      dx_stat = sheet_item.get(new object[]{SNr, "DX"}, ref DX);
    // DXE defaults to DX; when a layer has DX but no DXE, DX is written as DXE into both the sheet
    // item and the part record.
    double DXE = DX;
    if (SNr != -1)
    {
      if (!sheet_item.get(new object[]{SNr,"DXE"},ref DXE))
      {
        if (dx_stat)
        {
          sheet_item.set(new object[]{SNr, "DXE"}, DX);
          prt.set(new object[]{"SN", SNr, "DXE"}, DX);
        }
      }
    }
    // D
    double D = 0.0;
    bool d_stat = false;
    if (SNr != -1 && sheet_item != null)
    {
      // If the layer stores no D, the thickness is taken from its "GEN" data through sheetCsD0.
      d_stat = sheet_item.get(new object[]{SNr,"D"},ref D);
      if (!d_stat)
      {
        // aus technischem Datenblatt
        DataKey key = new DataKey();
        key.set(new object[]{SNr,"GEN"});
        DataItem dataitem = sheet_item.get(key);
        d_stat = Main.sheetCsD0(ref D, dataitem);
      }
    }
    // SW_T, SW_D, SW_ANG
    bool sw_t_stat = false;
    bool sw_d_stat = false;
    bool sw_ang_stat = false;
    double SW_T = 0.0;
    double SW_D = 0.0;
    double SW_ANG = 0.0;
    if (SNr != -1)
    {
      sw_t_stat = prt.get(new object[]{"SN", SNr, "SW_T"}, ref SW_T);
      sw_d_stat = prt.get(new object[]{"SN", SNr, "SW_D"}, ref SW_D);
      sw_ang_stat = prt.get(new object[]{"SN", SNr, "SW_ANG"}, ref SW_ANG);
    }
    // The layer counts as a sandwich only when all three values SW_T, SW_D and SW_ANG are stored
    // for it.
    bool sandwich_stat = (sw_t_stat && sw_d_stat && sw_ang_stat);
    // Parameter
    bool is_glpk = false;
    Main.cfgGet(new object[]{"*PANEL_EDIT*","IS_GLPK"}, ref is_glpk);
    Ename DDwg = new Ename();
    // If an "E" entry is found in the config, is_glpk is forced on even when IS_GLPK was false.
    if (Main.cfgGet(new object[]{"*PANEL_EDIT*","E"}, ref DDwg))
      is_glpk = true;
    // Sandwichkennung in Sheet-Item
    int EVAL = 0;    // n.def. = 0, aus = 0, an = 1
    // Inside this branch SNr is never -1, so a layer without a stored EVAL is treated as evaluable
    // (1).
    if (SNr != -1)
      if (!sheet_item.get(new object[]{SNr, "EVAL"}, ref EVAL))
        EVAL = (SNr == -1)? 0: 1;
    // Randsandwich einstellbar
    bool sand = false;
    // An edge sandwich is allowed only when all four hold: a layer is selected,
    // ath_panel_sandwich_enable returns entries, the material permits edges, and the layer is the
    // first or last key. For example, with keys {1,2,3}, layers 1 and 3 qualify but 2 does not.
    bool fset = (SNr != -1);
    bool rken = (ath_panel_sandwich_enable(elem).Length > 0);
    bool rfin = Main.matEdgeEnable(MAT);
    bool rpos = false;
    if (SN_keys.Length > 0)
      rpos = (SNr == (int)SN_keys[0] || SNr == (int)SN_keys[SN_keys.Length-1]);
    sand = (fset && rken && rfin && rpos);
 //
    // Einheiten
    lUnit aUnit = Main.acadUnitGet();
    // The unit stored in the part data may replace the current drawing unit; a mismatch is
    // reported further down.
    Main.lobjUnit(prt.get(null), ref aUnit);
 //
    if (SNr != -1)
      Main.cfgSet(new object[]{"*PANEL_EDIT*","SNR"}, SNr);
 // Sheetlist generieren
    // Parameter
    string cons = "";
    Main.cfgGet(new object[]{"*PANEL_EDIT*","PARM","CNS"}, ref cons);
    ArrayList sheetlist = new ArrayList();
    // The CNS setting picks the argument for ath_panel_sn_lst: "V" gives 13, "R" gives 9, and "L"
    // or anything else gives 5. The overhang columns built below follow the same cases.
    if (is_glpk && cons == "V")
      sheetlist = ath_panel_sn_lst(prt.get(null), false, 13);
    else if (is_glpk && cons == "L")
      sheetlist = ath_panel_sn_lst(prt.get(null), false, 5);
    else if (is_glpk && cons == "R")
      sheetlist = ath_panel_sn_lst(prt.get(null), false, 9);
    else
      sheetlist = ath_panel_sn_lst(prt.get(null), false, 5);
 //
    if (dgv_updated)
    {
      CplColumnProp format = new CplColumnProp();
      format.baseUnits = aUnit;
      format.format = Main.lunits();
      format.type = SolriNia.Controls.CplDataGridView.DataType.kFloat;
      format.prec = 2;
      format.flag = 79;
      format.align = CplColumnProp.ColumnAlign.A_MiddleCenter;
      sn_lst_dgv.Clear();
      sn_lst_dgv.InsertColumn(Main.msgGet("ATH_DCL_ST3D_081","Schicht"),
        70, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
      if (is_glpk && cons == "V")
      {
        format.flag = 73;
        sn_lst_dgv.InsertColumn(Main.msgGet("ATH_PANEL_015", "Überstand links"),
          new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,70},
          SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
        sn_lst_dgv.InsertColumn(Main.msgGet("ATH_PANEL_016","Überstand rechts"),
          new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,70},
          SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
      }
      else if (is_glpk && cons == "L")
      {
        format.flag = 73;
        sn_lst_dgv.InsertColumn(Main.msgGet("ATH_PANEL_015", "Überstand links"),
          new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,70},
          SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
      }
      else if (is_glpk && cons == "R")
      {
        format.flag = 73;
        sn_lst_dgv.InsertColumn(Main.msgGet("ATH_PANEL_016","Überstand rechts"),
          new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,70},
          SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
      }
      else
      {
        format.flag = 73;
        sn_lst_dgv.InsertColumn(Main.msgGet("ATH_PANEL_017", "Überstand"),
          new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,70},
          SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
      }
      // The same format object is reused, so its flag, type and alignment are reset here for the
      // left-aligned text column holding the material.
      format.flag = 0;
      format.type = SolriNia.Controls.CplDataGridView.DataType.kString;
      format.align = CplColumnProp.ColumnAlign.A_MiddleLeft;
      sn_lst_dgv.InsertColumn(Main.msgGet("ATH_DCL_ST3D_036","Material"),
        new Object[]{DataGridViewAutoSizeColumnMode.Fill,50,120},
        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, format);
    }
    // Existing rows are overwritten in place and any surplus rows are removed, so the grid shrinks
    // when layers are deleted.
    for (int i = 0; i < sheetlist.Count; i++)
      sn_lst_dgv.UpdateLine(i, (object[])sheetlist[i]);
    sn_lst_dgv.RemoveLinesFrom(sheetlist.Count);
    int scroll_to = -1;
    if (CplArray.Contains(SN_keys,(object)SNr))
      scroll_to = CplArray.IndexOf(SN_keys,(object)SNr);
    // The current layer's row is selected only when rowChanged is false.
    if (scroll_to != -1 && !rowChanged)
    {
      sn_lst_dgv.CurrentCell = sn_lst_dgv.Rows[scroll_to].Cells[0];
      sn_lst_dgv.Rows[scroll_to].Selected = true;
    }
 //
    double d = 0.0;
    double ds = 0.0;
    // d sums each layer's D, and ds also adds each layer's SW_D. For example, D values 2 and 3
    // with SW_D 0.5 on one layer give d=5 and ds=5.5.
    foreach (int n in SN_keys)
    {
      double temp = 0.0;
      sheet_item.get(new object[]{n, "D"}, ref temp);
      d += temp;
      ds += temp;
      double tempSW_D = 0.0;
      sheet_item.get(new object[]{n, "SW_D"}, ref tempSW_D);
      ds += tempSW_D;
    }
    // The total is stored in the document before unit conversion; only the label text is
    // converted.
    if (doc != null) doc.set("D", d);
    // d
    string ggl = "";
    double d_ = d;
    Main.acad_unit_cv(ref d_, aUnit);
    Methods.LabelFormatVal(ref ggl, d_, "kFloat", 1, Main.lunits(), false);
    gd_lbl.Text = ggl;
    // ds
    if (d != ds)
    {
      ggl = "";
      double ds_ = ds;
      Main.acad_unit_cv(ref ds_, aUnit);
      Methods.LabelFormatVal(ref ggl, ds_, "kFloat", 1, Main.lunits(), false);
      gds_lbl.Text = ggl;
    }
    else
      gds_lbl.Text = "";
 //
    if (SN_keys.Length > 0)
    {
      sn_rem_context_item.Enabled = true;
      edit_context_item.Enabled = true;
      mat_tree_context_item.Enabled = true;
      // Without a selected layer every row's columns are made read-only.
      for (int n = 0; n < sn_lst_dgv.RowCount; n++)
        sn_lst_dgv.setReadOnly(n, (int)CplDataGridView.Portion.COLUMN,
          (SNr==-1));    // vollständig readonly, da kein Element
      eval_chk.Checked = (EVAL == 1);
      // defaults0 runs after eval_chk has been set from the current layer's EVAL.
      defaults0();
 //
      is_sandwich_chk.Enabled = sand;
      string fct = "";
      // A "BOND" value under the current layer's GEN SCONS locks the cells of every row.
      sheet_item.get(new object[]{SNr, "GEN", "SCONS"}, ref fct);
      for (int n = 0; n < sn_lst_dgv.RowCount; n++)
        sn_lst_dgv.setReadOnly(n,(int)CplDataGridView.Portion.CELL,
          (SNr!=-1 && fct=="BOND"));
      // The sandwich fields are filled and enabled only when all three stored values exist;
      // otherwise they are cleared and disabled.
      if (sandwich_stat)
      {
        is_sandwich_chk.Checked = true;
        sw_t_tb.setVal(SW_T);  sw_t_tb.Enabled = true;
        sw_d_tb.setVal(SW_D);  sw_d_tb.Enabled = true;
        sw_ang_tb.setVal(SW_ANG);  sw_ang_tb.Enabled = true;
      }
      else
      {
        is_sandwich_chk.Checked = false;
        sw_t_tb.Text = ""; sw_t_tb.Enabled = false;
        sw_d_tb.Text = ""; sw_d_tb.Enabled = false;
        sw_ang_tb.Text = ""; sw_ang_tb.Enabled = false;
      }
      eval_chk.Enabled = true;
    }
    else
    {   // keine SN, Dialog sperren, mindestens ein Element notwendig
      // With no layers, the context items, every grid portion and all sandwich and evaluation
      // controls are locked.
      sn_rem_context_item.Enabled = false;
      edit_context_item.Enabled = false;
      mat_tree_context_item.Enabled = false;
      for (int n = 0; n < sn_lst_dgv.RowCount; n++)
        sn_lst_dgv.setReadOnly(n, (int)CplDataGridView.Portion.CELL,true);
      for (int n = 0; n < sn_lst_dgv.RowCount; n++)
        sn_lst_dgv.setReadOnly(n, (int)CplDataGridView.Portion.COLUMN, true);
      for (int n = 0; n < sn_lst_dgv.RowCount; n++)
        sn_lst_dgv.setReadOnly(n, (int)CplDataGridView.Portion.ROW, true);
      is_sandwich_chk.Checked = false;
      is_sandwich_chk.Enabled = false;
      sw_t_tb.Text = ""; sw_t_tb.Enabled = false;
      sw_d_tb.Text = ""; sw_d_tb.Enabled = false;
      sw_ang_tb.Text = ""; sw_ang_tb.Enabled = false;
      eval_chk.Enabled = false;
    }
 //
    //--------------------------------------------------------------------
    // Fehlermeldungen
 //
    // Jede Sheet mit EVAL = 1?
    bool sheet_eval = false;
 //
    // Kollision Space
    int collision = ath_panel_space_chk(prt);
    foreach (int nr in SN_keys)
    {
      // nr_eval starts at -1, so a layer without a stored EVAL also counts as evaluable here.
      int nr_eval = -1;
      sheet_item.get(new object[]{nr, "EVAL"}, ref nr_eval);
      if (nr_eval != 0)
        sheet_eval = true;
    }
    string msg = "";
 //
    MatMgr matMgr = new MatMgr();
    // Only the first matching condition is shown, in this order: no layers, SPACE outside, SPACE
    // adjacent, nothing evaluable, unit mismatch.
    if (SN_keys.Length == 0)
    {
      msg_lbl.Text =
        Main.msgGet("ATH_PANEL_010","Keine Schichten definiert");
      error_pb.Visible = true;
    }
    else if ((collision & 1) == 1)
    {
      msg = matMgr.matLabel("SPACE") + " " +
        Main.msgGet("ATH_PANEL_011","als äußere Schicht");
      msg_lbl.Text = msg;
      error_pb.Visible = true;
    }
    else if ((collision & 2) == 2)
    {
      msg = matMgr.matLabel("SPACE") + " " +
        Main.msgGet("ATH_PANEL_012","als benachbarte Schicht");
      msg_lbl.Text = msg;
      error_pb.Visible = true;
    }
    else if (!sheet_eval)
    {
      msg_lbl.Text = Main.msgGet("ATH_PANEL_013",
        "Keine auswertbare Schicht");
      error_pb.Visible = true;
    }
    else if (Main.acadUnitGet() != aUnit)
    {
      msg_lbl.Text = Main.msgGet("ATH_PANEL_018", "Einheit Baugruppe") +
        ": " + Main.acadUnits()[(int)aUnit];
      error_pb.Visible = true;
    }
    else
    {
      msg_lbl.Text = "";
      error_pb.Visible = false;
    }
 //
    image();
 //
    DtaFilePointer.close(ref doc);
    DtaFilePointer.close(ref prt);
 //
    m_defaults_is_running = false;
  }
}
}
