using SolriNia.VMs;
using DalreLor;
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.Views
{
    public partial class AthPathsView : UserControl
    {
        public AthPathsView()
        {
            WindowTitle = Main.msgGet("ath_dcl_init_046", "Verzeichnisse");
            var pathsVM = new AthPathsVM();
            this.DataContext = pathsVM;
            if (pathsVM.CloseAction == null)
            {
                pathsVM.CloseAction = () =>
                {
                    Close();
                };
            }

            // The named child views exist only after this call, so their visibility is set
            // afterwards.
            InitializeComponent();

            // Read once here; later changes on the view model do not update these views.
            _UserView.Visibility = pathsVM.ExtentedFoldersVisibility;
            _ProfileView.Visibility = pathsVM.ExtentedFoldersVisibility;
        }


        public void Close()
        {
            var window = Window.GetWindow(this);
            window.Close();
        }

        public string WindowTitle { get; set; }
    }
}
