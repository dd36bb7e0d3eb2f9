/*
 * Hosts an AthLeaderVM as data context and wires the view model's CloseAction, if unset, to close
 * the window that holds this control. A button opens the LdrScalesDlg dialog modally; WindowTitle
 * gives the host a caption.
 */
using System.Windows;
using System.Windows.Controls;

using SolriNia.VMs;

using DalreLor;
using SolriNia.Dialoge;

namespace SolriNia.Views
{
    /// <summary>
    /// Interaktionslogik für AthLeaderView.xaml
    /// </summary>
    public partial class AthLeaderView : System.Windows.Controls.UserControl
    {
        AthLeaderVM m_AthLeaderVM;

        public AthLeaderView()
        {
            m_AthLeaderVM = new AthLeaderVM();
            WindowTitle = "AthLeader";
            // The view model's own CloseAction wins; only a null one is replaced.
            if (m_AthLeaderVM.CloseAction == null)
            {
                m_AthLeaderVM.CloseAction = () =>
                {
                    Close();
                };
            }
            this.DataContext = m_AthLeaderVM;

            InitializeComponent();
        }

        /// <summary>
        /// Valid only while hosted in a Window; GetWindow gives null otherwise.
        /// </summary>
        public void Close()
        {
            var window = Window.GetWindow(this);
            window.Close();
        }

        public string WindowTitle { get; set; }

        /// <summary>
        /// ShowDialog blocks until the scales dialog closes; its result is not read.
        /// </summary>
        private void Scalable_Button_Click(object sender, RoutedEventArgs e)
        {
            var o = new LdrScalesDlg();
            o.ShowDialog();
        }
    }
}
