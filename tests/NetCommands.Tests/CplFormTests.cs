/*
 * Checks the CplForm dialog base and a few controls built on it by opening real forms and
 * answering them from WinForms timers, whose ticks run on the UI thread inside the modal loop of
 * ShowDialog. ShowAndAnswer answers one dialog it shows itself, while AnswerOpened answers
 * whatever forms a command opens in turn; both close what is still up afterwards, and
 * DimDialogTests reuses them. ProbeDlg records when DlgInit runs and what the resource map puts on
 * its nested controls. Tests that change the settings folder point DALRELOR_SETTINGS at a
 * temporary directory and call CplNative.CfgReload.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using Xunit;

namespace NetCommands.Tests
{
    // the engine's settings folder is one per process: with the other tests that set it, one at a time
    [Collection("Settings")]
    public class CplFormTests
    {
        // a dialog as SolriNia's dialogs are written: controls in a group box, maps filled in DlgInit
        class ProbeDlg : CplForm
        {
            /// <summary>
            /// Counts DlgInit calls; the first test expects exactly one per showing.
            /// </summary>
            public int Inits;
            public bool Shown;
            /// <summary>
            /// Starts true so that, if DlgInit never ran, the check that the form was not yet shown
            /// at init fails instead of passing by default.
            /// </summary>
            public bool ShownAtInit = true;
            /// <summary>
            /// Whether isSubDlg() held while DlgInit ran; the first test expects it only for the
            /// dialog shown while another is up.
            /// </summary>
            public bool SubAtInit;
            public GroupBox Gb = new GroupBox { Name = "gb" };
            public Label Lbl = new Label { Name = "lbl", Text = "x" };
            public Button Pick = new Button { Name = "pick", Text = "x" };

            public ProbeDlg()
            {
                // The label and button sit inside the group box, so upd has to reach controls
                // below the form's top level for the catalogue test to pass.
                Gb.Controls.Add(Lbl);
                Gb.Controls.Add(Pick);
                Controls.Add(Gb);
                m_isInitialized = true;
            }

            public override void DlgInit()
            {
                Inits++;
                ShownAtInit = Shown;
                SubAtInit = isSubDlg();
                // Three cases of the map: a key the test catalogue holds, a key it lacks (the
                // default text is kept), and a key with a suffix after the backslash; with
                // CPLFORM_PICK=Pick in the catalogue the button reads "Pick <".
                RSC_MAP.Add(new CtrlResourceItem(Gb.Name, "CPLFORM_GB", "Gruppe"));
                RSC_MAP.Add(new CtrlResourceItem(Lbl.Name, "CPLFORM_TEST_NO_SUCH_KEY", "Vorgabe"));
                RSC_MAP.Add(new CtrlResourceItem(Pick.Name, "CPLFORM_PICK\\ <", "Wählen <"));
                upd("RSC", Controls);
            }

            protected override void OnShown(EventArgs e)
            {
                // Set before base.OnShown, so by the time Shown is true the form is already
                // showing.
                Shown = true;
                base.OnShown(e);
            }

            public int Ret { get { return m_ret; } set { m_ret = value; } }
        }

        // shows dlg modally and, once it is up, runs answer on it
        internal static void ShowAndAnswer(Form dlg, Action answer)
        {
            var t = new Timer { Interval = 50 };
            // The timer is stopped before answer runs, so an answer that opens a modal dialog of
            // its own, whose message loop keeps ticking timers, is not run a second time.
            t.Tick += (s, e) => { if (dlg.Visible) { t.Stop(); answer(); } };
            t.Start();
            // Closing in finally keeps a dialog whose answer failed from staying up for later
            // tests.
            try { dlg.ShowDialog(); }
            finally { t.Dispose(); if (dlg.Visible) dlg.Close(); }
        }

        // runs open (which shows a dialog of its own); each form that comes up in turn is answered by the
        // next of answers
        internal static void AnswerOpened(Action open, params Action<Form>[] answers)
        {
            var t = new Timer { Interval = 50 };
            int next = 0;
            Form last = null;
            t.Tick += (s, e) =>
            {
                // The form opened last is taken as the one to answer.
                Form f = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                // Skips a form already answered that is still listed while it closes, so each
                // answer goes to a new form.
                if (f == null || !f.Visible || f == last) return;
                last = f;
                // Stops the timer before the last answer is called, for the same reason as in
                // ShowAndAnswer: that answer may open a nested dialog.
                if (next == answers.Length - 1) t.Stop();
                answers[next++](f);
            };
            // Forms open before open() is called, such as the dialog whose answer calls
            // AnswerOpened, are left alone by the cleanup below.
            int before = Application.OpenForms.Count;
            t.Start();
            try { open(); }
            finally
            {
                t.Dispose();
                // an answer that failed leaves its dialog up: it is closed, so that later dialogs are no sub dialogs
                for (int i = Application.OpenForms.Count - 1; i >= before; i--)
                    if (Application.OpenForms[i].Visible) Application.OpenForms[i].Close();
            }
        }

        /// <summary>
        /// Finds the first control of that name anywhere below the form; an index exception means
        /// none exists.
        /// </summary>
        internal static void Click(Form dlg, string name)
        {
            ((Button)dlg.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void DlgInitRunsOnceBeforeTheFormShowsAndOkGivesRet1()
        {
            var dlg = new ProbeDlg();
            var sub = new ProbeDlg();
            ShowAndAnswer(dlg, () =>
            {
                // sub is shown while dlg is up, so it is the sub dialog; its Cancel closes it
                // before dlg's OK.
                ShowAndAnswer(sub, () => Click(sub, "btn_Cancel"));
                Click(dlg, "btn_OK");
            });
            Assert.Equal(1, dlg.Inits);
            Assert.True(dlg.Shown);
            Assert.False(dlg.ShownAtInit);
            Assert.Equal(1, dlg.Ret);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.False(dlg.SubAtInit);
            Assert.True(sub.SubAtInit);
        }

        [Fact]
        public void CancelGivesRet0AndClosingOtherwiseKeepsThePreset()
        {
            var cancelled = new ProbeDlg { Ret = 5 };
            ShowAndAnswer(cancelled, () => Click(cancelled, "btn_Cancel"));
            Assert.Equal(0, cancelled.Ret);

            // Closed without a button: m_ret keeps the preset 5, while Cancel above set it to 0.
            var closed = new ProbeDlg { Ret = 5 };
            ShowAndAnswer(closed, () => closed.Close());
            Assert.Equal(5, closed.Ret);
        }

        [Fact]
        public void UpdSetsNestedControlsFromTheCatalogueOrTheDefault()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cplform-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "msg.txt"), new[] { "CPLFORM_GB=Profile", "CPLFORM_PICK=Pick" });
            // The engine reads the folder named here on CfgReload, so the variable is set first.
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
            try
            {
                var dlg = new ProbeDlg();
                ShowAndAnswer(dlg, () => Click(dlg, "btn_OK"));
                Assert.Equal("Profile", dlg.Gb.Text);
                // CPLFORM_TEST_NO_SUCH_KEY is not in msg.txt, so the map's default stays.
                Assert.Equal("Vorgabe", dlg.Lbl.Text);
                Assert.Equal("Pick <", dlg.Pick.Text);
            }
            finally
            {
                CplNative.CfgReload();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LogiObjectChangeJobGivesRenameOnOkAndNewOnItsButton()
        {
            // Serves both calls below; it clicks whichever name button holds at the tick, so
            // changing button switches the answer from OK (1) to btn_new (2).
            var t = new Timer { Interval = 50 };
            string button = "btn_OK";
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is SolriNia.Dialoge.LogiObjectChangeDlg && f.Visible) { Click(f, button); break; }
            };
            t.Start();
            Assert.Equal(1, SolriNia.Dialoge.LogiObjectChangeDlg.ath_logi_object_change());
            button = "btn_new";
            Assert.Equal(2, SolriNia.Dialoge.LogiObjectChangeDlg.ath_logi_object_change());
            t.Dispose();
        }

        [Fact]
        public void LibrarySaveAndRestoreBringBackTheDialogSettings()
        {
            // The folder is not created here; the finally deletes it only if the save made it.
            string dir = Path.Combine(Path.GetTempPath(), "cplform-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
            var host = new AcadHost.Host();
            try
            {
                DalreLor.Main.cfgSet(new object[] { "*HOLE*", "MODE" }, "DRILL");
                // The name typed ahead picks the library entry: M10 is saved, M12 never is, so
                // restoring M12 gives 0 and only restoring M10 brings DRILL back over SLOT.
                host.TypeAhead("M10");
                Assert.True(SolriNia.LspDlg.ObjSave("HOLE", 0));
                DalreLor.Main.cfgSet(new object[] { "*HOLE*", "MODE" }, "SLOT");

                host.TypeAhead("M12");
                Assert.Equal(0, SolriNia.LspDlg.ObjRestore("HOLE", 1, 0));
                host.TypeAhead("M10");
                Assert.Equal(1, SolriNia.LspDlg.ObjRestore("HOLE", 1, 0));
                string mode = "";
                DalreLor.Main.cfgGet(new object[] { "*HOLE*", "MODE" }, ref mode);
                Assert.Equal("DRILL", mode);
            }
            finally
            {
                CplNative.CfgReload();
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        // a picture of an icon resource is drawn as an icon, and the picture after it is drawn too (flag 32: it fills the image)
        [Fact]
        public void DisplayImageDrawsThePictureAfterAnIconResourcePicture()
        {
            string bmp = Path.Combine(Path.GetTempPath(), "pic-" + Guid.NewGuid().ToString("N") + ".bmp");
            using (var red = new System.Drawing.Bitmap(16, 16))
            {
                using (var g = System.Drawing.Graphics.FromImage(red)) g.Clear(System.Drawing.Color.Red);
                red.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            var img = new CplDisplayImage { Width = 100, Height = 100 };
            img.gdx().imagePic(null, 32u, "abwicklung2");
            img.gdx().imagePic(null, 32u, bmp);
            // refresh is private, so it is called by reflection with a Graphics on a 100 x 100
            // bitmap; the centre pixel is red only if the second picture was drawn over the whole
            // image.
            using (var shot = new System.Drawing.Bitmap(100, 100))
            {
                using (var g = System.Drawing.Graphics.FromImage(shot))
                    typeof(CplDisplayImage).GetMethod("refresh", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(img, new object[] { g });
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), shot.GetPixel(50, 50).ToArgb());
            }
            File.Delete(bmp);
        }

        [Fact]
        public void PopupUpdateViewOpensOneAndClosesTheRest()
        {
            var flow = new CplFlowLayoutForPopup();
            var p1 = new CplModalPopup();
            var p2 = new CplModalPopup_Check();
            var p3 = new CplModalPopup();
            flow.Controls.AddRange(new Control[] { p1, p2, p3 });
            var form = new Form();
            form.Controls.Add(flow);
            // The form is shown so that Visible on the popups' group boxes can report true; a
            // child of a form not shown reports false.
            form.Show();
            p1.Expand();

            // p1 was opened by Expand; UpdateView(p2) opens p2 and closes p1 and p3.
            flow.UpdateView(p2);
            Assert.Equal(new[] { false, true, false }, new[] { p1.InternalGroupBox.Visible, p2.InternalGroupBox.Visible, p3.InternalGroupBox.Visible });

            flow.CloseAll();
            Assert.Equal(new[] { false, false, false }, new[] { p1.InternalGroupBox.Visible, p2.InternalGroupBox.Visible, p3.InternalGroupBox.Visible });
            form.Close();
        }
    }
}
