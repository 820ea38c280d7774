using System.IO;
using System.Linq;
using System.Windows.Forms;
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

                Layout.Find<Button>(window, "buttonAdd").PerformClick();
                Assert.Contains("<configname>Config 1</configname>", File.ReadAllText(pluginFile));
                Assert.Equal("Config 1", configs.SelectedItem);

                Layout.Find<Button>(window, "buttonDelete").PerformClick();
                Assert.DoesNotContain("Config 1", File.ReadAllText(pluginFile));
                Assert.Equal(new object[] { "Left", "Right" }, configs.Items.Cast<object>());
            }
        }

        // Add, Delete, Edit and Diagnostics, in that order.
        private static bool[] Enabled(Form window)
        {
            return new[] { "buttonAdd", "buttonDelete", "buttonEdit", "buttonDiagnostics" }
                .Select(name => Layout.Find<Button>(window, name).Enabled).ToArray();
        }
    }
}
