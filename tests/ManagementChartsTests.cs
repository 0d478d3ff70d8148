/*
 * Tests management forms that read and write the process, occurrence and USB tables, plus the
 * characteristics chart. The dialog tests start a WinForms Timer before the click that blocks. Its
 * ticks run on the UI thread inside the modal loops and answer each open dialog the way a user
 * would. Rows carry GUID-based names and are removed in finally blocks, so the shared tables keep
 * only their own data.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ESSaver;
using ESSaverBase;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
    public class ManagementChartsTests
    {
        [Fact]
        public void ShuttingDownAChosenProcessSetsItsShutdownDatum()
        {
            // The GUID-based name keeps the row unique and lets the chooser's list be searched for
            // exactly one match.
            string name = "test" + Guid.NewGuid().ToString("N") + ".exe";
            Database.Execute("INSERT INTO tblProcessUsages (processname, KWHSaved) VALUES (@p0, 0.25)", name);
            var chooser = new FrmChooseDeactivateApps();
            // Makes sure the shutdown dialog is filled in only once, even if it is still open on
            // later ticks.
            bool confirmed = false;
            // Works the dialogs as a user would: "Shut down this program", the liability box, OK, then Yes.
            var user = new Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                // Copies OpenForms to a list first, because setting DialogResult closes forms and
                // would change the collection during enumeration.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != chooser).ToList())
                {
                    if (open is FrmShutdownProcess shutdown)
                    {
                        if (confirmed)
                            continue;
                        confirmed = true;
                        Assert.Equal(name, Find<Label>(shutdown, "lblProcesName").Text);
                        Find<RadioButton>(shutdown, "rbShutDown").PerformClick();
                        Find<CheckBoxAdv>(shutdown, "cbxLiability").CheckState = CheckState.Checked;
                        // Posts the OK click to run after this tick returns, inside the shutdown
                        // dialog's own modal loop rather than nested in the timer handler.
                        shutdown.BeginInvoke((Action)Find<Button>(shutdown, "btnClose").PerformClick);
                    }
                    else
                        open.DialogResult = DialogResult.Yes;
                }
            };
            try
            {
                chooser.Show();
                // Single throws unless the inserted process appears exactly once in the list, then
                // selects it for btnChoose.
                Find<ListView>(chooser, "lvProcesses").Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
                user.Start();
                // Blocks until the timer has worked through every dialog that opens.
                Find<Button>(chooser, "btnChoose").PerformClick();

                string datum = Database.Query("SELECT shutdowndatum FROM tblProcessUsages WHERE processname = @p0", name).Rows[0][0].ToString();
                // A new shutdown date of today shows that the chosen process was recorded as shut
                // down.
                Assert.Equal(DateTime.Today, ESSaverSingleton.Instance.GetESSaverDateTime(datum, false).Date);
            }
            finally
            {
                user.Dispose();
                chooser.Dispose();
                Database.Execute("DELETE FROM tblProcessUsages WHERE processname = @p0", name);
                // Clears any occurrence entries named after the process, so repeated runs leave
                // nothing behind.
                Database.Execute("DELETE FROM tblOccurances WHERE Occurance LIKE @p0", "Proces: " + name + "%");
            }
        }

        [Fact]
        public void KeepingAProcessShutDownWaitsForTheLiabilityBoxAndLeavesItsDatum()
        {
            string name = "test" + Guid.NewGuid().ToString("N") + ".exe";
            // The date is three days back, so an unchanged datum is easy to tell from one
            // rewritten today.
            string datum = ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now.AddDays(-3), false);
            Database.Execute("INSERT INTO tblProcessUsages (processname, KWHSaved, shutdowndatum) VALUES (@p0, 0.25, @p1)", name, datum);
            // As FrmChooseDeactivateApps opens it for a process shut down three days ago.
            var shutdown = new FrmShutdownProcess(name, "0", true) { ProcessName = name, ShutdownDatum = datum };
            // Yes to "Are you really sure?".
            var user = new Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                // Answers only the warning box by its title and leaves the shutdown form itself
                // open.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Text == "ESSaver change warning").ToList())
                    open.DialogResult = DialogResult.Yes;
            };
            try
            {
                shutdown.Show();
                Assert.True(Find<RadioButton>(shutdown, "rbAlreadyShutDown").Checked);
                // Close stays disabled until the liability box is checked.
                Assert.False(Find<Button>(shutdown, "btnClose").Enabled);

                Find<RadioButton>(shutdown, "rbAlreadyShutDown").PerformClick();
                Find<CheckBoxAdv>(shutdown, "cbxLiability").CheckState = CheckState.Checked;
                user.Start();
                Find<Button>(shutdown, "btnClose").PerformClick();

                Assert.True(shutdown.IsDisposed);
                // Keeping a process shut down must leave its original shutdown date in place.
                Assert.Equal(datum, Database.Query("SELECT shutdowndatum FROM tblProcessUsages WHERE processname = @p0", name).Rows[0][0].ToString());
            }
            finally
            {
                user.Dispose();
                shutdown.Dispose();
                Database.Execute("DELETE FROM tblProcessUsages WHERE processname = @p0", name);
            }
        }

        [Fact]
        public void CharacteristicsChartDrawsCpuMemoryAndGraphicsInTheChosenType()
        {
            // The using block scopes the test CPU's stored characteristics to this test through
            // its Dispose.
            using (new TestCpu("ChartTests CPU", "<Characteristics><CPU Description=\"c\"><Point Key=\"0\" Value=\"10\" /><Point Key=\"100\" Value=\"60\" /></CPU>"
                + "<Memory Description=\"m\"><Point Key=\"400\" Value=\"250\" /></Memory><Graphic Description=\"g\"><Point Key=\"100\" Value=\"40\" /></Graphic></Characteristics>"))
            // As ESSaver.exe's Characteristics menu opens it (there as a dialog).
            using (var form = new FrmCharacteristics())
            {
                form.Show();
                ChartControl chart = Find<ChartControl>(form, "chartControl1");
                // Each series name joins a fixed label with the description from the XML.
                Assert.Equal(new[] { "CPU c", "Memory (* 100 megabytes) m", "Graphics g" }, chart.Series.Select(x => x.Name));
                Assert.Equal(new[] { 2, 1, 1 }, chart.Series.Select(x => x.Points.Count));
                // Memory plots in hundreds of megabytes and tenths of its value.
                Assert.Equal(4, chart.Series[1].Points[0].X);
                Assert.Equal(25, chart.Series[1].Points[0].Y);
                // StepArea is the type every series is expected to have before the combo box is
                // changed.
                Assert.All(chart.Series, x => Assert.Equal(ChartSeriesType.StepArea, x.Type));

                // Choosing a type in the combo box retypes every series at once.
                Find<ComboBox>(form, "comboBoxChartType").SelectedItem = ChartSeriesType.Line;
                Assert.All(chart.Series, x => Assert.Equal(ChartSeriesType.Line, x.Type));
            }
        }

        [Fact]
        public void AllUsbPageListsEachDeviceOnItsOwnRow()
        {
            string[] devices = { "Test USB " + Guid.NewGuid(), "Test USB " + Guid.NewGuid() };
            foreach (string device in devices)
                Database.Execute("INSERT INTO tblUSB (USBName, Watt, TotalKWHUsed) VALUES (@p0, 2.5, 1)", device);
            var hardware = new FrmRealTimeUsagesHardware();
            var form = new Form();
            try
            {
                form.Controls.Add(hardware);
                form.Show();
                Find<TabControlAdv>(hardware, "tabControl").SelectedTab = Find<TabPageAdv>(hardware, "tabPageAdvAllUSB");

                GridControl grid = Find<GridControl>(hardware, "grdAllHardware");
                // Counts every USB row, including ones other runs left, since the grid lists them
                // all.
                int count = Convert.ToInt32(Database.Query("SELECT COUNT(*) FROM tblUSB").Rows[0][0]);
                // Devices fill rows 2 to count+1, so RowCount must equal count+1.
                Assert.Equal(count + 1, grid.RowCount);
                var names = Enumerable.Range(2, count).Select(r => grid[r, 1].Text).ToList();
                foreach (string device in devices)
                    Assert.Single(names, device);
            }
            finally
            {
                form.Dispose();
                // Deletes the two test devices by name, so the USB table keeps only its own rows.
                foreach (string device in devices)
                    Database.Execute("DELETE FROM tblUSB WHERE USBName = @p0", device);
            }
        }
    }
}
