/*
 * Assigns tag numbers to infill panels on a front and records them in the result tree. It reads
 * panel outlines from erg and infill names from a prototype object, then merges outlines of the
 * same shape into one entry per infill name. The merging runs in a scratch tree (ergField), keyed
 * by infill name and panel index. Panels are numbered largest area first, the numbers are written
 * back under TAGGING/FIELD, and a per-tag copy goes under TAGGING/PANEL. For a slab with an
 * elevation model, panel groups also get running string tags, which are written to each
 * FIELD/i/i2/INFILL entry along with back-references under TAGGING/INFILL.
 */
namespace SolriNia.Dialoge
{
    using System;using System.Collections.Generic;
    using DalreLor;using SolriNia; using System.Windows.Forms;
    public partial class FrontDlg:SolriNia.Basics.CplForm{
        /// <summary>
        /// erg must be a directory node; everything under its TAGGING key is rebuilt, and slab
        /// results are added to its FIELD entries.
        /// </summary>
        public static  void cpl_front_panel_tagging(DtaFilePointer exr,ref DataItem erg)
        {
        if(exr==null || erg==null || !erg.isDir()) return;

          Ename e3d=null;
        // The slab path is taken only when exr yields an entity and that entity is an elevation
        // model. Otherwise exr's own linked object serves as the prototype and no project is read.
        var bSlab= exr.get(null,ref e3d) && cpl.elevationModel(e3d);
        DtaFilePointer exrProto=null;
        Ename eProj=null;
        if(bSlab){// [
          var exrSlab=exr.lobjGet(null,false);
          var eProto=exrSlab.get("FRONT");
          exrProto=DtaFilePointer.lobjOpen(eProto);
          exrSlab.get("PROJECT",ref eProj);
        // ] if bSlab
        }else exrProto=exr.lobjGet(null,false);


          string type="ELEV";
          string tag="";

          // With a project, numbering continues from the project's stored TAG/PANEL value,
          // advanced by one. Without one, the prototype's settings supply both the numbering mode
          // and the start tag.
          if(eProj!=null){// [
          var exrProj=DtaFilePointer.lobjOpen(eProj);
          if(exrProj!=null)exrProj.get(new string[]{"TAG","PANEL"},ref tag);
          Main.strIncrement(ref tag,1);
        }else{
          exrProto.get(new string[]{"SETTING","LDR","PANEL","RANGE"},ref type);
          exrProto.get(new string[]{"SETTING","LDR","PANEL","TAG"},ref tag);
          var sType="";
          // A start tag that Main.strIncrType cannot classify is replaced by "00", so later
          // increments always work on a usable tag.
          if(!Main.strIncrType(ref sType,tag))tag="00";
        }
          // panelGroupIds:
          var panTags=new Dictionary<string,List<string>>();
          // panTn holds the next free tag of each group, keyed by group tag. panTags lists the
          // panel names belonging to each group. The start tag's group holds "*", which catches
          // panels with no resolvable name.
          var panTn=new Dictionary<string,string>();
          string panTag=tag;
          if(bSlab){// [
            panTn[tag]=tag;
            panTags[tag]=new List<string>();panTags[tag].Add("*");
            var exrProj=exr.lobjGet(null,false);//project
            object[] panNs=new object[]{};//panelGroupIds
            exrProj.dir(new string[]{"TAG0","PANEL"},ref panNs);
            for(int i=0;i!=panNs.Length;++i){
              string n=(string)panNs[i];
              var groupTag="";
              // A panel name whose group tag is already known is put at the front of that group's
              // list. This includes the start tag, in which case the name goes before "*".
              if(exrProj.get(new string[]{"TAG0","PANEL",n},ref groupTag)){
                if(!panTn.ContainsKey(groupTag)){
                  panTn[groupTag]=groupTag;
                  panTags[groupTag]=new List<string>();panTags[groupTag].Add(n);
                }else panTags[groupTag].Insert(0,n);
              }
            }
          // ] end_if
          }

          // Clears any earlier tagging result, so the existence check after the loop sees only
          // this run's output.
          erg.set("TAGGING",null);

        var ergField=new DataItem();

          // Tolerance for comparing outlines. It defaults to 1e-6 unless the config key "_RNDL"
          // overrides it.
          double vrt=1e-6;
          Main.cfgGet("_RNDL",ref vrt);
        var fields=exrProto.get("FIELD");
          var fields_idKeys=new object[]{};
          if(fields!=null && fields.isDir())fields.getKeyList(ref fields_idKeys);

          // Only integer keys count as field and group indices; any other key under FIELD is
          // skipped.
          for(int i0=0;i0<fields_idKeys.Length;++i0)if(fields_idKeys[i0].GetType()==typeof(int)){
                int i=(int)fields_idKeys[i0];
            var field=fields.get(i);
            if(field==null||!field.isDir())continue;

            var field_idKeys=new object[]{};
            field.getKeyList(ref field_idKeys);
            for(int i20=0;i20<field_idKeys.Length;++i20)if(field_idKeys[i20].GetType()==typeof(int)){
              int i2=(int)field_idKeys[i20];
              var group=field.get(i2);
              if(group==null||!group.isDir())continue;

                string nameInfill="";
                VertexArray vlInfill=new VertexArray();
              // A group is tagged only if the prototype names its infill with a non-empty name and
              // erg holds a non-empty outline for it.
              if( exrProto.get(new object[]{"FIELD",i,i2,"INFILL","NAME"},ref nameInfill)  &&  nameInfill.Length>0
                  && erg.get(new object[]{"FIELD",i,i2,"PANEL"},ref vlInfill)  &&  vlInfill.len()>0){

                var p1=new Point3d();var p2=new Point3d();
                // Shifting the outline so its extents minimum sits at the origin makes the
                // comparison ignore position. An outline at x=5..7 and one at x=20..22 then both
                // become 0..2 and match.
                if(vlInfill.extents(ref p1,ref p2))vlInfill.move(p1.asVector().scale(-1));

                var panEn=new Ename();
                exrProto.get(new object[]{"FIELD",i,i2,"INFILL","OBJ"},ref panEn);

                // find idx by vlInfill
                int? idx=null;//null==not found
                var panels=new object[]{};
                // Looks for an already stored outline of the same infill that equals this one
                // within vrt, so identical panels share one index.
                if(ergField.get(nameInfill)!=null && ergField.get(nameInfill).isDir())ergField.get(nameInfill).getKeyList(ref panels);
                for(int i3=0;i3<panels.Length;++i3)if(panels[i3].GetType()==typeof(int)){
                  var vlPanel=new VertexArray();
                  if(ergField.get(new object[]{nameInfill,panels[i3],"VL"},ref vlPanel) &&  vlPanel.len()>0  &&  Main.gVlEqual(vlInfill,vlPanel,vrt)){
                    idx=(int)panels[i3];break;
                  }
                }
                // For a new outline, the index is one above the largest existing integer key. It
                // starts from -1, so the first panel of an infill gets 0.
                if(idx==null){// find max
                  idx=-1;
                  for(int i3=0;i3<panels.Length;++i3)if(panels[i3].GetType()==typeof(int)){
                    if((int)panels[i3] > idx){
                      idx=(int)panels[i3];
                    }
                  }

                  idx=idx+1;
                // Form is "(" for a bulged outline, "/" for a slanted one, and empty otherwise.
                // The bulge test runs first.
                string form=Main.gVlBulgp(vlInfill) ? "(" : cpl.g_vl_slantp(vlInfill) ? "/" : "";
                double? area=null;
                if(vlInfill.len()>0){
                  var st=new Statics();
                  // Area comes from the outline sampled at 0.01 and is left null if the statics
                  // calculation fails.
                  var vs=vlInfill.pts(true,0.01);
                  if(Main.gPlStatics(vs,ref st)){area=st.fl;}
                }
                ergField.set(new object[]{nameInfill,idx,"VL"},vlInfill);
                ergField.set(new object[]{nameInfill,idx,"A"},area);
                ergField.set(new object[]{nameInfill,idx,"U"},(double)vlInfill.geomLength());
                ergField.set(new object[]{nameInfill,idx,"NBR"},0);
                ergField.set(new object[]{nameInfill,idx,"NAME"},nameInfill);
                ergField.set(new object[]{nameInfill,idx,"FORM"},form);
                if(!Ename.isNullOrEmpty(panEn))
                  ergField.set(new object[]{nameInfill,idx,"PANEL"},panEn);
                }
              // NBR
              int nbr=0;
              // NBR counts how many field groups share this outline; it starts at 0 when the entry
              // is created.
              ergField.get(new object[]{nameInfill,idx,"NBR"},ref nbr);
              ergField.set(new object[]{nameInfill,idx,"NBR"},nbr+1);
              // Field groups are keyed as "FIELD i i2"; the slab stage later splits this key on
              // spaces to get i and i2 back.
              var key="FIELD "+i+" "+i2;
              erg.set(new string[]{"TAGGING","FIELD",nameInfill,key,"IDX"},idx);
              }//VL-panel_not empty
            }
          }//for each field


          // No panel qualified, so nothing more is written.
          if(erg.get(new string[]{"TAGGING","FIELD"})==null)return;

            var fieldIds=new object[]{};
            // The counter i runs on across infill names in sorted order, so tag numbers are unique
            // over the whole front. Only in "INFILL" mode does it restart at 1 for each infill.
            ergField.getKeyList(ref fieldIds);Array.Sort(fieldIds);
            {int i=1;for(int i1=0;i1<fieldIds.Length;++i1){var fieldId=fieldIds[i1];
                //tag:
                var taggedA=new CplMap<double,List<object>>();
                var panelIds=new object[]{};
                ergField.get(fieldId).getKeyList(ref panelIds);
                for(int i2=0;i2<panelIds.Length;++i2){
                  var panelId=panelIds[i2];
                  var area=0.0;ergField.get(new object[]{fieldId,panelId,"A"},ref area);// area
                  if(!taggedA.ContainsKey(area))taggedA.Add(area,new List<object>());taggedA[area].Add(panelId);
                }
                // Example: with areas 5.0 (index 1) and 2.0 (indices 0 and 2), index 1 gets tag 1,
                // then 0 and 2 get 2 and 3 in their stored order. Missing areas count as 0.0.
                if(type=="INFILL")i=1;
                for(int j=0;j!=taggedA.Count;++j)for(int k=0;k!=taggedA.Values[taggedA.Count-1-j].Count;++k)ergField.set(new object[]{fieldId,taggedA.Values[taggedA.Count-1-j][k],"TAG"},i++);//large first
            }}
            var fieldIds1=new object[]{};
            erg.get(new string[]{"TAGGING","FIELD"}).getKeyList(ref fieldIds1);
            // Replaces each field group's temporary IDX with the final tag number of its merged
            // panel. The IDX entry is then removed.
            foreach(string fieldId in fieldIds1){
              var panels=new object[]{};erg.get(new string[]{"TAGGING","FIELD",fieldId}).getKeyList(ref panels);

              foreach(string panel in panels){
                var idx=0;erg.get(new string[]{"TAGGING","FIELD",fieldId,panel,"IDX"},ref idx);
                var panelId=0;ergField.get(new object[]{fieldId,idx,"TAG"},ref panelId);

                erg.set(new string[]{"TAGGING","FIELD",fieldId,panel,"TAG"},panelId);
                erg.set(new string[]{"TAGGING","FIELD",fieldId,panel,"IDX"},null);//UNSET
              }
            }

            // panels by tag
            {
              // Copies each merged panel's attributes under TAGGING/PANEL/infill/tag. This works
              // because tag numbers are unique within an infill.
              var infillIds=new object[]{};
              var posIds=new object[]{};
              ergField.getKeyList(ref infillIds);
              foreach(var infillId in infillIds){
                if(ergField.get(infillId).getKeyList(ref posIds)){
                  foreach(var pos in posIds){
                    var tagNo=0;
                    ergField.get(new object[]{infillId,pos,"TAG"},ref tagNo);
                    foreach(string valueKey in new string[]{"NBR","FORM","A","U","VL","PANEL","NAME"})
                      erg.set(new object[]{"TAGGING","PANEL",infillId,tagNo,valueKey},ergField.get(new object[]{infillId,pos,valueKey}));
                  }
                }
              }
              var panelGroups=new object[]{};
              erg.get(new string[]{"TAGGING","PANEL"}).getKeyList(ref panelGroups);
              foreach(var panelGroup in panelGroups)
                erg.set(new object[]{"TAGGING","PANEL",panelGroup},erg.get(new object[]{"TAGGING","PANEL",panelGroup}).sort());
            }


          // The slab-only stage maps each (infill, tag) pair to a string tag taken from its panel
          // group's running counter.
          if(bSlab){
            // taggings collects, per infill, the field keys for each tag number in ascending tag
            // order. tging_fld2tg holds the string tag chosen for each pair.
            var taggings=new Dictionary<string,SortedList<int,List<string>>>();
            var tging_fld2tg=new Dictionary<string,Dictionary<int,string>>();
            var keys1=new object[]{};var keys2=new object[]{};
            erg.getKeyList(ref keys1,new string[]{"TAGGING","FIELD"});foreach(string key1 in keys1){
              if(erg.getKeyList(ref keys2,new string[]{"TAGGING","FIELD",key1})){foreach(string key2 in keys2){
                var idx=0;erg.get(new string[]{"TAGGING","FIELD",key1,key2,"TAG"},ref idx);
                if(!taggings.ContainsKey(key1))taggings[key1]=new SortedList<int,List<string>>();
                if(!taggings[key1].ContainsKey(idx))taggings[key1][idx]=new List<string>();
                taggings[key1][idx].Insert(0,key2);
              }}
            }

            // A panel's name comes from Main.lobjOrder on its PANEL object. If that is empty, the
            // object's NAME is used, and if there is still nothing, "*".
            foreach(string key1 in taggings.Keys)foreach(var key2 in taggings[key1].Keys){
              var panelId="";Ename eDr=null;
              DtaFilePointer objDr=DtaFilePointer.lobjOpen(erg.get(new object[]{"TAGGING","PANEL",key1,key2,"PANEL"}));
              if(erg.get(new object[]{"TAGGING","PANEL",key1,key2,"PANEL"},ref eDr) && objDr!=null){
                panelId=Main.lobjOrder(objDr);
              }
              if(panelId=="" && objDr!=null){
                objDr.get(new string[]{"","NAME"},ref panelId);
              }
              if(panelId=="")panelId="*";

              string name=null;
              // A name in no group falls back to the start tag's group, which always exists in
              // panTn.
              foreach(string kname in panTags.Keys)if(panTags[kname].Contains(panelId)){name=kname;break;}
              if(name==null)name=panTag;

              // Takes the group's current tag and then advances that group's counter, so pairs in
              // the same group get consecutive tags.
              var panelNb=panTn[name];
              if(!tging_fld2tg.ContainsKey(key1))tging_fld2tg[key1]=new Dictionary<int,string>();
              tging_fld2tg[key1][key2]=panelNb;
              Main.strIncrement(ref panelNb,1);panTn[name]=panelNb;
            }
            foreach(string key1 in keys1){
              if(erg.getKeyList(ref keys2,new string[]{"TAGGING","FIELD",key1})){foreach(string key2 in keys2){
                // i and i2 are parsed from the "FIELD i i2" key built in the field loop.
                var keyidx=key2.Split(new char[]{' '});
                var i=System.Convert.ToInt32(keyidx[1]);
                var i2=System.Convert.ToInt32(keyidx[2]);
                var cposRef="";Main.frontCposFromRef(ref cposRef,exr,key2,-1,false);
                var idx=0;erg.get(new string[]{"TAGGING","FIELD",key1,key2,"TAG"},ref idx);
                var tagName="";
                // Without a project, the tag is the start tag advanced by idx-1 steps and prefixed
                // with the infill name and a dash. For example, infill "A" with tag number 3 gets
                // "A-" plus the start tag advanced two steps.
                if(eProj!=null){tagName=tging_fld2tg[key1][idx];}
                else{tagName=tag;Main.strIncrement(ref tagName,idx-1);tagName=key1+"-"+tagName;}
                erg.set(new object[]{"FIELD",i,i2,"INFILL","TAG"},tagName);
                erg.set(new object[]{"FIELD",i,i2,"INFILL","CPOS"},cposRef);
                erg.set(new object[]{"FIELD",i,i2,"INFILL","PROJECT"},eProj);
                // The first field group to reach a tag name seeds its TAGGING/INFILL entry from
                // the panel data. Later groups with the same name only add their field key to
                // REFS.
                if(erg.get(new string[]{"TAGGING","INFILL",tagName})==null)
                  erg.set(new string[]{"TAGGING","INFILL",tagName},erg.get(new object[]{"TAGGING","PANEL",key1,idx}));

                // infill have panels
                var refs=new string[]{};
                erg.get(new string[]{"TAGGING","INFILL",tagName,"REFS"},ref refs);
                refs=CplArray.Append(refs,key2);
                erg.set(new string[]{"TAGGING","INFILL",tagName,"REFS"},refs);
              }}
            }
          }
        }

    }
}
