namespace ESSaver
{
    partial class FrmConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.gbxComputerType = new System.Windows.Forms.GroupBox();
            this.btnSetComputerType = new System.Windows.Forms.Button();
            this.cbxComputerTypeDescription = new System.Windows.Forms.ComboBox();
            this.grbxShowUSBMessages = new System.Windows.Forms.GroupBox();
            this.cbxShowUSBMessages = new System.Windows.Forms.CheckBox();
            this.grbxRefresh = new System.Windows.Forms.GroupBox();
            this.lblRefreshUserProces = new System.Windows.Forms.Label();
            this.nudRefreshUserProces = new System.Windows.Forms.NumericUpDown();
            this.lblRefreshEnergyScheme = new System.Windows.Forms.Label();
            this.nudRefreshEnergyScheme = new System.Windows.Forms.NumericUpDown();
            this.lblRefreshProcesses = new System.Windows.Forms.Label();
            this.nudRefreshProcesses = new System.Windows.Forms.NumericUpDown();
            this.lblRefreshHardware = new System.Windows.Forms.Label();
            this.nudRefreshHardware = new System.Windows.Forms.NumericUpDown();
            this.btnSetRefresh = new System.Windows.Forms.Button();
            this.grbxSetting = new System.Windows.Forms.GroupBox();
            this.rbtnAdvanced = new System.Windows.Forms.RadioButton();
            this.rbtnStandard = new System.Windows.Forms.RadioButton();
            this.btnSetModus = new System.Windows.Forms.Button();
            this.groupBoxSelectLanguage = new System.Windows.Forms.GroupBox();
            this.listboxLanguages = new System.Windows.Forms.CheckedListBox();
            this.btnSetSelectedLanguage = new System.Windows.Forms.Button();
            this.tabPageFileLocations = new System.Windows.Forms.TabPage();
            this.groupBoxFileLocations = new System.Windows.Forms.GroupBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.buttonDatabase = new System.Windows.Forms.Button();
            this.textBoxDatabase = new System.Windows.Forms.TextBox();
            this.buttonControlCenter = new System.Windows.Forms.Button();
            this.textBoxControlCenter = new System.Windows.Forms.TextBox();
            this.labelControlcenter = new System.Windows.Forms.Label();
            this.buttonOccurance = new System.Windows.Forms.Button();
            this.textBoxOccurance = new System.Windows.Forms.TextBox();
            this.labelOccurance = new System.Windows.Forms.Label();
            this.buttonUSB = new System.Windows.Forms.Button();
            this.textBoxUSB = new System.Windows.Forms.TextBox();
            this.labelUSB = new System.Windows.Forms.Label();
            this.buttonUsages = new System.Windows.Forms.Button();
            this.textBoxUsages = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonProcess = new System.Windows.Forms.Button();
            this.textBoxProcesses = new System.Windows.Forms.TextBox();
            this.lblProcesses = new System.Windows.Forms.Label();
            this.buttonSetFileLocations = new System.Windows.Forms.Button();
            this.tabPageStartup = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxESSaver = new System.Windows.Forms.CheckBox();
            this.cbxRunMonitor = new System.Windows.Forms.CheckBox();
            this.tabPageRegistration = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRetrieveRights = new System.Windows.Forms.Button();
            this.rbAdministrator = new System.Windows.Forms.RadioButton();
            this.rbManager = new System.Windows.Forms.RadioButton();
            this.rbUser = new System.Windows.Forms.RadioButton();
            this.grbxUserData = new System.Windows.Forms.GroupBox();
            this.textBoxRegkey = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtOrganisation = new System.Windows.Forms.TextBox();
            this.lblOrganisation = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.btnSetUser = new System.Windows.Forms.Button();
            this.tabsheetUpdates = new System.Windows.Forms.TabPage();
            this.gbxUpdate = new System.Windows.Forms.GroupBox();
            this.cbxCheckUpdates = new System.Windows.Forms.CheckBox();
            this.tabPageUpload = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudUploadInterval = new System.Windows.Forms.NumericUpDown();
            this.btnSetUploadData = new System.Windows.Forms.Button();
            this.rbInterval = new System.Windows.Forms.RadioButton();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbNever = new System.Windows.Forms.RadioButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.gbxComputerType.SuspendLayout();
            this.grbxShowUSBMessages.SuspendLayout();
            this.grbxRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshUserProces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshEnergyScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshProcesses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshHardware)).BeginInit();
            this.grbxSetting.SuspendLayout();
            this.groupBoxSelectLanguage.SuspendLayout();
            this.tabPageFileLocations.SuspendLayout();
            this.groupBoxFileLocations.SuspendLayout();
            this.tabPageStartup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageRegistration.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbxUserData.SuspendLayout();
            this.tabsheetUpdates.SuspendLayout();
            this.gbxUpdate.SuspendLayout();
            this.tabPageUpload.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUploadInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 555);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(472, 34);
            this.panel1.TabIndex = 22;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(372, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageFileLocations);
            this.tabControl.Controls.Add(this.tabPageStartup);
            this.tabControl.Controls.Add(this.tabPageRegistration);
            this.tabControl.Controls.Add(this.tabsheetUpdates);
            this.tabControl.Controls.Add(this.tabPageUpload);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(472, 555);
            this.tabControl.TabIndex = 26;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gbxComputerType);
            this.tabPageGeneral.Controls.Add(this.grbxShowUSBMessages);
            this.tabPageGeneral.Controls.Add(this.grbxRefresh);
            this.tabPageGeneral.Controls.Add(this.grbxSetting);
            this.tabPageGeneral.Controls.Add(this.groupBoxSelectLanguage);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(464, 529);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // gbxComputerType
            // 
            this.gbxComputerType.Controls.Add(this.btnSetComputerType);
            this.gbxComputerType.Controls.Add(this.cbxComputerTypeDescription);
            this.gbxComputerType.Location = new System.Drawing.Point(14, 412);
            this.gbxComputerType.Margin = new System.Windows.Forms.Padding(2);
            this.gbxComputerType.Name = "gbxComputerType";
            this.gbxComputerType.Padding = new System.Windows.Forms.Padding(2);
            this.gbxComputerType.Size = new System.Drawing.Size(419, 59);
            this.gbxComputerType.TabIndex = 27;
            this.gbxComputerType.TabStop = false;
            this.gbxComputerType.Text = "Computertype";
            // 
            // btnSetComputerType
            // 
            this.btnSetComputerType.Enabled = false;
            this.btnSetComputerType.Location = new System.Drawing.Point(334, 29);
            this.btnSetComputerType.Name = "btnSetComputerType";
            this.btnSetComputerType.Size = new System.Drawing.Size(77, 19);
            this.btnSetComputerType.TabIndex = 6;
            this.btnSetComputerType.Text = "Set";
            this.btnSetComputerType.UseVisualStyleBackColor = true;
            this.btnSetComputerType.Click += new System.EventHandler(this.btnSetComputerType_Click);
            // 
            // cbxComputerTypeDescription
            // 
            this.cbxComputerTypeDescription.Enabled = false;
            this.cbxComputerTypeDescription.FormattingEnabled = true;
            this.cbxComputerTypeDescription.Items.AddRange(new object[] {
            "Unspecified",
            "Desktop",
            "Laptop / Mobile",
            "Workstation",
            "EnterpriseServer",
            "SmallOfficeAndHomeOfficeServer",
            "AppliancePC",
            "PerformanceServer",
            "Maximum"});
            this.cbxComputerTypeDescription.Location = new System.Drawing.Point(13, 29);
            this.cbxComputerTypeDescription.Name = "cbxComputerTypeDescription";
            this.cbxComputerTypeDescription.Size = new System.Drawing.Size(282, 21);
            this.cbxComputerTypeDescription.TabIndex = 5;
            // 
            // grbxShowUSBMessages
            // 
            this.grbxShowUSBMessages.Controls.Add(this.cbxShowUSBMessages);
            this.grbxShowUSBMessages.Location = new System.Drawing.Point(14, 357);
            this.grbxShowUSBMessages.Margin = new System.Windows.Forms.Padding(2);
            this.grbxShowUSBMessages.Name = "grbxShowUSBMessages";
            this.grbxShowUSBMessages.Padding = new System.Windows.Forms.Padding(2);
            this.grbxShowUSBMessages.Size = new System.Drawing.Size(419, 51);
            this.grbxShowUSBMessages.TabIndex = 26;
            this.grbxShowUSBMessages.TabStop = false;
            this.grbxShowUSBMessages.Text = "Actions on hardware add/remove";
            // 
            // cbxShowUSBMessages
            // 
            this.cbxShowUSBMessages.AutoSize = true;
            this.cbxShowUSBMessages.Location = new System.Drawing.Point(13, 18);
            this.cbxShowUSBMessages.Name = "cbxShowUSBMessages";
            this.cbxShowUSBMessages.Size = new System.Drawing.Size(128, 17);
            this.cbxShowUSBMessages.TabIndex = 3;
            this.cbxShowUSBMessages.Text = "Show USB messages";
            this.cbxShowUSBMessages.UseVisualStyleBackColor = true;
            this.cbxShowUSBMessages.Click += new System.EventHandler(this.cbxShowUSBMessages_Click);
            // 
            // grbxRefresh
            // 
            this.grbxRefresh.Controls.Add(this.lblRefreshUserProces);
            this.grbxRefresh.Controls.Add(this.nudRefreshUserProces);
            this.grbxRefresh.Controls.Add(this.lblRefreshEnergyScheme);
            this.grbxRefresh.Controls.Add(this.nudRefreshEnergyScheme);
            this.grbxRefresh.Controls.Add(this.lblRefreshProcesses);
            this.grbxRefresh.Controls.Add(this.nudRefreshProcesses);
            this.grbxRefresh.Controls.Add(this.lblRefreshHardware);
            this.grbxRefresh.Controls.Add(this.nudRefreshHardware);
            this.grbxRefresh.Controls.Add(this.btnSetRefresh);
            this.grbxRefresh.Location = new System.Drawing.Point(14, 208);
            this.grbxRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.grbxRefresh.Name = "grbxRefresh";
            this.grbxRefresh.Padding = new System.Windows.Forms.Padding(2);
            this.grbxRefresh.Size = new System.Drawing.Size(419, 145);
            this.grbxRefresh.TabIndex = 25;
            this.grbxRefresh.TabStop = false;
            this.grbxRefresh.Text = "Refresh interval (in milliseconds)";
            // 
            // lblRefreshUserProces
            // 
            this.lblRefreshUserProces.AutoSize = true;
            this.lblRefreshUserProces.Location = new System.Drawing.Point(19, 111);
            this.lblRefreshUserProces.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefreshUserProces.Name = "lblRefreshUserProces";
            this.lblRefreshUserProces.Size = new System.Drawing.Size(102, 13);
            this.lblRefreshUserProces.TabIndex = 10;
            this.lblRefreshUserProces.Text = "Refresh user proces";
            // 
            // nudRefreshUserProces
            // 
            this.nudRefreshUserProces.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudRefreshUserProces.Location = new System.Drawing.Point(175, 109);
            this.nudRefreshUserProces.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRefreshUserProces.Name = "nudRefreshUserProces";
            this.nudRefreshUserProces.Size = new System.Drawing.Size(120, 20);
            this.nudRefreshUserProces.TabIndex = 9;
            // 
            // lblRefreshEnergyScheme
            // 
            this.lblRefreshEnergyScheme.AutoSize = true;
            this.lblRefreshEnergyScheme.Location = new System.Drawing.Point(19, 85);
            this.lblRefreshEnergyScheme.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefreshEnergyScheme.Name = "lblRefreshEnergyScheme";
            this.lblRefreshEnergyScheme.Size = new System.Drawing.Size(120, 13);
            this.lblRefreshEnergyScheme.TabIndex = 8;
            this.lblRefreshEnergyScheme.Text = "Refresh Energy scheme";
            // 
            // nudRefreshEnergyScheme
            // 
            this.nudRefreshEnergyScheme.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudRefreshEnergyScheme.Location = new System.Drawing.Point(175, 83);
            this.nudRefreshEnergyScheme.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRefreshEnergyScheme.Name = "nudRefreshEnergyScheme";
            this.nudRefreshEnergyScheme.Size = new System.Drawing.Size(120, 20);
            this.nudRefreshEnergyScheme.TabIndex = 7;
            // 
            // lblRefreshProcesses
            // 
            this.lblRefreshProcesses.AutoSize = true;
            this.lblRefreshProcesses.Location = new System.Drawing.Point(19, 59);
            this.lblRefreshProcesses.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefreshProcesses.Name = "lblRefreshProcesses";
            this.lblRefreshProcesses.Size = new System.Drawing.Size(95, 13);
            this.lblRefreshProcesses.TabIndex = 6;
            this.lblRefreshProcesses.Text = "Refresh processes";
            // 
            // nudRefreshProcesses
            // 
            this.nudRefreshProcesses.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudRefreshProcesses.Location = new System.Drawing.Point(175, 57);
            this.nudRefreshProcesses.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRefreshProcesses.Name = "nudRefreshProcesses";
            this.nudRefreshProcesses.Size = new System.Drawing.Size(120, 20);
            this.nudRefreshProcesses.TabIndex = 5;
            // 
            // lblRefreshHardware
            // 
            this.lblRefreshHardware.AutoSize = true;
            this.lblRefreshHardware.Location = new System.Drawing.Point(19, 33);
            this.lblRefreshHardware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefreshHardware.Name = "lblRefreshHardware";
            this.lblRefreshHardware.Size = new System.Drawing.Size(91, 13);
            this.lblRefreshHardware.TabIndex = 4;
            this.lblRefreshHardware.Text = "Refresh hardware";
            // 
            // nudRefreshHardware
            // 
            this.nudRefreshHardware.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudRefreshHardware.Location = new System.Drawing.Point(175, 31);
            this.nudRefreshHardware.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRefreshHardware.Name = "nudRefreshHardware";
            this.nudRefreshHardware.Size = new System.Drawing.Size(120, 20);
            this.nudRefreshHardware.TabIndex = 3;
            // 
            // btnSetRefresh
            // 
            this.btnSetRefresh.Location = new System.Drawing.Point(334, 105);
            this.btnSetRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetRefresh.Name = "btnSetRefresh";
            this.btnSetRefresh.Size = new System.Drawing.Size(77, 19);
            this.btnSetRefresh.TabIndex = 2;
            this.btnSetRefresh.Text = "Set";
            this.btnSetRefresh.UseVisualStyleBackColor = true;
            this.btnSetRefresh.Click += new System.EventHandler(this.btnSetRefresh_Click);
            // 
            // grbxSetting
            // 
            this.grbxSetting.Controls.Add(this.rbtnAdvanced);
            this.grbxSetting.Controls.Add(this.rbtnStandard);
            this.grbxSetting.Controls.Add(this.btnSetModus);
            this.grbxSetting.Location = new System.Drawing.Point(14, 145);
            this.grbxSetting.Margin = new System.Windows.Forms.Padding(2);
            this.grbxSetting.Name = "grbxSetting";
            this.grbxSetting.Padding = new System.Windows.Forms.Padding(2);
            this.grbxSetting.Size = new System.Drawing.Size(419, 59);
            this.grbxSetting.TabIndex = 24;
            this.grbxSetting.TabStop = false;
            this.grbxSetting.Text = "Settings mode";
            // 
            // rbtnAdvanced
            // 
            this.rbtnAdvanced.AutoSize = true;
            this.rbtnAdvanced.Location = new System.Drawing.Point(161, 30);
            this.rbtnAdvanced.Name = "rbtnAdvanced";
            this.rbtnAdvanced.Size = new System.Drawing.Size(74, 17);
            this.rbtnAdvanced.TabIndex = 4;
            this.rbtnAdvanced.TabStop = true;
            this.rbtnAdvanced.Text = "Advanced";
            this.rbtnAdvanced.UseVisualStyleBackColor = true;
            // 
            // rbtnStandard
            // 
            this.rbtnStandard.AutoSize = true;
            this.rbtnStandard.Location = new System.Drawing.Point(13, 30);
            this.rbtnStandard.Name = "rbtnStandard";
            this.rbtnStandard.Size = new System.Drawing.Size(68, 17);
            this.rbtnStandard.TabIndex = 3;
            this.rbtnStandard.TabStop = true;
            this.rbtnStandard.Text = "Standard";
            this.rbtnStandard.UseVisualStyleBackColor = true;
            // 
            // btnSetModus
            // 
            this.btnSetModus.Location = new System.Drawing.Point(334, 29);
            this.btnSetModus.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetModus.Name = "btnSetModus";
            this.btnSetModus.Size = new System.Drawing.Size(77, 19);
            this.btnSetModus.TabIndex = 2;
            this.btnSetModus.Text = "Set";
            this.btnSetModus.UseVisualStyleBackColor = true;
            this.btnSetModus.Click += new System.EventHandler(this.btnSetModus_Click);
            // 
            // groupBoxSelectLanguage
            // 
            this.groupBoxSelectLanguage.Controls.Add(this.listboxLanguages);
            this.groupBoxSelectLanguage.Controls.Add(this.btnSetSelectedLanguage);
            this.groupBoxSelectLanguage.Location = new System.Drawing.Point(14, 15);
            this.groupBoxSelectLanguage.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxSelectLanguage.Name = "groupBoxSelectLanguage";
            this.groupBoxSelectLanguage.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxSelectLanguage.Size = new System.Drawing.Size(419, 126);
            this.groupBoxSelectLanguage.TabIndex = 22;
            this.groupBoxSelectLanguage.TabStop = false;
            this.groupBoxSelectLanguage.Text = "Select language";
            // 
            // listboxLanguages
            // 
            this.listboxLanguages.CheckOnClick = true;
            this.listboxLanguages.FormattingEnabled = true;
            this.listboxLanguages.Items.AddRange(new object[] {
            "English",
            "Nederlands",
            "Duits"});
            this.listboxLanguages.Location = new System.Drawing.Point(13, 19);
            this.listboxLanguages.Name = "listboxLanguages";
            this.listboxLanguages.Size = new System.Drawing.Size(283, 94);
            this.listboxLanguages.TabIndex = 3;
            this.listboxLanguages.SelectedIndexChanged += new System.EventHandler(this.listboxLanguages_SelectedIndexChanged);
            // 
            // btnSetSelectedLanguage
            // 
            this.btnSetSelectedLanguage.Location = new System.Drawing.Point(334, 93);
            this.btnSetSelectedLanguage.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetSelectedLanguage.Name = "btnSetSelectedLanguage";
            this.btnSetSelectedLanguage.Size = new System.Drawing.Size(77, 19);
            this.btnSetSelectedLanguage.TabIndex = 2;
            this.btnSetSelectedLanguage.Text = "Set";
            this.btnSetSelectedLanguage.UseVisualStyleBackColor = true;
            this.btnSetSelectedLanguage.Click += new System.EventHandler(this.btnSetSelectedLanguage_Click_1);
            // 
            // tabPageFileLocations
            // 
            this.tabPageFileLocations.Controls.Add(this.groupBoxFileLocations);
            this.tabPageFileLocations.Location = new System.Drawing.Point(4, 22);
            this.tabPageFileLocations.Name = "tabPageFileLocations";
            this.tabPageFileLocations.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFileLocations.Size = new System.Drawing.Size(464, 529);
            this.tabPageFileLocations.TabIndex = 1;
            this.tabPageFileLocations.Text = "File locations";
            this.tabPageFileLocations.UseVisualStyleBackColor = true;
            // 
            // groupBoxFileLocations
            // 
            this.groupBoxFileLocations.Controls.Add(this.lblDatabase);
            this.groupBoxFileLocations.Controls.Add(this.buttonDatabase);
            this.groupBoxFileLocations.Controls.Add(this.textBoxDatabase);
            this.groupBoxFileLocations.Controls.Add(this.buttonControlCenter);
            this.groupBoxFileLocations.Controls.Add(this.textBoxControlCenter);
            this.groupBoxFileLocations.Controls.Add(this.labelControlcenter);
            this.groupBoxFileLocations.Controls.Add(this.buttonOccurance);
            this.groupBoxFileLocations.Controls.Add(this.textBoxOccurance);
            this.groupBoxFileLocations.Controls.Add(this.labelOccurance);
            this.groupBoxFileLocations.Controls.Add(this.buttonUSB);
            this.groupBoxFileLocations.Controls.Add(this.textBoxUSB);
            this.groupBoxFileLocations.Controls.Add(this.labelUSB);
            this.groupBoxFileLocations.Controls.Add(this.buttonUsages);
            this.groupBoxFileLocations.Controls.Add(this.textBoxUsages);
            this.groupBoxFileLocations.Controls.Add(this.label1);
            this.groupBoxFileLocations.Controls.Add(this.buttonProcess);
            this.groupBoxFileLocations.Controls.Add(this.textBoxProcesses);
            this.groupBoxFileLocations.Controls.Add(this.lblProcesses);
            this.groupBoxFileLocations.Controls.Add(this.buttonSetFileLocations);
            this.groupBoxFileLocations.Location = new System.Drawing.Point(7, 17);
            this.groupBoxFileLocations.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxFileLocations.Name = "groupBoxFileLocations";
            this.groupBoxFileLocations.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxFileLocations.Size = new System.Drawing.Size(450, 316);
            this.groupBoxFileLocations.TabIndex = 27;
            this.groupBoxFileLocations.TabStop = false;
            this.groupBoxFileLocations.Text = "File locations";
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(4, 225);
            this.lblDatabase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDatabase.TabIndex = 22;
            this.lblDatabase.Text = "Database";
            // 
            // buttonDatabase
            // 
            this.buttonDatabase.Image = global::ESSaver.Properties.Resources.File;
            this.buttonDatabase.Location = new System.Drawing.Point(420, 241);
            this.buttonDatabase.Name = "buttonDatabase";
            this.buttonDatabase.Size = new System.Drawing.Size(25, 23);
            this.buttonDatabase.TabIndex = 21;
            this.buttonDatabase.UseVisualStyleBackColor = true;
            this.buttonDatabase.Click += new System.EventHandler(this.buttonDatabase_Click);
            // 
            // textBoxDatabase
            // 
            this.textBoxDatabase.Location = new System.Drawing.Point(7, 241);
            this.textBoxDatabase.Name = "textBoxDatabase";
            this.textBoxDatabase.ReadOnly = true;
            this.textBoxDatabase.Size = new System.Drawing.Size(407, 20);
            this.textBoxDatabase.TabIndex = 20;
            // 
            // buttonControlCenter
            // 
            this.buttonControlCenter.Image = global::ESSaver.Properties.Resources.File;
            this.buttonControlCenter.Location = new System.Drawing.Point(420, 196);
            this.buttonControlCenter.Name = "buttonControlCenter";
            this.buttonControlCenter.Size = new System.Drawing.Size(25, 23);
            this.buttonControlCenter.TabIndex = 19;
            this.buttonControlCenter.UseVisualStyleBackColor = true;
            this.buttonControlCenter.Click += new System.EventHandler(this.buttonControlCenter_Click);
            // 
            // textBoxControlCenter
            // 
            this.textBoxControlCenter.Location = new System.Drawing.Point(7, 196);
            this.textBoxControlCenter.Name = "textBoxControlCenter";
            this.textBoxControlCenter.ReadOnly = true;
            this.textBoxControlCenter.Size = new System.Drawing.Size(407, 20);
            this.textBoxControlCenter.TabIndex = 18;
            // 
            // labelControlcenter
            // 
            this.labelControlcenter.AutoSize = true;
            this.labelControlcenter.Location = new System.Drawing.Point(4, 180);
            this.labelControlcenter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelControlcenter.Name = "labelControlcenter";
            this.labelControlcenter.Size = new System.Drawing.Size(128, 13);
            this.labelControlcenter.TabIndex = 17;
            this.labelControlcenter.Text = "Control center executable";
            // 
            // buttonOccurance
            // 
            this.buttonOccurance.Image = global::ESSaver.Properties.Resources.File;
            this.buttonOccurance.Location = new System.Drawing.Point(420, 155);
            this.buttonOccurance.Name = "buttonOccurance";
            this.buttonOccurance.Size = new System.Drawing.Size(25, 23);
            this.buttonOccurance.TabIndex = 16;
            this.buttonOccurance.UseVisualStyleBackColor = true;
            this.buttonOccurance.Visible = false;
            this.buttonOccurance.Click += new System.EventHandler(this.buttonOccurance_Click);
            // 
            // textBoxOccurance
            // 
            this.textBoxOccurance.Location = new System.Drawing.Point(7, 155);
            this.textBoxOccurance.Name = "textBoxOccurance";
            this.textBoxOccurance.ReadOnly = true;
            this.textBoxOccurance.Size = new System.Drawing.Size(407, 20);
            this.textBoxOccurance.TabIndex = 15;
            this.textBoxOccurance.Visible = false;
            // 
            // labelOccurance
            // 
            this.labelOccurance.AutoSize = true;
            this.labelOccurance.Location = new System.Drawing.Point(4, 139);
            this.labelOccurance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOccurance.Name = "labelOccurance";
            this.labelOccurance.Size = new System.Drawing.Size(65, 13);
            this.labelOccurance.TabIndex = 14;
            this.labelOccurance.Text = "Uccurances";
            this.labelOccurance.Visible = false;
            // 
            // buttonUSB
            // 
            this.buttonUSB.Image = global::ESSaver.Properties.Resources.File;
            this.buttonUSB.Location = new System.Drawing.Point(420, 116);
            this.buttonUSB.Name = "buttonUSB";
            this.buttonUSB.Size = new System.Drawing.Size(25, 23);
            this.buttonUSB.TabIndex = 13;
            this.buttonUSB.UseVisualStyleBackColor = true;
            this.buttonUSB.Visible = false;
            this.buttonUSB.Click += new System.EventHandler(this.buttonUSB_Click);
            // 
            // textBoxUSB
            // 
            this.textBoxUSB.Location = new System.Drawing.Point(7, 116);
            this.textBoxUSB.Name = "textBoxUSB";
            this.textBoxUSB.ReadOnly = true;
            this.textBoxUSB.Size = new System.Drawing.Size(407, 20);
            this.textBoxUSB.TabIndex = 12;
            this.textBoxUSB.Visible = false;
            // 
            // labelUSB
            // 
            this.labelUSB.AutoSize = true;
            this.labelUSB.Location = new System.Drawing.Point(4, 100);
            this.labelUSB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUSB.Name = "labelUSB";
            this.labelUSB.Size = new System.Drawing.Size(29, 13);
            this.labelUSB.TabIndex = 11;
            this.labelUSB.Text = "USB";
            this.labelUSB.Visible = false;
            // 
            // buttonUsages
            // 
            this.buttonUsages.Image = global::ESSaver.Properties.Resources.File;
            this.buttonUsages.Location = new System.Drawing.Point(420, 75);
            this.buttonUsages.Name = "buttonUsages";
            this.buttonUsages.Size = new System.Drawing.Size(25, 23);
            this.buttonUsages.TabIndex = 10;
            this.buttonUsages.UseVisualStyleBackColor = true;
            this.buttonUsages.Visible = false;
            this.buttonUsages.Click += new System.EventHandler(this.buttonUsages_Click);
            // 
            // textBoxUsages
            // 
            this.textBoxUsages.Location = new System.Drawing.Point(7, 77);
            this.textBoxUsages.Name = "textBoxUsages";
            this.textBoxUsages.ReadOnly = true;
            this.textBoxUsages.Size = new System.Drawing.Size(407, 20);
            this.textBoxUsages.TabIndex = 9;
            this.textBoxUsages.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Usages";
            this.label1.Visible = false;
            // 
            // buttonProcess
            // 
            this.buttonProcess.Image = global::ESSaver.Properties.Resources.File;
            this.buttonProcess.Location = new System.Drawing.Point(420, 40);
            this.buttonProcess.Name = "buttonProcess";
            this.buttonProcess.Size = new System.Drawing.Size(25, 23);
            this.buttonProcess.TabIndex = 7;
            this.buttonProcess.UseVisualStyleBackColor = true;
            this.buttonProcess.Visible = false;
            this.buttonProcess.Click += new System.EventHandler(this.buttonProcess_Click);
            // 
            // textBoxProcesses
            // 
            this.textBoxProcesses.Location = new System.Drawing.Point(7, 40);
            this.textBoxProcesses.Name = "textBoxProcesses";
            this.textBoxProcesses.ReadOnly = true;
            this.textBoxProcesses.Size = new System.Drawing.Size(407, 20);
            this.textBoxProcesses.TabIndex = 6;
            this.textBoxProcesses.Visible = false;
            // 
            // lblProcesses
            // 
            this.lblProcesses.AutoSize = true;
            this.lblProcesses.Location = new System.Drawing.Point(4, 24);
            this.lblProcesses.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProcesses.Name = "lblProcesses";
            this.lblProcesses.Size = new System.Drawing.Size(56, 13);
            this.lblProcesses.TabIndex = 5;
            this.lblProcesses.Text = "Processes";
            this.lblProcesses.Visible = false;
            // 
            // buttonSetFileLocations
            // 
            this.buttonSetFileLocations.Location = new System.Drawing.Point(389, 278);
            this.buttonSetFileLocations.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSetFileLocations.Name = "buttonSetFileLocations";
            this.buttonSetFileLocations.Size = new System.Drawing.Size(56, 19);
            this.buttonSetFileLocations.TabIndex = 2;
            this.buttonSetFileLocations.Text = "Set";
            this.buttonSetFileLocations.UseVisualStyleBackColor = true;
            this.buttonSetFileLocations.Click += new System.EventHandler(this.buttonSetFileLocations_Click);
            // 
            // tabPageStartup
            // 
            this.tabPageStartup.Controls.Add(this.groupBox1);
            this.tabPageStartup.Location = new System.Drawing.Point(4, 22);
            this.tabPageStartup.Name = "tabPageStartup";
            this.tabPageStartup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStartup.Size = new System.Drawing.Size(464, 529);
            this.tabPageStartup.TabIndex = 2;
            this.tabPageStartup.Text = "Startup";
            this.tabPageStartup.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxESSaver);
            this.groupBox1.Controls.Add(this.cbxRunMonitor);
            this.groupBox1.Location = new System.Drawing.Point(16, 17);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(419, 103);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Run on startup";
            // 
            // cbxESSaver
            // 
            this.cbxESSaver.AutoSize = true;
            this.cbxESSaver.Enabled = false;
            this.cbxESSaver.Location = new System.Drawing.Point(25, 72);
            this.cbxESSaver.Name = "cbxESSaver";
            this.cbxESSaver.Size = new System.Drawing.Size(141, 17);
            this.cbxESSaver.TabIndex = 4;
            this.cbxESSaver.Text = "Run ESSaver on startup";
            this.cbxESSaver.UseVisualStyleBackColor = true;
            this.cbxESSaver.Visible = false;
            this.cbxESSaver.Click += new System.EventHandler(this.cbxESSaver_Click);
            // 
            // cbxRunMonitor
            // 
            this.cbxRunMonitor.AutoSize = true;
            this.cbxRunMonitor.Location = new System.Drawing.Point(25, 40);
            this.cbxRunMonitor.Name = "cbxRunMonitor";
            this.cbxRunMonitor.Size = new System.Drawing.Size(178, 17);
            this.cbxRunMonitor.TabIndex = 3;
            this.cbxRunMonitor.Text = "Run ESSaver monitor on startup";
            this.cbxRunMonitor.UseVisualStyleBackColor = true;
            this.cbxRunMonitor.CheckedChanged += new System.EventHandler(this.cbxRunMonitor_CheckedChanged);
            this.cbxRunMonitor.Click += new System.EventHandler(this.cbxRunMonitor_Click);
            // 
            // tabPageRegistration
            // 
            this.tabPageRegistration.Controls.Add(this.groupBox2);
            this.tabPageRegistration.Controls.Add(this.grbxUserData);
            this.tabPageRegistration.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegistration.Name = "tabPageRegistration";
            this.tabPageRegistration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRegistration.Size = new System.Drawing.Size(464, 529);
            this.tabPageRegistration.TabIndex = 3;
            this.tabPageRegistration.Text = "Registration";
            this.tabPageRegistration.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRetrieveRights);
            this.groupBox2.Controls.Add(this.rbAdministrator);
            this.groupBox2.Controls.Add(this.rbManager);
            this.groupBox2.Controls.Add(this.rbUser);
            this.groupBox2.Location = new System.Drawing.Point(7, 184);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(419, 130);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Authorization level";
            // 
            // buttonRetrieveRights
            // 
            this.buttonRetrieveRights.Enabled = false;
            this.buttonRetrieveRights.Location = new System.Drawing.Point(263, 97);
            this.buttonRetrieveRights.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRetrieveRights.Name = "buttonRetrieveRights";
            this.buttonRetrieveRights.Size = new System.Drawing.Size(152, 22);
            this.buttonRetrieveRights.TabIndex = 6;
            this.buttonRetrieveRights.Text = "Retrieve rights from server";
            this.buttonRetrieveRights.UseVisualStyleBackColor = true;
            this.buttonRetrieveRights.Click += new System.EventHandler(this.buttonRetrieveRights_Click);
            // 
            // rbAdministrator
            // 
            this.rbAdministrator.AutoSize = true;
            this.rbAdministrator.Location = new System.Drawing.Point(13, 97);
            this.rbAdministrator.Name = "rbAdministrator";
            this.rbAdministrator.Size = new System.Drawing.Size(85, 17);
            this.rbAdministrator.TabIndex = 5;
            this.rbAdministrator.TabStop = true;
            this.rbAdministrator.Text = "Administrator";
            this.rbAdministrator.UseVisualStyleBackColor = true;
            // 
            // rbManager
            // 
            this.rbManager.AutoSize = true;
            this.rbManager.Location = new System.Drawing.Point(13, 64);
            this.rbManager.Name = "rbManager";
            this.rbManager.Size = new System.Drawing.Size(67, 17);
            this.rbManager.TabIndex = 4;
            this.rbManager.TabStop = true;
            this.rbManager.Text = "Manager";
            this.rbManager.UseVisualStyleBackColor = true;
            // 
            // rbUser
            // 
            this.rbUser.AutoSize = true;
            this.rbUser.Location = new System.Drawing.Point(13, 30);
            this.rbUser.Name = "rbUser";
            this.rbUser.Size = new System.Drawing.Size(47, 17);
            this.rbUser.TabIndex = 3;
            this.rbUser.TabStop = true;
            this.rbUser.Text = "User";
            this.rbUser.UseVisualStyleBackColor = true;
            // 
            // grbxUserData
            // 
            this.grbxUserData.Controls.Add(this.textBoxRegkey);
            this.grbxUserData.Controls.Add(this.lblKey);
            this.grbxUserData.Controls.Add(this.txtOrganisation);
            this.grbxUserData.Controls.Add(this.lblOrganisation);
            this.grbxUserData.Controls.Add(this.txtUser);
            this.grbxUserData.Controls.Add(this.lblUserName);
            this.grbxUserData.Controls.Add(this.btnSetUser);
            this.grbxUserData.Location = new System.Drawing.Point(7, 14);
            this.grbxUserData.Margin = new System.Windows.Forms.Padding(2);
            this.grbxUserData.Name = "grbxUserData";
            this.grbxUserData.Padding = new System.Windows.Forms.Padding(2);
            this.grbxUserData.Size = new System.Drawing.Size(419, 155);
            this.grbxUserData.TabIndex = 27;
            this.grbxUserData.TabStop = false;
            this.grbxUserData.Text = "User";
            // 
            // textBoxRegkey
            // 
            this.textBoxRegkey.Enabled = false;
            this.textBoxRegkey.Location = new System.Drawing.Point(22, 120);
            this.textBoxRegkey.Name = "textBoxRegkey";
            this.textBoxRegkey.Size = new System.Drawing.Size(291, 20);
            this.textBoxRegkey.TabIndex = 10;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(19, 104);
            this.lblKey.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(68, 13);
            this.lblKey.TabIndex = 9;
            this.lblKey.Text = "Serialnumber";
            // 
            // txtOrganisation
            // 
            this.txtOrganisation.Enabled = false;
            this.txtOrganisation.Location = new System.Drawing.Point(22, 81);
            this.txtOrganisation.Name = "txtOrganisation";
            this.txtOrganisation.Size = new System.Drawing.Size(291, 20);
            this.txtOrganisation.TabIndex = 8;
            // 
            // lblOrganisation
            // 
            this.lblOrganisation.AutoSize = true;
            this.lblOrganisation.Location = new System.Drawing.Point(19, 65);
            this.lblOrganisation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOrganisation.Name = "lblOrganisation";
            this.lblOrganisation.Size = new System.Drawing.Size(66, 13);
            this.lblOrganisation.TabIndex = 7;
            this.lblOrganisation.Text = "Organisation";
            // 
            // txtUser
            // 
            this.txtUser.Enabled = false;
            this.txtUser.Location = new System.Drawing.Point(22, 40);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(291, 20);
            this.txtUser.TabIndex = 6;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(19, 24);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(58, 13);
            this.lblUserName.TabIndex = 5;
            this.lblUserName.Text = "User name";
            // 
            // btnSetUser
            // 
            this.btnSetUser.Enabled = false;
            this.btnSetUser.Location = new System.Drawing.Point(338, 120);
            this.btnSetUser.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetUser.Name = "btnSetUser";
            this.btnSetUser.Size = new System.Drawing.Size(77, 19);
            this.btnSetUser.TabIndex = 2;
            this.btnSetUser.Text = "Set";
            this.btnSetUser.UseVisualStyleBackColor = true;
            // 
            // tabsheetUpdates
            // 
            this.tabsheetUpdates.Controls.Add(this.gbxUpdate);
            this.tabsheetUpdates.Location = new System.Drawing.Point(4, 22);
            this.tabsheetUpdates.Name = "tabsheetUpdates";
            this.tabsheetUpdates.Padding = new System.Windows.Forms.Padding(3);
            this.tabsheetUpdates.Size = new System.Drawing.Size(464, 529);
            this.tabsheetUpdates.TabIndex = 4;
            this.tabsheetUpdates.Text = "Updates";
            this.tabsheetUpdates.UseVisualStyleBackColor = true;
            // 
            // gbxUpdate
            // 
            this.gbxUpdate.Controls.Add(this.cbxCheckUpdates);
            this.gbxUpdate.Location = new System.Drawing.Point(18, 23);
            this.gbxUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.gbxUpdate.Name = "gbxUpdate";
            this.gbxUpdate.Padding = new System.Windows.Forms.Padding(2);
            this.gbxUpdate.Size = new System.Drawing.Size(419, 51);
            this.gbxUpdate.TabIndex = 27;
            this.gbxUpdate.TabStop = false;
            this.gbxUpdate.Text = "Check for updates";
            // 
            // cbxCheckUpdates
            // 
            this.cbxCheckUpdates.AutoSize = true;
            this.cbxCheckUpdates.Location = new System.Drawing.Point(13, 18);
            this.cbxCheckUpdates.Name = "cbxCheckUpdates";
            this.cbxCheckUpdates.Size = new System.Drawing.Size(113, 17);
            this.cbxCheckUpdates.TabIndex = 3;
            this.cbxCheckUpdates.Text = "Check for updates";
            this.cbxCheckUpdates.UseVisualStyleBackColor = true;
            this.cbxCheckUpdates.Click += new System.EventHandler(this.cbxCheckUpdates_Click);
            // 
            // tabPageUpload
            // 
            this.tabPageUpload.Controls.Add(this.groupBox3);
            this.tabPageUpload.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpload.Name = "tabPageUpload";
            this.tabPageUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpload.Size = new System.Drawing.Size(464, 529);
            this.tabPageUpload.TabIndex = 5;
            this.tabPageUpload.Text = "Upload of data";
            this.tabPageUpload.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.nudUploadInterval);
            this.groupBox3.Controls.Add(this.btnSetUploadData);
            this.groupBox3.Controls.Add(this.rbInterval);
            this.groupBox3.Controls.Add(this.rbDay);
            this.groupBox3.Controls.Add(this.rbNever);
            this.groupBox3.Location = new System.Drawing.Point(22, 79);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(419, 130);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Send power usage data to server";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "days";
            // 
            // nudUploadInterval
            // 
            this.nudUploadInterval.Increment = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nudUploadInterval.Location = new System.Drawing.Point(99, 97);
            this.nudUploadInterval.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudUploadInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUploadInterval.Name = "nudUploadInterval";
            this.nudUploadInterval.Size = new System.Drawing.Size(71, 20);
            this.nudUploadInterval.TabIndex = 7;
            this.nudUploadInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSetUploadData
            // 
            this.btnSetUploadData.Location = new System.Drawing.Point(263, 97);
            this.btnSetUploadData.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetUploadData.Name = "btnSetUploadData";
            this.btnSetUploadData.Size = new System.Drawing.Size(152, 22);
            this.btnSetUploadData.TabIndex = 6;
            this.btnSetUploadData.Text = "Save upload choice";
            this.btnSetUploadData.UseVisualStyleBackColor = true;
            this.btnSetUploadData.Click += new System.EventHandler(this.btnSetUploadData_Click);
            // 
            // rbInterval
            // 
            this.rbInterval.AutoSize = true;
            this.rbInterval.Location = new System.Drawing.Point(13, 97);
            this.rbInterval.Name = "rbInterval";
            this.rbInterval.Size = new System.Drawing.Size(80, 17);
            this.rbInterval.TabIndex = 5;
            this.rbInterval.TabStop = true;
            this.rbInterval.Text = "Once every";
            this.rbInterval.UseVisualStyleBackColor = true;
            // 
            // rbDay
            // 
            this.rbDay.AutoSize = true;
            this.rbDay.Location = new System.Drawing.Point(13, 64);
            this.rbDay.Name = "rbDay";
            this.rbDay.Size = new System.Drawing.Size(48, 17);
            this.rbDay.TabIndex = 4;
            this.rbDay.TabStop = true;
            this.rbDay.Text = "Daily";
            this.rbDay.UseVisualStyleBackColor = true;
            // 
            // rbNever
            // 
            this.rbNever.AutoSize = true;
            this.rbNever.Location = new System.Drawing.Point(13, 30);
            this.rbNever.Name = "rbNever";
            this.rbNever.Size = new System.Drawing.Size(54, 17);
            this.rbNever.TabIndex = 3;
            this.rbNever.TabStop = true;
            this.rbNever.Text = "Never";
            this.rbNever.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "XML files|*.xml";
            this.openFileDialog.Title = "Select file location";
            // 
            // FrmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 589);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmConfiguration_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.gbxComputerType.ResumeLayout(false);
            this.grbxShowUSBMessages.ResumeLayout(false);
            this.grbxShowUSBMessages.PerformLayout();
            this.grbxRefresh.ResumeLayout(false);
            this.grbxRefresh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshUserProces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshEnergyScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshProcesses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshHardware)).EndInit();
            this.grbxSetting.ResumeLayout(false);
            this.grbxSetting.PerformLayout();
            this.groupBoxSelectLanguage.ResumeLayout(false);
            this.tabPageFileLocations.ResumeLayout(false);
            this.groupBoxFileLocations.ResumeLayout(false);
            this.groupBoxFileLocations.PerformLayout();
            this.tabPageStartup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageRegistration.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbxUserData.ResumeLayout(false);
            this.grbxUserData.PerformLayout();
            this.tabsheetUpdates.ResumeLayout(false);
            this.gbxUpdate.ResumeLayout(false);
            this.gbxUpdate.PerformLayout();
            this.tabPageUpload.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUploadInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox grbxRefresh;
        private System.Windows.Forms.Label lblRefreshUserProces;
        private System.Windows.Forms.NumericUpDown nudRefreshUserProces;
        private System.Windows.Forms.Label lblRefreshEnergyScheme;
        private System.Windows.Forms.NumericUpDown nudRefreshEnergyScheme;
        private System.Windows.Forms.Label lblRefreshProcesses;
        private System.Windows.Forms.NumericUpDown nudRefreshProcesses;
        private System.Windows.Forms.Label lblRefreshHardware;
        private System.Windows.Forms.NumericUpDown nudRefreshHardware;
        private System.Windows.Forms.Button btnSetRefresh;
        private System.Windows.Forms.GroupBox grbxSetting;
        private System.Windows.Forms.RadioButton rbtnAdvanced;
        private System.Windows.Forms.RadioButton rbtnStandard;
        private System.Windows.Forms.Button btnSetModus;
        private System.Windows.Forms.GroupBox groupBoxSelectLanguage;
        private System.Windows.Forms.Button btnSetSelectedLanguage;
        private System.Windows.Forms.TabPage tabPageFileLocations;
        private System.Windows.Forms.GroupBox groupBoxFileLocations;
        private System.Windows.Forms.TextBox textBoxProcesses;
        private System.Windows.Forms.Label lblProcesses;
        private System.Windows.Forms.Button buttonSetFileLocations;
        private System.Windows.Forms.Button buttonProcess;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button buttonControlCenter;
        private System.Windows.Forms.TextBox textBoxControlCenter;
        private System.Windows.Forms.Label labelControlcenter;
        private System.Windows.Forms.Button buttonOccurance;
        private System.Windows.Forms.TextBox textBoxOccurance;
        private System.Windows.Forms.Label labelOccurance;
        private System.Windows.Forms.Button buttonUSB;
        private System.Windows.Forms.TextBox textBoxUSB;
        private System.Windows.Forms.Label labelUSB;
        private System.Windows.Forms.Button buttonUsages;
        private System.Windows.Forms.TextBox textBoxUsages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageStartup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbxRunMonitor;
        private System.Windows.Forms.CheckedListBox listboxLanguages;
        private System.Windows.Forms.CheckBox cbxESSaver;
        private System.Windows.Forms.TabPage tabPageRegistration;
        private System.Windows.Forms.GroupBox grbxUserData;
        private System.Windows.Forms.TextBox textBoxRegkey;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtOrganisation;
        private System.Windows.Forms.Label lblOrganisation;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Button btnSetUser;
        private System.Windows.Forms.GroupBox grbxShowUSBMessages;
        private System.Windows.Forms.CheckBox cbxShowUSBMessages;
        private System.Windows.Forms.GroupBox gbxComputerType;
        private System.Windows.Forms.TabPage tabsheetUpdates;
        private System.Windows.Forms.GroupBox gbxUpdate;
        private System.Windows.Forms.CheckBox cbxCheckUpdates;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.Button buttonDatabase;
        private System.Windows.Forms.TextBox textBoxDatabase;
        private System.Windows.Forms.ComboBox cbxComputerTypeDescription;
        private System.Windows.Forms.Button btnSetComputerType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbAdministrator;
        private System.Windows.Forms.RadioButton rbManager;
        private System.Windows.Forms.RadioButton rbUser;
        private System.Windows.Forms.Button buttonRetrieveRights;
        private System.Windows.Forms.TabPage tabPageUpload;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSetUploadData;
        private System.Windows.Forms.RadioButton rbInterval;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbNever;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudUploadInterval;
    }
}
