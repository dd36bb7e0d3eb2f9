/*
 * Keeps a list of drawable items (polylines, points, regions, text, pictures) together with the
 * matrices, colour table, background colour and point defaults used to show them. Each image
 * method wraps its arguments in a DisplayItem and appends it. Unless F_NOEXT or F_FIX is set, it
 * then widens a shared x/y extents box by the item's geometry mapped through mProjMtx ×
 * mDirectionMtx × the item matrix. Setting the projection or direction matrix rebuilds that box
 * from the whole list, using the same transform order as the incremental path. Text strings are
 * laid out as glyph outlines before their extents are taken. displListSort reorders the list into
 * drawing layers, and getDisplayList and AddDisplayList move items to and from the DalreLor
 * interface form.
 */
using System;
using System.Collections.Generic;

namespace SolriNia
{
    public partial class Gdx
    {
        /// <summary>
        /// Numbered from 1, so T_VL = 1 through T_PIC = 6. The image methods create T_VL, T_PT,
        /// T_REG, T_TXT and T_PIC items, and refresh_ext() takes extents only from T_VL, T_PT,
        /// T_REG and T_TXT. No method here creates T_ELL.
        /// </summary>
        public enum type { T_VL = 1, T_PT, T_REG, T_ELL, T_TXT, T_PIC };
        /// <summary>
        /// Item flag bits, tested by bitwise AND against the item's flag. F_NOEXT or F_FIX keeps an
        /// item out of the extents. F_FIX together with a fix point makes the image methods store
        /// that point. F_FILL or F_HATCH makes imageReg assign a fill colour.
        /// </summary>
        public const int F_FILL = 1;
        public const int F_HATCH = 2;
        public const int F_INVIS = 4;
        public const int F_NOEXT = 8;
        public const int F_BORDER = 16;
        public const int F_SCALE = 32;
        public const int F_TRANSP = 64;
        public const int F_FIX = 128;
        /// <summary>
        /// Mask over bits 8 to 11 (0x0F00), a four-bit field inside the flag word.
        /// </summary>
        public const int F_INDEX = 3840;
        /// <summary>
        /// Point display codes, each a distinct power of two.
        /// </summary>
        public const int PT_EMPTY = 1;
        public const int PT_PLUS = 2;
        public const int PT_DASH = 4;
        public const int PT_FSQUARE = 8;
        public const int PT_CIRCLE = 32;
        public const int PT_SQUARE = 64;
        /// <summary>
        /// Colour indexes run from 0 to 15. An index n above 0 is looked up in mColorTab at
        /// position n - 1, so COLOR_PARM never has a table entry.
        /// </summary>
        public enum color
        {
            COLOR_PARM = 0, COLOR_HL, COLOR_REF, COLOR_AXIS,
            COLOR_BASE, COLOR_AUX, COLOR_USER1, COLOR_USER2, COLOR_USER3,
            COLOR_USER4, COLOR_USER5, COLOR_USER6, COLOR_USER7, COLOR_USER8, COLOR_USER9,
            CMODE_INVERSE,
            // element dialogs: the marked field (SEL, MARKE) and the collinear axes (INDEX, PASIV) in user colours
            COLOR_SEL = COLOR_USER1, COLOR_MARKE = COLOR_USER1, COLOR_INDEX = COLOR_USER2, COLOR_PASIV = COLOR_USER2
        };
        // a segment in its own colour (the individual colour of the item) or without it (the inverse of the background)
        public const color UFO_COLOR = color.COLOR_PARM, UFO_NOCOLOR = color.CMODE_INVERSE;
        /// <summary>
        /// ColorTabSet accepts indexes up to kWhite * 2 = 14, which is COLOR_USER9, so
        /// CMODE_INVERSE (15) is refused.
        /// </summary>
        public const int kWhite = 7;
        // cashes
        private DalreLor.Color mBackColor;
        /// <summary>
        /// Fallbacks returned by pdSizeGet and pdModeGet for items whose own value is unset (null,
        /// 0 for size, -1 for mode).
        /// </summary>
        private double mPDSize;
        private int mPDMode;
        /// <summary>
        /// mProjMtx and mDirectionMtx combine as mProjMtx × mDirectionMtx × item matrix to map
        /// geometry into the space where extents are kept. mViewMtx and mZoomMtx are only stored
        /// and handed back as copies.
        /// </summary>
        private DalreLor.Matrix3d mProjMtx, mViewMtx, mZoomMtx;
        /// <summary>
        /// mExtMin/mExtMax hold the running x/y bounding box of every item that counts for extents,
        /// and both are null while nothing has been added. mViewMin/mViewMax form an explicit view
        /// box that extMaxViewGet uses only when its corners differ.
        /// </summary>
        private DalreLor.Point3d mExtMin, mExtMax, mViewMin, mViewMax;
        /// <summary>
        /// Drawing order is list order. displListSort may swap in a reordered list, so an item
        /// index passed to the getters always refers to the item's current position.
        /// </summary>
        private List<DisplayItem> mDisplList;
        /// <summary>
        /// Entry i holds the colour for enum value i + 1.
        /// </summary>
        private List<DalreLor.Color> mColorTab;
        private DalreLor.Matrix3d mDirectionMtx;


