/*
 * Code-behind for a user control that only loads its XAML-defined layout and holds no logic of its
 * own.
 */
using SolriNia.VMs;
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.Views.Ath_K3DForm
{
    /// <summary>
    /// Interaktionslogik für AuxiliaryConstructionView.xaml
    /// </summary>
    public partial class AuxiliaryConstructionView : UserControl
    {
        public AuxiliaryConstructionView()
        {
            InitializeComponent();
        }

    }
}
