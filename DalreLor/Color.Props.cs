/*
 * Gives Color its text form, and reads and writes its kind and channels directly on the native
 * colour behind m_pColor.
 */
using System;
using System.Runtime.InteropServices;
namespace DalreLor
{
    // colour kind and channels
    public partial class Color
    {
        // the colour as text, as Main.colorTxt gives it (DimCssymDlg compares colours by it)
        public override String ToString()
        {
            return Main.colorTxt(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isByACI()
        {
            // Each kind test is answered by the native colour itself.
            return m_pColor->isByACI();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isByLayer()
        {
            return m_pColor->isByLayer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isByBlock()
        {
            return m_pColor->isByBlock();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isByColor()
        {
            return m_pColor->isByColor();
        }

        public unsafe Int16 ColorIndex
        {
            // Setting the index goes through setColor with the 16-bit index.
            get => m_pColor->colorIndex();
            set => m_pColor->setColor(value);
        }
        public unsafe Byte Red
        {
            get => m_pColor->red();
            // Each channel setter rebuilds the full RGB, reading the other two channels from the
            // native colour, so setting one channel keeps the others.
            set => m_pColor->setRGB(value, m_pColor->green(), m_pColor->blue());
        }
        public unsafe Byte Green
        {
            get => m_pColor->green();
            set => m_pColor->setRGB(m_pColor->red(), value, m_pColor->blue());
        }
        public unsafe Byte Blue
        {
            get => m_pColor->blue();
            set => m_pColor->setRGB(m_pColor->red(), m_pColor->green(), value);
        }
    }
}
