using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The registry and the Windows Forms are one per process: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IDWorks.Tests
{
    // A temporary ID Works installation: its folders, and the HKLM values that point at them,
    // in a Mono registry folder of the tests' own.
    internal class Layout
    {
        public const string DirectoriesKey = @"SOFTWARE\Calbevex\ID Works\Directories";

        /// <summary>
        /// Each Layout has its own temporary root, so tests share no files.
        /// </summary>
        public readonly string Root = NewFolder();

        static Layout()
        {
            // Set once per process, before any Layout touches the registry, so every instance uses
            // the same folder. The variable has effect only under Mono.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(NewFolder(), "registry"));
        }

        public Layout()
        {
            Directory.CreateDirectory(ConfigFolder);
            // The legacy folder exists by default. A test deletes it to stand for a fresh install.
            Directory.CreateDirectory(LegacyFolder);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DirectoriesKey))
            {
                key.SetValue("base", Path.Combine(Root, "base"));
                // ConfigFolder and LegacyFolder lie under these two values.
                key.SetValue("configs", Path.Combine(Root, "configs"));
            }
        }

        public string ConfigFolder
        {
            get { return Path.Combine(Root, "configs", "BiometricServer"); }
        }

        public string LegacyFolder
        {
            get { return Path.Combine(Root, "base", "bin", "configs"); }
        }

        public string Sample
        {
            get { return Path.Combine(Root, "left.sample"); }
        }

        // The FileSensor stand-in as the installer lays it out: its dll in the plugins folder, or in location when one
        // is given, and a plugin file with two configurations whose "finger" is Sample.
        public void InstallFileSensor(string location)
        {
            string folder = location ?? Path.Combine(Root, "base", "bin", "plugins", "FileSensor");
            Directory.CreateDirectory(folder);
            // File.Copy throws when the target exists, so this runs at most once per Layout and
            // location.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileSensor.dll"), Path.Combine(folder, "FileSensor.dll"));
            File.WriteAllText(Sample, "left index finger");
            File.WriteAllText(Path.Combine(ConfigFolder, "FileSensor.xml"), PluginXml("FileSensor", "Stubs.FileSensor", location,
                ConfigXml("Left", Sample, "enable", "enable", "enable"),
                ConfigXml("Right", Sample, "disable", "enable", "disable")));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants. A missing name throws on [0], and a control of
            // another type fails the cast.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no dashes.
            string folder = Path.Combine(Path.GetTempPath(), "idworks-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A plugin file as PluginList reads it; location may be null.
        public static string PluginXml(string plugName, string iTypeName, string location, params string[] configs)
        {
            // Values are put in as they are, so they must hold no character that XML reads as
            // markup.
            string locationXml = location == null ? "" : "<location>" + location + "</location>";
            return "<biopluginconfig create=\"enable\"><plugname>" + plugName + "</plugname><itypename>" + iTypeName +
                "</itypename>" + locationXml + string.Concat(configs) + "</biopluginconfig>";
        }

        public static string ConfigXml(string name, string extraData, string delete, string diagnostics, string edit)
        {
            return "<config delete=\"" + delete + "\" diagnostics=\"" + diagnostics + "\" edit=\"" + edit + "\"><configname>" +
                name + "</configname><extradata>" + extraData + "</extradata></config>";
        }
    }
}
