/*
 * Converts a load case between ATH_STD_Statik and a DataItem tree under GEN, and the list of
 * output lines under GEN/OUTPUT. makeGenData flattens the case into paths such as GEN/MAT/E or
 * GEN/LOAD/2/FY, writing the indexed supports and loads after their counts. makeObject reads the
 * same paths back, but from an item that already is the GEN content, so its paths carry no GEN
 * prefix. The private set adds that prefix. The private get starts from a default that the read
 * may replace.
 */
using DalreLor;

namespace SolriNia.Models.Static
{
    /// <summary>
    /// Der Lastfall als "GEN"-Eintrag: so steht er unter "*STIK*" in der Konfiguration und im
    /// STIK-Objekt der Zeichnung. OUTPUT ist die Liste der Ausgabezeilen (Reihenfolge, 0 = aus).
    /// </summary>
    public partial class ATH_INT_Structool
    {
        /// <summary>Schreibt den Lastfall unter "GEN" in res (gen_head_nr: 0 alles, sonst ebenso).</summary>
        public void makeGenData(ATH_STD_Statik s, ref DataItem res, int gen_head_nr)
        {
            // A fresh item is made only when the caller passes none; otherwise the entries go into
            // the given item.
            if (res == null)
                res = new DataItem();
            set(res, s.m_euler, "EULER");
            set(res, s.m_laenge, "LENGTH");
            set(res, s.m_lastfall_label ?? "", "LABEL");
            set(res, s.m_country_gen ?? "", "COUNTRY");
            set(res, new object[] { s.m_material_sicherheit, s.m_dz_sicherheit, s.m_nz_sicherheit, s.m_euler_sicherheit, s.m_max_durchbiegung_balken, s.m_max_durchbiegung_konsole }, null);
            ATH_STD_Material m = s.m_material;
            set(res, m.m_name, "MAT", "NAME"); set(res, m.m_E, "MAT", "E"); set(res, m.m_fy, "MAT", "FY");
            set(res, m.m_poission, "MAT", "POISSON"); set(res, m.m_unit_weight, "MAT", "WEIGHT"); set(res, m.m_lambda0, "MAT", "LAMBDA0");
            // The rotation is stored as an int under CS/ROT and cast back to section_rotation by
            // makeObject.
            ATH_STD_CrossSection c = s.m_section;
            set(res, c.m_name, "CS", "NAME"); set(res, c.m_area, "CS", "AREA"); set(res, c.m_Ix, "CS", "IX"); set(res, c.m_Iy, "CS", "IY");
            set(res, c.m_Wx, "CS", "WX"); set(res, c.m_Wy, "CS", "WY"); set(res, (int)c.m_rotation, "CS", "ROT"); set(res, c.m_picIndex, "CS", "PIC");
            set(res, s.m_supports.Count, "SUPPORTS");
            // Each support is written under its list index as a string key, so the third support's
            // type lands at GEN/SUPPORT/2/TYPE. The SUPPORTS count written just before tells
            // makeObject how many indices to read.
            for (int i = 0; i < s.m_supports.Count; i++)
            {
                ATH_STD_Support sp = s.m_supports[i];
                set(res, sp.m_name, "SUPPORT", i.ToString(), "NAME");
                set(res, sp.m_distance_from_the_left, "SUPPORT", i.ToString(), "X");
                set(res, (int)sp.m_type, "SUPPORT", i.ToString(), "TYPE");
            }
            set(res, s.m_loads.Count, "LOADS");
            for (int i = 0; i < s.m_loads.Count; i++)
            {
                ATH_STD_Load l = s.m_loads[i];
                // The load kind and load art are stored as ints, so their enum order decides how
                // stored loads are read back.
                string k = i.ToString();
                set(res, l.m_name, "LOAD", k, "NAME"); set(res, (int)l.m_force_type, "LOAD", k, "KIND");
                set(res, l.m_distance_from_the_left, "LOAD", k, "X"); set(res, l.m_Fy, "LOAD", k, "FY"); set(res, l.m_Fz, "LOAD", k, "FZ");
                set(res, (int)l.m_art_type, "LOAD", k, "ART"); set(res, l.m_length_of_distributed_load, "LOAD", k, "LEN");
                set(res, l.m_length_of_trapez, "LOAD", k, "TRAPEZ"); set(res, l.getId(), "LOAD", k, "ID");
            }
        }

        /// <summary>
        /// These are the names of the six safety entries, in the order in which makeGenData passes
        /// the values and makeObject reads them. Reordering this list changes which stored value
        /// lands in which field.
        /// </summary>
        static readonly string[] kSafety = { "SAFE_MAT", "SAFE_DZ", "SAFE_NZ", "SAFE_EULER", "DISP_BEAM", "DISP_CANT" };

        static void set(DataItem res, object val, params string[] keys)
        {
            // makeGenData passes null keys together with an object[] of exactly six safety values.
            // Each value is written at GEN/<name> with the name taken from kSafety at the same
            // position.
            if (keys == null)
            {
                object[] vals = (object[])val;
                for (int i = 0; i < kSafety.Length; i++)
                    set(res, vals[i], kSafety[i]);
                return;
            }
            // For example, the keys MAT and E become the path GEN/MAT/E.
            object[] path = new object[keys.Length + 1];
            path[0] = "GEN";
            keys.CopyTo(path, 1);
            res.set(path, val);
        }

        static T get<T>(DataItem gen, T def, params object[] path)
        {
            // The value's type comes from def: a default of 0 reads an int and 0.0 reads a double.
            // So the defaults below also fix the stored types.
            T val = def;
            gen.get(path, ref val);
            return val;
        }

