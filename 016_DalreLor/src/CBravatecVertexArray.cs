/*
 * Defines CBravatecVertexArray as an opaque 56-byte sequential value whose Copy and Destroy hooks
 * forward raw pointers to Module1.bfj and Module1.bbj.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
public struct CBravatecVertexArray
{
	[SpecialName]
	public unsafe static void Copy(CBravatecVertexArray* target, CBravatecVertexArray* source)
	{
		Module1.bfj(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CBravatecVertexArray* target)
	{
		Module1.bbj(target);
	}
}
