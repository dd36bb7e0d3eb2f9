/*
 * Collects the output of a beam calculation: one ATH_STD_Result_Feld per field, plus arrays of
 * support reactions. Fields are built through a current field: createField makes a new one, the
 * set methods write into it, and addField appends it to m_all_fields. The getResult methods then
 * reduce the stored fields to a single value each. setResult copies another result's reactions and
 * the scalar part of its fields into this one.
 */
using System;
using System.Collections.Generic;

namespace SolriNia.Models.Static
{
    /// <summary>
    /// Values for one field: section properties with their minimum counterparts, stress and
    /// displacement with their limits, forces, and sampled curves stored as coordinate and value
    /// arrays.
    /// </summary>
    public class ATH_STD_Result_Feld
    {

        public double m_minIx;
        public double m_minIy;

        public double m_minWx;
        public double m_minWy;

        public double m_Ix;
        public double m_Iy;
        public double m_Wx;
        public double m_Wy;


        public double m_minArea;
        public double m_Area;
        public double m_stress;
        public double m_stress_limit;
        public double m_disp;
        public double m_disp_limit;
        public double m_max_force;
        public double m_force;

        /// <summary>
        /// Each count equals the length of the arrays that follow it, because the set methods
        /// allocate them together.
        /// </summary>
        public int m_displacement_count;
        public double[] m_displacement_coor;
        public double[] m_displacement_values;


        public int m_force_count;
        public double[] m_force_coor;
        public double[] m_force_values;
        public double[] m_force_moments;

        public int m_stress_count;
        public double[] m_stress_coor;
        public double[] m_stress_values;
    }

    public class ATH_STD_Result
    {


        /// <summary>
        /// Fields are kept in the order addField is called; nothing in this class removes or clears
        /// them.
        /// </summary>
        public List<ATH_STD_Result_Feld> m_all_fields = new List<ATH_STD_Result_Feld>();

        /// <summary>
        /// Null until createField runs, so every set method that writes a field throws
        /// NullReferenceException if called before it.
        /// </summary>
        public ATH_STD_Result_Feld m_current_field;



        // reaction
        public int  m_supports;
        public double[] m_Fz_reaction;
        public double[] m_Moment_reaction;
        public double[] m_Distance_reaction;
        public string[] m_Name_reaction;

        public void createField()
        {
            m_current_field = new ATH_STD_Result_Feld();
        }

        /// <summary>
        /// Appends a reference, not a copy. Setters called afterwards still change the stored
        /// field, and calling this twice without createField stores the same object twice.
        /// </summary>
        public void addField()
        {
            m_all_fields.Add(m_current_field);
        }


        public void setMinArea(double l_area)
        {
            m_current_field.m_minArea = l_area;
        }

        public void setArea(double l_area)
        {
            m_current_field.m_Area = l_area;
        }

        public void setForce(double l_force)
        {
            m_current_field.m_max_force = l_force;
        }


        public void setMinSection(double Ix, double Iy, double Wx, double Wy)
        {
            m_current_field.m_minIx = Ix;
            m_current_field.m_minIy = Iy;
            m_current_field.m_minWx = Wx;
            m_current_field.m_minWy = Wy;
        }
        public void setSection(double Ix, double Iy, double Wx, double Wy)
        {

            m_current_field.m_Ix = Ix;
            m_current_field.m_Iy = Iy;
            m_current_field.m_Wx = Wx;
            m_current_field.m_Wy = Wy;
        }

        public void setDisp(double durchbiegung, double erlaubte_durchbiegung)
        {
            m_current_field.m_disp = durchbiegung;
            m_current_field.m_disp_limit = erlaubte_durchbiegung;
        }

        public void setStress(double stress, double stressLimit)
        {
            m_current_field.m_stress = stress;
            m_current_field.m_stress_limit = stressLimit;
        }

        /// <summary>
        /// Copies the first anzahl entries into new arrays. Both inputs need at least anzahl
        /// elements or IndexOutOfRangeException is thrown; anzahl 0 gives empty arrays, and a
        /// negative count throws OverflowException at allocation.
        /// </summary>
        public void setDisplacement(int anzahl, double[] l_coor, double[] l_displacement)
        {
            m_current_field.m_displacement_count = anzahl;
            m_current_field.m_displacement_coor = new double[anzahl];
            m_current_field.m_displacement_values = new double[anzahl];

            for (int i = 0; i < anzahl; i++)
            {
                m_current_field.m_displacement_coor[i] = l_coor[i];
                m_current_field.m_displacement_values[i] = l_displacement[i];
            }
        }

        /// <summary>
        /// Same copying rule as setDisplacement, with a third array for moments that must also hold
        /// anzahl elements.
        /// </summary>
        public void setForces(int anzahl, double[] l_coor, double[] l_force, double[] l_moments)
        {
            m_current_field.m_force_count = anzahl;
            m_current_field.m_force_coor = new double[anzahl];
            m_current_field.m_force_values = new double[anzahl];
            m_current_field.m_force_moments = new double[anzahl];
            for (int i = 0; i < anzahl; i++)
            {
                m_current_field.m_force_coor[i] = l_coor[i];
                m_current_field.m_force_values[i] = l_force[i];
                m_current_field.m_force_moments[i] = l_moments[i];
            }
        }


        public void setStress(int anzahl, double[] l_coor, double[] l_stress)
        {
            m_current_field.m_stress_count = anzahl;
            m_current_field.m_stress_coor = new double[anzahl];
            m_current_field.m_stress_values = new double[anzahl];

            for (int i = 0; i < anzahl; i++)
            {
                m_current_field.m_stress_coor[i] = l_coor[i];
                m_current_field.m_stress_values[i] = l_stress[i];
            }
        }

