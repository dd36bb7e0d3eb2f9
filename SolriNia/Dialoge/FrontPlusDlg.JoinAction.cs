/*
 * Handles edits made in the join section of a front dialog. Each join is stored in the edited
 * front object's data file under a path of join type, bar type, continuous bar, adjacent bar and
 * cut. joinAction reopens that file on every call and rebuilds the current selection from
 * configuration values, falling back to the first stored entry where a configured one is missing.
 * It then applies the single change named by its key and closes the file. joinDefaults0 checks the
 * stored join type, refills the join type combo, and sets m_defaults_is_running while it runs so
 * that joinAction ignores calls made during that time.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;     
using SolriNia.Controls;     

namespace SolriNia.Dialoge 
{   public partial class FrontPlusDlg:CplForm
	{	     
        /// <summary>
        /// Dispatches on key, the name of the control that changed. No selection is kept between
        /// calls: each call recomputes bar type, join type, continuous and adjacent bar and first
        /// cut from configuration and the file, so the combo indices read below must line up with
        /// lists built the same way.
        /// </summary>
        private void joinAction(string key)
        {	if (m_defaults_is_running)
            {   return;
            }
            Ename ent = new Ename();
            DtaFilePointer fp=new DtaFilePointer();
            // The file is opened only when there is an edited front object; otherwise fp stays the
            // pointer created above, and it is still closed at the end.
            if (Main.editObj(ref ent, "FRONT"))
            {   fp=DtaFilePointer.open(DtaType.AUTO,DtaFilePointer.kReadWrite,ent,null);
            }
            string barType="";
            Main.cfgGet(new object[]{"*FRONT*","ATTACH","BAR_TYPE"},ref barType);
            DataItem joinType=joinTypes();
            string scbType="";
            Main.cfgGet (new object[]{"*FRONT*","JOIN","TYPE"},ref scbType);
            string ssType="";
            // Maps the one-letter join type from configuration to the key of the join's subtree;
            // any other value, including empty, gives an empty key, so the lookups below then go
            // under ATTACH with an empty segment.
            if ("T"==scbType)
            {  ssType="T_JOIN";     
            }
            else  if ("I"==scbType)
            {  ssType="I_JOIN";     
            }
            else if ("L"==scbType)
            {  ssType="L_JOIN";     
            }
            else
            {  ssType="";     
            }	
            object[] list=new object[0];
            if (fp!=null)
            {  fp.dir(new object[]{"ATTACH",ssType,barType},ref list);
            }
            Ename contEnt=new Ename();
            Main.cfgGet(new object[]{"*FRONT*","JOIN","CONT"},ref contEnt);  
            // Keeps the configured continuous bar only if it is among the stored ones, else takes
            // the first; e.g. a configured X missing from {A,B} gives A. With an empty list the
            // configured value stays as read.
            if (!CplArray.Contains(list,contEnt)&& list.Length>0)
            {  contEnt=(Ename)list[0];
            }
            object[] adjList=new object[0];
            if (fp!=null)
            {  fp.dir(new object[]{"ATTACH",ssType,barType,contEnt},ref adjList);
            }
            Ename adjEnt=new Ename();
            Main.cfgGet(new object[]{"*FRONT*","JOIN","ADJ"},ref adjEnt);  
            if (!CplArray.Contains(adjList,adjEnt)&& adjList.Length>0)
            {  adjEnt=(Ename)adjList[0];
            }
            Ename bgrCont=new Ename();
            Ename bgrAdj=new Ename();	
            object[] adjStringList=new string[0];
            // Reads only when both bars are set; adjStringList, the entries under the pair's ADJ
            // node, is what the cutLst branch indexes with the listbox selection.
            if (fp!=null && !(Ename.isNullOrEmpty(contEnt) || Ename.isNullOrEmpty(adjEnt)))
            {  fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"BGR_CONT"},ref bgrCont);
				fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"BGR_ADJ"},ref bgrAdj);
				fp.dir(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ"},ref adjStringList);
            }	
			
			string[] cutLst=new string[0];
            Main.cfgGet(new object[]{"*FRONT*","JOIN","CUT"},ref cutLst);  
            // Only the first configured cut drives the data read here and the mode1, notch1 and
            // notch0 edits; the distance, position and mode0 branches loop over all configured
            // cuts.
            string cutStr=(cutLst.Length>0)? cutLst[0]:"" ;
            DataItem adjData=new DataItem();
            if (!(Ename.isNullOrEmpty(contEnt)|| Ename.isNullOrEmpty(adjEnt))&& cutStr.Length>0)
            {  adjData=fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cutStr});
            }	
            // A missing node leaves an empty item rather than null, so the @get calls below on
            // adjData and contData still run.
            if ((Object)adjData==null)
            {	adjData=new DataItem();
            }	
            DataItem contData=new DataItem();
            if (!(Ename.isNullOrEmpty(contEnt)|| Ename.isNullOrEmpty(adjEnt))&& cutStr.Length>0)
            {  contData=fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cutStr});
            }	
            if ((Object)contData==null)
            {	contData=new DataItem();
            }	
            CplMap_Unsorted<string,string> cutline1Map=new CplMap_Unsorted<string,string>();
            CplMap_Unsorted<string,string> cutline0Map=new CplMap_Unsorted<string,string>();	
            System.Collections.Generic.SortedList<string,string> notch1List=new System.Collections.Generic.SortedList<string,string>();
            System.Collections.Generic.SortedList<string,string> notch0List=new System.Collections.Generic.SortedList<string,string>();
			
            if (!(Ename.isNullOrEmpty(contEnt)|| Ename.isNullOrEmpty(adjEnt))&& cutStr.Length>0)
            {	string cutAdj="";adjData.@get("CUT",ref cutAdj);
				string cutCont="";contData.@get("CUT",ref cutCont);
				// The Standard entry with an empty key is added only when the bar has notches;
				// since the SortedList orders "" before any other key, Standard lands at index 0,
				// e.g. keys {A,B} become {"",A,B}.
				notch1List=cpl.bar_cut_notch(adjEnt);	                
				if (notch1List.Count>0)
				{	notch1List.Add("",Main.msgGet("ATH_C3D_008","Standard"));	//Standard
				}	
				notch0List=cpl.bar_cut_notch(contEnt);	                
				if (notch0List.Count>0)
				{	notch0List.Add("",Main.msgGet("ATH_C3D_008","Standard"));	//Standard
				}	
				// is_cutline tells bar_cutline_modes whether a CUTLINE node exists under the cut;
				// cutline1Map comes from the adjacent side's CUT and cutline0Map from the
				// continuous side's.
				bool is_cutline=(null!=fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cutStr,"CUTLINE"}));
				cutline1Map=cpl.bar_cutline_modes(cutAdj,is_cutline);	               
				is_cutline=(null!=fp.@get(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cutStr,"CUTLINE"}));
				cutline0Map=cpl.bar_cutline_modes(cutCont,is_cutline);	                
            }
            // Keys in this set are handled by the position branch further down.
            string[] pos={"Z","S","X","0","1","G","/","<","N"};
            if ("barType"==key)
            {    int indexBarType=barTypeCb.SelectedIndex;
                object[] subKeyList=new object[0];
                if (barTypes()!=null)
                {  barTypes().getKeyList(ref subKeyList);
                }
                // SelectedIndex is used directly on the key list of barTypes(), so the combo order
                // must match that list; configuration and defaults are touched only when the type
                // actually changes.
                string newBarType=(string)subKeyList[indexBarType];
                if (newBarType !=barType)
                {   Main.cfgSet(new object[]{"*FRONT*","ATTACH","BAR_TYPE"},newBarType);
                    joinDefaults();
                }    
            }          
            else if ("joinType"==key)
            {    int indexJoinType=joinTypeCb.SelectedIndex;
                object[] subKeyList=new object[0];
                if (joinType!=null)	
                {  joinType.getKeyList(ref subKeyList);
                }
                string newJoinType=(string)subKeyList[indexJoinType];
                // Unlike bar type, join type is written and defaults rerun even when the same type
                // is chosen again.
                Main.cfgSet(new object[]{"*FRONT*","JOIN","TYPE"},newJoinType);
                joinDefaults();
            }           
            else if ("contLst"==key)
            {   int indexContLst=contLstCb.SelectedIndex;
				// The index refers to list, the stored continuous bars, so the combo must be
				// filled in that order.
				Ename newContEnt=(Ename)list[indexContLst];
				if (!newContEnt.Equals(contEnt))
				{   Main.cfgSet(new object[]{"*FRONT*","JOIN","CONT"},newContEnt);
					joinDefaults(); 
				}
            }
            else if ("is_cont_bgr"==key)
            {
            }
            else if ("adjLst"==key)
            {    int indexAdjLst=adjLstCb.SelectedIndex;
                // The adjacent bar is looked up in adjList, the bars stored under the continuous
                // bar.
                Ename newAdjEnt=(Ename)adjList[indexAdjLst];
                if (!newAdjEnt.Equals(adjEnt))
                {   Main.cfgSet(new object[]{"*FRONT*","JOIN","ADJ"},newAdjEnt);
                    joinDefaults(); 
                }    
            }
            else if ("isAdjBgr"==key)
            {
            }
            else if ("cutLst"==key)
            {   string[] newCutLst=new string[0];
                // Turns selected listbox indices into entries of adjStringList, e.g. indices {0,2}
                // over {a,b,c} give {a,c}; with no selection null is stored instead of an empty
                // array.
                int[] indexCutLst=new int[cutLstLb.SelectedIndices.Count];
                cutLstLb.SelectedIndices.CopyTo(indexCutLst,0);
                for (int i=0;i<indexCutLst.Length;i++)
                {    newCutLst=CplArray.Append(newCutLst,(string)adjStringList[indexCutLst[i]]);
                }
                Main.cfgSet(new object[]{"*FRONT*","JOIN","CUT"}, (newCutLst.Length>0)? newCutLst:null );
                joinDefaults();           
            }
            else if ("w"==key)
            {
            }
            else if ("dist1"==key)
            {    double dist1;
                // Starts from the continuous side's OFF values and CUT for the first cut;
                // dist1Tb.getVal then replaces dist1 with the typed value and setVal writes it
                // back to the box.
                double[] documentedDistVals=new double[1];
                contData.@get("OFF",ref documentedDistVals);
                string documentedCut="";
                contData.@get("CUT",ref documentedCut);
                dist1=documentedDistVals[0];
                dist1Tb.getVal(ref dist1);
                dist1Tb.setVal(dist1);
                // With several cuts selected, the OFF values of every cut whose continuous CUT
                // equals documentedCut are collected too, so a value already stored on any of them
                // counts as unchanged.
                if (cutLst.Length>1)
                {   foreach (string cut in cutLst)
                    {   string otherCut="";
                        fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut,"CUT"},ref otherCut);
                        if (documentedCut==otherCut)
                        {   double[] otherDist=new double[0];
                            if (fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut,"OFF"},ref otherDist))
                            {   documentedDistVals=CplArray.Append(documentedDistVals,otherDist);
                            }
                        }
                    }
                }	
                // A non-empty SetDiff marks dist1 as a new value: each matching cut's OFF array is
                // replaced by one of the same length filled with dist1, e.g. stored {5,5} and
                // typed 7 give {7,7}. If a cut's OFF can't be read, documentedDistVals keeps its
                // earlier contents and sets the length.
                if ((CplArray.SetDiff(new double[]{dist1},documentedDistVals)).Length>0)
                {   foreach (string cut in cutLst)
                    {   string otherCut="";
                        fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut,"CUT"},ref otherCut);
                        if (documentedCut==otherCut)
                        { 
                            double[] otherDist=new double[0];
                            if (fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut,"OFF"},ref otherDist))
                            {   documentedDistVals=otherDist;
                                otherDist=new double[0];
                            }
                            for (int i=0;i<documentedDistVals.Length;i++)
                            {   otherDist=CplArray.InsertAt(otherDist,0,dist1);
                            }
                            fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut,"OFF"},otherDist);		
                        }
                    }
                    joinDefaults(); 
                }   
            }
            else if ("mode1"==key)
            {    int indexMode1=mode1Cb.SelectedIndex;
                string newMode="";
                // Takes the key from cutline0Map, the continuous side's modes, and writes MODE
                // only for the first cut; an index past the end leaves newMode empty and nothing
                // is written.
                if (cutline0Map.Keys.Length>indexMode1)
                {    newMode=(string)cutline0Map.Keys[indexMode1];
                }
                if (newMode.Length>0)
                {   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cutStr,"MODE"},newMode);
                }    
            }
            else if ("notch1"==key)
            {    int indexNotch1=notch1Cb.SelectedIndex;
                string newNotch=null;
                // Choices come from notch1List, built from the adjacent bar, and the result goes
                // to the CONT branch of the first cut; an index past the end leaves newNotch null
                // and nothing is written.
                if (notch1List.Count>indexNotch1)
                {    newNotch=(string)(notch1List.Keys[indexNotch1]);
                }
                // The empty key of the Standard entry takes the stored notch away.
                if (newNotch!=null)
                {   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cutStr,"NOTCH"},newNotch.Length>0? newNotch:null);
                }    
            }
            else if((null!=pos)&& CplArray.Contains(pos,key))
            {   string posStr=key;
                string[] posList=new string[]{posStr};
                foreach (string cut in cutLst)
                {  string posVal="";
                    fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"CUT"},ref posVal);
                    posList=cpl.lst_cons_uniq(posVal,posList);
                }
                // Rewrites only when posList holds more than the chosen key. The continuous side
                // gets the data for the position returned by matCutRevers, and is left untouched
                // for T joins.
                if (posList.Length>1)
                {   adjData=cpl.bar_cut_data_set(posStr);
                    string rPosStr=posStr;
                    Main.matCutRevers(ref rPosStr);
                    contData=cpl.bar_cut_data_set(rPosStr);
                    foreach (string cut in cutLst)
                    {   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut},adjData);
						if ("T_JOIN"!=ssType)
						{   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"CONT",cut},contData);
						}	
                    }
                    joinDefaults();
                }             
            }
            else if ("dist0"==key)
            {    double dist0;
                // Mirrors the dist1 branch on the adjacent side: OFF and CUT come from adjData,
                // and matching is done on each cut's ADJ CUT.
                double[] documentedDistVals=new double[1];
                adjData.@get("OFF",ref documentedDistVals);
                string documentedCut="";
                adjData.@get("CUT",ref documentedCut);
                dist0=documentedDistVals[0];
                dist0Tb.getVal(ref dist0);
                dist0Tb.setVal(dist0);
                if (cutLst.Length>1)
                {   foreach (string cut in cutLst)
                    {   string otherCut="";
                        fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"CUT"},ref otherCut);
                        if (documentedCut==otherCut)
                        {   double[] otherDist=new double[0];
                            if (fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"OFF"},ref otherDist))
                            {   documentedDistVals=CplArray.Append(documentedDistVals,otherDist);
                            }
                        }
                    }
                }	
                // Same rule as for dist1: each matching cut's ADJ OFF array is rewritten with
                // dist0 at its old length, then defaults rerun.
                if ((CplArray.SetDiff(new double[]{dist0},documentedDistVals)).Length>0)
                {   foreach (string cut in cutLst)
                    {   string otherCut="";
                        fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"CUT"},ref otherCut);
                        if (documentedCut==otherCut)
                        { 
                            double[] otherDist=new double[0];
                            if (fp.lobjGet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"OFF"},ref otherDist))
                            {   documentedDistVals=otherDist;
                                otherDist=new double[0];
                            }
                            for (int i=0;i<documentedDistVals.Length;i++)
                            {   otherDist=CplArray.InsertAt(otherDist,0,dist0);
                            }
                            fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"OFF"},otherDist);		
                        }
                    }
                    joinDefaults(); 
                }                                
            }
            else if ("mode0"==key)
            {    int indexMode0=mode0Cb.SelectedIndex;
                string newMode="";
                // mode0 takes its key from cutline1Map, the adjacent side's modes, and writes it
                // to the ADJ branch of every configured cut, while mode1 writes only the first
                // cut.
                if (cutline1Map.Keys.Length>indexMode0)
                {    newMode=(string)cutline1Map.Keys[indexMode0];
                }
                if (newMode.Length>0)
                {   foreach (string cut in cutLst)
                    {   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cut,"MODE"},newMode);
                    }    
                }
            }
            else if ("notch0"==key)
            {    int indexNotch0=notch0Cb.SelectedIndex;
                string newNotch=null;
                if (notch0List.Count>indexNotch0)
                {    newNotch=(string)notch0List.Keys[indexNotch0];
                }
                // As for notch1, an empty key stores null; here the list comes from the continuous
                // bar and the value goes to the ADJ branch of the first cut.
                if (newNotch!=null)
                {   fp.lobjSet(new object[]{"ATTACH",ssType,barType,contEnt,adjEnt,"ADJ",cutStr,"NOTCH"},newNotch.Length>0? newNotch:null);
                }   
            }
            else if ("joinEdit"==key)
            {    frontToJoin(ent,scbType,barType,contEnt,adjEnt);
                 if (C3dJoinDlg.joinMenu())
                 {    frontFromJoin(ent,scbType,barType,contEnt,adjEnt);
                      joinDefaults();
                 }       
            }
	        // Reached by every branch, including those that do nothing, so the file opened above
	        // is closed on each normal return after the guard.
	        DtaFilePointer.close(ref fp);    
        }        			
        /// <summary>
        /// Sets m_defaults_is_running first so joinAction calls made while joinTypeCb is cleared
        /// and refilled return at once; the flag is cleared at the end.
        /// </summary>
        private void joinDefaults0()
        {   m_defaults_is_running=true;
            Ename ent=new Ename();
            DtaFilePointer fp=new DtaFilePointer();
            // Node calculation and opening the file happen only for an edited front object; fp is
            // closed at the end either way.
            if (Main.editObj(ref ent, "FRONT"))
            {   DataItem data=new DataItem();
                data.set(null,ent);
                FrontDlg.front_calc_nodes(ref data);
                fp=DtaFilePointer.open(DtaType.AUTO,DtaFilePointer.kReadWrite,ent,null);
            }   
            DataItem joinType=joinTypes();                
            string scbType="";
            Main.cfgGet (new object[]{"*FRONT*","JOIN","TYPE"},ref scbType); 
            object[] subKeyList=new object[0];
            if (joinType!=null)	
            {  joinType.getKeyList(ref subKeyList);
            }
            // A configured join type not among the available keys is replaced by the first key,
            // e.g. stored L with keys {T,I} becomes T; with no keys the stored value is kept, and
            // it is written back in both cases.
            if (subKeyList.Length>0&& Array.IndexOf(subKeyList,scbType)==-1 )
            {  scbType=subKeyList[0].ToString();
            }   
            Main.cfgSet(new object[]{"*FRONT*","JOIN","TYPE"}, scbType);      
            joinTypeCb.Items.Clear();
            for (int i=0;i<subKeyList.Length;i++)
            {   string key="";
                // Adds each key's display text; a key whose text can't be read gets no combo
                // entry.
                if (joinType.@get(subKeyList[i],ref key))
                {   joinTypeCb.Items.Add(key);
                }                        
            }                                
            DtaFilePointer.close(ref fp);
            m_defaults_is_running=false;
        }                 
    }    
}
