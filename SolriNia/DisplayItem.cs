/*
 * Holds one drawable item's display settings and geometry. Most values are kept as private copies,
 * and the getters return fresh copies, so callers do not share this item's arrays or objects. An
 * item is built either from a bare type or from a DisplayItemInterface, which leaves null each
 * field whose source value is a default. The setters normalize as they store: line-type codes
 * become dash patterns, and region vertices are reoriented.
 */
using DalreLor;

namespace SolriNia
{
    public class DisplayItem
    {
        public Gdx.type type;
        int[] stack = null;
		public uint? flag = null;
        double[] line_type = null;
        public double ? lt_scale = null;
        public int? pdMode = null;
		public double? pdSize = null;
		Matrix3d mtx = null;
		public uint? l_thickn = null;
		HatchPropGdx hatch = null;
        public string txt = null;
        public string txtAlign = null;
        Point3d geomPt = null;
		VertexArray geomVl = null;
		Vertex2Array geomReg = null;
		Vertex3Array geomTxt = null;
		/// <summary>
		/// Returns a copy of the stored pattern, or null when none is stored; null is also what
		/// continuous-line codes turn into.
		/// </summary>
		public double[] ltypeGet()
		{
			if (line_type == null)
				return null;
            var n = new double[line_type.Length];
            line_type.CopyTo(n, 0);
			return n;
		}
		public void ltypeSet(double[] ltype)
		{
			// Null or empty input clears the pattern.
			if (ltype == null || ltype.Length == 0)
            { 
                line_type = null;
                return;
            }
            line_type = new double[ltype.Length];
            ltype.CopyTo(line_type, 0);
            // A single 1.0 entry is also treated as no pattern.
            if (line_type.Length == 1 && line_type[0] == 1.0)
            {
                line_type = null;
                return;
            }
            // Three-element codes are swapped for fixed patterns; for example {1,1,1} becomes
            // {11,-5,0,-5}, and {1,1,0} becomes {10,-4}. A three-element code matching none of the
            // tests is kept as copied.
            if (line_type.Length == 3)
            { 
                // The continuous code returns at once, so the checks below never see a null
                // pattern.
                if (line_type[0] == 1 && line_type[1] == 0 && line_type[2] == 0)
                {
                    line_type = null;//'cont
                    return;
                }
                if (line_type[0] == 1 && line_type[1] == 1 && line_type[2] == 0)
                {
                    line_type = new double[2];//'~dash,gap
                    line_type[0] = 10;
                    line_type[1] = -4;
                    return;
                }
                if (line_type[0] == 1 && line_type[1] == 1 && line_type[2] == 1)
                {
                    line_type = new double[4];//'dash,gap,dot,gap
                    line_type[0] = 11;
                    line_type[1] = -5;
                    line_type[2] = 0;
                    line_type[3] = -5;
                    return;
                }
                // Any nonzero third value with two leading zeros gives {0,-4}; being the last
                // test, it needs no return.
                if (line_type[0] == 0 && line_type[1] == 0 && line_type[2] != 0)
                { 
                    line_type = new double[2];//'~dot,gap
                    line_type[0] = 0;
                    line_type[1] = -4;
                }
            }
        }
        public Matrix3d mtxGet()
        {
            if (mtx != null)
                return new Matrix3d(mtx);
            return null;
        }
        public void mtxSet(Matrix3d _mtx)
        {
            mtx = new Matrix3d(_mtx);
        }
        public HatchPropGdx hatchGet()
		{
			if (hatch != null)
				return new HatchPropGdx(hatch);
			return null;
		}
		public void hatchSet(HatchPropGdx _hatch)
		{
            // Unlike the other setters, this one accepts null and clears the hatch.
            hatch = _hatch == null ? null : new HatchPropGdx(_hatch);
		}
        public int[] stackGet()
        {
            if (stack == null)
                return null;
            var st = new int[stack.Length];
            stack.CopyTo(st, 0);
            return st;
        }
        public void stackSet(int[] st)
        {
            // st must not be null, since its Length is read before anything else.
            stack = new int[st.Length];
            st.CopyTo(stack, 0);
        }
		public Point3d geomPtGet()
		{
			if (geomPt != null)
				return new Point3d(geomPt);
			return null;
		}
		public void geomPtSet(Point3d pt)
		{
			geomPt = new Point3d(pt);
		}
		public VertexArray geomVlGet()
		{
			if (geomVl != null)
				return new VertexArray(geomVl);
			return null;
		}
		public void geomVlSet(VertexArray vl)
		{
            geomVl = new VertexArray(vl);
		}
		public Vertex2Array geomRegGet()
		{
			if (geomReg != null)
				return new Vertex2Array(geomReg);
			return null;
		}
		public void geomRegSet(Vertex2Array reg)
		{
            geomReg = new Vertex2Array(reg);
            // After copying, the region is passed by ref to Main.gVllOrientSet, which can change
            // its vertex orientation or replace the array.
            Main.gVllOrientSet(ref geomReg);
		}
		public Vertex3Array geomTxtGet()
		{
			if (geomTxt != null)
				return new Vertex3Array(geomTxt);
			return null;
		}
		public void geomTxtSet(Vertex3Array regl)
		{
			geomTxt = new Vertex3Array(regl);
		}
		/// <summary>
		/// Returns the stored Color itself, not a copy, so changes made through it alter this item;
		/// colorRef does the same.
		/// </summary>
		public Color fcolorRef()
		{
			return fcolor;
		}
		public void fcolorSet(Color clr)
		{
			fcolor = new Color(clr);
		}
		public Color colorRef()
        {
			return color;
		}
		public void colorSet(Color clr)
		{
			color = new Color(clr);
		}
		Color color = null;
		Color fcolor = null;
		public DisplayItem(Gdx.type item_type)
		{
			type = item_type;
		}
		public DisplayItem(DisplayItemInterface orig)
		{
			type = (Gdx.type)orig.type;
			if (orig.flag != 0)//uint
				flag = orig.flag;
            // The pattern goes through ltypeSet, so the same normalization applies here.
            ltypeSet(orig.line_type);
			if (orig.lt_scale != 1.0)//double?
				lt_scale = orig.lt_scale;
			if (orig.pdMode != -1)//int?
				pdMode = orig.pdMode;
			if (orig.pdSize != 0)//double?
				pdSize = orig.pdSize;
			// An identity matrix is left null, so mtxGet then returns null. The matrix and other
			// objects below are assigned without copying.
			if (!orig.mtx.isEqualTo(Matrix3d.kIdentity))//Matrix3d
				mtx = orig.mtx;
			if (orig.l_thickn != 0)//uint?
				l_thickn = orig.l_thickn;
			if (orig.hpMode.Length > 0)//string
				hatch = new HatchPropGdx(orig.hpMode, orig.hpAng, orig.hpSpace, orig.hpDouble);
            if (orig.txtAlign.Length > 0)
                txtAlign = orig.txtAlign;
			if (orig.txt.Length > 0)//string
				txt = orig.txt;
			if (orig.stack.Length > 0)
				stack = orig.stack;
			// A point at the origin is treated as absent.
			if (orig.geomPt.x != 0 || orig.geomPt.y != 0 || orig.geomPt.z != 0)//Point3d
				geomPt = orig.geomPt;
			if (orig.geomVl.len() > 0)//VertexArray
				geomVl = orig.geomVl;
			if (orig.geomReg.len() > 0)//Vertex2Array
				geomReg = orig.geomReg;
			if (orig.geomTxt.len() > 0)//Vertex3Array
				geomTxt = orig.geomTxt;
			// Only regions and text keep a fill color.
			if (type == Gdx.type.T_REG || type == Gdx.type.T_TXT)//Color
				fcolor = orig.fcolor;
			// Every type except T_PIC keeps the outline color.
			if (type != Gdx.type.T_PIC)//Color
				color = orig.color;
		}
	}
}//'namespace SolriNia {
