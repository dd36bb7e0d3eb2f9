/*
 * Shows and edits the settings for projecting 3D objects, all held in one AttributeMgr created
 * with the key BUILD_PROJECT. DlgInit localizes captions and help texts, then calls defaults(),
 * which reads the stored attributes, fills an empty include list from the collected objects and
 * pushes every value into the controls. Each change handler writes one attribute back, and the
 * include and labeling checkboxes also call defaults() again so counts and enabled states follow
 * the new data. While defaults() runs it sets m_defaults_is_running, and every handler returns at
 * once on that flag, so setting Checked from code never writes back into the store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{       
    public partial class C3dProjectDlg : CplForm
    {
        /// <summary>
        /// Single store for the dialog's state; the handlers write to it and defaults() reads from
        /// it, so the controls are always rebuilt from here rather than the other way round.
        /// </summary>
        private AttributeMgr _c3dProjectData = new AttributeMgr("BUILD_PROJECT");
        private IContainer components;
        private RadioButton fromObjRadio;
        private GroupBox gb1;
        private Label projectTxtLbl;
        private Label projectLbl;
        private Label projectLabelLbl;
        private Label lotTxtLbl;
        private Label lotLbl;
        private Label lotLabelLbl;
        /// <summary>
        /// Count labels for each object category, filled by defaults() from the arrays under
        /// OBJECTS, or blanked when a category has no objects.
        /// </summary>
        private Label nbrBarLbl;
        private GroupBox gb12;
        private Label nbrPanelLbl;
        private Label nbrFrameLbl;
        private Label nbrAthLbl;
        private Label nbrAcadLbl;
        private Label nbrTotalLbl;
        /// <summary>
        /// Category checkboxes; each one adds or removes its key (BAR, PANEL, FRAME, ATH, ACAD) in
        /// the INCLUDE array.
        /// </summary>
        private CheckBox isBarChk;
        private CheckBox isPanelChk;
        private CheckBox isFrameChk;
        private CheckBox isAthChk;
        private CheckBox isAcadChk;
        private Label txtTotalLbl;
        private CheckBox isBarBgrChk;
        private CheckBox isLabelingChk;
        private RadioButton fromPlanRadio;
        private RadioButton isTagRadio;
        private RadioButton isPosRadio;
        private GroupBox gb10;
        private GroupBox gb5;
        private RadioButton isOrigRadio;
        private RadioButton isExplodeRadio;
        private GroupBox gb11;
        private GroupBox gb8;
        private GroupBox gb6;
        private RadioButton isUcsRadio;
        private RadioButton isWcsRadio;
        private RadioButton fromSolidRadio;
        private GroupBox gb7;
        private RadioButton fromBlockRadio;
        //
        public C3dProjectDlg()
        {
            this.InitializeComponent();

            // Set only after all controls exist, so the base form can tell construction apart from
            // later use.
            m_isInitialized = true;            
        }
        public override void DlgInit()
        {
            // The resource key is looked up first; the German text is what is shown when the key
            // yields nothing.
            this.setFormText("ATH_C3D_208", "Projektion 3D-Objekte");

            m_helpTopic = "~_C3D_PROJECT";            
            m_bez = "C3D_PROJECT";
                        
            this.setRscMAP();
            this.setHelpMAP();

            // Must come last, after the resource map has set the captions, because defaults()
            // overwrites some of those label texts, such as projectTxtLbl when no object is
            // chosen.
            this.defaults();
        }
        //
        /// <summary>
        /// setRscMAP
        /// </summary>
        private void setRscMAP()
        {
            // Each entry pairs a control name with a resource key and a fallback caption; upd at
            // the end walks the form's controls and applies these entries by name.
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb1.Name, "ATH_C3D_221", "Auswerten"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.projectTxtLbl.Name, "ATH_DCL_ST3D_181", "Auftrag"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.lotTxtLbl.Name, "ATH_BUILD_033", "Teilauftrag"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb5.Name, "ATH_C3D_209", "Darstellung"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isOrigRadio.Name, "ATH_C3D_210", "Original"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isExplodeRadio.Name, "ATH_C3D_211", "Explosionsdarstellung"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb6.Name, "ATH_C3D_222", "Einfügen"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isUcsRadio.Name, "ATH_C3D_212", "BKS"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isWcsRadio.Name, "ATH_C3D_213", "WKS"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb7.Name, "ATH_C3D_223", "Layer"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.fromSolidRadio.Name, "ATH_C3D_224", "Volumenkörper"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.fromBlockRadio.Name, "ATH_C3D_225", "Block"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb8.Name, "ATH_C3D_106", "Beschriften"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb10.Name, "ATH_C3D_214", "Inhalt"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isPosRadio.Name, "ATH_C3D_168", "Position"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isTagRadio.Name, "ATH_C3D_108", "Kennung"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb11.Name, "ATH_C3D_215", "Ausrichtung"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.fromObjRadio.Name, "ATH_C3D_216", "Objekt"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.fromPlanRadio.Name, "ATH_C3D_217", "Ansicht"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb12.Name, "ATH_C3D_109", "Einbeziehen"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isBarChk.Name, "ATH_C3D_103", "Stäbe"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isPanelChk.Name, "ATH_C3D_104", "Füllungen"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isFrameChk.Name, "ATH_BUILD_045", "Einsatzelemente"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isAthChk.Name, "ATH_C3D_218", "ATHENA-Volumenkörper"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isAcadChk.Name, "ATH_C3D_219", "AutoCAD-Volumenkörper"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isBarBgrChk.Name, "ATH_C3D_220", "Verbindungselemente"));

            // btn_OK, btn_Cancel and btn_Help are inherited from CplForm rather than created in
            // InitializeComponent.
            this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));            

            // Applied once here; entries added to RSC_MAP after this call are not shown until upd
            // runs again.
            this.upd("RSC", this.Controls);
        }
        /// <summary>
        /// setHelpMAP
        /// </summary>
        private void setHelpMAP()
        {
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        /// <summary>
        /// dleg_events
        /// </summary>
        //
        private void isOrigRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler starts with this guard, because defaults() sets Checked on these
            // controls and would otherwise write its own read values straight back.
            if (this.m_defaults_is_running) return;            
            // The value is written without reading isOrigRadio.Checked, so this runs alike whether
            // the button is being checked or unchecked.
            this._c3dProjectData.att_set("EXPLODE", false);
        }

        private void isExplodeRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("EXPLODE", true);
        }

        private void isUcsRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("TARGET", "UCS");
        }

        private void isWcsRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("TARGET", "WCS");
        }

        private void fromSolidRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("LAYER_FROM", "SOLID");
        }

        private void fromBlockRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("LAYER_FROM", "BLOCK");
        }

        private void isLabelingChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            // LABELING may be absent on first use, so a fresh DataItem is made to hold the flag.
            if (labeling == null) labeling = new DataItem();

            // Stored as 1 or 0; defaults() reads the same key back as a bool.
            labeling.set("IS_LABELING", this.isLabelingChk.Checked ? 1 : 0);

            this._c3dProjectData.att_set("LABELING", labeling);

            // Refresh enables or disables isPosRadio, isTagRadio, fromObjRadio and fromPlanRadio
            // from the flag just stored.
            this.defaults();
        }

        private void isPosRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            // No null check: these radios are only enabled when defaults() found a LABELING item
            // with IS_LABELING set, so the item exists whenever a user can click them.
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            labeling.set("CONTENT", "POS");
            this._c3dProjectData.att_set("LABELING", labeling);
        }

        private void isTagRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            labeling.set("CONTENT", "TAG");            
            this._c3dProjectData.att_set("LABELING", labeling);
        }

        private void fromObjRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            labeling.set("ALIGN", "OBJ");
            this._c3dProjectData.att_set("LABELING", labeling);
        }

        private void fromPlanRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            labeling.set("ALIGN", "PLAN");
            this._c3dProjectData.att_set("LABELING", labeling);
        }

        private void isBarChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            // Starts as an empty array so the code below still works when INCLUDE has never been
            // stored.
            string[] include = new string[] {};
            this._c3dProjectData.att_get("INCLUDE", ref include);
            
            if (this.isBarChk.Checked == false)
            {
                // An entry is removed only while more than one remains, so the last included
                // category cannot be switched off. Example: include is BAR and PANEL; unchecking
                // PANEL leaves BAR; unchecking BAR then leaves the list unchanged, and defaults()
                // below ticks the box again.
                if (include.Length > 1) this._c3dProjectData.att_set("INCLUDE", CplArray.Remove(include, "BAR"));
            }
            else 
                this._c3dProjectData.att_set("INCLUDE", CplArray.InsertAt(include, 0, "BAR"));
            
            // Rebuilds counts and totals so nbrTotalLbl reflects the new selection.
            this.defaults();
        }

        private void isPanelChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            string[] include = new string[] { };
            this._c3dProjectData.att_get("INCLUDE", ref include);

            if (this.isPanelChk.Checked == false)
            {
                if (include.Length > 1) this._c3dProjectData.att_set("INCLUDE", CplArray.Remove(include, "PANEL"));
            }
            else
                this._c3dProjectData.att_set("INCLUDE", CplArray.InsertAt(include, 0, "PANEL"));

            this.defaults();
        }

        private void isFrameChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            string[] include = new string[] { };
            this._c3dProjectData.att_get("INCLUDE", ref include);

            if (this.isFrameChk.Checked == false)
            {
                if (include.Length > 1) this._c3dProjectData.att_set("INCLUDE", CplArray.Remove(include, "FRAME"));
            }
            else
                this._c3dProjectData.att_set("INCLUDE", CplArray.InsertAt(include, 0, "FRAME"));

            this.defaults();
        }

        private void isAthChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            string[] include = new string[] { };
            this._c3dProjectData.att_get("INCLUDE", ref include);

            if (this.isAthChk.Checked == false)
            {
                if (include.Length > 1) this._c3dProjectData.att_set("INCLUDE", CplArray.Remove(include, "ATH"));
            }
            else
                this._c3dProjectData.att_set("INCLUDE", CplArray.InsertAt(include, 0, "ATH"));

            this.defaults();
        }

        private void isAcadChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            string[] include = new string[] { };
            this._c3dProjectData.att_get("INCLUDE", ref include);

            if (this.isAcadChk.Checked == false)
            {
                if (include.Length > 1) this._c3dProjectData.att_set("INCLUDE", CplArray.Remove(include, "ACAD"));
            }
            else
                this._c3dProjectData.att_set("INCLUDE", CplArray.InsertAt(include, 0, "ACAD"));

            this.defaults();
        }
        /// <summary>
        /// Only changes the connecting-elements flag; defaults() keeps this box disabled unless BAR
        /// is included.
        /// </summary>
        private void isBarBgrChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running) return;
            this._c3dProjectData.att_set("IS_BAR_BGR", this.isBarBgrChk.Checked ? true : false);
        }
        /// <summary>
        /// defaults
        /// </summary>
        private void defaults()
        {
            // Raised first so every Checked assignment below is ignored by the handlers.
            this.m_defaults_is_running = true;
            
            /*
            * STANDARDWERTE
            */ 
            Ename loc_obj = new Ename();
            // BUILD holds the chosen object; an empty value means nothing was chosen, which drives
            // the project labels and the UCS/WCS enabling below.
            this._c3dProjectData.att_get("BUILD", ref loc_obj);

            /*
            * INCLUDE 
            */
            string[] include = new string[] { };
            this._c3dProjectData.att_get("INCLUDE", ref include);
            
            DataItem objects = this._c3dProjectData.att_get("OBJECTS");
            // An empty include list means no choice has been made yet, so every category key
            // present under OBJECTS is taken as included.
            if (include.Length == 0)
            {
                object[] keys = new object[] { };
                // getKeyList fills keys by reference and returns whether it succeeded; on failure
                // include stays empty.
                if (objects != null && objects.getKeyList(ref keys)) 
                    include = Array.ConvertAll(keys, x => x.ToString());                  
            }

            // assoc -> attribute
            Ename loc_obj_pre = new Ename();
            // Reads the same BUILD attribute as loc_obj above; this copy is the one used to enable
            // the UCS/WCS radios.
            this._c3dProjectData.att_get("BUILD", ref loc_obj_pre);
            // Writes the possibly filled list back, so the include handlers later read a non-empty
            // array.
            this._c3dProjectData.att_set("INCLUDE", include);
            //
                     
            /*
            * GET LOT 
            */ 
            if (Ename.isNullOrEmpty(loc_obj) == false)
            {
                // Resolves the project that owns the chosen object; the result may itself be
                // empty.
                Ename project = Main.buildObjProject(loc_obj);
                DtaFilePointer fptr = new DtaFilePointer();
                if (Ename.isNullOrEmpty(project) == false)
                {
                    // The file pointer is opened and closed within this block, so no handle
                    // outlives the call.
                    fptr = DtaFilePointer.open(DtaType.AUFTRAG, DtaFilePointer.kReadWrite, project, null);
                    string pName = "";
                    fptr.lobjGet("NAME", ref pName);
                    this.projectLbl.Text = pName;
                    string pLabel = "";
                    fptr.lobjGet("LABEL", ref pLabel);
                    // The stored label is a key that bezGet turns into display text.
                    this.projectLabelLbl.Text = Main.bezGet(pLabel);
                    DtaFilePointer.close(ref fptr);
                }

                // When the chosen object is the project itself there is no sub-order, so the lot
                // row, caption included, is blanked.
                if (loc_obj.Equals(project))
                {
                    this.lotTxtLbl.Text = "";       
                    this.lotLbl.Text = "";
                    this.lotLabelLbl.Text = "";
                }
                else
                {
                    // Otherwise the chosen object is treated as the sub-order and its name and
                    // label are read the same way.
                    fptr = DtaFilePointer.open(DtaType.AUFTRAG, DtaFilePointer.kReadWrite, loc_obj, null);
                    string lName = "";
                    fptr.get("NAME", ref lName);
                    this.lotLbl.Text = lName;
                    string lLabel = "";
                    fptr.get("LABEL", ref lLabel);
                    this.lotLabelLbl.Text = Main.bezGet(lLabel);
                    DtaFilePointer.close(ref fptr);
                }
            }
            else
            {
                // With no object chosen, the first caption becomes a prompt and all other project
                // and lot texts are blanked.
                this.projectTxtLbl.Text = Main.msgGet("", "Objektwahl");
                this.projectLbl.Text = "";       
                this.projectLabelLbl.Text = "";
                this.lotTxtLbl.Text = "";       
                this.lotLbl.Text = "";
                this.lotLabelLbl.Text = "";
            }
            //
             
            /* 
            * CMD SETTINGS 
            */ 
             
            // explode            
            bool explode = false;            
            // A missing EXPLODE leaves the default false, which selects Original.
            this._c3dProjectData.att_get("EXPLODE", ref explode);
            if (explode)
                this.isExplodeRadio.Checked = true;                
            else
                this.isOrigRadio.Checked = true;

            // target
            string target = "";            
            this._c3dProjectData.att_get("TARGET", ref target);
            // Only the exact value WCS selects World; anything else, including missing, falls back
            // to UCS.
            if (target=="WCS")
                this.isWcsRadio.Checked = true;
            else
                this.isUcsRadio.Checked = true;

            // Both placement radios are usable only while no object is set under BUILD.
            this.isUcsRadio.Enabled = Ename.isNullOrEmpty(loc_obj_pre);
            this.isWcsRadio.Enabled = Ename.isNullOrEmpty(loc_obj_pre);

            // layer from
            string layer_from = "";            
            this._c3dProjectData.att_get("LAYER_FROM", ref layer_from);
            // Only SOLID selects the solid option; any other or missing value selects Block.
            if (layer_from == "SOLID")
                this.fromSolidRadio.Checked = true;                
            else
                this.fromBlockRadio.Checked = true;

            // labeling
            DataItem labeling = this._c3dProjectData.att_get("LABELING");
            bool is_labeling = false;
            // With no LABELING item, labeling counts as off and the four dependent radios are
            // disabled.
            if (labeling != null) labeling.get("IS_LABELING", ref is_labeling);

            this.isLabelingChk.Checked = is_labeling;
            this.isPosRadio.Enabled = is_labeling;
            this.isTagRadio.Enabled = is_labeling;
            this.fromObjRadio.Enabled = is_labeling;
            this.fromPlanRadio.Enabled = is_labeling;

            string content = "";
            if (labeling != null) labeling.get("CONTENT", ref content);
            // Missing or unknown CONTENT selects Kennung; only POS selects Position.
            if (content == "POS")
                this.isPosRadio.Checked = true;
            else
                this.isTagRadio.Checked = true;
                 
            string align = "";
            if (labeling != null) labeling.get("ALIGN", ref align);
            // Missing or unknown ALIGN selects Ansicht; only OBJ selects Objekt.
            if (align == "OBJ")
                this.fromObjRadio.Checked = true;
            else
                this.fromPlanRadio.Checked = true;
            //
           
            /*
            * GET NBR
            */
            int total = 0;
            // total counts every collected object; totalSelected counts only those whose category
            // key is in include.
            int totalSelected = 0;

            Ename[] objects_bar = new Ename[] { };
            // A missing OBJECTS item or key leaves the array empty, so the count is zero and the
            // row is disabled.
            if (objects != null) objects.get("BAR", ref objects_bar);
            int nbr = objects_bar.Length;
            total += nbr;                      
            // The same sum is repeated for each category below. Example: 3 bars and 2 panels with
            // include holding only BAR gives total 5 and totalSelected 3.
            totalSelected = CplArray.Contains(include, "BAR") ? totalSelected + nbr : totalSelected;            
            if (nbr>0)
            {
                this.nbrBarLbl.Text = nbr.ToString();
                this.isBarBgrChk.Enabled = true;
                this.isBarChk.Checked = CplArray.Contains(include, "BAR") ? true : false;
                // The connecting-elements option only makes sense for included bars, so it follows
                // the BAR membership.
                this.isBarBgrChk.Enabled = CplArray.Contains(include, "BAR") ? true : false;
                bool is_bar_bgr = false;
                // Read only when bars exist; otherwise the checkbox keeps its last Checked value
                // but stays disabled.
                this._c3dProjectData.att_get("IS_BAR_BGR", ref is_bar_bgr);
                this.isBarBgrChk.Checked = is_bar_bgr;
            }
            else
            {
                this.nbrBarLbl.Text = "";
                this.isBarChk.Enabled=false;
                this.isBarBgrChk.Enabled = false;

            }

            Ename[] objects_panel = new Ename[] { };
            if (objects != null) objects.get("PANEL", ref objects_panel);
            nbr = objects_panel.Length;
            total += nbr;
            totalSelected = CplArray.Contains(include, "PANEL") ? totalSelected + nbr : totalSelected;
            // Same pattern as bars: show the count, enable the box and tick it from include, or
            // blank and disable the row when there are none.
            if (0<nbr)
            {
                this.nbrPanelLbl.Text = nbr.ToString();
                this.isPanelChk.Enabled = true;
                this.isPanelChk.Checked = CplArray.Contains(include, "PANEL") ? true : false;
            }
            else
            {
                this.nbrPanelLbl.Text = "";
                this.isPanelChk.Enabled=false;
            }
                    
            Ename[] objects_frame = new Ename[] { };
            if (objects != null) objects.get("FRAME", ref objects_frame);
            nbr = objects_frame.Length;
            total += nbr;
            totalSelected = CplArray.Contains(include, "FRAME") ? totalSelected + nbr : totalSelected;
            if (0 < nbr)
            {
                this.nbrFrameLbl.Text = nbr.ToString();
                this.isFrameChk.Enabled = true;
                this.isFrameChk.Checked = CplArray.Contains(include, "FRAME") ? true : false;
            }
            else
            {
                this.nbrFrameLbl.Text = "";
                this.isFrameChk.Enabled=false;
            }

            Ename[] objects_ath = new Ename[] { };
            if (objects != null) objects.get("ATH", ref objects_ath);
            nbr = objects_ath.Length;
            total += nbr;
            totalSelected = CplArray.Contains(include, "ATH") ? totalSelected + nbr : totalSelected;
            if (0 < nbr)
            {
                this.nbrAthLbl.Text = nbr.ToString();
                this.isAthChk.Enabled = true;
                this.isAthChk.Checked = CplArray.Contains(include, "ATH") ? true : false;
            }
            else
            {
                this.nbrAthLbl.Text = "";
                this.isAthChk.Enabled=false;
            }
                    
            Ename[] objects_acad = new Ename[] { };
            if (objects != null) objects.get("ACAD", ref objects_acad);
            nbr = objects_acad.Length;
            total += nbr;
            totalSelected = CplArray.Contains(include, "ACAD") ? totalSelected + nbr : totalSelected;
            if (0 < nbr)
            {
                this.nbrAcadLbl.Text = nbr.ToString();
                this.isAcadChk.Enabled = true;
                this.isAcadChk.Checked = CplArray.Contains(include, "ACAD") ? true : false;
            }
            else
            {
                this.nbrAcadLbl.Text = "";
                this.isAcadChk.Enabled = false;
            }
            // With the example above this shows 3, and the next line shows the localized word for
            // of followed by 5.
            this.nbrTotalLbl.Text = totalSelected.ToString();            
            // The flag is cleared after this; there is no try/finally, so an exception before then
            // leaves it set and every handler keeps returning early.
            this.txtTotalLbl.Text = Main.msgGet("", "von") + " " + total.ToString();
            //
            
            this.m_defaults_is_running = false;
        }
        //
    }
}
