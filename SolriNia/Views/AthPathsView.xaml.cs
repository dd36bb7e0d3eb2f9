/*
 * Shows the path settings with an AthPathsVM as data context, titled by a message looked up from
 * Main with a fallback text. The view model's CloseAction, if unset, closes the host window and
 * passes an integer return code to it when it is a BaseWindow. Two sections are shown or hidden
 * once, from the view model's extended folder setting.
 */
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
                // The view model decides the code; Close forwards it to the host window.
                pathsVM.CloseAction = returnCode =>
                {
                    Close(returnCode);
                };
            }

            InitializeComponent();

            // Set after InitializeComponent, because _UserView and _ProfileView exist only once
            // the XAML is loaded; later changes to the setting are not followed.
            _UserView.Visibility = pathsVM.ExtentedFoldersVisibility;
            _ProfileView.Visibility = pathsVM.ExtentedFoldersVisibility;
        }


        // returnCode is what the BaseWindow answers, set as SubmitView sets it
        public void Close(int returnCode)
        {
            var window = Window.GetWindow(this);
            var baseWindow = window as SolriNia.BRAVATEC.Views.BaseWindow;
            // A host of any other Window type is still closed, but the code is dropped.
            if (baseWindow != null)
                baseWindow.ReturnCode = returnCode;
            window.Close();
        }

        public string WindowTitle { get; set; }
    }
}
