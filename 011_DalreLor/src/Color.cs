/*
 * Wraps one native CCplColor held through a pointer, so managed code can read and set it as a
 * color index, an OLE value, a plain color value or a System.Drawing.Color. Every constructor
 * follows one pattern: request a 48-byte block from aue, build it with ace (empty or from a source
 * color), and if ace throws, hand the block to ___CxxCallUnwindDelDtor with aux. All other members
 * pass m_pColor straight to a single native call. Dispose and the finalizer both end in destroy,
 * and Dispose then suppresses finalization.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using BRAVATEC;



namespace DalreLor
{
    public partial class Color : IDisposable
    {
        /// <summary>
        /// Null when aue returned no block; the accessors pass it to the native calls as it is.
        /// </summary>
        private unsafe CCplColor* m_pColor;
        //
        // CplColor::CplColor
        //
        // constructs a CplColor with values of other color
        public unsafe Color(CCplColor* other)
        {
            CCplColor* ptr = (CCplColor*)Module1.aue(48U);
            // Becomes true only after ace returns or when the block is null, so the finally block
            // sees false only when ace threw, and only then releases the block.
            bool flag = false;
            CCplColor* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.ace(ptr, other);
                    flag = true;
                }
                else
                {
                    // With no block there is nothing to construct, and the wrapper then holds a
                    // null pointer.
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            // Assigned after the try, so a throwing ace leaves the field unset and the exception
            // leaves the constructor.
            m_pColor = ptr2;
        }

        // CplColor::CplColor
        //
        // constructs a CplColor with values of other color
        public unsafe Color(Color other)
        {
            // A null source gives the same state as the parameterless constructor. Otherwise a new
            // block is built from other's pointer, so the two wrappers never share a block.
            if (other == null)
            {
                CCplColor* ptr = (CCplColor*)Module1.aue(48U);
                bool flag = false;
                CCplColor* ptr2;
                try
                {
                    if (ptr != null)
                    {
                        ptr2 = Module1.ace(ptr);
                        flag = true;
                    }
                    else
                    {
                        ptr2 = null;
                        flag = true;
                    }
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                    }
                }
                m_pColor = ptr2;
            }
            else
            {
                CCplColor* ptr3 = (CCplColor*)Module1.aue(48U);
                bool flag2 = false;
                CCplColor* ptr4;
                try
                {
                    if (ptr3 != null)
                    {
                        CCplColor* ptr5 = other.m_pColor;
                        ptr4 = Module1.ace(ptr3, ptr5);
                        flag2 = true;
                    }
                    else
                    {
                        ptr4 = null;
                        flag2 = true;
                    }
                }
                finally
                {
                    if (!flag2)
                    {
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr3);
                    }
                }
                m_pColor = ptr4;
            }
        }

        // CplColor::CplColor
        //
        // constructs an empty CplColor.
        //
        public unsafe Color()
        {
            CCplColor* ptr = (CCplColor*)Module1.aue(48U);
            bool flag = false;
            CCplColor* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.ace(ptr);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.aux), (void*)ptr);
                }
            }
            m_pColor = ptr2;
        }

        //
        ~Color()
        {
            // Runs only when Dispose was not called, since Dispose suppresses finalization.
            destroy();
        }

        //
        //let CplColor behave according to pointer type invocations
        [SpecialName]
        public unsafe CCplColor* op_Implicit()
        {
            // Returns the stored pointer, which this Color still holds and still passes to destroy
            // on Dispose or finalization, so callers should not use it after that.
            return m_pColor;
        }

        //
        //setColorIndex
        //
        // set CplColor to aci color
        public unsafe void setColorIndex(int aci)
        {
            // Narrowed to short, so only the low 16 bits reach arh; for example, 70000 arrives as
            // 4464.
            Module1.arh(m_pColor, (short)aci);
        }

        //
        //setOleColor
        //
        // OleColor value
        public unsafe void setOleColor(int color)
        {
            // The uint cast keeps the bit pattern, so -1 arrives as 0xFFFFFFFF. The getters cast
            // their results back to int the same way.
            Module1.arg(m_pColor, (uint)color);
        }

        //
        //setColor
        //
        // color value
        public unsafe void setColor(int color)
        {
            Module1.arf(m_pColor, (uint)color);
        }

        //
        //colorIndex
        //
        // aci
        public unsafe int colorIndex()
        {
            return Module1.are(m_pColor);
        }

        //
        //oleColor
        //
        // returns OleColor value
        public unsafe int oleColor()
        {
            return (int)Module1.ard(m_pColor);
        }

        // color
        public unsafe int color()
        {
            return (int)Module1.arc(m_pColor);
        }

        //
        //invert
        //
        // invert colors
        public unsafe void invert()
        {
            Module1.aqy(m_pColor);
        }

        //
        //asColor

        //
        // constructs a c# Color
        public unsafe System.Drawing.Color asColor()
        {
            // aqz, ara and arb give red, green and blue in that order, and alpha is 255. FromArgb
            // throws ArgumentException if any component falls outside 0 to 255.
            return System.Drawing.Color.FromArgb((int)Module1.aqz(m_pColor), (int)Module1.ara(m_pColor), (int)Module1.arb(m_pColor));
        }

        //
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
        {
            if (a)
            {
                destroy();
            }
            else
            {
                destroy();
            }
        }

        //
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from calling destroy a second time.
            GC.SuppressFinalize(this);
        }
    }
}
