using System.Windows.Forms;

namespace PlaylistEditor
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.playToolStripMenuItem = new ToolStripMenuItem();
            this.vlcToolStripMenuItem = new ToolStripMenuItem();
            this.smplayerToolStripMenuItem = new ToolStripMenuItem();
            this.dataGridView1 = new ClassGrid();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.playToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.Add(this.saveToolStripMenuItem);
            this.fileToolStripMenuItem.Text = "File";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.editToolStripMenuItem.DropDownItems.Add(this.copyToolStripMenuItem);
            this.editToolStripMenuItem.Text = "Edit";
            this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            this.playToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.vlcToolStripMenuItem,
            this.smplayerToolStripMenuItem});
            this.playToolStripMenuItem.Text = "Play";
            this.vlcToolStripMenuItem.Text = "VLC";
            this.vlcToolStripMenuItem.Click += new System.EventHandler(this.vlcToolStripMenuItem_Click);
            this.smplayerToolStripMenuItem.Text = "SMPlayer";
            this.smplayerToolStripMenuItem.Click += new System.EventHandler(this.smplayerToolStripMenuItem_Click);
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "PlaylistEditor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem playToolStripMenuItem;
        private ToolStripMenuItem vlcToolStripMenuItem;
        private ToolStripMenuItem smplayerToolStripMenuItem;
        internal ClassGrid dataGridView1;
    }
}
