using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ESSaverBase;
using ESSaverMonitor;
using ESSaverProcess;
using Xunit;

namespace Tests
{
    /// <summary>Runs the web-service stand-in (stubs/ServiceESSaver) on 127.0.0.1:5080 with a data folder of its own.</summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// A folder named by a new Guid keeps each run's kept statistics, version file and
        /// installer apart from earlier runs.
        /// </summary>
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "essaver-service-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public ServiceFixture()
        {
            // The repository folder is the parent of the test program's folder. TrimEnd('/') stops
            // GetDirectoryName from merely dropping a trailing slash.
            string repo = Path.GetDirectoryName(Application.StartupPath.TrimEnd('/'));
            string dll = Path.Combine(repo, "stubs/ServiceESSaver/bin/Debug/net10.0/ServiceESSaver.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:5080 --data \"" + DataFolder + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is redirected and drained by an empty handler, so the server never blocks on
            // a full pipe.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            // Up to 100 tries, 200 ms apart (about 20 s), until a TCP connection succeeds. The
            // first success returns from the constructor.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", 5080)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            throw new TimeoutException("the web-service stand-in did not start");
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before disposal finishes.
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// IClassFixture has xUnit build one ServiceFixture for every test in this class and dispose it
    /// after the last one.
    /// </summary>
    public class WebServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;

        public WebServiceTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void UploadStatisticsIsInsertedAndTheServerKeepsTheFields()
        {
            var erf = new ESSaverReportFields
            {
                UserName = "tester", Organisation = "Example Organisation", ESSaverSerialNumber = "0", MachineID = "machine-1",
                ESSaverDate = "2026-12-14 10:00:00", MonitorTime = 3600, SavingsTime = 60, IdleTime = 120, KWH = 0.25,
                KWHHardwareSaved = 0.125,
            };
            // The service is expected to answer "Inserted OK" and to keep the machine ID as
            // MachineGUID. Numbers are kept as text, with KWHHardwareSaved written to nine
            // decimals.
            string answer = new WebServiceCaller().UploadStatistics(erf, "machine-1");

            Assert.Equal("Inserted OK", answer);
            string kept = File.ReadAllText(Path.Combine(service.DataFolder, "kept/statistics.json"));
            Assert.Contains("\"MachineGUID\": \"machine-1\"", kept);
            Assert.Contains("\"UserName\": \"tester\"", kept);
            Assert.Contains("\"MonitorTime\": \"3600\"", kept);
            Assert.Contains("\"KWHHardwareSaved\": \"0.125000000\"", kept);
        }

        [Fact]
        public void AnUploadThatFailsLeavesTheRowsUnsent()
        {
            // A random MonitorTime marks this test's row, so the finally block deletes only that
            // row.
            int monitorTime = new Random().Next(100000, 900000);
            Usages.Instance.AddUsage(0.5, 0.2, 0.1, 0.5, 0.3, 0.05, monitorTime, 60, 30, 0.05);
            Func<long> unsent = () => (long)Database.Query("SELECT COUNT(*) FROM tblusages WHERE senttoweb = 0").Rows[0][0];
            long before = unsent();
            try
            {
                // Nothing listens there.
                TestSupport.WithServiceAddress("http://127.0.0.1:9/serviceessaver.asmx", () => new WebServiceCaller().SendNotSentUsages());
                // A failed call must mark no row as sent, so the count of senttoweb = 0 rows must
                // not change.
                Assert.Equal(before, unsent());
            }
            finally
            {
                Database.Execute("DELETE FROM tblusages WHERE monitortime = @p0", monitorTime);
            }
        }

        [Fact]
        public void RightsAndSaveValuesComeFromWhatTheServerKeeps()
        {
            var caller = new WebServiceCaller();

            // The known ID maps to ADMINISTRATOR, and an unknown machine gets USER. The
            // organisation's save values come back as "min|max" text.
            Assert.Equal("ADMINISTRATOR", caller.GetRights("00000000-0000-0000-0000-00000000a001"));
            Assert.Equal("USER", caller.GetRights("an-unknown-machine"));
            Assert.Equal("10|60", caller.GetMinMaxSaveValue("Example Organisation"));
        }

        [Fact]
        public void ANewerVersionIsOfferedAndDownloadSavesTheInstallerOrSaysThatItFailed()
        {
            string versionFile = Path.Combine(service.DataFolder, "version.json");
            // The file's text is kept so that finally can restore it after the edits below.
            string current = File.ReadAllText(versionFile);
            string installer = Path.Combine(Application.StartupPath, "essaver.msi");
            // "Download Complete" or "Download failed" is a message box: OK it when it shows, and keep its title.
            var told = new List<string>();
            // The timer closes every form whose title starts with "Download " and records that
            // title, acting as the user who presses OK.
            System.Windows.Forms.Timer user = TestSupport.Closer(f =>
            {
                if (!f.Text.StartsWith("Download "))
                    return false;
                told.Add(f.Text);
                return true;
            });
            // Each download shows FrmUpdate, clicks its Download button, then pumps messages for
            // up to 15 s until one more message box has been recorded.
            Action download = () =>
            {
                int before = told.Count;
                using (var update = new FrmUpdate("machine-1"))
                {
                    update.Show();
                    update.Controls.OfType<Button>().Single(b => b.Text == "Download").PerformClick();
                }
                Assert.True(TestSupport.WaitFor(() => told.Count > before, 15));
            };
            try
            {
                Assert.False(new WebServiceCaller().CheckVersion(""));
                File.WriteAllText(versionFile, current.Replace("1.0.0.0", "1.0.0.1"));
                Assert.True(new WebServiceCaller().CheckVersion(""));

                user.Start();
                download();
                // The installer saved into the program folder must match the service's essaver.msi
                // byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(service.DataFolder, "essaver.msi")), File.ReadAllBytes(installer));
                Assert.Equal("Download Complete", told.Last());

                // Naming a file the data folder does not hold makes the next download fail, and
                // the message box title must say so.
                File.WriteAllText(versionFile, current.Replace("essaver.msi", "missing.msi"));
                download();
                Assert.Equal("Download failed", told.Last());
            }
            finally
            {
                // The closing timer is stopped before the version file is restored and the
                // downloaded installer is deleted.
                user.Dispose();
                File.WriteAllText(versionFile, current);
                File.Delete(installer);
            }
        }

        [Fact]
        public void RegistrationIsRefused()
        {
            // The service refuses registration, so false is expected.
            Assert.False(new WebServiceCaller().SendRegistration("someone@example.org", "ABCD-EFGH"));
        }
    }
}
