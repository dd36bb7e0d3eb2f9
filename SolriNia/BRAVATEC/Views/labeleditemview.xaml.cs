/*
 * Exposes Label and Unit texts as dependency properties, defaulting to "Unnamed Label" and an
 * empty string, plus an IsUnitVisible value derived from Unit.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaktionslogik für LabeledItemView.xaml
    /// </summary>
    public partial class LabeledItemView : UserControl
    {
        public LabeledItemView()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label",
                typeof(string),
                typeof(LabeledItemView),
                new FrameworkPropertyMetadata("Unnamed Label"));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit",
                typeof(string),
                typeof(LabeledItemView),
                new FrameworkPropertyMetadata(""));

        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        /// <summary>
        /// Computed on every read: true for any Unit other than the empty string, including null.
        /// It is not a dependency property and raises no change notification when Unit changes.
        /// </summary>
        public bool IsUnitVisible
        {
            get { return (Unit != "") ? true : false; }
        }
    }
}
