/*
 * Presents a fixed dialog for viewing and editing configuration values in three panes: a logging
 * severity level, database connection and BLOB options, and a set of directory paths. On load, the
 * combo boxes get default items, then three key objects are created and read, and their state
 * flags and values decide which controls are checked, enabled and selected. User edits change only
 * the controls and enable Apply. OnApply then copies the control state back into the severity and
 * database key objects and calls their Set methods. Directory paths are edited one at a time
 * through a selector combo, and a path is stored in the directory key object only when it names an
 * existing folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace Calbevex.IDConfigTool
{
    public class IDConfigTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used as the title of every message box this form shows.
        /// </summary>
        private const string APP_CAPTION = "ID Config Tool";

        // Library Shellexecute constant
        private const string EXPLORE = "explore";

        // OraDyna Constants
        private const ulong CONNECT_DEFAULT = 0;
        /// <summary>
        /// Together with CONNECT_DEFAULT, these values equal the item positions in cmbODBCOption
        /// (client settings 0, dynaset 1, snapshot 2), so OnApply can store SelectedIndex directly
        /// and LoadInitialSettings maps back by comparison.
        /// </summary>
        private const ulong CONNECT_DYNASET = 1;
        private const ulong CONNECT_SNAPSHOT = 2;

        /// <summary>
        /// The UPDATE values likewise follow the order of the cmbSQLUpdate items: cursor 0,
        /// positioned 1, client setting 2.
        /// </summary>
        private const ulong UPDATE_CURSOR = 0;
        private const ulong UPDATE_POSITIONED = 1;
        private const ulong UPDATE_DB_CLIENT_SETTING = 2;

        // DCRAS32 Constants
        private const ulong SVRTLEVEL_ERRORS_AND_INFO = 0;
        /// <summary>
        /// Severity values do not match combo positions: index 1, "Log Errors", maps to 2, so
        /// OnApply and LoadInitialSettings translate explicitly instead of casting.
        /// </summary>
        private const ulong SVRTLEVEL_ERRORS = 2;

        /// <summary>
        /// Stored values for the three True/False BLOB radio pairs; on load, any stored value other
        /// than 1 shows as False.
        /// </summary>
        private const ulong TRUE = 1;
        private const ulong FALSE = 0;

        // Local Object
        private DatabaseKeys databaseKey;
        /// <summary>
        /// The key objects are created in LoadInitialSettings and hold the values between load and
        /// apply; handlers that use them assume the Load handler has already run.
        /// </summary>
        private DcRas32Keys dcRas32Key;
        private DirectoryKeys dirKey;

        /// <summary>
        /// InitializeComponent does not assign this, so it can stay null, which is why Dispose
        /// checks it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Tree control holding the three panes, DCRAS32, Database and Directories, added at
        /// positions 0, 1 and 2.
        /// </summary>
        private PropertyTree IDWPropTree;
        private PropertyPane paneDCRAS32;
        private PropertyPane paneDatabase;
        private PropertyPane paneDirectories;
        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;
        private GroupBox gbODBCBLOB;
        private GroupBox gbODBC;
        private ComboBox cmbSQLUpdate;
        private ComboBox cmbODBCOption;
        private CheckBox cbSQLUpdate;
        private CheckBox cbODBCOption;
        private ComboBox cmbSeverityLevel;
        private GroupBox groupBox4;
        private CheckBox cbBLOBSQLUpdate;
        private RadioButton rbBLOBSqlUpdateFalse;
        private RadioButton rbBLOBSqlUpdateTrue;
        private GroupBox groupBox3;
        private CheckBox cbUseForwardOnly;
        private RadioButton rbForwardOnlyFalse;
        private RadioButton rbForwardOnlyTrue;
        private GroupBox groupBox2;
        private CheckBox cbUseBookmark;
        private RadioButton rbBookmarkFalse;
        private RadioButton rbBookmarkTrue;
        private Label lblPathToSet;
        private TextBox txtCurrentPath;
        private Label lblCurrentPath;
        private ComboBox cmbPathToSet;
        private GroupBox groupBox1;
        private Label lblSeverityLevel;
        private Button btnOpenFolder;

        /// <summary>
        /// Builds the controls only; stored values are read later, in the Load handler.
        /// </summary>
        public IDConfigTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts each combo on a default item before reading stored values, so a missing key or an
        /// unrecognised value leaves that default: snapshot, positioned updates, and errors and
        /// info.
        /// </summary>
        private void IDConfigTool_Load(object sender, System.EventArgs e)
        {
            cmbODBCOption.SelectedIndex = 2; // Snapshot
            cmbSQLUpdate.SelectedIndex = 1; // Positioned
            cmbSeverityLevel.SelectedIndex = 0; // Log Errors and Info
            // Runs after the defaults so that stored values override them.
            LoadInitialSettings();
        }

        /// <summary>
        /// Reads each key object and mirrors it into the controls. For each database setting, a
        /// false state flag clears its checkbox and disables its value controls. Otherwise the box
        /// is checked, the controls are enabled and the stored value is selected. A value outside
        /// the known constants leaves the current selection as it was.
        /// </summary>
        private void LoadInitialSettings()
        {
            // Load initial setting for DCRAS32
            dcRas32Key = new DcRas32Keys();
            dcRas32Key.GetDcRas32Keys();

            // A missing severity key only raises a notice; the combo keeps index 0, and OnApply
            // will still write a value for it.
            if (!dcRas32Key.severityLevelState)
            {
                MessageBox.Show("SeverityLevel registry key is missing!", APP_CAPTION);
            }
            else
            {
                cmbSeverityLevel.Enabled = true;
                // For example, a stored 2 fails this test and matches SVRTLEVEL_ERRORS below,
                // which selects index 1, "Log Errors".
                if (dcRas32Key.severityLevelVal == SVRTLEVEL_ERRORS_AND_INFO)
                {
                    cmbSeverityLevel.SelectedIndex = 0;
                }
                else if (dcRas32Key.severityLevelVal == SVRTLEVEL_ERRORS)
                {
                    cmbSeverityLevel.SelectedIndex = 1;
                }
            }

            // Load initial settings for Database
            databaseKey = new DatabaseKeys();
            databaseKey.GetDatabaseKeys();

            // Changing CheckState or SelectedIndex here raises the same CheckedChanged and
            // SelectedIndexChanged handlers that a user change would.
            if (!databaseKey.odbcOptionState)
            {
                cbODBCOption.CheckState = CheckState.Unchecked;
                cmbODBCOption.Enabled = false;
            }
            else
            {
                cbODBCOption.CheckState = CheckState.Checked;
                cmbODBCOption.Enabled = true;
                if (databaseKey.odbcOptionVal == CONNECT_DEFAULT)
                {
                    cmbODBCOption.SelectedIndex = 0;
                }
                else if (databaseKey.odbcOptionVal == CONNECT_DYNASET)
                {
                    cmbODBCOption.SelectedIndex = 1;
                }
                else if (databaseKey.odbcOptionVal == CONNECT_SNAPSHOT)
                {
                    cmbODBCOption.SelectedIndex = 2;
                }
            }

            if (!databaseKey.odbcSqlUpdateState)
            {
                cbSQLUpdate.CheckState = CheckState.Unchecked;
                cmbSQLUpdate.Enabled = false;
            }
            else
            {
                cbSQLUpdate.CheckState = CheckState.Checked;
                cmbSQLUpdate.Enabled = true;
                if (databaseKey.odbcSqlUpdateVal == UPDATE_CURSOR)
                {
                    cmbSQLUpdate.SelectedIndex = 0;
                }
                else if (databaseKey.odbcSqlUpdateVal == UPDATE_POSITIONED)
                {
                    cmbSQLUpdate.SelectedIndex = 1;
                }
                else if (databaseKey.odbcSqlUpdateVal == UPDATE_DB_CLIENT_SETTING)
                {
                    cmbSQLUpdate.SelectedIndex = 2;
                }
            }

            if (!databaseKey.odbcBlobBookmarkState)
            {
                cbUseBookmark.CheckState = CheckState.Unchecked;
                rbBookmarkTrue.Enabled = false;
                rbBookmarkFalse.Enabled = false;
            }
            else
            {
                cbUseBookmark.CheckState = CheckState.Checked;
                rbBookmarkTrue.Enabled = true;
                rbBookmarkFalse.Enabled = true;
                // Both radio buttons are set explicitly, so the pair matches the stored value
                // whatever the designer checked first.
                if (databaseKey.odbcBlobBookmarkVal == TRUE)
                {
                    rbBookmarkTrue.Checked = true;
                    rbBookmarkFalse.Checked = false;
                }
                else
                {
                    rbBookmarkTrue.Checked = false;
                    rbBookmarkFalse.Checked = true;
                }
            }

            if (!databaseKey.odbcBlobForwardOnlyState)
            {
                cbUseForwardOnly.CheckState = CheckState.Unchecked;
                rbForwardOnlyTrue.Enabled = false;
                rbForwardOnlyFalse.Enabled = false;
            }
            else
            {
                cbUseForwardOnly.CheckState = CheckState.Checked;
                rbForwardOnlyTrue.Enabled = true;
                rbForwardOnlyFalse.Enabled = true;
                if (databaseKey.odbcBlobForwardOnlyVal == TRUE)
                {
                    rbForwardOnlyTrue.Checked = true;
                    rbForwardOnlyFalse.Checked = false;
                }
                else
                {
                    rbForwardOnlyTrue.Checked = false;
                    rbForwardOnlyFalse.Checked = true;
                }
            }

            if (!databaseKey.odbcBlobSqlUpdateState)
            {
                cbBLOBSQLUpdate.CheckState = CheckState.Unchecked;
                rbBLOBSqlUpdateTrue.Enabled = false;
                rbBLOBSqlUpdateFalse.Enabled = false;
            }
            else
            {
                cbBLOBSQLUpdate.CheckState = CheckState.Checked;
                rbBLOBSqlUpdateTrue.Enabled = true;
                rbBLOBSqlUpdateFalse.Enabled = true;
                if (databaseKey.odbcBlobSqlUpdateVal == TRUE)
                {
                    rbBLOBSqlUpdateTrue.Checked = true;
                    rbBLOBSqlUpdateFalse.Checked = false;
                }
                else
                {
                    rbBLOBSqlUpdateTrue.Checked = false;
                    rbBLOBSqlUpdateFalse.Checked = true;
                }
            }

            // Load initial setting for Directories
            dirKey = new DirectoryKeys();
            dirKey.GetDirectoryKeys();
            // Index 0 is "Base Path", so the box starts with basePath; setting the index also
            // raises cmbPathToSet_SelectedIndexChanged, which writes the same text.
            cmbPathToSet.SelectedIndex = 0;
            txtCurrentPath.Text = dirKey.basePath;
        }

        /// <summary>
        /// Each checkbox handler enables or disables the value controls it governs and enables
        /// Apply; the key objects are not touched until OnApply.
        /// </summary>
        private void cbODBCOption_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbODBCOption.CheckState == CheckState.Checked)
            {
                cmbODBCOption.Enabled = true;
            }
            else
            {
                cmbODBCOption.Enabled = false;
            }

            btnApply.Enabled = true;
        }

        private void cbSQLUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbSQLUpdate.CheckState == CheckState.Checked)
            {
                cmbSQLUpdate.Enabled = true;
            }
            else
            {
                cmbSQLUpdate.Enabled = false;
            }

            btnApply.Enabled = true;
        }

        private void cbUseBookmark_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbUseBookmark.CheckState == CheckState.Checked)
            {
                rbBookmarkTrue.Enabled = true;
                rbBookmarkFalse.Enabled = true;
            }
            else
            {
                rbBookmarkTrue.Enabled = false;
                rbBookmarkFalse.Enabled = false;
            }

            btnApply.Enabled = true;
        }

        private void cbUseForwardOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbUseForwardOnly.CheckState == CheckState.Checked)
            {
                rbForwardOnlyTrue.Enabled = true;
                rbForwardOnlyFalse.Enabled = true;
            }
            else
            {
                rbForwardOnlyTrue.Enabled = false;
                rbForwardOnlyFalse.Enabled = false;
            }

            btnApply.Enabled = true;
        }

        private void cbBLOBSQLUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbBLOBSQLUpdate.CheckState == CheckState.Checked)
            {
                rbBLOBSqlUpdateTrue.Enabled = true;
                rbBLOBSqlUpdateFalse.Enabled = true;
            }
            else
            {
                rbBLOBSqlUpdateTrue.Enabled = false;
                rbBLOBSqlUpdateFalse.Enabled = false;
            }

            btnApply.Enabled = true;
        }

        /// <summary>
        /// Saves at once and disables Apply until the next change enables it again.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            OnApply();
            btnApply.Enabled = false;
        }

        #region "Methods"
        /// <summary>
        /// Each value-control handler only enables Apply; OnApply reads the actual values straight
        /// from the controls.
        /// </summary>
        private void rbBookmarkTrue_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Shows dirKey's current value for the chosen path; indices 0 to 7 follow the item order
        /// of cmbPathToSet, for example index 5, "Log Path", shows logPath.
        /// </summary>
        private void cmbPathToSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPathToSet.SelectedIndex == 0)
            {
                txtCurrentPath.Text = dirKey.basePath;
            }
            else if (cmbPathToSet.SelectedIndex == 1)
            {
                txtCurrentPath.Text = dirKey.bioserverPath;
            }
            else if (cmbPathToSet.SelectedIndex == 2)
            {
                txtCurrentPath.Text = dirKey.bitmapsPath;
            }
            else if (cmbPathToSet.SelectedIndex == 3)
            {
                txtCurrentPath.Text = dirKey.configsPath;
            }
            else if (cmbPathToSet.SelectedIndex == 4)
            {
                txtCurrentPath.Text = dirKey.databasePath;
            }
            else if (cmbPathToSet.SelectedIndex == 5)
            {
                txtCurrentPath.Text = dirKey.logPath;
            }
            else if (cmbPathToSet.SelectedIndex == 6)
            {
                txtCurrentPath.Text = dirKey.templatesPath;
            }
            else if (cmbPathToSet.SelectedIndex == 7)
            {
                txtCurrentPath.Text = dirKey.usersPath;
            }
        }

        /// <summary>
        /// Checks the text when focus leaves the box and, only if the folder exists, stores it in
        /// the dirKey field chosen by cmbPathToSet, using the same index order as the display
        /// handler; an invalid path leaves the field unchanged.
        /// </summary>
        private void txtCurrentPath_LostFocus(object sender, System.EventArgs e)
        {
            if (PathExists(txtCurrentPath.Text))
            {
                if (cmbPathToSet.SelectedIndex == 0)
                {
                    dirKey.basePath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 1)
                {
                    dirKey.bioserverPath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 2)
                {
                    dirKey.bitmapsPath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 3)
                {
                    dirKey.configsPath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 4)
                {
                    dirKey.databasePath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 5)
                {
                    dirKey.logPath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 6)
                {
                    dirKey.templatesPath = txtCurrentPath.Text;
                }
                else if (cmbPathToSet.SelectedIndex == 7)
                {
                    dirKey.usersPath = txtCurrentPath.Text;
                }
            }
        }

        /// <summary>
        /// Directory.Exists returns false for a missing folder and also for null, empty or
        /// inaccessible paths, so all of these count as invalid.
        /// </summary>
        private bool PathExists(string PathName)
        {
            bool result = true;
            if (!Directory.Exists(PathName))
            {
                if (!btnCancel.ContainsFocus) // If btnCancel has focus, dont show the message box.
                {
                    MessageBox.Show("The path \"" + txtCurrentPath.Text + "\" is invalid.", APP_CAPTION);
                    // Puts focus back in the box so the user can correct it; leaving the box again
                    // runs the check again.
                    txtCurrentPath.Select();
                }
                // The result is false whether or not the message was shown.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Copies control state into the key objects and writes them through their Set methods,
        /// severity first and database second. A checked box sets the state flag and the value; an
        /// unchecked box clears only the flag and leaves the previous value in the object.
        /// </summary>
        private void OnApply()
        {
            // Save Severity Level
            dcRas32Key.severityLevelState = true;
            // The state flag is forced true above, so saving records a severity level even when
            // the key was missing at load.
            if (cmbSeverityLevel.SelectedIndex == 0)
            {
                dcRas32Key.severityLevelVal = SVRTLEVEL_ERRORS_AND_INFO;
            }
            else if (cmbSeverityLevel.SelectedIndex == 1)
            {
                dcRas32Key.severityLevelVal = SVRTLEVEL_ERRORS;
            }
            dcRas32Key.SetDcRas32Keys();

            // Save Database settings
            if (cbODBCOption.CheckState == CheckState.Checked)
            {
                databaseKey.odbcOptionState = true;
                // The cast lines up with the CONNECT constants because DropDownList and the Load
                // defaults keep SelectedIndex within 0 to 2; for example, "Use Snapshot" at index
                // 2 stores CONNECT_SNAPSHOT.
                databaseKey.odbcOptionVal = (ulong)cmbODBCOption.SelectedIndex;
            }
            else
            {
                databaseKey.odbcOptionState = false;
            }

            if (cbSQLUpdate.CheckState == CheckState.Checked)
            {
                databaseKey.odbcSqlUpdateState = true;
                // Same direct mapping as above: "Use Database Client Setting" at index 2 stores
                // UPDATE_DB_CLIENT_SETTING.
                databaseKey.odbcSqlUpdateVal = (ulong)cmbSQLUpdate.SelectedIndex;
            }
            else
            {
                databaseKey.odbcSqlUpdateState = false;
            }

            if (cbUseBookmark.CheckState == CheckState.Checked)
            {
                databaseKey.odbcBlobBookmarkState = true;
                // The designer and Load each leave one radio of the pair checked, so one of these
                // branches runs and sets the value.
                if (rbBookmarkTrue.Checked)
                {
                    databaseKey.odbcBlobBookmarkVal = TRUE;
                }
                else if (rbBookmarkFalse.Checked)
                {
                    databaseKey.odbcBlobBookmarkVal = FALSE;
                }
            }
            else
            {
                databaseKey.odbcBlobBookmarkState = false;
            }

            if (cbUseForwardOnly.CheckState == CheckState.Checked)
            {
                databaseKey.odbcBlobForwardOnlyState = true;
                if (rbForwardOnlyTrue.Checked)
                {
                    databaseKey.odbcBlobForwardOnlyVal = TRUE;
                }
                else if (rbForwardOnlyFalse.Checked)
                {
                    databaseKey.odbcBlobForwardOnlyVal = FALSE;
                }
            }
            else
            {
                databaseKey.odbcBlobForwardOnlyState = false;
            }

            if (cbBLOBSQLUpdate.CheckState == CheckState.Checked)
            {
                databaseKey.odbcBlobSqlUpdateState = true;
                if (rbBLOBSqlUpdateTrue.Checked)
                {
                    databaseKey.odbcBlobSqlUpdateVal = TRUE;
                }
                else if (rbBLOBSqlUpdateFalse.Checked)
                {
                    databaseKey.odbcBlobSqlUpdateVal = FALSE;
                }
            }
            else
            {
                databaseKey.odbcBlobSqlUpdateState = false;
            }

            // The database values are written only after all five settings have been copied into
            // the object.
            databaseKey.SetDatabaseKeys();
        }
        #endregion

        #region "Events"
        private void cmbSeverityLevel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void txtCurrentPath_TextChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void cmbODBCOption_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void cmbSQLUpdate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbBookmarkFalse_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbForwardOnlyFalse_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbForwardOnlyTrue_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbBLOBSqlUpdateFalse_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void rbBLOBSqlUpdateTrue_CheckedChanged(object sender, System.EventArgs e)
        {
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Saves the same way as Apply, then closes the form.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            OnApply();
            this.Close();
        }

        /// <summary>
        /// Closes without calling OnApply; values already saved with Apply stay saved.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "Custom"
        /// <summary>
        /// Opens the path shown in the text box with the shell "explore" verb, whether or not it
        /// has passed PathExists; any exception while starting the process is reported with one
        /// general message.
        /// </summary>
        private void btnOpenFolder_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.Verb = EXPLORE;
                process.StartInfo.FileName = txtCurrentPath.Text;
                process.Start();
            }
            catch
            {
                MessageBox.Show("Failed to open the directory!", APP_CAPTION);
            }

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call, not on the finalizer
            // path, where disposing is false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDConfigTool));
            this.IDWPropTree = new Calbevex.IDConfigTool.PropertyTree();
            this.paneDCRAS32 = new Calbevex.IDConfigTool.PropertyPane();
            this.lblSeverityLevel = new System.Windows.Forms.Label();
            this.cmbSeverityLevel = new System.Windows.Forms.ComboBox();
            this.paneDatabase = new Calbevex.IDConfigTool.PropertyPane();
            this.gbODBC = new System.Windows.Forms.GroupBox();
            this.cmbSQLUpdate = new System.Windows.Forms.ComboBox();
            this.cmbODBCOption = new System.Windows.Forms.ComboBox();
            this.cbSQLUpdate = new System.Windows.Forms.CheckBox();
            this.cbODBCOption = new System.Windows.Forms.CheckBox();
            this.gbODBCBLOB = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbBLOBSQLUpdate = new System.Windows.Forms.CheckBox();
            this.rbBLOBSqlUpdateFalse = new System.Windows.Forms.RadioButton();
            this.rbBLOBSqlUpdateTrue = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbUseForwardOnly = new System.Windows.Forms.CheckBox();
            this.rbForwardOnlyFalse = new System.Windows.Forms.RadioButton();
            this.rbForwardOnlyTrue = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbUseBookmark = new System.Windows.Forms.CheckBox();
            this.rbBookmarkFalse = new System.Windows.Forms.RadioButton();
            this.rbBookmarkTrue = new System.Windows.Forms.RadioButton();
            this.paneDirectories = new Calbevex.IDConfigTool.PropertyPane();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.txtCurrentPath = new System.Windows.Forms.TextBox();
            this.lblPathToSet = new System.Windows.Forms.Label();
            this.cmbPathToSet = new System.Windows.Forms.ComboBox();
            this.lblCurrentPath = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IDWPropTree)).BeginInit();
            this.IDWPropTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneDCRAS32)).BeginInit();
            this.paneDCRAS32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneDatabase)).BeginInit();
            this.paneDatabase.SuspendLayout();
            this.gbODBC.SuspendLayout();
            this.gbODBCBLOB.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneDirectories)).BeginInit();
            this.paneDirectories.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // IDWPropTree
            // 
            this.IDWPropTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.IDWPropTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IDWPropTree.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IDWPropTree.ImageList = null;
            this.IDWPropTree.Indent = 19;
            this.IDWPropTree.Location = new System.Drawing.Point(9, 10);
            this.IDWPropTree.Name = "IDWPropTree";
            this.IDWPropTree.SelectedImageIndex = -1;
            this.IDWPropTree.ShowLines = true;
            this.IDWPropTree.ShowPlusMinus = true;
            this.IDWPropTree.ShowRootLines = true;
            this.IDWPropTree.Size = new System.Drawing.Size(564, 284);
            this.IDWPropTree.SplitterColor = System.Drawing.SystemColors.AppWorkspace;
            this.IDWPropTree.SplitterLeft = 150;
            this.IDWPropTree.TabIndex = 0;
            this.IDWPropTree.PaneNodes.Add(this.paneDCRAS32, 0, -1, -1);
            this.IDWPropTree.PaneNodes.Add(this.paneDatabase, 1, -1, -1);
            this.IDWPropTree.PaneNodes.Add(this.paneDirectories, 2, -1, -1);
            // 
            // paneDCRAS32
            // 
            this.paneDCRAS32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.paneDCRAS32.Controls.Add(this.lblSeverityLevel);
            this.paneDCRAS32.Controls.Add(this.cmbSeverityLevel);
            this.paneDCRAS32.ImageIndex = -1;
            this.paneDCRAS32.Name = "paneDCRAS32";
            this.paneDCRAS32.SelectedImageIndex = -1;
            this.paneDCRAS32.Text = "DCRAS32";
            // 
            // lblSeverityLevel
            // 
            this.lblSeverityLevel.AutoSize = true;
            this.lblSeverityLevel.Location = new System.Drawing.Point(31, 63);
            this.lblSeverityLevel.Name = "lblSeverityLevel";
            this.lblSeverityLevel.Size = new System.Drawing.Size(100, 13);
            this.lblSeverityLevel.TabIndex = 2;
            this.lblSeverityLevel.Text = "Log Severity Levels";
            // 
            // cmbSeverityLevel
            // 
            this.cmbSeverityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeverityLevel.FormattingEnabled = true;
            this.cmbSeverityLevel.Items.AddRange(new object[] {
            "Log Errors and Info",
            "Log Errors"});
            this.cmbSeverityLevel.Location = new System.Drawing.Point(160, 60);
            this.cmbSeverityLevel.Name = "cmbSeverityLevel";
            this.cmbSeverityLevel.Size = new System.Drawing.Size(199, 21);
            this.cmbSeverityLevel.TabIndex = 1;
            this.cmbSeverityLevel.SelectedIndexChanged += new System.EventHandler(this.cmbSeverityLevel_SelectedIndexChanged);
            // 
            // paneDatabase
            // 
            this.paneDatabase.Controls.Add(this.gbODBC);
            this.paneDatabase.Controls.Add(this.gbODBCBLOB);
            this.paneDatabase.ImageIndex = -1;
            this.paneDatabase.Name = "paneDatabase";
            this.paneDatabase.SelectedImageIndex = -1;
            this.paneDatabase.Text = "Database";
            // 
            // gbODBC
            // 
            this.gbODBC.Controls.Add(this.cmbSQLUpdate);
            this.gbODBC.Controls.Add(this.cmbODBCOption);
            this.gbODBC.Controls.Add(this.cbSQLUpdate);
            this.gbODBC.Controls.Add(this.cbODBCOption);
            this.gbODBC.Location = new System.Drawing.Point(31, 12);
            this.gbODBC.Name = "gbODBC";
            this.gbODBC.Size = new System.Drawing.Size(328, 90);
            this.gbODBC.TabIndex = 0;
            this.gbODBC.TabStop = false;
            this.gbODBC.Text = "ODBC Options";
            // 
            // cmbSQLUpdate
            // 
            this.cmbSQLUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQLUpdate.Enabled = false;
            this.cmbSQLUpdate.FormattingEnabled = true;
            this.cmbSQLUpdate.Items.AddRange(new object[] {
            "Use Cursor Updates",
            "Use Positioned Updates",
            "Use Database Client Setting"});
            this.cmbSQLUpdate.Location = new System.Drawing.Point(101, 53);
            this.cmbSQLUpdate.Name = "cmbSQLUpdate";
            this.cmbSQLUpdate.Size = new System.Drawing.Size(192, 21);
            this.cmbSQLUpdate.TabIndex = 3;
            this.cmbSQLUpdate.SelectedIndexChanged += new System.EventHandler(this.cmbSQLUpdate_SelectedIndexChanged);
            // 
            // cmbODBCOption
            // 
            this.cmbODBCOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbODBCOption.Enabled = false;
            this.cmbODBCOption.FormattingEnabled = true;
            this.cmbODBCOption.Items.AddRange(new object[] {
            "Use Database Client Settings",
            "Use Dynaset",
            "Use Snapshot"});
            this.cmbODBCOption.Location = new System.Drawing.Point(101, 21);
            this.cmbODBCOption.Name = "cmbODBCOption";
            this.cmbODBCOption.Size = new System.Drawing.Size(192, 21);
            this.cmbODBCOption.TabIndex = 1;
            this.cmbODBCOption.SelectedIndexChanged += new System.EventHandler(this.cmbODBCOption_SelectedIndexChanged);
            // 
            // cbSQLUpdate
            // 
            this.cbSQLUpdate.AutoSize = true;
            this.cbSQLUpdate.Location = new System.Drawing.Point(15, 55);
            this.cbSQLUpdate.Name = "cbSQLUpdate";
            this.cbSQLUpdate.Size = new System.Drawing.Size(61, 17);
            this.cbSQLUpdate.TabIndex = 2;
            this.cbSQLUpdate.Text = "Update";
            this.cbSQLUpdate.UseVisualStyleBackColor = true;
            this.cbSQLUpdate.CheckedChanged += new System.EventHandler(this.cbSQLUpdate_CheckedChanged);
            // 
            // cbODBCOption
            // 
            this.cbODBCOption.AutoSize = true;
            this.cbODBCOption.Location = new System.Drawing.Point(15, 23);
            this.cbODBCOption.Name = "cbODBCOption";
            this.cbODBCOption.Size = new System.Drawing.Size(66, 17);
            this.cbODBCOption.TabIndex = 0;
            this.cbODBCOption.Text = "Connect";
            this.cbODBCOption.UseVisualStyleBackColor = true;
            this.cbODBCOption.CheckedChanged += new System.EventHandler(this.cbODBCOption_CheckedChanged);
            // 
            // gbODBCBLOB
            // 
            this.gbODBCBLOB.Controls.Add(this.groupBox4);
            this.gbODBCBLOB.Controls.Add(this.groupBox3);
            this.gbODBCBLOB.Controls.Add(this.groupBox2);
            this.gbODBCBLOB.Location = new System.Drawing.Point(31, 112);
            this.gbODBCBLOB.Name = "gbODBCBLOB";
            this.gbODBCBLOB.Size = new System.Drawing.Size(328, 137);
            this.gbODBCBLOB.TabIndex = 1;
            this.gbODBCBLOB.TabStop = false;
            this.gbODBCBLOB.Text = "ODBC BLOB Options";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbBLOBSQLUpdate);
            this.groupBox4.Controls.Add(this.rbBLOBSqlUpdateFalse);
            this.groupBox4.Controls.Add(this.rbBLOBSqlUpdateTrue);
            this.groupBox4.Location = new System.Drawing.Point(28, 94);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(273, 35);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            // 
            // cbBLOBSQLUpdate
            // 
            this.cbBLOBSQLUpdate.AutoSize = true;
            this.cbBLOBSQLUpdate.Location = new System.Drawing.Point(6, 11);
            this.cbBLOBSQLUpdate.Name = "cbBLOBSQLUpdate";
            this.cbBLOBSQLUpdate.Size = new System.Drawing.Size(85, 17);
            this.cbBLOBSQLUpdate.TabIndex = 0;
            this.cbBLOBSQLUpdate.Text = "SQL Update";
            this.cbBLOBSQLUpdate.UseVisualStyleBackColor = true;
            this.cbBLOBSQLUpdate.CheckedChanged += new System.EventHandler(this.cbBLOBSQLUpdate_CheckedChanged);
            // 
            // rbBLOBSqlUpdateFalse
            // 
            this.rbBLOBSqlUpdateFalse.AutoSize = true;
            this.rbBLOBSqlUpdateFalse.Enabled = false;
            this.rbBLOBSqlUpdateFalse.Location = new System.Drawing.Point(199, 11);
            this.rbBLOBSqlUpdateFalse.Name = "rbBLOBSqlUpdateFalse";
            this.rbBLOBSqlUpdateFalse.Size = new System.Drawing.Size(50, 17);
            this.rbBLOBSqlUpdateFalse.TabIndex = 2;
            this.rbBLOBSqlUpdateFalse.Text = "False";
            this.rbBLOBSqlUpdateFalse.UseVisualStyleBackColor = true;
            this.rbBLOBSqlUpdateFalse.CheckedChanged += new System.EventHandler(this.rbBLOBSqlUpdateFalse_CheckedChanged);
            // 
            // rbBLOBSqlUpdateTrue
            // 
            this.rbBLOBSqlUpdateTrue.AutoSize = true;
            this.rbBLOBSqlUpdateTrue.Checked = true;
            this.rbBLOBSqlUpdateTrue.Enabled = false;
            this.rbBLOBSqlUpdateTrue.Location = new System.Drawing.Point(134, 11);
            this.rbBLOBSqlUpdateTrue.Name = "rbBLOBSqlUpdateTrue";
            this.rbBLOBSqlUpdateTrue.Size = new System.Drawing.Size(47, 17);
            this.rbBLOBSqlUpdateTrue.TabIndex = 1;
            this.rbBLOBSqlUpdateTrue.TabStop = true;
            this.rbBLOBSqlUpdateTrue.Text = "True";
            this.rbBLOBSqlUpdateTrue.UseVisualStyleBackColor = true;
            this.rbBLOBSqlUpdateTrue.CheckedChanged += new System.EventHandler(this.rbBLOBSqlUpdateTrue_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbUseForwardOnly);
            this.groupBox3.Controls.Add(this.rbForwardOnlyFalse);
            this.groupBox3.Controls.Add(this.rbForwardOnlyTrue);
            this.groupBox3.Location = new System.Drawing.Point(28, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(273, 35);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            // 
            // cbUseForwardOnly
            // 
            this.cbUseForwardOnly.AutoSize = true;
            this.cbUseForwardOnly.Location = new System.Drawing.Point(6, 11);
            this.cbUseForwardOnly.Name = "cbUseForwardOnly";
            this.cbUseForwardOnly.Size = new System.Drawing.Size(110, 17);
            this.cbUseForwardOnly.TabIndex = 0;
            this.cbUseForwardOnly.Text = "Use Forward Only";
            this.cbUseForwardOnly.UseVisualStyleBackColor = true;
            this.cbUseForwardOnly.CheckedChanged += new System.EventHandler(this.cbUseForwardOnly_CheckedChanged);
            // 
            // rbForwardOnlyFalse
            // 
            this.rbForwardOnlyFalse.AutoSize = true;
            this.rbForwardOnlyFalse.Enabled = false;
            this.rbForwardOnlyFalse.Location = new System.Drawing.Point(199, 11);
            this.rbForwardOnlyFalse.Name = "rbForwardOnlyFalse";
            this.rbForwardOnlyFalse.Size = new System.Drawing.Size(50, 17);
            this.rbForwardOnlyFalse.TabIndex = 2;
            this.rbForwardOnlyFalse.Text = "False";
            this.rbForwardOnlyFalse.UseVisualStyleBackColor = true;
            this.rbForwardOnlyFalse.CheckedChanged += new System.EventHandler(this.rbForwardOnlyFalse_CheckedChanged);
            // 
            // rbForwardOnlyTrue
            // 
            this.rbForwardOnlyTrue.AutoSize = true;
            this.rbForwardOnlyTrue.Checked = true;
            this.rbForwardOnlyTrue.Enabled = false;
            this.rbForwardOnlyTrue.Location = new System.Drawing.Point(134, 11);
            this.rbForwardOnlyTrue.Name = "rbForwardOnlyTrue";
            this.rbForwardOnlyTrue.Size = new System.Drawing.Size(47, 17);
            this.rbForwardOnlyTrue.TabIndex = 1;
            this.rbForwardOnlyTrue.TabStop = true;
            this.rbForwardOnlyTrue.Text = "True";
            this.rbForwardOnlyTrue.UseVisualStyleBackColor = true;
            this.rbForwardOnlyTrue.CheckedChanged += new System.EventHandler(this.rbForwardOnlyTrue_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbUseBookmark);
            this.groupBox2.Controls.Add(this.rbBookmarkFalse);
            this.groupBox2.Controls.Add(this.rbBookmarkTrue);
            this.groupBox2.Location = new System.Drawing.Point(28, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 35);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // cbUseBookmark
            // 
            this.cbUseBookmark.AutoSize = true;
            this.cbUseBookmark.Location = new System.Drawing.Point(6, 11);
            this.cbUseBookmark.Name = "cbUseBookmark";
            this.cbUseBookmark.Size = new System.Drawing.Size(96, 17);
            this.cbUseBookmark.TabIndex = 0;
            this.cbUseBookmark.Text = "Use Bookmark";
            this.cbUseBookmark.UseVisualStyleBackColor = true;
            this.cbUseBookmark.CheckedChanged += new System.EventHandler(this.cbUseBookmark_CheckedChanged);
            // 
            // rbBookmarkFalse
            // 
            this.rbBookmarkFalse.AutoSize = true;
            this.rbBookmarkFalse.Checked = true;
            this.rbBookmarkFalse.Enabled = false;
            this.rbBookmarkFalse.Location = new System.Drawing.Point(199, 11);
            this.rbBookmarkFalse.Name = "rbBookmarkFalse";
            this.rbBookmarkFalse.Size = new System.Drawing.Size(50, 17);
            this.rbBookmarkFalse.TabIndex = 2;
            this.rbBookmarkFalse.TabStop = true;
            this.rbBookmarkFalse.Text = "False";
            this.rbBookmarkFalse.UseVisualStyleBackColor = true;
            this.rbBookmarkFalse.CheckedChanged += new System.EventHandler(this.rbBookmarkFalse_CheckedChanged);
            // 
            // rbBookmarkTrue
            // 
            this.rbBookmarkTrue.AutoSize = true;
            this.rbBookmarkTrue.Enabled = false;
            this.rbBookmarkTrue.Location = new System.Drawing.Point(134, 10);
            this.rbBookmarkTrue.Name = "rbBookmarkTrue";
            this.rbBookmarkTrue.Size = new System.Drawing.Size(47, 17);
            this.rbBookmarkTrue.TabIndex = 1;
            this.rbBookmarkTrue.Text = "True";
            this.rbBookmarkTrue.UseVisualStyleBackColor = true;
            this.rbBookmarkTrue.CheckedChanged += new System.EventHandler(this.rbBookmarkTrue_CheckedChanged);
            // 
            // paneDirectories
            // 
            this.paneDirectories.Controls.Add(this.groupBox1);
            this.paneDirectories.ImageIndex = -1;
            this.paneDirectories.Name = "paneDirectories";
            this.paneDirectories.SelectedImageIndex = -1;
            this.paneDirectories.Text = "Directories";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOpenFolder);
            this.groupBox1.Controls.Add(this.txtCurrentPath);
            this.groupBox1.Controls.Add(this.lblPathToSet);
            this.groupBox1.Controls.Add(this.cmbPathToSet);
            this.groupBox1.Controls.Add(this.lblCurrentPath);
            this.groupBox1.Location = new System.Drawing.Point(11, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 223);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set Directory Paths";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btnOpenFolder.Location = new System.Drawing.Point(10, 186);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(104, 23);
            this.btnOpenFolder.TabIndex = 5;
            this.btnOpenFolder.Text = "Open Target...";
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // txtCurrentPath
            // 
            this.txtCurrentPath.Location = new System.Drawing.Point(11, 151);
            this.txtCurrentPath.Name = "txtCurrentPath";
            this.txtCurrentPath.ReadOnly = true;
            this.txtCurrentPath.Size = new System.Drawing.Size(349, 20);
            this.txtCurrentPath.TabIndex = 3;
            this.txtCurrentPath.TextChanged += new System.EventHandler(this.txtCurrentPath_TextChanged);
            this.txtCurrentPath.LostFocus += new System.EventHandler(this.txtCurrentPath_LostFocus);
            // 
            // lblPathToSet
            // 
            this.lblPathToSet.AutoSize = true;
            this.lblPathToSet.Location = new System.Drawing.Point(9, 37);
            this.lblPathToSet.Name = "lblPathToSet";
            this.lblPathToSet.Size = new System.Drawing.Size(109, 14);
            this.lblPathToSet.TabIndex = 0;
            this.lblPathToSet.Text = "Select the path to set";
            // 
            // cmbPathToSet
            // 
            this.cmbPathToSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPathToSet.FormattingEnabled = true;
            this.cmbPathToSet.Items.AddRange(new object[] {
            "Base Path",
            "Bioserver Path",
            "Bitmaps Path",
            "Configs Path",
            "Database Path",
            "Log Path",
            "Templates Path",
            "Users Path"});
            this.cmbPathToSet.Location = new System.Drawing.Point(11, 64);
            this.cmbPathToSet.Name = "cmbPathToSet";
            this.cmbPathToSet.Size = new System.Drawing.Size(265, 22);
            this.cmbPathToSet.TabIndex = 1;
            this.cmbPathToSet.SelectedIndexChanged += new System.EventHandler(this.cmbPathToSet_SelectedIndexChanged);
            // 
            // lblCurrentPath
            // 
            this.lblCurrentPath.AutoSize = true;
            this.lblCurrentPath.Location = new System.Drawing.Point(9, 125);
            this.lblCurrentPath.Name = "lblCurrentPath";
            this.lblCurrentPath.Size = new System.Drawing.Size(67, 14);
            this.lblCurrentPath.TabIndex = 2;
            this.lblCurrentPath.Text = "Current Path";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(338, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "O&K";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(419, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(500, 302);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // IDConfigTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 340);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.IDWPropTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IDConfigTool";
            this.Text = "ID Config Tool";
            this.Load += new System.EventHandler(this.IDConfigTool_Load);
            ((System.ComponentModel.ISupportInitialize)(this.IDWPropTree)).EndInit();
            this.IDWPropTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paneDCRAS32)).EndInit();
            this.paneDCRAS32.ResumeLayout(false);
            this.paneDCRAS32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneDatabase)).EndInit();
            this.paneDatabase.ResumeLayout(false);
            this.gbODBC.ResumeLayout(false);
            this.gbODBC.PerformLayout();
            this.gbODBCBLOB.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneDirectories)).EndInit();
            this.paneDirectories.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
