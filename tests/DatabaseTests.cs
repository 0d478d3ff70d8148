/*
 * Exercises the database-backed classes of ESSaverBase directly against the SQLite tables. It
 * covers usage rows and their sent flag, the occurrence log's counters and lock entry, stored CPU
 * characteristics, and the clock speed read from a CPU name. Most tests key their rows on a random
 * monitor time or a GUID-tagged name and delete them at the end. This lets runs share one database
 * without matching each other's rows. The characteristics test swaps the singleton's CPUType and
 * restores it in a finally block, because LoadCharacterisation is asserted on the data stored for
 * that CPU.
 */
using System;
using System.Data;
using ESSaverBase;
using Xunit;

namespace Tests
{
    public class DatabaseTests
    {
        private readonly ESSaverSingleton ess = ESSaverSingleton.Instance;

        /// <summary>
        /// Filters the unsent rows in memory by monitor time, so only the row this test added is
        /// counted.
        /// </summary>
        private static DataRow[] Unsent(int monitorTime)
        {
            // The SELECT of WebServiceCaller.SendNotSentUsages.
            return Database.Query("SELECT * from tblusages where senttoweb = 0").Select("monitortime = " + monitorTime);
        }

        [Fact]
        public void AddedUsageIsFoundUnsentUntilSetUsagesSend()
        {
            // A random monitor time in 100000–899999 makes a clash with rows left by other runs
            // unlikely.
            int monitorTime = new Random().Next(100000, 900000);
            Usages.Instance.AddUsage(0.5, 0.2, 0.1, 0.5, 0.3, 0.05, monitorTime, 60, 30, 0.05);

            DataRow[] rows = Unsent(monitorTime);
            Assert.Single(rows);
            Assert.Equal(0.5, Convert.ToDouble(rows[0]["UsageHardware"]));
            Assert.Equal(0.05, Convert.ToDouble(rows[0]["SaveUsers"]));
            Assert.Equal(30, Convert.ToInt32(rows[0]["Savingstime"]));
            // Parses Datum with the program's own date format, so comparing the date part against
            // today holds.
            DateTime datum = ess.GetESSaverDateTime(rows[0]["Datum"].ToString(), false);
            Assert.Equal(DateTime.Today, datum.Date);

            // Passing the row's own datum marks it as sent, after which the unsent query no longer
            // finds it.
            Usages.Instance.SetUsagesSend(datum);
            Assert.Empty(Unsent(monitorTime));
            // Removes the test row so the usage table does not grow with each run.
            Database.Execute("DELETE FROM tblusages WHERE monitortime = @p0", monitorTime);
        }

        [Fact]
        public void OccurrenceIsInsertedOnceThenAddedTo()
        {
            string text = "Test occurrence " + Guid.NewGuid();
            // The first call inserts the entry and the second adds to it. Times becomes 1+1=2,
            // Seconds 10+5=15 and KWH 0.25+0.25=0.5, compared to nine decimals.
            OccuranceLog.Instance.FindAddUpdateOccuranceSQlite(text, 10, 0.25, 0.1, 0.05, true);
            OccuranceLog.Instance.FindAddUpdateOccuranceSQlite(text, 5, 0.25, 0.1, 0.05, true);

            DataTable entry = Database.Query("SELECT Times, Seconds, KWH, Euro FROM tblOccurances WHERE Occurance = @p0", text);
            Assert.Equal(1, entry.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(entry.Rows[0]["Times"]));
            Assert.Equal(15, Convert.ToInt32(entry.Rows[0]["Seconds"]));
            Assert.Equal(0.5, Convert.ToDouble(entry.Rows[0]["KWH"]), 9);
            Database.Execute("DELETE FROM tblOccurances WHERE Occurance = @p0", text);
        }

