using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESSaverBase;
using ESSaverMonitor;
using ESSaverservice;
using ESSaverWMI;

namespace Tests
{
    /// <summary>What several test classes do to reach the programs' windows.</summary>
    internal static class TestSupport
    {
        /// <summary>The control of that name anywhere inside parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Starts a copy of a system program under another name, so that it is found by that name.</summary>
        public static Process StartAs(string name, string program, string arguments)
        {
            string copy = Path.Combine(Path.GetTempPath(), name);
            File.Copy(program, copy, true);
            return Process.Start(new ProcessStartInfo(copy, arguments) { UseShellExecute = false });
        }

        /// <summary>A timer that closes the open forms that match, such as a handler's message boxes, once started.</summary>
        public static Timer Closer(Func<Form, bool> which)
        {
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(which).ToList())
                    open.Close();
            };
            return closer;
        }

        /// <summary>The monitor's main form with the monitors that its OnLoad gives it, and a window (StartDateTime)
        /// that began that long ago, without the rest of its start (the tray, the timers, the web service).</summary>
        public static FrmMonitorMain MonitorForm(TimeSpan window)
        {
            ESSaverSingleton ess = ESSaverSingleton.Instance;
            var form = new FrmMonitorMain
            {
                essaversingleton = ess, useridletime = UserIdleTime.Instance, usages = Usages.Instance,
                energyscheme = EnergySchemeMonitor.Instance, processmonitor = ProcessMonitor.Instance, wmi = WMI.Instance,
                userprocessmonitor = new UserProcessMonitor(ess.Threshold),
            };
            SetField(form, "screenmonitor", new ScreenMonitor(ess.PowerPCMonitor));
            SetField(form, "wmiEvent", WMIEvent.Instance);
            SetField(form, "StartDateTime", DateTime.Now - window);
            return form;
        }

        /// <summary>Runs the action with the monitor's web-service address (its .config setting) set to another.</summary>
        public static void WithServiceAddress(string address, Action action)
        {
            var settings = (ApplicationSettingsBase)typeof(WebServiceCaller).Assembly.GetType("ESSaverMonitor.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            const string name = "ESSaverMonitor_Obrino_ServiceESSaver";
            object saved = settings[name];
            try
            {
                settings[name] = address;
                action();
            }
            finally
            {
                settings[name] = saved;
            }
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>Calls a private method, such as a handler, as its event would.</summary>
        public static void Call(object target, string name, params object[] arguments)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        /// <summary>Keeps the messages going until the condition holds, or the seconds have passed.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Runs xdotool on the test display and returns what it printed.</summary>
        public static string Xdotool(string arguments)
        {
            var info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }
    }

    /// <summary>Gives this machine a CPU type of its own with these characteristics (as the web service sends them),
    /// until Dispose deletes them and puts the CPU type back.</summary>
    internal sealed class TestCpu : IDisposable
    {
        private readonly string saved = ESSaverSingleton.Instance.CPUType;

        public TestCpu(string cpuType, string xml)
        {
            ESSaverSingleton.Instance.CPUType = cpuType;
            new Characteristics().GetCharacteristics(cpuType, xml);
            XmlCharacterisations.Instance.LoadCharacterisation();
        }

        public void Dispose()
        {
            new Characteristics().DeleteOldCharacteristics(ESSaverSingleton.Instance.CPUType);
            ESSaverSingleton.Instance.CPUType = saved;
            XmlCharacterisations.Instance.LoadCharacterisation();
        }
    }
}
