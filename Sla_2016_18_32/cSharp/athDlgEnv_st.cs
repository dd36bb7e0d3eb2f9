/*
 * Declares a fixed 124-byte value type whose two static helpers pass raw pointers straight to
 * Module1.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;


namespace Sla_2016_18_32.cSharp
{
    [StructLayout(LayoutKind.Sequential, Size = 124)]
    internal struct athDlgEnv_st
    {

        /// <summary>
        /// Both pointers reach Module1.rl unchanged, so callers must run in an unsafe context.
        /// </summary>
        public unsafe static void add(athDlgEnv_st* a, athDlgEnv_st* b) => Module1.rl(a, b);



        public unsafe static void assign(athDlgEnv_st* a) => Module1.rv(a);



    }
}
