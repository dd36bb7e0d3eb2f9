using System.Windows;
using System.Windows.Input;

namespace NetBase.Views
{
    /// <summary>
    /// Hilfen fuer WPF-Ansichten.
    /// </summary>
    public static class WPFHelper
    {
        //!< Fokus vom Element nehmen, damit es seine Eingabe in die Bindung schreibt
        public static void UnfocusElement(FrameworkElement element)
        {
            if (element == null)
                return;
            DependencyObject scope = FocusManager.GetFocusScope(element);
            if (scope != null)
                FocusManager.SetFocusedElement(scope, null);
            Keyboard.ClearFocus();
        }
    }
}
