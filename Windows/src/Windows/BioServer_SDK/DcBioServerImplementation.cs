/*
 * Exposes biometric server operations to COM callers and forwards them to plugins held in one
 * PluginList. Each public method returns a ResultCode cast to int. Enroll and LiveVerify first
 * resolve the named configuration, then load the plugin interface, then call the plugin, and map
 * each step's PluginListResult or PluginResult to a ResultCode. Every method catches exceptions
 * and reports them as a code instead of rethrowing. The same PluginList instance is handed to the
 * configuration dialog, so Enroll and LiveVerify later look up configurations in the object that
 * dialog changed.
 */
using System;
using Calbevex.IDWorks.BioServer.Plugin;

namespace Calbevex.IDWorks.BioServer
{
    #region Server Implementation


    #region Natural COMable Interface Implementation
    /// <remarks>
    /// <para CommentType="class">
    /// The DcBioServerImplementation class implements the IDcBiometricServer
    /// interface that is derived from IDispatch. Hence, this class is
    /// automatically COMable.
    /// </para>
    /// </remarks>
    [System.Runtime.InteropServices.GuidAttribute("76CA0942-669A-4993-AC82-4B6FC77C890A")]
    public class DcBioServerImplementation : IDcBiometricServer
    {
        /// <summary>
        /// Positive values are outcomes a caller can treat as completed, including both verify
        /// results; negative values are failures. These numbers are what COM callers receive.
        /// </summary>
        private enum ResultCode
        {
            Success                   =  1,
            Match                     =  2,
            NoMatch                   =  3,
            PluginNotFound            = -1,
            ConfigNotFound            = -2,
            UserCanceled              = -3,
            InvalidTemplate           = -4,
            Error                     = -5,
        }

        //
        // Maintains list of plugins and configurations for currently 
        // selected plugin
        //
        private PluginList m_pluginList = new PluginList();

        #region IDcBiometricServer Implementation
        public int DisplayConfigWindow()
        {
            // Success is returned however the dialog is closed. Only an exception, such as the
            // ArgumentNullException from the ConfigWindow constructor, turns it into Error.
            ResultCode   result = ResultCode.Success;

            try
            {
                ConfigWindow dialog = new ConfigWindow(m_pluginList);
                // ShowDialog blocks until the user closes the window, so this method returns only
                // after any configuration changes are made.
                dialog.ShowDialog();
            }
            catch (Exception)
            {
                result = ResultCode.Error;
            }

            return (int)result;
        }
        // DisplayConfigWindow

