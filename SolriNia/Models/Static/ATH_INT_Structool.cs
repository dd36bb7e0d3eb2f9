/*
 * compute copies the load case into m_statik, converts the copy's lengths to metres and checks
 * stability and bending stiffness. It then branches to either the buckling check or the beam
 * analysis, and each fills m_result field by field. The beam analysis builds a node grid and
 * assembles beam-element stiffness and load vectors. It solves them once unfactored and once
 * factored, then derives reactions, shear, moment, deflection and stress per span or cantilever.
 * getResult builds a new result from m_result together with each field's curves, so it reflects
 * the most recent compute.
 */
using System;
using System.Collections.Generic;
using DalreLor;

namespace SolriNia.Models.Static
{
    /// <summary>
    /// Rechnet einen Lastfall (Einfeld-, Durchlaufträger, Kragarm) nach dem Weggrößenverfahren mit
    /// Balkenelementen: Auflagerkräfte, Querkraft, Moment, Durchbiegung und Spannung je Feld
    /// (Abschnitt zwischen zwei Auflagern oder Kragarm), beim Knickstab die Eulerlast. Lasten
    /// wirken nach unten positiv, Auflagerkräfte nach oben. Liest und schreibt den Lastfall als
    /// "GEN"-Eintrag eines DataItem. Längen (Träger, Auflager, Lastorte, Lastlängen) in mm, wie
    /// StatikDlg sie gibt; gerechnet wird in m (E in N/m², I in m⁴, Streckenlasten in N/m), die
    /// Durchbiegungen und ihre Grenzwerte sind in m, die Orte der Ergebnisse wieder in mm.
    /// </summary>
    public partial class ATH_INT_Structool
    {
        /// <summary>
        /// This is a working copy of the last case passed to compute. inMeter converts this copy,
        /// so the caller's object keeps its millimetre values.
        /// </summary>
        ATH_STD_Statik m_statik = new ATH_STD_Statik();
        ATH_STD_Result m_result = new ATH_STD_Result();
        /// <summary>
        /// A uniform grid of 40 segments (41 nodes) is laid over the beam in addition to the
        /// support and load nodes.
        /// </summary>
        const int kSamples = 40;
        const double kMm = 1000.0;

        public void setStatik(ATH_STD_Statik statik) { m_statik.set(statik); }

        /// <summary>
        /// The result is rebuilt on every call, and copyCurves then fills in the per-field curves
        /// of the copy.
        /// </summary>
        public void getResult(ref ATH_STD_Result result) { result = new ATH_STD_Result(); result.setResult(m_result); copyCurves(result); }

        void copyCurves(ATH_STD_Result to)
        {
            for (int i = 0; i < m_result.m_all_fields.Count; i++)
            {
                ATH_STD_Result_Feld f = m_result.m_all_fields[i];
                // The target's current field is pointed at the matching index before the three set
                // calls.
                to.m_current_field = to.m_all_fields[i];
                to.setDisplacement(f.m_displacement_count, f.m_displacement_coor, f.m_displacement_values);
                to.setForces(f.m_force_count, f.m_force_coor, f.m_force_values, f.m_force_moments);
                to.setStress(f.m_stress_count, f.m_stress_coor, f.m_stress_values);
            }
        }

