/*
 * Declares the COM contract of the biometric server, identified by a fixed GUID: show a
 * configuration window, enroll, live-verify against a stored template, and fetch a config file,
 * each returning an int status.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Calbevex.IDWorks.BioServer
{
    //*****************************************************************************
    // IDcBiometricServer
    //
    // Implementation of Idwks BioServer abilities via a COM/DCOM/ATL object
    //
    [GuidAttribute("62B73197-9F51-4418-9703-A59104EA92CC")]
    public interface IDcBiometricServer
    {
        int DisplayConfigWindow();
        int Enroll(string pluginName, string configName, 
            out string biometricData);
        int LiveVerify(string pluginName, string configName, 
            string biometricTemplate);
        int GetConfigFile(out string configFile);
    }
}