        public int Enroll(string pluginName, string configName, out string biometricData)
        {
            ResultCode   result = ResultCode.Success;
            ConfigInfo   localConfiguration = new ConfigInfo();

            // Assigned before the try so that the out parameter has a value even when an exception
            // is caught.
            biometricData = null;

            try
            {
                // 
                // Verify the specified plugin and configuration are valid.
                // 
                bool pluginFound = false;

                // A missing plugin and a missing configuration are reported separately. Any other
                // non-success result becomes Error, and only Success lets the capture go ahead.
                PluginListResult listResult = m_pluginList.GetConfigInfo(pluginName, configName, ref localConfiguration);
                switch (listResult)
                {
                    case PluginListResult.ConfigNotFound:  result = ResultCode.ConfigNotFound; break;
                    case PluginListResult.PluginNotFound:  result = ResultCode.PluginNotFound; break;
                    case PluginListResult.Success:         pluginFound = true;                 break;
                    default:                               result = ResultCode.Error;          break;
                }

                // 
                // If we found the configuration use it to dispatch the 
                // capture template routine to the corresponding plug-in 
                // library.
                // 
                if (pluginFound)
                {
                    bool functionFound = false;

                    IDcBiometricServerPlugin  plugin; 

                    listResult = m_pluginList.LoadPluginInterface(pluginName, out plugin);
                    // Any result other than Success or PluginNotFound maps to Error, and the
                    // plugin is not called.
                    switch (listResult)
                    {
                        case PluginListResult.PluginNotFound:  result = ResultCode.PluginNotFound; break;
                        case PluginListResult.Success:         functionFound = true;               break;
                        default:                               result = ResultCode.Error;          break;
                    }

                    if (functionFound)
                    {
                        // The plugin fills biometricData through the ref argument. It stays null
                        // if the plugin does not assign it.
                        PluginResult captureResult = plugin.CaptureTemplate(localConfiguration, ref biometricData);
                        switch (captureResult)
                        {
                            // A bad configuration file is reported to the caller as
                            // ConfigNotFound.
                            case PluginResult.BadConfigFile:   result = ResultCode.ConfigNotFound; break;
                            case PluginResult.BadParameter:    result = ResultCode.Error;          break;
                            case PluginResult.UserCanceled:    result = ResultCode.UserCanceled;   break;
                            case PluginResult.Success:         result = ResultCode.Success;        break;
                            default:                           result = ResultCode.Error;          break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = ResultCode.Error;
            }

            return (int)result;
        }
        // Enroll

        public int LiveVerify(string pluginName, string configName, string biometricTemplate)
        {
            ResultCode   result = ResultCode.Success;
            ConfigInfo   localConfiguration = new ConfigInfo();

            try
            {
                // 
                // Verify the specified plugin and configuration are valid.
                // 
                bool pluginFound = false;

                // Same configuration lookup and mapping as in Enroll.
                PluginListResult listResult = m_pluginList.GetConfigInfo(pluginName, configName, ref localConfiguration);
                switch (listResult)
                {
                    case PluginListResult.ConfigNotFound:  result = ResultCode.ConfigNotFound; break;
                    case PluginListResult.PluginNotFound:  result = ResultCode.PluginNotFound; break;
                    case PluginListResult.Success:         pluginFound = true;                 break;
                    default:                               result = ResultCode.Error;          break;
                }

                // 
                // If we found the configuration use it to dispatch the 
                // live verify routine to the corresponding plug-in 
                // library.
                // 
                if (pluginFound)
                {
                    bool functionFound = false;

                    IDcBiometricServerPlugin  plugin; 

                    listResult = m_pluginList.LoadPluginInterface(pluginName, out plugin);
                    switch (listResult)
                    {
                        case PluginListResult.PluginNotFound:  result = ResultCode.PluginNotFound; break;
                        case PluginListResult.Success:         functionFound = true;               break;
                        default:                               result = ResultCode.Error;          break;
                    }

                    if (functionFound)
                    {
                        PluginResult verifyResult = plugin.LiveVerify(localConfiguration, biometricTemplate);
                        // Only TemplatesMatched and TemplatesDidNotMatch give positive codes,
                        // Match (2) and NoMatch (3). Any result not listed falls through to Error,
                        // so callers test for 2 rather than 1.
                        switch (verifyResult)
                        {
                            case PluginResult.BadConfigFile:       result = ResultCode.ConfigNotFound;  break;
                            case PluginResult.BadParameter:        result = ResultCode.Error;           break;
                            // A template the plugin rejects maps to InvalidTemplate (-4).
                            case PluginResult.InvalidBiometicData: result = ResultCode.InvalidTemplate; break;
                            case PluginResult.UserCanceled:        result = ResultCode.UserCanceled;    break;
                            case PluginResult.TemplatesMatched:    result = ResultCode.Match;           break;
                            case PluginResult.TemplatesDidNotMatch:result = ResultCode.NoMatch;         break;
                            default:                               result = ResultCode.Error;           break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = ResultCode.Error;
            }

            return (int)result;
        }
        // LiveVerify

        public int GetConfigFile(out string configFile)
        {
            // Starts as Error, so a caught exception or any result other than Success from the
            // PluginList returns -5.
            ResultCode result = ResultCode.Error;
            // Assigned before the try so that the out parameter has a value on every path.
            configFile ="";
            try
            {
                if (PluginListResult.Success == m_pluginList.GetConfigFile(out configFile))
                {
                    result = ResultCode.Success; 
                }
            }
            catch(Exception)
            {    	
            }
            return (int)result;
        }
        // GetConfigFile

        #endregion IDcBiometricServer Implementation
    }
    #endregion
    #endregion
}
