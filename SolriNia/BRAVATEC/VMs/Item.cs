using System.ComponentModel;

namespace SolriNia.BRAVATEC.VMs
{
    /// <summary>
    /// Eine Zeile des Hinweistexts (LeaderTextBoxVM) mit ihren Uebersetzungen (TextLine); Text ist
    /// die Uebersetzung in der aktuellen Sprache (ApplicationSettingsVM.CountryCode).
    /// </summary>
    class Item : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        readonly TextLine m_Line;

        public Item( string line ) {
            m_Line = new TextLine( line ?? "" );
        }

        static int CountryCode {
            get {
                int code;
                return int.TryParse( ApplicationSettingsVM.Instance.CountryCode, out code ) ? code : 0;
            }
        }

        public string Text {
            get {
                return m_Line.getTranslation( CountryCode );
            }
            set {
                if( Text != value ) {
                    m_Line.setTranslation( CountryCode, value ?? "" );
                    PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( "Text" ) );
                }
            }
        }

        //!< bearbeitbar ist eine Zeile mit Text in der aktuellen Sprache oder eine noch leere Zeile
        public bool IsEditable {
            get {
                return Text.Length > 0 || m_Line.exportToString().Length == 0;
            }
        }

        public string exportToString() {
            return m_Line.exportToString();
        }
    }
}
