/*
 * MatProp and EdgeTab are plain field holders whose Dispose methods do no native work. MatMgr
 * wraps a native material manager allocated in its constructor. Like the other wrappers, MatMgr
 * frees that object through FreeNative from both Dispose and the finalizer.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace DalreLor
{
    /// <summary>
    /// The PropMode fields sit beside the data fields they are named after. The numeric formatting
    /// fields start at zero and the reference fields at null.
    /// </summary>
    public class MatProp : IDisposable
    {
        public PropMode is_phys;
        public PropMode is_edge;
        public PropMode is_hatch;
        public PropMode is_lay;
        public PropMode is_omega;
        public PropMode is_form;
        public string name = null;
        public string top = null;
        public string label = null;
        public string[] edge = null;
        public string[] bot = null;
        public double[] omega = null;
        /// <summary>
        /// Set to a fresh empty DataItem by the constructor, so it is non-null after construction
        /// unless reassigned.
        /// </summary>
        public DataItem phys;

        public int dec = 0;
        public int adec = 0;
        public int dimzin = 0;
        public int dimazin = 0;
        public double rnd = 0;
        public double arnd = 0;
        public MatProp()
        {
            this.phys = new DataItem();
        }

        /// <summary>
        /// Does nothing, so Dispose releases nothing, including the DataItem held in phys.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class EdgeTab : IDisposable
    {
        public double radius;
        public double qbd;
        public lUnit unit;
        public string name = null;
        public string label = null;
        public string vers = null;
        public string ang_mode = null;
        /// <summary>
        /// A jagged array, so each inner row can have its own length.
        /// </summary>
        public double[][] edge = null;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public partial class MatMgr : IDisposable
    {
        private unsafe BRAVATEC.CMatMgr* m_pMgr;

        public unsafe MatMgr()
        {
            m_pMgr = BRAVATEC.CMatMgr.New();
        }

        /// <summary>
        /// The explicit (string) cast on null selects the overload whose second parameter is a
        /// string.
        /// </summary>
        public DataItem matTxt(string[] res)
        {
            return matTxt(res, (string)null);
        }

        ~MatMgr()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches call FreeNative, so the native manager is freed whether disposal is
        /// explicit or comes from the finalizer.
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
