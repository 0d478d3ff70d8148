/*
 * Builds the tray window that lists followed applications, one small panel per application, with a
 * totals line and a close button. The caller first clears it with ClearListbox, then calls
 * AddPanels once per application with a running index, and finally calls SetTotals. Each panel
 * stores its window handle in Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESSaverservice;

namespace ESSaverMonitor
{
    /// <summary>
    /// The tray's "Active applications" window: one row per application that the user process
    /// monitor follows, with its status and when it last had the focus.
    /// </summary>
    public class FrmActiveApplications : Form
    {
        private readonly FlowLayoutPanel list;
        private readonly Label totals;

        public FrmActiveApplications(FrmMonitorMain owner)
        {
            Text = "Active applications";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(420, 300);
            BackColor = Color.White;
            // The list is added first and fills the area left after the two Bottom controls, which
            // WinForms docks in reverse order of adding: the button goes to the very bottom, with
            // the totals line above it.
            list = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            totals = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom };
            close.Click += (s, e) => Close();
            Controls.Add(list);
            Controls.Add(totals);
            Controls.Add(close);
        }

        /// <summary>
        /// Removes every row panel and empties the totals, so a following run of AddPanels starts
        /// from a blank list.
        /// </summary>
        public void ClearListbox()
        {
            list.Controls.Clear();
            totals.Text = string.Empty;
        }

        public void AddPanels(string applicationName, int index, IntPtr handle, ApplicationStatus status, DateTime timeOfLastFocus)
        {
            // The index only alternates the row shade: even rows are WhiteSmoke and odd rows are
            // White.
            var panel = new Panel { Width = 390, Height = 40, Tag = handle, BackColor = index % 2 == 0 ? Color.WhiteSmoke : Color.White };
            panel.Controls.Add(new Label { Text = applicationName, Location = new Point(4, 2), Size = new Size(380, 18), AutoEllipsis = true });
            panel.Controls.Add(new Label
            {
                Text = status + ", last focus " + timeOfLastFocus.ToString("HH:mm:ss"),
                Location = new Point(4, 20), Size = new Size(380, 18),
                ForeColor = status == ApplicationStatus.Suspended ? Color.Green : Color.Gray
            });
            list.Controls.Add(panel);
        }

        public void SetTotals(int applications, int suspended)
        {
            totals.Text = applications + " applications, " + suspended + " suspended";
        }
    }
}