        /// <summary>Last q(x) einer Streckenlast an der Stelle x (0 außerhalb).</summary>
        static double lineLoad(ATH_STD_Load l, double x)
        {
            // t is the distance from the load start. Outside [0, len], or with a non-positive
            // length, the load is zero. Point loads and moments also end up at the final return 0.
            double a = l.m_distance_from_the_left, len = l.m_length_of_distributed_load, t = x - a;
            if (len <= 0 || t < 0 || t > len)
                return 0.0;
            switch (l.m_force_type)
            {
                case Lastfall.VerteilteLast: return l.m_Fz;
                // The triangle peaks at mid-length: with len 2 and t 0.5, |2·0.5/2 − 1| = 0.5, so
                // q = 0.5·Fz.
                case Lastfall.Dreieckslast: return l.m_Fz * (1.0 - Math.Abs(2.0 * t / len - 1.0));
                // The load runs linearly from Fz at the start to the end value kept in
                // m_length_of_trapez. For example, Fz 1000 and end value 3000 give 2000 at t =
                // len/2.
                case Lastfall.Asymmetrisch: return l.m_Fz + (l.m_length_of_trapez - l.m_Fz) * t / len;
                case Lastfall.Trapezlast:
                    double r = l.m_length_of_trapez;
                    if (r <= 0) return l.m_Fz;
                    // The load ramps up over r at both ends with a plateau of Fz between. For
                    // example, with len 4 and r 1, t 0.5 gives min(0.5, 3.5)/1 = 0.5, so q =
                    // 0.5·Fz.
                    return l.m_Fz * Math.Min(1.0, Math.Min(t, len - t) / r);
            }
            return 0.0;
        }

        /// <summary>
        /// Berechnet den Lastfall; false, wenn er nicht stabil gelagert ist oder Querschnitt bzw.
        /// Material fehlen. Das Ergebnis (mit den Grenzwerten, an denen der Dialog die Auslastung
        /// zeigt) holt getResult.
        /// </summary>
        public bool compute(ATH_STD_Statik statik)
        {
            setStatik(statik);
            m_result = new ATH_STD_Result();
            ATH_STD_Statik s = m_statik;
            // All geometry is in metres from here on, including the 1e-9 node tolerances used in
            // computeBeam.
            inMeter(s);
            // Iy is the stiffness used by both branches; Ix is only passed through to the result.
            double EI = s.m_material.m_E * s.m_section.m_Iy;
            if (!s.isStable() || EI <= 0.0)
                return false;
            // m_euler 1 selects the buckling check; any other value selects the beam analysis.
            return s.m_euler == 1 ? computeEuler(s, EI) : computeBeam(s, EI);
        }

        /// <summary>Die Längen der Kopie s von mm in m (bei der asymmetrischen Last ist m_length_of_trapez der Endwert).</summary>
        static void inMeter(ATH_STD_Statik s)
        {
            s.m_laenge /= kMm;
            foreach (ATH_STD_Support sp in s.m_supports)
                sp.m_distance_from_the_left /= kMm;
            foreach (ATH_STD_Load l in s.m_loads)
            {
                l.m_distance_from_the_left /= kMm;
                l.m_length_of_distributed_load /= kMm;
                if (l.m_force_type == Lastfall.Trapezlast)
                    l.m_length_of_trapez /= kMm;
            }
        }

