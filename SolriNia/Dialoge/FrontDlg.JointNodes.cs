/*
 * Computes the joint nodes of a front. It reads member axes from the "*FRONT_CALC*" configuration
 * directory and options from the object opened from the argument, intersects mullion axes with the
 * receptors, sills, heads and transoms, and writes each point it finds as an L_JOIN, T_JOIN or
 * I_JOIN node through cpl_front_calc_nodes_write. When the head or sill style is STORE, those axes
 * are merged into one polyline. In that case the head may also be mitred into the outer mullions,
 * which rewrites their axes in the configuration before the head joins are searched. After all
 * nodes are written, the ATTACH entries of the opened object are rebuilt and copied back onto the
 * argument.
 */
using System;
using DalreLor;
using SolriNia.Basics;
using System.Collections.Generic;

namespace SolriNia.Dialoge {

	public partial class FrontDlg : CplForm {

        /// <summary>
        /// Returns early, writing nothing and leaving _obj unchanged, when the object cannot be
        /// opened or the configuration has no "*FRONT_CALC*" directory.
        /// </summary>
        public static void front_calc_nodes(ref DataItem _obj) 
        {
          DtaFilePointer rpfob = DtaFilePointer.lobjOpen(_obj);
          if (rpfob == null) return;
          DataItem ro=Main.cfgGet("*FRONT_CALC*");
          if (ro==null||!ro.isDir()) return;
	
	      // Distance tolerance for every point comparison below; "_RNDL" in the configuration
	      // replaces the default 0.00001 when present.
	      double rndl=0.00001;
	      Main.cfgGet("_RNDL",ref rndl);
	
	      // li is the internal mullion count plus one, and the code treats mullion 0 and mullion
	      // li as the outer ones. For example, 3 internal mullions give li=4, so mullions 0 and 4
	      // use OUT profiles and 1 to 3 use INT.
	      int li=0;  rpfob.lobjGet(new object[] { "MULLION","INT","NBR" },ref li); ++li;
	      bool lis_lhead=false,lis_lsill=false;
	
	      rpfob.lobjGet(new object[] { "TRANSOM","HEAD","NBR" },ref lis_lhead);
	      rpfob.lobjGet(new object[] { "TRANSOM","SILL","NBR" },ref lis_lsill);
	
	      string lhead_type="",lsill_type="";
	      rpfob.lobjGet(new object[] { "TRANSOM","HEAD","STYLE" },ref lhead_type);
	      rpfob.lobjGet(new object[] { "TRANSOM","SILL","STYLE" },ref lsill_type);
	      // Only the exact style "STORE" switches head or sill to transom mode, where all
	      // qualifying axes are merged and handled as one member tagged "HEAD 0" or "SILL 0".
	      bool lis_head_transom=lhead_type=="STORE",lis_sill_transom=lsill_type=="STORE";
	
	      // Every node path written below starts with "*FRONT_NODES*", so the key is reset before
	      // any node is built.
	      Main.cfgSet("*FRONT_NODES*",(object)null);
	
	      object[] lms=new object[0], lsills=new object[0], lheads=new object[0];
	      ro.getKeyList(ref lms,               "MULLION");
	      ro.getKeyList(ref lsills,            "SILL");
	      ro.getKeyList(ref lheads,            "HEAD");

	      // Keys of mullions and transoms that have their own DIFFER profiles; a member found here
	      // is written with its DIFFER bar and glazing paths instead of the shared INT or OUT
	      // ones.
	      object[] ldms=new object[0], ldli=new object[0];
	      rpfob.dir(new object[] { "MULLION","DIFFER" },ref ldms);
	      rpfob.dir(new object[] { "TRANSOM","DIFFER" },ref ldli);
	
	      // receptori
	      bool lis_rh=false,lis_rs=false,lis_rl=false,lis_rr=false;
	      rpfob.lobjGet(new object[] { "RECEPTOR","HEAD" ,"NBR" },ref lis_rh);
	      rpfob.lobjGet(new object[] { "RECEPTOR","SILL" ,"NBR" },ref lis_rs);
	      rpfob.lobjGet(new object[] { "RECEPTOR","LEFT" ,"NBR" },ref lis_rl);
	      rpfob.lobjGet(new object[] { "RECEPTOR","RIGHT","NBR" },ref lis_rr);
	
	      VertexArray lrhead =new VertexArray(),
	                  lrsill =new VertexArray(),
	                  lrleft =new VertexArray(),
	                  lrright=new VertexArray();
	
	      // A receptor side counts only if its NBR flag is set and its AXIS can be read; the flag
	      // is overwritten with the result of the read, so a missing axis disables that side.
	      if (lis_rh) lis_rh=ro.get(new object[] { "RECEPTOR","HEAD" ,"AXIS" },ref lrhead);
	      if (lis_rs) lis_rs=ro.get(new object[] { "RECEPTOR","SILL" ,"AXIS" },ref lrsill);
	      if (lis_rl) lis_rl=ro.get(new object[] { "RECEPTOR","LEFT" ,"AXIS" },ref lrleft);
	      if (lis_rr) lis_rr=ro.get(new object[] { "RECEPTOR","RIGHT","AXIS" },ref lrright);
	
	      // Holds the intersection points of the receptor pair being tested; only the first point
	      // of each pair is used.
	      Point3dArray lecs=null;
	      if (lis_rl)
	      {
	        if (lis_rh)
	        {
	          // Left receptor against head: a corner L node in mode Z, carrying the bar and
	          // glazing paths of both receptors. No node is written if the axes do not meet.
	          if ((lecs=lrleft.intersectWith(lrhead,VertexIntFlag.MODE_I)).len()>0)
              cpl_front_calc_nodes_write(lecs.getPt( 0),new string[] { "*FRONT_NODES*","L_JOIN","RECEPTOR LEFT 0" ,"RECEPTOR HEAD 0" },"Z",rpfob
                ,new string[] { "RECEPTOR","LEFT" ,"BAR" }
                ,new string[] { "RECEPTOR","LEFT" ,"GLAZING" }
                ,new string[] { "RECEPTOR","HEAD" ,"BAR" }
                ,new string[] { "RECEPTOR","HEAD" ,"GLAZING" });
	        }
	
	        if (lis_rs)
	        {
	          if ((lecs=lrleft.intersectWith(lrsill,VertexIntFlag.MODE_I)).len()>0)
              cpl_front_calc_nodes_write(lecs.getPt( 0),new string[] { "*FRONT_NODES*","L_JOIN","RECEPTOR LEFT 0" ,"RECEPTOR SILL 0" },"Z",rpfob
                ,new string[] { "RECEPTOR","LEFT" ,"BAR" }
                ,new string[] { "RECEPTOR","LEFT" ,"GLAZING" }
                ,new string[] { "RECEPTOR","SILL" ,"BAR" }
                ,new string[] { "RECEPTOR","SILL" ,"GLAZING" });
	        }
	      }
	
	      // Right receptor corners mirror the left ones, with the same head and sill tests.
	      if (lis_rr)
	      {
	        if (lis_rh)
	        {
	          if ((lecs=lrright.intersectWith(lrhead,VertexIntFlag.MODE_I)).len()>0)
              cpl_front_calc_nodes_write(lecs.getPt( 0),new string[] { "*FRONT_NODES*","L_JOIN","RECEPTOR RIGHT 0" ,"RECEPTOR HEAD 0" },"Z",rpfob
                ,new string[] { "RECEPTOR","RIGHT","BAR" }
                ,new string[] { "RECEPTOR","RIGHT","GLAZING" }
                ,new string[] { "RECEPTOR","HEAD" ,"BAR" }
                ,new string[] { "RECEPTOR","HEAD" ,"GLAZING" });
	        }
	
	        if (lis_rs)
	        {
	          if ((lecs=lrright.intersectWith(lrsill,VertexIntFlag.MODE_I)).len()>0)
              cpl_front_calc_nodes_write(lecs.getPt( 0),new string[] { "*FRONT_NODES*","L_JOIN","RECEPTOR RIGHT 0" ,"RECEPTOR SILL 0" },"Z",rpfob
                ,new string[] { "RECEPTOR","RIGHT","BAR" }
                ,new string[] { "RECEPTOR","RIGHT","GLAZING" }
                ,new string[] { "RECEPTOR","SILL" ,"BAR" }
                ,new string[] { "RECEPTOR","SILL" ,"GLAZING" });
	        }
	      }
	
	      // STORE sill: all qualifying sill axes form one polyline, and every mullion is tested
	      // against it.
	      if (lis_sill_transom)
	      {
	        VertexArray linta =new VertexArray(),
		                  lmull=new VertexArray();
	        // A sill qualifies when IS_TRANSOM is missing or nonzero; only an explicit 0 excludes
	        // it. Each qualifying axis is read into lmull, then appended to linta.
	        foreach (object elem in lsills)
	        {
	          int lis_sill=1;
	          if (!ro.get(new object[] { "SILL",elem,"IS_TRANSOM" },ref lis_sill)||lis_sill!=0)
	            if (ro.get(new object[] { "SILL",elem,"AXIS" },ref lmull)&&lmull.len()>0)
                linta.append(lmull);
	        }
	        // All merged sills share this one tag, since they form one axis.
	        string ltag1="SILL 0";
	        foreach (object elem in lms)
	        {
	          VertexArray ltmp=new VertexArray();
	          ro.get(new object[] { "MULLION",elem,"AXIS" },ref ltmp);
	          Point3dArray lay=linta.intersectWith(ltmp,VertexIntFlag.MODE_I);
	          if (lay.len()>0)
	          {
	            Point3d ltmp1=lay.getPt( 0);
	            string ltag2="MULLION "+elem;
	
	            // Case choice: a point that is on linta.pts(true,0.5) and equals the mullion's
	            // first vertex start gives an L node in mode G. A point on that list elsewhere
	            // gives a T node with the mullion named first and flag true. Any other point gives
	            // a T node with the sill named first and flag false.
	            if (linta.pts(true,0.5).indexOf(ltmp1,rndl)!=-1&&
	                ltmp1.Equals(ltmp.getVertex( 0).p1,rndl))
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","L_JOIN",ltag1,ltag2 },"G",rpfob,"SILL",elem,ldms,false);
              else if (linta.pts(true,0.5).indexOf(ltmp1,rndl)!=-1)
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag2,ltag1 },"Z",rpfob,"SILL",elem,ldms,true);
              else
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag1,ltag2 },"Z",rpfob,"SILL",elem,ldms,false);
            }
	        }
	      }
	      else
	      {
	        // Without STORE style each qualifying sill is handled on its own, with its own key in
	        // the tag, and only L nodes or mullion-first T nodes are produced.
	        foreach (object elem2 in lsills)
	        {
	          int lis_sill=1;
	          if (!ro.get(new object[] { "SILL",elem2,"IS_TRANSOM" },ref lis_sill)||lis_sill!=0)
	          {
	            VertexArray lsill=new VertexArray();
	            ro.get(new object[] { "SILL",elem2,"AXIS" },ref lsill);
	            string ltag1="SILL "+elem2;
	            foreach (object elem1 in lms)
	            {
	              VertexArray lmull=new VertexArray();
	              ro.get(new object[] { "MULLION",elem1,"AXIS" },ref lmull);
	              Point3dArray lay=lmull.intersectWith(lsill,VertexIntFlag.MODE_I);
	              if (lay.len()>0)
	              {
	                Point3d ltmp1=lay.getPt( 0);
	                string ltag2="MULLION "+elem1;
	                // L node only when the point is both the mullion's start and on the sill's
	                // pts(true,0.5) list; otherwise a mullion-first T node with flag true.
	                if (ltmp1.Equals(lmull.getVertex( 0).p1,rndl)&&lsill.pts(true,0.5).indexOf(ltmp1,rndl)!=-1)
                  cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","L_JOIN",ltag1,ltag2 },"G",rpfob,"SILL",elem1,ldms,false);
                else
                  cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag2,ltag1 },"Z",rpfob,"SILL",elem1,ldms,true);
              }
	            }
	          }
	        }
	      }

	      // STORE head: the same merging as for the sill, plus optional mitres that move the head
	      // and outer mullion ends before joins are searched.
	      if (lis_head_transom)
	      {
	        VertexArray linta=new VertexArray(),
	                    lmull=new VertexArray();

	        // Keeps the key of the last qualifying head; its AXIS entry receives the merged,
	        // mitred polyline.
	        object lhead_transom1=null;
	        foreach (object elem in lheads)
	        {
	          int lis_head=1;
	          if (!ro.get(new object[] { "HEAD",elem,"IS_TRANSOM" },ref lis_head)||lis_head!=0)
	            if (ro.get(new object[] { "HEAD",elem,"AXIS" },ref lmull)&&lmull.len()>0)
	            {
                linta.append(lmull);
                lhead_transom1=elem;
              }
          }
	        if (lhead_transom1!=null&&linta.len()>0)
	        {
	          bool lis_mitre_l=false;
	          rpfob.lobjGet(new object[] { "TRANSOM","HEAD","MITRE","LEFT" },ref lis_mitre_l);
	          if (lis_mitre_l)
	          {
	            VertexArray lmull1=new VertexArray();
	            if (ro.get(new object[] { "MULLION",0,"AXIS" },ref lmull1)&&lmull1.len()>0)
	            {
		            Point3d ltmp=new Point3d();
                // Mitre point: first, the first intersection of the head with mullion 0. Failing
                // that, intNear of the head's first segment with the mullion's last segment,
                // relative to the head start. Failing both, the head start itself.
                Point3dArray lxpts=linta.intersectWith(lmull1,VertexIntFlag.MODE_I);
		            if (lxpts.len()>0)
		              ltmp=lxpts.getPt(0);
		            else if (!linta.getVertex( 0).intNear(lmull1.getVertex(-1),
		                                                  linta.getVertex( 0).p1,
		                                                  ref ltmp))
		                ltmp=new Point3d(linta.getVertex( 0).p1);

                // The head start and the mullion 0 end are moved to the same point, and both axes
                // are written back to the configuration, so the mullion loop below sees the mitred
                // geometry.
                linta.setStartPoint(ltmp);
                lmull1.setEndPoint(ltmp);
                ro.set(new object[] { "MULLION",0,"AXIS" },lmull1);
                ro.set(new object[] { "HEAD",lhead_transom1,"AXIS" },linta);
              }
            }
	
	          bool lis_mitre_r=false;
	          rpfob.lobjGet(new object[] { "TRANSOM","HEAD","MITRE","RIGHT" },ref lis_mitre_r);
	          // The right mitre mirrors the left one on mullion li: it uses the end of the head's
	          // last segment and moves the head end instead of its start.
	          if (lis_mitre_r)
	          {
	            VertexArray lmull1=new VertexArray();
	            if (ro.get(new object[] { "MULLION",li,"AXIS" },ref lmull1)&&lmull1.len()>0)
	            {
	              Point3d ltmp=new Point3d();
	              Point3dArray lxpts=linta.intersectWith(lmull1,VertexIntFlag.MODE_I);
	              if (lxpts.len()>0)
	                ltmp=lxpts.getPt( 0);
 	              else if (!linta.getVertex(-1).intNear(lmull1.getVertex(-1),
		                                                  linta.getVertex(-1).p2,
                                                      ref ltmp))
	                ltmp=new Point3d(linta.getVertex(-1).p2);
	              
                linta.setEndPoint(ltmp);
                lmull1.setEndPoint(ltmp);
                ro.set(new object[] { "MULLION",li,"AXIS" },lmull1);
                ro.set(new object[] { "HEAD",lhead_transom1,"AXIS" },linta);
              }
            }
          }
          // The merged head shares one tag, like the merged sill.
          string ltag1="HEAD 0";
          foreach (object elem in lms)
          {
            VertexArray ltmp=new VertexArray();
            ro.get(new object[] { "MULLION",elem,"AXIS" },ref ltmp);
            Point3dArray lay=linta.intersectWith(ltmp,VertexIntFlag.MODE_I);
            if (lay.len()>0)
            {
              Point3d ltmp1=lay.getPt( 0);
              string ltag2="MULLION "+elem;
              // Head cases use pts(false,0.5) and the mullion's last vertex end p2, since mullions
              // meet the head at their end; otherwise the case choice matches the sill.
              if (linta.pts(false,0.5).indexOf(ltmp1,rndl)!=-1&&
                  ltmp1.Equals(ltmp.getVertex(-1).p2,rndl))
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","L_JOIN",ltag1,ltag2 },"G",rpfob,"HEAD",elem,ldms,false);
              else if(linta.pts(false,0.5).indexOf(ltmp1,rndl)!=-1)
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag2,ltag1 },"Z",rpfob,"HEAD",elem,ldms,true);
              else
                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag1,ltag2 },"Z",rpfob,"HEAD",elem,ldms,false);
            }
          }
	      }
	      else
	      {
	        // Non-STORE heads: each qualifying head separately; an L node needs the mullion's end
	        // point p2 on the head's pts(true,0.5) list.
	        foreach (object elem in lheads)
	        {
	          int lis_head=1;
	          if (!ro.get(new object[] { "HEAD",elem,"IS_TRANSOM" },ref lis_head)||lis_head!=0)
	          {
	            VertexArray lhead=new VertexArray();
	            ro.get(new object[] { "HEAD",elem,"AXIS" },ref lhead);
	            string ltag1="HEAD "+elem;
	            foreach (object ember in lms)
	            {
	              VertexArray lmull=new VertexArray();
	              ro.get(new object[] { "MULLION",ember,"AXIS" },ref lmull);
	              Point3dArray lay=lmull.intersectWith(lhead,VertexIntFlag.MODE_I);
	              if (lay.len()>0)
	              {
	                Point3d ltmp1=lay.getPt( 0);
	                string ltag2="MULLION "+ember;
	                if (ltmp1.Equals(lmull.getVertex(-1).p2,rndl)&&lhead.pts(true,0.5).indexOf(ltmp1,rndl)!=-1)
                  cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","L_JOIN",ltag1,ltag2 },"G",rpfob,"HEAD",ember,ldms,false);
                else
                  cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","T_JOIN",ltag2,ltag1 },"Z",rpfob,"HEAD",ember,ldms,true);
              }
	            }
	          }
	        }
	      }
	
	      // ristikalvokset
	      // ... T ja L liitokset
	      object[] lt_items=new object[0];
	      // Transoms are keyed on two levels, TRANSOM, lti, elem, and each qualifying sub-entry is
	      // intersected with every mullion.
	      ro.getKeyList(ref lt_items,"TRANSOM");
	      foreach (object lti in lt_items)
	      {
	        object[] lt_items_items=new object[0];
	        ro.getKeyList(ref lt_items_items,new object[] { "TRANSOM",lti });
	        foreach (object elem in lt_items_items)
	        {
	          int lis_sill=1;
	          if (!ro.get(new object[] { "TRANSOM",lti,elem,"IS_TRANSOM" },ref lis_sill)||lis_sill!=0)
	          {
	            VertexArray ltransom=new VertexArray();
	            ro.get(new object[] { "TRANSOM",lti,elem,"AXIS" },ref ltransom);
	            string ltag1="TRANSOM "+lti+" "+elem;
	            foreach (object ember in lms)
	            {
	              VertexArray lmull=new VertexArray();
	              ro.get(new object[] { "MULLION",ember,"AXIS" },ref lmull);
	              Point3dArray lay=lmull.intersectWith(ltransom,VertexIntFlag.MODE_I);
	              if (lay.len()>0)
	              {
	                Point3d ltmp1=lay.getPt( 0);
	                string ltag2="MULLION "+ember;
	                string[] lcon;
	                // If the point lies on the transom's pts(true,0.5) list the mullion is named
	                // first in the T node, otherwise the transom is.
	                if (ltransom.pts(true,0.5).indexOf(ltmp1,rndl)!=-1)
	                  lcon=new string[] { "*FRONT_NODES*","T_JOIN",ltag2,ltag1 };
	                else
	                  lcon=new string[] { "*FRONT_NODES*","T_JOIN",ltag1,ltag2 };
	
	                // A node is written only when both the mullion key and the transom sub-key are
	                // ints, because both are used as numbers below. Other keys are still
	                // intersected but yield no node.
	                if (ember.GetType()==typeof(int)&&elem.GetType()==typeof(int))
	                {
	                  int liems=(int)ember;
	                  // Transom DIFFER keys are looked up one higher than the sub-key: sub-key 0
	                  // checks DIFFER 1.
	                  int litsis=(int)elem+1;
	                  bool lisems=CplArray.Contains<object>(ldms,ember);
	                  bool lists=CplArray.Contains<object>(ldli,litsis);
                    // Mullion paths are DIFFER when the key is in ldms, otherwise OUT for keys 0
                    // and li and INT for all others; transom paths are DIFFER or INT.
                    cpl_front_calc_nodes_write(ltmp1,lcon,"Z",rpfob
		                  ,lisems?new object[] { "MULLION","DIFFER",liems,"BAR" }:new string[] { "MULLION",(liems==0||liems==li)?"OUT":"INT","BAR" }
		                  ,lisems?new object[] { "MULLION","DIFFER",liems,"GLAZING" }:new string[] { "MULLION",(liems==0||liems==li)?"OUT":"INT","GLAZING" }
		                  ,lists?new object[] { "TRANSOM","DIFFER",litsis,"BAR" }:new string[] { "TRANSOM","INT","BAR" }
		                  ,lists?new object[] { "TRANSOM","DIFFER",litsis,"GLAZING" }:new string[] { "TRANSOM","INT","GLAZING" });
                  }
                }
              }
            }
          }
        }
      // ... I liitokset -minnikkeet-
      foreach (object elem in lms)
      {
        VertexArray lmull=new VertexArray();
        ro.get(new object[] { "MULLION",elem,"AXIS" },ref lmull);
        string ltag1="MULLION "+elem;
        int li_nr=0;
        for (int li_elem1=0;li_elem1+1<lmull.len();++li_elem1)
        {
          Point3d ltmp1=lmull.getVertex(li_elem1).p2;
          if (ltmp1.Equals(lmull.getVertex(li_elem1+1).p1,rndl))
          {
            bool lis_ddiff=CplArray.Contains<object>(ldms,elem);
	          cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","I_JOIN",ltag1,li_nr.ToString() },"G",rpfob
	            ,lis_ddiff?new object[] { "MULLION","DIFFER",elem,"BAR" }:new string[] { "MULLION",(elem.Equals(0)||elem.Equals(li))?"OUT":"INT","BAR" }
	            ,lis_ddiff?new object[] { "MULLION","DIFFER",elem,"GLAZING" }:new string[] { "MULLION",(elem.Equals(0)||elem.Equals(li))?"OUT":"INT","GLAZING" }
	            ,null,null);
            ++li_nr;
          }
        }
      }
      // ... I liitokset -iskukalvot-
      if (lis_lsill)
      {
        if (lis_sill_transom)
        {
          foreach (object elem in lsills)
          {
            int lis_sill=1;
            if (!ro.get(new object[] { "SILL",elem,"IS_TRANSOM" },ref lis_sill)||lis_sill!=0)
            {
              VertexArray lx=new VertexArray();
              ro.get(new object[] { "SILL",elem,"AXIS" },ref lx);
              string ltag1="SILL 0";
              int li_nr=0;
              for (int li_elem1=0;li_elem1+1<lx.len();++li_elem1)
              {
                Point3d ltmp1=lx.getVertex(li_elem1).p2;
                if (ltmp1.Equals(lx.getVertex(li_elem1+1).p1,rndl))
                {
	                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","I_JOIN",ltag1,li_nr.ToString() },"G",rpfob
	                  ,new string[] { "TRANSOM","SILL","BAR" }
	                  ,new string[] { "TRANSOM","SILL","GLAZING" }
	                  ,null,null);
                  ++li_nr;
                }
              }
            }
          }
        }
      }
      // ... I liitokset -headit-
      if (lis_lhead)
      {
        if (lis_head_transom)
        {
          foreach (object elem in lheads)
          {
            int lis_head=1;
            if (!ro.get(new object[] { "HEAD",elem,"IS_TRANSOM" },ref lis_head)||lis_head!=0)
            {
              VertexArray lhead=new VertexArray();
              ro.get(new object[] { "HEAD",elem,"AXIS" },ref lhead);
              string ltag1="HEAD 0";
              int li_nr=0;
              for (int li_elem1=0;li_elem1+1<lhead.len();++li_elem1)
              {
                Point3d ltmp1=lhead.getVertex(li_elem1).p2;
                if (ltmp1.Equals(lhead.getVertex(li_elem1+1).p1,rndl))
                {
	                cpl_front_calc_nodes_write(ltmp1,new string[] { "*FRONT_NODES*","I_JOIN",ltag1,li_nr.ToString() },"G",rpfob
	                  ,new string[] { "TRANSOM","HEAD","BAR" }
	                  ,new string[] { "TRANSOM","HEAD","GLAZING" }
	                  ,null,null);
                  ++li_nr;
                }
              }
            }
          }
        }
      }

      // The TJOIN and IJOIN entries are emptied before the three update calls run.
      rpfob.@set(new string[] { "ATTACH","TJOIN" },(object)null);
      rpfob.@set(new string[] { "ATTACH","IJOIN" },(object)null);
      cpl_front_calc_nodes_upd_attach(rpfob,"T_JOIN");
      cpl_front_calc_nodes_upd_attach(rpfob,"I_JOIN");
      cpl_front_calc_nodes_upd_attach(rpfob,"L_JOIN");

      // lt gathers bar and glazing objects, lp panel infill objects and le frame names. Each add
      // is skipped when the list already contains the value.
      List<Ename> lt=new List<Ename>();
      List<Ename> lp=new List<Ename>();
      List<Ename> le=new List<Ename>();
      {
        Ename lem=new Ename();
        foreach (string leit in new string[] { "INT","OUT" }) // I/O -M.
        {
          foreach (string lebg in new string[] { "BAR","GLAZING" }) // B/G
          {
            if (rpfob.get(new string[] { "MULLION",leit,lebg,"OBJ" },ref lem)&&
                !lt.Contains(lem))
              lt.Add(lem);
          }
        }
        // DIFFER mullions add their own bar and glazing objects after the shared INT and OUT ones.
        foreach (object elem in ldms) // Differ
        {
          foreach (string lebg in new string[] { "BAR","GLAZING" })
          {
            if (rpfob.get(new object[] { "MULLION","DIFFER",elem,lebg,"OBJ" },ref lem)&&
                !lt.Contains(lem))
              lt.Add(lem);
          }
        }
        foreach (string leit in new string[] { "INT","OUT" }) // I/O -I.
        {
          foreach (string lebg in new string[] { "BAR","GLAZING" }) // B/G
          {
          if (rpfob.get(new string[] { "TRANSOM",leit,lebg,"OBJ" },ref lem)&&
              !lt.Contains(lem))
            lt.Add(lem);
          }
        }
        foreach (object elem in ldli)
        {
          foreach (string lebg in new string[] { "BAR","GLAZING" })
          {
            if  (rpfob.get(new object[] { "TRANSOM","DIFFER",elem,lebg,"OBJ" },ref lem)&&
                !lt.Contains(lem))
              lt.Add(lem);
          }
        }
        // Receptors contribute only their BAR object, not glazing.
        foreach (string leside in new string[] { "HEAD","SILL","LEFT","RIGHT" }) // reseptorit
        {
          if (rpfob.get(new string[] { "RECEPTOR",leside,"BAR","OBJ" },ref lem)&&!lt.Contains(lem))
            lt.Add(lem);
        }

        // Fields are keyed on two levels, FIELD, elemPA, fffe, and each entry may supply an infill
        // object and a frame name.
        object[] lfs=new object[0];
        rpfob.dir("FIELD",ref lfs);
        foreach (object elemPA in lfs)
        {
          object[] lffs=new object[0];
          rpfob.dir(new object[] { "FIELD",elemPA },ref lffs);
          foreach (object fffe in lffs)
          {
            if (rpfob.get(new object[] { "FIELD",elemPA,fffe,"INFILL","OBJ" },ref lem)&&
                !lp.Contains(lem))
              lp.Add(lem);

            if (rpfob.get(new object[] { "FIELD",elemPA,fffe,"FRAME" ,"NAME" },ref lem)&&
                !le.Contains(lem))
              le.Add(lem);
          }
        }

        // An empty list is stored as null rather than an empty array.
        rpfob.set(new string[] { "ATTACH","BAR" }  ,lt.Count>0?lt.ToArray():null);
        rpfob.set(new string[] { "ATTACH","PANEL" },lp.Count>0?lp.ToArray():null);
        rpfob.set(new string[] { "ATTACH","ELEM" } ,le.Count>0?le.ToArray():null);
    
        // The rebuilt ATTACH subtree is copied onto _obj only when _obj is a directory; the file
        // pointer is closed in both cases.
        if (_obj.isDir()) _obj.set("ATTACH",rpfob.get("ATTACH"));
        DtaFilePointer.close(ref rpfob);
      }
    }
  }
}
