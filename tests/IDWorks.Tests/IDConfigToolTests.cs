/*
 * Opens the ID Config Tool form after seeding HKLM, then checks either its named controls or,
 * after Apply or OK, the values it wrote back. Seed rebuilds the Database key from nothing each
 * time, so every value a test does not name is absent. Value gives an absent value as null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Tool = Calbevex.IDConfigTool.IDConfigTool;

namespace IDWorks.Tests
{
    // The ID Config Tool as Main builds it, on a registry seeded so that no message box opens.
    public class IDConfigToolTests
    {
        private const string DatabaseKey = @"Software\CalbeVex\ID Works\DataBase";

        [Fact]
        public void LoadingShowsTheRegistrysValues()
        {
            Seed(2, "ODBCOption", 1, "ODBCBlobBookmark", 0);

            using (Tool tool = Show())
            {
                // The severity combo index is one below the stored level: 2 reads as index 1, and
                // in the next test index 1 writes 2.
                Assert.Equal(1, Layout.Find<ComboBox>(tool, "cmbSeverityLevel").SelectedIndex);
                Assert.True(Layout.Find<CheckBox>(tool, "cbODBCOption").Checked);
                Assert.Equal(1, Layout.Find<ComboBox>(tool, "cmbODBCOption").SelectedIndex);
                // An absent value leaves its box unchecked and its combo disabled; a present one
                // checks the box and selects its value, as ODBCOption 1 does above.
                Assert.False(Layout.Find<CheckBox>(tool, "cbSQLUpdate").Checked);
                Assert.False(Layout.Find<ComboBox>(tool, "cmbSQLUpdate").Enabled);
                Assert.True(Layout.Find<CheckBox>(tool, "cbUseBookmark").Checked);
                // ODBCBlobBookmark 0 shows as checked, with the False button chosen.
                Assert.True(Layout.Find<RadioButton>(tool, "rbBookmarkFalse").Checked);
                Assert.False(Layout.Find<CheckBox>(tool, "cbUseForwardOnly").Checked);
            }
        }

        [Fact]
        public void ApplyWritesTheCheckedOptionsAndRemovesTheUncheckedOnes()
        {
            Seed(0, "ODBCOption", 1, "ODBCSqlUpdate", 2);

            using (Tool tool = Show())
            {
                Button apply = Layout.Find<Button>(tool, "btnApply");
                Layout.Find<ComboBox>(tool, "cmbSeverityLevel").SelectedIndex = 1;
                Layout.Find<CheckBox>(tool, "cbODBCOption").Checked = false;
                Layout.Find<CheckBox>(tool, "cbUseForwardOnly").Checked = true;
                // Choosing False for forward-only writes 0, as the assert below expects.
                Layout.Find<RadioButton>(tool, "rbForwardOnlyFalse").Checked = true;
                apply.PerformClick();

                Assert.Equal(2UL, Value(@"Software\CalbeVex\DCRAS32\Logfile", "SeverityLevel"));
                // Unchecking removes the value. ODBCSqlUpdate, left alone, keeps its seeded 2, and
                // the bookmark, never checked, stays absent.
                Assert.Null(Value(DatabaseKey, "ODBCOption"));
                Assert.Equal(2UL, Value(DatabaseKey, "ODBCSqlUpdate"));
                Assert.Equal(0UL, Value(DatabaseKey, "ODBCBlobForwardOnly"));
                Assert.Null(Value(DatabaseKey, "ODBCBlobBookmark"));
                // Apply disables itself once it has written, and any later change enables it
                // again.
                Assert.False(apply.Enabled);

                Layout.Find<CheckBox>(tool, "cbUseBookmark").Checked = true;
                Assert.True(apply.Enabled);
            }
        }

        [Fact]
        public void OkAppliesAndClosesWhileCancelOnlyCloses()
        {
            Seed(0);

            using (Tool tool = Show())
            {
                Layout.Find<CheckBox>(tool, "cbSQLUpdate").Checked = true;
                // Cancel hides the form without writing, so the checked box leaves ODBCSqlUpdate
                // absent.
                Layout.Find<Button>(tool, "btnCancel").PerformClick();
                Assert.False(tool.Visible);
                Assert.Null(Value(DatabaseKey, "ODBCSqlUpdate"));
            }

            using (Tool tool = Show())
            {
                Layout.Find<CheckBox>(tool, "cbSQLUpdate").Checked = true;
                // OK writes the same way Apply does, then hides the form; a newly checked
                // ODBCSqlUpdate is stored as 1.
                Layout.Find<Button>(tool, "btnOK").PerformClick();
                Assert.False(tool.Visible);
                Assert.Equal(1UL, Value(DatabaseKey, "ODBCSqlUpdate"));
            }
        }

        [Fact]
        public void ThePathChooserShowsEachPath()
        {
            Seed(0);
            // The names are in the order of the chooser's items, so index i shows names[i].
            string[] names = { "base", "bioserver", "bitmaps", "configs", "database", "log", "templates", "users" };
            string root = Layout.NewFolder();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Layout.DirectoriesKey))
            {
                foreach (string name in names)
                {
                    key.SetValue(name, Directory.CreateDirectory(Path.Combine(root, name)).FullName);
                }
            }

            using (Tool tool = Show())
            {
                ComboBox chooser = Layout.Find<ComboBox>(tool, "cmbPathToSet");
                TextBox currentPath = Layout.Find<TextBox>(tool, "txtCurrentPath");
                Assert.Equal(Path.Combine(root, "base"), currentPath.Text);
                // Walking from the last index down makes each assignment a change of selection,
                // including index 0 at the end.
                for (int i = names.Length - 1; i >= 0; i--)
                {
                    chooser.SelectedIndex = i;
                    Assert.Equal(Path.Combine(root, names[i]), currentPath.Text);
                }
            }
        }

        [Fact]
        public void SelectingATreeNodeShowsItsPane()
        {
            Seed(0);

            using (Tool tool = Show())
            {
                TreeView tree = Layout.Find<TreeView>(tool, "treeView");
                // The nodes show the panes' Text in the order added, and the first one added is
                // already selected, so its pane alone is visible.
                Assert.Equal(new[] { "DCRAS32", "Database", "Directories" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.True(Layout.Find<Control>(tool, "paneDCRAS32").Visible);

                // Selecting a node raises AfterSelect, which hides every pane but that node's.
                tree.SelectedNode = tree.Nodes[2];
                Assert.True(Layout.Find<Control>(tool, "paneDirectories").Visible);
                Assert.False(Layout.Find<Control>(tool, "paneDCRAS32").Visible);
                Assert.False(Layout.Find<Control>(tool, "paneDatabase").Visible);
            }
        }

        private static Tool Show()
        {
            Tool tool = new Tool();
            tool.Show();
            return tool;
        }

        // SeverityLevel, and the Database values given as name, value pairs; no other.
        private static void Seed(int severityLevel, params object[] database)
        {
            new Layout(); // the tests' own registry folder, and the Directories that the tool shows
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\CalbeVex\DCRAS32\Logfile"))
            {
                // An int is stored as a DWORD, which Value later widens with Convert.ToUInt64.
                key.SetValue("SeverityLevel", severityLevel);
            }

            // Passing false means a missing key raises no error.
            Registry.LocalMachine.DeleteSubKeyTree(DatabaseKey, false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DatabaseKey))
            {
                for (int i = 0; i < database.Length; i += 2)
                {
                    key.SetValue((string)database[i], database[i + 1]);
                }
            }
        }

        private static ulong? Value(string keyName, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                object value = key.GetValue(name);
                return value == null ? (ulong?)null : Convert.ToUInt64(value);
            }
        }
    }
}
