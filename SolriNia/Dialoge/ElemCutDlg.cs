/*
 * Edits how the four corners of an element are cut, top and bottom on the left and right. Each
 * corner takes one of three choices, stored as "G", "H" or "V", and the same cut can be copied to
 * the objects the list shows as alike. DlgInit runs defaults0 and then defaults; defaults0 builds
 * the list rows and trims the stored CONGENIAL names, and defaults then selects rows by their
 * position in that list. Every radio click, list change and the take button go through action,
 * which writes into the static _elemData store and redraws the preview through cpl_dcl_image_elem.
 * The flags m_defaults_is_running and m_cut_action_is_running stop list changes made from code
 * from running action again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Dialoge;
using SolriNia.Controls;

using DalreLor;

namespace SolriNia.Dialoge
{
  /// <summary>
  /// The corner radios are named radio_&lt;corner&gt;_&lt;choice&gt;, with corners tl, bl, tr, br
  /// and choices g, h, v, which matches the keys that action handles.
  /// </summary>
  public class ElemCutDlg : CplForm
  {
    public ElemCutDlg()
      : base()
    {
      InitializeComponent();

      // m_isInitialized is set only after InitializeComponent has created every control.
      m_isInitialized = true;
    }

    /// <summary>
    /// Sets the title, help topic and resource and help maps, then fills the list and radios from
    /// the stored data and fits the preview to its content.
    /// </summary>
    public override void DlgInit()
    {
      setFormText("ATH_DRAW_CS_001", "Zuschnitt");

      // CHILD_HELP
      // In dieser Methode können Sie die Namen der Hilfetopics anpassen.

      m_helpTopic = "~_ELEM_CUT";          // Name des Hilfe-Topics im help-file.

      // UPDATE_10
      // In der einzelnen Dialog-Klasse muss folgendes neue Property bedient werden.

      m_bez         = "ELEM_CUT";          // Sind im Falle eines Reusabled-Control die Sprachdaten im msc-file.

      // The resource and help maps read control Name values, so they depend on InitializeComponent
      // having run in the constructor.
      setRscMAP();

      // CHILD_HELP
      // Diese Methode ist erforderlich, wenn Sie 100% Tootip abdecken wollen.

      setHelpMAP();

      // defaults0 must run first: it fills lb_cogenial and trims CONGENIAL, and defaults then
      // selects rows by index into that same list.
      defaults0();
      defaults();

      displayImage1.zoomExtents();
    }

    #region private void setRscMAP()

    /// <summary>
    /// Maps each control name to a resource ID with a German fallback text; upd("RSC", Controls)
    /// then applies the map to the controls. The same three radio IDs are reused for all four
    /// corner groups.
    /// </summary>
    private void setRscMAP()
    {
      //------------------------------------------------------------------------------
      // CHILD_RSC
      // In dieser Methode bestimmt der Programmierer alle Eigenschaften (RSC) die er in die
      // Umsprachbarkeit des Dialoges einbeziehen will.

      // CHILD_RSC
      // Normale Aktiv-Buttons

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

		  // gb1 and gb4 are the left and right columns; inside them gb2 and gb5 hold the top
		  // corners and gb3 and gb6 the bottom corners.
		  RSC_MAP.Add(new CtrlResourceItem(gb1.Name,  "ATH_DCL_DRAW_027", "Links"));

      RSC_MAP.Add(new CtrlResourceItem(gb2.Name,            "ATH_DCL_DRAW_026", "Oben"));
      RSC_MAP.Add(new CtrlResourceItem(radio_tl_g.Name, "ATH_DCL_DRAW_017", "Gehrung"));
		  RSC_MAP.Add(new CtrlResourceItem(radio_tl_h.Name, "ATH_DCL_DRAW_018", "Horizontal durchlaufend"));
  	  RSC_MAP.Add(new CtrlResourceItem(radio_tl_v.Name, "ATH_DCL_DRAW_019", "Vertikal durchlaufend"));

		  RSC_MAP.Add(new CtrlResourceItem(gb3.Name,            "ATH_DCL_DRAW_024", "Unten"));
      RSC_MAP.Add(new CtrlResourceItem(radio_bl_g.Name, "ATH_DCL_DRAW_017", "Gehrung"));
		  RSC_MAP.Add(new CtrlResourceItem(radio_bl_h.Name, "ATH_DCL_DRAW_018", "Horizontal durchlaufend"));
	  	RSC_MAP.Add(new CtrlResourceItem(radio_bl_v.Name, "ATH_DCL_DRAW_019", "Vertikal durchlaufend"));

      RSC_MAP.Add(new CtrlResourceItem(gb4.Name,             "ATH_DCL_DRAW_025", "Rechts"));

      RSC_MAP.Add(new CtrlResourceItem(gb5.Name,            "ATH_DCL_DRAW_026", "Oben"));
      RSC_MAP.Add(new CtrlResourceItem(radio_tr_g.Name, "ATH_DCL_DRAW_017", "Gehrung"));
  		RSC_MAP.Add(new CtrlResourceItem(radio_tr_h.Name, "ATH_DCL_DRAW_018", "Horizontal durchlaufend"));
	  	RSC_MAP.Add(new CtrlResourceItem(radio_tr_v.Name, "ATH_DCL_DRAW_019", "Vertikal durchlaufend"));

      RSC_MAP.Add(new CtrlResourceItem(gb6.Name,            "ATH_DCL_DRAW_024", "Unten"));      
      RSC_MAP.Add(new CtrlResourceItem(radio_br_g.Name, "ATH_DCL_DRAW_017", "Gehrung"));
		  RSC_MAP.Add(new CtrlResourceItem(radio_br_h.Name, "ATH_DCL_DRAW_018", "Horizontal durchlaufend"));
	  	RSC_MAP.Add(new CtrlResourceItem(radio_br_v.Name, "ATH_DCL_DRAW_019", "Vertikal durchlaufend"));
      RSC_MAP.Add(new CtrlResourceItem(lbl.Name,             "ATH_ELEM_015", "Gleichartig"));
      RSC_MAP.Add(new CtrlResourceItem(btn_take.Name,        "ATH_DCL_DRAW_120", "Übernehmen"));
      // CHILD_RSC
      // Ersetzen Sie Komponentennamen(Name,Text), Resource-ID und Hilfetext durch Ihre Eigenen.
      // Sie dürfen aber nur solche Resource-ID's verwenden, die bereits im msc-file
      // hinreichend ausgearbeitet sind in bezug ihre Vollständigkeit in allen 4 Sprachen.

      upd("RSC", Controls);
    }

    #endregion private void setRscMAP()

    #region void setHelpMAP()

    /// <summary>
    /// Only the three buttons get tooltips in this map.
    /// </summary>
    private void setHelpMAP()
    {
      //------------------------------------------------------------------------------
      // CHILD_HELP
      // In dieser Methode deklariert der Programmierer die Eigenschaften der Komponenten,
      // die sich auf die dynamialisierbare Hilfe beziehen.

      // Jede Komponente, die einen tooltip bekommen soll, muss hier angemeldet werden.

      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. " +
        "Alle Änderungen werden temporär in der Zeichnung gehalten."));

      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. " +
        "Alle Änderungen werden bis zur letzten Speicherung verworfen."));

      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene " +
        "Hilfe."));

      // CHILD_HELP
      // Ersetzen sie die Komponentennamen(Name, TipText), die Resource-ID und den Hilfetext durch Ihre
      // Eigenen. Sie dürfen bereits im msc-file vorhandene Resource-ID's verwenden.
    }
    #endregion void setHelpMAP()

    // CHILD_BEHAVE
    // In diesem Abschnitt werden die dynamischen Funktionen und Methoden deklariert, dies es für
    // diesen Dialog gibt.

    #region private void radio_...._Click(object sender, EventArgs e)

    private void radio_tl_g_Click(object sender, EventArgs e)
    {
      // Each radio handler passes its corner and choice to action. Only Click is wired to these
      // handlers, so setting Checked from code in defaults goes through none of them.
      action("tl_g");
    }

    private void radio_tl_h_Click(object sender, EventArgs e)
    {
      action("tl_h");
    }

    private void radio_tl_v_Click(object sender, EventArgs e)
    {
      action("tl_v");
    }

    private void radio_bl_g_Click(object sender, EventArgs e)
    {
      action("bl_g");
    }

    private void radio_bl_h_Click(object sender, EventArgs e)
    {
      action("bl_h");
    }

    private void radio_bl_v_Click(object sender, EventArgs e)
    {
      action("bl_v");
    }

    private void radio_tr_g_Click(object sender, EventArgs e)
    {
      action("tr_g");
    }

    private void radio_tr_h_Click(object sender, EventArgs e)
    {
      action("tr_h");
    }

    private void radio_tr_v_Click(object sender, EventArgs e)
    {
      action("tr_v");
    }

    private void radio_br_g_Click(object sender, EventArgs e)
    {
      action("br_g");
    }

    private void radio_br_h_Click(object sender, EventArgs e)
    {
      action("br_h");
    }

    private void radio_br_v_Click(object sender, EventArgs e)
    {
      action("br_v");
    }
    #endregion private void radio_...._Click(object sender, EventArgs e)

    #region private void lb_cogenial_SelectedIndexChanged(object sender, EventArgs e)

    /// <summary>
    /// Skipped while action reselects rows itself; any other selection change rebuilds CONGENIAL
    /// through action.
    /// </summary>
    private void lb_cogenial_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_cut_action_is_running == false)
      {
        action("cogenial");
      }
    }
    #endregion


    #region private void btn_take_Click(object sender, EventArgs e)

    /// <summary>
    /// Copies the current cut to every object named in CONGENIAL and then redraws.
    /// </summary>
    private void btn_take_Click(object sender, EventArgs e)
    {
      action("take");
    }
    #endregion

    /// <summary>
    /// Resolves the current field from the VIEW, TREE, STACK and FIELD attributes, applies the
    /// change for key, then redraws the preview with parm ACT set to the stack.
    /// </summary>
    private void action(string key)
    {
      // Returns while defaults or defaults0 runs, so selecting list rows from code neither writes
      // data nor redraws.
      if (m_defaults_is_running) 
        return;

      int? nr = null;

      _elemData.att_get("VIEW", ref nr);
      DataItem tdt = _elemData.att_get("TREE");
      string[] stack = new string[] { };

      _elemData.att_get("STACK", ref stack);

      string path = "";

      // An empty stack looks up the tree under the key "". Otherwise the key path is the stack
      // with "" appended; for example, ["A","B"] becomes ["A","B",""].
      if (stack.Length == 0)
        tdt.get("", ref path);
      else
        tdt.get(CplArray.Append<string>(stack, ""), ref path);

      DataItem fdt = _elemData.att_get("FIELD");

      string obj = "";

      // OBJ is the name of the object in the current field; it is row 0 of lb_cogenial.
      fdt.get(new object[] { path, "OBJ" }, ref obj);

      string[] engenial = ElemDlg.ath_elem_cogenial_lst(obj);    // Feld enthaelt die Namen der gleichartigen Objekte

      #region key-Abfrage

      if (key == "tl_g")
      {
        // Each corner key writes one letter under CUT and the corner name (TL, BL, TR or BR) of
        // the field addressed by stack.
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TL" }, "G");
      }
      else if (key == "tl_h")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TL" }, "H");
      }
      else if (key == "tl_v")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TL" }, "V");
      }
      else if (key == "bl_g")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BL" }, "G");
      }
      else if (key == "bl_h")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BL" }, "H");
      }
      else if (key == "bl_v")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BL" }, "V");
      }
      else if (key == "tr_g")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TR" }, "G");
      }
      else if (key == "tr_h")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TR" }, "H");
      }
      else if (key == "tr_v")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "TR" }, "V");
      }
      else if (key == "br_g")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BR" }, "G");
      }
      else if (key == "br_h")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BR" }, "H");
      }
      else if (key == "br_v")
      {
        ElemDlg_Elevation.ath_elem_field_set(stack, new string[] { "CUT", "BR" }, "V");
      }
      else if (key == "cogenial")
      {
        string[] congenial = null;
        int[] indices = new int[lb_cogenial.SelectedIndices.Count];

        lb_cogenial.SelectedIndices.CopyTo(indices, 0);

        // Row 0, the current object, is forced into the selection, so it always stays selected and
        // its name always ends up in CONGENIAL.
        if (CplArray.Contains<int>(indices, 0) == false)
        {
          indices = CplArray.InsertAt<int>(indices, 0, 0);
        }

        // ==================================================================
        // 1] Alle Selektionen in der Liste loeschen.
        lb_cogenial.SelectedItems.Clear();

        // ==================================================================
        // 2] Selektion neu setzen.
        // Verriegeln wir, damit "action" nicht aus diesem Handler heraus gestartet wird.
        m_cut_action_is_running = true;
        // SetSelected raises SelectedIndexChanged, and the flag makes that handler skip action so
        // this branch does not run again from inside itself.
        foreach (int index in indices)
        {
          lb_cogenial.SetSelected(index, true);
        }
        // Must be reset here; if it stayed true, later user changes to the list would have no
        // effect.
        m_cut_action_is_running = false;

        // Rows are obj followed by engenial, and each selected name is prepended, so the order is
        // reversed. For example, with obj "A", engenial ["B","C"] and indices [0,2], the result is
        // ["C","A"].
        foreach (int index in indices)
        {
          congenial = CplArray.InsertAt<string>(congenial, 0,
                      CplArray.InsertAt<string>(engenial, 0, obj)[index]);
        }

        _elemData.att_set("CONGENIAL", congenial);
      }
      else if (key == "take")
      {
        congenial();
      }
      #endregion key-Abfrage

      {
        // The redraw runs after every key, including cogenial, take and any key that matches no
        // branch.
        DataItem parm = new DataItem();
        parm.set("ACT", stack);
        cpl_dcl_image_elem(_elemData.gen_from_cfg(true), parm);
      }
    }

    // ------------------------------------------------------------------

    private void defaults()
    {
      // Blocks action while radios and list rows are set from the stored data, then draws the
      // preview.
      m_defaults_is_running = true;

      // An empty DataItem replaces null so that the final cpl_dcl_image_elem call does not return
      // early.
      DataItem obj = _elemData.gen_from_cfg(true);

      if (obj == null)
      {
        obj = new DataItem();
      }

      int? nr = null;
      _elemData.att_get("VIEW", ref nr);
      DataItem tdt = _elemData.att_get("TREE");
      string[] stack = new string[] { };

      _elemData.att_get("STACK", ref stack);

      string path = "";

      if (stack.Length == 0)
        tdt.get("", ref path);
      else
        tdt.get(CplArray.Append<string>(stack, ""), ref path);

      DataItem fdt = _elemData.att_get("FIELD");

      string obj1 = "";

      fdt.get(new object[] { path, "OBJ" }, ref obj1);

      string[] cogenial = ElemDlg.ath_elem_cogenial_lst(obj1);    // Feld enthaelt die Namen der gleichartigen Objekte

      string[] congenial = null;

      _elemData.att_get("CONGENIAL", ref congenial);

      // The corner values come from ElemDlg.cpl_elem_field_data(path), not directly from the FIELD
      // attribute.
      DataItem data = ElemDlg.cpl_elem_field_data(path);

      // A missing entry stays "", which matches no case in the switches below.
      string cut_tl = "";
      data.get(new object[] { "CUT", "TL" }, ref cut_tl);

      string cut_tr = "";
      data.get(new object[] { "CUT", "TR" }, ref cut_tr);

      string cut_bl = "";
      data.get(new object[] { "CUT", "BL" }, ref cut_bl);

      string cut_br = "";
      data.get(new object[] { "CUT", "BR" }, ref cut_br);

      // ------------------------------

      switch (cut_tl)
      {
        // A value other than G, H or V leaves that corner's radios as they already are.
        case "G":
          radio_tl_g.Checked = true;
          break;
        case "H":
          radio_tl_h.Checked = true;
          break;
        case "V":
          radio_tl_v.Checked = true;
          break;
      }

      switch (cut_tr)
      {
        case "G":
          radio_tr_g.Checked = true;
          break;
        case "H":
          radio_tr_h.Checked = true;
          break;
        case "V":
          radio_tr_v.Checked = true;
          break;
      }

      switch (cut_bl)
      {
        case "G":
          radio_bl_g.Checked = true;
          break;
        case "H":
          radio_bl_h.Checked = true;
          break;
        case "V":
          radio_bl_v.Checked = true;
          break;
      }

      switch (cut_br)
      {
        case "G":
          radio_br_g.Checked = true;
          break;
        case "H":
          radio_br_h.Checked = true;
          break;
        case "V":
          radio_br_v.Checked = true;
          break;
      }

      // ------------------------------

      foreach (string cg in congenial)
      {
        // A name's index in obj1 followed by cogenial is its row. For example, with obj1 "A",
        // cogenial ["B","C"] and congenial ["C","A"], rows 2 and 0 are selected. Names not in the
        // list are skipped, and when cogenial is empty no row is selected.
        if (cogenial != null && cogenial.Length > 0 && CplArray.IndexOf<string>(
          CplArray.InsertAt<string>(cogenial, 0, obj1), cg) != -1)
        {
          lb_cogenial.SetSelected(CplArray.IndexOf<string>(
            CplArray.InsertAt<string>(cogenial, 0, obj1), cg), true);
        }
      }

      // ------------------------------

      if (cogenial != null && cogenial.Length > 0)
      {
        // The list and the take button are usable only when alike objects exist.
        lb_cogenial.Enabled = true;
        btn_take.Enabled = true;
      }
      else
      {
        lb_cogenial.Enabled = false;
        btn_take.Enabled = false;
      }

      DataItem parm = new DataItem();
      parm.set("ACT", stack);
      cpl_dcl_image_elem(obj, parm);

      m_defaults_is_running = false;
    }

    private void defaults0()
    {
      // Builds the list rows and the title, and rewrites CONGENIAL so it holds obj1 plus only
      // those stored names that are still alike.
      m_defaults_is_running = true;

      // str_type is the first key of every elemGet path used here.
      string str_type = "ELEVATION";

      DataItem obj = _elemData.gen_from_cfg(true);

      if (obj == null)
      {
        obj = new DataItem();
      }

      int? nr = null;
      _elemData.att_get("VIEW", ref nr);
      DataItem tdt = _elemData.att_get("TREE");
      string[] stack = new string[] { };

      _elemData.att_get("STACK", ref stack);

      string path = "";

      if (stack.Length == 0)
        tdt.get("", ref path);
      else
        tdt.get(CplArray.Append<string>(stack, ""), ref path);

      string obj1 = "";

      // Unlike action and defaults, this reads OBJ from the configuration data at FIELD, path, OBJ
      // rather than from the FIELD attribute.
      obj.get(new object[] { "FIELD", path, "OBJ" }, ref obj1);

      string[] cogenial = ElemDlg.ath_elem_cogenial_lst(obj1);    // Feld enthaelt die Namen der gleichartigen Objekte

      string cogenial_ands = "";
      // The current object's LABEL key, used for the title.
      DalreLor.Main.elemGet(new object[] { str_type, obj1, "", "LABEL" }, ref cogenial_ands);

      // Stored names are prepended to obj1. For example, with CONGENIAL ["X","B"] and cogenial
      // ["B","C"], the result is ["B",obj1]; "X" is dropped.
      string[] selected = new string[] { obj1 };
      string[] congenial = new string[] { };

      _elemData.att_get("CONGENIAL", ref congenial);

      foreach (string cg in congenial)
      {
        if (CplArray.Contains<string>(cogenial, cg))
        {
          selected = CplArray.InsertAt<string>(selected, 0, cg);
        }
      }

      _elemData.att_set("CONGENIAL", selected);

      // The title is the ATH_DRAW_017 message plus the label's message, which falls back to the
      // label key itself.
      setFormText("", DalreLor.Main.msgGet("ATH_DRAW_017", "Zuschnitt") + " " +
                      DalreLor.Main.msgGet(cogenial_ands, cogenial_ands));

      string[] elem_names = new string[] { };

      // This order fixes the row positions that action and defaults rely on.
      elem_names = CplArray.InsertAt<string>(cogenial, 0, obj1);

      lb_cogenial.Items.Clear();


      {
        // Names whose LABEL cannot be read are listed under their plain name, so row positions
        // always match elem_names.
        foreach (string name in elem_names)
        {
          // cogenial_ands is reused as the buffer for each row's label.
          if (DalreLor.Main.elemGet(new object[] { str_type, name, "", "LABEL" }, ref cogenial_ands))
          {
            lb_cogenial.Items.Add(DalreLor.Main.msgGet(cogenial_ands, cogenial_ands));
          }
          else
          {
            lb_cogenial.Items.Add(name);
          }
        }
      }
      // Cleared so that later user actions are no longer ignored.
      m_defaults_is_running = false;
    }

    #region public static void congenial()

    public static void congenial()
    {
      // Makes sure each object named in CONGENIAL has an entry in FIELD0, seeding it from the
      // element directory if needed. It then gives every FIELD and FIELD0 entry whose OBJ is in
      // CONGENIAL the CUT item of the current field.
      string str_type = "ELEVATION";

      DataItem obj = _elemData.gen_from_cfg(true);

      if (obj == null)
      {
        obj = new DataItem();
      }

      int? nr = null;
      _elemData.att_get("VIEW", ref nr);
      DataItem tdt = _elemData.att_get("TREE");
      string[] stack = new string[] { };

      _elemData.att_get("STACK", ref stack);

      string path = "";

      if (stack.Length == 0)
        tdt.get("", ref path);
      else
        tdt.get(CplArray.Append<string>(stack, ""), ref path);

      DataItem fdt = _elemData.att_get("FIELD");

      string obj1 = "";

      fdt.get(new object[] { path, "OBJ" }, ref obj1);

      // obj_data is the current field's data; its CUT item is what gets copied.
      DataItem obj_data = fdt.get(path);

      ElemDlg.ath_elem_cogenial_lst(obj1);

      string[] congenial = null;

      _elemData.att_get("CONGENIAL", ref congenial);

      // FIELD0 entries are keyed by object name.
      DataItem src = _elemData.att_get("FIELD0");
      object[] keys = new object[] { };

      foreach (string cname in congenial)
      {
        if (src != null)
        {
          // Fills keys with the entries stored under cname, so an empty result means the object
          // has not been seeded yet.
          src.getKeyList(ref keys, cname);
        }

        if (keys.Length == 0 && src != null)
        {
          src.set(new object[] { cname, "OBJ" }, cname);
          // Field values are listed from ELEVATION, cname, FIELD, 0, with empty key names removed.
          keys = DalreLor.Main.elemDir(new string[] { str_type, cname, "FIELD", "0" });
          keys = CplArray.Remove<object>(keys, "");

          foreach (string key in keys)
          {
            double? val = null;

            DalreLor.Main.elemGet(new object[] { str_type, cname, "FIELD", "0", key }, ref val);

            // ANGLE goes through gRad and other values through cpl_elem_init_value; a null value
            // is stored as null.
            if (key == "ANGLE" && val != null)
            {
              val = DalreLor.Main.gRad((double)val);
            }
            else if (val != null)
            {
              val = ElemDlg.cpl_elem_init_value((double)val);
            }

            src.set(new object[] { cname, key }, val);
          }

          string scut = "";

          // A missing CUT, CUT falls back to "G". Each of the five CUT entries that is missing
          // gets this value; for example, a stored "H" with TL missing gives TL "H".
          if (src.get(new object[] { cname, "CUT", "CUT" }, ref scut) == false)
          {
            scut = "G";
          }

          string[] scuts = {"CUT", "TL", "TR", "BL", "BR" };

          foreach (string values in scuts)
          {
            string val_each = "";
            if (src.get(new object[] { cname, "CUT", values }, ref val_each) == false)
            {
              src.set(new object[] { cname, "CUT", values }, scut);
            }
          }
        }
      }

      // ========================================================

      keys = new object[] { };

      // With no FIELD attribute, keys stays empty and the copy loop does nothing.
      if (fdt != null)
      {
        fdt.getKeyList(ref keys);
      }

      {
        string cname = "";

        foreach (string key in keys)
        {
          // Every field whose OBJ is listed gets the same CUT item, including the current field,
          // since CONGENIAL keeps obj1.
          if (fdt.get(new object[] { key, "OBJ" }, ref cname) && CplArray.Contains<string>(congenial, cname))
          {
            DataItem cut = obj_data.get("CUT");
            fdt.set(new object[] { key, "CUT" }, cut);
          }
        }

        keys = new object[] { };

        if (src != null)
        {
          src.getKeyList(ref keys);
        }

        foreach (string key in keys)
        {
          // Entries in FIELD0, including those just seeded, get the same CUT item.
          if (src.get(new object[] { key, "OBJ" }, ref cname) && CplArray.Contains<string>(congenial, cname))
          {
            DataItem cut = obj_data.get("CUT");
            src.set(new object[] { key, "CUT" }, cut);
          }
        }
      }
    }
    #endregion public static void congenial()

    #region public void cpl_dcl_image_elem(DataItem obj, DataItem parm)
    /// <summary>
    /// Zeichnen der Komponenten im Bitmap-Bereich.
    /// </summary>
    /// <param name="obj">Eine Datenobjekt mit den Daten fuer die Erzeugung des
    /// Steuerelementes. Diese werden immer aus einem DalreLor.AttributeMgr-DataItem
    /// vor dem Aufruf gewonnen.</param>
    /// <param name="parm">Zusaetzliche Parameter fuer die Darstellung.</param>
    public void cpl_dcl_image_elem(DataItem obj, DataItem parm)
    {
      // Returns before clearing, so a null obj leaves the previous picture on screen.
      if (obj == null)
      {
        return;
      }

      displayImage1.gdx().clear();

      Ename line0 = new Ename();
      // When the configuration has an ORIG entity, its type or model decides the drawing path;
      // otherwise ELEVATIONTYPE equal to 1 selects it.
      DalreLor.Main.cfgGet(new object[] { "*ELEM*", "ORIG" }, ref line0);

      bool via_gdx = false;

      if (!Ename.isNullOrEmpty(line0))
      {
        via_gdx = cpl.elevationType(line0) || cpl.elevationModel(line0);
      }
      else
      {
        int typ = 0;
        DalreLor.Main.cfgGet("ELEVATIONTYPE", ref typ);
        via_gdx = (typ == 1);
      }

      if (!via_gdx)
      {
        // One path draws into the display's gdx, the other hands the whole display control to
        // ElemDlg_Elevation.
        ElemDlg.cpl_dcl_image_elem(displayImage1.gdx(), obj, parm);
      }
      else
      {
        ElemDlg_Elevation.cpl_dcl_image_elem(displayImage1, obj, parm);
      }

      // Invalidate makes the control repaint with the new drawing.
      displayImage1.Invalidate();
    }
    #endregion

    /// <summary>
    /// Releases the designer components before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer layout. panel4 is positioned here but not created here. Calling SetChildIndex(…, 0)
    /// for each control in turn leaves btn_take frontmost, and the title set here is later replaced
    /// by defaults0.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElemCutDlg));
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.gb3 = new System.Windows.Forms.GroupBox();
      this.radio_bl_g = new System.Windows.Forms.RadioButton();
      this.radio_bl_v = new System.Windows.Forms.RadioButton();
      this.radio_bl_h = new System.Windows.Forms.RadioButton();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.radio_tl_g = new System.Windows.Forms.RadioButton();
      this.radio_tl_v = new System.Windows.Forms.RadioButton();
      this.radio_tl_h = new System.Windows.Forms.RadioButton();
      this.displayImage1 = new CplDisplayImage();
      this.gb4 = new System.Windows.Forms.GroupBox();
      this.gb6 = new System.Windows.Forms.GroupBox();
      this.radio_br_g = new System.Windows.Forms.RadioButton();
      this.radio_br_v = new System.Windows.Forms.RadioButton();
      this.radio_br_h = new System.Windows.Forms.RadioButton();
      this.gb5 = new System.Windows.Forms.GroupBox();
      this.radio_tr_g = new System.Windows.Forms.RadioButton();
      this.radio_tr_v = new System.Windows.Forms.RadioButton();
      this.radio_tr_h = new System.Windows.Forms.RadioButton();
      this.lbl = new System.Windows.Forms.Label();
      this.lb_cogenial = new System.Windows.Forms.ListBox();
      this.btn_take = new System.Windows.Forms.Button();
      this.panel4.SuspendLayout();
      this.gb1.SuspendLayout();
      this.gb3.SuspendLayout();
      this.gb2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
      this.gb4.SuspendLayout();
      this.gb6.SuspendLayout();
      this.gb5.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(479, 462);
      this.panel4.TabIndex = 0;
      // 
      // gb1
      // 
      this.gb1.Controls.Add(this.gb3);
      this.gb1.Controls.Add(this.gb2);
      this.gb1.Location = new System.Drawing.Point(12, 12);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(189, 300);
      this.gb1.TabIndex = 1;
      this.gb1.TabStop = false;
      this.gb1.Text = "Links";
      // 
      // gb3
      // 
      this.gb3.Controls.Add(this.radio_bl_g);
      this.gb3.Controls.Add(this.radio_bl_v);
      this.gb3.Controls.Add(this.radio_bl_h);
      this.gb3.Location = new System.Drawing.Point(16, 186);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(155, 96);
      this.gb3.TabIndex = 39;
      this.gb3.TabStop = false;
      this.gb3.Text = "Unten";
      // 
      // radio_bl_g
      // 
      this.radio_bl_g.AutoSize = true;
      this.radio_bl_g.Location = new System.Drawing.Point(6, 19);
      this.radio_bl_g.Name = "radio_bl_g";
      this.radio_bl_g.Size = new System.Drawing.Size(66, 17);
      this.radio_bl_g.TabIndex = 38;
      this.radio_bl_g.TabStop = true;
      this.radio_bl_g.Text = "Gehrung";
      this.radio_bl_g.UseVisualStyleBackColor = true;
      this.radio_bl_g.Click += new System.EventHandler(this.radio_bl_g_Click);
      // 
      // radio_bl_v
      // 
      this.radio_bl_v.AutoSize = true;
      this.radio_bl_v.Location = new System.Drawing.Point(6, 65);
      this.radio_bl_v.Name = "radio_bl_v";
      this.radio_bl_v.Size = new System.Drawing.Size(125, 17);
      this.radio_bl_v.TabIndex = 40;
      this.radio_bl_v.TabStop = true;
      this.radio_bl_v.Text = "Vertikal durchlaufend";
      this.radio_bl_v.UseVisualStyleBackColor = true;
      this.radio_bl_v.Click += new System.EventHandler(this.radio_bl_v_Click);
      // 
      // radio_bl_h
      // 
      this.radio_bl_h.AutoSize = true;
      this.radio_bl_h.Location = new System.Drawing.Point(6, 42);
      this.radio_bl_h.Name = "radio_bl_h";
      this.radio_bl_h.Size = new System.Drawing.Size(137, 17);
      this.radio_bl_h.TabIndex = 39;
      this.radio_bl_h.TabStop = true;
      this.radio_bl_h.Text = "Horizontal durchlaufend";
      this.radio_bl_h.UseVisualStyleBackColor = true;
      this.radio_bl_h.Click += new System.EventHandler(this.radio_bl_h_Click);
      // 
      // gb2
      // 
      this.gb2.Controls.Add(this.radio_tl_g);
      this.gb2.Controls.Add(this.radio_tl_v);
      this.gb2.Controls.Add(this.radio_tl_h);
      this.gb2.Location = new System.Drawing.Point(16, 19);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(155, 96);
      this.gb2.TabIndex = 38;
      this.gb2.TabStop = false;
      this.gb2.Text = "Oben";
      // 
      // radio_tl_g
      // 
      this.radio_tl_g.AutoSize = true;
      this.radio_tl_g.Location = new System.Drawing.Point(6, 19);
      this.radio_tl_g.Name = "radio_tl_g";
      this.radio_tl_g.Size = new System.Drawing.Size(66, 17);
      this.radio_tl_g.TabIndex = 38;
      this.radio_tl_g.TabStop = true;
      this.radio_tl_g.Text = "Gehrung";
      this.radio_tl_g.UseVisualStyleBackColor = true;
      this.radio_tl_g.Click += new System.EventHandler(this.radio_tl_g_Click);
      // 
      // radio_tl_v
      // 
      this.radio_tl_v.AutoSize = true;
      this.radio_tl_v.Location = new System.Drawing.Point(6, 65);
      this.radio_tl_v.Name = "radio_tl_v";
      this.radio_tl_v.Size = new System.Drawing.Size(125, 17);
      this.radio_tl_v.TabIndex = 40;
      this.radio_tl_v.TabStop = true;
      this.radio_tl_v.Text = "Vertikal durchlaufend";
      this.radio_tl_v.UseVisualStyleBackColor = true;
      this.radio_tl_v.Click += new System.EventHandler(this.radio_tl_v_Click);
      // 
      // radio_tl_h
      // 
      this.radio_tl_h.AutoSize = true;
      this.radio_tl_h.Location = new System.Drawing.Point(6, 42);
      this.radio_tl_h.Name = "radio_tl_h";
      this.radio_tl_h.Size = new System.Drawing.Size(137, 17);
      this.radio_tl_h.TabIndex = 39;
      this.radio_tl_h.TabStop = true;
      this.radio_tl_h.Text = "Horizontal durchlaufend";
      this.radio_tl_h.UseVisualStyleBackColor = true;
      this.radio_tl_h.Click += new System.EventHandler(this.radio_tl_h_Click);
      // 
      // displayImage1
      // 
      this.displayImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.displayImage1.BackColor = System.Drawing.SystemColors.Control;
      this.displayImage1.Cursor = System.Windows.Forms.Cursors.Default;
      this.displayImage1.Location = new System.Drawing.Point(207, 12);
      this.displayImage1.Name = "displayImage1";
      this.displayImage1.Size = new System.Drawing.Size(300, 300);
      this.displayImage1.TabIndex = 38;
      this.displayImage1.TabStop = false;
      // 
      // gb4
      // 
      this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gb4.Controls.Add(this.gb6);
      this.gb4.Controls.Add(this.gb5);
      this.gb4.Location = new System.Drawing.Point(513, 12);
      this.gb4.Name = "gb4";
      this.gb4.Size = new System.Drawing.Size(189, 300);
      this.gb4.TabIndex = 2;
      this.gb4.TabStop = false;
      this.gb4.Text = "Rechts";
      // 
      // gb6
      // 
      this.gb6.Controls.Add(this.radio_br_g);
      this.gb6.Controls.Add(this.radio_br_v);
      this.gb6.Controls.Add(this.radio_br_h);
      this.gb6.Location = new System.Drawing.Point(16, 186);
      this.gb6.Name = "gb6";
      this.gb6.Size = new System.Drawing.Size(155, 96);
      this.gb6.TabIndex = 39;
      this.gb6.TabStop = false;
      this.gb6.Text = "Unten";
      // 
      // radio_br_g
      // 
      this.radio_br_g.AutoSize = true;
      this.radio_br_g.Location = new System.Drawing.Point(6, 19);
      this.radio_br_g.Name = "radio_br_g";
      this.radio_br_g.Size = new System.Drawing.Size(66, 17);
      this.radio_br_g.TabIndex = 38;
      this.radio_br_g.TabStop = true;
      this.radio_br_g.Text = "Gehrung";
      this.radio_br_g.UseVisualStyleBackColor = true;
      this.radio_br_g.Click += new System.EventHandler(this.radio_br_g_Click);
      // 
      // radio_br_v
      // 
      this.radio_br_v.AutoSize = true;
      this.radio_br_v.Location = new System.Drawing.Point(6, 65);
      this.radio_br_v.Name = "radio_br_v";
      this.radio_br_v.Size = new System.Drawing.Size(125, 17);
      this.radio_br_v.TabIndex = 40;
      this.radio_br_v.TabStop = true;
      this.radio_br_v.Text = "Vertikal durchlaufend";
      this.radio_br_v.UseVisualStyleBackColor = true;
      this.radio_br_v.Click += new System.EventHandler(this.radio_br_v_Click);
      // 
      // radio_br_h
      // 
      this.radio_br_h.AutoSize = true;
      this.radio_br_h.Location = new System.Drawing.Point(6, 42);
      this.radio_br_h.Name = "radio_br_h";
      this.radio_br_h.Size = new System.Drawing.Size(137, 17);
      this.radio_br_h.TabIndex = 39;
      this.radio_br_h.TabStop = true;
      this.radio_br_h.Text = "Horizontal durchlaufend";
      this.radio_br_h.UseVisualStyleBackColor = true;
      this.radio_br_h.Click += new System.EventHandler(this.radio_br_h_Click);
      // 
      // gb5
      // 
      this.gb5.Controls.Add(this.radio_tr_g);
      this.gb5.Controls.Add(this.radio_tr_v);
      this.gb5.Controls.Add(this.radio_tr_h);
      this.gb5.Location = new System.Drawing.Point(16, 19);
      this.gb5.Name = "gb5";
      this.gb5.Size = new System.Drawing.Size(155, 96);
      this.gb5.TabIndex = 38;
      this.gb5.TabStop = false;
      this.gb5.Text = "Oben";
      // 
      // radio_tr_g
      // 
      this.radio_tr_g.AutoSize = true;
      this.radio_tr_g.Location = new System.Drawing.Point(6, 19);
      this.radio_tr_g.Name = "radio_tr_g";
      this.radio_tr_g.Size = new System.Drawing.Size(66, 17);
      this.radio_tr_g.TabIndex = 38;
      this.radio_tr_g.TabStop = true;
      this.radio_tr_g.Text = "Gehrung";
      this.radio_tr_g.UseVisualStyleBackColor = true;
      this.radio_tr_g.Click += new System.EventHandler(this.radio_tr_g_Click);
      // 
      // radio_tr_v
      // 
      this.radio_tr_v.AutoSize = true;
      this.radio_tr_v.Location = new System.Drawing.Point(6, 65);
      this.radio_tr_v.Name = "radio_tr_v";
      this.radio_tr_v.Size = new System.Drawing.Size(125, 17);
      this.radio_tr_v.TabIndex = 40;
      this.radio_tr_v.TabStop = true;
      this.radio_tr_v.Text = "Vertikal durchlaufend";
      this.radio_tr_v.UseVisualStyleBackColor = true;
      this.radio_tr_v.Click += new System.EventHandler(this.radio_tr_v_Click);
      // 
      // radio_tr_h
      // 
      this.radio_tr_h.AutoSize = true;
      this.radio_tr_h.Location = new System.Drawing.Point(6, 42);
      this.radio_tr_h.Name = "radio_tr_h";
      this.radio_tr_h.Size = new System.Drawing.Size(137, 17);
      this.radio_tr_h.TabIndex = 39;
      this.radio_tr_h.TabStop = true;
      this.radio_tr_h.Text = "Horizontal durchlaufend";
      this.radio_tr_h.UseVisualStyleBackColor = true;
      this.radio_tr_h.Click += new System.EventHandler(this.radio_tr_h_Click);
      // 
      // lbl
      // 
      this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl.AutoSize = true;
      this.lbl.Location = new System.Drawing.Point(204, 315);
      this.lbl.Name = "lbl";
      this.lbl.Size = new System.Drawing.Size(57, 13);
      this.lbl.TabIndex = 3;
      this.lbl.Text = "Gleichartig";
      // 
      // lb_cogenial
      // 
      this.lb_cogenial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lb_cogenial.FormattingEnabled = true;
      this.lb_cogenial.Location = new System.Drawing.Point(207, 331);
      this.lb_cogenial.Name = "lb_cogenial";
      this.lb_cogenial.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.lb_cogenial.Size = new System.Drawing.Size(300, 95);
      this.lb_cogenial.TabIndex = 4;
      this.lb_cogenial.SelectedIndexChanged += new System.EventHandler(this.lb_cogenial_SelectedIndexChanged);
      // 
      // btn_take
      // 
      this.btn_take.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_take.Location = new System.Drawing.Point(407, 432);
      this.btn_take.Name = "btn_take";
      this.btn_take.Size = new System.Drawing.Size(100, 23);
      this.btn_take.TabIndex = 42;
      this.btn_take.Tag = "";
      this.btn_take.Text = "Übernehmen...";
      this.btn_take.UseVisualStyleBackColor = true;
      this.btn_take.Click += new System.EventHandler(this.btn_take_Click);
      // 
      // ElemCutDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(716, 494);
      this.Controls.Add(this.btn_take);
      this.Controls.Add(this.lb_cogenial);
      this.Controls.Add(this.lbl);
      this.Controls.Add(this.gb4);
      this.Controls.Add(this.displayImage1);
      this.Controls.Add(this.gb1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(732, 530);
      this.Name = "AthElemCutDlg";
      this.Text = "Zuschnitt Blendrahmen Fenster";
      this.Controls.SetChildIndex(this.gb1, 0);
      this.Controls.SetChildIndex(this.displayImage1, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.gb4, 0);
      this.Controls.SetChildIndex(this.lbl, 0);
      this.Controls.SetChildIndex(this.lb_cogenial, 0);
      this.Controls.SetChildIndex(this.btn_take, 0);
      this.panel4.ResumeLayout(false);
      this.gb1.ResumeLayout(false);
      this.gb3.ResumeLayout(false);
      this.gb3.PerformLayout();
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
      this.gb4.ResumeLayout(false);
      this.gb6.ResumeLayout(false);
      this.gb6.PerformLayout();
      this.gb5.ResumeLayout(false);
      this.gb5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// True only while action reselects list rows; it keeps the list handler from running action
    /// again.
    /// </summary>
    private bool m_cut_action_is_running;

    #region Attribute
    /// <summary>
    /// Static, so every instance of this dialog and the static congenial method read and write the
    /// same attribute store.
    /// </summary>
    static AttributeMgr _elemData = new AttributeMgr("ELEM");
    #endregion

    // CHILD_GUI
    // Kompnonenten deklarieren

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.GroupBox gb3;
    private System.Windows.Forms.RadioButton radio_bl_g;
    private System.Windows.Forms.RadioButton radio_bl_v;
    private System.Windows.Forms.RadioButton radio_bl_h;
    private System.Windows.Forms.GroupBox gb2;
    private System.Windows.Forms.RadioButton radio_tl_g;
    private System.Windows.Forms.RadioButton radio_tl_v;
    private System.Windows.Forms.RadioButton radio_tl_h;
    private CplDisplayImage displayImage1;
    private System.Windows.Forms.GroupBox gb4;
    private System.Windows.Forms.GroupBox gb6;
    private System.Windows.Forms.RadioButton radio_br_g;
    private System.Windows.Forms.RadioButton radio_br_v;
    private System.Windows.Forms.RadioButton radio_br_h;
    private System.Windows.Forms.GroupBox gb5;
    private System.Windows.Forms.RadioButton radio_tr_g;
    private System.Windows.Forms.RadioButton radio_tr_v;
    private System.Windows.Forms.RadioButton radio_tr_h;
    private System.Windows.Forms.Label lbl;
    /// <summary>
    /// Multi-select list whose row 0 is the current object and whose following rows are its alike
    /// objects, in the order defaults0 adds them.
    /// </summary>
    private System.Windows.Forms.ListBox lb_cogenial;
    private System.Windows.Forms.Button btn_take;
  }
}
