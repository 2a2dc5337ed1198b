/*
 * xUnit tests that drive Program and FormTestMain against throwaway folders. They cover listing a
 * folder into a tree view, showing a selected file's checksum in the window, checking the checksum
 * and hex helpers against each other, and generating a test assembly from fixture files. Each test
 * builds its own files, calls the code, then inspects the result.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TestToolUI.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Returns the full path of a new, uniquely named folder under the temp directory, so the
        /// tests share no files.
        /// </summary>
        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void ListDirectoryShowsTheFolderWithItsCsFilesAsCheckableNodes()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            foreach (string name in new[] { "a.cs", "b.cs", "c.txt", Path.Combine("sub", "d.cs") })
            {
                File.WriteAllText(Path.Combine(folder, name), name);
            }
            var treeView = new TreeView();
            // A leftover node checks that listing replaces the existing nodes rather than adding
            // to them.
            treeView.Nodes.Add("stale");

            Program.ListDirectory(treeView, folder);

            Assert.True(treeView.CheckBoxes);
            TreeNode root = Assert.Single(treeView.Nodes.Cast<TreeNode>());
            Assert.Equal(folder, ((DirectoryInfo)root.Tag).FullName);
            // c.txt is left out while the sub folder is kept; names are sorted ordinally because
            // listing order is not asserted.
            Assert.Equal(new[] { "a.cs", "b.cs", "sub" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n, StringComparer.Ordinal));
            TreeNode sub = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "sub");
            Assert.Equal(Path.Combine(folder, "sub"), ((DirectoryInfo)sub.Tag).FullName);
            Assert.Equal("d.cs", Assert.Single(sub.Nodes.Cast<TreeNode>()).Text);
        }

        [Fact]
        public void MainWindowListsAFolderAndShowsTheSelectedFilesChecksum()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "sub")).FullName, "a.cs"), "a.cs");
            using (var form = new FormTestMain())
            {
                // Shown so the controls have handles before the click and the selections below.
                form.Show();
                form.Controls["textBoxPath"].Text = folder;
                ((Button)form.Controls["buttonList"]).PerformClick();
                var treeView = (TreeView)form.Controls["treeView"];

                // The path runs root, then sub, then a.cs: selecting the file node fills the
                // label, and selecting sub next clears it.
                treeView.SelectedNode = treeView.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(Program.GetChecksum(Path.Combine(folder, "sub", "a.cs")), form.Controls["labelChecksum"].Text);
                treeView.SelectedNode = treeView.Nodes[0].Nodes[0];
                Assert.Equal(String.Empty, form.Controls["labelChecksum"].Text);
            }
        }

        [Fact]
        public void ChecksumsAgreeAndConvertBetweenHexAndBytes()
        {
            string file = Path.Combine(NewFolder(), "abc.bin");
            File.WriteAllText(file, "abc");

            string hex = Program.GetChecksum(file);

            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", hex);
            Assert.Equal(hex, Program.GetChecksumBuffered(File.OpenRead(file)));
            byte[] bytes = Program.GetChecksumArrayBuffered(File.OpenRead(file));
            Assert.Equal(hex, Program.ByteArrayToString(bytes));
            Assert.Equal(bytes, Program.StringToByteArray(hex));
            // An odd-length string is read as if a leading 0 were added, so ABC becomes 0A BC.
            Assert.Equal(new byte[] { 0x0A, 0xBC }, Program.StringToByteArray("ABC"));
        }

        [Fact]
        public void RunAutoTestSavesOneMethodPerCsFileOfTheFixtureFolder()
        {
            string root = NewFolder();
            string work = Directory.CreateDirectory(Path.Combine(root, "work")).FullName;
            // Fixtures sit in a TestTool folder beside the working folder; notes.txt is there to
            // show that non-.cs files are skipped.
            string fixtures = Directory.CreateDirectory(Path.Combine(root, "TestTool")).FullName;
            foreach (string name in new[] { "alpha.cs", "1-beta.cs", "notes.txt" })
            {
                File.WriteAllText(Path.Combine(fixtures, name), name);
            }
            // The current directory is process-wide, so it is restored in finally even if
            // generation throws.
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                Program.runAutoTest();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }

            byte[] saved = File.ReadAllBytes(Path.Combine(work, "XunitAutoTest.Generated.Dynamic.dll"));
            Type type = Assembly.Load(saved).GetType("Json.GeneratedTests.TestDataTests");
            Assert.Equal(typeof(AutoPopulatedTest), type.BaseType);
            MethodInfo[] methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // 1-beta.cs must yield the method name _1_beta and alpha.cs the name alpha, so the
            // generated names are valid identifiers.
            Assert.Equal(new[] { "_1_beta", "alpha" }, methods.Select(m => m.Name).OrderBy(n => n, StringComparer.Ordinal));
            MethodInfo alpha = type.GetMethod("alpha");
            byte[] il = alpha.GetMethodBody().GetILAsByteArray();
            // The four bytes at IL offset 2 are resolved as a string token, whose text must end
            // with alpha.cs, the fixture file the method was built from.
            Assert.EndsWith("alpha.cs", type.Module.ResolveString(BitConverter.ToInt32(il, 2)));
            // Invoking the method on a new instance must not throw.
            alpha.Invoke(Activator.CreateInstance(type), null);
        }
    }
}