        /// <summary>
        /// Starts with an empty list and no extents, then reads the background colour, the point
        /// defaults and up to five named colours from configuration.
        /// </summary>
        public Gdx(){
            mBackColor = new DalreLor.Color();
            mProjMtx = new DalreLor.Matrix3d();
            mViewMtx = new DalreLor.Matrix3d();
            mZoomMtx = new DalreLor.Matrix3d();
            mExtMin = mExtMax = null;
            mViewMin = new DalreLor.Point3d();
            mViewMax = new DalreLor.Point3d();
            mDisplList = new List<DisplayItem>();
            mColorTab = new List<DalreLor.Color>();
            mDirectionMtx = new DalreLor.Matrix3d();

            mBackColor.setOleColor(DalreLor.AppPtr.BgColor());
            DalreLor.Main.cfgGet(new[]{ "ATH_MENU","COLOR","PDSIZE"},ref mPDSize);
            DalreLor.Main.cfgGet(new[]{ "ATH_MENU","COLOR","PDMODE"},ref mPDMode);

            DalreLor.Color tmpColor = new DalreLor.Color();
            // Colours fill consecutive slots starting at COLOR_HL, in the order of vx. counter
            // advances only after a successful read, so each ColorTabSet inserts at counter - 1,
            // which equals the current table count. Every insert therefore appends.
            int counter = (int)color.COLOR_HL;
            string[] vx = { "HIGHLIGHT", "REFER", "AXIS", "BASE", "AUX" };
            foreach (string s in vx)
            {
                if (DalreLor.Main.cfgGet(new[] { "ATH_MENU", "COLOR", s }, ref tmpColor))
                {
                    ColorTabSet((color)(counter++), tmpColor);
                }
            }
            mColorTab.TrimExcess();     // reduce memory
        }
        /// <summary>
        /// Copies the matrices, points and background colour into new objects, and both lists into
        /// new List objects. Adding, removing or sorting in one Gdx therefore leaves the other's
        /// list order as it was.
        /// </summary>
        public Gdx(Gdx other){
            mBackColor = new DalreLor.Color(other.mBackColor);
            mPDSize = other.mPDSize;
            mPDMode = other.mPDMode;
            mProjMtx = new DalreLor.Matrix3d(other.mProjMtx);
            // Null extents stay null so the copy still reports no extents.
            mExtMin = (other.mExtMin == null) ? null : new DalreLor.Point3d(other.mExtMin);
            mExtMax = (other.mExtMax == null) ? null : new DalreLor.Point3d(other.mExtMax);
            mViewMin = new DalreLor.Point3d(other.mViewMin);
            mViewMax = new DalreLor.Point3d(other.mViewMax);
            mDisplList = new List<DisplayItem>(other.mDisplList);
            mColorTab = new List<DalreLor.Color>(other.mColorTab);
            mDirectionMtx = new DalreLor.Matrix3d(other.mDirectionMtx);
            mViewMtx = new DalreLor.Matrix3d(other.mViewMtx);
            mZoomMtx = new DalreLor.Matrix3d(other.mZoomMtx);
        }

        /// <summary>
        /// Empties the list and resets extents and view box. Matrices, colour table, background
        /// colour and point defaults are kept.
        /// </summary>
        public void clear(){
            mDisplList.Clear();
            // Two default-constructed corners make extMaxViewGet fall back to the extents.
            mViewMin = new DalreLor.Point3d();
            mViewMax = new DalreLor.Point3d();
            mExtMin = mExtMax = null;
        }

        public int lenGet(){
            return mDisplList.Count;
        }

