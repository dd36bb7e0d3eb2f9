using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // DimensionStyle
    //
    // the variables of a dimension style of the drawing
    //
    public class DimensionStyle
    {
        private String m_name;

        public DimensionStyle(String name)
        {
            m_name = name;
        }

        public String name()
        {
            return m_name;
        }

        private object var(String v)
        {
            return Main.acadGetVar(v);
        }

        private Color color(String v)
        {
            Color c = new Color();
            c.setColorIndex(Convert.ToInt32(var(v) ?? 256));
            return c;
        }

        public double dimtxt() { return Convert.ToDouble(var("DIMTXT") ?? 2.5); }

        public double dimasz() { return Convert.ToDouble(var("DIMASZ") ?? 2.5); }

        public double dimgap() { return Convert.ToDouble(var("DIMGAP") ?? 0.625); }

        public double dimscale() { return Convert.ToDouble(var("DIMSCALE") ?? 1.0); }

        public String dimldrblk() { return Convert.ToString(var("DIMLDRBLK") ?? ""); }

        public String dimtxsty() { return Convert.ToString(var("DIMTXSTY") ?? "Standard"); }

        public int dimtfill() { return Convert.ToInt32(var("DIMTFILL") ?? 0); }

        public Color dimclrt() { return color("DIMCLRT"); }

        public Color dimclrd() { return color("DIMCLRD"); }

        public Color dimtfillclr() { return color("DIMTFILLCLR"); }
    }

    public partial class Main
    {
        //
        // acad_dimstyle_get
        //
        // dimension style "name" of the drawing (null if the drawing has none of that name)
        public static DimensionStyle acad_dimstyle_get(String name, [MarshalAs(UnmanagedType.U1)] bool overwrite)
        {
            // symbol names of the drawing are matched without regard to case, as the host does
            return Array.Exists(acad_dimstyles(), s => String.Equals(s, name, StringComparison.OrdinalIgnoreCase)) ? new DimensionStyle(name) : null;
        }
    }
}
