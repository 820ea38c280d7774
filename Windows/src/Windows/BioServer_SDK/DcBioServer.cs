using Microsoft.Win32;
using Calbevex.IDWorks.BioServer.Plugin;

namespace Calbevex.IDWorks.BioServer
{
    /// <summary>
    /// The biometric plugin names for the DcBioServerImplementation class.
    /// </summary>
    /// <remarks>
    /// <para CommentType="class">
    /// Some strings need to be stored in the same class as the classes that
    /// use them so a BioStrings class containing strings used by all of the
    /// plugin implementation is needed.
    /// </para>
    /// </remarks>
    abstract class BioStrings
    {
        /// <summary>
        /// This is a full type name held as a string, so the compiler does not check it; renaming
        /// the interface or moving it to another namespace needs this value changed by hand.
        /// </summary>
        public const string PLUGIN_INTERFACE                      = "Calbevex.IDWorks.BioServer.Plugin.IDcBiometricServerPlugin";
        /// <summary>
        /// This path names no hive, so the hive is chosen wherever the key is opened.
        /// </summary>
        public const string DIRECTORIES_REGISTRY_KEY              = @"SOFTWARE\Calbevex\ID Works\Directories";
                                                                   
        public const string ERROR_WINDOW_TITLE                    = "Biometric Server Error";
        public const string ERR9001_PLUGIN_DOESNT_EXIST           = "Error 9001: Specified biometric plug-in does not exist.";
        public const string ERR9002_PLUGIN_DIDNT_LOAD             = "Error 9002: Specified biometric plug-in could not be loaded.";
        /// <summary>
        /// {0} takes the configuration file name through composite formatting, and the angle
        /// brackets around it are literal text.
        /// </summary>
        public const string ERR9003_BAD_PLUGIN_CFG_FILE           = "Error 9003: Biometric plug-in configuration file <{0}> is invalid and the plugin will not be available.";

        /// <summary>
        /// This is a wildcard search pattern, unlike DLL_EXTENSION below, which is a bare extension
        /// with its leading dot.
        /// </summary>
        public const string XML_FILES                             = "*.xml";
        /// <summary>
        /// The leading dot is included, so a base name takes this directly with no separator added.
        /// </summary>
        public const string DLL_EXTENSION                         = ".dll";
    }

    /// <summary>
    /// Configuration file XML string constants
    /// </summary>
    /// <remarks>
    /// <para CommentType="class">
    /// The Name and Location fields are reserved for this implementation,
    /// so these strings need to be in a class that is common to all of the
    /// plugins that use them.
    /// </para>
    /// <para CommentType="class">
    /// The XML schema created by the format strings below is as follows:
    /// <code>&lt;plugName&gt;
    ///      &lt;location&gt;Location&lt;/location&gt;
    ///      &lt;biopluginconfig&gt;
    ///          &lt;create&gt;{true|false}&lt;/create&gt;
    ///          &lt;delete&gt;{true|false}&lt;/delete&gt;
    ///          &lt;diagnostics&gt;{true|false}&lt;/diagnostics&gt;
    ///          &lt;edit&gt;{true|false}&lt;/edit&gt;
    ///          &lt;config&gt;
    ///              &lt;name&gt;Name&lt;/name&gt;
    ///              &lt;extradata&gt;"Extra Data"&lt;/extradata&gt;
    ///          &lt;/config&gt;
    ///      &lt;/biopluginconfig&gt;
    /// &lt;/plugName&gt;</code>
    /// </para>
    /// </remarks>
    abstract class XmlStrings
    {
        /// <summary>
        /// XML names are case-sensitive, so each value must match the element names in the
        /// configuration files exactly, all in lowercase.
        /// </summary>
        public const string BIOPLUGIN                             = "bioplugin";
        public const string BIOPLUGINCONFIG                       = "biopluginconfig";
        public const string BIOPLUGINLIST                         = "biopluginlist";
        public const string CONFIG                                = "config";
        public const string CONFIGNAME                            = "configname";
        public const string CREATE                                = "create";
        public const string DELETE                                = "delete";
        public const string DIAGNOSTICS                           = "diagnostics";
        public const string DISABLE                               = "disable";
        public const string EDIT                                  = "edit";
        public const string ENABLE                                = "enable";
        public const string EXTRADATA                             = "extradata";
        public const string ITYPENAME                             = "itypename";
        public const string LOCATION                              = "location";
        public const string NAME                                  = "name";
        public const string PLUGNAME                              = "plugname";
    }
}
