/*
 * Shows a power-savings summary in a Windows Forms user control. Load sets the thread culture from
 * the registry, loads file-based string resources into the static rm, and clamps the shared
 * singleton's save level into its min–max range. From construction, a one-second UI timer feeds
 * CPU load to its gauge while the control is visible, reloads the singleton's INI values and
 * records CPU wattage in CPUWatt. ReCalculateValues is called from outside: it parses nine stored
 * totals, converts each kWh category to carbon and cost through ESSaverFunctions, and rewrites
 * every label and gauge. It reads rm and essaversingleton, so Load must have run first, or a
 * NullReferenceException follows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ErrorLogger;
using ESSaverBase;
using ESSaverInfo;
using Timer = System.Windows.Forms.Timer;

namespace ESSaver
{
    /// <summary>
    /// Summary panel showing saved time, kWh, CO2 and cost per category, live wattage, the CPU load
    /// and save-level gauges, and running totals.
    /// </summary>
    public class frmSaveSummary : UserControl
    {
        /// <summary>
        /// Owns timerCPU, because the timer is built with this container in InitializeComponent.
        /// </summary>
        private IContainer components;
        private Syncfusion.Windows.Forms.Tools.GradientPanelExt gradientPanelExt2;
        private Label lblTitle;
        private Label lblShareOrgRemark;
        private Label lblSaveTotalEuro;
        private Label lblSaveTotalKWH;
        private Label lblSaveTotalCarbon;
        private Label lblSaveTotalCPU;
        private Label lblTotalSavings;
        private Label lblGram;
        private Label lblStandbyKillEuro;
        private Label lblStandbyKillKwh;
        private Label lblStandbyKillCarbon;
        private Label lblStandbyKillTime;
        private Label lblSwitchedOffHardwareEuro;
        private Label lblSwitchedOffHardwareKwh;
        private Label lblSwitchedOffHardwareCO2;
        private Label lblSwichedOffEuro;
        private Label lblSwichedOffKwh;
        private Label lblSwichedOffCarbon;
        private Label lblSwichedOffProcessesTime;
        private Label lblShare;
        private Label lblSwitchedoffprocesses;
        private Label lblCosts;
        private Label lblKiloWattHour;
        private Label lblCO2;
        private Label lblSwitchedOffHardware;
        private Label lblSwitchedOffUser;
        private Label lblProcessorTime;
        private GroupBox groupBoxActual;
        private Label lblActualWatt;
        private Label lblActualEuro;
        private Label lblActualCarbon;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private Label lblSeconds;
        private Label lblkiloWatt;
        private Label lblEuro;
        private GroupBox groupBoxTotals;
        private Label lblTotalEuro;
        private Label lblTotalCarbon;
        private Label lblTotalWatt;
        private Label lblLastUpdate;
        /// <summary>
        /// Shows ActualWatt in watts. Its 0–150 range from the designer only ever widens in
        /// ReCalculateValues.
        /// </summary>
        private AquaControls.AquaGauge aquaGaugeKWH;
        private GroupBox groupBoxSetting;
        /// <summary>
        /// Shows the singleton's SaveValuesAmount. Load replaces its designer range with the
        /// singleton's MinSaveValue and MaxSaveValue.
        /// </summary>
        private AquaControls.AquaGauge aquaGaugeSaveAmount;
        private GroupBox gbxCPUU;
        /// <summary>
        /// Shows the CPU percentage from each visible timer tick, on a 0–100 scale.
        /// </summary>
        private AquaControls.AquaGauge aquaGaugeCPU;
        private Timer timerCPU;
        private Label lblMonitorTime;

        /// <summary>
        /// Field 7 of the stored totals (arr[6]), in watts.
        /// </summary>
        private double ActualWatt;
        /// <summary>
        /// Written by the timer and read by ReCalculateValues. Both run on the UI thread, so there
        /// is no overlap between them.
        /// </summary>
        private double CPUWatt;
        private double CarbonSwichedOffHardware;
        private double CarbonSwichedOffProcesseds;
        private double CarbonUnusedProcesses;
        /// <summary>
        /// Read once at construction with en-US as the default, and read again in Load.
        /// ReCalculateValues sets the thread cultures from it on every call.
        /// </summary>
        private string strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
        /// <summary>
        /// Joined with '/' here and with '\\' in SetResource. Windows file paths accept both
        /// separators.
        /// </summary>
        private string strResourcesPath = Application.StartupPath + "/Resources";
        private CPUActivity cpuActivity;

        /// <summary>
        /// Assigned once in the constructor and shared by every conversion in ReCalculateValues.
        /// </summary>
        private readonly ESSaverFunctions essaverFunctions;
        /// <summary>
        /// Null until Load runs or a visible timer tick fetches it.
        /// </summary>
        private ESSaverSingleton essaversingleton;
        private double EuroSwichedOffHardware;
        private double EuroSwichedOffProcesseds;
        private double EuroUnusedProcesses;
        private double KwHSwitchedOffHardware;
        private double KwHSwitchedOffProcesses;
        private double KwhUnusedProcesses;
        private long MonitorTime;
        /// <summary>
        /// rm is static and shared by every instance, and each Load replaces it. It stays null
        /// until the first instance loads outside the designer.
        /// </summary>
        private static ResourceManager rm;
        /// <summary>
        /// Field 6 of the stored totals. It is shown raw, followed by resource text 0044.
        /// </summary>
        private double Share;
        private double SwitchedOffProcessTime;
        /// <summary>
        /// Field 8 of the stored totals. ReCalculateValues overwrites it on every call before
        /// adding the current usage.
        /// </summary>
        private double TotalKwH;
        private double UserSwichedOffTime;

        /// <summary>
        /// The timer starts ticking here, before Load has run.
        /// </summary>
        public frmSaveSummary()
        {
            // Must come first, because it creates timerCPU and every control that the later steps
            // use.
            InitializeComponent();
            // Both singletons are fetched once here. The tick handler fetches cpuActivity again
            // only if it is null.
            essaverFunctions = ESSaverFunctions.Instance;
            cpuActivity = CPUActivity.Instance;
            timerCPU.Start();
        }

        /// <summary>
        /// components owns timerCPU, so disposing it here also stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Every label, gauge and group box goes onto gradientPanelExt2,
        /// which is the only control added directly to this one. Layout is suspended while
        /// properties are set and resumed at the end. ApplyResources takes sizes, positions and
        /// texts from the resources embedded for this type.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(frmSaveSummary));
            gradientPanelExt2 = new Syncfusion.Windows.Forms.Tools.GradientPanelExt();
            gbxCPUU = new GroupBox();
            aquaGaugeCPU = new AquaControls.AquaGauge();
            groupBoxSetting = new GroupBox();
            aquaGaugeSaveAmount = new AquaControls.AquaGauge();
            lblLastUpdate = new Label();
            groupBoxTotals = new GroupBox();
            lblMonitorTime = new Label();
            lblTotalEuro = new Label();
            lblTotalCarbon = new Label();
            lblTotalWatt = new Label();
            lblSeconds = new Label();
            lblkiloWatt = new Label();
            lblEuro = new Label();
            groupBox3 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBoxActual = new GroupBox();
            aquaGaugeKWH = new AquaControls.AquaGauge();
            lblActualEuro = new Label();
            lblActualCarbon = new Label();
            lblActualWatt = new Label();
            lblTitle = new Label();
            lblShareOrgRemark = new Label();
            lblSaveTotalEuro = new Label();
            lblSaveTotalKWH = new Label();
            lblSaveTotalCarbon = new Label();
            lblSaveTotalCPU = new Label();
            lblTotalSavings = new Label();
            lblGram = new Label();
            lblStandbyKillEuro = new Label();
            lblStandbyKillKwh = new Label();
            lblStandbyKillCarbon = new Label();
            lblStandbyKillTime = new Label();
            lblSwitchedOffHardwareEuro = new Label();
            lblSwitchedOffHardwareKwh = new Label();
            lblSwitchedOffHardwareCO2 = new Label();
            lblSwichedOffEuro = new Label();
            lblSwichedOffKwh = new Label();
            lblSwichedOffCarbon = new Label();
            lblSwichedOffProcessesTime = new Label();
            lblShare = new Label();
            lblSwitchedoffprocesses = new Label();
            lblCosts = new Label();
            lblKiloWattHour = new Label();
            lblCO2 = new Label();
            lblSwitchedOffHardware = new Label();
            lblSwitchedOffUser = new Label();
            lblProcessorTime = new Label();
            timerCPU = new Timer(components);
            ((ISupportInitialize) gradientPanelExt2).BeginInit();
            gradientPanelExt2.SuspendLayout();
            gbxCPUU.SuspendLayout();
            groupBoxSetting.SuspendLayout();
            groupBoxTotals.SuspendLayout();
            groupBoxActual.SuspendLayout();
            SuspendLayout();
            //
            // gradientPanelExt2
            //
            gradientPanelExt2.BackColor = Color.Transparent;
            gradientPanelExt2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(
                Syncfusion.Drawing.GradientStyle.BackwardDiagonal, SystemColors.Window, Color.White);
            gradientPanelExt2.BorderStyle = BorderStyle.None;
            gradientPanelExt2.Controls.Add(gbxCPUU);
            gradientPanelExt2.Controls.Add(groupBoxSetting);
            gradientPanelExt2.Controls.Add(lblLastUpdate);
            gradientPanelExt2.Controls.Add(groupBoxTotals);
            gradientPanelExt2.Controls.Add(lblSeconds);
            gradientPanelExt2.Controls.Add(lblkiloWatt);
            gradientPanelExt2.Controls.Add(lblEuro);
            gradientPanelExt2.Controls.Add(groupBox3);
            gradientPanelExt2.Controls.Add(groupBox2);
            gradientPanelExt2.Controls.Add(groupBoxActual);
            gradientPanelExt2.Controls.Add(lblTitle);
            gradientPanelExt2.Controls.Add(lblShareOrgRemark);
            gradientPanelExt2.Controls.Add(lblSaveTotalEuro);
            gradientPanelExt2.Controls.Add(lblSaveTotalKWH);
            gradientPanelExt2.Controls.Add(lblSaveTotalCarbon);
            gradientPanelExt2.Controls.Add(lblSaveTotalCPU);
            gradientPanelExt2.Controls.Add(lblTotalSavings);
            gradientPanelExt2.Controls.Add(lblGram);
            gradientPanelExt2.Controls.Add(lblStandbyKillEuro);
            gradientPanelExt2.Controls.Add(lblStandbyKillKwh);
            gradientPanelExt2.Controls.Add(lblStandbyKillCarbon);
            gradientPanelExt2.Controls.Add(lblStandbyKillTime);
            gradientPanelExt2.Controls.Add(lblSwitchedOffHardwareEuro);
            gradientPanelExt2.Controls.Add(lblSwitchedOffHardwareKwh);
            gradientPanelExt2.Controls.Add(lblSwitchedOffHardwareCO2);
            gradientPanelExt2.Controls.Add(lblSwichedOffEuro);
            gradientPanelExt2.Controls.Add(lblSwichedOffKwh);
            gradientPanelExt2.Controls.Add(lblSwichedOffCarbon);
            gradientPanelExt2.Controls.Add(lblSwichedOffProcessesTime);
            gradientPanelExt2.Controls.Add(lblShare);
            gradientPanelExt2.Controls.Add(lblSwitchedoffprocesses);
            gradientPanelExt2.Controls.Add(lblCosts);
            gradientPanelExt2.Controls.Add(lblKiloWattHour);
            gradientPanelExt2.Controls.Add(lblCO2);
            gradientPanelExt2.Controls.Add(lblSwitchedOffHardware);
            gradientPanelExt2.Controls.Add(lblSwitchedOffUser);
            gradientPanelExt2.Controls.Add(lblProcessorTime);
            gradientPanelExt2.CornerRadius = 10;
            resources.ApplyResources(gradientPanelExt2, "gradientPanelExt2");
            gradientPanelExt2.Name = "gradientPanelExt2";
            //
            // gbxCPUU
            //
            gbxCPUU.Controls.Add(aquaGaugeCPU);
            resources.ApplyResources(gbxCPUU, "gbxCPUU");
            gbxCPUU.Name = "gbxCPUU";
            gbxCPUU.TabStop = false;
            //
            // aquaGaugeCPU
            //
            aquaGaugeCPU.BackColor = Color.Transparent;
            aquaGaugeCPU.DialColor = Color.Gainsboro;
            aquaGaugeCPU.DialText = "CPU %";
            aquaGaugeCPU.Glossiness = 1f;
            resources.ApplyResources(aquaGaugeCPU, "aquaGaugeCPU");
            aquaGaugeCPU.MaxValue = 100f;
            aquaGaugeCPU.MinValue = 0f;
            aquaGaugeCPU.Name = "aquaGaugeCPU";
            aquaGaugeCPU.NoOfDivisions = 5;
            aquaGaugeCPU.NoOfSubDivisions = 10;
            aquaGaugeCPU.RecommendedValue = 1f;
            aquaGaugeCPU.ThresholdPercent = 99f;
            aquaGaugeCPU.Value = 0f;
            //
            // groupBoxSetting
            //
            groupBoxSetting.Controls.Add(aquaGaugeSaveAmount);
            resources.ApplyResources(groupBoxSetting, "groupBoxSetting");
            groupBoxSetting.Name = "groupBoxSetting";
            groupBoxSetting.TabStop = false;
            //
            // aquaGaugeSaveAmount
            //
            aquaGaugeSaveAmount.BackColor = Color.Transparent;
            resources.ApplyResources(aquaGaugeSaveAmount, "aquaGaugeSaveAmount");
            aquaGaugeSaveAmount.DialColor = Color.Ivory;
            aquaGaugeSaveAmount.DialText = "Save %";
            aquaGaugeSaveAmount.Glossiness = 11.36364f;
            aquaGaugeSaveAmount.MaxValue = 100f;
            aquaGaugeSaveAmount.MinValue = 0f;
            aquaGaugeSaveAmount.Name = "aquaGaugeSaveAmount";
            aquaGaugeSaveAmount.NoOfDivisions = 5;
            aquaGaugeSaveAmount.NoOfSubDivisions = 10;
            aquaGaugeSaveAmount.RecommendedValue = 99f;
            aquaGaugeSaveAmount.ThresholdPercent = 99f;
            aquaGaugeSaveAmount.Value = 0f;
            //
            // lblLastUpdate
            //
            resources.ApplyResources(lblLastUpdate, "lblLastUpdate");
            lblLastUpdate.ForeColor = Color.DodgerBlue;
            lblLastUpdate.Name = "lblLastUpdate";
            //
            // groupBoxTotals
            //
            groupBoxTotals.Controls.Add(lblMonitorTime);
            groupBoxTotals.Controls.Add(lblTotalEuro);
            groupBoxTotals.Controls.Add(lblTotalCarbon);
            groupBoxTotals.Controls.Add(lblTotalWatt);
            resources.ApplyResources(groupBoxTotals, "groupBoxTotals");
            groupBoxTotals.Name = "groupBoxTotals";
            groupBoxTotals.TabStop = false;
            //
            // lblMonitorTime
            //
            resources.ApplyResources(lblMonitorTime, "lblMonitorTime");
            lblMonitorTime.ForeColor = Color.Red;
            lblMonitorTime.Name = "lblMonitorTime";
            //
            // lblTotalEuro
            //
            resources.ApplyResources(lblTotalEuro, "lblTotalEuro");
            lblTotalEuro.ForeColor = Color.Red;
            lblTotalEuro.Name = "lblTotalEuro";
            //
            // lblTotalCarbon
            //
            resources.ApplyResources(lblTotalCarbon, "lblTotalCarbon");
            lblTotalCarbon.ForeColor = Color.Red;
            lblTotalCarbon.Name = "lblTotalCarbon";
            //
            // lblTotalWatt
            //
            resources.ApplyResources(lblTotalWatt, "lblTotalWatt");
            lblTotalWatt.ForeColor = Color.Red;
            lblTotalWatt.Name = "lblTotalWatt";
            //
            // lblSeconds
            //
            resources.ApplyResources(lblSeconds, "lblSeconds");
            lblSeconds.ForeColor = Color.DodgerBlue;
            lblSeconds.Name = "lblSeconds";
            //
            // lblkiloWatt
            //
            resources.ApplyResources(lblkiloWatt, "lblkiloWatt");
            lblkiloWatt.ForeColor = Color.DodgerBlue;
            lblkiloWatt.Name = "lblkiloWatt";
            //
            // lblEuro
            //
            resources.ApplyResources(lblEuro, "lblEuro");
            lblEuro.ForeColor = Color.DodgerBlue;
            lblEuro.Name = "lblEuro";
            //
            // groupBox3
            //
            groupBox3.ForeColor = Color.DodgerBlue;
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            //
            // groupBox2
            //
            groupBox2.ForeColor = Color.DodgerBlue;
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            //
            // groupBoxActual
            //
            groupBoxActual.Controls.Add(aquaGaugeKWH);
            groupBoxActual.Controls.Add(lblActualEuro);
            groupBoxActual.Controls.Add(lblActualCarbon);
            groupBoxActual.Controls.Add(lblActualWatt);
            resources.ApplyResources(groupBoxActual, "groupBoxActual");
            groupBoxActual.Name = "groupBoxActual";
            groupBoxActual.TabStop = false;
            //
            // aquaGaugeKWH
            //
            aquaGaugeKWH.BackColor = Color.Transparent;
            resources.ApplyResources(aquaGaugeKWH, "aquaGaugeKWH");
            aquaGaugeKWH.DialColor = Color.Ivory;
            aquaGaugeKWH.DialText = "Watt";
            aquaGaugeKWH.EnableTransparentBackground = true;
            aquaGaugeKWH.Glossiness = 11.36364f;
            aquaGaugeKWH.MaxValue = 150f;
            aquaGaugeKWH.MinValue = 0f;
            aquaGaugeKWH.Name = "aquaGaugeKWH";
            aquaGaugeKWH.RecommendedValue = 100f;
            aquaGaugeKWH.ThresholdPercent = 0f;
            aquaGaugeKWH.Value = 50f;
            //
            // lblActualEuro
            //
            resources.ApplyResources(lblActualEuro, "lblActualEuro");
            lblActualEuro.ForeColor = Color.Red;
            lblActualEuro.Name = "lblActualEuro";
            //
            // lblActualCarbon
            //
            resources.ApplyResources(lblActualCarbon, "lblActualCarbon");
            lblActualCarbon.ForeColor = Color.Red;
            lblActualCarbon.Name = "lblActualCarbon";
            //
            // lblActualWatt
            //
            resources.ApplyResources(lblActualWatt, "lblActualWatt");
            lblActualWatt.ForeColor = Color.Red;
            lblActualWatt.Name = "lblActualWatt";
            //
            // lblTitle
            //
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = Color.DodgerBlue;
            lblTitle.Name = "lblTitle";
            //
            // lblShareOrgRemark
            //
            resources.ApplyResources(lblShareOrgRemark, "lblShareOrgRemark");
            lblShareOrgRemark.Name = "lblShareOrgRemark";
            //
            // lblSaveTotalEuro
            //
            resources.ApplyResources(lblSaveTotalEuro, "lblSaveTotalEuro");
            lblSaveTotalEuro.Name = "lblSaveTotalEuro";
            //
            // lblSaveTotalKWH
            //
            resources.ApplyResources(lblSaveTotalKWH, "lblSaveTotalKWH");
            lblSaveTotalKWH.Name = "lblSaveTotalKWH";
            //
            // lblSaveTotalCarbon
            //
            resources.ApplyResources(lblSaveTotalCarbon, "lblSaveTotalCarbon");
            lblSaveTotalCarbon.Name = "lblSaveTotalCarbon";
            //
            // lblSaveTotalCPU
            //
            resources.ApplyResources(lblSaveTotalCPU, "lblSaveTotalCPU");
            lblSaveTotalCPU.Name = "lblSaveTotalCPU";
            //
            // lblTotalSavings
            //
            resources.ApplyResources(lblTotalSavings, "lblTotalSavings");
            lblTotalSavings.ForeColor = Color.DodgerBlue;
            lblTotalSavings.Name = "lblTotalSavings";
            //
            // lblGram
            //
            resources.ApplyResources(lblGram, "lblGram");
            lblGram.ForeColor = Color.DodgerBlue;
            lblGram.Name = "lblGram";
            //
            // lblStandbyKillEuro
            //
            resources.ApplyResources(lblStandbyKillEuro, "lblStandbyKillEuro");
            lblStandbyKillEuro.Name = "lblStandbyKillEuro";
            //
            // lblStandbyKillKwh
            //
            resources.ApplyResources(lblStandbyKillKwh, "lblStandbyKillKwh");
            lblStandbyKillKwh.Name = "lblStandbyKillKwh";
            //
            // lblStandbyKillCarbon
            //
            resources.ApplyResources(lblStandbyKillCarbon, "lblStandbyKillCarbon");
            lblStandbyKillCarbon.Name = "lblStandbyKillCarbon";
            //
            // lblStandbyKillTime
            //
            resources.ApplyResources(lblStandbyKillTime, "lblStandbyKillTime");
            lblStandbyKillTime.Name = "lblStandbyKillTime";
            //
            // lblSwitchedOffHardwareEuro
            //
            resources.ApplyResources(lblSwitchedOffHardwareEuro, "lblSwitchedOffHardwareEuro");
            lblSwitchedOffHardwareEuro.Name = "lblSwitchedOffHardwareEuro";
            //
            // lblSwitchedOffHardwareKwh
            //
            resources.ApplyResources(lblSwitchedOffHardwareKwh, "lblSwitchedOffHardwareKwh");
            lblSwitchedOffHardwareKwh.Name = "lblSwitchedOffHardwareKwh";
            //
            // lblSwitchedOffHardwareCO2
            //
            resources.ApplyResources(lblSwitchedOffHardwareCO2, "lblSwitchedOffHardwareCO2");
            lblSwitchedOffHardwareCO2.Name = "lblSwitchedOffHardwareCO2";
            //
            // lblSwichedOffEuro
            //
            resources.ApplyResources(lblSwichedOffEuro, "lblSwichedOffEuro");
            lblSwichedOffEuro.Name = "lblSwichedOffEuro";
            //
            // lblSwichedOffKwh
            //
            resources.ApplyResources(lblSwichedOffKwh, "lblSwichedOffKwh");
            lblSwichedOffKwh.Name = "lblSwichedOffKwh";
            //
            // lblSwichedOffCarbon
            //
            resources.ApplyResources(lblSwichedOffCarbon, "lblSwichedOffCarbon");
            lblSwichedOffCarbon.Name = "lblSwichedOffCarbon";
            //
            // lblSwichedOffProcessesTime
            //
            resources.ApplyResources(lblSwichedOffProcessesTime, "lblSwichedOffProcessesTime");
            lblSwichedOffProcessesTime.Name = "lblSwichedOffProcessesTime";
            //
            // lblShare
            //
            resources.ApplyResources(lblShare, "lblShare");
            lblShare.ForeColor = Color.DodgerBlue;
            lblShare.Name = "lblShare";
            //
            // lblSwitchedoffprocesses
            //
            resources.ApplyResources(lblSwitchedoffprocesses, "lblSwitchedoffprocesses");
            lblSwitchedoffprocesses.ForeColor = Color.DodgerBlue;
            lblSwitchedoffprocesses.Name = "lblSwitchedoffprocesses";
            //
            // lblCosts
            //
            resources.ApplyResources(lblCosts, "lblCosts");
            lblCosts.ForeColor = Color.DodgerBlue;
            lblCosts.Name = "lblCosts";
            //
            // lblKiloWattHour
            //
            resources.ApplyResources(lblKiloWattHour, "lblKiloWattHour");
            lblKiloWattHour.ForeColor = Color.DodgerBlue;
            lblKiloWattHour.Name = "lblKiloWattHour";
            //
            // lblCO2
            //
            resources.ApplyResources(lblCO2, "lblCO2");
            lblCO2.ForeColor = Color.DodgerBlue;
            lblCO2.Name = "lblCO2";
            //
            // lblSwitchedOffHardware
            //
            resources.ApplyResources(lblSwitchedOffHardware, "lblSwitchedOffHardware");
            lblSwitchedOffHardware.ForeColor = Color.DodgerBlue;
            lblSwitchedOffHardware.Name = "lblSwitchedOffHardware";
            //
            // lblSwitchedOffUser
            //
            resources.ApplyResources(lblSwitchedOffUser, "lblSwitchedOffUser");
            lblSwitchedOffUser.ForeColor = Color.DodgerBlue;
            lblSwitchedOffUser.Name = "lblSwitchedOffUser";
            //
            // lblProcessorTime
            //
            resources.ApplyResources(lblProcessorTime, "lblProcessorTime");
            lblProcessorTime.ForeColor = Color.DodgerBlue;
            lblProcessorTime.Name = "lblProcessorTime";
            //
            // timerCPU
            //
            timerCPU.Enabled = true;
            timerCPU.Interval = 1000;
            timerCPU.Tick += timerCPU_Tick;
            //
            // frmSaveSummary
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gradientPanelExt2);
            Name = "frmSaveSummary";
            Load += frmSaveSummary_Load;
            ((ISupportInitialize) gradientPanelExt2).EndInit();
            gradientPanelExt2.ResumeLayout(false);
            gbxCPUU.ResumeLayout(false);
            groupBoxSetting.ResumeLayout(false);
            groupBoxTotals.ResumeLayout(false);
            groupBoxActual.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns the shared resource manager loaded by the most recent Load, or null before any
        /// instance has loaded.
        /// </summary>
        public static ResourceManager RM
        {
            get { return rm; }
        }

        /// <summary>
        /// CurrentCulture controls how numbers and dates are formatted in the labels, and
        /// CurrentUICulture controls which resource file GetString reads.
        /// </summary>
        private void SetCulture()
        {
            // An empty language setting leaves the thread's existing cultures as they are. An
            // unknown culture name makes the CultureInfo constructor throw.
            if (strCulture != string.Empty)
            {
                // With de-DE, for example, the labels later show a comma as the decimal separator,
                // such as 0,0000 kWh.
                var cultureInfo = new System.Globalization.CultureInfo(strCulture);
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }
        }

        private void SetResource()
        {

            // The en-US file is the only one tested, whatever language is chosen. If it is
            // missing, the whole folder is replaced by a fixed absolute path.
            if (!File.Exists(strResourcesPath + "\\resource.en-US.resources"))
            {
                strResourcesPath = @"F:\AllaTro\ESSaver\Release\Resources";
            }

            // This looks for resource.<culture>.resources in the folder and falls back along the
            // culture chain to resource.resources. It throws only when a string is requested and
            // no file matches.
            rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
        }

        //Support for Internationalization
        private void GlobalizeApp()
        {
            //Set Culture
            SetCulture();

            //Load Resource
            SetResource();

            //Ui changes
            SetUIChanges();
        }

        /// <summary>
        /// Its values are 1 and 0. Only SetEnabled uses it.
        /// </summary>
        private enum SummaryStatus
        {
            Enabled = 1,
            Disabled = 0
        }

        /// <summary>
        /// Each key maps to one caption. GetString returns null for a missing key, and the Label
        /// then shows empty text.
        /// </summary>
        private void SetUIChanges()
        {
            // rm is non-null here, because GlobalizeApp calls SetResource just before this method.
            lblSwitchedoffprocesses.Text = rm.GetString("0027");
            lblSwitchedOffHardware.Text = rm.GetString("0028");
            lblSwitchedOffUser.Text = rm.GetString("0029");
            lblTotalSavings.Text = rm.GetString("0030");
            lblShare.Text = rm.GetString("0031");
            groupBoxActual.Text = rm.GetString("0032");
            groupBoxSetting.Text = rm.GetString("0033");
            groupBoxTotals.Text = rm.GetString("0034");
            lblProcessorTime.Text = rm.GetString("0036");
            lblKiloWattHour.Text = rm.GetString("0037");
            lblCO2.Text = rm.GetString("0038");
            lblCosts.Text = rm.GetString("0039");
            lblSeconds.Text = rm.GetString("0040");
            lblkiloWatt.Text = rm.GetString("0041");
            lblEuro.Text = rm.GetString("0042");
            lblGram.Text = rm.GetString("0043");
        }

        /// <summary>
        /// Reloads the nine pipe-separated totals stored under section Totals, key Temp, and
        /// refreshes every label and gauge from them. essaversingleton must already be set, either
        /// by Load or by a timer tick.
        /// </summary>
        public void ReCalculateValues(String wmcopydatastring)
        {
            // Reset on each call, so the formatting follows the configured language whatever
            // culture the calling thread had. An unknown culture name throws here, before anything
            // is read.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(strCulture);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strCulture);

            // A stored value such as 12|0.5|0.2|30|0.1|5|85.3|1.25|3600 splits into the nine
            // fields in the order they are read below.
            var regValues = essaversingleton.IniReadValue("Totals", "Temp");
            var arr = regValues.Split('|');

            // At least nine fields are needed, and any extra fields are ignored. With fewer fields
            // nothing is updated and every label keeps its previous text. A non-numeric field
            // makes Convert throw, and that is not caught here.
            if (arr.Length > 8)
            {
                // InvariantCulture means a '.' decimal point in the stored text is read the same
                // way whatever language is chosen.
                SwitchedOffProcessTime = Convert.ToDouble(arr[0], System.Globalization.CultureInfo.InvariantCulture);
                KwHSwitchedOffProcesses = Convert.ToDouble(arr[1], System.Globalization.CultureInfo.InvariantCulture);
                KwHSwitchedOffHardware = Convert.ToDouble(arr[2], System.Globalization.CultureInfo.InvariantCulture);
                UserSwichedOffTime = Convert.ToDouble(arr[3], System.Globalization.CultureInfo.InvariantCulture);
                KwhUnusedProcesses = Convert.ToDouble(arr[4], System.Globalization.CultureInfo.InvariantCulture);
                Share = Convert.ToDouble(arr[5], System.Globalization.CultureInfo.InvariantCulture);
                ActualWatt = Convert.ToDouble(arr[6], System.Globalization.CultureInfo.InvariantCulture);
                TotalKwH = Convert.ToDouble(arr[7], System.Globalization.CultureInfo.InvariantCulture);
                // Uses the current culture and accepts only whole numbers. With the example above
                // this is 3600, while 3600.5 would throw FormatException.
                MonitorTime = Convert.ToInt64(arr[8]);

                // Each kWh figure is converted to carbon and cost in the same way, once per
                // category.
                var swc = essaverFunctions.ConvertUsages(KwHSwitchedOffProcesses);
                // Each ConvertUsages result supplies the Carbon and Euro values for that one
                // category.
                CarbonSwichedOffProcesseds = swc.Carbon;
                EuroSwichedOffProcesseds = swc.Euro;

                var hwc = essaverFunctions.ConvertUsages(KwHSwitchedOffHardware);
                CarbonSwichedOffHardware = hwc.Carbon;
                EuroSwichedOffHardware = hwc.Euro;

                var ukc = essaverFunctions.ConvertUsages(KwhUnusedProcesses);
                CarbonUnusedProcesses = ukc.Carbon;
                EuroUnusedProcesses = ukc.Euro;

                // The "0" format rounds to whole seconds, so 12.6 is shown as 13 sec.
                lblSwichedOffProcessesTime.Text = SwitchedOffProcessTime.ToString("0",
                                                                                  System.Globalization.CultureInfo.
                                                                                      CurrentCulture) + " sec";
                lblStandbyKillTime.Text = UserSwichedOffTime.ToString("0",
                                                                      System.Globalization.CultureInfo.CurrentCulture) +
                                          " sec";

                // calculate processed savings
                lblSwichedOffKwh.Text = KwHSwitchedOffProcesses.ToString("0.0000",
                                                                         System.Globalization.CultureInfo.CurrentCulture);
                // kWh values use four decimals, and carbon and cost use two. For example, 0.00012
                // kWh is shown as 0.0001.
                lblStandbyKillKwh.Text = KwhUnusedProcesses.ToString("0.0000",
                                                                     System.Globalization.CultureInfo.CurrentCulture);
                lblSwitchedOffHardwareKwh.Text = KwHSwitchedOffHardware.ToString("0.0000",
                                                                                 System.Globalization.CultureInfo.
                                                                                     CurrentCulture);

                // Unlike the actual and total carbon labels, these values are not multiplied by
                // 1000.
                lblSwichedOffCarbon.Text = CarbonSwichedOffProcesseds.ToString("0.00",
                                                                               System.Globalization.CultureInfo.
                                                                                   CurrentCulture);
                lblSwitchedOffHardwareCO2.Text = CarbonSwichedOffHardware.ToString("0.00",
                                                                                   System.Globalization.CultureInfo.
                                                                                       CurrentCulture);
                lblStandbyKillCarbon.Text = CarbonUnusedProcesses.ToString("0.00",
                                                                           System.Globalization.CultureInfo.
                                                                               CurrentCulture);

                // The euro sign is appended as a literal and does not come from the culture's
                // currency settings.
                lblSwichedOffEuro.Text = EuroSwichedOffProcesseds.ToString("0.00",
                                                                           System.Globalization.CultureInfo.
                                                                               CurrentCulture) + " €";
                lblSwitchedOffHardwareEuro.Text = EuroSwichedOffHardware.ToString("0.00",
                                                                                  System.Globalization.CultureInfo.
                                                                                      CurrentCulture) + " €";
                lblStandbyKillEuro.Text = EuroUnusedProcesses.ToString("0.00",
                                                                       System.Globalization.CultureInfo.CurrentCulture) +
                                          " €";

                //Gauges

                // The Watt gauge widens to the reading plus 100 once the reading passes 150, and
                // it never shrinks back. For example, 180.6 W gives a maximum of 281, because
                // Convert.ToInt32 rounds to the nearest integer.
                if (ActualWatt > 150)
                {
                    // The rounded integer is stored as the float MaxValue. At 150 or below, the
                    // current maximum is kept.
                    aquaGaugeKWH.MaxValue = Convert.ToInt32(ActualWatt + 100);
                }
                aquaGaugeKWH.Value = (float) ActualWatt;
                // The value goes in as stored. The clamp that Load applies is not repeated here.
                aquaGaugeSaveAmount.Value = (float) essaversingleton.SaveValuesAmount;
                // Convert.ToInt32 rounds to the nearest integer, with .5 going to even. For
                // example, 19.5 becomes 20, which gives OrangeRed instead of Red.
                SetGaugeColor(Convert.ToInt32(essaversingleton.SaveValuesAmount));

                // CPUWatt comes from the last timer tick. It stays 0 until the control has been
                // visible for at least one tick.
                ESSaverInfo.KWHCarbonEuro actual = essaverFunctions.CalculateAndConvertUsages(
                    essaversingleton.RefreshUserProces, ActualWatt + CPUWatt);

                // calculate actuals
                lblActualWatt.Text = actual.Watt.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture) +
                                     " Watt";
                // CarbonPerHour is scaled by 1000 for the gram label. For example, 0.0125 is shown
                // as 12.50 gr Carbon / hr.
                lblActualCarbon.Text = (actual.CarbonPerHour * 1000).ToString("0.00",
                                                                              System.Globalization.CultureInfo.
                                                                                  CurrentCulture) + " gr Carbon / hr";
                // The hourly cost is shown to four decimals, with a literal "€ / hr" suffix.
                lblActualEuro.Text = actual.EuroPerHour.ToString(
                    "0.0000", System.Globalization.CultureInfo.CurrentCulture) + " € / hr";

                //calculate total

                TotalKwH += essaverFunctions.KiloWattUsage;
                // Share uses the default ToString, so its number format follows the current
                // culture.
                lblShareOrgRemark.Text = Share + rm.GetString("0044");

                // TotalKwH is overwritten from arr[7] on every call, so adding KiloWattUsage does
                // not build up across calls. The total shown is always the stored value plus the
                // current usage.
                var tc = essaverFunctions.ConvertUsages(TotalKwH);
                // Totals use seven decimals, so even small per-second increments show up in the
                // label.
                lblTotalWatt.Text = tc.KWH.ToString("0.0000000", System.Globalization.CultureInfo.CurrentCulture) +
                                    " kWh";
                // Scaled by 1000, as the actual carbon label is. For example, 0.0004 becomes
                // 0.4000000 gr/CO2.
                lblTotalCarbon.Text = (tc.Carbon*1000).ToString("0.0000000",
                                                                System.Globalization.CultureInfo.CurrentCulture) +
                                      " gr/CO2";
                lblTotalEuro.Text = tc.Euro.ToString("0.0000000", System.Globalization.CultureInfo.CurrentCulture) +
                                    " €";

                // MonitorTime is already a whole number, so the "0" format only applies the
                // culture's digit formatting.
                lblMonitorTime.Text = MonitorTime.ToString("0", System.Globalization.CultureInfo.CurrentCulture) +
                                      " Sec.";

                //Calculate Savings	 
                lblSaveTotalCPU.Text = (UserSwichedOffTime + SwitchedOffProcessTime).ToString("0",
                                                                                              System.Globalization.
                                                                                                  CultureInfo.
                                                                                                  CurrentCulture) +
                                       " sec";
                // This is the sum of the three saved kWh categories, shown to two decimals.
                lblSaveTotalKWH.Text =
                    (KwHSwitchedOffProcesses + KwHSwitchedOffHardware + KwhUnusedProcesses).ToString("0.00",
                                                                                                     System.Globalization
                                                                                                         .CultureInfo.
                                                                                                         CurrentCulture);
                // For example, carbon values of 0.12, 0.05 and 0.03 are shown as 0.20.
                lblSaveTotalCarbon.Text = (CarbonSwichedOffProcesseds + CarbonSwichedOffHardware + CarbonUnusedProcesses).
                    ToString("0.00", System.Globalization.CultureInfo.CurrentCulture);
                // Cost values are summed across the same three categories and given a literal euro
                // sign.
                lblSaveTotalEuro.Text = (EuroSwichedOffProcesseds + EuroSwichedOffHardware + EuroUnusedProcesses).ToString
                    ("0.00", System.Globalization.CultureInfo.CurrentCulture) + " €";

                // The "f" format gives the long date with short time in the current culture.
                lblLastUpdate.Text = "Last update: " + DateTime.Now.ToString("f");
            }
        }

        /// <summary>
        /// Has the System.Timers ElapsedEventHandler signature, and its body is empty.
        /// </summary>
        public static void TickEvent(Object source, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Only the direct children are switched. Nested controls follow their parent's Enabled
        /// state in Windows Forms.
        /// </summary>
        private void SetEnabled(SummaryStatus ss)
        {
            // Enabled sets every direct child to true. Any other value, including Disabled, sets
            // them to false.
            if (ss == SummaryStatus.Enabled)
            {
                // InitializeComponent adds only gradientPanelExt2 to this control, so this loop
                // switches that panel, and through it every gauge and label.
                foreach (Control c in Controls)
                {
                    c.Enabled = true;
                }
            }
            else
            {
                foreach (Control c in Controls)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, and runs once before the control is first shown.
        /// </summary>
        private void frmSaveSummary_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that no registry value or resource file is read there.
            if (DesignMode == false)
            {
                // Reads the language again, so a change made after construction is still picked
                // up.
                strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
                // The order matters here. The culture must be set before resources load, because
                // GetString uses CurrentUICulture. The labels can only be set once rm exists.
                GlobalizeApp();

                // The resource text is joined directly to the long date ("D" format) with no
                // separator. If rm is null, the title keeps its designer text.
                if (rm != null) lblTitle.Text = rm.GetString("0035") + DateTime.Now.ToString("D");

                // Until this point essaversingleton is null, unless a timer tick has already set
                // it.
                essaversingleton = ESSaverSingleton.Instance;

                // Clamps to the minimum first and then to the maximum. If MinSaveValue is greater
                // than MaxSaveValue, the result is MaxSaveValue.
                if (essaversingleton.SaveValuesAmount < essaversingleton.MinSaveValue)
                    essaversingleton.SaveValuesAmount = essaversingleton.MinSaveValue;

                // For example, with Min 10 and Max 90, a level of 5 becomes 10 and a level of 95
                // becomes 90.
                if (essaversingleton.SaveValuesAmount > essaversingleton.MaxSaveValue)
                    essaversingleton.SaveValuesAmount = essaversingleton.MaxSaveValue;

                // This value is written while the designer range of 0–100 still applies. The range
                // is replaced on the next two lines.
                aquaGaugeSaveAmount.Value = (float) essaversingleton.SaveValuesAmount;

                // The range from the singleton replaces the designer's 0–100, so the gauge matches
                // the clamped value above.
                aquaGaugeSaveAmount.MinValue = essaversingleton.MinSaveValue;
                aquaGaugeSaveAmount.MaxValue = essaversingleton.MaxSaveValue;
                // Same rounding as in ReCalculateValues, so the color matches the clamped level.
                SetGaugeColor(Convert.ToInt32(essaversingleton.SaveValuesAmount));

                // These colors override the DodgerBlue set in the designer.
                Color col1 = ColorTranslator.FromHtml("#444349");
                Color col2 = ColorTranslator.FromHtml("#0d8a2e");
                Color col3 = ColorTranslator.FromHtml("#acadb1");

                // ForeColor is inherited by child controls that don't set their own. So labels
                // left without a ForeColor in InitializeComponent, such as the value labels for
                // each category, take col2 from the panel.
                gradientPanelExt2.ForeColor = col2;

                lblProcessorTime.ForeColor = col2;
                lblKiloWattHour.ForeColor = col2;
                lblCO2.ForeColor = col2;
                lblCosts.ForeColor = col2;
                lblSeconds.ForeColor = col2;
                lblTitle.ForeColor = col2;
                lblkiloWatt.ForeColor = col2;

                // col1 is applied to the row and column headings.
                lblGram.ForeColor = col1;
                lblEuro.ForeColor = col1;
                lblSwitchedoffprocesses.ForeColor = col1;
                lblSwitchedOffHardware.ForeColor = col1;
                lblSwitchedOffUser.ForeColor = col1;
                lblTotalSavings.ForeColor = col1;
                lblShare.ForeColor = col1;
            }
        }

        /// <summary>
        /// Maps a save level to the dial color: 0–19 Red, 20–39 OrangeRed, 40–49 Orange, 50–59
        /// Yellow, 60–69 YellowGreen, 70–79 Green, 80–85 and 90–100 DarkGreen. Any other value
        /// leaves the current color unchanged.
        /// </summary>
        private void SetGaugeColor(int saveSetting)
        {
            switch (saveSetting)
            {
                // Neighbouring case groups share a color. For example, 0–7, 8–15 and 16–19 all
                // give Red.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    aquaGaugeSaveAmount.DialColor = Color.Red;
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    aquaGaugeSaveAmount.DialColor = Color.Red;
                    break;
                case 16:
                case 17:
                case 18:
                case 19:
                    aquaGaugeSaveAmount.DialColor = Color.Red;
                    break;
                case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
                case 30:
                case 31:
                case 32:
                    aquaGaugeSaveAmount.DialColor = Color.OrangeRed;
                    break;
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                    aquaGaugeSaveAmount.DialColor = Color.OrangeRed;
                    break;
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                    aquaGaugeSaveAmount.DialColor = Color.Orange;
                    break;
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                    aquaGaugeSaveAmount.DialColor = Color.Orange;
                    break;
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                    aquaGaugeSaveAmount.DialColor = Color.Yellow;
                    break;
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                    aquaGaugeSaveAmount.DialColor = Color.Yellow;
                    break;
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                    aquaGaugeSaveAmount.DialColor = Color.YellowGreen;
                    break;
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                    aquaGaugeSaveAmount.DialColor = Color.YellowGreen;
                    break;
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                    aquaGaugeSaveAmount.DialColor = Color.Green;
                    break;
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                    aquaGaugeSaveAmount.DialColor = Color.Green;
                    break;
                case 80:
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                    aquaGaugeSaveAmount.DialColor = Color.DarkGreen;
                    break;
                // 86–89 also give DarkGreen, so every value from 80 to 100 falls in one band.
                case 86:
                case 87:
                case 88:
                case 89:
                    aquaGaugeSaveAmount.DialColor = Color.DarkGreen;
                    break;
                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                    aquaGaugeSaveAmount.DialColor = Color.DarkGreen;
										break;
            }
        }

        /// <summary>
        /// Runs every 1000 ms from construction, but does work only while the control is visible.
        /// The singletons are fetched again if they are still null, so ReCalculateValues can run
        /// even if Load has not set essaversingleton.
        /// </summary>
        private void timerCPU_Tick(object sender, EventArgs e)
        {
            // Any exception in the tick is logged and not rethrown, so the timer keeps ticking and
            // tries again one second later.
            try
            {

            // Visible is false while the control or any of its parents is hidden. In that case the
            // gauge and CPUWatt keep their last values.
            if (Visible)
            {
                if (cpuActivity == null)
                {
                    cpuActivity = CPUActivity.Instance;
                }
                // The reading goes straight into a gauge whose range is 0 to 100.
                aquaGaugeCPU.Value = cpuActivity.getCurrentCpuUsage();
                if (essaversingleton == null)
                {
                    essaversingleton = ESSaverSingleton.Instance;
                }
                essaversingleton.ReloadIniValues();
                // Read by the next ReCalculateValues call, which adds it to ActualWatt.
                CPUWatt = cpuActivity.CalculateWatt();

            }
            }
            catch (Exception ex)
            {
                var logger = new ErrorLogger.ErrorLogger();
                // String concatenation treats a null InnerException as empty, so only the context
                // text is written after it.
                logger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "Timer CPU on frmSaveSummary");
            }
        }

    }
}
