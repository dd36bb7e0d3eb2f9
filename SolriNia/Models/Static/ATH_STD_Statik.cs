/*
 * Holds a load case as the dialog edits it: ATH_STD_Statik owns the beam length, supports, loads,
 * section, material and safety factors. Its modify and get methods take the dialog's row and field
 * numbers. Load rows count within a dialog group and are mapped to an index in the single m_loads
 * list by findIndex. New supports and loads go to the front of their lists, so they become row 0.
 * set copies a case into new support, load, section and material objects; ATH_INT_Structool works
 * on such a copy and runs only when isStable is true.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace SolriNia.Models.Static
{
    /// <summary>Lastart: 1 im Lastspalten-Wert der Dialogtabellen ist Dauerlast, 0 Nutzlast.</summary>
    public enum Lastart { Nutzlast = 0, Dauerlast = 1 }

    /// <summary>
    /// The numeric values are stored as KIND in the GEN data, so reordering the members changes how
    /// stored loads are read back.
    /// </summary>
    public enum Lastfall { Punktlast, VerteilteLast, Dreieckslast, Trapezlast, Asymmetrisch, Biegemoment }

    /// <summary>fest: eingespannt (Weg und Drehung gehalten), gelenkig: nur der Weg gehalten.</summary>
    public enum support_type { gelenkig = 0, gelenk = gelenkig, fest = 1 }

    /// <summary>
    /// Stored as an int under CS/ROT.
    /// </summary>
    public enum section_rotation { rotation_0, rotation_90 }

    /// <summary>Auflager: Name, Abstand vom linken Trägerende, Typ.</summary>
    public class ATH_STD_Support
    {
        public string m_name = "";
        public double m_distance_from_the_left;
        public support_type m_type = support_type.gelenkig;

        public void get(ref string name, ref double distance, ref support_type type)
        {
            name = m_name;
            distance = m_distance_from_the_left;
            type = m_type;
        }
    }

    /// <summary>Träger: nur seine Länge.</summary>
    public class ATH_STD_Beam
    {
        public double m_length;

        public double get()
        {
            return m_length;
        }
    }

    /// <summary>
    /// Querschnitt: Werte in m, m², m⁴, m³ (die Reihenfolge von setSelected und get). Wie das
    /// Material beginnt er mit Vorgabewerten: Rechteckrohr 100x50x4.
    /// </summary>
    public class ATH_STD_CrossSection
    {
        public string m_name = "RR 100x50x4";
        public double m_area = 1.136e-3, m_Ix = 1.4e-6, m_Iy = 1.4e-6, m_Wx = 2.8e-5, m_Wy = 2.8e-5;
        public section_rotation m_rotation = section_rotation.rotation_0;
        public int m_picIndex;

        public void setSelected(string name, double area, double Ix, double Iy, double Wx, double Wy, section_rotation rotation, int picIndex)
        {
            m_name = name;
            m_area = area;
            m_Ix = Ix;
            m_Iy = Iy;
            m_Wx = Wx;
            m_Wy = Wy;
            m_rotation = rotation;
            m_picIndex = picIndex;
        }

        public void get(ref string name, ref double area, ref double Ix, ref double Iy, ref double Wx, ref double Wy, ref section_rotation rotation, ref int picIndex)
        {
            name = m_name;
            area = m_area;
            Ix = m_Ix;
            Iy = m_Iy;
            Wx = m_Wx;
            Wy = m_Wy;
            rotation = m_rotation;
            picIndex = m_picIndex;
        }
    }

    /// <summary>
    /// Ein Lastfall: Träger (m_laenge), Auflager, Lasten, Querschnitt, Material und die
    /// Sicherheitsbeiwerte. m_euler 0 ist der Biegeträger, 1 der Knickstab.
    /// Die Dialogtabellen zählen die Lasten je Gruppe: 0 Punktlasten, 1 asymmetrische
    /// (Tabelle "Verteilte"), 2 die übrigen Streckenlasten (Tabelle "Trapezlasten").
    /// </summary>
    public class ATH_STD_Statik
    {
        public int m_euler;
        public double m_laenge;
        public string m_lastfall_label = "";
        public string m_country_gen = "";
        public string m_country1_gen = "";
        /// <summary>
        /// Partial safety factors: γM divides fy, the permanent (dz) and variable (nz) factors
        /// multiply loads, and the Euler factor divides the critical load.
        /// </summary>
        public double m_material_sicherheit = 1.1;
        public double m_dz_sicherheit = 1.35;
        public double m_nz_sicherheit = 1.5;
        public double m_euler_sicherheit = 2.5;
        /// <summary>
        /// Deflection limits are divisors of the span: a span of L allows L/300 and a cantilever
        /// L/150.
        /// </summary>
        public double m_max_durchbiegung_balken = 300.0;
        public double m_max_durchbiegung_konsole = 150.0;
        public ATH_STD_Material m_material = new ATH_STD_Material();
        public ATH_STD_CrossSection m_section = new ATH_STD_CrossSection();
        public List<ATH_STD_Support> m_supports = new List<ATH_STD_Support>();
        public List<ATH_STD_Load> m_loads = new List<ATH_STD_Load>();

        public void set(ATH_STD_Statik s)
        {
            // Because set copies into new objects, the calculation can convert the copy to metres
            // without touching the source. Load IDs are carried over.
            m_euler = s.m_euler;
            m_laenge = s.m_laenge;
            m_lastfall_label = s.m_lastfall_label;
            m_country_gen = s.m_country_gen;
            m_country1_gen = s.m_country1_gen;
            m_material_sicherheit = s.m_material_sicherheit;
            m_dz_sicherheit = s.m_dz_sicherheit;
            m_nz_sicherheit = s.m_nz_sicherheit;
            m_euler_sicherheit = s.m_euler_sicherheit;
            m_max_durchbiegung_balken = s.m_max_durchbiegung_balken;
            m_max_durchbiegung_konsole = s.m_max_durchbiegung_konsole;
            m_material = new ATH_STD_Material();
            m_material.set(s.m_material);
            setCrossSection(s.m_section);
            // Clears this object's lists before they are refilled from s.
            remove();
            foreach (ATH_STD_Support sup in s.m_supports)
                m_supports.Add(new ATH_STD_Support { m_name = sup.m_name, m_distance_from_the_left = sup.m_distance_from_the_left, m_type = sup.m_type });
            foreach (ATH_STD_Load l in s.m_loads)
            {
                ATH_STD_Load c = new ATH_STD_Load();
                c.setLoad(l);
                c.setId(l.getId());
                m_loads.Add(c);
            }
        }

        /// <summary>Entfernt alle Auflager und Lasten.</summary>
        public void remove()
        {
            m_supports.Clear();
            m_loads.Clear();
        }

        public int getSupport() { return m_supports.Count; }
        /// <summary>
        /// Returns the live support rather than a copy, so changes to it go straight into the case.
        /// </summary>
        public void getSupport(int i, ref ATH_STD_Support support) { support = m_supports[i]; }

        /// <summary>Neues gelenkiges Auflager am rechten Trägerende, vorne in der Liste.</summary>
        public void addSupport()
        {
            // The name uses the new count: with two supports present, the new one is A3. It starts
            // hinged (gelenkig), by the field default.
            m_supports.Insert(0, new ATH_STD_Support { m_name = "A" + (m_supports.Count + 1), m_distance_from_the_left = m_laenge });
        }

        /// <summary>field 1: Abstand, 4: Typ (1 eingespannt, sonst gelenkig).</summary>
        public void modifySupport(double value, int field, int row)
        {
            // Rows outside the list and fields other than 1 and 4 are ignored.
            if (row < 0 || row >= m_supports.Count)
                return;
            if (field == 1)
                m_supports[row].m_distance_from_the_left = value;
            else if (field == 4)
                m_supports[row].m_type = value == 1 ? support_type.fest : support_type.gelenkig;
        }

        public void removeSupportByIndex(int index)
        {
            if (index >= 0 && index < m_supports.Count)
                m_supports.RemoveAt(index);
        }

        public void modifySupportName(string name, int field, int row)
        {
            if (row >= 0 && row < m_supports.Count)
                m_supports[row].m_name = name;
        }

        public int getLoad() { return m_loads.Count; }
        /// <summary>
        /// Returns the live load rather than a copy.
        /// </summary>
        public void getLoad(int i, ref ATH_STD_Load load) { load = m_loads[i]; }

        static int group(Lastfall f)
        {
            // Group 2 collects every remaining kind, Biegemoment included.
            return f == Lastfall.Punktlast ? 0 : f == Lastfall.Asymmetrisch ? 1 : 2;
        }

        /// <summary>Index in der ganzen Lastliste der row-ten Last der Gruppe; -1 wenn es sie nicht gibt.</summary>
        int findIndex(int row, int grp)
        {
            // row counts down on each match in the group. For example, with loads [Punkt, Trapez,
            // Punkt], row 1 of group 0 skips index 0 and returns 2.
            for (int i = 0; i < m_loads.Count; i++)
                if (group(m_loads[i].getForceType()) == grp && row-- == 0)
                    return i;
            return -1;
        }

        public int findPointindex(int row) { return findIndex(row, 0); }
        public int findDistributedindex(int row) { return findIndex(row, 1); }
        public int findTrapezindex(int row) { return findIndex(row, 2); }

        void addLoad(ATH_STD_Load load)
        {
            // The ID is the count before inserting plus one, so the third load gets 3. Inserting
            // at the front makes the new load row 0 of its group.
            load.setId(m_loads.Count + 1);
            m_loads.Insert(0, load);
        }

        /// <summary>Neue Last vorne in der Liste: Punktlast 1 kN in Trägermitte.</summary>
        public void addPointLoad()
        {
            ATH_STD_Load l = new ATH_STD_Load();
            l.setPointLoad("F" + (m_loads.Count + 1), m_laenge / 2.0, 0.0, 1000.0, Lastart.Dauerlast);
            addLoad(l);
        }

        /// <summary>Asymmetrische Streckenlast über den ganzen Träger, Anfangs- und Endwert 1 kN/m.</summary>
        public void addDistributedLoad()
        {
            ATH_STD_Load l = new ATH_STD_Load();
            l.setAssymetricDistributedLoad("q" + (m_loads.Count + 1), 0.0, m_laenge, 0.0, 1000.0, Lastart.Dauerlast, 1000.0);
            addLoad(l);
        }

        public void addTrapezLoad()
        {
            ATH_STD_Load l = new ATH_STD_Load();
            // Trapezoid over the whole beam at 1000 with ramps of L/4 at each end, leaving a
            // plateau of L/2.
            l.setTrapezDistributedLoad("q" + (m_loads.Count + 1), 0.0, m_laenge, 0.0, 1000.0, Lastart.Dauerlast, m_laenge / 4.0);
            addLoad(l);
        }

        public void removeLoadByIndex(int index)
        {
            // Takes the index in the whole list, as returned by findPointindex and its siblings,
            // not a group row.
            if (index >= 0 && index < m_loads.Count)
                m_loads.RemoveAt(index);
        }

        public void modifyLoadName(string name, int row, int grp)
        {
            int i = findIndex(row, grp);
            if (i >= 0)
                m_loads[i].m_name = name;
        }

        /// <summary>
        /// field 0: Anfang, 1: Länge, 2: Lastwert, 3: Trapezlänge, 4: Lastart (1 Dauerlast),
        /// 6: Endwert der asymmetrischen Last. Anfang und Länge werden so gekürzt, dass die Last
        /// auf dem Träger bleibt, die Trapezlänge auf die halbe Länge. false: keine solche Last.
        /// </summary>
        public bool modifyLoad2(double value, int field, int row, int grp)
        {
            int i = findIndex(row, grp);
            if (i < 0)
                return false;
            ATH_STD_Load l = m_loads[i];
            // Fields 3 and 6 share m_length_of_trapez, which holds a trapezoid's ramp length or an
            // asymmetric load's end value.
            switch (field)
            {
                case 0: l.m_distance_from_the_left = value; break;
                case 1: l.m_length_of_distributed_load = value; break;
                case 2: l.m_Fz = value; break;
                case 3:
                case 6: l.m_length_of_trapez = value; break;
                case 4: l.m_art_type = value == 1 ? Lastart.Dauerlast : Lastart.Nutzlast; break;
                default: return false;
            }
            // Point loads and moments keep their values unchecked, while line loads are cut to end
            // at the beam end. For example, with beam 4, start 3 and length 2, the length becomes
            // 1.
            if (l.m_force_type != Lastfall.Punktlast && l.m_force_type != Lastfall.Biegemoment)
            {
                if (l.m_distance_from_the_left + l.m_length_of_distributed_load > m_laenge)
                    l.m_length_of_distributed_load = System.Math.Max(0.0, m_laenge - l.m_distance_from_the_left);
                // Applies to Trapezlast only, so an asymmetric end value is untouched. The two
                // ramps may at most meet in the middle, matching lineLoad's min(t, len − t); for
                // example, length 1 with ramp 0.8 gives ramp 0.5.
                if (l.m_force_type == Lastfall.Trapezlast && 2 * l.m_length_of_trapez > l.m_length_of_distributed_load)
                    l.m_length_of_trapez = l.m_length_of_distributed_load / 2.0;
            }
            return true;
        }

        /// <summary>Liest ein Feld wie modifyLoad2; 3 ist die Trapezlänge bzw. der Endwert.</summary>
        public void getLoad2(ref double value, int field, int row, int grp)
        {
            // An unknown row or field leaves value as the caller passed it.
            int i = findIndex(row, grp);
            if (i < 0)
                return;
            ATH_STD_Load l = m_loads[i];
            switch (field)
            {
                case 0: value = l.m_distance_from_the_left; break;
                case 1: value = l.m_length_of_distributed_load; break;
                case 2: value = l.m_Fz; break;
                case 3:
                case 6: value = l.m_length_of_trapez; break;
                case 4: value = l.m_art_type == Lastart.Dauerlast ? 1 : 0; break;
            }
        }

        public void getBeam(ref ATH_STD_Beam beam)
        {
            beam = new ATH_STD_Beam { m_length = m_laenge };
        }

        /// <summary>Neue Trägerlänge; Auflager und Lasten jenseits davon rücken an das Ende.</summary>
        public void modifyBeam(double length, int field, int row)
        {
            // For example, shortening the beam to 3 moves a support at 4 to 3 and cuts a load
            // starting at 2 with length 2 down to length 1.
            m_laenge = length;
            foreach (ATH_STD_Support s in m_supports)
                s.m_distance_from_the_left = System.Math.Min(s.m_distance_from_the_left, length);
            foreach (ATH_STD_Load l in m_loads)
            {
                l.m_distance_from_the_left = System.Math.Min(l.m_distance_from_the_left, length);
                l.m_length_of_distributed_load = System.Math.Min(l.m_length_of_distributed_load, length - l.m_distance_from_the_left);
            }
        }

        public void getCrossSection(ref ATH_STD_CrossSection cs)
        {
            // Returns a copy, so edits to cs reach the case only when passed back through
            // setCrossSection.
            cs = new ATH_STD_CrossSection();
            cs.setSelected(m_section.m_name, m_section.m_area, m_section.m_Ix, m_section.m_Iy, m_section.m_Wx, m_section.m_Wy, m_section.m_rotation, m_section.m_picIndex);
        }

        public void setCrossSection(ATH_STD_CrossSection cs)
        {
            m_section = new ATH_STD_CrossSection();
            m_section.setSelected(cs.m_name, cs.m_area, cs.m_Ix, cs.m_Iy, cs.m_Wx, cs.m_Wy, cs.m_rotation, cs.m_picIndex);
        }

        public void getMaterial(ref ATH_STD_Material mat)
        {
            // Returns a copy, so edits to mat reach the case only when passed back through
            // setMaterial.
            mat = new ATH_STD_Material();
            mat.set(m_material);
        }

        public void setMaterial(ATH_STD_Material mat)
        {
            m_material = new ATH_STD_Material();
            m_material.set(mat);
        }

        /// <summary>field 11: lambda0 (die übrigen Werte kommen über setMaterial).</summary>
        public void modifyMaterial(double value, int field, int row)
        {
            // Any field other than 11 is ignored.
            if (field == 11)
                m_material.m_lambda0 = value;
        }

        /// <summary>
        /// Kinematisch bestimmt: ein eingespanntes Auflager oder zwei an verschiedenen Stellen;
        /// der Knickstab braucht zwei Auflager.
        /// </summary>
        public bool isStable()
        {
            // A case without length or without any support is never stable.
            if (m_laenge <= 0.0 || m_supports.Count < 1)
                return false;
            if (m_euler == 1)
                return m_supports.Count == 2 || m_supports.Exists(s => s.m_type == support_type.fest);
            if (m_supports.Exists(s => s.m_type == support_type.fest))
                return true;
            // With hinged supports only, two of them must sit more than 1e-9 apart. For example,
            // two hinges both at 0 give false.
            return m_supports.Exists(s => System.Math.Abs(s.m_distance_from_the_left - m_supports[0].m_distance_from_the_left) > 1e-9);
        }

        /// <summary>Größter Lastwert (Betrag), auch der Endwert asymmetrischer Lasten.</summary>
        public double getMaximumFz()
        {
            // Starts at 0, so an empty load list gives 0.
            double max = 0.0;
            foreach (ATH_STD_Load l in m_loads)
            {
                max = System.Math.Max(max, System.Math.Abs(l.m_Fz));
                if (l.m_force_type == Lastfall.Asymmetrisch)
                    max = System.Math.Max(max, System.Math.Abs(l.m_length_of_trapez));
            }
            return max;
        }

        /// <summary>Längen stehen im Modell wie in den Tabellen in m.</summary>
        public double umrechnen(double value)
        {
            return value;
        }

        /// <summary>Schreibt den Lastfall als statik.xml in den Temp-Ordner.</summary>
        public void saveXMLStatik()
        {
            // Attributes hold the raw model values, and each call replaces the previous
            // statik.xml.
            XElement root = new XElement("STATIK", new XAttribute("label", m_lastfall_label ?? ""),
                new XAttribute("euler", m_euler), new XAttribute("length", m_laenge));
            foreach (ATH_STD_Support s in m_supports)
                root.Add(new XElement("SUPPORT", new XAttribute("name", s.m_name), new XAttribute("x", s.m_distance_from_the_left), new XAttribute("type", s.m_type)));
            foreach (ATH_STD_Load l in m_loads)
                root.Add(new XElement("LOAD", new XAttribute("name", l.m_name), new XAttribute("kind", l.m_force_type),
                    new XAttribute("x", l.m_distance_from_the_left), new XAttribute("length", l.m_length_of_distributed_load),
                    new XAttribute("fz", l.m_Fz), new XAttribute("trapez", l.m_length_of_trapez), new XAttribute("art", l.m_art_type)));
            root.Save(Path.Combine(Path.GetTempPath(), "statik.xml"));
        }
    }

    /// <summary>Bild und Text eines Systembilds (Eintrag der Typenauswahl).</summary>
    public class ATH_ST_ImageText
    {
        public System.Drawing.Image m_image;
        public string m_text;
        public System.Drawing.Font m_font;

        public ATH_ST_ImageText(System.Drawing.Image image, string text, System.Drawing.Font font)
        {
            m_image = image;
            m_text = text;
            m_font = font;
        }
    }
}
