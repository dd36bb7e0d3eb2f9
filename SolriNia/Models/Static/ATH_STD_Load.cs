/*
 * Holds one beam load as public fields, with a setter and a checked getter for each kind of load.
 * Each kind-specific setter stamps m_force_type with its Lastfall value. The matching getter
 * copies the values out only when that kind is stored; otherwise it returns false and leaves the
 * caller's variables untouched. The general setLoad and getLoad move all eight values whatever the
 * kind, and the copying setLoad chains the two to duplicate another load.
 */
namespace SolriNia.Models.Static
{
    public class ATH_STD_Load
    {
        public ATH_STD_Load()
        {
            // The name starts empty rather than null and the load type starts as Dauerlast. The
            // force kind, distances, forces and identifier keep their type defaults, so the
            // numbers start at 0.
            m_name = "";
            m_art_type = Lastart.Dauerlast;
        }
        public string m_name ;
        public Lastart m_art_type ;

        public Lastfall m_force_type;

        public double m_distance_from_the_left;
        public double m_Fy;
        public double m_Fz;

        public double m_length_of_distributed_load;
        public double m_length_of_trapez;

        public int m_identifier;

        public void getLoadName(ref string name)
        {
            name = m_name;
        }

        /// <summary>
        /// Reads every value of the source through its getLoad and writes them through the
        /// eight-value overload, so the source is not changed and this load's own m_identifier is
        /// kept, not copied.
        /// </summary>
        public void setLoad(ATH_STD_Load load)
        {
            string name = "";
            Lastfall force_type = Lastfall.Punktlast;
            double distance=0.0;
            double fy=0.0;
            double fz=0.0;
            double trapezlength=0.0;
            double length=0.0;
            Lastart type = Lastart.Dauerlast;

            load.getLoad(ref name, ref force_type, ref distance, ref fy, ref fz, ref type, ref length, ref trapezlength);
            setLoad(name, force_type, distance, fy, fz, type, length, trapezlength);
        }

        /// <summary>
        /// Stores any force kind as given, with no check that the distances or lengths fit it. This
        /// is the only setter here that can store VerteilteLast or Dreieckslast, both of which
        /// getDistributedLoad accepts.
        /// </summary>
        public void setLoad(string name, Lastfall force_type, double distance, double Fy, double Fz, Lastart type, double length, double trapezlength)
        {
            m_force_type = force_type;
            m_name = name;
            m_distance_from_the_left = distance;
            m_Fy = Fy;
            m_Fz = Fz;
            m_art_type = type;
            m_length_of_distributed_load = length;
            m_length_of_trapez = trapezlength;
        }

        public void getLoad(ref string name, ref Lastfall force_type, ref double distance, ref double Fy, ref double Fz, ref Lastart type, ref double length, ref double trapezlength)
        {
            force_type = m_force_type;
            name = m_name;
            distance = m_distance_from_the_left;
            Fy = m_Fy;
            Fz = m_Fz;
            type = m_art_type;
            length = m_length_of_distributed_load;
            trapezlength = m_length_of_trapez;
        }


        /// <summary>
        /// Marks the load as Punktlast and clears the trapezoid length, but
        /// m_length_of_distributed_load keeps whatever value it held before.
        /// </summary>
        public void setPointLoad(string name, double distance, double Fy, double Fz, Lastart type)
        {
            m_force_type = Lastfall.Punktlast;
            m_name = name;
            m_distance_from_the_left = distance;
            m_Fy = Fy;
            m_Fz = Fz;
            m_art_type = type;
            m_length_of_trapez = 0.0;
        }


        /// <summary>
        /// Stores the same values as setTrapezDistributedLoad and differs only in the kind,
        /// Asymmetrisch, which getDistributedLoad also accepts.
        /// </summary>
        public void setAssymetricDistributedLoad(string name, double distance, double length, double Fy, double Fz, Lastart type, double trapezlength)
        {
            m_force_type = Lastfall.Asymmetrisch;
            m_name = name;
            m_distance_from_the_left = distance;
            m_length_of_distributed_load = length;
            m_Fy = Fy;
            m_Fz = Fz;
            m_art_type = type;
            m_length_of_trapez = trapezlength;
        }


        public void setTrapezDistributedLoad(string name, double distance, double length, double Fy, double Fz, Lastart type, double trapezlength)
        {
            m_force_type = Lastfall.Trapezlast;
            m_name = name;
            m_distance_from_the_left = distance;
            m_length_of_distributed_load = length;
            m_Fy = Fy;
            m_Fz = Fz;
            m_art_type = type;
            m_length_of_trapez = trapezlength;
        }


        /// <summary>
        /// Like setPointLoad but stamps Biegemoment, so the values come back only through
        /// getMomentLoad or getLoad.
        /// </summary>
        public void setMomentLoad(string name, double distance, double Fy, double Fz, Lastart type)
        {
            m_force_type = Lastfall.Biegemoment;
            m_name = name;
            m_distance_from_the_left = distance;
            m_Fy = Fy;
            m_Fz = Fz;
            m_art_type = type;
            m_length_of_trapez = 0.0;
        }

        public Lastfall getForceType()
        {
            return m_force_type;
        }

        /// <summary>
        /// Returns false when another kind is stored, and then writes none of the ref arguments, so
        /// callers must seed them or check the result.
        /// </summary>
        public bool getPointLoad(ref string name, ref double  distance,ref double Fy,ref double Fz,ref Lastart type)
        {
            bool passed = true;
            if (m_force_type == Lastfall.Punktlast)
            {
                name = m_name;
                distance = m_distance_from_the_left;
                Fy = m_Fy;
                Fz = m_Fz;
                type = m_art_type;
            }
            else
            {
                passed = false;
            }

            return passed;
        }

        public bool getDistributedLoad(ref string name, ref double distance, ref double length, ref double Fy, ref double Fz, ref Lastart type, ref double trapezlength)
        {
            bool passed = true;
            // Four kinds count as distributed here; a load set by setPointLoad or setMomentLoad
            // fails this test and leaves the arguments unwritten.
            if (m_force_type == Lastfall.VerteilteLast || m_force_type == Lastfall.Dreieckslast || m_force_type == Lastfall.Trapezlast || m_force_type == Lastfall.Asymmetrisch)
            {
                name = m_name;
                distance = m_distance_from_the_left;
                length = m_length_of_distributed_load;
                Fy = m_Fy;
                Fz = m_Fz;
                type = m_art_type;
                trapezlength = m_length_of_trapez;
            }
            else
            {
                passed = false;
            }

            return passed;
        }

        /// <summary>
        /// Fills the arguments only for a Biegemoment load, with the same false-and-untouched rule
        /// as getPointLoad.
        /// </summary>
        public bool getMomentLoad(ref string name, ref double distance, ref double Fy, ref double Fz, ref Lastart type)
        {
            bool passed = true;
            if (m_force_type == Lastfall.Biegemoment)
            {
                name = m_name;
                distance = m_distance_from_the_left;
                Fy = m_Fy;
                Fz = m_Fz;
                type = m_art_type;
            }
            else
            {
                passed = false;
            }

            return passed;
        }

        public void setId(int id)
        {
            m_identifier = id;
        }

        public int getId()
        {
            return m_identifier;
        }

    }
}
