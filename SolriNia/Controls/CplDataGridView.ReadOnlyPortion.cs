namespace SolriNia.Controls
{
    public partial class CplDataGridView
    {
        // Spalten der Schichtliste, die PanelEditDlg mit setReadOnly sperrt: Schicht, Ueberstand,
        // Material
        public enum Portion
        {
            ROW = 0,
            CELL = 1,
            COLUMN = 2
        }
    }
}
