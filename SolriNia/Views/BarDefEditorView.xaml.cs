/*
 * WPF user control whose constructor just loads its paired XAML layout.
 */
using System.Windows.Controls;

namespace SolriNia.Views
{
    public partial class BarDefEditorView : UserControl
    {
        public BarDefEditorView()
        {
            InitializeComponent();
        }
    }
}
