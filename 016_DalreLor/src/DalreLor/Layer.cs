/*
 * Managed wrappers for a native layer-property object and a native layer manager. Each one
 * allocates its native counterpart in its constructor. Dispose and the finalizer both free it
 * through FreeNative, and Dispose also suppresses finalization.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace DalreLor
{
    public partial class LayerProp : IDisposable
    {
        public unsafe LayerProp()
        {
            m_pLprop = BRAVATEC.CLayerProp.New();
        }

        private unsafe BRAVATEC.CLayerProp* m_pLprop;

        /// <summary>
        /// Delegates to the native reset on the held pointer.
        /// </summary>
        public unsafe void reset()
        {
            m_pLprop->reset();
        }

        ~LayerProp()
        {
            Dispose(false);
        }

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
    public partial class LayerMgr : IDisposable
    {
        /// <summary>
        /// The pointer comes from the native New and is owned by this wrapper until Dispose or
        /// finalization frees it.
        /// </summary>
        public unsafe LayerMgr()
        {
            m_pMgr = BRAVATEC.CLayerMgr.New();
        }

        private unsafe BRAVATEC.CLayerMgr* m_pMgr;

        ~LayerMgr()
        {
            Dispose(false);
        }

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
