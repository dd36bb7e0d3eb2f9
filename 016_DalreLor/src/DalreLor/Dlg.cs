/*
 * Dlg passes window handles to and from Module1, carrying them as 64-bit integers on the native
 * side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bravatec;
namespace DalreLor
{
	public class Dlg
	{
		public unsafe static IntPtr stackPop()
		{
			IntPtr result = new IntPtr((void*)Module1.bsu());
			return result;
		}

		public unsafe static void stackPush(IntPtr hWnd)
		{
			Module1.bst(hWnd.ToInt64());
		}
	}
}