        /// <summary>
        /// refresh extension
        /// </summary>
        private void refresh_ext(DalreLor.Point3d pt, DalreLor.Matrix3d mtx){
            // A null point counts as a default-constructed point. Only x and y widen the box, and
            // the transformed z is ignored. The first point seeds both corners; e.g. after (2,5)
            // and then (-1,7), min is (-1,5) and max is (2,7).
            DalreLor.Point3d t=((pt==null)?new DalreLor.Point3d():pt).getTransformedCopy(mtx);
            if(mExtMin==null){
                mExtMin=new DalreLor.Point3d(t);
                mExtMax=new DalreLor.Point3d(t);
            }else{
                if(t.x<mExtMin.x)mExtMin.x=t.x;
                if(t.y<mExtMin.y)mExtMin.y=t.y;
                if(t.x>mExtMax.x)mExtMax.x=t.x;
                if(t.y>mExtMax.y)mExtMax.y=t.y;
            }
        }
        /// <summary>
        /// Takes the min/max corners of the transformed polyline from extents() and merges them
        /// corner by corner, like the point overload.
        /// </summary>
        private void refresh_ext(DalreLor.VertexArray vl, DalreLor.Matrix3d mtx){
            DalreLor.Point3d p1 = null, p2 = null;
            vl.getTransformedCopy(mtx).extents(ref p1,ref p2);
            if(mExtMin==null){
                mExtMin=new DalreLor.Point3d(p1);
                mExtMax=new DalreLor.Point3d(p2);
            }else{
                if(p1.x<mExtMin.x)mExtMin.x=p1.x;
                if(p1.y<mExtMin.y)mExtMin.y=p1.y;
                if(p2.x>mExtMax.x)mExtMax.x=p2.x;
                if(p2.y>mExtMax.y)mExtMax.y=p2.y;
            }
        }
        /// <summary>
        /// Rebuilds the extents from scratch over the whole list with the current projection and
        /// direction matrices. Items flagged F_NOEXT or F_FIX are skipped, and types without a case
        /// here add nothing.
        /// </summary>
        private void refresh_ext(){
            mExtMin=mExtMax=null;
            DalreLor.Matrix3d mtx=mProjMtx.multiply(mDirectionMtx);
            for (int i = 0; i < mDisplList.Count; i++){
                // A null flag means no bits are set.
                if(mDisplList[i].flag.HasValue && (mDisplList[i].flag & (Gdx.F_NOEXT|Gdx.F_FIX))!=0)continue;
                DalreLor.Matrix3d m1=mDisplList[i].mtxGet();
                // The item matrix is applied to the right of the global product, the same order
                // the image methods use, so incremental growth and a full rebuild give the same
                // box.
                DalreLor.Matrix3d m=(m1==null)?mtx:mtx.multiply(m1);
                switch (mDisplList[i].type){
                case Gdx.type.T_VL: refresh_ext(mDisplList[i].geomVlGet(),m); break;
                case Gdx.type.T_PT: refresh_ext(mDisplList[i].geomPtGet(), m); break;
                // Only the first vertex array of a region adds to the box.
                case Gdx.type.T_REG: refresh_ext(mDisplList[i].geomRegGet().getVertexArray(0), m); break;
                case Gdx.type.T_TXT:
                    // Text contributes the first vertex array of each outline in its laid-out
                    // glyph geometry.
                    for (int k=0; k<mDisplList[i].geomTxtGet().len(); k++){
                        refresh_ext(mDisplList[i].geomTxtGet().getVertex2Array(k).getVertexArray(0),m);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Turns the item's txt into glyph outlines placed at its anchor point (geomPt) and shifted
        /// by its alignment code, then stores them as the item's text geometry. The item must
        /// already be in the list.
        /// </summary>
        private void txtReglUpd(int item){
            // The glyph tables are built on first use only.
            if(!Ascii.gdx_asci_lst_is_init()){
                Ascii.gdx_init_ascii_list0();
                Ascii.gdx_init_ascii_list1();
                Ascii.gdx_init_ascii_list2();
                Ascii.gdx_init_ascii_list3();
                Ascii.gdx_init_ascii_list4();
                Ascii.gdx_init_ascii_list5();
                Ascii.gdx_init_ascii_list6();
                Ascii.gdx_init_ascii_list7();
                }
                DalreLor.Vertex3Array result=new DalreLor.Vertex3Array();
                string sourse=mDisplList[item].txt;
                string align=mDisplList[item].txtAlign;
                // x is the pen position in glyph units, and y is the highest glyph top above the
                // anchor.
                double x=0.0,y=0.0;
                DalreLor.Point3d midd=mDisplList[item].geomPtGet();
                DalreLor.Vector3d move=(midd!=null)?midd.asVector():null;
                for(int i=0;i<sourse.Length;i++){
                    string str=sourse.Substring(i,1);
                    // A space advances the pen by 1 unit without adding geometry.
                    if(str[0]==' '){x+=1;continue;}
                    else{
                        DalreLor.Vertex3Array ascii=Ascii.get_ascii_from_map(str[0]);
                        // Characters with no glyph, or an empty one, are skipped without moving
                        // the pen.
                        if(ascii!=null && ascii.len()>0){
                            DalreLor.Point3d pmin=new DalreLor.Point3d(),pmax=new DalreLor.Point3d();
                            DalreLor.Point3d prmin=new DalreLor.Point3d(),prmax=new DalreLor.Point3d();
                            // Each glyph is moved first to the anchor and then right by the pen
                            // position.
                            if(move!=null)ascii.move(move);
                            ascii.move(new DalreLor.Vector3d(x,0,0));
                            for(int j=0;j<ascii.len();j++){
                                DalreLor.Vertex2Array curr=ascii.getVertex2Array(j);
                                DalreLor.Main.gVllOrientSet(ref curr);
                                // prmin/prmax collect the union box of the first vertex array of
                                // every outline in this glyph.
                                curr.getVertexArray(0).extents(ref pmin,ref pmax);
                                if(j==0){
                                    prmin=new DalreLor.Point3d(pmin);
                                    prmax=new DalreLor.Point3d(pmax);
                                }else{
                                    if(prmax.x<pmax.x)prmax.x=pmax.x;
                                    if(prmax.y<pmax.y)prmax.y=pmax.y;
                                    if(prmin.x>pmin.x)prmin.x=pmin.x;
                                    if(prmin.y>pmin.y)prmin.y=pmin.y;
                                }
                                result.append(curr);
                            }
                            // The pen advances by the glyph width plus a 0.5 gap; e.g. two glyphs
                            // of width 1 leave x = 3.0.
                            x+=Math.Abs(prmin.x-prmax.x)+0.5;
                            y=Math.Max(y,prmax.y-((midd!=null)?midd.y:0.0));
                        }
                    }
                }
                // Subtracts 0.3 from the total width. In that example x becomes 2.7, so a centred
                // alignment shifts left by 1.35.
                x-=0.3;
                DalreLor.Vector3d alMove=new DalreLor.Vector3d();
                // The first letter picks vertical placement: T shifts down by the full height y,
                // and C by half of it. The second letter picks horizontal placement: C shifts left
                // by half the width, and R by all of it. BL and any unlisted code leave alMove as
                // default-constructed, since no set is called.
                if(align=="TL"){alMove.set(0.0 ,     -y,0.0);}
                else if(align=="TC"){alMove.set(-0.5*x,    -y,0.0);}
                else if(align=="TR"){alMove.set(   -x,     -y,0.0);}
                else if(align=="CL"){alMove.set(0.0, -0.5*y,0.0);}
                else if(align=="CC"){alMove.set(-0.5*x,-0.5*y,0.0);}
                else if(align=="CR"){alMove.set(   -x,-0.5*y,0.0);}
                else if(align=="BC"){alMove.set(-0.5*x,    0.0,0.0);}
                else if(align=="BR"){alMove.set(   -x,    0.0,0.0);}
                result.move(alMove);
                mDisplList[item].geomTxtSet(result);
            }

            /// <summary>
            /// sort display list
            /// </summary>
            public void displListSort(){
                // Stable reorder for drawing. Items go to buckets by type and colour index, keep
                // their relative order within a bucket, and the list is rebuilt only if the order
                // actually changes.
                int len = lenGet();
                if (len < 2) return;


                List<int> raster_list = new List<int>();     // rasterImages
                List<int> inv_list = new List<int>();
                List<int> back_list = new List<int>();
                List<int> ref_list = new List<int>();        // colorIndex == COLOR_REF
                List<int> hl_list = new List<int>();         // colorIndex == COLOR_HL
                List<int> el_list = new List<int>();         // left display items

                for (int i = 0; i < len; i++)
                {
                    type d_type = typeGet(i);
                    color num = GdxBasics.color_index(flagGet(i));
                    // Pictures go last whatever their colour.
                    if (d_type == type.T_PIC)
                    {
                        raster_list.Add(i);
                        continue;
                    }
                    if (d_type == type.T_REG)
                    {
                        // Regions whose index is COLOR_PARM or above COLOR_REF form the first
                        // (back) bucket. Regions in COLOR_HL or COLOR_REF fall through.
                        if (num == color.COLOR_PARM || ((int)num) > 2)
                        {
                            back_list.Add(i);
                            continue;
                        }
                    }

                    // Any other item with index 0 or above 2 goes to the second bucket. Past this
                    // point num is COLOR_HL or COLOR_REF.
                    if (num == color.COLOR_PARM || ((int)num) > 2)
                    {
                        inv_list.Add(i);
                        continue;
                    }
                    // COLOR_REF items of any type go to ref_list and COLOR_HL regions to hl_list,
                    // so only non-region COLOR_HL items reach el_list.
                    if (num == color.COLOR_REF) ref_list.Add(i);
                    else
                        if (num == color.COLOR_HL && d_type == type.T_REG) hl_list.Add(i);
                    else el_list.Add(i);
                }

                List<int> nl = new List<int>(len);
                nl.AddRange(back_list);
                nl.AddRange(inv_list);
                nl.AddRange(ref_list);
                nl.AddRange(hl_list);
                nl.AddRange(el_list);
                nl.AddRange(raster_list);

                // nl is a permutation of 0..len-1, so it is ascending only when it matches the
                // current order, and then nothing is rebuilt. E.g. items [picture, region with
                // index 0, line in COLOR_REF] give nl = [1, 2, 0], which is out of order, so the
                // list becomes [region, line, picture].
                bool ret = false;
                for (int i = 1; i < len; i++)
                {
                    if (nl[i-1] > nl[i])
                    {
                        ret = true;
                        break;
                    }
                }

                if (!ret) return;

                List<DisplayItem> newlist = new List<DisplayItem>(len);
                for (int i = 0; i < len; i++)
                {
                    newlist.Add(mDisplList[nl[i]]);
                }

                // Replaces the list object instead of reordering in place.
                mDisplList = newlist;
            }

            public void reduceMemory(){
                // Releases spare list capacity; later adds grow it again.
                mDisplList.TrimExcess();
            }

            //DisplayItem
            public void imageVl(int[] stack, uint? flag,DalreLor.VertexArray vl){
                // Each shorter overload passes null for the arguments it omits, down to the full
                // form.
                imageVl(stack, flag, vl, null);
            }
            public void imageVl(int[] stack, uint? flag,DalreLor.VertexArray vl, DalreLor.Color color)			{
                imageVl(stack, flag, vl, color ,null);
            }
            public void imageVl(int[] stack, uint? flag,DalreLor.VertexArray vl, DalreLor.Color color, DalreLor.Matrix3d mtx){
                imageVl(stack, flag, vl, color, mtx, null);
            }
            public void imageVl(int[] stack, uint? flag,DalreLor.VertexArray vl, DalreLor.Color color, DalreLor.Matrix3d mtx, double[] line_type) {
                imageVl(stack, flag, vl, color, mtx, line_type, null);
            }
            public void imageVl(int[] stack, uint? flag,DalreLor.VertexArray vl, DalreLor.Color color, DalreLor.Matrix3d mtx, double[] line_type, double? lt_scale){
                imageVl(stack, flag, vl, color, mtx, line_type, lt_scale, null,null);
            }
            public void imageVl(
                int[] stack, uint? flag, DalreLor.VertexArray vl, DalreLor.Color color, DalreLor.Matrix3d mtx,
                double[] line_type, double? lt_scale, uint? l_thickn){
                imageVl(stack, flag, vl, color, mtx, line_type, lt_scale, l_thickn, null);
            }
            public void imageVl(
                int[] stack, uint? flag, DalreLor.VertexArray vl, DalreLor.Color color, DalreLor.Matrix3d mtx,
                double[] line_type, double? lt_scale, uint? l_thickn, DalreLor.Point3d p_fix){
                // Stores only values that differ from their unset meaning: an empty stack, flag 0,
                // lt_scale 1.0 and l_thickn 0 are left unset. Getters and getDisplayList then
                // report them as not set.
                DisplayItem item = new DisplayItem(Gdx.type.T_VL);
                if(stack!=null && stack.Length>0)item.stackSet(stack);
                if(flag.HasValue && flag!=0)item.flag=flag;
                if(line_type!=null)item.ltypeSet(line_type);
                if(lt_scale.HasValue && lt_scale!=1.0)item.lt_scale=lt_scale;
                if(mtx!=null)item.mtxSet(mtx);
                if(l_thickn.HasValue && l_thickn!=0)item.l_thickn=l_thickn;
                item.geomVlSet(vl);
                if(color!=null)item.colorSet(color);
                // With F_FIX, the fix point goes into the polyline item's point slot, which its
                // geometry does not use.
                if(flag.HasValue && (flag & F_FIX)>0 && p_fix!=null)item.geomPtSet(p_fix);
                mDisplList.Add(item);
                // Grows the extents by the polyline under mProjMtx × mDirectionMtx × mtx unless
                // F_NOEXT or F_FIX is set. A null flag counts as no bits set.
                if(!(flag.HasValue && (flag & (F_NOEXT | F_FIX))!=0))refresh_ext(vl,(mtx==null)?mProjMtx.multiply(mDirectionMtx):mProjMtx.multiply(mDirectionMtx).multiply(mtx));
            }

            public void imagePt(int[] stack, uint? flag, DalreLor.Point3d pt, DalreLor.Color color) {
                imagePt(stack, flag, pt, color, null);
            }
            public void imagePt(int[] stack, uint? flag, DalreLor.Point3d pt, DalreLor.Color color,  DalreLor.Matrix3d mtx) {
                imagePt(stack, flag, pt, color, mtx, null);
            }
            public void imagePt(int[] stack, uint? flag, DalreLor.Point3d pt, DalreLor.Color color,  DalreLor.Matrix3d mtx, double? pdSize) {
                imagePt(stack, flag, pt, color, mtx, pdSize, null);
            }
            public void imagePt(int[] stack, uint? flag, DalreLor.Point3d pt, DalreLor.Color color, DalreLor.Matrix3d mtx, double? pdSize, int? pdMode) {
                imagePt(stack, flag, pt, color, mtx, pdSize, pdMode, null);
            }
            public void imagePt(int[] stack, uint? flag, DalreLor.Point3d pt, DalreLor.Color color, DalreLor.Matrix3d mtx, double? pdSize, int? pdMode, DalreLor.Point3d p_fix){
                DisplayItem item = new DisplayItem(Gdx.type.T_PT);
                if(stack!=null && stack.Length>0)item.stackSet(stack);
                if(flag.HasValue && flag!=0)item.flag=flag;
                // pdMode -1 and pdSize 0 mean "use the defaults", and pdModeGet and pdSizeGet then
                // return mPDMode and mPDSize.
                if(pdMode.HasValue && pdMode!=-1)item.pdMode=pdMode;
                if(pdSize.HasValue && pdSize!=0)item.pdSize=pdSize;
                if(mtx!=null)item.mtxSet(mtx);
                if(pt!=null)item.geomPtSet(pt);
                if(color!=null)item.colorSet(color);
                // The point slot already holds the point, so the fix point goes into the polyline
                // slot as one vertex built from p_fix and Point3d.kOrigin.
                if(flag.HasValue && (flag & F_FIX)>0 && p_fix!=null)item.geomVlSet(new DalreLor.VertexArray(new DalreLor.Vertex(p_fix,DalreLor.Point3d.kOrigin)));  // fix object
                mDisplList.Add(item);
                // A null point is not stored, but the extents grow by the origin in its place.
                if(!(flag.HasValue && (flag & (F_NOEXT | F_FIX))!=0))refresh_ext((pt==null)?DalreLor.Point3d.kOrigin:pt,(mtx==null)?mProjMtx.multiply(mDirectionMtx):mProjMtx.multiply(mDirectionMtx).multiply(mtx));
            }

            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll){
                imageReg(stack, flag, vll, null);
            }
            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color){
                imageReg(stack, flag, vll, color, null);
            }
            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx){
                imageReg(stack, flag, vll, color, mtx, null);
            }
            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx, double[] line_type){
                imageReg(stack, flag, vll, color, mtx, line_type,null);
            }
            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx, double[] line_type, double? lt_scale){
                imageReg(stack, flag, vll, color, mtx, line_type, lt_scale, null);
            }
            public void imageReg(int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx, double[] line_type, double? lt_scale, uint? l_thickn){
                imageReg(stack, flag, vll, color, mtx, line_type, lt_scale, l_thickn, null);
            }
            public void imageReg(
                int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx,
                double[] line_type, double? lt_scale, uint? l_thickn, DalreLor.Color fcolor){
                imageReg(stack, flag, vll, color, mtx, line_type, lt_scale, l_thickn, fcolor, null);
            }
            public void imageReg(
                int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx,
                double[] line_type, double? lt_scale, uint? l_thickn, DalreLor.Color fcolor, HatchPropGdx hatch){
                imageReg(stack, flag, vll, color, mtx, line_type, lt_scale, l_thickn, fcolor, hatch, null);
            }
            public void imageReg(
                int[] stack, uint flag, DalreLor.Vertex2Array vll, DalreLor.Color color, DalreLor.Matrix3d mtx,
                double[] line_type, double? lt_scale, uint? l_thickn, DalreLor.Color fcolor, HatchPropGdx hatch, DalreLor.Point3d p_fix){
                DisplayItem item = new DisplayItem(Gdx.type.T_REG);
                if(stack!=null && stack.Length>0)item.stackSet(stack);
                // Here flag is a plain uint, so only the zero check is needed.
                if(flag!=0)item.flag=flag;
                if(line_type!=null)item.ltypeSet(line_type);
                if(lt_scale.HasValue && lt_scale!=1.0)item.lt_scale=lt_scale;
                if(mtx!=null)item.mtxSet(mtx);
                if(l_thickn.HasValue && l_thickn!=0)item.l_thickn=l_thickn;
                if(hatch!=null)item.hatchSet(hatch);
                item.geomRegSet(vll);
                if(color!=null)item.colorSet(color);
                // When fill or hatch is requested, the fill colour is fcolor unless it is null or
                // has a negative colorIndex(). In that case the outline colour is used, and with
                // no outline colour no fill colour is set.
                if((flag & (F_FILL | F_HATCH))!=0){
                    if(fcolor==null || fcolor.colorIndex()<0){
                        if(color!=null)item.fcolorSet(color);
                    }else{
                    item.fcolorSet(fcolor);
                    }
                }
                if((flag & F_FIX)>0 && p_fix!=null)item.geomPtSet(p_fix);
                mDisplList.Add(item);
                // Only the region's first vertex array grows the extents, matching refresh_ext().
                if((flag & (F_NOEXT | F_FIX))==0)refresh_ext(vll.getVertexArray(0),(mtx==null)?mProjMtx.multiply(mDirectionMtx):mProjMtx.multiply(mDirectionMtx).multiply(mtx));
            }

