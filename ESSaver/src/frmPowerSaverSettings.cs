/*
 * Lays out a settings panel with battery and plugged-in columns: combo boxes for dim, display-off
 * and sleep timeouts, and brightness track bars. All controls are built and placed in
 * InitializeComponent.
 */
namespace ESSaver;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Microsoft.Win32;

public class frmPowerSaverSettings : UserControl
{
	public frmPowerSaverSettings()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Releases the components container only on an explicit dispose, then always lets the base
	/// class clean up.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary> 
	///  Required method for Designer support - do not modify 
	/// </summary>
	private void InitializeComponent()
	{
		label1 = new Label();
		cbxdimdisplaybattery = new ComboBox();
		cbxTurnOffDisplayBattery = new ComboBox();
		cbxSleepBattery = new ComboBox();
		cbxSleepPlugged = new ComboBox();
		cbxTurnOffDisplayPluggedIn = new ComboBox();
		cbxDimDisplayPluggedIn = new ComboBox();
		trackBarBrightnessBattery = new TrackBarEx(0, 10);
		pictureBox4 = new PictureBox();
		pictureBox3 = new PictureBox();
		pictureBox2 = new PictureBox();
		pictureBox1 = new PictureBox();
		pictureBox5 = new PictureBox();
		pictureBox6 = new PictureBox();
		trackBarBrightnessPlugged = new TrackBarEx(0, 10);
		((ISupportInitialize)pictureBox4).BeginInit();
		((ISupportInitialize)pictureBox3).BeginInit();
		((ISupportInitialize)pictureBox2).BeginInit();
		((ISupportInitialize)pictureBox1).BeginInit();
		((ISupportInitialize)pictureBox5).BeginInit();
		((ISupportInitialize)pictureBox6).BeginInit();
		SuspendLayout();
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
		label1.Location = new Point(3, 0);
		label1.Name = "label1";
		label1.Size = new Size(532, 20);
		label1.TabIndex = 2;
		label1.Text = "Choose the sleep and display settings that you want your computer to use.";
		// 
		// cbxdimdisplaybattery
		// 
		cbxdimdisplaybattery.FormattingEnabled = true;
		cbxdimdisplaybattery.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxdimdisplaybattery.Location = new Point(252, 137);
		cbxdimdisplaybattery.Name = "cbxdimdisplaybattery";
		cbxdimdisplaybattery.Size = new Size(199, 21);
		cbxdimdisplaybattery.Sorted = true;
		cbxdimdisplaybattery.TabIndex = 3;
		// 
		// cbxTurnOffDisplayBattery
		// 
		cbxTurnOffDisplayBattery.FormattingEnabled = true;
		cbxTurnOffDisplayBattery.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxTurnOffDisplayBattery.Location = new Point(252, 195);
		cbxTurnOffDisplayBattery.Name = "cbxTurnOffDisplayBattery";
		cbxTurnOffDisplayBattery.Size = new Size(199, 21);
		cbxTurnOffDisplayBattery.Sorted = true;
		cbxTurnOffDisplayBattery.TabIndex = 4;
		// 
		// cbxSleepBattery
		// 
		cbxSleepBattery.FormattingEnabled = true;
		cbxSleepBattery.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxSleepBattery.Location = new Point(252, 250);
		cbxSleepBattery.Name = "cbxSleepBattery";
		cbxSleepBattery.Size = new Size(199, 21);
		cbxSleepBattery.Sorted = true;
		cbxSleepBattery.TabIndex = 5;
		// 
		// cbxSleepPlugged
		// 
		cbxSleepPlugged.FormattingEnabled = true;
		cbxSleepPlugged.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxSleepPlugged.Location = new Point(482, 250);
		cbxSleepPlugged.Name = "cbxSleepPlugged";
		cbxSleepPlugged.Size = new Size(199, 21);
		cbxSleepPlugged.Sorted = true;
		cbxSleepPlugged.TabIndex = 9;
		// 
		// cbxTurnOffDisplayPluggedIn
		// 
		cbxTurnOffDisplayPluggedIn.FormattingEnabled = true;
		cbxTurnOffDisplayPluggedIn.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxTurnOffDisplayPluggedIn.Location = new Point(482, 195);
		cbxTurnOffDisplayPluggedIn.Name = "cbxTurnOffDisplayPluggedIn";
		cbxTurnOffDisplayPluggedIn.Size = new Size(199, 21);
		cbxTurnOffDisplayPluggedIn.Sorted = true;
		cbxTurnOffDisplayPluggedIn.TabIndex = 8;
		// 
		// cbxDimDisplayPluggedIn
		// 
		cbxDimDisplayPluggedIn.FormattingEnabled = true;
		cbxDimDisplayPluggedIn.Items.AddRange(new object[] { "1 hour", "1 minute", "10 minutes", "15 minutes", "2 hours", "2 minutes", "20 minutes", "25 minutes", "3 hours", "3 minutes", "30 minutes", "4 hours", "45 minutes", "5 hours", "5 minutes", "Never" });
		cbxDimDisplayPluggedIn.Location = new Point(482, 137);
		cbxDimDisplayPluggedIn.Name = "cbxDimDisplayPluggedIn";
		cbxDimDisplayPluggedIn.Size = new Size(199, 21);
		cbxDimDisplayPluggedIn.Sorted = true;
		cbxDimDisplayPluggedIn.TabIndex = 7;
		// 
		// trackBarBrightnessBattery
		// 
		trackBarBrightnessBattery.Location = new Point(278, 304);
		trackBarBrightnessBattery.Name = "trackBarBrightnessBattery";
		trackBarBrightnessBattery.Size = new Size(154, 20);
		trackBarBrightnessBattery.TabIndex = 10;
		trackBarBrightnessBattery.Text = "trackBarEx1";
		trackBarBrightnessBattery.TimerInterval = 100;
		trackBarBrightnessBattery.TrackBarGradientEnd = Color.Red;
		trackBarBrightnessBattery.TrackBarGradientStart = Color.Lime;
		trackBarBrightnessBattery.Value = 5;
		// 
		// pictureBox4
		// 
		pictureBox4.Image = Properties.Resources.SunBright;
		pictureBox4.Location = new Point(431, 300);
		pictureBox4.Name = "pictureBox4";
		pictureBox4.Size = new Size(28, 26);
		pictureBox4.TabIndex = 12;
		pictureBox4.TabStop = false;
		// 
		// pictureBox3
		// 
		pictureBox3.Image = Properties.Resources.SunLow;
		pictureBox3.Location = new Point(252, 300);
		pictureBox3.Name = "pictureBox3";
		pictureBox3.Size = new Size(28, 26);
		pictureBox3.TabIndex = 11;
		pictureBox3.TabStop = false;
		// 
		// pictureBox2
		// 
		pictureBox2.Image = Properties.Resources.Powersaverdevices;
		pictureBox2.Location = new Point(252, 35);
		pictureBox2.Name = "pictureBox2";
		pictureBox2.Size = new Size(429, 61);
		pictureBox2.TabIndex = 1;
		pictureBox2.TabStop = false;
		// 
		// pictureBox5
		// 
		pictureBox5.Image = Properties.Resources.SunBright;
		pictureBox5.Location = new Point(659, 300);
		pictureBox5.Name = "pictureBox5";
		pictureBox5.Size = new Size(28, 26);
		pictureBox5.TabIndex = 16;
		pictureBox5.TabStop = false;
		// 
		// pictureBox6
		// 
		pictureBox6.Image = Properties.Resources.SunLow;
		pictureBox6.Location = new Point(480, 300);
		pictureBox6.Name = "pictureBox6";
		pictureBox6.Size = new Size(28, 26);
		pictureBox6.TabIndex = 15;
		pictureBox6.TabStop = false;
		// 
		// trackBarBrightnessPlugged
		// 
		trackBarBrightnessPlugged.Location = new Point(506, 304);
		trackBarBrightnessPlugged.Name = "trackBarBrightnessPlugged";
		trackBarBrightnessPlugged.Size = new Size(154, 20);
		trackBarBrightnessPlugged.TabIndex = 14;
		trackBarBrightnessPlugged.Text = "trackBarEx1";
		trackBarBrightnessPlugged.TimerInterval = 100;
		trackBarBrightnessPlugged.TrackBarGradientEnd = Color.Red;
		trackBarBrightnessPlugged.TrackBarGradientStart = Color.Lime;
		trackBarBrightnessPlugged.Value = 5;

		// 
		// frmPowerSaverSettings
		// 
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.Window;
		Controls.Add(pictureBox5);
		Controls.Add(pictureBox6);
		Controls.Add(trackBarBrightnessPlugged);
		Controls.Add(pictureBox4);
		Controls.Add(pictureBox3);
		Controls.Add(trackBarBrightnessBattery);
		Controls.Add(cbxSleepPlugged);
		Controls.Add(cbxTurnOffDisplayPluggedIn);
		Controls.Add(cbxDimDisplayPluggedIn);
		Controls.Add(cbxSleepBattery);
		Controls.Add(cbxTurnOffDisplayBattery);
		Controls.Add(cbxdimdisplaybattery);
		Controls.Add(label1);
		Controls.Add(pictureBox2);
		Controls.Add(pictureBox1);
		Name = "frmPowerSaverSettings";
		Size = new Size(691, 357);
		VisibleChanged += new EventHandler(frmPowerSaverSettings_VisibleChanged);
		((ISupportInitialize)pictureBox4).EndInit();
		((ISupportInitialize)pictureBox3).EndInit();
		((ISupportInitialize)pictureBox2).EndInit();
		((ISupportInitialize)pictureBox1).EndInit();
		((ISupportInitialize)pictureBox5).EndInit();
		((ISupportInitialize)pictureBox6).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	private void frmPowerSaverSettings_VisibleChanged(object sender, EventArgs e)
	{
	}

	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private Label label1;
	/// <summary>
	/// Each timeout box has Sorted set, so items show in string order, such as "1 hour" before "1
	/// minute".
	/// </summary>
	private ComboBox cbxdimdisplaybattery;
	private ComboBox cbxTurnOffDisplayBattery;
	private ComboBox cbxSleepBattery;
	private ComboBox cbxSleepPlugged;
	private ComboBox cbxTurnOffDisplayPluggedIn;
	private ComboBox cbxDimDisplayPluggedIn;
	/// <summary>
	/// Built as TrackBarEx(0, 10) and starting at Value 5.
	/// </summary>
	private TrackBarEx trackBarBrightnessBattery;
	private PictureBox pictureBox3;
	private PictureBox pictureBox4;
	private PictureBox pictureBox5;
	private PictureBox pictureBox6;
	private TrackBarEx trackBarBrightnessPlugged;
	private System.ComponentModel.IContainer components;
}
