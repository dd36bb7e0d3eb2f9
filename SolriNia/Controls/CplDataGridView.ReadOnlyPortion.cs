namespace SolriNia.Controls
{
    public partial class CplDataGridView
    {
        // Spalten der Schichtliste, die PanelEditDlg mit setReadOnly sperrt (die Werte sind gewaehlt:
        // keine Datei nennt sie): Schicht, Ueberstand, Material
        public enum Portion
        {
            ROW = 0,
            CELL = 1,
            COLUMN = 2
        }
    }
}
