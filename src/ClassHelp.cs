using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PlaylistEditor
{
    static class ClassHelp
    {
        /// <summary>
        /// File.Exists given at most timeout milliseconds, so that a drive that doesn't answer
        /// can't hang the program; false when the time runs out.
        /// </summary>
        public static bool MyFileExists(string path, int timeout)
        {
            var task = Task.Run(() => File.Exists(path));
            return task.Wait(timeout) && task.Result;
        }

        /// <summary>
        /// SelectedRows lists the last selected first; reversed, rows come in the order selected.
        /// </summary>
        public static IEnumerable<DataGridViewRow> InvSelectedRows(this DataGridView dgv)
        {
            return dgv.SelectedRows.Cast<DataGridViewRow>().Reverse();
        }
    }
}
