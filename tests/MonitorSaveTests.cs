/*
 * Tests FrmMonitorMain.SaveValuesToDB through Save, which sets the Upload setting, runs the
 * private method on a monitor form whose window spans the given hours at 100 W, and returns the
 * tblusages rows that the run added. Save always puts Upload back and deletes those rows, so
 * neither test leaves rows or settings behind. One test checks how a window longer than a day is
 * split into rows. The other checks when an upload happens and that a failed one leaves its row
 * unsent.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ESSaverBase;
using ESSaverMonitor;
using ESSaverservice;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    /// <summary>
    /// FrmMonitorMain.SaveValuesToDB, which the monitor's exit, the session's end and shutdown run: the usage rows of
    /// the window since the start and, as the Upload setting says, the upload to the web-service stand-in.
    /// </summary>
    public class MonitorSaveTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;
        private readonly ESSaverSingleton ess = ESSaverSingleton.Instance;

        public MonitorSaveTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>Saves a window of that many hours at 100 W with Upload set so, and returns the rows that it added.</summary>
        private DataRow[] Save(double hours, string upload)
        {
            string savedUpload = ess.Upload;
            // Highest rowid before the save, or 0 on an empty table; only rows above it count as
            // added by this save.
            long last = (long)Database.Query("SELECT COALESCE(MAX(rowid), 0) FROM tblusages").Rows[0][0];
            try
            {
                ess.Upload = upload;
                using (FrmMonitorMain monitor = MonitorForm(TimeSpan.FromHours(hours)))
                {
                    monitor.CurrentWattUsage = 100;
                    Call(monitor, "SaveValuesToDB");
                }
                return Database.Query("SELECT * FROM tblusages WHERE rowid > @p0 ORDER BY rowid", last).Rows.Cast<DataRow>().ToArray();
            }
            finally
            {
                ess.Upload = savedUpload;
                // Runs even when the save throws, so that later queries never see these rows.
                Database.Execute("DELETE FROM tblusages WHERE rowid > @p0", last);
            }
        }

        [Fact]
        public void AWindowOverADayIsStoredAsADayAndTheRestInTheirShares()
        {
            UserIdleTime idle = UserIdleTime.Instance;
            // TotaalIdle lives on the shared singleton, so the test keeps its value and restores
            // it in finally.
            int savedIdle = idle.TotaalIdle;
            DataRow[] rows;
            try
            {
                // 60000 idle seconds over a 36 h window: the rows of 86400 s and 43200 s take 2/3
                // and 1/3 of it, 40000 and 20000.
                idle.TotaalIdle = 60000;
                rows = Save(36, "Never");
            }
            finally
            {
                idle.TotaalIdle = savedIdle;
            }

            Assert.Equal(new[] { 86400, 43200 }, rows.Select(r => Convert.ToInt32(r["monitortime"])));
            Assert.Equal(new[] { 40000, 20000 }, rows.Select(r => Convert.ToInt32(r["Idletime"])));
            // The day row covers twice the seconds of the half-day row at the same 100 W, so their
            // hardware usage stands near 2:1.
            Assert.InRange(Convert.ToDouble(rows[0]["UsageHardware"]) / Convert.ToDouble(rows[1]["UsageHardware"]), 1.99, 2.01);
        }

        [Fact]
        public void AnUploadIntervalInDaysUploadsOnTheDaysOfTheYearThatItDivides()
        {
            string kept = Path.Combine(service.DataFolder, "kept/statistics.json");
            // Each kept upload holds one "MachineGUID" key, and splitting on it gives one piece
            // more than there are uploads.
            Func<int> uploads = () => File.Exists(kept) ? File.ReadAllText(kept).Split(new[] { "\"MachineGUID\"" }, StringSplitOptions.None).Length - 1 : 0;
            int before = uploads();
            int day = DateTime.Now.DayOfYear;
            // The first interval from 2 up that does not divide today's day of year, so no upload
            // is expected. On day 120 that is 7. Today's own number always divides itself.
            int other = Enumerable.Range(2, 365).First(days => day % days != 0);

            Save(0.1, other.ToString());
            Assert.Equal(before, uploads());
            Assert.Equal(1, Convert.ToInt32(Save(0.1, day.ToString()).Single()["senttoweb"]));
            Assert.Equal(before + 1, uploads());
            // Where the upload fails (nothing listens there), the row stays unsent.
            DataRow[] rows = null;
            WithServiceAddress("http://127.0.0.1:9/serviceessaver.asmx", () => rows = Save(0.1, day.ToString()));
            Assert.Equal(0, Convert.ToInt32(rows.Single()["senttoweb"]));
        }
    }
}
