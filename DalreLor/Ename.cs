/*
 * Holds a pair of ints, e0 and e1, read from native memory. Equality and hashing use both values,
 * so instances can be compared and used as dictionary keys. isNullOrEmpty treats a null argument,
 * or a zero in either half, as empty.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRAVATEC;


namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // Ename == acdbEntityObjectId
    //
    public partial class Ename : IDisposable
    {
        public int e0;

        public int e1;

        //
        public unsafe Ename(int* e0)
        {
            set(e0);
        }

        //
        public Ename()
        {
            e1 = 0;
            e0 = 0;
        }

        private void Finalize()
        {
        }

        //
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isNullOrEmpty(object e)
        {
            int result;
            if (e == null)
            {
                result = 1;
            }
            else if ((((Ename)e).e0 != 0 && ((Ename)e).e1 != 0))
            {
                result = 0;
            }
            else
            {
                // A zero in either half counts as empty, so (5, 0) and (0, 7) both return true.
                result = 1;
            }
            return (byte)result != 0;
        }

        //
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object e)
        {
            bool result;
            if (e == null)
            {
                result = false;
            }
            else if (e.GetType() != typeof(Ename))
            {
                result = false;
            }
            else
            {
                // Both halves must match, and the argument's type must be exactly Ename, so an
                // instance of a subclass never compares equal.
                result = (((object)((Ename)e).e0) != null && ((object)((Ename)e).e0).Equals(this.e0) && ((object)((Ename)e).e1) != null && ((object)((Ename)e).e1).Equals(e1));
            }
            return result;
        }

        //
        public override int GetHashCode()
        {
            int num = e0;
            int num2 = e1;
            // An Int32 hashes to its own value, so the hash is e1 XOR e0. For example, (5, 3)
            // gives 6, and a swapped pair such as (3, 5) hashes the same.
            return num2.GetHashCode() ^ num.GetHashCode();
        }

        //
        public unsafe Ename set(int* e0)
        {
            this.e0 = *e0;
            // Reads the int at e0 and the int 4 bytes after it, so the pointer must address at
            // least two consecutive ints.
            e1 = *(int*)((int)e0 + 4);
            return this;
        }

        //
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
        {
            if (!a)
            {
                Finalize();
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
