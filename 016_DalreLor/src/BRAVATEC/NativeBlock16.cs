/*
 * Defines a 16-byte sequential native block whose Copy and Destroy hooks forward the raw pointers
 * unchanged to Module1.asf and Module1.asg.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace BRAVATEC
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	public struct NativeBlock16
	{
		[SpecialName]
		public unsafe static void Copy(NativeBlock16* target, NativeBlock16* source)
		{
			Module1.asf(target, source);
		}

		[SpecialName]
		public unsafe static void Destroy(NativeBlock16* target)
		{
			Module1.asg(target);
		}
	}
}
