/*
 * Static helpers on FrontDlg that read and write a front's data tree through DtaFilePointer key
 * paths such as ROUGH/WIDTH or MULLION/INT/DIST. The recalc methods turn the rough opening, gaps,
 * receptor deductions and member widths into centre distances for the interior mullions and
 * transoms. cpl_front_calc_outl builds the four-edge outline, whose top edge may carry a bulge,
 * and cpl_front_calc_arch measures that bulge's rise. The cell methods walk the FIELD, HEADWALL
 * and KNEWALL directories to list columns without a sill or head transom, and use the outlines
 * already computed in erg to find the cells under a sloped or arched top. cpl_front_head_mitre
 * derives the cut line where the head transom meets the left or right frame member.
 */
namespace SolriNia.Dialoge
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Drawing;

	using SysCollNs = System.Collections; // Problem: Klasse "List" ist in 
	// System.Collections und CPL definiert, wenn CPL eingebunden wird, muss die 
	// alte List durch SysCollNs.List neu deklariert werden !
	using Winforms = System.Windows.Forms;

using SolriNia.Basics;
using DalreLor;

/// <summary>
/// FrontDlg 
/// </summary>
public partial class FrontDlg : CplForm
{
	/// <summary>
	/// Returns null when the four-argument overload draws nothing into the Gdx, so callers must
	/// check for null; otherwise the drawn display list is wrapped in a new GdxInterface.
	/// </summary>
	public static GdxInterface cpl_dcl_image_front(DtaFilePointer obj, DataItem parm)
	{
		GdxInterface gdxif=null;
		Gdx gdx=new Gdx();
        cpl_dcl_image_front(gdx,obj ,parm ,null);
        if(gdx.lenGet()>0)
        {
        	gdxif = new GdxInterface();
        	gdxif.setDisplayList(gdx.getDisplayList());
        }
		return gdxif;
	}
	
