/*
 * Tests that PluginList reads plugin files from the folder a fresh Layout creates, and that its
 * lookups tell missing plugins from missing configurations. Each test writes its files through a
 * new Layout, which points the registry values at new folders, before it creates the PluginList.
 */
using System.IO;
using Calbevex.IDWorks.BioServer;
using Calbevex.IDWorks.BioServer.Plugin;
using Xunit;

namespace IDWorks.Tests
{
    public class PluginListTests
    {
        [Fact]
        public void ReadsEachPluginAndItsConfigurationsFromThePluginFiles()
        {
            Layout layout = new Layout();
            File.WriteAllText(Path.Combine(layout.ConfigFolder, "Scanner.xml"), Layout.PluginXml("Scanner", "Stubs.FileSensor", "/opt/scanner",
                Layout.ConfigXml("Front", "/samples/front.bin", "enable", "disable", "enable"),
                Layout.ConfigXml("Back", "/samples/back.bin", "disable", "enable", "disable")));
            // This file has no biopluginconfig root, and the count of one below shows that
            // PluginList skips it.
            File.WriteAllText(Path.Combine(layout.ConfigFolder, "notes.xml"), "<notes>not a plugin</notes>");
            PluginList list = new PluginList();

            PluginInfo[] plugins;
            // GetPluginList returns the number of plugins it found, here only Scanner.
            Assert.Equal(1, list.GetPluginList(out plugins));
            Assert.Equal("Scanner", plugins[0].plugName);
            Assert.Equal("Stubs.FileSensor", plugins[0].iTypeName);
            Assert.Equal("/opt/scanner", plugins[0].location);
            // PluginXml always writes create="enable", so enableCreate is true.
            Assert.True(plugins[0].enableCreate);

            ConfigInfo[] configs;
            Assert.Equal(2, list.GetConfigList("Scanner", out configs));
            Assert.Equal(new[] { "Front", "Back" }, new[] { configs[0].configName, configs[1].configName });
            Assert.Equal("/samples/back.bin", configs[1].extraData);
            Assert.Equal("Scanner", configs[1].plugName);
            // The "enable" and "disable" attributes map to true and false, in the order delete,
            // diagnostics, edit that ConfigXml writes them.
            Assert.Equal(new[] { true, false, true }, new[] { configs[0].enableDelete, configs[0].enableDiagnostics, configs[0].enableEdit });
            Assert.Equal(new[] { false, true, false }, new[] { configs[1].enableDelete, configs[1].enableDiagnostics, configs[1].enableEdit });
            // A plugin name with no file gives -1 instead of a count.
            Assert.Equal(-1, list.GetConfigList("Nobody", out configs));
        }

        [Fact]
        public void GetConfigInfoTellsAMissingPluginFromAMissingConfiguration()
        {
            Layout layout = new Layout();
            // A null location leaves out the location element.
            File.WriteAllText(Path.Combine(layout.ConfigFolder, "Scanner.xml"), Layout.PluginXml("Scanner", "Stubs.FileSensor", null,
                Layout.ConfigXml("Front", "/samples/front.bin", "enable", "enable", "enable")));
            PluginList list = new PluginList();
            ConfigInfo config = new ConfigInfo();

            Assert.Equal(PluginListResult.PluginNotFound, list.GetConfigInfo("Nobody", "Front", ref config));
            Assert.Equal(PluginListResult.ConfigNotFound, list.GetConfigInfo("Scanner", "Side", ref config));
            // The failed lookup leaves configName null.
            Assert.Null(config.configName);
            Assert.Equal(PluginListResult.Success, list.GetConfigInfo("Scanner", "Front", ref config));
            Assert.Equal("/samples/front.bin", config.extraData);
        }
    }
}
