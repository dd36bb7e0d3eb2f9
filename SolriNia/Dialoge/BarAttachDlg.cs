/*
 * Drives a dialog that assigns a main profile and a glazing profile to a bar group and shows a
 * preview. All state lives in the shared *BAR_ATTACH* configuration, read and written through
 * DalreLor.Main.cfgGet and cfgSet, not in fields of the form. Each control event passes a key to
 * ath_bar_attach_action, which writes one setting and calls ath_bar_attach_defaults. That method
 * fills in fallbacks, writes them back, rebuilds the combo boxes and radio states, and calls
 * ath_bar_attach_image to redraw. The m_defaults_is_running flag stops control changes made during
 * a rebuild from re-entering the action method.
 */
using System;
using System.Windows.Forms;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class BarAttachDlg : CplForm
    {
        public BarAttachDlg()
        {
            InitializeComponent();
            // Set only after the designer controls exist, so m_isInitialized is true only once
            // every control field is assigned.
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_BAR_194", "Stabbaugruppen zuweisen");

            // A stored help topic that contains a path is cut to its last backslash segment, so
            // "a\b\topic" becomes "topic". A null or empty topic falls back to the fixed default
            // instead.
            if (m_helpTopic != null && m_helpTopic.Length > 0)
            {
                string[] tt = m_helpTopic.Split('\\');
                if (tt.Length > 0) m_helpTopic = tt[tt.Length - 1];
            }
            else
            {
                m_helpTopic = "~_C3D_ATTACH";
            }

            m_bez = "bar_attach";

            // The resource and help maps are filled before ath_bar_attach_defaults, so control
            // texts are set before the settings are first loaded and the preview is drawn.
            setRscMAP();
            setHelpMAP();

            ath_bar_attach_defaults();
        }

        private void setRscMAP()
        {
            // Each entry pairs a control name with a resource key and a fallback text. Keys are
            // shared where the wording is the same, for example ATH_BAR_197 for both orientation
            // boxes and ATH_BAR_198 for all three "von Hauptachse" radios.
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,               "DLG_001",      "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,           "DLG_002",      "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(gb1.Name,                  "ATH_BAR_195",  "Baugruppen"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name,                  "ATH_BAR_196",  "Hauptprofil"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name,                  "ATH_BAR_197",  "Ausrichtung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_main_from_axis.Name, "ATH_BAR_198",  "von Hauptachse"));
            RSC_MAP.Add(new CtrlResourceItem(radio_main_vertikal.Name,  "ATH_BAR_199",  "Vertikal"));
            RSC_MAP.Add(new CtrlResourceItem(radio_main_horizontal.Name,"ATH_BAR_200",  "Horizontal"));

            RSC_MAP.Add(new CtrlResourceItem(gb4.Name,                  "ATH_BAR_201",  "Verglasung"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name,                  "ATH_BAR_197",  "Ausrichtung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_glazing_from_axis.Name,"ATH_BAR_198","von Hauptachse"));
            RSC_MAP.Add(new CtrlResourceItem(radio_glazing_from_gl.Name,"ATH_BAR_202",  "von Verglasungsachse"));
            RSC_MAP.Add(new CtrlResourceItem(radio_glazing_vertikal.Name, "ATH_BAR_199",  "Vertikal"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name,                  "ATH_CS_BAR_180", "Flächenwinkel"));
            RSC_MAP.Add(new CtrlResourceItem(radio_planang_from_axis.Name, "ATH_BAR_198",  "von Hauptachse"));
            RSC_MAP.Add(new CtrlResourceItem(radio_planang_not.Name,"ATH_BAR_203",      "kein"));

            // Applies the collected RSC_MAP entries to this form's controls. Entries added after
            // this call are not applied by it.
            upd("RSC", this.Controls);
        }

        private void setHelpMAP()
        {
            // Only the three standard buttons get help texts; the profile controls have no entries
            // here.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,   "ATH_ES_H_0017",
                "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019",
                "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020",
                "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// All handlers below only forward a fixed key string, so every reaction to a control
        /// change is in ath_bar_attach_action.
        /// </summary>
        private void cb_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("main");
        }

        private void radio_main_from_axis_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("main_from_axis");
        }

        private void radio_main_vertikal_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("main_vertikal");
        }

        private void radio_main_horizontal_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("main_horizontal");
        }

        private void cb_glazing_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("glazing");
        }

        private void radio_glazing_from_axis_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("glazing_from_axis");
        }

        private void radio_glazing_from_gl_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("glazing_from_gl");
        }

        private void radio_glazing_vertikal_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("glazing_vertikal");
        }

        private void radio_planang_from_axis_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("planang_from_axis");
        }

        private void radio_planang_not_CheckedChanged(object sender, EventArgs e)
        {
            ath_bar_attach_action("planang_not");
        }

        /// <summary>
        /// Reacts to one control change by writing the matching *BAR_ATTACH* setting and, in every
        /// branch that writes, rebuilding the whole dialog with ath_bar_attach_defaults. A key that
        /// matches no branch does nothing.
        /// </summary>
        private void ath_bar_attach_action(string key)
        {
            // ath_bar_attach_defaults sets SelectedIndex and Checked, which raise the handlers
            // above. Without this guard each rebuild would write its own control states back and
            // start further rebuilds.
            if (m_defaults_is_running) return; // Don't run, if ath_bar_attach_defaults() is running

            // The profile lists are read again on each call, so an index from the combo box
            // matches the current contents of the lists, which ath_bar_attach_defaults uses to
            // fill the combos in the same order.
            DalreLor.Ename[] bars    = new DalreLor.Ename[] { };
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "PROFILES", "MAIN" }, ref bars);
            DalreLor.Ename   mainObj = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "MAIN", "OBJ" }, ref mainObj);

            DalreLor.Ename[] glazs   = new DalreLor.Ename[] { };
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "PROFILES", "GLAZING" }, ref glazs);
            DalreLor.Ename   glazObj = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "OBJ" }, ref glazObj);

            if (key == "main")
            {
                // The combo items are added in the same order as the bars array, so the selected
                // index addresses bars directly.
                int index               = cb_main.SelectedIndex;
                DalreLor.Ename currObj   = new DalreLor.Ename();
                currObj                 = bars[index];

                // Writing and rebuilding happen only when the selection differs from the stored
                // object, so picking the current entry again changes nothing.
                if (!currObj.Equals(mainObj))
                {
                    DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "OBJ" }, currObj);
                    ath_bar_attach_defaults();
                }
            }

            else if (key == "main_from_axis")
            {
                // The orientation keys are stored as plain strings. ath_bar_attach_defaults and
                // ath_bar_attach_image recognise "AXIS", "VER" and "HOR" for the main profile.
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" }, "AXIS");
                ath_bar_attach_defaults();
            }

            else if (key == "main_vertikal")
            {
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" }, "VER");
                ath_bar_attach_defaults();
            }

            else if (key == "main_horizontal")
            {
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" }, "HOR");
                ath_bar_attach_defaults();
            }

            else if (key == "glazing")
            {
                // The glazing combo is filled in the same order as the glazs array, so the index
                // addresses glazs directly.
                int index               = cb_glazing.SelectedIndex;
                DalreLor.Ename currObj   = new DalreLor.Ename();
                currObj                 = glazs[index];

                if (!currObj.Equals(mainObj))
                {
                    // The chosen glazing profile is stored under GLAZING/OBJ, and the rebuild
                    // selects it in the combo box and enables the plane angle radios to match it.
                    DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "OBJ" }, currObj);
                    ath_bar_attach_defaults();
                }
            }

            else if (key == "glazing_from_axis")
            {
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" }, "AXIS");
                ath_bar_attach_defaults();
            }

            else if (key == "glazing_from_gl")
            {
                // Glazing orientation accepts "AXIS", "GLAZING" and "VER". "GLAZING" is also the
                // value used when none is stored.
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" }, "GLAZING");
                ath_bar_attach_defaults();
            }

            else if (key == "glazing_vertikal")
            {
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" }, "VER");
                ath_bar_attach_defaults();
            }

            else if (key == "planang_from_axis")
            {
                // Storing null removes the explicit zero. ath_bar_attach_defaults then reads
                // PLANANG with a start value of -1, and any value other than 0 checks "von
                // Hauptachse".
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "PLANANG" }, null);
                ath_bar_attach_defaults();
            }

            else if (key == "planang_not")
            {
                // 0 is the only PLANANG value that ath_bar_attach_defaults shows as "kein".
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "PLANANG" }, 0);
                ath_bar_attach_defaults();
            }
        }

        /// <summary>
        /// Loads the *BAR_ATTACH* settings, fills in fallbacks, writes them back, and then makes
        /// every control match them before redrawing the preview. The running flag is set for the
        /// whole method, so the control events it raises are ignored.
        /// </summary>
        private void ath_bar_attach_defaults()
        {
            m_defaults_is_running = true;

            DalreLor.Ename[] bars        = new DalreLor.Ename[] { };
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "PROFILES", "MAIN" },    ref bars);
            DalreLor.Ename   mainObj     = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "MAIN", "OBJ" },         ref mainObj);

            bool            first       = false;
            int             first_index = -1;
            // Finds the stored main object in the profile list. With duplicates, the last matching
            // position wins.
            for (int i = 0; i < bars.Length; i++)
            {
                if (bars[i].Equals(mainObj))
                {
                    first             = true;
                    first_index       = i;
                }
            }

            // A stored object that is not in a non-empty list is replaced by the first entry. For
            // example, with three bars and no match, mainObj becomes bars[0] and first_index 0.
            // With an empty list the stored object is kept and first_index stays -1, so no combo
            // entry is selected.
            if (bars.Length > 0 && !first)
            {
                mainObj                 = bars[0];
                first_index               = 0;
            }

            DalreLor.Ename[] glazs       = new DalreLor.Ename[] { };
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "PROFILES", "GLAZING" }, ref glazs);
            DalreLor.Ename   glazObj     = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "OBJ" },      ref glazObj);

            first                       = false;
            int             glaz_index  = -1;
            // Same lookup and first-entry fallback as for the main list, giving glaz_index.
            for (int i = 0; i < glazs.Length; i++)
            {
                if (glazs[i].Equals(glazObj))
                {
                    first             = true;
                    glaz_index        = i;
                }
            }

            if (glazs.Length > 0 && !first)
            {
                glazObj                 = glazs[0];
                glaz_index              = 0;
            }

            string mainOrient           = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" },      ref mainOrient);
            // An empty main orientation falls back to "AXIS", and an empty glazing orientation to
            // "GLAZING", so both radio groups below always have a value to show.
            if (mainOrient.Length == 0) mainOrient = "AXIS";

            string glazOrient           = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" },   ref glazOrient);
            if (glazOrient.Length == 0) glazOrient = "GLAZING";

            // -1 is the start value before the lookup. Only 0 later selects "kein", so a missing
            // entry shows "von Hauptachse".
            int glazPlanang             = -1;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "PLANANG" },  ref glazPlanang);

            // The resolved objects and orientations are written back, so ath_bar_attach_image,
            // which reads the configuration itself, sees the same fallbacks chosen here. Null
            // objects are not written.
            if (glazObj != null)
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "OBJ" }, glazObj);
            if (mainObj != null)
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "OBJ" }, mainObj);
            // Both orientation strings are non-empty at this point because of the fallbacks above,
            // so both are written.
            if (mainOrient.Length > 0)
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" }, mainOrient);
            if (mainOrient.Length > 0)
                DalreLor.Main.cfgSet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" }, glazOrient);

            // Clearing and refilling happen while the running flag is set, so the resulting index
            // changes do not reach ath_bar_attach_action.
            cb_main.Items.Clear();
            foreach (DalreLor.Ename ename in bars)
            {
                // Fill combobox
                DalreLor.DtaFilePointer fp   = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, ename);
                // The label comes first from lobjLabel. If that resolves to an empty text, the
                // object's "NAME" is used. Entries whose text is still empty are added empty, so
                // the combo indices match the bars array.
                string bez                  = DalreLor.Main.lobjLabel(ename, "-1");
                bez = DalreLor.Main.bezGet(bez);
                if (bez.Length == 0)
                {
                    fp.get("NAME", ref bez);
                    bez = DalreLor.Main.bezGet(bez);
                }
                cb_main.Items.Add(bez);
                DalreLor.DtaFilePointer.close(ref fp);
            }
            // A selection is made only when a list position was found or fell back to 0. With an
            // empty list the combo stays unselected.
            if (mainObj      != null &&
                first_index != -1)
                cb_main.SelectedIndex   = first_index;

            cb_glazing.Items.Clear();
            foreach (DalreLor.Ename ename in glazs)
            {
                // Fill combobox
                DalreLor.DtaFilePointer fp   = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, ename);
                // Same labelling as for the main list. Empty labels are added too, so combo
                // indices stay aligned with glazs.
                string bez                  = DalreLor.Main.lobjLabel(ename, "-1");
                bez = DalreLor.Main.bezGet(bez);
                if (bez.Length == 0)
                {
                    fp.get("NAME", ref bez);
                    bez = DalreLor.Main.bezGet(bez);
                }
                cb_glazing.Items.Add(bez);
                DalreLor.DtaFilePointer.close(ref fp);
            }
            if (glazObj     != null &&
                glaz_index != -1)
                cb_glazing.SelectedIndex = glaz_index;
            cb_glazing.Enabled = glazObj != null;

            if (mainObj != null)
            {
                cb_main.Enabled                     = true;
                radio_main_from_axis.Enabled        = true;
                radio_main_vertikal.Enabled         = true;
                radio_main_horizontal.Enabled       = true;
            }
            else
            {
                cb_main.Enabled                     = false;
                radio_main_from_axis.Enabled        = false;
                radio_main_vertikal.Enabled         = false;
                radio_main_horizontal.Enabled       = false;
            }
            // An orientation string outside the listed values leaves the radios as they were.
            if (mainOrient == "AXIS")
            {
                radio_main_from_axis.Checked        = true;
                radio_main_vertikal.Checked         = false;
                radio_main_horizontal.Checked       = false;
            }
            else if (mainOrient == "VER")
            {
                radio_main_from_axis.Checked        = false;
                radio_main_vertikal.Checked         = true;
                radio_main_horizontal.Checked       = false;
            }
            else if (mainOrient == "HOR")
            {
                radio_main_from_axis.Checked        = false;
                radio_main_vertikal.Checked         = false;
                radio_main_horizontal.Checked       = true;
            }

            if (glazObj != null)
            {
                cb_glazing.Enabled                  = true;
                radio_glazing_from_axis.Enabled     = true;
                radio_glazing_vertikal.Enabled      = true;
                radio_glazing_from_gl.Enabled       = true;
                radio_planang_from_axis.Enabled     = true;
                radio_planang_not.Enabled           = true;
            }
            else
            {
                cb_glazing.Enabled                  = false;
                radio_glazing_from_axis.Enabled     = false;
                radio_glazing_vertikal.Enabled      = false;
                radio_glazing_from_gl.Enabled       = false;
                radio_planang_from_axis.Enabled     = false;
                radio_planang_not.Enabled           = false;
            }
            // The glazing radios follow the same pattern. Only "AXIS", "GLAZING" and "VER" change
            // them.
            if (glazOrient == "AXIS")
            {
                radio_glazing_from_axis.Checked     = true;
                radio_glazing_from_gl.Checked       = false;
                radio_glazing_vertikal.Checked      = false;
            }
            else if (glazOrient == "GLAZING")
            {
                radio_glazing_from_axis.Checked     = false;
                radio_glazing_from_gl.Checked       = true;
                radio_glazing_vertikal.Checked      = false;
            }
            else if (glazOrient == "VER")
            {
                radio_glazing_from_axis.Checked     = false;
                radio_glazing_from_gl.Checked       = false;
                radio_glazing_vertikal.Checked      = true;
            }

            if (glazObj != null)
            {
                DalreLor.DtaFilePointer fpBar        = null;
                fpBar                               = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, glazObj);

                // The plane angle radios are active only when barPlanangp reports it for the
                // glazing object. Otherwise "kein" is forced and both radios are disabled. This
                // overrides the enabled state set just above.
                if (DalreLor.Main.barPlanangp(fpBar))
                {
                    // Both radios are cleared first, then exactly one is checked. PLANANG 0
                    // selects "kein", and any other value, including the -1 start value, selects
                    // "von Hauptachse".
                    radio_planang_not.Checked           = false;
                    radio_planang_from_axis.Checked     = false;
                    if (glazPlanang == 0)
                        radio_planang_not.Checked           = true;
                    else
                        radio_planang_from_axis.Checked     = true;
                    radio_planang_not.Enabled           = true;
                    radio_planang_from_axis.Enabled     = true;
                }
                else
                {
                    radio_planang_not.Checked = true;
                    radio_planang_from_axis.Checked     = false;
                    radio_planang_not.Enabled           = false;
                    radio_planang_from_axis.Enabled     = false;
                }

                DalreLor.DtaFilePointer.close(ref fpBar);
            }

            // The preview is redrawn only when there is something to draw. With neither object,
            // the previous image stays on screen.
            if (mainObj != null ||
                glazObj != null)
                ath_bar_attach_image();

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Collects placement matrices for the glazing slots of a bar object by walking its "BT"
        /// directory. An entry counts if its TYPE is "AXIS" and its CONS value is missing or
        /// "GLAZING"; it then adds mtx0 times its MTX. An entry with an XREF is followed
        /// recursively with mtx0 times its MTX as the new base. A null object gives an empty array.
        /// </summary>
        public DalreLor.Matrix3d[] ath_bar_glazing_mtx(DalreLor.Ename ename_obj, DalreLor.Matrix3d mtx0)
        {
            DalreLor.Matrix3d[] mx = new DalreLor.Matrix3d[] { };

            if (ename_obj != null)
            {
                DalreLor.DtaFilePointer fp   = new DalreLor.DtaFilePointer();
                fp                          = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, ename_obj);

                DalreLor.DataKey key         = new DalreLor.DataKey();
                key.set("BT");
                // Each dir element is an entry key under "BT". The three keys GEN, MTX and XREF
                // are read under that entry.
                object[] dir                = DalreLor.Main.lobjDir(fp, key);
                for (int j = 0; j < dir.Length; j++)
                {
                    key.set(new object[] { "BT", dir[j], "GEN" });
                    DalreLor.DataItem gen_item   = fp.get(key);
                    // A missing GEN item is replaced by an empty one, so the TYPE and CONS lookups
                    // below simply find nothing.
                    if (gen_item == null) gen_item = new DalreLor.DataItem();

                    string typ_val              = "";
                    gen_item.get("TYPE", ref typ_val);

                    bool consTerm               = false;

                    // Check if inlay is indirectly connected to glazing
                    string cons_val             = "";
                    // Because get returns false when CONS is absent, a missing CONS counts the
                    // same as "GLAZING".
                    if (!gen_item.get("CONS", ref cons_val) || cons_val == "GLAZING")
                        consTerm = true;

                    if (gen_item != null)
                    {
                        if (typ_val == "AXIS")
                        {
                            if (consTerm)
                            {
                                DalreLor.Matrix3d mtx    = new DalreLor.Matrix3d();
                                key.set(new object[] { "BT", dir[j], "MTX" });
                                fp.get(key, ref mtx);

                                // Worked example: with mtx0 as identity, an AXIS entry with matrix
                                // Ma appends Ma. An entry with matrix Mb whose XREF object holds
                                // an AXIS entry Mc appends Mb·Mc through the recursion, so the
                                // result is [Ma, Mb·Mc].
                                mx = CplArray.Append(mx, mtx0.multiply(mtx)); // Set new mtx
                            }
                        }
                    }
                    DalreLor.Ename xr = new DalreLor.Ename();
                    key.set(new object[] { "BT", dir[j], "XREF" });
                    // The XREF check runs for every entry, whether or not it was counted above. An
                    // entry can therefore add its own matrix and those of the referenced object.
                    if (fp.get(key, ref xr))
                    {
                        DalreLor.Matrix3d mtx        = new DalreLor.Matrix3d();
                        key.set(new object[] { "BT", dir[j], "MTX" });
                        fp.get(key, ref mtx);

                        mx                          = CplArray.Append(mx, ath_bar_glazing_mtx(xr, mtx0.multiply(mtx)));
                    }
                }
                DalreLor.DtaFilePointer.close(ref fp);
            }
            return mx;
        }

        /// <summary>
        /// Redraws the preview from the stored configuration. The main profile is drawn once with a
        /// rotation chosen by its orientation. The glazing profile is drawn once per slot matrix
        /// found in the main object, and a reference line is added before the view is zoomed to
        /// fit.
        /// </summary>
        public void ath_bar_attach_image()
        {
            pb_img.gdx().clear();

            DalreLor.Ename mainObj  = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "MAIN", "OBJ" }, ref mainObj);
            DalreLor.Ename glazObj = null;
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "OBJ" }, ref glazObj);

            string mainOrient = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "MAIN", "ORIENT" }, ref mainOrient);
            string glazOrient = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_ATTACH*", "GLAZING", "ORIENT" }, ref glazOrient);

            DalreLor.Matrix3d mtx = new DalreLor.Matrix3d();
            // "AXIS" tilts the main profile by -20 degrees about Z, "VER" leaves it unrotated, and
            // "HOR" turns it by -90 degrees. Any other value keeps the matrix as newly
            // constructed.
            if (mainOrient == "AXIS")
                mtx.setToRotation(DalreLor.Main.gRad(-20), new DalreLor.Vector3d(0, 0, 1), new DalreLor.Point3d(0, 0, 0));
            else if (mainOrient == "VER")
                mtx.setToIdentity();
            else if (mainOrient == "HOR")
                mtx.setToRotation(DalreLor.Main.gRad(-90), new DalreLor.Vector3d(0, 0, 1), new DalreLor.Point3d(0, 0, 0));

            DalreLor.DtaFilePointer fpBar, fpBarParm;
            DalreLor.DataItem barParm;

            if (mainObj != null)
            {
                fpBar               = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, mainObj);
                barParm             = DalreLor.Main.barParm0(fpBar);
                fpBarParm           = DalreLor.DtaFilePointer.open(DalreLor.DtaType.PARM, DalreLor.DtaFilePointer.kReadWrite, barParm);
                // The preview matrix is written into the bar's parameter record before drawing,
                // because image_bar takes the placement from that record.
                fpBarParm.lobjSet("MTX", mtx);

                image_bar(pb_img.gdx(), fpBar, fpBarParm);
                DalreLor.DtaFilePointer.close(ref fpBar);
                DalreLor.DtaFilePointer.close(ref fpBarParm);
            }

            if (glazObj != null)
            {
                DalreLor.Matrix3d[] glazMx   = new DalreLor.Matrix3d[] { };
                // Slot matrices come from the main object, not the glazing object. If mainObj is
                // null the array is empty and no glazing is drawn.
                glazMx                      = ath_bar_glazing_mtx(mainObj, new DalreLor.Matrix3d().setToIdentity());

                foreach (DalreLor.Matrix3d mx in glazMx)
                {
                    DalreLor.Matrix3d barMtx     = new DalreLor.Matrix3d();

                    // "GLAZING" uses the full slot placement combined with the main view matrix,
                    // so the glazing follows the slot's own rotation.
                    if (glazOrient == "GLAZING")
                    {
                        barMtx                      = mtx.multiply(mx);
                    }
                    else if (glazOrient == "AXIS")
                    {
                        // "AXIS" keeps only the translation of the combined placement and applies
                        // the same -20 degree Z tilt used for the main profile in AXIS mode, so
                        // the glazing ignores the slot's rotation.
                        DalreLor.Vector3d mtx_trans  = mtx.multiply(mx).translation();
                        DalreLor.Matrix3d trans      = new DalreLor.Matrix3d();
                        trans                       = trans.setToSRM(new DalreLor.Point3d(1, 1, 1), 0, mtx_trans);
                        DalreLor.Matrix3d rotate     = new DalreLor.Matrix3d();
                        rotate                      = rotate.setToRotation(DalreLor.Main.gRad(-20), DalreLor.Vector3d.kZAxis, DalreLor.Point3d.kOrigin);
                        barMtx                      = trans.multiply(rotate);
                    }
                    else if(glazOrient == "VER")
                    {
                        // "VER" keeps only the translation, with unit scale and zero angle, so the
                        // glazing is placed at the slot without rotation.
                        DalreLor.Vector3d mtx_trans  = mtx.multiply(mx).translation();
                        DalreLor.Matrix3d trans      = new DalreLor.Matrix3d();
                        barMtx                      = trans.setToSRM(new DalreLor.Point3d(1, 1, 1), 0, mtx_trans);
                    }

                    fpBar                       = DalreLor.DtaFilePointer.open(DalreLor.DtaType.LOBJ, DalreLor.DtaFilePointer.kReadWrite, glazObj);
                    barParm                     = DalreLor.Main.barParm0(fpBar);
                    fpBarParm                   = DalreLor.DtaFilePointer.open(DalreLor.DtaType.PARM, DalreLor.DtaFilePointer.kReadWrite, barParm);
                    // The same glazing parameter record is opened again and overwritten with each
                    // slot's matrix before each draw, so every slot gets its own copy of the
                    // glazing in the image.
                    fpBarParm.lobjSet("MTX", barMtx);

                    // Draw
                    image_bar(pb_img.gdx(), fpBar, fpBarParm);
                    DalreLor.DtaFilePointer.close(ref fpBar);
                    DalreLor.DtaFilePointer.close(ref fpBarParm);
                }
            }

            // The extra line is added only when something was drawn. It runs from the origin, 1000
            // units long at 70 degrees, in color index 7.
            if (pb_img.gdx().getDisplayList().Count > 0)
            {
                uint flags                  = 0x0100 | 0x0008;
                DalreLor.VertexArray vl      = new DalreLor.VertexArray(new DalreLor.Vertex(DalreLor.Point3d.kOrigin, DalreLor.Main.polar(DalreLor.Point3d.kOrigin, DalreLor.Main.gRad(70), 1000)));
                DalreLor.Color color         = new DalreLor.Color();
                color.setColorIndex(7);
                pb_img.gdx().imageVl(null, flags, vl, color);
            }

            // Zooming comes last so the extents include the profiles and the added line.
            pb_img.zoomExtents();
        }

        /// <summary>
        /// Draws one bar through gdx_image_bar, built from the object and its parameter record, and
        /// marks the origin with a point in the base color. Nothing is drawn for a null object.
        /// </summary>
        public static void image_bar(Gdx gdx, DalreLor.DtaFilePointer lobj, DalreLor.DtaFilePointer parm)
        {
            if (lobj != null)
            {
                gdx.AddDisplayList(DalreLor.Main.gdx_image_bar(lobj, parm));
                gdx.imagePt(null, GdxBasics.flag_make(Gdx.color.COLOR_BASE), DalreLor.Point3d.kOrigin, null);
            }
        }
    }
}