            public void imageTxt(int[] stack, uint flag, string txt, DalreLor.Color color, DalreLor.Matrix3d mtx, string align) {
                imageTxt(stack, flag, txt, color, mtx, align, null);
            }
            public void imageTxt(int[] stack, uint flag, string txt, DalreLor.Color color, DalreLor.Matrix3d mtx, string align, DalreLor.Point3d p0) {
                imageTxt(stack, flag, txt, color, mtx, align, p0, null);
            }
            public void imageTxt(
                int[] stack, uint flag, string txt, DalreLor.Color color, DalreLor.Matrix3d mtx, string align,
                DalreLor.Point3d p0, DalreLor.Point3d p_fix){
                DisplayItem item = new DisplayItem(Gdx.type.T_TXT);
                if (stack != null && stack.Length > 0) item.stackSet(stack);
                // Unlike the other image methods, the flag is stored even when it is 0.
                item.flag = flag;
                if (mtx != null) item.mtxSet(mtx);
                item.txt = txt;
                item.txtAlign = align;
                if (p0 != null) item.geomPtSet(p0);
                if (color != null) item.colorSet(color);
                if ((flag & F_FIX) > 0 && p_fix != null) item.geomVlSet(new DalreLor.VertexArray(new DalreLor.Vertex(p_fix, DalreLor.Point3d.kOrigin)));  // fix object
                // The item has to be in the list before layout, because txtReglUpd works by list
                // index; ind is that new last index.
                mDisplList.Add(item);
                int ind = mDisplList.Count - 1;
                txtReglUpd(ind);
                // The extents grow by each laid-out outline's first vertex array, under the same
                // transform order as the other image methods.
                if((flag & (F_NOEXT | F_FIX))==0){
                    for (int k=0; k<mDisplList[ind].geomTxtGet().len(); k++){
                        refresh_ext(mDisplList[ind].geomTxtGet().getVertex2Array(k).getVertexArray(0),(mtx==null)?mProjMtx.multiply(mDirectionMtx):mProjMtx.multiply(mDirectionMtx).multiply(mtx));
                    }
                }
            }

