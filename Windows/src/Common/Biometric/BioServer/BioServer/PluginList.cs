/*
 * PluginList finds biometric plug-in configuration XML files in a folder named by the registry
 * under HKLM. Before it reads that folder, it copies over any xml files from an older bin\configs
 * folder. Initialize caches every file that parses and holds both plugname and biopluginconfig
 * elements, and every public method calls it first. GetPluginList and GetConfigList read plug-in
 * and config entries from the cached documents. GetConfigInfo, LoadPluginInterface and
 * GetConfigFile build on those two to find one config, load a plug-in assembly by reflection, or
 * write a combined list to a temp file. SaveConfig and DeleteConfig edit a cached document in
 * place and write it back to its own file.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;

namespace Calbevex.IDWorks.BioServer
{
    // What is included in this structure is based on what is
    // included in the plugin config file.
    //
    // WORKAROUND: this structure used by both base and plugins because it is
    // referenced in registers and that requires it to be in the same location
    // as the rest of the com server.  See IDcBiometricServerPlugin.cs.
    //
    public struct PluginInfo
    {
        /// <summary>
        /// Text of the first plugname element in the document; GetPluginList counts an entry only
        /// once this is filled.
        /// </summary>
        public string       plugName;
        /// <summary>
        /// True only when the first biopluginconfig element has a create attribute of exactly
        /// "enable"; any other value or no attribute gives false.
        /// </summary>
        public bool         enableCreate;
        public bool         externConfigs;
        /// <summary>
        /// Full type name handed to Assembly.GetType in LoadPluginInterface; stays null when the
        /// file has no itypename element.
        /// </summary>
        public string       iTypeName;
        /// <summary>
        /// Folder that overrides where the plug-in DLL is looked for; null sends
        /// LoadPluginInterface to base\bin\plugins\&lt;name&gt;\&lt;name&gt;.dll.
        /// </summary>
        public string       location;
    };
    
    /// <summary>
    /// Success is the only positive value and every failure is negative.
    /// </summary>
    public enum PluginListResult : int
    {
        /// <summary>
        /// Returned only when the requested item was found (and, for LoadPluginInterface, created).
        /// </summary>
        Success = 1,
        Error = -1,
        PluginNotFound = -2,
        ConfigNotFound = -3
    };
    
    internal class PluginList
    {
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE whose "base" and "configs" string values root all the
        /// folders used here.
        /// </summary>
        private const string IDWorksDirectoriesRegistryKeyPath = "SOFTWARE\\Calbevex\\ID Works\\Directories";

        /// <summary>
        /// Set before loading starts, but Initialize skips reloading only when at least one valid
        /// document was also found, so an empty or failed load is retried on the next call.
        /// </summary>
        private bool                    m_isInitialized;
        /// <summary>
        /// Sized to every *.xml file found, but only the first m_validDocCount slots are filled;
        /// the rest stay null.
        /// </summary>
        private XmlDocument[]           m_docsArray;
        private int                     m_validDocCount;
        /// <summary>
        /// Parallel to m_docsArray: the same index gives the path that SaveConfig and DeleteConfig
        /// write the document back to.
        /// </summary>
        private string[]                m_validXmlFiles;

        #region Constructor

        public PluginList()
        {
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true when an earlier call already cached documents, or when this pass accepts at
        /// least one file; a retry builds fresh arrays and drops nothing that was valid before,
        /// since it only runs when none were.
        /// </summary>
        private bool Initialize()
        {
            bool result = false;
                
            if (m_isInitialized && m_validDocCount > 0)
            {
                return true;
            }

            m_isInitialized = true;

            // The legacy copy runs before the folder is listed, so files copied now are picked up
            // in this same pass.
            CopyLegacyConfigFilesToV_6_5_Location();

            string pluginConfigFolder = getBioServerPluginConfigFolder();
            try
            {
                DirectoryInfo d = new DirectoryInfo(pluginConfigFolder);
                // Only top-level *.xml files are read; subfolders are ignored.
                FileInfo[] fl = d.GetFiles("*.xml");
                
                m_docsArray = new XmlDocument[fl.Length];
                m_validXmlFiles = new string[fl.Length];
                int j = 0;

                foreach (FileInfo fi in fl)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    try
                    {
                        xmlDoc.Load(fi.FullName);
                        XmlNodeList list = xmlDoc.GetElementsByTagName("plugname");

                        // A file is kept only when it has both a plugname and a biopluginconfig
                        // element anywhere in it; other well-formed XML files are skipped without
                        // notice.
                        if (list.Count != 0 && xmlDoc.GetElementsByTagName("biopluginconfig").Count != 0)
                        {
                            // j packs the kept files at the front; for example, three files with
                            // the second one rejected fill slots 0 and 1, leave slot 2 null and
                            // set m_validDocCount to 2.
                            m_docsArray[j] = xmlDoc;
                            m_validXmlFiles[j] = fi.FullName;
                            j++;
                            result = true;
                        }
                    }
                    catch (XmlException)
                    {
                        // This error indicates that a badly formatted xml file is in the Biometric Server config directory.
                        // Usually this is caused by not uninstalling with the latest uninstaller.  The configs folder is left
                        // behind and orphaned xml files can cause problems. Alert to user prompting them to correct the problem.

                        string err = string.Format("Error 9003: Biometric plug-in configuration file " +
                            "<{0}> is invalid and the plugin will not be available.", fi.FullName);

                        // One blocking message box is shown for each malformed file, and that file
                        // is left out of the cache.
                        MessageBox.Show(err, "Biometric Server Error", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                    catch (Exception e)
                    {
                        // Any other failure while reading a single file is only traced, and the
                        // loop goes on to the next file.
                        Trace.WriteLine(string.Format("Biometric plug-in configuration file <{0}> could not be read: {1}", fi.FullName, e.Message));
                    }
                }
                m_validDocCount = j;
            }
            catch
            {
            }
            
            // A failure to list the folder, such as a missing folder or an empty path from
            // getBioServerPluginConfigFolder, is swallowed by the outer catch and leaves result
            // false.
            return result;
        }

        /// <summary>
        /// XPath 1.0 literals have no escape sequences, so this wraps the value in whichever quote
        /// it lacks, or splits it with concat; for example ab'c"d becomes concat('ab', "'", 'c"d'),
        /// and null becomes ''.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                value = "";
            }

            if (value.IndexOf('\'') < 0)
            {
                return "'" + value + "'";
            }

            if (value.IndexOf('"') < 0)
            {
                return "\"" + value + "\"";
            }

            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }
        #endregion       

        /// <summary>
        /// Returns the number of entries filled and sets the array to m_validDocCount slots. On a
        /// failed Initialize it returns 0 and leaves the array null.
        /// </summary>
        public int GetPluginList(out PluginInfo[] pluginInfoArray)
        {
            int         iCount = 0;

            pluginInfoArray = null;

            if (!Initialize())
            {
                return iCount;
            }

            pluginInfoArray = new PluginInfo[m_validDocCount];

            // Loop through all the xml files to find the enroll information.

            for (int i = 0; i < m_validDocCount; i++)
            {
                XmlNodeList currentNodeList = m_docsArray[i].GetElementsByTagName("biopluginconfig");
                
                if (currentNodeList.Count != 0)
                {
                    // Find out if the enroll option is enabled.
                    pluginInfoArray[iCount].enableCreate = false;
                    // Only the first biopluginconfig element's create attribute counts.
                    XmlAttribute attribute = (XmlAttribute) currentNodeList[0].Attributes.GetNamedItem("create");
                    if (attribute != null && attribute.Value == "enable")
                        pluginInfoArray[iCount].enableCreate = true;
                
                    // Only load what is asked of, since this was written for quick
                    // plugin info... we only load a location for the plugin if one
                    // was specified.  If none is specified, the location defaults to
                    // <bios bin folder>\plugins\<plugname>\<plugname>.dll
                    
                    pluginInfoArray[iCount].location = null;
                    // GetElementsByTagName searches the whole document, so the first location,
                    // itypename and plugname elements are used wherever they sit, not only inside
                    // biopluginconfig.
                    currentNodeList = m_docsArray[i].GetElementsByTagName("location");
                    if (currentNodeList.Count != 0)
                    {
                        pluginInfoArray[iCount].location = currentNodeList[0].InnerText;
                    }
                
                    // The interface type name is required.

                    pluginInfoArray[iCount].iTypeName = null;
                    currentNodeList = m_docsArray[i].GetElementsByTagName("itypename");
                    if (currentNodeList.Count != 0)
                    {
                        pluginInfoArray[iCount].iTypeName = currentNodeList[0].InnerText;
                    }

                    // The plugin name is required
                    currentNodeList = m_docsArray[i].GetElementsByTagName("plugname");
                    if (currentNodeList.Count != 0)
                    {
                        pluginInfoArray[iCount].plugName = currentNodeList[0].InnerText;
                        // Initialize kept only documents with plugname and biopluginconfig, so
                        // every document yields an entry and index i here equals the document's
                        // index in m_docsArray; GetConfigList relies on this to map its match back
                        // to a document.
                        iCount++;
                    }
                }
            }

            return iCount;
        }

        /// <summary>
        /// Returns -1 when Initialize fails or no plug-in has that name; otherwise returns the
        /// number of config elements in that plug-in's document, which can be 0 with an empty
        /// array.
        /// </summary>
        public int GetConfigList(string plugName, out Plugin.ConfigInfo[] configInfoArray)
        {
            int             iCount = -1;
            int             iPlug = -1;

            configInfoArray = null;

            if (!Initialize())
            {
                return iCount;
            }

            PluginInfo[] AvailPlugins;

            int iAvailCount = GetPluginList(out AvailPlugins);

            if (1 <= iAvailCount)
            {
                // Locate requested plugin in list
                for (int j = 0; j < iAvailCount; j++)
                {
                    // Case-sensitive ordinal compare; if two files share a plug-in name, the first
                    // in cache order wins.
                    if (AvailPlugins[j].plugName == plugName)
                    {
                        iPlug = j;
                        break;
                    }
                }

                if (-1 != iPlug)
                {
                    // Got the plugin
                    iCount = 0;
                    configInfoArray = new Plugin.ConfigInfo[0];
                    // Every config element in the document is read, at any depth.
                    XmlNodeList currentNodeList = m_docsArray[iPlug].GetElementsByTagName("config");

                    if (currentNodeList.Count != 0)
                    {
                        iCount = currentNodeList.Count;
                        configInfoArray = new Plugin.ConfigInfo[currentNodeList.Count];

                        for (int i = 0; i < currentNodeList.Count; i++)
                        {
                            configInfoArray[i].plugName = plugName;

                            configInfoArray[i].enableDelete = false;
                            configInfoArray[i].enableDiagnostics = false;
                            configInfoArray[i].enableEdit = false;
                            // configName is never left null, so callers can compare it directly;
                            // extraData stays null when no extradata child exists.
                            configInfoArray[i].configName = "";

                            XmlAttribute attribute = (XmlAttribute) currentNodeList[i].Attributes.GetNamedItem("delete");
                            if (attribute != null && attribute.Value == "enable")
                                configInfoArray[i].enableDelete = true;

                            attribute = (XmlAttribute) currentNodeList[i].Attributes.GetNamedItem("diagnostics");
                            if (attribute != null && attribute.Value == "enable")
                                configInfoArray[i].enableDiagnostics = true;

                            attribute = (XmlAttribute) currentNodeList[i].Attributes.GetNamedItem("edit");
                            if (attribute != null && attribute.Value == "enable")
                                configInfoArray[i].enableEdit = true;


                            // Only direct children named configname or extradata are read, and a
                            // repeated one overwrites the earlier value. InnerXml keeps markup, so
                            // escaped text such as &amp; stays escaped, which matches how
                            // SaveConfig writes these values.
                            if (currentNodeList[i].HasChildNodes)
                            {
                                // Parse through what is required
                                for (int j = 0; j < currentNodeList[i].ChildNodes.Count; j++)
                                {
                                    // Get the config name
                                    if ("configname" == currentNodeList[i].ChildNodes[j].Name)
                                    {
                                        configInfoArray[i].configName = currentNodeList[i].ChildNodes[j].InnerXml;
                                    }
                                    // Extra data from plugins
                                    else if ("extradata" == currentNodeList[i].ChildNodes[j].Name)
                                    {
                                        configInfoArray[i].extraData = currentNodeList[i].ChildNodes[j].InnerXml;
                                    }
                                }
                            }                        
                        }
                    }
                }
            }
            return iCount;
        }

        /// <summary>
        /// Returns PluginNotFound when Initialize fails or no plug-in has the name, and
        /// ConfigNotFound when the plug-in exists but no config name matches. configInfo is changed
        /// only on Success, and the first matching config wins.
        /// </summary>
        public PluginListResult GetConfigInfo(string pluginName, string configName, 
            ref Plugin.ConfigInfo configInfo)
        {
            PluginListResult retVal = PluginListResult.PluginNotFound;
            
            if (!Initialize())
            {
                return retVal;
            }

            Plugin.ConfigInfo[]  cia;
            if (-1 != GetConfigList(pluginName, out cia))
            {
                retVal = PluginListResult.ConfigNotFound;

                if (null != cia)
                {
                    foreach (Plugin.ConfigInfo ci in cia)
                    {
                        if (ci.configName == configName)
                        {
                            configInfo = ci;
                            retVal = PluginListResult.Success;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the DLL path from location, or from the registry base folder when location is
        /// absent, then loads the assembly and creates the type named by itypename. For example,
        /// location C:\Plugins and name Finger give C:\Plugins\Finger.dll.
        /// </summary>
        public PluginListResult LoadPluginInterface(string pluginName, 
            out Plugin.IDcBiometricServerPlugin iPlugin)
        {
            iPlugin = null;

            if (!Initialize())
            {
                return PluginListResult.Error;
            }

            PluginListResult     r = PluginListResult.PluginNotFound;
            PluginInfo[]    AvailPlugins;

            int iAvailCount = GetPluginList(out AvailPlugins);

            // With no plug-ins cached, the result is PluginNotFound rather than Error.
            if (0 ==  iAvailCount)
            {
                return r;
            }

            // The loop does not stop at the first match, so if several entries share the name, the
            // last one decides r.
            foreach (PluginInfo pluginInfo in AvailPlugins)
            {
                if (pluginInfo.plugName == pluginName)
                {
                    string p;
                    if (null != pluginInfo.location)
                    {
                        p = pluginInfo.location;

                        if (p[p.Length - 1] != Path.DirectorySeparatorChar)
                        {
                            p += Path.DirectorySeparatorChar;
                        }
                        // The plug-in name is used as the file name inside the location folder.
                        p += pluginName;
                    }
                    else
                    {
                        string bioServerPluginBinFolder = getBioServerPluginBinFolder();
                        p = Path.Combine(bioServerPluginBinFolder, pluginName);
                        // The default layout nests the DLL in a folder named after the plug-in,
                        // for example base\bin\plugins\Finger\Finger.dll.
                        p = Path.Combine(p, pluginName);
                    }
                    
                    // ChangeExtension replaces any text after the last dot, so a name like
                    // Bio.Finger resolves to Bio.dll rather than Bio.Finger.dll.
                    p = Path.ChangeExtension(p, ".dll");
                    FileInfo f = new FileInfo(p);
                    if (f.Exists == false)
                    {
                        string err = string.Format("{0}\r\n\r\n{1}", "Error 9001: Specified biometric plug-in does not exist.", p);
                        MessageBox.Show(err, "Biometric Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        r = PluginListResult.Error;
                    }
                    else
                    {
                        try
                        {
                            iPlugin = null;
                            // Starting at Error means a type that does not implement the plug-in
                            // interface returns Error without showing a message.
                            r = PluginListResult.Error;
                            Assembly pluginAssembly = Assembly.LoadFrom(p);

                            // throwOnError is true and the lookup is case-sensitive, so a missing
                            // or misspelled type throws into the catch below.
                            Type t = pluginAssembly.GetType(pluginInfo.iTypeName, true, false);

                            // The interface is matched by its full name as a string, so the
                            // plug-in type must implement an interface with exactly that
                            // namespace-qualified name.
                            if (null != t.GetInterface("Calbevex.IDWorks.BioServer.Plugin.IDcBiometricServerPlugin"))
                            {
                                // implements a plugin interface
                                object o = Activator.CreateInstance(t);

                                if (null != o)
                                {
                                    // created the object
                                    iPlugin = (Plugin.IDcBiometricServerPlugin)o;

                                    r = PluginListResult.Success;
                                }
                            }
                        }
                        catch
                        {
                            // Any failure to load the assembly, resolve the type, create it or
                            // cast it ends here with message 9002 and no plug-in.
                            string err = string.Format("{0}\r\n\r\n{1}", "Error 9002: Specified biometric plug-in could not be loaded.", p);
                            MessageBox.Show(err, "Biometric Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            r = PluginListResult.Error;
                            iPlugin = null;
                        }
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Writes a new temp file shaped as biopluginlist, then one bioplugin per plug-in holding a
        /// name and one config element per config name, and returns its path. The method never
        /// deletes that file. It returns Error with a null path when there are no plug-ins.
        /// </summary>
        public PluginListResult GetConfigFile(out string configFile)
        {
            PluginListResult     r = PluginListResult.Error;
            configFile = null;

            if (!Initialize())
            {
                return r;
            }

            PluginInfo[] AvailPlugins;

            int iAvailCount = GetPluginList(out AvailPlugins);

            if (0 ==  iAvailCount)
            {
                return r;
            }

            {
                // Write the combined set of plugins and their configs to a
                // temporary xml file and return its name.

                string fileName = Path.GetTempFileName();
                // A null encoding makes XmlTextWriter write UTF-8.
                XmlTextWriter     txtWriter = new XmlTextWriter(fileName, null);

                txtWriter.Formatting = Formatting.Indented;
                txtWriter.WriteStartDocument();

                txtWriter.WriteStartElement("biopluginlist");

                Plugin.ConfigInfo[]  cia;

                foreach (PluginInfo pi in AvailPlugins)
                {
                    txtWriter.WriteStartElement("bioplugin");
                    txtWriter.WriteElementString("name", pi.plugName);
                    
                    // A plug-in with no configs still gets a bioplugin element with only its name.
                    if (0 < GetConfigList(pi.plugName, out cia))
                    {
                        foreach (Plugin.ConfigInfo ci in cia)
                        {
                            txtWriter.WriteElementString("config", ci.configName);
                        }
                    }

                    txtWriter.WriteEndElement();
                }
                txtWriter.WriteEndElement();

                // Close flushes the writer; the file is complete only after this, before its name
                // is handed back.
                txtWriter.Close();
                
                configFile = fileName;

                r = PluginListResult.Success;
            }

            return r;
        }
            
        /// <summary>
        /// Replaces or adds one config entry in the first cached document whose root is
        /// biopluginconfig and has a plugname child equal to pluginName. Returns 1 once that
        /// document is saved, or -1 when Initialize fails or no document matches.
        /// </summary>
        public int SaveConfig(string pluginName, Plugin.ConfigInfo configInfo)
        {   
            int r = -1;

            if (!Initialize())
            {
                return r;
            }

            // SelectSingleNode on the document tests only the root element, so files whose
            // biopluginconfig is not the root are never matched.
            string name = "biopluginconfig[plugname =" + ToXPathLiteral(pluginName) + "]";

            for (int curdoc = 0; curdoc < m_validDocCount; curdoc++)
            {
                XmlNode currentNode = m_docsArray[curdoc].SelectSingleNode(name);

                if (null != currentNode)
                {
                    XmlNode parentNode = null;
                    
                    // The XPath match already proved the root is biopluginconfig, so parentNode is
                    // found here whenever this branch runs.
                    foreach (XmlNode n in m_docsArray[curdoc].ChildNodes)
                    {
                        if ("biopluginconfig" == n.Name)
                        {
                            parentNode = n;
                            break;
                        }
                    }

                    // configname is searched at any depth, but RemoveChild throws unless its
                    // parent config element is a direct child of the root; only the first match is
                    // removed.
                    XmlNodeList currentNodeList = m_docsArray[curdoc].GetElementsByTagName("configname");
                    if (currentNodeList.Count != 0)
                    {
                        for (int i = 0; i < currentNodeList.Count; i++)
                        {
                            if (currentNodeList[i].InnerXml == configInfo.configName)
                            {
                                if (null != parentNode)
                                {
                                    parentNode.RemoveChild(currentNodeList[i].ParentNode);
                                }

                                break;
                            }
                        }
                    }

                    // The old entry is removed and a new one appended at the end of the root, so
                    // editing a config moves it to the last position and rewrites every attribute
                    // explicitly as enable or disable.
                    XmlElement configNode = m_docsArray[curdoc].CreateElement("config");

                    // Determine attributes
                    string attributeValue = (true == configInfo.enableDelete) ? "enable" : "disable";
                    configNode.SetAttribute("delete", attributeValue);
                
                    attributeValue = (true == configInfo.enableDiagnostics) ? "enable" : "disable";
                    configNode.SetAttribute("diagnostics", attributeValue);
                    
                    attributeValue = (true == configInfo.enableEdit) ? "enable" : "disable";
                    configNode.SetAttribute("edit", attributeValue);
                    
                    
                    // Add the required config name

                    XmlElement configName = m_docsArray[curdoc].CreateElement("configname");
                    // Set through InnerXml to match how GetConfigList reads it; the value must be
                    // well-formed XML content, or an XmlException reaches the caller after the old
                    // entry was already removed in memory.
                    configName.InnerXml = configInfo.configName;

                    configNode.AppendChild(configName);

                    // extradata is written only when it has text; GetConfigList then leaves
                    // extraData null for this entry.
                    if (!string.IsNullOrEmpty(configInfo.extraData))
                    {
                        XmlElement extraData = m_docsArray[curdoc].CreateElement("extradata");
                        extraData.InnerXml = configInfo.extraData;
                        configNode.AppendChild(extraData);
                    }

                    if (null != parentNode)
                    {
                        parentNode.AppendChild(configNode);
                    }

                    // The cached document was edited in place, so later reads see the change
                    // without reloading; Save rewrites the whole source file.
                    m_docsArray[curdoc].Save(m_validXmlFiles[curdoc]);
                    r = 1;
                    break;
                }
            }
            
            return r;
        }

        /// <summary>
        /// Same document lookup and removal as SaveConfig without adding anything back. The file is
        /// saved and 1 is returned even when no config name matched.
        /// </summary>
        public int DeleteConfig(string pluginName, Plugin.ConfigInfo configInfo)
        {   
            int r = -1;

            if (!Initialize())
            {
                return r;
            }

            string name = "biopluginconfig[plugname =" + ToXPathLiteral(pluginName) + "]";

            for (int curdoc = 0; curdoc < m_validDocCount; curdoc++)
            {
                XmlNode currentNode = m_docsArray[curdoc].SelectSingleNode(name);

                if (null != currentNode)
                {
                    XmlNode parentNode = null;
                    
                    foreach (XmlNode n in m_docsArray[curdoc].ChildNodes)
                    {
                        if ("biopluginconfig" == n.Name)
                        {
                            parentNode = n;
                            break;
                        }
                    }

                    XmlNodeList currentNodeList = m_docsArray[curdoc].GetElementsByTagName("configname");
                    
                    if (currentNodeList.Count != 0)
                    {
                        for (int i = 0; i < currentNodeList.Count; i++)
                        {
                            if (currentNodeList[i].InnerXml == configInfo.configName)
                            {
                                if (null != parentNode)
                                {
                                    parentNode.RemoveChild(currentNodeList[i].ParentNode);
                                }

                                break;
                            }
                        }
                    }
                    m_docsArray[curdoc].Save(m_validXmlFiles[curdoc]);
                    r = 1;
                    break;
                }
            }
            
            return r;
        }
        
        //********************************************************************
        // getBioServerPluginBinFolder
        // Uses the registry to get the path of the bins folder...
        //
        // Note: microsoft documentation - do not cache localmachine subkey for
        // performance reasons.
        private string getBioServerPluginBinFolder()
        {
            // For example, a base value of C:\IDW gives C:\IDW\bin\plugins.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(IDWorksDirectoriesRegistryKeyPath);
            string basePath = (string) rk.GetValue("base");
            rk.Close();

            basePath = Path.Combine(basePath, "bin");
            string pluginFolder = Path.Combine(basePath, "plugins");

            return pluginFolder;
        }

        //********************************************************************
        // getBioServerPluginConfigFolder
        // Uses the registry to get the path of the configs folder...
        //
        // Note: microsoft documentation - do not cache localmachine subkey for
        // performance reasons.
        private string getBioServerPluginConfigFolder()
        {
            // Returns an empty string when the configs value is missing or empty;
            // CopyLegacyConfigFilesToV_6_5_Location checks for that, and in Initialize it makes
            // the folder listing throw into its outer catch.
            string pluginConfigFolder = "";
            RegistryKey rk = Registry.LocalMachine.OpenSubKey
                (IDWorksDirectoriesRegistryKeyPath);
            string basePath = (string)rk.GetValue("configs");
            rk.Close();

            if (!string.IsNullOrEmpty(basePath))
                pluginConfigFolder = Path.Combine(basePath, "BiometricServer");
            return pluginConfigFolder;
        }

        //********************************************************************
        // getLegacyBioServerPluginConfigFolder
        // Uses the registry to get the path of the legacy configs folder...
        //
        // Note: microsoft documentation - do not cache localmachine subkey for
        // performance reasons.
        private string getLegacyBioServerPluginConfigFolder()
        {
            // Legacy folder is base\bin\configs, or an empty string when base is not set.
            string pluginConfigFolder = "";
            RegistryKey rk = Registry.LocalMachine.OpenSubKey
                (IDWorksDirectoriesRegistryKeyPath);
            string basePath = (string) rk.GetValue("base");
            rk.Close();

            if (!string.IsNullOrEmpty(basePath))
            {
                basePath = Path.Combine(basePath, "bin");
                pluginConfigFolder = Path.Combine(basePath, "configs");
            }

            return pluginConfigFolder;
        }

        //********************************************************************
        // CopyLegacyConfigFilesToV_6_5_Location
        //
        // This method handles copying configuration xml files from the previous
        // location to the new location...
        //
        private void CopyLegacyConfigFilesToV_6_5_Location()
        {
            // Runs on every Initialize pass that does not short-circuit. Legacy files are copied,
            // not moved, so they remain and are offered again each time.
            string legacyConfigFolder = getLegacyBioServerPluginConfigFolder();

            if (string.IsNullOrEmpty(legacyConfigFolder) || !Directory.Exists(legacyConfigFolder))
            {
                return;
            }

            string newConfigFolder = getBioServerPluginConfigFolder();
            // Only the registry value is checked here, not whether the directory exists.
            if (string.IsNullOrEmpty(newConfigFolder))
            {
                Trace.WriteLine("new configuration folder does not exist");
                return;
            }

            DirectoryInfo d = new DirectoryInfo(legacyConfigFolder);
            FileInfo[] fl = d.GetFiles("*.xml");
            string fullNewPath;
            foreach (FileInfo fi in fl)
            {
                fullNewPath = Path.Combine(newConfigFolder, fi.Name);
                try
                {
                    // Copy without overwrite throws IOException when the target already exists, so
                    // files already in the new folder are kept as they are. A missing target
                    // folder raises DirectoryNotFoundException, which derives from IOException and
                    // is also swallowed here.
                    File.Copy(fi.FullName, fullNewPath);
                }
                catch (IOException)
                {
                    // do nothing if the file already exists
                }
            }
        }
    }
}
