/*
 * Runs a borderless, topmost dashboard that turns one save level into power timeouts, a brightness
 * setting, a power plan choice and yearly savings estimates. The constructor reloads the shared
 * settings singleton, builds the controls, clips the form to rounded corners and loads localized
 * texts from file-based resources chosen by the registry culture. Load shows the stored level,
 * recolours the controls, shows the enabled hardware icons and starts the auto-close timer. Each
 * slider change recalculates savings, picks a band in SetSaveScheme, which stores timeouts in the
 * singleton and sends them to powercfg, and sets brightness through WMI. Every close path runs
 * SaveSettings, which writes the INI file only when ValuesChanged is set, then fades the form and
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ErrorLogger;
using ESSaverBase;
using MB.Controls;

namespace ESSaverMonitor
{
	/// <summary>
	/// Borderless, topmost dashboard that turns one save level (the slider value) into power
	/// timeouts, screen brightness, a power plan choice and estimated yearly savings. It closes
	/// itself after about a minute.
	/// </summary>
	public class FrmControlCenter : Form
	{
		/// <summary>
		/// Owns the tooltip and the shutdown timer, which are created with this container, so
		/// disposing it releases both.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.LinkLabel lltheory;

		private AquaControls.AquaGauge aquaGaugeSaveAmount;

		private System.Windows.Forms.Label lblDblClick;

		private System.Windows.Forms.Panel panel1;

		private ColorSlider colorSliderSave;

		private System.Windows.Forms.Label lblSaveAmount;

		private System.Windows.Forms.Label lblSaveLess;

		private System.Windows.Forms.Label lblSaveMore;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.GroupBox grbxApplicationThreshold;

		private System.Windows.Forms.Label lblApplicationThreshold;

		private System.Windows.Forms.GroupBox gbxSuspend;

		private System.Windows.Forms.Label lblSuspend;

		private System.Windows.Forms.Label lblWork;

		private System.Windows.Forms.GroupBox gbxUSB;

		private System.Windows.Forms.Label lblUSB;

		private System.Windows.Forms.GroupBox gbxHD;

		private System.Windows.Forms.Label lblHD;

		private System.Windows.Forms.GroupBox gbxDisplay;

		private System.Windows.Forms.Label lblDisplay;

		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Label lblCarbon;

		private System.Windows.Forms.PictureBox pictureBox7;

		private System.Windows.Forms.PictureBox pictureBox6;

		private System.Windows.Forms.Label lblEstimated;

		private System.Windows.Forms.Label lblSavedCost;

		private System.Windows.Forms.Label lblCO2;

		private System.Windows.Forms.Label lblSavedEnergy;

		private System.Windows.Forms.Label lblEuro;

		private System.Windows.Forms.Label lblEnergy;

		private System.Windows.Forms.Label lblAtCost;

		private System.Windows.Forms.PictureBox pictureBox8;

		private System.Windows.Forms.GroupBox grbxBrightness;

		private System.Windows.Forms.PictureBox pictureBox4;

		private System.Windows.Forms.PictureBox pictureBox3;

		private System.Windows.Forms.GroupBox gbxPowerPlan;

		/// <summary>
		/// Disabled in the designer; it only shows the save level as a value from 1 to 10, set by
		/// SetSaveScheme.
		/// </summary>
		private ColorSlider colorSliderBrightnessPlan;

		/// <summary>
		/// Disabled and for display only; SetSaveScheme selects an item by index to name the
		/// matching plan.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxWindowsPowerPlan;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.GroupBox grbxScheme;

		private System.Windows.Forms.Button button2;

		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Counts timer ticks toward the auto-close; its Maximum of 30 matches the tick count
		/// tested in timerShutdown_Tick.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBarShutdown;

		private System.Windows.Forms.Timer timerShutdown;

		private System.Windows.Forms.Label lblPercentageSavePotential;

		private System.Windows.Forms.Button btnClose;

		private System.Windows.Forms.GroupBox groupBoxDimDisplay;

		private System.Windows.Forms.Label lblDimDisplay;

		private System.Windows.Forms.GroupBox groupBoxHardware;

		private System.Windows.Forms.PictureBox pictureBoxAudio;

		private System.Windows.Forms.PictureBox pictureBoxBluetooth;

		private System.Windows.Forms.PictureBox pictureBoxWifi;

		private System.Windows.Forms.PictureBox pictureBoxWebCam;

		private System.Windows.Forms.PictureBox pictureBoxRouter;

		/// <summary>
		/// Creates the rounded-rectangle region that the constructor assigns to Region, clipping
		/// the borderless form.
		/// </summary>
		[DllImport("Gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

		/// <summary>
		/// Disposes the designer container, and with it the tooltip and timer, before the base
		/// form.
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
		/// Almost every control sends DoubleClick to FrmControlCenter_DoubleClick, so a
		/// double-click nearly anywhere saves and closes. The timer interval (2000 ms) and the
		/// progress bar maximum (30) together give the 60-second auto-close.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmControlCenter));
			lltheory = new System.Windows.Forms.LinkLabel();
			lblDblClick = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			lblPercentageSavePotential = new System.Windows.Forms.Label();
			lblSaveAmount = new System.Windows.Forms.Label();
			lblSaveLess = new System.Windows.Forms.Label();
			lblSaveMore = new System.Windows.Forms.Label();
			colorSliderSave = new ColorSlider();
			panel2 = new System.Windows.Forms.Panel();
			groupBoxHardware = new System.Windows.Forms.GroupBox();
			pictureBoxWebCam = new System.Windows.Forms.PictureBox();
			pictureBoxRouter = new System.Windows.Forms.PictureBox();
			pictureBoxAudio = new System.Windows.Forms.PictureBox();
			pictureBoxBluetooth = new System.Windows.Forms.PictureBox();
			pictureBoxWifi = new System.Windows.Forms.PictureBox();
			groupBoxDimDisplay = new System.Windows.Forms.GroupBox();
			lblDimDisplay = new System.Windows.Forms.Label();
			btnClose = new System.Windows.Forms.Button();
			grbxScheme = new System.Windows.Forms.GroupBox();
			button2 = new System.Windows.Forms.Button();
			button1 = new System.Windows.Forms.Button();
			gbxPowerPlan = new System.Windows.Forms.GroupBox();
			cbxWindowsPowerPlan = new System.Windows.Forms.ComboBox();
			grbxBrightness = new System.Windows.Forms.GroupBox();
			colorSliderBrightnessPlan = new ColorSlider();
			pictureBox4 = new System.Windows.Forms.PictureBox();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			grbxApplicationThreshold = new System.Windows.Forms.GroupBox();
			lblApplicationThreshold = new System.Windows.Forms.Label();
			gbxSuspend = new System.Windows.Forms.GroupBox();
			lblSuspend = new System.Windows.Forms.Label();
			lblWork = new System.Windows.Forms.Label();
			gbxUSB = new System.Windows.Forms.GroupBox();
			lblUSB = new System.Windows.Forms.Label();
			gbxHD = new System.Windows.Forms.GroupBox();
			lblHD = new System.Windows.Forms.Label();
			gbxDisplay = new System.Windows.Forms.GroupBox();
			lblDisplay = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			lblCarbon = new System.Windows.Forms.Label();
			pictureBox7 = new System.Windows.Forms.PictureBox();
			pictureBox6 = new System.Windows.Forms.PictureBox();
			lblEstimated = new System.Windows.Forms.Label();
			lblSavedCost = new System.Windows.Forms.Label();
			lblCO2 = new System.Windows.Forms.Label();
			lblSavedEnergy = new System.Windows.Forms.Label();
			lblEuro = new System.Windows.Forms.Label();
			lblEnergy = new System.Windows.Forms.Label();
			lblAtCost = new System.Windows.Forms.Label();
			pictureBox8 = new System.Windows.Forms.PictureBox();
			toolTip = new System.Windows.Forms.ToolTip(components);
			progressBarShutdown = new System.Windows.Forms.ProgressBar();
			timerShutdown = new System.Windows.Forms.Timer(components);
			pictureBox1 = new System.Windows.Forms.PictureBox();
			aquaGaugeSaveAmount = new AquaControls.AquaGauge();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			groupBoxHardware.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxWebCam).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxRouter).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxAudio).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxBluetooth).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxWifi).BeginInit();
			groupBoxDimDisplay.SuspendLayout();
			grbxScheme.SuspendLayout();
			gbxPowerPlan.SuspendLayout();
			grbxBrightness.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
			grbxApplicationThreshold.SuspendLayout();
			gbxSuspend.SuspendLayout();
			gbxUSB.SuspendLayout();
			gbxHD.SuspendLayout();
			gbxDisplay.SuspendLayout();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			lltheory.AutoSize = true;
			lltheory.BackColor = System.Drawing.Color.Transparent;
			lltheory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lltheory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lltheory.LinkColor = System.Drawing.SystemColors.HotTrack;
			lltheory.Location = new System.Drawing.Point(79, 36);
			lltheory.Name = "lltheory";
			lltheory.Size = new System.Drawing.Size(218, 13);
			lltheory.TabIndex = 15;
			lltheory.TabStop = true;
			lltheory.Text = "Click here for theoretical background";
			lltheory.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lltheory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lltheory_LinkClicked);
			lblDblClick.AutoSize = true;
			lblDblClick.BackColor = System.Drawing.Color.Transparent;
			lblDblClick.Font = new System.Drawing.Font("Arial", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblDblClick.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblDblClick.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblDblClick.Location = new System.Drawing.Point(45, 498);
			lblDblClick.Name = "lblDblClick";
			lblDblClick.Size = new System.Drawing.Size(281, 23);
			lblDblClick.TabIndex = 65;
			lblDblClick.Text = "Doubleclick anywhere  to close";
			lblDblClick.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			panel1.BackColor = System.Drawing.Color.Transparent;
			panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel1.Controls.Add(lblPercentageSavePotential);
			panel1.Controls.Add(lblSaveAmount);
			panel1.Controls.Add(lblSaveLess);
			panel1.Controls.Add(lblSaveMore);
			panel1.Controls.Add(colorSliderSave);
			panel1.Location = new System.Drawing.Point(2, 372);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(366, 100);
			panel1.TabIndex = 66;
			panel1.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblPercentageSavePotential.AutoSize = true;
			lblPercentageSavePotential.BackColor = System.Drawing.Color.Transparent;
			lblPercentageSavePotential.Font = new System.Drawing.Font("Arial", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPercentageSavePotential.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblPercentageSavePotential.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblPercentageSavePotential.Location = new System.Drawing.Point(96, 5);
			lblPercentageSavePotential.Name = "lblPercentageSavePotential";
			lblPercentageSavePotential.Size = new System.Drawing.Size(179, 23);
			lblPercentageSavePotential.TabIndex = 66;
			lblPercentageSavePotential.Text = "% savings potential";
			lblSaveAmount.AutoSize = true;
			lblSaveAmount.BackColor = System.Drawing.Color.Transparent;
			lblSaveAmount.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSaveAmount.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblSaveAmount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblSaveAmount.Location = new System.Drawing.Point(180, 69);
			lblSaveAmount.Name = "lblSaveAmount";
			lblSaveAmount.Size = new System.Drawing.Size(23, 18);
			lblSaveAmount.TabIndex = 13;
			lblSaveAmount.Text = "---";
			lblSaveLess.AutoSize = true;
			lblSaveLess.BackColor = System.Drawing.Color.Transparent;
			lblSaveLess.Font = new System.Drawing.Font("Microsoft Sans Serif", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSaveLess.ForeColor = System.Drawing.Color.Red;
			lblSaveLess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblSaveLess.Location = new System.Drawing.Point(21, 74);
			lblSaveLess.Name = "lblSaveLess";
			lblSaveLess.Size = new System.Drawing.Size(97, 22);
			lblSaveLess.TabIndex = 12;
			lblSaveLess.Text = "Save less";
			lblSaveLess.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblSaveMore.AutoSize = true;
			lblSaveMore.BackColor = System.Drawing.Color.Transparent;
			lblSaveMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSaveMore.ForeColor = System.Drawing.Color.ForestGreen;
			lblSaveMore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblSaveMore.Location = new System.Drawing.Point(256, 71);
			lblSaveMore.Name = "lblSaveMore";
			lblSaveMore.Size = new System.Drawing.Size(105, 22);
			lblSaveMore.TabIndex = 11;
			lblSaveMore.Text = "Save more";
			colorSliderSave.BackColor = System.Drawing.Color.Transparent;
			colorSliderSave.BarInnerColor = System.Drawing.Color.PaleVioletRed;
			colorSliderSave.BarOuterColor = System.Drawing.Color.Crimson;
			colorSliderSave.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			colorSliderSave.ElapsedInnerColor = System.Drawing.Color.LimeGreen;
			colorSliderSave.ElapsedOuterColor = System.Drawing.Color.GreenYellow;
			colorSliderSave.LargeChange = 5u;
			colorSliderSave.Location = new System.Drawing.Point(24, 34);
			colorSliderSave.Name = "colorSliderSave";
			colorSliderSave.Size = new System.Drawing.Size(320, 30);
			colorSliderSave.SmallChange = 1u;
			colorSliderSave.TabIndex = 0;
			colorSliderSave.Text = "colorSlider1";
			colorSliderSave.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			colorSliderSave.ThumbSize = 26;
			colorSliderSave.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			colorSliderSave.ValueChanged += new System.EventHandler(colorSliderSave_ValueChanged);
			colorSliderSave.Click += new System.EventHandler(colorSliderSave_Click);
			panel2.BackColor = System.Drawing.Color.Transparent;
			panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel2.Controls.Add(groupBoxHardware);
			panel2.Controls.Add(groupBoxDimDisplay);
			panel2.Controls.Add(btnClose);
			panel2.Controls.Add(grbxScheme);
			panel2.Controls.Add(gbxPowerPlan);
			panel2.Controls.Add(grbxBrightness);
			panel2.Controls.Add(grbxApplicationThreshold);
			panel2.Controls.Add(gbxSuspend);
			panel2.Controls.Add(lblWork);
			panel2.Controls.Add(gbxUSB);
			panel2.Controls.Add(gbxHD);
			panel2.Controls.Add(gbxDisplay);
			panel2.Location = new System.Drawing.Point(374, 36);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(360, 297);
			panel2.TabIndex = 74;
			panel2.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			groupBoxHardware.BackColor = System.Drawing.Color.Transparent;
			groupBoxHardware.Controls.Add(pictureBoxWebCam);
			groupBoxHardware.Controls.Add(pictureBoxRouter);
			groupBoxHardware.Controls.Add(pictureBoxAudio);
			groupBoxHardware.Controls.Add(pictureBoxBluetooth);
			groupBoxHardware.Controls.Add(pictureBoxWifi);
			groupBoxHardware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			groupBoxHardware.ForeColor = System.Drawing.SystemColors.HotTrack;
			groupBoxHardware.Location = new System.Drawing.Point(183, 108);
			groupBoxHardware.Name = "groupBoxHardware";
			groupBoxHardware.Size = new System.Drawing.Size(173, 44);
			groupBoxHardware.TabIndex = 85;
			groupBoxHardware.TabStop = false;
			pictureBoxWebCam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBoxWebCam.Image = global::ESSaverMonitor.Properties.Resources.Webcam;
			pictureBoxWebCam.Location = new System.Drawing.Point(138, 8);
			pictureBoxWebCam.Name = "pictureBoxWebCam";
			pictureBoxWebCam.Size = new System.Drawing.Size(32, 32);
			pictureBoxWebCam.TabIndex = 35;
			pictureBoxWebCam.TabStop = false;
			toolTip.SetToolTip(pictureBoxWebCam, "Webcam shutdown when not in use is ON");
			pictureBoxRouter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBoxRouter.Image = global::ESSaverMonitor.Properties.Resources.router;
			pictureBoxRouter.Location = new System.Drawing.Point(105, 8);
			pictureBoxRouter.Name = "pictureBoxRouter";
			pictureBoxRouter.Size = new System.Drawing.Size(32, 32);
			pictureBoxRouter.TabIndex = 34;
			pictureBoxRouter.TabStop = false;
			toolTip.SetToolTip(pictureBoxRouter, "Router shutdown when not in use is ON");
			pictureBoxAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBoxAudio.Image = global::ESSaverMonitor.Properties.Resources.audio;
			pictureBoxAudio.Location = new System.Drawing.Point(38, 8);
			pictureBoxAudio.Name = "pictureBoxAudio";
			pictureBoxAudio.Size = new System.Drawing.Size(32, 32);
			pictureBoxAudio.TabIndex = 33;
			pictureBoxAudio.TabStop = false;
			toolTip.SetToolTip(pictureBoxAudio, "Audio shutdown when not in use is ON");
			pictureBoxAudio.Click += new System.EventHandler(pictureBoxAudio_Click);
			pictureBoxBluetooth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBoxBluetooth.Image = global::ESSaverMonitor.Properties.Resources.bluetooth;
			pictureBoxBluetooth.Location = new System.Drawing.Point(72, 8);
			pictureBoxBluetooth.Name = "pictureBoxBluetooth";
			pictureBoxBluetooth.Size = new System.Drawing.Size(32, 32);
			pictureBoxBluetooth.TabIndex = 32;
			pictureBoxBluetooth.TabStop = false;
			toolTip.SetToolTip(pictureBoxBluetooth, "Bluetooth shutdown when not in use is ON");
			pictureBoxBluetooth.Click += new System.EventHandler(pictureBoxBluetooth_Click);
			pictureBoxWifi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBoxWifi.Image = global::ESSaverMonitor.Properties.Resources.wifi;
			pictureBoxWifi.Location = new System.Drawing.Point(4, 8);
			pictureBoxWifi.Name = "pictureBoxWifi";
			pictureBoxWifi.Size = new System.Drawing.Size(32, 32);
			pictureBoxWifi.TabIndex = 31;
			pictureBoxWifi.TabStop = false;
			toolTip.SetToolTip(pictureBoxWifi, "Wifi shutdown when not in use is ON");
			groupBoxDimDisplay.BackColor = System.Drawing.Color.Transparent;
			groupBoxDimDisplay.Controls.Add(lblDimDisplay);
			groupBoxDimDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			groupBoxDimDisplay.ForeColor = System.Drawing.SystemColors.HotTrack;
			groupBoxDimDisplay.Location = new System.Drawing.Point(8, 108);
			groupBoxDimDisplay.Name = "groupBoxDimDisplay";
			groupBoxDimDisplay.Size = new System.Drawing.Size(162, 38);
			groupBoxDimDisplay.TabIndex = 84;
			groupBoxDimDisplay.TabStop = false;
			groupBoxDimDisplay.Text = "Dim display after";
			lblDimDisplay.AutoSize = true;
			lblDimDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblDimDisplay.Location = new System.Drawing.Point(17, 19);
			lblDimDisplay.Name = "lblDimDisplay";
			lblDimDisplay.Size = new System.Drawing.Size(14, 13);
			lblDimDisplay.TabIndex = 3;
			lblDimDisplay.Text = "0";
			btnClose.Image = global::ESSaverMonitor.Properties.Resources.Close32x32;
			btnClose.Location = new System.Drawing.Point(325, 2);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(32, 32);
			btnClose.TabIndex = 83;
			toolTip.SetToolTip(btnClose, "Close the dashboard");
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(FrmControlCenter_DoubleClick);
			grbxScheme.BackColor = System.Drawing.Color.Transparent;
			grbxScheme.Controls.Add(button2);
			grbxScheme.Controls.Add(button1);
			grbxScheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grbxScheme.ForeColor = System.Drawing.SystemColors.HotTrack;
			grbxScheme.Location = new System.Drawing.Point(183, 246);
			grbxScheme.Name = "grbxScheme";
			grbxScheme.Size = new System.Drawing.Size(172, 44);
			grbxScheme.TabIndex = 82;
			grbxScheme.TabStop = false;
			grbxScheme.Text = "Load or Save scheme";
			button2.Enabled = false;
			button2.Image = global::ESSaverMonitor.Properties.Resources.save_icon;
			button2.Location = new System.Drawing.Point(86, 12);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(33, 33);
			button2.TabIndex = 80;
			toolTip.SetToolTip(button2, "Save a set of energy schema settings to a file.");
			button2.UseVisualStyleBackColor = true;
			button1.Enabled = false;
			button1.Image = global::ESSaverMonitor.Properties.Resources.open_icon1;
			button1.Location = new System.Drawing.Point(44, 11);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(33, 33);
			button1.TabIndex = 79;
			toolTip.SetToolTip(button1, "Open a pre defined set of energy schema settings");
			button1.UseVisualStyleBackColor = true;
			gbxPowerPlan.BackColor = System.Drawing.Color.Transparent;
			gbxPowerPlan.Controls.Add(cbxWindowsPowerPlan);
			gbxPowerPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbxPowerPlan.ForeColor = System.Drawing.SystemColors.HotTrack;
			gbxPowerPlan.Location = new System.Drawing.Point(8, 199);
			gbxPowerPlan.Name = "gbxPowerPlan";
			gbxPowerPlan.Size = new System.Drawing.Size(347, 45);
			gbxPowerPlan.TabIndex = 81;
			gbxPowerPlan.TabStop = false;
			gbxPowerPlan.Text = "Corresponding Windows power plan";
			cbxWindowsPowerPlan.Enabled = false;
			cbxWindowsPowerPlan.FormattingEnabled = true;
			cbxWindowsPowerPlan.Items.AddRange(new object[] { "Power Saver", "Intermediate Power Saver and Balanced", "Balanced (Recommended)", "Intermediate Balanced and High Performance", "High Performance" });
			cbxWindowsPowerPlan.Location = new System.Drawing.Point(20, 17);
			cbxWindowsPowerPlan.Name = "cbxWindowsPowerPlan";
			cbxWindowsPowerPlan.Size = new System.Drawing.Size(311, 21);
			cbxWindowsPowerPlan.TabIndex = 0;
			grbxBrightness.BackColor = System.Drawing.Color.Transparent;
			grbxBrightness.Controls.Add(colorSliderBrightnessPlan);
			grbxBrightness.Controls.Add(pictureBox4);
			grbxBrightness.Controls.Add(pictureBox3);
			grbxBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grbxBrightness.ForeColor = System.Drawing.SystemColors.HotTrack;
			grbxBrightness.Location = new System.Drawing.Point(8, 151);
			grbxBrightness.Name = "grbxBrightness";
			grbxBrightness.Size = new System.Drawing.Size(347, 48);
			grbxBrightness.TabIndex = 80;
			grbxBrightness.TabStop = false;
			grbxBrightness.Text = "BRIGHTNESS PLAN";
			colorSliderBrightnessPlan.BackColor = System.Drawing.Color.Transparent;
			colorSliderBrightnessPlan.BarInnerColor = System.Drawing.Color.LightGray;
			colorSliderBrightnessPlan.BarOuterColor = System.Drawing.Color.DarkGray;
			colorSliderBrightnessPlan.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			colorSliderBrightnessPlan.ElapsedInnerColor = System.Drawing.Color.LightGray;
			colorSliderBrightnessPlan.ElapsedOuterColor = System.Drawing.Color.Yellow;
			colorSliderBrightnessPlan.Enabled = false;
			colorSliderBrightnessPlan.LargeChange = 1u;
			colorSliderBrightnessPlan.Location = new System.Drawing.Point(55, 14);
			colorSliderBrightnessPlan.Maximum = 10;
			colorSliderBrightnessPlan.Name = "colorSliderBrightnessPlan";
			colorSliderBrightnessPlan.Size = new System.Drawing.Size(242, 30);
			colorSliderBrightnessPlan.SmallChange = 1u;
			colorSliderBrightnessPlan.TabIndex = 32;
			colorSliderBrightnessPlan.Text = "colorSlider1";
			colorSliderBrightnessPlan.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			colorSliderBrightnessPlan.Value = 5;
			colorSliderBrightnessPlan.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox4.Image = global::ESSaverMonitor.Properties.Resources.SunLow;
			pictureBox4.Location = new System.Drawing.Point(303, 14);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(30, 30);
			pictureBox4.TabIndex = 31;
			pictureBox4.TabStop = false;
			pictureBox4.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox3.Image = global::ESSaverMonitor.Properties.Resources.SunBright;
			pictureBox3.Location = new System.Drawing.Point(20, 14);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new System.Drawing.Size(30, 30);
			pictureBox3.TabIndex = 30;
			pictureBox3.TabStop = false;
			pictureBox3.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			grbxApplicationThreshold.BackColor = System.Drawing.Color.Transparent;
			grbxApplicationThreshold.Controls.Add(lblApplicationThreshold);
			grbxApplicationThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grbxApplicationThreshold.ForeColor = System.Drawing.SystemColors.HotTrack;
			grbxApplicationThreshold.Location = new System.Drawing.Point(8, 246);
			grbxApplicationThreshold.Name = "grbxApplicationThreshold";
			grbxApplicationThreshold.Size = new System.Drawing.Size(162, 38);
			grbxApplicationThreshold.TabIndex = 79;
			grbxApplicationThreshold.TabStop = false;
			grbxApplicationThreshold.Text = "Application suspend threshold";
			toolTip.SetToolTip(grbxApplicationThreshold, "This is the time in minutes after which an application (started by the user) is put into suspend mode. Revive the application simply by clicking on the taskbar.");
			lblApplicationThreshold.AutoSize = true;
			lblApplicationThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblApplicationThreshold.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblApplicationThreshold.Location = new System.Drawing.Point(17, 19);
			lblApplicationThreshold.Name = "lblApplicationThreshold";
			lblApplicationThreshold.Size = new System.Drawing.Size(14, 13);
			lblApplicationThreshold.TabIndex = 1;
			lblApplicationThreshold.Text = "0";
			lblApplicationThreshold.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			gbxSuspend.BackColor = System.Drawing.Color.Transparent;
			gbxSuspend.Controls.Add(lblSuspend);
			gbxSuspend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbxSuspend.ForeColor = System.Drawing.SystemColors.HotTrack;
			gbxSuspend.Location = new System.Drawing.Point(183, 70);
			gbxSuspend.Name = "gbxSuspend";
			gbxSuspend.Size = new System.Drawing.Size(172, 38);
			gbxSuspend.TabIndex = 77;
			gbxSuspend.TabStop = false;
			gbxSuspend.Text = "Suspend computer after";
			lblSuspend.AutoSize = true;
			lblSuspend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSuspend.Location = new System.Drawing.Point(17, 19);
			lblSuspend.Name = "lblSuspend";
			lblSuspend.Size = new System.Drawing.Size(14, 13);
			lblSuspend.TabIndex = 3;
			lblSuspend.Text = "0";
			lblWork.AutoSize = true;
			lblWork.BackColor = System.Drawing.Color.Transparent;
			lblWork.Font = new System.Drawing.Font("Arial", 13f, System.Drawing.FontStyle.Bold);
			lblWork.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblWork.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblWork.Location = new System.Drawing.Point(6, 7);
			lblWork.Name = "lblWork";
			lblWork.Size = new System.Drawing.Size(190, 21);
			lblWork.TabIndex = 78;
			lblWork.Text = "Work power settings";
			gbxUSB.BackColor = System.Drawing.Color.Transparent;
			gbxUSB.Controls.Add(lblUSB);
			gbxUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbxUSB.ForeColor = System.Drawing.SystemColors.HotTrack;
			gbxUSB.Location = new System.Drawing.Point(8, 70);
			gbxUSB.Name = "gbxUSB";
			gbxUSB.Size = new System.Drawing.Size(162, 38);
			gbxUSB.TabIndex = 76;
			gbxUSB.TabStop = false;
			gbxUSB.Text = "Power down USB devices";
			lblUSB.AutoSize = true;
			lblUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblUSB.Location = new System.Drawing.Point(17, 19);
			lblUSB.Name = "lblUSB";
			lblUSB.Size = new System.Drawing.Size(14, 13);
			lblUSB.TabIndex = 3;
			lblUSB.Text = "0";
			gbxHD.BackColor = System.Drawing.Color.Transparent;
			gbxHD.Controls.Add(lblHD);
			gbxHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbxHD.ForeColor = System.Drawing.SystemColors.HotTrack;
			gbxHD.Location = new System.Drawing.Point(183, 31);
			gbxHD.Name = "gbxHD";
			gbxHD.Size = new System.Drawing.Size(172, 38);
			gbxHD.TabIndex = 75;
			gbxHD.TabStop = false;
			gbxHD.Text = "Stop hard drive after";
			gbxHD.Enter += new System.EventHandler(gbxHD_Enter);
			lblHD.AutoSize = true;
			lblHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblHD.Location = new System.Drawing.Point(17, 19);
			lblHD.Name = "lblHD";
			lblHD.Size = new System.Drawing.Size(14, 13);
			lblHD.TabIndex = 3;
			lblHD.Text = "0";
			gbxDisplay.BackColor = System.Drawing.Color.Transparent;
			gbxDisplay.Controls.Add(lblDisplay);
			gbxDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			gbxDisplay.ForeColor = System.Drawing.SystemColors.HotTrack;
			gbxDisplay.Location = new System.Drawing.Point(8, 31);
			gbxDisplay.Name = "gbxDisplay";
			gbxDisplay.Size = new System.Drawing.Size(162, 38);
			gbxDisplay.TabIndex = 74;
			gbxDisplay.TabStop = false;
			gbxDisplay.Text = "Turn off display after";
			gbxDisplay.Enter += new System.EventHandler(gbxDisplay_Enter);
			lblDisplay.AutoSize = true;
			lblDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblDisplay.Location = new System.Drawing.Point(17, 19);
			lblDisplay.Name = "lblDisplay";
			lblDisplay.Size = new System.Drawing.Size(14, 13);
			lblDisplay.TabIndex = 2;
			lblDisplay.Text = "0";
			panel3.BackColor = System.Drawing.Color.Transparent;
			panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel3.Controls.Add(lblCarbon);
			panel3.Controls.Add(pictureBox7);
			panel3.Controls.Add(pictureBox6);
			panel3.Controls.Add(lblEstimated);
			panel3.Controls.Add(lblSavedCost);
			panel3.Controls.Add(lblCO2);
			panel3.Controls.Add(lblSavedEnergy);
			panel3.Controls.Add(lblEuro);
			panel3.Controls.Add(lblEnergy);
			panel3.Controls.Add(lblAtCost);
			panel3.Controls.Add(pictureBox8);
			panel3.Location = new System.Drawing.Point(374, 339);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(360, 190);
			panel3.TabIndex = 75;
			panel3.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblCarbon.AutoSize = true;
			lblCarbon.BackColor = System.Drawing.Color.Transparent;
			lblCarbon.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCarbon.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblCarbon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblCarbon.Location = new System.Drawing.Point(203, 157);
			lblCarbon.Name = "lblCarbon";
			lblCarbon.Size = new System.Drawing.Size(72, 18);
			lblCarbon.TabIndex = 25;
			lblCarbon.Text = "0 kg CO2";
			lblCarbon.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			pictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox7.Image = (System.Drawing.Image)resources.GetObject("pictureBox7.Image");
			pictureBox7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			pictureBox7.Location = new System.Drawing.Point(47, 86);
			pictureBox7.Name = "pictureBox7";
			pictureBox7.Size = new System.Drawing.Size(48, 45);
			pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox7.TabIndex = 17;
			pictureBox7.TabStop = false;
			pictureBox7.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox6.Image = (System.Drawing.Image)resources.GetObject("pictureBox6.Image");
			pictureBox6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			pictureBox6.Location = new System.Drawing.Point(47, 30);
			pictureBox6.Name = "pictureBox6";
			pictureBox6.Size = new System.Drawing.Size(48, 50);
			pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox6.TabIndex = 16;
			pictureBox6.TabStop = false;
			pictureBox6.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblEstimated.AutoSize = true;
			lblEstimated.BackColor = System.Drawing.Color.Transparent;
			lblEstimated.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			lblEstimated.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblEstimated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblEstimated.Location = new System.Drawing.Point(44, 7);
			lblEstimated.Name = "lblEstimated";
			lblEstimated.Size = new System.Drawing.Size(152, 15);
			lblEstimated.TabIndex = 24;
			lblEstimated.Text = "Estimated annual savings";
			lblEstimated.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblSavedCost.AutoSize = true;
			lblSavedCost.BackColor = System.Drawing.Color.Transparent;
			lblSavedCost.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSavedCost.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblSavedCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblSavedCost.Location = new System.Drawing.Point(203, 46);
			lblSavedCost.Name = "lblSavedCost";
			lblSavedCost.Size = new System.Drawing.Size(48, 18);
			lblSavedCost.TabIndex = 21;
			lblSavedCost.Text = "€ 0,00";
			lblSavedCost.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblCO2.AutoSize = true;
			lblCO2.BackColor = System.Drawing.Color.Transparent;
			lblCO2.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Bold);
			lblCO2.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblCO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblCO2.Location = new System.Drawing.Point(100, 157);
			lblCO2.Name = "lblCO2";
			lblCO2.Size = new System.Drawing.Size(47, 14);
			lblCO2.TabIndex = 18;
			lblCO2.Text = "Carbon";
			lblCO2.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblSavedEnergy.AutoSize = true;
			lblSavedEnergy.BackColor = System.Drawing.Color.Transparent;
			lblSavedEnergy.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblSavedEnergy.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblSavedEnergy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblSavedEnergy.Location = new System.Drawing.Point(203, 103);
			lblSavedEnergy.Name = "lblSavedEnergy";
			lblSavedEnergy.Size = new System.Drawing.Size(50, 18);
			lblSavedEnergy.TabIndex = 22;
			lblSavedEnergy.Text = "0 kWh";
			lblSavedEnergy.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblEuro.AutoSize = true;
			lblEuro.BackColor = System.Drawing.Color.Transparent;
			lblEuro.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Bold);
			lblEuro.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblEuro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblEuro.Location = new System.Drawing.Point(100, 46);
			lblEuro.Name = "lblEuro";
			lblEuro.Size = new System.Drawing.Size(31, 14);
			lblEuro.TabIndex = 15;
			lblEuro.Text = "€€€€";
			lblEuro.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblEnergy.AutoSize = true;
			lblEnergy.BackColor = System.Drawing.Color.Transparent;
			lblEnergy.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Bold);
			lblEnergy.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblEnergy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblEnergy.Location = new System.Drawing.Point(100, 103);
			lblEnergy.Name = "lblEnergy";
			lblEnergy.Size = new System.Drawing.Size(45, 14);
			lblEnergy.TabIndex = 20;
			lblEnergy.Text = "Energy";
			lblEnergy.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			lblAtCost.AutoSize = true;
			lblAtCost.BackColor = System.Drawing.Color.Transparent;
			lblAtCost.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Bold);
			lblAtCost.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblAtCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			lblAtCost.Location = new System.Drawing.Point(205, 66);
			lblAtCost.Name = "lblAtCost";
			lblAtCost.Size = new System.Drawing.Size(115, 14);
			lblAtCost.TabIndex = 23;
			lblAtCost.Text = "at cost of 0,20€/kWh";
			lblAtCost.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox8.Image = (System.Drawing.Image)resources.GetObject("pictureBox8.Image");
			pictureBox8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			pictureBox8.Location = new System.Drawing.Point(47, 137);
			pictureBox8.Name = "pictureBox8";
			pictureBox8.Size = new System.Drawing.Size(48, 48);
			pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox8.TabIndex = 19;
			pictureBox8.TabStop = false;
			pictureBox8.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			toolTip.BackColor = System.Drawing.Color.LightGreen;
			toolTip.IsBalloon = true;
			toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			progressBarShutdown.ForeColor = System.Drawing.Color.White;
			progressBarShutdown.Location = new System.Drawing.Point(0, 478);
			progressBarShutdown.Maximum = 30;
			progressBarShutdown.Name = "progressBarShutdown";
			progressBarShutdown.Size = new System.Drawing.Size(366, 10);
			progressBarShutdown.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			progressBarShutdown.TabIndex = 77;
			timerShutdown.Interval = 2000;
			timerShutdown.Tick += new System.EventHandler(timerShutdown_Tick);
			pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			pictureBox1.Image = global::ESSaverMonitor.Properties.Resources.ESSAVERENERGYDASHBOARD_UPCASE2_;
			pictureBox1.Location = new System.Drawing.Point(0, 0);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(757, 30);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBox1.TabIndex = 76;
			pictureBox1.TabStop = false;
			aquaGaugeSaveAmount.BackColor = System.Drawing.Color.Transparent;
			aquaGaugeSaveAmount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			aquaGaugeSaveAmount.DialColor = System.Drawing.Color.Ivory;
			aquaGaugeSaveAmount.DialText = "Save %";
			aquaGaugeSaveAmount.Glossiness = 11.36364f;
			aquaGaugeSaveAmount.Location = new System.Drawing.Point(27, 52);
			aquaGaugeSaveAmount.MaxValue = 100f;
			aquaGaugeSaveAmount.MinValue = 0f;
			aquaGaugeSaveAmount.Name = "aquaGaugeSaveAmount";
			aquaGaugeSaveAmount.NoOfDivisions = 5;
			aquaGaugeSaveAmount.NoOfSubDivisions = 10;
			aquaGaugeSaveAmount.RecommendedValue = 99f;
			aquaGaugeSaveAmount.Size = new System.Drawing.Size(310, 310);
			aquaGaugeSaveAmount.TabIndex = 64;
			aquaGaugeSaveAmount.ThresholdPercent = 99f;
			aquaGaugeSaveAmount.Value = 0f;
			aquaGaugeSaveAmount.Load += new System.EventHandler(aquaGaugeSaveAmount_Load);
			aquaGaugeSaveAmount.DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(757, 552);
			Controls.Add(progressBarShutdown);
			Controls.Add(pictureBox1);
			Controls.Add(panel3);
			Controls.Add(panel1);
			Controls.Add(lblDblClick);
			Controls.Add(panel2);
			Controls.Add(lltheory);
			Controls.Add(aquaGaugeSaveAmount);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmControlCenter";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "ESSaver Energy Dashboard";
			TopMost = true;
			TransparencyKey = System.Drawing.Color.Wheat;
			Load += new System.EventHandler(FrmControlCenter_Load);
			DoubleClick += new System.EventHandler(FrmControlCenter_DoubleClick);
			Click += new System.EventHandler(FrmControlCenter_Click);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			groupBoxHardware.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBoxWebCam).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxRouter).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxAudio).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxBluetooth).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxWifi).EndInit();
			groupBoxDimDisplay.ResumeLayout(false);
			groupBoxDimDisplay.PerformLayout();
			grbxScheme.ResumeLayout(false);
			gbxPowerPlan.ResumeLayout(false);
			grbxBrightness.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
			grbxApplicationThreshold.ResumeLayout(false);
			grbxApplicationThreshold.PerformLayout();
			gbxSuspend.ResumeLayout(false);
			gbxSuspend.PerformLayout();
			gbxUSB.ResumeLayout(false);
			gbxUSB.PerformLayout();
			gbxHD.ResumeLayout(false);
			gbxHD.PerformLayout();
			gbxDisplay.ResumeLayout(false);
			gbxDisplay.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The folder searched for the resource.&lt;culture&gt;.resources files, next to the
		/// executable; SetResource may replace it.
		/// </summary>
		private string strResourcesPath = Application.StartupPath + "/Resources";

		/// <summary>
		/// Static and replaced each time a form is built. RM hands the same manager to any other
		/// reader.
		/// </summary>
		private static ResourceManager rm;

		/// <summary>
		/// The shared settings object. The constructor and Load reload it from the INI file, and
		/// SetSaveScheme and SaveSettings write into it.
		/// </summary>
		private readonly ESSaverSingleton essaverSingleton;

		private readonly string strCulture = "";

		/// <summary>
		/// These hold the timeouts of the band SetSaveScheme last chose. They feed the labels, the
		/// singleton and powercfg, but ApplicationThreshold only reaches its label.
		/// </summary>
		private int ApplicationThreshold;

		private int DimDisplay;

		private int Display;

		private int HD;

		private string Never;

		private double SavePotential;

		private int Suspend;

		private int USB;

		/// <summary>
		/// Gate for SaveSettings. Set by any click on, or value change of, the save slider.
		/// </summary>
		public bool ValuesChanged = false;

		/// <summary>
		/// Builds the whole dashboard; the Load handler later fills it with the stored level.
		/// </summary>
		public FrmControlCenter()
		{
			// Balanced by the ResumeLayout in the finally block of FrmControlCenter_Load.
			SuspendLayout();
			essaverSingleton = ESSaverSingleton.Instance;
			essaverSingleton.ReloadIniValues();
			InitializeComponent();
			// Must follow InitializeComponent, because Width and Height come from the designer
			// size. With 757x552 this gives a 747x542 region with 20-pixel rounded corners.
			Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width - 10, Height - 10, 20, 20));
			// Read before GlobalizeApp, which needs the culture to pick the resource file. Falls
			// back to "en-US" when the registry value is absent.
			strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
			GlobalizeApp();
		}

		/// <summary>
		/// Null until a first dashboard has run SetResource.
		/// </summary>
		public static ResourceManager RM => rm;

		private void SetCulture()
		{
			// An empty culture name leaves the thread cultures unchanged.
			if (!(strCulture == string.Empty))
			{
				// A name that .NET does not recognise makes this constructor throw. Nothing in the
				// form's constructor catches it, so the form is then not created.
				CultureInfo cultureInfo = new CultureInfo(strCulture);
				// Also sets the number format, so the "0.00" values in CalculateSavings use this
				// culture's decimal separator.
				Thread.CurrentThread.CurrentCulture = cultureInfo;
				Thread.CurrentThread.CurrentUICulture = cultureInfo;
			}
		}

		private void SetResource()
		{
			// The en-US file serves as the marker that the resources folder is present.
			if (!File.Exists(strResourcesPath + "\\resource.en-US.resources"))
			{
				// Used only when the marker file is missing from the folder next to the
				// executable.
				strResourcesPath = "F:\\AllaTro\\ESSaver\\Release\\Resources";
			}
			// Looks for resource.<culture>.resources in strResourcesPath. The null argument means
			// the default ResourceSet type is used.
			rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
		}

		/// <summary>
		/// Order matters: culture, then resource manager, then label texts, because SetUIChanges
		/// reads from rm.
		/// </summary>
		private void GlobalizeApp()
		{
			SetCulture();
			SetResource();
			SetUIChanges();
		}

		private void SetUIChanges()
		{
			// SetSaveScheme writes this text into labels and then tests labels against it to tell
			// which timeouts are off.
			Never = rm.GetString("0134");
			base.Text = rm.GetString("0116");
			lltheory.Text = rm.GetString("0117");
			lblSaveLess.Text = rm.GetString("0118");
			lblSaveMore.Text = rm.GetString("0119");
			lblDblClick.Text = rm.GetString("0120");
			lblWork.Text = rm.GetString("0121");
			gbxDisplay.Text = rm.GetString("0122");
			gbxHD.Text = rm.GetString("0123");
			gbxUSB.Text = rm.GetString("0124");
			gbxSuspend.Text = rm.GetString("0125");
			grbxBrightness.Text = rm.GetString("0126");
			gbxPowerPlan.Text = rm.GetString("0127");
			grbxApplicationThreshold.Text = rm.GetString("0128");
			lblEstimated.Text = rm.GetString("0129");
			// Fixed text, not read from rm like the other labels.
			lblEuro.Text = "€€€";
			rm.GetString("0130");
			lblEnergy.Text = rm.GetString("0131");
			lblCO2.Text = rm.GetString("0132");
			lblAtCost.Text = rm.GetString("0133");
		}

		/// <summary>
		/// A click without movement still counts as a change, so closing still writes the settings.
		/// </summary>
		private void colorSliderSave_Click(object sender, EventArgs e)
		{
			ValuesChanged = true;
		}

		private void colorSliderSave_ValueChanged(object sender, EventArgs e)
		{
			// Savings are computed first, then the band, then brightness. SetBrightness gets the
			// raw level, not the 1..10 value that SetSaveScheme puts on the brightness slider.
			ValuesChanged = true;
			CalculateSavings();
			SetSaveScheme();
			// The returned percentage is not used here.
			SetBrightness(colorSliderSave.Value);
			// Restarts the one-minute auto-close countdown whenever the level moves.
			progressBarShutdown.Value = 0;
		}

		/// <summary>
		/// Returns the brightness percentage it sent. Returns 0 when the OS string does not contain
		/// "Windows NT 6", and 100 when the WMI call throws.
		/// </summary>
		public int SetBrightness(int saveValue)
		{
			int res = 0;
			try
			{
				OperatingSystem oSVersion = Environment.OSVersion;
				if (oSVersion.ToString().IndexOf("Windows NT 6") != -1)
				{
					// Negative levels pass the first test and give 100, and levels above 100 match
					// no test and keep this initial 100. For example, 37 fails every test up to
					// the 30..39 one and gives 85.
					int newValue = 100;
					// Maps the save level to a brightness percentage. For example, 5 gives 100, 15
					// gives 95, 55 gives 75 and 95 gives 50.
					newValue = ((saveValue < 10) ? 100 : ((saveValue >= 10 && saveValue < 20) ? 95 : ((saveValue >= 20 && saveValue < 30) ? 90 : ((saveValue >= 30 && saveValue < 40) ? 85 : ((saveValue >= 40 && saveValue < 50) ? 80 : ((saveValue >= 50 && saveValue < 60) ? 75 : ((saveValue >= 60 && saveValue < 70) ? 70 : ((saveValue >= 70 && saveValue < 80) ? 65 : ((saveValue >= 80 && saveValue < 90) ? 60 : ((saveValue >= 90 && saveValue <= 100) ? 50 : newValue))))))))));
					// The query targets the WmiMonitorBrightnessMethods class in the root\WMI
					// namespace.
					ManagementScope scope = new ManagementScope("root\\WMI");
					SelectQuery query = new SelectQuery("WmiMonitorBrightnessMethods");
					using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
					using ManagementObjectCollection objectCollection = managementObjectSearcher.Get();
					foreach (ManagementObject item in objectCollection)
					{
						// WmiSetBrightness takes a timeout first and the brightness percentage
						// second.
                        item.InvokeMethod("WmiSetBrightness", new object[] { uint.MaxValue, newValue });
						// Only the first monitor returned by WMI is adjusted.
						break;
					}
					// Set even when the query returns no monitor, so the result is the requested
					// level, not one a monitor confirmed.
					res = newValue;
				}

			}
			catch (Exception e)
			{
				ErrorLogger.ErrorLogger errorLogger = new ErrorLogger.ErrorLogger();
				errorLogger.WriteToErrorLog(e.Message, e.StackTrace, e.InnerException + "FrmControlCenter.SetBrightness");
				res = 100;
			}
			return res;
		}

		/// <summary>
		/// Reads the slider, not the singleton, so the labels reflect a level that is not yet
		/// saved. It is called from Load and from every slider change.
		/// </summary>
		public void CalculateSavings()
		{
			// Savings scale linearly with the level. For example, level 50 with a SavingsPotential
			// of 200 kWh gives 100 kWh.
			double savedKwh = colorSliderSave.Value * essaverSingleton.SavingsPotential / 100.0;
			lblSavedEnergy.Text = $"{savedKwh:0.00}" + " kWh";
			// The factor 0.001 turns CarbonPerKwh from grams to kg. For example, 100 kWh at 500
			// g/kWh gives "50.00 kg CO2".
			lblCarbon.Text = $"{savedKwh * essaverSingleton.CarbonPerKwh * 0.001:0.00}" + " kg CO2";
			// The factor 0.01 turns EuroPerKwh from cents to euros. For example, 100 kWh at 20
			// cents gives "€ 20.00".
			lblSavedCost.Text = "€ " + $"{savedKwh * essaverSingleton.EuroPerKwh * 0.01:0.00}";
			// The label and the gauge show the raw level, not a derived value.
			lblSaveAmount.Text = colorSliderSave.Value + " %";
			aquaGaugeSaveAmount.Value = colorSliderSave.Value;
		}

		private void FrmControlCenter_Load(object sender, EventArgs e)
		{
			try
			{
				// Reloaded again here so values changed since construction are shown.
				essaverSingleton.ReloadIniValues();
				// The slider, label and gauge get the stored level here, before the clamp further
				// down, which changes only the singleton value.
				colorSliderSave.Value = Convert.ToInt32(essaverSingleton.SaveValuesAmount);
				lblSaveAmount.Text = Convert.ToString(essaverSingleton.SaveValuesAmount) + " %";
				aquaGaugeSaveAmount.Value = (float)essaverSingleton.SaveValuesAmount;
				CalculateSavings();
				// Hex colours parsed at load replace the designer's HotTrack, red and green
				// colours on the group boxes, labels and save slider.
				Color textColor = ColorTranslator.FromHtml("#444349");
				Color groupBoxColor = ColorTranslator.FromHtml("#0d8a2e");
				Color barInnerColor = ColorTranslator.FromHtml("#acadb1");
				gbxDisplay.ForeColor = groupBoxColor;
				gbxHD.ForeColor = groupBoxColor;
				gbxPowerPlan.ForeColor = groupBoxColor;
				gbxSuspend.ForeColor = groupBoxColor;
				gbxUSB.ForeColor = groupBoxColor;
				groupBoxHardware.ForeColor = groupBoxColor;
				groupBoxDimDisplay.ForeColor = groupBoxColor;
				grbxApplicationThreshold.ForeColor = groupBoxColor;
				grbxBrightness.ForeColor = groupBoxColor;
				grbxScheme.ForeColor = groupBoxColor;
				lblDisplay.ForeColor = textColor;
				lblDimDisplay.ForeColor = textColor;
				lblEstimated.ForeColor = textColor;
				lblEnergy.ForeColor = textColor;
				lblEuro.ForeColor = textColor;
				lblHD.ForeColor = textColor;
				lblSaveAmount.ForeColor = textColor;
				lblSavedCost.ForeColor = textColor;
				lblSavedEnergy.ForeColor = textColor;
				lblSuspend.ForeColor = textColor;
				lblUSB.ForeColor = textColor;
				lblWork.ForeColor = textColor;
				lblApplicationThreshold.ForeColor = textColor;
				lblAtCost.ForeColor = textColor;
				lblCarbon.ForeColor = textColor;
				lblCO2.ForeColor = textColor;
				lblDblClick.ForeColor = textColor;
				lblPercentageSavePotential.ForeColor = textColor;
				colorSliderSave.BarInnerColor = barInnerColor;
				colorSliderSave.BarOuterColor = textColor;
				colorSliderSave.ElapsedOuterColor = groupBoxColor;
                // Keeps the stored amount within MinSaveValue..MaxSaveValue.
                if (essaverSingleton.SaveValuesAmount < essaverSingleton.MinSaveValue)
                {
                    essaverSingleton.SaveValuesAmount = essaverSingleton.MinSaveValue;
                }
                if (essaverSingleton.SaveValuesAmount > essaverSingleton.MaxSaveValue)
                {
                    essaverSingleton.SaveValuesAmount = essaverSingleton.MaxSaveValue;
                }
				// The slider and the gauge take their range from the same singleton limits.
				colorSliderSave.Minimum = (int)essaverSingleton.MinSaveValue;
				colorSliderSave.Maximum = (int)essaverSingleton.MaxSaveValue;
				// Cast to int first, so fractional limits are truncated before the gauge gets
				// them.
				aquaGaugeSaveAmount.MinValue = (float)(int)essaverSingleton.MinSaveValue;
				aquaGaugeSaveAmount.MaxValue = (float)(int)essaverSingleton.MaxSaveValue;
				// Starts the countdown that closes the form after 30 ticks.
				timerShutdown.Enabled = true;
				// Hardware icons appear only for features that are switched on. Audio shows if
				// either the internal or the external option is on.
				pictureBoxAudio.Visible = (essaverSingleton.DisableAudioIntern || essaverSingleton.DisableAudioExtern);
				pictureBoxWifi.Visible = essaverSingleton.DisableWifi;
				pictureBoxBluetooth.Visible = essaverSingleton.DisableBluetooth;
				pictureBoxRouter.Visible = essaverSingleton.DisableRouter;
				pictureBoxWebCam.Visible = essaverSingleton.DisableWebcam;
			}
			catch (Exception ex)
			{
				ErrorLogger.ErrorLogger errorLogger = new ErrorLogger.ErrorLogger();
				// A failure is logged, and the form still opens with whatever was set before the
				// exception.
				errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "FrmControlCenter.OnLoad");
			}
			finally
			{
				// Runs even when loading fails, so the layout suspended in the constructor is
				// always resumed.
				ResumeLayout();
			}
		}

		/// <summary>
		/// Does nothing unless ValuesChanged. The timeouts written here are the ones SetSaveScheme
		/// last stored in the singleton. The final reload makes the singleton match the INI file.
		/// </summary>
		public void SaveSettings()
		{
			if (ValuesChanged)
			{
				// The slider value becomes the stored level, both in memory and under
				// SAVEVALUES/Amount.
				essaverSingleton.SaveValuesAmount = colorSliderSave.Value;
				essaverSingleton.IniWriteValue("SAVEVALUES", "Amount", colorSliderSave.Value.ToString());
				// These come from the singleton, where SetSaveScheme stored 1000000 for any
				// timeout shown as Never.
				essaverSingleton.IniWriteValue("SCHEME", "PowerDownDisplayTime", essaverSingleton.PowerDownDisplayTime.ToString());
				essaverSingleton.IniWriteValue("SCHEME", "DimDisplayTime", essaverSingleton.DimDisplayTime.ToString());
				essaverSingleton.IniWriteValue("SCHEME", "PowerDownHDTime", essaverSingleton.PowerDownHDTime.ToString());
				essaverSingleton.IniWriteValue("SCHEME", "PowerDownUSBTime", essaverSingleton.PowerDownUSBTime.ToString());
				essaverSingleton.IniWriteValue("SCHEME", "PowerDownComputerTime", essaverSingleton.PowerDownComputerTime.ToString());
				// Threshold is written back unchanged, since SetSaveScheme never assigns it.
				essaverSingleton.IniWriteValue("POWERSAVERSETTINGS", "THRESHOLD", essaverSingleton.Threshold.ToString());
				// Both brightness keys receive the raw save level, not the percentage that
				// SetBrightness computes.
				essaverSingleton.IniWriteValue("POWERSAVERSETTINGS", "BRIGHTNESSBATTERY", colorSliderSave.Value.ToString());
				essaverSingleton.IniWriteValue("POWERSAVERSETTINGS", "BRIGHTNESSPLUGGED", colorSliderSave.Value.ToString());
				essaverSingleton.ReloadIniValues();
			}
		}

		/// <summary>
		/// Maps the save level to a preset band. Each band sets the label texts, the numeric
		/// timeouts, the power plan index and the gauge colour. It then stores the timeouts in the
		/// singleton and applies them through powercfg.
		/// </summary>
		private void SetSaveScheme()
		{
			// Levels outside 0..100 change nothing at all, not even powercfg.
			if (colorSliderSave.Value >= 0 && colorSliderSave.Value <= 100)
			{
				// For example, level 47 lands in the 45..49 band. That gives USB 20, display 25,
				// dim 8, HD 60, suspend 60, plan index 2 (Balanced) and an orange dial; the
				// brightness slider below becomes 5.
				switch (colorSliderSave.Value)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					// With Never in every label, each label test below takes its else branch, so
					// the singleton gets 1000000 for each timeout while powercfg gets the fields
					// set here.
					lblUSB.Text = Never;
					lblDisplay.Text = Never;
					lblHD.Text = Never;
					lblSuspend.Text = Never;
					lblApplicationThreshold.Text = Never;
					lblDimDisplay.Text = Never;
					// The index follows the combo box items: 4 is High Performance, 2 Balanced, 0
					// Power Saver. A lower save level picks a higher-performance plan.
					cbxWindowsPowerPlan.SelectedIndex = 4;
					// This band shows Never on every label. These large values are what powercfg
					// receives for it.
					USB = 1000000000;
					Display = 1000000000;
					DimDisplay = 1000000000;
					HD = 1000000000;
					Suspend = 100000000;
					ApplicationThreshold = 100000000;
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
					// In this band only suspend and the application threshold stay off; the other
					// four labels become numbers with units below.
					lblUSB.Text = "45";
					lblDisplay.Text = "40";
					lblDimDisplay.Text = "15";
					lblHD.Text = "180";
					lblSuspend.Text = Never;
					lblApplicationThreshold.Text = Never;
					cbxWindowsPowerPlan.SelectedIndex = 4;
					USB = 45;
					Display = 40;
					DimDisplay = 15;
					HD = 180;
					Suspend = 100000000;
					ApplicationThreshold = 100000000;
					aquaGaugeSaveAmount.DialColor = Color.Red;
					break;
				case 16:
				case 17:
				case 18:
				case 19:
					// The bare numbers written to labels only matter for the Never test below,
					// because each numeric label is rewritten from its field. So this band shows
					// 40 for the display and 180 for the hard drive.
					lblUSB.Text = "40";
					lblDisplay.Text = "35";
					lblDimDisplay.Text = "13";
					lblHD.Text = "100";
					lblSuspend.Text = "240";
					lblApplicationThreshold.Text = "240";
					cbxWindowsPowerPlan.SelectedIndex = 4;
					USB = 40;
					Display = 40;
					DimDisplay = 13;
					HD = 180;
					Suspend = 1000;
					ApplicationThreshold = 1000;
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
					lblUSB.Text = "35";
					lblDisplay.Text = "30";
					lblDimDisplay.Text = "11";
					lblHD.Text = "120";
					lblSuspend.Text = "180";
					lblApplicationThreshold.Text = "180";
					// From level 20 the suspend time is a number in every band, and the plan index
					// moves toward power saving.
					cbxWindowsPowerPlan.SelectedIndex = 3;
					USB = 35;
					Display = 35;
					DimDisplay = 11;
					HD = 120;
					Suspend = 180;
					ApplicationThreshold = 180;
					aquaGaugeSaveAmount.DialColor = Color.OrangeRed;
					break;
				case 33:
				case 34:
				case 35:
				case 36:
				case 37:
				case 38:
				case 39:
					lblUSB.Text = "30";
					lblDisplay.Text = "35";
					lblDimDisplay.Text = "9";
					lblHD.Text = "90";
					lblSuspend.Text = "120";
					lblApplicationThreshold.Text = "120";
					cbxWindowsPowerPlan.SelectedIndex = 3;
					USB = 30;
					Display = 35;
					DimDisplay = 9;
					HD = 90;
					Suspend = 120;
					ApplicationThreshold = 120;
					aquaGaugeSaveAmount.DialColor = Color.OrangeRed;
					break;
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
					lblUSB.Text = "25";
					lblDisplay.Text = "30";
					lblDimDisplay.Text = "9";
					lblHD.Text = "75";
					lblSuspend.Text = "90";
					lblApplicationThreshold.Text = "70";
					cbxWindowsPowerPlan.SelectedIndex = 3;
					USB = 25;
					Display = 30;
					DimDisplay = 9;
					HD = 75;
					Suspend = 90;
					ApplicationThreshold = 90;
					aquaGaugeSaveAmount.DialColor = Color.Orange;
					break;
				case 45:
				case 46:
				case 47:
				case 48:
				case 49:
					lblUSB.Text = "20";
					lblDisplay.Text = "25";
					lblDimDisplay.Text = "8";
					lblHD.Text = "60";
					lblSuspend.Text = "60";
					lblApplicationThreshold.Text = "40";
					cbxWindowsPowerPlan.SelectedIndex = 2;
					USB = 20;
					Display = 25;
					DimDisplay = 8;
					HD = 60;
					Suspend = 60;
					ApplicationThreshold = 60;
					aquaGaugeSaveAmount.DialColor = Color.Orange;
					break;
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
					lblUSB.Text = "15";
					lblDisplay.Text = "20";
					lblDimDisplay.Text = "7";
					lblHD.Text = "50";
					lblSuspend.Text = "50";
					lblApplicationThreshold.Text = "30";
					cbxWindowsPowerPlan.SelectedIndex = 2;
					USB = 15;
					Display = 20;
					DimDisplay = 7;
					HD = 50;
					Suspend = 50;
					ApplicationThreshold = 50;
					aquaGaugeSaveAmount.DialColor = Color.Yellow;
					break;
				case 55:
				case 56:
				case 57:
				case 58:
				case 59:
					lblUSB.Text = "15";
					lblDisplay.Text = "15";
					lblDimDisplay.Text = "7";
					lblHD.Text = "40";
					lblSuspend.Text = "40";
					lblApplicationThreshold.Text = "20";
					cbxWindowsPowerPlan.SelectedIndex = 2;
					USB = 15;
					Display = 15;
					DimDisplay = 7;
					HD = 40;
					Suspend = 40;
					ApplicationThreshold = 40;
					aquaGaugeSaveAmount.DialColor = Color.Yellow;
					break;
				case 60:
				case 61:
				case 62:
				case 63:
				case 64:
					lblUSB.Text = "15";
					lblDisplay.Text = "17";
					lblDimDisplay.Text = "6";
					lblHD.Text = "30";
					lblSuspend.Text = "30";
					lblApplicationThreshold.Text = "15";
					cbxWindowsPowerPlan.SelectedIndex = 1;
					USB = 15;
					Display = 17;
					DimDisplay = 6;
					HD = 30;
					Suspend = 30;
					ApplicationThreshold = 30;
					aquaGaugeSaveAmount.DialColor = Color.YellowGreen;
					break;
				case 65:
				case 66:
				case 67:
				case 68:
				case 69:
					lblUSB.Text = "15";
					lblDisplay.Text = "13";
					lblDimDisplay.Text = "5";
					lblHD.Text = "20";
					lblSuspend.Text = "20";
					lblApplicationThreshold.Text = "10";
					cbxWindowsPowerPlan.SelectedIndex = 1;
					USB = 15;
					Display = 13;
					DimDisplay = 5;
					HD = 20;
					Suspend = 20;
					ApplicationThreshold = 20;
					aquaGaugeSaveAmount.DialColor = Color.YellowGreen;
					break;
				case 70:
				case 71:
				case 72:
				case 73:
				case 74:
					lblUSB.Text = "12";
					lblDisplay.Text = "13";
					lblDimDisplay.Text = "4";
					lblHD.Text = "10";
					lblSuspend.Text = "10";
					lblApplicationThreshold.Text = "8";
					cbxWindowsPowerPlan.SelectedIndex = 1;
					USB = 12;
					Display = 13;
					DimDisplay = 4;
					HD = 10;
					Suspend = 10;
					ApplicationThreshold = 10;
					aquaGaugeSaveAmount.DialColor = Color.Green;
					break;
				case 75:
				case 76:
				case 77:
				case 78:
				case 79:
					lblUSB.Text = "10";
					lblDisplay.Text = "7";
					lblDimDisplay.Text = "3";
					lblHD.Text = "5";
					lblSuspend.Text = "10";
					lblApplicationThreshold.Text = "6";
					cbxWindowsPowerPlan.SelectedIndex = 0;
					USB = 10;
					Display = 7;
					DimDisplay = 3;
					HD = 5;
					Suspend = 10;
					ApplicationThreshold = 10;
					aquaGaugeSaveAmount.DialColor = Color.Green;
					break;
				case 80:
				case 81:
				case 82:
				case 83:
				case 84:
				case 85:
				case 86:
				case 87:
				case 88:
				case 89:
					lblUSB.Text = "4";
					lblDisplay.Text = "3";
					lblDimDisplay.Text = "2";
					lblHD.Text = "3";
					lblSuspend.Text = "2";
					lblApplicationThreshold.Text = "3";
					cbxWindowsPowerPlan.SelectedIndex = 0;
					USB = 4;
					Display = 3;
					DimDisplay = 2;
					HD = 3;
					Suspend = 2;
					ApplicationThreshold = 2;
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
					// At 90 and above every timeout field is 1, the shortest in the table, and the
					// plan index is 0.
					lblUSB.Text = "1";
					lblDisplay.Text = "1";
					lblDimDisplay.Text = "1";
					lblHD.Text = "1";
					lblSuspend.Text = "1";
					lblApplicationThreshold.Text = "3";
					cbxWindowsPowerPlan.SelectedIndex = 0;
					USB = 1;
					Display = 1;
					DimDisplay = 1;
					HD = 1;
					Suspend = 1;
					ApplicationThreshold = 1;
					aquaGaugeSaveAmount.DialColor = Color.DarkGreen;
					break;
				}
				// Mirrors the level onto the read-only brightness slider, range 1..10.
				if (colorSliderSave.Value < 10)
				{
					// Levels 0..9 give 1 and each further ten adds one, up to 10 for 90..100; for
					// example, 47 gives 5.
					colorSliderBrightnessPlan.Value = 1;
				}
				else if (colorSliderSave.Value >= 10 && colorSliderSave.Value < 20)
				{
					colorSliderBrightnessPlan.Value = 2;
				}
				else if (colorSliderSave.Value >= 20 && colorSliderSave.Value < 30)
				{
					colorSliderBrightnessPlan.Value = 3;
				}
				else if (colorSliderSave.Value >= 30 && colorSliderSave.Value < 40)
				{
					colorSliderBrightnessPlan.Value = 4;
				}
				else if (colorSliderSave.Value >= 40 && colorSliderSave.Value < 50)
				{
					colorSliderBrightnessPlan.Value = 5;
				}
				else if (colorSliderSave.Value >= 50 && colorSliderSave.Value < 60)
				{
					colorSliderBrightnessPlan.Value = 6;
				}
				else if (colorSliderSave.Value >= 60 && colorSliderSave.Value < 70)
				{
					colorSliderBrightnessPlan.Value = 7;
				}
				else if (colorSliderSave.Value >= 70 && colorSliderSave.Value < 80)
				{
					colorSliderBrightnessPlan.Value = 8;
				}
				else if (colorSliderSave.Value >= 80 && colorSliderSave.Value < 90)
				{
					colorSliderBrightnessPlan.Value = 9;
				}
				else if (colorSliderSave.Value >= 90 && colorSliderSave.Value <= 100)
				{
					colorSliderBrightnessPlan.Value = 10;
				}
				// The switch put a bare number or Never into each label. Numeric labels get the
				// unit text appended, and their value goes to the singleton. Labels showing Never
				// store 1000000 in the singleton instead.
				if (lblUSB.Text.ToLower() != Never)
				{
					lblUSB.Text = USB + " " + rm.GetString("0135");
					essaverSingleton.PowerDownUSBTime = USB;
				}
				else
				{
					// 1000000 marks an off timeout in the singleton. It is smaller than the
					// 1000000000 or 100000000 that powercfg receives for the same band.
					essaverSingleton.PowerDownUSBTime = 1000000;
				}
				if (lblDisplay.Text.ToLower() != Never)
				{
					lblDisplay.Text = Display + " " + rm.GetString("0135");
					essaverSingleton.PowerDownDisplayTime = Display;
				}
				else
				{
					essaverSingleton.PowerDownDisplayTime = 1000000;
				}
				if (lblDimDisplay.Text.ToLower() != Never)
				{
					lblDimDisplay.Text = DimDisplay + " " + rm.GetString("0135");
					essaverSingleton.DimDisplayTime = DimDisplay;
				}
				else
				{
					essaverSingleton.DimDisplayTime = 1000000;
				}
				if (lblHD.Text.ToLower() != Never)
				{
					lblHD.Text = HD + " " + rm.GetString("0135");
					essaverSingleton.PowerDownHDTime = HD;
				}
				else
				{
					essaverSingleton.PowerDownHDTime = 1000000;
				}
				if (lblSuspend.Text.ToLower() != Never)
				{
					lblSuspend.Text = Suspend + " " + rm.GetString("0135");
					essaverSingleton.PowerDownComputerTime = Suspend;
				}
				else
				{
					essaverSingleton.PowerDownComputerTime = 1000000;
				}
				// The application threshold only changes the label. Nothing here stores it in the
				// singleton.
				if (lblApplicationThreshold.Text.ToLower() != Never)
				{
					lblApplicationThreshold.Text = ApplicationThreshold + " " + rm.GetString("0135");
				}
				// Runs on every slider change, so the power plan changes live while dragging, not
				// only on save. The AC and DC values are set alike, and hibernate uses the suspend
				// time.
				WinPowerSchema winPowerSchema = new WinPowerSchema();
				winPowerSchema.CallPowerCfg(PowerPlanVariables.monitortimeoutac, Display);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.monitortimeoutdc, Display);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.standbytimeoutac, Suspend);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.standbytimeoutdc, Suspend);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.standbytimeoutdc, Suspend);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.disktimeoutac, HD);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.disktimeoutdc, HD);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.hibernatetimeoutac, Suspend);
				winPowerSchema.CallPowerCfg(PowerPlanVariables.hibernatetimeoutdc, Suspend);
				// Hibernate is enabled only when SuspendState is exactly "Hibernate", compared
				// case-sensitively.
				bool enable = essaverSingleton.SuspendState == "Hibernate";
				winPowerSchema.EnableHibernate(enable);
			}
		}

		/// <summary>
		/// Shared close path for a double-click, the close button and the timer. Settings are saved
		/// before the form closes.
		/// </summary>
		private void FrmControlCenter_DoubleClick(object sender, EventArgs e)
		{
			// The wait cursor covers SaveSettings, which writes the INI file, and the fade that
			// follows.
			base.Cursor = Cursors.WaitCursor;
			SaveSettings();
			// Opacity falls from 0.9 to 0.2 in steps of 0.1 before Close, so the form never
			// reaches full transparency on screen.
			base.Opacity = 0.9;
			// Each sleep blocks the UI thread for 100 ms, about 0.8 s in total before Close.
			Thread.Sleep(100);
			base.Opacity = 0.8;
			Thread.Sleep(100);
			base.Opacity = 0.7;
			Thread.Sleep(100);
			base.Opacity = 0.6;
			Thread.Sleep(100);
			base.Opacity = 0.5;
			Thread.Sleep(100);
			base.Opacity = 0.4;
			Thread.Sleep(100);
			base.Opacity = 0.3;
			Thread.Sleep(100);
			base.Opacity = 0.2;
			Thread.Sleep(100);
			base.Cursor = Cursors.Default;
			// On the timer path the timer is already disabled, so no further tick arrives after
			// Close.
			Close();
		}

		private void lltheory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process process = new Process();
			// The browser executable from the registry is started directly, with the theory page
			// address as its only argument.
			process.StartInfo.FileName = GetDefaultBrowserPath();
			process.StartInfo.Arguments = "http://dashboard-info.example/theory/Default.aspx";
			process.Start();
		}

		/// <summary>
		/// Reads the default value of HKCR\http\shell\open\command and keeps only the executable
		/// part.
		/// </summary>
		private static string GetDefaultBrowserPath()
		{
            string name = @"http\shell\open\command";
			// Opened read-only. The key and its default value must exist here, because both are
			// used directly.
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(name, writable: false);
			return StringToPath((string)registryKey.GetValue(null));
		}

		/// <summary>
		/// Returns the first token of a command line. A leading quote makes the closing quote the
		/// delimiter; otherwise a space is the delimiter. For example, "\"C:\a b\x.exe\" -1" gives
		/// C:\a b\x.exe, and "C:\x.exe %1" gives C:\x.exe. With no delimiter the whole string comes
		/// back unchanged.
		/// </summary>
		private static string StringToPath(string str)
		{
			char delimiter = ' ';
			int start = 0;
			// str must not be empty, since its first character is read before any length check.
			if (str[0] == '"')
			{
				delimiter = '"';
				start = 1;
			}
			// Starts at 1, so a leading quote is never taken as its own closing quote.
			for (int i = 1; i < str.Length; i++)
			{
				if (str[i] == delimiter)
				{
					return str.Substring(start, i - start);
				}
			}
			return str;
		}

		private void colorSliderSave_MouseUp(object sender, MouseEventArgs e)
		{
			SaveSettings();
		}

		private void aquaGaugeSaveAmount_Load(object sender, EventArgs e)
		{
		}

		private void gbxHD_Enter(object sender, EventArgs e)
		{
		}

		private void gbxDisplay_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each tick adds 1. Thirty ticks at 2 s each close the form after 60 s.
		/// </summary>
		private void timerShutdown_Tick(object sender, EventArgs e)
		{
			progressBarShutdown.Value++;
			if (progressBarShutdown.Value == 30)
			{
				// Stopped first so no later tick can push Value past the bar's Maximum of 30.
				timerShutdown.Enabled = false;
				// Takes the shared close path, so settings are saved when ValuesChanged is set,
				// just as on a manual close.
				FrmControlCenter_DoubleClick(sender, e);
			}
		}

		private void FrmControlCenter_Click(object sender, EventArgs e)
		{
		}

		private void pictureBoxAudio_Click(object sender, EventArgs e)
		{
		}

		private void pictureBoxBluetooth_Click(object sender, EventArgs e)
		{
		}
	}
}
