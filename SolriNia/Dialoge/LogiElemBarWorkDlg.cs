/*
 * Lets the user step through the bars of article orders stored in the config under *LOGI_BARS*,
 * with the current order and bar id kept under *LOGI_BAR_WORK* as ACT and ID. Each handler reads
 * that config, replaces a stale ACT or ID with the first entry, changes config or entity data, and
 * then calls defaults(). defaults() rebuilds the order list, the counters, the enabled state of
 * the buttons and both images from config. The m_defaults_is_running flag makes every handler
 * return at once while defaults() is changing controls. Closing buttons leave a code in m_ret for
 * the code that opened the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;

namespace SolriNia.Dialoge {
  /// <summary>
  /// Bearbeitungen Stäbe
  /// </summary>
  public partial class LogiElemBarWorkDlg: CplForm {
    /// <summary>
    /// CplForm initial
    /// </summary>
    public LogiElemBarWorkDlg() {
      // The flag is set only after all designer controls exist.
      InitializeComponent();
      m_isInitialized = true;
    } // LogiElemBarWorkDlg


    /// <summary>
    /// Initialisierung
    /// </summary>
    public override void DlgInit() {
      // setRscMAP runs before defaults(), so the translated control texts are applied before the
      // dynamic labels and images are filled.
      setFormText("ATH_LOGI_208", "Bearbeitungen Stäbe");
      m_helpTopic = "~_LOGI_ELEM_BAR_WORK";
   
      m_bez       = "LOGI_ELEM_BAR_WORK";
      setRscMAP();
      defaults();
    } // DlgInit


    /// <summary>
    /// setRscMAP
    /// </summary>
    private void setRscMAP() {
      // Each entry ties a control Name to a message key with a German fallback text. The
      // current-bar and all-bars groups reuse the same keys 213, 214 and 215, so each pair of
      // buttons shows the same text.
      RSC_MAP.Add(new CtrlResourceItem(orderLbl.Name, "ATH_LOGI_209", "Artikel"));
      RSC_MAP.Add(new CtrlResourceItem(gb8.Name,      "ATH_LOGI_210", "Aktueller Stab"));
      RSC_MAP.Add(new CtrlResourceItem(barSolidBtn.Name,    "ATH_LOGI_213", "Einfügen"));
      RSC_MAP.Add(new CtrlResourceItem(barDataBtn.Name,     "ATH_LOGI_214", "Bearbeitungen übernehmen"));
      RSC_MAP.Add(new CtrlResourceItem(barDataRemBtn.Name,  "ATH_LOGI_215", "Bearbeitungen entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(gb9.Name,      "ATH_LOGI_211", "Staebe Artikel"));
      RSC_MAP.Add(new CtrlResourceItem(barSolidAllBtn.Name, "ATH_LOGI_213", "Einfügen"));
      RSC_MAP.Add(new CtrlResourceItem(barDataAllBtn.Name,  "ATH_LOGI_214", "Bearbeitungen übernehmen"));
      RSC_MAP.Add(new CtrlResourceItem(barDataRemAllBtn.Name, "ATH_LOGI_215", "Bearbeitungen entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(discardBtn.Name,    "ATH_LOGI_216", "Beenden ohne Datenübergabe"));
      RSC_MAP.Add(new CtrlResourceItem(workExportBtn.Name, "ATH_LOGI_212", "Bearbeitungen nach LogiKal"));

      // btn_Cancel is hidden by the designer but still gets its text; upd then applies the whole
      // map to the form's controls.
      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,     "ATH_DCL_ST3D_029", "Schliessen"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
      upd("RSC", Controls);
    } // setRscMAP


    /// <summary>
    /// orderLb_SelectedIndexChanged
    /// </summary>
    private void orderLb_SelectedIndexChanged(object sender, EventArgs e) {
      // defaults() sets orderLb.SelectedIndex, which raises this event; without the guard each
      // refresh would start another refresh.
      if (m_defaults_is_running)
        return;
      
      // A list row index equals an index into barOrders only because defaults() fills orderLb from
      // the same cfgDir call in the same order. With MultiExtended, SelectedIndex is the lowest
      // selected row.
      object[] barOrders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref barOrders);
      int index = orderLb.SelectedIndex;
      if (index != -1 && index < barOrders.Length) {
        string order = (string)barOrders[index];
        // Only ACT is changed here; defaults() replaces the old ID with the new order's first bar
        // when the ID is not among that order's bars.
        Main.cfgSet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, order);
        defaults();
      }      
    } // orderLb_SelectedIndexChanged


    /// <summary>
    /// prevBtn_Click
    /// </summary>
    private void prevBtn_Click(object sender, EventArgs e) {
      // Moves ID to the previous bar and wraps from the first bar to the last. Example: with bars
      // [a,b,c] and id a, aus1 is [c,b,a], a is at 2 and 3 > 3 fails, so id1 stays empty and falls
      // back to c. With id c, the index is 0 and id1 becomes b.
      if (m_defaults_is_running)
        return;

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      // These resolve ACT and ID with the same first-entry fallback as defaults(), so stepping
      // starts from the bar that is shown.
      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      string id = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ID"}, ref id);
      if (!aus.Contains(id))
        id = aus.Length > 0 ? (string)aus[0] : "";

      // Reversing the list lets the "next element" lookup below return the predecessor.
      object[] aus1 = aus.Reverse().ToArray();
      string id1 = "";
      if (aus1.Contains(id) && aus1.Length > CplArray.IndexOf(aus1, (object)id) + 1) {
        int i = CplArray.IndexOf(aus1, (object)id);
        id1 = (string)aus1[i + 1];
      }
      // With no bars for the article, no bar is chosen.
      id1 = id1.Length > 0 ? id1 : aus.Length > 0 ? (string)aus[aus.Length -1] : "";

      // The new ID is stored before defaults(), which redraws everything from it.
      Main.cfgSet(new object[]{"*LOGI_BAR_WORK*", "ID"}, id1);
      defaults();
    } // prevBtn_Click
    
    
    /// <summary>
    /// nextBtn_Click
    /// </summary>
    private void nextBtn_Click(object sender, EventArgs e) {
      // Moves ID to the next bar and wraps from the last bar to the first. Example: with bars
      // [a,b,c] and id c, c is at 2 and 3 > 3 fails, so id1 falls back to a. With id a, id1
      // becomes b. If an id occurs twice, the lookup starts from its first position.
      if (m_defaults_is_running)
        return;

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      string id = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ID"}, ref id);
      if (!aus.Contains(id))
        id = aus.Length > 0 ? (string)aus[0] : "";

      string id1 = "";
      if (aus.Contains(id) && aus.Length > CplArray.IndexOf(aus, (object)id) + 1) {
        int i = CplArray.IndexOf(aus, (object)id);
        id1 = (string)aus[i + 1];
      }
      // With no bars for the article, no bar is chosen.
      id1 = id1.Length > 0 ? id1 : aus.Length > 0 ? (string)aus[0] : "";

      Main.cfgSet(new object[]{"*LOGI_BAR_WORK*", "ID"}, id1);
      defaults();
    } // nextBtn_Click


    /// <summary>
    /// barSolidBtn_Click Stab als Volumenkoerper importieren
    /// </summary>
    private void barSolidBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running)
        return;
        
      // Import of the current bar as a solid is left to the opener, which reads m_ret = 4 after
      // Close.
      m_ret = 4;  // Stab importieren
      Close();
    } // barSolidBtn_Click


    /// <summary>
    /// barDataBtn_Click
    /// </summary>
    private void barDataBtn_Click(object sender, EventArgs e) {
      // Applies the machining of the current bar's solid. The enabled state set in defaults()
      // allows this only when a solid exists for the bar and chk accepts it.
      if (m_defaults_is_running)
        return;

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      string id = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ID"}, ref id);
      if (!aus.Contains(id))
        id = aus.Length > 0 ? (string)aus[0] : "";

      // The ORIG entity's data holds the list of solids under LOGI_BAR_WORK.
      Ename origEname = new Ename();
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ORIG"}, ref origEname);
      Ename[] bar_barork_Enames = new Ename[]{};
      if (!Ename.isNullOrEmpty(origEname)) {
        DtaFilePointer file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, origEname);
        file.get("LOGI_BAR_WORK", ref bar_barork_Enames);
        if (file != null)
          DtaFilePointer.close(ref file);
      }
      // Each solid stores under LOGI_BAR_WORK the ename of the bar it was made from. The map goes
      // from that bar to the solid; a later solid for the same bar overwrites an earlier one.
      Dictionary<Ename, Ename>  edic = new Dictionary<Ename, Ename>();
      foreach (Ename env in bar_barork_Enames) {
        DtaFilePointer file = null;
        if (!Ename.isNullOrEmpty(env)) {
          file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, env);
          Ename ex = new Ename();
          if (file.get("LOGI_BAR_WORK", ref ex))
            edic[ex] = env;
          if (file != null)
            DtaFilePointer.close(ref file);
        }
      }
      
      Ename ex_sel = new Ename();
      // The bar ename for the current order and id is the key looked up in the map.
      Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, id}, ref ex_sel);
      Ename env_sel = new Ename();
      // When no solid matches, env_sel stays a fresh Ename and is passed on as such.
      if (edic.Count > 0 && edic.ContainsKey(ex_sel))
        env_sel = edic[ex_sel];
      Main.logiElemBarWorkData(env_sel);
      // The solid is deleted after its machining has been handed to logiElemBarWorkData, so
      // defaults() then finds that bar without its solid again.
      Main.entDel(env_sel);
      
      defaults();
    } // barDataBtn_Click


    /// <summary>
    /// barDataRemBtn_Click
    /// </summary>
    private void barDataRemBtn_Click(object sender, EventArgs e) {
      // Clears the user machining entries for the current bar.
      if (m_defaults_is_running)
        return;
        
      Ename exr = new Ename();
      // User machining is stored under *LOGI_WORK_DATA*, keyed by the article ename EXR and then
      // by the bar's MACHINABLESTATE.
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "EXR"}, ref exr);

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      string id = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ID"}, ref id);
      if (!aus.Contains(id))
        id = aus.Length > 0 ? (string)aus[0] : "";

      Ename ex = new Ename();
      Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, id}, ref ex);

      DtaFilePointer file = null;
      string machinableState = "";
      if (!Ename.isNullOrEmpty(ex)) {
        file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, ex);
        file.get(new object[]{"LOGIKAL", "MACHINABLESTATE"}, ref machinableState);
        // Setting the node to null clears it for the whole MACHINABLESTATE, so every bar of the
        // article with the same state loses the same entries. Bars with an empty ename are
        // skipped.
        Main.cfgSet(new object[]{"*LOGI_WORK_DATA*", exr, machinableState}, null);
        if (file != null)
          DtaFilePointer.close(ref file);
      }
      
      defaults();
    } // barDataRemBtn_Click


    /// <summary>
    /// barSolidAllBtn_Click alle Staebe als Volumenkoerper importieren
    /// </summary>
    private void barSolidAllBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running)
        return;
        
      // m_ret = 5 asks the opener to import every bar of the order.
      m_ret = 5;  // alle Staebe importieren
      Close();
    } // barSolidAllBtn_Click


    /// <summary>
    /// barDataAllBtn_Click
    /// </summary>
    private void barDataAllBtn_Click(object sender, EventArgs e) {
      // Does the same as barDataBtn_Click, but for every bar of the current order, using one map
      // built once.
      if (m_defaults_is_running)
        return;

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      Ename origEname = new Ename();
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ORIG"}, ref origEname);
      Ename[] bar_barork_Enames = new Ename[]{};
      if (!Ename.isNullOrEmpty(origEname)) {
        DtaFilePointer file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, origEname);
        file.get("LOGI_BAR_WORK", ref bar_barork_Enames);
        if (file != null)
          DtaFilePointer.close(ref file);
      }
      Dictionary<Ename, Ename>  edic = new Dictionary<Ename, Ename>();
      foreach (Ename env in bar_barork_Enames) {
        DtaFilePointer file = null;
        if (!Ename.isNullOrEmpty(env)) {
          file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, env);
          Ename ex = new Ename();
          if (file.get("LOGI_BAR_WORK", ref ex))
            edic[ex] = env;
          if (file != null)
            DtaFilePointer.close(ref file);
        }
      }
      
      // Each bar of the order is handed to logiElemBarWorkData, and its matched solid is then
      // deleted.
      foreach (string id in aus) {
        Ename ex_sel = new Ename();
        Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, id}, ref ex_sel);
        Ename env_sel = new Ename();
        if (edic.Count > 0 && edic.ContainsKey(ex_sel))
          env_sel = edic[ex_sel];
        Main.logiElemBarWorkData(env_sel);
        Main.entDel(env_sel);
      }
      
      defaults();
    } // barDataAllBtn_Click


    /// <summary>
    /// barDataRemAllBtn_Click
    /// </summary>
    private void barDataRemAllBtn_Click(object sender, EventArgs e) {
      // Does the same as barDataRemBtn_Click for every bar of the current order. Bars that share a
      // MACHINABLESTATE clear the same node again, which changes nothing more.
      if (m_defaults_is_running)
        return;
        
      Ename exr = new Ename();
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "EXR"}, ref exr);

      object[] orders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref orders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      if (!orders.Contains(act_order))
        act_order = orders.Length > 0 ? (string)orders[0] : "";

      object[] aus = new object[]{};
      Main.cfgDir(new object[]{"*LOGI_BARS*", act_order}, ref aus);

      foreach (string id in aus) {
        Ename ex = new Ename();
        Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, id}, ref ex);
        DtaFilePointer file = null;
        string machinableState = "";
        if (!Ename.isNullOrEmpty(ex)) {
          file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, ex);
          file.get(new object[]{"LOGIKAL", "MACHINABLESTATE"}, ref machinableState);
          Main.cfgSet(new object[]{"*LOGI_WORK_DATA*", exr, machinableState}, null);
          if (file != null)
            DtaFilePointer.close(ref file);
        }
      }
    
      defaults();
    } // barDataRemAllBtn_Click


    /// <summary>
    /// discardBtn_Click ohne Datenuebergabe nach LogiKal
    /// </summary>
    private void discardBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running)
        return;
        
      // m_ret = 3 closes without handing data to LogiKal.
      m_ret = 3;  // ohne Datenuebergabe nach LogiKal beenden
      Close();
    } // discardBtn_Click


    /// <summary>
    /// workExportBtn_Click Bearbeitungsdaten nach LogiKal exportieren
    /// </summary>
    private void workExportBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running)
        return;
        
      // m_ret = 2 asks the opener to export the machining data.
      m_ret = 2;  // Bearbeitungsdaten nach LogiKal exportieren
      Close();
    } // workExportBtn_Click


    /// <summary>
    /// defaults
    /// </summary>
    private void defaults() {
      // The flag is set first, so events raised by the list and button changes below return early.
      // It is cleared as the last step.
      m_defaults_is_running = true;
      Ename orig = new Ename();
      // wfile stays open until the end, because the list of solids is read from it further down.
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ORIG"}, ref orig);
      DtaFilePointer wfile = null;
      if (!Ename.isNullOrEmpty(orig))
        wfile = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, orig);

      Ename exr = new Ename();
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "EXR"}, ref exr);

      object[] barOrders = new object[]{};
      Main.cfgDir("*LOGI_BARS*", ref barOrders);

      string act_order = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, ref act_order);
      // When there are no orders, ACT keeps its stored value instead of falling back to an empty
      // string as the handlers do.
      if (!barOrders.Contains(act_order) && barOrders.Length > 0)
        act_order = (string)barOrders[0];

      object[] aus = new object[]{};
      Main.cfgDir(CFG.Path("*LOGI_BARS*", act_order), ref aus);

      string id = "";
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "ID"}, ref id);
      if (!aus.Contains(id) && aus.Length > 0)
        id = (string)aus[0];

      int view = 0;
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "VIEW"}, ref view);

      Matrix3d mtx_view = new Matrix3d();
      Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "MTX_VIEW"}, ref mtx_view);

      Main.gEMtx(orig);

      // Bild Artikel
      DataItem parm = new DataItem();
      DtaFilePointer agp  = null;
      DtaFilePointer aset = null;
      // EXR is opened twice: as GP to take the display parameters for the article image, and as
      // DATA to read BLK0 or BLK1 later.
      if (!Ename.isNullOrEmpty(exr)) {
        agp  = DtaFilePointer.open(DtaType.GP, DtaFilePointer.kReadWrite, exr);
        parm = agp.get();
        aset = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, exr);
      }

      // The resolved ACT and ID are written back, so the handlers and the next refresh start from
      // the bar that is shown.
      Main.cfgSet(new object[]{"*LOGI_BAR_WORK*", "ACT"}, act_order);
      Main.cfgSet(new object[]{"*LOGI_BAR_WORK*", "ID"}, id);

      Ename env  = new Ename();
      DtaFilePointer bfile = null;
      // One row per order is built as the order name, a tab, and the XR LABEL of that order's
      // first bar. Row i matches barOrders[i], which orderLb_SelectedIndexChanged depends on.
      orderLb.Items.Clear();
      object[] ids = new object[]{};
      foreach (string orderAus in barOrders) {
        Main.cfgDir(new object[]{"*LOGI_BARS*", orderAus}, ref ids);
        string order_id = "";
        if (ids.Length > 0)
          order_id = (string)ids[0];
        string bemerkung = "";
        Main.cfgGet(new object[]{"*LOGI_BARS*", orderAus, order_id}, ref env);
        if (!Ename.isNullOrEmpty(env)) {
          bfile = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, env);
          bfile.get(new object[]{"XR", "", "LABEL"}, ref bemerkung);
          if (bfile != null)
            DtaFilePointer.close(ref bfile);
        }
        orderLb.Items.Add(orderAus + " \t" + bemerkung);
      }
      // Setting SelectedIndex raises the change event, which the flag turns into a no-op.
      int idx = CplArray.IndexOf(barOrders, act_order);
      if (idx != -1)
        orderLb.SelectedIndex = idx;

      // bfile stays open for the current bar until the end, because the bar image below reads
      // RASTER or XR from it.
      Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, id}, ref env);

      string machinableState = "";
      Ename exr0 = new Ename();
      if (!Ename.isNullOrEmpty(env)) {
        bfile = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, env);
        bfile.get(new object[]{"LOGIKAL", "MACHINABLESTATE"}, ref machinableState);

        // exr0 is read only inside this branch, so whenever it is set, bfile is open.
        bfile.get(new object[]{"RASTER", "*1", "BGR"}, ref exr0);
      }

      int barAus       = aus.Length;          // Staebe Artikel
      int nbrStd       = 0;                   // Standardbearbeitungen
      int nbrInt       = 0;                   // Interne Bearbeitungen
      object[] userWork = new object[]{};
      // The user-defined count is the number of entries under the bar's article and
      // MACHINABLESTATE node.
      Main.cfgDir(CFG.Path("*LOGI_WORK_DATA*", exr, machinableState), ref userWork);
      int nbrUser      = userWork.Length;     // Nutzerdefinierte Bearbeitungen
      barNbrLbl.Text   = barAus.ToString() + " " + Main.msgGet("ATH_OBJ_168", "Stäbe");
      DtaFilePointer file;
      if (!Ename.isNullOrEmpty(exr0)) {
        file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, exr0);
        object[] aus1 = new object[]{};
        if (file != null)
          file.dir(null, ref aus1);
        // The empty key is removed before the counting loop.
        aus1 = CplArray.Remove(aus1, (object)"");
        // Each pass reads the entry of its own key aus1[i], so each machining counts by its origin.
        for (int i = 0; i < aus1.Length; i++) {
          // Entries whose FROMMACRO is ATHENA add to neither counter, entries with any other
          // FROMMACRO count as standard, and entries without it count as internal. Example: keys
          // with ATHENA, another macro and no value give 1 standard and 1 internal.
          string fromMacro = "";
          if (file.get(new object[]{aus1[i], "LOGIKAL", "FROMMACRO"}, ref fromMacro) &&
            fromMacro == "ATHENA")
             {} // interne Bearbeitung
          else if (file.get(new object[]{aus1[i], "LOGIKAL", "FROMMACRO"}, ref fromMacro))
            nbrStd += 1;
          else
            nbrInt += 1;
        }
        DtaFilePointer.close(ref file);
      }
      stdNbrLbl.Text  = nbrStd.ToString()     + " " + Main.msgGet("ATH_LOGI_225", "Standardbearbeitungen");
      intNbrLbl.Text  = nbrInt.ToString()     + " " + Main.msgGet("ATH_LOGI_226", "Interne Bearbeitungen"); 
      userNbrLbl.Text = nbrUser.ToString()    + " " + Main.msgGet("ATH_LOGI_227", "Nutzerdefinierte Bearbeitungen"); 

      VertexArray vl = new VertexArray();

      Vertex2Array vll = new Vertex2Array();
      VertexArray vle = new VertexArray();

      // Every solid listed in ORIG is mapped back to its source bar, and that bar's projected
      // outline is added to vll in view coordinates. These outlines are drawn as connection lines
      // in the article image.
      Ename[] bar_barork_Enames = new Ename[]{};
      if (wfile != null)
        wfile.get("LOGI_BAR_WORK", ref bar_barork_Enames);
      Dictionary<Ename, Ename>  edic = new Dictionary<Ename, Ename>();
      foreach (Ename env1 in bar_barork_Enames) {
        Ename ex = new Ename();
        file = null;
        if (!Ename.isNullOrEmpty(env1)) {
          file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, env1);
          file.get("LOGI_BAR_WORK", ref ex);
        }
        // Of two solids pointing to the same source bar, the later one is kept in the map.
        edic[ex] = env1;
        // The outline is computed from the source bar ex, not from the solid env1.
        vle = logiBarProjectVl(ex);
        vle.transformBy(mtx_view);
        vll = vll.append(vle);
        if (file != null)
          DtaFilePointer.close(ref file);
      }
      
      bool imp_bar_work = false;
      bool barDataAllBtn_enable = false;
      bool barDataRemAllBtn_enable = false;
      // Over all bars of the order: Remove All is enabled if any bar has user machining, Apply All
      // if any bar has a solid that chk accepts, and Insert All if any bar has no solid yet.
      foreach (string ids1 in aus) {
        Ename ex = new Ename();
        Main.cfgGet(new object[]{"*LOGI_BARS*", act_order, ids1}, ref ex);
        string machinableState1 = "";
        if (!Ename.isNullOrEmpty(ex)) {
          DtaFilePointer file1 = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, ex);
          file1.get(new object[]{"LOGIKAL", "MACHINABLESTATE"}, ref machinableState1);
          if (file1 != null)
            DtaFilePointer.close(ref file1);
        }
        object[] ids1_oa = new object[]{};
        Main.cfgDir(new object[]{"*LOGI_WORK_DATA*", exr, machinableState1}, ref ids1_oa);
        if (ids1_oa.Length > 0)
          barDataRemAllBtn_enable = true;
        if (!Ename.isNullOrEmpty(ex) && edic.ContainsKey(ex) && chk(edic[ex]))
          barDataAllBtn_enable = true;
        if (!edic.ContainsKey(ex)) // nicht bearbeiteter Stab vorhanden
          imp_bar_work = true;
      }
      barSolidAllBtn.Enabled = imp_bar_work;
      barDataAllBtn.Enabled    = barDataAllBtn_enable;
      barDataRemAllBtn.Enabled = barDataRemAllBtn_enable;
      // The current bar's outline is computed in the same view space as the outlines in vll, so
      // image() can compare them.
      vl = logiBarProjectVl(env);
      vl.transformBy(mtx_view);

      // Bild bar r
      Ename exEname = new Ename();
      if (aset != null) {
        // VIEW selects which article block, BLK0 or BLK1, is drawn in the main image.
        if (view == 0)
          aset.get("BLK0", ref exEname);
        else
          aset.get("BLK1", ref exEname);
      }
      // The per-bar buttons follow the same rules as the all-bars buttons, applied to the current
      // bar env.
      barSolidBtn.Enabled = !edic.ContainsKey(env);
      barDataBtn.Enabled = edic.ContainsKey(env) && chk(edic[env]);
      object[] aus2 = new object[]{};
      // The enabled state is the bool that cfgDir returns for the current bar's work-data node.
      barDataRemBtn.Enabled = Main.cfgDir(new object[]{"*LOGI_WORK_DATA*", exr, machinableState}, ref aus2);
      
      object[] aus3 = new object[]{};
      // Export needs some work data under the article and a non-null IMPORTED value.
      workExportBtn.Enabled = Main.cfgDir(new object[]{"*LOGI_WORK_DATA*", exr}, ref aus3) &&
        Main.cfgGet(new object[]{"*LOGI_BAR_WORK*", "IMPORTED"}) != null;

      DataItem parm1 = parm;
      // BAR_VL and BAR_VLL carry the outlines into image(), which reads them and removes them
      // again.
      parm1.set("BAR_VL",  vl);
      parm1.set("BAR_VLL", vll);
      image(exEname, parm1);

      // With a raster object, its parameters and the bar ename are passed through *RASTER_PARM* in
      // the config before gdx_image_raster_bar builds the display list. Otherwise the bar is drawn
      // from its XR data.
      barImgDp.gdx().clear();
      if (!Ename.isNullOrEmpty(exr0)) {
        parm1 = bfile.get(new object[]{"RASTER", "*1"});
        Main.cfgSet(new object[]{"*RASTER_PARM*", "OBJ"}, parm1);
        parm1 = new DataItem();
        parm1.set("AX", env);
        Main.cfgSet(new object[]{"*RASTER_PARM*", "PARM"}, parm1);
        barImgDp.gdx().AddDisplayList(Main.gdx_image_raster_bar());
      } else {
        DtaFilePointer axf = null;
        if (bfile != null)
          axf = DtaFilePointer.open(DtaType.XR, DtaFilePointer.kReadWrite, bfile.get("XR"));
        BarAttachDlg.image_bar(barImgDp.gdx(), axf, null);
        if (axf != null)
          DtaFilePointer.close(ref axf);
      }
      barImgDp.zoomExtents();
      
      // Closes every file this method opened, whichever branches ran.
      if (wfile != null)
        DtaFilePointer.close(ref wfile);
      if (bfile != null)
        DtaFilePointer.close(ref bfile);
      if (agp != null)
        DtaFilePointer.close(ref agp);
      if (aset != null)
        DtaFilePointer.close(ref aset);

      m_defaults_is_running = false;
    } // defaults


    /// <summary>
    /// chk
    /// </summary>
    private bool chk(Ename axEname) {
      // Returns true as soon as one RASTER entry of the object's XR has a BGR ename for which
      // objDictPath succeeds. An empty ename gives false, and the file is closed on both return
      // paths.
      if (Ename.isNullOrEmpty(axEname))
        return false;
        
      DtaFilePointer file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, axEname);
      object[] ids = new object[]{};
      Main.xrDir(file, new DataKey("RASTER"), ref ids);
      foreach (object id in ids) {
        Ename env = new Ename();
        file.get(new object[]{"RASTER", id, "BGR"}, ref env);
        string[] aus3 = new string[]{};
        if (Main.objDictPath(env, ref aus3)) {
          DtaFilePointer.close(ref file);
          return true;
        }
      }
      DtaFilePointer.close(ref file);
      
      return false;
    } // chk


    /// <summary>
    /// logiBarProjectVl berechnet Konturlinie und Verbindungslinie ohne Masse
    /// </summary>
    private VertexArray logiBarProjectVl(Ename exEname) {
      // Builds a closed outline for a bar: the 2D entity outline is copied twice and placed at the
      // two x extremes of its connection lines, then the copies are joined.
      VertexArray ent_vl = Main.gEVl(exEname, false);
      Main.g2d(ref ent_vl);

      Vertex2Array vll = new Vertex2Array();
      DtaFilePointer file = null;
      if (!Ename.isNullOrEmpty(exEname)) {
        file = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, exEname);
        DataItem di = file.get("XR");
        // The connection lines of bar "1" (VLC) are gathered from XR into vll, whose extreme
        // points set the offsets.
        Vertex3ArrayEx st3d_vl = Main.st3dBarVll(di, "1", "VLC");  // Verbindungslinie
        if (st3d_vl != null) {
          for (int i = 0; i < st3d_vl.len(); i++) {
            Vertex2ArrayEx vlc = st3d_vl.getVertex2ArrayEx(i);
            Main.gVllExToVll(ref vll, ref vlc);
          }
        }
      }

      ArrayList exts = Main.gVllExtmax(vll);
      VertexArray vl1 = new VertexArray(ent_vl);
      Point3d min = new Point3d();
      // With fewer than two extreme points, the missing copy stays unshifted.
      if (exts.Count > 0) {
        min = (Point3d)exts[0];
        vl1.offset(min.x);
      }
      VertexArray vl2 = new VertexArray(ent_vl);
      Point3d max = new Point3d();
      if (exts.Count > 1) {
        max = (Point3d)exts[1];
        vl2.offset(max.x);
      }

      VertexArray vl = new VertexArray();
      vl.append(vl1);
      // The loop runs along vl1, bridges from its last end point to vl2's last end point, runs
      // back along vl2 reversed, and closes from vl2's first start point to vl1's first start
      // point.
      vl.append(new Vertex(vl1.getVertex(-1).p2, vl2.getVertex(-1).p2));
      vl.append(vl2.reverse());
      vl.append(new Vertex(vl2.getVertex(0).p1, vl1.getVertex(0).p1));

      if (file != null)
        DtaFilePointer.close(ref file);

      return vl;
    } // logiBarProjectVl


    /// <summary>
    /// image
    /// </summary>
    public void image(Ename objEname, DataItem parm) {
      // Returns before clearing, so an empty object or a null parm leaves the current drawing
      // unchanged.
      if (Ename.isNullOrEmpty(objEname) || parm == null)
        return;

      imgDp.gdx().clear();

      VertexArray vl = new VertexArray();
      parm.get("BAR_VL",  ref vl);
      // The outline entries are removed before parm is passed on to gdx_image_logi_elem.
      parm.set("BAR_VL", null);
      Vertex2Array vll = new Vertex2Array();
      parm.get("BAR_VLL", ref vll);
      parm.set("BAR_VLL", null);

      imgDp.gdx().AddDisplayList(Main.gdx_image_logi_elem(objEname, parm));

      // Konturlinie
      if (vl.len() > 0) {
        int sysl = 1;
        // sysl is placed in bits 8 to 11: 1 << 8 gives 0x100, and OR 0x10 gives 0x110.
        uint sysl_lp = (uint)(sysl << 8 & 0xF00); // Strichart
        imgDp.gdx().imageReg(null, 0x10 | sysl_lp, new Vertex2Array(vl));
      }
      
      // Verbindungslinie
      double res = 0;
      // _RNDL is the tolerance for comparing each connection line with the current outline.
      Main.cfgGet("_RNDL", ref res);
      for (int i = 0; i < vll.len(); i++) {
        // A line equal to the current outline within res is drawn with line type 1, like the
        // outline; any other line uses 5, which gives 0x500 | 0x01 = 0x501.
        int sysl = vll.getVertexArray(i).Equal(vl, res) ? 1 : 5;
        uint sysl_lp = (uint)(sysl << 8 & 0xF00); // Strichart
        sysl_lp |= 0x01;
        imgDp.gdx().imageReg(null, sysl_lp, new Vertex2Array(vll.getVertexArray(i)));
      }

      // Zooming after all lines are added fits the view to the article together with the outlines.
      imgDp.zoomExtents();
    } // image
  } // LogiElemBarWorkDlg
} // SolriNia.Dialoge
