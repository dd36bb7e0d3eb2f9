/*
 * Passes generic object data (DataItem wrappers) to Module1 routines, and reads dimension-style
 * variables. Each entry point returns false for a null DataItem before any native call.
 */
using System;
using System.Runtime.InteropServices;
namespace DalreLor
{
	// generic object data (objGen, objGenReduce), data list comparison and dimension style
	// variables
	public partial class Main
	{
		/// <summary>
		/// Two nulls are equal and one null is unequal. Otherwise both native items must be present
		/// and pass Module1.bqp before Module1.bja compares their Module1.biz results with 0; any
		/// failed check gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool lstAssocEqual(DataItem data1, DataItem data2)
		{
			if (data1 == null)
			{
				bool result;
				if (data2 == null)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
			if (data2 != null)
			{
				CBravatecDataItem* pItem = data1.m_pItem;
				CBravatecDataItem* ptr;
				ptr = data2.m_pItem;
				if (pItem != null)
				{
					bool flag = Module1.bqp(pItem);
					if (flag && ptr != null)
					{
						bool flag2 = Module1.bqp(ptr);
						if (flag2)
						{
							return Module1.bja(Module1.biz(pItem), Module1.biz(ptr), 0);
						}
					}
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// The same as objGen(ref pGen, 0).
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool objGen(ref DataItem pGen)
		{
			DataItem dataItem = pGen;
			if (dataItem == null)
			{
				return false;
			}
			return Module1.bhv(dataItem.m_pItem, 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool objGen(ref DataItem pGen, int reset)
		{
			DataItem dataItem = pGen;
			if (dataItem == null)
			{
				return false;
			}
			return Module1.bhv(dataItem.m_pItem, reset);
		}

		/// <summary>
		/// objGenReduce passes 3 to Module1.bhu, while objGenReduce1 passes 1.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool objGenReduce(ref DataItem pGen)
		{
			DataItem dataItem = pGen;
			if (dataItem == null)
			{
				return false;
			}
			return Module1.bhu(dataItem.m_pItem, 3);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool objGenReduce1(ref DataItem pGen)
		{
			DataItem dataItem = pGen;
			if (dataItem == null)
			{
				return false;
			}
			return Module1.bhu(dataItem.m_pItem, 1);
		}

		/// <summary>
		/// Names are matched exactly and case-sensitively; colour variables come back wrapped in
		/// Color. An unknown name or a style that cannot be found gives null.
		/// </summary>
		public static object acadDimstyleGet(string dimstyle, string var, [MarshalAs(UnmanagedType.U1)] bool overwrite)
		{
			DimensionStyle dimensionStyle;
			object result = null;
			dimensionStyle = acad_dimstyle_get(dimstyle, overwrite);
			if (dimensionStyle != null)
			{
				if (var == "DIMTXT")
				{
					result = dimensionStyle.dimtxt();
				}
				else if (var == "DIMASZ")
				{
					result = dimensionStyle.dimasz();
				}
				else if (var == "DIMCLRT")
				{
					result = new Color(dimensionStyle.dimclrt());
				}
				else if (var == "DIMCLRD")
				{
					result = new Color(dimensionStyle.dimclrd());
				}
				else if (var == "DIMGAP")
				{
					result = dimensionStyle.dimgap();
				}
				else if (var == "DIMLDRBLK")
				{
					result = dimensionStyle.dimldrblk();
				}
				else if (var == "DIMTXSTY")
				{
					result = dimensionStyle.dimtxsty();
				}
				else if (var == "DIMTFILL")
				{
					result = dimensionStyle.dimtfill();
				}
				else if (var == "DIMTFILLCLR")
				{
					result = new Color(dimensionStyle.dimtfillclr());
				}
				else if (var == "DIMSCALE")
				{
					result = dimensionStyle.dimscale();
				}
			}
			return result;
		}
	}
}
