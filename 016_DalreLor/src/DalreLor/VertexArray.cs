/*
 * Wraps a native vertex list. Most operations forward to the pointer and return this so calls can
 * be chained. reverse and getTransformedCopy work on a copy built with the copy constructor,
 * leaving the original untouched. Equal compares vertex by vertex within a tolerance, and the
 * native list is freed through FreeNative.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace DalreLor
{
    public partial class VertexArray : IDisposable
    {
        /// <summary>
        /// len() is read once for the header and again on every loop pass; each vertex appears on
        /// its own indented line.
        /// </summary>
        public unsafe override String ToString()
        {
            var n = len();
            String res = "([len=" + n + "]";
            for (Int32 i = 0; i < len(); i++)
            {
                res += "\n  " + getVertex(i);
            }
            return res + "\n)";
        }

        public unsafe VertexArray(CCplVertexArray* other)
        {
            m_pVl = CCplVertexArray.New(other);
        }

        public unsafe VertexArray(VertexArray other)
        {
            m_pVl = CCplVertexArray.New(other.m_pVl);
        }

        public unsafe VertexArray()
        {
            m_pVl = CCplVertexArray.New();
        }

        /// <summary>
        /// Public so that VertexArrayEx and other code can pass the native list directly.
        /// </summary>
        public unsafe CCplVertexArray* m_pVl;

        private void Release()
        {
            FreeNative();
        }

        public unsafe VertexArray norm([MarshalAs(UnmanagedType.U1)] bool keepStartp)
        {
            m_pVl->norm(keepStartp);
            return this;
        }

        public unsafe VertexArray norm()
        {
            m_pVl->norm(false);
            return this;
        }

        /// <summary>
        /// revert changes this list in place, while reverse just below returns a reverted copy.
        /// </summary>
        public unsafe VertexArray revert()
        {
            m_pVl->revert();
            return this;
        }

        public unsafe VertexArray reverse()
        {
            var tmp = new VertexArray(this);
            tmp.m_pVl->revert();
            return tmp;
        }

        public VertexArray getTransformedCopy(Matrix3d mtx)
        {
            return new VertexArray(this).transformBy(mtx);
        }

        public unsafe VertexArray append(VertexArray vl)
        {
            m_pVl->append(vl.m_pVl);
            return this;
        }

        /// <summary>
        /// The cast to uint wraps negative indices, so -1 arrives as 4294967295. The one-argument
        /// overload passes false for doKorr.
        /// </summary>
        public unsafe VertexArray remove(Int32 n)
        {
            m_pVl->remove((uint)n, false);
            return this;
        }

        public unsafe VertexArray remove(Int32 n, [MarshalAs(UnmanagedType.U1)] bool doKorr)
        {
            m_pVl->remove((uint)n, doKorr);
            return this;
        }

        /// <summary>
        /// Reads the length through the CCplArray view of the native pointer.
        /// </summary>
        public unsafe Int32 len()
        {
            return ((CCplArray*)m_pVl)->len();
        }

        public unsafe double geomLength()
        {
            return m_pVl->geomLength();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isClosed()
        {
            return m_pVl->isClosed();
        }

        public unsafe Vector3d normal()
        {
            return new Vector3d(m_pVl->normal());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isContinuous()
        {
            return m_pVl->isContinuous();
        }

        public unsafe VertexArray close()
        {
            m_pVl->close(false);
            return this;
        }

        public unsafe VertexArray close([MarshalAs(UnmanagedType.U1)] bool closeEnd)
        {
            m_pVl->close(closeEnd);
            return this;
        }

        /// <summary>
        /// The one-argument overload defaults doClose to true, whereas close() defaults closeEnd to
        /// false.
        /// </summary>
        public unsafe VertexArray offset(double off)
        {
            m_pVl->offset(off, true);
            return this;
        }

        public unsafe VertexArray offset(double off, [MarshalAs(UnmanagedType.U1)] bool doClose)
        {
            m_pVl->offset(off, doClose);
            return this;
        }

        /// <summary>
        /// Arrays of different length are never equal. Every vertex must match on all seven values:
        /// three start coordinates, bulg and three end coordinates, each by strict "less than
        /// |tol|". With tol 0.001, a difference of exactly 0.001 fails. With tol 0, any non-empty
        /// pair fails, while two empty arrays compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Equal(VertexArray vl, double tol)
        {
            if (len() != vl.len())
            {
                return false;
            }
            for (Int32 i = 0; i < vl.len(); i++)
            {
                var v1 = new Vertex(getVertex(i));
                var v2 = new Vertex(vl.getVertex(i));
                if (Math.Abs(v1.StartPoint.x - v2.StartPoint.x) < Math.Abs(tol) && Math.Abs(v1.StartPoint.y - v2.StartPoint.y) < Math.Abs(tol) && Math.Abs(v1.StartPoint.z - v2.StartPoint.z) < Math.Abs(tol) && Math.Abs(v1.bulg - v2.bulg) < Math.Abs(tol) && Math.Abs(v1.EndPoint.x - v2.EndPoint.x) < Math.Abs(tol) && Math.Abs(v1.EndPoint.y - v2.EndPoint.y) < Math.Abs(tol) && Math.Abs(v1.EndPoint.z - v2.EndPoint.z) < Math.Abs(tol))
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        ~VertexArray()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both paths reach FreeNative, the disposing one through Release.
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
