/*
 * Checks readings built on WMI: process watts from a CPU curve, ending processes marked as shut
 * down, chassis type, USB devices, monitor names from EDID, and the saving counted while a process
 * is shut down. Hardware is laid out as files under a temporary folder named by the
 * WMI_STANDIN_ROOT environment variable, which each such test clears in finally. Processes are
 * started from copies of system programs under test names, so they can be found by name. Database
 * rows the tests add are deleted afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ESSaverBase;
using ESSaverProcess;
using ESSaverservice;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class WmiTests
    {
        /// <summary>
        /// Given to TestCpu as the characteristics of a CPU type made for this class, so process
        /// watts come from known points.
        /// </summary>
        private const string Curve = "<Characteristics><CPU Description=\"test\"><Point Key=\"0\" Value=\"10\" /><Point Key=\"100\" Value=\"60\" /></CPU></Characteristics>";

        [Fact]
        public void GetUsagesListsABusyProcessWithWatts()
        {
            using (new TestCpu("WmiTests CPU", Curve))
            {
                // An endless shell loop keeps a CPU busy under the name essbusy. The half-second
                // sleep gives it time to show usage before GetUsages reads.
                Process busy = StartAs("essbusy", "/bin/sh", "-c 'while :; do :; done'");
                try
                {
                    System.Threading.Thread.Sleep(500);
                    WMIProcessCounters.Instance.GetUsages(out ArrayList list);
                    // Names are listed with .exe added, and Single also fails if the process
                    // appears twice.
                    WMIProcessData data = list.Cast<WMIProcessData>().Single(p => p.ProcessName == "essbusy.exe");
                    Assert.True(data.Watt > 0);
                }
                finally
                {
                    busy.Kill();
                }
            }
        }

        [Fact]
        public void KillEndsOnlyTheRunningProcessesMarkedShutDown()
        {
            // esskill gets the current time as its shutdown date and esskeep an empty one, so Kill
            // is expected to end exactly one process.
            Database.Execute("INSERT OR REPLACE INTO tblProcessUsages (processname, shutdowndatum) VALUES ('esskill.exe', @p0), ('esskeep.exe', '')",
                ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, false));
            Process marked = StartAs("esskill", "/bin/sleep", "60");
            Process kept = StartAs("esskeep", "/bin/sleep", "60");
            try
            {
                Assert.Equal(1, new KillProcess().Kill());
                // The marked process gets up to 5 s to exit.
                Assert.True(marked.WaitForExit(5000));
                Assert.False(kept.HasExited);
            }
            finally
            {
                // Only kept is killed here, because marked is expected to be gone already.
                kept.Kill();
                Database.Execute("DELETE FROM tblProcessUsages WHERE processname IN ('esskill.exe', 'esskeep.exe')");
            }
        }

        [Fact]
        public void GetComputerTypeNamesAPortableChassisLaptop()
        {
            // A machine laid out in files for the WMI stand-in: chassis type 10 is a notebook, 3 a desktop.
            string root = Path.Combine(Path.GetTempPath(), "wmi-chassis");
            // The chassis file is written twice, so GetComputerType must read it again on each
            // call.
            Directory.CreateDirectory(Path.Combine(root, "sys/class/dmi/id"));
            Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", root);
            try
            {
                File.WriteAllText(Path.Combine(root, "sys/class/dmi/id/chassis_type"), "10\n");
                Assert.Equal("Laptop / Mobile", WMIEvent.Instance.GetComputerType());
                File.WriteAllText(Path.Combine(root, "sys/class/dmi/id/chassis_type"), "3\n");
                Assert.Equal("Desktop", WMIEvent.Instance.GetComputerType());
            }
            finally
            {
                // Clearing the variable keeps this root away from later tests.
                Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", null);
            }
        }
    
        [Fact]
        public void EachUsbDeviceThatWmiServesReachesTblUsbAtThePortBudget()
        {
            // Two devices laid out in files as Linux shows them, which the WMI stand-in serves as Win32_USBHub.
            string root = Path.Combine(Path.GetTempPath(), "wmi-usb-" + Guid.NewGuid().ToString("N"));
            // Guids in the names keep these rows apart from any USB rows already in tblUSB.
            string[] names = { "Test Keyboard " + Guid.NewGuid(), "Test Mouse " + Guid.NewGuid() };
            for (int i = 0; i < names.Length; i++)
            {
                // Devices go under 1-1 and 1-2, each with a vendor, a product ID (c010 or c011)
                // and a product name.
                string dir = Path.Combine(root, "sys/bus/usb/devices/1-" + (i + 1));
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "idVendor"), "046d\n");
                File.WriteAllText(Path.Combine(dir, "idProduct"), "c01" + i + "\n");
                File.WriteAllText(Path.Combine(dir, "product"), names[i] + "\n");
            }
            Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", root);
            try
            {
                // Creating a USBMonitor is expected to read both devices and write their rows, and
                // the 200 ms sleep gives it time before the checks.
                USBHandler usb = new USBMonitor().usbhandler;
                System.Threading.Thread.Sleep(200);
                Assert.True(usb.TotalkWhUsage > 0);
                // Two devices at 2.5 W each make the expected 5 W. Each device's row must carry
                // 2.5 W and some kWh used.
                Assert.Equal(5.0, usb.CurrentWattUsage);
                foreach (string name in names)
                {
                    DataRow row = Database.Query("SELECT Watt, TotalKWHUsed FROM tblUSB WHERE USBName = @p0", name).Rows[0];
                    Assert.Equal(2.5, Convert.ToDouble(row["Watt"]));
                    Assert.True(Convert.ToDouble(row["TotalKWHUsed"]) > 0);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", null);
                foreach (string name in names)
                    Database.Execute("DELETE FROM tblUSB WHERE USBName = @p0", name);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void MonitorDetailsNamesTheMonitorsByTheirEdid()
        {
            string root = Path.Combine(Path.GetTempPath(), "wmi-edid-" + Guid.NewGuid().ToString("N"));
            string connector = Path.Combine(root, "sys/class/drm/card0-HDMI-A-1");
            Directory.CreateDirectory(connector);
            // A 128-byte EDID whose second descriptor is the monitor name (tag 0xFC), ended by a line feed.
            var edid = new byte[128];
            // The descriptor starts at byte 72, its tag is the descriptor's fourth byte, and the
            // name text starts at its sixth byte.
            edid[72 + 3] = 0xFC;
            System.Text.Encoding.ASCII.GetBytes("TEST MONITOR\n").CopyTo(edid, 72 + 5);
            File.WriteAllBytes(Path.Combine(connector, "edid"), edid);
            Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", root);
            try
            {
                // Model must be the name without its ending line feed.
                Assert.Equal("TEST MONITOR", new MonitorDetails().GetMonitorDetails().Model);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", null);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void AShutDownProcessSavesItsAverageWattsWhileItIsOff()
        {
            // 0.036 kWh in 3600 s of running: 36 W.
            Database.Execute("INSERT OR REPLACE INTO tblProcessUsages (processname, KWHUsed, RunSeconds, shutdowndatum) VALUES ('esssaved.exe', 0.036, 3600, @p0)",
                ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, false));
            ProcessMonitor monitor = ProcessMonitor.Instance;
            try
            {
                // The first call sets a baseline, and after a 1 s sleep the second adds the off
                // time and its saving. Multiplying kWh by 3,600,000 gives watt-seconds, and
                // dividing by the seconds must give 36 W; for example, 1.0 s adds 0.00001 kWh.
                monitor.UpdateShutdownProcessTimes();
                double kwh = monitor.TotalkWhSaved, seconds = monitor.SwitchedOffProcessTime;
                System.Threading.Thread.Sleep(1000);
                monitor.UpdateShutdownProcessTimes();
                Assert.True(monitor.SwitchedOffProcessTime - seconds >= 1);
                Assert.Equal(36, (monitor.TotalkWhSaved - kwh) * 3600000 / (monitor.SwitchedOffProcessTime - seconds), 6);
            }
            finally
            {
                Database.Execute("DELETE FROM tblProcessUsages WHERE processname = 'esssaved.exe'");
            }
        }
    }
}
