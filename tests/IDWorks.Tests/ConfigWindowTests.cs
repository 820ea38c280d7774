/*
 * Shows a ConfigWindow built on a PluginList and works it through its named list boxes and
 * buttons. The tests check the lists, which buttons are enabled and what lands in the plugin XML
 * files. FileSensor serves for listing, button state, Add and Delete. TracePlugin, copied from the
 * test assembly, serves for Edit, Import, Diagnostics and Export, and the tests read its effects
 * from files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Calbevex.IDWorks.BioServer;
using Xunit;

namespace IDWorks.Tests
{
    public class ConfigWindowTests
    {
        [Fact]
        public void ListsDevicesAndConfigurationsWithButtonsAsTheFlagsSay()
        {
            Layout layout = new Layout();
            layout.InstallFileSensor(null);

            using (ConfigWindow window = new ConfigWindow(new PluginList()))
            {
                window.Show();
                ListBox configs = Layout.Find<ListBox>(window, "lboxConfigs");
                Assert.Equal(new object[] { "FileSensor" }, Layout.Find<ListBox>(window, "lboxDevices").Items.Cast<object>());
                Assert.Equal(new object[] { "Left", "Right" }, configs.Items.Cast<object>());
                Assert.Equal(new[] { true, true, true, true }, Enabled(window));

                configs.SelectedIndex = 1;
                // Selecting Right switches the buttons to its flags: Add and Diagnostics stay on,
                // and Delete and Edit go off.
                Assert.Equal(new[] { true, false, false, true }, Enabled(window));
            }
        }

        [Fact]
        public void AddThenDeleteChangeThePluginFile()
        {
            Layout layout = new Layout();
            layout.InstallFileSensor(null);
            string pluginFile = Path.Combine(layout.ConfigFolder, "FileSensor.xml");

            using (ConfigWindow window = new ConfigWindow(new PluginList()))
            {
                window.Show();
                ListBox configs = Layout.Find<ListBox>(window, "lboxConfigs");

                // FileSensor.AddConfig takes the first "Config n" not in use. With Left and Right
                // present, "Config 1" is free, so n stays 1, and the window saves it to the file
                // and selects it.
                Layout.Find<Button>(window, "buttonAdd").PerformClick();
                Assert.Contains("<configname>Config 1</configname>", File.ReadAllText(pluginFile));
                Assert.Equal("Config 1", configs.SelectedItem);

                // Delete acts on the selection that Add left on Config 1, and removes it from both
                // the file and the list.
                Layout.Find<Button>(window, "buttonDelete").PerformClick();
                Assert.DoesNotContain("Config 1", File.ReadAllText(pluginFile));
                Assert.Equal(new object[] { "Left", "Right" }, configs.Items.Cast<object>());
            }

            // The first configuration of a device that has none yet.
            File.WriteAllText(pluginFile, Layout.PluginXml("FileSensor", "Stubs.FileSensor", null));
            using (ConfigWindow window = new ConfigWindow(new PluginList()))
            {
                window.Show();
                // With no configurations at all, AddConfig's loop finds no "Config 1", so the name
                // is the same as before.
                Layout.Find<Button>(window, "buttonAdd").PerformClick();
                Assert.Contains("<configname>Config 1</configname>", File.ReadAllText(pluginFile));
                Assert.Equal("Config 1", Layout.Find<ListBox>(window, "lboxConfigs").SelectedItem);
            }
        }

        [Fact]
        public void EditAndImportSaveWhatThePluginReturnedAndSelectIt()
        {
            Layout layout = new Layout();
            string pluginFile = InstallTracePlugin(layout);

            using (ConfigWindow window = new ConfigWindow(new PluginList()))
            {
                window.Show();
                ListBox configs = Layout.Find<ListBox>(window, "lboxConfigs");
                // Selecting the second item makes Edit act on Second rather than on First.
                configs.SelectedIndex = 1;

                Layout.Find<Button>(window, "buttonEdit").PerformClick();
                XmlDocument saved = new XmlDocument();
                saved.Load(pluginFile);
                Assert.Equal("edited", saved.SelectSingleNode("//config[configname='Second']/extradata").InnerText);
                // Edit saved the changed extradata but kept the name, so the list is unchanged and
                // Second stays selected.
                Assert.Equal(new object[] { "First", "Second" }, configs.Items.Cast<object>());
                Assert.Equal("Second", configs.SelectedItem);

                Layout.Find<Button>(window, "buttonImport").PerformClick();
                Assert.Contains("<configname>Imported</configname>", File.ReadAllText(pluginFile));
                // Import added a new configuration, which the window selected.
                Assert.Equal("Imported", configs.SelectedItem);
            }
        }

        [Fact]
        public void DiagnosticsAndExportHandThePluginTheSelectedConfiguration()
        {
            Layout layout = new Layout();
            InstallTracePlugin(layout);

            using (ConfigWindow window = new ConfigWindow(new PluginList()))
            {
                window.Show();
                Layout.Find<ListBox>(window, "lboxConfigs").SelectedIndex = 1;

                Layout.Find<Button>(window, "buttonDiagnostics").PerformClick();
                Layout.Find<Button>(window, "buttonExport").PerformClick();
                // Both files hold Second, so each call was handed the selected configuration, not
                // the first one.
                Assert.Equal("Second", File.ReadAllText(Path.Combine(layout.Root, "diagnostics")));
                Assert.Equal("Second", File.ReadAllText(Path.Combine(layout.Root, "export")));
            }
        }

        // TracePlugin as PluginList loads any plugin: the tests' dll copied as <location>/TracePlugin.dll, and a plugin
        // file with two configurations whose extradata is the layout's root. Returns the plugin file.
        private static string InstallTracePlugin(Layout layout)
        {
            string folder = Path.Combine(layout.Root, "trace");
            Directory.CreateDirectory(folder);
            File.Copy(typeof(TracePlugin).Assembly.Location, Path.Combine(folder, "TracePlugin.dll"));
            string pluginFile = Path.Combine(layout.ConfigFolder, "TracePlugin.xml");
            // Both configurations set every flag to enable, so Delete, Edit and Diagnostics stay
            // enabled whichever one is selected.
            File.WriteAllText(pluginFile, Layout.PluginXml("TracePlugin", typeof(TracePlugin).FullName, folder,
                Layout.ConfigXml("First", layout.Root, "enable", "enable", "enable"),
                Layout.ConfigXml("Second", layout.Root, "enable", "enable", "enable")));
            return pluginFile;
        }

        // Add, Delete, Edit and Diagnostics, in that order.
        private static bool[] Enabled(Form window)
        {
            return new[] { "buttonAdd", "buttonDelete", "buttonEdit", "buttonDiagnostics" }
                .Select(name => Layout.Find<Button>(window, name).Enabled).ToArray();
        }
    }
}
