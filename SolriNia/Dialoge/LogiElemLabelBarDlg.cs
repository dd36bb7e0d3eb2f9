/*
 * Lets the user pick which bars of the current logical element get labels, keeping the choice in
 * the LOGI_ELEM attribute LABEL_BAR\ORDER and in the element's config file. menu() first runs
 * init(), which copies a stored order from the config file (that of the linked BIM model when one
 * is found) into the attribute and stores default leader settings if none exist. DlgInit fills the
 * list from the element's bars and preselects the stored keys, and each selection change rewrites
 * the attribute. After the dialog closes with m_ret equal to 1, menu() writes the attribute back
 * to the element's own config file.
 */
using DalreLor;
using System;
using System.Windows.Forms;

namespace SolriNia.Dialoge {
	public partial class LogiElemLabelBarDlg: SolriNia.Basics.CplForm {
		public LogiElemLabelBarDlg() {
			InitializeComponent();

			m_isInitialized = true;
  }
		// --------------------------------------- öffentliche -----
		public override void DlgInit() {
      setFormText("ATH_CS_LOGI_002", "Stäbe beschriften");

      m_helpTopic = "~_LOGI_ELEM_LABEL_BAR";
      m_bez = "LOGI_ELEM_LABEL_BAR";

      setRscMAP();
      setHelpMAP();

      AttributeMgr attMgr = new AttributeMgr("LOGI_ELEM");
      Ename logiElem = new Ename();
      _ = attMgr.att_get("ORIG", ref logiElem);
      DataItem dataTabIn = Main.logiElemBars(logiElem);
      object[] keys = new object[0];
      if (dataTabIn != null) dataTabIn.getKeyList(ref keys);

      string[] labelBarOrder = new string[0];
      _ = attMgr.att_get("LABEL_BAR\\ORDER", ref labelBarOrder);
      // Runs backwards so that removing entry i never shifts entries still to be checked. Keys
      // that are no longer among the element's bars are dropped, e.g. order {A, X, B} with keys
      // {A, B} becomes {A, B}.
      for (int i = labelBarOrder.Length - 1; i >= 0; i--) {
        if (!CplArray.Contains<object>(keys, labelBarOrder[i])) labelBarOrder = CplArray.RemoveAt(labelBarOrder, i);
      }
      // An empty or fully stale order falls back to all keys, so every row that gets listed then
      // starts selected.
      if (labelBarOrder.Length == 0) {
        labelBarOrder = new string[keys.Length];
        if (keys.Length > 0) Array.Copy(keys, labelBarOrder, keys.Length);
      }

      orderLv.Clear();
      orderLv.Columns.Add("");
      orderLv.Columns.Add("");
      orderLv.Columns.Add("");
      // When dataTabIn is null, keys stays empty and this loop never runs, so the get below is not
      // reached. Rows are made only for keys that have a LABEL entry: column 0 stays blank, column
      // 1 holds the key that the selection handler reads back, and column 2 holds the label.
      for (int i = 0; i < keys.Length; i++) {
        string key = (string)keys[i];
        string keyLabel = "";
        if (dataTabIn.get(new object[] { key, "LABEL" }, ref keyLabel)) {
          ListViewItem lvi = new ListViewItem();
          lvi.SubItems.Add(key);
          lvi.SubItems.Add(keyLabel);
          orderLv.Items.Add(lvi);
          lvi.Selected = CplArray.Contains<string>(labelBarOrder, key);
        }
      }
      orderLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
      orderLv.Select();
    }

    void
    setRscMAP()
    {
      RSC_MAP.Add(new CtrlResourceItem(this.orderLbl.Name, "ATH_DCL_BGR_008", "Artikel"));

      RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

      this.upd("RSC", this.Controls);
    }

    void
    setHelpMAP()
    {
      HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    void
    orderLv_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      if (m_defaults_is_running) return;

      AttributeMgr attMgr = new AttributeMgr("LOGI_ELEM");
      Ename logiElem = new Ename();
      _ = attMgr.att_get("ORIG", ref logiElem);
      DataItem dataTabIn = Main.logiElemBars(logiElem);
      object[] keys = new object[0];
      if (dataTabIn != null) dataTabIn.getKeyList(ref keys);

      string[] labelBarOrder = null;

      // The selected indices are copied into an array before the keys are read. The attribute is
      // then replaced as a whole, so after each change it holds just the currently selected keys.
      int[] indices = new int[this.orderLv.SelectedIndices.Count];
      this.orderLv.SelectedIndices.CopyTo(indices, 0);
      foreach (int selectedIndex in indices) {
        // Each selected key is inserted at the front, so the saved order runs opposite to the
        // order of SelectedIndices. With selected rows 0, 2 and 5 it becomes keys 5, 2, 0. The key
        // is read from the row's own key column.
        labelBarOrder = CplArray.InsertAt(labelBarOrder, 0, this.orderLv.Items[selectedIndex].SubItems[1].Text);
      }
      attMgr.att_set("LABEL_BAR\\ORDER", labelBarOrder);
    }

