using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalreLor
{
    public partial class Main
    {
        //
        // entsel
        //
        // picks one object of the drawing: the stand-in host asks for its handle ("e0" or
        // "e0:e1") at its command line; false when nothing is entered
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool entsel(ref Ename e, String prompt)
        {
            AcadHost.Host host = AcadHost.Host.Current;
            if (host == null)
            {
                return false;
            }
            host.Output.Write(prompt + ": ");
            String line = host.ReadLine();
            if (String.IsNullOrEmpty(line))
            {
                return false;
            }
            String[] p = line.Trim().Split(':');
            int e0, e1 = 1;
            if (!int.TryParse(p[0], out e0) || (p.Length > 1 && !int.TryParse(p[1], out e1)))
            {
                return false;
            }
            e = new Ename { e0 = e0, e1 = e1 };
            return true;
        }

        //
        // objTxtString
        //
        // label text of generic object data: the parts of the text bits in TXTSEQU (else the
        // single bit TXTGEN) from their entries, joined by blanks
        public static String objTxtString(DataItem gen, String country)
        {
            if (gen == null)
            {
                return null;
            }
            int[] sequ = null;
            if (!gen.get("TXTSEQU", ref sequ))
            {
                int bit = 0;
                gen.get("TXTGEN", ref bit);
                sequ = new int[] { bit };
            }
            List<String> parts = new List<String>();
            foreach (int bit in sequ)
            {
                String key;
                if (!s_txtBitKeys.TryGetValue(bit, out key))
                {
                    continue;
                }
                // a number (NBR, LEN, ...) written as its text
                object v = null;
                String s = gen.get<object>(key, ref v) ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : null;
                if (!String.IsNullOrEmpty(s))
                {
                    parts.Add(key == "TYPE" ? bezGet(s, country) : s);
                }
            }
            return String.Join(" ", parts);
        }

        // entries of the generic data behind the text bits (TxtBit)
        static readonly Dictionary<int, String> s_txtBitKeys = new Dictionary<int, String>
        {
            { (int)TxtBit.TXT_NAME, "TYPE" }, { (int)TxtBit.TXT_MAT, "MAT" }, { (int)TxtBit.TXT_LENGTH, "LEN" },
            { (int)TxtBit.TXT_THICKNESS, "THICK" }, { (int)TxtBit.TXT_ISO, "CPOS" }, { (int)TxtBit.TXT_ORDER, "ORDER" },
            { (int)TxtBit.TXT_RADIUS, "NBR" }, { (int)TxtBit.TXT_LABEL, "LABEL" }, { (int)TxtBit.TXT_AREA, "AREA" },
            { (int)TxtBit.TXT_UNIT, "UNIT" }, { (int)TxtBit.TXT_PREFIX, "PREFIX" }, { (int)TxtBit.TXT_SUFFIX, "SUFFIX" },
            { (int)TxtBit.TXT_SURFACE, "SURFACE" }, { (int)TxtBit.TXT_COAT, "COAT" }, { (int)TxtBit.TXT_JOBPART, "JOBPART" },
            { (int)TxtBit.TXT_OFFER, "OFFER" }, { (int)TxtBit.TXT_VARIANT, "VARIANT" }, { (int)TxtBit.TXT_STANDARD, "STANDARD" }
        };
    }
}

namespace DalreLor
{
    public partial class DataItem
    {
        // copy of "other" (an empty item for null)
        unsafe public DataItem(DataItem other)
            : this(other == null || CplNative.NodeOf(other) == null ? NewDataItem((CCplDataItem*)allocate(64)) : CplNative.Wrap(CplNative.NodeOf(other).Copy()).m_pItem)
        {
        }
    }
}
