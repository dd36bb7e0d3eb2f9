/*
 * Owns one native CCplPoint3dTol built by aup from a tolerance value in a 16-byte block from aue.
 * If aup throws, the block goes to the unwind helper with aux. reset, Dispose and the finalizer
 * all end in destroy, and Dispose also suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using BRAVATEC;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // Point3dTol
    //
    public partial class Point3dTol : IDisposable
    {
        private unsafe CCplPoint3dTol* _tol;
        
        // 
        // Point3dTol
        //
        // construct aboslute tolerance cpl
        public unsafe Point3dTol(double d)
        {
            CCplPoint3dTol* ptr = (CCplPoint3dTol*)Module1.aue(16U);
            // Becomes true once aup returns or the block is null, so only a throwing aup triggers
            // the unwind call.
            bool flag = false;
            CCplPoint3dTol* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.aup(ptr, d);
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
            _tol = ptr2;
        }

        //
        // reset
        //
        public void reset()
        {
            // Calls destroy like Dispose but leaves finalization enabled, so destroy also runs
            // when the object is finalized.
            destroy();
        }

        //
        ~Point3dTol()
        {
            destroy();
        }

        //
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
        {
            if (a)
            {
                destroy();
                return;
            }
            destroy();
        }

        //
       
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from calling destroy again after Dispose.
            GC.SuppressFinalize(this);
        }
    }

}