        bool computeEuler(ATH_STD_Statik s, double EI)
        {
            // Knicklängenbeiwert: beide gelenkig 1, eingespannt/frei 2, eingespannt/gelenkig 0.7, beidseitig eingespannt 0.5
            int fest = s.m_supports.FindAll(x => x.m_type == support_type.fest).Count;
            double beta = s.m_supports.Count < 2 ? 2.0 : fest == 0 ? 1.0 : fest == 1 ? 0.7 : 0.5;
            // Euler critical load π²EI/(βL)². For example, EI 294000 N·m², L 2 m and β 1 give
            // about 725 kN.
            double ncr = Math.PI * Math.PI * EI / Math.Pow(beta * s.m_laenge, 2);
            double n = 0.0;
            // Only point loads count as axial force, each multiplied by its partial factor. For
            // example, a 10 kN Dauerlast counts as 13.5 kN with the default 1.35.
            foreach (ATH_STD_Load l in s.m_loads)
                if (l.m_force_type == Lastfall.Punktlast)
                    n += l.m_Fz * (l.m_art_type == Lastart.Dauerlast ? s.m_dz_sicherheit : s.m_nz_sicherheit);
            // The allowable load is the critical load divided by the buckling safety factor.
            double allowed = ncr / s.m_euler_sicherheit;
            m_result.createField();
            m_result.setSection(s.m_section.m_Ix, s.m_section.m_Iy, s.m_section.m_Wx, s.m_section.m_Wy);
            m_result.setArea(s.m_section.m_area);
            double minI = n * s.m_euler_sicherheit * Math.Pow(beta * s.m_laenge, 2) / (Math.PI * Math.PI * s.m_material.m_E);
            m_result.setMinSection(minI, minI, 0.0, 0.0);
            // The required area comes from the yield check n·γM/fy.
            m_result.setMinArea(n * s.m_material_sicherheit / s.m_material.m_fy);
            m_result.setForce(allowed);
            m_result.m_current_field.m_force = n;
            double sigma = s.m_section.m_area > 0 ? n / s.m_section.m_area : 0.0;
            m_result.setStress(sigma, s.m_material.m_fy / s.m_material_sicherheit);
            m_result.addField();
            m_result.createReaction(s.m_supports.Count);
            // The whole axial force is reported at the first support and the others get zero.
            // Positions go back to mm.
            for (int i = 0; i < s.m_supports.Count; i++)
                m_result.setReaction(i, i == 0 ? n : 0.0, 0.0, s.m_supports[i].m_distance_from_the_left * kMm, s.m_supports[i].m_name);
            return true;
        }