            public void imageTxt(int[] stack, uint flag, DalreLor.DataItem obj, DalreLor.Color color){
                // This overload family defaults the matrix to Matrix3d.kIdentity and fuzz to 20.0
                // instead of null.
                imageTxt(stack, flag, obj, color, DalreLor.Matrix3d.kIdentity);
            }
            public void imageTxt(int[] stack, uint flag, DalreLor.DataItem obj, DalreLor.Color color, DalreLor.Matrix3d mtx){
                imageTxt(stack, flag, obj, color, mtx, 20.0);
            }
            public void imageTxt(int[] stack, uint flag, DalreLor.DataItem obj, DalreLor.Color color, DalreLor.Matrix3d mtx, double fuzz){
                imageTxt(stack, flag, obj, color, mtx, fuzz, null);
            }
            public void imageTxt(int[] stack, uint flag, DalreLor.DataItem obj, DalreLor.Color color, DalreLor.Matrix3d mtx, double fuzz, DalreLor.Point3d p_fix){
                // Nothing is added when obj is null or text_to_regl reports failure.
                if(obj==null)return;
                DalreLor.Vertex3Array reglTxt=new DalreLor.Vertex3Array();
                if(!DalreLor.Main.text_to_regl(obj, ref reglTxt, fuzz))return;
                DisplayItem item = new DisplayItem(Gdx.type.T_TXT);
                if (stack != null && stack.Length > 0) item.stackSet(stack);
                item.flag = flag;
                if (mtx != null) item.mtxSet(mtx);
                if (color != null) item.colorSet(color);
                else{DalreLor.Color tmpColor=new DalreLor.Color();item.colorSet(tmpColor);}
                // Geometry comes straight from text_to_regl, and no alignment is applied here.
                item.geomTxtSet(reglTxt);
                if ((flag & F_FIX) > 0 && p_fix != null) item.geomVlSet(new DalreLor.VertexArray(new DalreLor.Vertex(p_fix, DalreLor.Point3d.kOrigin)));  // fix object
                mDisplList.Add(item);
                if((flag & (F_NOEXT | F_FIX))==0){
                    int ind = mDisplList.Count - 1;
                    for (int k=0; k<mDisplList[ind].geomTxtGet().len(); k++){
                        refresh_ext(mDisplList[ind].geomTxtGet().getVertex2Array(k).getVertexArray(0),(mtx==null)?mProjMtx.multiply(mDirectionMtx):mProjMtx.multiply(mDirectionMtx).multiply(mtx));
                    }
                }
            }

