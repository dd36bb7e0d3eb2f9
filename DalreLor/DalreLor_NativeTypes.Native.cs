/*
 * Releases the native blocks of several wrappers by passing each pointer to CplNative.deallocate
 * and then clearing the field. It also builds the Matrix3d and DisplayItemInterface records
 * through CplNative.
 */
using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    // Native release and construction of the wrappers of DalreLor_NativeTypes.cs, Matrix3d.cs,
    // Point3dTol.cs and Dlg.cs: the engine blocks go back to the engine.
    public partial class Vertex3Array
    {
        private unsafe void _dispose()
        {
            CplNative.deallocate(m_pRegl);
            m_pRegl = null;
        }
    }

    public partial class Vertex3ArrayEx
    {
        private unsafe void _dispose()
        {
            CplNative.deallocate(m_pRegl);
            m_pRegl = null;
        }
    }

    public partial class HatchProp
    {
        private unsafe void __dtor()
        {
            if (m_pHatch != null)
            {
                // Two blocks are released: first the one at the offset within the hatch block,
                // then the hatch block itself. A null pointer releases nothing.
                CplNative.deallocate((byte*)m_pHatch + 4);
                CplNative.deallocate(m_pHatch);
            }
            m_pHatch = null;
        }
    }

    public partial class Point3dArray
    {
        private unsafe void _dispose()
        {
            CplNative.deallocate(m_pArr);
            m_pArr = null;
        }
    }

    public partial class DisplayItemInterface
    {
        /// <summary>
        /// Legt das native Element an bzw. uebertraegt die Felder in das native Element.
        /// </summary>
        private unsafe void setData()
        {
            if (pItem == null)
            {
                // A record is created only while pItem is null, so repeated calls keep the
                // existing block.
                pItem = (CCplDisplayItem*)CplNative.Ptr(new CplNative.Rec());
            }
        }

        private unsafe void _dispose()
        {
            CplNative.deallocate(pItem);
            pItem = null;
        }
    }

    public partial class GdxInterface
    {
        private unsafe void _dispose()
        {
            CplNative.deallocate(m_pGdx);
            m_pGdx = null;
        }
    }

    public partial class Matrix3d
    {
        public unsafe Matrix3d()
        {
            // The default constructor passes null as the source to NewMatrix3d, while the copy
            // constructor passes the block of "other".
            m_pMtx = CplNative.NewMatrix3d((CCplMatrix3d*)CplNative.allocate(16), null);
        }

        public unsafe Matrix3d(Matrix3d other)
        {
            m_pMtx = CplNative.NewMatrix3d((CCplMatrix3d*)CplNative.allocate(16), other.m_pMtx);
        }

        private unsafe void destroy()
        {
            CplNative.deallocate(m_pMtx);
            m_pMtx = null;
        }
    }

    public partial class Point3dTol
    {
        private unsafe void destroy()
        {
            CplNative.deallocate(_tol);
            _tol = null;
        }
    }
}