        bool computeBeam(ATH_STD_Statik s, double EI)
        {
            double L = s.m_laenge;
            // Knoten: Enden, Auflager, Lastkanten und ein gleichmäßiges Raster
            SortedSet<double> xs = new SortedSet<double>();
            // The uniform grid guarantees sample points for the curves even in an unloaded span.
            for (int i = 0; i <= kSamples; i++) xs.Add(L * i / kSamples);
            foreach (ATH_STD_Support sp in s.m_supports) xs.Add(clamp(sp.m_distance_from_the_left, L));
            foreach (ATH_STD_Load l in s.m_loads)
            {
                double a = l.m_distance_from_the_left;
                xs.Add(clamp(a, L));
                // Line loads add their end, their midpoint (the triangle peak) and the two
                // trapezoid ramp ends, so each kink of q falls on a node.
                if (l.m_force_type != Lastfall.Punktlast && l.m_force_type != Lastfall.Biegemoment)
                {
                    xs.Add(clamp(a + l.m_length_of_distributed_load, L));
                    xs.Add(clamp(a + l.m_length_of_distributed_load / 2, L));
                    xs.Add(clamp(a + l.m_length_of_trapez, L));
                    xs.Add(clamp(a + l.m_length_of_distributed_load - l.m_length_of_trapez, L));
                }
            }
            List<double> x = new List<double>();
            // Merges positions closer than 1e-9 m, which the sorted set keeps as distinct doubles.
            // The node lookups below use the same tolerance.
            foreach (double v in xs) if (x.Count == 0 || v - x[x.Count - 1] > 1e-9) x.Add(v);
            // Each node has two degrees of freedom: index 2i is the deflection and 2i+1 the
            // rotation.
            int nn = x.Count, nd = 2 * nn;

            double[,] K = new double[nd, nd];
            double[] Fk = new double[nd], Fd = new double[nd];
            for (int e = 0; e < nn - 1; e++)
            {
                // This is the Euler–Bernoulli beam element stiffness scaled by EI/h³. It is added
                // into the four degrees of freedom of its two nodes, so neighbouring elements sum
                // at their shared node.
                double h = x[e + 1] - x[e], c = EI / (h * h * h);
                double[,] k = { { 12, 6 * h, -12, 6 * h }, { 6 * h, 4 * h * h, -6 * h, 2 * h * h }, { -12, -6 * h, 12, -6 * h }, { 6 * h, 2 * h * h, -6 * h, 4 * h * h } };
                for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) K[2 * e + i, 2 * e + j] += c * k[i, j];
            }
            foreach (ATH_STD_Load l in s.m_loads)
            {
                // Each load enters twice: unfactored into Fk for deflections and reactions, and
                // multiplied by its partial factor into Fd for shear and moment.
                double g = l.m_art_type == Lastart.Dauerlast ? s.m_dz_sicherheit : s.m_nz_sicherheit;
                double[] f = new double[nd];
                // The load start was added as a node, so this lookup finds its index.
                int n0 = x.FindIndex(v => Math.Abs(v - clamp(l.m_distance_from_the_left, L)) < 1e-9);
                if (l.m_force_type == Lastfall.Punktlast) f[2 * n0] += l.m_Fz;
                else if (l.m_force_type == Lastfall.Biegemoment) f[2 * n0 + 1] += l.m_Fz;
                else
                    for (int e = 0; e < nn - 1; e++)
                    {
                        // innerhalb eines Elements linear (alle Knicke der Last sind Knoten)
                        double h = x[e + 1] - x[e], q1 = lineLoad(l, x[e] + 1e-12), q2 = lineLoad(l, x[e + 1] - 1e-12);
                        // These are consistent nodal forces and moments of a linear load from q1
                        // to q2; for uniform q they reduce to qh/2 and ±qh²/12. q is sampled 1e-12
                        // inside each element end, so a jump at a node is taken from this
                        // element's side.
                        f[2 * e] += h / 20 * (7 * q1 + 3 * q2);
                        f[2 * e + 1] += h * h / 60 * (3 * q1 + 2 * q2);
                        f[2 * e + 2] += h / 20 * (3 * q1 + 7 * q2);
                        f[2 * e + 3] -= h * h / 60 * (2 * q1 + 3 * q2);
                    }
                for (int i = 0; i < nd; i++) { Fk[i] += f[i]; Fd[i] += g * f[i]; }
            }
            // A support holds the deflection at its node, and a fixed (fest) support also holds
            // the rotation. Held degrees of freedom stay at zero displacement in solve.
            bool[] fix = new bool[nd];
            foreach (ATH_STD_Support sp in s.m_supports)
            {
                int n = x.FindIndex(v => Math.Abs(v - clamp(sp.m_distance_from_the_left, L)) < 1e-9);
                fix[2 * n] = true;
                if (sp.m_type == support_type.fest) fix[2 * n + 1] = true;
            }
            // A null from either solve means a singular system and ends the computation with
            // false.
            double[] uk = solve(K, Fk, fix), ud = solve(K, Fd, fix);
            if (uk == null || ud == null)
                return false;

            // Auflagerkräfte (charakteristisch), nach oben positiv
            m_result.createReaction(s.m_supports.Count);
            for (int i = 0; i < s.m_supports.Count; i++)
            {
                ATH_STD_Support sp = s.m_supports[i];
                int n = x.FindIndex(v => Math.Abs(v - clamp(sp.m_distance_from_the_left, L)) < 1e-9);
                // At a held degree of freedom, F − K·u is the support force opposite to the load
                // axis, so with loads positive downward it comes out positive upward. A moment is
                // reported only for fixed supports.
                double m = sp.m_type == support_type.fest ? Fk[2 * n + 1] - row(K, uk, 2 * n + 1) : 0.0;
                m_result.setReaction(i, Fk[2 * n] - row(K, uk, 2 * n), m, sp.m_distance_from_the_left * kMm, sp.m_name);
            }

            // Schnittgrößen (Bemessung) an den Knoten aus den Elementendkräften
            double[] V = new double[nn], M = new double[nn];
            for (int e = 0; e < nn - 1; e++)
            {
                // Shear and moment come from the design displacements ud. Node 0 takes the left
                // end of the first element; every other node takes the right end of the element to
                // its left, so at a point load the value just left of the jump is kept.
                double[] fe = endForces(x, e, EI, ud, s);
                if (e == 0) { V[0] = -fe[0]; M[0] = fe[1]; }
                V[e + 1] = fe[2]; M[e + 1] = -fe[3];
            }