            #region imagePic

            /// <summary>
            /// Pictures never add to the extents, either here or in refresh_ext().
            /// </summary>
            public void imagePic(int[] stack, uint? flag, string filename){
                imagePic(stack, flag, filename,null,null);
            }
            public void imagePic(int[] stack, uint? flag, string filename, DalreLor.Point3d p_start, DalreLor.Point3d p_end)
				{
					DisplayItem item = new DisplayItem(Gdx.type.T_PIC);
					if(stack!=null && stack.Length>0)item.stackSet(stack);
					if(flag.HasValue && flag!=0)item.flag=flag;
					// The file name is kept in the item's txt field.
					item.txt=filename;
					// The placement rectangle is stored only when p_start lies strictly left of
					// and below p_end, e.g. (0,0) to (4,3). Otherwise the item has no geometry.
					if(p_start!=null && p_end!=null && p_start.x<p_end.x && p_start.y<p_end.y)
						item.geomVlSet(new DalreLor.VertexArray(new DalreLor.Vertex(p_start, p_end)));
					mDisplList.Add(item);
				}

                public void imagePic(int[] stack, uint? flag, int rsc_name)
				{
					imagePic(stack, flag, rsc_name, null, null);
				}
                public void imagePic(int[] stack, uint? flag, int rsc_name, DalreLor.Point3d p_start, DalreLor.Point3d p_end)
				{
					DisplayItem item = new DisplayItem(Gdx.type.T_PIC);
					if(stack!=null && stack.Length>0)item.stackSet(stack);
					if(flag.HasValue && flag!=0)item.flag=flag;
					// The resource id is kept in the pdMode field, so pdModeGet on this item
					// returns it unless it is -1.
					item.pdMode=rsc_name;
					if(p_start!=null && p_end!=null && p_start.x<p_end.x && p_start.y<p_end.y)
						item.geomVlSet(new DalreLor.VertexArray(new DalreLor.Vertex(p_start, p_end)));
					mDisplList.Add(item);
				}
			#endregion imagePic

