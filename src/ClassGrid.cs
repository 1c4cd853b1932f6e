using System.Data;
using System.Windows.Forms;

namespace PlaylistEditor
{
    /// <summary>
    /// The playlist grid. Mono's grid, bound to a table, adds empty entries and loses its place when
    /// the user enters its new row, so the row is added to the table here and the grid bound anew.
    /// </summary>
    class ClassGrid : DataGridView
    {
        bool adding;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // The grid follows the table while the row is added; the cell is set once it is bound anew.
            if (adding)
            {
                return true;
            }
            // While the table itself adds a row the grid lags behind it, and this is not the new row.
            if (rowIndex == NewRowIndex && DataSource is DataTable table && rowIndex == table.DefaultView.Count)
            {
                EndEdit();
                adding = true;
                table.Rows.Add();
                adding = false;
                DataSource = null;
                DataSource = table;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
    }
}