            // Felder: zwischen den Auflagern, dazu die Kragarme
            List<double> edges = new List<double>();
            foreach (ATH_STD_Support sp in s.m_supports) edges.Add(clamp(sp.m_distance_from_the_left, L));
            edges.Add(0.0); edges.Add(L);
            edges.Sort();
            // Because 0 and L bracket all clamped positions, sMin and sMax are the outermost
            // support positions.
            double sMin = edges[1], sMax = edges[edges.Count - 2];
            double fyd = s.m_material.m_fy / s.m_material_sicherheit;
            for (int f = 0; f + 1 < edges.Count; f++)
            {
                double a = edges[f], b = edges[f + 1];
                // Skips empty spans, such as one from a support at a beam end or from two supports
                // at one place.
                if (b - a < 1e-9) continue;
                // A field is a cantilever when it lies left of the first support or right of the
                // last. For example, supports at 1 m and 4 m on a 5 m beam make [0,1] and [4,5]
                // cantilevers and [1,4] a span.
                bool konsole = b <= sMin + 1e-9 && a < sMin || a >= sMax - 1e-9 && b > sMax;
                List<int> idx = new List<int>();
                // Nodes on a field boundary belong to both neighbouring fields.
                for (int i = 0; i < nn; i++) if (x[i] >= a - 1e-9 && x[i] <= b + 1e-9) idx.Add(i);
                int cnt = idx.Count;
                double[] cx = new double[cnt], cw = new double[cnt], cv = new double[cnt], cm = new double[cnt], cs = new double[cnt];
                double wmax = 0, mmax = 0, vmax = 0;
                for (int i = 0; i < cnt; i++)
                {
                    int k = idx[i];
                    // Deflection is characteristic (uk), while shear and moment are design values.
                    // Positions go back to mm.
                    cx[i] = x[k] * kMm; cw[i] = uk[2 * k]; cv[i] = V[k]; cm[i] = M[k];
                    cs[i] = s.m_section.m_Wx > 0 ? M[k] / s.m_section.m_Wx : 0.0;
                    wmax = Math.Max(wmax, Math.Abs(cw[i])); mmax = Math.Max(mmax, Math.Abs(cm[i])); vmax = Math.Max(vmax, Math.Abs(cv[i]));
                }
                double span = b - a;
                // The deflection limit is the span divided by the divisor. For example, a 3 m span
                // with 300 allows 0.01 m.
                double limit = span / (konsole ? s.m_max_durchbiegung_konsole : s.m_max_durchbiegung_balken);
                m_result.createField();
                m_result.setSection(s.m_section.m_Ix, s.m_section.m_Iy, s.m_section.m_Wx, s.m_section.m_Wy);
                m_result.setArea(s.m_section.m_area);
                double minI = limit > 0 ? s.m_section.m_Iy * wmax / limit : 0.0, minW = mmax / fyd;
                m_result.setMinSection(minI, minI, minW, minW);
                m_result.setMinArea(vmax / (fyd / Math.Sqrt(3.0)));
                m_result.setForce(vmax);
                m_result.m_current_field.m_force = mmax;
                // Without a section modulus, the stress is set to double.MaxValue.
                double sigma = s.m_section.m_Wx > 0 ? mmax / s.m_section.m_Wx : double.MaxValue;
                m_result.setStress(sigma, fyd);
                m_result.setDisp(wmax, limit);
                m_result.setDisplacement(cnt, cx, cw);
                m_result.setForces(cnt, cx, cv, cm);
                m_result.setStress(cnt, cx, cs);
                m_result.addField();
            }
            return true;
        }

