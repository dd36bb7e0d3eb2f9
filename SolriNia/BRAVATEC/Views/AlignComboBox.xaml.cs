/*
 * A WPF user control that offers the three Align values in a combo box and exposes the pick as a
 * SelectedItem dependency property that binds two ways. The constructor fills AlignList from
 * AlignComboBoxItems and makes it the combo box's ItemsSource. Two paths keep the combo box and
 * the property in step: ShowSelectedItem matches the property value to an item on Loaded and on
 * each property change, and the SelectionChanged handler writes the chosen item's Type back into
 * the property. SetColor tints the grid shown in the selection box.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaction logic for AlignComboBox.xaml
    /// </summary>
    public partial class AlignComboBox : UserControl
    {
        /// <summary>
        /// Defaults to Align.Left and binds two way by default, so a XAML binding gets the user's
        /// picks without setting Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
                               DependencyProperty.Register(name: "SelectedItem",
                    propertyType: typeof(Align), ownerType: typeof(AlignComboBox),
                    typeMetadata: new FrameworkPropertyMetadata(defaultValue: Align.Left,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: OnSelectedItemChanged));

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AlignComboBox)d;
            // AlignList is null until PopulateComboBox runs in the constructor, so a change that
            // arrives before then skips the lookup; the Loaded handler catches up later.
            if (control.AlignList != null) control.ShowSelectedItem();
        }

        public ObservableCollection<AlignComboBoxItem> AlignList { get; set; }

        public AlignComboBox()
        {
            InitializeComponent();
            PopulateComboBox();
        }

        private void PopulateComboBox()
        {
            AlignList = new ObservableCollection<AlignComboBoxItem>();

            AlignList.Add(AlignComboBoxItems.Left);
            AlignList.Add(AlignComboBoxItems.Center);
            AlignList.Add(AlignComboBoxItems.Right);

            alignComboBox.ItemsSource = AlignList;
        }

        public Align SelectedItem
        {
            get { return (Align)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ShowSelectedItem();
        }

        private void ShowSelectedItem()
        {
            // The bound value is matched to an item on Load; later changes to SelectedItem
            // are pushed to the combo box by OnSelectedItemChanged. With no match, nothing is selected.
            foreach (var alignItem in AlignList)
            {
                if (alignItem.Type == SelectedItem)
                {
                    // Setting the combo box selection raises SelectionChanged, which writes the
                    // same Align back; because the value is equal, no second change callback
                    // follows and the round trip stops.
                    alignComboBox.SelectedItem = alignItem;
                    break;
                }
            }
        }

        public void SetColor(System.Drawing.Color color)
        {
            // SelectionBoxItem is the content the closed combo box shows for the current pick;
            // only when it is a Grid is it enabled and tinted, with each ARGB channel copied from
            // the System.Drawing colour into a WPF brush.
            if (alignComboBox.SelectionBoxItem is Grid)
            {
                (alignComboBox.SelectionBoxItem as Grid).IsEnabled = true;
                (alignComboBox.SelectionBoxItem as Grid).Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            }
        }

        private void alignComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast relies on ItemsSource holding only AlignComboBoxItem objects, as
            // PopulateComboBox sets it up.
            SelectedItem = ((AlignComboBoxItem)alignComboBox.SelectedItem).Type;
        }
    }
}
