/*
 * Builds an AthLeaderVM as data context and wires its CloseAction to close the hosting window,
 * unless the view model set its own. Before loading the XAML, it fetches the dim style names from
 * Main, gets the first style, and calls its property accessors.
 */
using SolriNia.VMs;
using System.Windows;
using System.Windows.Controls;

using DalreLor;

namespace SolriNia.Views
{
    public partial class AthLeaderTest : System.Windows.Controls.UserControl
    {
        AthLeaderVM m_AthLeaderVM;
        public AthLeaderTest()
        {
            m_AthLeaderVM = new AthLeaderVM();
            WindowTitle = "AthLeader Testing";
            // A CloseAction already set by the view model is kept; only an unset one is pointed at
            // Close.
            if (m_AthLeaderVM.CloseAction == null)
            {
                m_AthLeaderVM.CloseAction = () =>
                {
                    Close();
                };
            }
            this.DataContext = m_AthLeaderVM;

            var names=Main.acad_dimstyles(true);
            // Requires Main.acad_dimstyles to return at least one name, because the first entry is
            // read.
            var dims = Main.acad_dimstyle_get(names[0], true);
            dims.name();
            dims.dimtxt();
            dims.dimclrt();
            dims.dimtfill();
            dims.dimldrblk();
            InitializeComponent();
        }

        /// <summary>
        /// Must only be called while the control sits in a Window, because Window.GetWindow returns
        /// null otherwise.
        /// </summary>
        public void Close()
        {
            var window = Window.GetWindow(this);
            window.Close();
        }

        public string WindowTitle { get; set; }
    }
}