	/// <summary>
	/// For each directory child of data[k], draws its VL outline, and every array in VLL when
	/// with_vll is set, in the contour colour and linetype; with is_axis, the child's AXIS vertex
	/// is drawn as a one-segment array in the centre colour and linetype. Keys that are missing
	/// draw nothing.
	/// </summary>
	public static void add_geos_of_subdir(string k, DataItem data, bool with_vll, Gdx gdx, DalreLor.Color clr_con,
		double[] lt_con, DalreLor.Color clr_cen, double[] lt_cen, double? ltscale, bool is_axis)
	{
		DataKey key = new DataKey();
		key.set(k);
		DataItem subdir = data.get(key);
		object[] keylist=new object[0];
		if (subdir !=null && subdir.isDir())
		{
			subdir.getKeyList(ref keylist);
		}
		// When k is missing or is not a directory, the key list stays empty, so the loop never
		// touches the null subdir.
		for (int j=0; j<keylist.Length;j++)
		{
			key.set(keylist[j]);
			DataItem subsubdir = subdir.get(key);
			if (subsubdir !=null && subsubdir.isDir())
			{
				VertexArray vl=new VertexArray();
				if (subsubdir.get("VL", ref vl))
				{
					gdx.imageVl(null, 0, vl, clr_con, null, lt_con, ltscale);
				}
				if (with_vll)
				{
					Vertex2Array vll=new Vertex2Array();
					subsubdir.get("VLL", ref vll);
					for (int i=0; i<vll.len();i++)
					{
						gdx.imageVl(null, 0, vll.getVertexArray(i), clr_con, null, lt_con, ltscale);
					}
				}
				if (is_axis)
				{
					Vertex ax=new Vertex();
					if (subsubdir.get("AXIS", ref ax))
					{
						gdx.imageVl(null, 0, new VertexArray(ax), clr_cen, null, lt_cen, ltscale);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns false without writing anything when obj is null or MULLION/INT/NBR is unset;
	/// otherwise it recalculates with the stored count.
	/// </summary>
	public static bool cpl_front_recalc_mullion(DtaFilePointer obj)
	{
		if(obj==null) return false;
		int nbr=0;
		if(!obj.lobjGet(new object[]{"MULLION","INT","NBR"},ref nbr)) return false;
		return cpl_front_recalc_mullion(obj,nbr);
	}
	
	/// <summary>
	/// nbr interior mullions split the span into nbrp = nbr+1 bays, and one DIST entry is written
	/// per bay (indices 0..nbr). width is indexed 0..nbrp, so cpl_front_get_width must supply at
	/// least nbrp+1 widths.
	/// </summary>
	public static bool cpl_front_recalc_mullion(DtaFilePointer obj, int nbr)
	{
		if(obj==null) return false;
		
		string calc="DLO";
		double rwid=0;
		int nbrp=nbr+1;
		
		obj.lobjGet(new object[]{"SETTING","CALC","MULLION"},ref calc);
		obj.lobjGet(new object[]{"ROUGH","WIDTH"},ref rwid);
		double gap_left=0;
		double gap_right=0;
		obj.lobjGet(new object[]{"GAP","LEFT"},ref gap_left);
		obj.lobjGet(new object[]{"GAP","RIGHT"},ref gap_right);
		bool is_rec_left=false;
		bool is_rec_right=false;
		double rec_ded_left=0;
		double rec_ded_right=0;
		// The receptor NBR entries are read as flags; a deduction is read and counted only when
		// its receptor flag is set.
		obj.lobjGet(new object[]{"RECEPTOR","LEFT","NBR"},ref is_rec_left);
		obj.lobjGet(new object[]{"RECEPTOR","RIGHT","NBR"},ref is_rec_right);
		if(is_rec_left) obj.lobjGet(new object[]{"RECEPTOR","LEFT","DEDUCTION"},ref rec_ded_left);
		if(is_rec_right) obj.lobjGet(new object[]{"RECEPTOR","RIGHT","DEDUCTION"},ref rec_ded_right);

		// default entries
		obj.lobjSet(new object[]{"MULLION","INT","NBR"},nbr);
		// Old distances are cleared before the per-bay entries are written again.
		obj.lobjSet(new object[]{"MULLION","INT","DIST"},null);
		double[] width=new double[0];
		double w0=0;
		double w1=0;
		cpl_front_get_width(obj,"MULLION",ref width,ref w0,ref w1);
		// w1 loses half of each outer member width, because llen and rlen below each include that
		// half.
		w1-=0.5*width[0];
		w1-=0.5*width[nbrp];

		double llen=gap_left+rec_ded_left+0.5*width[0];
		double rlen=gap_right+rec_ded_right+0.5*width[nbrp];
		// leff is the span left for the bays after each side's gap, receptor deduction and half
		// outer width are removed.
		double leff=rwid-llen-rlen;
		// Worked numbers: with rwid=3000, gaps of 10, no receptors, nbr=2 (nbrp=3), four widths of
		// 50 and w1=200 from cpl_front_get_width, w1 becomes 150, llen=rlen=35 and leff=2930. DLO
		// then gives w01=(2930-150)/3=926.67, and each DIST is 50+926.67=976.67; the three
		// distances add back up to leff.
		if(calc=="DLO")
		{
			double w01=(leff-w1)/nbrp;
			for(int i=0;i<nbrp;i++)
			{
				double len=0.5*width[i]+0.5*width[i+1];
				obj.lobjSet(new object[]{"MULLION","INT","DIST",i},len+w01);
			}
		}
		else if(calc=="DIST")
		{
			// DIST mode ignores the member widths and divides leff evenly. Any other calc value
			// writes no distances but still returns true.
			double w01=leff/nbrp;
			for(int i=0;i<nbrp;i++)
			{
				obj.lobjSet(new object[]{"MULLION","INT","DIST",i},w01);
			}
		}
		return true;
	}
	
	/// <summary>
	/// Returns false when obj is null or TRANSOM/INT/NBR is unset; otherwise it recalculates with
	/// the stored count.
	/// </summary>
	public static bool cpl_front_recalc_transom(DtaFilePointer obj)
	{
		if(obj==null) return false;
		int nbr=0;
		if(!obj.lobjGet(new object[]{"TRANSOM","INT","NBR"},ref nbr)) return false;
		return cpl_front_recalc_transom(obj,nbr);
	}
	
	/// <summary>
	/// Works like the mullion version, except that only nbr DIST entries are written (i &lt; nbr),
	/// head and sill insets shift the ends, and ANGLE is cleared as well.
	/// </summary>
	public static bool cpl_front_recalc_transom(DtaFilePointer obj, int nbr)
	{
		if(obj==null) return false;
		
		string calc="DLO";
		double rhgt=0;
		int nbrp=nbr+1;
		
		obj.lobjGet(new object[]{"SETTING","CALC","TRANSOM"},ref calc);
		obj.lobjGet(new object[]{"ROUGH","HEIGHT"},ref rhgt);
		double gap_head=0;
		double gap_sill=0;
		obj.lobjGet(new object[]{"GAP","HEAD"},ref gap_head);
		obj.lobjGet(new object[]{"GAP","SILL"},ref gap_sill);
		bool is_rec_head=false;
		bool is_rec_sill=false;
		double rec_ded_head=0;
		double rec_ded_sill=0;
		obj.lobjGet(new object[]{"RECEPTOR","HEAD","NBR"},ref is_rec_head);
		obj.lobjGet(new object[]{"RECEPTOR","SILL","NBR"},ref is_rec_sill);
		if(is_rec_head) obj.lobjGet(new object[]{"RECEPTOR","HEAD","DEDUCTION"},ref rec_ded_head);
		if(is_rec_sill) obj.lobjGet(new object[]{"RECEPTOR","SILL","DEDUCTION"},ref rec_ded_sill);
		bool is_head=false;
		bool is_sill=false;
		obj.lobjGet(new object[]{"TRANSOM","HEAD","NBR"},ref is_head);
		obj.lobjGet(new object[]{"TRANSOM","SILL","NBR"},ref is_sill);
		string head_style="";
		string sill_style="";
		obj.lobjGet(new object[]{"TRANSOM","HEAD","STYLE"},ref head_style);
		obj.lobjGet(new object[]{"TRANSOM","SILL","STYLE"},ref sill_style);
		// A STORE head style suppresses the head inset: it is never read and never added to hlen.
		bool is_head_store=head_style=="STORE";
		bool is_sill_store=sill_style=="STORE";
		double head_inset=0;
		if(!is_head_store) obj.lobjGet(new object[]{"TRANSOM","HEAD","INSET"},ref head_inset);
		double sill_inset=0;
		obj.lobjGet(new object[]{"TRANSOM","SILL","INSET"},ref sill_inset);

		// default entries
		obj.lobjSet(new object[]{"TRANSOM","INT","NBR"},nbr);
		obj.lobjSet(new object[]{"TRANSOM","INT","DIST"},null);
		obj.lobjSet(new object[]{"TRANSOM","INT","ANGLE"},null);
		double[] width=new double[0];
		double h0=0;
		double h1=0;
		cpl_front_get_width(obj,"TRANSOM",ref width,ref h0,ref h1);
		h1-=0.5*width[0];
		h1-=0.5*width[nbrp];

		double hlen=gap_head+rec_ded_head+0.5*width[0];
		// The head inset counts only when a head transom exists and is not STORE; the sill inset
		// counts whenever a sill transom exists.
		if(is_head && !is_head_store) hlen+=head_inset;
		double slen=gap_sill+rec_ded_sill+0.5*width[nbrp];
		if(is_sill) slen+=sill_inset;
		double heff=rhgt-hlen-slen;
		if(calc=="DLO")
		{
			// w01 is shared over nbrp bays even though only nbr distances are written, so no DIST
			// entry is written for the topmost bay.
			double w01=(heff-h1)/nbrp;
			for(int i=0;i<nbr;i++)
			{
				double len=0.5*width[i]+0.5*width[i+1];
				// Only the first distance, measured from the sill, grows by half the first width
				// plus the sill inset, and only when a sill transom exists and is not STORE. The
				// DIST branch applies the same shift.
				if(i==0)
				{
					if(is_sill && !is_sill_store) len+=0.5*width[0]+sill_inset;
				}
				obj.lobjSet(new object[]{"TRANSOM","INT","DIST",i},len+w01);
			}
		}
		else if(calc=="DIST")
		{
			double w01=heff/nbrp;
			for(int i=0;i<nbr;i++)
			{
				double len=0;
				if(i==0)
				{
					if(is_sill && !is_sill_store) len+=0.5*width[0]+sill_inset;
				}
				obj.lobjSet(new object[]{"TRANSOM","INT","DIST",i},len+w01);
			}
		}
		return true;
	}

	/// <summary>
	/// Both recalculations always run, even when the mullion one fails; the result is true only
	/// when both succeed.
	/// </summary>
	public static bool cpl_front_recalc(DtaFilePointer obj)
	{
		bool b1=cpl_front_recalc_mullion(obj);
		bool b2=cpl_front_recalc_transom(obj);
		if(b1) return b2;
		return false;
	}
	
	// front outer line
	public static VertexArray cpl_front_calc_outl(DtaFilePointer obj, bool set_ortho)
	{
		// The outline corners are p0 (0,0), p1 (width,0), p2 (width,right) and p3 (0,left); only
		// the top edge between p2 and p3 gets a bulge. When obj is null, all sizes stay 0.
		double width=0;
		double height=0;
		double left=0;
		double right=0;
		bool ortho=set_ortho;
		bool is_arch=false;
		double arch=0;
		if(obj!=null)
		{
			obj.lobjGet(new object[]{"ROUGH","WIDTH"},ref width);
			obj.lobjGet(new object[]{"ROUGH","HEIGHT"},ref height);
			// A side height that is missing or larger than height is clamped to height, so left
			// and right never exceed it.
			if(!obj.lobjGet(new object[]{"ROUGH","LEFT"},ref left) || left>height) left=height;
			if(!obj.lobjGet(new object[]{"ROUGH","RIGHT"},ref right) || right>height) right=height;
			// set_ortho forces orthogonal mode; otherwise ROUGH/ORTHO decides. ARCH is read only
			// when the mode is not orthogonal.
			if(!set_ortho) obj.lobjGet(new object[]{"ROUGH","ORTHO"},ref ortho);
			if(!ortho) is_arch=obj.lobjGet(new object[]{"ROUGH","ARCH"},ref arch);
		}
		// When both sides reach full height the top is straight, so both curve modes are switched
		// off and bulg stays 0.
		if(height==left && height==right) ortho=is_arch=false;
		Point3d p0=Point3d.kOrigin;
		Point3d p1=new Point3d(width,0);
		Point3d p2=new Point3d(width,right);
		Point3d p3=new Point3d(0,left);
		double hlen=Math.Abs(left-right);
		Vertex ve=new Vertex(p2,p3);
		Point3d mit=ve.mid();
		double bulg=0;
		// Equal sides below height give an arc through both top corners and the apex (width/2,
		// height).
		if(left==right && left<height)
		{
			Point3d p=new Point3d(width*0.5,height);
			Main.gArc3pBulg(p2,p,p3,ref bulg);
		}
		else if(left<height && right<height)
		{
			// Unequal sides, both below height: pi is where the chord line p2-p3 meets the line
			// y=height. A tangent from pi of length sqrt(d1*d2) touches a circle through p2 and
			// p3, so moving pi along y=height by that length gives the touching point p, and the
			// arc just reaches height. For example, d1=1 and d2=4 give d=2.
			Point3d pi=new Point3d();
			if(Main.inters(p2,p3,new Point3d(0,height),new Point3d(1,height),false,ref pi))
			{
				double d1=pi.distanceTo(p2);
				double d2=pi.distanceTo(p3);
				double d=Math.Sqrt(d1*d2);
				Point3d p=pi.move(new Vector3d(left<right? -d: d,0));
				Main.gArc3pBulg(p2,p,p3,ref bulg);
			}
		}
		else if(ortho && hlen==width)
		{
			// One side at full height and a height difference equal to the width gives the bulge
			// of a quarter circle (angle pi/2).
			bulg=Main.gAngBulg(Math.PI/2);
		}
		else if(ortho && hlen<width)
		{
			// One side at full height and hlen < width: pi lies on the line of the taller side
			// (p0-p3 or p1-p2) and on the line from mit in the direction that Main.gVxWrad gives.
			// p is placed from pi toward mit, at pi's distance from the taller corner.
			Point3d pi=new Point3d();
			if(Main.inters(left>right? p0: p1,left>right? p3: p2,mit,Main.polar(mit,Main.gVxWrad(ve,mit),1),false,ref pi))
			{
				double d=pi.distanceTo(left>right? p3: p2);
				Point3d p=Main.polar(pi,Main.angle(pi,mit),d);
				Main.gArc3pBulg(p2,p,p3,ref bulg);
			}
		}
		else if(ortho)
		{
			// hlen > width uses the same construction, but pi is taken on the horizontal line
			// through the taller corner, and the distance is always measured to p3.
			Point3d pi=new Point3d();
			if(Main.inters(left>right? p2: p3,(left>right? p2: p3).move(new Vector3d(1,0)),mit,Main.polar(mit,Main.gVxWrad(ve,mit),1),false,ref pi))
			{
				double d=pi.distanceTo(p3);
				Point3d p=Main.polar(pi,Main.angle(pi,mit),d);
				Main.gArc3pBulg(p2,p,p3,ref bulg);
			}
		}
		else if(is_arch)
		{
			// In the non-orthogonal arch case, p lies arch units from the chord midpoint along the
			// negated gVxWrad direction.
			Point3d p=Main.polar(mit,Main.gVxWrad(ve,mit),-arch);
			Main.gArc3pBulg(p2,p,p3,ref bulg);
		}
		// Edges are appended in the order bottom, right side, top (vertex 2) and left side back to
		// p0. cpl_front_calc_arch and cpl_front_head_mitre both read vertex 2 as the top edge.
		VertexArray varr=new VertexArray();
		varr.append(new Vertex(p0,p1));
		varr.append(p2);
		varr.append(p3,bulg);
		varr.append(p0);
		return varr;
	}
	
	/// <summary>
	/// Rebuilds the outline and returns the distance between the midpoint of the top edge and the
	/// midpoint of its chord. Returns 0 when obj is null.
	/// </summary>
	public static double cpl_front_calc_arch(DtaFilePointer obj, bool set_ortho)
	{
		if(obj==null) return 0;
		VertexArray vl=cpl_front_calc_outl(obj,set_ortho);
		Vertex v3=vl.getVertex(2);
		return v3.mid().distanceTo(Main.gMidp3d(v3.p1,v3.p2));
	}

	// side wall (NE-S-SW) cells having sill-not
	public static ArrayList cpl_front_cell_sill_not(DtaFilePointer obj)
	{
		// Collects column indices; each cell adds one entry per column it spans. The list is
		// sorted, but duplicates are kept.
		ArrayList arr=new ArrayList();
		if(obj==null) return arr;
		DataKey key=new DataKey();
		key.set("FIELD");
		DataItem field=obj.get(key);
		object[] keylist=new object[0];
		if(field!=null && field.isDir())
		{
			field.getKeyList(ref keylist);
		}
		for(int i=0;i<keylist.Length;i++)
		{
			// Only integer keys are treated as columns; any other key under FIELD is skipped.
			if((keylist[i] as int?)==null) continue;
			int hor=(int)keylist[i];
			key.set(keylist[i]);
			DataItem level1=field.get(key);
			if(level1==null || !level1.isDir()) continue;
			// Only each column's row-0 cell is checked, and columns whose bottom cell has IS_SILL
			// true are left out.
			key.set(0);
			DataItem level2=level1.get(key);
			if(level2==null || !level2.isDir()) continue;
			bool is_sill=false;
			level2.get("IS_SILL",ref is_sill);
			if(is_sill) continue;
			int ver=0;
			// Despite the variable name, this is the cell's HOR span. For example, a cell at
			// column 2 with HOR 3 adds 2, 3 and 4.
			level2.get("HOR",ref ver);
			for(int j=0;j<ver;j++)
			{
				arr.Add(hor+j);
			}
		}
		// Every knee-wall cell counts, with no sill check, and its inner keys are not required to
		// be integers.
		key.set("KNEWALL");
		DataItem knee=obj.get(key);
		object[] keylist2=new object[0];
		if(knee!=null && knee.isDir())
		{
			knee.getKeyList(ref keylist2);
		}
		for(int i=0;i<keylist2.Length;i++)
		{
			if((keylist2[i] as int?)==null) continue;
			int hor=(int)keylist2[i];
			key.set(keylist2[i]);
			DataItem level1=knee.get(key);
			if(level1==null || !level1.isDir()) continue;
			object[] keylist3=new object[0];
			level1.getKeyList(ref keylist3);
			for(int j=0;j<keylist3.Length;j++)
			{
				key.set(keylist3[j]);
				DataItem level2=level1.get(key);
				if(level2==null || !level2.isDir()) continue;
				int wid=0;
				level2.get("HOR",ref wid);
				for(int k=0;k<wid;k++)
				{
					arr.Add(hor+k);
				}
			}
		}
		arr.Sort();
		return arr;
	}

	// head cells having head-not
	public static ArrayList cpl_front_cell_head_not(DtaFilePointer obj)
	{
		// Collects the columns of cells that reach the top row and have no head transom, plus
		// every HEADWALL cell. The result is a sorted list that may contain duplicates.
		ArrayList arr=new ArrayList();
		if(obj==null) return arr;
		int nbr=0;
		obj.lobjGet(new object[]{"TRANSOM","INT","NBR"},ref nbr);
		DataKey key=new DataKey();
		key.set("FIELD");
		DataItem field=obj.get(key);
		if(field!=null && field.isDir())
		{
			object[] keylist=new object[0];
			field.getKeyList(ref keylist);
			for(int i=0;i<keylist.Length;i++)
			{
				if((keylist[i] as int?)==null) continue;
				int hor=(int)keylist[i];
				key.set(keylist[i]);
				DataItem level1=field.get(key);
				if(level1==null || !level1.isDir()) continue;
				object[] keylist2=new object[0];
				level1.getKeyList(ref keylist2);
				for(int j=0;j<keylist2.Length;j++)
				{
					if((keylist2[j] as int?)==null) continue;
					int ver=(int)keylist2[j];
					key.set(keylist2[j]);
					DataItem level2=level1.get(key);
					if(level2==null || !level2.isDir()) continue;
					bool is_head=false;
					level2.get("IS_HEAD",ref is_head);
					if(is_head) continue;
					int my_nbr=0;
					level2.get("VER",ref my_nbr);
					// my_ver is the highest row the cell covers, and only cells that reach row nbr
					// count. For example, with nbr=2 a cell at row 1 with VER 2 reaches row 2 and
					// counts, while a cell at row 0 with VER 1 does not.
					int my_ver=ver+my_nbr-1;
					if(nbr>my_ver) continue;
					int my_hor=0;
					level2.get("HOR",ref my_hor);
					for(int k=0;k<my_hor;k++)
					{
						arr.Add(hor+k);
					}
				}
			}
		}
		// HEADWALL cells are taken without any IS_HEAD or row check.
		key.set("HEADWALL");
		DataItem wall=obj.get(key);
		if(wall!=null && wall.isDir())
		{
			object[] keylist=new object[0];
			wall.getKeyList(ref keylist);
			for(int i=0;i<keylist.Length;i++)
			{
				if((keylist[i] as int?)==null) continue;
				int hor=(int)keylist[i];
				key.set(keylist[i]);
				DataItem level1=wall.get(key);
				if(level1!=null && level1.isDir())
				{
					object[] keylist2=new object[0];
					level1.getKeyList(ref keylist2);
					for(int j=0;j<keylist2.Length;j++)
					{
						key.set(keylist2[j]);
						DataItem level2=level1.get(key);
						if(level2==null || !level2.isDir()) continue;
						int my_hor=0;
						level2.get("HOR",ref my_hor);
						for(int k=0;k<my_hor;k++)
						{
							arr.Add(hor+k);
						}
					}
				}
			}
		}
		arr.Sort();
		return arr;
	}

	// find all field,headwall,knewall-cells touching the head that have no head transom
	public static int[][] cpl_front_cell_head_not_plus(DtaFilePointer obj, DataItem erg)
	{
		// Starts from the cells under a non-rectangular top. It keeps cells that have a FIELD
		// entry whose IS_HEAD is false, and keeps cells without a FIELD entry only when a HEADWALL
		// entry exists for their column.
		if(obj==null) return new int[0][];
		int[][] c2p=cpl_front_cell_touches_head(obj,erg);
		// filter heads
		for(int i=0;i<c2p.Length;i++)
		{
			if(obj.get(new DataKey(new object[]{"FIELD",c2p[i][0],c2p[i][1]}))!=null)
			{
				bool is_head=true;
				// IS_HEAD defaults to true, so a FIELD cell without that entry is dropped.
				obj.lobjGet(new object[]{"FIELD",c2p[i][0],c2p[i][1],"IS_HEAD"},ref is_head);
				// Decrementing i after a removal makes the loop re-check the element that moved
				// into slot i.
				if(is_head) c2p=CplArray.RemoveAt(c2p,i--);
			}
			else if(obj.get(new DataKey(new object[]{"HEADWALL",c2p[i][0]}))==null)
			{
				c2p=CplArray.RemoveAt(c2p,i--);
			}
		}
		return c2p;
	}
	
	// find all field,headwall,knewall-cells touching a transom
	public static int[][] cpl_front_cell_touches_head(DtaFilePointer obj, DataItem erg)
	{
		// erg must hold computed outlines under FIELD/hor/ver/VL; it is used without a null check.
		int[][] c2p=new int[0][];
		if(obj==null) return c2p;
		double height=0;
		double left=0;
		double right=0;
		obj.lobjGet(new object[]{"ROUGH","HEIGHT"},ref height);
		if(!obj.lobjGet(new object[]{"ROUGH","LEFT"},ref left)) left=height;
		if(!obj.lobjGet(new object[]{"ROUGH","RIGHT"},ref right)) right=height;
		// When both sides are at full height the front is flat-topped, so the result is empty.
		if(height==left && height==right) return c2p;
		int nbr_left=0;
		int nbr_top=0;
		obj.lobjGet(new object[]{"MULLION","INT","NBR"},ref nbr_left);
		obj.lobjGet(new object[]{"TRANSOM","INT","NBR"},ref nbr_top);
		// Rows are scanned from the top transom row downwards, and the first row in which no cell
		// is added ends the scan.
		for(int ver=nbr_top;ver>=0;ver--)
		{
			bool cont=false;
			for(int hor=0;hor<=nbr_left;hor++)
			{
				VertexArray vl=new VertexArray();
				int[] c2pa=new int[]{hor,ver};
				if(CplArray.Contains(c2p,c2pa)) continue;
				// A grid position without its own outline belongs to a larger cell.
				// cpl_front_cell_base is asked for that cell's base position in FIELD, then
				// HEADWALL, then KNEWALL; only a two-element result is used, and positions already
				// collected are skipped.
				if(!erg.get(new object[]{"FIELD",hor,ver,"VL"},ref vl))
				{
					c2pa=cpl_front_cell_base(obj,"FIELD",hor,ver);
					if(c2pa.Length!=2)
						c2pa=cpl_front_cell_base(obj,"HEADWALL",hor,ver);
					if(c2pa.Length!=2)
						c2pa=cpl_front_cell_base(obj,"KNEWALL",hor,ver);
					if(c2pa.Length!=2) continue;
					c2pa=new int[]{c2pa[0],c2pa[1]};
					if(CplArray.Contains(c2p,c2pa)) continue;
					erg.get(new object[]{"FIELD",c2pa[0],c2pa[1],"VL"},ref vl);
				}
				// A four-edge outline whose vertex 2 has no bulge and for which Main.gVxOktant
				// returns 4 is not added; every other cell reached is appended.
				if(vl.len()==4 && Main.gVxOktant(vl.getVertex(2))==4 && vl.getVertex(2).bulg==0) continue;
				{
					c2p=CplArray.Append(c2p,c2pa);
					cont=true;
				}
			}
			if(!cont) break;
		}
		return c2p;
	}
	
	// check if transom ends mitre at frame
	public static bool cpl_front_head_mitre(DtaFilePointer obj, VertexArray vl_frame, string side, ref bool imp, ref Vertex slice)
	{
		// Returns false, leaving imp and slice unchanged, when the frame has fewer than four
		// edges, side is neither LEFT nor RIGHT, no head transom exists, or the head transom is
		// inset and not STORE.
		if(obj==null || vl_frame.len()<4 || (side!="LEFT" && side!="RIGHT")) return false;
		bool is_head=false;
		string head_style="";
		double head_inset=0;
		obj.lobjGet(new object[]{"TRANSOM","HEAD","NBR"},ref is_head);
		obj.lobjGet(new object[]{"TRANSOM","HEAD","STYLE"},ref head_style);
		obj.lobjGet(new object[]{"TRANSOM","HEAD","INSET"},ref head_inset);
		bool is_head_store=head_style=="STORE";
		if(is_head)
		{
			if(is_head_store || head_inset==0)
			{
				// get width of area below transom
				int nbr=0;
				// The head transom has index interior count + 1, and a TRANSOM/DIFFER entry for
				// that index overrides the shared HEAD width.
				obj.lobjGet(new object[]{"TRANSOM","INT","NBR"},ref nbr);
				nbr++;
				double w_head=0;
				DataKey key=new DataKey();
				key.set(new object[]{"TRANSOM","DIFFER",nbr});
				if(obj.get(key)!=null)
				{
					obj.lobjGet(new object[]{"TRANSOM","DIFFER",nbr,"WIDTH"},ref w_head);
				}
				else
				{
					obj.lobjGet(new object[]{"TRANSOM","HEAD","WIDTH"},ref w_head);
				}
				// get mullion width
				int nbr_lft=0;
				obj.lobjGet(new object[]{"MULLION","INT","NBR"},ref nbr_lft);
				nbr_lft++;
				double w_ml=0;
				// The left frame mullion is column 0 and the right one is interior count + 1. Each
				// can override MULLION/OUT/WIDTH with its own DIFFER entry.
				int mullion_col=side=="LEFT"? 0: nbr_lft;
				key.set(new object[]{"MULLION","DIFFER",mullion_col});
				if(obj.get(key)!=null)
				{
					obj.lobjGet(new object[]{"MULLION","DIFFER",mullion_col,"WIDTH"},ref w_ml);
				}
				else
				{
					obj.lobjGet(new object[]{"MULLION","OUT","WIDTH"},ref w_ml);
				}
				// find common point
				Vertex frame=vl_frame.getVertex(2);
				if(side=="LEFT")
				{
					Vertex slct=vl_frame.getVertex(3);
					Point3d pslct=new Point3d(slct.p1);
					// When Main.gVxIsTang holds at the corner, the result is a horizontal cut of
					// mullion width starting at the corner, and imp is set true.
					if(Main.gVxIsTang(frame,slct,pslct))
					{
						Point3d pitrg=new Point3d(pslct);
						pitrg.x+=w_ml;
						imp=true;
						slice=new Vertex(pslct,pitrg);
						return true;
					}
					Vertex frm=new Vertex(frame);
					// Otherwise, copies of the head and side edges, offset by the transom and
					// mullion widths, are intersected to give pi.
					frm.offset(-w_head);
					Vertex slt=new Vertex(slct);
					slt.offset(-w_ml);
					Point3dArray ipa=frm.intersectWith(slt,0);
					if(ipa.len()>0)
					{
						Point3d pi=ipa.getPt(0);
						// pitm is the midpoint of two points w_ml from the corner along the head
						// and side tangents, so the direction from the corner to pitm bisects the
						// angle between those tangent rays.
						Point3d pitm=Main.gMidp3d(Main.polar(pslct,frame.wTan(pslct),-w_ml),Main.polar(pslct,slct.wTan(pslct),w_ml));
						double ang=Main.angle(pslct,pitm);
						VertexArray my_frame=new VertexArray();
						my_frame.append(frame);
						my_frame.append(slct);
						VertexArray my_line=new VertexArray();
						// A line through pi in that direction, extended 5*(w_ml+w_head) each way,
						// is cut against the head and side edges. The first hit is the frame end
						// of the mitre, slice runs from it to pi, and imp is set false.
						my_line.append(new Vertex(Main.polar(pi,ang,5*(w_ml+w_head)),Main.polar(pi,ang,-5*(w_ml+w_head))));
						Point3dArray nipa=my_frame.intersectWith(my_line,0);
						if(nipa.len()>0)
						{
							pitm=nipa.getPt(0);
							imp=false;
							slice=new Vertex(pitm,pi);
							return true;
						}
					}
				}
				else if(side=="RIGHT")
				{
					// Mirror image for the right side: the side edge is vertex 1 and the corner is
					// its end point. The tangent cut runs leftwards, and slice is ordered from pi
					// to the frame point.
					Vertex slct=vl_frame.getVertex(1);
					Point3d pslct=new Point3d(slct.p2);
					if(Main.gVxIsTang(frame,slct,pslct))
					{
						Point3d pitrg=new Point3d(pslct);
						pitrg.x-=w_ml;
						imp=true;
						slice=new Vertex(pitrg,pslct);
						return true;
					}
					Vertex frm=new Vertex(frame);
					frm.offset(-w_head);
					Vertex slt=new Vertex(slct);
					slt.offset(-w_ml);
					Point3dArray ipa=frm.intersectWith(slt,0);
					if(ipa.len()>0)
					{
						Point3d pi=ipa.getPt(0);
						Point3d pitm=Main.gMidp3d(Main.polar(pslct,frame.wTan(pslct),-w_ml),Main.polar(pslct,slct.wTan(pslct),w_ml));
						double ang=Main.angle(pslct,pitm);
						VertexArray my_frame=new VertexArray();
						my_frame.append(slct);
						my_frame.append(frame);
						VertexArray my_line=new VertexArray();
						my_line.append(new Vertex(Main.polar(pi,ang,5*(w_ml+w_head)),Main.polar(pi,ang,-5*(w_ml+w_head))));
						Point3dArray nipa=my_frame.intersectWith(my_line,0);
						if(nipa.len()>0)
						{
							pitm=nipa.getPt(0);
							imp=false;
							slice=new Vertex(pi,pitm);
							return true;
						}
					}
				}
			}
		}
		return false;
	}
}
}
