/*
 * Wraps a native CCplColor pointer in a disposable managed object. Each constructor obtains its
 * pointer from CCplColor.New, and the getters and setters forward to that pointer with integer
 * casts. Dispose and the finalizer both release it through FreeNative. Dispose also suppresses
 * finalization, so an explicitly disposed Color does not reach FreeNative a second time from the
 * finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DalreLor
{
    public partial class Color : IDisposable
    {
        public unsafe Color(CCplColor* other)
        {
            m_pColor = CCplColor.New(other);
        }

        /// <summary>
        /// A null source gives a default color from the parameterless CCplColor.New, not an
        /// exception. Otherwise the source's pointer is handed to CCplColor.New, and the result is
        /// kept as this object's own pointer.
        /// </summary>
        public unsafe Color(Color other)
        {
            if (other == null)
            {
                m_pColor = CCplColor.New();
            }
            else
            {
                CCplColor* pOther = other.m_pColor;
                m_pColor = CCplColor.New(pOther);
            }
        }

        public unsafe Color()
        {
            m_pColor = CCplColor.New();
        }

        private unsafe CCplColor* m_pColor;


        /// <summary>
        /// The cast to Int16 is unchecked by default, so an out-of-range index wraps instead of
        /// throwing; for example, 40000 arrives as -25536.
        /// </summary>
        public unsafe void setColorIndex(Int32 aci)
        {
            m_pColor->setColor((Int16)aci);
        }

        /// <summary>
        /// The bit pattern is reinterpreted as UInt32, so a negative argument such as -1 reaches
        /// the native side as 4294967295, and oleColor() casts it back unchanged.
        /// </summary>
        public unsafe void setOleColor(Int32 color)
        {
            m_pColor->setOleColor((UInt32)color);
        }

        public unsafe void setColor(Int32 color)
        {
            m_pColor->setColor((UInt32)color);
        }

        public unsafe Int16 colorIndex()
        {
            return m_pColor->colorIndex();
        }

        public unsafe Int32 oleColor()
        {
            return (Int32)m_pColor->oleColor();
        }

        public unsafe Int32 color()
        {
            return (Int32)m_pColor->color();
        }

        public unsafe void invert()
        {
            m_pColor->invert();
        }

        /// <summary>
        /// FromArgb with three components sets alpha to 255, so the result is always opaque,
        /// whatever the native color holds.
        /// </summary>
        public unsafe System.Drawing.Color asColor()
        {
            return System.Drawing.Color.FromArgb(m_pColor->red(), m_pColor->green(), m_pColor->blue());
        }

        /// <summary>
        /// Despite its name, this is an ordinary method and not a conversion operator; it returns
        /// the held pointer itself rather than a new allocation.
        /// </summary>
        public unsafe CCplColor* op_Implicit()
        {
            return m_pColor;
        }


        ~Color()
        {
            Dispose(false);
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions raised while freeing native memory reach
        /// this method; both branches end in FreeNative.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                FreeNative();
                return;
            }
            FreeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
