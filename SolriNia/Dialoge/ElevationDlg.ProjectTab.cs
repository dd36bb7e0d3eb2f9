/*
 * Handles the project tab of the elevation dialog: linking the current elevation to builds of a
 * project, unlinking it, editing its position and count per build, redrawing the tab, and storing
 * renumbering prefixes. Each handler opens the elevation's data record and reads or writes entries
 * under BUILD, keyed by build entity and holding CPOS and NBR values. It keeps the build's EL list
 * and the project's position registry in step with those entries, then calls projectDefaults to
 * redraw. projectDefaults sets m_defaults_is_running while it fills the controls, and every
 * handler here returns at once while that flag is set, so filling the controls writes nothing
 * back. The add, remove, position and count handlers find the elevation through the *ELEVATION*
 * OBJ setting, whereas projectDefaults and the prefix handlers take it from the ACT index into the
 * tree map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using SolriNia.Basics; 


namespace SolriNia.Dialoge {
    public partial class ElevationDlg : CplForm {

        /// <summary>
        /// Links the elevation to a build chosen in the build selection dialog; a LOGI_ELEM
        /// elevation that has a GUID instead goes to elevationBuildDistribute. A chosen build is
        /// accepted only when the elevation has no project yet, shares the build's project, or is
        /// LOGI_ELEM; otherwise nothing is stored.
        /// </summary>
        private void addBtn_Click(System.Object sender, System.EventArgs e) {
            if(m_defaults_is_running)
                return;

            var objEType = new Ename();
            DalreLor.Main.cfgGet(new object[]{ "*ELEVATION*" , "OBJ" }, ref objEType);

            var pDta = new DtaFilePointer();
            
            // pDta stays a default-constructed pointer when no elevation is set in the
            // configuration, and the reads below run on it either way.
            if(!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, objEType);

            var projectEType = new Ename();
            pDta.get("PROJECT", ref projectEType);

            var subType = "";
            pDta.get(new object[]{"" , "SUBTYPE" }, ref subType);

            var buildEtypeArray = new object[0];
            if(pDta != null)
                pDta.dir("BUILD", ref buildEtypeArray);

            var act_lot_etype = new Ename();
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref act_lot_etype);

            // The stored active lot is used only if it is one of this elevation's builds;
            // otherwise the first build takes its place, e.g. builds [B1, B2] with a stored lot B9
            // give B1. With no builds the stored value is kept.
            if(!buildEtypeArray.Contains(act_lot_etype) && buildEtypeArray.Length > 0)
                act_lot_etype = (Ename)buildEtypeArray[0];
                

            // cpos is the active lot's position and becomes the starting value for a new link
            // further down.
            var cpos = "";
            if(!Ename.isNullOrEmpty(act_lot_etype))
                pDta.get(new object[]{ "BUILD" , act_lot_etype , "CPOS" } , ref cpos);

            var nbr= 0;
            if(!Ename.isNullOrEmpty(act_lot_etype))
                pDta.get(new object[] { "BUILD" , act_lot_etype , "NBR" } , ref nbr);

            var guid = "";
            pDta.get("GUID", ref guid);

            // logi2 is true when the elevation has no GUID, so the LOGI_ELEM shortcut below is
            // taken only when a GUID exists.
            var logi2 = guid.Length == 0;

            // For a LOGI_ELEM elevation with a GUID no build dialog is shown;
            // elevationBuildDistribute runs, the tab is redrawn and the record is closed before
            // returning.
            if(subType == "LOGI_ELEM" && !logi2) 
            {
                DalreLor.Main.elevationBuildDistribute("");
                projectDefaults();
                DtaFilePointer.close(ref pDta);
                return;
            }

            // The project filter and group-number check are set only around the selection dialog
            // and are cleared right after it returns, so they do not stay in the configuration.
            DalreLor.Main.cfgSet(new object[]{ "*BUILD*" , "FILTER" } , projectEType);
            DalreLor.Main.cfgSet(new object[]{ "*BUILD*" , "GROUP_NBR_CHECK" } , true);

            var buildEType = BuildSelectDlg.ath_build_select_menu();

            DalreLor.Main.cfgSet(new object[] { "*BUILD*", "FILTER" }, null);
            DalreLor.Main.cfgSet(new object[] { "*BUILD*", "GROUP_NBR_CHECK" }, false);

            // An empty result means no build was chosen; the record is closed and nothing is
            // stored.
            if(Ename.isNullOrEmpty(buildEType))
            {
                DtaFilePointer.close(ref pDta);
                return;
            }

            // The project of the chosen build decides below whether the build may be linked to
            // this elevation.
            var projectETypeYou = DalreLor.Main.buildObjProject(buildEType);

            DtaFilePointer pProj = new DtaFilePointer();
            if(!Ename.isNullOrEmpty(projectETypeYou))
                pProj = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, projectETypeYou);

            // A build from another project, for an elevation that already has a project and is not
            // LOGI_ELEM, skips this block and reaches the closes at the end with no change.
            if(Ename.isNullOrEmpty(projectEType) || object.Equals(projectEType, projectETypeYou) || subType == "LOGI_ELEM")
            {
                // A build that is already linked is only made the active lot, and its stored
                // position and count are kept.
                if(buildEtypeArray.Contains(buildEType))
                {
                    DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "ACT_LOT" }, buildEType);
                    projectDefaults();
                }
                else
                {
                    // The elevation's project is taken over from the chosen build for the position
                    // calls that follow.
                    projectEType = projectETypeYou;

                    // The position comes from the active lot, then from the C3D OFFER POSITION
                    // setting. A new one is generated if both are empty or if the chosen build is
                    // not the active lot, so the active lot's position is reused only for that
                    // same build.
                    if(cpos == "" )
                        DalreLor.Main.cfgGet(new object[] { "C3D", "OFFER", "POSITION" }, ref cpos);

                    if(cpos == "" || !act_lot_etype.Equals(buildEType))
                        DalreLor.Main.buildPositionNew(ref cpos, projectEType, "ELEVATION");

                    string[] reg = { };
                    // The position is registered for the project before it is written into the new
                    // BUILD entry, which starts with a count of 1.
                    DalreLor.Main.buildPositionReg(ref reg, projectEType, cpos);

                    pDta.set(new object[]{ "BUILD" , buildEType , "CPOS" } , cpos );
                    pDta.set(new object[]{ "BUILD" , buildEType , "NBR" } , 1); 

                    DtaFilePointer pBuild = new DtaFilePointer();

                    if(!Ename.isNullOrEmpty(buildEType)) 
                    {
                        pBuild = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, buildEType);

                        var boList = new Ename[]{};

                        pBuild.get("EL", ref boList);

                        // The elevation is put into the build's EL list, so the link is kept on
                        // both sides: in the elevation's BUILD entry and in the build's EL list.
                        boList = cpl.lst_cons_uniq(objEType, boList);

                        pBuild.lobjSet("EL", boList);

                        DtaFilePointer.close(ref pBuild);
                    }

                    // The new build becomes the active lot before elevationBuildChk and the
                    // redraw, so projectDefaults selects it in the list.
                    DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "ACT_LOT" }, buildEType);

                    DalreLor.Main.elevationBuildChk(objEType);
                    
                    projectDefaults();
                }
            }

            DtaFilePointer.close(ref pDta);
            DtaFilePointer.close(ref pProj);
        }

        /// <summary>
        /// Unlinks the elevation from the active lot: it clears the lot's BUILD entry, takes the
        /// elevation out of the lot's EL list and unregisters the lot's position for the project.
        /// The active lot is read straight from the configuration, as projectDefaults last wrote
        /// it, with no first-build fallback.
        /// </summary>
        private void remBtn2_Click(System.Object sender, System.EventArgs e) {
            if(m_defaults_is_running)
                return;

            var objEType = new Ename();
            DalreLor.Main.cfgGet(new object[]{ "*ELEVATION*" , "OBJ" }, ref objEType);
        
            var pDta = new DtaFilePointer();
            
            if(!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, objEType);

            var projectEType = new Ename();
            pDta.get("PROJECT", ref projectEType);

            var actual_lotEType = new Ename();
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref actual_lotEType);

            var cpos = "";
            // The position is read before the BUILD entry is cleared on the next step, because it
            // is still needed to unregister the position afterwards.
            if(!Ename.isNullOrEmpty(actual_lotEType))
                pDta.get(new object[]{ "BUILD" , actual_lotEType , "CPOS" } , ref cpos);

            // Sets the lot's whole BUILD entry, position and count included, to null.
            pDta.set(new object[]{ "BUILD" , actual_lotEType }, null);

            DtaFilePointer pBuild = new DtaFilePointer();
            if(!Ename.isNullOrEmpty(actual_lotEType))
            {
                pBuild = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, actual_lotEType);
                var elList = new Ename[]{};
                pBuild.get("EL", ref elList);
                // CplArray.Remove takes the elevation out of the build's EL list, the reverse of
                // the step in addBtn_Click.
                elList = CplArray.Remove(elList, objEType);
                pBuild.lobjSet("EL", elList);
                DtaFilePointer.close(ref pBuild);
            }

            string[] reg = { };
            DalreLor.Main.buildPositionRem(ref reg, projectEType, cpos);

            DalreLor.Main.elevationBuildChk(objEType);
        
            projectDefaults();

            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Applies a typed position to the active lot. The old position is unregistered first, and
        /// the new one is registered after buildPositionChk, which takes it by reference, so the
        /// registered and stored value is whatever that call leaves. An empty box keeps the old
        /// position: old 12 with blank input registers 12 again.
        /// </summary>
        private void positionTb_Validating(object sender, CancelEventArgs e)
        {
            if(m_defaults_is_running) return;


            var objEType = new Ename();
            DalreLor.Main.cfgGet(new object[]{ "*ELEVATION*" , "OBJ" }, ref objEType);
        
            var pDta = new DtaFilePointer();
            
            if(!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, objEType);

            var projectEType = new Ename();
            pDta.get("PROJECT", ref projectEType);

            var actual_lotEType = new Ename();
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref actual_lotEType);

            var cpos = "";
            if(!Ename.isNullOrEmpty(actual_lotEType))
                pDta.get(new object[]{ "BUILD" , actual_lotEType , "CPOS" } , ref cpos);

            string[] reg = { };
            DalreLor.Main.buildPositionRem(ref reg, projectEType, cpos);

            var cpos_new = positionTb.Text.Trim();

            cpos_new = cpos_new.Length == 0 ? cpos : cpos_new;

            DalreLor.Main.buildPositionChk(ref cpos_new, projectEType, "ELEVATION");
            DalreLor.Main.buildPositionReg(ref reg, projectEType, cpos_new);

            // Only a changed value is written and redrawn; the checked number is registered again
            // in either case.
            if(cpos_new != cpos) 
            {
                pDta.set(new object[]{ "BUILD" , actual_lotEType , "CPOS" } , cpos_new );
                projectDefaults();
            }

            DtaFilePointer.close(ref pDta);
        }


        /// <summary>
        /// Applies a typed count to the active lot. The count cannot drop below the number of BIM
        /// elements already placed in that lot: with 3 elements and input 2, the box is reset to 3,
        /// and 3 is stored if it differs from the old count.
        /// </summary>
        private void nbrTb_Validating(object sender, CancelEventArgs e)
        {
            
            if(m_defaults_is_running) return;
            
            var objEType = new Ename();
            DalreLor.Main.cfgGet(new object[]{ "*ELEVATION*" , "OBJ" }, ref objEType);
        
            var pDta = new DtaFilePointer();
            
            if(!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, objEType);

            var objEl_entities = new Ename[]{};
            // BIM holds the elevation's element entities, and each element's BUILD value groups it
            // under its build in bimToBuild, so ist below is the number of elements placed in the
            // active lot.
            pDta.get("BIM", ref objEl_entities);

            var bimToBuild = new DataItem();

            foreach(var objEl_entity in objEl_entities)
            {
                var objEl = DtaFilePointer.open(DtaType.objEL, DtaFilePointer.kReadWrite, objEl_entity);
                var buildEntity = new Ename();
                objEl.get("BUILD", ref buildEntity);

                var oldBimList = new Ename[]{};
                bimToBuild.get(buildEntity, ref oldBimList);
                bimToBuild.set(buildEntity, CplArray.Append(oldBimList, objEl_entity));

                DtaFilePointer.close(ref objEl);
            }


            var actual_lotEType = new Ename();
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref actual_lotEType);

            int alt = 0;
            if(!Ename.isNullOrEmpty(actual_lotEType))
                pDta.get(new object[] { "BUILD" , actual_lotEType , "NBR" } , ref alt);
            
            Ename[] bim = new Ename[]{};
            bimToBuild.get(actual_lotEType, ref bim);

            int ist = bim.Length;

            // neu is seeded with the stored count before getVal reads the box.
            int neu = alt;
            nbrTb.getVal(ref neu);
            neu = Math.Max(neu, ist);

            nbrTb.setVal(neu);

            // Only a changed count is stored, rechecked and redrawn. When the elevation has a
            // project, the new count is then passed on with the project and elevation GUIDs, and a
            // VERSIONGUID found in the *LOGI_PROJECT* settings for that pair is copied into the
            // elevation record.
            if(neu != alt)
            {
                pDta.set(new object[] { "BUILD" , actual_lotEType , "NBR" } , neu);
                DalreLor.Main.elevationBuildChk(objEType);
                projectDefaults();

                {
                    var projectEType = new Ename();
                    pDta.get("PROJECT" , ref projectEType);
                    if(!Ename.isNullOrEmpty(projectEType))
                    {
                        var pProj = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , projectEType);
                        var prjGuid = "";
                        pProj.get("GUID" , ref prjGuid);
                        DtaFilePointer.close(ref pProj);

                        var selfGuid = "";
                        pDta.get("GUID" , ref selfGuid);
                        DalreLor.Main.logi2ElevationSetNbr(prjGuid , selfGuid , neu);
                        var strVersion = "";
                        if(DalreLor.Main.cfgGet(new object[] { "*LOGI_PROJECT*", prjGuid , selfGuid , "VERSIONGUID" }, ref strVersion)) 
                        {
                            pDta.set("VERSIONGUID" , strVersion);
                        }
                    }
                }
                // This branch closes the record itself and returns, so the close at the end runs
                // only when the count is unchanged.
                DtaFilePointer.close(ref pDta);
                return;

            }
        
            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Selecting a position in the combo box changes nothing; the handler only checks the
        /// guard.
        /// </summary>
        private void bimPosCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_defaults_is_running) return;
        }

        /// <summary>
        /// Redraws the whole project tab from the stored data for the selected elevation.
        /// m_defaults_is_running stays true until the end, so the Validating and click handlers
        /// ignore the control changes made here.
        /// </summary>
        private void projectDefaults()
        {
            m_defaults_is_running = true;

            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            // The selected elevation is the ACT index into the tree map's values, clamped into
            // range: with 3 values, ACT 7 gives 2 and ACT -1 gives 0. With no values the index
            // becomes 0, the length check fails and objEType stays empty.
            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , objEType);

            var type = "";
            pDta.get(new object[]{ "" , "TYPE" } , ref type);
            var wid = 33676;
            
            var projectGuid = "";
            pDta.get("GUID", ref projectGuid);
            var logi2 = projectGuid.Length == 0;

            var subType = "";
            pDta.get(new object[] { "", "SUBTYPE" }, ref subType);
            // The add button shows message ATH_CS_BIM_008 for a LOGI_ELEM elevation with a GUID,
            // matching the distribute path in addBtn_Click, and ATH_STAIR_134 otherwise.
            if(subType == "LOGI_ELEM" && !logi2)
                addBtn.Text = DalreLor.Main.msgGet("ATH_CS_BIM_008", "Ändern");
            else
                addBtn.Text = DalreLor.Main.msgGet("ATH_STAIR_134" , "Hinzu");

            var pProj = new Ename();
            var pName = "";
            var pLabel = "";
            var pOffer = "";
            var buildEtypeArray = new object[0];

            var actLOT = new Ename();
            var actName = "";
            var actLabel = "";
            var wco = new DataItem();
            var pAnz = 0;

            // A PROJECT record shows its own name, label and offer; no builds are read for it, so
            // the list stays empty and the total stays 0.
            if(type == "PROJECT") 
            {
                pDta.get("NAME" , ref pName);
                pDta.get("LABEL" , ref pLabel);
                pDta.get("OFFER" , ref pOffer);
            }
            else
            {
                
                Ename[] objEl_entities = new Ename[]{};
                pDta.get("BIM" , ref objEl_entities);

                // wco maps each build to the BIM elements placed in it, the same grouping that
                // nbrTb_Validating builds.
                foreach(var objEl_entity in objEl_entities)
                {
                    var objEl = DtaFilePointer.open(DtaType.objEL , DtaFilePointer.kReadWrite , objEl_entity);
                    var build = new Ename();
                    objEl.get("BUILD" , ref build);
                    Ename[] objEl_entity_list = new Ename[]{};
                    wco.get(build , ref objEl_entity_list);
                    wco.set(build , CplArray.Append(objEl_entity_list, objEl_entity));
                    DtaFilePointer.close(ref objEl);
                }

                var oldBimPar = new DtaFilePointer();
                if(!Ename.isNullOrEmpty(objEType))
                    oldBimPar = DtaFilePointer.open(DtaType.objEL , DtaFilePointer.kReadWrite , objEType);
                DtaFilePointer.close(ref oldBimPar);

                // Project name, label and offer come from the elevation's PROJECT object when one
                // is set, and stay empty otherwise.
                pDta.get("PROJECT" , ref pProj);

                var pPar = new DtaFilePointer();
                if(!Ename.isNullOrEmpty(pProj))
                {
                    pPar = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , pProj);
                    
                    pPar.get("NAME" , ref pName);
                    pPar.get("LABEL" , ref pLabel);
                    pPar.get("OFFER" , ref pOffer);

                    DtaFilePointer.close(ref pPar);
                }

                if(pDta != null)
                    pDta.dir("BUILD" , ref buildEtypeArray);

                DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT_LOT" }, ref actLOT);

                // Same fallback as in addBtn_Click: a stored active lot that is not among the
                // builds is replaced by the first build. The result is written back to ACT_LOT, so
                // the remove, position and count handlers read the corrected lot.
                if(!buildEtypeArray.Contains(actLOT) && buildEtypeArray.Length > 0)
                    actLOT = (Ename)buildEtypeArray[0];
                

                actLabel = "";
                pAnz = 0;

                DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "ACT_LOT" }, actLOT);
        

                // pAnz is the sum of the counts over all builds, e.g. counts 2 and 3 give a total
                // of 5.
                foreach(var build in buildEtypeArray)
                {
                    var ist = 0;
                    pDta.get(new object[] { "BUILD" , build , "NBR" } , ref ist);
                    pAnz += ist;
                }
            }

            bindsLb.Items.Clear();

            // One list line per build, in buildEtypeArray order: count, position, name and label
            // separated by tabs. Name and label stay empty for an entry equal to the project
            // itself.
            foreach(var build in buildEtypeArray)
            {
                var bName = "";
                var bLabel = "";
                if(object.Equals(build , pProj) == false)
                {
                    var fp = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , build);
                    fp.get("NAME" , ref bName);
                     fp.get("LABEL" , ref bLabel);
                    DtaFilePointer.close(ref fp);
                }

                var ist = 0;
                pDta.get(new object[] { "BUILD" , build , "NBR" } , ref ist);

                var cpos = "";
                 pDta.get(new object[] { "BUILD" , build , "CPOS" } , ref cpos);

                var s = ist + " \t" + cpos + " \t" + bName + " \t" + DalreLor.Main.bezGet(bLabel);

                bindsLb.Items.Add(s);
            }

            // A PROJECT record disables every editing control and clears the lot fields.
            if(type == "PROJECT") 
            {
                remBtn2.Enabled = false;
            
                bindsLb.Enabled = false;
            
                positionTb.Text = "";
                positionTb.Enabled = false;
            
                nbrTb.Text = "";
                bimNbrLbl.Text = "";
                nbrTb.Enabled = false;
                totalLbl.Text = "";

                addBtn.Enabled = false;

                lotNameLbl.Text ="";
                lotLabelLbl.Text ="";

                projectNameLbl.Text = pName;
                projectLabelLbl.Text = DalreLor.Main.bezGet(pLabel);

                lotNameLbl.Text =actName;
                lotLabelLbl.Text =DalreLor.Main.bezGet(actLabel);

                offerLbl.Text = pOffer;

                labelLbl.Text = "";
                bimPosCb.Enabled = false;
            
            }
            else if(!Ename.isNullOrEmpty(actLOT))
            {
                // The active lot is selected in the list by its index in buildEtypeArray, which
                // matches the line order built above.
                var idx = buildEtypeArray.Contains(actLOT) ? CplArray.IndexOf<object>(buildEtypeArray, actLOT) : -1;
                if(idx != -1)
                    bindsLb.SelectedIndex = idx;

                var alt = 0;
                pDta.get(new object[] { "BUILD" , actLOT , "NBR" } , ref alt);

                var cpos = "";
                pDta.get(new object[] { "BUILD" , actLOT , "CPOS" } , ref cpos);

                var built_bimList = new Ename[]{};
                wco.get(actLOT , ref built_bimList);

                // id is the number of BIM elements already placed in the active lot.
                var id = built_bimList.Length;
                
                var tag = "";
                pDta.get("TAG" , ref tag);

                // wid is set as TXTGEN on the record's GEN item, or on a new one if the record has
                // none, and objLabel turns it into the text shown after the TAG.
                var gen = pDta.get("GEN");
                if(gen == null) gen = new DataItem();

                gen.set("TXTGEN" , wid);

                var genTxt = DalreLor.Main.objLabel(gen, null);

                string[] built_vbsList = new string[]{};

                // Positions of the lot's BIM elements that have a CPOS are collected and sorted
                // with the default string comparison, so 10 comes before 9. They are offered in
                // bimPosCb with the first one selected.
                foreach(var build in built_bimList)
                {
                    var fp = DtaFilePointer.open(DtaType.objEL , DtaFilePointer.kReadWrite , build);

                    var buildCpos = "";
                    if(fp.get("CPOS" , ref buildCpos))
                        built_vbsList = CplArray.InsertAt(built_vbsList, 0, buildCpos);                
                    DtaFilePointer.close(ref fp);
                }

                Array.Sort(built_vbsList);

                bimPosCb.Items.Clear();

                foreach(var ss in built_vbsList)
                    bimPosCb.Items.Add(ss);

                bimPosCb.Enabled = built_vbsList.Length > 0;
                
                if(built_vbsList.Length > 0)
                    bimPosCb.SelectedIndex = 0;

                labelLbl.Text = tag + " " + genTxt;

                actName = "";
                actLabel = "";

                if(object.Equals(actLOT , pProj) == false)
                {
                    var fp = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , actLOT);
                
                    fp.get("NAME" , ref actName);
                    fp.get("LABEL" , ref actLabel);
                
                    var mtype = "";
                    fp.get(new object[]{ "", "TYPE"}, ref mtype);
                
                    // lbl11 names the active lot's kind for the LOT and GROUP types and is left
                    // unchanged for any other type.
                    if(mtype == "LOT") 
                        lbl11.Text = DalreLor.Main.msgGet("ATH_BUILD_033", "Teilauftrag");
                    else if(mtype == "GROUP")
                        lbl11.Text = DalreLor.Main.msgGet("ATH_BUILD_052", "Gruppe");

                
                    DtaFilePointer.close(ref fp);
                }
            

                projectNameLbl.Text = pName;
                projectLabelLbl.Text = DalreLor.Main.bezGet(pLabel);

                lotNameLbl.Text =actName;
                lotLabelLbl.Text =actLabel;

                offerLbl.Text = pOffer;

                nbrTb.setVal(alt);
                bimNbrLbl.Text = id == 0 ? "" : id.ToString();

                 positionTb.Text = cpos;
                 // The position box is locked once the count equals the number of placed elements:
                 // count 3 with 3 elements locks it, while count 4 with 3 elements leaves it
                 // editable.
                 positionTb.Enabled = alt == id ? false : true;

                // Remove is enabled only when no BIM element is placed in the active lot and more
                // than one build is linked: 0 elements with 2 builds turns it on, while 1 element
                // or a single build turns it off.
                remBtn2.Enabled = 0 < id || buildEtypeArray.Length == 1 ? false : true;

                bindsLb.Enabled = true;

                totalLbl.Text = pAnz.ToString();
            
                // For LOGI_ELEM elevations, adding and changing the count both depend on
                // logi2ProjectAvailable for the project.
                if(subType == "LOGI_ELEM") {
                    addBtn.Enabled = cpl.logi2ProjectAvailable(pProj);
                    nbrTb.Enabled = cpl.logi2ProjectAvailable(pProj);
                }
                else {
                    addBtn.Enabled = true;
                    nbrTb.Enabled = true;
                }
            }
            else
            {
                // No active lot: all fields are cleared and only adding stays possible, provided
                // an elevation is selected.
                projectNameLbl.Text = "";
                projectLabelLbl.Text = "";
                offerLbl.Text = "";

                lotNameLbl.Text ="";
                lotLabelLbl.Text ="";

                remBtn2.Enabled = false;

                addBtn.Enabled = !Ename.isNullOrEmpty(objEType);

                bindsLb.Enabled = false;

                positionTb.Text = "";
                positionTb.Enabled = false;

                nbrTb.Text = "";
                bimNbrLbl.Text = "";
                nbrTb.Enabled = false;
                totalLbl.Text = "";

                bimPosCb.Enabled = false;
            }

            DtaFilePointer.close(ref pDta);

            // The guard is cleared last, after the record is closed.
            m_defaults_is_running = false;

        }

        /// <summary>
        /// Stores the trimmed prefix under RENUMBER MULLION BAR PREFIX of the elevation picked by
        /// the ACT index, resolved as in projectDefaults, and writes the trimmed text back to the
        /// box. The four handlers below follow the same steps with their own key path.
        /// </summary>
        private void mullionBarPrefixTb_Validating(object sender, CancelEventArgs e) 
        {
            if(m_defaults_is_running) return;

            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , objEType);

            var renumberPrefix = mullionBarPrefixTb.Text.Trim();
            // The value is written even when unchanged, and an empty box writes an empty prefix.
            pDta.set(new object[]{ "RENUMBER", "MULLION", "BAR", "PREFIX" } , renumberPrefix);
            mullionBarPrefixTb.Text = renumberPrefix;

            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Same steps as mullionBarPrefixTb_Validating, for the mullion glazing prefix.
        /// </summary>
        private void mullionGlazingPrefixTb_Validating(object sender, CancelEventArgs e)
        {
            if(m_defaults_is_running) return;
            
            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , objEType);

            var renumberPrefix = mullionGlazingPrefixTb.Text.Trim();
            pDta.set(new object[]{ "RENUMBER", "MULLION", "GLAZING", "PREFIX" } , renumberPrefix);
            mullionGlazingPrefixTb.Text = renumberPrefix;

            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Same steps as mullionBarPrefixTb_Validating, for the transom bar prefix.
        /// </summary>
        private void transomBarPrefixTb_Validating(object sender, CancelEventArgs e)
        {
            if(m_defaults_is_running) return;
            
            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , objEType);

            var renumberPrefix = transomBarPrefixTb.Text.Trim();
            pDta.set(new object[]{ "RENUMBER", "TRANSOM", "BAR", "PREFIX" } , renumberPrefix);
            transomBarPrefixTb.Text = renumberPrefix;

            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Same steps as mullionBarPrefixTb_Validating, for the transom glazing prefix.
        /// </summary>
        private void transomGlazingPrefixTb_Validating(object sender, CancelEventArgs e)
        {
            if(m_defaults_is_running) return;
            
            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj , DtaFilePointer.kReadWrite , objEType);

            var renumberPrefix = transomGlazingPrefixTb.Text.Trim();
            pDta.set(new object[]{ "RENUMBER", "TRANSOM", "GLAZING", "PREFIX" } , renumberPrefix);
            transomGlazingPrefixTb.Text = renumberPrefix;

            DtaFilePointer.close(ref pDta);
        }

        /// <summary>
        /// Same steps as mullionBarPrefixTb_Validating, for the receptor prefix, which is stored
        /// under the BAR key in its path.
        /// </summary>
        private void receptorPrefixTb_Validating(object sender, CancelEventArgs e)
        {
            if(m_defaults_is_running) return;
            
            var act = 0;
            DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);

            var elevationEtypes = new Ename[lstTv._treeMap.Values.Count];
            act = Math.Max(0, Math.Min(act, elevationEtypes.Length - 1));
            lstTv._treeMap.Values.CopyTo(elevationEtypes, 0);
        
            var objEType = new Ename();
            if (elevationEtypes != null && elevationEtypes.Length > act)
                objEType = elevationEtypes[act];

            var pDta = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(objEType))
                pDta = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, objEType);

            var renumberPrefix = receptorPrefixTb.Text.Trim();

            pDta.set(new object[] { "RENUMBER" , "RECEPTOR" , "BAR" , "PREFIX" } , renumberPrefix);
            
            receptorPrefixTb.Text = renumberPrefix;

            DtaFilePointer.close(ref pDta);
        }
    }
}