            #region get
            public type typeGet(int item){
                return mDisplList[item].type;
            }
            public uint? flagGet(int item){
                return mDisplList[item].flag;
            }
            public double[] linetypeGet(int item){
                return mDisplList[item].ltypeGet();
            }
            public void linetypeSet(int item, double[] ltype) {
                mDisplList[item].ltypeSet(ltype);
            }
            /// <summary>
            /// Returns the dash pattern with zero entries replaced by pt_len and other entries
            /// multiplied by the item's lt_scale when it is set. E.g. [2, 0, 1] with lt_scale 0.5
            /// and pt_len 0.1 gives [1, 0.1, 0.5]. A null or empty pattern is returned as it is.
            /// </summary>
            public double[] linetypeCalc(int item, double pt_len)
				{
					double[] ret = linetypeGet(item);
					if(ret!=null && ret.Length>0){
						Nullable<double> ltScale = ltscaleGet(item);
						for(int i=0;i<ret.Length;i++){
							if(ret[i]==0.0)ret[i]=pt_len;
							else if(ltScale!=null)ret[i]*=(double)ltScale;
						}
					}
					return ret;
				}
            public Nullable<double> ltscaleGet(int item){
                return mDisplList[item].lt_scale;
            }
            /// <summary>
            /// Falls back to mPDMode when the item's value is null or -1.
            /// </summary>
            public int pdModeGet(int item){
                Nullable<int> val = mDisplList[item].pdMode;
                if(val!=null && val!=-1)return (int)val;
                return mPDMode;
            }
            /// <summary>
            /// Falls back to mPDSize when the item's value is null or 0.
            /// </summary>
            public double pdSizeGet(int item){
                Nullable<double> val = mDisplList[item].pdSize;
                if(val!=null && val!=0)return (double)val;
                return mPDSize;
            }
            public DalreLor.Matrix3d mtxGet(int item){
                return mDisplList[item].mtxGet();
            }
            public Nullable<uint> l_thicknGet(int item){
                return mDisplList[item].l_thickn;
            }
            public HatchPropGdx hatchGet(int item){
                return mDisplList[item].hatchGet();
            }
            public string txtGet(int item){
                return mDisplList[item].txt;
            }
            public string txtAlignGet(int item){
                return mDisplList[item].txtAlign;
            }
            public void geomGet(ref DalreLor.Point3d pt, int item){
                pt = mDisplList[item].geomPtGet();
            }
            public void geomGet(ref DalreLor.VertexArray vl, int item){
                vl = mDisplList[item].geomVlGet();
            }
            public void geomGet(ref DalreLor.Vertex2Array reg, int item){
                reg = mDisplList[item].geomRegGet();
            }
            public void geomGet(ref DalreLor.Vertex3Array reglTxt, int item){
                reglTxt = mDisplList[item].geomTxtGet();
            }
            public DalreLor.Color colorRef(int item){
                return mDisplList[item].colorRef();
            }
            public DalreLor.Color fcolorRef(int item) {
                return mDisplList[item].fcolorRef();
            }
            /// <summary>
            /// Maps index n to mColorTab[n - 1]. COLOR_PARM, negative values and indexes past the
            /// table return false and leave clr unchanged.
            /// </summary>
            public bool colorTabRef(ref DalreLor.Color clr, color cIndex) {
                if ((int)cIndex <= 0 || (int)cIndex > mColorTab.Count) return false;
                clr = mColorTab[(int)cIndex - 1];
                return true;
			}
			#endregion get
			#region set
			/// <summary>
			/// Inserts at cIndex - 1 instead of replacing, so any entry already at that slot moves
			/// up one. An index past the current count makes List.Insert throw
			/// ArgumentOutOfRangeException. Index 0 and indexes above 14 return false.
			/// </summary>
			public bool ColorTabSet(color cIndex, DalreLor.Color  color){
				if((int)cIndex == 0 || (int)cIndex> kWhite*2)return false;
				mColorTab.Insert((int)cIndex - 1, new DalreLor.Color(color));
				return true;
			}
			#endregion set
			#region back
			public DalreLor.Color backColorGet(){
				// Returns a copy, so changes by the caller don't reach the stored colour.
				return new DalreLor.Color(mBackColor);
			}
            public void  backColorSet(DalreLor.Color  color){
				mBackColor=new DalreLor.Color(color);
			}
			#endregion back
			#region extmax

            /// <summary>
            /// Returns false and leaves the outputs untouched when no item has contributed extents.
            /// </summary>
            public bool extmaxGet(ref DalreLor.Point3d p_min, ref DalreLor.Point3d p_max) {
                if (mExtMin == null) return false;
                p_min = new DalreLor.Point3d(mExtMin);
                p_max = new DalreLor.Point3d(mExtMax);
                return true;
            }

            /// <summary>
            /// Uses the view box unless its corners coincide. In that case it falls back to the
            /// extents, which leaves the outputs untouched if there are none.
            /// </summary>
            public void extMaxViewGet(ref DalreLor.Point3d p_min, ref DalreLor.Point3d p_max) {
                if (mViewMin.distanceTo(mViewMax) == 0.0)
                {
                    extmaxGet(ref p_min, ref p_max);
                    return;
                }
                p_min = new DalreLor.Point3d(mViewMin);
                p_max = new DalreLor.Point3d(mViewMax);
            }

