/*
 * Runs DcBioServerImplementation and PluginList against a new Layout in each test, mostly with
 * FileSensor installed. The asserts fix the server's integer codes: 1 for a successful enroll or
 * config file, and 2 and 3 for a matching and a non-matching live verify. The negative codes are
 * -1 for an unknown plugin, -2 for an unknown configuration, -4 for a bad template and -5 when no
 * plugin is installed.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Calbevex.IDWorks.BioServer;
using Xunit;

namespace IDWorks.Tests
{
    public class BioServerTests
    {
        [Fact]
        public void EnrollThenLiveVerifyMatchesOnlyTheSameFinger()
        {
            Layout layout = new Layout();
            layout.InstallFileSensor(null);
            DcBioServerImplementation server = new DcBioServerImplementation();

            string template;
            Assert.Equal(1, server.Enroll("FileSensor", "Left", out template));
            // FileSensor's template is the Base64 of a 32-byte hash: 32 bytes make 11 groups of up
            // to three, each written as 4 characters, 44 in all.
            Assert.Equal(44, template.Length);
            Assert.Equal(2, server.LiveVerify("FileSensor", "Left", template));

            // Appending to the sample file changes its hash, so the template enrolled before no
            // longer matches.
            File.AppendAllText(layout.Sample, " with a cut");
            Assert.Equal(3, server.LiveVerify("FileSensor", "Left", template));
        }

        [Fact]
        public void EnrollAndLiveVerifyReportAnUnknownPluginConfigurationOrTemplate()
        {
            Layout layout = new Layout();
            layout.InstallFileSensor(null);
            DcBioServerImplementation server = new DcBioServerImplementation();

            string template;
            Assert.Equal(-1, server.Enroll("Nobody", "Left", out template));
            Assert.Equal(-2, server.Enroll("FileSensor", "Middle", out template));
            Assert.Null(template);
            // With the dummy template "AAAA", the unknown plugin and the unknown configuration are
            // reported before the template is looked at.
            Assert.Equal(-1, server.LiveVerify("Nobody", "Left", "AAAA"));
            Assert.Equal(-2, server.LiveVerify("FileSensor", "Middle", "AAAA"));
            // Whether this text fails to decode or decodes to other than 32 bytes, FileSensor
            // answers InvalidBiometicData, seen here as -4.
            Assert.Equal(-4, server.LiveVerify("FileSensor", "Left", "not a template"));
        }

        [Fact]
        public void PluginIsLoadedFromTheLocationItsFileNames()
        {
            Layout layout = new Layout();
            layout.InstallFileSensor(Path.Combine(layout.Root, "vendor"));

            string template;
            Assert.Equal(1, new DcBioServerImplementation().Enroll("FileSensor", "Left", out template));
        }

        [Fact]
        public void GetConfigFileListsEachPluginWithItsConfigurations()
        {
            Layout layout = new Layout();
            string configFile;
            Assert.Equal(-5, new DcBioServerImplementation().GetConfigFile(out configFile));

            layout.InstallFileSensor(null);
            File.WriteAllText(Path.Combine(layout.ConfigFolder, "Scanner.xml"), Layout.PluginXml("Scanner", "Stubs.Scanner", null));
            Assert.Equal(1, new DcBioServerImplementation().GetConfigFile(out configFile));

            XmlDocument doc = new XmlDocument();
            doc.Load(configFile);
            string[] plugins = doc.SelectNodes("/biopluginlist/bioplugin").Cast<XmlNode>()
                .Select(p => p["name"].InnerText + ":" + string.Join(",", p.SelectNodes("config").Cast<XmlNode>().Select(c => c.InnerText)))
                .OrderBy(p => p).ToArray();
            // The list is sorted before comparing, since the order of plugins in the file is not
            // asserted; Scanner has no configurations, so its list is empty.
            Assert.Equal(new[] { "FileSensor:Left,Right", "Scanner:" }, plugins);
        }

        [Fact]
        public void LegacyPluginFilesAreCopiedWithoutReplacingNewOnes()
        {
            Layout layout = new Layout();
            File.WriteAllText(Path.Combine(layout.ConfigFolder, "Scanner.xml"), Layout.PluginXml("Scanner", "Stubs.Scanner", null));

            // A fresh install has no legacy folder.
            Directory.Delete(layout.LegacyFolder);
            PluginInfo[] plugins;
            Assert.Equal(1, new PluginList().GetPluginList(out plugins));

            Directory.CreateDirectory(layout.LegacyFolder);
            File.WriteAllText(Path.Combine(layout.LegacyFolder, "Old.xml"), Layout.PluginXml("Old", "Stubs.Old", null));
            File.WriteAllText(Path.Combine(layout.LegacyFolder, "Scanner.xml"), Layout.PluginXml("LegacyScanner", "Stubs.Scanner", null));
            // Old.xml is copied in, but the legacy Scanner.xml does not replace the existing one:
            // the names read are Old and Scanner, not LegacyScanner.
            Assert.Equal(2, new PluginList().GetPluginList(out plugins));
            Assert.Equal(new[] { "Old", "Scanner" }, plugins.Select(p => p.plugName).OrderBy(n => n).ToArray());
            Assert.True(File.Exists(Path.Combine(layout.ConfigFolder, "Old.xml")));
        }
    }
}
