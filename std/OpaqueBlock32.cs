/*
 * Declares a 32-byte opaque value type whose contents managed code cannot reach.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct OpaqueBlock32
	{
		private long _data;
	}
}
