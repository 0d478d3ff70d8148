/*
 * Tests the monitor's two slider dashboards by building the real forms, setting their private
 * sliders through reflection and reading back their private labels. The energy test seeds the INI
 * before the form is created and points POWERCFG_LOG at a temp file, so it can check the label
 * texts and the logged power command at each slider value. A double-click should then close the
 * form and save the chosen plan. The print test compares the euro label at two slider values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ESSaverBase;
using ESSaverMonitor;
using MB.Controls;
using Xunit;

namespace Tests
{
    public class DashboardTests
    {
        private readonly ESSaverSingleton ess = ESSaverSingleton.Instance;

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null, so
        /// the call throws a NullReferenceException instead of failing an assert.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void EnergyDashboardSliderAppliesPlanAndWritesIniOnDoubleClick()
        {
            // 5 is the slider's designer value, so Load itself changes nothing.
            ess.IniWriteValue("SAVEVALUES", "Amount", "5");
            // Starting at 0 means the 17 asserted later can only have been written by the slider.
            ess.IniWriteValue("SCHEME", "PowerDownDisplayTime", "0");
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("POWERCFG_LOG", log);
            try
            {
                var form = new FrmControlCenter();
                form.Show();
                Field<ColorSlider>(form, "colorSliderSave").Value = 62;
                // The expected text is built the same way as the label: slider percentage times
                // SavingsPotential, with two decimals in the current culture. For example, 62 with
                // a potential of 10 gives "6.20 kWh".
                Assert.Equal($"{62 * ess.SavingsPotential / 100.0:0.00} kWh", Field<Label>(form, "lblSavedEnergy").Text);
                Assert.Equal("17 minutes", Field<Label>(form, "lblDisplay").Text);
                Assert.Contains("-change -monitor-timeout-ac 17", File.ReadAllText(log));
                // 86 to 89 take the band of 80 to 85.
                Field<ColorSlider>(form, "colorSliderSave").Value = 87;
                Assert.Equal("3 minutes", Field<Label>(form, "lblDisplay").Text);
                // Returns to 62 so that the double-click persists the 62 plan, not the 87 one.
                Field<ColorSlider>(form, "colorSliderSave").Value = 62;

                // Raises the form's protected double-click handler, which is expected to save the
                // plan to the INI and dispose the form.
                TestSupport.Call(form, "OnDoubleClick", EventArgs.Empty);

                Assert.True(form.IsDisposed);
                Assert.Equal("62", ess.IniReadValue("SAVEVALUES", "Amount"));
                Assert.Equal("17", ess.IniReadValue("SCHEME", "PowerDownDisplayTime"));
                Assert.Equal("30", ess.IniReadValue("SCHEME", "PowerDownHDTime"));
                Assert.Equal("30", ess.IniReadValue("SCHEME", "PowerDownComputerTime"));
            }
            finally
            {
                // Clears the variable so later tests in the same process do not keep logging to a
                // deleted file.
                Environment.SetEnvironmentVariable("POWERCFG_LOG", null);
                File.Delete(log);
            }
        }

        [Fact]
        public void PrintDashboardShowsTheStepOfTheSliderValueAndSavesMoreTowardsSaveMore()
        {
            using (var form = new FrmPrintCenter())
            {
                form.Show();
                ColorSlider slider = Field<ColorSlider>(form, "colorSliderSave");
                // Strips the euro sign and spaces and turns a decimal comma into a dot, so "€
                // 1,25" parses as 1.25 whatever the current culture is.
                Func<double> euros = () => double.Parse(Field<Label>(form, "lblEuroSave").Text.Trim('€', ' ').Replace(',', '.'), CultureInfo.InvariantCulture);
                slider.Value = 3;
                double lower = euros();
                slider.Value = 7;
                // The step label does not equal the raw value: 7 shows as "Stap 4".
                Assert.Equal("Stap 4", Field<Label>(form, "lblSaveAmount").Text);
                Assert.True(euros() > lower);
            }
        }
    }
}
