/*
 * Builds tab-separated text for copying grid rows. The first line is FULLROW followed by one
 * tab-prefixed entry per table column, and each row from dgv.InvSelectedRows() then adds one line.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PlaylistEditor
{
    class ClassCopyPaste
    {
        public static System.Text.StringBuilder GetRows(DataGridView dgv, DataTable dt)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("FULLROW");
            foreach (DataColumn column in dt.Columns)
            {
                sb.Append("\t");
                sb.Append(column.ColumnName+"=\"");
            }
            sb.Append("\r\n");

            foreach (DataGridViewRow row in dgv.InvSelectedRows())
            {
                // Cells are read by index up to the next-to-last grid column, each trimmed and
                // followed by a tab. The Link cell ends the line with no trailing tab.
                for (int i = 0; i < (dgv.ColumnCount - 1); i++)
                {
                    sb.Append(dgv[i, row.Index].Value.ToString().Trim()).Append("\t");
                }
                sb.Append(dgv["Link", row.Index].Value.ToString().Trim());
                sb.Append("\r\n");

            }
            return sb;
        }
    }
}
