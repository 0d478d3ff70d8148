using System.Drawing;
using System.Windows.Forms;

namespace ESSaverMonitor
{
    /// <summary>
    /// The small start window shown while FrmMonitorMain.OnLoad runs. It lives on the UI thread;
    /// SetStatus repaints the status line at once, since no message loop runs before OnLoad ends.
    /// </summary>
    public static class SplashScreen
    {
        private static Form splash;
        private static Label status;

        public static void ShowSplashScreen()
        {
            if (splash != null)
                return;
            splash = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(320, 90),
                BackColor = Color.Black,
                ShowInTaskbar = false,
                TopMost = true,
                Text = "ESSaver Monitor starting"
            };
            var title = new Label
            {
                Text = "ESSaver Monitor",
                ForeColor = Color.White,
                Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            status = new Label { ForeColor = Color.LightGray, Dock = DockStyle.Bottom, Height = 22, Text = "Starting" };
            splash.Controls.Add(title);
            splash.Controls.Add(status);
            splash.Show();
            splash.Refresh();
        }

        public static void SetStatus(string text)
        {
            if (splash == null)
                return;
            status.Text = text;
            splash.Refresh();
        }

        public static void CloseForm()
        {
            if (splash == null)
                return;
            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}
