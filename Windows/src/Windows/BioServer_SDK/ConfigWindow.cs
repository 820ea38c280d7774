/*
 * Modal dialog that lets a user browse biometric plugins and their named configurations, and hands
 * add, edit, delete, diagnostics, export and import work to the selected plugin. The constructor
 * fills the sorted device list from the shared PluginList and selects the first entry. Selecting a
 * device rebuilds the configuration list through SelectPlugin. Selecting a configuration sets the
 * Edit, Delete and Diagnostics buttons from that configuration's flags through SelectConfig. Each
 * button handler first maps the two list selections back to PluginInfo and ConfigInfo by name
 * through GetListboxSelections, then loads the plugin interface and calls the plugin; for changes
 * it saves the result through PluginList and rebuilds the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Calbevex.IDWorks.BioServer.Plugin;

namespace Calbevex.IDWorks.BioServer
{
    #region ConfigWindow
    internal class ConfigWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox lboxDevices;
        private System.Windows.Forms.ListBox lboxConfigs;
        private System.Windows.Forms.GroupBox gboxDevices;
        private System.Windows.Forms.GroupBox gboxConfigs;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDiagnostics;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Every lookup in this form reads the plugin and configuration lists again from this
        /// object, matched by name. The list boxes hold only names, so they never carry stale
        /// PluginInfo or ConfigInfo values.
        /// </summary>
        private PluginList  m_pluginList;

        public ConfigWindow(PluginList pluginList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Set the reference to the plugin data.
            //
            m_pluginList = pluginList;
            // The check comes after InitializeComponent, so the controls already exist when the
            // exception is thrown.
            if (m_pluginList == null)
            {
                throw new ArgumentNullException("PluginList");
            }

            //
            // Add the plugin name list to the list box
            //
            PluginInfo[]   pluginInfo;
            // A count of zero or less leaves the device list empty and selects nothing, so every
            // configuration button keeps its designer state of disabled.
            if (0 < m_pluginList.GetPluginList(out pluginInfo))
            {
                foreach (PluginInfo info in pluginInfo)
                {
                    lboxDevices.Items.Add(info.plugName);
                }

                if (0 < lboxDevices.Items.Count)
                {
                    // The device list is sorted, so index 0 is the alphabetically first plugin
                    // name, not necessarily the first entry of pluginInfo.
                    SelectPlugin(0);
                }
            }
        }
        // ConfigWindow

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // Dispose


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lboxDevices = new System.Windows.Forms.ListBox();
            this.lboxConfigs = new System.Windows.Forms.ListBox();
            this.gboxDevices = new System.Windows.Forms.GroupBox();
            this.gboxConfigs = new System.Windows.Forms.GroupBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonDiagnostics = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.gboxConfigs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lboxDevices
            // 
            this.lboxDevices.HorizontalScrollbar = true;
            this.lboxDevices.Location = new System.Drawing.Point(32, 32);
            this.lboxDevices.Name = "lboxDevices";
            this.lboxDevices.Size = new System.Drawing.Size(192, 225);
            this.lboxDevices.Sorted = true;
            this.lboxDevices.TabIndex = 1;
            this.lboxDevices.SelectedIndexChanged += new System.EventHandler(this.lboxDevices_SelectedIndexChanged);
            // 
            // lboxConfigs
            // 
            this.lboxConfigs.HorizontalScrollbar = true;
            this.lboxConfigs.Location = new System.Drawing.Point(272, 32);
            this.lboxConfigs.Name = "lboxConfigs";
            this.lboxConfigs.Size = new System.Drawing.Size(192, 225);
            this.lboxConfigs.Sorted = true;
            this.lboxConfigs.TabIndex = 4;
            this.lboxConfigs.DoubleClick += new System.EventHandler(this.buttonEdit_Click);
            this.lboxConfigs.SelectedIndexChanged += new System.EventHandler(this.lboxConfigs_SelectedIndexChanged);
            // 
            // gboxDevices
            // 
            this.gboxDevices.Location = new System.Drawing.Point(16, 8);
            this.gboxDevices.Name = "gboxDevices";
            this.gboxDevices.Size = new System.Drawing.Size(224, 264);
            this.gboxDevices.TabIndex = 0;
            this.gboxDevices.TabStop = false;
            this.gboxDevices.Text = "Biometric Devices";
            // 
            // gboxConfigs
            // 
            this.gboxConfigs.Controls.Add(this.buttonImport);
            this.gboxConfigs.Controls.Add(this.buttonExport);
            this.gboxConfigs.Controls.Add(this.buttonDiagnostics);
            this.gboxConfigs.Controls.Add(this.buttonDelete);
            this.gboxConfigs.Controls.Add(this.buttonEdit);
            this.gboxConfigs.Controls.Add(this.buttonAdd);
            this.gboxConfigs.Location = new System.Drawing.Point(256, 8);
            this.gboxConfigs.Name = "gboxConfigs";
            this.gboxConfigs.Size = new System.Drawing.Size(320, 264);
            this.gboxConfigs.TabIndex = 3;
            this.gboxConfigs.TabStop = false;
            this.gboxConfigs.Text = "Configurations";
            // 
            // buttonImport
            // 
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new System.Drawing.Point(216, 224);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(88, 24);
            this.buttonImport.TabIndex = 5;
            this.buttonImport.Text = "&Import...";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Enabled = false;
            this.buttonExport.Location = new System.Drawing.Point(216, 184);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(88, 24);
            this.buttonExport.TabIndex = 4;
            this.buttonExport.Text = "&Export...";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonDiagnostics
            // 
            this.buttonDiagnostics.Enabled = false;
            this.buttonDiagnostics.Location = new System.Drawing.Point(216, 144);
            this.buttonDiagnostics.Name = "buttonDiagnostics";
            this.buttonDiagnostics.Size = new System.Drawing.Size(88, 24);
            this.buttonDiagnostics.TabIndex = 3;
            this.buttonDiagnostics.Text = "Dia&gnostics...";
            this.buttonDiagnostics.Click += new System.EventHandler(this.buttonDiagnostics_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(216, 104);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(88, 24);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "&Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new System.Drawing.Point(216, 64);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(88, 24);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "&Edit...";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point(216, 24);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(88, 24);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "&Add...";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(472, 288);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 24);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ConfigWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(586, 328);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.lboxConfigs);
            this.Controls.Add(this.lboxDevices);
            this.Controls.Add(this.gboxDevices);
            this.Controls.Add(this.gboxConfigs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigWindow";
            this.Text = "Calbevex Biometric Server";
            this.gboxConfigs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Private Methods
        // 
        // SelectPlugin
        // 
        // Given the index of a plugin in the device list, this routine will
        // select the group of configurations, and core parameters for that
        // plugin.
        // 
        private void SelectPlugin(int newPluginIndex)
        {
            // Guards against the -1 index the list box reports when nothing is selected, and
            // against indexes past the end.
            if (newPluginIndex < 0 || newPluginIndex >= lboxDevices.Items.Count)
                return;

            //
            // Lookup the plugin and configurations information.
            //
            PluginInfo[]   pluginInfo;
            if (0 < m_pluginList.GetPluginList(out pluginInfo))
            {
                foreach (PluginInfo info in pluginInfo)
                {
                    // Entries are matched by name because the sorted list box does not keep the
                    // array order.
                    if (info.plugName == (string)lboxDevices.Items[newPluginIndex])
                    {
                        // The device selection must be set before the configuration list is
                        // filled, because SelectConfig reads the plugin name from it. Changing the
                        // index also raises SelectedIndexChanged, which comes back here through
                        // lboxDevices_SelectedIndexChanged.
                        lboxDevices.SelectedIndex        = newPluginIndex;
                        // Cleared for every plugin selection, so configurations of the previously
                        // selected plugin never remain listed.
                        lboxConfigs.Items.Clear();

                        ConfigInfo[] configInfo;
                        int          configCount = m_pluginList.GetConfigList(info.plugName, out configInfo);

                        //
                        // Add the configuration information to the 
                        // controls.
                        //
                        if (0 < configCount)
                        {
                            foreach (ConfigInfo config in configInfo)
                            {
                                lboxConfigs.Items.Add(config.configName);
                            }

                            // The configuration list is sorted too, so this picks the
                            // alphabetically first configuration name.
                            SelectConfig(0);
                        }
                        else
                        {
                            // With no configurations there is nothing to edit, delete or diagnose.
                            // Add still follows the plugin's enableCreate flag, which is set
                            // below.
                            buttonEdit.Enabled = false;
                            buttonDelete.Enabled = false;
                            buttonDiagnostics.Enabled = false;
                        }

                        // Applied whether or not the plugin has configurations, since creating the
                        // first one needs no selection.
                        buttonAdd.Enabled = info.enableCreate;

                        break;
                    }
                }

            }
        }
        // SelectPlugin

        // 
        // SelectConfig
        // 
        // Given a configuration index, this routine will take care of
        // finding information about the selected configuration and setting
        // up the appropriate controls.
        // 
        private void SelectConfig(int newConfigIndex)
        {
            // Requires a selected device. SelectPlugin sets that selection before it calls here.
            string     pluginName    = (string)lboxDevices.Items[lboxDevices.SelectedIndex];

            ConfigInfo[] configInfo;
            int          configCount = m_pluginList.GetConfigList(pluginName, out configInfo);

            if (0 < configCount)
            {
                //
                // Find the requested configuration information
                //
                foreach (ConfigInfo info in configInfo)
                {
                    // If no configuration carries the name at the given index, the buttons keep
                    // their previous state and the selection is not changed.
                    if (info.configName == (string)lboxConfigs.Items[newConfigIndex])
                    {
                        buttonDelete.Enabled      = info.enableDelete;
                        buttonDiagnostics.Enabled = info.enableDiagnostics;
                        buttonEdit.Enabled        = info.enableEdit;
                        // Setting the index raises lboxConfigs_SelectedIndexChanged, which calls
                        // this method again with the same index.
                        lboxConfigs.SelectedIndex = newConfigIndex;

                        break;
                    }
                }

            }
        }
        // SelectConfig
        #endregion 

        #region Event Handler Methods
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        // buttonClose_Click

        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            bool          rc;
            PluginInfo    localPluginInfo;
            ConfigInfo    localConfigInfo;
            IDcBiometricServerPlugin  dev;
            
            // GetListboxSelections returns true only when a configuration matched. Adding needs
            // just the plugin, so the second test lets the add go ahead whenever the plugin's name
            // was filled in.
            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo) || null != localPluginInfo.plugName;
            if (rc)
            {
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int          configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    // Zero is accepted here, unlike in Edit and Delete, because adding the first
                    // configuration of a plugin starts from an empty list.
                    if (0 <= configCount)
                    {
                        // 
                        // Call the AddConfig entry point in the plugin to do
                        // all of the work.
                        // 
                        PluginResult resultCode = dev.AddConfig(configInfo, ref localConfigInfo);
                        // The plugin fills localConfigInfo through the ref argument, and it is
                        // saved only when the plugin reports Success.
                        if (PluginResult.Success == resultCode)
                        {
                            // SaveConfig reports success as 1. Any other value leaves the list box
                            // as it was.
                            if (1 == m_pluginList.SaveConfig(localPluginInfo.plugName, localConfigInfo))
                            {
                                lboxConfigs.Items.Clear();
                                if (0 < m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo))
                                {
                                    foreach (ConfigInfo config in configInfo)
                                    {
                                        lboxConfigs.Items.Add(config.configName);
                                    }
                                    int idx = lboxConfigs.Items.IndexOf(localConfigInfo.configName);
                                    // IndexOf returns -1 when the new name is missing from the
                                    // rebuilt list, and then the first entry is selected. For
                                    // example, adding "B" to "A" and "C" rebuilds the sorted list
                                    // A, B, C and selects index 1.
                                    lboxConfigs.SelectedIndex = (-1 == idx) ? 0 : idx;
                                }
                            }
                        }
                    }
                }
            }
        }
        // buttonAdd_Click

        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            bool           rc;
            PluginInfo     localPluginInfo;
            ConfigInfo     localConfigInfo;
            IDcBiometricServerPlugin dev;
            
            // This handler also runs on a double-click in the configuration list, which bypasses
            // the disabled Edit button, so the enableEdit flag is checked again here.
            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo);
            if (rc && localConfigInfo.enableEdit)
            {
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int          configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    // Editing needs at least one existing configuration, so a count of zero or
                    // less stops here.
                    if (0 < configCount)
                    {
                        // 
                        // Call the EditConfig entry point in the plugin to do
                        // all of the work.
                        // 
                        PluginResult resultCode = dev.EditConfig(configInfo, ref localConfigInfo);
                        if (PluginResult.Success == resultCode)
                        {
                            if (1 == m_pluginList.SaveConfig(localPluginInfo.plugName, localConfigInfo))
                            {
                                lboxConfigs.Items.Clear();
                                if (0 < m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo))
                                {
                                    foreach (ConfigInfo config in configInfo)
                                    {
                                        lboxConfigs.Items.Add(config.configName);
                                    }
                                    // Selects the edited configuration again by its name after the
                                    // edit, or the first entry if that name is no longer listed.
                                    int idx = lboxConfigs.Items.IndexOf(localConfigInfo.configName);
                                    lboxConfigs.SelectedIndex = (-1 == idx) ? 0 : idx;
                                }
                            }
                        }
                    }
                }
            }
        }
        // buttonEdit_Click

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            bool          rc;
            PluginInfo    localPluginInfo;
            ConfigInfo    localConfigInfo;
            IDcBiometricServerPlugin  dev;

            // The index is captured before removal so that the selection can stay at the same
            // position afterwards.
            int           ndx  = lboxConfigs.SelectedIndex;

            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo);
            if (rc)
            {
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int          configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    if (0 < configCount)
                    {
                        // 
                        // Call the DeleteConfig entry point in the plugin to
                        // do all of the work.
                        // 
                        PluginResult resultCode = dev.DeleteConfig(localConfigInfo);
                        // The plugin deletes its own data first. The entry is removed from the
                        // PluginList only when that succeeds, and from the list box only when both
                        // steps succeed.
                        if (PluginResult.Success == resultCode)
                        {
                            if (1 == m_pluginList.DeleteConfig(localPluginInfo.plugName, localConfigInfo))
                            {
                                lboxConfigs.Items.Remove(localConfigInfo.configName);
                                // Keeps the same position if an item still occupies it; otherwise
                                // it takes the last item, or -1 when the list is now empty. For
                                // example, deleting index 2 of three items leaves two items, so
                                // index 1 is selected.
                                if (lboxConfigs.Items.Count > ndx)
                                    lboxConfigs.SelectedIndex = ndx;
                                else
                                    lboxConfigs.SelectedIndex = (lboxConfigs.Items.Count > 0 ? lboxConfigs.Items.Count-1 : -1);
                            }
                        }
                    }
                }
            }

        }
        // buttonDelete_Click

        private void buttonDiagnostics_Click(object sender, System.EventArgs e)
        {
            bool          rc;
            PluginInfo    localPluginInfo;
            ConfigInfo    localConfigInfo;

            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo);
            if (rc)
            {
                IDcBiometricServerPlugin dev;
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    // The plugin's return value is not examined, and the lists and buttons are
                    // left unchanged.
                    if (0 < configCount)
                    {
                        // 
                        // Call the ExecuteDiags entry point in the plugin to
                        // do all of the work.
                        // 
                        dev.ExecuteDiags(localConfigInfo);
                    }
                }
            }

        }
        // buttonDiagnostics_Click

        private void buttonExport_Click(object sender, System.EventArgs e)
        {
            bool        rc;
            PluginInfo  localPluginInfo;
            ConfigInfo  localConfigInfo;

            // Export does not check the configuration's enable flags, and the plugin's return
            // value is ignored.
            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo);
            if (rc)
            {
                IDcBiometricServerPlugin   dev;
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    if (0 < configCount)
                    {
                        // 
                        // Call the ExportConfig entry point in the plugin to
                        // do all of the work.
                        // 
                        dev.ExportConfig(localConfigInfo);
                    }
                }
            }
        }
        // buttonExport_Click

        private void buttonImport_Click(object sender, System.EventArgs e)
        {
            bool          rc;
            PluginInfo    localPluginInfo;
            ConfigInfo    localConfigInfo;
            IDcBiometricServerPlugin  dev;

            // As in Add, only the plugin has to be found; a matching configuration is not
            // required.
            rc = GetListboxSelections(out localPluginInfo, out localConfigInfo) || null != localPluginInfo.plugName;
            if (rc)
            {
                PluginListResult result = m_pluginList.LoadPluginInterface(localPluginInfo.plugName, out dev);
                if (PluginListResult.Success == result)
                {
                    ConfigInfo[] configInfo;
                    int configCount = m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo);

                    // An empty configuration list is allowed, so a plugin with no configurations
                    // can still import one.
                    if (0 <= configCount)
                    {
                        // 
                        // Call the ImportConfig entry point in the plugin to
                        // do all of the work.
                        // 
                        PluginResult resultCode = dev.ImportConfig(configInfo, ref localConfigInfo);
                        if (PluginResult.Success == resultCode)
                        {
                            if (1 == m_pluginList.SaveConfig(localPluginInfo.plugName, localConfigInfo))
                            {
                                lboxConfigs.Items.Clear();
                                if (0 < m_pluginList.GetConfigList(localPluginInfo.plugName, out configInfo))
                                {
                                    foreach (ConfigInfo config in configInfo)
                                    {
                                        lboxConfigs.Items.Add(config.configName);
                                    }
                                    // The selection goes first to index 0 and then to the imported
                                    // name if it is listed. Each change raises
                                    // lboxConfigs_SelectedIndexChanged.
                                    lboxConfigs.SelectedIndex = 0;
                                    int idx = lboxConfigs.Items.IndexOf(localConfigInfo.configName);
                                    lboxConfigs.SelectedIndex = (-1 == idx) ? 0 : idx;
                                }
                            }
                        }
                    }
                }
            }
        }
        // buttonImport_Click

        private void lboxDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs SelectPlugin again for the newly selected device, which rebuilds the
            // configuration list and the button states.
            if (lboxDevices.SelectedIndex >= 0 && lboxDevices.SelectedIndex <= lboxDevices.Items.Count)
                SelectPlugin(lboxDevices.SelectedIndex);
            // Export and Import start disabled and are enabled only here, so they stay off until
            // the first device selection change. Nothing in this form disables them again.
            buttonExport.Enabled = true;
            buttonImport.Enabled = true;
        }
        // lboxDevices_SelectedIndexChanged

        private void lboxConfigs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the Edit, Delete and Diagnostics buttons in step with the chosen
            // configuration.
            if (lboxConfigs.SelectedIndex >= 0 && lboxConfigs.SelectedIndex <= lboxConfigs.Items.Count)
                SelectConfig(lboxConfigs.SelectedIndex);
        }
        // lboxConfigs_SelectedIndexChanged
        #endregion

        #region Private implementations
        //
        // GetListboxSelections
        //
        // Utility method that finds the selected items in the two list boxes
        // in the form and returns the PluginInfo and ConfigInfo structs that
        // they reference.
        //
        private bool GetListboxSelections(out PluginInfo pluginInfo, out ConfigInfo configInfo)
        {
            bool     foundPlugin = false;
            bool     foundConfig = false;

            // Both outputs start as new instances, so they are assigned on every path, including
            // when nothing matches.
            pluginInfo = new PluginInfo();
            configInfo = new ConfigInfo();

            //
            // Find the plugin in the list that is currently selected.
            //
            PluginInfo[] plugins;
            if (0 < m_pluginList.GetPluginList(out plugins))
            {
                foreach (PluginInfo plugin in plugins)
                {
                    // Reads the current device selection directly, so a device must be selected
                    // when this is called.
                    if (plugin.plugName == (string)lboxDevices.Items[lboxDevices.SelectedIndex])
                    {
                        pluginInfo = plugin;
                        foundPlugin = true;
                        break;
                    }
                }

                if (foundPlugin)
                {
                    //
                    // Find the configuration in the list that is currently 
                    // selected.
                    //
                    ConfigInfo[] configs;
                    int cfgCount = m_pluginList.GetConfigList(pluginInfo.plugName, out configs);
                    if (0 < cfgCount)
                    {
                        foreach (ConfigInfo config in configs)
                        {
                            // Reads the current configuration selection directly and compares
                            // names, as SelectConfig does.
                            if (config.configName == (string)lboxConfigs.Items[lboxConfigs.SelectedIndex])
                            {
                                configInfo = config;
                                foundConfig = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Only the configuration result is returned. pluginInfo can still hold the found
            // plugin when no configuration matched, and Add and Import rely on that through their
            // plugName test.
            return foundConfig;
        }
        #endregion Private implementations
    }
    #endregion 
}