        /// <summary>
        /// Keeps positions within the beam, and the node lookups apply the same clamp so that they
        /// match the nodes added.
        /// </summary>
        static double clamp(double v, double L) { return Math.Max(0.0, Math.Min(L, v)); }

        static double row(double[,] K, double[] u, int r)
        {
            // Computes the r-th entry of K·u over all degrees of freedom, fixed ones included.
            double sum = 0;
            for (int j = 0; j < u.Length; j++) sum += K[r, j] * u[j];
            return sum;
        }

        /// <summary>k_e u_e - f_e der Streckenlasten mit Teilsicherheiten: die Kräfte an den Elementenden.</summary>
        static double[] endForces(List<double> x, int e, double EI, double[] u, ATH_STD_Statik s)
        {
            // Partial factors are applied here because u is the design solution. Point loads and
            // moments are skipped because they act at nodes and not along the element.
            double h = x[e + 1] - x[e], c = EI / (h * h * h);
            double[,] k = { { 12, 6 * h, -12, 6 * h }, { 6 * h, 4 * h * h, -6 * h, 2 * h * h }, { -12, -6 * h, 12, -6 * h }, { 6 * h, 2 * h * h, -6 * h, 4 * h * h } };
            double[] fe = new double[4];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) fe[i] += c * k[i, j] * u[2 * e + j];
            foreach (ATH_STD_Load l in s.m_loads)
            {
                if (l.m_force_type == Lastfall.Punktlast || l.m_force_type == Lastfall.Biegemoment) continue;
                double g = l.m_art_type == Lastart.Dauerlast ? s.m_dz_sicherheit : s.m_nz_sicherheit;
                double q1 = g * lineLoad(l, x[e] + 1e-12), q2 = g * lineLoad(l, x[e + 1] - 1e-12);
                fe[0] -= h / 20 * (7 * q1 + 3 * q2);
                fe[1] -= h * h / 60 * (3 * q1 + 2 * q2);
                fe[2] -= h / 20 * (3 * q1 + 7 * q2);
                fe[3] += h * h / 60 * (2 * q1 + 3 * q2);
            }
            return fe;
        }

        /// <summary>Gauß mit Spaltenpivot über die freien Freiheitsgrade; null wenn singulär.</summary>
        static double[] solve(double[,] K, double[] F, bool[] fix)
        {
            // Only free degrees of freedom enter the reduced system. scale is the largest diagonal
            // of the full K and is the reference for the singularity test.
            List<int> free = new List<int>();
            double scale = 0;
            for (int i = 0; i < F.Length; i++) { if (!fix[i]) free.Add(i); scale = Math.Max(scale, Math.Abs(K[i, i])); }
            int n = free.Count;
            double[,] A = new double[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++) A[i, j] = K[free[i], free[j]];
                A[i, n] = F[free[i]];
            }
            for (int p = 0; p < n; p++)
            {
                int best = p;
                for (int i = p + 1; i < n; i++) if (Math.Abs(A[i, p]) > Math.Abs(A[best, p])) best = i;
                // A pivot below 1e-12 of that scale counts as zero, and the system as singular.
                if (Math.Abs(A[best, p]) <= 1e-12 * scale) return null;
                for (int j = p; j <= n; j++) { double t = A[p, j]; A[p, j] = A[best, j]; A[best, j] = t; }
                for (int i = p + 1; i < n; i++)
                {
                    double f = A[i, p] / A[p, p];
                    if (f == 0) continue;
                    for (int j = p; j <= n; j++) A[i, j] -= f * A[p, j];
                }
            }
            // Held entries stay zero, and back substitution writes the free ones at their original
            // indices.
            double[] u = new double[F.Length];
            for (int i = n - 1; i >= 0; i--)
            {
                double sum = A[i, n];
                for (int j = i + 1; j < n; j++) sum -= A[i, j] * u[free[j]];
                u[free[i]] = sum / A[i, i];
            }
            return u;
        }
    }
}
