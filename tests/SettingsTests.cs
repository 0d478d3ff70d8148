/*
 * Checks the ini-backed settings of the shared ESSaverSingleton and a few helpers: reading and
 * writing keys, reloading, path resolution, date formatting, text validation, the savings
 * conversions of ESSaverFunctions and the error log. The tests write into the ini file the program
 * itself reads. The first two put the old value back, while the others leave what they wrote.
 */
using System;
using System.IO;
using ESSaverBase;
using ESSaverInfo;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        private readonly ESSaverSingleton ess = ESSaverSingleton.Instance;

        [Fact]
        public void SettingWrittenLikeFrmConfigurationIsReadAfterReload()
        {
            // The raw text is saved rather than the parsed property, so the finally block writes
            // back exactly what the file held.
            string old = ess.IniReadValue("CONFIGURATION", "RefreshProcesses");
            try
            {
                // The value is written as the text of a decimal, trimmed, and ReloadIniValues must
                // parse it into the int property RefreshProcesses.
                ess.IniWriteValue("CONFIGURATION", "RefreshProcesses", 4321m.ToString().Trim());
                ess.ReloadIniValues();
                Assert.Equal(4321, ess.RefreshProcesses);
            }
            finally
            {
                ess.IniWriteValue("CONFIGURATION", "RefreshProcesses", old);
                ess.ReloadIniValues();
            }
        }

        [Fact]
        public void PropertySetBeforeReloadReachesTheFile()
        {
            int old = ess.SaveValuesAmount;
            // Setting the property and then reloading must store the value under SAVEVALUES/Amount
            // rather than lose it to the file's old value. Both the file text and the property
            // must then read 37.
            ess.SaveValuesAmount = 37;
            ess.ReloadIniValues();
            Assert.Equal("37", ess.IniReadValue("SAVEVALUES", "Amount"));
            Assert.Equal(37, ess.SaveValuesAmount);
            ess.SaveValuesAmount = old;
            // SetIniValues writes the restored value to the file as well.
            ess.SetIniValues();
        }

        [Fact]
        public void MissingKeyReadsEmptyOrTheDefault()
        {
            // A missing key reads as an empty string.
            Assert.Equal("", ess.IniReadValue("CONFIGURATION", "NoSuchKey"));
            Assert.Equal("1", ess.IniReadValue("CONFIGURATION", "NoSuchKey", "1", false));
            // The read with a default, with its last argument false, must leave the key absent, so
            // reading it again still gives an empty string.
            Assert.Equal("", ess.IniReadValue("CONFIGURATION", "NoSuchKey"));
        }

        [Fact]
        public void RelativeDatabaseLocationCountsFromTheProgramFolder()
        {
            // A bare file name is expected to resolve against GetESSaverDirectory, and the
            // database file must exist there. This setting is not restored.
            ess.IniWriteValue("FILELOCATIONS", "DatabaseLocation", "essaver.sqlite");
            ess.ReloadIniValues();
            Assert.Equal(Path.Combine(ess.GetESSaverDirectory(), "essaver.sqlite"), ess.DatabaseLocation);
            Assert.True(File.Exists(ess.DatabaseLocation));
        }

        [Fact]
        public void FormattedDateTimeReadsBackTheSameTime()
        {
            // A time with whole seconds must round-trip. With the last argument true, the read
            // keeps only the date, so 17:45:12 on 9 March becomes midnight.
            var time = new DateTime(2024, 3, 9, 17, 45, 12);
            string text = ess.FormatESSaverDatetime(time, false);
            Assert.Equal(time, ess.GetESSaverDateTime(text, false));
            Assert.Equal(time.Date, ess.GetESSaverDateTime(text, true));
        }

        [Fact]
        public void OnlyWholeNumbersAreValidUploadIntervals()
        {
            // A digit string passes and a word does not.
            Assert.True(ess.IsTextValidated("14"));
            Assert.False(ess.IsTextValidated("Weekly"));
        }

        [Fact]
        public void WattsOverSecondsConvertToKwhCarbonAndEuro()
        {
            ess.IniWriteValue("CHARACTERIZATION", "CARBONPERKWH", "500");
            ess.IniWriteValue("CHARACTERIZATION", "EUROPERKWH", "25");
            // 100 W for 3600 s is 0.1 kWh. At 500 per kWh carbon is 0.05, and at 25 per kWh euro
            // is 0.025. Carbon is therefore kWh times its rate divided by 1000, and euro kWh times
            // its rate divided by 100.
            KWHCarbonEuro kce = ESSaverFunctions.Instance.CalculateSavings(3600, 100);
            Assert.Equal(0.1, kce.KWH, 9);
            Assert.Equal(0.05, kce.Carbon, 9);
            Assert.Equal(0.025, kce.Euro, 9);
        }

        [Fact]
        public void IntervalUsageGivesKwhAndRatesPerHour()
        {
            ess.IniWriteValue("CHARACTERIZATION", "CARBONPERKWH", "500");
            ess.IniWriteValue("CHARACTERIZATION", "EUROPERKWH", "25");
            ESSaverFunctions functions = ESSaverFunctions.Instance;
            // 360 W over 1000 gives 0.0001 kWh, which is 360 watt-seconds, so the first argument
            // counts milliseconds. Per hour that is 0.36 kWh, which gives 0.18 carbon and 0.09
            // euro at the same divisors as above.
            KWHCarbonEuro kce = functions.CalculateAndConvertUsages(1000, 360);
            Assert.Equal(0.0001, functions.KiloWattUsage, 12);
            Assert.Equal(360, kce.Watt);
            Assert.Equal(0.18, kce.CarbonPerHour, 9);
            Assert.Equal(0.09, kce.EuroPerHour, 9);
        }

        [Fact]
        public void ErrorLogGetsADatedEntry()
        {
            // A new Guid makes this entry distinct from entries of earlier runs in the same log
            // file.
            string where = "SettingsTests " + Guid.NewGuid();
            new ErrorLogger.ErrorLogger().WriteToErrorLog("test message", "no stack", where);
            string log = File.ReadAllText(Path.Combine(ess.GetESSaverDirectory(), "ESSaverError.log"));
            // The entry must begin with today's date as yyyy-MM-dd and a space, and hold "location
            // | message".
            Assert.Contains(DateTime.Now.ToString("yyyy-MM-dd") + " ", log);
            Assert.Contains(where + " | test message", log);
        }
    }
}