        [Fact]
        public void UnlockClosesTheLockedEntryOnce()
        {
            const string locked = "Windows Locked: Hibernation/Suspend";
            // Logging the lock with zero figures leaves the entry open, as shown by Open = 1.
            OccuranceLog.Instance.FindAddUpdateOccuranceSQlite(locked, 0, 0, 0, 0, false);
            Assert.Equal(1, Convert.ToInt32(Database.Query("SELECT Open FROM tblOccurances WHERE Occurance = @p0", locked).Rows[0][0]));
            // A lock logged two minutes ago.
            Database.Execute("UPDATE tblOccurances SET LastDatum = @p1 WHERE Occurance = @p0", locked,
                ess.FormatESSaverDatetime(DateTime.Now.AddMinutes(-2), false));
            // Seconds before the unlock, so that only the time the unlock adds is measured.
            int before = Convert.ToInt32(Database.Query("SELECT Seconds FROM tblOccurances WHERE Occurance = @p0", locked).Rows[0][0]);

            // Called twice on purpose: the second call must add nothing. The added time stays near
            // the 120 seconds since LastDatum, and 119–125 allows for the test's own running time.
            OccuranceLog.Instance.UpdateLockedRecord();
            OccuranceLog.Instance.UpdateLockedRecord();

            DataRow entry = Database.Query("SELECT Seconds, Open FROM tblOccurances WHERE Occurance = @p0", locked).Rows[0];
            Assert.InRange(Convert.ToInt32(entry["Seconds"]) - before, 119, 125);
            Assert.Equal(0, Convert.ToInt32(entry["Open"]));
        }

        [Fact]
        public void StoredCharacteristicsLoadBackForThisCpu()
        {
            // CPUType lives on a shared singleton, so it is restored in finally even when an
            // assert fails.
            string oldCpu = ess.CPUType;
            string cpu = "Test CPU " + Guid.NewGuid();
            var characteristics = new Characteristics();
            try
            {
                ess.CPUType = cpu;
                // A fresh GUID-tagged CPU has nothing stored yet.
                Assert.False(characteristics.CheckCharacteristics(cpu));
                // The XML holds two CPU points, two memory points and one graphics point, which
                // the counts and lookups below rely on.
                Assert.True(characteristics.GetCharacteristics(cpu,
                    "<Characteristics><CPU Description=\"Test 3.1GHz\"><Point Key=\"0\" Value=\"12\"/><Point Key=\"100\" Value=\"65.5\"/></CPU>"
                    + "<Memory Description=\"DDR3\"><Point Key=\"400\" Value=\"25\"/><Point Key=\"4096\" Value=\"60\"/></Memory>"
                    + "<Graphic Description=\"HD\"><Point Key=\"100\" Value=\"20\"/></Graphic></Characteristics>"));
                Assert.True(characteristics.CheckCharacteristics(cpu));

                XmlCharacterisations data = XmlCharacterisations.Instance;
                // Loads the stored data for the CPUType set above, not for the machine's real CPU.
                data.LoadCharacterisation();
                Assert.Equal("Test 3.1GHz", data.CPUDescription);
                Assert.Equal(65.5, data.CpuDictionary[100]);
                Assert.Equal(2, data.MemoryDictionary.Count);
                Assert.Equal(6, data.MemoryWatt);
                Assert.Equal(20, data.GraphicDictionary[100]);

                // After deletion the check reports nothing stored again.
                characteristics.DeleteOldCharacteristics(cpu);
                Assert.False(characteristics.CheckCharacteristics(cpu));
            }
            finally
            {
                ess.CPUType = oldCpu;
            }
        }

        [Fact]
        public void FailedServerAnswerIsNotStored()
        {
            // WebServiceCaller.GetCharacteristics answers "" when the call fails; the CPU must be asked again next start.
            string cpu = "Test CPU " + Guid.NewGuid();
            // An empty answer returns false and stores nothing, so the check below still finds no
            // entry.
            Assert.False(new Characteristics().GetCharacteristics(cpu, ""));
            Assert.False(new Characteristics().CheckCharacteristics(cpu));
        }

        [Fact]
        public void PowerIndexIsTheClockSpeedInTheName()
        {
            // The GHz figure after "@" becomes MHz: 3.10 gives 3100. A name with no clock speed
            // gives 0.
            Assert.Equal(3100, new CPUCharacterization().SetPowerIndex("Intel(R) Core(TM) i5-2400 CPU @ 3.10GHz"));
            Assert.Equal(0, new CPUCharacterization().SetPowerIndex("AMD Ryzen 5 3600 6-Core Processor"));
        }
    }
}
