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
        int moving;

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (rowIndex == NewRowIndex && DataSource is DataTable table)
            {
                // The grid follows the table to a row it adds before the grid shows that row.
                if (rowIndex < table.DefaultView.Count)
                {
                    return true;
                }
                EndEdit();
                table.Rows.Add();
                DataSource = null;
                DataSource = table;
            }
            moving++;
            try
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            finally
            {
                moving--;
            }
        }

        // Following the table's position as the cell moves, Mono's grid selects that row alone;
        // the click or key that moved the cell selects as it should afterwards.
        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (moving == 0)
            {
                base.SetSelectedRowCore(rowIndex, selected);
            }
        }
    }
}
