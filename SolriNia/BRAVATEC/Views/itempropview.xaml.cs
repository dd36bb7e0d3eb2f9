/*
 * Exposes a Header text and an IsExpanded flag as dependency properties, defaulting to "Unnamed
 * Expander" and true, with no logic beyond InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaktionslogik für ItemPropView.xaml
    /// </summary>
    public partial class ItemPropView : UserControl
    {
        public ItemPropView()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header",
                typeof(string),
                typeof(ItemPropView),
                new FrameworkPropertyMetadata("Unnamed Expander"));

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Unlike the combobox controls' properties, this one binds one-way by default. Changes
        /// made to it reach a bound source only if the binding sets Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded",
                typeof(bool),
                typeof(ItemPropView),
                new FrameworkPropertyMetadata(true));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        private SolidColorBrush _BgBrush;
    }
}
