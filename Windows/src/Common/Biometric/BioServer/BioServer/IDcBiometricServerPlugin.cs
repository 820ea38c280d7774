/*
 * Sets the contract between the Biometric Server and each device plugin: every call takes a
 * ConfigInfo for one configuration and answers with a PluginResult. Add, Edit and Import also get
 * the existing configurations and fill in one passed by ref. CaptureTemplate returns template text
 * by ref, and LiveVerify takes that text back.
 */
namespace Calbevex.IDWorks.BioServer.Plugin
{
    //*****************************************************************************
    // ConfigInfo
    //
    // One configuration of a plugin, as the plugin config file holds it.
    //
    public struct ConfigInfo
    {
        public string       plugName;
        public string       configName;
        public string       extraData;
        public bool         enableDelete;
        public bool         enableDiagnostics;
        public bool         enableEdit;
    };

    public enum PluginResult : int
    {
        /// <summary>
        /// Values count up from zero in declaration order, so Success is 0 and TemplatesDidNotMatch
        /// is 6; inserting a member renumbers those after it.
        /// </summary>
        Success,
        BadConfigFile,
        BadParameter,
        UserCanceled,
        InvalidBiometicData,
        TemplatesMatched,
        TemplatesDidNotMatch
    };

    //*****************************************************************************
    // IDcBiometricServerPlugin
    //
    // Implemented by each biometric device plugin that the server loads.
    //
    public interface IDcBiometricServerPlugin
    {
        PluginResult CaptureTemplate(ConfigInfo configInfo, ref string biometricData);
        PluginResult LiveVerify(ConfigInfo configInfo, string biometricTemplate);
        PluginResult AddConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo);
        PluginResult EditConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo);
        PluginResult ImportConfig(ConfigInfo[] configInfoArray, ref ConfigInfo configInfo);
        PluginResult DeleteConfig(ConfigInfo configInfo);
        PluginResult ExecuteDiags(ConfigInfo configInfo);
        PluginResult ExportConfig(ConfigInfo configInfo);
    }
}
