/*
 * Charts per-process power readings over time. On load it reads the language setting, sets the
 * thread culture and a file-based resource manager, fills the checked list from WMI usage records,
 * styles the chart and draws once. Every 2500 ms a timer adds a line series for each newly checked
 * process, appends a timestamped Watt point to matching series, adds newly started processes to
 * the list and restarts the countdown bar that a 250 ms timer advances. List items, series and
 * usage records are matched by lower-cased name ending in ".exe".
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using Microsoft.Win32;
using ESSaverBase;
using ESSaverProcess;
using ErrorLogger;
using Syncfusion.Windows.Forms.Chart;

namespace ESSaver
{
    public partial class FrmRealTimeProcessesOnChart : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it through RM; it stays null until some instance's Load
        /// has run SetResource.
        /// </summary>
        static ResourceManager rm;
        readonly ArrayList sortedColIndexes = new ArrayList();
        ArrayList ProcessList = new ArrayList();
        readonly WMIProcessCounters wpc = null;
        ESSaverSingleton essaversingleton = null;
        /// <summary>
        /// Read once here and read again in Load, so a language changed after construction still
        /// applies.
        /// </summary>
        string strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");

        // Working directory - Resources
        private string strResourcesPath = Application.StartupPath + "/Resources";

        public delegate void UpdateGrid();

        public FrmRealTimeProcessesOnChart()
        {
            InitializeComponent();
            wpc = WMIProcessCounters.Instance;
        }

        #region Properties

        public static ResourceManager RM
        {
            get
            {
                return rm;
            }
        }

        private void SetCulture()
        {
            // With an empty registry value the thread keeps its current culture and UI culture.
            if (strCulture != string.Empty)
            {
                CultureInfo ci = new CultureInfo(strCulture);
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
        }

        private void SetResource()
        {
            // The check looks only for the en-US file, whichever culture was set.
            if (!File.Exists(strResourcesPath + "\\resource.en-US.resources"))
            {
                strResourcesPath = "F:\\AllaTro\\ESSaver\\Release\\Resources";
            }
            // A file-based manager reads "resource.<culture>.resources" files from this directory.
            rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
        }

        private void GlobalizeApp()
        {
            SetCulture();
            SetResource();
        }

        #endregion

        /// <summary>
        /// Load sets Maximum to 2, so the bar goes 0 to 1 (label "Refresh 1", since the custom
        /// format prints the literal text and then the number) and falls back to 0 on the next
        /// tick.
        /// </summary>
        void timerRefreshProgress_Tick(object sender, EventArgs e)
        {
            if ((progressBar.Value + 1) < progressBar.Maximum)
            {
                progressBar.Value += 1;
                lblRefresh.Text = string.Format("{0:Refresh 0}", this.progressBar.Maximum - this.progressBar.Value);
            }
            else progressBar.Value = 0;
        }

        /// <summary>
        /// The chart is updated before new processes are listed, so a process found this tick gets
        /// no point until it is checked.
        /// </summary>
        void timerProcesses_Tick(object sender, EventArgs e)
        {
            LoadProcessOnChart();
            UpdateProcessesCheckedListbox();
            this.progressBar.Value = 0;
        }

        private void UpdateProcessesCheckedListbox()
        {
            try
            {
                Process[] p = System.Diagnostics.Process.GetProcesses();

                foreach (Process r in p)
                {
                    // Process names carry no extension, so ".exe" is appended to match the WMI
                    // names; Idle and _Total are skipped. Items are only added, so exited
                    // processes remain listed.
                    if ((r.ProcessName.Trim().ToLower() + ".exe" != "idle.exe") && (r.ProcessName.Trim().ToLower() + ".exe" != "_total.exe"))
                    {
                        if (checkedListBox.Items.IndexOf(r.ProcessName.ToLower() + ".exe") < 0)
                            checkedListBox.Items.Add(r.ProcessName.ToLower() + ".exe");
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Unlike the timer path, this clears the list first and uses the WMI names as given, which
        /// already end in ".exe".
        /// </summary>
        private void LoadProcessesCheckedListBox()
        {
            try
            {
                checkedListBox.Items.Clear();

                wpc.GetUsages(out ProcessList);

                foreach (WMIProcessData wDm in ProcessList)
                {
                    if ((wDm.ProcessName.Trim().ToLower() != "idle.exe") && (wDm.ProcessName.Trim().ToLower() != "_total.exe"))
                    {
                        if (checkedListBox.Items.IndexOf(wDm.ProcessName) < 0)
                            checkedListBox.Items.Add(wDm.ProcessName);
                    }
                }

                // The buffer is emptied so the next GetUsages call starts from no records.
                ProcessList.Clear();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Series are created for checked names but never removed, so unchecking a process leaves
        /// its line on the chart.
        /// </summary>
        private void LoadProcessOnChart()
        {
            foreach (object s in checkedListBox.CheckedItems)
            {
                bool present = false;
                foreach (ChartSeries c in chartControlRealtimeUsages.Series)
                {
                    if (s.ToString().ToLower() == c.Name.ToLower())
                    {
                        present = true;
                        break;
                    }
                }

                if (!present)
                {
                    ChartSeries c = new ChartSeries();
                    c.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
                    c.LegendItemUseSeriesStyle = true;
                    c.Name = s.ToString();
                    c.Text = s.ToString();
                    chartControlRealtimeUsages.Series.Add(c);
                }
            }

            // One timestamp for the whole tick keeps points from different series aligned on the x
            // axis.
            DateTime d = DateTime.Now;

            // Points are appended only while some list item is selected, not merely checked.
            if (checkedListBox.SelectedItems.Count > 0)
            {
                wpc.GetUsages(out ProcessList);

                foreach (WMIProcessData wDm in ProcessList)
                {
                    foreach (ChartSeries c in chartControlRealtimeUsages.Series)
                    {
                        // A record adds a point to every series with the same name, case ignored.
                        if (wDm.ProcessName.ToLower() == c.Name.ToLower())
                        {
                            c.Points.Add(d, wDm.Watt);
                        }
                    }
                }

                ProcessList.Clear();
            }
            {
                // Sets every series, the three designer defaults included, to Line after each
                // update.
                if (chartControlRealtimeUsages.Series.Count > 0)
                {
                    for (int i = 0; i < chartControlRealtimeUsages.Series.Count; i++)
                    {
                        chartControlRealtimeUsages.Series[i].Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
                    }
                }
            }
        }

        private void FrmRealTimeProcessesOnChart_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                essaversingleton = ESSaverSingleton.Instance;

                timerProcesses.Interval = (2500);

                // Integer division gives 2500 / 1000 = 2, so the countdown has two steps.
                progressBar.Maximum = Convert.ToInt16(timerProcesses.Interval / 1000);

                strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
                GlobalizeApp();

                LoadProcessesCheckedListBox();

                // Styling is applied before the first draw so the initial series use it.
                ChartAppearance.ApplyChartStyles(this.chartControlRealtimeUsages, "realtime usage");

                LoadProcessOnChart();
            }
        }

        private void btnDeactivateProcesses_Click(object sender, EventArgs e)
        {
            FrmChooseDeactivateApps frmDeactivate = new FrmChooseDeactivateApps();
            // Modal: this control's events wait until the dialog closes, though its timers still
            // tick.
            frmDeactivate.ShowDialog();
        }

        private void cbxHardware_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
