/*
 * Main window: the constructor builds a table of string columns, one for each ClassDataset.Columns
 * entry and in that order, and binds it to the grid. Menu items save the table as a playlist, copy
 * the selected rows to the clipboard, or start VLC or SMPlayer on the current row's Link.
 * Form1_Load sets the player paths when the window loads. ProcessCmdKey passes shortcut keys on to
 * the menu items.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace PlaylistEditor
{
    public partial class Form1 : Form
    {
        // Put before and after a stream link to hand it to TVHeadend through ffmpeg.
        public static string tvhead1 = "pipe:///usr/bin/ffmpeg -loglevel fatal -i ";
        public static string tvhead2 = " -vcodec copy -acodec copy -f mpegts pipe:1";

        /// <summary>
        /// Internal so the tests can fill and read it directly.
        /// </summary>
        internal DataTable dt = new DataTable();

        public Form1()
        {
            InitializeComponent();
            foreach (var col in ClassDataset.Columns)
            {
                // Positional values, as in Rows.Add or ItemArray, follow this column order, so the
                // Link value is the last one.
                dt.Columns.Add(col.ColName, typeof(string));
            }
            dataGridView1.DataSource = dt;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ClassCheckPlayer.SetPlayerPath();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // What was typed last counts too, even in a cell or a new row not yet left.
            dataGridView1.EndEdit();
            // The grid's EndEdit pushes the cell value into its row first; this then commits that
            // row to dt.
            BindingContext[dt].EndCurrentEdit();
            using (var dlg = new SaveFileDialog { Filter = "M3U playlist|*.m3u|M3U8 playlist|*.m3u8" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ClassWriteData.Write(dt, ClassDataset.Columns, dlg.FileName, "#EXTM3U", System.Text.Encoding.UTF8);
                }
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(ClassCopyPaste.GetRows(dataGridView1, dt).ToString());
        }

        private void vlcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ClassCheckPlayer.CheckVLC())
            {
                // Appends a backslash and the exe name to the folder that CheckVLC stores in
                // ClassDataset.vlcpath.
                Play(ClassDataset.vlcpath + @"\vlc.exe");
            }
            else
            {
                MessageBox.Show("VLC was not found.");
            }
        }

        private void smplayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ClassCheckPlayer.CheckSMP())
            {
                Play(ClassDataset.smppath + @"\smplayer.exe");
            }
            else
            {
                MessageBox.Show("SMPlayer was not found.");
            }
        }

        // Mono's menu strip doesn't act on its items' shortcut keys, so the form hands them on.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Both loops cast each item, so every top item and every drop-down item must be a
            // ToolStripMenuItem, or the loop throws InvalidCastException.
            foreach (ToolStripMenuItem menu in menuStrip1.Items)
            {
                foreach (ToolStripMenuItem item in menu.DropDownItems)
                {
                    // keyData carries the modifiers, so Ctrl+S is Keys.Control | Keys.S and
                    // matches Save's ShortcutKeys exactly.
                    if (item.ShortcutKeys == keyData)
                    {
                        item.PerformClick();
                        // Returning true marks the key as handled, so the grid doesn't act on it
                        // as well.
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Play(string player)
        {
            // The quotes keep a link that contains spaces as a single argument.
            Process.Start(player, "\"" + dataGridView1.CurrentRow.Cells["Link"].Value + "\"");
        }
    }
}
