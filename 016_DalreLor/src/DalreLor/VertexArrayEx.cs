/*
 * Wraps an extended native vertex list. getVl converts it into a VertexArray by casting the
 * pointer and passing it to that class's pointer constructor. Length is read through the CCplArray
 * view, as in VertexArray, and the pointer is freed through FreeNative from Dispose or the
 * finalizer.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace DalreLor
{
    public partial class VertexArrayEx : IDisposable
    {
        public unsafe VertexArrayEx(CCplVertexArrayEx* other)
        {
            m_pVl = CCplVertexArrayEx.New(other);
        }

        public unsafe VertexArrayEx(VertexArrayEx other)
        {
            m_pVl = CCplVertexArrayEx.New(other.m_pVl);
        }

        public unsafe VertexArrayEx()
        {
            m_pVl = CCplVertexArrayEx.New();
        }

        public unsafe CCplVertexArrayEx* m_pVl;

        private void Release()
        {
            FreeNative();
        }

        public unsafe Int32 len()
        {
            return ((CCplArray*)this.m_pVl)->len();
        }

        /// <summary>
        /// An ordinary method, not a conversion operator; it returns the held pointer itself.
        /// </summary>
        public unsafe CCplVertexArrayEx* op_Implicit()
        {
            return this.m_pVl;
        }

        /// <summary>
        /// The new VertexArray gets its own pointer from CCplVertexArray.New, which is given this
        /// list's pointer cast to CCplVertexArray*.
        /// </summary>
        public unsafe VertexArray getVl()
        {
            return new VertexArray((CCplVertexArray*)this.m_pVl);
        }

        ~VertexArrayEx()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches end in FreeNative, the disposing one through Release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Release();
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
