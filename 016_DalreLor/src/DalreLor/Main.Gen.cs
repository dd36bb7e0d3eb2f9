using System;
using System.Runtime.InteropServices;
namespace DalreLor
{
	// generic object data (objGen, objGenReduce) and data list comparison, from the Main of 016
	public partial class Main
	{
		/// <summary>
		/// Two nulls count as equal and one null as unequal; items that fail the bqp check always
		/// compare unequal.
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
		/// A null DataItem returns false before any native call; otherwise reset is passed as 0.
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

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool objGenReduce(ref DataItem pGen)
		{
			DataItem dataItem = pGen;
			if (dataItem == null)
			{
				return false;
			}
			// The reduce level is 3 here and 1 in objGenReduce1.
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
	}
}