    static void
    init()
    {
      AttributeMgr logiElemAttMgr = new AttributeMgr("LOGI_ELEM");
      DtaFilePointer fp = new DtaFilePointer();
      DtaFilePointer fp2 = new DtaFilePointer();

      Ename elev = new Ename();
      bool ok = logiElemAttMgr.att_get("ORIG", ref elev);
      if (ok) fp = DtaFilePointer.open(DtaType.cONFIG, DtaFilePointer.kReadWrite, elev, null);

      Ename bim_model = new Ename();
      bool is_bim_model = false;
      // A BIM model is looked up only for elevation-type elements whose config stores a BIM_MODEL
      // entity. In that case fp2 is that model's config file, and both the order and the leader
      // settings are read from it and written to it instead of fp.
      if (cpl.elevationType(elev))
      {
        if (fp != null) is_bim_model = fp.get(new object[] { "BIM_MODEL" }, ref bim_model);
        if (is_bim_model) fp2 = DtaFilePointer.open(DtaType.cONFIG, DtaFilePointer.kReadWrite, bim_model, null);
      }

      String[] labelBarOrder = new string[0];
      DtaFilePointer orderFp = is_bim_model ? fp2 : fp;
      if (orderFp != null) orderFp.get(new object[] { "DIMENSION", "LABEL", "BAR", "ORDER" }, ref labelBarOrder);

      DataItem labelLdrPar = null;
      if (is_bim_model)
      {
        labelLdrPar = new DataItem();
        labelLdrPar = fp2.get(new object[] { "DIMENSION", "LABEL", "BAR", "LDR" });
      }
      else if (ok) {
        labelLdrPar = new DataItem();
        labelLdrPar = fp.get(new object[] { "DIMENSION", "LABEL", "BAR", "LDR" });
      }

      if (labelBarOrder.Length > 0) logiElemAttMgr.att_set("LABEL_BAR\\ORDER", labelBarOrder);
      // Default leader parameters are made only when none are stored. The bar leader source from
      // the subtypes table is loaded and set to horizontal direction, no frame, no baseline and TC
      // alignment, then saved to the same file that was searched.
      if (ok && labelLdrPar == null)
      {
        AttributeMgr ldrAttMgr = new AttributeMgr("LDR", "BAR");
        ldrAttMgr.init();

        DataItem ldrSubTypes = Main.ldrSubtypes();
        String source = "";
        ldrSubTypes.get(new object[] { "BAR", "SOURCE" }, ref source);
        labelLdrPar = Main.cfgGet(source);
        labelLdrPar.set("DIR", "H");
        labelLdrPar.set("FRAME", 0);
        labelLdrPar.set("BASELINE", 0);
        labelLdrPar.set("ALIGN", "TC");
        if (is_bim_model) fp2.set(new object[] { "DIMENSION", "LABEL", "BAR", "LDR" }, labelLdrPar);
        else fp.set(new object[] { "DIMENSION", "LABEL", "BAR", "LDR" }, labelLdrPar);
      }
      // fp is closed only if ORIG was read, and fp2 only if a BIM model was found.
      if (ok) DtaFilePointer.close(ref fp);
      if (is_bim_model) DtaFilePointer.close(ref fp2);
    }

    public void
    menu()
    {
      AttributeMgr logiElemAttMgr = new AttributeMgr("LOGI_ELEM");
      Ename logiElem = new Ename();
      _ = logiElemAttMgr.att_get("ORIG", ref logiElem);
      // init() copies the order stored in the config file into the attribute before the dialog is
      // shown.
      init();

      ShowDialog();
      // On m_ret 1 the order is saved to the element's own config file, even when init() read it
      // from a BIM model file. If the attribute cannot be read, nothing is written.
      if (m_ret == 1)
      {
        string[] labelBarOrder = new string[] { };
        if (logiElemAttMgr.att_get("LABEL_BAR\\ORDER", ref labelBarOrder))
        {
          DtaFilePointer fp = DtaFilePointer.open(DtaType.cONFIG, DtaFilePointer.kReadWrite, logiElem, null);
          if (fp != null) fp.set(new object[] { "DIMENSION", "LABEL", "BAR", "ORDER" }, labelBarOrder);
          DtaFilePointer.close(ref fp);
        }
      }
    }
    protected override void Dispose(bool disposing)
		{
			// components is disposed only when it exists; the base form then releases its own
			// resources.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
