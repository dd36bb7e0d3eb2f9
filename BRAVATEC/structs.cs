/*
 * Declares fixed-size opaque value types that managed code can hold, copy and pass as raw byte
 * blocks without reaching any member inside. Each struct has one private field, so the
 * StructLayout Size, not the field, sets how many bytes it takes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace BRAVATEC
{
	[StructLayout(LayoutKind.Sequential, Size = 232)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct CMatProp
	{
		/// <summary>
		/// This 8-byte field covers only the first bytes of the 232 that Size reserves.
		/// </summary>
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct OpaqueBlock4
	{
		/// <summary>
		/// Here Size matches the int field exactly, so the field fills the whole block.
		/// </summary>
		private int _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct CSmartResbuf
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct OpaqueBlockA16
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct OpaqueBlockB16
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 152)]
	[DebugInfoInPDB]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	internal struct DlgEnvMatTree_st
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[DebugInfoInPDB]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	internal struct DlgEnv_st
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[DebugInfoInPDB]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	internal struct Statics
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct TabCell
	{
		/// <summary>
		/// Only 4 of the 24 bytes are named; Size keeps the struct at 24 bytes whatever this
		/// field's type.
		/// </summary>
		private int _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 104)]
	[DebugInfoInPDB]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	internal struct outlineData
	{
		private long _data;
	}
}
