/*
 * Shows a borderless, topmost window where a vertical slider chooses a saving level, and fills in
 * fixed print-option selections and estimated savings texts for that level. The constructor
 * reloads the shared ESSaverSingleton values, builds the controls, reads the language from the
 * registry and loads localized label texts through the static rm. Load and each slider move run
 * SetSaveScheme, which maps the slider value onto one of five steps; moving the slider also sets
 * ValuesChanged. A double-click saves the slider value into the singleton when ValuesChanged is
 * set, fades the window and closes it.
 */
using System;
using ESSaverBase;
using MB.Controls;
using ESSaverProcess;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Net.Mail;
using System.IO;

namespace ESSaverMonitor
{
    /// <summary>
    /// Summary description for FrmPrintCenter.
    /// </summary>
    public class FrmPrintCenter : System.Windows.Forms.Form
    {
        #region Members
        private IContainer components;
        /// <summary>
        /// Written by SetResource, and read by SetUIChanges and by every case of SetSaveScheme.
        /// </summary>
        private static ResourceManager rm;
        private Panel panel3;
        private Label lblCarbonSave;
        private PictureBox pictureBox6;
        private Label lblEstimated;
        private Label lblEuroSave;
        private Label lblCO2;
        private Label lblEuro;
        private Label lblAtCost;
        private PictureBox pictureBox8;
        private Panel panel1;
        private Label lblSaveAmount;
        private Label lblSaveLess;
        private Label lblSaveMore;
        private ColorSlider colorSliderSave;
        /// <summary>
        /// Shared settings object taken from ESSaverSingleton.Instance; it is reloaded in the
        /// constructor, in Load and after each save, and SaveSettings writes the slider value into
        /// its SaveValuesAmount.
        /// </summary>
        private readonly ESSaverSingleton ComputerIniFile;
        private PictureBox pictureBox1;
        private Panel panel2;
        private GroupBox grbxScheme;
        private Button button2;
        private Button button1;
        private GroupBox gbxPaperUsage;
        private GroupBox gbxPrintKind;
        private Label lblPrintSettings;
        private GroupBox gbxKleur;
        private GroupBox gbxWrapPrint;
        private ComboBox cbxPaperUsage;
        private ComboBox cbxPrintKind;
        private ComboBox cbxKleur;
        private ComboBox cbxPrintPapier;
        private Label lblPaperSave;
        private Label lblPaper;
        private PictureBox pictureBox2;
        private GroupBox gbxPaperUse;
        private Label lblTheoreticalPaperUse;
        private Label lblPaperUse;
        /// <summary>
        /// Starts as the Resources folder under the application's startup directory; SetResource
        /// may replace it before building rm, so it is not readonly.
        /// </summary>
        private String strResourcesPath = Application.StartupPath + "/Resources";
        /// <summary>
        /// Language name read once in the constructor; SetCulture does nothing with an empty value.
        /// </summary>
        private readonly string strCulture;
        /// <summary>
        /// Public flag read by SaveSettings; colorSliderSave_ValueChanged sets it and nothing in
        /// this class resets it, so once true every later SaveSettings call on this form writes.
        /// </summary>
        public bool ValuesChanged = false;
        #endregion
        #region Constructor
        /// <summary>
        /// The order matters. InitializeComponent must run before GlobalizeApp, because
        /// SetUIChanges writes to the labels it creates. strCulture must be read before
        /// GlobalizeApp, because SetCulture uses it.
        /// </summary>
        public FrmPrintCenter()
        {                
            ComputerIniFile = ESSaverSingleton.Instance;
            ComputerIniFile.ReloadIniValues();            
            InitializeComponent();
            strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
            GlobalizeApp();
        }


        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESSaverMonitor.FrmPrintCenter));
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbxPaperUse = new System.Windows.Forms.GroupBox();
            this.lblTheoreticalPaperUse = new System.Windows.Forms.Label();
            this.lblPaperUse = new System.Windows.Forms.Label();
            this.lblPaperSave = new System.Windows.Forms.Label();
            this.lblPaper = new System.Windows.Forms.Label();
            this.lblCarbonSave = new System.Windows.Forms.Label();
            this.lblEstimated = new System.Windows.Forms.Label();
            this.lblEuroSave = new System.Windows.Forms.Label();
            this.lblCO2 = new System.Windows.Forms.Label();
            this.lblEuro = new System.Windows.Forms.Label();
            this.lblAtCost = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grbxScheme = new System.Windows.Forms.GroupBox();
            this.gbxPaperUsage = new System.Windows.Forms.GroupBox();
            this.cbxPaperUsage = new System.Windows.Forms.ComboBox();
            this.gbxPrintKind = new System.Windows.Forms.GroupBox();
            this.cbxPrintKind = new System.Windows.Forms.ComboBox();
            this.lblPrintSettings = new System.Windows.Forms.Label();
            this.gbxKleur = new System.Windows.Forms.GroupBox();
            this.cbxKleur = new System.Windows.Forms.ComboBox();
            this.gbxWrapPrint = new System.Windows.Forms.GroupBox();
            this.cbxPrintPapier = new System.Windows.Forms.ComboBox();
            this.lblSaveAmount = new System.Windows.Forms.Label();
            this.lblSaveLess = new System.Windows.Forms.Label();
            this.lblSaveMore = new System.Windows.Forms.Label();
            this.colorSliderSave = new MB.Controls.ColorSlider();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.gbxPaperUse.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbxScheme.SuspendLayout();
            this.gbxPaperUsage.SuspendLayout();
            this.gbxPrintKind.SuspendLayout();
            this.gbxKleur.SuspendLayout();
            this.gbxWrapPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.gbxPaperUse);
            this.panel3.Controls.Add(this.lblPaperUse);
            this.panel3.Controls.Add(this.lblPaperSave);
            this.panel3.Controls.Add(this.lblPaper);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.lblCarbonSave);
            this.panel3.Controls.Add(this.pictureBox6);
            this.panel3.Controls.Add(this.lblEstimated);
            this.panel3.Controls.Add(this.lblEuroSave);
            this.panel3.Controls.Add(this.lblCO2);
            this.panel3.Controls.Add(this.lblEuro);
            this.panel3.Controls.Add(this.lblAtCost);
            this.panel3.Controls.Add(this.pictureBox8);
            this.panel3.Location = new System.Drawing.Point(522, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(209, 334);
            this.panel3.TabIndex = 76;
            this.panel3.DoubleClick += new System.EventHandler(this.FrmPrintCenter_DoubleClick);
            // 
            // gbxPaperUse
            // 
            this.gbxPaperUse.Controls.Add(this.lblTheoreticalPaperUse);
            this.gbxPaperUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxPaperUse.Location = new System.Drawing.Point(17, 258);
            this.gbxPaperUse.Name = "gbxPaperUse";
            this.gbxPaperUse.Size = new System.Drawing.Size(169, 41);
            this.gbxPaperUse.TabIndex = 31;
            this.gbxPaperUse.TabStop = false;
            this.gbxPaperUse.Text = "Theoretical paper use";
            // 
            // lblTheoreticalPaperUse
            // 
            this.lblTheoreticalPaperUse.AutoSize = true;
            this.lblTheoreticalPaperUse.BackColor = System.Drawing.Color.Transparent;
            this.lblTheoreticalPaperUse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTheoreticalPaperUse.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTheoreticalPaperUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTheoreticalPaperUse.Location = new System.Drawing.Point(6, 16);
            this.lblTheoreticalPaperUse.Name = "lblTheoreticalPaperUse";
            this.lblTheoreticalPaperUse.Size = new System.Drawing.Size(19, 15);
            this.lblTheoreticalPaperUse.TabIndex = 31;
            this.lblTheoreticalPaperUse.Text = "---";
            // 
            // lblPaperUse
            // 
            this.lblPaperUse.AutoSize = true;
            this.lblPaperUse.BackColor = System.Drawing.Color.Transparent;
            this.lblPaperUse.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblPaperUse.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPaperUse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPaperUse.Location = new System.Drawing.Point(18, 258);
            this.lblPaperUse.Name = "lblPaperUse";
            this.lblPaperUse.Size = new System.Drawing.Size(0, 14);
            this.lblPaperUse.TabIndex = 29;
            // 
            // lblPaperSave
            // 
            this.lblPaperSave.AutoSize = true;
            this.lblPaperSave.BackColor = System.Drawing.Color.Transparent;
            this.lblPaperSave.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblPaperSave.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPaperSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPaperSave.Location = new System.Drawing.Point(71, 216);
            this.lblPaperSave.Name = "lblPaperSave";
            this.lblPaperSave.Size = new System.Drawing.Size(90, 14);
            this.lblPaperSave.TabIndex = 28;
            this.lblPaperSave.Text = "1500 sheets A4";
            // 
            // lblPaper
            // 
            this.lblPaper.AutoSize = true;
            this.lblPaper.BackColor = System.Drawing.Color.Transparent;
            this.lblPaper.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblPaper.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPaper.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPaper.Location = new System.Drawing.Point(18, 187);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Size = new System.Drawing.Size(39, 14);
            this.lblPaper.TabIndex = 27;
            this.lblPaper.Text = "Paper";
            // 
            // lblCarbonSave
            // 
            this.lblCarbonSave.AutoSize = true;
            this.lblCarbonSave.BackColor = System.Drawing.Color.Transparent;
            this.lblCarbonSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarbonSave.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCarbonSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCarbonSave.Location = new System.Drawing.Point(75, 148);
            this.lblCarbonSave.Name = "lblCarbonSave";
            this.lblCarbonSave.Size = new System.Drawing.Size(72, 18);
            this.lblCarbonSave.TabIndex = 25;
            this.lblCarbonSave.Text = "0 kg CO2";
            this.lblCarbonSave.Click += new System.EventHandler(this.lblCarbonSave_Click);
            // 
            // lblEstimated
            // 
            this.lblEstimated.AutoSize = true;
            this.lblEstimated.BackColor = System.Drawing.Color.Transparent;
            this.lblEstimated.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblEstimated.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEstimated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEstimated.Location = new System.Drawing.Point(3, 2);
            this.lblEstimated.Name = "lblEstimated";
            this.lblEstimated.Size = new System.Drawing.Size(152, 15);
            this.lblEstimated.TabIndex = 24;
            this.lblEstimated.Text = "Estimated annual savings";
            // 
            // lblEuroSave
            // 
            this.lblEuroSave.AutoSize = true;
            this.lblEuroSave.BackColor = System.Drawing.Color.Transparent;
            this.lblEuroSave.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEuroSave.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEuroSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEuroSave.Location = new System.Drawing.Point(75, 59);
            this.lblEuroSave.Name = "lblEuroSave";
            this.lblEuroSave.Size = new System.Drawing.Size(48, 18);
            this.lblEuroSave.TabIndex = 21;
            this.lblEuroSave.Text = "€ 0,00";
            // 
            // lblCO2
            // 
            this.lblCO2.AutoSize = true;
            this.lblCO2.BackColor = System.Drawing.Color.Transparent;
            this.lblCO2.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblCO2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCO2.Location = new System.Drawing.Point(18, 112);
            this.lblCO2.Name = "lblCO2";
            this.lblCO2.Size = new System.Drawing.Size(47, 14);
            this.lblCO2.TabIndex = 18;
            this.lblCO2.Text = "Carbon";
            // 
            // lblEuro
            // 
            this.lblEuro.AutoSize = true;
            this.lblEuro.BackColor = System.Drawing.Color.Transparent;
            this.lblEuro.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblEuro.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEuro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEuro.Location = new System.Drawing.Point(20, 32);
            this.lblEuro.Name = "lblEuro";
            this.lblEuro.Size = new System.Drawing.Size(31, 14);
            this.lblEuro.TabIndex = 15;
            this.lblEuro.Text = "€€€€";
            // 
            // lblAtCost
            // 
            this.lblAtCost.AutoSize = true;
            this.lblAtCost.BackColor = System.Drawing.Color.Transparent;
            this.lblAtCost.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblAtCost.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAtCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAtCost.Location = new System.Drawing.Point(71, 92);
            this.lblAtCost.Name = "lblAtCost";
            this.lblAtCost.Size = new System.Drawing.Size(115, 14);
            this.lblAtCost.TabIndex = 23;
            this.lblAtCost.Text = "at cost of 0,20€/kWh";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblSaveAmount);
            this.panel1.Controls.Add(this.lblSaveLess);
            this.panel1.Controls.Add(this.lblSaveMore);
            this.panel1.Controls.Add(this.colorSliderSave);
            this.panel1.Location = new System.Drawing.Point(9, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 346);
            this.panel1.TabIndex = 78;
            this.panel1.DoubleClick += new System.EventHandler(this.FrmPrintCenter_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.grbxScheme);
            this.panel2.Controls.Add(this.gbxPaperUsage);
            this.panel2.Controls.Add(this.gbxPrintKind);
            this.panel2.Controls.Add(this.lblPrintSettings);
            this.panel2.Controls.Add(this.gbxKleur);
            this.panel2.Controls.Add(this.gbxWrapPrint);
            this.panel2.Location = new System.Drawing.Point(165, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(351, 334);
            this.panel2.TabIndex = 75;
            this.panel2.DoubleClick += new System.EventHandler(this.FrmPrintCenter_DoubleClick);
            // 
            // grbxScheme
            // 
            this.grbxScheme.BackColor = System.Drawing.Color.Transparent;
            this.grbxScheme.Controls.Add(this.button2);
            this.grbxScheme.Controls.Add(this.button1);
            this.grbxScheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbxScheme.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.grbxScheme.Location = new System.Drawing.Point(10, 232);
            this.grbxScheme.Name = "grbxScheme";
            this.grbxScheme.Size = new System.Drawing.Size(172, 52);
            this.grbxScheme.TabIndex = 82;
            this.grbxScheme.TabStop = false;
            this.grbxScheme.Text = "Load or Save scheme";
            // 
            // gbxPaperUsage
            // 
            this.gbxPaperUsage.BackColor = System.Drawing.Color.Transparent;
            this.gbxPaperUsage.Controls.Add(this.cbxPaperUsage);
            this.gbxPaperUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxPaperUsage.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxPaperUsage.Location = new System.Drawing.Point(8, 129);
            this.gbxPaperUsage.Name = "gbxPaperUsage";
            this.gbxPaperUsage.Size = new System.Drawing.Size(333, 48);
            this.gbxPaperUsage.TabIndex = 79;
            this.gbxPaperUsage.TabStop = false;
            this.gbxPaperUsage.Text = "Papierverbruik";
            // 
            // cbxPaperUsage
            // 
            this.cbxPaperUsage.Enabled = false;
            this.cbxPaperUsage.FormattingEnabled = true;
            this.cbxPaperUsage.Items.AddRange(new object[] {
            "Niets veranderen aan document",
            "Whitepages verwijderen",
            "Vraag opgave printpagina\'s"});
            this.cbxPaperUsage.Location = new System.Drawing.Point(11, 15);
            this.cbxPaperUsage.Name = "cbxPaperUsage";
            this.cbxPaperUsage.Size = new System.Drawing.Size(311, 21);
            this.cbxPaperUsage.TabIndex = 1;
            // 
            // gbxPrintKind
            // 
            this.gbxPrintKind.BackColor = System.Drawing.Color.Transparent;
            this.gbxPrintKind.Controls.Add(this.cbxPrintKind);
            this.gbxPrintKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxPrintKind.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxPrintKind.Location = new System.Drawing.Point(8, 183);
            this.gbxPrintKind.Name = "gbxPrintKind";
            this.gbxPrintKind.Size = new System.Drawing.Size(333, 43);
            this.gbxPrintKind.TabIndex = 77;
            this.gbxPrintKind.TabStop = false;
            this.gbxPrintKind.Text = "Print vorm";
            // 
            // cbxPrintKind
            // 
            this.cbxPrintKind.Enabled = false;
            this.cbxPrintKind.FormattingEnabled = true;
            this.cbxPrintKind.Items.AddRange(new object[] {
            "Document naar printer",
            "PDF verzenden"});
            this.cbxPrintKind.Location = new System.Drawing.Point(11, 15);
            this.cbxPrintKind.Name = "cbxPrintKind";
            this.cbxPrintKind.Size = new System.Drawing.Size(311, 21);
            this.cbxPrintKind.TabIndex = 1;
            // 
            // lblPrintSettings
            // 
            this.lblPrintSettings.AutoSize = true;
            this.lblPrintSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintSettings.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.lblPrintSettings.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPrintSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrintSettings.Location = new System.Drawing.Point(6, 7);
            this.lblPrintSettings.Name = "lblPrintSettings";
            this.lblPrintSettings.Size = new System.Drawing.Size(126, 21);
            this.lblPrintSettings.TabIndex = 78;
            this.lblPrintSettings.Text = "Print settings";
            // 
            // gbxKleur
            // 
            this.gbxKleur.BackColor = System.Drawing.Color.Transparent;
            this.gbxKleur.Controls.Add(this.cbxKleur);
            this.gbxKleur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxKleur.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxKleur.Location = new System.Drawing.Point(8, 81);
            this.gbxKleur.Name = "gbxKleur";
            this.gbxKleur.Size = new System.Drawing.Size(333, 42);
            this.gbxKleur.TabIndex = 76;
            this.gbxKleur.TabStop = false;
            this.gbxKleur.Text = "Kleur";
            // 
            // cbxKleur
            // 
            this.cbxKleur.Enabled = false;
            this.cbxKleur.FormattingEnabled = true;
            this.cbxKleur.Items.AddRange(new object[] {
            "Hoge kleurkwaliteit",
            "Normale kleurkwaliteit",
            "Zwart-wit",
            "Zwart-wit / Draft",
            "Draft"});
            this.cbxKleur.Location = new System.Drawing.Point(11, 15);
            this.cbxKleur.Name = "cbxKleur";
            this.cbxKleur.Size = new System.Drawing.Size(311, 21);
            this.cbxKleur.TabIndex = 1;
            this.cbxKleur.SelectedIndexChanged += new System.EventHandler(this.cbxKleur_SelectedIndexChanged);
            // 
            // gbxWrapPrint
            // 
            this.gbxWrapPrint.BackColor = System.Drawing.Color.Transparent;
            this.gbxWrapPrint.Controls.Add(this.cbxPrintPapier);
            this.gbxWrapPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxWrapPrint.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.gbxWrapPrint.Location = new System.Drawing.Point(8, 34);
            this.gbxWrapPrint.Name = "gbxWrapPrint";
            this.gbxWrapPrint.Size = new System.Drawing.Size(333, 43);
            this.gbxWrapPrint.TabIndex = 74;
            this.gbxWrapPrint.TabStop = false;
            this.gbxWrapPrint.Text = "Print papier";
            // 
            // cbxPrintPapier
            // 
            this.cbxPrintPapier.Enabled = false;
            this.cbxPrintPapier.FormattingEnabled = true;
            this.cbxPrintPapier.Items.AddRange(new object[] {
            "Duplex",
            "Enkele pagina",
            "Twee pagina\'s per vel / Duplex"});
            this.cbxPrintPapier.Location = new System.Drawing.Point(11, 15);
            this.cbxPrintPapier.Name = "cbxPrintPapier";
            this.cbxPrintPapier.Size = new System.Drawing.Size(311, 21);
            this.cbxPrintPapier.TabIndex = 1;
            // 
            // lblSaveAmount
            // 
            this.lblSaveAmount.AutoSize = true;
            this.lblSaveAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveAmount.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveAmount.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSaveAmount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSaveAmount.Location = new System.Drawing.Point(72, 148);
            this.lblSaveAmount.Name = "lblSaveAmount";
            this.lblSaveAmount.Size = new System.Drawing.Size(23, 16);
            this.lblSaveAmount.TabIndex = 13;
            this.lblSaveAmount.Text = "---";
            // 
            // lblSaveLess
            // 
            this.lblSaveLess.AutoSize = true;
            this.lblSaveLess.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveLess.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveLess.ForeColor = System.Drawing.Color.Red;
            this.lblSaveLess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSaveLess.Location = new System.Drawing.Point(10, 291);
            this.lblSaveLess.Name = "lblSaveLess";
            this.lblSaveLess.Size = new System.Drawing.Size(97, 22);
            this.lblSaveLess.TabIndex = 12;
            this.lblSaveLess.Text = "Save less";
            this.lblSaveLess.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSaveMore
            // 
            this.lblSaveMore.AutoSize = true;
            this.lblSaveMore.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveMore.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblSaveMore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSaveMore.Location = new System.Drawing.Point(10, 0);
            this.lblSaveMore.Name = "lblSaveMore";
            this.lblSaveMore.Size = new System.Drawing.Size(105, 22);
            this.lblSaveMore.TabIndex = 11;
            this.lblSaveMore.Text = "Save more";
            // 
            // colorSliderSave
            // 
            this.colorSliderSave.BackColor = System.Drawing.Color.Transparent;
            this.colorSliderSave.BarInnerColor = System.Drawing.Color.PaleVioletRed;
            this.colorSliderSave.BarOuterColor = System.Drawing.Color.Crimson;
            this.colorSliderSave.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderSave.ElapsedInnerColor = System.Drawing.Color.LimeGreen;
            this.colorSliderSave.ElapsedOuterColor = System.Drawing.Color.GreenYellow;
            this.colorSliderSave.LargeChange = ((uint)(5u));
            this.colorSliderSave.Location = new System.Drawing.Point(24, 25);
            this.colorSliderSave.Maximum = 10;
            this.colorSliderSave.Name = "colorSliderSave";
            this.colorSliderSave.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.colorSliderSave.Size = new System.Drawing.Size(42, 263);
            this.colorSliderSave.SmallChange = ((uint)(1u));
            this.colorSliderSave.TabIndex = 0;
            this.colorSliderSave.Text = "colorSlider1";
            this.colorSliderSave.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSliderSave.ThumbSize = 30;
            this.colorSliderSave.Value = 5;
            this.colorSliderSave.DoubleClick += new System.EventHandler(this.FrmPrintCenter_DoubleClick);
            this.colorSliderSave.ValueChanged += new System.EventHandler(this.colorSliderSave_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::ESSaverMonitor.Properties.Resources.ESSAVERPRINTCENTER;
            this.pictureBox1.Location = new System.Drawing.Point(107, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(638, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(17, 202);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox6.Location = new System.Drawing.Point(17, 49);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(48, 50);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 16;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox8.Location = new System.Drawing.Point(17, 129);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(48, 48);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 19;
            this.pictureBox8.TabStop = false;
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Image = global::ESSaverMonitor.Properties.Resources.save_icon;
            this.button2.Location = new System.Drawing.Point(86, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(38, 36);
            this.button2.TabIndex = 80;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Image = global::ESSaverMonitor.Properties.Resources.open_icon1;
            this.button1.Location = new System.Drawing.Point(44, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 36);
            this.button1.TabIndex = 79;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // FrmPrintCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(757, 394);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintCenter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmPrintCenter";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmPrintCenter_Load);
            this.DoubleClick += new System.EventHandler(this.FrmPrintCenter_DoubleClick);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbxPaperUse.ResumeLayout(false);
            this.gbxPaperUse.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbxScheme.ResumeLayout(false);
            this.gbxPaperUsage.ResumeLayout(false);
            this.gbxPrintKind.ResumeLayout(false);
            this.gbxKleur.ResumeLayout(false);
            this.gbxWrapPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// rm is static, so every instance shares it and the last constructed form sets it. It is
        /// null until a form has been constructed.
        /// </summary>
        public static ResourceManager RM
        {
            get
            {
                return rm;
            }
        }
        #region Private voids

        /// <summary>
        /// Changes the cultures of the thread that constructs the form, so they stay in force after
        /// the form closes and affect number and date formatting on that thread as well as string
        /// lookup.
        /// </summary>
        private void SetCulture()
        {
            // An empty value leaves the thread's cultures as they were, so rm then resolves
            // strings for whatever culture the thread already had.
            if (strCulture != String.Empty)
            {
                // The CultureInfo constructor throws for a culture name it does not know. The
                // registry value is passed on unchecked.
                CultureInfo objPresentCultureInfo = new CultureInfo(strCulture);
                // Setting the thread's UI culture makes rm.GetString pick the satellite file for
                // this language.
                Thread.CurrentThread.CurrentCulture = objPresentCultureInfo;
                Thread.CurrentThread.CurrentUICulture = objPresentCultureInfo;
            }
        }

        /// <summary>
        /// Picks the resource directory and builds rm from it; it must run before any rm.GetString
        /// call, since rm is null until the first form gets here.
        /// </summary>
        private void SetResource()
        {
            // Only the en-US file decides which directory is used; files for other cultures are
            // not checked.
            if (!File.Exists(strResourcesPath + "\\resource.en-US.resources"))
            {
                  // When the startup-relative folder lacks the en-US file, a fixed absolute
                  // directory is used instead, and it is not checked.
                  strResourcesPath = "F:\\AllaTro\\ESSaver\\Release\\Resources";
            }
            // CreateFileBasedResourceManager reads "resource.<culture>.resources" files from this
            // directory and falls back to "resource.resources".
            rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
        }

        /// <summary>
        /// Culture comes first so lookups use it, then rm is built, then the labels that read rm
        /// are filled.
        /// </summary>
        private void GlobalizeApp()
        {
            SetCulture();
            SetResource();
            SetUIChanges();
        }

        /// <summary>
        /// Looks each text up by key in rm; ResourceManager.GetString returns null for an absent
        /// key, and a null Label text shows as empty. Only these texts are localized; SetSaveScheme
        /// fills the savings labels with fixed strings.
        /// </summary>
        private void SetUIChanges()
        {
            // The form has no border and is not shown in the taskbar, so this caption does not
            // appear on the window itself.
            Text = rm.GetString("0116");
            lblSaveLess.Text = rm.GetString("0118");
            lblSaveMore.Text = rm.GetString("0119");          
            lblEstimated.Text = rm.GetString("0129");
            lblEuro.Text = rm.GetString("0130");
            lblCO2.Text = rm.GetString("0132");
            lblAtCost.Text = rm.GetString("0133");
        }

        /// <summary>
        /// Colours set here override the designer colours after the first SetSaveScheme call.
        /// </summary>
        private void FrmPrintCenter_Load(object sender, EventArgs e)
        {
            // Reloads the singleton again at load time; SetSaveScheme then applies the slider's
            // current value, the designer value 5 on a new form, which gives step 3: paper index
            // 1, colour index 2, print kind 1, paper usage 2.
            ComputerIniFile.ReloadIniValues();
            CalculateSavings();
            SetSaveScheme();
            // Parsed from HTML hex notation; these replace the designer colours of the group
            // boxes, the labels and the slider bar set below.
            Color colText = ColorTranslator.FromHtml("#444349");
            Color colGroepsbox = ColorTranslator.FromHtml("#0d8a2e");
            Color colSlider = ColorTranslator.FromHtml("#acadb1");
            gbxWrapPrint.ForeColor = colGroepsbox;
            gbxPrintKind.ForeColor = colGroepsbox;
            gbxKleur.ForeColor = colGroepsbox;
            gbxPaperUsage.ForeColor = colGroepsbox;
            grbxScheme.ForeColor = colGroepsbox;
            gbxPaperUse.ForeColor = colGroepsbox;


            lblPaper.ForeColor = colText;
            lblPaperSave.ForeColor = colText;
            lblEstimated.ForeColor = colText;
            lblEuro.ForeColor = colText;
            lblSaveAmount.ForeColor = colText;
            lblEuroSave.ForeColor = colText;
            lblPrintSettings.ForeColor = colText;
            lblAtCost.ForeColor = colText;
            lblCarbonSave.ForeColor = colText;
            lblCO2.ForeColor = colText;
            lblTheoreticalPaperUse.ForeColor = colText;
            
            // The slider's ElapsedInnerColor is not changed here and keeps its designer value.
            colorSliderSave.BarInnerColor = colSlider;
            colorSliderSave.BarOuterColor = colText;
            colorSliderSave.ElapsedOuterColor = colGroepsbox;
        }

        private void CalculateSavings()
        {
            
        }

        /// <summary>
        /// Slider values map in pairs onto five steps: 1-2, 3-4, 5-6, 7-8, 9-10. Any value outside
        /// 1..10 matches no case and leaves the combo boxes and labels as they were. Each
        /// SelectedIndex must stay below its designer item count (cbxPrintPapier 3, cbxKleur 5,
        /// cbxPrintKind 2, cbxPaperUsage 3), or setting it throws.
        /// </summary>
        private void SetSaveScheme()
        {
            // For example, value 8 falls into case 7/8: paper index 2, colour index 3, print kind
            // 1, paper usage 2, labelled Stap 4 with € 165,00.
            switch (colorSliderSave.Value)
            {
                        case 1:
                        case 2:
                        cbxPrintPapier.SelectedIndex = 0;
                        // Setting SelectedIndex in code works even though the combo boxes are
                        // disabled, and it raises SelectedIndexChanged; for cbxKleur that runs
                        // cbxKleur_SelectedIndexChanged.
                        cbxKleur.SelectedIndex = 1;
                        cbxPrintKind.SelectedIndex = 0;
                        cbxPaperUsage.SelectedIndex = 1;
                        
                        // Every step shows the same theoretical use; only the savings labels
                        // change between steps.
                        lblTheoreticalPaperUse.Text = "12000 sheets/yr";
                        lblSaveAmount.Text = "Stap 1";
                        lblCarbonSave.Text = "6,1 kg CO2";
                        lblPaperSave.Text = "1000 sheets/yr";
                        lblEuroSave.Text = "€ 30,00";
                        // Reads the same key SetUIChanges used, so the cost label stays localized
                        // after each step change.
                        lblAtCost.Text = rm.GetString("0133");
                        break;
                        // Steps 1 and 2 likewise select identical print options; they differ only
                        // in the figures shown.
                        case 3:
                        case 4:
                        cbxPrintPapier.SelectedIndex = 0;
                        cbxKleur.SelectedIndex = 1;
                        cbxPrintKind.SelectedIndex = 0;
                        cbxPaperUsage.SelectedIndex = 1;

                        lblTheoreticalPaperUse.Text = "12000 sheets/yr";
                        lblSaveAmount.Text = "Stap 2";
                        lblCarbonSave.Text = "15,25 kg CO2";
                        lblPaperSave.Text = "2,500 sheets/yr";
                        lblEuroSave.Text = "€ 62,50";
                        lblAtCost.Text = rm.GetString("0133");
                        break;
                        // Step 3 is the first to set print kind to index 1 and paper usage to
                        // index 2; steps 4 and 5 keep those two and move paper and colour to
                        // indices 2 and 3.
                        case 5:
                        case 6:
                        cbxPrintPapier.SelectedIndex = 1;
                        cbxKleur.SelectedIndex = 2;
                        cbxPrintKind.SelectedIndex = 1;
                        cbxPaperUsage.SelectedIndex = 2;

                        lblTheoreticalPaperUse.Text = "12000 sheets/yr";
                        lblSaveAmount.Text = "Stap 3";
                        lblCarbonSave.Text = "48,8 kg CO2";
                        lblPaperSave.Text = "4,000 sheets/yr";
                        lblEuroSave.Text = "€ 120,00";
                        lblAtCost.Text = rm.GetString("0133");
                        break;
                        case 7:
                        case 8:
                        // Steps 4 and 5 pick the same print options; only the shown savings
                        // differ.
                        cbxPrintPapier.SelectedIndex = 2;
                        cbxKleur.SelectedIndex = 3;
                        cbxPrintKind.SelectedIndex = 1;
                        cbxPaperUsage.SelectedIndex = 2;

                        lblTheoreticalPaperUse.Text = "12000 sheets/yr";
                        lblSaveAmount.Text = "Stap 4";
                        lblCarbonSave.Text = "67,10 kg CO2";
                        lblPaperSave.Text = "5,500 sheets/yr";
                        lblEuroSave.Text = "€ 165,00";
                        lblAtCost.Text = rm.GetString("0133");
                        break;
                        case 9:
                        case 10:
                        cbxPrintPapier.SelectedIndex = 2;
                        cbxKleur.SelectedIndex = 3;
                        cbxPrintKind.SelectedIndex = 1;
                        cbxPaperUsage.SelectedIndex = 2;

                        lblTheoreticalPaperUse.Text = "12000 sheets/yr";
                        lblSaveAmount.Text = "Stap 5";
                        lblCarbonSave.Text = "97,6 kg CO2";
                        lblPaperSave.Text = "8000 sheets/yr";
                        lblEuroSave.Text = "€ 240,00";
                        lblAtCost.Text = rm.GetString("0133");
                        break;
            }
        }

        /// <summary>
        /// Writes only after the slider has moved since the form opened. Reloading afterwards keeps
        /// the singleton's other values in step with the stored file.
        /// </summary>
        public void SaveSettings()
        {
            if (ValuesChanged)
            {
                // Stores the raw slider value, not the step number: a value of 8 is written as 8
                // although the form shows Stap 4.
                ComputerIniFile.SaveValuesAmount = colorSliderSave.Value;
                ComputerIniFile.ReloadIniValues();
            }
        }
        /// <summary>
        /// Wired to the form, panel1, panel2, panel3 and the slider, so a double-click on any of
        /// these saves and closes.
        /// </summary>
        private void FrmPrintCenter_DoubleClick(object sender, EventArgs e)
        {
            // Set on this form only; the sleeps below keep the UI thread busy, so the wait cursor
            // stays for the whole fade.
            Cursor = Cursors.WaitCursor;
            // Saving comes first, so the chosen level is stored before the form closes.
            SaveSettings();
            #region opacity
            // The fade blocks the UI thread for 8 × 100 ms = 800 ms. The form closes at 20%
            // opacity and never reaches zero.
            Opacity = 0.9;
            Thread.Sleep(100);
            Opacity = 0.8;
            Thread.Sleep(100);
            Opacity = 0.7;
            Thread.Sleep(100);
            Opacity = 0.6;
            Thread.Sleep(100);
            Opacity = 0.5;
            Thread.Sleep(100);
            Opacity = 0.4;
            Thread.Sleep(100);
            Opacity = 0.3;
            Thread.Sleep(100);
            Opacity = 0.2;
            Thread.Sleep(100);
            #endregion
            Cursor = Cursors.Default;
            // ValuesChanged is an instance field, so a newly constructed form starts again with it
            // false.
            Close();
        }

        #endregion

        private void cbxKleur_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for each ValueChanged event from the slider, so the labels and combo boxes follow
        /// it at once; a move within a pair, such as 5 to 6, shows the same step 3 again.
        /// </summary>
        private void colorSliderSave_ValueChanged(object sender, EventArgs e)
        {
            // Any move, even back to the start value, counts as a change for SaveSettings.
            ValuesChanged = true;
            CalculateSavings();
            SetSaveScheme();
            // Inverts the slider position, e.g. value 7 → 3 and value 10 → 0. It stays within
            // 0..10, so Convert.ToByte cannot overflow.
            int redValue = Math.Abs(colorSliderSave.Value - 10);
            byte redhexValue = Convert.ToByte(redValue);
        }

        private void lblCarbonSave_Click(object sender, EventArgs e)
        {

        }
    }
}
