/*
 * Defines a 24-byte sequential native record whose Copy and Destroy hooks forward raw pointers to
 * Module1.atm and Module1.atn.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
public struct NativeRecord24
{
	[SpecialName]
	public unsafe static void Copy(NativeRecord24* target, NativeRecord24* source)
	{
		Module1.atm(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeRecord24* target)
	{
		Module1.atn(target);
	}
}
