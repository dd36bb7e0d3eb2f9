/*
 * Offers a fill choice of none, background or a color, and reports it through two two-way bindable
 * properties: SelectedFill holds 0, 1 or 2, and SelectedColor holds the color. Picking the last
 * entry opens the true-color dialog from Main. When the dialog is confirmed, the color is stored
 * and a "Custom" entry carrying it is inserted just before that last entry and selected. On load,
 * the combobox is restored from SelectedFill.
 */
using DalreLor;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaktionslogik für fillcombobox.xaml
    /// </summary>
    public partial class FillComboBox : UserControl
    {
        /// <summary>
        /// The "Choose ..." entry must stay last, because the selection handler treats the last
        /// index as the request to open the color dialog.
        /// </summary>
        public ObservableCollection<ColorComboboxItem> FillList { get; set; }

        readonly Color DefaultColor = new Color();

        public FillComboBox()
        {
            InitializeComponent();
            PopulateComboBox();
        }


        private void PopulateComboBox()
        {
            FillList = new ObservableCollection<ColorComboboxItem>
            {
                new ColorComboboxItem("None", new Color()),
                new ColorComboboxItem("Background", new Color()),
                new ColorComboboxItem("Choose ...", new Color())
            };
            fillComboBox.ItemsSource = FillList;
        }

        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor",
                typeof(Color),
                typeof(FillComboBox),
                new FrameworkPropertyMetadata(new Color(),
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public static readonly DependencyProperty SelectedFillProperty =
            DependencyProperty.Register("SelectedFill",
                typeof(int),
                typeof(FillComboBox),
                new FrameworkPropertyMetadata(0,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public int SelectedFill
        {
            get { return (int)GetValue(SelectedFillProperty); }
            set { SetValue(SelectedFillProperty, value); }
        }

        private void fillComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every index from 2 up maps to fill 2. With one Custom entry inserted, the list is
            // None, Background, Custom, Choose ..., so indices 2 and 3 both mean a color fill.
            if (fillComboBox.SelectedIndex > 2)
            {
                SelectedFill = 2;
            }
            else
            {
                SelectedFill = fillComboBox.SelectedIndex;
            }
            // A dialog result other than 1 leaves SelectedColor and the list unchanged, but
            // SelectedFill has already been set to 2 above.
            if (fillComboBox.SelectedIndex == FillList.Count - 1)
            {
                Color newColor = new Color();
                if (Main.acadTruecolorDlg(ref newColor, true) == 1)
                {
                    SelectedColor = newColor;
                    fillComboBox.SelectedItem = insertCustomItem();
                }
            }
        }

        /// <summary>
        /// Inserting at Count - 1 keeps "Choose ..." last. Selecting the new item raises
        /// SelectionChanged again, but its index is now one below the last, so the dialog does not
        /// reopen. Each call adds one more entry.
        /// </summary>
        private ColorComboboxItem insertCustomItem()
        {
            var newItem = new ColorComboboxItem("Custom", SelectedColor);
            int index = FillList.Count() - 1;
            FillList.Insert(index, newItem);
            fillComboBox.SelectedItem = newItem;
            return newItem;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // Fill 2 is restored by color: a Custom entry is inserted only when no existing entry
            // has an equal Color. Fills 0 and 1 are used directly as the index.
            if (SelectedFill == 2)
            {
                bool customExists = false;
                foreach (ColorComboboxItem item in FillList)
                {
                    if (item.Color == SelectedColor)
                    {
                        customExists = true;
                        break;
                    }
                }
                if (!customExists)
                {
                    insertCustomItem();
                }
            }
            else
            {
                fillComboBox.SelectedIndex = SelectedFill;
            }
        }
    }
}
