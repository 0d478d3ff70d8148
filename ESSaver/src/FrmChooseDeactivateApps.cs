/*
 * Shows one list row per entry in tblProcessUsages and opens FrmShutdownProcess for the chosen
 * row. The rows are loaded when the form loads, sorted by process name. Each item keeps its
 * DataRow in Tag, so a double-click or the choose button can read the name, saved seconds and
 * shutdown date without querying again. When the dialog closes, the list is rebuilt so that any
 * change made there appears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESSaverBase;

namespace ESSaver
{
    /// <summary>
    /// Lists the processes of tblProcessUsages with what they saved and since when they are shut down,
    /// and opens FrmShutdownProcess for the one chosen.
    /// </summary>
    public class FrmChooseDeactivateApps : Form
    {
        /// <summary>
        /// A single-selection details view whose columns follow the SELECT in LoadProcesses; the
        /// last column stays empty for processes without a shutdown date.
        /// </summary>
        private readonly ListView lvProcesses = new ListView();
        private readonly Button btnChoose = new Button();
        private readonly Button btnClose = new Button();

        public FrmChooseDeactivateApps()
        {
            Text = "ESSaver: Deactivate processes";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            lvProcesses.Name = "lvProcesses";
            lvProcesses.Dock = DockStyle.Fill;
            lvProcesses.View = View.Details;
            lvProcesses.FullRowSelect = true;
            lvProcesses.MultiSelect = false;
            lvProcesses.HideSelection = false;
            lvProcesses.Columns.Add("Process", 200);
            lvProcesses.Columns.Add("Saved kWh", 80, HorizontalAlignment.Right);
            lvProcesses.Columns.Add("Saved Carbon", 85, HorizontalAlignment.Right);
            lvProcesses.Columns.Add("Saved €", 70, HorizontalAlignment.Right);
            lvProcesses.Columns.Add("Shut down since", 100);
            // A double-click and btnChoose share ChooseProcess, so both behave the same, including
            // doing nothing when no row is selected.
            lvProcesses.DoubleClick += (s, e) => ChooseProcess();

            btnChoose.Name = "btnChoose";
            btnChoose.Text = "&Shut down / re-activate...";
            btnChoose.Size = new Size(170, 26);
            btnChoose.Location = new Point(8, 6);
            btnChoose.Click += (s, e) => ChooseProcess();
            btnClose.Text = "&Close";
            btnClose.Size = new Size(91, 26);
            btnClose.Location = new Point(461, 6);
            // With Right anchoring the button keeps its 8-pixel gap on resize: 461 + 91 = 552,
            // which leaves 8 pixels of the 560-pixel width.
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.Click += (s, e) => Close();

            var panel = new Panel { Dock = DockStyle.Bottom, Size = new Size(ClientSize.Width, 38) };
            panel.Controls.Add(btnChoose);
            panel.Controls.Add(btnClose);
            // WinForms docks the controls added later first, so the Bottom panel takes the bottom
            // 38 pixels and the Fill list gets the rest.
            Controls.Add(lvProcesses);
            Controls.Add(panel);
            Load += (s, e) => LoadProcesses();
        }

        private void LoadProcesses()
        {
            try
            {
                // Cleared first so that calling this again after the dialog rebuilds the list
                // instead of appending duplicates.
                lvProcesses.Items.Clear();
                DataTable rows = Database.Query("SELECT processname, KWHSaved, CarbonSaved, EuroSaved, SavedSeconds, shutdowndatum FROM tblProcessUsages ORDER BY processname");
                foreach (DataRow row in rows.Rows)
                {
                    // An empty shutdowndatum means no shutdown is stored; it leaves the date
                    // column blank and, in ChooseProcess, passes false to the dialog.
                    string datum = row["shutdowndatum"].ToString();
                    var item = new ListViewItem(new[]
                    {
                        row["processname"].ToString(),
                        string.Format("{0:0.00}", row["KWHSaved"]),
                        string.Format("{0:0.00}", row["CarbonSaved"]),
                        string.Format("{0:0.00}", row["EuroSaved"]),
                        datum == "" ? "" : ESSaverSingleton.Instance.GetESSaverDateTime(datum, true).ToShortDateString()
                    });
                    // The row is kept so ChooseProcess can read columns that are not shown, such
                    // as SavedSeconds.
                    item.Tag = row;
                    lvProcesses.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the list keeps whatever rows were added
                // before the exception.
                new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "Load processes to deactivate");
            }
        }

        private void ChooseProcess()
        {
            if (lvProcesses.SelectedItems.Count == 0)
            {
                return;
            }
            // The selected item's Tag is always the DataRow set in LoadProcesses.
            var row = (DataRow)lvProcesses.SelectedItems[0].Tag;
            string name = row["processname"].ToString();
            string datum = row["shutdowndatum"].ToString();
            // The third argument is true only when the row has a shutdown date.
            using (var frmShutdown = new FrmShutdownProcess(name, row["SavedSeconds"].ToString(), datum != ""))
            {
                frmShutdown.ProcessName = name;
                frmShutdown.ShutdownDatum = datum;
                frmShutdown.ShowDialog(this);
            }
            // Runs after the modal dialog closes. It rebuilds every row, so the previous selection
            // is lost.
            LoadProcesses();
        }
    }
}
