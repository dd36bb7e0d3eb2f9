/*
 * Presents a fixed list of frame shapes and keeps the selection in step with SelectedItem, a
 * two-way bindable FrameTypes value that defaults to FrameTypes.NoType. The constructor fills
 * FrameList once. On load, the combobox selects the entry whose Type equals SelectedItem, and each
 * later selection change writes the chosen entry's Type back. Entries come from
 * FrameComboBoxItems, whose getters build a new item on every read, so entries are matched by Type
 * rather than by reference.
 */
using DalreLor;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaktionslogik für framecombobox.xaml
    /// </summary>
    public partial class FrameComboBox : UserControl
    {
        /// <summary>
        /// Holds 22 entries: NoType, then each of seven shapes followed by its H and V variants.
        /// Lookups in this class go by Type, not by position.
        /// </summary>
        public ObservableCollection<FrameComboBoxItem> FrameList { get; set; }

        public FrameComboBox()
        {
            InitializeComponent();
            PopulateComboBox();
        }


        private void PopulateComboBox()
        {
            // Each getter returns a fresh instance, so a later read of FrameComboBoxItems.Square
            // is a different object from the one stored here.
            FrameList = new ObservableCollection<FrameComboBoxItem>();
            FrameList.Add(FrameComboBoxItems.NoType);
            FrameList.Add(FrameComboBoxItems.Square);
            FrameList.Add(FrameComboBoxItems.SquareH);
            FrameList.Add(FrameComboBoxItems.SquareV);
            FrameList.Add(FrameComboBoxItems.Circle);
            FrameList.Add(FrameComboBoxItems.CircleH);
            FrameList.Add(FrameComboBoxItems.CircleV);
            FrameList.Add(FrameComboBoxItems.Rhomb);
            FrameList.Add(FrameComboBoxItems.RhombH);
            FrameList.Add(FrameComboBoxItems.RhombV);
            FrameList.Add(FrameComboBoxItems.Hexagon);
            FrameList.Add(FrameComboBoxItems.HexagonH);
            FrameList.Add(FrameComboBoxItems.HexagonV);
            FrameList.Add(FrameComboBoxItems.Rectangle);
            FrameList.Add(FrameComboBoxItems.RectangleH);
            FrameList.Add(FrameComboBoxItems.RectangleV);
            FrameList.Add(FrameComboBoxItems.Slot);
            FrameList.Add(FrameComboBoxItems.SlotH);
            FrameList.Add(FrameComboBoxItems.SlotV);
            FrameList.Add(FrameComboBoxItems.AngledSlot);
            FrameList.Add(FrameComboBoxItems.AngledSlotH);
            FrameList.Add(FrameComboBoxItems.AngledSlotV);
            frameComboBox.ItemsSource = FrameList;
        }

        /// <summary>
        /// Named SelectedItem, but it holds a FrameTypes value rather than a FrameComboBoxItem. It
        /// binds two-way by default, so selections flow back to the bound source.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem",
                typeof(FrameTypes),
                typeof(FrameComboBox),
                new FrameworkPropertyMetadata(FrameTypes.NoType,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public FrameTypes SelectedItem
        {
            get { return (FrameTypes)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting frameComboBox.SelectedItem raises SelectionChanged, which writes the same
            // Type back to SelectedItem. If no entry matches, the combobox selection is left as it
            // was.
            foreach(FrameComboBoxItem i in FrameList)
            {
                if(i.Type == SelectedItem)
                {
                    frameComboBox.SelectedItem = i;
                    break;
                }
            }
        }

        private void frameComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Relies on the current selection being a FrameComboBoxItem; the cast and the Type
            // access assume an item is selected.
            SelectedItem = ((FrameComboBoxItem)frameComboBox.SelectedItem).Type;
        }
    }

    /// <summary>
    /// Pairs a display name with a frame type; both are set only through the constructor.
    /// </summary>
    public class FrameComboBoxItem
    {
        public string Name { get; private set; }
        public FrameTypes Type { get; private set; }

        public FrameComboBoxItem(string name, FrameTypes type)
        {
            Name = name;
            Type = type;
        }
    }

    /// <summary>
    /// Several variants reuse their base shape's name (RhombH and RhombV both show "Rhomb"), so
    /// Type is the only field that tells them apart. The Square and Circle variants carry distinct
    /// names.
    /// </summary>
    public static class FrameComboBoxItems
    {
        public static FrameComboBoxItem NoType { get { return new FrameComboBoxItem("No Type", FrameTypes.NoType); } }
        public static FrameComboBoxItem Square { get { return new FrameComboBoxItem("Square", FrameTypes.Square); } }
        public static FrameComboBoxItem SquareH { get { return new FrameComboBoxItem("SquareHorizontal", FrameTypes.SquareH); } }
        public static FrameComboBoxItem SquareV { get { return new FrameComboBoxItem("SquareVertical", FrameTypes.SquareV); } }
        public static FrameComboBoxItem Circle { get { return new FrameComboBoxItem("Circle", FrameTypes.Circle); } }
        public static FrameComboBoxItem CircleH { get { return new FrameComboBoxItem("CircleHorizontal", FrameTypes.CircleH); } }
        public static FrameComboBoxItem CircleV { get { return new FrameComboBoxItem("CircleVertical", FrameTypes.CircleV); } }
        public static FrameComboBoxItem Rhomb { get { return new FrameComboBoxItem("Rhomb", FrameTypes.Rhomb); } }
        public static FrameComboBoxItem RhombH { get { return new FrameComboBoxItem("Rhomb", FrameTypes.RhombH); } }
        public static FrameComboBoxItem RhombV { get { return new FrameComboBoxItem("Rhomb", FrameTypes.RhombV); } }
        public static FrameComboBoxItem Hexagon { get { return new FrameComboBoxItem("Hexagon", FrameTypes.Hexagon); } }
        public static FrameComboBoxItem HexagonH { get { return new FrameComboBoxItem("Hexagon", FrameTypes.HexagonH); } }
        public static FrameComboBoxItem HexagonV { get { return new FrameComboBoxItem("Hexagon", FrameTypes.HexagonV); } }
        public static FrameComboBoxItem Rectangle { get { return new FrameComboBoxItem("Rectangle", FrameTypes.Rectangle); } }
        public static FrameComboBoxItem RectangleH { get { return new FrameComboBoxItem("Rectangle", FrameTypes.RectangleH); } }
        public static FrameComboBoxItem RectangleV { get { return new FrameComboBoxItem("Rectangle", FrameTypes.RectangleV); } }
        public static FrameComboBoxItem Slot { get { return new FrameComboBoxItem("Slot", FrameTypes.Slot); } }
        public static FrameComboBoxItem SlotH { get { return new FrameComboBoxItem("Slot", FrameTypes.SlotH); } }
        public static FrameComboBoxItem SlotV { get { return new FrameComboBoxItem("Slot", FrameTypes.SlotV); } }
        public static FrameComboBoxItem AngledSlot { get { return new FrameComboBoxItem("Angled Slot", FrameTypes.AngledSlot); } }
        public static FrameComboBoxItem AngledSlotH { get { return new FrameComboBoxItem("Angled Slot", FrameTypes.AngledSlotH); } }
        public static FrameComboBoxItem AngledSlotV { get { return new FrameComboBoxItem("Angled Slot", FrameTypes.AngledSlotV); } }
    }
}
