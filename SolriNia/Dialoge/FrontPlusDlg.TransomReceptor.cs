/*
 * Fills the transom and receptor tabs of the front dialog from the edited front object and handles
 * receptor tab actions. transomDefaults and receptorDefaults each open the object found by editObj
 * for "FRONT" and the configured build, pick a valid current type from configuration, rebuild the
 * type list box with "*" markers for stored parts, and show the width, depth, bar and glazing of
 * the current type before redrawing the preview through imageFront. receptorAction reacts to
 * receptor tab controls, writes bar selections into the model and then calls receptorDefaults to
 * redraw. Both defaults methods set m_defaults_is_running while they change controls, and
 * receptorAction returns at once while it is set.
 */
using SolriNia.Basics;
using SolriNia;
using DalreLor;
using System;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    public partial class FrontPlusDlg : CplForm
    {
        #region Class data
        #endregion
        #region Class methods
        /// <summary>
        /// Rebuilds the transom tab for the transom type stored under "*FRONT*"/"TRANSOM"/"TYPE",
        /// falling back to the first type the model offers and writing the chosen type back to
        /// configuration.
        /// </summary>
        private void transomDefaults()
        {
            // Setting SelectedIndex and Checked below may raise control events; receptorAction
            // returns while this flag is set, so filling the controls does not run it again.
            m_defaults_is_running = true;
            Ename viewport = new Ename();
            DtaFilePointer dfp_mod = new DtaFilePointer();
            // dfp_mod stays a fresh, unopened pointer when editObj finds no front object, and
            // every later read goes through that pointer.
            if (DalreLor.Main.editObj(ref viewport, "FRONT"))
            {
                dfp_mod = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    viewport);
            }
            Ename configuration = new Ename();
            // The build configuration is opened only when configuration names one; here it is just
            // opened and closed again at the end.
            DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "BUILD"},
                ref configuration);
            DtaFilePointer dfp_par = new DtaFilePointer();
            if (!(Ename.isNullOrEmpty(configuration)))
            {
                dfp_par = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    configuration);
            }
            DataItem transomMap = transomTypes(dfp_mod);
            object transom_type = "";
            // When the stored type cannot be read, the lookup is repeated with the integer 0 as
            // the starting value, so the type can start out as an int rather than a string.
            if (!(DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "TRANSOM",
                    "TYPE"},
                ref transom_type)))
            {
                transom_type = 0;
                DalreLor.Main.cfgGet(
                    new object[]{
                        "*FRONT*",
                        "TRANSOM",
                        "TYPE"},
                    ref transom_type);
            }
            object[] transom_key = new object[]{};
            if ((transomMap != null))
            {
                transomMap.getKeyList(ref transom_key);
            }
            // A stored type missing from the model's keys is replaced by the first key, e.g.
            // stored "HEAD" with keys {0, 1, "INT"} becomes 0; with no keys at all the stored
            // value is kept.
            if (((transom_key.Length > 0) 
                        && (Array.IndexOf(transom_key, transom_type) == -1)))
            {
                transom_type = transom_key[0];
            }
            // The possibly corrected type is written back so configuration and the list box agree.
            DalreLor.Main.cfgSet(
                new object[]{
                    "*FRONT*",
                    "TRANSOM",
                    "TYPE"},
                transom_type);
            transomTypeLb.Items.Clear();
            transom_key = new object[]{};
            if ((transomMap != null))
            {
                transomMap.getKeyList(ref transom_key);
            }
            // One list row per key, in key-list order, so a row index equals the key's position in
            // transom_key, which the selection below relies on.
            foreach (var key in transom_key)
            {
                string labelV = "";
                transomMap.get(
                    key,
                    ref labelV);
                bool hasBar_bln = false;
                Ename barOde = new Ename();
                // Integer keys are individual transom positions stored under "TRANSOM"/"DIFFER"/n;
                // other keys are stored directly under "TRANSOM"/key. The same split is used for
                // the glazing lookup and for the detail reads below.
                if ((key.GetType() == (new int()).GetType()))
                {
                    hasBar_bln = dfp_mod.get(
                        new object[]{
                            "TRANSOM",
                            "DIFFER",
                            key,
                            "BAR",
                            "OBJ"},
                        ref barOde);
                }
                else
                {
                    hasBar_bln = dfp_mod.get(
                        new object[]{
                            "TRANSOM",
                            key,
                            "BAR",
                            "OBJ"},
                        ref barOde);
                }
                bool hasGlazing_bln = false;
                Ename glazingOde = new Ename();
                if ((key.GetType() == (new int()).GetType()))
                {
                    hasGlazing_bln = dfp_mod.get(
                        new object[]{
                            "TRANSOM",
                            "DIFFER",
                            key,
                            "GLAZING",
                            "OBJ"},
                        ref glazingOde);
                }
                else
                {
                    hasGlazing_bln = dfp_mod.get(
                        new object[]{
                            "TRANSOM",
                            key,
                            "GLAZING",
                            "OBJ"},
                        ref glazingOde);
                }
                // The first column marks a stored bar and the second a stored glazing, then a tab
                // and the map's label; a key with a bar but no glazing gives "* \tLabel".
                labelV = (hasBar_bln ? "*" : " ") 
                            + ((hasGlazing_bln ? "*" : " ") 
                            + ("\t" + labelV));
                transomTypeLb.Items.Add(labelV);
            }
            // The selection is set only when the type is in the key list, so after the fallback
            // above it is skipped only when the list is empty.
            if (((transom_type.ToString().Length > 0) 
                        && CplArray.Contains(transom_key, transom_type)))
            {
                transomTypeLb.SelectedIndex = CplArray.IndexOf(transom_key, transom_type);
            }
            Ename barOde_tran_prt = new Ename();
            Ename glassOde_tran_prt = new Ename();
            DataItem barParm_tran_prt = new DataItem();
            DataItem glassParm_tran_prt = new DataItem();
            double width = 0;
            double depth = 0;
            // Reads the selected type's bar and glazing objects with their parameters plus width
            // and depth, using the same int or string path choice as the list rows.
            if ((transom_type.GetType() == (new int()).GetType()))
            {
                dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "BAR",
                        "OBJ"},
                    ref barOde_tran_prt);
                barParm_tran_prt = dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "BAR",
                        "PARM"});
                dfp_mod.lobjGet(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "WIDTH"},
                    ref width);
                dfp_mod.lobjGet(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "DEPTH"},
                    ref depth);
                dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "GLAZING",
                        "OBJ"},
                    ref glassOde_tran_prt);
                glassParm_tran_prt = dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        "DIFFER",
                        transom_type,
                        "GLAZING",
                        "PARM"});
            }
            else
            {
                dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "BAR",
                        "OBJ"},
                    ref barOde_tran_prt);
                barParm_tran_prt = dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "BAR",
                        "PARM"});
                dfp_mod.lobjGet(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "WIDTH"},
                    ref width);
                dfp_mod.lobjGet(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "DEPTH"},
                    ref depth);
                dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "GLAZING",
                        "OBJ"},
                    ref glassOde_tran_prt);
                glassParm_tran_prt = dfp_mod.get(
                    new object[]{
                        "TRANSOM",
                        transom_type,
                        "GLAZING",
                        "PARM"});
            }
            string widthV = "";
            // Width and depth are formatted as floats with one decimal place using the dialog's
            // current format from getFormat.
            Methods.LabelFormatVal(ref widthV, width, "kFloat", 1, ((DalreLor.lFormat)(getFormat())));
            widthTransomTabLbl.Text = widthV;
            widthV = "";
            Methods.LabelFormatVal(ref widthV, depth, "kFloat", 1, ((DalreLor.lFormat)(getFormat())));
            depthTransomTabLbl.Text = widthV;
            // The bar preview is shown when either a bar or a glazing object is stored; each
            // checkbox and label reflects only its own part.
            if ((!(Ename.isNullOrEmpty(barOde_tran_prt)) 
                        || !(Ename.isNullOrEmpty(glassOde_tran_prt))))
            {
                if (!(Ename.isNullOrEmpty(barOde_tran_prt)))
                {
                    isBarTransomTabChk.Checked = true;
                    barLabelTransomTabLbl.Text = (DalreLor.Main.lobjLabel(barOde_tran_prt, "-1"));
                }
                else
                {
                    isBarTransomTabChk.Checked = false;
                    barLabelTransomTabLbl.Text = "";
                }
                if (!(Ename.isNullOrEmpty(glassOde_tran_prt)))
                {
                    isGlazingTransomTabChk.Checked = true;
                    glazingLabelTransomTabLbl.Text = (DalreLor.Main.lobjLabel(glassOde_tran_prt, "-1"));
                }
                else
                {
                    isGlazingTransomTabChk.Checked = false;
                    glazingLabelTransomTabLbl.Text = "";
                }
                barImgTransomTabDp.Visible = true;
                // The preview receives both part pairs; an empty Ename in one pair stands for the
                // missing part.
                imageBarFront(
                    barImgTransomTabDp,
                    barOde_tran_prt, 
                    barParm_tran_prt, 
                    glassOde_tran_prt, 
                    glassParm_tran_prt);
            }
            else
            {
                isBarTransomTabChk.Checked = false;
                barLabelTransomTabLbl.Text = "";
                isGlazingTransomTabChk.Checked = false;
                glazingLabelTransomTabLbl.Text = "";
                barImgTransomTabDp.Visible = false;
            }
            // Works out which transom positions the current type applies to, counting 0 as the
            // sill, 1 to NBR as the intermediate transoms and NBR + 1 as the head.
            int[] tranAppliesTo_prt = { };
            int nbrOfTransom = 0;
            dfp_mod.lobjGet(
                new object[]{
                    "TRANSOM",
                    "INT",
                    "NBR"},
                ref nbrOfTransom);
            int upr = ((nbrOfTransom) + 1);
            // An integer type is one position; "INT" is every intermediate position without its
            // own DIFFER entry; "SILL" is position 0; "HEAD" is upr; any other value leaves the
            // array empty.
            if (transom_type.GetType() == (new int()).GetType())
            {
                tranAppliesTo_prt = new int[] {
                        Convert.ToInt32(transom_type)};
            }
            else
            {
                if (((transom_type.GetType() == typeof(string)) 
                            && ("INT" == ((string)transom_type))))
                {
                    // With NBR 3 and a DIFFER entry only for 2, positions 1 and 3 are appended,
                    // giving {1, 3}; the DIFFER directory is read again on each pass.
                    for (int idx_prt = 0; 
                        (idx_prt < nbrOfTransom); 
                        idx_prt = (idx_prt + 1))
                    {
                        object[] keyDif = new object[]{};
                        if ((dfp_mod != null))
                        {
                            dfp_mod.dir(
                                new object[]{
                                    "TRANSOM",
                                    "DIFFER"},
                                ref keyDif);
                        }
                        if (!(CplArray.Contains<object>(
                            keyDif,
                            (idx_prt + 1))))
                        {
                            tranAppliesTo_prt = CplArray.Append(
                                tranAppliesTo_prt,
                                (idx_prt + 1));
                        }
                    }
                }
                else
                {
                    if (((transom_type.GetType() == typeof(string)) 
                                && ("SILL" == ((string)transom_type))))
                    {
                        tranAppliesTo_prt = new int[] {0};
                    }
                    else
                    {
                        if (((transom_type.GetType() == typeof(string)) 
                                    && ("HEAD" == ((string)transom_type))))
                        {
                            tranAppliesTo_prt = new int[] {upr};
                        }
                    }
                }
            }
            // Preview request for transom mode relative to the axis, with ACT listing the
            // positions computed above.
            DataItem dta = new DataItem();
            dta.set(
                "MODE",
                "TRANSOM");
            dta.set(
                new object[]{
                    "TRANSOM",
                    "REL"},
                "AXIS");
            dta.set(
                new object[]{
                    "TRANSOM",
                    "ACT"},
                tranAppliesTo_prt);
            dta.set(
                new object[]{
                    "TRANSOM",
                    "TYPE"},
                "INT");
            dta.set(
                new object[]{
                    "TRANSOM",
                    "MODE"},
                "AXIS");
            // imageFront draws the front preview from the model and this request before the
            // pointers are closed.
            imageFront(dfp_mod, dta);
            // Both pointers are closed here, including ones never opened because editObj or the
            // build lookup found nothing.
            DtaFilePointer.close(ref dfp_par);
            DtaFilePointer.close(ref dfp_mod);
            // Cleared last, after all control updates, so receptorAction handles events again from
            // here on.
            m_defaults_is_running = false;
        }
        /// <summary>
        /// Handles a receptor tab action named by key: "receptorType" for a list selection, "isBar"
        /// for the bar checkbox, "barEdit" for the edit button; other keys only open and close the
        /// files.
        /// </summary>
        private void receptorAction(string key)
        {
            // Ignores events raised while a defaults method is filling the controls.
            if (m_defaults_is_running)
            {
                return;
            }
            Ename viewport = new Ename();
            DtaFilePointer dfp_mod = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref viewport, "FRONT"))
            {
                dfp_mod = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    viewport);
            }
            Ename configuration = new Ename();
            DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "BUILD"},
                ref configuration);
            DtaFilePointer dfp_par = new DtaFilePointer();
            if (!(Ename.isNullOrEmpty(configuration)))
            {
                dfp_par = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    configuration);
            }
            // buildRenumberPrefix gets the build pointer before any receptor handling.
            buildRenumberPrefix(dfp_par);
            DataItem receptorMap_prt = receptorMap(dfp_mod);
            // receptorMap holds the receptor types present in the model;
            // FrontDlg.cpl_front_receptor_types supplies the labelled list of all receptor types.
            DataItem cpl_front_receptor_types_prt = FrontDlg.cpl_front_receptor_types();
            string receptorType = "";
            DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "RECEPTOR"},
                ref receptorType);
            Ename barOde_prt = new Ename();
            // The current bar object is read only for a non-empty receptor type; it becomes the
            // starting selection of the object picker below.
            if (receptorType.Length > 0)
            {
                dfp_mod.get(
                    new object[]{
                        "RECEPTOR",
                        receptorType,
                        "BAR",
                        "OBJ"},
                    ref barOde_prt);
            }
            object[] receptorKeys = new object[]{};
            if ((cpl_front_receptor_types_prt != null))
            {
                cpl_front_receptor_types_prt.getKeyList(ref receptorKeys);
            }
            // Types the model's map lacks are set to null in the type list; receptorDefaults does
            // the same before filling receptorTypeLb, so the key list read here follows the same
            // rows as the list box.
            foreach (string receptor in receptorKeys)
            {
                if ((receptorMap_prt.get(receptor) == null))
                {
                    cpl_front_receptor_types_prt.set(
                        receptor,
                        null);
                }
            }
            if ((key == "receptorType"))
            {
                int index_prt = receptorTypeLb.SelectedIndex;
                receptorKeys = new object[]{};
                if ((cpl_front_receptor_types_prt != null))
                {
                    cpl_front_receptor_types_prt.getKeyList(ref receptorKeys);
                }
                // The selected row index is used directly as a position in the re-read key list,
                // which holds only while both methods build that list the same way.
                object receptor = receptorKeys[index_prt];
                // Configuration is updated and the tab redrawn only when a different receptor was
                // picked, so reselecting the current row does nothing.
                if (((string)receptor != receptorType))
                {
                    DalreLor.Main.cfgSet(
                        new object[]{
                            "*FRONT*",
                            "RECEPTOR"},
                        receptor);
                    receptorDefaults();
                }
            }
            else
            {
                // Checking the box opens the bar picker; unchecking clears the stored bar object
                // and its parameters for the current receptor type.
                if ((key == "isBar"))
                {
                    DataItem barParm_prt = null;
                    if (isBarReceptorTabChk.Checked)
                    {
                        Ename viewport_prt = new Ename();
                        // The picker starts on the current bar and gets this form's window handle;
                        // an empty result means nothing was picked.
                        viewport_prt = SolriNia.LspDlg.ObjSelect("BAR", barOde_prt, this.Handle.ToInt64());
                        if (!(Ename.isNullOrEmpty(viewport_prt)))
                        {
                            // Parameters are read from the picked bar and stored beside it under
                            // "BAR"/"PARM" so the preview can draw it.
                            barParm_prt = ath.barParmGet(viewport_prt);
                            dfp_mod.lobjSet(
                                new object[]{
                                    "RECEPTOR",
                                    receptorType,
                                    "BAR",
                                    "OBJ"},
                                viewport_prt);
                            dfp_mod.lobjSet(
                                new object[]{
                                    "RECEPTOR",
                                    receptorType,
                                    "BAR",
                                    "PARM"},
                                barParm_prt);
                        }
                    }
                    else
                    {
                        // Both entries are set to null together so the object and its parameters
                        // never disagree.
                        dfp_mod.lobjSet(
                            new object[]{
                                "RECEPTOR",
                                receptorType,
                                "BAR",
                                "OBJ"},
                            null);
                        dfp_mod.lobjSet(
                            new object[]{
                                "RECEPTOR",
                                receptorType,
                                "BAR",
                                "PARM"},
                            null);
                    }
                    // Always redrawn, so if the picker returns nothing after checking, the
                    // checkbox is reset from stored data, unchecked when no bar is stored.
                    receptorDefaults();
                }
                else
                {
                    // The edit button runs the same picker without looking at the checkbox.
                    if ((key == "barEdit"))
                    {
                        DataItem barParm_prt = null;
                        Ename viewport_prt = new Ename();
                        viewport_prt = SolriNia.LspDlg.ObjSelect("BAR", barOde_prt, this.Handle.ToInt64());
                        if (!(Ename.isNullOrEmpty(viewport_prt)))
                        {
                            barParm_prt = ath.barParmGet(viewport_prt);
                            dfp_mod.lobjSet(
                                new object[]{
                                    "RECEPTOR",
                                    receptorType,
                                    "BAR",
                                    "OBJ"},
                                viewport_prt);
                            dfp_mod.lobjSet(
                                new object[]{
                                    "RECEPTOR",
                                    receptorType,
                                    "BAR",
                                    "PARM"},
                                barParm_prt);
                            // Redrawn only when a bar was picked; cancelling leaves the tab as it
                            // was.
                            receptorDefaults();
                        }
                    }
                }
            }
            // Closed after any nested receptorDefaults call, which opens its own pointers to the
            // same objects.
            DtaFilePointer.close(ref dfp_par);
            DtaFilePointer.close(ref dfp_mod);
        }
        /// <summary>
        /// Rebuilds the receptor tab for the type stored under "*FRONT*"/"RECEPTOR", falling back
        /// to the first type the model has and writing the chosen type back to configuration.
        /// </summary>
        private void receptorDefaults()
        {
            m_defaults_is_running = true;
            Ename viewport = new Ename();
            DtaFilePointer dfp_mod = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref viewport, "FRONT"))
            {
                dfp_mod = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    viewport);
            }
            Ename configuration = new Ename();
            DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "BUILD"},
                ref configuration);
            DtaFilePointer dfp_par = new DtaFilePointer();
            if (!(Ename.isNullOrEmpty(configuration)))
            {
                dfp_par = DtaFilePointer.open(
                    DtaType.DTA,
                    DtaFilePointer.kReadWrite,
                    configuration);
            }
            // Types not found in the model's receptor map are set to null before the list is
            // built, matching the handling in receptorAction.
            DataItem receptorMap_prt = receptorMap(dfp_mod);
            DataItem cpl_front_receptor_types_prt = FrontDlg.cpl_front_receptor_types();
            object[] receptorKeys = new object[]{};
            if ((cpl_front_receptor_types_prt != null))
            {
                cpl_front_receptor_types_prt.getKeyList(ref receptorKeys);
            }
            foreach (string receptor in receptorKeys)
            {
                if ((receptorMap_prt.get(receptor) == null))
                {
                    cpl_front_receptor_types_prt.set(
                        receptor,
                        null);
                }
            }
            string receptorType = "";
            DalreLor.Main.cfgGet(
                new object[]{
                    "*FRONT*",
                    "RECEPTOR"},
                ref receptorType);
            receptorKeys = new object[]{};
            if ((cpl_front_receptor_types_prt != null))
            {
                cpl_front_receptor_types_prt.getKeyList(ref receptorKeys);
            }
            // A stored type missing from the remaining keys is replaced by the first key; with no
            // keys the stored string is kept as it is.
            if (((receptorKeys.Length > 0) 
                        && !(CplArray.Contains<object>(receptorKeys, receptorType))))
            {
                receptorType = (string)receptorKeys[0];
            }
            // The possibly corrected type is written back so the next receptorAction reads the
            // same value.
            DalreLor.Main.cfgSet(
                new object[]{
                    "*FRONT*",
                    "RECEPTOR"},
                receptorType);
            receptorTypeLb.Items.Clear();
            receptorKeys = new object[]{};
            if ((cpl_front_receptor_types_prt != null))
            {
                cpl_front_receptor_types_prt.getKeyList(ref receptorKeys);
            }
            // Unlike transom keys, receptor keys always use the direct "RECEPTOR"/key path with no
            // DIFFER branch.
            foreach (var key in receptorKeys)
            {
                string labelV = "";
                cpl_front_receptor_types_prt.get(
                    key,
                    ref labelV);
                Ename barOde = new Ename();
                bool hasBar_bln = dfp_mod.get(
                    new object[]{
                        "RECEPTOR",
                        key,
                        "BAR",
                        "OBJ"},
                    ref barOde);
                // A receptor with a stored bar gets "*\tLabel", one without gets " \tLabel".
                labelV = ((hasBar_bln ? "*" : " ") + ("\t" + labelV));
                receptorTypeLb.Items.Add(labelV);
            }
            // An empty type arises when configuration held no receptor and no key was available to
            // fall back to.
            if (receptorType.ToString().Length > 0)
            {
                double width = 0;
                double depth = 0;
                Ename barOde_prt = new Ename();
                DataItem barParm_prt = new DataItem();
                // The type is looked up in the list because a stored type can be non-empty but
                // absent when no keys remain.
                if (((receptorType.ToString().Length > 0) 
                            && CplArray.Contains<object>(receptorKeys, receptorType)))
                {
                    receptorTypeLb.SelectedIndex = CplArray.IndexOf<object>(receptorKeys, receptorType);
                }
                // Width and depth come from the selected receptor type and are formatted like the
                // transom values, with one decimal place.
                dfp_mod.lobjGet(
                    new object[]{
                        "RECEPTOR",
                        receptorType,
                        "WIDTH"},
                    ref width);
                dfp_mod.lobjGet(
                    new object[]{
                        "RECEPTOR",
                        receptorType,
                        "DEPTH"},
                    ref depth);
                dfp_mod.get(
                    new object[]{
                        "RECEPTOR",
                        receptorType,
                        "BAR",
                        "OBJ"},
                    ref barOde_prt);
                barParm_prt = dfp_mod.get(
                    new object[]{
                        "RECEPTOR",
                        receptorType,
                        "BAR",
                        "PARM"});
                string widthV = "";
                Methods.LabelFormatVal(ref widthV, width, "kFloat", 1, ((DalreLor.lFormat)(getFormat())));
                widthReceptorTabLbl.Text = widthV;
                widthV = "";
                Methods.LabelFormatVal(ref widthV, depth, "kFloat", 1, ((DalreLor.lFormat)(getFormat())));
                depthReceptorTabLbl.Text = widthV;
                // With a stored bar the checkbox, label and preview show it; otherwise they are
                // cleared and the preview hidden.
                if (!(Ename.isNullOrEmpty(barOde_prt)))
                {
                    isBarReceptorTabChk.Checked = true;
                    barLabelReceptorTabLbl.Text = (DalreLor.Main.lobjLabel(barOde_prt, "-1"));
                    barImgReceptorTabDp.Visible = true;
                    // Receptors have no glazing, so null is passed for both glazing arguments.
                    imageBarFront(
                        barImgReceptorTabDp,
                        barOde_prt, 
                        barParm_prt, 
                        null, 
                        null);
                }
                else
                {
                    isBarReceptorTabChk.Checked = false;
                    barLabelReceptorTabLbl.Text = "";
                    barImgReceptorTabDp.Visible = false;
                }
            }
            else
            {
                // With no receptor type the list box, checkbox and edit button are disabled and
                // every value is cleared.
                receptorTypeLb.Enabled = false;
                widthReceptorTabLbl.Text = "";
                depthReceptorTabLbl.Text = "";
                isBarReceptorTabChk.Checked = false;
                isBarReceptorTabChk.Enabled = false;
                barEditReceptorTabBtn.Enabled = false;
                barLabelReceptorTabLbl.Text = "";
                barImgReceptorTabDp.Visible = false;
            }
            // Preview request for main mode showing the receptor, with an empty type passed
            // through as it is.
            DataItem dta = new DataItem();
            dta.set(
                "MODE",
                "MAIN");
            dta.set(
                "MAIN_MODE",
                "RECEPTOR");
            dta.set(
                "RECEPTOR",
                receptorType);
            imageFront(dfp_mod, dta);
            // Pointers are closed before the flag is cleared so the redraw above still uses the
            // open model.
            DtaFilePointer.close(ref dfp_par);
            DtaFilePointer.close(ref dfp_mod);
            m_defaults_is_running = false;
        }
        #endregion
    }
}
