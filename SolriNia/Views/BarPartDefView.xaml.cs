/*
 * WPF user control; its constructor only builds the XAML-declared layout.
 */
using System.Windows.Controls;

namespace SolriNia.Views
{
    public partial class BarPartDefView : UserControl
    {
        public BarPartDefView()
        {
            InitializeComponent();
        }
    }
}
