using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ESSaverMonitor;
using ESSaverProcess;
using Xunit;

namespace Tests
{
    /// <summary>Runs the web-service stand-in (stubs/ServiceESSaver) on 127.0.0.1:5080 with a data folder of its own.</summary>
    public class ServiceFixture : IDisposable
    {
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "essaver-service-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public ServiceFixture()
        {
            string repo = Path.GetDirectoryName(Application.StartupPath.TrimEnd('/'));
            string dll = Path.Combine(repo, "stubs/ServiceESSaver/bin/Debug/net10.0/ServiceESSaver.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:5080 --data \"" + DataFolder + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", 5080)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            throw new TimeoutException("the web-service stand-in did not start");
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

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
            };
            string answer = new WebServiceCaller().UploadStatistics(erf, "machine-1");

            Assert.Equal("Inserted OK", answer);
            string kept = File.ReadAllText(Path.Combine(service.DataFolder, "kept/statistics.json"));
            Assert.Contains("\"MachineGUID\": \"machine-1\"", kept);
            Assert.Contains("\"UserName\": \"tester\"", kept);
            Assert.Contains("\"MonitorTime\": \"3600\"", kept);
        }

        [Fact]
        public void RightsAndSaveValuesComeFromWhatTheServerKeeps()
        {
            var caller = new WebServiceCaller();

            Assert.Equal("ADMINISTRATOR", caller.GetRights("00000000-0000-0000-0000-00000000a001"));
            Assert.Equal("USER", caller.GetRights("an-unknown-machine"));
            Assert.Equal("10|60", caller.GetMinMaxSaveValue("Example Organisation"));
        }

        [Fact]
        public void ANewerVersionIsOfferedAndDownloadSavesTheInstaller()
        {
            string versionFile = Path.Combine(service.DataFolder, "version.json");
            string current = File.ReadAllText(versionFile);
            string installer = Path.Combine(Application.StartupPath, "essaver.msi");
            var update = new FrmUpdate("machine-1");
            // "Download Complete" (or "Download failed") is a message box: OK it when it shows.
            System.Windows.Forms.Timer user = TestSupport.Closer(f => f.Text.StartsWith("Download "));
            try
            {
                Assert.False(new WebServiceCaller().CheckVersion(""));
                File.WriteAllText(versionFile, current.Replace("01.00.00.00", "01.00.00.01"));
                Assert.True(new WebServiceCaller().CheckVersion(""));

                update.Show();
                user.Start();
                update.Controls.OfType<Button>().Single(b => b.Text == "Download").PerformClick();
                Assert.Equal(File.ReadAllBytes(Path.Combine(service.DataFolder, "essaver.msi")), File.ReadAllBytes(installer));
            }
            finally
            {
                user.Dispose();
                update.Dispose();
                File.WriteAllText(versionFile, current);
                File.Delete(installer);
            }
        }

        [Fact]
        public void RegistrationIsRefused()
        {
            Assert.False(new WebServiceCaller().SendRegistration("someone@example.org", "ABCD-EFGH"));
        }
    }
}
