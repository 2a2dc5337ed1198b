/*
 * Main window: lists a folder into the tree view, starts test generation, and shows the checksum
 * of the selected file node.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TestToolUI
{
    public partial class FormTestMain : Form
    {
        public FormTestMain()
        {
            InitializeComponent();
        }

        private void buttonList_Click(object sender, EventArgs e)
        {
            Program.ListDirectory(treeView, textBoxPath.Text);
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            Program.runAutoTest();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DirectoryInfo)
            {
                labelChecksum.Text = String.Empty;
            }
            else
            {
                // File nodes carry no DirectoryInfo of their own, so the path is rebuilt from the
                // parent directory node's full name plus the node's text.
                DirectoryInfo directory = (DirectoryInfo)e.Node.Parent.Tag;
                labelChecksum.Text = Program.GetChecksum(Path.Combine(directory.FullName, e.Node.Text));
            }
        }
    }
}
