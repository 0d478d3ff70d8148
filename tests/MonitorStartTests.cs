using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ESSaverBase;
using ESSaverMonitor;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    /// <summary>
    /// The monitor as a user starts it: `mono ESSaverMonitor.exe` in the program folder (Main, the splash,
    /// OnLoad, Application.Run), watched from outside through its windows, the INI file and the database.
    /// The web-service stand-in runs at the address of the monitor's .config: the monitor reports its use to it
    /// when it shows, and an unreachable service ends in a message box.
    /// </summary>
    public class MonitorStartTests : IClassFixture<ServiceFixture>
    {
        private const string MonitorTitle = "ESSaver Monitor UNREGISTERED";
        private readonly ServiceFixture service;

        public MonitorStartTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>The ESSaver window that the monitor's 2.5 s timer looks for; it keeps the WM_COPYDATA it gets.</summary>
        private class ManagementWindow : Form
        {
            public bool CopyDataReceived;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x004A)
                    CopyDataReceived = true;
                base.WndProc(ref m);
            }
        }

        private static string ErrorLog()
        {
            string file = Path.Combine(Application.StartupPath, "ESSaverError.log");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        private static long UsageRows()
        {
            return (long)Database.Query("SELECT COUNT(*) FROM tblusages").Rows[0][0];
        }

        /// <summary>Starts the monitor and waits for the end of OnLoad: its window is mapped and the splash is gone.</summary>
        private static Process Start()
        {
            Process monitor = Process.Start(new ProcessStartInfo("mono", "ESSaverMonitor.exe")
                { WorkingDirectory = Application.StartupPath, UseShellExecute = false });
            bool loaded = WaitFor(() => Xdotool("search --name \"^" + MonitorTitle + "$\"") != "" &&
                                        Xdotool("search --name \"^ESSaver Monitor starting$\"") == "", 60);
            if (!loaded)
                monitor.Kill();
            Assert.True(loaded);
            return monitor;
        }

        /// <summary>The first window of that title, once it shows.</summary>
        private static string WaitForWindow(string title)
        {
            string found = "";
            Assert.True(WaitFor(() => (found = Xdotool("search --name \"^" + title + "$\"")) != "", 15));
            return found.Split('\n')[0];
        }

        /// <summary>Width and height of an X window.</summary>
        private static int[] Size(string window)
        {
            string[] size = Xdotool("getwindowgeometry " + window).Split('\n')[2].Split(':')[1].Trim().Split('x');
            return new[] { int.Parse(size[0]), int.Parse(size[1]) };
        }

        private static void WaitForExit(Process monitor)
        {
            bool exited = monitor.WaitForExit(30000);
            if (!exited)
                monitor.Kill();
            Assert.True(exited);
        }

        /// <summary>Closes the monitor's window (its close button, where no tray is there to click Exit), which ends
        /// Application.Run and raises ApplicationExit, as Exit does.</summary>
        private static void Exit(Process monitor)
        {
            string window = WaitForWindow(MonitorTitle);
            Xdotool("windowraise " + window);
            Xdotool("mousemove --window " + window + " " + (Size(window)[0] - 14) + " 11 click 1");
            WaitForExit(monitor);
        }

        /// <summary>Exits as a user does with a tray on the display (trayer, at the right of its panel): right-click
        /// the tray icon, Exit, Yes.</summary>
        private static void ExitFromTray(Process monitor)
        {
            string panel = WaitForWindow("panel");
            string menu = "";
            Assert.True(WaitFor(() =>
            {
                Xdotool("mousemove --window " + panel + " " + (Size(panel)[0] - 13) + " 16 click 3");
                Thread.Sleep(500);
                return (menu = Xdotool("search --onlyvisible --name \"^Menu PopUp$\"")) != "";
            }, 15));
            menu = menu.Split('\n')[0];
            Xdotool("mousemove --window " + menu + " 50 " + (Size(menu)[1] - 12) + " click 1");
            string box = WaitForWindow("Close ESSaverMonitor");
            int[] size = Size(box);
            Xdotool("mousemove --window " + box + " " + (size[0] / 2 - 43) + " " + (size[1] - 22) + " click 1");
            WaitForExit(monitor);
        }

        /// <summary>The usage reports that the stand-in keeps, one JSON object each.</summary>
        private string[] Reports()
        {
            string file = Path.Combine(service.DataFolder, "kept/reports.json");
            return File.Exists(file) ? File.ReadAllText(file).Split('{').Skip(1).ToArray() : new string[0];
        }

        [Fact]
        public void StartRunsOnLoadToItsEndReportsItsUseAndTheTimerSendsTheFigures()
        {
            string log = ErrorLog();
            int reports = Reports().Length;
            ESSaverSingleton.Instance.IniWriteValue("Totals", "Temp", "");
            Process monitor = Start();
            var essaver = new ManagementWindow { Text = "ESSaver" };
            try
            {
                essaver.Show();
                Assert.True(WaitFor(() => essaver.CopyDataReceived, 15));
                Assert.Equal(9, ESSaverSingleton.Instance.IniReadValue("Totals", "Temp").Split('|').Length);
                Assert.True(WaitFor(() => Reports().Length == reports + 1, 15));
                Assert.Contains("\"ComputerName\": \"" + Environment.MachineName + "\"", Reports().Last());
                Assert.Contains("\"Version\": \"1.0.0.0\"", Reports().Last());
                Assert.Equal(log, ErrorLog());
            }
            finally
            {
                essaver.Dispose();
                Exit(monitor);
            }
        }

        [Fact]
        public void ExitFromTheTrayMenuSavesOneUsageRowAndTheTotalsAndEnds()
        {
            ESSaverSingleton ess = ESSaverSingleton.Instance;
            ess.IniWriteValue("Totals", "KWHTOTAL", "");
            Process tray = Process.Start(new ProcessStartInfo("trayer",
                "--edge bottom --align right --widthtype pixel --width 200 --heighttype pixel --height 32") { UseShellExecute = false });
            try
            {
                WaitForWindow("panel");
                Process monitor = Start();
                long rows = UsageRows();
                Thread.Sleep(3000);
                ExitFromTray(monitor);
                Assert.Equal(0, monitor.ExitCode);
                Assert.Equal(rows + 1, UsageRows());
                Assert.Matches(@"^\d+\.\d{4}$", ess.IniReadValue("Totals", "KWHTOTAL"));
            }
            finally
            {
                tray.Kill();
                tray.WaitForExit();
            }
        }

        /// <summary>The "Windows Locked" entry of the occurrence log as "Times|Open", or "" before the first lock.</summary>
        private static string LockedEntry()
        {
            DataTable rows = Database.Query("SELECT Times, Open FROM tblOccurances WHERE Occurance = @p0", "Windows Locked: Hibernation/Suspend");
            return rows.Rows.Count == 0 ? "" : rows.Rows[0][0] + "|" + rows.Rows[0][1];
        }

        private static void Xset(string arguments)
        {
            Process.Start(new ProcessStartInfo("xset", arguments) { UseShellExecute = false }).WaitForExit();
        }

        [Fact]
        public void ScreenSaverLocksAndUnlocksTheSessionAndUnlockEndsTheProcessesMarkedShutDown()
        {
            Xset("s reset");
            Database.Execute("INSERT OR REPLACE INTO tblProcessUsages (processname, shutdowndatum) VALUES ('esslocked.exe', @p0)",
                ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, false));
            Process monitor = Start();
            // Started after the monitor's start, which ends the processes marked shut down too.
            Process marked = StartAs("esslocked", "/bin/sleep", "120");
            try
            {
                string before = LockedEntry();
                int times = before == "" ? 0 : int.Parse(before.Split('|')[0]);
                Xset("s activate");
                Assert.True(WaitFor(() => LockedEntry() == (times + 1) + "|1", 15));
                Assert.False(marked.HasExited);
                Xset("s reset");
                Assert.True(WaitFor(() => LockedEntry() == (times + 1) + "|0", 15));
                Assert.True(marked.WaitForExit(5000));
            }
            finally
            {
                Xset("s reset");
                if (!marked.HasExited)
                    marked.Kill();
                Database.Execute("DELETE FROM tblProcessUsages WHERE processname = 'esslocked.exe'");
                Exit(monitor);
            }
        }

        [Fact]
        public void LicenceNotSignedByTheLicensorIsRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                // A licence for this key and this machine, but signed with a key of the test's own.
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
                    File.WriteAllText(file, Convert.ToBase64String(rsa.SignData(
                        Encoding.UTF8.GetBytes("KEY-1|" + Environment.MachineName.ToUpperInvariant()), CryptoConfig.MapNameToOID("SHA256"))));
                Assert.False(Crypt.RegistrationOK(file, "KEY-1", Environment.MachineName));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
