using Xunit;

// The tests share the window toolkit and the settings, which are not made for parallel use.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlaylistEditor.Tests
{
    public class CopyPasteTests
    {
        // Enters the grid's new row, as a click does, and fills the entry it adds.
        internal static void TypeEntry(Form1 form, params object[] values)
        {
            form.dataGridView1.CurrentCell = form.dataGridView1[0, form.dataGridView1.NewRowIndex];
            form.dt.Rows[form.dt.Rows.Count - 1].ItemArray = values;
        }

        [Fact]
        public void CopyGivesTheSelectedRowsInTheOrderSelected()
        {
            var form = new Form1();
            TypeEntry(form, "id0", null, null, "News ", null, null, null, "Zero", "http://zero/");
            TypeEntry(form, "id1", null, null, null, null, null, null, "One", "http://one/");
            TypeEntry(form, "id2", null, null, null, null, null, null, " Two", "http://two/ ");
            var grid = form.dataGridView1;
            grid.ClearSelection();
            grid.Rows[2].Selected = true;
            grid.Rows[0].Selected = true;

            Assert.Equal("FULLROW\ttvg-id=\"\ttvg-name=\"\ttvg-logo=\"\tgroup-title=\"\thttp-referrer=\"" +
                "\tinputstream.adaptive.license_type=\"\tinputstream.adaptive.license_key=\"\tName=\"\tLink=\"\r\n" +
                "id2\t\t\t\t\t\t\tTwo\thttp://two/\r\n" +
                "id0\t\t\tNews\t\t\t\tZero\thttp://zero/\r\n", ClassCopyPaste.GetRows(grid, form.dt).ToString());
        }
    }
}
