/*
 * Runs a tabbed dialog for picking a profiled sheet from a configuration catalogue and for setting
 * how it is drawn, coated, filtered and stored. All choices live in one static attribute store
 * keyed "FSHEET". The tab refresh routines read that store, and the event handlers write one
 * setting to it and then call the shared preview refresh and, where needed, a tab refresh. The
 * catalogue is walked recursively into a tree view, with two maps linking each node to its
 * catalogue path and back, and the selected path is kept as the STACK attribute. While the refresh
 * routines set controls they raise m_defaults_is_running, so the handlers ignore those
 * programmatic changes.
 */
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dialog form built on CplForm. DlgInit fills it, and the tab it opens with follows the stored
    /// MODE attribute.
    /// </summary>
    public class FSheetDlg : CplForm
    {
        /// <summary>
        /// Static, so it is shared by every instance and by the static helpers below; a choice made
        /// here is what image, sStore and sCbFill see when another form calls them.
        /// </summary>
        private static AttributeMgr _fsheetData = new AttributeMgr("FSHEET");
        /// <summary>
        /// Maps each tree node to its catalogue path without the first element; objTv_AfterSelect
        /// and getPath use it to turn a selection into the STACK attribute.
        /// </summary>
        private CplMap_Unsorted<TreeNode, string[]> _mapTreeNodeCfgPath = new CplMap_Unsorted<TreeNode, string[]>();
        /// <summary>
        /// Inverse of the map above, used to find and select the node for a stored STACK. Both maps
        /// must be emptied together whenever the tree is rebuilt.
        /// </summary>
        private CplMap_Unsorted<string[], TreeNode> _mapInvCfgPathTreeNode = new CplMap_Unsorted<string[], TreeNode>();
        /// <summary>
        /// Release filter read when the Bereiche tab becomes current; compared with _relOnTabNew to
        /// decide whether returning to Eigenschaften needs a tree rebuild.
        /// </summary>
        private string _relOnTabOld;
        /// <summary>
        /// Release filter read when any other tab becomes current; it differs from _relOnTabOld
        /// only if the Bereiche tab changed it in between.
        /// </summary>
        private string _relOnTabNew;
        /// <summary>
        /// Order-only flag captured on entering Bereiche, the counterpart of _relOnTabOld.
        /// </summary>
        private bool _orderModeOld;
        /// <summary>
        /// Order-only flag captured on entering any other tab, the counterpart of _relOnTabNew.
        /// </summary>
        private bool _orderModeNew;

        /// <summary>
        /// Sets m_isInitialized only after the designer controls exist; catalogue data and stored
        /// values are loaded later by DlgInit.
        /// </summary>
        public FSheetDlg()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        /// <summary>
        /// Prepares the dialog in a fixed order: resources, tooltips and help first, then the
        /// release filter and order-only flag, then the catalogue tree, the gap field's edit
        /// settings and last refreshForm. The filter defaults to "F" and the flag to false when no
        /// config value exists. Old and New copies start equal, so the first visit to the
        /// Eigenschaften tab does not rebuild the tree.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_FSHEET_004", "Profilblech");
            m_helpTopic = "~_TRAPEZ";
            m_bez = "TRAPEZ";

            setRscMAP();
            setTooltipMAP();
            setHelpMAP();
            
            string relOn = "F";
            DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref relOn);
            _relOnTabOld = _relOnTabNew = relOn;

            bool orderMode = false;
            DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref orderMode);
            _orderModeOld = _orderModeNew = orderMode;

            // Both maps are emptied before createTree, so lookups only ever find nodes of the tree
            // about to be built.
            _mapTreeNodeCfgPath.Clear();
            _mapInvCfgPathTreeNode.Clear();
            createTree(null, new string[] { "*ATH_TRAPEZ*" });
            // The gap box takes a floating value with 2 decimals and millimetres as base unit; the
            // display unit is left undefined.
            cplEditProp prop = new cplEditProp();
            prop.format = (lFormat)getFormat();
            prop.type = cplTextBox.type.kFloat;
            prop.prec = 2;
            prop.flag = 0x41;
            prop.baseUnits = lUnit.kUNIT_MM;
            prop.dispUnits = lUnit.UNDEF;
            gapTb.setEditFlags(prop);
            // Comes last because partDefaults, reached through it, selects the STACK node in the
            // tree built above.
            refreshForm();
        }

        /// <summary>
        /// Redraws the preview, then shows the tab named by the stored MODE attribute and runs that
        /// tab's refresh. A missing or empty MODE counts as PART; a value matching none of the four
        /// leaves the current tab and refreshes only the preview.
        /// </summary>
        private void refreshForm()
        {
            defaults0();
            imgDp.zoomExtents();
            string mode = "";
            _fsheetData.att_get("MODE", ref mode);
            if(mode == "PART" || mode == "")
            {
                TabCtrl.SelectedTab = partTab;
                partDefaults();
            }
            else if(mode == "SURFACE")
            {
                TabCtrl.SelectedTab = surfaceTab;
                surfaceDefaults();
            }
            else if (mode == "RELEASE")
            {
                TabCtrl.SelectedTab = relTab;
                releaseDefaults();
            }
            else if (mode == "ADMIN")
            {
                TabCtrl.SelectedTab = adminTab;
                adminDefaults();
            }
        }

        /// <summary>
        /// Registers the resource key and German fallback text for each labelled control by its
        /// Name, then hands the whole map to upd with "RSC" for the form's controls.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_BLCH_007", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(axisChk.Name, "ATH_DCL_BLCH_074", "Achsen"));
            RSC_MAP.Add(new CtrlResourceItem(coatlineChk.Name, "ATH_COAT_014", "Beschichtungslinie"));
            RSC_MAP.Add(new CtrlResourceItem(KRadio.Name, "ATH_DCL_BLCH_008", "Kontur"));
            RSC_MAP.Add(new CtrlResourceItem(LRadio.Name, "ATH_FSHEET_003", "Gefüllt"));
            RSC_MAP.Add(new CtrlResourceItem(SRadio.Name, "ATH_DCL_BLCH_009", "Schraffiert"));
            RSC_MAP.Add(new CtrlResourceItem(isHatch2Chk.Name, "ATH_FSHEET_002", "Dämmschicht schraffiert"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(partTab.Name, "ATH_DCL_BLCH_002", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_BLCH_054", "Auswahl"));
            RSC_MAP.Add(new CtrlResourceItem(dLbl.Name, "ATH_DCL_BLCH_058", "Höhe"));
            RSC_MAP.Add(new CtrlResourceItem(sLbl.Name, "ATH_DCL_BLCH_059", "Blechdicke"));
            RSC_MAP.Add(new CtrlResourceItem(gapLbl.Name, "ATH_CS_FSHEET_003", "Abstand"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_BLCH_060", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(segTxtLbl.Name, "ATH_DCL_BLCH_061", "Teilung"));
            RSC_MAP.Add(new CtrlResourceItem(matTxtLbl.Name, "ATH_DCL_BLCH_005", "Material"));
            RSC_MAP.Add(new CtrlResourceItem(gTxtLbl.Name, "ATH_DCL_BLCH_062", "Gewicht"));
            RSC_MAP.Add(new CtrlResourceItem(objOrderBtn.Name, "ATH_DCL_BLCH_014", "Artikel..."));

            RSC_MAP.Add(new CtrlResourceItem(surfaceTab.Name, "ATH_DCL_BLCH_194", "Beschichtung"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_FSHEET_001", "Oberflaeche"));

            RSC_MAP.Add(new CtrlResourceItem(relTab.Name, "ATH_CS_FSHEET_001", "Bereiche"));
            RSC_MAP.Add(new CtrlResourceItem(isOrderChk.Name, "ATH_CS_FSHEET_002", "nur Artikel"));

            RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_DCL_BGR_219", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_DCL_ST3D_411", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_DCL_ST3D_412", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "ATH_DCL_BGR_003", "Holen"));
            RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "ATH_DCL_BGR_004", "Speichern"));
            RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "ATH_DCL_ST3D_075", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "ATH_MFC_MAT_019", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "ATH_HLBZ_060", "Vorgabe entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_DCL_BLCH_156", "Reset"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Tooltips are keyed by fixed names rather than by the Name of the button fields, and are
        /// applied through upd with "TT".
        /// </summary>
        private void setTooltipMAP()
        {
            TT_MAP.Add(new CtrlResourceItem("btn_layer", "ATH_DCL_BLCH_011", "Layer"));
            TT_MAP.Add(new CtrlResourceItem("btn_hatch", "ATH_DCL_BLCH_012", "Schraffur"));
            TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "ATH_DCL_BLCH_013", "Beschriftung"));

            upd("TT", Controls);
        }

        /// <summary>
        /// Help texts for OK, Cancel and Help; unlike the two maps above, no upd call follows them
        /// here.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// The favourites control's restore button reloads the whole form from the stored
        /// attributes.
        /// </summary>
        private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
        {
            refreshForm();
        }

        /// <summary>
        /// Tag holds the link set by defaults0, or an empty string when there is none. The link is
        /// opened only when it is non-empty and check_Connection accepts it, and nothing happens
        /// while a refresh is setting controls.
        /// </summary>
        private void linkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_defaults_is_running) return;
            string link = linkLbl.Tag.ToString();
            if (link.Length > 0 && DalreLor.Main.check_Connection(link))
            {
                System.Diagnostics.Process.Start(link);
            }
        }

        /// <summary>
        /// Each display option handler writes one attribute and calls defaults0, which redraws the
        /// preview from the stored values; the guard keeps defaults0's own assignments to these
        /// controls from writing back.
        /// </summary>
        private void axisChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("AXIS", axisChk.Checked);
            defaults0();
        }

        private void coatlineChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("COATLINE", coatlineChk.Checked);
            defaults0();
        }

        /// <summary>
        /// Stores K under DRAW; defaults0 then checks whichever of the three radio buttons matches
        /// the stored letter.
        /// </summary>
        private void KRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("DRAW", "K");
            defaults0();
        }

        private void SRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("DRAW", "S");
            defaults0();
        }

        private void LRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("DRAW", "L");
            defaults0();
        }

        private void isHatch2Chk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _fsheetData.att_set("IS_HATCH2", isHatch2Chk.Checked);
            defaults0();
        }

        /// <summary>
        /// The layer, hatch and text buttons each open their own editor for FSHEET, and only a true
        /// result triggers a preview refresh.
        /// </summary>
        private void layerBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if(layerBtn.openDlg("FSHEET"))
            {
                defaults0();
            }
        }

        private void hatchBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if (hatchBtn.openDlg("FSHEET"))
            {
                defaults0();
            }
        }

        /// <summary>
        /// The text editor works on the values from gen_from_cfg(false), and its result goes back
        /// through gen_to_cfg(data, false) only when openDlg returns true.
        /// </summary>
        private void txtgenBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem data = _fsheetData.gen_from_cfg(false);
            if (txtgenBtn.openDlg("FSHEET", ref data))
            {
                _fsheetData.gen_to_cfg(data, false);
                defaults0();
            }
        }

        /// <summary>
        /// Reads the release filter and order flag into New when another tab becomes current and
        /// into Old when Bereiche does. On reaching Eigenschaften the two pairs therefore differ
        /// only if Bereiche changed a setting, and only then is the tree rebuilt. Each branch
        /// stores the tab as MODE so refreshForm reopens it later.
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if (TabCtrl.SelectedTab != relTab)
            {
                DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref _relOnTabNew);
                DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref _orderModeNew);
            }
            else
            {
                DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref _relOnTabOld);
                DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref _orderModeOld);
            }

            defaults0();
            imgDp.zoomExtents();

            if (TabCtrl.SelectedTab == partTab)
            {
                _fsheetData.att_set("MODE", "PART");
                // The tree is filtered by both settings, so it is rebuilt only when one of them
                // changed.
                if(_relOnTabNew != _relOnTabOld || _orderModeNew != _orderModeOld)
                {
                    objTv.Nodes.Clear();
                    _mapTreeNodeCfgPath.Clear();
                    _mapInvCfgPathTreeNode.Clear();
                    createTree(null, new string[] { "*ATH_TRAPEZ*" });
                }
                partDefaults();
            }
            else if (TabCtrl.SelectedTab == surfaceTab)
            {
                _fsheetData.att_set("MODE", "SURFACE");
                surfaceDefaults();
            }
            else if (TabCtrl.SelectedTab == relTab)
            {
                _fsheetData.att_set("MODE", "RELEASE");
                releaseDefaults();
            }
            else if (TabCtrl.SelectedTab == adminTab)
            {
                _fsheetData.att_set("MODE", "ADMIN");
                adminDefaults();
            }
        }

        /// <summary>
        /// Refreshes everything outside the tabs from the stored attributes and the catalogue entry
        /// at STACK: header label, norm link, outdated warning, display options and preview. A null
        /// or non-directory result from gen_from_cfg is replaced by an empty DataItem, so the reads
        /// below keep their defaults: axis on, coat line off and no draw letter.
        /// </summary>
        private void defaults0()
        {
            m_defaults_is_running = true;

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null || !gen.isDir()) gen = new DataItem();

            bool axis = true;
            gen.get("AXIS", ref axis);
            bool coatline = false;
            gen.get("COATLINE", ref coatline);
            string draw = "";
            gen.get("DRAW", ref draw);

            // Keys under the empty sub-key ("" then TYPE, USE, REM, LABEL, NAME, CALC) sit one
            // level below the entry, while RELEASE is read from the entry itself.
            string[] stack = new string[0];
            _fsheetData.att_get("STACK", ref stack);
            DataItem catA = DalreLor.Main.fsheetGet(stack);
            string catAType = "";
            catA.get(new object[] { "", "TYPE" }, ref catAType);
            string cata_use = "";
            catA.get(new object[] { "", "USE" }, ref cata_use);
            cata_use = DalreLor.Main.msgGet(cata_use, cata_use);
            string cata_rem = "";
            catA.get(new object[] { "", "REM" }, ref cata_rem);
            string cataLabel = "";
            catA.get(new object[] { "", "LABEL" }, ref cataLabel);
            string cataName = "";
            catA.get(new object[] { "", "NAME" }, ref cataName);
            string catRelease = "";
            catA.get("RELEASE", ref catRelease);
            // The entry counts as outdated when RELEASE is non-empty and dXlogand with "8" returns
            // "8"; "8" is also the key getReleaseList labels with the veraltet message.
            bool isOut = (catRelease.Length > 0 && DalreLor.Main.dXlogand(catRelease, "8") == "8");
            string catType = "";
            catA.get(new object[] { "", "CALC" }, ref catType);
            bool isCompound = (catType == "COMPOUND");

            bool isHatch2 = false;
            gen.get("IS_HATCH2", ref isHatch2);
            string segm = "F";
            _fsheetData.att_get("SEGM", ref segm);

            if (catAType == "OBJECT")
            {
                athFavoritCtrl1.SaveBtn.Enabled = true;
                objLabelLbl.Text = DalreLor.Main.objLabelHeader(gen);
            }
            else
            {
                athFavoritCtrl1.SaveBtn.Enabled = false;
                objLabelLbl.Text = "";
            }

            if (cataLabel.Length > 0)
            {
                cataLabel = DalreLor.Main.msgGet(cataLabel, cataLabel);
            }

            // The norm link is looked up only for objects: objKey(…, 3) of the current values
            // gives the id, and msgGetEx under NORM_LINK gives the link, empty when there is none.
            string normID = "";
            string normLink = "";
            if (catAType == "OBJECT")
            {
                string name = "NORM_LINK";
                normID = DalreLor.Main.objKey(_fsheetData.gen_from_cfg(false), 3);
                normLink = DalreLor.Main.msgGetEx(name, normID, "");
            }

            // The label always shows the catalogue name. With a link the whole text becomes
            // clickable and the info picture shows; without one, LinkArea (0, 0) leaves nothing
            // clickable and the picture is hidden.
            linkLbl.Text = cataName;
            if (normLink.Length > 0)
            {
                linkLbl.Tag = normLink;
                linkLbl.LinkBehavior = LinkBehavior.AlwaysUnderline;
                linkLbl.LinkColor = System.Drawing.Color.MediumBlue;
                linkLbl.LinkArea = new LinkArea(0, linkLbl.Text.Length);
                infoPb.Visible = true;
            }
            else
            {
                linkLbl.Tag = "";
                linkLbl.LinkBehavior = LinkBehavior.NeverUnderline;
                linkLbl.LinkColor = System.Drawing.Color.Black;
                linkLbl.LinkArea = new LinkArea(0, 0);
                infoPb.Visible = false;
            }

            if (catAType == "OBJECT")
            {
                useLbl.Text = DalreLor.Main.msgGet(cata_use, cata_use);
            }
            else
            {
                useLbl.Text = "";
            }

            if (isOut)
            {
                outdatedErrorMsg.Visible = true;
                outdatedErrorMsg.error_pb.Visible = true;
                outdatedErrorMsg.Text = DalreLor.Main.msgGet("ATH_0000_038", "veraltet");
            }
            else
            {
                outdatedErrorMsg.Visible = false;
                outdatedErrorMsg.error_pb.Visible = false;
                outdatedErrorMsg.Text = "";
            }

            // These assignments raise CheckedChanged, which the handlers ignore because
            // m_defaults_is_running is set. No radio is checked when DRAW holds none of K, S or L.
            axisChk.Checked = axis;
            coatlineChk.Checked = coatline;
            KRadio.Checked = (draw == "K");
            SRadio.Checked = (draw == "S");
            LRadio.Checked = (draw == "L");

            // The second hatch option applies only to COMPOUND entries. For any other entry the
            // box is cleared and disabled, while the stored IS_HATCH2 value is left as it is.
            if (isCompound)
            {
                isHatch2Chk.Enabled = true;
                isHatch2Chk.Checked = isHatch2;
            }
            else
            {
                isHatch2Chk.Checked = false;
                isHatch2Chk.Enabled = false;
            }

            // The display group and OK are enabled only for an OBJECT entry, so a category alone
            // cannot be confirmed.
            gb3.Enabled = (catAType == "OBJECT");
            btn_OK.Enabled = (catAType == "OBJECT");

            // Drawing comes last so it uses the state set above. The flag is cleared only after
            // it, so nothing in between feeds back through the handlers.
            image(imgDp);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Draws the current sheet into img. For an OBJECT entry it draws the stored values on the
        /// application background without a border. For a category it draws a sample object taken
        /// from the entry's PROTOTYPE path or, failing that, from fsheetTreeFirst, and leaves a
        /// cleared image when neither gives one. Other forms call it too, so it reads only the
        /// static store and img.
        /// </summary>
        public static void image(CplDisplayImage img)
        {
            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();

            string[] stack = new string[0];
            _fsheetData.att_get("STACK", ref stack);
            DataItem catA = DalreLor.Main.fsheetGet(stack);
            string catAType = "";
            catA.get(new object[] { "", "TYPE" }, ref catAType);

            DataItem para = new DataItem();
            Control form = img.Parent;
            // A parent of type FplateEditDlg or FPlateParmPal gets SEGM S; any other parent gets
            // F.
            if (form.GetType() == typeof(FplateEditDlg) || form.GetType() == typeof(SolriNia.Paletten.FPlateParmPal))
            {
                para.set("SEGM", "S");
            }
            else
            {
                para.set("SEGM", "F");
            }
            img.gdx().clear();

            if (catAType == "OBJECT")
            {
                para.set("COORD", 1);
                img.gdx().AddDisplayList(DalreLor.Main.gdx_image_obj(gen, para));

                DalreLor.Color oleColor = new DalreLor.Color();
                oleColor.setOleColor(AppPtr.BgColor());
                img.gdx().backColorSet(oleColor);

                img.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            else
            {
                // PROTOTYPE is split on slashes, and CplArray.Remove drops empty pieces before the
                // result is used as the sample's stack.
                string[] stackFirst = new string[0];
                string prototype = "";
                if (catA.get(new object[] { "", "PROTOTYPE" }, ref prototype))
                {
                    stackFirst = prototype.Split("/".ToCharArray());
                    stackFirst = CplArray.Remove(stackFirst, "");
                }
                else
                {
                    stackFirst = stack;
                    if (!DalreLor.Main.fsheetTreeFirst(ref stackFirst))
                    {
                        img.Invalidate();
                        return;
                    }
                }

                // The sample is built by pointing the shared store at the sample path and calling
                // init. The *HZ_FSHEET* config entry is captured first and written back after
                // drawing.
                DataItem dataBefore = DalreLor.Main.cfgGet("*HZ_FSHEET*");

                _fsheetData.att_set("STACK", stackFirst);
                _fsheetData.init();
                // PART_CON and PART_FILL are set to "0" for the sample before its values are
                // generated and drawn.
                _fsheetData.att_set("PART_CON", "0");
                _fsheetData.att_set("PART_FILL", "0");

                gen = _fsheetData.gen_from_cfg(true);

                img.gdx().AddDisplayList(DalreLor.Main.gdx_image_obj(_fsheetData.gen_from_cfg(true), para));

                DalreLor.Color cplColor = new DalreLor.Color();
                // A category sample is drawn on the parent form's own background with a sunken
                // border, which sets it apart from an object preview.
                cplColor.setColor((int)img.Parent.BackColor.ToArgb());
                img.gdx().backColorSet(cplColor);

                img.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                DalreLor.Main.cfgSet("*HZ_FSHEET*", dataBefore);
            }

            img.Invalidate();
        }

        /// <summary>
        /// Adds one tree level for the config keys under cfgPath and recurses into each key. A
        /// node's text is its NAME, or else its translated LABEL, or for a CATEGORY its material
        /// label; the text is bracketed and indented when the entry is outdated and followed by the
        /// translated REM. In order mode only entries whose RELEASE is neither "1" nor "2" are
        /// considered, and objects appear only when one of their thicknesses has an order entry.
        /// Otherwise an entry shows when dXlogand of the release filter and its RELEASE is empty.
        /// Always returns true.
        /// </summary>
        public bool createTree(TreeNode parentNode, string[] cfgPath)
        {
            if (cfgPath == null) return true;

            object[] cfgKeys = new object[0];
            if (DalreLor.Main.cfgDir(cfgPath, ref cfgKeys))
            {
                if(cfgKeys != null)
                {
                    foreach (object key in cfgKeys)
                    {
                        // is needed as not to create a key with empty text as a child
                        if (String.IsNullOrEmpty((string)key)) continue;

                        // relativeCfgPath is the child's full path. The maps store it without its
                        // first element, which is the form STACK holds.
                        string[] relativeCfgPath = CFG.PathAsStrArr(new object[] { cfgPath, key });
                        string release = "";
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "RELEASE" }), ref release);

                        bool isOut = (release.Length > 0 && DalreLor.Main.dXlogand(release, "8") == "8");
                        string matName = "";
                        // MAT is looked up on the entry first and under its empty sub-key second;
                        // a found name is turned into its material label.
                        if (!DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "MAT" }), ref matName))
                        {
                            DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "MAT" }), ref matName);
                        }

                        if (matName.Length > 0)
                        {
                            MatMgr mat = new MatMgr();
                            matName = mat.matLabel(matName);
                        }

                        string nodeType = "";
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "TYPE" }), ref nodeType);

                        string nodeLabel = "";
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "LABEL" }), ref nodeLabel);
                        if (nodeLabel.Length > 0)
                        {
                            nodeLabel = DalreLor.Main.msgGet(nodeLabel, nodeLabel);
                        }
                        else if (nodeType == "CATEGORY" && matName.Length > 0)
                        {
                            nodeLabel = matName;
                        }
                        
                        string nodeRem = "";
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "REM" }), ref nodeRem);
                        if (nodeRem.Length > 0)
                        {
                            nodeRem = DalreLor.Main.msgGet(nodeRem, nodeRem);
                        }
                        
                        string nodeName = "";
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "NAME" }), ref nodeName);
                        int nodeSort = 0;
                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "", "SORT" }), ref nodeSort);
                        // Example: an outdated entry named X with REM R gives "    [X] R", while a
                        // current entry with only a LABEL gives the translated label alone.
                        string nodeText =
                            (isOut ? "    [" : "") +
                            (nodeName.Length > 0 ? nodeName : nodeLabel) +
                            (isOut ? "]" : "");
                        nodeText = nodeRem.Length > 0 ? nodeText + " " + nodeRem : nodeText;

                        // An entry without any text ends this level at once: the remaining keys
                        // are not visited and the empty-parent check below is skipped.
                        if (nodeText.Length == 0)
                        {
                            return true;
                        }

                        // The filter settings are read from the config for every key, so the tree
                        // follows the stored config at build time, not this form's Old and New
                        // fields.
                        string relOnly = "";
                        DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref relOnly);
                        bool orderMode = false;
                        DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref orderMode);

                        // If the entry is filtered out, node stays a fresh node outside the tree.
                        // Its children are still visited and attached to it, so they never appear
                        // in objTv.
                        TreeNode node = new TreeNode();
                        if (orderMode)
                        {
                            if (release != "1" && release != "2")
                            {
                                if (nodeType == "OBJECT")
                                {
                                    DataItem gen = new DataItem();
                                    gen.set("TYPE", "FSHEET");
                                    // The object's key values (STACK without the root, MAT, D and
                                    // each thickness S) are put into gen so objKey(gen, 4) can
                                    // look up an order for each thickness.
                                    gen.set("STACK", CplArray.Remove(relativeCfgPath, "*ATH_TRAPEZ*"));
                                    DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "MAT" }), ref matName);
                                    gen.set("MAT", matName);
                                    double d = 0;
                                    DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "D" }), ref d);
                                    gen.set("D", d);
                                    object[] thicks = new object[0];
                                    DalreLor.Main.cfgDir(CFG.Path(new object[] { relativeCfgPath, "THICK" }), ref thicks);
                                    for (int i = 0; i < thicks.Length; i++)
                                    {
                                        double s = 0;
                                        DalreLor.Main.cfgGet(CFG.Path(new object[] { relativeCfgPath, "THICK", thicks[i], "S" }), ref s);
                                        gen.set("S", s);
                                        string objKey = DalreLor.Main.objKey(gen, 4);
                                        string order = "";
                                        // The ContainsKey test stops a second ordered thickness
                                        // from adding the same object again, so an object shows
                                        // once if any of its thicknesses has an order.
                                        if (Ath.objOrderGet(objKey, ref order) && !_mapInvCfgPathTreeNode.ContainsKey(CplArray.RemoveAt(relativeCfgPath, 0)))
                                        {
                                            node = parentNode == null ? objTv.Nodes.Add(nodeText) : parentNode.Nodes.Add(nodeText);
                                            _mapTreeNodeCfgPath.Add(node, CplArray.RemoveAt(relativeCfgPath, 0));
                                            _mapInvCfgPathTreeNode.Add(CplArray.RemoveAt(relativeCfgPath, 0), node);
                                        }
                                    }
                                }
                                else
                                {
                                    node = parentNode == null ? objTv.Nodes.Add(nodeText) : parentNode.Nodes.Add(nodeText);
                                    _mapTreeNodeCfgPath.Add(node, CplArray.RemoveAt(relativeCfgPath, 0));
                                    _mapInvCfgPathTreeNode.Add(CplArray.RemoveAt(relativeCfgPath, 0), node);
                                }
                            }
                        }
                        else
                        {
                            if (DalreLor.Main.dXlogand(relOnly, release) == "")
                            {
                                node = parentNode == null ? objTv.Nodes.Add(nodeText) : parentNode.Nodes.Add(nodeText);
                                _mapTreeNodeCfgPath.Add(node, CplArray.RemoveAt(relativeCfgPath, 0));
                                _mapInvCfgPathTreeNode.Add(CplArray.RemoveAt(relativeCfgPath, 0), node);
                            }
                        }

                        createTree(node, relativeCfgPath);
                    }

                    // A parent left without visible children is removed, so categories whose
                    // entries were all filtered out disappear from the tree.
                    if (parentNode != null && parentNode.Nodes.Count == 0)
                    {
                        parentNode.Remove();
                    }
                }
            }

            return true;
        }

        
        /// <summary>
        /// Treats a path as an object when its node exists and has no children; a path with no node
        /// gives false.
        /// </summary>
        public bool treeNodeIsObj(string[] path)
        {
            TreeNode node = getTreeNode(path);

            if (node == null) return false;

            return node.Nodes.Count == 0;
        }

        /// <summary>
        /// Selects the node mapped to path and returns true, or returns false and leaves the
        /// selection unchanged. Setting SelectedNode raises AfterSelect when the selection changes,
        /// so callers set m_defaults_is_running first when that handler must not run.
        /// </summary>
        public bool setTreeNode(string[] path)
        {
            int index = _mapInvCfgPathTreeNode.IndexOfKey(path);
            if(index != -1)
            {
                TreeNode node = _mapInvCfgPathTreeNode.Values[index];
                objTv.SelectedNode = _mapInvCfgPathTreeNode.Values[index];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the node mapped to path, or null when there is none.
        /// </summary>
        public TreeNode getTreeNode(string[] path)
        {
            int index = _mapInvCfgPathTreeNode.IndexOfKey(path);
            if (index != -1)
            {
                return _mapInvCfgPathTreeNode.Values[index];
            }

            return null;
        }

        /// <summary>
        /// Returns the path stored for a node, or an empty array for a node not in the map.
        /// </summary>
        public string[] getPath(TreeNode selectedNode)
        {
            if (_mapTreeNodeCfgPath.ContainsKey(selectedNode))
            {
                return _mapTreeNodeCfgPath[selectedNode];
            }

            return new string[0];
        }

        /// <summary>
        /// Stores the selected node's path as STACK. For an object node it also calls init on the
        /// store and, when the resulting PART_CON is non-empty, passes it to matLayerMake. A node
        /// without a path still refreshes the preview and the tab.
        /// </summary>
        private void objTv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_defaults_is_running) return;

            string[] path = new string[0];
            if(_mapTreeNodeCfgPath.ContainsKey(objTv.SelectedNode))
            {
                path = _mapTreeNodeCfgPath[objTv.SelectedNode];

                _fsheetData.att_set("STACK", path);
                if(treeNodeIsObj(path))
                {
                    _fsheetData.init();
                    string connection = "";
                    _fsheetData.att_get("PART_CON", ref connection);
                    if(connection.Length > 0)
                    {
                        DalreLor.Main.matLayerMake(connection);
                    }
                }
            }

            defaults0();
            imgDp.zoomExtents();
            partDefaults();
        }

        /// <summary>
        /// Writes the picked thickness through sStore, then refreshes the preview and the tab.
        /// </summary>
        private void sCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            sStore(sCb.SelectedIndex);

            defaults0();
            partDefaults();
        }

        /// <summary>
        /// Stores the thickness at index of the thickness list (sCbFill) in the sheet data. The
        /// palette FPlateParmPal stores its pick this way too.
        /// </summary>
        internal static void sStore(int index)
        {
            // Here STACK is read from the generated values, whereas most other methods read the
            // STACK attribute directly.
            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();

            string[] stack = new string[0];
            gen.get("STACK", ref stack);
            DataItem catA = DalreLor.Main.fsheetGet(stack);
            object[] sLst = getSLst(stack);

            double s = 0;
            gen.get("S", ref s);

            // index must lie within the list getSLst returns, the same list sCbFill used to fill
            // the box; -1 or an index past the end throws.
            string sid = (string)sLst[index];
            double real = 0;
            catA.get(new object[] { "THICK", sid, "S" }, ref real);
            double bot = 0;
            bool is_bot = catA.get(new object[] { "THICK", sid, "S_BOT" }, ref bot);

            _fsheetData.att_set("S", real);
            _fsheetData.att_set("SID", sid);
            // S_BOT is removed when the new thickness has none, so a bottom value from an earlier
            // pick does not remain.
            if (is_bot)
            {
                _fsheetData.att_set("S_BOT", bot);
            }
            else
            {
                _fsheetData.att_remove("S_BOT");
            }
        }

        /// <summary>
        /// Takes the box value, writing the stored GAP back when getVal leaves val unchanged, and
        /// refreshes. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void gapTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double init = 0;
            _fsheetData.att_get("GAP", ref init);
            double val = init;
            gapTb.getVal(ref val);
            _fsheetData.att_set("GAP", val);

            defaults0();
            imgDp.zoomExtents();
            partDefaults();
        }

        /// <summary>
        /// Shows the order menu for the current values. An empty answer falls back to the order
        /// already recorded for objKey(gen, 4), and the result is shown and stored as ORDER.
        /// </summary>
        private void objOrderBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem gen = _fsheetData.gen_from_cfg(true);

            string order = Ath.objOrderMenu(gen);
            if(order.Length == 0)
            {
                string key = DalreLor.Main.objKey(gen, 4);
                Ath.objOrderGet(key, ref order);
            }

            orderLbl.Text = order;
            _fsheetData.att_set("ORDER", order);

            defaults0();
        }

        /// <summary>
        /// Refreshes the Eigenschaften tab for the entry at STACK. For an OBJECT entry it settles
        /// height and thickness on values the catalogue offers, writes them and the catalogue
        /// material back, and fills the thickness box, gap field, segment and weight lines, order
        /// and material. For anything else it blanks these controls. The matching tree node is
        /// selected before and after, and focus goes to the tree.
        /// </summary>
        private void partDefaults()
        {
            m_defaults_is_running = true;

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();

            string matProduced = "";
            gen.get("MAT", ref matProduced);
            bool axis = true;
            gen.get("AXIS", ref axis);

            string[] stack = new string[0];
            _fsheetData.att_get("STACK", ref stack);
            setTreeNode(stack);
            DataItem catA = DalreLor.Main.fsheetGet(stack);
            
            string catAType = "";
            catA.get(new object[] { "", "TYPE" }, ref catAType);
            if ("OBJECT" == catAType)
            {
                segTxtLbl.Text = DalreLor.Main.msgGet("ath_dcl_blch_061", "Teilung");
                matTxtLbl.Text = DalreLor.Main.msgGet("ath_dcl_blch_005", "Material");
                gTxtLbl.Text = DalreLor.Main.msgGet("ath_dcl_blch_062", "Gewicht");

                // Heights come from the entry's own D, else from a D list at the stack path; a
                // stored D not in the list becomes the first one. Example: list { 35, 50 } with
                // stored 40 gives 35, and stored 50 stays 50; an empty list keeps the stored D.
                double[] dLst = new double[] { };
                double d = 0;
                if(catA.get("D", ref d))
                {
                    dLst = new double[] { d };
                }
                else
                {
                    DalreLor.Main.cfgGet(CFG.Path(new object[] { stack, "D" }), ref dLst);
                }
                gen.get("D", ref d);
                if (!CplArray.Contains(dLst, d) && dLst != null && dLst.Length > 0)
                {
                    d = dLst[0];
                }

                // An entry without thicknesses gets SID "1", and a stored SID not among the
                // thicknesses becomes the first. Example: thicknesses { "1", "2" } with stored "3"
                // give "1".
                string sid = "";
                gen.get("SID", ref sid);
                object[] sLst = getSLst(stack);
                if(sLst.Length == 0)
                {
                    sid = "1";
                }
                if (!CplArray.Contains(sLst, sid) && sLst != null && sLst.Length > 0)
                {
                    sid = (string)sLst[0];
                }

                double s = 0;
                catA.get(new object[] { "THICK", sid, "S" }, ref s);
                double sbot = 0;
                bool isbot = catA.get(new object[] { "THICK", sid, "S_BOT" }, ref sbot);
                string cfgMat = "";
                catA.get("MAT", ref cfgMat);

                gen.set("D", d);
                gen.set("S", s);
                gen.set("SID", sid);
                // S_BOT is set to null when this thickness has no bottom value.
                gen.set("S_BOT", isbot ? (object)sbot : null);
                gen.set("MAT", cfgMat);
                gen.set("AXIS", axis);

                string order = "";
                Ath.objOrderGet(DalreLor.Main.objKey(gen, 4), ref order);
                gen.set("ORDER", order);
                // objGen runs only when the catalogue material differs from the MAT held in the
                // stored values before this refresh.
                if (cfgMat != matProduced)
                {
                    DalreLor.Main.objGen(ref gen, 2);
                }

                // Writing back before getSLst matters: in order mode getSLst tests each thickness
                // against the stored values.
                _fsheetData.gen_to_cfg(gen, true);

                sLst = getSLst(stack);

                dLbl2.Text = Math.Abs(d).ToString();
                sCbFill(sCb, catA, sLst, sid);
                
                // The gap field is offered only when the entry has a GAP key; otherwise it is
                // disabled and emptied while the stored GAP is kept.
                if(catA.get("GAP") != null)
                {
                    gapTb.Enabled = true;
                    double gap = 0;
                    _fsheetData.att_get("GAP", ref gap);
                    gapTb.setVal(gap);
                }
                else
                {
                    gapTb.Enabled = false;
                    gapTb.Text = "";
                }

                // The segment line shows count, width and their product, and the weight line shows
                // the G of the chosen thickness. Example: N 4 and SEG 250 give a use of 1000 mm;
                // use stays 0 when either value is missing or not positive.
                if (sid.Length > 0)
                {
                    int n = 0;
                    catA.get("N", ref n);
                    double seg = 0;
                    catA.get("SEG", ref seg);
                    double use = 0;
                    if (n > 0 && seg > 0)
                    {
                        use = n * seg;
                    }
                    int cateUnit = (int)lUnit.kUNIT_MM;
                    catA.get("INSUNIT", ref cateUnit);
                    double weight = 0;
                    catA.get(new object[] { "THICK", sid, "G" }, ref weight);

                    segLbl.Text = n.ToString() + "   x   ";
                    string num = "";
                    SolriNia.Methods.LabelFormatVal(ref num, seg, "kFloat", 1, lFormat.kFloat, true);
                    segLbl.Text += num + "   =   ";
                    SolriNia.Methods.LabelFormatVal(ref num, use, "kFloat", 1, lFormat.kFloat, true);
                    segLbl.Text += num + "   " + DalreLor.Main.msgGet("ATH_DCL_BLCH_064", "mm");

                    SolriNia.Methods.LabelFormatVal(ref num, weight, "kFloat", 2, lFormat.kFloat, true);
                    gLbl.Text = num + "   " + DalreLor.Main.msgGet("ATH_DCL_BLCH_065", "kg/m2");
                }
                
                orderLbl.Text = order;
                objOrderBtn.Enabled = true;

                MatMgr matMgr = new MatMgr();
                matLbl.Text = matMgr.matLabel(cfgMat);
            }
            else
            {
                dLbl2.Text = "";
                sCb.Items.Clear();
                sCb.Enabled = false; gapTb.Enabled = false; gapTb.Text = "";
                orderLbl.Text = ""; objOrderBtn.Enabled = false;
                segTxtLbl.Text = gLbl.Text = matLbl.Text = segLbl.Text = matTxtLbl.Text = gTxtLbl.Text = "";
                labelLbl.Text = "";
            }

            // Selected again after the writes above, still under the guard, so the tree shows
            // STACK without objTv_AfterSelect running.
            setTreeNode(stack);
            objTv.Focus();
            objTv.Select();
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Fills the thickness list with the thicknesses sLst of the catalogue entry catA and
        /// selects sid.
        /// </summary>
        internal static void sCbFill(ComboBox sCb, DataItem catA, object[] sLst, string sid)
        {
            sCb.Enabled = true;
            sCb.Items.Clear();
            for (int i = 0; i < sLst.Length; i++)
            {
                double real = 0;
                catA.get(new object[] { "THICK", sLst[i], "S" }, ref real);
                
                string s_str = "";
                DalreLor.Main.cplRtoS(ref s_str, real, lFormat.kFloat, 2);
                string sBot_str = "";
                double bot = 0;
                // A thickness with a bottom value reads as "top / bottom", each part with 2
                // decimals.
                if (catA.get(new object[] { "THICK", sLst[i], "S_BOT"}, ref bot))
                {
                    DalreLor.Main.cplRtoS(ref sBot_str, bot, lFormat.kFloat, 2);
                }

                sCb.Items.Add((sBot_str.Length > 0) ? s_str + " / " + sBot_str : s_str);
            }
            // The index follows sLst, so the box items and sLst must keep the same order; sStore
            // relies on this when it maps the picked index back.
            sCb.SelectedIndex = CplArray.IndexOf(sLst, sid);
            // With a single choice the box is left disabled.
            sCb.Enabled = (sCb.Items.Count > 1);
        }

        /// <summary>
        /// The palette FPlateParmPal's thickness list, from the sheet data's STACK and SID.
        /// </summary>
        internal static void sCbFill(ComboBox sCb)
        {
            string[] stack = new string[0];
            _fsheetData.att_get("STACK", ref stack);
            string sid = "";
            _fsheetData.att_get("SID", ref sid);
            sCbFill(sCb, DalreLor.Main.fsheetGet(stack), getSLst(stack), sid);
        }

        /// <summary>
        /// Lists the thickness keys of the entry at stack. In order mode it drops each thickness
        /// whose objKey, built from the stored values with that S, has no order entry. The loop
        /// runs backwards so a removal does not shift entries still to be tested.
        /// </summary>
        private static object[] getSLst(string[] stack)
        {
            bool orderMode = false;
            DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref orderMode);

            object[] sLst = new object[0];
            DalreLor.Main.fsheetDir(CFG.Path(new object[] { stack, "THICK" }), ref sLst);
            if (orderMode)
            {
                DataItem gen = _fsheetData.gen_from_cfg(true);
                if (gen == null) gen = new DataItem();

                for (int i = sLst.Length - 1; i >= 0 ; i--)
                {
                    double s = 0;
                    // The S value is read under *ATH_TRAPEZ* followed by the stack, since the
                    // stack itself lacks that first element.
                    DalreLor.Main.cfgGet(CFG.Path(new object[] { "*ATH_TRAPEZ*", stack, "THICK", sLst[i], "S" }), ref s);
                    gen.set("S", s);
                    string key = DalreLor.Main.objKey(gen, 4);
                    string order = "";
                    if (!Ath.objOrderGet(key, ref order))
                    {
                        sLst = CplArray.Remove(sLst, sLst[i]);
                    }
                }
            }

            return sLst;
        }

        /// <summary>
        /// Unchecking empties slot 1 of SURFACE. Checking opens the surface picker on a memory
        /// pointer to the SURFACE edit object and, when the picker succeeds, a BT type is set and
        /// the pointer is open, copies that type's data into slot 1. A pointer that was opened is
        /// closed at the end.
        /// </summary>
        private void isSurf1Chk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem surfa = _fsheetData.att_get("SURFACE");
            if (surfa == null) surfa = new DataItem();

            if (isSurf1Chk.Checked == false)
            {
                surfa.set("1", null);
                _fsheetData.att_set("SURFACE", surfa);
                defaults0();
                surfaceDefaults();
                return;
            }

            // *SURFACE* CALL is set to SELECT before the picker is shown.
            DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            Ename entity = new Ename();
            DtaFilePointer ptr = null;
            if (DalreLor.Main.editObj(ref entity, "SURFACE"))
            {
                ptr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, entity, null);
            }

            bool stat = SurfaceEditDlg.menu();

            string type = "";
            DalreLor.Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref type);
            if (stat && type.Length > 0 && ptr != null)
            {
                if (surfa == null) surfa = new DataItem();
                DataItem data = ptr.get(type);
                surfa.set("1", data);

                _fsheetData.att_set("SURFACE", surfa);

                defaults0();
                surfaceDefaults();
            }

            if (ptr != null)
                DtaFilePointer.close(ref ptr);
        }

        /// <summary>
        /// Same flow as the first surface, for slot 2.
        /// </summary>
        private void isSurf2Chk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem surfa = _fsheetData.att_get("SURFACE");

            if (isSurf2Chk.Checked == false)
            {
                if (surfa == null) surfa = new DataItem();
                surfa.set("2", null);
                _fsheetData.att_set("SURFACE", surfa);
                defaults0();
                surfaceDefaults();
                return;
            }

            DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            Ename entity = new Ename();
            DtaFilePointer ptr = null;
            if (DalreLor.Main.editObj(ref entity, "SURFACE"))
            {
                ptr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, entity, null);
            }

            bool stat = SurfaceEditDlg.menu();

            string type = "";
            DalreLor.Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref type);
            if (stat && type.Length > 0)
            {
                if (surfa == null) surfa = new DataItem();

                DataItem data = ptr.get(type);
                surfa.set("2", data);
                _fsheetData.att_set("SURFACE", surfa);

                defaults0();
                surfaceDefaults();
            }

            if (ptr != null)
                DtaFilePointer.close(ref ptr);
        }

        /// <summary>
        /// Opens the picker for slot 1 even when it is already set; a stored NAME in that slot is
        /// passed to btSearch before the picker is shown.
        /// </summary>
        private void surf1SelectBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem surfa = _fsheetData.att_get("SURFACE");

            DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            Ename entity = new Ename();
            DtaFilePointer ptr = null;
            if (DalreLor.Main.editObj(ref entity, "SURFACE"))
            {
                ptr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, entity, null);
            }

            string catA = "";
            if (surfa != null)
            {
                surfa.get(new object[] { "1", "NAME" }, ref catA);
            }
            if (catA.Length > 0)
            {
                SurfaceEditDlg.btSearch(catA);
            }
            bool stat = SurfaceEditDlg.menu();

            string type = "";
            DalreLor.Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref type);
            if (stat && type.Length > 0)
            {
                if (surfa == null) surfa = new DataItem();
                DataItem data = ptr.get(type);
                surfa.set("1", data);
                _fsheetData.att_set("SURFACE", surfa);

                defaults0();
                surfaceDefaults();
            }

            if (ptr != null)
                DtaFilePointer.close(ref ptr);
        }

        /// <summary>
        /// Same as the slot 1 button, for slot 2.
        /// </summary>
        private void surf2SelectBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem surfa = _fsheetData.att_get("SURFACE");

            DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            Ename entity = new Ename();
            DtaFilePointer ptr = null;
            if (DalreLor.Main.editObj(ref entity, "SURFACE"))
            {
                ptr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, entity, null);
            }

            string catA = "";
            if (surfa != null)
            {
                surfa.get(new object[] { "2", "NAME" }, ref catA);
            }
            if (catA.Length > 0)
                SurfaceEditDlg.btSearch(catA);
            bool stat = SurfaceEditDlg.menu();

            string type = "";
            DalreLor.Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref type);
            if (stat && type.Length > 0)
            {
                if (surfa == null) surfa = new DataItem();
                DataItem data = ptr.get(type);
                surfa.set("2", data);
                _fsheetData.att_set("SURFACE", surfa);

                defaults0();
                surfaceDefaults();
            }

            if (ptr != null)
                DtaFilePointer.close(ref ptr);
        }

        /// <summary>
        /// Refreshes the Beschichtung tab from the SURFACE attribute. For each filled slot it shows
        /// the name, the label from bezGet and a colour swatch, and hides the swatch when
        /// colorFromData finds no colour. When the entry's COAT is 1 the whole second row is hidden
        /// and slot 2 is not shown even if stored. The group is enabled only for an OBJECT entry.
        /// </summary>
        private void surfaceDefaults()
        {
            m_defaults_is_running = true;

            Ename gdata = new Ename();
            DtaFilePointer localPtr = null;
            if (DalreLor.Main.editObj(ref gdata, "SURFACE"))
            {
                localPtr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, gdata, null);
            }

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();

            DataItem surfa = _fsheetData.att_get("SURFACE");
            if (surfa == null) surfa = new DataItem();

            string[] stack = new string[0];
            gen.get("STACK", ref stack);
            DataItem catA = DalreLor.Main.fsheetGet(stack);

            int catA_coatf = 0;
            catA.get(new object[] { "", "COAT" }, ref catA_coatf);
            bool catA_coat = (catA_coatf == 1) ? true : false;

            object[] keyList;
            keyList = new object[] { };

            // getKeyList on "1" is the test for whether slot 1 holds data.
            if (surfa != null && surfa.getKeyList(ref keyList, "1"))
            {
                DataItem data = surfa.get("1");

                string name = "";
                DataItem surface = data;
                surface.get("NAME", ref name);
                string label = "";
                surface.get("LABEL", ref label);
                label = DalreLor.Main.bezGet(label);

                surf1ColorPb.Visible = surf1ColorPb.Enabled = true;
                DalreLor.Color cplColor = new DalreLor.Color();
                if (DalreLor.Main.colorFromData(ref cplColor, data))
                {
                    surf1ColorPb.BackColor = cplColor.asColor();
                }
                else
                {
                    surf1ColorPb.Visible = false;
                }
                // Setting the box under the guard avoids reopening the picker through
                // isSurf1Chk_CheckedChanged.
                isSurf1Chk.Checked = true;

                surf1LabelLbl.Text = name + " " + label;
            }
            else
            {
                isSurf1Chk.Checked = false;
                surf1LabelLbl.Text = "";
                surf1ColorPb.Visible = false;
            }

            if (surfa != null && surfa.getKeyList(ref keyList, "2") && !catA_coat)
            {
                DataItem data = surfa.get("2");

                string name = "";
                DataItem surface = data;
                surface.get("NAME", ref name);
                string label = "";
                surface.get("LABEL", ref label);
                label = DalreLor.Main.bezGet(label);

                surf2ColorPb.Visible = surf2ColorPb.Enabled = true;
                DalreLor.Color cplColor = new DalreLor.Color();
                if (DalreLor.Main.colorFromData(ref cplColor, data))
                {
                    surf2ColorPb.BackColor = cplColor.asColor();
                }
                else
                {
                    surf2ColorPb.Visible = false;
                }
                isSurf2Chk.Checked = true;

                surf2LabelLbl.Visible = true;
                surf2LabelLbl.Text = name + " " + label;
            }
            else
            {
                surf2ColorPb.Visible = false;
                surf2LabelLbl.Visible = false;

                if (catA_coat)
                {
                    label1.Visible = false;
                    label2.Visible = false;
                    isSurf2Chk.Visible = false;
                    surf2SelectBtn.Visible = false;
                    surf2LabelLbl.Visible = false;
                }
                else
                {
                    isSurf2Chk.Visible = isSurf2Chk.Enabled = true;
                    surf2SelectBtn.Visible = surf2SelectBtn.Enabled = true;
                }
            }

            if (localPtr != null)
                DtaFilePointer.close(ref localPtr);

            string type = "";
            catA.get(new object[] { "", "TYPE" }, ref type);
            gb6.Enabled = (type == "OBJECT");
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Stores the order-only flag in the config at once, then refreshes the tab so the release
        /// list is disabled or enabled to match.
        /// </summary>
        private void isOrderChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DalreLor.Main.cfgSet("ATH_FSHEET_ORDER", isOrderChk.Checked);
            releaseDefaults();
        }

        /// <summary>
        /// Maps the item index to a key of getReleaseList, whose order must match the items
        /// releaseDefaults added. Checking passes the key to dXbit0 and unchecking to dXlogior, and
        /// the result is stored at once; releaseDefaults later shows an item checked when dXlogand
        /// of the stored value and its key is empty. The value is left as read when it or the key
        /// is empty.
        /// </summary>
        private void relLb_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_defaults_is_running) return;

            string relOn = "F";
            DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref relOn);
            CplMap_Unsorted<string, string> RelMap = getReleaseList();

            string key = RelMap.Keys[e.Index];
            if (relOn.Length > 0 && key.Length > 0)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    relOn = DalreLor.Main.dXbit0(relOn, key);
                }
                else
                {
                    relOn = DalreLor.Main.dXlogior(relOn, key);
                }
            }

            DalreLor.Main.cfgSet("ATH_FSHEET_RELEASE", relOn);
        }

        /// <summary>
        /// Fills the release list from getReleaseList, writing the default "F" to the config first
        /// when none is stored. The list is disabled in order mode, where createTree does not use
        /// the release filter.
        /// </summary>
        private void releaseDefaults()
        {
            m_defaults_is_running = true;

            string relOn = "F";

            if (!DalreLor.Main.cfgGet("ATH_FSHEET_RELEASE", ref relOn))
            {
                DalreLor.Main.cfgSet("ATH_FSHEET_RELEASE", relOn);
            }

            CplMap_Unsorted<string, string> releaseMap = getReleaseList();
            relLb.Items.Clear();
            for (int i = 0; i < releaseMap.Values.Length; i++)
            {
                relLb.Add(releaseMap.Values[i]);
                bool ready = (DalreLor.Main.dXlogand(relOn, releaseMap.Keys[i]) == "");
                relLb.SetItemChecked(i, ready);
            }

            bool order = false;
            DalreLor.Main.cfgGet("ATH_FSHEET_ORDER", ref order);
            isOrderChk.Checked = order;

            relLb.Enabled = !order;
            m_defaults_is_running = false;
        }

        /// <summary>
        /// The seven release keys with their translated region labels. The position of each pair is
        /// the index of its list item, which relLb_ItemCheck relies on.
        /// </summary>
        private CplMap_Unsorted<string, string> getReleaseList()
        {
            CplMap_Unsorted<string, string> map = new CplMap_Unsorted<string, string>();
            map.Add("008", DalreLor.Main.msgGet("ATH_DCL_BLCH_204", "Europa"));
            map.Add("002", DalreLor.Main.msgGet("NRM122", "USA"));
            map.Add("02", DalreLor.Main.msgGet("NRM118", "China"));
            map.Add("04", DalreLor.Main.msgGet("NRM119", "Rußland/GUS"));
            map.Add("08", DalreLor.Main.msgGet("NRM120", "England"));
            map.Add("001", DalreLor.Main.msgGet("NRM121", "Schweiz"));
            map.Add("8", DalreLor.Main.msgGet("ATH_0000_038", "veraltet"));

            return map;
        }

        /// <summary>
        /// Stores the picked country and refreshes the admin tab, which translates the entry label
        /// for that country.
        /// </summary>
        private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            string id = countryCb.getCountryCode(countryCb.SelectedIndex);
            _fsheetData.att_set("COUNTRY", id);
            adminDefaults();
        }

        
        /// <summary>
        /// Asks ObjRestore for a stored FSHEET object. Only a result of 1 continues: ORDER is
        /// cleared on the edit object, and the preview and admin tab are refreshed.
        /// </summary>
        private void restoreBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            int ret = 0;

            ret = LspDlg.ObjRestore("FSHEET", 1, Handle.ToInt64());

            if (ret == 1)
            {
                Ename gdata = new Ename();
                DtaFilePointer localPtr = new DtaFilePointer();

                if (DalreLor.Main.editObj(ref gdata, "FSHEET"))
                {
                    localPtr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, gdata, null);

                    localPtr.set(new object[] { "", "ORDER" }, "");

                    defaults0();
                    imgDp.zoomExtents();

                    adminDefaults();

                    DtaFilePointer.close(ref localPtr);
                }
            }
        }

        /// <summary>
        /// Writes the current values as GEN into the FSHEET edit object, together with the order
        /// found for objKey(gen, 4), then calls ObjSave. MODE is removed first so the saved values
        /// carry no tab setting.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            Ename gdata = new Ename();
            DtaFilePointer localPtr = new DtaFilePointer();

            if (DalreLor.Main.editObj(ref gdata, "FSHEET"))
                localPtr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, gdata, null);

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();

            string order = "";
            string key = DalreLor.Main.objKey(gen, 4);
            Ath.objOrderGet(key, ref order);

            gen.set("MODE", null);
            localPtr.set("GEN", gen);
            localPtr.set(new object[] { "", "ORDER" }, order);
            
            LspDlg.ObjSave("FSHEET", Handle.ToInt64());

            adminDefaults();

            if (localPtr != null)
                DtaFilePointer.close(ref localPtr);
        }

        /// <summary>
        /// Closes the dialog with m_ret set to 4 for the caller to act on.
        /// </summary>
        private void objectBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            m_ret = 4;
            Close();
        }

        /// <summary>
        /// Saves the current values, without MODE, as the FSHEET preset and refreshes the admin
        /// tab.
        /// </summary>
        private void presetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen != null)
            {
                gen.set("MODE", null);
                Ath.ObjPresetSave("FSHEET", gen);

                adminDefaults();
            }
        }

        /// <summary>
        /// Removes the FSHEET preset and refreshes; adminDefaults enables this button only when
        /// presets exist.
        /// </summary>
        private void presetRemBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            _fsheetData.gen_from_cfg(true);
            
            Ath.ObjPresetRem("FSHEET");
            adminDefaults();
        }

        
        /// <summary>
        /// Returns to a fresh state: sets the release filter to "f", resets the store's attributes,
        /// rebuilds the tree, calls init and selects the resulting STACK, and sets MODE to ADMIN.
        /// It then clears NAME, LABEL, ORDER, PROD, SYS and OBJ on the FSHEET edit object and
        /// refreshes the preview and admin tab.
        /// </summary>
        private void resetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            Ename gdata = new Ename();
            DtaFilePointer localPtr = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref gdata, "FSHEET"))
                localPtr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, gdata, null);

            DalreLor.Main.cfgSet("ATH_FSHEET_RELEASE", "f");
            _fsheetData.att_reset();
            objTv.Nodes.Clear();
            _mapInvCfgPathTreeNode.Clear();
            createTree(null, new string[] { "*ATH_TRAPEZ*" });

            _fsheetData.init();

            string[] stack = new string[0];
            if (_fsheetData.att_get("STACK", ref stack))
            {
                setTreeNode(stack);
            }

            _fsheetData.att_set("MODE", "ADMIN");

            string[] s_lst = new string[] { "NAME", "LABEL", "ORDER", "PROD", "SYS" };
            for (int i = 0; i < s_lst.Length; i++)
            {
                string k = s_lst[i];
                localPtr.set(new object[] { "", k }, "");
            }
            localPtr.set(new object[] { "", "OBJ" }, null);

            defaults0();
            imgDp.zoomExtents();

            adminDefaults();

            if (localPtr != null)
                DtaFilePointer.close(ref localPtr);
        }

        /// <summary>
        /// Refreshes the Verwaltung tab. The country comes from COUNTRY, else from the _COUNTRY
        /// config, else "-1", and is written back and selected. Name and folder come from the edit
        /// object when its OBJ is set. For a selected leaf node it shows the translated label, name
        /// and remark and enables save and preset; otherwise these are blank and disabled.
        /// </summary>
        private void adminDefaults()
        {
            m_defaults_is_running = true;

            Ename gdata = new Ename();
            DtaFilePointer localPtr = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref gdata, "FSHEET"))
            {
                localPtr = DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, gdata, null);
            }

            DataItem gen = _fsheetData.gen_from_cfg(true);
            if (gen == null) gen = new DataItem();


            string country = "-1";
            if (!_fsheetData.att_get("COUNTRY", ref country))
            {
                DalreLor.Main.cfgGet("_COUNTRY", ref country);
            }

            Ename obj = new Ename();
            localPtr.get(new object[] { "", "OBJ" }, ref obj);
            if (!Ename.isNullOrEmpty(obj))
            {
                DtaFilePointer.open(DtaType.kMEMORY_POINTER, DtaFilePointer.kReadWrite, obj, null);
            }

            _fsheetData.att_set("COUNTRY", country);
            countryCb.selectCountry(country);

            string[] stack = new string[0];
            gen.get("STACK", ref stack);

            bool isObj = false;
            if(objTv.SelectedNode != null)
            {
                // A selected node without children counts as an object here, the same test
                // treeNodeIsObj applies.
                isObj = (objTv.SelectedNode.FirstNode == null);
            }
            

            if (!Ename.isNullOrEmpty(obj))
            {
                nameLbl.setTxt(localPtr);
                folderLbl.setTxt(localPtr);
            }
            else
            {
                nameLbl.Text = "";
                folderLbl.Text = "";
            }

            if (isObj)
            {
                DataItem w = DalreLor.Main.fsheetGet(stack);
                string w_rem = "";
                w.get(new object[] { "", "REM" }, ref w_rem);
                string w_label = "";
                w.get(new object[] { "", "LABEL" }, ref w_label);
                string w_name = "";
                w.get(new object[] { "", "NAME" }, ref w_name);

                string objOrder = "";
                string key = DalreLor.Main.objKey(gen, 4);
                Ath.objOrderGet(key, ref objOrder);


                labelLbl.Text = DalreLor.Main.msgGet(w_label, w_label, country) + " " + w_name + " " + DalreLor.Main.msgGet(w_rem, w_rem, country);
                saveBtn.Enabled = true;
                presetBtn.Enabled = true;
                object[] file = new object[] { };
                DalreLor.Main.cfgDir(CFG.Path(new object[] { "*ATH_OBJ_PROP*", "*FSHEET*" }), ref file);
                presetRemBtn.Enabled = (file.Length > 0);

                objLabelLbl.Text = DalreLor.Main.objLabelHeader(gen);
            }
            else
            {
                labelLbl.Text = "";
                orderLbl.Text = "";
                saveBtn.Enabled = false;
                presetBtn.Enabled = false;
                presetRemBtn.Enabled = false;

                objLabelLbl.Text = "";
            }

            m_defaults_is_running = false;
        }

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

        /// <summary>
        /// Designer code that creates the controls, places them on the four tabs and the shared
        /// area, and wires each event to its handler. The Name values set here are the keys
        /// setRscMAP registers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSheetDlg));
            this.objLabelLbl = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.coatlineChk = new System.Windows.Forms.CheckBox();
            this.isHatch2Chk = new System.Windows.Forms.CheckBox();
            this.axisChk = new System.Windows.Forms.CheckBox();
            this.hatchBtn = new SolriNia.Controls.CplHatchButton();
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.KRadio = new System.Windows.Forms.RadioButton();
            this.layerBtn = new SolriNia.Controls.CplLayerButton();
            this.SRadio = new System.Windows.Forms.RadioButton();
            this.LRadio = new System.Windows.Forms.RadioButton();
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
            this.outdatedErrorMsg = new SolriNia.Controls.CplErrorMsg();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.partTab = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.dLbl2 = new System.Windows.Forms.Label();
            this.objTv = new System.Windows.Forms.TreeView();
            this.dLbl = new System.Windows.Forms.Label();
            this.sLbl = new System.Windows.Forms.Label();
            this.sCb = new System.Windows.Forms.ComboBox();
            this.mm1Lbl = new System.Windows.Forms.Label();
            this.mm2Lbl = new System.Windows.Forms.Label();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.segLbl = new System.Windows.Forms.Label();
            this.segTxtLbl = new System.Windows.Forms.Label();
            this.matTxtLbl = new System.Windows.Forms.Label();
            this.gTxtLbl = new System.Windows.Forms.Label();
            this.objOrderBtn = new System.Windows.Forms.Button();
            this.orderLbl = new System.Windows.Forms.Label();
            this.matLbl = new System.Windows.Forms.Label();
            this.gLbl = new System.Windows.Forms.Label();
            this.surfaceTab = new System.Windows.Forms.TabPage();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.surf2ColorPb = new System.Windows.Forms.PictureBox();
            this.surf1ColorPb = new System.Windows.Forms.PictureBox();
            this.isSurf1Chk = new System.Windows.Forms.CheckBox();
            this.surf1SelectBtn = new System.Windows.Forms.Button();
            this.surf1LabelLbl = new System.Windows.Forms.Label();
            this.isSurf2Chk = new System.Windows.Forms.CheckBox();
            this.surf2SelectBtn = new System.Windows.Forms.Button();
            this.surf2LabelLbl = new System.Windows.Forms.Label();
            this.relTab = new System.Windows.Forms.TabPage();
            this.isOrderChk = new System.Windows.Forms.CheckBox();
            this.relLb = new SolriNia.Controls.CplCheckedListBox();
            this.adminTab = new System.Windows.Forms.TabPage();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.nameLbl = new SolriNia.Controls.CplNameLabel();
            this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
            this.labelLbl = new System.Windows.Forms.Label();
            this.countryCb = new SolriNia.Controls.CplCountryComboBox();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.objectBtn = new System.Windows.Forms.Button();
            this.presetBtn = new System.Windows.Forms.Button();
            this.presetRemBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.linkLbl = new System.Windows.Forms.LinkLabel();
            this.infoPb = new System.Windows.Forms.PictureBox();
            this.useLbl = new System.Windows.Forms.Label();
            this.gapTb = new SolriNia.Controls.cplTextBox();
            this.gapLbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.athFavoritCtrl1.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.partTab.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            this.surfaceTab.SuspendLayout();
            this.gb6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surf2ColorPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.surf1ColorPb)).BeginInit();
            this.relTab.SuspendLayout();
            this.adminTab.SuspendLayout();
            this.gb7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(515, 517);
            // 
            // objLabelLbl
            // 
            this.objLabelLbl.AutoSize = true;
            this.objLabelLbl.Location = new System.Drawing.Point(78, 18);
            this.objLabelLbl.Name = "objLabelLbl";
            this.objLabelLbl.Size = new System.Drawing.Size(49, 13);
            this.objLabelLbl.TabIndex = 38;
            this.objLabelLbl.Text = "obj_label";
            // 
            // gb3
            // 
            this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb3.Controls.Add(this.coatlineChk);
            this.gb3.Controls.Add(this.isHatch2Chk);
            this.gb3.Controls.Add(this.axisChk);
            this.gb3.Controls.Add(this.hatchBtn);
            this.gb3.Controls.Add(this.txtgenBtn);
            this.gb3.Controls.Add(this.KRadio);
            this.gb3.Controls.Add(this.layerBtn);
            this.gb3.Controls.Add(this.SRadio);
            this.gb3.Controls.Add(this.LRadio);
            this.gb3.Location = new System.Drawing.Point(14, 352);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(330, 160);
            this.gb3.TabIndex = 42;
            this.gb3.TabStop = false;
            this.gb3.Text = "Darstellung";
            // 
            // coatlineChk
            // 
            this.coatlineChk.AutoSize = true;
            this.coatlineChk.Location = new System.Drawing.Point(23, 54);
            this.coatlineChk.Name = "coatlineChk";
            this.coatlineChk.Size = new System.Drawing.Size(114, 17);
            this.coatlineChk.TabIndex = 52;
            this.coatlineChk.Text = "Beschichtungslinie";
            this.coatlineChk.UseVisualStyleBackColor = true;
            this.coatlineChk.CheckedChanged += new System.EventHandler(this.coatlineChk_CheckedChanged);
            // 
            // isHatch2Chk
            // 
            this.isHatch2Chk.Location = new System.Drawing.Point(155, 113);
            this.isHatch2Chk.Name = "isHatch2Chk";
            this.isHatch2Chk.Size = new System.Drawing.Size(100, 39);
            this.isHatch2Chk.TabIndex = 51;
            this.isHatch2Chk.Text = "Dämmschicht schraffiert";
            this.isHatch2Chk.UseVisualStyleBackColor = true;
            this.isHatch2Chk.CheckedChanged += new System.EventHandler(this.isHatch2Chk_CheckedChanged);
            // 
            // axisChk
            // 
            this.axisChk.AutoSize = true;
            this.axisChk.Location = new System.Drawing.Point(23, 22);
            this.axisChk.Name = "axisChk";
            this.axisChk.Size = new System.Drawing.Size(62, 17);
            this.axisChk.TabIndex = 0;
            this.axisChk.Text = "Achsen";
            this.axisChk.UseVisualStyleBackColor = true;
            this.axisChk.CheckedChanged += new System.EventHandler(this.axisChk_CheckedChanged);
            // 
            // hatchBtn
            // 
            this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hatchBtn.Image = ((System.Drawing.Image)(resources.GetObject("hatchBtn.Image")));
            this.hatchBtn.Location = new System.Drawing.Point(276, 63);
            this.hatchBtn.Margin = new System.Windows.Forms.Padding(1);
            this.hatchBtn.Name = "hatchBtn";
            this.hatchBtn.Size = new System.Drawing.Size(40, 40);
            this.hatchBtn.TabIndex = 49;
            this.hatchBtn.UseVisualStyleBackColor = true;
            this.hatchBtn.Click += new System.EventHandler(this.hatchBtn_Click);
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgenBtn.Image = ((System.Drawing.Image)(resources.GetObject("txtgenBtn.Image")));
            this.txtgenBtn.Location = new System.Drawing.Point(276, 105);
            this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.txtgenBtn.TabIndex = 50;
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
            // 
            // KRadio
            // 
            this.KRadio.Location = new System.Drawing.Point(155, 21);
            this.KRadio.Name = "KRadio";
            this.KRadio.Size = new System.Drawing.Size(100, 17);
            this.KRadio.TabIndex = 1;
            this.KRadio.Text = "Kontur";
            this.KRadio.CheckedChanged += new System.EventHandler(this.KRadio_CheckedChanged);
            // 
            // layerBtn
            // 
            this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.layerBtn.Image = ((System.Drawing.Image)(resources.GetObject("layerBtn.Image")));
            this.layerBtn.Location = new System.Drawing.Point(276, 21);
            this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
            this.layerBtn.Name = "layerBtn";
            this.layerBtn.Size = new System.Drawing.Size(40, 40);
            this.layerBtn.TabIndex = 48;
            this.layerBtn.UseVisualStyleBackColor = true;
            this.layerBtn.Click += new System.EventHandler(this.layerBtn_Click);
            // 
            // SRadio
            // 
            this.SRadio.Location = new System.Drawing.Point(155, 90);
            this.SRadio.Name = "SRadio";
            this.SRadio.Size = new System.Drawing.Size(100, 17);
            this.SRadio.TabIndex = 2;
            this.SRadio.Text = "Schraffiert";
            this.SRadio.CheckedChanged += new System.EventHandler(this.SRadio_CheckedChanged);
            // 
            // LRadio
            // 
            this.LRadio.Location = new System.Drawing.Point(155, 54);
            this.LRadio.Name = "LRadio";
            this.LRadio.Size = new System.Drawing.Size(100, 17);
            this.LRadio.TabIndex = 3;
            this.LRadio.Text = "Gefüllt";
            this.LRadio.CheckedChanged += new System.EventHandler(this.LRadio_CheckedChanged);
            // 
            // imgDp
            // 
            this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(9, 43);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(337, 222);
            this.imgDp.TabIndex = 45;
            this.imgDp.TabStop = false;
            // 
            // athFavoritCtrl1
            // 
            this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athFavoritCtrl1.Location = new System.Drawing.Point(9, 9);
            this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.athFavoritCtrl1.Name = "athFavoritCtrl1";
            this.athFavoritCtrl1.ObjType = "FSHEET";
            // 
            // athFavoritCtrl1.favRestoreBtn
            // 
            this.athFavoritCtrl1.RestoreBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("athFavoritCtrl1.favRestoreBtn.BackgroundImage")));
            this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
            this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
            this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
            this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click);
            // 
            // athFavoritCtrl1.favSaveBtn
            // 
            this.athFavoritCtrl1.SaveBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("athFavoritCtrl1.favSaveBtn.BackgroundImage")));
            this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
            this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
            this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
            this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
            this.athFavoritCtrl1.TabIndex = 46;
            // 
            // outdatedErrorMsg
            // 
            this.outdatedErrorMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.outdatedErrorMsg.AutoSize = true;
            this.outdatedErrorMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outdatedErrorMsg.Location = new System.Drawing.Point(9, 320);
            this.outdatedErrorMsg.Name = "outdatedErrorMsg";
            this.outdatedErrorMsg.Size = new System.Drawing.Size(35, 29);
            this.outdatedErrorMsg.TabIndex = 47;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.partTab);
            this.TabCtrl.Controls.Add(this.surfaceTab);
            this.TabCtrl.Controls.Add(this.relTab);
            this.TabCtrl.Controls.Add(this.adminTab);
            this.TabCtrl.Location = new System.Drawing.Point(354, 21);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(395, 491);
            this.TabCtrl.TabIndex = 48;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // partTab
            // 
            this.partTab.Controls.Add(this.gb4);
            this.partTab.Controls.Add(this.gb5);
            this.partTab.Location = new System.Drawing.Point(4, 22);
            this.partTab.Name = "partTab";
            this.partTab.Padding = new System.Windows.Forms.Padding(3);
            this.partTab.Size = new System.Drawing.Size(387, 465);
            this.partTab.TabIndex = 3;
            this.partTab.Text = "Eigenschaften";
            this.partTab.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb4.Controls.Add(this.gapTb);
            this.gb4.Controls.Add(this.gapLbl);
            this.gb4.Controls.Add(this.dLbl2);
            this.gb4.Controls.Add(this.objTv);
            this.gb4.Controls.Add(this.dLbl);
            this.gb4.Controls.Add(this.sLbl);
            this.gb4.Controls.Add(this.sCb);
            this.gb4.Controls.Add(this.mm1Lbl);
            this.gb4.Controls.Add(this.mm2Lbl);
            this.gb4.Location = new System.Drawing.Point(17, 6);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(352, 315);
            this.gb4.TabIndex = 2;
            this.gb4.TabStop = false;
            this.gb4.Text = "Auswahl";
            // 
            // dLbl2
            // 
            this.dLbl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dLbl2.AutoSize = true;
            this.dLbl2.Location = new System.Drawing.Point(123, 234);
            this.dLbl2.Name = "dLbl2";
            this.dLbl2.Size = new System.Drawing.Size(39, 13);
            this.dLbl2.TabIndex = 8;
            this.dLbl2.Text = "Hoehe";
            // 
            // objTv
            // 
            this.objTv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objTv.HideSelection = false;
            this.objTv.Location = new System.Drawing.Point(14, 19);
            this.objTv.Name = "objTv";
            this.objTv.Size = new System.Drawing.Size(322, 197);
            this.objTv.TabIndex = 7;
            this.objTv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.objTv_AfterSelect);
            // 
            // dLbl
            // 
            this.dLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dLbl.AutoSize = true;
            this.dLbl.Location = new System.Drawing.Point(20, 234);
            this.dLbl.Name = "dLbl";
            this.dLbl.Size = new System.Drawing.Size(39, 13);
            this.dLbl.TabIndex = 1;
            this.dLbl.Text = "Hoehe";
            // 
            // sLbl
            // 
            this.sLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sLbl.AutoSize = true;
            this.sLbl.Location = new System.Drawing.Point(20, 261);
            this.sLbl.Name = "sLbl";
            this.sLbl.Size = new System.Drawing.Size(60, 13);
            this.sLbl.TabIndex = 2;
            this.sLbl.Text = "Blechdicke";
            // 
            // sCb
            // 
            this.sCb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sCb.Location = new System.Drawing.Point(126, 258);
            this.sCb.Name = "sCb";
            this.sCb.Size = new System.Drawing.Size(100, 21);
            this.sCb.TabIndex = 4;
            this.sCb.SelectedIndexChanged += new System.EventHandler(this.sCb_SelectedIndexChanged);
            // 
            // mm1Lbl
            // 
            this.mm1Lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mm1Lbl.AutoSize = true;
            this.mm1Lbl.Location = new System.Drawing.Point(232, 234);
            this.mm1Lbl.Name = "mm1Lbl";
            this.mm1Lbl.Size = new System.Drawing.Size(23, 13);
            this.mm1Lbl.TabIndex = 5;
            this.mm1Lbl.Text = "mm";
            // 
            // mm2Lbl
            // 
            this.mm2Lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mm2Lbl.AutoSize = true;
            this.mm2Lbl.Location = new System.Drawing.Point(232, 261);
            this.mm2Lbl.Name = "mm2Lbl";
            this.mm2Lbl.Size = new System.Drawing.Size(23, 13);
            this.mm2Lbl.TabIndex = 6;
            this.mm2Lbl.Text = "mm";
            // 
            // gb5
            // 
            this.gb5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gb5.Controls.Add(this.segLbl);
            this.gb5.Controls.Add(this.segTxtLbl);
            this.gb5.Controls.Add(this.matTxtLbl);
            this.gb5.Controls.Add(this.gTxtLbl);
            this.gb5.Controls.Add(this.objOrderBtn);
            this.gb5.Controls.Add(this.orderLbl);
            this.gb5.Controls.Add(this.matLbl);
            this.gb5.Controls.Add(this.gLbl);
            this.gb5.Location = new System.Drawing.Point(17, 327);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(352, 127);
            this.gb5.TabIndex = 3;
            this.gb5.TabStop = false;
            this.gb5.Text = "Eigenschaften";
            // 
            // segLbl
            // 
            this.segLbl.AutoSize = true;
            this.segLbl.Location = new System.Drawing.Point(146, 22);
            this.segLbl.Name = "segLbl";
            this.segLbl.Size = new System.Drawing.Size(28, 13);
            this.segLbl.TabIndex = 18;
            this.segLbl.Text = "XXX";
            // 
            // segTxtLbl
            // 
            this.segTxtLbl.AutoSize = true;
            this.segTxtLbl.Location = new System.Drawing.Point(20, 22);
            this.segTxtLbl.Name = "segTxtLbl";
            this.segTxtLbl.Size = new System.Drawing.Size(42, 13);
            this.segTxtLbl.TabIndex = 1;
            this.segTxtLbl.Text = "Teilung";
            // 
            // matTxtLbl
            // 
            this.matTxtLbl.AutoSize = true;
            this.matTxtLbl.Location = new System.Drawing.Point(20, 47);
            this.matTxtLbl.Name = "matTxtLbl";
            this.matTxtLbl.Size = new System.Drawing.Size(44, 13);
            this.matTxtLbl.TabIndex = 2;
            this.matTxtLbl.Text = "Material";
            // 
            // gTxtLbl
            // 
            this.gTxtLbl.AutoSize = true;
            this.gTxtLbl.Location = new System.Drawing.Point(20, 72);
            this.gTxtLbl.Name = "gTxtLbl";
            this.gTxtLbl.Size = new System.Drawing.Size(46, 13);
            this.gTxtLbl.TabIndex = 3;
            this.gTxtLbl.Text = "Gewicht";
            // 
            // objOrderBtn
            // 
            this.objOrderBtn.Location = new System.Drawing.Point(20, 95);
            this.objOrderBtn.Name = "objOrderBtn";
            this.objOrderBtn.Size = new System.Drawing.Size(80, 23);
            this.objOrderBtn.TabIndex = 5;
            this.objOrderBtn.Text = "Artikel...";
            this.objOrderBtn.Click += new System.EventHandler(this.objOrderBtn_Click);
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(146, 100);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(28, 13);
            this.orderLbl.TabIndex = 6;
            this.orderLbl.Text = "XXX";
            // 
            // matLbl
            // 
            this.matLbl.AutoSize = true;
            this.matLbl.Location = new System.Drawing.Point(146, 47);
            this.matLbl.Name = "matLbl";
            this.matLbl.Size = new System.Drawing.Size(28, 13);
            this.matLbl.TabIndex = 12;
            this.matLbl.Text = "XXX";
            // 
            // gLbl
            // 
            this.gLbl.AutoSize = true;
            this.gLbl.Location = new System.Drawing.Point(146, 72);
            this.gLbl.Name = "gLbl";
            this.gLbl.Size = new System.Drawing.Size(28, 13);
            this.gLbl.TabIndex = 13;
            this.gLbl.Text = "XXX";
            // 
            // surfaceTab
            // 
            this.surfaceTab.Controls.Add(this.gb6);
            this.surfaceTab.Location = new System.Drawing.Point(4, 22);
            this.surfaceTab.Name = "surfaceTab";
            this.surfaceTab.Padding = new System.Windows.Forms.Padding(3);
            this.surfaceTab.Size = new System.Drawing.Size(387, 465);
            this.surfaceTab.TabIndex = 2;
            this.surfaceTab.Text = "Beschichtung";
            this.surfaceTab.UseVisualStyleBackColor = true;
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.label1);
            this.gb6.Controls.Add(this.label2);
            this.gb6.Controls.Add(this.surf2ColorPb);
            this.gb6.Controls.Add(this.surf1ColorPb);
            this.gb6.Controls.Add(this.isSurf1Chk);
            this.gb6.Controls.Add(this.surf1SelectBtn);
            this.gb6.Controls.Add(this.surf1LabelLbl);
            this.gb6.Controls.Add(this.isSurf2Chk);
            this.gb6.Controls.Add(this.surf2SelectBtn);
            this.gb6.Controls.Add(this.surf2LabelLbl);
            this.gb6.Location = new System.Drawing.Point(20, 20);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(350, 92);
            this.gb6.TabIndex = 1;
            this.gb6.TabStop = false;
            this.gb6.Text = "Oberfläche";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "A";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "B";
            // 
            // surf2ColorPb
            // 
            this.surf2ColorPb.BackColor = System.Drawing.Color.Transparent;
            this.surf2ColorPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.surf2ColorPb.Location = new System.Drawing.Point(77, 54);
            this.surf2ColorPb.Name = "surf2ColorPb";
            this.surf2ColorPb.Size = new System.Drawing.Size(14, 14);
            this.surf2ColorPb.TabIndex = 50;
            this.surf2ColorPb.TabStop = false;
            // 
            // surf1ColorPb
            // 
            this.surf1ColorPb.BackColor = System.Drawing.Color.Transparent;
            this.surf1ColorPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.surf1ColorPb.Location = new System.Drawing.Point(77, 26);
            this.surf1ColorPb.Name = "surf1ColorPb";
            this.surf1ColorPb.Size = new System.Drawing.Size(14, 14);
            this.surf1ColorPb.TabIndex = 49;
            this.surf1ColorPb.TabStop = false;
            // 
            // isSurf1Chk
            // 
            this.isSurf1Chk.AutoSize = true;
            this.isSurf1Chk.Location = new System.Drawing.Point(49, 26);
            this.isSurf1Chk.Name = "isSurf1Chk";
            this.isSurf1Chk.Size = new System.Drawing.Size(15, 14);
            this.isSurf1Chk.TabIndex = 0;
            this.isSurf1Chk.UseVisualStyleBackColor = true;
            this.isSurf1Chk.CheckedChanged += new System.EventHandler(this.isSurf1Chk_CheckedChanged);
            // 
            // surf1SelectBtn
            // 
            this.surf1SelectBtn.Location = new System.Drawing.Point(110, 21);
            this.surf1SelectBtn.Name = "surf1SelectBtn";
            this.surf1SelectBtn.Size = new System.Drawing.Size(80, 23);
            this.surf1SelectBtn.TabIndex = 2;
            this.surf1SelectBtn.Text = " ... ";
            this.surf1SelectBtn.Click += new System.EventHandler(this.surf1SelectBtn_Click);
            // 
            // surf1LabelLbl
            // 
            this.surf1LabelLbl.AutoSize = true;
            this.surf1LabelLbl.Location = new System.Drawing.Point(207, 27);
            this.surf1LabelLbl.Name = "surf1LabelLbl";
            this.surf1LabelLbl.Size = new System.Drawing.Size(42, 13);
            this.surf1LabelLbl.TabIndex = 3;
            this.surf1LabelLbl.Text = "surface";
            // 
            // isSurf2Chk
            // 
            this.isSurf2Chk.AutoSize = true;
            this.isSurf2Chk.Location = new System.Drawing.Point(49, 55);
            this.isSurf2Chk.Name = "isSurf2Chk";
            this.isSurf2Chk.Size = new System.Drawing.Size(15, 14);
            this.isSurf2Chk.TabIndex = 4;
            this.isSurf2Chk.UseVisualStyleBackColor = true;
            this.isSurf2Chk.CheckedChanged += new System.EventHandler(this.isSurf2Chk_CheckedChanged);
            // 
            // surf2SelectBtn
            // 
            this.surf2SelectBtn.Location = new System.Drawing.Point(110, 50);
            this.surf2SelectBtn.Name = "surf2SelectBtn";
            this.surf2SelectBtn.Size = new System.Drawing.Size(80, 23);
            this.surf2SelectBtn.TabIndex = 6;
            this.surf2SelectBtn.Text = " ... ";
            this.surf2SelectBtn.Click += new System.EventHandler(this.surf2SelectBtn_Click);
            // 
            // surf2LabelLbl
            // 
            this.surf2LabelLbl.AutoSize = true;
            this.surf2LabelLbl.Location = new System.Drawing.Point(207, 55);
            this.surf2LabelLbl.Name = "surf2LabelLbl";
            this.surf2LabelLbl.Size = new System.Drawing.Size(42, 13);
            this.surf2LabelLbl.TabIndex = 7;
            this.surf2LabelLbl.Text = "surface";
            // 
            // relTab
            // 
            this.relTab.Controls.Add(this.isOrderChk);
            this.relTab.Controls.Add(this.relLb);
            this.relTab.Location = new System.Drawing.Point(4, 22);
            this.relTab.Name = "relTab";
            this.relTab.Padding = new System.Windows.Forms.Padding(3);
            this.relTab.Size = new System.Drawing.Size(387, 465);
            this.relTab.TabIndex = 5;
            this.relTab.Text = "Bereiche";
            this.relTab.UseVisualStyleBackColor = true;
            // 
            // isOrderChk
            // 
            this.isOrderChk.AutoSize = true;
            this.isOrderChk.Location = new System.Drawing.Point(18, 19);
            this.isOrderChk.Name = "isOrderChk";
            this.isOrderChk.Size = new System.Drawing.Size(73, 17);
            this.isOrderChk.TabIndex = 1;
            this.isOrderChk.Text = "nur Artikel";
            this.isOrderChk.UseVisualStyleBackColor = true;
            this.isOrderChk.CheckedChanged += new System.EventHandler(this.isOrderChk_CheckedChanged);
            // 
            // relLb
            // 
            this.relLb.FormattingEnabled = true;
            this.relLb.Location = new System.Drawing.Point(18, 64);
            this.relLb.Name = "relLb";
            this.relLb.Size = new System.Drawing.Size(335, 184);
            this.relLb.TabIndex = 0;
            this.relLb.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.relLb_ItemCheck);
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.gb7);
            this.adminTab.Controls.Add(this.restoreBtn);
            this.adminTab.Controls.Add(this.saveBtn);
            this.adminTab.Controls.Add(this.objectBtn);
            this.adminTab.Controls.Add(this.presetBtn);
            this.adminTab.Controls.Add(this.presetRemBtn);
            this.adminTab.Controls.Add(this.resetBtn);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminTab.Size = new System.Drawing.Size(387, 465);
            this.adminTab.TabIndex = 4;
            this.adminTab.Text = "Verwaltung";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.lbl6);
            this.gb7.Controls.Add(this.lbl7);
            this.gb7.Controls.Add(this.lbl8);
            this.gb7.Controls.Add(this.nameLbl);
            this.gb7.Controls.Add(this.folderLbl);
            this.gb7.Controls.Add(this.labelLbl);
            this.gb7.Controls.Add(this.countryCb);
            this.gb7.Location = new System.Drawing.Point(12, 6);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(363, 149);
            this.gb7.TabIndex = 7;
            this.gb7.TabStop = false;
            this.gb7.Text = "Eigenschaften";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(20, 26);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(35, 13);
            this.lbl6.TabIndex = 0;
            this.lbl6.Text = "Name";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(20, 53);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(39, 13);
            this.lbl7.TabIndex = 1;
            this.lbl7.Text = "Ordner";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(20, 81);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(69, 13);
            this.lbl8.TabIndex = 2;
            this.lbl8.Text = "Bezeichnung";
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(126, 26);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(33, 13);
            this.nameLbl.TabIndex = 4;
            this.nameLbl.Text = "name";
            // 
            // folderLbl
            // 
            this.folderLbl.AutoSize = true;
            this.folderLbl.Location = new System.Drawing.Point(126, 53);
            this.folderLbl.Name = "folderLbl";
            this.folderLbl.Size = new System.Drawing.Size(46, 13);
            this.folderLbl.TabIndex = 5;
            this.folderLbl.Text = "XXX.xxx";
            // 
            // labelLbl
            // 
            this.labelLbl.AutoSize = true;
            this.labelLbl.Location = new System.Drawing.Point(126, 116);
            this.labelLbl.Name = "labelLbl";
            this.labelLbl.Size = new System.Drawing.Size(28, 13);
            this.labelLbl.TabIndex = 6;
            this.labelLbl.Text = "XXX";
            // 
            // countryCb
            // 
            this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryCb.Location = new System.Drawing.Point(126, 81);
            this.countryCb.Name = "countryCb";
            this.countryCb.Size = new System.Drawing.Size(130, 21);
            this.countryCb.TabIndex = 7;
            this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
            // 
            // restoreBtn
            // 
            this.restoreBtn.Location = new System.Drawing.Point(249, 222);
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.Size = new System.Drawing.Size(120, 23);
            this.restoreBtn.TabIndex = 8;
            this.restoreBtn.Text = "Holen";
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(249, 251);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(120, 23);
            this.saveBtn.TabIndex = 9;
            this.saveBtn.Text = "Speichern";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // objectBtn
            // 
            this.objectBtn.Location = new System.Drawing.Point(249, 280);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(120, 23);
            this.objectBtn.TabIndex = 10;
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
            // 
            // presetBtn
            // 
            this.presetBtn.Location = new System.Drawing.Point(249, 309);
            this.presetBtn.Name = "presetBtn";
            this.presetBtn.Size = new System.Drawing.Size(120, 23);
            this.presetBtn.TabIndex = 11;
            this.presetBtn.Text = "Als Vorgabe";
            this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
            // 
            // presetRemBtn
            // 
            this.presetRemBtn.Location = new System.Drawing.Point(249, 338);
            this.presetRemBtn.Name = "presetRemBtn";
            this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
            this.presetRemBtn.TabIndex = 12;
            this.presetRemBtn.Text = "Vorgabe entfernen";
            this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(249, 367);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(120, 23);
            this.resetBtn.TabIndex = 13;
            this.resetBtn.Text = "Reset";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // linkLbl
            // 
            this.linkLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLbl.AutoSize = true;
            this.linkLbl.Location = new System.Drawing.Point(13, 279);
            this.linkLbl.Name = "linkLbl";
            this.linkLbl.Size = new System.Drawing.Size(55, 13);
            this.linkLbl.TabIndex = 49;
            this.linkLbl.TabStop = true;
            this.linkLbl.Text = "linkLabel1";
            this.linkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLbl_LinkClicked);
            // 
            // infoPb
            // 
            this.infoPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoPb.BackgroundImage")));
            this.infoPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.infoPb.Location = new System.Drawing.Point(319, 273);
            this.infoPb.Name = "infoPb";
            this.infoPb.Size = new System.Drawing.Size(25, 25);
            this.infoPb.TabIndex = 50;
            this.infoPb.TabStop = false;
            // 
            // useLbl
            // 
            this.useLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.useLbl.AutoSize = true;
            this.useLbl.Location = new System.Drawing.Point(13, 303);
            this.useLbl.Name = "useLbl";
            this.useLbl.Size = new System.Drawing.Size(24, 13);
            this.useLbl.TabIndex = 51;
            this.useLbl.Text = "use";
            // 
            // gapTb
            // 
            this.gapTb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gapTb.Location = new System.Drawing.Point(126, 285);
            this.gapTb.Name = "gapTb";
            this.gapTb.Size = new System.Drawing.Size(100, 20);
            this.gapTb.TabIndex = 64;
            this.gapTb.Validating += new System.ComponentModel.CancelEventHandler(this.gapTb_Validating);
            // 
            // gapLbl
            // 
            this.gapLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gapLbl.AutoSize = true;
            this.gapLbl.Location = new System.Drawing.Point(20, 288);
            this.gapLbl.Name = "gapLbl";
            this.gapLbl.Size = new System.Drawing.Size(46, 13);
            this.gapLbl.TabIndex = 9;
            this.gapLbl.Text = "Abstand";
            // 
            // FSheetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(759, 548);
            this.Controls.Add(this.useLbl);
            this.Controls.Add(this.infoPb);
            this.Controls.Add(this.linkLbl);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.outdatedErrorMsg);
            this.Controls.Add(this.athFavoritCtrl1);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.objLabelLbl);
            this.Controls.Add(this.gb3);
            this.Location = new System.Drawing.Point(6, 6);
            this.MinimumSize = new System.Drawing.Size(775, 587);
            this.Name = "FSheetDlg";
            this.Text = "Formblech";
            this.Controls.SetChildIndex(this.gb3, 0);
            this.Controls.SetChildIndex(this.objLabelLbl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
            this.Controls.SetChildIndex(this.outdatedErrorMsg, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.linkLbl, 0);
            this.Controls.SetChildIndex(this.infoPb, 0);
            this.Controls.SetChildIndex(this.useLbl, 0);
            this.panel4.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.athFavoritCtrl1.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.partTab.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.surfaceTab.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.surf2ColorPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.surf1ColorPb)).EndInit();
            this.relTab.ResumeLayout(false);
            this.relTab.PerformLayout();
            this.adminTab.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label objLabelLbl;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.CheckBox axisChk;
        private System.Windows.Forms.RadioButton KRadio;
        private System.Windows.Forms.RadioButton SRadio;
        private System.Windows.Forms.RadioButton LRadio;
        /// <summary>
        /// Preview surface that image draws into and that the handlers zoom to extents.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage imgDp;
        /// <summary>
        /// Its save button is enabled by defaults0 only for OBJECT entries; its restore button
        /// calls refreshForm.
        /// </summary>
        private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
        /// <summary>
        /// Shown with its error picture only when the current entry counts as outdated.
        /// </summary>
        private SolriNia.Controls.CplErrorMsg outdatedErrorMsg;
        private SolriNia.Controls.CplHatchButton hatchBtn;
        private SolriNia.Controls.CplTxtgenButton txtgenBtn;
        private SolriNia.Controls.CplLayerButton layerBtn;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage partTab;
        private System.Windows.Forms.TabPage surfaceTab;
        private System.Windows.Forms.TabPage adminTab;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.Label dLbl;
        private System.Windows.Forms.Label sLbl;
        /// <summary>
        /// Thickness box; item i stands for entry i of the list getSLst returns.
        /// </summary>
        private System.Windows.Forms.ComboBox sCb;
        private System.Windows.Forms.Label mm1Lbl;
        private System.Windows.Forms.Label mm2Lbl;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.Label segTxtLbl;
        private System.Windows.Forms.Label matTxtLbl;
        private System.Windows.Forms.Label gTxtLbl;
        private System.Windows.Forms.Button objOrderBtn;
        private System.Windows.Forms.Label orderLbl;
        private System.Windows.Forms.Label matLbl;
        private System.Windows.Forms.Label gLbl;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.CheckBox isSurf1Chk;
        private System.Windows.Forms.Button surf1SelectBtn;
        private System.Windows.Forms.Label surf1LabelLbl;
        private System.Windows.Forms.CheckBox isSurf2Chk;
        private System.Windows.Forms.Button surf2SelectBtn;
        private System.Windows.Forms.Label surf2LabelLbl;
        private System.Windows.Forms.PictureBox surf2ColorPb;
        private System.Windows.Forms.PictureBox surf1ColorPb;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl8;
        private SolriNia.Controls.CplNameLabel nameLbl;
        private SolriNia.Controls.CplProdSysLabel folderLbl;
        private System.Windows.Forms.Label labelLbl;
        private SolriNia.Controls.CplCountryComboBox countryCb;
        private System.Windows.Forms.Button restoreBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button objectBtn;
        private System.Windows.Forms.Button presetBtn;
        private System.Windows.Forms.Button presetRemBtn;
        private System.Windows.Forms.Button resetBtn;
        /// <summary>
        /// Catalogue tree whose nodes are the keys of the two path maps.
        /// </summary>
        private System.Windows.Forms.TreeView objTv;
        private System.Windows.Forms.TabPage relTab;
        /// <summary>
        /// Release list whose item order follows getReleaseList.
        /// </summary>
        private SolriNia.Controls.CplCheckedListBox relLb;
        private System.Windows.Forms.CheckBox isOrderChk;
        /// <summary>
        /// Its Tag carries the norm link opened by linkLbl_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLbl;
        private System.Windows.Forms.PictureBox infoPb;
        private System.Windows.Forms.CheckBox isHatch2Chk;
        private System.Windows.Forms.Label dLbl2;
        private System.Windows.Forms.CheckBox coatlineChk;
        private System.Windows.Forms.Label segLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label useLbl;
        /// <summary>
        /// Gap input, configured in DlgInit and read when it validates.
        /// </summary>
        private SolriNia.Controls.cplTextBox gapTb;
        private System.Windows.Forms.Label gapLbl;
    }


}
