using System.Windows.Forms;

namespace SolriNia.Controls
{
    public partial class CplDataGridView
    {
        // Rows that go because the last column went (Clear) are no rows a user removed: .NET raises
        // no RowsRemoved for them, Mono does, and the dialogs' RowsRemoved handlers would then
        // delete bars from the object while the dialog starts.
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            if (ColumnCount > 0)
            {
                base.OnRowsRemoved(e);
            }
        }
    }
}