            public DalreLor.Matrix3d projMtxGet(){
                return new DalreLor.Matrix3d(mProjMtx);
            }
            public void projMtxSet(DalreLor.Matrix3d mtx){
                // Storing a new projection rebuilds the extents over the whole list.
                mProjMtx=new DalreLor.Matrix3d(mtx);
                refresh_ext();
            }

            public DalreLor.Matrix3d  zoomMtxGet(){
                return new DalreLor.Matrix3d(mZoomMtx);
            }
            public void  zoomMtxSet(DalreLor.Matrix3d  mtx){
                // Changing the zoom or view matrix does not touch the extents.
                mZoomMtx=new DalreLor.Matrix3d(mtx);
            }


            public DalreLor.Matrix3d viewMtxGet(){
                return new DalreLor.Matrix3d(mViewMtx);
            }
            /// <summary>
            /// set view matrix
            /// </summary>
            public void viewMtxSet(DalreLor.Matrix3d mtx){
                mViewMtx=new DalreLor.Matrix3d(mtx);
            }


            /// <summary>
            /// get viewDirection matrix
            /// </summary>
            public DalreLor.Matrix3d viewDirectionMtxGet(){
                return new DalreLor.Matrix3d(mDirectionMtx);
            }
            /// <summary>
            /// set viewDirection Matrix
            /// </summary>
            public void viewDirectionMtxSet(DalreLor.Matrix3d mtx){
                // The direction is stored first, then the current projection is reapplied so that
                // the full extents rebuild runs with both matrices.
                mDirectionMtx=new DalreLor.Matrix3d(mtx);
                projMtxSet(mProjMtx);
            }
            #endregion extmax
            #region DisplayList
            public bool AddDisplayList(DalreLor.GdxInterface gdx) {
			    return AddDisplayList(gdx, false);
		    }
		    /// <summary>
		    /// Appends converted copies of another display's items, then widens this extents box by
		    /// the other's extent corners as given, using the identity matrix instead of the items'
		    /// geometry. Returns true when at least one item was added, and false for a null
		    /// source.
		    /// </summary>
		    public bool AddDisplayList(DalreLor.GdxInterface gdx, bool copy_colors){
			    if(gdx==null)return false;
			    List<DalreLor.DisplayItemInterface> inList = gdx.getDisplayList();
			    if(inList.Count>0){
				    for(int i=0;i<inList.Count;i++){
					    mDisplList.Add(new SolriNia.DisplayItem(inList[i]));
				    }

				    // refresh extmax
                    DalreLor.Point3d min = null, max = null, viewMin = null, viewMax = null;
                    DalreLor.Matrix3d viewDirection=null,viewMtx=null;
				    gdx.getData(ref viewMin,ref viewMax,ref min,ref max,ref viewDirection,ref viewMtx);
                        refresh_ext(min, DalreLor.Matrix3d.kIdentity);
                        refresh_ext(max, DalreLor.Matrix3d.kIdentity);
                    }
			    // copy_colors replaces the colour table with the list that getColorTab returns.
			    if(copy_colors)
				    mColorTab = gdx.getColorTab();
			    return inList.Count>0;
			}
		    public List<DalreLor.DisplayItemInterface> getDisplayList(){
			    // Exports items in list order and maps unset values to the ones the image methods
			    // treat as unset: flag 0, lt_scale 1.0, pdMode -1, pdSize 0 and l_thickn 0.
			    List<DalreLor.DisplayItemInterface> result=new List<DalreLor.DisplayItemInterface>(mDisplList.Count);
			    for(int i=0;i<mDisplList.Count;i++){
				    DalreLor.DisplayItemInterface curr=new DalreLor.DisplayItemInterface();
				    curr.type=(int)mDisplList[i].type;
				    curr.stack=mDisplList[i].stackGet();
				    if(mDisplList[i].flag!=null)curr.flag=(uint)mDisplList[i].flag;
				    else curr.flag=0;
				    curr.line_type=mDisplList[i].ltypeGet();
				    if(mDisplList[i].lt_scale!=null)curr.lt_scale=(double)mDisplList[i].lt_scale;
				    else curr.lt_scale=1.0;
				    if(mDisplList[i].pdMode!=null)curr.pdMode=(int)mDisplList[i].pdMode;
				    else curr.pdMode=-1;
				    if(mDisplList[i].pdSize!=null)curr.pdSize=(double)mDisplList[i].pdSize;
				    else curr.pdSize=0.0;
				    curr.mtx=mDisplList[i].mtxGet();
				    if(mDisplList[i].l_thickn!=null)curr.l_thickn=(uint)mDisplList[i].l_thickn;
				    else curr.l_thickn=0;
				    HatchPropGdx hatch=mDisplList[i].hatchGet();
				    // An item with no hatch exports the fields of a default HatchPropGdx.
				    if(hatch==null)hatch = new HatchPropGdx();
				    curr.hpAng=hatch.angle;
				    curr.hpDouble=hatch.cross;
				    curr.hpSpace=hatch.scale;
				    curr.hpMode=hatch.pattern;
				    curr.txt=mDisplList[i].txt;
				    curr.txtAlign=mDisplList[i].txtAlign;
				    curr.geomPt=mDisplList[i].geomPtGet();
				    curr.geomVl=mDisplList[i].geomVlGet();
				    curr.geomReg=mDisplList[i].geomRegGet();
				    curr.geomTxt=mDisplList[i].geomTxtGet();
				    // Colours are exported as new Color copies, or as a default Color when unset.
				    // Geometry, stack and matrix are passed on as the item returns them.
				    DalreLor.Color clr=mDisplList[i].colorRef();
				    curr.color=(clr==null)?new DalreLor.Color():new DalreLor.Color(clr);
				    clr=mDisplList[i].fcolorRef();
				    curr.fcolor=(clr==null)?new DalreLor.Color():new DalreLor.Color(clr);
                    result.Add(curr);
			    }
			    return result;
            }
            #endregion DisplayList
        }

}
