/*
 * Code-behind for a resource dictionary whose constructor only loads the resources defined in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.Views.Ath_K3DForm.Dict
{
    /// <summary>
    /// Interaktionslogik für ComboBoxDictK3d.xaml
    /// </summary>
    public partial class ComboBoxDictK3d : ResourceDictionary
    {
        public ComboBoxDictK3d()
        {
            InitializeComponent();
        }
    }
}
