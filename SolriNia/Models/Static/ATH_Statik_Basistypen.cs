using DalreLor;

namespace SolriNia.Models.Static
{
    /// <summary>
    /// Die Grundtypen eines Lastfalls (Favoriten, Neu): 1 eingespannter Träger mit Einzellast,
    /// 2 eingespannter Träger mit Streckenlast, 14 Knickstab (beidseitig gelenkig, Druckkraft oben).
    /// Längen in mm (wie StatikDlg sie gibt), Kräfte in N; Querschnitt und Material sind die Vorgaben.
    /// </summary>
    public class ATH_Statik_Basistypen
    {
        int m_unit;

        public static void GetStikTypeText(int type, ref string text)
        {
            switch (type)
            {
                case 1: text = Main.msgGet("ATH_FS_STATIK_001", "Eingespannter Träger mit Einzellast"); break;
                case 2: text = Main.msgGet("ATH_FS_STATIK_002", "Eingespannter Träger mit Strecklast"); break;
                case 14: text = Main.msgGet("ATH_FS_STATIK_150", "Knickung"); break;
            }
        }

        /// <summary>Darstellung des Dialogs (0 metrisch, sonst imperial); die Typen bleiben in mm.</summary>
        public void setDefaultUnit(int unit)
        {
            m_unit = unit;
        }

        /// <summary>Setzt statik auf den Grundtyp type mit dem Namen label; false für einen unbekannten Typ.</summary>
        public bool createTyp(int type, string label, ref ATH_STD_Statik statik)
        {
            if (type != 1 && type != 2 && type != 14)
                return false;
            ATH_STD_Statik s = new ATH_STD_Statik();
            s.m_lastfall_label = label;
            s.m_laenge = type == 14 ? 3000.0 : 2000.0;
            s.m_euler = type == 14 ? 1 : 0;
            s.m_supports.Add(new ATH_STD_Support { m_name = "A", m_distance_from_the_left = 0.0, m_type = type == 14 ? support_type.gelenkig : support_type.fest });
            if (type == 14)
                s.m_supports.Add(new ATH_STD_Support { m_name = "B", m_distance_from_the_left = s.m_laenge, m_type = support_type.gelenkig });
            ATH_STD_Load l = new ATH_STD_Load();
            if (type == 2)
                l.setLoad("q1", Lastfall.VerteilteLast, 0.0, 0.0, 1000.0, Lastart.Dauerlast, s.m_laenge, 0.0);
            else
                l.setPointLoad("F1", s.m_laenge, 0.0, 1000.0, Lastart.Dauerlast);
            l.setId(1);
            s.m_loads.Add(l);
            if (statik == null)
                statik = new ATH_STD_Statik();
            statik.set(s);
            return true;
        }
    }
}
