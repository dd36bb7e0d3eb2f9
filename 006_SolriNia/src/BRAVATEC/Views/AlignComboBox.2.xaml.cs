using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    public partial class AlignComboBox
    {
        public AlignComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tints the selected item's grid; does nothing when the selection box does not currently
        /// show a Grid.
        /// </summary>
        public void SetColor(System.Drawing.Color color)
        {
            if (SelectionBoxItem is Grid)
            {
                (SelectionBoxItem as Grid).IsEnabled = true;
                (SelectionBoxItem as Grid).Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            }
        }
    }
}
