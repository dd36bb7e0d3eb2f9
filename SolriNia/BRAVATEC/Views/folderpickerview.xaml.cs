/*
 * Lets the user pick a folder with the Windows Forms folder browser, starting at the path shown in
 * ExistingPath, and writes the chosen path into SelectedFolderTextBox. The dialog caption joins
 * the text from Main.msgGet with the label's content. IsPickable, TextBoxToolTip and
 * IsTextBoxToolTipEnabled are dependency properties with defaults true, empty and false.
 */
using DalreLor;
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaktionslogik für FolderPickerView.xaml
    /// </summary>
    public partial class FolderPickerView : UserControl
    {
        public FolderPickerView()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty IsPickableProperty =
            DependencyProperty.Register("IsPickable",
                typeof(bool),
                typeof(FolderPickerView),
                new PropertyMetadata(true));


        public bool IsPickable
        {
            get { return (bool)GetValue(IsPickableProperty); }
            set { SetValue(IsPickableProperty, value); }
        }

        public static readonly DependencyProperty TextBoxToolTipProperty =
            DependencyProperty.Register("TextBoxToolTip",
                typeof(string),
                typeof(FolderPickerView),
                new PropertyMetadata(""));

        public string TextBoxToolTip
        {
            get { return (string)GetValue(TextBoxToolTipProperty); }
            set { SetValue(TextBoxToolTipProperty, value); }
        }

        public static readonly DependencyProperty IsTextBoxToolTipEnabledProperty =
            DependencyProperty.Register("IsTextBoxToolTipEnabled",
                typeof(bool),
                typeof(FolderPickerView),
                new PropertyMetadata(false));

        public bool IsTextBoxToolTipEnabled
        {
            get
            {
                // An empty TextBoxToolTip forces false whatever value was stored. This rule holds
                // only for code that reads the CLR property, since bindings read the dependency
                // property directly.
                return (TextBoxToolTip == "") ? false : (bool)GetValue(IsTextBoxToolTipEnabledProperty);
            }
            set { SetValue(IsTextBoxToolTipEnabledProperty, value); }
        }


        private void PickClick(object sender, RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                // LabelName.Content must be non-null here, because ToString is called on it
                // directly.
                string labelName = LabelName.Content.ToString();
                dialog.Description = Main.msgGet("ATH_CS_INIT_010", "Bitte wählen Sie ein Verzeichnis für ") + labelName;
                dialog.SelectedPath = ExistingPath.Text;

                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                // Cancelling leaves the text box unchanged, and the using block disposes the
                // dialog either way.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    SelectedFolderTextBox.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
