/*
 * Wraps a native CCplMatrix3d pointer, m_pMtx, and passes it to native calls for comparison,
 * inversion, identity reset and multiplication. invert and setToIdentity change this matrix and
 * return it for chaining, while multiply works on a new copy. The finalizer and Dispose both end
 * in destroy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRAVATEC;


using System.Runtime.ExceptionServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // Cpl Matrix
    //
    public partial class Matrix3d : IDisposable
    {
        public unsafe CCplMatrix3d* m_pMtx;

        /// <summary>
        /// One instance is shared by all callers, and invert and setToIdentity change it in place,
        /// so calling them on kIdentity changes it for every user.
        /// </summary>
        public static Matrix3d kIdentity = new Matrix3d();


        //
        ~Matrix3d()
        {
            destroy();
        }

        //
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isEqualTo(Matrix3d other)
        {
            bool result;
            // A null other returns false without calling bli.
            if (other == null)
            {
                result = false;
            }
            else
            {
                result = Module1.bli(m_pMtx, other.m_pMtx);
            }
            return result;
        }


        //
        public unsafe Matrix3d invert()
        {
            Module1.blg(m_pMtx);
            return this;
        }


        //
        public unsafe Matrix3d setToIdentity()
        {
            Module1.ble(m_pMtx);
            return this;
        }

        // CplMatrix3d::multiplyRight
        //
        // multiplies a copy of this matrix with the given matrix from right side
        //
        public unsafe Matrix3d multiply(Matrix3d other)
        {
            // Copying first keeps this matrix unchanged; bld then combines the copy with other on
            // the right side, and the copy is returned.
            Matrix3d matrix4d = new Matrix3d(this);
            Module1.bld(matrix4d.m_pMtx, other.m_pMtx);
            return matrix4d;
        }

        //
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
        {
            // Both paths end in destroy.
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
            GC.SuppressFinalize(this);
        }
    }
}