        /// <summary>Baut den Lastfall aus einem "GEN"-Eintrag (dem Inhalt unter "GEN").</summary>
        public void makeObject(DataItem gen, ref ATH_STD_Statik s)
        {
            if (s == null)
                s = new ATH_STD_Statik();
            // With no GEN content, the given or new object is returned as it is, keeping any
            // supports and loads it already has.
            if (gen == null)
                return;
            // Supports and loads are cleared first because the loops below append to the lists.
            s.remove();
            s.m_euler = get(gen, 0, "EULER");
            s.m_laenge = get(gen, 0.0, "LENGTH");
            s.m_lastfall_label = get(gen, "", "LABEL");
            s.m_country_gen = get(gen, "", "COUNTRY");
            // Safety and material entries fall back to the object's current values. The
            // cross-section keys below instead fall back to an empty name and zeros.
            s.m_material_sicherheit = get(gen, s.m_material_sicherheit, kSafety[0]);
            s.m_dz_sicherheit = get(gen, s.m_dz_sicherheit, kSafety[1]);
            s.m_nz_sicherheit = get(gen, s.m_nz_sicherheit, kSafety[2]);
            s.m_euler_sicherheit = get(gen, s.m_euler_sicherheit, kSafety[3]);
            s.m_max_durchbiegung_balken = get(gen, s.m_max_durchbiegung_balken, kSafety[4]);
            s.m_max_durchbiegung_konsole = get(gen, s.m_max_durchbiegung_konsole, kSafety[5]);
            ATH_STD_Material m = s.m_material;
            m.m_name = get(gen, m.m_name, "MAT", "NAME"); m.m_E = get(gen, m.m_E, "MAT", "E"); m.m_fy = get(gen, m.m_fy, "MAT", "FY");
            m.m_poission = get(gen, m.m_poission, "MAT", "POISSON"); m.m_unit_weight = get(gen, m.m_unit_weight, "MAT", "WEIGHT");
            m.m_lambda0 = get(gen, m.m_lambda0, "MAT", "LAMBDA0");
            s.m_section.setSelected(get(gen, "", "CS", "NAME"), get(gen, 0.0, "CS", "AREA"), get(gen, 0.0, "CS", "IX"), get(gen, 0.0, "CS", "IY"),
                get(gen, 0.0, "CS", "WX"), get(gen, 0.0, "CS", "WY"), (section_rotation)get(gen, 0, "CS", "ROT"), get(gen, 0, "CS", "PIC"));
            // A missing count reads as 0, which leaves the case without supports.
            int n = get(gen, 0, "SUPPORTS");
            for (int i = 0; i < n; i++)
                s.m_supports.Add(new ATH_STD_Support { m_name = get(gen, "", "SUPPORT", i.ToString(), "NAME"),
                    m_distance_from_the_left = get(gen, 0.0, "SUPPORT", i.ToString(), "X"), m_type = (support_type)get(gen, 0, "SUPPORT", i.ToString(), "TYPE") });
            n = get(gen, 0, "LOADS");
            for (int i = 0; i < n; i++)
            {
                string k = i.ToString();
                ATH_STD_Load l = new ATH_STD_Load();
                l.setLoad(get(gen, "", "LOAD", k, "NAME"), (Lastfall)get(gen, 0, "LOAD", k, "KIND"), get(gen, 0.0, "LOAD", k, "X"),
                    get(gen, 0.0, "LOAD", k, "FY"), get(gen, 0.0, "LOAD", k, "FZ"), (Lastart)get(gen, 0, "LOAD", k, "ART"),
                    get(gen, 0.0, "LOAD", k, "LEN"), get(gen, 0.0, "LOAD", k, "TRAPEZ"));
                // A stored ID is used when present; otherwise the load gets its one-based
                // position, so index 0 gets ID 1.
                l.setId(get(gen, i + 1, "LOAD", k, "ID"));
                s.m_loads.Add(l);
            }
        }

        /// <summary>Schreibt die ersten count Einträge der Ausgabeliste unter GEN/OUTPUT.</summary>
        public void makeGenOutputData(int[] list, int count, ref DataItem data)
        {
            // COUNT is written as given, while the loop stops at the shorter of count and list.
            // For example, count 5 with three entries writes COUNT 5 and entries 0 to 2.
            if (data == null)
                data = new DataItem();
            set(data, count, "OUTPUT", "COUNT");
            for (int i = 0; i < count && i < list.Length; i++)
                set(data, list[i], "OUTPUT", i.ToString());
        }

        /// <summary>
        /// Liest die Ausgabeliste aus einem "GEN"-Eintrag in list (höchstens list.Length Einträge)
        /// und ihre Länge in count; gibt die Zahl der gelesenen Einträge zurück, 0 ohne Liste.
        /// </summary>
        public int getGenOutputDataVorgaben(DataItem gen, ref int[] list, ref int count)
        {
            // A missing item or a count of 0 returns 0 and leaves list and count untouched.
            int n = gen == null ? 0 : get(gen, 0, "OUTPUT", "COUNT");
            if (n == 0)
                return 0;
            // A null list is sized to the stored count, while a given list caps the read. For
            // example, COUNT 5 into a 3-slot list reads 3 entries and sets count to 3.
            if (list == null)
                list = new int[n];
            n = System.Math.Min(n, list.Length);
            for (int i = 0; i < n; i++)
                list[i] = get(gen, 0, "OUTPUT", i.ToString());
            count = n;
            return n;
        }

        /// <summary>Wie getGenOutputDataVorgaben, aus dem Objektinhalt (mit "GEN").</summary>
        public int getGenOutputData(DataItem itm, ref int[] list, ref int count)
        {
            // Steps into the GEN entry so that the paths match those of getGenOutputDataVorgaben.
            return getGenOutputDataVorgaben(itm == null ? null : itm.get("GEN"), ref list, ref count);
        }
    }
}
