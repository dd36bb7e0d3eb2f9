using System.Windows.Forms;

namespace SolriNia.Controls
{
    /// <summary>
    /// Checkbox column whose cells are DataGridViewDisableCheckBoxCell.
    /// </summary>
    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewDisableCheckBoxColumn()
            : base()
        {
            this.CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
    }
}
