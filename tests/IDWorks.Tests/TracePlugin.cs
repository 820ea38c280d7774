using System.IO;
using Calbevex.IDWorks.BioServer.Plugin;

namespace IDWorks.Tests
{
    // A plugin with no dialogs, for the configuration window's tests. Edit sets a new extradata and Import a new name;
    // Diagnostics and Export write the name of the configuration they are handed into a file named after the job, in
    // the folder that its extradata names.
    public class TracePlugin : IDcBiometricServerPlugin
    {
        /// <summary>
        /// Returns Success without touching biometricData, so the caller's value comes back
        /// unchanged.
        /// </summary>
        public PluginResult CaptureTemplate(ConfigInfo configInfo, ref string biometricData)
        {
            return PluginResult.Success;
        }

        public PluginResult LiveVerify(ConfigInfo configInfo, string biometricTemplate)
        {
            // Every template is reported as matching.
            return PluginResult.TemplatesMatched;
        }

        public PluginResult AddConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            return PluginResult.Success;
        }

        public PluginResult EditConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            configInfo.extraData = "edited";
            return PluginResult.Success;
        }

        public PluginResult ImportConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo)
        {
            configInfo.configName = "Imported";
            return PluginResult.Success;
        }

        public PluginResult DeleteConfig(ConfigInfo configInfo)
        {
            return PluginResult.Success;
        }

        public PluginResult ExecuteDiags(ConfigInfo configInfo)
        {
            return Trace("diagnostics", configInfo);
        }

        public PluginResult ExportConfig(ConfigInfo configInfo)
        {
            return Trace("export", configInfo);
        }

        private static PluginResult Trace(string job, ConfigInfo configInfo)
        {
            // extraData must name an existing folder, or WriteAllText throws instead of a result
            // being returned. Calling the same job again overwrites the file, so it keeps only the
            // last configuration name handed in.
            File.WriteAllText(Path.Combine(configInfo.extraData, job), configInfo.configName);
            return PluginResult.Success;
        }
    }
}
