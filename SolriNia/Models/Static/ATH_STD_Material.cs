/*
 * Holds one material's modulus, Poisson ratio, yield value, unit weight and lambda0, with an
 * aluminium preset as the default. Values enter through set, which scales the modulus and the
 * yield value by the square of a unit factor, and leave through get unscaled.
 */
namespace SolriNia.Models.Static
{
    public class ATH_STD_Material
    {
        public string m_name ;
        public double m_E;
        public double m_unit_weight;
        public double m_fy;
        public double m_poission;
        public int m_identifier;
        public double m_lambda0;

        public ATH_STD_Material()
        {
            m_name = "Aluminium AlMg";
            m_E = 7e10;
            m_unit_weight = 2698.0;
            m_fy = 0.95e8;
            m_poission = 0.34;
            m_lambda0 = 104;
        }

        public void set(string name, double Emodul, double poisson, double fy, double unit_weigth, double unitfactor, double lambda0)
        {
            m_name = name;
            // Only the modulus and the yield value are scaled: Emodul 70000 with unitfactor 1000
            // gives 7e10, while unit weight, Poisson ratio and lambda0 are stored as passed.
            m_E = Emodul * unitfactor * unitfactor;
            m_poission = poisson;
            m_fy = fy * unitfactor * unitfactor;
            m_unit_weight = unit_weigth;
            m_lambda0 = lambda0;
        }

        public void get(ref string name, ref double Emodul, ref double poisson, ref double fy, ref double unit_weigth, ref double lambda0)
        {
            name = m_name;
            Emodul = m_E;
            poisson = m_poission;
            fy = m_fy;
            unit_weigth = m_unit_weight;
            lambda0 = m_lambda0;
        }

        public void set(ATH_STD_Material material)
        {
            string name = "";
            double emoduli = 0, poission = 0, fy = 0, unit_weigth = 0, lambda0 = 0;
            // A factor of 1 keeps the copied values from being scaled a second time; m_identifier
            // is not copied.
            double unit_factor = 1.0;
            material.get(ref name, ref emoduli, ref poission, ref fy, ref unit_weigth, ref lambda0);
            set(name, emoduli, poission, fy, unit_weigth, unit_factor, lambda0);
        }
 
    }
}
