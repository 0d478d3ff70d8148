/*
 * Tracks whether an extra monitor is present, adds up its energy use over time, estimates savings
 * from brightness and sets screen brightness through WMI. DetectDualMonitor is meant to be called
 * repeatedly. Each call measures the time since the previous call from LastUpdate, passes it with
 * WattMonitor to the shared Usages instance, and adds the result to TotalkWhUsage. On the first
 * detection after an absence it records the start time and stores the model in the INI settings.
 * Failures in the WMI and detail lookups are logged and turned into empty or default results
 * rather than thrown.
 */
using System;
using System.Management;
using System.Windows.Forms;
using ErrorLogger;
using Microsoft.Win32;
using ESSaverInfo;
using ESSaverBase;
using ESSaverProcess;

namespace ESSaverMonitor
{
    public class ScreenMonitor
    {
        /// <summary>
        /// Set to WattMonitor while a monitor is detected and to 0 otherwise.
        /// </summary>
        public double CurrentWattUsage;
        protected bool DualMonitorDetected;
        /// <summary>
        /// Starts at construction, so the first DetectDualMonitor call measures from then.
        /// </summary>
        protected DateTime LastUpdate;
        protected DateTime MonitorDetectedSince;
        public double TotalkWhUsage;
        protected int WattMonitor;
        private Usages usages;

        public ScreenMonitor(int wattMonitor)
        {
            WattMonitor = wattMonitor;
            DualMonitorDetected = false;
            LastUpdate = DateTime.Now;
        }

        public string GetExtraMonitorDetails()
        {

            // Models are joined with trailing spaces and trimmed, so two instances A and B give "A
            // B". Only ManagementException is caught; it returns whatever was collected before the
            // failure.
            var res = string.Empty;
            try
            {
                using var wmiSearcher = new ManagementObjectSearcher("root\\CIMV2",
                                                               "SELECT * FROM Win32_MonitorDetails");

                foreach (ManagementObject monitorData in wmiSearcher.Get())
                {
                    res = res + monitorData["Model"] + " ";
                }
            }
            catch (ManagementException e)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(e.Message, e.StackTrace, e.InnerException + "WMI GetExtraMonitorDetails");
            }
            return res.Trim();
        }

        public string GetMonitorDetailsFromRegistry()
        {
            try
            {
                var monitorDetails = new MonitorDetails();
                ESS_MonitorDetails ret = monitorDetails.GetMonitorDetails();

                return ret.Model;
            }
            catch (Exception ex)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "GetMonitorDetails");
                return string.Empty;
            }
        }

        public bool DetectDualMonitor()
        {
            string monitorType = GetMonitorDetailsFromRegistry();

            // Both sides are evaluated; the branch is taken when Windows reports more than one
            // screen or a non-empty model string came back.
            if (Screen.AllScreens.Length > 1 | monitorType.Length > 0)
            {
                // Runs only on the change from not detected, so the timestamp and INI write happen
                // once per detection period.
                if (!DualMonitorDetected)
                {
                    MonitorDetectedSince = DateTime.Now;
                    var ini = ESSaverSingleton.Instance;
                    ini.IniWriteValue("CHARACTERIZATION", "MONITORTYPE", monitorType);
                }
                DualMonitorDetected = true;
                CurrentWattUsage = WattMonitor;
            }
            else
            {
                DualMonitorDetected = false;
                CurrentWattUsage = 0;
            }

            // watt usage
            var deltatime = DateTime.Now - LastUpdate;
            if (usages == null)
            {
                usages = Usages.Instance;
            }
            // The configured WattMonitor is passed whatever the detection result, so usage is
            // added on every call.
            usages.CalculateUsages(deltatime.TotalSeconds, WattMonitor);
            TotalkWhUsage += usages.KiloWattUsage;
            LastUpdate = DateTime.Now;

            return DualMonitorDetected;
        }

        public double CalculateSavings(int monitorTime, int brightness)
        {
            KWHCarbonEuro res;
            // Fields are assigned one by one so the struct is definitely assigned; if the
            // calculation throws, 0 kWh is returned.
            res.KWH = 0;
            res.Carbon = 0;
            res.Euro = 0;

            try
            {
                // Consumption falls linearly with brightness: 100 gives 10, 50 gives 15, 0 gives
                // 20.
                double monitorConsumption = 20 - ( (brightness/100.0) * 10);

                var functions = ESSaverFunctions.Instance;
                res = functions.CalculateSavings(monitorTime, monitorConsumption);
            }
            catch (Exception ex)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "Screenmonitor.Calculatesavings");
            }
            return res.KWH;
        }

        public int SetBrightness(int saveValue)
        {
            int res = 0;
            try
            {
                var os = Environment.OSVersion;
                // Only OS version strings containing Windows NT 6 are handled; on any other
                // version nothing is changed and 0 is returned.
                if (os.ToString().IndexOf("Windows NT 6") != -1)
                {
                    // Windows vista or Windows 7/8
                    int newValue = 100;
                    // Each band of 10 in saveValue lowers the target by 5, except the top band: 35
                    // gives 85 and 95 gives 50. Values below 0 map to 100, and values above 100
                    // match no band and keep the initial 100.
                    if (saveValue < 10)
                    {
                        newValue = 100;
                    }
                    else if (saveValue >= 10 & saveValue < 20)
                    {
                        newValue = 95;
                    }
                    else if (saveValue >= 20 & saveValue < 30)
                    {
                        newValue = 90;
                    }
                    else if (saveValue >= 30 & saveValue < 40)
                    {
                        newValue = 85;
                    }
                    else if (saveValue >= 40 & saveValue < 50)
                    {
                        newValue = 80;
                    }
                    else if (saveValue >= 50 & saveValue < 60)
                    {
                        newValue = 75;
                    }
                    else if (saveValue >= 60 & saveValue < 70)
                    {
                        newValue = 70;
                    }
                    else if (saveValue >= 70 & saveValue < 80)
                    {
                        newValue = 65;
                    }
                    else if (saveValue >= 80 & saveValue < 90)
                    {
                        newValue = 60;
                    }
                    else if (saveValue >= 90 & saveValue <= 100)
                    {
                        newValue = 50;
                    }

                    var scope = new ManagementScope("root\\WMI");
                    var q = new SelectQuery("WmiMonitorBrightnessMethods");
                    using var searcher = new ManagementObjectSearcher(scope, q);
                    using ManagementObjectCollection monitors = searcher.Get();

                    foreach (ManagementObject monitor in monitors)
                    {
                        // The arguments are a timeout and the brightness; only the first monitor
                        // returned is set.
                        monitor.InvokeMethod("WmiSetBrightness", new object[] {UInt32.MaxValue, newValue});
                        break;
                    }
                    // newValue is returned even when the query yields no monitors.
                    res = newValue;
                }
            }
            catch (Exception ex)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "ScreenMonitor.SetBrightness");
                res = 100;
            }
            return res;
        }
    }
}