        /// <summary>
        /// Adds to this result rather than replacing it: existing fields stay, the copies are
        /// appended, and m_current_field is left on the last copy.
        /// </summary>
        public void setResult(ATH_STD_Result d_result)
        {
            m_supports = d_result.m_supports;
            // With zero supports the reaction arrays are not touched and keep whatever this object
            // held before.
            if (m_supports > 0)
            {
                m_Fz_reaction = new double[m_supports];
                m_Moment_reaction = new double[m_supports];
                m_Distance_reaction = new double[m_supports];
                m_Name_reaction = new string[m_supports];
                // CopyTo needs each source array to fit into the new arrays of length m_supports,
                // so a longer source array throws; this test only skips the copy when the Fz array
                // is empty.
                if (d_result.m_Fz_reaction.GetLength(0) > 0)
                {
                    d_result.m_Fz_reaction.CopyTo(m_Fz_reaction, 0);
                    d_result.m_Moment_reaction.CopyTo(m_Moment_reaction,0);
                    d_result.m_Distance_reaction.CopyTo(m_Distance_reaction,0);
                    d_result.m_Name_reaction.CopyTo(m_Name_reaction,0);
                }
            }

            // Only scalar values are copied; the sampled arrays and their counts stay unset in the
            // new fields.
            for (int i = 0; i < d_result.m_all_fields.Count; i++)
            {
                createField();
                m_current_field.m_minIx = d_result.m_all_fields[i].m_minIx;
                m_current_field.m_minIy = d_result.m_all_fields[i].m_minIy;
                m_current_field.m_minWx = d_result.m_all_fields[i].m_minWx;
                m_current_field.m_minWy = d_result.m_all_fields[i].m_minWy;

                m_current_field.m_Ix = d_result.m_all_fields[i].m_Ix;
                m_current_field.m_Iy = d_result.m_all_fields[i].m_Iy;
                m_current_field.m_Wx = d_result.m_all_fields[i].m_Wx;
                m_current_field.m_Wy = d_result.m_all_fields[i].m_Wy;

                m_current_field.m_stress = d_result.m_all_fields[i].m_stress;
                m_current_field.m_stress_limit = d_result.m_all_fields[i].m_stress_limit;

                m_current_field.m_disp = d_result.m_all_fields[i].m_disp;
                m_current_field.m_disp_limit = d_result.m_all_fields[i].m_disp_limit;

                m_current_field.m_Area = d_result.m_all_fields[i].m_Area;
                m_current_field.m_minArea = d_result.m_all_fields[i].m_minArea;

                m_current_field.m_max_force = d_result.m_all_fields[i].m_max_force;
                m_current_field.m_force = d_result.m_all_fields[i].m_force;


                addField();
            }
            
        }

        /// <summary>
        /// Seeds with the first field and keeps the largest stored minimum over all fields: values
        /// 2, 5 and 3 give 5. With no fields it returns 0.
        /// </summary>
        public void getResultIx(ref double Ix_min)
        {
            Ix_min = 0.0;
            if (m_all_fields.Count > 0)
            {
                Ix_min = m_all_fields[0].m_minIy;
                for (int i = 1; i < m_all_fields.Count; i++)
                {
                    double Ix = m_all_fields[i].m_minIy;
                    if (Ix > Ix_min)
                        Ix_min = Ix;
                }
            }
        }

        /// <summary>
        /// Same reduction as getResultIx, applied to m_minWx.
        /// </summary>
        public void getResultWx(ref double Wx_min)
        {
            Wx_min = 0.0;
            if (m_all_fields.Count > 0)
            {
                Wx_min = m_all_fields[0].m_minWx;
                for (int i = 1; i < m_all_fields.Count; i++)
                {
                    double Wx = m_all_fields[i].m_minWx;
                    if (Wx > Wx_min)
                        Wx_min = Wx;
                }
            }
        }

        /// <summary>
        /// Same reduction, applied to m_minArea.
        /// </summary>
        public void getResultArea(ref double Area_min)
        {
            Area_min = 0.0;
            if (m_all_fields.Count > 0)
            {
                Area_min = m_all_fields[0].m_minArea;
                for (int i = 1; i < m_all_fields.Count; i++)
                {
                    double Area = m_all_fields[i].m_minArea;
                    if (Area > Area_min)
                        Area_min = Area;
                }
            }
        }

        /// <summary>
        /// Starts from 0 instead of the first field, so the result is never negative: stresses -4
        /// and -1 give 0, and so do no fields at all.
        /// </summary>
        public void getResultSigma(ref double dstress_max)
        {
            dstress_max = 0.0;

            for (int i = 0; i < m_all_fields.Count; i++)
            {
                double sigma = m_all_fields[i].m_stress;
                if (sigma > dstress_max)
                    dstress_max = sigma;
            }
        }



        /// <summary>
        /// Replaces any earlier reaction arrays with new ones of length ianzahl; setReaction writes
        /// into these arrays, so it needs this call first.
        /// </summary>
        public void createReaction(int ianzahl)
        {
            m_supports = ianzahl;
            m_Fz_reaction = new double[ianzahl];
            m_Moment_reaction = new double[ianzahl];
            m_Distance_reaction = new double[ianzahl];
            m_Name_reaction = new string[ianzahl];
        }

        /// <summary>
        /// Rows at or past m_supports are silently ignored; a negative row is not checked and
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void setReaction(int irow, double fz, double moment, double distance, string name)
        {
            if (irow >= m_supports)
                return;
            m_Fz_reaction[irow] = fz;
            m_Moment_reaction[irow] = moment;
            m_Distance_reaction[irow] = distance;
            m_Name_reaction[irow] = name;
        }

    }
}
