/*
 * Drives forms of the management app against the shared INI and registry. Each test saves the
 * values it touches and restores them in a finally block. Controls are found by name with
 * TestSupport.Find, and handlers are raised with Call or PerformClick. A Closer timer dismisses
 * the message box that blocks a click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ESSaver;
using ESSaverBase;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class ManagementAppTests
    {
        private readonly ESSaverSingleton ess = ESSaverSingleton.Instance;

        /// <summary>
        /// The same INI figures must show with four decimals and the separator of the chosen
        /// language. For example, 0.0123 shows as "0,0123" for nl-NL.
        /// </summary>
        [Theory]
        [InlineData("en-US", "0.0123", "0.5000")]
        [InlineData("nl-NL", "0,0123", "0,5000")]
        public void SaveSummaryShowsTheMonitorFiguresInTheChosenLanguage(string language, string processKwh, string userKwh)
        {
            // The language setting is saved here and put back in finally.
            string saved = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
            RegistryAccess.SetStringRegistryValue("CONFIGURATION", "Language", language);
            // As the monitor writes it (FrmMonitorMain.SendTheMessageToESSaver), with the invariant culture.
            ess.IniWriteValue("Totals", "Temp", "120|0.0123|0.0456|3600|0.500|5|45.000|0.123|7200");
            // frmSaveSummary is added to a plain host form's Controls and shown, so it can be
            // shown and disposed with that form.
            var form = new Form();
            try
            {
                var summary = new frmSaveSummary();
                form.Controls.Add(summary);
                form.Show();
                // Recalculates from the Temp line written above. Its second field becomes the
                // process figure, and 0.500 becomes the user figure padded to 0.5000.
                summary.ReCalculateValues(string.Empty);
                Assert.Equal(processKwh, Find<Label>(summary, "lblSwichedOffKwh").Text);
                Assert.Equal(userKwh, Find<Label>(summary, "lblStandbyKillKwh").Text);
            }
            finally
            {
                form.Dispose();
                RegistryAccess.SetStringRegistryValue("CONFIGURATION", "Language", saved);
            }
        }

        [Fact]
        public void EssaverAutostartFollowsItsOwnBoxAndLeavesTheMonitorsAlone()
        {
            // Both autostart values are saved so the finally block can restore them.
            string monitor = ess.IniReadValue("CONFIGURATION", "AutostartMonitor");
            string essaver = ess.IniReadValue("CONFIGURATION", "AutostartESSaver");
            string command = ess.GetESSaverDirectory() + @"\ESSaver.exe";
            var form = new FrmConfiguration();
            try
            {
                // Both are written as 0 before Show, so the form loads with autostart off and the
                // first click turns it on.
                ess.IniWriteValue("CONFIGURATION", "AutostartMonitor", "0");
                ess.IniWriteValue("CONFIGURATION", "AutostartESSaver", "0");
                form.Show();
                CheckBox box = Find<CheckBox>(form, "cbxESSaver");
                // Raises the box's protected OnClick, as a user click would.
                Action click = () => Call(box, "OnClick", EventArgs.Empty);

                click();
                Assert.True(FrmConfiguration.Util.IsAutoStartEnabled("ESSaver", command));
                Assert.Equal("1", ess.IniReadValue("CONFIGURATION", "AutostartESSaver"));
                click();
                Assert.False(FrmConfiguration.Util.IsAutoStartEnabled("ESSaver", command));
                Assert.Equal("0", ess.IniReadValue("CONFIGURATION", "AutostartESSaver"));
                // Toggling the ESSaver box must not touch the monitor's autostart key.
                Assert.Equal("0", ess.IniReadValue("CONFIGURATION", "AutostartMonitor"));
            }
            finally
            {
                form.Dispose();
                // Removes any autostart entry a failed assert left behind.
                if (FrmConfiguration.Util.IsAutoStartEnabled("ESSaver", command))
                    FrmConfiguration.Util.UnSetAutoStart("ESSaver");
                ess.IniWriteValue("CONFIGURATION", "AutostartMonitor", monitor);
                ess.IniWriteValue("CONFIGURATION", "AutostartESSaver", essaver);
            }
        }

        [Fact]
        public void RefreshIntervalsSetInTheConfigurationReachTheIni()
        {
            string saved = ess.IniReadValue("CONFIGURATION", "RefreshHardware");
            var form = new FrmConfiguration();
            // The handler confirms with a message box: close it when it shows.
            Timer closer = Closer(f => f != form);
            try
            {
                form.Show();
                Find<NumericUpDown>(form, "nudRefreshHardware").Value = 1234;
                closer.Start();
                Find<Button>(form, "btnSetRefresh").PerformClick();
                // RefreshHardware is only reread from the INI file on ReloadIniValues.
                ess.ReloadIniValues();
                Assert.Equal(1234, ess.RefreshHardware);
            }
            finally
            {
                closer.Dispose();
                form.Dispose();
                ess.IniWriteValue("CONFIGURATION", "RefreshHardware", saved);
                // Reloads so the singleton holds the restored value for later tests.
                ess.ReloadIniValues();
            }
        }
    }
}
