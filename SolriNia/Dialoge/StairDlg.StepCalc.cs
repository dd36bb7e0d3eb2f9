using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
public partial class StairDlg : CplForm
{
/// <summary>
/// Chooses a riser count N for a flight of given height and horizontal length, and returns N, the
/// riser height S = height/N, the tread depth A and the tread count NA. Worked case: height 300,
/// s_max 20 and s_min 15 give candidates 16 to 20. With len 400, a_max 30, a_min 25 (target 27.5)
/// and no end flags, 16 risers give 15 treads of 26.67, the closest to the target, so N=16,
/// S=18.75, A=26.67 and NA=15.
/// </summary>
public static DataItem cpl_stair_calc_s (
	int c, double height, double len , double s_max, double s_min, double a_max, double a_min, bool is_start_a, bool is_end_a              
) 
{
	 // Forced adjustment to the riser count, added to the computed n later. It stays 0 unless the
	 // STAIR object can be edited and gives a value for section c.
	 int rval = 0;
	
       DataItem  ret_val = null;
       
        int smax=0, smin=0, n=0;
        
        double sm=0, am=0;
       
        double dif=0, dif1=0;
        
        int     nt;
        
        double at;
        
        int i1, e1=0;
       // The adjustment is read from key path C, c, STEP, NBR of the STAIR object, and the file
       // pointer is closed right after the read.
       Ename e=new Ename();
       if(Main.editObj(ref e, "STAIR" )){
                 var ed = DtaFilePointer.open ( DtaType.kLoad , DtaFilePointer.kReadWrite ,  e );
		if ( ed != null ) {
			 ed . lobjGet ( new object[]{ "C" , c , "STEP" , "NBR" } ,  ref rval  );
			 DtaFilePointer.close ( ref ed );
		}
	}
        // Validating s_max and s_min values
        if ( s_max == 0.0 ) s_max =1.0;
        // Zero limits would divide by zero below, so each one is replaced with 1.0.
        if ( s_min == 0.0 ) s_min=1.0;
        
        // smax is the fewest risers that keep each riser strictly below s_max (the truncated
        // quotient plus one). smin is the most risers that keep each one at least s_min. For
        // height 300, s_max 20 gives 16 and s_min 15 gives 20.
        smax = (int)( height / s_max)+1;
        smin = (int)( height  / s_min);
        
        // If the limits come the other way round, the swap keeps smax as the lower bound of the
        // search loop.
        if ( smin < smax ) {
          {  int temp= smin; smin =smax; smax=temp;}
        }  
        
        // Always try to find the best s and a value in order to respect the defined conditions
        if ( smin == smax ) n = smax;
        else {
                // The target tread depth is the midpoint of a_max and a_min. Candidates are judged
                // only by how close their tread depth comes to this target, not by whether it
                // falls inside the range.
                am = ( a_max + a_min) * 0.5;
                dif = 0.0;                          
                for ( i1 = smax; i1 <= smin; i1 ++ ) {
                        // The tread count for i1 risers is one less than the riser count, plus one
                        // for each flagged end. A zero count (one riser and no flags) is skipped
                        // so there is no division by zero.
                        if ( i1 -1 + (is_start_a ? 1 : 0) + (is_end_a ? 1 : 0) != 0 ) {
                                
                                at = len / (i1 - 1 + (is_start_a ? 1 : 0) + (is_end_a ? 1 : 0));
                                dif1 = System.Math.Abs( am - at);
                                // When smax has a nonzero tread count, it seeds dif. After that,
                                // only a strictly smaller difference replaces it, so ties go to
                                // the fewer risers.
                                if (i1 == smax || dif1 < dif) {
                                            dif = dif1;         e1 = i1;
                                }                                           
                        }
                }  

                // e1 holds the winning riser count, or 0 if no candidate was recorded.
                n = e1;
        }
        
        // Valueting of forced n
        if ( rval != 0 )  n = n + rval ; 
        // n can be 0 after a negative forced adjustment, or when no candidate was recorded. It is
        // then raised to 1 so the division below is defined.
        if ( n == 0 ) n = 1;
        sm = height / n;
        // Treads are recomputed from the final n, so a forced adjustment changes A and NA as well
        // as S.
        nt = n-1 + (is_start_a ? 1 : 0) + (is_end_a ? 1 : 0);
        
        // With one riser and no flagged ends, the whole length becomes a single tread.
        if (nt == 0) nt = 1;
        
        at = len / nt;
          
        ret_val = new DataItem();
        
        ret_val.set("N", n);
        ret_val.set("S", sm);
        ret_val.set("A", at);
        ret_val.set("NA", nt );
             
        return ret_val;

}
/// <summary>
/// Builds the outline polylines of a single step from its two side polylines and the two lines that
/// bound it front and back. These can be trimmed by an overlap U, a riser of thickness S_THICK and
/// an OFFSET, and are returned as named entries. Returns null when the input is not a directory
/// item, when A is absent, or when a needed intersection is missing.
/// </summary>
public static DataItem cpl_stair_calc_step_data( DataItem step_data)
{
    double	rndl = 1E-05 ,
                max_len = 0.0;

    // rndl is the distance tolerance for the point comparisons below. It is 1E-05 unless config
    // _RNDL overrides it.
    Main.cfgGet("_RNDL" ,ref rndl);
    
	if( step_data == null || !step_data.isDir() )
	{
		return null;
	}
        VertexArray right = new VertexArray(),
               left = new VertexArray(),
               left_ret = null,
               right_ret = null,

            vl = null,
            vl_invisible = null,
            riser = null;

        Point3d p1 = new Point3d(),
                p2 = new Point3d(),
                m1 = new Point3d(),
                m2 = new Point3d(),
                p12 = null,
                p11 = null,
                p21 = null,
                p22 = null;
        Vertex vx = null, 
               vx1 = null;
        double u=0.0,      // solapamento limite, spessore giunzione
              a= 0.0,      // lunghezza alzata
              offset = 0.0,
              s_thick = 0.0;

        bool  is_riser_end =false,
              is_riser_start_only = false;

        step_data.get("RIGHT",ref right);
        step_data.get("LEFT", ref left);
        step_data.get("PX1" , ref p1);
        step_data.get("PX2" , ref p2);
        step_data.get("MP1" , ref m1);
        step_data.get("MP2" , ref m2);
        step_data.get("U"   , ref u);
        
        // A is the nominal tread depth. Without it nothing is computed, and it is used only at the
        // end to report measured depths A1 and A2 that differ from it.
        if ( !step_data.get("A",ref a)) return null;
        
        step_data.get("OFFSET",   ref offset);
        step_data.get("S_THICK",  ref s_thick);
        step_data.get("IS_RISER_END"     ,ref is_riser_end);
        step_data.get("IS_RISER_START_ONLY",ref is_riser_start_only);

        Point3d pr11 = null,
                pr21 = null,
                pr12 = null,
                pr22 = null;

        Vertex vx_t = null,
               bt = null;
           
        // The bounding lines reach max_len in each direction, which is at least the length of
        // either side polyline.
        max_len = Math.Max(left.geomLength(), right.geomLength());
         
        double angle =  Main.angle( p1, m1);
        
        // The front bounding line passes through PX1 in the direction given by Main.angle from PX1
        // to MP1.
        vx_t = new Vertex( Main.polar( p1 , angle, max_len ) , Main.polar( p1 , angle , -max_len ));

        Point3dArray p3a = left.intersectWith(new VertexArray ( vx_t ), VertexIntFlag.kOnBothOperands);
        if(p3a.len() == 0) {
            return null;
        }  

        // Of all the crossings with a side, the one nearest PX1 is kept: pr11 on LEFT and pr21 on
        // RIGHT. The same is done at PX2/MP2 below to find pr12 and pr22.
        pr11 = Main.gNearP1( p1,   p3a);
        
        p3a = right.intersectWith(new VertexArray ( vx_t ), VertexIntFlag.kOnBothOperands );
        
        if(p3a.len() == 0) {
            return null;
        } 
                
        pr21 = Main.gNearP1( p1,   p3a );
        
        angle = Main.angle( p2, m2);
        
        bt  = new Vertex(Main.polar( p2 , angle, max_len ) , Main.polar( p2 , angle , -max_len ));
        
        p3a = left.intersectWith(new VertexArray ( bt ), VertexIntFlag.kOnBothOperands );
        
        if ( p3a.len() == 0)
        {
            return null;
        }
        
        pr12 = Main.gNearP1( p2,   p3a );
        
        p3a= right.intersectWith(new VertexArray ( bt ) , VertexIntFlag.kOnBothOperands );
        if ( p3a.len() == 0) 
        {
            return null;
        }             
        
        pr22 =  Main.gNearP1( p2 , p3a );
        
        // lrv is the front edge from pr11 to pr21, and rtv is the back edge from pr22 to pr12.
        // This order lets them chain with the side pieces around the step.
        Vertex lrv  = new Vertex( pr11, pr21);
        Vertex rtv  = new Vertex( pr22, pr12);
        
        VertexArray tmpl = new VertexArray(), tmpr = new VertexArray();

        // A side piece is cut only when its two ends differ by more than rndl in some coordinate.
        // Otherwise tmpl (taken from RIGHT) and tmpr (taken from LEFT) stay empty.
        if ( System.Math.Abs( pr21.x - pr22.x) >  rndl ||
             System.Math.Abs( pr21.y - pr22.y) >  rndl ||
             System.Math.Abs( pr21.z - pr22.z) >  rndl ) 
        {
                tmpl =  Main.gVlCut( right, pr21, pr22);
        }
        if (  System.Math.Abs( pr11.x - pr12.x) >  rndl ||
              System.Math.Abs( pr11.y - pr12.y) >  rndl ||
              System.Math.Abs( pr11.z - pr12.z) >  rndl ) 
        {
             tmpr =  Main.gVlCut( left, pr11, pr12);
        }
        
        // vl_ext is the full tread outline: the front edge, the right piece, the back edge, then
        // the left piece reversed.
        VertexArray vl_ext = new VertexArray( lrv );

        vl_ext.append( tmpl );
        vl_ext.append( rtv );
        vl_ext.append( tmpr.reverse());
        
        VertexArray step_line_l_ext = null,     // step line left, bordo esterno input
                     step_line_r_ext = null;     // step line right, bordo esterno input

        VertexArray step_line_right_int = null, // step line right, bordo interno  output
                    step_line_left_int = null ;  // step line left, bordo interno  output
       
        // In start-only mode, only a riser at the front edge is built, and only when S_THICK is
        // non-zero. No outline or string entries are produced.
        if ( is_riser_start_only ) {
                if ( s_thick != 0 ) {
                        // The riser lies between two lines parallel to the front edge, offset by
                        // -u and by a further -s_thick. Each line is intersected with the side
                        // vertex that gVxSearch puts into vxt at pr21 or pr11.
                        vx1 = new Vertex( lrv ).offset( -u);
                        vx = new Vertex( vx1 ).offset( -s_thick);
                        
                        Vertex vxt = new Vertex();

						Main.gVxSearch ( right, pr21, ref vxt);
                        p11 = Main.gVxIntNear( vx1, vxt, pr21);
						Main.gVxSearch ( left, pr11, ref vxt);
                        p12 = Main.gVxIntNear( vx1, vxt, pr11);
						Main.gVxSearch ( left, pr11, ref vxt);
                        p21 = Main.gVxIntNear( vx, vxt, pr11);
						Main.gVxSearch ( right, pr21, ref vxt);
                        p22 = Main.gVxIntNear( vx, vxt, pr21);
                        
                        vx1 = new Vertex(p12 , p11);
                        vx= new Vertex(p22 , p21);

                        // The riser outline chains the first line, the right piece, the second
                        // line, and the left piece run backwards.
                        tmpr = Main.gVlCut( left, p12, p21);
                        tmpl = Main.gVlCut( right, p11, p22);
                        riser = new VertexArray (vx1);
                        riser.append( tmpl );
                        riser.append( vx);
                        riser.append(tmpr.revert());
                }
        }
        else
        {               
                // Copies of the uncut side pieces become the TOP strings. They are also the
                // fallbacks for the BOT and STEP strings.
                step_line_l_ext = new VertexArray(tmpr);
                step_line_r_ext = new VertexArray(tmpl);

                // With an end riser and a non-zero u, the tread is cut at a line offset u from the
                // back edge. This gives the hidden outline vl_invisible and the inner step
                // strings.
                if( is_riser_end && u!= 0) {
                        
                        vx = new Vertex(rtv).offset( u );

                        Point3d neq12 = cpl.g_vx_int_vl_near(vx, left , pr12);
                        Point3d neq11 = cpl.g_vx_int_vl_near(vx, right , pr22);
                        
                        if ( neq12 == null || neq11 == null) 
                        {
                               return null;
                        }
                        vx = new Vertex(neq11 , neq12);
                        tmpr =  Main.gVlCut( left, pr11, neq12);
                        // If the cut piece does not end at the new point, a copy of the side has
                        // its end point moved there and is cut again.
                        if (!tmpr.isPoint( neq12)) {
                                VertexArray arc = new VertexArray(left);
                                arc.setEndPoint(neq12);
                                tmpr =  Main.gVlCut( arc, pr11, neq12);
                        }
                        
                        tmpl =  Main.gVlCut( right, pr21, neq11);
                        if (!tmpl.isPoint( neq11)) {
                            VertexArray arc = new VertexArray(right);
                                arc.setEndPoint(neq11);
                                tmpl =  Main.gVlCut( arc, pr21, neq11);
                        }
 
                        vl_invisible = new VertexArray(lrv );
                        vl_invisible.append(tmpl);
                        vl_invisible.append(vx);
                        vl_invisible.append(tmpr.reverse());
                        
                        step_line_right_int = new VertexArray(tmpl);
                        step_line_left_int =  new VertexArray(tmpr);
                }
                // When OFFSET differs from u, a separate visible outline vl is cut at OFFSET from
                // the back edge. Its side pieces replace the step strings set in the previous
                // block.
                if(is_riser_end && u != offset)
                {
                    vx= new Vertex(rtv).offset( offset );
                    
                    Point3d neq12  =cpl.g_vx_int_vl_near(vx, right, pr22);
                    Point3d neq11  = cpl.g_vx_int_vl_near(vx, left, pr12);
                    if ( neq12 == null || neq11 == null) 
                    {
                           return null;
                    }
                    vx = new Vertex(neq12 , neq11);   
                    if (right.isPoint( neq12)) {
                        tmpl = Main.gVlCut( right, pr21, neq12);
                    }
                    else {
                        VertexArray right_tmp = new VertexArray(right);
                        // When the point is not on the side, trailing vertices are dropped until
                        // the last one touches pr22. The end is then moved to the new point before
                        // cutting. The left side below does the same with pr12.
                        while (right_tmp.len() > 0 && !right_tmp.getVertex(right_tmp.len()-1).isPoint( pr22)) {
                                right_tmp.remove(right_tmp.len()-1);
                        }      
                        right_tmp.setEndPoint(neq12);
                        tmpl = Main.gVlCut( right_tmp, pr21, neq12);
                    }
                    if ( left.isPoint(neq11)) {
                        tmpr = Main.gVlCut( left, pr11, neq11);
                    } 
                    else {
                        VertexArray left_tmp = new VertexArray(left);
                        while (left_tmp.len() > 0 && !left_tmp.getVertex(left_tmp.len()-1).isPoint( pr12)) {
                                left_tmp.remove(left_tmp.len()-1);
                        }      
                        left_tmp.setEndPoint( neq11);
                        tmpr =  Main.gVlCut( left_tmp, pr11, neq11);
                    
                    }
                    
                    vl= new VertexArray(lrv);
                    vl.append(tmpl);
                    vl.append(vx);
                    vl.append(tmpr.reverse());
                    
                    step_line_right_int =  new VertexArray(tmpl);
                    step_line_left_int =  new VertexArray(tmpr);
                }
				else
				{
					// Without an end riser, or with OFFSET equal to u, the visible outline is the
					// hidden one if it was built, and otherwise the full outline.
					vl = (vl_invisible != null? vl_invisible : vl_ext);
				}

                
                // The end riser lies between the lines offset u and u + s_thick from the back
                // edge. On each side the polyline is followed when it holds both points; otherwise
                // a straight segment joins them.
                if( is_riser_end && s_thick != 0 ) {
                        
                        vx1= new Vertex(rtv).offset( u );
                        vx= new Vertex(vx1).offset( s_thick );

                        Point3d neq21 = cpl.g_vx_int_vl_near(vx1, left, pr12);
                        Point3d neq12 = cpl.g_vx_int_vl_near(vx1, right, pr22);
                        Point3d neq11 = cpl.g_vx_int_vl_near(vx, right, pr22);
                        Point3d neq22 = cpl.g_vx_int_vl_near(vx, left , pr12);
                        
                        if (neq21 == null || neq12 == null || neq11 == null || neq22 == null) {
                                return    null;
                        }

                        vx1 = new Vertex( neq21 , neq12);
                        vx = new Vertex( neq11 , neq22);
                        
                        if ( right.isPoint( neq12) && right.isPoint(neq11 )) {
                            tmpl =  Main.gVlCut( right, neq12, neq11);
                        }
                        else {
                            tmpl =  new VertexArray( new Vertex( neq12, neq11 ));
                        }             
                        if ( left.isPoint( neq21) && left.isPoint( neq22)) {
                            tmpr =  Main.gVlCut( left, neq21, neq22);
                        }
                        else {
                            tmpr =  new VertexArray(new Vertex( neq21, neq22));
                        }
  
                        riser = new VertexArray (vx1);
                        riser.append(tmpl);
                        riser.append(vx);
                        riser.append(tmpr.revert());
                }
                // When there is any overlap or thickness, the bottom strings run between lines
                // offset by u + s_thick from the front and back edges.
                if (u != 0.0 || s_thick != 0.0)
                {

                        vx = new Vertex( lrv).offset( -(u + s_thick));
                        vx1 = new Vertex( rtv).offset( u + s_thick);        
                        
                        Point3d neq21 = cpl.g_vx_int_vl_near(vx, left, pr11);
                        Point3d neq22 = cpl.g_vx_int_vl_near(vx, right, pr21);
                        Point3d neq11 = cpl.g_vx_int_vl_near(vx1, right, pr22);
                        Point3d neq12 = cpl.g_vx_int_vl_near(vx1, left , pr12);

                        if ( neq21 == null || neq22 == null || neq11 == null || neq12 == null) 
                        {
                               return null;
                        }       
                        // If the front point is off RIGHT, leading vertices are dropped until the
                        // first one touches pr21. The cut then starts at that vertex's p1 when its
                        // p2 equals pr21, or at pr21 otherwise, and the start is moved to neq22.
                        // If only the back point is off, the cut ends at pr22 and the end is moved
                        // to neq11.
                        if ( !right.isPoint( neq22)) {                                        
                                VertexArray rgt = new VertexArray(right);
                                while ( rgt.len() >0 && !rgt.getVertex(0).isPoint(pr21)) {
                                        rgt.remove(0); 
                                }
                        
                                Point3d pr1 = rgt.getVertex(0).p2.Equals( pr21) ? rgt.getVertex(0).p1 : pr21;
                                right_ret =  Main.gVlCut( rgt, pr1, neq11);
                                right_ret.setStartPoint( neq22); 
                        }
                        else if ( !right.isPoint( neq11)) {
                                right_ret =  Main.gVlCut( right, neq22, pr22);                                        
                                right_ret.setEndPoint( neq11);
                        }
                        else {                                      
                                right_ret =  Main.gVlCut( right, neq22, neq11);                                      
                        }
                       
                        // LEFT is handled the same way, using pr11, pr12, neq21 and neq12.
                        if ( !left.isPoint( neq21)) {       
                                               
                                VertexArray lft = new VertexArray(left);
                                while ( lft.len() >0 && !lft.getVertex(0).isPoint(  pr11)) {
                                        lft.remove(0); 
                                }
                        
                                Point3d pr1 = lft.getVertex(0).p2.Equals( pr11) ? lft.getVertex(0).p1: pr11;
                                left_ret =  Main.gVlCut( lft, pr1, neq12);
                                left_ret.setStartPoint( neq21);
                        }
                        else if ( !left.isPoint( neq12)) {
                                left_ret =  Main.gVlCut( left, neq21, pr12);
                                left_ret.setEndPoint(neq12);
                        }
                        else {
                             left_ret =  Main.gVlCut( left, neq21, neq12);
                        }
                }             
        }

            DataItem ret = new DataItem();
            // Outline entries are written only outside start-only mode, where vl is always
            // assigned.
            if (!is_riser_start_only) { 
						ret.set("VIS" ,vl_ext.norm( ));
            
						if( vl_invisible !=null) ret.set("INVIS" ,vl_invisible.norm());

						ret.set("VL" ,vl.norm());
             }
             // riser exists only when S_THICK is non-zero and either start-only mode or an end
             // riser was requested.
             if (riser != null) ret.set("RISER",riser.norm());
            
             if ( !is_riser_start_only) {

			 ret.set(new string[]{"STRING" , "TOP" , "LEFT"} ,step_line_l_ext.norm());

			 ret.set(new string[]{"STRING" , "TOP" , "RIGHT"} ,step_line_r_ext.norm());

			 // The BOT strings fall back to the TOP copies when no bottom strings were computed.
			 // The STEP strings fall back the same way when no cut was made at u or OFFSET.
			 ret.set(new string[]{"STRING" , "BOT" , "LEFT"} ,(left_ret != null? left_ret.norm() : step_line_l_ext));

			 ret.set(new string[]{"STRING" , "BOT" , "RIGHT"} ,(right_ret != null? right_ret.norm(): step_line_r_ext));

			 ret.set(new string[]{"STRING" , "STEP" , "LEFT"} ,(step_line_left_int != null? step_line_left_int.norm(): step_line_l_ext));

			 ret.set(new string[]{"STRING" , "STEP" , "RIGHT"} ,(step_line_right_int != null?step_line_right_int.norm(): step_line_r_ext));

        		// A1 and A2 hold the measured right (pr21 to pr22) and left (pr11 to pr12) lengths
        		// between the bounding lines. They are set only when they differ from A by more
        		// than rndl.
        		if ( System.Math.Abs(a - pr21.distanceTo( pr22 ) ) > rndl) ret.set("A1" ,pr21.distanceTo( pr22 ) ); 

        		if ( System.Math.Abs(a - pr11.distanceTo( pr12) ) > rndl) ret.set("A2" ,pr11.distanceTo( pr12)  );
             }
            return ret;
	}
}
}
