using System.Drawing;
using System.Windows.Forms;

namespace ESSaver
{
    /// <summary>
    /// The main window. The monitor finds it by its title "ESSaver" and sends WM_COPYDATA when it has
    /// written new totals to the INI ([Totals] Temp).
    /// </summary>
    public class FrmESSaver : Form
    {
        private const int WM_COPYDATA = 0x004A;

        private readonly frmSaveSummary saveSummary = new frmSaveSummary();

        public FrmESSaver()
        {
            Text = "ESSaver";
            ClientSize = new Size(960, 720);
            StartPosition = FormStartPosition.CenterScreen;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            AddPage(tabs, "Save summary", saveSummary);
            AddPage(tabs, "Usages per process", new FrmRealTimeProcessesOnChart());
            AddPage(tabs, "Hardware usages", new FrmRealTimeUsagesHardware());
            AddPage(tabs, "Power saver settings", new frmPowerSaverSettings());

            var menu = new MenuStrip();
            menu.Items.Add("Configuration", null, (s, e) => new FrmConfiguration().ShowDialog(this));
            menu.Items.Add("Characteristics", null, (s, e) => new FrmCharacteristics().ShowDialog(this));

            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        private static void AddPage(TabControl tabs, string text, Control control)
        {
            var page = new TabPage(text) { AutoScroll = true };
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }

        /// <summary>
        /// The pointer in lParam does not cross processes here; ReCalculateValues reads the figures from the INI.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
                saveSummary.ReCalculateValues(string.Empty);
            base.WndProc(ref m);
        }
    }
}
