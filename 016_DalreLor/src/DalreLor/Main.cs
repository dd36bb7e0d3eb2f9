/*
 * Static helpers in Main mostly forward to Module1 routines, either supplying default trailing
 * arguments to fuller overloads or casting the unit and format enums to their Bravatec
 * counterparts. A second group works locally: bit masking, configuration lookups dispatched by
 * value type, unique insertion into ArrayLists, in-place array rotation, and angle, degree and
 * bulge conversions. The initializers such as axisInit, dmInit and shellInit share one pattern,
 * turning a native item pointer into a managed DataItem, or null when the pointer is null. The
 * static constructor sets the kReg constants and the coordinate indexes X=0, Y=1, Z=2, T=3.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Bravatec;
namespace DalreLor
{
	public partial class Main
	{
		public static int kRegWrite;

		public static int kRegRead;

		public static int kRegOptionVolatile;

		public static int IndexX;

		public static int IndexY;

		public static int IndexZ;

		public static int IndexT;

		/// <summary>
		/// Forwarding overloads like this one fill in the last argument of a fuller overload, here
		/// false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool bravatecRtoS(ref string res, double val, lFormat fmt, int prec)
		{
			return bravatecRtoS(ref res, val, fmt, prec, false);
		}

		public static Ename dictObj(string[] keyl)
		{
			return dictObj(keyl, true);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool fileDir(ref string[] lst, string mask)
		{
			return fileDir(ref lst, mask, 0);
		}


		/// <summary>
		/// The casts map each enum value to the Bravatec enum of the same underlying number.
		/// </summary>
		public static int precision(int prec, lUnit unit, lFormat format)
		{
			return Module1.bjz(prec, (Bravatec.lUnit)unit, (Bravatec.lFormat)format);
		}

		public static lUnit acadUnitGet()
		{
			return (lUnit)Module1.bjh();
		}

		/// <summary>
		/// A zero unit is treated as unset: it is replaced by millimeters, written back through
		/// Module1.bjg, and returned, so later reads see millimeters too.
		/// </summary>
		public static lUnit acad_insunit()
		{
			lUnit lUnit = (lUnit)Module1.bjh();
			if (lUnit == 0)
			{
				lUnit = lUnit.kUnitsMillimeters;
				Module1.bjg((Bravatec.lUnit)lUnit.kUnitsMillimeters);
			}
			return lUnit;
		}

		public unsafe static string[] acadUnits()
		{
			string[] res = null;
			// res starts as null and only holds a list if Module1.aiv fills it through the
			// reference.
			Module1.aiv(ref res, Module1.bjf(0));
			return res;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool acad_unit_imperial(lUnit unit)
		{
			return Module1.bjb((Bravatec.lUnit)unit);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool acad_unit4_scale(double val, double prec, ref double res)
		{
			double num = Module1.bje(val, prec);
			// double.MaxValue is the failure signal from Module1.bje; in that case res is left
			// untouched and false is returned.
			if (num == 1.7976931348623157E+308)
			{
				return false;
			}
			res = num;
			return true;
		}

		public unsafe static string acad_unit_sh(lUnit n)
		{
			char* ptr = Module1.bjc((Bravatec.lUnit)n);
			// A null native pointer maps to a null string rather than an empty one.
			if (ptr == null)
			{
				return null;
			}
			return new string(ptr);
		}

		public static int acadTruecolorDlg(ref Color color)
		{
			return acadTruecolorDlg(ref color, false);
		}

		/// <summary>
		/// (-1) ^ bit is the complement of bit, so only those bits are cleared; for example flag
		/// 1011 binary with bit 0010 leaves 1001.
		/// </summary>
		public static void delBits(ref uint flag, int bit)
		{
			flag = (flag &= (uint)((-1) ^ bit));
		}

		public static void delBits(ref int flag, int bit)
		{
			flag = (flag &= (-1) ^ bit);
		}

		/// <summary>
		/// ORs the bits in; bits already set stay set, so repeating the call changes nothing.
		/// </summary>
		public static void setBits(ref uint flag, int bit)
		{
			flag = (flag |= (uint)bit);
		}

		public static void setBits(ref int flag, int bit)
		{
			flag |= bit;
		}

		/// <summary>
		/// The runtime type of val picks the typed overload, so val must already hold a string, int
		/// or double; null key, null val or any other type returns false with val unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool cfgGet(object key, ref object val)
		{
			bool result;
			if (key != null && val != null)
			{
				result = false;
				// On failure the typed lookup's value is not copied, so val keeps its incoming
				// value.
				if (object.ReferenceEquals(val.GetType(), typeof(string)))
				{
					string val2 = null;
					bool flag = cfgGet(key, ref val2);
					if (flag)
					{
						val = val2;
					}
					result = flag;
				}
				else if (object.ReferenceEquals(val.GetType(), typeof(int)))
				{
					int val3 = 0;
					bool flag2 = cfgGet(key, ref val3);
					if (flag2)
					{
						val = val3;
					}
					result = flag2;
				}
				else if (object.ReferenceEquals(val.GetType(), typeof(double)))
				{
					double val4 = 0.0;
					bool flag3 = cfgGet(key, ref val4);
					if (flag3)
					{
						val = val4;
					}
					result = flag3;
				}
				return result;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool cfgGet(object key, ref int? val)
		{
			int val2 = 0;
			bool flag = cfgGet(key, ref val2);
			if (flag)
			{
				int? nullable = val2;
				val = nullable;
			}
			return flag;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool cfgGet(object key, ref double? val)
		{
			double val2 = 0.0;
			bool flag = cfgGet(key, ref val2);
			if (flag)
			{
				double? num = val2;
				val = num;
			}
			return flag;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool editObj(ref Ename obj, string type)
		{
			return editObj(ref obj, type, true);
		}

		public static ArrayList gVlExtmax(VertexArray vl)
		{
			return gVlExtmax(vl, 0.0);
		}

		public static ArrayList gVllExtmax(Vertex2Array vll)
		{
			return gVllExtmax(vll, 0.0);
		}

		/// <summary>
		/// Skips a null list, a null item and any item the list already contains by Equals, so the
		/// list never gains duplicates through this call.
		/// </summary>
		public static void appendUniq(ref ArrayList arr, object item)
		{
			ArrayList arrayList = arr;
			if (arrayList != null && item != null && !arrayList.Contains(item))
			{
				arr.Add(item);
			}
		}

		/// <summary>
		/// Same rules as appendUniq, but the new item goes to the front.
		/// </summary>
		public static void consUniq(ref ArrayList arr, object item)
		{
			ArrayList arrayList = arr;
			if (arrayList != null && item != null && !arrayList.Contains(item))
			{
				arr.Insert(0, item);
			}
		}

		/// <summary>
		/// Rotates left by i in place; for example, [a,b,c] with i=1 gives [b,c,a]. A negative i
		/// rotates the other way.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool lstRot(ref double[] lst, int i)
		{
			double[] array = lst;
			// Arrays shorter than two, or a shift of zero, return false and are left unchanged.
			int expression = array.Length;
			int num2;
			int num;
			num2 = (num = expression);
			if (num >= 2 && i != 0)
			{
				double[] array2;
				// A snapshot is needed because the loop overwrites lst while it still reads the
				// old order.
				double[] array3 = (array2 = new double[expression]);
				array.CopyTo((Array)array2, 0);
				for (num = 0; num < num2; num++)
				{
					array = lst;
					// The double modulo keeps the index in range for negative shifts; with length
					// 3 and i=-1, slot 0 reads ((-1%3)+3)%3 = 2.
					array[num] = array3[((num + i) % num2 + num2) % num2];
				}
				return true;
			}
			return false;
		}

		public static double disTance(Point3d p1, Point3d p2)
		{
			return p1.distanceTo(p2);
		}

		public static Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl)
		{
			return gVlPunch(vl1, vl, false);
		}

		public static VertexArray gVlNormal(VertexArray vl)
		{
			return gVlNormal(vl, false);
		}

		public static Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll)
		{
			return gVlPunchReg(vl, vll, false);
		}

		public static Vertex2Array gVlThick(VertexArray vl, double d)
		{
			return gVlThick(vl, d, true);
		}

		public static ArrayList gPlExtmax(Point3dArray pl)
		{
			return gPlExtmax(pl, 0.0);
		}

		/// <summary>
		/// Converts an included arc angle to a bulge value as tan(a/4); a half circle, a = π, gives
		/// 1.
		/// </summary>
		public static double gAngBulg(double a)
		{
			return Math.Tan(a / 4.0);
		}

		/// <summary>
		/// Inverse of gAngBulg: a bulge of 1 gives 4·atan(1) = π.
		/// </summary>
		public static double gBulgAng(double a)
		{
			return Math.Atan(a) * 4.0;
		}

		public static double gAng(double a)
		{
			return Module1.ber(a);
		}

		/// <summary>
		/// Takes the angle from the vertex's start point to its end point and classifies it with
		/// the same routine gOktant uses.
		/// </summary>
		public static int gVxOktant(Vertex vx)
		{
			return Module1.beo(angle(vx.StartPoint, vx.EndPoint));
		}

		public static int gOktant(double w)
		{
			return Module1.beo(w);
		}

		public static double gSecLen(double r, double a)
		{
			return Module1.bka(r, a);
		}

		/// <summary>
		/// Degrees to radians; 180 gives π.
		/// </summary>
		public static double gRad(double ang)
		{
			return ang * Math.PI / 180.0;
		}

		public static double gDeg(double ang)
		{
			return ang * 180.0 / Math.PI;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool text_to_regl(DataItem obj, ref Vertex3Array regl)
		{
			return text_to_regl(obj, ref regl, 20.0);
		}

		public unsafe static void barWorkshopLabelGen()
		{
			Module1.bei();
		}

		public unsafe static void panelWorkshopLabelGen()
		{
			Module1.beh();
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits, [MarshalAs(UnmanagedType.U1)] bool full)
		{
			return objTxtGen(ref res, pGen, lunits, full, null);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits)
		{
			return objTxtGen(ref res, pGen, lunits, false, null);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool objTxtGen(ref string[] res, DataItem pGen)
		{
			return objTxtGen(ref res, pGen, (Enum)lFormat.kDecimal, false, null);
		}

		public static string objTypeLabel(string typ)
		{
			return objTypeLabel(typ, "-1");
		}

		public static string objTypeBez(string type)
		{
			return objTypeBez(type, "-1");
		}

		public static string matBez(string mat)
		{
			return matBez(mat, "-1");
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ateRefSearch(ref DataItem refData, string type)
		{
			return ateRefSearch(ref refData, type, false);
		}

		public static Dictionary<string, Ename> libDwgObjects(string libtype)
		{
			return libDwgObjects(libtype, null);
		}

		public unsafe static DataItem axisInit()
		{
			// A null pointer from the native initializer yields null; otherwise the pointer from
			// Module1.bqd is wrapped in a new DataItem.
			CBravatecDataItem* ptr = Module1.bnv();
			if (ptr == null)
			{
				return null;
			}
			return new DataItem((IntPtr)Module1.bqd(ptr));
		}

		public unsafe static DataItem hzBlInit()
		{
			CBravatecDataItem* ptr = Module1.bnu();
			if (ptr == null)
			{
				return null;
			}
			return new DataItem((IntPtr)Module1.bqd(ptr));
		}

		public unsafe static DataItem dmInit()
		{
			CBravatecDataItem* ptr = Module1.bnq();
			if (ptr == null)
			{
				return null;
			}
			return new DataItem((IntPtr)Module1.bqd(ptr));
		}

		public unsafe static DataItem hzDiInit()
		{
			CBravatecDataItem* ptr = Module1.bnp();
			if (ptr == null)
			{
				return null;
			}
			return new DataItem((IntPtr)Module1.bqd(ptr));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool frontInit()
		{
			return Module1.bmh();
		}

		public unsafe static DataItem frontNamesMap()
		{
			// Unlike the initializers above, no null check is made before wrapping.
			return new DataItem((IntPtr)Module1.bmf());
		}

		public unsafe static DataItem ldrSubtypes()
		{
			return new DataItem((IntPtr)Module1.bqd(Module1.bqc()));
		}

		public static void dlOutlInit()
		{
			Module1.bnn();
		}

		public unsafe static DataItem shellInit()
		{
			CBravatecDataItem* ptr = Module1.bnr();
			if (ptr == null)
			{
				return null;
			}
			return new DataItem((IntPtr)Module1.bqd(ptr));
		}

		/// <summary>
		/// Fixed values are set once, before any static member is first used.
		/// </summary>
		static Main()
		{
			kRegWrite = 131078;
			kRegRead = 131097;
			kRegOptionVolatile = 1;
			IndexT = 3;
			IndexZ = 2;
			IndexY = 1;
			IndexX = 0;
		}
	}
}
