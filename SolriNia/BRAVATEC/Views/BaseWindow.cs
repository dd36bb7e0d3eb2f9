using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Fenster um eine Ansicht (UserControl) fuer die modalen Dialoge der Befehle. Die Groesse
    /// folgt dem Inhalt; IsHeightResizeable / IsWidthResizeable erlauben das Ziehen in der Hoehe
    /// bzw. Breite. ReturnCode setzt die Ansicht (SubmitView) vor dem Schliessen; der Titel ist die
    /// Eigenschaft WindowTitle der Ansicht, wenn sie eine hat.
    /// </summary>
    public class BaseWindow : Window
    {
        private bool _IsHeightResizeable = true, _IsWidthResizeable = true;

        public BaseWindow(UserControl content)
        {
            Content = content;
            ReturnCode = 0;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var title = content?.GetType().GetProperty("WindowTitle");
            if (title != null)
                Title = title.GetValue(content) as string;
            UpdateSizing();
        }

        public int ReturnCode { get; set; }

        public bool IsHeightResizeable
        {
            get { return _IsHeightResizeable; }
            set { _IsHeightResizeable = value; UpdateSizing(); }
        }

        public bool IsWidthResizeable
        {
            get { return _IsWidthResizeable; }
            set { _IsWidthResizeable = value; UpdateSizing(); }
        }

        //!< feste Richtungen folgen dem Inhalt, die anderen laesst das Fenster ziehen
        private void UpdateSizing()
        {
            SizeToContent = _IsHeightResizeable
                ? (_IsWidthResizeable ? SizeToContent.Manual : SizeToContent.Width)
                : (_IsWidthResizeable ? SizeToContent.Height : SizeToContent.WidthAndHeight);
            ResizeMode = _IsHeightResizeable || _IsWidthResizeable ? ResizeMode.CanResize : ResizeMode.NoResize;
            if (SizeToContent == SizeToContent.Manual)
                SizeToContent = SizeToContent.WidthAndHeight;   // erste Groesse vom Inhalt
        }
    }
}
