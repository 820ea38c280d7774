// STAND-IN: a biometric device and its vendor's plugin, for running the Biometric Server where no reader exists.
// The sensor is a file: a configuration's extradata is the path of a sample file that stands for the finger on the
// reader, and a template is the Base64 of the SHA-256 of that file's bytes.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Calbevex.IDWorks.BioServer.Plugin;

namespace Stubs
{
    public class FileSensor : IDcBiometricServerPlugin
    {
        public PluginResult CaptureTemplate(ConfigInfo configInfo, ref string biometricData)
        {
            if (string.IsNullOrEmpty(configInfo.extraData))
            {
                return PluginResult.BadConfigFile;
            }

            if (!File.Exists(configInfo.extraData))
            {
                return PluginResult.BadParameter;
            }

            using (SHA256 sha = SHA256.Create())
            {
                biometricData = Convert.ToBase64String(sha.ComputeHash(File.ReadAllBytes(configInfo.extraData)));
            }

            return PluginResult.Success;
        }
        // CaptureTemplate

        public PluginResult LiveVerify(ConfigInfo configInfo, string biometricTemplate)
        {
            byte[] enrolled;
            try
            {
                enrolled = Convert.FromBase64String(biometricTemplate ?? "");
            }
            catch (FormatException)
            {
                enrolled = null;
            }

            if (null == enrolled || 32 != enrolled.Length)
            {
                return PluginResult.InvalidBiometicData;
            }

            string live = null;
            PluginResult result = CaptureTemplate(configInfo, ref live);
            if (PluginResult.Success != result)
            {
                return result;
            }

            return enrolled.SequenceEqual(Convert.FromBase64String(live)) ?
                PluginResult.TemplatesMatched : PluginResult.TemplatesDidNotMatch;
        }
        // LiveVerify

        public PluginResult AddConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            int n = 1;
            while (configInfoArray.Any(c => c.configName == "Config " + n))
            {
                n++;
            }

            configInfo.configName = "Config " + n;
            return PluginResult.Success;
        }
        // AddConfig

        public PluginResult EditConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Sample file for " + configInfo.configName;
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return PluginResult.UserCanceled;
                }

                configInfo.extraData = dialog.FileName;
            }

            return PluginResult.Success;
        }
        // EditConfig

        public PluginResult ImportConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return PluginResult.UserCanceled;
                }

                string[] lines = File.ReadAllLines(dialog.FileName);
                if (lines.Length < 2)
                {
                    return PluginResult.BadParameter;
                }

                configInfo.configName = lines[0];
                configInfo.extraData = lines[1];
            }

            return PluginResult.Success;
        }
        // ImportConfig

        public PluginResult DeleteConfig(ConfigInfo configInfo)
        {
            return PluginResult.Success;
        }
        // DeleteConfig

        public PluginResult ExecuteDiags(ConfigInfo configInfo)
        {
            string path = configInfo.extraData;
            string text = (!string.IsNullOrEmpty(path) && File.Exists(path)) ?
                string.Format("Sample file {0} is present: {1} bytes.", path, new FileInfo(path).Length) :
                string.Format("Sample file {0} is missing.", path);

            MessageBox.Show(text, "FileSensor Diagnostics");
            return PluginResult.Success;
        }
        // ExecuteDiags

        public PluginResult ExportConfig(ConfigInfo configInfo)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = configInfo.configName + ".txt";
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    return PluginResult.UserCanceled;
                }

                File.WriteAllLines(dialog.FileName, new[] { configInfo.configName, configInfo.extraData });
            }

            return PluginResult.Success;
        }
        // ExportConfig
    }
}
