/*
 * Code-behind for a user control that only loads its XAML layout; it adds no behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.Views.Ath_K3DForm
{
    /// <summary>
    /// Interaktionslogik für FassadeView.xaml
    /// </summary>
    public partial class FassadeView : UserControl
    {
        public FassadeView()
        {
            InitializeComponent();
        }
    }
}
