/*
 * Holds the display and checking settings of one grid column: data type, number format, base and
 * display units, precision, bit flags and cell alignment. CplDataGridView keeps its own copy of
 * these settings for each column.
 */
using DalreLor;

namespace SolriNia.Controls
{
    public class CplColumnProp
    {
        #region Fields
        public ColumnAlign align;

        public lFormat format = lFormat.cplDecimal;
        public lUnit baseUnits = unchecked((lUnit)(-1));
        public lUnit dispUnits = unchecked((lUnit)(-1));
        public int prec = 2;
        public int flag;
        public CplDataGridView.DataType type;
        #endregion

        #region Constructor

        public CplColumnProp()
        {
        }

        /// <summary>
        /// Copies every field, so the copy can be changed without affecting the source.
        /// </summary>
        public CplColumnProp(CplColumnProp prop)
        {
            type = prop.type;
            format = prop.format;
            baseUnits = prop.baseUnits;
            dispUnits = prop.dispUnits;
            prec = prop.prec;
            flag = prop.flag;
            align = prop.align;
        }
        #endregion

        #region ColumnAlign

        /// <summary>
        /// A_NoAssign leaves the column style as it is. Each other value maps to the
        /// DataGridViewContentAlignment of the same name.
        /// </summary>
        public enum ColumnAlign
        {
            A_NoAssign,

            A_TopLeft,
            A_TopRight,
            A_TopCenter,

            A_MiddleLeft,
            A_MiddleRight,
            A_MiddleCenter,

            A_BottomLeft,
            A_BottomRight,
            A_BottomCenter
        }
        #endregion
    }
}
