/*
 * Lets the user view and change the program's settings on one tabbed dialog, reading them on load
 * from the shared ESSaverSingleton, the INI store behind it and the registry. On load it reads the
 * stored culture, ticks the matching language, localizes captions from file-based resources, then
 * copies every setting into the controls. Most "Set" buttons write their group back through
 * ess.IniWriteValue, and the message boxes say those values are applied after a restart. The check
 * boxes save at once when clicked, and the startup boxes also add or remove values under the
 * machine-wide Run registry key through the nested Util class.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

using ESSaverBase;
using ErrorLogger;

namespace ESSaver
{
    public partial class FrmConfiguration : Form
    {
        #region "variable declarations"

        /// <summary>
        /// Folder that holds the file-based resource sets, under the executable's startup
        /// directory.
        /// </summary>
        private readonly string strResourcesPath = Application.StartupPath + "/Resources";
        /// <summary>
        /// Culture name such as "en-US" or "nl-NL"; "en-US" is the fallback when the registry value
        /// is absent. Load reads it again, and the language handler overwrites it.
        /// </summary>
        private string strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
       
        /// <summary>
        /// Static, so every instance of the form, and any code using RM, shares the resource
        /// manager last built by SetResource; it stays null until the first GlobalizeApp call.
        /// </summary>
        private static System.Resources.ResourceManager rm;
        public static System.Resources.ResourceManager RM
        {
            get { return rm; }
        }

        /// <summary>
        /// Shared settings object, assigned in FrmConfiguration_Load; the handlers that use it rely
        /// on Load having run first.
        /// </summary>
        private ESSaverSingleton ess;
        #endregion

        #region "Constructor"

        public FrmConfiguration()
        {
            InitializeComponent();

        }
        #endregion

        #region "some rubbish"

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "language methods"

        /// <summary>
        /// Sets both the formatting culture and the UI culture of the current thread;
        /// ResourceManager.GetString without a culture argument looks strings up by
        /// CurrentUICulture, so this must run before the captions are read.
        /// </summary>
        private void SetCulture()
        {
            CultureInfo newCulture = new CultureInfo(strCulture);
            Thread.CurrentThread.CurrentCulture = newCulture;
            Thread.CurrentThread.CurrentUICulture = newCulture;
        }

        /// <summary>
        /// Builds a manager for resource files with base name "resource" in strResourcesPath; a
        /// null type means the default ResourceSet is used to read them.
        /// </summary>
        private void SetResource()
        {
            rm = System.Resources.ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
           
        }

        /// <summary>
        /// Order matters: the culture must be set before lookups, and rm must exist before
        /// SetUIChanges calls GetString on it.
        /// </summary>
        private void GlobalizeApp()
        {
            SetCulture();
            SetResource();
            SetUIChanges();

        }

        /// <summary>
        /// Replaces designer captions with localized text by numeric resource key; key "0002" is
        /// shared by all four "Set" buttons. Controls not listed keep their designer text.
        /// </summary>
        private void SetUIChanges()
        {
            this.Text = rm.GetString("0000");
            this.groupBoxSelectLanguage.Text = rm.GetString("0001");
            this.btnSetSelectedLanguage.Text = rm.GetString("0002");
            this.btnSetModus.Text = rm.GetString("0002");
            this.btnSetRefresh.Text = rm.GetString("0002");
            this.btnSetUser.Text = rm.GetString("0002");
            this.grbxSetting.Text = rm.GetString("0003");
            this.rbtnStandard.Text = rm.GetString("0004");
            this.rbtnAdvanced.Text = rm.GetString("0005");
            this.tabPageGeneral.Text = rm.GetString("0017");
            this.tabPageFileLocations.Text = rm.GetString("0018");
            this.tabPageStartup.Text = rm.GetString("0019");
            this.tabPageRegistration.Text = rm.GetString("0050");
            this.grbxRefresh.Text = rm.GetString("0006");
            this.lblRefreshHardware.Text = rm.GetString("0007");
            this.lblRefreshProcesses.Text = rm.GetString("0008");
            this.lblRefreshEnergyScheme.Text = rm.GetString("0009");
            this.lblRefreshUserProces.Text = rm.GetString("0010");
            this.lblKey.Text = rm.GetString("0051");
            this.grbxUserData.Text = rm.GetString("0011");
            this.lblUserName.Text = rm.GetString("0012");
            this.lblOrganisation.Text = rm.GetString("0013");
            this.btnClose.Text = rm.GetString("0014");
            this.grbxShowUSBMessages.Text = rm.GetString("0064");
            this.cbxShowUSBMessages.Text = rm.GetString("0065");
        }
        #endregion

        #region "events handling"

        /// <summary>
        /// Loads every setting into the controls. Setting control values here does not save
        /// anything, because the saving check boxes react to Click, not to programmatic changes of
        /// Checked.
        /// </summary>
        private void FrmConfiguration_Load(object sender, EventArgs e)
        {
            strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
            // Only "nl-NL" ticks the second item; any other culture, including an unknown one,
            // ticks "English", so the third item is never ticked on load.
            switch (strCulture)
            {
                case "en-US":
                    {
                        this.listboxLanguages.SetItemChecked(0, true);
                        this.listboxLanguages.SetItemChecked(1, false);
                        this.listboxLanguages.SetItemChecked(2, false);

                        
                        break;
                        
                    }
                case "nl-NL":
                    {
                        this.listboxLanguages.SetItemChecked(0, false);
                        this.listboxLanguages.SetItemChecked(1, true);
                        this.listboxLanguages.SetItemChecked(2, false);
                        
                        break;
                    }
                
                default:
                    {
                        this.listboxLanguages.SetItemChecked(0, true);
                        this.listboxLanguages.SetItemChecked(1, false);
                        this.listboxLanguages.SetItemChecked(2, false);
                        
                        break;
                    }
            }
            // Runs before the title suffix below is added, because SetUIChanges overwrites
            // this.Text with the localized caption.
            GlobalizeApp();
            ess = ESSaverSingleton.Instance;

            // If Modus is neither "Standard" nor "Advanced" both buttons stay unchecked, and
            // btnSetModus_Click would then save "Advanced".
            this.rbtnStandard.Checked = ess.Modus == "Standard";
            this.rbtnAdvanced.Checked = ess.Modus == "Advanced";
            // NumericUpDown rejects values outside its range with ArgumentOutOfRangeException; the
            // designer sets these four to 0..100000, so stored refresh values must fall inside it.
            this.nudRefreshHardware.Value = ess.RefreshHardware;
            this.nudRefreshProcesses.Value = ess.RefreshProcesses;
            this.nudRefreshEnergyScheme.Value = ess.RefreshEnergyScheme;
            this.nudRefreshUserProces.Value = ess.RefreshUserProces;

            this.txtUser.Text = ess.UserName;
            this.txtOrganisation.Text  = ess.Organisation;
            this.textBoxRegkey.Text = ess.ESSaverSerialNumber;

            this.textBoxProcesses.Text = ess.ProcessUsagesXMLFile;
            this.textBoxUsages.Text = ess.UsagesXMLFile;
            this.textBoxUSB.Text = ess.USBXMLFile;
            this.textBoxOccurance.Text = ess.OccurranceXMLFile;
            this.textBoxControlCenter.Text = ess.ControlCenterApplication;
            this.textBoxDatabase.Text = ess.DatabaseLocation;

            // Upload holds "Never", "Daily" or a day count written by btnSetUploadData_Click.
            if (ess.Upload == "Never")
            {
                this.rbNever.Checked = true;
            }
            else
            {
                if (ess.Upload == "Daily")
                {
                    this.rbDay.Checked = true;
                }
                else
                {
                    this.rbInterval.Checked = true;
                    // Convert.ToInt16 throws FormatException on non-numeric text, and the control
                    // accepts only 1..365, so a count such as "14" is required here.
                    this.nudUploadInterval.Value = Convert.ToInt16(ess.Upload);
                }
            }

            // Any stored value other than "1" unchecks the box; "1" is passed as the default for a
            // missing key.
            if (ess.IniReadValue("CONFIGURATION", "AutostartMonitor", "1",true) == "1")
            {
                this.cbxRunMonitor.Checked = true;
            }
            else
            {
                this.cbxRunMonitor.Checked = false;
            }
            if (ess.IniReadValue("CONFIGURATION", "AutostartESSaver", "1", true) == "1")
            {
                this.cbxESSaver.Checked = true;
            }
            else
            {
                this.cbxESSaver.Checked = false;
            }
            if (ess.IniReadValue("CONFIGURATION", "CheckUpdates", "1", true) == "1")
            {
                this.cbxCheckUpdates.Checked = true;
            }
            else
            {
                this.cbxCheckUpdates.Checked = false;
            }
            // IndexOf returns -1 when the stored description is not one of the combo items, and
            // SelectedIndex -1 leaves nothing selected.
            this.cbxComputerTypeDescription.SelectedIndex = this.cbxComputerTypeDescription.Items.IndexOf(ess.ComputerTypeDescription);
            if (ess.IniReadValue("CONFIGURATION", "ShowUSBMessages", "1", true) == "1")
            {
                this.cbxShowUSBMessages.Checked = true;
            }
            else
            {
                this.cbxShowUSBMessages.Checked = false;
            }

            ess.IniReadValue("CHARACTERIZATION", "COMPUTERTYPEDESCRIPTION", "Desktop", false);

            // Both calls resolve to the assembly containing this form, giving a title like
            // "Configuration - <name> - <version>".
            string appName = Assembly.GetAssembly(GetType()).GetName().Name;
            string verName = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + " - " + appName + " - " + verName;

            InitAuthorizationLevel();
        }
        /// <summary>
        /// Checks the radio button for the stored level, treating anything other than
        /// "ADMINISTRATOR" or "MANAGER" as User.
        /// </summary>
        private void InitAuthorizationLevel()
        {
            if (ess.AuthorizationLevel == "ADMINISTRATOR")
            {
                this.rbAdministrator.Checked = true;
            }
            else
            {
                if (ess.AuthorizationLevel == "MANAGER")
                {
                    this.rbManager.Checked = true;
                }
                else
                {
                    this.rbUser.Checked = true;
                }
            }
            // Disables the two unchecked buttons so the level shown can only be viewed, not
            // changed, on this form.
            this.rbUser.Enabled = this.rbUser.Checked;
            this.rbAdministrator.Enabled = this.rbAdministrator.Checked;
            this.rbManager.Enabled = this.rbManager.Checked;
        }
        /// <summary>
        /// Stores the selected item's display text, for example "Nederlands", under
        /// SelectedLanguage; it needs an item to be selected, because SelectedItem is null
        /// otherwise.
        /// </summary>
        private void btnSetSelectedLanguage_Click(object sender, EventArgs e)
        {
            ess.IniWriteValue("CONFIGURATION", "SelectedLanguage", listboxLanguages.SelectedItem.ToString());
            MessageBox.Show("Selected language will be changed after restart!", "You have changed the selected language", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Anything other than a checked Standard button, including neither button checked, is
        /// saved as "Advanced".
        /// </summary>
        private void btnSetModus_Click(object sender, EventArgs e)
        {
            if (this.rbtnStandard.Checked)
            {
                ess.IniWriteValue("MODUS", "Modus", "Standard");
            }
            else
            {
                ess.IniWriteValue("MODUS", "Modus", "Advanced");
            }
            MessageBox.Show("The changed mode will take effect after restart!", "You have set the settings mode", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void groupBoxSelectLanguage_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Decimal values are written as plain strings, for example 1500 becomes "1500"; ess keeps
        /// its current values until the program restarts.
        /// </summary>
        private void btnSetRefresh_Click(object sender, EventArgs e)
        {
            ess.IniWriteValue("CONFIGURATION", "RefreshProcesses", nudRefreshProcesses.Value.ToString().Trim());
            ess.IniWriteValue("CONFIGURATION", "RefreshHardware", nudRefreshHardware.Value.ToString().Trim());
            ess.IniWriteValue("CONFIGURATION", "RefreshEnergyScheme", nudRefreshEnergyScheme.Value.ToString().Trim());
            ess.IniWriteValue("CONFIGURATION", "RefreshUserProces", nudRefreshUserProces.Value.ToString().Trim());
            MessageBox.Show("The refresh rates will be changed after restart!", "You have set the refresh rates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Both user name and organisation must be non-empty; otherwise a warning is shown and
        /// nothing is written. The serial number is saved along with them.
        /// </summary>
        private void btnSetUser_Click(object sender, EventArgs e)
        {
            if ((this.txtUser.Text.Length == 0) || (this.txtOrganisation.Text.Length == 0))
            {
                MessageBox.Show("Please enter a username AND organisation name!", "User or organisation is blank", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ess.IniWriteValue("CONFIGURATION", "UserName", this.txtUser.Text.Trim());
            ess.IniWriteValue("CONFIGURATION", "Organisation", this.txtOrganisation.Text.Trim());
            ess.IniWriteValue("CONFIGURATION", "ESSaverSerialNumber", this.textBoxRegkey.Text.Trim());
            MessageBox.Show("Username and organisation will change after restart", "You have set the username", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The file dialog is shared by several browse buttons, so each handler resets Filter and
        /// DefaultExt before showing it. The current path is preselected, and Cancel leaves the
        /// read-only text box unchanged.
        /// </summary>
        private void buttonProcess_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "XML files|*.xml";
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = this.textBoxProcesses.Text;
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxProcesses.Text = openFileDialog.FileName;
            }
        }
        /// <summary>
        /// Writes all six paths, including those whose controls are hidden; hidden boxes simply
        /// write back the values loaded in FrmConfiguration_Load.
        /// </summary>
        private void buttonSetFileLocations_Click(object sender, EventArgs e)
        {
            ess.IniWriteValue("FILELOCATIONS", "ProcessUsagesXMLFile", textBoxProcesses.Text.Trim());
            ess.IniWriteValue("FILELOCATIONS", "UsagesXMLFile", textBoxUsages.Text.Trim());
            ess.IniWriteValue("FILELOCATIONS", "USBXMLFile", textBoxUSB.Text.Trim());
            ess.IniWriteValue("FILELOCATIONS", "OccuranceXMLFile", textBoxOccurance.Text.Trim());
            ess.IniWriteValue("FILELOCATIONS", "ControlCenterApplication", textBoxControlCenter.Text.Trim());
            ess.IniWriteValue("FILELOCATIONS", "DatabaseLocation", textBoxDatabase.Text.Trim());
            MessageBox.Show("File locations saved", "File locations", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonUSB_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "XML files|*.xml";
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = this.textBoxUSB.Text;
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxUSB.Text = openFileDialog.FileName;
            }
        }

        private void buttonUsages_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "XML files|*.xml";
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = this.textBoxUsages.Text;
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxUsages.Text = openFileDialog.FileName;
            }
        }

        private void buttonOccurance_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "XML files|*.xml";
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = this.textBoxOccurance.Text;
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxOccurance.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Same pattern as the XML pickers, but filtered to executables.
        /// </summary>
        private void buttonControlCenter_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "EXE files|*.exe";
            this.openFileDialog.DefaultExt = "exe";
            this.openFileDialog.FileName = this.textBoxControlCenter.Text;

            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxControlCenter.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Helpers for the Windows Run key under HKEY_LOCAL_MACHINE, whose values Windows starts at
        /// logon for every user of the machine. Each method opens the key with CreateSubKey, which
        /// also creates it if absent, and disposes it when the method returns.
        /// </summary>
        public class Util
        {
            private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";

            /// <summary>
            /// Adds or overwrites the value named keyName with the executable path; nothing is
            /// written if the key could not be opened.
            /// </summary>
            public static void SetAutoStart(string keyName, string assemblyLocation)
            {
                using RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(RUN_LOCATION);
                if (registryKey != null)
                {
                    registryKey.SetValue(keyName, assemblyLocation);
                }
            }

            /// <summary>
            /// True only when the value exists and equals assemblyLocation exactly; a value
            /// pointing to another path returns false.
            /// </summary>
            public static bool IsAutoStartEnabled(string keyName, string assemblyLocation)
            {
                using RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(RUN_LOCATION);
                if (registryKey == null)
                {
                    return false;
                }
                string value = (string)registryKey.GetValue(keyName);
                if (value == null)
                {
                    return false;
                }
                // String.Equals is ordinal and case-sensitive, so "C:\App\X.exe" and
                // "c:\app\x.exe" do not match.
                return value.Equals(assemblyLocation);
            }

            /// <summary>
            /// RegistryKey.DeleteValue(string) throws ArgumentException when the value does not
            /// exist, which is why the callers check IsAutoStartEnabled first.
            /// </summary>
            public static void UnSetAutoStart(string keyName)
            {
                using RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(RUN_LOCATION);
                registryKey.DeleteValue(keyName);
            }
        }
        #endregion

        /// <summary>
        /// A CheckBox toggles Checked before raising Click, so Checked here is already the user's
        /// new choice. The Run entry and the INI flag are both updated from it.
        /// </summary>
        private void cbxRunMonitor_Click(object sender, EventArgs e)
        {
            string assemblyLocation = @"\ESSaverMonitor.exe";
            string path = ess.GetESSaverDirectory();
            if (ess.TestMode) path = ess.GetESSaverDirectory();

            // Unchecking removes the Run entry only if it still points to this exact path, so an
            // entry pointing elsewhere is left in place.
            if (this.cbxRunMonitor.Checked)
            {
                Util.SetAutoStart("ESSaverMonitor", path + assemblyLocation);
            }
            else if (Util.IsAutoStartEnabled("ESSaverMonitor", path + assemblyLocation))
            {
                Util.UnSetAutoStart("ESSaverMonitor");
            }

            // Keeps the in-memory flag and the stored value in step, so the change applies without
            // a restart inside this process.
            if (this.cbxRunMonitor.Checked == true)
            {
                ess.AutoStart = true;
                ess.IniWriteValue("CONFIGURATION", "AutostartMonitor", "1");
            }
            else
            {
                ess.AutoStart = false;
                ess.IniWriteValue("CONFIGURATION", "AutostartMonitor", "0");
            }
        }

        /// <summary>
        /// Same steps as cbxRunMonitor_Click, for the main executable under the value name
        /// "ESSaver", updating AutoStartESSaver and the AutostartESSaver key.
        /// </summary>
        private void cbxESSaver_Click(object sender, EventArgs e)
        {
            string assemblyLocation = @"\ESSaver.exe";
            string path = ess.GetESSaverDirectory();
            if (this.cbxESSaver.Checked)
            {
                Util.SetAutoStart("ESSaver", path + assemblyLocation);

            }
            else
            {
                if (Util.IsAutoStartEnabled("ESSaver", path + assemblyLocation))
                {
                    Util.UnSetAutoStart("ESSaver");
                }
            }

            if (this.cbxESSaver.Checked == true)
            {
                ess.AutoStartESSaver = true;
                ess.IniWriteValue("CONFIGURATION", "AutostartESSaver", "1");
            }
            else
            {
                ess.AutoStartESSaver = false;
                ess.IniWriteValue("CONFIGURATION", "AutostartESSaver", "0");
            }

        }

        #region " event handler"
        /// <summary>
        /// Handler wired to the language "Set" button; it asks for confirmation with localized
        /// texts, then stores both the item index and the matching culture name.
        /// </summary>
        private void btnSetSelectedLanguage_Click_1(object sender, EventArgs e)
        {

            DialogResult dialogResult = MessageBox.Show(rm.GetString("0015"), rm.GetString("0016"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.Yes)
            {
                // listboxLanguages_SelectedIndexChanged normally leaves one item checked; if
                // several are checked, each one writes in turn and the last one wins.
                for (int i = 0; i < listboxLanguages.Items.Count; i++)
                {

                    if (listboxLanguages.GetItemChecked(i))
                    {
                        // The index is stored as text, for example "1" for "Nederlands", in the
                        // same SelectedLanguage key that btnSetSelectedLanguage_Click fills with
                        // item text.
                        ess.IniWriteValue("CONFIGURATION", "SelectedLanguage", i.ToString());

                        // Only index 1 maps to "nl-NL"; index 0 and any other index, including the
                        // third item, map to "en-US".
                        switch (i)
                        {
                            case 0:
                                {
                                    strCulture = "en-US";
                                    break;
                                }
                            case 1:
                                {
                                    strCulture = "nl-NL";
                                    break;
                                }
                            
                            default:
                                {
                                    strCulture = "en-US";
                                    break;
                                }
                        }
                        // The registry value written here is what the field initializer and
                        // FrmConfiguration_Load read back as the culture.
                        RegistryAccess.SetStringRegistryValue("CONFIGURATION", "Language", strCulture);


                    }
                }
            }
            // Runs even when the user answers No, re-applying the current culture. Afterwards the
            // title is only the localized caption, without the name and version added on load.
            this.GlobalizeApp();
        }
        #endregion

        /// <summary>
        /// Unchecks every item that is not selected, so a click (with CheckOnClick set) leaves at
        /// most the clicked item checked and the list acts like a single choice.
        /// </summary>
        private void listboxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listboxLanguages.Items.Count; i++)
            {
                if (!this.listboxLanguages.GetSelected(i))
                {
                    this.listboxLanguages.SetItemChecked(i, false);
                }
            }
        }
        /// <summary>
        /// Saves immediately and updates the in-memory flag; Checked already holds the new state
        /// when Click fires.
        /// </summary>
        private void cbxShowUSBMessages_Click(object sender, EventArgs e)
        {
            if (this.cbxShowUSBMessages.Checked == true)
            {
                ess.ShowUSBMessages = true;
                ess.IniWriteValue("CONFIGURATION", "ShowUSBMessages", "1");
            }
            else
            {
                ess.ShowUSBMessages = false;
                ess.IniWriteValue("CONFIGURATION", "ShowUSBMessages", "0");
            }

        }

        /// <summary>
        /// Same immediate-save pattern as cbxShowUSBMessages_Click, for the CheckUpdates setting.
        /// </summary>
        private void cbxCheckUpdates_Click(object sender, EventArgs e)
        {
            if (this.cbxCheckUpdates.Checked == true)
            {
                ess.CheckUpdates = true;
                ess.IniWriteValue("CONFIGURATION", "CheckUpdates", "1");
            }
            else
            {
                ess.CheckUpdates = false;
                ess.IniWriteValue("CONFIGURATION", "CheckUpdates", "0");
            }
        }

        /// <summary>
        /// Reuses the shared dialog with a SQLite filter; Cancel keeps the current path.
        /// </summary>
        private void buttonDatabase_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "SQLite files|*.sqlite";
            this.openFileDialog.DefaultExt = "sqlite";
            this.openFileDialog.FileName = this.textBoxDatabase.Text;
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxDatabase.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Needs a selection. SelectedItem is null when nothing is chosen, as happens when the
        /// stored type was not in the list on load; then nothing is saved.
        /// </summary>
        private void btnSetComputerType_Click(object sender, EventArgs e)
        {
            if (this.cbxComputerTypeDescription.SelectedItem == null)
                return;
            ess.ComputerTypeDescription = this.cbxComputerTypeDescription.SelectedItem.ToString();
            // The singleton is updated first, and its new value is what gets written, so memory
            // and the INI store hold the same text.
            ess.IniWriteValue("CHARACTERIZATION", "COMPUTERTYPEDESCRIPTION", ess.ComputerTypeDescription);
        }

        /// <summary>
        /// Only makes sure ess is assigned; any exception raised while getting the instance is
        /// logged instead of being shown to the user.
        /// </summary>
        private void buttonRetrieveRights_Click(object sender, EventArgs e)
        {
            try
            {
                if (ess == null) ess = ESSaverSingleton.Instance;
            }
            catch (Exception ex)
            {
                // The log entry records the message, the stack trace and a fixed tag naming this
                // form and action.
                ErrorLogger.ErrorLogger errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, "FrmConfiguration.RegrieveRights");
            }
        }

        /// <summary>
        /// Writes one of three forms that FrmConfiguration_Load reads back: "Never", "Daily", or
        /// the day count. The count check comes last, so it applies only when neither other button
        /// is checked.
        /// </summary>
        private void btnSetUploadData_Click(object sender, EventArgs e)
        {
            if (rbNever.Checked)
            {
                ess.IniWriteValue("SCHEME", "Upload", "Never");
            }
            else
            {
                if (rbDay.Checked)
                {
                    ess.IniWriteValue("SCHEME", "Upload", "Daily");
                }
                else
                {
                    // The count has no decimal places, so ToString yields whole numbers such as
                    // "15" (from 1 plus two increments of 7), which Convert.ToInt16 can parse on
                    // the next load.
                    ess.IniWriteValue("SCHEME", "Upload", nudUploadInterval.Value.ToString());
                }
            }
            MessageBox.Show("The upload scheme will take effect after restart!", "You have set the upload scheme", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void cbxRunMonitor_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
