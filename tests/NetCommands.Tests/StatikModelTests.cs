/*
 * Checks the statics model against textbook beam formulas, its GEN data round trip, and the dialog
 * that drives it. Beam builds a model from metre inputs, Compute runs ATH_INT_Structool on it and
 * pulls the result, and Near compares within a relative tolerance. The dialog tests run through
 * Job, which opens the command's dialog and hands it to a callback. Afterwards they read back what
 * was stored in the shared settings. That shared store is why the class sits in the Settings
 * collection.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using SolriNia.Controls;
using DalreLor;
using SolriNia.Dialoge;
using SolriNia.Models.Static;
using Xunit;

namespace NetCommands.Tests
{
    // the statics model of the load-case dialog (ath_stik1): beam results on made-up input, its
    // GEN data, and StatikDlg opened under Xvfb and answered. Lengths go in as the dialog gives
    // them (mm, the helpers take m), deflections come back in m.
    [Collection("Settings")]
    public class StatikModelTests : SettingsTests
    {
        const double E = 7e10, I = 2e-6, W = 4e-5, mm = 1000.0;

        /// <summary>
        /// Supports come as alternating pairs of position in metres and support_type. An odd count
        /// throws at supports[i + 1], and since i steps by 2 the names run A0, A2, A4.
        /// </summary>
        static ATH_STD_Statik Beam(double L, params object[] supports)
        {
            ATH_STD_Statik s = new ATH_STD_Statik { m_laenge = L * mm };
            // Of the material values, only E enters the tests' formulas.
            s.m_material.set("Alu", E, 0.34, 1.6e8, 2700, 1.0, 104);
            s.m_section.setSelected("R", 1e-3, I, I, W, W, section_rotation.rotation_0, 0);
            for (int i = 0; i < supports.Length; i += 2)
                s.m_supports.Add(new ATH_STD_Support { m_name = "A" + i, m_distance_from_the_left = (double)supports[i] * mm, m_type = (support_type)supports[i + 1] });
            return s;
        }

        /// <summary>
        /// The result is read even when compute is expected to fail, so the unstable case can check
        /// that no fields were produced.
        /// </summary>
        static ATH_STD_Result Compute(ATH_STD_Statik s, bool ok = true)
        {
            ATH_INT_Structool st = new ATH_INT_Structool();
            Assert.Equal(ok, st.compute(s));
            ATH_STD_Result r = new ATH_STD_Result();
            st.getResult(ref r);
            return r;
        }

        /// <summary>
        /// The tolerance is relative above magnitude 1 and absolute below it; for an expected 2000
        /// the allowed gap is 0.002.
        /// </summary>
        static void Near(double expected, double actual)
        {
            Assert.True(Math.Abs(expected - actual) <= 1e-6 * Math.Max(1.0, Math.Abs(expected)), expected + " != " + actual);
        }

        [Fact]
        public void SimplySupportedUniformLoadGivesHalfTheLoadAtEachSupportQl2Over8AndTheDeflection5qL4Over384EI()
        {
            double L = 4.0, q = 1000.0;
            // With q = 1000 and L = 4, each reaction is 2000 and the deflection is 5·1000·256 /
            // (384·7e10·2e-6) ≈ 0.0238 m against a limit of 4/300 ≈ 0.0133 m.
            ATH_STD_Statik s = Beam(L, 0.0, support_type.gelenkig, L, support_type.gelenkig);
            ATH_STD_Load l = new ATH_STD_Load();
            // The load length is the whole beam in mm, so the load covers the full span.
            l.setLoad("q", Lastfall.VerteilteLast, 0.0, 0.0, q, Lastart.Nutzlast, L * mm, 0.0);
            s.m_loads.Add(l);
            ATH_STD_Result r = Compute(s);
            Near(q * L / 2, r.m_Fz_reaction[0]);
            Near(q * L / 2, r.m_Fz_reaction[1]);
            ATH_STD_Result_Feld f = Assert.Single(r.m_all_fields);
            Near(5 * q * Math.Pow(L, 4) / (384 * E * I), f.m_disp);
            Near(L / 300, f.m_disp_limit);
            // 1.5·1000·16/8 = 3000, and the stress check divides that by W: 3000 / 4e-5 = 7.5e7.
            Near(1.5 * q * L * L / 8, f.m_force);           // design moment, Nutzlast x 1.5
            Near(1.5 * q * L * L / 8 / W, f.m_stress);
            Near(1.5 * q * L / 2, f.m_max_force);
        }

        [Fact]
        public void PointLoadSplitsByTheLeverArmsAndDeflectsPa2b2Over3EIL()
        {
            double L = 5.0, a = 2.0, b = 3.0, P = 2000.0;
            ATH_STD_Statik s = Beam(L, 0.0, support_type.gelenkig, L, support_type.gelenkig);
            ATH_STD_Load l = new ATH_STD_Load();
            l.setPointLoad("F", a * mm, 0.0, P, Lastart.Dauerlast);
            s.m_loads.Add(l);
            ATH_STD_Result r = Compute(s);
            Near(P * b / L, r.m_Fz_reaction[0]);
            Near(P * a / L, r.m_Fz_reaction[1]);
            ATH_STD_Result_Feld f = r.m_all_fields[0];
            // The deflection is read at the node under the load. If no coordinate matches a in mm,
            // FindIndex gives -1 and the index throws.
            int k = Array.FindIndex(f.m_displacement_coor, x => Math.Abs(x - a * mm) < 1e-6);
            // 2000·4·9 / (3·7e10·2e-6·5) ≈ 0.0343 m. The moment below uses 1.35 because the load
            // is Dauerlast, not Nutzlast.
            Near(P * a * a * b * b / (3 * E * I * L), f.m_displacement_values[k]);
            Near(1.35 * P * a * b / L, f.m_force);
        }

        [Fact]
        public void CantileverTakesTheWholeLoadAndItsMomentAtTheClampAndIsCheckedAgainstTheCantileverLimit()
        {
            double L = 1.0, q = 500.0;
            // A single fest support at the left end makes a cantilever.
            ATH_STD_Statik s = Beam(L, 0.0, support_type.fest);
            ATH_STD_Load l = new ATH_STD_Load();
            l.setLoad("q", Lastfall.VerteilteLast, 0.0, 0.0, q, Lastart.Dauerlast, L * mm, 0.0);
            s.m_loads.Add(l);
            ATH_STD_Result r = Compute(s);
            Near(q * L, r.m_Fz_reaction[0]);
            // The sign of the clamp moment is not fixed here, only its size: 500·1/2 = 250.
            Near(q * L * L / 2, Math.Abs(r.m_Moment_reaction[0]));
            ATH_STD_Result_Feld f = r.m_all_fields[0];
            // 500 / (8·7e10·2e-6) ≈ 4.46e-4 m, checked against the 1/150 limit.
            Near(q * Math.Pow(L, 4) / (8 * E * I), f.m_disp);
            Near(L / 150, f.m_disp_limit);
            Near(1.35 * q * L * L / 2, f.m_force);
        }

        [Fact]
        public void TwoSpanBeamCarriesFiveEighthsOfASpanLoadOnEachInnerSideAndOneFieldPerSpan()
        {
            double L = 3.0, q = 1000.0;
            // Supports sit at 0, 3 and 6 m. The reactions 1125 + 3750 + 1125 add up to the total
            // load of 6000.
            ATH_STD_Statik s = Beam(2 * L, 0.0, support_type.gelenkig, L, support_type.gelenkig, 2 * L, support_type.gelenkig);
            ATH_STD_Load l = new ATH_STD_Load();
            l.setLoad("q", Lastfall.VerteilteLast, 0.0, 0.0, q, Lastart.Dauerlast, 2 * L * mm, 0.0);
            s.m_loads.Add(l);
            ATH_STD_Result r = Compute(s);
            Near(3 * q * L / 8, r.m_Fz_reaction[0]);
            Near(10 * q * L / 8, r.m_Fz_reaction[1]);
            Assert.Equal(2, r.m_all_fields.Count);
            Near(1.35 * q * L * L / 8, r.m_all_fields[0].m_force);   // hogging over the middle support
        }

        [Fact]
        public void OnePinnedSupportIsNotStableAndNothingIsComputed()
        {
            // One pinned support at 1 m cannot hold a beam, so compute is expected to return
            // false.
            ATH_STD_Statik s = Beam(2.0, 1.0, support_type.gelenkig);
            Assert.False(s.isStable());
            Assert.Empty(Compute(s, false).m_all_fields);
        }

        [Fact]
        public void EulerColumnUsesTheBucklingLengthOfItsSupports()
        {
            ATH_Statik_Basistypen t = new ATH_Statik_Basistypen();
            ATH_STD_Statik s = new ATH_STD_Statik();
            // Type 14 yields a ready-made column; type 7 is expected to be refused.
            Assert.True(t.createTyp(14, "Knickung", ref s));
            Assert.False(t.createTyp(7, "x", ref s));
            ATH_STD_Result r = Compute(s);
            // The length goes back to metres so ncr matches π²EI/L² in SI.
            double ncr = Math.PI * Math.PI * s.m_material.m_E * s.m_section.m_Iy / Math.Pow(s.m_laenge / mm, 2);
            Near(ncr / s.m_euler_sicherheit, r.m_all_fields[0].m_max_force);
            // Clamping both ends halves the buckling length, so the critical load grows by 4.
            s.m_supports[0].m_type = support_type.fest;
            s.m_supports[1].m_type = support_type.fest;
            Near(4 * ncr / s.m_euler_sicherheit, Compute(s).m_all_fields[0].m_max_force);
        }

        [Fact]
        public void GenDataKeepsTheLoadCaseAndTheOutputList()
        {
            ATH_STD_Statik s = Beam(4.0, 0.0, support_type.fest, 3.0, support_type.gelenkig);
            s.m_lastfall_label = "LF1";
            // The trapezoid load is added before the point load, yet after the round trip the
            // point load is expected at index 0.
            s.addTrapezLoad();
            s.addPointLoad();
            Assert.True(s.modifyLoad2(5000.0, 1, 0, 2));    // length past the end is cut to the beam
            DataItem res = new DataItem();
            ATH_INT_Structool st = new ATH_INT_Structool();
            st.makeGenData(s, ref res, 1);
            // The list names three entries; reading it back fills only the first three slots of
            // the five-slot array and leaves the rest 0.
            st.makeGenOutputData(new[] { 3, 0, 1 }, 3, ref res);
            ATH_STD_Statik back = new ATH_STD_Statik();
            st.makeObject(res.get("GEN"), ref back);
            Assert.Equal("LF1", back.m_lastfall_label);
            Assert.Equal(2, back.getSupport());
            Assert.Equal(support_type.fest, back.m_supports[0].m_type);
            Assert.Equal(Lastfall.Punktlast, back.m_loads[0].getForceType());
            Assert.Equal(Lastfall.Trapezlast, back.m_loads[1].getForceType());
            Assert.Equal(4000.0, back.m_loads[1].m_length_of_distributed_load);
            Assert.Equal(I, back.m_section.m_Iy);
            int[] list = new int[5];
            int cnt = 0;
            Assert.Equal(3, st.getGenOutputData(res, ref list, ref cnt));
            Assert.Equal(new[] { 3, 0, 1, 0, 0 }, list);
        }

        // (ath_stik_dial), nothing stored before: the user type (2), a 2 m cantilever under 1 kN/m
        // over 2 m. Made 3 m long, it shows a 3 m cantilever's deflection q a^3 (4L - a) / 24EI
        // against L / 150 (in mm), and OK stores it under *STIK* (lengths in mm)
        [Fact]
        public void StatikDialogComputesTheTypedLengthAndStoresTheLoadCaseUnderStik()
        {
            double shown = 0, allowed = 0;
            // Job is expected to return "1" once OK is clicked.
            Assert.Equal("1", Job("(ath_stik_dial)", dlg =>
            {
                var length = (cplTextBox)dlg.Controls.Find("TextBox_Bar_Laenge", true)[0];
                // The text box takes metres, while the model stores 3000 mm.
                length.Text = "3";   // typed: in m
                // Setting Text alone does not recompute. Marking it modified and invoking the
                // private Validating handler with a null sender runs the same update a focus
                // change would.
                length.Modified = true;
                typeof(StatikDlg).GetMethod("TextBox_Bar_Laenge_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { null, new CancelEventArgs() });
                DataGridViewRow row = ((DataGridView)dlg.Controls.Find("cplDataGridView_Results", true)[0]).Rows[0];
                // The grid cells are parsed with the invariant culture, so the check does not
                // depend on the machine's decimal separator.
                shown = Convert.ToDouble(row.Cells[1].Value, CultureInfo.InvariantCulture);
                allowed = Convert.ToDouble(row.Cells[2].Value, CultureInfo.InvariantCulture);
                CplFormTests.Click(dlg, "btn_OK");
            }));
            // For a = 2 m of load on a 3 m cantilever: 1000·8·10 / (24·7e10·1.4e-6) ≈ 0.0340 m, or
            // 34.01 mm, compared to two decimals.
            Assert.Equal(1000.0 * 8 * (4 * 3 - 2) / (24 * 7e10 * 1.4e-6) * 1000.0, shown, 2);
            // The limit is 3000 mm / 150 = 20 mm.
            Assert.Equal(20.0, allowed, 6);
            // The stored load case is rebuilt from the GEN entry, which shows that OK wrote the 3
            // m length and the dialog's section.
            DataItem gen = Main.cfgGet("*STIK*").get("GEN");
            ATH_STD_Statik s = new ATH_STD_Statik();
            new ATH_INT_Structool().makeObject(gen, ref s);
            Assert.Equal(3000.0, s.m_laenge);
            Assert.Equal(support_type.fest, Assert.Single(s.m_supports).m_type);
            Assert.Equal(Lastfall.VerteilteLast, Assert.Single(s.m_loads).getForceType());
            Assert.Equal(1.4e-6, s.m_section.m_Iy);
        }

        // the beam length's caption keeps its translated text
        [Fact]
        public void StatikDialogShowsTheLengthCaption()
        {
            string caption = null;
            Job("(ath_stik_dial)", dlg =>
            {
                caption = dlg.Controls.Find("label_balken_laenge", true)[0].Text;
                CplFormTests.Click(dlg, "btn_Cancel");
            });
            // StartsWith allows the caption to carry more text after the translated label.
            Assert.StartsWith(Main.msgGet("ATH_FS_STATIK_032", "Länge"), caption);
        }
    }
}
