/*
 * Static helpers that wrap native calls for units, configuration, dialogs, geometry and data
 * items, along with small managed utilities for bit flags, unique list inserts, array rotation and
 * angle conversion. Many overloads only supply a default last argument and forward to a fuller
 * overload of the same name. The data-item initialisers take a source item from a native call,
 * build a copy in a 48-byte block from aue, and wrap it in a DataItem. The static constructor
 * fills the public constant fields before any static member of Main is first used.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

using BRAVATEC;
using System.Collections.Generic;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // global convenience functions
    //
    public partial class Main
    {
        //
        // Constant Values
        //
        public static int X;

        public static int Y;

        public static int Z;

        public static int T;

        public static int kRegOptionVolatile;

        //
        public static int kRegRead;

        //
        public static int kRegWrite;

        //
        // Constructeur statique de classe
        //
        static Main()
        {
            // These fields are public and not readonly, so the values set here last only until
            // other code assigns them. X through T get 0 to 3 in order.
            kRegOptionVolatile = 1;
            kRegRead = 0x20019;
            kRegWrite = 0x20006;
            T = 3;
            Z = 2;
            Y = 1;
            X = 0;
        }

        //===========================================================================
        // cplRtoS
        //    Converts a value to a string within user defined format and precision
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cplRtoS(ref String res, double val, lFormat fmt, int prec)
        {
            // Forwards with false as the fifth argument of the full overload.
            return Main.cplRtoS(ref res, val, fmt, prec, false);
        }

        //===========================================================================
        // dictObj
        //
        //    Liefert den Value "vale" zum gegebenen Key "keyl"
        public static Ename dictObj(String[] keyl)
        {
            // Forwards with true as the second argument.
            return Main.dictObj(keyl, true);
        }

        // fileDir
        //
        // in "lst" stehen die Filenamen mit dem Suchmuster "mask"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool fileDir(ref String[] lst, String mask)
        {
            // Forwards with 0 as the third argument.
            return Main.fileDir(ref lst, mask, 0);
        }

        //
        // precision
        //
        public static int precision(int prec, lUnit unit, lFormat format)
        {
            // The enums are cast by underlying value, so each lUnit and lFormat member must share
            // its number with the matching Cpl member for bcv to get the intended unit and format.
            return Module1.bcv(prec, (Cpl.lUnit)unit, (Cpl.lFormat)format);
        }

        // 
        // acadUnitGet
        //
        // Read drawing active units from variable -  return CPL version
        public static lUnit acadUnitGet()
        {
            // The number from bcd is cast to lUnit as it is, so a value with no matching member
            // passes through unchanged.
            return (lUnit)Module1.bcd();
        }

        //
        // acad_insunit
        //
        public static lUnit acad_insunit()
        {
            lUnit result = (lUnit)Module1.bcd();
            // A zero from bcd is replaced with millimeters, and that unit is also passed to bcc.
            // Any non-zero value is returned unchanged.
            if ((int)result == 0)
            {
                result = lUnit.kUnitsMillimeters;
                Module1.bcc((Cpl.lUnit)lUnit.kUnitsMillimeters);
            }
            return result;
        }

        //
        //===========================================================================
        // acadUnits
        //
        // Returns array of supported unit strings
        public static unsafe String[] acadUnits()
        {
            // Starts as null and is filled through the ref by acl from the pointer that bcb(0)
            // returns.
            String[] result = null;
            Module1.acl(ref result, Module1.bcb(0));
            return result;
        }

        //===========================================================================
        // acad_unit_imperial
        //
        // Test if unit is imperial
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool acad_unit_imperial(lUnit unit)
        {
            return Module1.bbx((Cpl.lUnit)unit);
        }

        // acad_unit4_scale
        //
        // returns optimized scale factor for unit and precision.
        // Assumption: value with scale and precision yield to be an integer
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool acad_unit4_scale(double val, double prec, ref double res)
        {
            double num = Module1.bca(val, prec);
            bool result;
            // bca signals failure with double.MaxValue; false is then returned and res keeps its
            // earlier value. Any other result, such as 1000.0, is stored in res and true is
            // returned.
            if (num == double.MaxValue)
            {
                result = false;
            }
            else
            {
                res = num;
                result = true;
            }
            return result;
        }

        // acad_unit_sh
        //
        // map unit to shortcote string
        public static unsafe String acad_unit_sh(lUnit n)
        {
            char* ptr = Module1.bby((Cpl.lUnit)n);
            String result;
            // A null pointer from bby maps to null. Otherwise the characters are copied up to the
            // first null character.
            if (ptr == null)
            {
                result = null;
            }
            else
            {
                result = new String(ptr);
            }
            return result;
        }

        //
        // acadTruecolorDlg
        //
        public static int acadTruecolorDlg(ref Color color)
        {
            // Forwards with false as the second argument.
            return Main.acadTruecolorDlg(ref color, false);
        }

        //delBits
        //
        public static void delBits(ref UInt32 flag, int bit)
        {
            // Clears every bit that is set in bit, so several bits can be cleared at once. For
            // example, flag 0b1011 with bit 0b0010 gives 0b1001.
            flag = (UInt32)((int)flag & ~bit);
        }

        //
        //delBits
        //
        public static void delBits(ref int flag, int bit)
        {
            // Same clearing rule as the UInt32 overload, applied to a signed int.
            flag = (int)flag & ~bit;
        }

        //setBits
        //
        public static void setBits(ref UInt32 flag, int bit)
        {
            // Sets every bit that is set in bit. For example, flag 0b1001 with bit 0b0110 gives
            // 0b1111.
            flag = (UInt32)((int)flag | bit);
        }

        //setBits
        //
        public static void setBits(ref int flag, int bit)
        {
            flag = (int)flag | bit;
        }

        //
        // cfgGet
        //
        // read "key" default value type, either string, double or int.
        // Generic interface.
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet(object key, ref object val)
        {
            int content = default;
            double num = default;
            String text = null;
            bool result;
            // Both key and val must be non-null, because val's runtime type chooses which typed
            // overload reads the key. Otherwise false is returned and val is untouched.
            if (key != null && val != null)
            {
                result = false;
                Type type = val.GetType();
                // Types are compared exactly, so a boxed long or float matches no branch: result
                // stays false and val keeps its value.
                if (!(type != typeof(String)))
                {
                    bool flag = Main.cfgGet(key, ref text);
                    result = flag;
                    if (flag)
                    {
                        // val is replaced only on success, so a failed read keeps the caller's
                        // object. Passing a boxed 0, for example, reads an int, and on success val
                        // becomes the boxed value that was read.
                        val = text;
                    }
                }
                else if (!(type != typeof(int)))
                {
                    bool flag2 = Main.cfgGet(key, ref content);
                    result = flag2;
                    if (flag2)
                    {
                        val = content;
                    }
                }
                else if (!(type != typeof(double)))
                {
                    bool flag3 = Main.cfgGet(key, ref num);
                    result = flag3;
                    if (flag3)
                    {
                        val = num;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        //
        //cfgGet
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet(object key, ref int? val)
        {
            int num = 0;
            bool result = Main.cfgGet(key, ref num);
            // On failure val is left as it was, possibly null, and the 0 default never reaches the
            // caller.
            if (result)
            {
                int? num2 = num;
                val = num2;
            }
            return result;
        }

        //cfgGet
        //
        // read "key" as nullable double
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet(object key, ref double? val)
        {
            double num = 0.0;
            // Same rule as the int? overload: val changes only when the double read succeeds.
            bool result = Main.cfgGet(key, ref num);
            if (result)
            {
                double? num2 = num;
                val = num2;
            }
            return result;
        }

        //
        // editObj
        //
        // Search for object of "type" in current project
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool editObj(ref Ename obj, String type)
        {
            // Forwards with true as the third argument.
            return Main.editObj(ref obj, type, true);
        }

        //
        //  extents collection
        //
        public static ArrayList gVlExtmax(VertexArray vl)
        {
            // Forwards with 0.0 as the second argument; gVllExtmax and gPlExtmax do the same.
            return Main.gVlExtmax(vl, 0.0);
        }

        //
        // gVllExtmax
        //
        public static ArrayList gVllExtmax(Vertex2Array vll)
        {
            return Main.gVllExtmax(vll, 0.0);
        }

        //
        // Arraylist manipulation
        //
        public static void appendUniq(ref ArrayList arr, object item)
        {
            ArrayList arrayList = arr;
            // A null list or null item is ignored. Contains uses each item's Equals, so a type
            // that overrides it, such as Ename, is compared by value and an equal item is not
            // added twice.
            if (arrayList != null && item != null)
            {
                if (!arrayList.Contains(item))
                {
                    arr.Add(item);
                }
            }
        }

        //
        public static void consUniq(ref ArrayList arr, object item)
        {
            ArrayList arrayList = arr;
            if (arrayList != null && item != null)
            {
                if (!arrayList.Contains(item))
                {
                    // Inserting at index 0 puts the new item first, while appendUniq adds it at
                    // the end.
                    arr.Insert(0, item);
                }
            }
        }

        //
        //lstRot
        //
        // rotate "lst" items "i" places
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lstRot(ref double[] lst, int i)
        {
            int num = lst.Length;
            bool result;
            // Fewer than two items, or a shift of zero, changes nothing and returns false.
            if (num >= 2 && i != 0)
            {
                // A copy is needed because lst is written in place while earlier entries still
                // have to be read.
                double[] array = new double[num];
                ((Array)lst).CopyTo((Array)array, 0);
                int num2 = 0;
                if (0 < num)
                {
                    do
                    {
                        // The double modulo keeps the index in range for negative and large
                        // shifts. For items a0..a3 with i = 1 the result is a1, a2, a3, a0. With i
                        // = -1 the first index is ((0 - 1) % 4 + 4) % 4 = 3, giving a3, a0, a1,
                        // a2. A shift of i = 5 acts like 1.
                        lst[num2] = array[((num2 + i) % num + num) % num];
                        num2++;
                    }
                    while (num2 < num);
                }
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        //
        // disTance
        //
        // distance between two points
        public static double disTance(Point3d p1, Point3d p2)
        {
            return p1.distanceTo(p2);
        }

        //
        // gVlPunch
        //
        // normal Punching, no convex hull detection
        public static Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl)
        {
            // Forwards with false, so no convex hull handling is requested; gVlNormal and
            // gVlPunchReg also pass false.
            return Main.gVlPunch(vl1, vl, false);
        }

        //
        // gVlNormal
        //
        // return normal outline of vertex array.
        // @param vl normal vertexlist 
        public static VertexArray gVlNormal(VertexArray vl)
        {
            return Main.gVlNormal(vl, false);
        }

        //
        // gVlPunchReg
        //
        // region punching
        public static Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll)
        {
            return Main.gVlPunchReg(vl, vll, false);
        }

        //gVlThick
        //
        // Create a thickened border around ajusted to vertexIteam	
        public static Vertex2Array gVlThick(VertexArray vl, double d)
        {
            // Forwards with true as the third argument.
            return Main.gVlThick(vl, d, true);
        }

        //
        //  extents collection
        //
        public static ArrayList gPlExtmax(Point3dArray pl)
        {
            return Main.gPlExtmax(pl, 0.0);
        }

        //
        // gAngBulg
        //
        // convert segment angle in bulg factor
        public static double gAngBulg(double a)
        {
            // The angle is quartered before tan, so a half-circle angle of π gives tan(π/4) = 1.
            return Module1.tan(a * 0.25);
        }

        //gBulgAng
        //
        //
        // convert bulg factor in segment angle
        public static double gBulgAng(double a)
        {
            // Reverses gAngBulg by multiplying atan's result by 4, so a bulge of 1 maps back to π.
            return Module1.atan(a) * 4.0;
        }

        //
        // gAng
        //
        // get angle in positive axis
        public static double gAng(double a)
        {
            return Module1.axs(a);
        }

        //gVxOktant
        //
        // get octant where vertex is in
        public static int gVxOktant(Vertex vx)
        {
            // The direction from p1 to p2 is found with angle and passed to axp, so the result
            // equals gOktant for that angle. The bulge is not considered.
            return Module1.axp(Main.angle(vx.p1, vx.p2));
        }

        //
        // gOktant
        //
        // get axis oktant
        public static int gOktant(double w)
        {
            return Module1.axp(w);
        }

        //gSecLen
        //
        // calculates segment length of circle vs. angle
        public static double gSecLen(double r, double a)
        {
            return Module1.bcw(r, a);
        }

        //
        // convert degree to radian
        public static double gRad(double ang)
        {
            // 90 degrees gives 1.5707963..., and gDeg maps that back to 90 up to rounding.
            return ang * 3.141592653589793 / 180.0;
        }

        //
        // convert radian to degree
        public static double gDeg(double ang)
        {
            return ang * 180.0 / 3.141592653589793;
        }

        //
        //text_to_regl
        //
        // Interpretes text proberties as borders
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool text_to_regl(DataItem obj, ref Vertex3Array regl)
        {
            // Forwards with 20.0 as the third argument.
            return Main.text_to_regl(obj, ref regl, 20.0);
        }

        //
        // barWorkshopLabelGen
        //
        // leaftype
        public static unsafe void barWorkshopLabelGen()
        {
            Module1.axi();
        }

        //
        // objTxtBit
        //
        // leaftype
        public static int objTxtBit(DataItem pGen)
        {
            // Forwards with false as the second argument.
            return Main.objTxtBit(pGen, false);
        }

        //
        // objTxtGen
        //
        // leaftype
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objTxtGen(ref String[] res, DataItem pGen, Enum lunits, [MarshalAs(UnmanagedType.U1)] bool full)
        {
            // Forwards with "-1" as the last argument; the shorter overloads also default full to
            // false.
            return Main.objTxtGen(ref res, pGen, lunits, full, "-1");
        }

        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objTxtGen(ref String[] res, DataItem pGen, Enum lunits)
        {
            return Main.objTxtGen(ref res, pGen, lunits, false, "-1");
        }

        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objTxtGen(ref String[] res, DataItem pGen)
        {
            // lFormat.kDecimal is passed as the Enum lunits argument.
            return Main.objTxtGen(ref res, pGen, lFormat.kDecimal, false, "-1");
        }

        //
        //objTypeLabel
        //
        // @param typ "typ:mat"
        // leaftype
        public static String objTypeLabel(String typ)
        {
            // Forwards with "-1" as the second argument, as objTypeBez and matBez also do.
            return Main.objTypeLabel(typ, "-1");
        }

        //
        //objTypeBez
        //
        // @param str "typ:mat"
        // @return objType.Bez - objMat.Bez
        // leaftype
        public static String objTypeBez(String type)
        {
            return Main.objTypeBez(type, "-1");
        }

        //
        //matBez
        //
        // @param str "typ"
        // leaftype
        public static String matBez(String mat)
        {
            return Main.matBez(mat, "-1");
        }

        //
        //ateRefSearch
        //
        // search refed ate file in "AtesDir"  of project
        // @param refData parameter attach() != null
        // @param type associated type of material
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ateRefSearch(ref DataItem refData, String type)
        {
            // Forwards with false as the third argument.
            return Main.ateRefSearch(ref refData, type, false);
        }


        //
        //libDwgObjects
        //
        // Fill dictionary with dwg Paper <file depth> := ename
        public static Dictionary<String, Ename> libDwgObjects(String libtype)
        {
            // Forwards with null as the second argument.
            return libDwgObjects(libtype, null);
        }

        //
        // axisInit
        //
        // Init axis data items
        public static unsafe DataItem axisInit()
        {
            // The source item comes from bfy. apm builds a new item from it in the 48-byte block
            // from aue, so the returned DataItem wraps this new block, not the pointer bfy
            // returned.
            CCplDataItem* src = Module1.bfy();
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            // Becomes true only once apm has returned or the block is null, so the block goes to
            // the unwind helper with aux only when apm threw.
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.apm(ptr, src);
                    flag = true;
                }
                else
                {
                    // If aue gives no block, the method returns a DataItem that wraps null.
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            return new DataItem(ptr2);
        }


        //===========================================================================
        // hzBlInit
        //
        // Init hzbl data items
        public static unsafe DataItem hzBlInit()
        {
            // Same steps as axisInit, with bfx as the source.
            CCplDataItem* src = Module1.bfx();
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.apm(ptr, src);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            return new DataItem(ptr2);
        }

        //===========================================================================
        // dmInit
        //
        // Init Drillng machine general data items
        public static unsafe DataItem dmInit()
        {
            // Same steps as axisInit, with bfs as the source.
            CCplDataItem* src = Module1.bfs();
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.apm(ptr, src);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            return new DataItem(ptr2);
        }

        //
        // hzDiInit
        //
        // Init hzdi data items
        public static unsafe DataItem hzDiInit()
        {
            // Same steps as axisInit, with bfr as the source.
            CCplDataItem* src = Module1.bfr();
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.apm(ptr, src);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            return new DataItem(ptr2);
        }

        //===========================================================================
        // drillNormData
        //
        //
        public static unsafe DataItem drillNormData()
        {
            CCplDataItem* ptr = Module1.bae();
            // Unlike normGen and frontNamesMap, a null pointer from bae gives null rather than a
            // DataItem.
            if (ptr == null)
            {
                return null;
            }
            return new DataItem(ptr);
        }

        // frontInit
        //
        // refresh front display text
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool frontInit()
        {
            // Returns beu's result unchanged.
            return Module1.beu();
        }

        // frontNamesMap
        //
        // registry strings
        public static unsafe DataItem frontNamesMap()
        {
            // The pointer from bes is wrapped as returned, without a copy or a null check.
            return new DataItem(Module1.bes());
        }

        //===========================================================================
        // ldrSubtypes {DataItem}
        //
        public static unsafe DataItem ldrSubtypes()
        {
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    // Built from the type value 1 instead of from a source item.
                    ptr2 = Module1.apm(ptr, (CCplDataItem.type)1);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            // bhv runs on the new item before it is wrapped, and it receives null if aue gave no
            // block.
            Module1.bhv(ptr2);
            return new DataItem(ptr2);
        }

        //===========================================================================
        // normGen
        //
        public static unsafe DataItem normGen()
        {
            return new DataItem(Module1.bhi());
        }

        //===========================================================================
        // normGenInit
        //
        public static unsafe DataItem normGenInit([MarshalAs(UnmanagedType.U1)] bool even)
        {
            // even is passed straight to bhh.
            return new DataItem(Module1.bhh(even));
        }

        //===========================================================================
        // dlOutlInit
        //
        public static void dlOutlInit()
        {
            Module1.bfq();
        }

        //###########################################################################
        //
        // panelDmGen
        //
        // Generiert ein dataline array des horizontalen Drillingsmusters
        // @param szr Durchmesser der Verdichterbuechse
        // @param label Bauteilbezeichnung
        public static unsafe DataItem panelDmGen(double szr, String label)
        {
            // label is only checked for null: a null label returns null without calling bgg, and
            // any other label leaves the result to szr alone.
            return label == null ? null : new DataItem(Module1.bgg(szr));
        }

        //###########################################################################
        //
        // panelWorkshopLabelGen
        //
        // leaftype
        public static unsafe void panelWorkshopLabelGen()
        {
            Module1.axh();
        }

        //===========================================================================
        // shellInit
        //
        //Init shell  dataItems
        public static unsafe DataItem shellInit()
        {
            // Same steps as axisInit, with bft as the source.
            CCplDataItem* src = Module1.bft();
            CCplDataItem* ptr = (CCplDataItem*)Module1.aue(48U);
            bool flag = false;
            CCplDataItem* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.apm(ptr, src);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            return new DataItem(ptr2);
        }
    }
}
