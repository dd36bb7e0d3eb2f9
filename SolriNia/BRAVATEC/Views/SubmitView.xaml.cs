/*
 * Code-behind for a user control whose Cancel handler sets ReturnCode to 1 on the hosting
 * BaseWindow and then closes that window.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views {
    public partial class SubmitView : UserControl {
        public SubmitView() {
            InitializeComponent();
        }
#pragma warning disable 3002 // disable the warning because no need for other languages to support it
        private void Cancel_Click( object sender, RoutedEventArgs e ) {
            var parentWindow = Window.GetWindow( this ); // Parent is a BaseWindow
            try {
                var baseWindow = parentWindow as BaseWindow;
                // If the host is not a BaseWindow, the as cast gives null and the assignment
                // throws. That exception is caught and replaced with a descriptive one, so Close
                // is not reached.
                baseWindow.ReturnCode = 1; // needed in BaseWindow base class
            } catch {
                throw new System.Exception( "Parent Window of this SubmitView is not a BaseWindow!" );
            }
            parentWindow.Close();
        }
    }

}
